/*
 * Holds the DDL for WaMidiaDaMensagem, the media data of the chat message named in
 * MensagemDoChatDoWaId: its addresses, hashes, file name and type.
 */
namespace BootWhats.DB.Query
{
    public static class WaMidiaDaMensagemQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE WaMidiaDaMensagem (Id CHAR(38) NOT NULL primary key,MensagemDoChatDoWaId CHAR(38),ClientUrl VARCHAR(1000),DirectPath VARCHAR(1000),FileHash VARCHAR(250),FileName VARCHAR(250),Mimetype VARCHAR(100),Uploadhash VARCHAR(250))";
    }
}
