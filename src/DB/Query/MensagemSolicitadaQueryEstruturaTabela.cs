/*
 * Holds the DDL for MensagemSolicitada, the queue of messages waiting to be sent; it already holds
 * AnexoId and FileBase64 (a text BLOB for whole files in base64), so the two add-column scripts
 * find them and do nothing.
 */
namespace BootWhats.DB.Query
{
    public static class MensagemSolicitadaQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE MensagemSolicitada (Id CHAR(38) NOT NULL primary key,CampanhaId CHAR(38),Prioridade INTEGER,EnvioLiberado CHAR(1),TelefoneDoDestinatario VARCHAR(30),NumeroDoWhatsAppParaEnvio VARCHAR(800),Tratamento VARCHAR(250),NomeDoDestinatario VARCHAR(250),Cognome VARCHAR(250),Conjuge VARCHAR(250),Mensagem VARCHAR(3000),SomenteTexto CHAR(1),ImagemEmAnexo CHAR(1),CaminhoDaImagem VARCHAR(250),DocumentoEmAnexo CHAR(1),DocumentoNome VARCHAR(250),ContatoEmAnexo CHAR(1),NumeroDoContatoEmAnexo VARCHAR(30),VideoEmAnexo CHAR(1),Variavel1 VARCHAR(250),Variavel2 VARCHAR(250),Variavel3 VARCHAR(250),Variavel4 VARCHAR(250),Variavel5 VARCHAR(250),Variavel6 VARCHAR(250),Variavel7 VARCHAR(250),Variavel8 VARCHAR(250),Variavel9 VARCHAR(250),Variavel10 VARCHAR(250),AnexoId VARCHAR(250),Data1 TIMESTAMP,Data2 TIMESTAMP,DataDeSolicitado TIMESTAMP,DataParaEnvio TIMESTAMP,FileBase64 BLOB SUB_TYPE TEXT)";
    }
}
