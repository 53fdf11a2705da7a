/*
 * Kinds of chat choice actions; each Description gives a Portuguese display label, for example
 * "Arquivo" for Arquivo.
 */
using System.ComponentModel;
namespace BootWhats.Handlers.Enum
{
    public enum EAcaoOpcaoDeEscolhaDoChat
    {
        [Description("Contato")]
        Contato,
        [Description("Url de endereço da internet")]
        Url,
        [Description("Arquivo")]
        Arquivo,
        [Description("Opção")]
        Opcao
    }
}
