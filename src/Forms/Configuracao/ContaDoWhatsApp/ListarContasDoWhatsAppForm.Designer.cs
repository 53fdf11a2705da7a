namespace BootWhats.Forms.Configuracao.ContaDoWhatsApp
{
    partial class ListarContasDoWhatsAppForm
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
            this.dataGridViewContas = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroDaConta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroDoWhatsApp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeDaConta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LimiteDeEnvioPorDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Habilitado = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmailDaContaDoGoogle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSalvar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContas)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewContas
            // 
            this.dataGridViewContas.AllowUserToAddRows = false;
            this.dataGridViewContas.AllowUserToDeleteRows = false;
            this.dataGridViewContas.AutoGenerateColumns = false;
            this.dataGridViewContas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewContas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.NumeroDaConta,
            this.NumeroDoWhatsApp,
            this.NomeDaConta,
            this.LimiteDeEnvioPorDia,
            this.Habilitado,
            this.EmailDaContaDoGoogle});
            this.dataGridViewContas.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewContas.Name = "dataGridViewContas";
            this.dataGridViewContas.Size = new System.Drawing.Size(760, 160);
            this.dataGridViewContas.TabIndex = 0;
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // NumeroDaConta
            // 
            this.NumeroDaConta.DataPropertyName = "NumeroDaConta";
            this.NumeroDaConta.HeaderText = "Conta";
            this.NumeroDaConta.Name = "NumeroDaConta";
            this.NumeroDaConta.ReadOnly = true;
            this.NumeroDaConta.Width = 50;
            // 
            // NumeroDoWhatsApp
            // 
            this.NumeroDoWhatsApp.DataPropertyName = "NumeroDoWhatsApp";
            this.NumeroDoWhatsApp.HeaderText = "Número do WhatsApp";
            this.NumeroDoWhatsApp.Name = "NumeroDoWhatsApp";
            this.NumeroDoWhatsApp.ReadOnly = true;
            this.NumeroDoWhatsApp.Width = 130;
            // 
            // NomeDaConta
            // 
            this.NomeDaConta.DataPropertyName = "NomeDaConta";
            this.NomeDaConta.HeaderText = "Nome da conta";
            this.NomeDaConta.Name = "NomeDaConta";
            this.NomeDaConta.Width = 160;
            // 
            // LimiteDeEnvioPorDia
            // 
            this.LimiteDeEnvioPorDia.DataPropertyName = "LimiteDeEnvioPorDia";
            this.LimiteDeEnvioPorDia.HeaderText = "Limite de envio por dia";
            this.LimiteDeEnvioPorDia.Name = "LimiteDeEnvioPorDia";
            this.LimiteDeEnvioPorDia.Width = 90;
            // 
            // Habilitado
            // 
            this.Habilitado.DataPropertyName = "Habilitado";
            this.Habilitado.HeaderText = "Habilitado";
            this.Habilitado.Name = "Habilitado";
            this.Habilitado.Width = 70;
            // 
            // EmailDaContaDoGoogle
            // 
            this.EmailDaContaDoGoogle.DataPropertyName = "EmailDaContaDoGoogle";
            this.EmailDaContaDoGoogle.HeaderText = "E-mail da conta do Google";
            this.EmailDaContaDoGoogle.Name = "EmailDaContaDoGoogle";
            this.EmailDaContaDoGoogle.Width = 240;
            // 
            // buttonSalvar
            // 
            this.buttonSalvar.Location = new System.Drawing.Point(672, 180);
            this.buttonSalvar.Name = "buttonSalvar";
            this.buttonSalvar.Size = new System.Drawing.Size(100, 25);
            this.buttonSalvar.TabIndex = 1;
            this.buttonSalvar.Text = "Salvar";
            this.buttonSalvar.UseVisualStyleBackColor = true;
            this.buttonSalvar.Click += new System.EventHandler(this.buttonSalvar_Click);
            // 
            // ListarContasDoWhatsAppForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 216);
            this.Controls.Add(this.buttonSalvar);
            this.Controls.Add(this.dataGridViewContas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ListarContasDoWhatsAppForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contas do WhatsApp";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewContas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroDaConta;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroDoWhatsApp;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDaConta;
        private System.Windows.Forms.DataGridViewTextBoxColumn LimiteDeEnvioPorDia;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Habilitado;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmailDaContaDoGoogle;
        private System.Windows.Forms.Button buttonSalvar;
    }
}
