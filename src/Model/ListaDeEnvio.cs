/*
 * A send list: its name, kind and the number(s) that send to it.
 */
namespace BootWhats.Model
{
    public class ListaDeEnvio
    {
        public System.Guid Id { get; set; }
        public System.Guid Entidade { get; set; }
        public System.Guid LicencaId { get; set; }
        public string TipoDaLista { get; set; }
        public string NomeDaLista { get; set; }
        public string NumeroDoWhatsAppParaEnviar { get; set; }
        public System.DateTime DataDeCriado { get; set; }
    }
}
