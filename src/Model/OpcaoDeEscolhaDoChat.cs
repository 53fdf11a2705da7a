/*
 * One entry of the bot's options tree.
 */
namespace BootWhats.Model
{
    public class OpcaoDeEscolhaDoChat
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Each entry points at its parent by Id, which is how the entries form a tree. With no
        /// parent set it holds Guid.Empty.
        /// </summary>
        public System.Guid IdOpcaoDeEscolhaPai { get; set; }
        public System.Guid LicencaId { get; set; }
        public string Mensagem { get; set; }
        /// <summary>
        /// The choice number and the tree level are bare ints with no range checks here.
        /// </summary>
        public int Escolha { get; set; }
        public int NivelOpcaoDaEscolha { get; set; }
        public string AcaoOpcaoDeEscolhaDoChat { get; set; }
        public string Url { get; set; }
        public string CaminhoArquivo { get; set; }
        public string Contato { get; set; }
    }
}
