/*
 * Picture fields used by contact, sender and ContatoDoWAModel, with the shared id type nested
 * inside.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class profilePicThumbObj
    {
        public string eurl { get; set; }
        public id id { get; set; }
        public string img { get; set; }
        public string imgFull { get; set; }
        public string tag { get; set; }
    }
}
