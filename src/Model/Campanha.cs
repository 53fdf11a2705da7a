/*
 * A campaign: the list it was built from, the sending number(s), its text and dates.
 */
namespace BootWhats.Model
{
    public class Campanha
    {
        public System.Guid Id { get; set; }
        public System.Guid EmpresaId { get; set; }
        public System.Guid UsuarioId { get; set; }
        public string NumeroDoWhatsAppParaEnvio { get; set; }
        public string NomeDaLista { get; set; }
        public string Titulo { get; set; }
        public string Mensagem { get; set; }
        public System.DateTime DataDeCriacao { get; set; }
        public System.DateTime DataParaEnvio { get; set; }
    }
}
