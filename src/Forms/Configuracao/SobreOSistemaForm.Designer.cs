namespace BootWhats.Forms.Configuracao
{
    partial class SobreOSistemaForm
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
            this.labelNome = new System.Windows.Forms.Label();
            this.labelVersao = new System.Windows.Forms.Label();
            this.labelLicenca = new System.Windows.Forms.Label();
            this.labelIdentificadorDaMaquina = new System.Windows.Forms.Label();
            this.textBoxIdentificadorDaMaquina = new System.Windows.Forms.TextBox();
            this.buttonFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNome
            // 
            this.labelNome.AutoSize = true;
            this.labelNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNome.Location = new System.Drawing.Point(12, 12);
            this.labelNome.Name = "labelNome";
            this.labelNome.TabIndex = 0;
            this.labelNome.Text = "BootWhats";
            // 
            // labelVersao
            // 
            this.labelVersao.AutoSize = true;
            this.labelVersao.Location = new System.Drawing.Point(12, 45);
            this.labelVersao.Name = "labelVersao";
            this.labelVersao.TabIndex = 1;
            this.labelVersao.Text = "Versão:";
            // 
            // labelLicenca
            // 
            this.labelLicenca.AutoSize = true;
            this.labelLicenca.Location = new System.Drawing.Point(12, 70);
            this.labelLicenca.Name = "labelLicenca";
            this.labelLicenca.TabIndex = 2;
            this.labelLicenca.Text = "Licença:";
            // 
            // labelIdentificadorDaMaquina
            // 
            this.labelIdentificadorDaMaquina.AutoSize = true;
            this.labelIdentificadorDaMaquina.Location = new System.Drawing.Point(12, 95);
            this.labelIdentificadorDaMaquina.Name = "labelIdentificadorDaMaquina";
            this.labelIdentificadorDaMaquina.TabIndex = 3;
            this.labelIdentificadorDaMaquina.Text = "Identificador da máquina:";
            // 
            // textBoxIdentificadorDaMaquina
            // 
            this.textBoxIdentificadorDaMaquina.Location = new System.Drawing.Point(15, 113);
            this.textBoxIdentificadorDaMaquina.Name = "textBoxIdentificadorDaMaquina";
            this.textBoxIdentificadorDaMaquina.ReadOnly = true;
            this.textBoxIdentificadorDaMaquina.Size = new System.Drawing.Size(400, 20);
            this.textBoxIdentificadorDaMaquina.TabIndex = 4;
            // 
            // buttonFechar
            // 
            this.buttonFechar.Location = new System.Drawing.Point(315, 145);
            this.buttonFechar.Name = "buttonFechar";
            this.buttonFechar.Size = new System.Drawing.Size(100, 25);
            this.buttonFechar.TabIndex = 5;
            this.buttonFechar.Text = "Fechar";
            this.buttonFechar.UseVisualStyleBackColor = true;
            this.buttonFechar.Click += new System.EventHandler(this.buttonFechar_Click);
            // 
            // SobreOSistemaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 182);
            this.Controls.Add(this.buttonFechar);
            this.Controls.Add(this.textBoxIdentificadorDaMaquina);
            this.Controls.Add(this.labelIdentificadorDaMaquina);
            this.Controls.Add(this.labelLicenca);
            this.Controls.Add(this.labelVersao);
            this.Controls.Add(this.labelNome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SobreOSistemaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informações do Sistema";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNome;
        private System.Windows.Forms.Label labelVersao;
        private System.Windows.Forms.Label labelLicenca;
        private System.Windows.Forms.Label labelIdentificadorDaMaquina;
        private System.Windows.Forms.TextBox textBoxIdentificadorDaMaquina;
        private System.Windows.Forms.Button buttonFechar;
    }
}
