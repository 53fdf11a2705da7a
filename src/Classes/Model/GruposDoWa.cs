/*
 * A group shape that nests groupMetadata, which holds the participants list, and each participant
 * keeps its admin flags as strings. A participant is reached through group, then groupMetadata,
 * then participants, and any link in that path may be null.
 */
using System.Collections.Generic;

namespace BootWhats.Classes.Model
{
    public class GruposDoWa
    {
        public string id { get; set; }
        public string userGroupId { get; set; }
        public string Name { get; set; }
        public groupMetadata groupMetadata { get; set; }
    }
    public class groupMetadata
    {
        public List<participants> participants { get; set; }
    }
    public class participants
    {
        public string id { get; set; }
        public string isAdmin { get; set; }
        public string isSuperAdmin { get; set; }
        public string user { get; set; }
    }
}
