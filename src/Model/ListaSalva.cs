/*
 * A list of contacts saved for later campaigns.
 */
namespace BootWhats.Model
{
    public class ListaSalva
    {
        public System.Guid Id { get; set; }
        public System.Guid Entidade { get; set; }
        public System.Guid LicencaId { get; set; }
        public string NomeDaLista { get; set; }
        public System.DateTime DataCriacao { get; set; }
    }
}
