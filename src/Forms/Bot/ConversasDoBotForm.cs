/*
 * Shows the history of one fixed chat for the bot account held in MasterForm.ContaDoWhatsApp01,
 * built once in the constructor. Messages from WaMensagemDoChatRepository.GetListAll("") are
 * filtered and sorted in memory. Each text message is then written to the rich text box through
 * AppendFormattedText as a bold coloured header followed by its body.
 */
using BootWhats.DB.Repository;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Bot
{
    public partial class ConversasDoBotForm : Form
    {
        public ConversasDoBotForm()
        {
            InitializeComponent();

            string[] separador = new string[] { "\\r\\n" };

            string valor = "";

            // The filter runs after GetListAll returns, so every stored message is loaded before
            // it is narrowed to this chat and bot and ordered oldest first.
            var lista = WaMensagemDoChatRepository.GetListAll("").Where
                  (x => x.ChatIdSerialized == "5511900000000@c.us" && x.IdSerializedDoBot == MasterForm.ContaDoWhatsApp01.IdSerializedDoBot).OrderBy(x => x.Data); 

            foreach (var meg in lista)
            {
                // Only messages of type "chat" are shown; other types are skipped with no
                // placeholder.
                if (meg.Type == "chat")
                {
                    // A sender equal to the chat id gets a red header and every other sender a
                    // green one. Both branches then add the body and " \r\n " separators, so each
                    // entry ends with a blank gap.
                    if (meg.SenderIdSerialized == meg.ChatIdSerialized)
                    {
                        AppendFormattedText(richTextBoxChat, meg.Data.ToString() + ": - " + meg.SenderIdSerialized, Color.Red, true, HorizontalAlignment.Left);

                        AppendFormattedText(richTextBoxChat, " \r\n ", Color.Black, false, HorizontalAlignment.Left);

                        AppendFormattedText(richTextBoxChat, meg.Body, Color.Black, false, HorizontalAlignment.Left);

                        AppendFormattedText(richTextBoxChat, " \r\n ", Color.Black, false, HorizontalAlignment.Left);
                        AppendFormattedText(richTextBoxChat, " \r\n ", Color.Black, false, HorizontalAlignment.Left);
                    }
                    else
                    {
                        AppendFormattedText(richTextBoxChat, meg.Data.ToString() + ": - " + meg.SenderIdSerialized, Color.Green, true, HorizontalAlignment.Left);

                        AppendFormattedText(richTextBoxChat, " \r\n ", Color.Black, false, HorizontalAlignment.Left);

                        AppendFormattedText(richTextBoxChat, meg.Body, Color.Black, false, HorizontalAlignment.Left);

                        AppendFormattedText(richTextBoxChat, " \r\n ", Color.Black, false, HorizontalAlignment.Left);
                        AppendFormattedText(richTextBoxChat, " \r\n ", Color.Black, false, HorizontalAlignment.Left);
                    }
                }
            }

            string[] lines = valor.Split(separador, StringSplitOptions.None);

        }

        /// <summary>
        /// Appends the text and styles only the appended range. For example, with 10 characters
        /// present and text "abc", it selects 10 to 13, then sets colour, alignment and bold or
        /// regular weight while keeping the current font family and size.
        /// </summary>
        private void AppendFormattedText(RichTextBox rtb, string text, Color textColour, bool isBold, HorizontalAlignment alignment)
        {

            int start = rtb.TextLength;

            rtb.AppendText(text);

            int end = rtb.TextLength;

            rtb.Select(start, end - start);
            {

                rtb.SelectionColor = textColour;
                rtb.SelectionAlignment = alignment;
                rtb.SelectionFont = new Font(rtb.SelectionFont.FontFamily, rtb.SelectionFont.Size, isBold ? FontStyle.Bold : FontStyle.Regular);
            }

            //reset style
            rtb.SelectionLength = 0;
        }

    }
}
