/*
 * Holds an EXECUTE BLOCK that creates ListaSalva only when RDB$RELATIONS has no LISTASALVA entry,
 * using the same columns as the plain CREATE TABLE script.
 */
namespace BootWhats.DB.Query
{
    public static class ListaSalvaQueryEstruturaTabelaVerificar
    {
        public static string Executar =
@"
EXECUTE BLOCK 
AS
BEGIN
  IF (NOT EXISTS (SELECT 1 FROM rdb$relations WHERE rdb$relation_name = 'LISTASALVA')) THEN
  BEGIN
    EXECUTE STATEMENT '
    CREATE TABLE ListaSalva (
      Id CHAR(38) NOT NULL PRIMARY KEY,
      Entidade CHAR(38),
      LicencaId CHAR(38),
      NomeDaLista VARCHAR(250),
      DataCriacao TIMESTAMP
    )';
  END
END;";
    }
}
