/*
 * A contact row that pairs a send flag with a display name, a serialized id and integer label ids;
 * Labels is null until assigned.
 */
using System.Collections.Generic;
namespace BootWhats.Classes.Model
{
    public class ContatosDaAgenda
    {
        public bool enviar { get; set; }
        public string formattedName { get; set; }
        public string _serialized { get; set; }
        public List<int> Labels { get; set; }
    }
}
