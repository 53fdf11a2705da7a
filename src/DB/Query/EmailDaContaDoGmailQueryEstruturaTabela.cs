/*
 * Holds the DDL for EmailDaContaDoGmail, an e-mail account with principal and enabled flags and
 * the time of its last contact sync.
 */
namespace BootWhats.DB.Query
{
    public static class EmailDaContaDoGmailQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE EmailDaContaDoGmail (Id CHAR(38) NOT NULL primary key,EmpresaId CHAR(38),UsuarioId CHAR(38),Email VARCHAR(255),Principal CHAR(1),UltimaSincronizacaoContatos TIMESTAMP,Habilitado CHAR(1))";
    }
}
