/*
 * Holds an EXECUTE BLOCK that adds ANEXOID to CONTATODALISTADEENVIO only when RDB$RELATION_FIELDS
 * lacks it, so running it again does nothing; the names are upper case because Firebird stores
 * unquoted identifiers that way.
 */
namespace BootWhats.DB.Query
{
    public static class ContatoDaListaDeEnvioAddColunaQueryEstruturaTabela
    {
        public static string Executar =
@"/* Verificar se a coluna AnexoId existe */
EXECUTE BLOCK
AS
BEGIN
  IF (NOT EXISTS (
        SELECT 1
        FROM RDB$RELATION_FIELDS rf
        WHERE rf.RDB$RELATION_NAME = 'CONTATODALISTADEENVIO'
        AND rf.RDB$FIELD_NAME = 'ANEXOID'
      ))
  THEN
  BEGIN
    /* Criar a coluna AnexoId se não existir */
    EXECUTE STATEMENT 'ALTER TABLE CONTATODALISTADEENVIO ADD ANEXOID VARCHAR(250)';
  END
END
";
    }
}
