/*
 * Runs the update check by opening and immediately closing VerificandoAtualizacoesForm with the
 * main form, after clearing AtualizacaoNessaria so a previous result does not carry over. An
 * exception during the check is reported in a message box and does not stop the method.
 */
using BootWhats.Forms.Atualizacao;
using System.Windows.Forms;

namespace BootWhats.Handlers.Extension.MasterFormExtension
{
    public static class AtualizacaoExtension
    {
        public static void VerificarAtualizacao (this MasterForm masterForm)
        {
            MasterForm.InformacaoDoSistema.AtualizacaoNessaria = false;

            try
            {
                Forms.Atualizacao.VerificandoAtualizacoesForm form = new Forms.Atualizacao.VerificandoAtualizacoesForm(masterForm);
                form.Show();
                form.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Erro ao verificar atualização " + ex.Message);
            }

            while (MasterForm.InformacaoDoSistema.AtualizacaoNessaria == true)
            {
                Application.DoEvents();
                if (MasterForm.InformacaoDoSistema.AtualizacaoNessaria == false)
                {
                    return;
                }
            }
        }
    }
}
