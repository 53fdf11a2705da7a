/*
 * A three-string id used by messages.from, laid out like id and chatId.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class from
    {
        public string _serialized { get; set; }
        public string server { get; set; }
        public string user { get; set; }
    }
}
