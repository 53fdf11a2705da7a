using System.Drawing;
using System.Windows.Forms;

namespace BootWhats.Forms.Bot {
    partial class ConversasDoBotForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private RichTextBox richTextBoxChat;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            richTextBoxChat = new RichTextBox();
            SuspendLayout();
            // 
            // richTextBoxChat
            // 
            richTextBoxChat.Location = new Point(13, 28);
            richTextBoxChat.Name = "richTextBoxChat";
            richTextBoxChat.Size = new Size(872, 507);
            richTextBoxChat.TabIndex = 0;
            richTextBoxChat.Text = "";
            // 
            // ConversasDoBotForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(897, 616);
            Controls.Add(richTextBoxChat);
            Name = "ConversasDoBotForm";
            Text = "ConversasDoBotForm";
            ResumeLayout(false);
        }
        #endregion
    }
}
