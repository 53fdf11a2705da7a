/*
 * One usage-history entry of a licence.
 */
namespace BootWhats.Model
{
    public class HistoricoDeUtilizacaoDoSistema
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Holds the Id of the licence the entry belongs to.
        /// ApiServico.InserirHistoricoDeUtilizacaoDoSistema sends the whole object as JSON.
        /// </summary>
        public System.Guid LicencaDeProdutoId { get; set; }
        public System.DateTime Data { get; set; }
        public string Log { get; set; }
        public string TipoDoLog { get; set; }
        public int Quantidade { get; set; }
    }
}
