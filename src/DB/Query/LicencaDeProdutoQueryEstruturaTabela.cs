/*
 * Holds the DDL for LicencaDeProduto: a name, a password with a CHAR(1) flag for requiring it, ten
 * VARCHAR(250) columns A0001 to A00010, and a registration timestamp.
 */
namespace BootWhats.DB.Query
{
    public static class LicencaDeProdutoQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE LicencaDeProduto (Id CHAR(38) NOT NULL primary key,EntidadeId CHAR(38),NomeDaLicenca VARCHAR(180),Senha VARCHAR(180),ExigirSenha CHAR(1),A0001 VARCHAR(250),A0002 VARCHAR(250),A0003 VARCHAR(250),A0004 VARCHAR(250),A0005 VARCHAR(250),A0006 VARCHAR(250),A0007 VARCHAR(250),A0008 VARCHAR(250),A0009 VARCHAR(250),A00010 VARCHAR(250),DataDoRegistro TIMESTAMP)";
    }
}
