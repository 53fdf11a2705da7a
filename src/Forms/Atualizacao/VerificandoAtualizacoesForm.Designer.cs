namespace BootWhats.Forms.Atualizacao
{
    partial class VerificandoAtualizacoesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelVerificando = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelVerificando
            // 
            this.labelVerificando.AutoSize = true;
            this.labelVerificando.Location = new System.Drawing.Point(12, 20);
            this.labelVerificando.Name = "labelVerificando";
            this.labelVerificando.TabIndex = 0;
            this.labelVerificando.Text = "Verificando atualizações...";
            // 
            // VerificandoAtualizacoesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 55);
            this.ControlBox = false;
            this.Controls.Add(this.labelVerificando);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "VerificandoAtualizacoesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atualização";
            this.Load += new System.EventHandler(this.VerificandoAtualizacoesForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelVerificando;
    }
}
