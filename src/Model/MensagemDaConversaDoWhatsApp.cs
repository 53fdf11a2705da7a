/*
 * One message of a bot conversation.
 */
namespace BootWhats.Model
{
    public class MensagemDaConversaDoWhatsApp
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Links the message to its ConversaDoWhatsApp by that record's Id.
        /// </summary>
        public System.Guid ConversaDoWhatsAppId { get; set; }
        public System.Guid EmpresaId { get; set; }
        public System.Guid UsuarioId { get; set; }
        public System.DateTime Data { get; set; }
        /// <summary>
        /// The recipient phone is stored on each message as well as on the conversation. Nothing
        /// here keeps the two in step.
        /// </summary>
        public string TelefoneDoDestinatario { get; set; }
        public string Mensagem { get; set; }
        public string TipoDeMensagem { get; set; }
        public string T { get; set; }
        public bool IsMe { get; set; }
    }
}
