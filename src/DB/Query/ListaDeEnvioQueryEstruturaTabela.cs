/*
 * Holds the DDL for ListaDeEnvio; ListarListaDeEnvioPorEmpresaIdEUsuarioId filters it by Entidade
 * and LicencaId and sorts it by DataDeCriado.
 */
namespace BootWhats.DB.Query
{
    public static class ListaDeEnvioQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE ListaDeEnvio (Id CHAR(38) NOT NULL primary key,Entidade CHAR(38),LicencaId CHAR(38),TipoDaLista VARCHAR(250),NomeDaLista VARCHAR(250),NumeroDoWhatsAppParaEnviar VARCHAR(500),DataDeCriado TIMESTAMP)";
    }
}
