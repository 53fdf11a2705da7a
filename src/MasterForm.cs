/*
 * Runs the main panel: two timers poll for work and refresh the screen, and menu and button
 * handlers open the other screens. ProcessarCampanhaTimer takes messages requested through the
 * API, hands them on, deletes them from the source, and then loads them for each connected
 * account. MotorTimer writes account 01's number and send status into labels and reloads the
 * campaign grid unless the pointer is over it. Both timers, the per-account state classes, the
 * system settings and the script texts are static, so every form and handler in the process reads
 * and writes the same values. The form also answers the updater interface and builds a machine
 * identifier from BIOS and network data.
 */
using BootWhats.Forms.Campanha;
using BootWhats.Forms.Configuracao;
using BootWhats.Forms.Configuracao.API;
using BootWhats.Forms.Configuracao.Bot;
using BootWhats.Forms.Configuracao.ContaDeEmail;
using BootWhats.Forms.Configuracao.ContaDoWhatsApp;
using BootWhats.Forms.Contatos;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Handlers;
using BootWhats.Handlers.ApiServico;
using BootWhats.Handlers.AtualizacaoServico;
using BootWhats.Handlers.CampanhaServico;
using BootWhats.Handlers.Extension.MasterFormExtension;
using BootWhats.Handlers.MensagemSolicitadaServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Handlers.ArquivosServicos;
using BootWhats.Handlers.ConfigurcacaoServico;
using BootWhats.Forms.WaitWindowLoading;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;


namespace BootWhats
{
    public partial class MasterForm : Form, ISharpUpdatable
    {
        /// <summary>
        /// Panel-open flags for the five account screens. A button handler sets its flag to true
        /// when it finds a form with the matching Name among Application.OpenForms. Being static,
        /// they are shared by every MasterForm instance.
        /// </summary>
        public static bool FormAberto01, FormAberto02, FormAberto03, FormAberto04, FormAberto05;
        /// <summary>
        /// Set true on MouseHover and false on MouseLeave of the campaign grid. MotorTimer_Elapsed
        /// skips reloading the grid while it is true, so rows don't change under the user's
        /// pointer.
        /// </summary>
        public bool MouseSobreDataGridAndamentoCampanhas=false;
        public bool LicencaVencida = false;

        /// <summary>
        /// Drives the periodic refresh of the labels and the campaign grid. Its handler stops it on
        /// entry and starts it on exit, so a slow refresh can't overlap the next tick.
        /// </summary>
        public static System.Timers.Timer MotorTimer { get; set; }
        /// <summary>
        /// Drives the intake of API-requested messages. Like MotorTimer, its handler stops it first
        /// and restarts it last, so only one batch is in progress at a time.
        /// </summary>
        public static System.Timers.Timer ProcessarCampanhaTimer { get; set; }

        public MasterForm()
        {
            InitializeComponent();
            MotorTimer = new System.Timers.Timer(3000);
            MotorTimer.Elapsed += MotorTimer_Elapsed;
            ProcessarCampanhaTimer = new System.Timers.Timer(10000);
            ProcessarCampanhaTimer.Elapsed += ProcessarCampanhaTimer_Elapsed;
            this.SetarValoresIniciaisComponentes();
            ArquivosServicos.SeDiretorioExiste();
            ArquivosServicos.SeKeyExiste();
            if (!System.IO.File.Exists(CaminhoLocal.Mapear("C:\\EvnoVex\\BootWhats\\conf.txt")))
                ConfigurcacaoServico.CriarArquivoDeConfiguracaoLocal();
            else
                ConfigurcacaoServico.VerificarAtualizacaoArquivoDeConfiguracaoLocal();
            ConfigurcacaoServico.LerConfiguracaoAdicional();
            this.VerificarAtualizacao();
            this.Load += MasterForm_Load;
        }

