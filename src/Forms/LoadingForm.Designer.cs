namespace BootWhats.Forms
{
    partial class LoadingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelCarregando = new System.Windows.Forms.Label();
            this.progressBarCarregando = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelCarregando
            // 
            this.labelCarregando.Location = new System.Drawing.Point(12, 12);
            this.labelCarregando.Name = "labelCarregando";
            this.labelCarregando.Size = new System.Drawing.Size(276, 23);
            this.labelCarregando.TabIndex = 0;
            this.labelCarregando.Text = "Carregando, aguarde...";
            this.labelCarregando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarCarregando
            // 
            this.progressBarCarregando.Location = new System.Drawing.Point(12, 42);
            this.progressBarCarregando.MarqueeAnimationSpeed = 30;
            this.progressBarCarregando.Name = "progressBarCarregando";
            this.progressBarCarregando.Size = new System.Drawing.Size(276, 16);
            this.progressBarCarregando.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarCarregando.TabIndex = 1;
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 70);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarCarregando);
            this.Controls.Add(this.labelCarregando);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Carregando";
            this.Load += new System.EventHandler(this.LoadingForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelCarregando;
        private System.Windows.Forms.ProgressBar progressBarCarregando;
    }
}
