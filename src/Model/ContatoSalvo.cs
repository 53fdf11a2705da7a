/*
 * One contact of a saved list.
 */
namespace BootWhats.Model
{
    public class ContatoSalvo
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Links the contact to its ListaSalva by that list's Id; only two phone slots are kept.
        /// </summary>
        public System.Guid ListaSalvaId { get; set; }
        public string NomeCompleto { get; set; }
        public string Telefone1 { get; set; }
        public string Telefone2 { get; set; }
    }
}
