/*
 * Holds the plain CREATE TABLE for ContatoSalvo, which fails when the table already exists.
 */
namespace BootWhats.DB.Query
{
    public static class ContatoSalvoQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE ContatoSalvo (Id CHAR(38) NOT NULL primary key,ListaSalvaId CHAR(38),NomeCompleto VARCHAR(250),Telefone1 VARCHAR(30),Telefone2 VARCHAR(30))";
    }
}
