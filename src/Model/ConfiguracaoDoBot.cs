/*
 * The bot's welcome and out-of-hours texts and its weekly service hours.
 */
namespace BootWhats.Model
{
    /// <summary>
    /// Holds plain settings with no checks: every hour and minute is a bare int, so nothing here
    /// keeps them within 0–23 or 0–59, or a start before its end.
    /// </summary>
    public class ConfiguracaoDoBot
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Ties these settings to one licence; left unset it stays Guid.Empty.
        /// </summary>
        public System.Guid LicencaId { get; set; }
        public string MensagemDeBoaVindas { get; set; }
        public string MensagemDeForaDe { get; set; }
        /// <summary>
        /// Switches the weekday group on. The eight ints that follow are four hour/minute pairs:
        /// service start, service end, then the start and end of a break.
        /// </summary>
        public bool AtendiementoSegSex { get; set; }
        public int SegSexInicioHora { get; set; }
        public int SegSexInicioMinuto { get; set; }
        public int SegSexFimHora { get; set; }
        public int SegSexFimMinuto { get; set; }
        public int SegSexInicioIntervaloHora { get; set; }
        public int SegSexInicioIntervaloMinuto { get; set; }
        public int SegSexFimIntervaloHora { get; set; }
        public int SegSexFimIntervaloMinuto { get; set; }
        /// <summary>
        /// Saturday repeats the weekday layout: a flag, then the same four hour/minute pairs.
        /// </summary>
        public bool AtendiementoSabado { get; set; }
        public int SabadoInicioHora { get; set; }
        public int SabadoInicioMinuto { get; set; }
        public int SabadoFimHora { get; set; }
        public int SabadoFimMinuto { get; set; }
        public int SabadoInicioIntervaloHora { get; set; }
        public int SabadoInicioIntervaloMinuto { get; set; }
        public int SabadoFimIntervaloHora { get; set; }
        public int SabadoFimIntervaloMinuto { get; set; }
        /// <summary>
        /// Sunday uses the same flag-plus-four-pairs layout.
        /// </summary>
        public bool AtendiementoDomingo { get; set; }
        public int DomingoInicioHora { get; set; }
        public int DomingoInicioMinuto { get; set; }
        public int DomingoFimHora { get; set; }
        public int DomingoFimMinuto { get; set; }
        public int DomingoInicioIntervaloHora { get; set; }
        public int DomingoInicioIntervaloMinuto { get; set; }
        public int DomingoFimIntervaloHora { get; set; }
        public int DomingoFimIntervaloMinuto { get; set; }
    }
}
