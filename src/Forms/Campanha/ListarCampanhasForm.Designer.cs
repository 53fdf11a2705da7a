namespace BootWhats.Forms.Campanha
{
    partial class ListarCampanhasForm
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
            this.groupBoxEmAndamento = new System.Windows.Forms.GroupBox();
            this.dataGridViewCampanhasEmAndamento = new System.Windows.Forms.DataGridView();
            this.buttonPausar = new System.Windows.Forms.Button();
            this.buttonDarAndamento = new System.Windows.Forms.Button();
            this.buttonExcluir = new System.Windows.Forms.Button();
            this.groupBoxConcluidas = new System.Windows.Forms.GroupBox();
            this.dataGridViewCampanhasConcluidas = new System.Windows.Forms.DataGridView();
            this.groupBoxEmAndamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCampanhasEmAndamento)).BeginInit();
            this.groupBoxConcluidas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCampanhasConcluidas)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxEmAndamento
            // 
            this.groupBoxEmAndamento.Controls.Add(this.dataGridViewCampanhasEmAndamento);
            this.groupBoxEmAndamento.Controls.Add(this.buttonPausar);
            this.groupBoxEmAndamento.Controls.Add(this.buttonDarAndamento);
            this.groupBoxEmAndamento.Controls.Add(this.buttonExcluir);
            this.groupBoxEmAndamento.Location = new System.Drawing.Point(12, 12);
            this.groupBoxEmAndamento.Name = "groupBoxEmAndamento";
            this.groupBoxEmAndamento.Size = new System.Drawing.Size(760, 250);
            this.groupBoxEmAndamento.TabIndex = 0;
            this.groupBoxEmAndamento.TabStop = false;
            this.groupBoxEmAndamento.Text = "Campanhas em andamento";
            // 
            // dataGridViewCampanhasEmAndamento
            // 
            this.dataGridViewCampanhasEmAndamento.AllowUserToAddRows = false;
            this.dataGridViewCampanhasEmAndamento.AllowUserToDeleteRows = false;
            this.dataGridViewCampanhasEmAndamento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCampanhasEmAndamento.Location = new System.Drawing.Point(6, 19);
            this.dataGridViewCampanhasEmAndamento.MultiSelect = false;
            this.dataGridViewCampanhasEmAndamento.Name = "dataGridViewCampanhasEmAndamento";
            this.dataGridViewCampanhasEmAndamento.ReadOnly = true;
            this.dataGridViewCampanhasEmAndamento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCampanhasEmAndamento.Size = new System.Drawing.Size(748, 190);
            this.dataGridViewCampanhasEmAndamento.TabIndex = 0;
            // 
            // buttonPausar
            // 
            this.buttonPausar.Location = new System.Drawing.Point(436, 216);
            this.buttonPausar.Name = "buttonPausar";
            this.buttonPausar.Size = new System.Drawing.Size(100, 25);
            this.buttonPausar.TabIndex = 1;
            this.buttonPausar.Text = "Pausar";
            this.buttonPausar.UseVisualStyleBackColor = true;
            this.buttonPausar.Click += new System.EventHandler(this.buttonPausar_Click);
            // 
            // buttonDarAndamento
            // 
            this.buttonDarAndamento.Location = new System.Drawing.Point(545, 216);
            this.buttonDarAndamento.Name = "buttonDarAndamento";
            this.buttonDarAndamento.Size = new System.Drawing.Size(100, 25);
            this.buttonDarAndamento.TabIndex = 2;
            this.buttonDarAndamento.Text = "Dar andamento";
            this.buttonDarAndamento.UseVisualStyleBackColor = true;
            this.buttonDarAndamento.Click += new System.EventHandler(this.buttonDarAndamento_Click);
            // 
            // buttonExcluir
            // 
            this.buttonExcluir.Location = new System.Drawing.Point(654, 216);
            this.buttonExcluir.Name = "buttonExcluir";
            this.buttonExcluir.Size = new System.Drawing.Size(100, 25);
            this.buttonExcluir.TabIndex = 3;
            this.buttonExcluir.Text = "Excluir";
            this.buttonExcluir.UseVisualStyleBackColor = true;
            this.buttonExcluir.Click += new System.EventHandler(this.buttonExcluir_Click);
            // 
            // groupBoxConcluidas
            // 
            this.groupBoxConcluidas.Controls.Add(this.dataGridViewCampanhasConcluidas);
            this.groupBoxConcluidas.Location = new System.Drawing.Point(12, 268);
            this.groupBoxConcluidas.Name = "groupBoxConcluidas";
            this.groupBoxConcluidas.Size = new System.Drawing.Size(760, 220);
            this.groupBoxConcluidas.TabIndex = 1;
            this.groupBoxConcluidas.TabStop = false;
            this.groupBoxConcluidas.Text = "Campanhas concluídas";
            // 
            // dataGridViewCampanhasConcluidas
            // 
            this.dataGridViewCampanhasConcluidas.AllowUserToAddRows = false;
            this.dataGridViewCampanhasConcluidas.AllowUserToDeleteRows = false;
            this.dataGridViewCampanhasConcluidas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCampanhasConcluidas.Location = new System.Drawing.Point(6, 19);
            this.dataGridViewCampanhasConcluidas.Name = "dataGridViewCampanhasConcluidas";
            this.dataGridViewCampanhasConcluidas.ReadOnly = true;
            this.dataGridViewCampanhasConcluidas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCampanhasConcluidas.Size = new System.Drawing.Size(748, 190);
            this.dataGridViewCampanhasConcluidas.TabIndex = 0;
            // 
            // ListarCampanhasForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 500);
            this.Controls.Add(this.groupBoxConcluidas);
            this.Controls.Add(this.groupBoxEmAndamento);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ListarCampanhasForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Campanhas";
            this.Load += new System.EventHandler(this.ListarCampanhasForm_Load);
            this.groupBoxEmAndamento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCampanhasEmAndamento)).EndInit();
            this.groupBoxConcluidas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCampanhasConcluidas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxEmAndamento;
        public System.Windows.Forms.DataGridView dataGridViewCampanhasEmAndamento;
        private System.Windows.Forms.Button buttonPausar;
        private System.Windows.Forms.Button buttonDarAndamento;
        private System.Windows.Forms.Button buttonExcluir;
        private System.Windows.Forms.GroupBox groupBoxConcluidas;
        public System.Windows.Forms.DataGridView dataGridViewCampanhasConcluidas;
    }
}
