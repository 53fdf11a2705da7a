/*
 * The shared three-string id used by chat, contact, sender and profilePicThumbObj.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class id
    {
        public string _serialized { get; set; }
        public string server { get; set; }
        public string user { get; set; }
    }
}
