/*
 * Holds an EXECUTE BLOCK that creates ContatoSalvo only when RDB$RELATIONS has no CONTATOSALVO
 * entry, so, unlike the plain script, it can run again without a duplicate-table error.
 */
namespace BootWhats.DB.Query
{
    public static class ContatoSalvoQueryEstruturaTabelaVerificar
    {
        public static string Executar =
@"
EXECUTE BLOCK AS
BEGIN
  IF (NOT EXISTS (SELECT 1 FROM rdb$relations WHERE rdb$relation_name = 'CONTATOSALVO')) THEN
  BEGIN
    EXECUTE STATEMENT '
    CREATE TABLE ContatoSalvo (
      Id CHAR(38) NOT NULL PRIMARY KEY,
      ListaSalvaId CHAR(38),
      NomeCompleto VARCHAR(250),
      Telefone1 VARCHAR(30),
      Telefone2 VARCHAR(30)
    )';
  END
END;";
    }
}
