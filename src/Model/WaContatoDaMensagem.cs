/*
 * A contact card carried by a chat message.
 */
namespace BootWhats.Model
{
    public class WaContatoDaMensagem
    {
        public System.Guid Id { get; set; }
        public System.Guid MensagemDoChatDoWaId { get; set; }
        public string NomeFormatado { get; set; }
        public string NomeVerificado { get; set; }
    }
}
