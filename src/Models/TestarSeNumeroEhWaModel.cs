namespace BootWhats.Models
{
    /// <summary>
    /// Answer of TestarSeNumeroEhWaAsync: whether the recipient is on WhatsApp, the treated
    /// number and the id WhatsApp gives it.
    /// </summary>
    public class TestarSeNumeroEhWaModel
    {
        public bool EhWhatsApp { get; set; }
        public string Numero { get; set; }
        public string NumeroWid { get; set; }
    }
}
