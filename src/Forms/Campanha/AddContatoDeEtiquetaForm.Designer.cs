namespace BootWhats.Forms.Campanha
{
    partial class AddContatoDeEtiquetaForm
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
            this.checkedListBoxEtiquetas = new System.Windows.Forms.CheckedListBox();
            this.buttonAdicionar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkedListBoxEtiquetas
            // 
            this.checkedListBoxEtiquetas.CheckOnClick = true;
            this.checkedListBoxEtiquetas.FormattingEnabled = true;
            this.checkedListBoxEtiquetas.Location = new System.Drawing.Point(12, 12);
            this.checkedListBoxEtiquetas.Name = "checkedListBoxEtiquetas";
            this.checkedListBoxEtiquetas.Size = new System.Drawing.Size(360, 259);
            this.checkedListBoxEtiquetas.TabIndex = 0;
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
            // AddContatoDeEtiquetaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 324);
            this.Controls.Add(this.buttonAdicionar);
            this.Controls.Add(this.checkedListBoxEtiquetas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddContatoDeEtiquetaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add contatos de etiquetas";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListBoxEtiquetas;
        private System.Windows.Forms.Button buttonAdicionar;
    }
}
