namespace BootWhats.Forms.ContasDoWhatsApp.Conta01
{
    partial class ContaWhatsApp01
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContaWhatsApp01));
            this.labelMeuNumeroTelefonico = new System.Windows.Forms.Label();
            this.listViewStatus = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonPararIniciar = new System.Windows.Forms.Button();
            this.listViewEnvio = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.labelStatus = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonDesconectar = new System.Windows.Forms.Button();
            this.buttonParar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMeuNumeroTelefonico
            // 
            this.labelMeuNumeroTelefonico.AutoSize = true;
            this.labelMeuNumeroTelefonico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelMeuNumeroTelefonico.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelMeuNumeroTelefonico.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMeuNumeroTelefonico.Location = new System.Drawing.Point(7, 68);
            this.labelMeuNumeroTelefonico.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMeuNumeroTelefonico.Name = "labelMeuNumeroTelefonico";
            this.labelMeuNumeroTelefonico.Size = new System.Drawing.Size(214, 18);
            this.labelMeuNumeroTelefonico.TabIndex = 8;
            this.labelMeuNumeroTelefonico.Text = "labelMeuNumeroTelefonico";
            this.labelMeuNumeroTelefonico.Click += new System.EventHandler(this.labelMeuNumeroTelefonico_Click);
            // 
            // listViewStatus
            // 
            this.listViewStatus.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listViewStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.7F);
            this.listViewStatus.HideSelection = false;
            this.listViewStatus.Location = new System.Drawing.Point(4, 903);
            this.listViewStatus.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listViewStatus.Name = "listViewStatus";
            this.listViewStatus.Size = new System.Drawing.Size(411, 68);
            this.listViewStatus.TabIndex = 60;
            this.listViewStatus.UseCompatibleStateImageBehavior = false;
            this.listViewStatus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status do sistema";
            this.columnHeader2.Width = 261;
            // 
            // buttonPararIniciar
            // 
            this.buttonPararIniciar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPararIniciar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPararIniciar.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.buttonPararIniciar.Location = new System.Drawing.Point(11, 36);
            this.buttonPararIniciar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonPararIniciar.Name = "buttonPararIniciar";
            this.buttonPararIniciar.Size = new System.Drawing.Size(107, 28);
            this.buttonPararIniciar.TabIndex = 61;
            this.buttonPararIniciar.Text = "Iniciar";
            this.buttonPararIniciar.UseVisualStyleBackColor = true;
            this.buttonPararIniciar.Click += new System.EventHandler(this.buttonPararIniciar_Click);
            this.buttonPararIniciar.MouseLeave += new System.EventHandler(this.buttonPararIniciar_MouseLeave);
            this.buttonPararIniciar.MouseHover += new System.EventHandler(this.buttonPararIniciar_MouseHover);
            // 
            // listViewEnvio
            // 
            this.listViewEnvio.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listViewEnvio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewEnvio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.listViewEnvio.HideSelection = false;
            this.listViewEnvio.Location = new System.Drawing.Point(4, 102);
            this.listViewEnvio.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listViewEnvio.Name = "listViewEnvio";
            this.listViewEnvio.Size = new System.Drawing.Size(412, 793);
            this.listViewEnvio.TabIndex = 62;
            this.listViewEnvio.UseCompatibleStateImageBehavior = false;
            this.listViewEnvio.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Status dos envios";
            this.columnHeader1.Width = 261;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(7, 11);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(74, 16);
            this.labelStatus.TabIndex = 63;
            this.labelStatus.Text = "labelStatus";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 428F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1849, 994);
            this.tableLayoutPanel1.TabIndex = 64;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.tableLayoutPanel2.Controls.Add(this.listViewEnvio, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.listViewStatus, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(420, 986);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.buttonDesconectar);
            this.panel2.Controls.Add(this.buttonParar);
            this.panel2.Controls.Add(this.buttonPararIniciar);
            this.panel2.Controls.Add(this.labelStatus);
            this.panel2.Controls.Add(this.labelMeuNumeroTelefonico);
            this.panel2.Location = new System.Drawing.Point(4, 4);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(379, 90);
            this.panel2.TabIndex = 0;
            // 
            // buttonDesconectar
            // 
            this.buttonDesconectar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonDesconectar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDesconectar.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.buttonDesconectar.Location = new System.Drawing.Point(251, 36);
            this.buttonDesconectar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonDesconectar.Name = "buttonDesconectar";
            this.buttonDesconectar.Size = new System.Drawing.Size(123, 28);
            this.buttonDesconectar.TabIndex = 65;
            this.buttonDesconectar.Text = "Desconectar";
            this.buttonDesconectar.UseVisualStyleBackColor = true;
            this.buttonDesconectar.Click += new System.EventHandler(this.buttonDesconectar_Click);
            // 
            // buttonParar
            // 
            this.buttonParar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonParar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonParar.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.buttonParar.Location = new System.Drawing.Point(125, 36);
            this.buttonParar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonParar.Name = "buttonParar";
            this.buttonParar.Size = new System.Drawing.Size(116, 28);
            this.buttonParar.TabIndex = 64;
            this.buttonParar.Text = "Parar envios";
            this.buttonParar.UseVisualStyleBackColor = true;
            this.buttonParar.Click += new System.EventHandler(this.buttonParar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.webView21);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(432, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1413, 986);
            this.panel1.TabIndex = 4;
            // 
            // webView21
            // 
            this.webView21.AllowExternalDrop = true;
            this.webView21.CreationProperties = null;
            this.webView21.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView21.Location = new System.Drawing.Point(4, 5);
            this.webView21.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.webView21.Name = "webView21";
            this.webView21.Size = new System.Drawing.Size(1397, 967);
            this.webView21.TabIndex = 0;
            this.webView21.ZoomFactor = 1D;
            // 
            // ContaWhatsApp01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1849, 994);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ContaWhatsApp01";
            this.Text = "ContaWhatsApp01";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContaWhatsApp01_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ContaWhatsApp01_FormClosed);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Label labelMeuNumeroTelefonico;
        public System.Windows.Forms.ListView listViewStatus;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.Button buttonPararIniciar;
        private System.Windows.Forms.ListView listViewEnvio;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button buttonParar;
        public System.Windows.Forms.Button buttonDesconectar;
        private System.Windows.Forms.Panel panel1;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
    }
}
