/*
 * The person or company that holds the licence: names, document, phones, e-mail and notes.
 */
namespace BootWhats.Model
{
    public class Entidade
    {
        public System.Guid Id { get; set; }
        public string NomeCompletoRazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string CPFCNPJ { get; set; }
        public bool Ativo { get; set; }
        public string TelefoneCelular01 { get; set; }
        public string TelefoneCelular02 { get; set; }
        public string Email { get; set; }
        public string TelefoneFixo01 { get; set; }
        public string TelefoneFixoComplemento01 { get; set; }
        public string TelefoneFixo02 { get; set; }
        public string TelefoneFixoComplemento02 { get; set; }
        public System.DateTime DataCadastro { get; set; }
        public System.Guid CadastroPessoaId { get; set; }
        public System.DateTime AtualizacaoData { get; set; }
        public System.Guid EnderecoPessoaId { get; set; }
        public string Anotacoes { get; set; }

        // Sent with the online registration only; the local table has no such columns.
        public string Cidade { get; set; }
        public string Estado { get; set; }
    }
}
