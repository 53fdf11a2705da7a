/*
 * An id record whose Serialized property maps to the JSON key "_serialized" through
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;
namespace BootWhats.Classes.Model
{
    internal class WhatsAppUserDto
    {
        [JsonProperty("_serialized")]
        public string Serialized { get; set; }
        public string Server { get; set; }
        public string User { get; set; }
    }
}
