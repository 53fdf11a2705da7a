/*
 * Gives MasterForm.InformacaoDoSistema a new ConfiguracaoAdicional with all five options off,
 * replacing any earlier one. The Google step of ProcessoDeInicializacao dereferences this object,
 * so this must run before that step.
 */
using BootWhats.Classes.Model;
using System.Windows.Forms;

namespace BootWhats.Handlers.Extension.MasterFormExtension
{
    public static class ExtendSetarValoresIniciaisComponentesMasterForm
    {
        public static void SetarValoresIniciaisComponentes(this MasterForm masterForm)
        {
            ConfiguracaoAdicional sementeUnitaria = new ConfiguracaoAdicional()
            {
                CadastroAutomaticoContatoNoGoogle = false,
                PermitirEnviarMensagemParaContatoDuplicado = false,
                ConsultarMensagemSolicitadaOnline = false,
                SalvarContatosNoGoogle = false,
                ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula = false
            };

            MasterForm.InformacaoDoSistema.ConfiguracaoAdicional = sementeUnitaria;
        }
    }
}
