/*
 * Runs one messaging account in a form that drives the embedded web client through injected page
 * scripts and three System.Timers timers that share state in MasterForm.ContaDoWhatsApp01. The
 * constructor starts only the verification timer, and the monitor and send timers run later, each
 * stopping itself while it works and restarting afterwards so that its ticks never overlap. The
 * static listing methods read page data in two steps. The first script runs an async function that
 * stores a result in a page global, and after a fixed sleep a second script returns that global as
 * a JSON string. That string is decoded twice and mapped to model lists. Chat ids not yet in the
 * repository are saved with their messages, and disconnecting clears the session folder and
 * relaunches the executable.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using BootWhats.Classes;
using BootWhats.Classes.Model;
using BootWhats.Classes.Model.WhatsApp;
using BootWhats.Handlers;
using BootWhats.Handlers.BotServico.WaMensagemServico;
using BootWhats.Handlers.ContabilidadeDeEnvioServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Handlers.WhatsAppServico;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Policy;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using System.Windows.Threading;
using BootWhats.DB.Repository;
using BootWhats.Forms.WaitWindowLoading;
using Timer = System.Timers.Timer;

namespace BootWhats.Forms.ContasDoWhatsApp.Conta01
{
    [ExcludeFromCodeCoverage]
    public partial class ContaWhatsApp01 : Form
    {
        /// <summary>
        /// Public flag that no code in this class reads or sets.
        /// </summary>
        public bool InjectionJsAplicado;
        /// <summary>
        /// Static handle to this form's WebView2, assigned in the constructor, which every static
        /// listing method uses. Those methods therefore work only after a form has been
        /// constructed, and the most recently constructed form replaces any earlier handle.
        /// </summary>
        public static Microsoft.Web.WebView2.WinForms.WebView2 browser;
        /// <summary>
        /// Static so that the static Maximinizar can set it without touching the form. The monitor
        /// and send ticks read it and restore the window.
        /// </summary>
        private static bool _maximizarAction;
        private bool _carregouTodosChats;
        /// <summary>
        /// Ensures the monitor tick starts automatic sending at most once per form instance.
        /// </summary>
        private bool _iniciouEnviosAutomaticos = false;
        /// <summary>
        /// Set when the panel starts closing. A tick still running then does not start the static
        /// timers again, which after a reopen are the new panel's, and a later tick of this panel
        /// (its timer started again by work still pending) stops its own timer and does nothing.
        /// </summary>
        private bool _fechando;
        /// <summary>
        /// The timers are static, so constructing another form replaces them for every caller of
        /// the stop and start helpers.
        /// </summary>
        public static Timer VerificacoesIniciasTimer { get; set; }
        public static Timer MonitorTimer { get; set; }
        public static Timer MotorDeEnvioTimer { get; set; }
        /// <summary>
        /// Order matters here: InitializeWebView2 is async void, so the constructor resumes at its
        /// first await. The timers are created stopped, and only the verification timer starts, as
        /// the last step.
        /// </summary>
        public ContaWhatsApp01()
        {
            InitializeComponent();
            InitializeWebView2();
            browser = webView21;

            buttonParar.Text = "Parar envio";
            buttonParar.ForeColor = Color.White;
            buttonParar.BackColor = Color.Red;

            buttonPararIniciar.Enabled = false;

            LblStatus("");

            labelMeuNumeroTelefonico.Text = "Carregando...";

            // Fills the status labels through the form's own extension method before any timer
            // runs.
            this.SetarValoreIniciasDaInformacoes();

            // Resets the per-cycle counters in the shared account state. The number of send cycles
            // before a long pause is drawn at random from the configured setting.
            MasterForm.ContaDoWhatsApp01.PausaEmSegundosEntreEnvioNoCiclo = 0;
            MasterForm.ContaDoWhatsApp01.QuantidaDeClicosEntrePausalonga = Util.GetRandomNumber(MasterForm.InformacaoDoSistema.Configuracao.CiclosDeEnvioEntrePausaLonga);
            MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio = 0;
            MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico = 0;
            MasterForm.ContaDoWhatsApp01.PrimeiroCiclo = true;

            VerificacoesIniciasTimer = new Timer();
            VerificacoesIniciasTimer.Stop();
            // All three timers are System.Timers timers, so Elapsed runs on a thread-pool thread
            // and not on the UI thread.
            VerificacoesIniciasTimer.Interval = 2000;
            VerificacoesIniciasTimer.Elapsed += VerificacoesIniciasTimer_Elapsed;

            MonitorTimer = new Timer();
            MonitorTimer.Stop();
            MonitorTimer.Interval = 2000;
            MonitorTimer.Elapsed += MonitorTimer_Elapsed;

            MotorDeEnvioTimer = new Timer();
            MotorDeEnvioTimer.Stop();
            MotorDeEnvioTimer.Interval = 1000;
            MotorDeEnvioTimer.Elapsed += MotorDeEnvioTimer_Elapsed;

            // Any failure while enabling visual styles is ignored, so construction continues.
            try
            {
                Application.EnableVisualStyles();
            }
            catch (Exception)
            {
            }

            VerificacoesIniciasTimer.Start();

        }
        /// <summary>
        /// Returns every group with its participants filled in, or an empty list when the page call
        /// or parsing fails. Each group triggers a separate participant query, so the total time
        /// grows with the number of groups, at about 300 ms or more per group.
        /// </summary>
        public static List<GruposDoWa> ListarGruposEParticipantes()
        {
            var json = "";
            try
            {
                //listar grupos variavel global grupos
                var jsAsyncaux = $@"
                        if (typeof grupos === 'undefined') {{
                            let grupos = '';
                        }}
                        (async function() {{
                            grupos = await WPP.group.getAllGroups();
                            console.log('grupos', JSON.stringify(grupos));
                        }})();";
                // This call is not awaited. The async function only starts here, and the fixed
                // two-second sleep that follows is the time the page has to store grupos.
                browser.CoreWebView2.ExecuteScriptWithResultAsync(jsAsyncaux);

                Thread.Sleep(2000);

                var lasPessoasJs = @"
                        function getGrupos() {
                            console.log(JSON.stringify(grupos));
                            return JSON.stringify(grupos);
                        }
                        getGrupos();";

                // JSON.stringify returns a string, and ExecuteScriptAsync JSON-encodes that string
                // again. The result therefore looks like "[{\"id\":...}]" and needs two
                // deserialisation passes.
                var execScriptTask = browser.CoreWebView2.ExecuteScriptAsync(lasPessoasJs);
                Thread.Sleep(2000);
                // WaitTaskCompleted blocks this thread until the script task completes, so Result
                // below does not block again.
                WaitTaskCompleted(execScriptTask);

                json = execScriptTask.Result;
            }
            catch (Exception)
            {
            }
            Thread.Sleep(1000);
            var jsonPessoas = json.ToString();
            var gruposRetorno = new List<GruposDoWa>();

            try
            {
                // The first pass turns the quoted literal back into the raw JSON text, for example
                // "[{\"id\":\"x\"}]" becomes [{"id":"x"}]. The second pass maps that text to the
                // group list.
                var deserialize = JsonConvert.DeserializeObject<string>(jsonPessoas);

                var grupos = JsonConvert.DeserializeObject<List<GruposDoWa>>(deserialize);
                // FindAll drops null entries. If the list itself is null, the exception is caught
                // below and an empty list is returned.
                gruposRetorno = grupos.FindAll(x => x != null);

                foreach (var item in gruposRetorno)
                {
                    if (item != null)
                    {
                        // Makes sure the participant list exists, so participants that
                        // getAllGroups already returned are kept and the separately fetched ones
                        // are appended.
                        if (item.groupMetadata == null)
                            item.groupMetadata = new groupMetadata();

                        if (item.groupMetadata.participants == null)
                            item.groupMetadata.participants = new List<BootWhats.Classes.Model.participants>();

                        // This call is synchronous despite its name. If it returns null, AddRange
                        // throws and the catch ends the loop, but groups already processed keep
                        // their participants.
                        var participantes = ListarTodasPartcipantesAsync(item.id);
                        item.groupMetadata.participants.AddRange(participantes);
                    }
                }

            }
            catch (Exception)
            {
            }
            return gruposRetorno;
        }
        /// <summary>
        /// Runs the stored label script once and retries once more if the page answers with the
        /// literal "null". Unlike the group listing, parse errors below are not caught and reach
        /// the caller.
        /// </summary>
        public static List<LabelWA> ListarTodasEtiquetas()
        {
            var json = "";
            try
            {
                var jsAsync = MasterForm.ScriptDoWhatsApp.ListarTodasEtiquetas;
                var execScriptTask = browser.ExecuteScriptAsync(jsAsync);
                Thread.Sleep(1000);
                WaitTaskCompleted(execScriptTask);

                if (execScriptTask.Result == "null")
                {
                    execScriptTask = browser.ExecuteScriptAsync(jsAsync);
                    Thread.Sleep(1000);
                    WaitTaskCompleted(execScriptTask);
                }

                json = execScriptTask.Result;
            }
            catch (Exception)
            {
            }
            Thread.Sleep(1000);
            var jsonPessoas = json.ToString();

            var deserialize = JsonConvert.DeserializeObject<string>(jsonPessoas);

            var pessoas = JsonConvert.DeserializeObject<List<LabelWA>>(deserialize);
            var pessoasRetorno = pessoas;
            return pessoasRetorno;
        }
        /// <summary>
        /// Returns a new empty DadosDoContatoDoWA when the id is unknown, the page returns null or
        /// anything throws.
        /// </summary>
        public static DadosDoContatoDoWA DadosDoContatoResumido(string? id)
        {
            var contacts = new DadosDoContatoDoWA();
            try
            {
                #region Pegar dados de um contato
                // Encodes the id as a single-quoted JavaScript literal, so a quote inside it is
                // escaped: abc'd becomes 'abc\'d'. A null id becomes ''.
                var idJs = JsonConvert.ToString(id ?? string.Empty, '\'');
                var jsAsyncaux = $@"
                        if (typeof grupos === 'undefined') {{
                            let contacts = '';
                        }}
                        (async function() {{
                            contacts = await await WPP.contact.get({idJs});;
                            console.log('contacts', JSON.stringify(contacts));
                        }})();";
                // As in the group listing, the async function writes the page global contacts. The
                // unawaited call plus a two-second sleep is the only wait before the global is
                // read.
                browser.CoreWebView2.ExecuteScriptWithResultAsync(jsAsyncaux);
                Thread.Sleep(2000);

                var lasPessoasJs = @"
                        function getContacts() {
                            console.log(JSON.stringify(contacts));
                            return JSON.stringify(contacts);
                        }
                        getContacts();";

                var execScriptTask = browser.CoreWebView2.ExecuteScriptAsync(lasPessoasJs);
                Thread.Sleep(2000);
                WaitTaskCompleted(execScriptTask);
                #endregion

                var resultado = execScriptTask.Result.ToString();
                var deserialize = JsonConvert.DeserializeObject<string>(resultado);
                // A JSON null result decodes to null here, and in that case the empty default
                // object is kept.
                if (deserialize != null)
                {
                    contacts = JsonConvert.DeserializeObject<DadosDoContatoDoWA>(deserialize);
                }
            }
            catch (Exception ex)
            {
            }

            return contacts;
        }
        /// <summary>
        /// Progress callback for the wait window. Each call only sleeps 50 ms.
        /// </summary>
        private static void processarlista(object? sender, WaitWindowEventArgs e)
        {
            // Simula um trabalho enquanto a barra de progresso anda
            Thread.Sleep(50);
        }
        /// <summary>
        /// Returns the participants of one group, or an empty list when the page returns null. The
        /// sleeps are much shorter than in the group listing because this method runs once per
        /// group; the page global is cleared before each query, so another group's list is never
        /// read.
        /// </summary>
        public static List<Classes.Model.participants> ListarTodasPartcipantesAsync(string? groupid)
        {
            var json = "";
            try
            {
                #region Pegar participantes do grupo
                // Same single-quote escaping as the contact lookup, so the group id cannot end the
                // JavaScript string early.
                var groupidJs = JsonConvert.ToString(groupid ?? string.Empty, '\'');
                var jsAsyncaux = $@"
                        if (typeof participants === 'undefined') {{
                            let participants = '';
                        }}
                        participants = undefined;
                        (async function() {{
                            participants = await WPP.group.getParticipants({groupidJs});
                            console.log('participants', JSON.stringify(participants));
                        }})();";
                browser.CoreWebView2.ExecuteScriptWithResultAsync(jsAsyncaux);

                Thread.Sleep(100);

                var lasPessoasJs = @"
                        function getParticipants() {
                            console.log(JSON.stringify(participants));
                            return JSON.stringify(participants);
                        }
                        getParticipants();";

                // Until the query has stored its result the global is undefined and the read gives
                // "null", so the read is repeated, for up to 2 s.
                for (int tentativa = 0; tentativa < 20 && (json == "" || json == "null"); tentativa++)
                {
                    var execScriptTask = browser.ExecuteScriptAsync(lasPessoasJs);
                    Thread.Sleep(100);
                    WaitTaskCompleted(execScriptTask);
                    json = execScriptTask.Result;
                }
                #endregion
            }
            catch (Exception)
            {
            }
            // A failure in the page call leaves json empty. The deserialisation below is outside
            // the try, so any resulting error propagates to the caller.
            Thread.Sleep(200);
            var jsonAux = json.ToString();
            var deserialize = JsonConvert.DeserializeObject<string>(jsonAux);
            if (deserialize == null)
                return new List<Classes.Model.participants>();

            var participants = JsonConvert.DeserializeObject<List<Classes.Model.participants>>(deserialize);

            return participants;


        }
        /// <summary>
        /// Spins until the task is completed, faulted or canceled. On each pass that finds it still
        /// running, it invokes an empty delegate on the current thread's dispatcher so that queued
        /// work can run before the next check.
        /// </summary>
        private static void WaitTaskCompleted(Task execScriptTask)
        {
            SpinWait.SpinUntil(
                   () =>
                   {
                       bool completed = execScriptTask.IsCompleted;
                       if (!completed)
                       {
                           Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
                           { }));
                       }
                       return completed;
                   });
        }
        /// <summary>
        /// Runs from the constructor as async void, so exceptions here are not observed by the
        /// caller. It first makes sure the cache folder exists and builds an environment with
        /// caching, sync and extensions turned off.
        /// </summary>
        private async void InitializeWebView2()
        {
            // Modo cachê
            string cachePath = CaminhoLocal.Mapear(@"C:/EvnoVex/BootWhats/Cookies/01");
            if (!Directory.Exists(cachePath)) Directory.CreateDirectory(cachePath);

            var webView2Options = new CoreWebView2EnvironmentOptions();
            webView2Options.AdditionalBrowserArguments =
                "--aggressive-cache-discard --disable-cache --disable-application-cache --disable-offline-load-stale-cache --disk-cache-size=0 --disable-background-networking --disable-default-apps --disable-extensions --disable-sync --disable-translate --hide-scrollbars --metrics-recording-only --mute-audio --no-first-run --safebrowsing-disable-auto-update ";

            var webView2Environment = CoreWebView2Environment.CreateAsync(null, cachePath, webView2Options).Result;

            // The control must have a CoreWebView2 before Source is set and before scripts can be
            // executed.
            await webView21.EnsureCoreWebView2Async(webView2Environment);
            webView21.Dock = DockStyle.Fill;
            webView21.Source = new Uri("https://web.whatsapp.com/");

            //////////////// quando ocorrer a injeção de script, o modoDevTool dispara a venda de debug automaticamente 
            string modoDevTool = System.Configuration.ConfigurationManager.AppSettings["modoDevTool"] ?? "false";
            if (Convert.ToBoolean(modoDevTool))
                webView21.CoreWebView2.OpenDevToolsWindow();

            #region Injetando script no whatsApp
            // Injects the helper library that defines the WPP object. Every later script here
            // depends on it, and the next call already uses WPP.conn.
            var result = await browser.CoreWebView2.ExecuteScriptAsync(MasterForm.ScriptDoWhatsApp.InjectionJSV6);

            string numeroInfo = "WPP.conn.changeEnviromentDevice();";
            var changeEnviromentDevice = await browser.CoreWebView2.ExecuteScriptAsync(numeroInfo);
            #endregion
        }
        private delegate void SetLabelCallback(string texto);
        private delegate void SetFormWindowStateCallback(FormWindowState texto);
        public static void Maximinizar()
        {
            _maximizarAction = true;
        }
        /// <summary>
        /// Stops itself on each tick and never restarts here. Whether another check follows is left
        /// to VerificacoesInicias.
        /// </summary>
        private void VerificacoesIniciasTimer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            if (_fechando)
            {
                (sender as Timer)?.Stop();
                return;
            }
            TimerVerificacoesInicias(BootWhats.Handlers.Enum.EtimerAcao.Stop);

            // When the shared state asks the panel to close, all three timers are stopped before
            // Close so that no tick runs against a closing form.
            if (MasterForm.ContaDoWhatsApp01.FecharPainel)
            {
                TimerVerificacoesInicias(BootWhats.Handlers.Enum.EtimerAcao.Stop);
                TimerMonitor(BootWhats.Handlers.Enum.EtimerAcao.Stop);
                MotorDeEnvioTimer.Stop();
                this.Close();
                return;
            }

            // Turns off the WinForms cross-thread check for the whole process, because
            // VerificacoesInicias touches controls from this timer thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.VerificacoesInicias(browser);
        }
        /// <summary>
        /// Stops, works and restarts, so there is always a two-second gap between the end of one
        /// pass and the next.
        /// </summary>
        private void MonitorTimer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            if (_fechando)
            {
                (sender as Timer)?.Stop();
                return;
            }
            MonitorTimer.Stop();

            if (MasterForm.ContaDoWhatsApp01.FecharPainel)
            {
                this.Close();
                return;
            }

            // Handles a restore request made through the static Maximinizar, then clears the flag
            // so that the window is restored only once per request.
            if (_maximizarAction)
            {
                Maximizar();
                _maximizarAction = false; ;
            }

            this.MonitorarConectividade(browser);

            VerificarMensagensDoBot();

            // Automatic sending is started once, on the first tick that finds sending marked as
            // stopped. If sending is already marked as running, the flag stays false and the check
            // repeats on every tick.
            if (!_iniciouEnviosAutomaticos)
            {
                if (MasterForm.ContaDoWhatsApp01.EnvioParado)
                {
                    IniciarEnvios();
                    _iniciouEnviosAutomaticos = true;
                }
            }

            if (_fechando) return;
            MonitorTimer.Start();
        }
        /// <summary>
        /// Runs from the monitor tick and from the send tick, so the bot answers whether or not
        /// sending runs. The chats' wait window is shown on the panel's thread: a dialog run on a
        /// pool thread leaves its synchronization context behind on that thread.
        /// </summary>
        private void VerificarMensagensDoBot()
        {
            if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.BotAtivado && !MasterForm.ContaDoWhatsApp01.Desconectado)
            {
                if (!_carregouTodosChats)
                {
                    _carregouTodosChats = true;
                    this.Invoke(new Action(() => WaitWindow.Show(CarregouTodosChats, "Carregando conversas")));
                }
                Handlers.BotServico.BotServico.VerificarSeHaNovaMensagemDoWa(browser);
            }
        }
        private void CarregouTodosChats(object? sender, WaitWindowEventArgs e)
        {
            e.Window.Message = "Carregando conversas";

            var idChats = WhatsAppServico.RetornarTodosIdSerializedDosChats(browser).Where(x => !x.Contains("@g.us")).ToList();

            e.Window.Message = $"Carregando total {idChats.Count} conversas";
            #region Vericar se existem idchat - IdSerializedDoChat não cadastrados e cadastra
            var idNaoCadastrados = IdSerializedDeChatsNaoCadastrados(idChats);
            var contador = 0;
            foreach (var idSerializedDoChat in idNaoCadastrados)
            {
                // The second assignment immediately replaces this text, so only the counter line
                // is shown.
                e.Window.Message = $"Carregando total {idNaoCadastrados.Count} de {idChats.Count} conversas não cadastradas";
                e.Window.Message = $"Atualizando {contador} de {idNaoCadastrados.Count}";

                // Each new chat gets a fresh Guid as its repository key before its messages are
                // stored.
                var chatId = Guid.NewGuid();
                SalvarChatDoWa(chatId, idSerializedDoChat);
                var mensagens = WhatsAppServico.RetornarTodasMensagensDeUmChat(browser, idSerializedDoChat);
                WaSalvarMensagemNoChatServico.Executar(mensagens, idSerializedDoChat, browser);
                contador++;
            }
            #endregion

            #region Verifica se todos os chats foram lidos hoje, se sim não faz a varredura, evita lentidão na inicialização do app
            // Skips the full rescan when it has already been done today. Without this check, every
            // start would read every chat's messages again.
            var confirmado = WaSeTodasMensagensDosChatsForamVerificadasHojeServico.Executar();

            if (!confirmado)
            {
                var contadorDeChats = 0;
                foreach (var idSerializedDoChat in idChats)
                {
                    var mensagens = WhatsAppServico.RetornarTodasMensagensDeUmChat(browser, idSerializedDoChat);
                    WaSalvarMensagemNoChatServico.Executar(mensagens, idSerializedDoChat, browser);
                    e.Window.Message = $"Atualizando {contadorDeChats} de {idChats.Count} - {idSerializedDoChat}";
                    contadorDeChats++;
                }
            }
            #endregion

            e.Window.Message = "Finalizando...";
        }
        /// <summary>
        /// Stores a new chat record for this license and bot in a neutral state: no menu choice,
        /// not in service, and last message time set to now.
        /// </summary>
        public void SalvarChatDoWa(Guid chadId, string idSerialized)
        {
            var ta = new WaChat()
            {
                Id = chadId,
                LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                IdSerializedDoBot = MasterForm.ContaDoWhatsApp01.IdSerializedDoBot,
                IdSerialized = idSerialized,
                DataDaUltimaMensagem = DateTime.Now,
                NivelOpcaoDaEscolhaFeita = 0,
                EmAtendimento = false,
                AtendiemntoPeloBot = false,
                AtendimentoPeloUsuario = false
            };
            WaChatRepository.Add(ta);
        }
        /// <summary>
        /// Returns the input ids that have no stored chat for the current license and bot, in input
        /// order. A duplicate input id is returned twice. The repository is fully loaded once per
        /// id, so the cost grows with both list sizes.
        /// </summary>
        private List<string> IdSerializedDeChatsNaoCadastrados(List<string> idSerializedDosChat)
        {
            var listaDeIdsRetorno = new List<string>();

            foreach (var idSerializedDoChat in idSerializedDosChat)
            {
                var idSerializeds = WaChatRepository.GetListAll()
                    .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
                    .Where(x => x.IdSerialized == idSerializedDoChat)
                    .Where(x => x.IdSerializedDoBot == MasterForm.ContaDoWhatsApp01.IdSerializedDoBot)
                    .ToList();

                if (idSerializeds.Count < 1)
                {
                    listaDeIdsRetorno.Add(idSerializedDoChat);
                }
            }

            return listaDeIdsRetorno;
        }
        /// <summary>
        /// Runs the script in the panel's browser on the browser's own thread, as WebView2 requires,
        /// so a caller on another thread (the local API) can wait on the task it returns.
        /// </summary>
        public static Task<CoreWebView2ExecuteScriptResult> ExecutarScriptNoNavegador(string script)
        {
            return (Task<CoreWebView2ExecuteScriptResult>)browser.Invoke(new Func<Task<CoreWebView2ExecuteScriptResult>>(() => browser.CoreWebView2.ExecuteScriptWithResultAsync(script)));
        }
        /// <summary>
        /// Downloads the whole response body into memory. The WebClient is disposed afterwards, and
        /// HTTP or network failures surface as exceptions to the caller.
        /// </summary>
        public static byte[] GetFileViaHttp(string url)
        {
            using (var client = new System.Net.WebClient())
            {
                return client.DownloadData(url);
            }
        }
        /// <summary>
        /// The send engine's one-second tick. It pauses both the monitor and itself while it works,
        /// so a slow send never overlaps another tick or a connectivity check. At the end it
        /// restarts the monitor, and itself unless sending was stopped meanwhile.
        /// </summary>
        private async void MotorDeEnvioTimer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            if (_fechando)
            {
                (sender as Timer)?.Stop();
                return;
            }
            try
            {
                MonitorTimer.Stop();
            }
            catch (Exception)
            {
            }
            try
            {
                MotorDeEnvioTimer.Stop();
            }
            catch (Exception)
            {
            }

            if (_maximizarAction)
            {
                Maximizar();
                _maximizarAction = false; ;
            }

            // Refreshes the Desconectado flag before deciding whether to send.
            this.MonitorarConectividade(browser);

            VerificarMensagensDoBot();

            if (!MasterForm.ContaDoWhatsApp01.Desconectado)
            {

                // A null queue skips sending entirely. An empty queue only logs that it is waiting
                // and refreshes the day's sent count for the connected number.
                if (MasterForm.ContaDoWhatsApp01.MensagemSolicitadas != null)
                {
                    if (MasterForm.ContaDoWhatsApp01.VerificarCadastroDosContatos && MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.CadastroAutomaticoContatoNoGoogle)
                    {
                        MasterForm.ContaDoWhatsApp01.VerificarCadastroDosContatos = false;
                        MasterForm.BaseDeDadosDoSistema.ContatosCadastrados = ContatoRepository.GetListAll("");
                        // The wait window runs its message loop on the panel's thread, not on this pool thread.
                        this.Invoke(new Action(() => WaitWindow.Show(this.CadastrarNoGoogle, "Cadastrando contatos...")));
                    }

                    if (MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Count < 1)
                    {
                        PopularListViewLog("Aguardando mensagens.");
                        MasterForm.ContaDoWhatsApp01.QuantidadeEnviadaNoDia = ContabilidadeDeEnvioServico.ContabilidadeDeEnvio(MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato);
                    }
                    else
                    {
                        MasterForm.ContaDoWhatsApp01.QuantidadeEnviadaNoDia = ContabilidadeDeEnvioServico.ContabilidadeDeEnvio(MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato);

                        // The count is recalculated on every tick before sending. With a limit of
                        // 200, a count of 200 stops sending and shows a message, while 199 still
                        // allows another send. The message box blocks this tick until it is
                        // dismissed.
                        if (MasterForm.ContaDoWhatsApp01.QuantidadeEnviadaNoDia >= MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia)
                        {
                            MasterForm.ContaDoWhatsApp01.EnvioParado = true;
                            PararEnvios();
                            MessageBox.Show("Limite diario de envio atigido.");
                        }
                        else
                        {
                            // After this await, the rest of the tick continues on a thread-pool
                            // thread, and the timers restart only when the send finishes.
                            await this.ProcessarEnvioAsync(browser);
                        }
                    }
                }
            }

            if (_fechando) return;
            if (!MasterForm.ContaDoWhatsApp01.EnvioParado)
                MotorDeEnvioTimer.Start();
            MonitorTimer.Start();
        }
        private void DefinirLabel(string texto)
        {
            labelStatus.Text = texto;
        }
        /// <summary>
        /// Can be called from any thread. From a timer thread, the label update is marshalled to
        /// the UI thread with Invoke, and errors such as a disposed form are ignored.
        /// </summary>
        public void LblStatus(string status)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetLabelCallback d = new SetLabelCallback(DefinirLabel);
                    this.Invoke(d, new object[] { status });
                }
                else
                {
                    labelStatus.Text = status;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Restores the window to Normal, marshalling to the UI thread when it is called from a
        /// timer.
        /// </summary>
        private void Maximizar()
        {
            if (this.InvokeRequired)
            {
                SetFormWindowStateCallback d = new SetFormWindowStateCallback(DefinirFormWindowState);
                this.Invoke(d, new object[] { FormWindowState.Normal });
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
        }
        private void DefinirFormWindowState(FormWindowState formWindowState)
        {
            this.WindowState = formWindowState;
        }
        /// <summary>
        /// Closing runs FechandoTela first, through the FormClosing handler, and FecharTela follows
        /// after the form has closed.
        /// </summary>
        private void ContaWhatsApp01_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.FecharTela();
        }
        private void ContaWhatsApp01_FormClosing(object sender, FormClosingEventArgs e)
        {
            _fechando = true;
            this.FechandoTela();
        }
        /// <summary>
        /// Records the message as the account's current status in the shared state before adding it
        /// to the on-screen log.
        /// </summary>
        public void PopularListViewLog(string log)
        {
            MasterForm.ContaDoWhatsApp01.Status = log;
            Extension.PopularLog(this, log);
        }
        /// <summary>
        /// Appends and scrolls to the newest entry. Once the count exceeds 80, the whole list is
        /// cleared, so adding the 81st line leaves the log empty.
        /// </summary>
        public void PopularListViewLogEnvio(string Log)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => PopularListViewLogEnvio(Log)));
                    return;
                }
                var item = new ListViewItem(new[] { Log });
                listViewEnvio.Items.Add(item);
                listViewEnvio.Items[listViewEnvio.Items.Count - 1].EnsureVisible();

                if (listViewEnvio.Items.Count > 80)
                {
                    listViewEnvio.Items.Clear();
                }
            }
            catch (Exception)
            {
            }
        }
        public void TimerVerificacoesInicias(Handlers.Enum.EtimerAcao acao)
        {
            switch (acao)
            {
                case Handlers.Enum.EtimerAcao.Stop:
                    VerificacoesIniciasTimer.Stop();
                    break;

                case Handlers.Enum.EtimerAcao.Start:
                    VerificacoesIniciasTimer.Start();
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Same switch as the verification helper, but exceptions from the timer are ignored.
        /// </summary>
        public void TimerMonitor(Handlers.Enum.EtimerAcao acao)
        {
            try
            {
                switch (acao)
                {
                    case Handlers.Enum.EtimerAcao.Stop:
                        MonitorTimer.Stop();
                        break;

                    case Handlers.Enum.EtimerAcao.Start:
                        MonitorTimer.Start();
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Setting EnvioParado to true first forces IniciarEnvios to start the engine timer,
        /// whatever state it was in before.
        /// </summary>
        private void buttonPararIniciar_Click(object sender, EventArgs e)
        {
            MasterForm.ContaDoWhatsApp01.EnvioParado = true;
            IniciarEnvios();
            return;
        }
        private void buttonParar_Click(object sender, EventArgs e)
        {
            MasterForm.ContaDoWhatsApp01.EnvioParado = true;
            PararEnvios();

            Extension.PopularLog(this, "Envios parados");
            return;
        }
        /// <summary>
        /// Stops the engine and turns off automatic restart after reconnecting, but leaves
        /// EnvioParado unchanged. Callers that need the stopped state set it themselves.
        /// </summary>
        public void PararEnvios()
        {
            MasterForm.ContaDoWhatsApp01.ReiniciarEnviosQuandoReConectar = false;

            buttonPararIniciar.Text = "Iniciar envios";
            MotorDeEnvioTimer.Stop();
        }
        /// <summary>
        /// Unlike PararEnvios, this keeps ReiniciarEnviosQuandoReConectar unchanged, so sending can
        /// resume after a reconnect.
        /// </summary>
        public void PararEnviosTemporariamente()
        {
            LblStatus("Parado Temporariamente ");
            MasterForm.ContaDoWhatsApp01.EnvioParado = true;
            MotorDeEnvioTimer.Stop();
        }
        /// <summary>
        /// Starts the timer only when sending was marked as stopped, so a call while it is already
        /// running does not restart it. It always marks sending as running afterwards.
        /// </summary>
        public void IniciarEnvios()
        {
            MasterForm.ContaDoWhatsApp01.ReiniciarEnviosQuandoReConectar = true;
            if (MasterForm.ContaDoWhatsApp01.EnvioParado)
            {
                MotorDeEnvioTimer.Start();


            }
            MasterForm.ContaDoWhatsApp01.EnvioParado = false;

            return;
        }
        /// <summary>
        /// While the pointer rests on the button during active sending, both timers pause, so no
        /// tick fires while the user is about to click.
        /// </summary>
        private void buttonPararIniciar_MouseHover(object sender, EventArgs e)
        {
            if (!MasterForm.ContaDoWhatsApp01.EnvioParado)
            {
                MotorDeEnvioTimer.Stop();
                MonitorTimer.Stop();
            }
        }
        /// <summary>
        /// Only the engine timer is restarted here. The monitor timer restarts at the end of the
        /// next engine tick.
        /// </summary>
        private void buttonPararIniciar_MouseLeave(object sender, EventArgs e)
        {
            if (!MasterForm.ContaDoWhatsApp01.EnvioParado)
            {
                MotorDeEnvioTimer.Start();
            }
        }
        private void labelMeuNumeroTelefonico_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lists contacts carrying the given label id and marks each one for sending. Entries
        /// without an id are skipped.
        /// </summary>
        public static List<ContatosDaAgenda> CarregarContatosDaAgendaLabel(int id)
        {
            var contatos = new List<ContatosDaAgenda>();
            List<ContatosDaAgenda> pessoasRetorno = new List<ContatosDaAgenda>();

            var jsAsyncaux = $@"
                        if (typeof contacts === 'undefined') {{
                            let contacts = '';
                        }}                      

                        (async function() {{
                            contacts = await WPP.contact.list({{withLabels: ['{id}']}});
                            console.log(contacts);
                        }})();";

            // Not awaited. The 400 ms sleep is the only time the page has to fill the contacts
            // global before it is read.
            var execScriptTaskAux = browser.ExecuteScriptAsync(jsAsyncaux);
            Thread.Sleep(400);

            var lasPessoasJs = @"
                        function getContacts() {
                            return JSON.stringify(contacts);
                        }
                        getContacts();";

            var execScriptTask = browser.ExecuteScriptAsync(lasPessoasJs);
            Thread.Sleep(400);
            WaitTaskCompleted(execScriptTask);

            // The first decode turns the quoted script result back into JSON text, and Newtonsoft
            // then maps it to contacts. A null list makes the loop below throw to the caller.
            var jsonPessoas = System.Text.Json.JsonSerializer.Deserialize<string>(execScriptTask.Result);
            var pessoas = JsonConvert.DeserializeObject<List<ContatosDoWA>>(jsonPessoas);
            pessoasRetorno = new List<ContatosDaAgenda>();

            foreach (var pessoa in pessoas)
            {
                if (pessoa.id != null)
                {
                    var contato = new ContatosDaAgenda
                    {
                        formattedName = pessoa.name,
                        _serialized = pessoa.id,
                        enviar = true,
                    };

                    pessoasRetorno.Add(contato);
                }

            }
            return pessoasRetorno;
        }
        /// <summary>
        /// Lists only the account's saved contacts. Unlike the label variant, it waits for the
        /// first script's task before reading the contacts global.
        /// </summary>
        public static List<ContatosDaAgenda> CarregarContatosDaAgenda()
        {
            var contatos = new List<ContatosDaAgenda>();
            List<ContatosDaAgenda> pessoasRetorno = new List<ContatosDaAgenda>();

            var jsAsyncaux = @"
                        if (typeof contacts === 'undefined') {
                            let contacts = '';
                        }                      

                        (async function() {
                            contacts = await WPP.contact.list({onlyMyContacts: true});
                            console.log(contacts);
                        })();";

            var execScriptTaskAux = browser.CoreWebView2.ExecuteScriptWithResultAsync(jsAsyncaux);
            Thread.Sleep(400);
            WaitTaskCompleted(execScriptTaskAux);

            var lasPessoasJs = @"
                        function getContacts() {
                            return JSON.stringify(contacts);
                        }
                        getContacts();";

            var execScriptTask = browser.CoreWebView2.ExecuteScriptAsync(lasPessoasJs);
            WaitTaskCompleted(execScriptTask);
            Thread.Sleep(400);

            var t = execScriptTask.Result;
            var jsonPessoas = System.Text.Json.JsonSerializer.Deserialize<string>(t);
            var pessoas = JsonConvert.DeserializeObject<List<ContatosDoWA>>(jsonPessoas);

            foreach (var pessoa in pessoas)
            {
                // Keeps only ids that start with "55". A contact with a null id throws here, and
                // the exception is not caught.
                if (pessoa.id.StartsWith("55"))
                {
                    var contato = new ContatosDaAgenda
                    {
                        formattedName = pessoa.name,
                        _serialized = pessoa.id,
                        enviar = true,
                    };

                    pessoasRetorno.Add(contato);
                }
            }
            return pessoasRetorno;
        }
        /// <summary>
        /// Deletes each subfolder recursively and then each file of the session folder, ignoring
        /// single failures. It then launches a new instance of the executable and closes this form.
        /// If the folder listing itself fails, it still relaunches and closes.
        /// </summary>
        private void buttonDesconectar_Click(object sender, EventArgs e)
        {
            try
            {
                #region Limpando pastas

                string path1 = CaminhoLocal.Mapear(@"C:/EvnoVex/BootWhats/Cookies/01");
                string[] folders = System.IO.Directory.GetDirectories(CaminhoLocal.Mapear("C:/EvnoVex/BootWhats/Cookies/01"));
                foreach (string folder in folders)
                {
                    try
                    {
                        Directory.Delete(folder, true);
                    }
                    catch (Exception)
                    {
                    }
                }
                DirectoryInfo dir2 = new DirectoryInfo(path1);
                foreach (System.IO.FileInfo file in dir2.GetFiles())
                {
                    try
                    {
                        File.Delete(file.FullName);
                    }
                    catch (Exception)
                    {
                    }

                }

                #endregion

                Process.Start(Application.ExecutablePath);
                this.Close();
            }
            catch (Exception)
            {
                Process.Start(Application.ExecutablePath);
                this.Close();
            }

        }


        /// <summary>
        /// Shape of a contact as returned by the page's JSON. The flag fields are typed as strings,
        /// and labels holds numeric label ids.
        /// </summary>
        public class ContatosDoWA
        {
            public string? formattedName { get; set; }
            public string? id { get; set; }
            public string? isBusiness { get; set; }
            public string? isContactBlocked { get; set; }
            public string? isEnterprise { get; set; }
            public string? isHighLevelVerified { get; set; }
            public string? isMe { get; set; }
            public string? isMyContact { get; set; }
            public string? isPSA { get; set; }
            public string? isUser { get; set; }
            public string? isVerified { get; set; }
            public string? isWAContact { get; set; }
            public string? name { get; set; }
            public string? pushname { get; set; }
            public string? type { get; set; }
            public List<int>? labels { get; set; }
        }
        public class id
        {
            public string? _serialized { get; set; }
            public string? user { get; set; }
        }
    }
}
