/*
 * Holds the DDL for WaContatoDaMensagem, a contact card carried by the chat message named in
 * MensagemDoChatDoWaId.
 */
namespace BootWhats.DB.Query
{
    public static class WaContatoDaMensagemQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE WaContatoDaMensagem (Id CHAR(38) NOT NULL primary key,MensagemDoChatDoWaId CHAR(38),NomeFormatado VARCHAR(250),NomeVerificado VARCHAR(250))";
    }
}
