/*
 * A three-string id with _serialized, server and user, laid out like id and from.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class chatId
    {
        public string _serialized { get; set; } 
        public string server { get; set; }
        public string user { get; set; }
    }
}
