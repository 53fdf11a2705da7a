namespace BootWhats.Forms.ListaDeEnvio
{
    partial class AddContatoListaSalvaForm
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
            this.listBoxListasSalvas = new System.Windows.Forms.ListBox();
            this.buttonAdicionar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxListasSalvas
            // 
            this.listBoxListasSalvas.FormattingEnabled = true;
            this.listBoxListasSalvas.Location = new System.Drawing.Point(12, 12);
            this.listBoxListasSalvas.Name = "listBoxListasSalvas";
            this.listBoxListasSalvas.Size = new System.Drawing.Size(360, 264);
            this.listBoxListasSalvas.TabIndex = 0;
            this.listBoxListasSalvas.DoubleClick += new System.EventHandler(this.buttonAdicionar_Click);
            // 
            // buttonAdicionar
            // 
            this.buttonAdicionar.Location = new System.Drawing.Point(252, 284);
            this.buttonAdicionar.Name = "buttonAdicionar";
            this.buttonAdicionar.Size = new System.Drawing.Size(120, 28);
            this.buttonAdicionar.TabIndex = 1;
            this.buttonAdicionar.Text = "Adicionar";
            this.buttonAdicionar.UseVisualStyleBackColor = true;
            this.buttonAdicionar.Click += new System.EventHandler(this.buttonAdicionar_Click);
            // 
            // AddContatoListaSalvaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 324);
            this.Controls.Add(this.buttonAdicionar);
            this.Controls.Add(this.listBoxListasSalvas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddContatoListaSalvaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add de Lista Salva";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxListasSalvas;
        private System.Windows.Forms.Button buttonAdicionar;
    }
}
