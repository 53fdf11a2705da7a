/*
 * An address tied to a person through PessoaId.
 */
namespace BootWhats.Model
{
    public class EnderecoPessoa
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Guid link to the person; if it is not set, it stays Guid.Empty.
        /// </summary>
        public System.Guid PessoaId { get; set; }
        public string EnderecoTipo { get; set; }
        /// <summary>
        /// Kept as text, so leading zeros and any punctuation survive as given.
        /// </summary>
        public string Cep { get; set; }
        public string Tipo { get; set; }
        public string LogradouroNome { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string Complemento { get; set; }
        /// <summary>
        /// Coordinates are strings, so nothing here parses or checks them as numbers.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string CidadeIbge { get; set; }
        public string EnderecoGoogle { get; set; }
    }
}
