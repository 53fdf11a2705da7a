namespace BootWhats.Forms.Contatos.Importacao
{
    partial class ImportarContatoDoGoogleForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportarContatoDoGoogleForm));
            this.buttonIniciar = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxEmailDoGoogle = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonIniciar
            // 
            this.buttonIniciar.Location = new System.Drawing.Point(277, 71);
            this.buttonIniciar.Name = "buttonIniciar";
            this.buttonIniciar.Size = new System.Drawing.Size(94, 23);
            this.buttonIniciar.TabIndex = 0;
            this.buttonIniciar.Text = "Iniciar";
            this.buttonIniciar.UseVisualStyleBackColor = true;
            this.buttonIniciar.Click += new System.EventHandler(this.buttonIniciar_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(143, 13);
            this.label17.TabIndex = 27;
            this.label17.Text = "E-mail para importar contatos";
            // 
            // comboBoxEmailDoGoogle
            // 
            this.comboBoxEmailDoGoogle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEmailDoGoogle.FormattingEnabled = true;
            this.comboBoxEmailDoGoogle.Location = new System.Drawing.Point(12, 41);
            this.comboBoxEmailDoGoogle.Name = "comboBoxEmailDoGoogle";
            this.comboBoxEmailDoGoogle.Size = new System.Drawing.Size(359, 21);
            this.comboBoxEmailDoGoogle.TabIndex = 28;
            // 
            // ImportarContatoDoGoogleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 116);
            this.Controls.Add(this.comboBoxEmailDoGoogle);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.buttonIniciar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportarContatoDoGoogleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Importar Contato Do Google";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportarContatoDoGoogleForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonIniciar;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBoxEmailDoGoogle;
    }
}
