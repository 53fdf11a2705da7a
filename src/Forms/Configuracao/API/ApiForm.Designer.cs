namespace BootWhats.Forms.Configuracao.API
{
    partial class ApiForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox checkBoxApiHabilitada;
        private System.Windows.Forms.Label labelPorta;
        private System.Windows.Forms.NumericUpDown numericUpDownPorta;
        private System.Windows.Forms.Label labelChave;
        private System.Windows.Forms.TextBox textBoxChave;
        private System.Windows.Forms.Label labelEnderecos;
        private System.Windows.Forms.ListBox listBoxEnderecos;
        private System.Windows.Forms.Label labelSituacao;
        private System.Windows.Forms.Button buttonSalvar;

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
            this.checkBoxApiHabilitada = new System.Windows.Forms.CheckBox();
            this.labelPorta = new System.Windows.Forms.Label();
            this.numericUpDownPorta = new System.Windows.Forms.NumericUpDown();
            this.labelChave = new System.Windows.Forms.Label();
            this.textBoxChave = new System.Windows.Forms.TextBox();
            this.labelEnderecos = new System.Windows.Forms.Label();
            this.listBoxEnderecos = new System.Windows.Forms.ListBox();
            this.labelSituacao = new System.Windows.Forms.Label();
            this.buttonSalvar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPorta)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxApiHabilitada
            // 
            this.checkBoxApiHabilitada.AutoSize = true;
            this.checkBoxApiHabilitada.Location = new System.Drawing.Point(12, 12);
            this.checkBoxApiHabilitada.Name = "checkBoxApiHabilitada";
            this.checkBoxApiHabilitada.Size = new System.Drawing.Size(97, 17);
            this.checkBoxApiHabilitada.TabIndex = 0;
            this.checkBoxApiHabilitada.Text = "API habilitada";
            this.checkBoxApiHabilitada.UseVisualStyleBackColor = true;
            // 
            // labelPorta
            // 
            this.labelPorta.AutoSize = true;
            this.labelPorta.Location = new System.Drawing.Point(12, 42);
            this.labelPorta.Name = "labelPorta";
            this.labelPorta.Size = new System.Drawing.Size(32, 13);
            this.labelPorta.TabIndex = 1;
            this.labelPorta.Text = "Porta";
            // 
            // numericUpDownPorta
            // 
            this.numericUpDownPorta.Location = new System.Drawing.Point(80, 40);
            this.numericUpDownPorta.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPorta.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPorta.Name = "numericUpDownPorta";
            this.numericUpDownPorta.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPorta.TabIndex = 2;
            this.numericUpDownPorta.Value = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            // 
            // labelChave
            // 
            this.labelChave.AutoSize = true;
            this.labelChave.Location = new System.Drawing.Point(12, 72);
            this.labelChave.Name = "labelChave";
            this.labelChave.Size = new System.Drawing.Size(38, 13);
            this.labelChave.TabIndex = 3;
            this.labelChave.Text = "Chave";
            // 
            // textBoxChave
            // 
            this.textBoxChave.Location = new System.Drawing.Point(80, 69);
            this.textBoxChave.Name = "textBoxChave";
            this.textBoxChave.ReadOnly = true;
            this.textBoxChave.Size = new System.Drawing.Size(290, 20);
            this.textBoxChave.TabIndex = 4;
            // 
            // labelEnderecos
            // 
            this.labelEnderecos.AutoSize = true;
            this.labelEnderecos.Location = new System.Drawing.Point(12, 100);
            this.labelEnderecos.Name = "labelEnderecos";
            this.labelEnderecos.Size = new System.Drawing.Size(58, 13);
            this.labelEnderecos.TabIndex = 5;
            this.labelEnderecos.Text = "Endereços";
            // 
            // listBoxEnderecos
            // 
            this.listBoxEnderecos.FormattingEnabled = true;
            this.listBoxEnderecos.Location = new System.Drawing.Point(80, 100);
            this.listBoxEnderecos.Name = "listBoxEnderecos";
            this.listBoxEnderecos.Size = new System.Drawing.Size(290, 82);
            this.listBoxEnderecos.TabIndex = 6;
            // 
            // labelSituacao
            // 
            this.labelSituacao.AutoSize = true;
            this.labelSituacao.Location = new System.Drawing.Point(12, 197);
            this.labelSituacao.Name = "labelSituacao";
            this.labelSituacao.Size = new System.Drawing.Size(0, 13);
            this.labelSituacao.TabIndex = 7;
            // 
            // buttonSalvar
            // 
            this.buttonSalvar.Location = new System.Drawing.Point(295, 192);
            this.buttonSalvar.Name = "buttonSalvar";
            this.buttonSalvar.Size = new System.Drawing.Size(75, 23);
            this.buttonSalvar.TabIndex = 8;
            this.buttonSalvar.Text = "Salvar";
            this.buttonSalvar.UseVisualStyleBackColor = true;
            this.buttonSalvar.Click += new System.EventHandler(this.buttonSalvar_Click);
            // 
            // ApiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 227);
            this.Controls.Add(this.checkBoxApiHabilitada);
            this.Controls.Add(this.labelPorta);
            this.Controls.Add(this.numericUpDownPorta);
            this.Controls.Add(this.labelChave);
            this.Controls.Add(this.textBoxChave);
            this.Controls.Add(this.labelEnderecos);
            this.Controls.Add(this.listBoxEnderecos);
            this.Controls.Add(this.labelSituacao);
            this.Controls.Add(this.buttonSalvar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ApiForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "API";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPorta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