        /// <summary>
        /// The start: the wait window runs the start extensions (database, licence, scripts,
        /// settings). When they close this form the start stops there.
        /// </summary>
        private void MasterForm_Load(object sender, EventArgs e)
        {
            WaitWindow.Show(this.ProcessoDeInicializacao, "Iniciando...");
            if (_fechando)
            {
                Close();
                return;
            }
            this.VerificarLicenca();
            WaitWindow.Show(this.ProcessoDeCarregarSistema, "Carregando...");
            this.InserirHistoricoDeInicializacaoDoSistema();
            _ = Handlers.PushService.PushService.StartConnection();
            CarregarAndamentoDasCampanhasPainelInicial();
            MotorTimer.Start();
            ProcessarCampanhaTimer.Start();
            Handlers.WebServiceServico.WebServiceServico.AplicarConfiguracao();
        }

        /// <summary>
        /// Set when the start worker asks this form to close. Under Mono a close request that
        /// arrives while the wait window is modal is dropped, so Load closes the form itself.
        /// </summary>
        private bool _fechando;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0010) // WM_CLOSE
                _fechando = true;
            base.WndProc(ref m);
        }

        #region EVENTOS
        /// <summary>
        /// One intake cycle, in this order: fetch the requested messages, hand them to
        /// MensagemSolicitadaServico, delete them from the API source, then load requested messages
        /// for each connected account. Only accounts 01 and 02 are checked here.
        /// </summary>
        private void ProcessarCampanhaTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            MasterForm.ProcessarCampanhaTimer.Stop();
            try
            {

            var mensagemSolicitadas = ApiBootWhatsService.GetMensagemSolicitada();
            try
            {
                // Any exception from the handoff is swallowed, so the cycle still goes on to the
                // per-account loading. The batch is deleted only after the handoff succeeds, so a
                // failed batch is seen again on the next tick.
                MensagemSolicitadaServico.SolicitarMensagemApi(mensagemSolicitadas);
                ApiBootWhatsService.ApagarMensagens(mensagemSolicitadas);
            }
            catch (Exception)
            {

            }

            // An account counts as connected only when its treated number is neither null nor
            // empty. With no number, the account's extension loader is not called at all.
            if (MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado != null && MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado != "")
            {

                ProcessarCampanhaExtension.CarregarMensagensSolicitadaParaContaDoWhatsApp01(this);

            }
            if (MasterForm.ContaDoWhatsApp02.NumeroTelefoneConecatoTratado != null && MasterForm.ContaDoWhatsApp02.NumeroTelefoneConecatoTratado != "")
            {
                ProcessarCampanhaExtension.CarregarMensagensSolicitadaParaContaDoWhatsApp02(this);
            }
            }
            finally
            {
            MasterForm.ProcessarCampanhaTimer.Start();
            }
        }

        /// <summary>
        /// Refreshes the panel. For account 01 it writes the treated number and a status line. For
        /// example, Status "X", 12 sent and a limit of 200 produce "X Enviados 12 de 200". It then
        /// reloads the campaign grid unless the pointer is over it.
        /// </summary>
        private void MotorTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            MasterForm.MotorTimer.Stop();

            // Unlike the intake handler, this test is only for null, so an empty number still
            // updates the labels.
            if (MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado != null)
            {
                ExtendLabelMarterForm.PreencherLabelTelefoneConectado(this);
                ExtendLabelMarterForm.PreencherLabelStatus(this, Handlers.Enum.EContasDoWhatsApp.ContasDoWhatsApp01, string.Format("{0} Enviados {1} de {2}", MasterForm.ContaDoWhatsApp01.Status, MasterForm.ContaDoWhatsApp01.QuantidadeEnviadaNoDia, MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia));
            }



            if (this.MouseSobreDataGridAndamentoCampanhas == false)
                CarregarAndamentoDasCampanhasPainelInicial();
            MasterForm.MotorTimer.Start();
        }

        /// <summary>
        /// Looks for an open form named "ContaWhatsApp01". If none is found, it creates and shows a
        /// new ContaWhatsApp01; otherwise it calls the static ContaWhatsApp01.Maximinizar instead.
        /// The decision rests on the static FormAberto01 flag.
        /// </summary>
        private void buttonAbrirWhatsApp01_Click(object sender, EventArgs e)
        {
            FormCollection formColl = Application.OpenForms;
            foreach (System.Windows.Forms.Form f in formColl)
            {
                if (f.Name == "ContaWhatsApp01")
                {
                    FormAberto01 = true;
                }
            }


            if (!FormAberto01)
            {
                ContaWhatsApp01 contaWhatsApp01 = new ContaWhatsApp01();
                contaWhatsApp01.Show();
            }
            else
            {
                ContaWhatsApp01.Maximinizar();
            }
        }

        /// <summary>
        /// Runs the same open-form scan for "ContaWhatsApp02" and sets FormAberto02 when that form
        /// is found.
        /// </summary>
        private void buttonAbrirWhatsApp02_Click(object sender, EventArgs e)
        {
            FormCollection formColl = Application.OpenForms;
            foreach (System.Windows.Forms.Form f in formColl)
            {
                if (f.Name == "ContaWhatsApp02")
                {
                    FormAberto02 = true;
                }
            }
            if (!FormAberto02)
            {

            }
            else
            {

            }
        }

        /// <summary>
        /// Runs the same open-form scan for "ContaWhatsApp03" and sets FormAberto03 when that form
        /// is found.
        /// </summary>
        private void buttonAbrirWhatsApp03_Click(object sender, EventArgs e)
        {
            FormCollection formColl = Application.OpenForms;
            foreach (System.Windows.Forms.Form f in formColl)
            {
                if (f.Name == "ContaWhatsApp03")
                {
                    FormAberto03 = true;
                }
            }

        }

        #endregion

        #region METODOS




        #endregion

        /// <summary>
        /// Stops the refresh timer before the form goes away, so its handler stops writing to this
        /// form's labels and grid.
        /// </summary>
        private void MasterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MasterForm.MotorTimer.Stop();
        }

        private void configuraçãoGeralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfiguracaobasicaEditarForm f = new ConfiguracaobasicaEditarForm();
            f.Show();
        }

        private void campanhaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CriarCampanhaForm criarCampanhaForm = new CriarCampanhaForm();
            criarCampanhaForm.Show();
        }

        private void listarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListarContatosForm listarContatosForm = new ListarContatosForm();
            listarContatosForm.Show();
        }



        /// <summary>
        /// Only stops MotorTimer. The labels and the grid stay frozen until something calls Start
        /// on it again.
        /// </summary>
        private void importaContatosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MasterForm.MotorTimer.Stop();
        }

        private void contasDoWhatsAppToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ListarContasDoWhatsAppForm listarContasDoWhatsAppForm = new ListarContasDoWhatsAppForm();
            listarContasDoWhatsAppForm.Show();
        }

        private void contasDoGoogleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListarContasDeEmailDoGoogleForm listarContasDeEmailDoGoogleForm = new ListarContasDeEmailDoGoogleForm();
            listarContasDeEmailDoGoogleForm.Show();
        }

        private void listarCampanhasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListarCampanhasForm listarCampanhasForm = new ListarCampanhasForm();
            listarCampanhasForm.Show();
        }

        /// <summary>
        /// MouseHover fires only after the pointer has rested on the grid for a while. Brief passes
        /// over the grid therefore don't pause the refresh.
        /// </summary>
        private void dataGridViewCampanhas_MouseHover(object sender, EventArgs e)
        {
            MouseSobreDataGridAndamentoCampanhas = true;
        }

        private void dataGridViewCampanhas_MouseLeave(object sender, EventArgs e)
        {
            MouseSobreDataGridAndamentoCampanhas = false;
        }

        /// <summary>
        /// Hides the normal selection look by giving selected cells the default colours and
        /// clearing row 0's selection. It then paints yellow every row whose first cell's text
        /// contains "Pausado". WinForms raises CellFormatting once per cell being painted, so this
        /// whole scan repeats for each cell. A row whose first cell reads "Campanha A - Pausado"
        /// ends up yellow; other rows keep whatever BackColor they already had.
        /// </summary>
        private void dataGridViewCampanhas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dataGridViewCampanhas.DefaultCellStyle.SelectionBackColor = dataGridViewCampanhas.DefaultCellStyle.BackColor;
            dataGridViewCampanhas.DefaultCellStyle.SelectionForeColor = dataGridViewCampanhas.DefaultCellStyle.ForeColor;
            if (dataGridViewCampanhas.Rows[0].Selected) dataGridViewCampanhas.Rows[0].Selected = false;
            foreach (DataGridViewRow row in dataGridViewCampanhas.Rows)
            {

                if (row.Cells[0].Value.ToString().Contains("Pausado"))
                {
                    row.DefaultCellStyle.BackColor = Color.Yellow;
                }
                else
                {

                }
            }
        }
        /// <summary>
        /// Public so that code outside this class can trigger a reload. It fetches the grid rows
        /// from CampanhaServico and passes them, with this form, to
        /// CampanhaExtend.CarregeAndamentoDasCampanhas, which fills dataGridViewCampanhas.
        /// MotorTimer calls it on each tick unless the pointer is over the grid.
        /// </summary>
        public void CarregarAndamentoDasCampanhasPainelInicial()
        {
            List<BootWhats.Classes.Model.CampanhaGridModel> campanhaGridModel =  CampanhaServico.PopularGridCampanhaTelaPrincipal();

            CampanhaExtend.CarregeAndamentoDasCampanhas(this, campanhaGridModel);
        }



        #region METODOS IMPLEMENTADO DA INTERFACE
        /// <summary>
        /// The ISharpUpdatable members that follow identify the application to the updater. Name
        /// and ID return the same constant, the assembly is the one currently executing, the icon
        /// is this form's Icon, and Context is this form.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return "BootWhats";
            }
        }

        public string ApplicationID
        {
            get
            {
                return "BootWhats";
            }
        }

        public System.Reflection.Assembly ApplicationAssembly
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly();
            }
        }

        public Icon ApplicationIcon
        {
            get
            {
                return this.Icon;
            }
        }

        /// <summary>
        /// A new Uri is built on every read. The address is a fixed constant, so changing where
        /// update data is fetched means editing this getter.
        /// </summary>
        public Uri UpdateXmlLocation
        {
            get
            {
                return new Uri("https://updates.example/repositorio/bootwhats/motordeenvio/update.xml");
            }
        }

        public Form Context
        {
            get { return this; }
        }

        #endregion

        private void informaçõesDoSistemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SobreOSistemaForm sobreOSistemaForm = new SobreOSistemaForm();
            sobreOSistemaForm.Show();
        }

        /// <summary>
        /// Runs after the form has closed and records the end of the session through
        /// HistoricoDeUtilizacaoDoSistemaExtension, passing this form.
        /// </summary>
        private void MasterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            HistoricoDeUtilizacaoDoSistemaExtension.InserirFinalizacaoDoSistema(this);
        }

        private void aPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApiForm apiForm = new ApiForm();
            apiForm.Show();
        }

        private void botToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfiguracaoDoBotForm configuracaoDoBotForm = new ConfiguracaoDoBotForm();
            configuracaoDoBotForm.Show();
        }

        /// <summary>
        /// Builds a query for a local web page and opens it with Process.Start. On .NET Framework,
        /// a URL passed this way opens in the default browser. The license GUID is split on '-',
        /// which gives five groups in the default GUID text form. Each group is encrypted in turn
        /// until a result holds neither '+' nor '/', both of which change meaning inside a query
        /// string. The index of that group is sent as level.
        /// </summary>
        private void boot7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string licencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId.ToString();
            string chaveCriptografada = "";
            int nivel = 0;
            string[] partes = licencaId.Split('-');
            // Example: if group 0's result contains '/' and group 1's does not, the loop stops
            // with nivel 1 and key 1's result. If no group qualifies, nivel stays 0 but
            // chaveCriptografada keeps the result for the last group.
            for (int i = 0; i < partes.Length; i++)
            {
                chaveCriptografada = Criptografia.Criptografa(partes[i]);
                if (!chaveCriptografada.Contains("+") && !chaveCriptografada.Contains("/"))
                {
                    nivel = i;
                    break;
                }
            }
            // Sends the full license id as key, the chosen index as level, and the chosen
            // encrypted group as pwd. Only pwd goes through Util.EncodeCaracteresUrl.
            ProcessStartInfo processStartInfo = new ProcessStartInfo(string.Format("http://localhost:61580/login/apikey?key={0}&level={1}&pwd={2}", licencaId, nivel, Util.EncodeCaracteresUrl(chaveCriptografada)));
            Process.Start(processStartInfo);
        }

        #region SERIAL
        /// <summary>
        /// Builds a machine identifier from WMI data. Both lookups return an empty string on
        /// failure instead of throwing, so ComputeMachineId always gets two strings.
        /// </summary>
        public static class MachineIdentity
        {
            /// <summary>
            /// Reads SerialNumber from the first Win32_BIOS instance WMI returns. It returns ""
            /// when there is no instance, when the property is null, or when the query throws.
            /// </summary>
            public static string GetBiosSerial()
            {
                try
                {
                    var q = new ManagementObjectSearcher("select SerialNumber from Win32_BIOS");
                    var s = q.Get().Cast<ManagementObject>().FirstOrDefault()?["SerialNumber"]?.ToString() ?? "";
                    return s;
                }
                catch { return ""; }
            }

            /// <summary>
            /// Takes the first Win32_NetworkAdapter with a non-null MAC and AdapterTypeId 0, in the
            /// order WMI returns them. Adding or removing adapters can therefore change which MAC
            /// is picked. It returns "" on no match or any exception.
            /// </summary>
            public static string GetMacAddress()
            {
                try
                {
                    var q = new ManagementObjectSearcher("select MACAddress from Win32_NetworkAdapter where MACAddress is not null and AdapterTypeId=0");
                    var mac = q.Get().Cast<ManagementObject>().FirstOrDefault()?.Properties["MACAddress"]?.Value?.ToString() ?? "";
                    return mac;
                }
                catch { return ""; }
            }

            /// <summary>
            /// Drops blank parts, trims and uppercases the rest, joins them with '|' and hashes the
            /// result. Example: BIOS " ab12 " and MAC "0a:1b" give "AB12|0A:1B". With only a MAC,
            /// the input is just that MAC with no separator. With neither, the input is the empty
            /// string.
            /// </summary>
            public static string ComputeMachineId()
            {
                var seeds = new[] { GetBiosSerial(), GetMacAddress() }
                            .Where(s => !string.IsNullOrWhiteSpace(s))
                            .Select(s => s.Trim().ToUpperInvariant());
                var raw = string.Join("|", seeds);
                return ComputeSha256(raw);
            }

            /// <summary>
            /// Delegates to Criptografia.Criptografa, the same routine boot7ToolStripMenuItem_Click
            /// applies to the license groups.
            /// </summary>
            public static string ComputeSha256(string text)
            {
                return BootWhats.Handlers.Uteis.Criptografia.Criptografa(text);
            }
        }
        #endregion  
        #region BaseDeDadosDoSistema
        /// <summary>
        /// A process-wide contact cache. It starts as null, so readers must handle the case where
        /// it has not been filled yet.
        /// </summary>
        public static class BaseDeDadosDoSistema
        {
            public static List<Contato> ContatosCadastrados = null;

        }
        #endregion

        #region CONTADOWHATSAPP
        /// <summary>
        /// Static state for account 01, shared by the timers, the extensions and the account's own
        /// screen. NumeroTelefoneConecatoTratado is what both timers test to decide whether the
        /// account is connected. Only this class has PrimeiroCiclo, and accounts 03 to 05 use
        /// ContagemDeEnvio where 01 and 02 use ContagemDeEnvioNoClico. Code copied from one account
        /// to another must match each class's own field names.
        /// </summary>
        public static class ContaDoWhatsApp01
        {
            public static int QuantidaDeClicosEntrePausalonga;
            public static int PausaEmSegundosEntreEnvioNoCiclo;
            public static int ContagemDeEnvioNoClico;
            public static int ContagemPausaEntreEnvio;
            public static bool SeNumeroEhWhatsApp;
            public static int ProgressoCarregamento;
            public static bool CarregouHtml;
            public static bool QrCodeNaTela;
            public static bool Desconectado;
            public static bool ProntoParaChat;
            public static bool TelefoneDesconectadoDaInternet;
            public static bool NumeroNaoEhWhatsApp;
            public static string NumeroTelefoneConecato = null;
            public static string NumeroTelefoneConecatoTratado = null;
            public static string Status;
            public static bool EnvioParado;
            public static bool FecharPainel;
            public static bool ReiniciarEnviosQuandoReConectar;
            /// <summary>
            /// QuantidadeEnviadaNoDia and LimiteDeEnvioPorDia are the two numbers MotorTimer shows
            /// as "Enviados X de Y".
            /// </summary>
            public static int QuantidadeEnviadaNoDia = 0;
            public static int LimiteDeEnvioPorDia;
            public static string IdSerializedDoBot;
            public static bool VerificarCadastroDosContatos;
            public static bool PrimeiroCiclo = false;
            /// <summary>
            /// Both lists start as null, like any static reference field, until other code assigns
            /// them.
            /// </summary>
            public static List<MensagemSolicitada> MensagemSolicitadas;
            public static List<MensagemProcessada> MensagemProcessadas;
        }
        /// <summary>
        /// Account 02 mirrors account 01, except that it has no PrimeiroCiclo. The intake timer
        /// reads its treated number to decide whether to load requested messages for it.
        /// </summary>
        public static class ContaDoWhatsApp02
        {
            public static int QuantidaDeClicosEntrePausalonga;
            public static int PausaEmSegundosEntreEnvioNoCiclo;
            public static int ContagemDeEnvioNoClico;
            public static int ContagemPausaEntreEnvio;
            public static bool SeNumeroEhWhatsApp;
            public static int ProgressoCarregamento;
            public static bool CarregouHtml;
            public static bool QrCodeNaTela;
            public static bool Desconectado;
            public static bool ProntoParaChat;
            public static bool TelefoneDesconectadoDaInternet;
            public static bool NumeroNaoEhWhatsApp;
            public static string NumeroTelefoneConecato = null;
            public static string NumeroTelefoneConecatoTratado = null;
            public static string Status;
            public static bool EnvioParado;
            public static bool FecharPainel;
            public static bool ReiniciarEnviosQuandoReConectar;
            public static int QuantidadeEnviadaNoDia = 0;
            public static int LimiteDeEnvioPorDia;
            public static string IdSerializedDoBot;
            public static bool VerificarCadastroDosContatos;
            public static List<MensagemSolicitada> MensagemSolicitadas;
            public static List<MensagemProcessada> MensagemProcessadas;
        }
        /// <summary>
        /// Accounts 03 to 05 carry neither IdSerializedDoBot nor VerificarCadastroDosContatos. No
        /// handler shown here reads their state.
        /// </summary>
        public static class ContaDoWhatsApp03
        {
            public static int QuantidaDeClicosEntrePausalonga;
            public static int PausaEmSegundosEntreEnvioNoCiclo;
            public static int ContagemDeEnvio;
            public static int ContagemPausaEntreEnvio;
            public static bool SeNumeroEhWhatsApp;
            public static int ProgressoCarregamento;
            public static bool CarregouHtml;
            public static bool QrCodeNaTela;
            public static bool Desconectado;
            public static bool ProntoParaChat;
            public static bool TelefoneDesconectadoDaInternet;
            public static bool NumeroNaoEhWhatsApp;
            public static string NumeroTelefoneConecato = null;
            public static string NumeroTelefoneConecatoTratado = null;
            public static string Status;
            public static bool EnvioParado;
            public static bool FecharPainel;
            public static bool ReiniciarEnviosQuandoReConectar;
            public static int QuantidadeEnviadaNoDia = 0;
            public static int LimiteDeEnvioPorDia;
            public static List<MensagemSolicitada> MensagemSolicitadas;
            public static List<MensagemProcessada> MensagemProcessadas;
        }
        public static class ContaDoWhatsApp04
        {
            public static int QuantidaDeClicosEntrePausalonga;
            public static int PausaEmSegundosEntreEnvioNoCiclo;
            public static int ContagemDeEnvio;
            public static int ContagemPausaEntreEnvio;
            public static bool SeNumeroEhWhatsApp;
            public static int ProgressoCarregamento;
            public static bool CarregouHtml;
            public static bool QrCodeNaTela;
            public static bool Desconectado;
            public static bool ProntoParaChat;
            public static bool TelefoneDesconectadoDaInternet;
            public static bool NumeroNaoEhWhatsApp;
            public static string NumeroTelefoneConecato = null;
            public static string NumeroTelefoneConecatoTratado = null;
            public static string Status;
            public static bool EnvioParado;
            public static bool FecharPainel;
            public static bool ReiniciarEnviosQuandoReConectar;
            public static int QuantidadeEnviadaNoDia = 0;
            public static int LimiteDeEnvioPorDia;
            public static List<MensagemSolicitada> MensagemSolicitadas;
            public static List<MensagemProcessada> MensagemProcessadas;
        }
        public static class ContaDoWhatsApp05
        {
            public static int QuantidaDeClicosEntrePausalonga;
            public static int PausaEmSegundosEntreEnvioNoCiclo;
            public static int ContagemDeEnvio;
            public static int ContagemPausaEntreEnvio;
            public static bool SeNumeroEhWhatsApp;
            public static int ProgressoCarregamento;
            public static bool CarregouHtml;
            public static bool QrCodeNaTela;
            public static bool Desconectado;
            public static bool ProntoParaChat;
            public static bool TelefoneDesconectadoDaInternet;
            public static bool NumeroNaoEhWhatsApp;
            public static string NumeroTelefoneConecato = null;
            public static string NumeroTelefoneConecatoTratado = null;
            public static string Status;
            public static bool EnvioParado;
            public static bool FecharPainel;
            public static bool ReiniciarEnviosQuandoReConectar;
            public static int QuantidadeEnviadaNoDia = 0;
            public static int LimiteDeEnvioPorDia;
            public static List<MensagemSolicitada> MensagemSolicitadas;
            public static List<MensagemProcessada> MensagemProcessadas;
        }
        #endregion

        #region INFORMACAODOSISTEMA

        /// <summary>
        /// Process-wide settings and identifiers. LicencaEmUsoId feeds the query built in
        /// boot7ToolStripMenuItem_Click.
        /// </summary>
        public static class InformacaoDoSistema
        {
            public static bool AtualizacaoNessaria;
            public static Guid EntidadeId;
            public static Guid LicencaEmUsoId;
            public static ConfiguracaoBasica Configuracao;
            public static BootWhats.Classes.Model.ConfiguracaoAdicional ConfiguracaoAdicional;
            public static bool ReiniciarSistema;
            public static bool BaseDeDadosCriada = false;

            /// <summary>
            /// Ids passed between screens through this static class, so the receiving screen reads
            /// what the opening screen stored just before.
            /// </summary>
            public static Guid ContaDeEmailDoGoogleIdParaVisualizar;

            public static Guid CampanhaParaEditarId;
            public static Guid CampanhaWebServiceId;

            public static string ApiUser;
            public static String ApiPassword;
            public static String IdentificadorDestino;
            public static String EnderecoDeMaquinaDaApi;




            /// <summary>
            /// Service hours for three day groups: Monday to Friday, Saturday and Sunday. Each
            /// group has an active flag, a start and an end, and a break start and end. Only the
            /// time part of these DateTime values is meaningful for a daily schedule.
            /// </summary>
            public static bool AtendimentoSegSexAtivo;
            public static DateTime AtendimentoSegSexHorarioInicio;
            public static DateTime AtendimentoSegSexHorarioFim;
            public static DateTime AtendimentoSegSexIntervaInicio;
            public static DateTime AtendimentoSegSexIntervaFim;
            public static bool AtendimentoSabAtivo;
            public static DateTime AtendimentoSabHorarioInicio;
            public static DateTime AtendimentoSabHorarioFim;
            public static DateTime AtendimentoSabIntervaInicio;
            public static DateTime AtendimentoSabIntervaFim;
            public static bool AtendimentoDomAtivo;
            public static DateTime AtendimentoDomHorarioInicio;
            public static DateTime AtendimentoDomHorarioFim;
            public static DateTime AtendimentoDomIntervaInicio;
            public static DateTime AtendimentoDomIntervaFim;

        }
        #endregion

        #region INFORMACAODOCHATBout

        /// <summary>
        /// Texts and menu options the chatbot uses. They are static, so a change made on one screen
        /// is seen by all.
        /// </summary>
        public static class InformacoeDoChatBot
        {
            public static string MensagemDeBoasVindas;
            public static string MensagemDeForaDeHorario;
            public static List<OpcaoDeEscolhaDoChat> OpcaoDeEscolhaDoChat;

        }
        #endregion

        #region ScriptDoGoogle
        public static class ScriptDoGoogle
        {
            public static string ClientSecret;
        }
        #endregion


        #region ScriptDoWhatsApp

        /// <summary>
        /// Script texts for the WhatsApp session, kept as static strings. They are null until other
        /// code loads them, so each caller must wait for or check the load before using one.
        /// </summary>
        public static class ScriptDoWhatsApp
        {
            public static string EnviarNoChatScript;
            public static string InjectionJSV6 = null;
            public static string InjectionJS2 = null;
            public static string InjectionJS3 = null;
            public static string InjectionJS4 = null;
            public static string EnviarArquivo = null;
            public static string ClicarEnviar = null;
            public static string MensagensDeUmChat = null;
            public static string SeEhNumeroDoWA = null;
            public static string ConversasDeUmChat = null;
            public static string EnviarLocalizacao = null;
            public static string EnviarTextoImagem = null;
            public static string EnviarTextoScript = null;
            public static string hml_EnviarTextoScript = null;
            public static string EnviarTextoDocumento = null;
            public static string EnviarYoutube = null;
            public static string InjectionJS = null;
            public static string ListarNovosChats = null;
            public static string ListarTodosChats = null;
            public static string ListarTodosContatos = null;
            public static string ListarTodosGrupos = null;
            public static string ListarTodasEtiquetas = null;
            public static string MeusDados = null;
            public static string SeEstaConectado = null;
            public static string DadosCompletoDoContatoPeloId = null;
            public static string DadosResumidoDoContatoPeloId = null;
            public static string EnviarContato = null;
            public static string VerificarSeProntoParaChat = null;
            public static string VerificarSeProntoParaChatAuternativo = null;
            public static string VerificarConectouEmOutoLocal = null;
            public static string MensagensNaoLidas = null;
            public static string SendButtons2 = null;
            public static string AddParticipant = null;
            public static string RemoveParticipant = null;
            public static string CreateGroup = null;
            public static string ListarParticipantesDoGrupo = null;
            public static string IniciarChat = null;





        }

        #endregion




    }
}
