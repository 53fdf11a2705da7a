/*
 * Holds an EXECUTE BLOCK that adds ANEXOID to MENSAGEMSOLICITADA only when RDB$RELATION_FIELDS
 * lacks it, so running it on every start does nothing once the column exists.
 */
namespace BootWhats.DB.Query
{
    public static class MensagemSolicitadaColunaQueryEstruturaTabela
    {
        public static string Executar =
@"/* Verificar se a coluna AnexoId existe */
EXECUTE BLOCK
AS
BEGIN
  IF (NOT EXISTS (
        SELECT 1
        FROM RDB$RELATION_FIELDS rf
        WHERE rf.RDB$RELATION_NAME = 'MENSAGEMSOLICITADA'
        AND rf.RDB$FIELD_NAME = 'ANEXOID'
      ))
  THEN
  BEGIN
    /* Criar a coluna AnexoId se não existir */
    EXECUTE STATEMENT 'ALTER TABLE MENSAGEMSOLICITADA ADD ANEXOID VARCHAR(250)';
  END
END
";
    }
}
