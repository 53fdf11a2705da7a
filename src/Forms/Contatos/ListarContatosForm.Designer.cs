namespace BootWhats.Forms.Contatos
{
    partial class ListarContatosForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListarContatosForm));
            this.dataGridViewContatos = new System.Windows.Forms.DataGridView();
            this.comboBoxEmailDoGoogle = new System.Windows.Forms.ComboBox();
            this.textBoxBusca = new System.Windows.Forms.TextBox();
            this.labelQuantidadeDeContatos = new System.Windows.Forms.Label();
            this.buttonLimpar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContatos)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewContatos
            // 
            this.dataGridViewContatos.AllowUserToAddRows = false;
            this.dataGridViewContatos.AllowUserToDeleteRows = false;
            this.dataGridViewContatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewContatos.Location = new System.Drawing.Point(11, 100);
            this.dataGridViewContatos.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewContatos.Name = "dataGridViewContatos";
            this.dataGridViewContatos.ReadOnly = true;
            this.dataGridViewContatos.RowTemplate.Height = 24;
            this.dataGridViewContatos.Size = new System.Drawing.Size(825, 349);
            this.dataGridViewContatos.TabIndex = 12;
            // 
            // comboBoxEmailDoGoogle
            // 
            this.comboBoxEmailDoGoogle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEmailDoGoogle.FormattingEnabled = true;
            this.comboBoxEmailDoGoogle.Location = new System.Drawing.Point(417, 75);
            this.comboBoxEmailDoGoogle.Name = "comboBoxEmailDoGoogle";
            this.comboBoxEmailDoGoogle.Size = new System.Drawing.Size(419, 21);
            this.comboBoxEmailDoGoogle.TabIndex = 33;
            this.comboBoxEmailDoGoogle.SelectedValueChanged += new System.EventHandler(this.comboBoxEmailDoGoogle_SelectedValueChanged);
            // 
            // textBoxBusca
            // 
            this.textBoxBusca.AllowDrop = true;
            this.textBoxBusca.Location = new System.Drawing.Point(12, 75);
            this.textBoxBusca.Name = "textBoxBusca";
            this.textBoxBusca.Size = new System.Drawing.Size(399, 20);
            this.textBoxBusca.TabIndex = 32;
            this.textBoxBusca.TextChanged += new System.EventHandler(this.textBoxBusca_TextChanged);
            // 
            // labelQuantidadeDeContatos
            // 
            this.labelQuantidadeDeContatos.AutoSize = true;
            this.labelQuantidadeDeContatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuantidadeDeContatos.ForeColor = System.Drawing.Color.Red;
            this.labelQuantidadeDeContatos.Location = new System.Drawing.Point(423, 59);
            this.labelQuantidadeDeContatos.Name = "labelQuantidadeDeContatos";
            this.labelQuantidadeDeContatos.Size = new System.Drawing.Size(38, 13);
            this.labelQuantidadeDeContatos.TabIndex = 34;
            this.labelQuantidadeDeContatos.Text = "Label";
            // 
            // buttonLimpar
            // 
            this.buttonLimpar.Location = new System.Drawing.Point(13, 31);
            this.buttonLimpar.Name = "buttonLimpar";
            this.buttonLimpar.Size = new System.Drawing.Size(93, 23);
            this.buttonLimpar.TabIndex = 35;
            this.buttonLimpar.Text = "Limpar Contatos";
            this.buttonLimpar.UseVisualStyleBackColor = true;
            this.buttonLimpar.Click += new System.EventHandler(this.buttonLimpar_Click);
            // 
            // ListarContatosForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 460);
            this.Controls.Add(this.buttonLimpar);
            this.Controls.Add(this.labelQuantidadeDeContatos);
            this.Controls.Add(this.comboBoxEmailDoGoogle);
            this.Controls.Add(this.textBoxBusca);
            this.Controls.Add(this.dataGridViewContatos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ListarContatosForm";
            this.Text = "Listar Contatos Form";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridViewContatos;
        private System.Windows.Forms.ComboBox comboBoxEmailDoGoogle;
        private System.Windows.Forms.TextBox textBoxBusca;
        private System.Windows.Forms.Label labelQuantidadeDeContatos;
        private System.Windows.Forms.Button buttonLimpar;
    }
}
