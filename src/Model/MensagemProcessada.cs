/*
 * A message the program has handled: who sent it, to whom, and how the sending went.
 */
namespace BootWhats.Model
{
    public class MensagemProcessada
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Links the message to its Campanha by that campaign's Id.
        /// </summary>
        public System.Guid CampanhaId { get; set; }
        public string TelefoneQueEnviouMensagem { get; set; }
        public string TelefoneDoDestinatario { get; set; }
        public string NomeDoDestinatario { get; set; }
        public string Mensagem { get; set; }
        /// <summary>
        /// Four independent flags; nothing here makes a later stage, such as read, imply an earlier
        /// one, such as delivered.
        /// </summary>
        public bool NumeroEhWhatsApp { get; set; }
        public bool EnviadoComSucesso { get; set; }
        public bool MensagemEntrege { get; set; }
        public bool MensagemLida { get; set; }
        /// <summary>
        /// Each attachment flag has its own detail field only where one exists: a document name, a
        /// contact number, nothing for images.
        /// </summary>
        public bool ImagemEmAnexo { get; set; }
        public bool DocumentoEmAnexo { get; set; }
        public string DocumentoNome { get; set; }
        public bool ContatoEmAnexo { get; set; }
        public string NumeroDoContatoEmAnexo { get; set; }
        /// <summary>
        /// Both dates stay DateTime.MinValue until set.
        /// </summary>
        public System.DateTime DataDeSolicitado { get; set; }
        public System.DateTime DataDoEnvio { get; set; }
    }
}
