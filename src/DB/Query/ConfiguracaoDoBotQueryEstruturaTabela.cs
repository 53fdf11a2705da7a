/*
 * Holds the DDL for ConfiguracaoDoBot, the bot's welcome and out-of-hours messages along with its
 * weekly service schedule.
 */
namespace BootWhats.DB.Query
{
    public static class ConfiguracaoDoBotQueryEstruturaTabela
    {
        /// <summary>
        /// Each day group (Monday to Friday, Saturday, Sunday) repeats the same shape: a CHAR(1)
        /// flag enabling service, then start and end hour and minute, then a break start and end,
        /// each stored as a separate INTEGER column.
        /// </summary>
        public static string Executar =
@"CREATE TABLE ConfiguracaoDoBot (Id CHAR(38) NOT NULL primary key,LicencaId CHAR(38),MensagemDeBoaVindas VARCHAR(2000),MensagemDeForaDe VARCHAR(2000),AtendiementoSegSex CHAR(1),SegSexInicioHora INTEGER,SegSexInicioMinuto INTEGER,SegSexFimHora INTEGER,SegSexFimMinuto INTEGER,SegSexInicioIntervaloHora INTEGER,SegSexInicioIntervaloMinuto INTEGER,SegSexFimIntervaloHora INTEGER,SegSexFimIntervaloMinuto INTEGER,AtendiementoSabado CHAR(1),SabadoInicioHora INTEGER,SabadoInicioMinuto INTEGER,SabadoFimHora INTEGER,SabadoFimMinuto INTEGER,SabadoInicioIntervaloHora INTEGER,SabadoInicioIntervaloMinuto INTEGER,SabadoFimIntervaloHora INTEGER,SabadoFimIntervaloMinuto INTEGER,AtendiementoDomingo CHAR(1),DomingoInicioHora INTEGER,DomingoInicioMinuto INTEGER,DomingoFimHora INTEGER,DomingoFimMinuto INTEGER,DomingoInicioIntervaloHora INTEGER,DomingoInicioIntervaloMinuto INTEGER,DomingoFimIntervaloHora INTEGER,DomingoFimIntervaloMinuto INTEGER)";
    }
}
