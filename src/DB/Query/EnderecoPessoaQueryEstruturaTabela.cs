/*
 * Holds the DDL for EnderecoPessoa, an address linked by PessoaId, with postal code, street,
 * number, district, city, a two-letter state, and latitude and longitude stored as text.
 */
namespace BootWhats.DB.Query
{
    public static class EnderecoPessoaQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE EnderecoPessoa (Id CHAR(38) NOT NULL primary key,PessoaId CHAR(38),EnderecoTipo VARCHAR(50),Cep VARCHAR(11),Tipo VARCHAR(50),LogradouroNome VARCHAR(100),Logradouro VARCHAR(100),Numero VARCHAR(30),Bairro VARCHAR(100),Cidade VARCHAR(100),Estado VARCHAR(2),Complemento VARCHAR(100),Latitude VARCHAR(100),Longitude VARCHAR(100),CidadeIbge VARCHAR(20),EnderecoGoogle VARCHAR(200))";
    }
}
