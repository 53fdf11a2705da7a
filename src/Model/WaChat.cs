/*
 * A WhatsApp chat the bot follows, with where it stands in the options tree.
 */
namespace BootWhats.Model
{
    public class WaChat
    {
        public System.Guid Id { get; set; }
        public System.Guid LicencaId { get; set; }
        public string IdSerializedDoBot { get; set; }
        public string IdSerialized { get; set; }
        public System.DateTime DataDaUltimaMensagem { get; set; }
        public bool EmAtendimento { get; set; }
        public int NivelOpcaoDaEscolhaFeita { get; set; }
        public System.Guid OpcaoDaEscolhaAtualId { get; set; }
        public bool AtendiemntoPeloBot { get; set; }
        public bool AtendimentoPeloUsuario { get; set; }
    }
}
