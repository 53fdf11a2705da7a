/*
 * Updates the per-account status labels on the main form from any thread, and computes MD5 hex
 * digests. PreencherLabelStatus routes through LblStatus, which uses Invoke to move the update
 * onto the UI thread when called from a worker thread; there DefinirLabel applies the same
 * account-to-label mapping.
 */
using BootWhats.Handlers.Enum;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BootWhats.Handlers.Extension.MasterFormExtension
{
    public static class ExtendLabelMarterForm
    {
        /// <summary>
        /// Matches DefinirLabel's signature so it can be passed to Invoke along with its three
        /// arguments.
        /// </summary>
        private delegate void SetLabelCallback(string texto, EContasDoWhatsApp contasDoWhatsApp, MasterForm masterForm); 
        public static void PreencherLabelTelefoneConectado(this MasterForm masterForm)
        {
            if (masterForm.InvokeRequired)
                try { masterForm.Invoke(new MethodInvoker(masterForm.PreencherLabelTelefoneConectado)); } catch (System.Exception) { }
            else
                masterForm.labelNumeroDoWhatsApp01Conectado.Text = MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado;
        }
        public static void PreencherLabelStatus(this MasterForm masterForm, EContasDoWhatsApp contasDoWhatsApp01, string status)
        {
            LblStatus(status, contasDoWhatsApp01, masterForm);
        }

        private static void LblStatus(string status, EContasDoWhatsApp contasDoWhatsApp, MasterForm masterForm) 
        {
            // Invoke blocks the calling thread until the UI thread has set the label. Any
            // exception it raises, such as when the form is already disposed, is swallowed so the
            // caller continues.
            if (masterForm.InvokeRequired)
            {
                try
                {
                    SetLabelCallback d = new SetLabelCallback(DefinirLabel);
                    masterForm.Invoke(d, new object[] { status, contasDoWhatsApp, masterForm });
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                // Only accounts 01 and 02 have a label; any other account value is ignored.
                switch (contasDoWhatsApp)
                {
                    case EContasDoWhatsApp.ContasDoWhatsApp01:
                        masterForm.labelStatusCanalWhatsApp01.Text = status;
                        break;
                    case EContasDoWhatsApp.ContasDoWhatsApp02:
                        masterForm.labelStatusCanalWhatsApp02.Text = status;
                        break;
                    default:
                        break;
                }
            }
        }

        private static void DefinirLabel(string status, EContasDoWhatsApp contasDoWhatsApp, MasterForm masterForm) 
        {
            switch (contasDoWhatsApp)
            {
                case EContasDoWhatsApp.ContasDoWhatsApp01:
                    masterForm.labelStatusCanalWhatsApp01.Text = status;
                    break;
                case EContasDoWhatsApp.ContasDoWhatsApp02:
                    masterForm.labelStatusCanalWhatsApp02.Text = status;
                    break;
                default:
                    break;
            }
        }
    }

    public static class MasterFormExtend
    {
        public static string Md5Hash(this MasterForm masterForm, string input)
        {
            var sb = new StringBuilder();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            // The input's UTF-8 bytes are hashed, and each of the 16 digest bytes is written as
            // two lowercase hex digits, giving a 32-character string.
            byte[] hash = md5.ComputeHash(new UTF8Encoding().GetBytes(input));

            foreach (byte val in hash)
            {
                sb.Append(val.ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
