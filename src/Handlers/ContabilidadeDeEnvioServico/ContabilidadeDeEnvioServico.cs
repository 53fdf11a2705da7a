/*
 * Returns how many messages one WhatsApp account number has sent today: it loads every record from
 * the repository and filters them in memory by account number and by today's local date.
 */
using BootWhats.Model;
using System.Collections.Generic;
using System.Linq;

namespace BootWhats.Handlers.ContabilidadeDeEnvioServico
{
    public class ContabilidadeDeEnvioServico
    {
        public static int ContabilidadeDeEnvio(string numeroDoTelefoneDaContaDoWhatsApp)
        {
            List<ContabilidadeContaDoWhatsApp> resultados = BootWhats.DB.Repository.ContabilidadeContaDoWhatsAppRepository.GetListAll("").Where(x => x.NumeroDoWhatsApp == numeroDoTelefoneDaContaDoWhatsApp && x.DataParaContabilidade.Date == System.DateTime.Now.Date).ToList();
            // If several rows match, only the first one's QuandidadeEnviada is returned; no match
            // yields 0.
            if (resultados.Any()) return resultados[0].QuandidadeEnviada;
            else return 0;
        }
    }
}
