/*
 * Holds the DDL for MensagemDaConversaDoWhatsApp, one message of a bot conversation with its kind
 * and a one-character flag for messages sent by the account itself.
 */
namespace BootWhats.DB.Query
{
    public static class MensagemDaConversaDoWhatsAppQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE MensagemDaConversaDoWhatsApp (Id CHAR(38) NOT NULL primary key,ConversaDoWhatsAppId CHAR(38),EmpresaId CHAR(38),UsuarioId CHAR(38),Data TIMESTAMP,TelefoneDoDestinatario VARCHAR(30),Mensagem VARCHAR(3000),TipoDeMensagem VARCHAR(50),T VARCHAR(30),IsMe CHAR(1))";
    }
}
