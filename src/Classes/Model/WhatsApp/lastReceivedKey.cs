/*
 * The key held by chat.lastReceivedKey; unlike in other shapes, its id is a plain string.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class lastReceivedKey
    {
        public string _serialized { get; set; }
        public string fromMe { get; set; }
        public string id { get; set; }
    }
}
