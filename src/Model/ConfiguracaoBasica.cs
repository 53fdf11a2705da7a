/*
 * The basic sending settings of one licence: default area code, pauses, send hours and backup options.
 */
namespace BootWhats.Model
{
    public class ConfiguracaoBasica
    {
        public System.Guid Id { get; set; }
        public System.Guid LicencaId { get; set; }
        public int DddPadrao { get; set; }
        public int PausaEmSegundosEntreEnvio { get; set; }
        public int CiclosDeEnvioEntrePausaLonga { get; set; }
        public int PausaEmSegundosEntrePausaLonga { get; set; }
        public int HoraDeIncioDeEnvio { get; set; }
        public int HoraMaximaParaEnvio { get; set; }
        public bool EfetuarBkLocalAoFecharApp { get; set; }
        public string CaminhoParaBackUpLocal { get; set; }
        public bool OferecerBkOnlineAoFecharApp { get; set; }
    }
}
