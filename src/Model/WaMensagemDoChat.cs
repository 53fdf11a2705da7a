/*
 * A chat message stored for the bot.
 */
namespace BootWhats.Model
{
    public class WaMensagemDoChat
    {
        public System.Guid Id { get; set; }
        public System.Guid LicencaId { get; set; }
        public string IdSerializedDoBot { get; set; }
        /// <summary>
        /// Ack is kept as text rather than a number.
        /// </summary>
        public string Ack { get; set; }
        public bool IsMyContact { get; set; }
        public bool IsBusiness { get; set; }
        public string Body { get; set; }
        public string Content { get; set; }
        public string FromIdSerialized { get; set; }
        /// <summary>
        /// MensagemId holds the chat's own message id as a string, separate from the Guid Id of
        /// this record.
        /// </summary>
        public string MensagemId { get; set; }
        public string ChatIdSerialized { get; set; }
        public string UrlFotoContato { get; set; }
        public string SenderIdSerialized { get; set; }
        public string Type { get; set; }
        public System.DateTime Data { get; set; }
        /// <summary>
        /// Marks whether the bot has handled the message; it is a plain flag with no date of its
        /// own.
        /// </summary>
        public bool ProcessadaPeloBot { get; set; }
    }
}
