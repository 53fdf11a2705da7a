/*
 * Holds the DDL for Entidade: name fields, the CPFCNPJ document, phones, e-mail and notes of up to
 * 8000 characters; EnderecoPessoaId and CadastroPessoaId are 38-character ids like the key
 * columns.
 */
namespace BootWhats.DB.Query
{
    public static class EntidadeQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE Entidade (Id CHAR(38) NOT NULL primary key,NomeCompletoRazaoSocial VARCHAR(180),NomeFantasia VARCHAR(180),CPFCNPJ VARCHAR(40),Ativo CHAR(1),TelefoneCelular01 VARCHAR(30),TelefoneCelular02 VARCHAR(60),Email VARCHAR(100),TelefoneFixo01 VARCHAR(20),TelefoneFixoComplemento01 VARCHAR(60),TelefoneFixo02 VARCHAR(20),TelefoneFixoComplemento02 VARCHAR(60),DataCadastro TIMESTAMP,CadastroPessoaId CHAR(38),AtualizacaoData TIMESTAMP,EnderecoPessoaId CHAR(38),Anotacoes VARCHAR(8000))";
    }
}
