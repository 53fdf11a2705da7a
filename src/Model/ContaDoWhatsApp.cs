/*
 * One WhatsApp account slot: its number, cookie folder, daily limit and state flags.
 */
namespace BootWhats.Model
{
    public class ContaDoWhatsApp
    {
        public System.Guid Id { get; set; }
        public System.Guid EntidadeId { get; set; }
        public System.Guid LicencaId { get; set; }
        public int NumeroDaConta { get; set; }
        public string EmailDaContaDoGoogle { get; set; }
        public string PastaDoCookies { get; set; }
        public string NumeroDoWhatsApp { get; set; }
        public string NomeDaConta { get; set; }
        /// <summary>
        /// Daily cap as a bare int; nothing here checks it against sends or keeps it positive.
        /// </summary>
        public int LimiteDeEnvioPorDia { get; set; }
        public bool EmUso { get; set; }
        public bool Habilitado { get; set; }
        /// <summary>
        /// This flag and the date below are separate fields, so setting one does not set the other.
        /// An unset date stays DateTime.MinValue.
        /// </summary>
        public bool LimiteDeEnvioAtingido { get; set; }
        public System.DateTime DataLimiteDeEnvioAtingido { get; set; }
    }
}
