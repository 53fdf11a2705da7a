namespace BootWhats
{
    partial class MasterForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterForm));
            this.buttonAbrirWhatsApp01 = new System.Windows.Forms.Button();
            this.buttonAbrirWhatsApp02 = new System.Windows.Forms.Button();
            this.buttonAbrirWhatsApp03 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.campanhaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listarCampanhasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contasDoWhatsAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuracoesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçãoGeralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informaçõesDoSistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aPIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.botToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelNumeroDoWhatsApp01Conectado = new System.Windows.Forms.Label();
            this.labelStatusCanalWhatsApp01 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labelNumeroDoWhatsApp02Conectado = new System.Windows.Forms.Label();
            this.labelStatusCanalWhatsApp02 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dataGridViewCampanhas = new System.Windows.Forms.DataGridView();
            this.ProcessName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Progress = new BootWhats.Classes.DataGridViewProgress.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn1 = new BootWhats.Classes.DataGridViewProgress.DataGridViewProgressColumn();
            this.labelVersao = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonAbrirWhatsApp04 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonAbrirWhatsApp05 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCampanhas)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAbrirWhatsApp01
            // 
            this.buttonAbrirWhatsApp01.Location = new System.Drawing.Point(6, 20);
            this.buttonAbrirWhatsApp01.Name = "buttonAbrirWhatsApp01";
            this.buttonAbrirWhatsApp01.Size = new System.Drawing.Size(75, 23);
            this.buttonAbrirWhatsApp01.TabIndex = 0;
            this.buttonAbrirWhatsApp01.Text = "Abrir Painel";
            this.buttonAbrirWhatsApp01.UseVisualStyleBackColor = true;
            this.buttonAbrirWhatsApp01.Click += new System.EventHandler(this.buttonAbrirWhatsApp01_Click);
            // 
            // buttonAbrirWhatsApp02
            // 
            this.buttonAbrirWhatsApp02.Location = new System.Drawing.Point(6, 24);
            this.buttonAbrirWhatsApp02.Name = "buttonAbrirWhatsApp02";
            this.buttonAbrirWhatsApp02.Size = new System.Drawing.Size(75, 23);
            this.buttonAbrirWhatsApp02.TabIndex = 1;
            this.buttonAbrirWhatsApp02.Text = "Abrir Painel";
            this.buttonAbrirWhatsApp02.UseVisualStyleBackColor = true;
            this.buttonAbrirWhatsApp02.Click += new System.EventHandler(this.buttonAbrirWhatsApp02_Click);
            // 
            // buttonAbrirWhatsApp03
            // 
            this.buttonAbrirWhatsApp03.Location = new System.Drawing.Point(6, 20);
            this.buttonAbrirWhatsApp03.Name = "buttonAbrirWhatsApp03";
            this.buttonAbrirWhatsApp03.Size = new System.Drawing.Size(75, 23);
            this.buttonAbrirWhatsApp03.TabIndex = 3;
            this.buttonAbrirWhatsApp03.Text = "Abrir Painel";
            this.buttonAbrirWhatsApp03.UseVisualStyleBackColor = true;
            this.buttonAbrirWhatsApp03.Click += new System.EventHandler(this.buttonAbrirWhatsApp03_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.campanhaToolStripMenuItem,
            this.listarCampanhasToolStripMenuItem,
            this.contasDoWhatsAppToolStripMenuItem,
            this.configuracoesToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(934, 40);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // campanhaToolStripMenuItem
            // 
            this.campanhaToolStripMenuItem.Image = global::BootWhats.Properties.Resources.Email_add_icon;
            this.campanhaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.campanhaToolStripMenuItem.Name = "campanhaToolStripMenuItem";
            this.campanhaToolStripMenuItem.Size = new System.Drawing.Size(137, 36);
            this.campanhaToolStripMenuItem.Text = "Criar Campanha";
            this.campanhaToolStripMenuItem.Click += new System.EventHandler(this.campanhaToolStripMenuItem_Click);
            // 
            // listarCampanhasToolStripMenuItem
            // 
            this.listarCampanhasToolStripMenuItem.Image = global::BootWhats.Properties.Resources.Email_validated_icon;
            this.listarCampanhasToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.listarCampanhasToolStripMenuItem.Name = "listarCampanhasToolStripMenuItem";
            this.listarCampanhasToolStripMenuItem.Size = new System.Drawing.Size(145, 36);
            this.listarCampanhasToolStripMenuItem.Text = "Listar Campanhas";
            this.listarCampanhasToolStripMenuItem.Click += new System.EventHandler(this.listarCampanhasToolStripMenuItem_Click);
            // 
            // contasDoWhatsAppToolStripMenuItem
            // 
            this.contasDoWhatsAppToolStripMenuItem.Image = global::BootWhats.Properties.Resources.whatsapp_icon;
            this.contasDoWhatsAppToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.contasDoWhatsAppToolStripMenuItem.Name = "contasDoWhatsAppToolStripMenuItem";
            this.contasDoWhatsAppToolStripMenuItem.Size = new System.Drawing.Size(160, 36);
            this.contasDoWhatsAppToolStripMenuItem.Text = "Contas doWhatsApp";
            this.contasDoWhatsAppToolStripMenuItem.Click += new System.EventHandler(this.contasDoWhatsAppToolStripMenuItem_Click_1);
            // 
            // configuracoesToolStripMenuItem
            // 
            this.configuracoesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configuraçãoGeralToolStripMenuItem,
            this.informaçõesDoSistemaToolStripMenuItem,
            this.aPIToolStripMenuItem,
            this.botToolStripMenuItem});
            this.configuracoesToolStripMenuItem.Image = global::BootWhats.Properties.Resources.Settings_icon;
            this.configuracoesToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.configuracoesToolStripMenuItem.Name = "configuracoesToolStripMenuItem";
            this.configuracoesToolStripMenuItem.Size = new System.Drawing.Size(128, 36);
            this.configuracoesToolStripMenuItem.Text = "Configurações";
            // 
            // configuraçãoGeralToolStripMenuItem
            // 
            this.configuraçãoGeralToolStripMenuItem.Image = global::BootWhats.Properties.Resources.Categories_preferences_system_icon;
            this.configuraçãoGeralToolStripMenuItem.Name = "configuraçãoGeralToolStripMenuItem";
            this.configuraçãoGeralToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.configuraçãoGeralToolStripMenuItem.Text = "Configuração Geral";
            this.configuraçãoGeralToolStripMenuItem.Click += new System.EventHandler(this.configuraçãoGeralToolStripMenuItem_Click);
            // 
            // informaçõesDoSistemaToolStripMenuItem
            // 
            this.informaçõesDoSistemaToolStripMenuItem.Image = global::BootWhats.Properties.Resources.Actions_help_contents_icon;
            this.informaçõesDoSistemaToolStripMenuItem.Name = "informaçõesDoSistemaToolStripMenuItem";
            this.informaçõesDoSistemaToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.informaçõesDoSistemaToolStripMenuItem.Text = "Informações do Sistema";
            this.informaçõesDoSistemaToolStripMenuItem.Click += new System.EventHandler(this.informaçõesDoSistemaToolStripMenuItem_Click);
            // 
            // aPIToolStripMenuItem
            // 
            this.aPIToolStripMenuItem.Image = global::BootWhats.Properties.Resources.Sys_Workgroup_icon;
            this.aPIToolStripMenuItem.Name = "aPIToolStripMenuItem";
            this.aPIToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.aPIToolStripMenuItem.Text = "API";
            this.aPIToolStripMenuItem.Click += new System.EventHandler(this.aPIToolStripMenuItem_Click);
            // 
            // botToolStripMenuItem
            // 
            this.botToolStripMenuItem.Image = global::BootWhats.Properties.Resources._10103_robot_face_icon;
            this.botToolStripMenuItem.Name = "botToolStripMenuItem";
            this.botToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.botToolStripMenuItem.Text = "Bot";
            this.botToolStripMenuItem.Click += new System.EventHandler(this.botToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelNumeroDoWhatsApp01Conectado);
            this.groupBox1.Controls.Add(this.labelStatusCanalWhatsApp01);
            this.groupBox1.Controls.Add(this.buttonAbrirWhatsApp01);
            this.groupBox1.Location = new System.Drawing.Point(573, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 90);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Conta do WhatsApp 01";
            // 
            // labelNumeroDoWhatsApp01Conectado
            // 
            this.labelNumeroDoWhatsApp01Conectado.AutoSize = true;
            this.labelNumeroDoWhatsApp01Conectado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumeroDoWhatsApp01Conectado.ForeColor = System.Drawing.Color.Green;
            this.labelNumeroDoWhatsApp01Conectado.Location = new System.Drawing.Point(88, 25);
            this.labelNumeroDoWhatsApp01Conectado.Name = "labelNumeroDoWhatsApp01Conectado";
            this.labelNumeroDoWhatsApp01Conectado.Size = new System.Drawing.Size(226, 13);
            this.labelNumeroDoWhatsApp01Conectado.TabIndex = 2;
            this.labelNumeroDoWhatsApp01Conectado.Text = "labelNumeroDoWhatsApp01Conectado";
            // 
            // labelStatusCanalWhatsApp01
            // 
            this.labelStatusCanalWhatsApp01.AutoSize = true;
            this.labelStatusCanalWhatsApp01.Location = new System.Drawing.Point(6, 46);
            this.labelStatusCanalWhatsApp01.Name = "labelStatusCanalWhatsApp01";
            this.labelStatusCanalWhatsApp01.Size = new System.Drawing.Size(148, 13);
            this.labelStatusCanalWhatsApp01.TabIndex = 1;
            this.labelStatusCanalWhatsApp01.Text = "labelStatusCanalWhatsApp01";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.labelNumeroDoWhatsApp02Conectado);
            this.groupBox6.Controls.Add(this.labelStatusCanalWhatsApp02);
            this.groupBox6.Controls.Add(this.buttonAbrirWhatsApp02);
            this.groupBox6.Location = new System.Drawing.Point(573, 194);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(340, 90);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Conta do WhatsApp 02";
            // 
            // labelNumeroDoWhatsApp02Conectado
            // 
            this.labelNumeroDoWhatsApp02Conectado.AutoSize = true;
            this.labelNumeroDoWhatsApp02Conectado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumeroDoWhatsApp02Conectado.ForeColor = System.Drawing.Color.Green;
            this.labelNumeroDoWhatsApp02Conectado.Location = new System.Drawing.Point(87, 29);
            this.labelNumeroDoWhatsApp02Conectado.Name = "labelNumeroDoWhatsApp02Conectado";
            this.labelNumeroDoWhatsApp02Conectado.Size = new System.Drawing.Size(226, 13);
            this.labelNumeroDoWhatsApp02Conectado.TabIndex = 5;
            this.labelNumeroDoWhatsApp02Conectado.Text = "labelNumeroDoWhatsApp02Conectado";
            // 
            // labelStatusCanalWhatsApp02
            // 
            this.labelStatusCanalWhatsApp02.AutoSize = true;
            this.labelStatusCanalWhatsApp02.Location = new System.Drawing.Point(6, 50);
            this.labelStatusCanalWhatsApp02.Name = "labelStatusCanalWhatsApp02";
            this.labelStatusCanalWhatsApp02.Size = new System.Drawing.Size(148, 13);
            this.labelStatusCanalWhatsApp02.TabIndex = 5;
            this.labelStatusCanalWhatsApp02.Text = "labelStatusCanalWhatsApp02";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonAbrirWhatsApp03);
            this.groupBox3.Location = new System.Drawing.Point(573, 290);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(340, 90);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Conta do WhatsApp 03";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dataGridViewCampanhas);
            this.groupBox5.Location = new System.Drawing.Point(13, 53);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(540, 523);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Campanhas";
            // 
            // dataGridViewCampanhas
            // 
            this.dataGridViewCampanhas.AllowUserToAddRows = false;
            this.dataGridViewCampanhas.AllowUserToDeleteRows = false;
            this.dataGridViewCampanhas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewCampanhas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCampanhas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProcessName,
            this.Progress});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCampanhas.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCampanhas.Location = new System.Drawing.Point(6, 19);
            this.dataGridViewCampanhas.Name = "dataGridViewCampanhas";
            this.dataGridViewCampanhas.ReadOnly = true;
            this.dataGridViewCampanhas.Size = new System.Drawing.Size(518, 498);
            this.dataGridViewCampanhas.TabIndex = 11;
            this.dataGridViewCampanhas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewCampanhas_CellFormatting);
            this.dataGridViewCampanhas.MouseLeave += new System.EventHandler(this.dataGridViewCampanhas_MouseLeave);
            this.dataGridViewCampanhas.MouseHover += new System.EventHandler(this.dataGridViewCampanhas_MouseHover);
            // 
            // ProcessName
            // 
            this.ProcessName.HeaderText = "Campanhas";
            this.ProcessName.Name = "ProcessName";
            this.ProcessName.ReadOnly = true;
            this.ProcessName.Width = 390;
            // 
            // Progress
            // 
            this.Progress.HeaderText = "Progresso [%]";
            this.Progress.Name = "Progress";
            this.Progress.ProgressBarColor = System.Drawing.Color.Lime;
            this.Progress.ReadOnly = true;
            this.Progress.Width = 105;
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.HeaderText = "Progress [%]";
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            this.dataGridViewProgressColumn1.ProgressBarColor = System.Drawing.Color.Lime;
            // 
            // labelVersao
            // 
            this.labelVersao.AutoSize = true;
            this.labelVersao.Location = new System.Drawing.Point(10, 579);
            this.labelVersao.Name = "labelVersao";
            this.labelVersao.Size = new System.Drawing.Size(40, 13);
            this.labelVersao.TabIndex = 11;
            this.labelVersao.Text = "Versão";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonAbrirWhatsApp04);
            this.groupBox2.Location = new System.Drawing.Point(573, 386);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(340, 90);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Conta do WhatsApp 04";
            // 
            // buttonAbrirWhatsApp04
            // 
            this.buttonAbrirWhatsApp04.Location = new System.Drawing.Point(6, 20);
            this.buttonAbrirWhatsApp04.Name = "buttonAbrirWhatsApp04";
            this.buttonAbrirWhatsApp04.Size = new System.Drawing.Size(75, 23);
            this.buttonAbrirWhatsApp04.TabIndex = 3;
            this.buttonAbrirWhatsApp04.Text = "Abrir Painel";
            this.buttonAbrirWhatsApp04.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonAbrirWhatsApp05);
            this.groupBox4.Location = new System.Drawing.Point(573, 482);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(340, 90);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Conta do WhatsApp 05";
            // 
            // buttonAbrirWhatsApp05
            // 
            this.buttonAbrirWhatsApp05.Location = new System.Drawing.Point(6, 20);
            this.buttonAbrirWhatsApp05.Name = "buttonAbrirWhatsApp05";
            this.buttonAbrirWhatsApp05.Size = new System.Drawing.Size(75, 23);
            this.buttonAbrirWhatsApp05.TabIndex = 3;
            this.buttonAbrirWhatsApp05.Text = "Abrir Painel";
            this.buttonAbrirWhatsApp05.UseVisualStyleBackColor = true;
            // 
            // MasterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 601);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelVersao);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MasterForm";
            this.Text = "Painel BootWhtas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MasterForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MasterForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCampanhas)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button buttonAbrirWhatsApp01;
        private System.Windows.Forms.Button buttonAbrirWhatsApp02;
        private System.Windows.Forms.Button buttonAbrirWhatsApp03;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem configuracoesToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label labelStatusCanalWhatsApp01;
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        public System.Windows.Forms.Label labelNumeroDoWhatsApp01Conectado;
        public System.Windows.Forms.Label labelNumeroDoWhatsApp02Conectado;
        public System.Windows.Forms.Label labelStatusCanalWhatsApp02;
        private System.Windows.Forms.ToolStripMenuItem configuraçãoGeralToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem campanhaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listarCampanhasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contasDoWhatsAppToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.DataGridView dataGridViewCampanhas;
        private BootWhats.Classes.DataGridViewProgress.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private System.Windows.Forms.Label labelVersao;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProcessName;
        private BootWhats.Classes.DataGridViewProgress.DataGridViewProgressColumn Progress;
        private System.Windows.Forms.ToolStripMenuItem informaçõesDoSistemaToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonAbrirWhatsApp04;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonAbrirWhatsApp05;
        private System.Windows.Forms.ToolStripMenuItem aPIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem botToolStripMenuItem;
    }
}
