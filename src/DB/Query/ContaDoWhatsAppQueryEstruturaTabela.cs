/*
 * Holds the DDL for ContaDoWhatsApp, a sending account with its number, cookie folder, daily send
 * limit and one-character flags for in use, enabled and limit reached.
 */
namespace BootWhats.DB.Query
{
    public static class ContaDoWhatsAppQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE ContaDoWhatsApp (Id CHAR(38) NOT NULL primary key,EntidadeId CHAR(38),LicencaId CHAR(38),NumeroDaConta INTEGER,EmailDaContaDoGoogle VARCHAR(180),PastaDoCookies VARCHAR(180),NumeroDoWhatsApp VARCHAR(30),NomeDaConta VARCHAR(180),LimiteDeEnvioPorDia INTEGER,EmUso CHAR(1),Habilitado CHAR(1),LimiteDeEnvioAtingido CHAR(1),DataLimiteDeEnvioAtingido TIMESTAMP)";
    }
}
