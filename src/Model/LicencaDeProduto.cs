/*
 * A product licence of an entity: its name, optional password, the A0001..A00010 values and the
 * registration date.
 */
namespace BootWhats.Model
{
    public class LicencaDeProduto
    {
        public System.Guid Id { get; set; }
        public System.Guid EntidadeId { get; set; }
        public string NomeDaLicenca { get; set; }
        public string Senha { get; set; }
        public bool ExigirSenha { get; set; }
        public string A0001 { get; set; }
        public string A0002 { get; set; }
        public string A0003 { get; set; }
        public string A0004 { get; set; }
        public string A0005 { get; set; }
        public string A0006 { get; set; }
        public string A0007 { get; set; }
        public string A0008 { get; set; }
        public string A0009 { get; set; }
        public string A00010 { get; set; }
        public System.DateTime DataDoRegistro { get; set; }

        // Sent with the online registration only; the local table has no such column.
        public bool PreVenda { get; set; }
    }
}
