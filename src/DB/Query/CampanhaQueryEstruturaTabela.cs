/*
 * Holds the Firebird DDL that creates Campanha, with 38-character text ids and timestamps for
 * creation and for scheduled sending.
 */
namespace BootWhats.DB.Query
{
    public static class CampanhaQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE Campanha (Id CHAR(38) NOT NULL primary key,EmpresaId CHAR(38),UsuarioId CHAR(38),NumeroDoWhatsAppParaEnvio VARCHAR(800),NomeDaLista VARCHAR(250),Titulo VARCHAR(250),Mensagem VARCHAR(3000),DataDeCriacao TIMESTAMP,DataParaEnvio TIMESTAMP)";
    }
}
