/*
 * A stored contact, tied to the Google account it was registered under, with up to four phones.
 */
namespace BootWhats.Model
{
    public class Contato
    {
        public System.Guid Id { get; set; }
        public System.Guid EntidadeId { get; set; }
        public System.Guid LicencaId { get; set; }
        /// <summary>
        /// The Google account is kept as its e-mail text rather than a Guid link.
        /// </summary>
        public string EmailContatoEstaCadastado { get; set; }
        public string ContatoGooglepersonid { get; set; }
        public string Etag { get; set; }
        public string Tratamento { get; set; }
        public string NomeCompleto { get; set; }
        public string Cognome { get; set; }
        /// <summary>
        /// Phones sit in four numbered slots, each followed by its own type text. Moving a number
        /// to another slot means moving its type with it.
        /// </summary>
        public string Telefone01 { get; set; }
        public string Telefone01Tipo { get; set; }
        public string Telefone02 { get; set; }
        public string Telefone02Tipo { get; set; }
        public string Telefone03 { get; set; }
        public string Telefone03Tipo { get; set; }
        public string Telefone04 { get; set; }
        public string Telefone04Tipo { get; set; }
        /// <summary>
        /// Both dates default to DateTime.MinValue when never set.
        /// </summary>
        public System.DateTime DataCadastro { get; set; }
        public System.DateTime AtualizacaoData { get; set; }
    }
}
