/*
 * A message shape, the widest model here, that nests chat, chatId, from, sender, mediaData and
 * preview; every other field is a string, including numeric ones such as ack, size, t and width.
 * Because a message holds a chat and a chat holds a list of messages, the two types refer to each
 * other.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class messages
    {
        public string accuracy { get; set; }
        public string ack { get; set; }
        public string body { get; set; }
        public string broadcast { get; set; }
        public string businessOwnerJid { get; set; }
        public string buttons { get; set; }
        public string canonicalUrl { get; set; }
        public string caption { get; set; }
        public string content { get; set; }
        public chat chat { get; set; }
        public chatId chatId { get; set; }
        public string clearMedia { get; set; }
        public string clientUrl { get; set; }
        public string directPath { get; set; }
        public string duration { get; set; }
        public from from { get; set; }
        /// <summary>
        /// Unlike chat, contact and sender, which use the id type, this message id is a plain
        /// string.
        /// </summary>
        public string id { get; set; }
        public string invis { get; set; }
        public string isMedia { get; set; }
        public string filehash { get; set; }
        public mediaData mediaData { get; set; }
        public string mediaKey { get; set; }
        public string mediaKeyTimestamp { get; set; }
        public string mimetype { get; set; }
        public sender sender { get; set; }
        public string pageCount { get; set; }
        public string self { get; set; }
        public string size { get; set; }
        public preview preview { get; set; }
        /// <summary>
        /// Both t and timestamp are kept side by side, each as a string.
        /// </summary>
        public string t { get; set; }
        public string timestamp { get; set; }
        public string type { get; set; }
        public string uploadhash { get; set; }
        public string url { get; set; }
        public string urlNumber { get; set; }
        public string urlText { get; set; }
        public string width { get; set; }
    }
}
