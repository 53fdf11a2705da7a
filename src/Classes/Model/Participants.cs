/*
 * Plain data holder for four string fields of a participant.
 */
namespace BootWhats.Classes.Model
{
    public class Participants
    {

        public string id { get; set; }
        public string _serialized { get; set; }
        public string server { get; set; }
        public string user { get; set; }
    }
}
