/*
 * Holds six on/off switches as plain bool properties, each false until set; the class has no
 * logic, so whatever reads it decides what each switch does.
 */
namespace BootWhats.Classes.Model
{
    public class ConfiguracaoAdicional
    {
        public bool CadastroAutomaticoContatoNoGoogle { get; set; }
        public bool PermitirEnviarMensagemParaContatoDuplicado { get; set; }
        public bool ConsultarMensagemSolicitadaOnline { get; set; }
        public bool ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula { get; set; }
        public bool BotAtivado { get; set; }
        public bool SalvarContatosNoGoogle { get; set; }
    }
}
