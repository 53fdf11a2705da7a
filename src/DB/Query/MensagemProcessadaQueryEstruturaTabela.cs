/*
 * Holds the DDL for MensagemProcessada, one row per handled message with its sender and recipient,
 * one-character flags for the sending outcome and attachments, and the request and send timestamps.
 */
namespace BootWhats.DB.Query
{
    public static class MensagemProcessadaQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE MensagemProcessada (Id CHAR(38) NOT NULL primary key,CampanhaId CHAR(38),TelefoneQueEnviouMensagem VARCHAR(30),TelefoneDoDestinatario VARCHAR(30),NomeDoDestinatario VARCHAR(250),Mensagem VARCHAR(3000),NumeroEhWhatsApp CHAR(1),EnviadoComSucesso CHAR(1),MensagemEntrege CHAR(1),MensagemLida CHAR(1),ImagemEmAnexo CHAR(1),DocumentoEmAnexo CHAR(1),DocumentoNome VARCHAR(250),ContatoEmAnexo CHAR(1),NumeroDoContatoEmAnexo VARCHAR(30),DataDeSolicitado TIMESTAMP,DataDoEnvio TIMESTAMP)";
    }
}
