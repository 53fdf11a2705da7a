/*
 * Checks the stored license's expiry on the main form. The date is decrypted from the local
 * license's A0001 value. A date within the next three days only produces a warning, while a past
 * date triggers a lookup of the same license through ApiServico, whose A0001 is saved locally if
 * its date is still in the future.
 */
using BootWhats.DB.Repository;
using BootWhats.Forms.Configuracao;
using BootWhats.Handlers.Uteis;
using System;
using System.Windows.Forms;

namespace BootWhats.Handlers.Extension.MasterFormExtension
{
    public static class LicencaExtension
    {
        public static void VerificarLicenca(this MasterForm masterForm)
        {
            var data = "";
            var licencaDeProduto = LicencaDeProdutoRepository.GetById(MasterForm.InformacaoDoSistema.LicencaEmUsoId);

            try
            {
                data = Criptografia.Descriptografa(licencaDeProduto.A0001);
                DateTime dateTime = Convert.ToDateTime(data);
                // For example, an expiry two days ahead only warns, and one five days ahead passes
                // silently.
                if (dateTime >= DateTime.Now && dateTime < DateTime.Now.AddDays(3))
                {
                    MessageBox.Show("Sua licença vence em breve");
                }
                if (dateTime < DateTime.Now)
                {
                    var ApiService = new ApiServico.ApiServico();
                    var licenca = ApiService.LicencasPorId(licencaDeProduto.Id);

                    if (Convert.ToDateTime(Criptografia.Descriptografa(licenca.A0001)) > DateTime.Now)
                    {
                        licencaDeProduto.A0001 = licenca.A0001;

                        LicencaDeProdutoRepository.Update(licencaDeProduto);
                    }
                    else
                    {
                        // When the server copy has also expired, LicencaVencida is set on the form
                        // and SobreOSistemaForm is opened.
                        masterForm.LicencaVencida = true;
                        MessageBox.Show("Sua licença de uso venceu");
                        SobreOSistemaForm SobreOSistemaForm = new SobreOSistemaForm();
                        SobreOSistemaForm.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing license, an unreadable date or a failed lookup,
                // is shown with the decrypted text and the license id instead of being rethrown.
                MessageBox.Show($"Erro 001 Data: {data} detalhe: {ex.Message} - {MasterForm.InformacaoDoSistema.LicencaEmUsoId}");
            }
        }
    }
}
