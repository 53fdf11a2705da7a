/*
 * Holds the DDL for HistoricoDeUtilizacaoDoSistema, log entries with a timestamp, text, type and
 * quantity, tied to LicencaDeProdutoId.
 */
namespace BootWhats.DB.Query
{
    public static class HistoricoDeUtilizacaoDoSistemaQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE HistoricoDeUtilizacaoDoSistema (Id CHAR(38) NOT NULL primary key,LicencaDeProdutoId CHAR(38),Data TIMESTAMP,Log VARCHAR(180),TipoDoLog VARCHAR(180),Quantidade INTEGER)";
    }
}
