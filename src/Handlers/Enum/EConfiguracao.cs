/*
 * Setting keys with explicit numbers from 0 to 6. Each Description attribute holds a value as text
 * ("True", "False" or "9000"), which a reader must parse to a bool or an int.
 */
using System.ComponentModel;

namespace BootWhats.Handlers.Enum
{
    public enum EConfiguracao
    {
        [Description("False")] APIHabilitada = 0,
        [Description("9000")] PortaAPI = 1,
        [Description("True")] CadastroAutomaticoContatoNoGoogle = 2,
        [Description("False")] PermitirEnviarMensagemParaContatoDuplicado = 3,
        [Description("False")] ConsultarMensagemSolicitadaOnline = 4,
        [Description("False")] ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula = 5,
        [Description("False")] BotAtivado = 6,        
    }
}
