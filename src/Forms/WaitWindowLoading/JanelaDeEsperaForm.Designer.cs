namespace BootWhats.Forms.WaitWindowLoading
{
    partial class JanelaDeEsperaForm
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
            this.labelMensagem = new System.Windows.Forms.Label();
            this.progressBarEspera = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelMensagem
            // 
            this.labelMensagem.Location = new System.Drawing.Point(12, 12);
            this.labelMensagem.Name = "labelMensagem";
            this.labelMensagem.Size = new System.Drawing.Size(336, 36);
            this.labelMensagem.TabIndex = 0;
            this.labelMensagem.Text = "Aguarde...";
            this.labelMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarEspera
            // 
            this.progressBarEspera.Location = new System.Drawing.Point(12, 56);
            this.progressBarEspera.MarqueeAnimationSpeed = 30;
            this.progressBarEspera.Name = "progressBarEspera";
            this.progressBarEspera.Size = new System.Drawing.Size(336, 16);
            this.progressBarEspera.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarEspera.TabIndex = 1;
            // 
            // JanelaDeEsperaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 84);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarEspera);
            this.Controls.Add(this.labelMensagem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JanelaDeEsperaForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aguarde";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JanelaDeEsperaForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelMensagem;
        private System.Windows.Forms.ProgressBar progressBarEspera;
    }
}
