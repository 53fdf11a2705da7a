/*
 * Edits the licence's basic sending settings (the ConfiguracaoBasica row loaded at start into
 * MasterForm.InformacaoDoSistema.Configuracao) and the on/off switches kept in conf.txt. Saving
 * writes both and applies them at once: the row replaces InformacaoDoSistema.Configuracao, which
 * the send timer reads on each tick, and the switches are read again into
 * InformacaoDoSistema.ConfiguracaoAdicional.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.ConfigurcacaoServico;
using BootWhats.Handlers.Enum;
using BootWhats.Model;
using System;
using System.Windows.Forms;

namespace BootWhats.Forms.Configuracao
{
    public partial class ConfiguracaobasicaEditarForm : Form
    {
        /// <summary>
        /// Settings are read once when the form is built and written back only by the Salvar
        /// button, so closing the window any other way discards the edits. The loaded row is kept
        /// in the field so saving updates that same record, with its Id, instead of creating a new
        /// one. The switches round-trip as the strings from bool.ToString and are compared
        /// literally on load.
        /// </summary>
        private ConfiguracaoBasica _configuracaoBasica;

        public ConfiguracaobasicaEditarForm()
        {
            InitializeComponent();
            Carregar();
        }

        private void Carregar()
        {
            // The row is looked up again by the Id of the configuration currently in use.
            _configuracaoBasica = ConfiguracaoBasicaRepository.GetById(MasterForm.InformacaoDoSistema.Configuracao.Id);

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and Maximum.
            // Minimum is the default 0, and the designer sets Maximum to 32767 for the DDD, 100000
            // for the pauses and cycles, and 24 for the hours, so a stored value outside these
            // ranges stops the form from opening.
            numericUpDownDddPadrao.Value = _configuracaoBasica.DddPadrao;
            numericUpDownPausaEntreEnvio.Value = _configuracaoBasica.PausaEmSegundosEntreEnvio;
            numericUpDownCiclosEntrePausaLonga.Value = _configuracaoBasica.CiclosDeEnvioEntrePausaLonga;
            numericUpDownPausaLonga.Value = _configuracaoBasica.PausaEmSegundosEntrePausaLonga;
            numericUpDownHoraDeInicio.Value = _configuracaoBasica.HoraDeIncioDeEnvio;
            numericUpDownHoraMaxima.Value = _configuracaoBasica.HoraMaximaParaEnvio;
            checkBoxBkLocal.Checked = _configuracaoBasica.EfetuarBkLocalAoFecharApp;
            textBoxCaminhoBkLocal.Text = _configuracaoBasica.CaminhoParaBackUpLocal;
            checkBoxBkOnline.Checked = _configuracaoBasica.OferecerBkOnlineAoFecharApp;

            // The comparison is exact and case-sensitive, so any other text, such as "true" or an
            // empty string, leaves the box unchecked.
            checkBoxCadastroAutomatico.Checked = ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.CadastroAutomaticoContatoNoGoogle) == "True";
            checkBoxContatoDuplicado.Checked = ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.PermitirEnviarMensagemParaContatoDuplicado) == "True";
            checkBoxConsultarOnline.Checked = ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.ConsultarMensagemSolicitadaOnline) == "True";
            checkBoxPrimeiraLetraMaiuscula.Checked = ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula) == "True";
            checkBoxBotAtivado.Checked = ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.BotAtivado) == "True";
        }

        private void buttonSalvar_Click(object sender, EventArgs e)
        {
            // The controls keep the default of zero decimal places, so the values are whole
            // numbers and the cast to int drops nothing.
            _configuracaoBasica.DddPadrao = (int)numericUpDownDddPadrao.Value;
            _configuracaoBasica.PausaEmSegundosEntreEnvio = (int)numericUpDownPausaEntreEnvio.Value;
            _configuracaoBasica.CiclosDeEnvioEntrePausaLonga = (int)numericUpDownCiclosEntrePausaLonga.Value;
            _configuracaoBasica.PausaEmSegundosEntrePausaLonga = (int)numericUpDownPausaLonga.Value;
            _configuracaoBasica.HoraDeIncioDeEnvio = (int)numericUpDownHoraDeInicio.Value;
            _configuracaoBasica.HoraMaximaParaEnvio = (int)numericUpDownHoraMaxima.Value;
            _configuracaoBasica.EfetuarBkLocalAoFecharApp = checkBoxBkLocal.Checked;
            _configuracaoBasica.CaminhoParaBackUpLocal = textBoxCaminhoBkLocal.Text;
            _configuracaoBasica.OferecerBkOnlineAoFecharApp = checkBoxBkOnline.Checked;

            // The database is written before the in-memory configuration is replaced, so if Update
            // throws, the running configuration stays as it was.
            ConfiguracaoBasicaRepository.Update(_configuracaoBasica);
            MasterForm.InformacaoDoSistema.Configuracao = _configuracaoBasica;

            // bool.ToString gives "True" or "False", the exact form that Carregar compares
            // against.
            ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.CadastroAutomaticoContatoNoGoogle, checkBoxCadastroAutomatico.Checked.ToString());
            ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.PermitirEnviarMensagemParaContatoDuplicado, checkBoxContatoDuplicado.Checked.ToString());
            ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.ConsultarMensagemSolicitadaOnline, checkBoxConsultarOnline.Checked.ToString());
            ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula, checkBoxPrimeiraLetraMaiuscula.Checked.ToString());
            ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.BotAtivado, checkBoxBotAtivado.Checked.ToString());
            // This runs after all five writes, so the additional configuration in memory reflects
            // the values just saved.
            ConfigurcacaoServico.LerConfiguracaoAdicional();

            Close();
        }
    }
}
