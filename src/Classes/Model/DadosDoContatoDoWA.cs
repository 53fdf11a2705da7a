/*
 * A flat contact record in which every field is a string, including yes/no fields such as
 * isBusiness and isContactBlocked, so any true/false test needs a string comparison or a parse.
 */
namespace BootWhats.Classes.Model
{
    public class DadosDoContatoDoWA
    {
        public string id { get; set; }
        public string name { get; set; }
        public string shortName { get; set; }
        public string pushname { get; set; }
        public string type { get; set; }
        public string plaintextDisabled { get; set; }
        public string isBusiness { get; set; }
        public string statusMute { get; set; }
        public string isContactBlocked { get; set; }
    }
}
