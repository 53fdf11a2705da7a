/*
 * A contact shape nested inside chat that uses the shared id and profilePicThumbObj types. All
 * flags are strings, even those named is…. It carries the same fields as ContatoDoWAModel plus
 * statusMute and verifiedName, so code copying between the two types must handle those extra
 * fields.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class contact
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
        public string statusMute { get; set; }
        public string type { get; set; }
        public string verifiedName { get; set; }
    }
}
