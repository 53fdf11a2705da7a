/*
 * Media details stored in messages.mediaData, all kept as strings, numeric ones such as size,
 * duration and aspectRatio included, so callers must parse them. Its filehash and mimetype repeat
 * fields that also sit directly on messages.
 */
namespace BootWhats.Classes.Model.WhatsApp
{
    public class mediaData
    {
        public string _listeningToSwSupport { get; set; }
        public string _swStreamingSupported { get; set; }
        public string animatedAsNewMsg { get; set; }
        public string animationDuration { get; set; }
        public string duration { get; set; }
        public string durationFloat { get; set; }
        public string filehash { get; set; }
        public string filename { get; set; }
        public string aspectRatio { get; set; }
        public string mediaStage { get; set; }
        public string mimetype { get; set; }
        public string size { get; set; }
        public string subtype { get; set; }
        public string type { get; set; }
        public string uploadHash { get; set; }
    }
}
