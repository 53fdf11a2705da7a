/*
 * One attendance of a recipient by the bot.
 */
namespace BootWhats.Model
{
    public class ConversaDoWhatsApp
    {
        public System.Guid Id { get; set; }
        public System.Guid EmpresaId { get; set; }
        public System.Guid UsuarioId { get; set; }
        public string TelefoneDoDestinatario { get; set; }
        public System.DateTime DataDoIncioDoAtendimento { get; set; }
        /// <summary>
        /// The end date and the finished flag are independent fields. An open attendance can still
        /// carry a default DateTime.MinValue end.
        /// </summary>
        public System.DateTime DataDoFimDoAtendimento { get; set; }
        public bool AtendimentoFinalizado { get; set; }
    }
}
