namespace BootWhats.Classes.Model.WhatsApp
{
    /// <summary>
    /// What WPP.contact.queryExists answers for a number: its WhatsApp id and, after the LID
    /// migration, its lid and jid.
    /// </summary>
    public class UserWid
    {
        public string wid { get; set; }
        public string lid { get; set; }
        public string jid { get; set; }
    }
}
