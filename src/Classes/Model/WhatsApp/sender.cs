/*
 * A message sender shape; unlike in contact, isMe and isMyContact are real booleans here.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class sender
    {
        public id id { get; set; }
        public bool isMe { get; set; }
        public bool isMyContact { get; set; }
        public profilePicThumbObj profilePicThumbObj { get; set; }
        public string type { get; set; }
    }
}
