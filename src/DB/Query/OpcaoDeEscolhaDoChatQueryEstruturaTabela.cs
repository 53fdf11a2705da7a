/*
 * Holds the DDL for OpcaoDeEscolhaDoChat, one entry of the bot's options tree linked to its parent
 * by IdOpcaoDeEscolhaPai, with its number, level, action name and the url, file or contact it
 * sends.
 */
namespace BootWhats.DB.Query
{
    public static class OpcaoDeEscolhaDoChatQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE OpcaoDeEscolhaDoChat (Id CHAR(38) NOT NULL primary key,IdOpcaoDeEscolhaPai CHAR(38),LicencaId CHAR(38),Mensagem VARCHAR(2000),Escolha INTEGER,NivelOpcaoDaEscolha INTEGER,AcaoOpcaoDeEscolhaDoChat VARCHAR(50),Url VARCHAR(500),CaminhoArquivo VARCHAR(250),Contato VARCHAR(30))";
    }
}
