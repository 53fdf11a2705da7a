/*
 * A chat shape that nests contact, id, lastReceivedKey and a list of messages. Each message nests
 * a chat again, so the two types refer to each other. Only isGroup and unreadCount are typed
 * values; every other field is a string.
 */
using System.Collections.Generic;

namespace BootWhats.Classes.Model.WhatsApp
{
    public class chat
    {
        public string archive { get; set; }
        public contact contact { get; set; }
        public id id { get; set; }
        public bool isGroup { get; set; }
        public string isReadOnly { get; set; }
        public string kind { get; set; }
        public lastReceivedKey lastReceivedKey { get; set; }
        public List<messages> messages { get; set; }
        public string name { get; set; }
        public string notSpam { get; set; }
        public string pendingMsgs { get; set; }
        public string pin { get; set; }
        public string t { get; set; }
        public int unreadCount { get; set; }
    }
}
