namespace BootWhats.Forms.Campanha
{
    partial class EnviarParaGrupoForm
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
            this.checkedListBoxGrupos = new System.Windows.Forms.CheckedListBox();
            this.buttonAdicionar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkedListBoxGrupos
            // 
            this.checkedListBoxGrupos.CheckOnClick = true;
            this.checkedListBoxGrupos.FormattingEnabled = true;
            this.checkedListBoxGrupos.Location = new System.Drawing.Point(12, 12);
            this.checkedListBoxGrupos.Name = "checkedListBoxGrupos";
            this.checkedListBoxGrupos.Size = new System.Drawing.Size(360, 259);
            this.checkedListBoxGrupos.TabIndex = 0;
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
            // EnviarParaGrupoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 324);
            this.Controls.Add(this.buttonAdicionar);
            this.Controls.Add(this.checkedListBoxGrupos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnviarParaGrupoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enviar para grupos";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListBoxGrupos;
        private System.Windows.Forms.Button buttonAdicionar;
    }
}
