/*
 * Holds an EXECUTE BLOCK that adds FILEBASE64, a text BLOB for a whole file in base64, to
 * MENSAGEMSOLICITADA only when RDB$RELATION_FIELDS lacks it, so running it again does nothing.
 */
namespace BootWhats.DB.Query
{
    public static class MensagemSolicitadaColunaQueryEstruturaTabelaFileBase64
    {
        public static string Executar =
@"/* Verificar se a coluna FileBase64 existe */
EXECUTE BLOCK
AS
BEGIN
  IF (NOT EXISTS (
        SELECT 1
        FROM RDB$RELATION_FIELDS rf
        WHERE rf.RDB$RELATION_NAME = 'MENSAGEMSOLICITADA'
        AND rf.RDB$FIELD_NAME = 'FILEBASE64'
      ))
  THEN
  BEGIN
    /* Criar a coluna FileBase64 se não existir */
    EXECUTE STATEMENT 'ALTER TABLE MENSAGEMSOLICITADA ADD FILEBASE64 BLOB SUB_TYPE TEXT';
  END
END
";
    }
}
