/*
 * Preview details stored in messages.preview, all strings; _released and released are separate
 * properties.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class preview
    {
        public string _b64 { get; set; }
        public string _blob { get; set; }
        public string _inAutoreleasePool { get; set; }
        public string _mimetype { get; set; }
        public string _released { get; set; }
        public string _retainCount { get; set; }
        public string _url { get; set; }
        public string released { get; set; }
    }
}
