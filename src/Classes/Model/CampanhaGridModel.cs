/*
 * Plain property holder with no logic: a Guid id, two int values, a creation DateTime, and four
 * strings, including the processed quantity, which is kept as text rather than a number.
 */
using System;

namespace BootWhats.Classes.Model
{
    public class CampanhaGridModel
    {
        public Guid CampanhaId { get; set; }
        public int Completion { get; set; }
        public int ProgressFront { get; set; }
        public DateTime DataCriado { get; set; }
        public string Mensagem { get; set; }
        public string QuantidadeProcessada { get; set; }
        public string StatusDoEnvio { get; set; }
        public string TitulodaCampanha { get; set; }
    }
}
