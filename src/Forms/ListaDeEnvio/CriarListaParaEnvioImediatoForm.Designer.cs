namespace BootWhats.Forms.ListaDeEnvio
{
    partial class CriarListaParaEnvioImediatoForm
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
            this.buttonCarregarArquivo = new System.Windows.Forms.Button();
            this.labelInstrucao = new System.Windows.Forms.Label();
            this.buttonCriarLista = new System.Windows.Forms.Button();
            this.dataGridViewListaDeContatos = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListaDeContatos)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCarregarArquivo
            // 
            this.buttonCarregarArquivo.Location = new System.Drawing.Point(12, 12);
            this.buttonCarregarArquivo.Name = "buttonCarregarArquivo";
            this.buttonCarregarArquivo.Size = new System.Drawing.Size(150, 28);
            this.buttonCarregarArquivo.TabIndex = 0;
            this.buttonCarregarArquivo.Text = "Carregar arquivo";
            this.buttonCarregarArquivo.UseVisualStyleBackColor = true;
            this.buttonCarregarArquivo.Click += new System.EventHandler(this.buttonCarregarArquivo_Click);
            // 
            // labelInstrucao
            // 
            this.labelInstrucao.AutoSize = true;
            this.labelInstrucao.Location = new System.Drawing.Point(175, 20);
            this.labelInstrucao.Name = "labelInstrucao";
            this.labelInstrucao.Size = new System.Drawing.Size(300, 13);
            this.labelInstrucao.TabIndex = 1;
            this.labelInstrucao.Text = "Na primeira linha, informe o tipo de cada coluna (csv, txt, xls ou xlsx, com cabeçalho).";
            // 
            // buttonCriarLista
            // 
            this.buttonCriarLista.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCriarLista.Location = new System.Drawing.Point(862, 12);
            this.buttonCriarLista.Name = "buttonCriarLista";
            this.buttonCriarLista.Size = new System.Drawing.Size(150, 28);
            this.buttonCriarLista.TabIndex = 2;
            this.buttonCriarLista.Text = "Criar lista";
            this.buttonCriarLista.UseVisualStyleBackColor = true;
            this.buttonCriarLista.Click += new System.EventHandler(this.buttonCriarLista_Click);
            // 
            // dataGridViewListaDeContatos
            // 
            this.dataGridViewListaDeContatos.AllowUserToAddRows = false;
            this.dataGridViewListaDeContatos.AllowUserToDeleteRows = false;
            this.dataGridViewListaDeContatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewListaDeContatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewListaDeContatos.Location = new System.Drawing.Point(12, 50);
            this.dataGridViewListaDeContatos.Name = "dataGridViewListaDeContatos";
            this.dataGridViewListaDeContatos.Size = new System.Drawing.Size(1000, 450);
            this.dataGridViewListaDeContatos.TabIndex = 3;
            // 
            // CriarListaParaEnvioImediatoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 512);
            this.Controls.Add(this.dataGridViewListaDeContatos);
            this.Controls.Add(this.buttonCriarLista);
            this.Controls.Add(this.labelInstrucao);
            this.Controls.Add(this.buttonCarregarArquivo);
            this.Name = "CriarListaParaEnvioImediatoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Contatos de um arquivo";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListaDeContatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCarregarArquivo;
        private System.Windows.Forms.Label labelInstrucao;
        private System.Windows.Forms.Button buttonCriarLista;
        public System.Windows.Forms.DataGridView dataGridViewListaDeContatos;
    }
}
