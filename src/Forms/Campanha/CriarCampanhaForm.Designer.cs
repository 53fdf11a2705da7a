namespace BootWhats.Forms.Campanha
{
    partial class CriarCampanhaForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CriarCampanhaForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageContatosTexto = new System.Windows.Forms.TabPage();
            this.labelQuantidadeDeImagemEmAnexo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxContaParaEnvio = new System.Windows.Forms.ComboBox();
            this.buttonIniciar = new System.Windows.Forms.Button();
            this.Mensagem = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkedListBoxVariaveis = new System.Windows.Forms.CheckedListBox();
            this.buttonInserirVariaveis = new System.Windows.Forms.Button();
            this.textBoxTitulo = new System.Windows.Forms.TextBox();
            this.richTextBoxMensagem = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelQuantidadeDeCaracteres = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxQuandoEnviarAgendamento = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelTotalDeContatos = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSalvarLista = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportarLista = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLimparLista = new System.Windows.Forms.ToolStripButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.textBoxBusca = new System.Windows.Forms.TextBox();
            this.dataGridViewContato = new System.Windows.Forms.DataGridView();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxTipoDaCampanha = new System.Windows.Forms.ComboBox();
            this.dateTimePickerDataEnvio = new System.Windows.Forms.DateTimePicker();
            this.labelQuandoEnviar = new System.Windows.Forms.Label();
            this.tabPageAnexos = new System.Windows.Forms.TabPage();
            this.pictureBox07 = new System.Windows.Forms.PictureBox();
            this.buttonRemoverDocumento = new System.Windows.Forms.Button();
            this.buttonRemoverImagem07 = new System.Windows.Forms.Button();
            this.buttonRemoverImagem06 = new System.Windows.Forms.Button();
            this.buttonRemoverImagem05 = new System.Windows.Forms.Button();
            this.buttonRemoverImagem04 = new System.Windows.Forms.Button();
            this.buttonRemoverImagem03 = new System.Windows.Forms.Button();
            this.buttonRemoverImagem02 = new System.Windows.Forms.Button();
            this.buttonAddOutraImagem = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelNomeDoDocumento = new System.Windows.Forms.Label();
            this.pictureBoxDocumento = new System.Windows.Forms.PictureBox();
            this.buttonCarregarDocumento = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonRemoverImagem = new System.Windows.Forms.Button();
            this.pictureBox00 = new System.Windows.Forms.PictureBox();
            this.buttonCarregarImagem = new System.Windows.Forms.Button();
            this.buttonRemoverImagem01 = new System.Windows.Forms.Button();
            this.pictureBox06 = new System.Windows.Forms.PictureBox();
            this.pictureBox05 = new System.Windows.Forms.PictureBox();
            this.pictureBox04 = new System.Windows.Forms.PictureBox();
            this.pictureBox03 = new System.Windows.Forms.PictureBox();
            this.pictureBox02 = new System.Windows.Forms.PictureBox();
            this.pictureBox01 = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddDoTelefone = new System.Windows.Forms.ToolStripDropDownButton();
            this.deUmGrupoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paraUmGrupoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.todosContatosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deEtiquetasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonContatosDeArquivo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonContatosListaSalva = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTipoEmpresa = new System.Windows.Forms.ToolStripButton();
            this.tabControl1.SuspendLayout();
            this.tabPageContatosTexto.SuspendLayout();
            this.Mensagem.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContato)).BeginInit();
            this.tabPageAnexos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox07)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocumento)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox01)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageContatosTexto);
            this.tabControl1.Controls.Add(this.tabPageAnexos);
            this.tabControl1.Location = new System.Drawing.Point(12, 53);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1009, 682);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageContatosTexto
            // 
            this.tabPageContatosTexto.Controls.Add(this.labelQuantidadeDeImagemEmAnexo);
            this.tabPageContatosTexto.Controls.Add(this.label2);
            this.tabPageContatosTexto.Controls.Add(this.comboBoxContaParaEnvio);
            this.tabPageContatosTexto.Controls.Add(this.buttonIniciar);
            this.tabPageContatosTexto.Controls.Add(this.Mensagem);
            this.tabPageContatosTexto.Controls.Add(this.comboBoxQuandoEnviarAgendamento);
            this.tabPageContatosTexto.Controls.Add(this.groupBox1);
            this.tabPageContatosTexto.Controls.Add(this.label11);
            this.tabPageContatosTexto.Controls.Add(this.comboBoxTipoDaCampanha);
            this.tabPageContatosTexto.Controls.Add(this.dateTimePickerDataEnvio);
            this.tabPageContatosTexto.Controls.Add(this.labelQuandoEnviar);
            this.tabPageContatosTexto.Location = new System.Drawing.Point(4, 25);
            this.tabPageContatosTexto.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageContatosTexto.Name = "tabPageContatosTexto";
            this.tabPageContatosTexto.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageContatosTexto.Size = new System.Drawing.Size(1001, 653);
            this.tabPageContatosTexto.TabIndex = 0;
            this.tabPageContatosTexto.Text = "Contatos e Texto";
            this.tabPageContatosTexto.UseVisualStyleBackColor = true;
            // 
            // labelQuantidadeDeImagemEmAnexo
            // 
            this.labelQuantidadeDeImagemEmAnexo.AutoSize = true;
            this.labelQuantidadeDeImagemEmAnexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuantidadeDeImagemEmAnexo.ForeColor = System.Drawing.Color.Green;
            this.labelQuantidadeDeImagemEmAnexo.Location = new System.Drawing.Point(20, 615);
            this.labelQuantidadeDeImagemEmAnexo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelQuantidadeDeImagemEmAnexo.Name = "labelQuantidadeDeImagemEmAnexo";
            this.labelQuantidadeDeImagemEmAnexo.Size = new System.Drawing.Size(70, 25);
            this.labelQuantidadeDeImagemEmAnexo.TabIndex = 89;
            this.labelQuantidadeDeImagemEmAnexo.Text = "label4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(628, 18);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(205, 17);
            this.label2.TabIndex = 88;
            this.label2.Text = "Conta do WhatsApp para envio";
            // 
            // comboBoxContaParaEnvio
            // 
            this.comboBoxContaParaEnvio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContaParaEnvio.FormattingEnabled = true;
            this.comboBoxContaParaEnvio.Location = new System.Drawing.Point(628, 37);
            this.comboBoxContaParaEnvio.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxContaParaEnvio.Name = "comboBoxContaParaEnvio";
            this.comboBoxContaParaEnvio.Size = new System.Drawing.Size(343, 24);
            this.comboBoxContaParaEnvio.TabIndex = 87;
            this.comboBoxContaParaEnvio.SelectedIndexChanged += new System.EventHandler(this.comboBoxContaParaEnvio_SelectedIndexChanged);
            // 
            // buttonIniciar
            // 
            this.buttonIniciar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonIniciar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonIniciar.ForeColor = System.Drawing.Color.Green;
            this.buttonIniciar.Location = new System.Drawing.Point(756, 601);
            this.buttonIniciar.Margin = new System.Windows.Forms.Padding(4);
            this.buttonIniciar.Name = "buttonIniciar";
            this.buttonIniciar.Size = new System.Drawing.Size(220, 31);
            this.buttonIniciar.TabIndex = 82;
            this.buttonIniciar.Text = "Criar Campanha";
            this.buttonIniciar.UseVisualStyleBackColor = true;
            this.buttonIniciar.Click += new System.EventHandler(this.buttonIniciar_Click);
            // 
            // Mensagem
            // 
            this.Mensagem.Controls.Add(this.label4);
            this.Mensagem.Controls.Add(this.checkedListBoxVariaveis);
            this.Mensagem.Controls.Add(this.buttonInserirVariaveis);
            this.Mensagem.Controls.Add(this.textBoxTitulo);
            this.Mensagem.Controls.Add(this.richTextBoxMensagem);
            this.Mensagem.Controls.Add(this.label3);
            this.Mensagem.Controls.Add(this.labelQuantidadeDeCaracteres);
            this.Mensagem.Controls.Add(this.label1);
            this.Mensagem.Location = new System.Drawing.Point(16, 357);
            this.Mensagem.Margin = new System.Windows.Forms.Padding(4);
            this.Mensagem.Name = "Mensagem";
            this.Mensagem.Padding = new System.Windows.Forms.Padding(4);
            this.Mensagem.Size = new System.Drawing.Size(975, 236);
            this.Mensagem.TabIndex = 81;
            this.Mensagem.TabStop = false;
            this.Mensagem.Text = "Texto da Mensagem";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Green;
            this.label4.Location = new System.Drawing.Point(8, 215);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 25);
            this.label4.TabIndex = 90;
            this.label4.Text = "label4";
            // 
            // checkedListBoxVariaveis
            // 
            this.checkedListBoxVariaveis.BackColor = System.Drawing.SystemColors.MenuBar;
            this.checkedListBoxVariaveis.CheckOnClick = true;
            this.checkedListBoxVariaveis.FormattingEnabled = true;
            this.checkedListBoxVariaveis.IntegralHeight = false;
            this.checkedListBoxVariaveis.Location = new System.Drawing.Point(585, 27);
            this.checkedListBoxVariaveis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkedListBoxVariaveis.Name = "checkedListBoxVariaveis";
            this.checkedListBoxVariaveis.ScrollAlwaysVisible = true;
            this.checkedListBoxVariaveis.Size = new System.Drawing.Size(359, 152);
            this.checkedListBoxVariaveis.TabIndex = 13;
            this.checkedListBoxVariaveis.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxVariaveis_ItemCheck);
            // 
            // buttonInserirVariaveis
            // 
            this.buttonInserirVariaveis.Location = new System.Drawing.Point(585, 185);
            this.buttonInserirVariaveis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonInserirVariaveis.Name = "buttonInserirVariaveis";
            this.buttonInserirVariaveis.Size = new System.Drawing.Size(360, 25);
            this.buttonInserirVariaveis.TabIndex = 14;
            this.buttonInserirVariaveis.Text = "Inserir Variável";
            this.buttonInserirVariaveis.UseVisualStyleBackColor = true;
            this.buttonInserirVariaveis.Click += new System.EventHandler(this.buttonInserirVariaveis_Click);
            // 
            // textBoxTitulo
            // 
            this.textBoxTitulo.Location = new System.Drawing.Point(7, 37);
            this.textBoxTitulo.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTitulo.Name = "textBoxTitulo";
            this.textBoxTitulo.Size = new System.Drawing.Size(563, 22);
            this.textBoxTitulo.TabIndex = 8;
            // 
            // richTextBoxMensagem
            // 
            this.richTextBoxMensagem.Location = new System.Drawing.Point(4, 86);
            this.richTextBoxMensagem.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxMensagem.Name = "richTextBoxMensagem";
            this.richTextBoxMensagem.Size = new System.Drawing.Size(563, 122);
            this.richTextBoxMensagem.TabIndex = 5;
            this.richTextBoxMensagem.Text = "";
            this.richTextBoxMensagem.TextChanged += new System.EventHandler(this.richTextBoxMensagem_TextChanged);
            this.richTextBoxMensagem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBoxMensagem_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 66);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "Mensagem da Campanha";
            // 
            // labelQuantidadeDeCaracteres
            // 
            this.labelQuantidadeDeCaracteres.AutoSize = true;
            this.labelQuantidadeDeCaracteres.Location = new System.Drawing.Point(181, 66);
            this.labelQuantidadeDeCaracteres.Name = "labelQuantidadeDeCaracteres";
            this.labelQuantidadeDeCaracteres.Size = new System.Drawing.Size(89, 17);
            this.labelQuantidadeDeCaracteres.TabIndex = 12;
            this.labelQuantidadeDeCaracteres.Text = "0 Caracteres";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Nome da Campanha";
            // 
            // comboBoxQuandoEnviarAgendamento
            // 
            this.comboBoxQuandoEnviarAgendamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuandoEnviarAgendamento.FormattingEnabled = true;
            this.comboBoxQuandoEnviarAgendamento.Items.AddRange(new object[] {
            "Enviar na data do agendamento",
            "Enviar 1 dia antes da data do agendamento",
            "Enviar 2 dia antes da data do agendamento",
            "Enviar 3 dia antes da data do agendamento",
            "Enviar 4 dia antes da data do agendamento",
            "Enviar 5 dia antes da data do agendamento",
            "Enviar 6 dia antes da data do agendamento",
            "Enviar 7 dia antes da data do agendamento"});
            this.comboBoxQuandoEnviarAgendamento.Location = new System.Drawing.Point(313, 37);
            this.comboBoxQuandoEnviarAgendamento.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxQuandoEnviarAgendamento.Name = "comboBoxQuandoEnviarAgendamento";
            this.comboBoxQuandoEnviarAgendamento.Size = new System.Drawing.Size(305, 24);
            this.comboBoxQuandoEnviarAgendamento.TabIndex = 80;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTotalDeContatos);
            this.groupBox1.Controls.Add(this.toolStrip2);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.textBoxBusca);
            this.groupBox1.Controls.Add(this.dataGridViewContato);
            this.groupBox1.Location = new System.Drawing.Point(16, 73);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(964, 262);
            this.groupBox1.TabIndex = 79;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lista de contatos";
            // 
            // labelTotalDeContatos
            // 
            this.labelTotalDeContatos.AutoSize = true;
            this.labelTotalDeContatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalDeContatos.ForeColor = System.Drawing.Color.DarkRed;
            this.labelTotalDeContatos.Location = new System.Drawing.Point(21, 230);
            this.labelTotalDeContatos.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTotalDeContatos.Name = "labelTotalDeContatos";
            this.labelTotalDeContatos.Size = new System.Drawing.Size(76, 25);
            this.labelTotalDeContatos.TabIndex = 18;
            this.labelTotalDeContatos.Text = "label4";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSalvarLista,
            this.toolStripButtonExportarLista,
            this.toolStripButtonLimparLista});
            this.toolStrip2.Location = new System.Drawing.Point(4, 218);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(956, 40);
            this.toolStrip2.TabIndex = 24;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonSalvarLista
            // 
            this.toolStripButtonSalvarLista.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSalvarLista.Image = global::BootWhats.Properties.Resources.Actions_document_save_icon;
            this.toolStripButtonSalvarLista.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButtonSalvarLista.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSalvarLista.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSalvarLista.Name = "toolStripButtonSalvarLista";
            this.toolStripButtonSalvarLista.Size = new System.Drawing.Size(144, 34);
            this.toolStripButtonSalvarLista.Text = "Salvar Lista";
            this.toolStripButtonSalvarLista.Click += new System.EventHandler(this.toolStripButtonSalvarLista_Click);
            // 
            // toolStripButtonExportarLista
            // 
            this.toolStripButtonExportarLista.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonExportarLista.Image = global::BootWhats.Properties.Resources.Document_save_icon;
            this.toolStripButtonExportarLista.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButtonExportarLista.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonExportarLista.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportarLista.Name = "toolStripButtonExportarLista";
            this.toolStripButtonExportarLista.Size = new System.Drawing.Size(166, 34);
            this.toolStripButtonExportarLista.Text = "Exportar Lista";
            this.toolStripButtonExportarLista.Click += new System.EventHandler(this.toolStripButtonExportarLista_Click);
            // 
            // toolStripButtonLimparLista
            // 
            this.toolStripButtonLimparLista.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonLimparLista.Image = global::BootWhats.Properties.Resources.delete_file_icon;
            this.toolStripButtonLimparLista.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonLimparLista.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLimparLista.Name = "toolStripButtonLimparLista";
            this.toolStripButtonLimparLista.Size = new System.Drawing.Size(152, 34);
            this.toolStripButtonLimparLista.Text = "Limpar Lista";
            this.toolStripButtonLimparLista.Click += new System.EventHandler(this.toolStripButtonLimparLista_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::BootWhats.Properties.Resources.Zoom_icon;
            this.pictureBox2.Location = new System.Drawing.Point(7, 22);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.TabStop = false;
            // 
            // textBoxBusca
            // 
            this.textBoxBusca.AllowDrop = true;
            this.textBoxBusca.Location = new System.Drawing.Point(43, 26);
            this.textBoxBusca.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxBusca.Name = "textBoxBusca";
            this.textBoxBusca.Size = new System.Drawing.Size(912, 22);
            this.textBoxBusca.TabIndex = 22;
            // 
            // dataGridViewContato
            // 
            this.dataGridViewContato.AllowUserToAddRows = false;
            this.dataGridViewContato.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewContato.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewContato.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewContato.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewContato.Location = new System.Drawing.Point(8, 58);
            this.dataGridViewContato.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewContato.Name = "dataGridViewContato";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewContato.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewContato.RowHeadersWidth = 51;
            this.dataGridViewContato.Size = new System.Drawing.Size(948, 159);
            this.dataGridViewContato.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 18);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(126, 17);
            this.label11.TabIndex = 78;
            this.label11.Text = "Tipo da campanha";
            // 
            // comboBoxTipoDaCampanha
            // 
            this.comboBoxTipoDaCampanha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTipoDaCampanha.FormattingEnabled = true;
            this.comboBoxTipoDaCampanha.Items.AddRange(new object[] {
            "Favor Selecione",
            "Envio Geral",
            "Aniversariante",
            "Agendamento"});
            this.comboBoxTipoDaCampanha.Location = new System.Drawing.Point(12, 38);
            this.comboBoxTipoDaCampanha.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTipoDaCampanha.Name = "comboBoxTipoDaCampanha";
            this.comboBoxTipoDaCampanha.Size = new System.Drawing.Size(292, 24);
            this.comboBoxTipoDaCampanha.TabIndex = 77;
            this.comboBoxTipoDaCampanha.SelectedIndexChanged += new System.EventHandler(this.comboBoxTipoDaCampanha_SelectedIndexChanged);
            // 
            // dateTimePickerDataEnvio
            // 
            this.dateTimePickerDataEnvio.Location = new System.Drawing.Point(313, 37);
            this.dateTimePickerDataEnvio.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerDataEnvio.Name = "dateTimePickerDataEnvio";
            this.dateTimePickerDataEnvio.Size = new System.Drawing.Size(289, 22);
            this.dateTimePickerDataEnvio.TabIndex = 75;
            // 
            // labelQuandoEnviar
            // 
            this.labelQuandoEnviar.AutoSize = true;
            this.labelQuandoEnviar.Location = new System.Drawing.Point(313, 15);
            this.labelQuandoEnviar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelQuandoEnviar.Name = "labelQuandoEnviar";
            this.labelQuandoEnviar.Size = new System.Drawing.Size(163, 17);
            this.labelQuandoEnviar.TabIndex = 76;
            this.labelQuandoEnviar.Text = "Data Para iniciar o envio";
            // 
            // tabPageAnexos
            // 
            this.tabPageAnexos.Controls.Add(this.pictureBox07);
            this.tabPageAnexos.Controls.Add(this.buttonRemoverDocumento);
            this.tabPageAnexos.Controls.Add(this.buttonRemoverImagem07);
            this.tabPageAnexos.Controls.Add(this.buttonRemoverImagem06);
            this.tabPageAnexos.Controls.Add(this.buttonRemoverImagem05);
            this.tabPageAnexos.Controls.Add(this.buttonRemoverImagem04);
            this.tabPageAnexos.Controls.Add(this.buttonRemoverImagem03);
            this.tabPageAnexos.Controls.Add(this.buttonRemoverImagem02);
            this.tabPageAnexos.Controls.Add(this.buttonAddOutraImagem);
            this.tabPageAnexos.Controls.Add(this.groupBox3);
            this.tabPageAnexos.Controls.Add(this.groupBox2);
            this.tabPageAnexos.Controls.Add(this.buttonCarregarImagem);
            this.tabPageAnexos.Controls.Add(this.buttonRemoverImagem01);
            this.tabPageAnexos.Controls.Add(this.pictureBox06);
            this.tabPageAnexos.Controls.Add(this.pictureBox05);
            this.tabPageAnexos.Controls.Add(this.pictureBox04);
            this.tabPageAnexos.Controls.Add(this.pictureBox03);
            this.tabPageAnexos.Controls.Add(this.pictureBox02);
            this.tabPageAnexos.Controls.Add(this.pictureBox01);
            this.tabPageAnexos.Location = new System.Drawing.Point(4, 25);
            this.tabPageAnexos.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageAnexos.Name = "tabPageAnexos";
            this.tabPageAnexos.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageAnexos.Size = new System.Drawing.Size(1001, 653);
            this.tabPageAnexos.TabIndex = 1;
            this.tabPageAnexos.Text = "Anexos";
            this.tabPageAnexos.UseVisualStyleBackColor = true;
            // 
            // pictureBox07
            // 
            this.pictureBox07.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox07.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox07.Location = new System.Drawing.Point(827, 489);
            this.pictureBox07.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox07.Name = "pictureBox07";
            this.pictureBox07.Size = new System.Drawing.Size(120, 111);
            this.pictureBox07.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox07.TabIndex = 30;
            this.pictureBox07.TabStop = false;
            // 
            // buttonRemoverDocumento
            // 
            this.buttonRemoverDocumento.Location = new System.Drawing.Point(712, 351);
            this.buttonRemoverDocumento.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverDocumento.Name = "buttonRemoverDocumento";
            this.buttonRemoverDocumento.Size = new System.Drawing.Size(267, 28);
            this.buttonRemoverDocumento.TabIndex = 7;
            this.buttonRemoverDocumento.Text = "Remover";
            this.buttonRemoverDocumento.UseVisualStyleBackColor = true;
            this.buttonRemoverDocumento.Click += new System.EventHandler(this.buttonRemoverDocumento_Click);
            // 
            // buttonRemoverImagem07
            // 
            this.buttonRemoverImagem07.Location = new System.Drawing.Point(827, 607);
            this.buttonRemoverImagem07.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverImagem07.Name = "buttonRemoverImagem07";
            this.buttonRemoverImagem07.Size = new System.Drawing.Size(120, 28);
            this.buttonRemoverImagem07.TabIndex = 31;
            this.buttonRemoverImagem07.Text = "Remover Imagem";
            this.buttonRemoverImagem07.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem07.Click += new System.EventHandler(this.buttonRemoverImagem07_Click);
            // 
            // buttonRemoverImagem06
            // 
            this.buttonRemoverImagem06.Location = new System.Drawing.Point(699, 607);
            this.buttonRemoverImagem06.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverImagem06.Name = "buttonRemoverImagem06";
            this.buttonRemoverImagem06.Size = new System.Drawing.Size(120, 28);
            this.buttonRemoverImagem06.TabIndex = 29;
            this.buttonRemoverImagem06.Text = "Remover Imagem";
            this.buttonRemoverImagem06.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem06.Click += new System.EventHandler(this.buttonRemoverImagem06_Click);
            // 
            // buttonRemoverImagem05
            // 
            this.buttonRemoverImagem05.Location = new System.Drawing.Point(571, 607);
            this.buttonRemoverImagem05.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverImagem05.Name = "buttonRemoverImagem05";
            this.buttonRemoverImagem05.Size = new System.Drawing.Size(120, 28);
            this.buttonRemoverImagem05.TabIndex = 27;
            this.buttonRemoverImagem05.Text = "Remover Imagem";
            this.buttonRemoverImagem05.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem05.Click += new System.EventHandler(this.buttonRemoverImagem05_Click);
            // 
            // buttonRemoverImagem04
            // 
            this.buttonRemoverImagem04.Location = new System.Drawing.Point(443, 606);
            this.buttonRemoverImagem04.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverImagem04.Name = "buttonRemoverImagem04";
            this.buttonRemoverImagem04.Size = new System.Drawing.Size(120, 28);
            this.buttonRemoverImagem04.TabIndex = 25;
            this.buttonRemoverImagem04.Text = "Remover Imagem";
            this.buttonRemoverImagem04.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem04.Click += new System.EventHandler(this.buttonRemoverImagem04_Click);
            // 
            // buttonRemoverImagem03
            // 
            this.buttonRemoverImagem03.Location = new System.Drawing.Point(315, 607);
            this.buttonRemoverImagem03.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverImagem03.Name = "buttonRemoverImagem03";
            this.buttonRemoverImagem03.Size = new System.Drawing.Size(120, 28);
            this.buttonRemoverImagem03.TabIndex = 23;
            this.buttonRemoverImagem03.Text = "Remover Imagem";
            this.buttonRemoverImagem03.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem03.Click += new System.EventHandler(this.buttonRemoverImagem03_Click);
            // 
            // buttonRemoverImagem02
            // 
            this.buttonRemoverImagem02.Location = new System.Drawing.Point(187, 606);
            this.buttonRemoverImagem02.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverImagem02.Name = "buttonRemoverImagem02";
            this.buttonRemoverImagem02.Size = new System.Drawing.Size(120, 28);
            this.buttonRemoverImagem02.TabIndex = 21;
            this.buttonRemoverImagem02.Text = "Remover Imagem";
            this.buttonRemoverImagem02.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem02.Click += new System.EventHandler(this.buttonRemoverImagem02_Click);
            // 
            // buttonAddOutraImagem
            // 
            this.buttonAddOutraImagem.Location = new System.Drawing.Point(35, 18);
            this.buttonAddOutraImagem.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAddOutraImagem.Name = "buttonAddOutraImagem";
            this.buttonAddOutraImagem.Size = new System.Drawing.Size(207, 28);
            this.buttonAddOutraImagem.TabIndex = 19;
            this.buttonAddOutraImagem.Text = "Adicionar Outra Imegem";
            this.buttonAddOutraImagem.UseVisualStyleBackColor = true;
            this.buttonAddOutraImagem.Click += new System.EventHandler(this.buttonAddOutraImagem_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelNomeDoDocumento);
            this.groupBox3.Controls.Add(this.pictureBoxDocumento);
            this.groupBox3.Controls.Add(this.buttonCarregarDocumento);
            this.groupBox3.Location = new System.Drawing.Point(699, 18);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(287, 325);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Vídeo, Audio ou PDF";
            // 
            // labelNomeDoDocumento
            // 
            this.labelNomeDoDocumento.AutoSize = true;
            this.labelNomeDoDocumento.Location = new System.Drawing.Point(9, 250);
            this.labelNomeDoDocumento.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelNomeDoDocumento.Name = "labelNomeDoDocumento";
            this.labelNomeDoDocumento.Size = new System.Drawing.Size(165, 17);
            this.labelNomeDoDocumento.TabIndex = 8;
            this.labelNomeDoDocumento.Text = "labelNomeDoDocumento";
            // 
            // pictureBoxDocumento
            // 
            this.pictureBoxDocumento.Image = global::BootWhats.Properties.Resources.sem_doc200_2;
            this.pictureBoxDocumento.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxDocumento.InitialImage")));
            this.pictureBoxDocumento.Location = new System.Drawing.Point(8, 23);
            this.pictureBoxDocumento.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxDocumento.Name = "pictureBoxDocumento";
            this.pictureBoxDocumento.Size = new System.Drawing.Size(267, 246);
            this.pictureBoxDocumento.TabIndex = 6;
            this.pictureBoxDocumento.TabStop = false;
            // 
            // buttonCarregarDocumento
            // 
            this.buttonCarregarDocumento.Location = new System.Drawing.Point(8, 282);
            this.buttonCarregarDocumento.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCarregarDocumento.Name = "buttonCarregarDocumento";
            this.buttonCarregarDocumento.Size = new System.Drawing.Size(267, 28);
            this.buttonCarregarDocumento.TabIndex = 3;
            this.buttonCarregarDocumento.Text = "Carregar Arquivo";
            this.buttonCarregarDocumento.UseVisualStyleBackColor = true;
            this.buttonCarregarDocumento.Click += new System.EventHandler(this.buttonCarregarDocumento_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonRemoverImagem);
            this.groupBox2.Controls.Add(this.pictureBox00);
            this.groupBox2.Location = new System.Drawing.Point(35, 54);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(427, 427);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Imagem";
            // 
            // buttonRemoverImagem
            // 
            this.buttonRemoverImagem.Location = new System.Drawing.Point(16, 388);
            this.buttonRemoverImagem.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverImagem.Name = "buttonRemoverImagem";
            this.buttonRemoverImagem.Size = new System.Drawing.Size(387, 28);
            this.buttonRemoverImagem.TabIndex = 7;
            this.buttonRemoverImagem.Text = "Remover Imagem";
            this.buttonRemoverImagem.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem.Click += new System.EventHandler(this.buttonRemoverImagem_Click);
            // 
            // pictureBox00
            // 
            this.pictureBox00.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox00.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox00.Location = new System.Drawing.Point(16, 23);
            this.pictureBox00.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox00.Name = "pictureBox00";
            this.pictureBox00.Size = new System.Drawing.Size(387, 357);
            this.pictureBox00.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox00.TabIndex = 6;
            this.pictureBox00.TabStop = false;
            // 
            // buttonCarregarImagem
            // 
            this.buttonCarregarImagem.Location = new System.Drawing.Point(35, 18);
            this.buttonCarregarImagem.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCarregarImagem.Name = "buttonCarregarImagem";
            this.buttonCarregarImagem.Size = new System.Drawing.Size(207, 28);
            this.buttonCarregarImagem.TabIndex = 3;
            this.buttonCarregarImagem.Text = "Carregar Imagem";
            this.buttonCarregarImagem.UseVisualStyleBackColor = true;
            this.buttonCarregarImagem.Click += new System.EventHandler(this.buttonCarregarImagem_Click);
            // 
            // buttonRemoverImagem01
            // 
            this.buttonRemoverImagem01.Location = new System.Drawing.Point(59, 607);
            this.buttonRemoverImagem01.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoverImagem01.Name = "buttonRemoverImagem01";
            this.buttonRemoverImagem01.Size = new System.Drawing.Size(120, 28);
            this.buttonRemoverImagem01.TabIndex = 18;
            this.buttonRemoverImagem01.Text = "Remover Imagem";
            this.buttonRemoverImagem01.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem01.Click += new System.EventHandler(this.buttonRemoverImagem01_Click);
            // 
            // pictureBox06
            // 
            this.pictureBox06.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox06.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox06.Location = new System.Drawing.Point(699, 489);
            this.pictureBox06.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox06.Name = "pictureBox06";
            this.pictureBox06.Size = new System.Drawing.Size(120, 111);
            this.pictureBox06.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox06.TabIndex = 28;
            this.pictureBox06.TabStop = false;
            // 
            // pictureBox05
            // 
            this.pictureBox05.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox05.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox05.Location = new System.Drawing.Point(571, 489);
            this.pictureBox05.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox05.Name = "pictureBox05";
            this.pictureBox05.Size = new System.Drawing.Size(120, 111);
            this.pictureBox05.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox05.TabIndex = 26;
            this.pictureBox05.TabStop = false;
            // 
            // pictureBox04
            // 
            this.pictureBox04.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox04.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox04.Location = new System.Drawing.Point(443, 487);
            this.pictureBox04.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox04.Name = "pictureBox04";
            this.pictureBox04.Size = new System.Drawing.Size(120, 111);
            this.pictureBox04.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox04.TabIndex = 24;
            this.pictureBox04.TabStop = false;
            // 
            // pictureBox03
            // 
            this.pictureBox03.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox03.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox03.Location = new System.Drawing.Point(315, 489);
            this.pictureBox03.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox03.Name = "pictureBox03";
            this.pictureBox03.Size = new System.Drawing.Size(120, 111);
            this.pictureBox03.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox03.TabIndex = 22;
            this.pictureBox03.TabStop = false;
            // 
            // pictureBox02
            // 
            this.pictureBox02.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox02.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox02.Location = new System.Drawing.Point(187, 487);
            this.pictureBox02.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox02.Name = "pictureBox02";
            this.pictureBox02.Size = new System.Drawing.Size(120, 111);
            this.pictureBox02.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox02.TabIndex = 20;
            this.pictureBox02.TabStop = false;
            // 
            // pictureBox01
            // 
            this.pictureBox01.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox01.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox01.Location = new System.Drawing.Point(59, 489);
            this.pictureBox01.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox01.Name = "pictureBox01";
            this.pictureBox01.Size = new System.Drawing.Size(120, 111);
            this.pictureBox01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox01.TabIndex = 8;
            this.pictureBox01.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddDoTelefone,
            this.toolStripSeparator1,
            this.toolStripButtonContatosDeArquivo,
            this.toolStripSeparator2,
            this.toolStripButtonContatosListaSalva,
            this.toolStripSeparator3,
            this.toolStripButtonTipoEmpresa});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1032, 42);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonAddDoTelefone
            // 
            this.toolStripButtonAddDoTelefone.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deUmGrupoToolStripMenuItem,
            this.paraUmGrupoToolStripMenuItem,
            this.todosContatosToolStripMenuItem,
            this.deEtiquetasToolStripMenuItem});
            this.toolStripButtonAddDoTelefone.Image = global::BootWhats.Properties.Resources.Mobile_icon1;
            this.toolStripButtonAddDoTelefone.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonAddDoTelefone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddDoTelefone.Name = "toolStripButtonAddDoTelefone";
            this.toolStripButtonAddDoTelefone.Size = new System.Drawing.Size(290, 36);
            this.toolStripButtonAddDoTelefone.Text = "Add Contatos do celular";
            // 
            // deUmGrupoToolStripMenuItem
            // 
            this.deUmGrupoToolStripMenuItem.Name = "deUmGrupoToolStripMenuItem";
            this.deUmGrupoToolStripMenuItem.Size = new System.Drawing.Size(315, 40);
            this.deUmGrupoToolStripMenuItem.Text = "De um grupo";
            this.deUmGrupoToolStripMenuItem.Click += new System.EventHandler(this.deUmGrupoToolStripMenuItem_Click);
            // 
            // paraUmGrupoToolStripMenuItem
            // 
            this.paraUmGrupoToolStripMenuItem.Name = "paraUmGrupoToolStripMenuItem";
            this.paraUmGrupoToolStripMenuItem.Size = new System.Drawing.Size(315, 40);
            this.paraUmGrupoToolStripMenuItem.Text = "Para um Grupo";
            this.paraUmGrupoToolStripMenuItem.Click += new System.EventHandler(this.paraUmGrupoToolStripMenuItem_Click);
            // 
            // todosContatosToolStripMenuItem
            // 
            this.todosContatosToolStripMenuItem.Name = "todosContatosToolStripMenuItem";
            this.todosContatosToolStripMenuItem.Size = new System.Drawing.Size(315, 40);
            this.todosContatosToolStripMenuItem.Text = "Todos Contatos";
            this.todosContatosToolStripMenuItem.Click += new System.EventHandler(this.todosContatosToolStripMenuItem_Click);
            // 
            // deEtiquetasToolStripMenuItem
            // 
            this.deEtiquetasToolStripMenuItem.Name = "deEtiquetasToolStripMenuItem";
            this.deEtiquetasToolStripMenuItem.Size = new System.Drawing.Size(315, 40);
            this.deEtiquetasToolStripMenuItem.Text = "De Etiquetas";
            this.deEtiquetasToolStripMenuItem.Click += new System.EventHandler(this.deEtiquetasToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 42);
            // 
            // toolStripButtonContatosDeArquivo
            // 
            this.toolStripButtonContatosDeArquivo.Image = global::BootWhats.Properties.Resources.Filetype_Sheets_icon;
            this.toolStripButtonContatosDeArquivo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonContatosDeArquivo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonContatosDeArquivo.Name = "toolStripButtonContatosDeArquivo";
            this.toolStripButtonContatosDeArquivo.Size = new System.Drawing.Size(308, 36);
            this.toolStripButtonContatosDeArquivo.Text = "Add Contatos de um arquivo";
            this.toolStripButtonContatosDeArquivo.Click += new System.EventHandler(this.toolStripButtonContatosDeArquivo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 42);
            // 
            // toolStripButtonContatosListaSalva
            // 
            this.toolStripButtonContatosListaSalva.Image = global::BootWhats.Properties.Resources.Document_save_icon;
            this.toolStripButtonContatosListaSalva.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonContatosListaSalva.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonContatosListaSalva.Name = "toolStripButtonContatosListaSalva";
            this.toolStripButtonContatosListaSalva.Size = new System.Drawing.Size(210, 36);
            this.toolStripButtonContatosListaSalva.Text = "Add de Lista Salva";
            this.toolStripButtonContatosListaSalva.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 42);
            // 
            // toolStripButtonTipoEmpresa
            // 
            this.toolStripButtonTipoEmpresa.Image = global::BootWhats.Properties.Resources.Apps_preferences_contact_list_icon1;
            this.toolStripButtonTipoEmpresa.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonTipoEmpresa.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTipoEmpresa.Name = "toolStripButtonTipoEmpresa";
            this.toolStripButtonTipoEmpresa.Size = new System.Drawing.Size(285, 36);
            this.toolStripButtonTipoEmpresa.Text = "Add de Tipo de Empresas";
            this.toolStripButtonTipoEmpresa.Click += new System.EventHandler(this.toolStripButtonTipoEmpresa_Click);
            // 
            // CriarCampanhaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1032, 742);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CriarCampanhaForm";
            this.Text = "Criar Campanha";
            this.tabControl1.ResumeLayout(false);
            this.tabPageContatosTexto.ResumeLayout(false);
            this.tabPageContatosTexto.PerformLayout();
            this.Mensagem.ResumeLayout(false);
            this.Mensagem.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContato)).EndInit();
            this.tabPageAnexos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox07)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocumento)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox01)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPageContatosTexto;
        public System.Windows.Forms.TabPage tabPageAnexos;
        public System.Windows.Forms.Button buttonIniciar;
        public System.Windows.Forms.GroupBox Mensagem;
        public System.Windows.Forms.CheckedListBox checkedListBoxVariaveis;
        public System.Windows.Forms.Button buttonInserirVariaveis;
        public System.Windows.Forms.TextBox textBoxTitulo;
        public System.Windows.Forms.RichTextBox richTextBoxMensagem;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label labelQuantidadeDeCaracteres;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBoxQuandoEnviarAgendamento;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label labelTotalDeContatos;
        public System.Windows.Forms.ToolStrip toolStrip2;
        public System.Windows.Forms.ToolStripButton toolStripButtonExportarLista;
        public System.Windows.Forms.ToolStripButton toolStripButtonLimparLista;
        public System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.TextBox textBoxBusca;
        public System.Windows.Forms.DataGridView dataGridViewContato;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox comboBoxTipoDaCampanha;
        public System.Windows.Forms.DateTimePicker dateTimePickerDataEnvio;
        public System.Windows.Forms.Label labelQuandoEnviar;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label labelNomeDoDocumento;
        public System.Windows.Forms.Button buttonRemoverDocumento;
        public System.Windows.Forms.PictureBox pictureBoxDocumento;
        public System.Windows.Forms.Button buttonCarregarDocumento;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button buttonRemoverImagem;
        public System.Windows.Forms.PictureBox pictureBox00;
        public System.Windows.Forms.Button buttonCarregarImagem;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comboBoxContaParaEnvio;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripDropDownButton toolStripButtonAddDoTelefone;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton toolStripButtonContatosDeArquivo;
        public System.Windows.Forms.Button buttonRemoverImagem01;
        public System.Windows.Forms.PictureBox pictureBox01;
        public System.Windows.Forms.Button buttonAddOutraImagem;
        public System.Windows.Forms.PictureBox pictureBox07;
        public System.Windows.Forms.Button buttonRemoverImagem07;
        public System.Windows.Forms.PictureBox pictureBox06;
        public System.Windows.Forms.Button buttonRemoverImagem06;
        public System.Windows.Forms.PictureBox pictureBox05;
        public System.Windows.Forms.Button buttonRemoverImagem05;
        public System.Windows.Forms.PictureBox pictureBox04;
        public System.Windows.Forms.Button buttonRemoverImagem04;
        public System.Windows.Forms.PictureBox pictureBox03;
        public System.Windows.Forms.Button buttonRemoverImagem03;
        public System.Windows.Forms.PictureBox pictureBox02;
        public System.Windows.Forms.Button buttonRemoverImagem02;
        public System.Windows.Forms.Label labelQuantidadeDeImagemEmAnexo;
        private System.Windows.Forms.ToolStripMenuItem deUmGrupoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem todosContatosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deEtiquetasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paraUmGrupoToolStripMenuItem;
        public System.Windows.Forms.ToolStripButton toolStripButtonSalvarLista;
        public System.Windows.Forms.ToolStripButton toolStripButtonContatosListaSalva;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton toolStripButtonTipoEmpresa;
    }
}
