/*
 * Builds a new modal input dialog on every call and returns what was typed. ShowDialog gives a
 * full-width box with no length limit, and EntradaDdd gives a narrow box capped at two characters.
 * Both go through Perguntar, which differs only by the limit passed in.
 */
using System.Windows.Forms;

namespace BootWhats.Classes
{
    /// <summary>
    /// Pequenos diálogos de entrada de texto. Devolvem o texto digitado, ou "" quando o usuário
    /// cancela ou fecha a janela.
    /// </summary>
    public static class Prompt
    {
        public static string ShowDialog(string text, string caption)
        {
            return Perguntar(text, caption, 0);
        }

        /// <summary>
        /// Pede o DDD: a caixa aceita só dois caracteres.
        /// </summary>
        public static string EntradaDdd(string text, string caption)
        {
            return Perguntar(text, caption, 2);
        }

        private static string Perguntar(string text, string caption, int tamanhoMaximo)
        {
            // The using block disposes the form and its controls, but the return value is read
            // from textBox before disposal, since the return expression runs inside the block.
            using (Form prompt = new Form())
            {
                prompt.Width = 460;
                prompt.Height = 170;
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.MaximizeBox = false;
                prompt.MinimizeBox = false;
                prompt.Text = caption;
                prompt.StartPosition = FormStartPosition.CenterScreen;

                Label textLabel = new Label() { Left = 12, Top = 12, Width = 420, Height = 40, Text = text };
                // A positive limit shrinks the box to 60 pixels and sets MaxLength. Zero keeps it
                // 420 wide and leaves MaxLength at the TextBox default.
                TextBox textBox = new TextBox() { Left = 12, Top = 56, Width = tamanhoMaximo > 0 ? 60 : 420 };
                if (tamanhoMaximo > 0)
                    textBox.MaxLength = tamanhoMaximo;
                Button confirmation = new Button() { Text = "OK", Left = 276, Width = 75, Top = 90, DialogResult = DialogResult.OK };
                Button cancelar = new Button() { Text = "Cancelar", Left = 357, Width = 75, Top = 90, DialogResult = DialogResult.Cancel };

                prompt.Controls.Add(textLabel);
                prompt.Controls.Add(textBox);
                prompt.Controls.Add(confirmation);
                prompt.Controls.Add(cancelar);
                // Enter triggers OK and Esc triggers Cancelar, so the keyboard gives the same
                // results as the buttons. Closing with the window's X also ends with a result
                // other than OK.
                prompt.AcceptButton = confirmation;
                prompt.CancelButton = cancelar;

                // Only OK returns the typed text, which may itself be empty, so a caller cannot
                // tell an empty entry from a cancel by the value alone.
                return prompt.ShowDialog() == DialogResult.OK ? textBox.Text : "";
            }
        }
    }
}
