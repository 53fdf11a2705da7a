/*
 * Holds the DDL for Contato: four phone numbers, each paired with a type column, plus
 * ContatoGooglepersonid, Etag, and timestamps for registration and update.
 */
namespace BootWhats.DB.Query
{
    public static class ContatoQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE Contato (Id CHAR(38) NOT NULL primary key,EntidadeId CHAR(38),LicencaId CHAR(38),EmailContatoEstaCadastado VARCHAR(255),ContatoGooglepersonid VARCHAR(180),Etag VARCHAR(250),Tratamento VARCHAR(250),NomeCompleto VARCHAR(250),Cognome VARCHAR(250),Telefone01 VARCHAR(30),Telefone01Tipo VARCHAR(60),Telefone02 VARCHAR(30),Telefone02Tipo VARCHAR(60),Telefone03 VARCHAR(30),Telefone03Tipo VARCHAR(60),Telefone04 VARCHAR(30),Telefone04Tipo VARCHAR(60),DataCadastro TIMESTAMP,AtualizacaoData TIMESTAMP)";
    }
}
