/*
 * O que o script SeEhNumeroDoWA responde para um número: status ("404" quando o número não tem
 * WhatsApp) e o jid a que o número corresponde.
 */
namespace BootWhats.Classes.Model
{
    public class CheckContato
    {
        public string status { get; set; }
        public string jid { get; set; }
    }
}
