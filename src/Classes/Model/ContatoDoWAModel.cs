/*
 * A contact shape that reuses the id and profilePicThumbObj types from the WhatsApp namespace and
 * keeps nearly every flag as a string. It holds the same fields as the contact class except
 * statusMute and verifiedName, which it lacks, so data moved from a contact to this type leaves
 * those two behind.
 */
using BootWhats.Classes.Model.WhatsApp;

namespace BootWhats.Classes.Model
{
    public class ContatoDoWAModel
    {
        public string formattedName { get; set; }
        public id id { get; set; }
        public string isBusiness { get; set; }
        public string isContactBlocked { get; set; }
        public string isEnterprise { get; set; }
        public string isHighLevelVerified { get; set; }
        public string isMe { get; set; }
        public string isMyContact { get; set; }
        public string isPSA { get; set; }
        public string isUser { get; set; }
        public string isVerified { get; set; }
        public string isWAContact { get; set; }
        public string name { get; set; }
        public profilePicThumbObj profilePicThumbObj { get; set; }
        public string pushname { get; set; }
        public string type { get; set; }
    }
}
