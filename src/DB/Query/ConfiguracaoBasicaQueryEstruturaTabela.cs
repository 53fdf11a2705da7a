/*
 * Holds the DDL for ConfiguracaoBasica: pause lengths in seconds, send cycles between long pauses,
 * sending hours, and backup options as one-character flags.
 */
namespace BootWhats.DB.Query
{
    public static class ConfiguracaoBasicaQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE ConfiguracaoBasica (Id CHAR(38) NOT NULL primary key,LicencaId CHAR(38),DddPadrao INTEGER,PausaEmSegundosEntreEnvio INTEGER,CiclosDeEnvioEntrePausaLonga INTEGER,PausaEmSegundosEntrePausaLonga INTEGER,HoraDeIncioDeEnvio INTEGER,HoraMaximaParaEnvio INTEGER,EfetuarBkLocalAoFecharApp CHAR(1),CaminhoParaBackUpLocal VARCHAR(250),OferecerBkOnlineAoFecharApp CHAR(1))";
    }
}
