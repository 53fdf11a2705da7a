/*
 * Holds the DDL for WaMensagemDoChat, a received chat message; Body and Content hold the first 1000
 * characters the caller keeps, and ProcessadaPeloBot is a one-character flag.
 */
namespace BootWhats.DB.Query
{
    public static class WaMensagemDoChatQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE WaMensagemDoChat (Id CHAR(38) NOT NULL primary key,LicencaId CHAR(38),IdSerializedDoBot VARCHAR(100),Ack VARCHAR(30),IsMyContact CHAR(1),IsBusiness CHAR(1),Body VARCHAR(1000),Content VARCHAR(1000),FromIdSerialized VARCHAR(100),MensagemId VARCHAR(250),ChatIdSerialized VARCHAR(100),UrlFotoContato VARCHAR(1000),SenderIdSerialized VARCHAR(100),Type VARCHAR(50),Data TIMESTAMP,ProcessadaPeloBot CHAR(1))";
    }
}
