/*
 * Holds the plain CREATE TABLE for ListaSalva, which fails when the table already exists.
 */
namespace BootWhats.DB.Query
{
    public static class ListaSalvaQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE ListaSalva (Id CHAR(38) NOT NULL primary key,Entidade CHAR(38),LicencaId CHAR(38),NomeDaLista VARCHAR(250),DataCriacao TIMESTAMP)";
    }
}
