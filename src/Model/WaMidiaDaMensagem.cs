/*
 * The media data of a chat message.
 */
namespace BootWhats.Model
{
    public class WaMidiaDaMensagem
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Links the media to its chat message record by that record's Guid Id.
        /// </summary>
        public System.Guid MensagemDoChatDoWaId { get; set; }
        public string ClientUrl { get; set; }
        public string DirectPath { get; set; }
        public string FileHash { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// All media details are plain strings, and none are parsed or checked here.
        /// </summary>
        public string Mimetype { get; set; }
        public string Uploadhash { get; set; }
    }
}
