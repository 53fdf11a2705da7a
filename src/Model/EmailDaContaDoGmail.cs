/*
 * A Google e-mail account whose contacts the program reads.
 */
namespace BootWhats.Model
{
    public class EmailDaContaDoGmail
    {
        public System.Guid Id { get; set; }
        public System.Guid EmpresaId { get; set; }
        public System.Guid UsuarioId { get; set; }
        public string Email { get; set; }
        public bool Principal { get; set; }
        public System.DateTime UltimaSincronizacaoContatos { get; set; }
        public bool Habilitado { get; set; }
    }
}
