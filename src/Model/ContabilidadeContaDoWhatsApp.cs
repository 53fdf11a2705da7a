/*
 * How many messages a WhatsApp number sent on one day.
 */
namespace BootWhats.Model
{
    public class ContabilidadeContaDoWhatsApp
    {
        public System.Guid Id { get; set; }
        public System.Guid EntidadeId { get; set; }
        public System.Guid LicencaId { get; set; }
        public string NumeroDoWhatsApp { get; set; }
        public int QuandidadeEnviada { get; set; }
        public System.DateTime DataParaContabilidade { get; set; }
    }
}
