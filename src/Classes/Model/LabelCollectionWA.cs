/*
 * Wraps a list of labels, where each label has a string id and name, an integer color index, and a
 * count stored as text.
 */
using System.Collections.Generic;

namespace BootWhats.Classes.Model
{
    public class LabelCollectionWA
    {
        public List<LabelWA> LabelCollection { get; set; }
    }

    public class LabelWA
    {
        public string id { get; set; }
        public string name { get; set; }
        public int colorIndex { get; set; }
        public string count { get; set; }
    }

}
