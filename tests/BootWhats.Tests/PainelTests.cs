using BootWhats.DB.Repository;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Handlers.ContabilidadeDeEnvioServico;
using BootWhats.Handlers.Extension.MasterFormExtension;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// Panel 01 against the WhatsApp Web stand-in: it connects (number masked, stored on
    /// slot 1, monitor running) and sends its queue (outbox lines, MensagemProcessada rows, the
    /// day's count), and a number the page does not know ends as "not WhatsApp".
    /// </summary>
    public class PainelTests : IDisposable
    {
        // A WhatsApp id as the page gives it for a Brazilian mobile (12 digits, no ninth digit).
        private const string MeuId = "551190000001@c.us";
        private static string Saida => Path.GetFullPath("saida.jsonl");
        private readonly ConfiguracaoBasica _configuracao;
        private readonly ContaWhatsApp01 _painel;

        public PainelTests()
        {
            Ambiente.Preparar();
            _configuracao = MasterForm.InformacaoDoSistema.Configuracao;
            MasterForm.InformacaoDoSistema.Configuracao = new ConfiguracaoBasica
            {
                DddPadrao = 11, HoraDeIncioDeEnvio = 0, HoraMaximaParaEnvio = 24, CiclosDeEnvioEntrePausaLonga = 5, PausaEmSegundosEntreEnvio = 1
            };
            MasterForm.ScriptDoWhatsApp.InjectionJSV6 = Script("scriptsV6/wppconnect-wa_8.js");
            MasterForm.ScriptDoWhatsApp.InjectionJS2 = Script("scriptsV6/InjectionJS2.js");
            MasterForm.ScriptDoWhatsApp.InjectionJS3 = Script("scriptsV6/InjectionJS3.js");
            MasterForm.ScriptDoWhatsApp.InjectionJS4 = Script("scriptsV6/InjectionJS4.js");
            MasterForm.ScriptDoWhatsApp.VerificarSeProntoParaChat = Script("scripts/VerificarSeProntoParaChat.js");
            MasterForm.ScriptDoWhatsApp.VerificarConectouEmOutoLocal = Script("scripts/VerificarConectouEmOutoLocal.js");
            Environment.SetEnvironmentVariable("WEBVIEW2_NUMERO", MeuId.Split('@')[0]);
            _painel = new ContaWhatsApp01();
            var handle = _painel.Handle;
            ContaWhatsApp01.VerificacoesIniciasTimer.Stop();
            ContaWhatsApp01.browser.EnsureCoreWebView2Async().Wait();
        }

        public void Dispose()
        {
            ContaWhatsApp01.VerificacoesIniciasTimer.Stop();
            ContaWhatsApp01.MonitorTimer.Stop();
            ContaWhatsApp01.MotorDeEnvioTimer.Stop();
            _painel.Dispose();
            Environment.SetEnvironmentVariable("WEBVIEW2_NUMERO", null);
            MasterForm.ContaDoWhatsApp01.MensagemSolicitadas = null;
            MasterForm.InformacaoDoSistema.Configuracao = _configuracao;
        }

        private static string Script(string caminho) =>
            Encoding.UTF8.GetString(ExtendProcessoDeInicializacao.GetFileViaHttp("https://scripts.example/repositorio/bootwhats/" + caminho));

        /// <summary>Pumps the panel's messages (its scripts run through Invoke) until pronto or 60 s.</summary>
        private static void Esperar(Func<bool> pronto)
        {
            var relogio = Stopwatch.StartNew();
            while (!pronto() && relogio.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(pronto());
        }

        /// <summary>Stops the three timers until none has come back for 3 s (a running tick restarts them at its end).</summary>
        private static void Parar()
        {
            var quieto = Stopwatch.StartNew();
            while (quieto.Elapsed < TimeSpan.FromSeconds(3))
            {
                foreach (var timer in new[] { ContaWhatsApp01.VerificacoesIniciasTimer, ContaWhatsApp01.MonitorTimer, ContaWhatsApp01.MotorDeEnvioTimer }.Where(x => x.Enabled))
                {
                    timer.Stop();
                    quieto.Restart();
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The panel's start with its own timers (short intervals) until it is connected and sending.</summary>
        private void Conectar()
        {
            MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = 0;
            ContaWhatsApp01.VerificacoesIniciasTimer.Interval = 50;
            ContaWhatsApp01.MonitorTimer.Interval = 50;
            ContaWhatsApp01.VerificacoesIniciasTimer.Start();
            Esperar(() => !MasterForm.ContaDoWhatsApp01.EnvioParado && _painel.labelStatus.Text == "Conectado ao WhatsApp");
        }

        /// <summary>A queued request for this campaign, loaded back from the base as the intake does.</summary>
        private static MensagemSolicitada Enfileirar(string telefone, string texto, Guid campanhaId, bool imagens = false, Action<MensagemSolicitada> ajustar = null)
        {
            var mensagem = new MensagemSolicitada
            {
                Id = Guid.NewGuid(), CampanhaId = campanhaId, EnvioLiberado = true, TelefoneDoDestinatario = telefone,
                NumeroDoWhatsAppParaEnvio = "", NomeDoDestinatario = "Cliente", Mensagem = texto, SomenteTexto = !imagens, ImagemEmAnexo = imagens,
                DataDeSolicitado = DateTime.Now, DataParaEnvio = DateTime.Now, Data1 = new DateTime(1900, 1, 1), Data2 = new DateTime(1900, 1, 1)
            };
            foreach (var campo in typeof(MensagemSolicitada).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(mensagem) == null))
                campo.SetValue(mensagem, "");
            ajustar?.Invoke(mensagem);
            MensagemSolicitadaRepository.Add(mensagem);
            MasterForm.ContaDoWhatsApp01.MensagemSolicitadas = new List<MensagemSolicitada> { MensagemSolicitadaRepository.GetById(mensagem.Id) };
            return mensagem;
        }

        /// <summary>
        /// One step of the send schedule with its pause already over, on a pool thread as the send
        /// timer runs it; gives what the page sent meanwhile.
        /// </summary>
        private List<JObject> Enviar()
        {
            MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato = MeuId;
            MasterForm.ContaDoWhatsApp01.PrimeiroCiclo = false;
            MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico = 0;
            MasterForm.ContaDoWhatsApp01.PausaEmSegundosEntreEnvioNoCiclo = 0;
            MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio = 1;
            int antes = File.Exists(Saida) ? File.ReadAllLines(Saida).Length : 0;
            var envio = Task.Run(() => _painel.ProcessarEnvioAsync(ContaWhatsApp01.browser));
            Esperar(() => envio.IsCompleted);
            envio.Wait();
            Assert.Empty(MasterForm.ContaDoWhatsApp01.MensagemSolicitadas);
            return (File.Exists(Saida) ? File.ReadAllLines(Saida) : new string[0]).Skip(antes).Select(JObject.Parse).ToList();
        }

        [Fact]
        public void PainelConectaGuardaONumeroNaConta1EMonitora()
        {
            Conectar();
            bool enviando = ContaWhatsApp01.MotorDeEnvioTimer.Enabled;
            Parar();

            Assert.Equal("11 9 9000-0001 Painel 01", _painel.Text);
            Assert.Equal("11 9 9000-0001", _painel.labelMeuNumeroTelefonico.Text);
            Assert.Equal(MeuId, MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato);
            Assert.Equal("11 9 9000-0001", ContaDoWhatsAppRepository.GetListAll("").Single(x => x.NumeroDaConta == 1).NumeroDoWhatsApp);
            Assert.Equal(200, MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia);
            Assert.True(enviando);
        }

        /// <summary>
        /// Panel 01 connected, closed with its own close and opened again by "Abrir Painel"
        /// in the same program connects again: no tick of the closed panel drives the new timers.
        /// </summary>
        [Fact]
        public void PainelFechadoEAbertoDeNovoConecta()
        {
            _painel.Show();
            Conectar();
            _painel.Close();
            // Work the closed panel left pending can start its timers again (the start-up check's
            // last pass starts the monitor): their ticks must not drive the new panel's timers.
            var doFechado = new[] { ContaWhatsApp01.MonitorTimer, ContaWhatsApp01.MotorDeEnvioTimer };
            foreach (var timer in doFechado)
                timer.Start();

            var masterForm = new MasterForm();
            try
            {
                typeof(MasterForm).GetMethod("buttonAbrirWhatsApp01_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(masterForm, new object[] { null, EventArgs.Empty });
                var novo = Application.OpenForms.OfType<ContaWhatsApp01>().Single();
                Esperar(() => novo.labelStatus.Text == "Conectado ao WhatsApp");
                Assert.Equal("11 9 9000-0001 Painel 01", novo.Text);
            }
            finally
            {
                foreach (var timer in doFechado)
                    timer.Stop();
                Parar();
                foreach (var painel in Application.OpenForms.OfType<ContaWhatsApp01>().ToList())
                    painel.Dispose();
                masterForm.Dispose();
            }
        }

        /// <summary>
        /// The browser keeps its profile in the folder the panel hands to it (Cookies/01),
        /// and Disconnect empties that folder. The handler then
        /// relaunches Application.ExecutablePath, which here is the test host: every process this
        /// test host started during the click is killed before the test ends.
        /// </summary>
        [Fact]
        public void DesconectarEsvaziaAPastaDoNavegador()
        {
            var pasta = CaminhoLocal.Mapear(@"C:/EvnoVex/BootWhats/Cookies/01");
            Assert.True(File.Exists(Path.Combine(pasta, "EBWebView", "Local State")));

            var antes = Filhos();
            try
            {
                typeof(ContaWhatsApp01).GetMethod("buttonDesconectar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_painel, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                foreach (var filho in Filhos().Except(antes))
                    try { Process.GetProcessById(filho).Kill(); } catch (ArgumentException) { }
            }

            Assert.Empty(Directory.GetFileSystemEntries(pasta));
        }

        /// <summary>The processes whose parent is this test host (from /proc).</summary>
        private static int[] Filhos()
        {
            var eu = Process.GetCurrentProcess().Id.ToString();
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(n => n.All(char.IsDigit)).Where(n =>
            {
                try { return File.ReadAllText($"/proc/{n}/stat").Split(')').Last().Split(' ')[2] == eu; }
                catch (IOException) { return false; }
            }).Select(int.Parse).ToArray();
        }

        private static readonly MethodInfo TickDoMonitor = typeof(ContaWhatsApp01).GetMethod("MonitorTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly MethodInfo TickDoEnvio = typeof(ContaWhatsApp01).GetMethod("MotorDeEnvioTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>A page showing the QR code, with no message waiting, leaves the account disconnected.</summary>
        [Fact]
        public void PaginaSemSincronizarFicaDesconectada()
        {
            ContaWhatsApp01.browser.CoreWebView2.ExecuteScriptAsync("Pagina.conectado = false").Wait();

            _painel.MonitorarConectividade(ContaWhatsApp01.browser);

            Assert.True(MasterForm.ContaDoWhatsApp01.Desconectado);
            Assert.NotEqual("Conectado ao WhatsApp", _painel.labelStatus.Text);
        }

        /// <summary>The day's limit reached with a message queued stops sending after one warning.</summary>
        [Fact]
        public void LimiteDoDiaParaOsEnviosComUmAviso()
        {
            MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato = MeuId;
            Enfileirar("11 98765-0001", "Oi", Guid.NewGuid());
            MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = ContabilidadeDeEnvioServico.ContabilidadeDeEnvio(MeuId);

            Assert.Equal(1, Mensagens.Responder(DialogResult.OK, () => TickDoEnvio.Invoke(_painel, new object[] { null, null })));

            Assert.False(ContaWhatsApp01.MotorDeEnvioTimer.Enabled);
            Assert.True(MasterForm.ContaDoWhatsApp01.EnvioParado);
        }

        /// <summary>A close asked through the shared state ends the monitor tick: the closed panel stays disconnected and starts no sending.</summary>
        [Fact]
        public void FecharPainelPeloEstadoEncerraOTickDoMonitor()
        {
            _painel.Show();
            MasterForm.ContaDoWhatsApp01.FecharPainel = true;
            try
            {
                TickDoMonitor.Invoke(_painel, new object[] { null, null });
            }
            finally
            {
                MasterForm.ContaDoWhatsApp01.FecharPainel = false;
            }

            Assert.True(_painel.IsDisposed);
            Assert.True(MasterForm.ContaDoWhatsApp01.Desconectado);
            Assert.False(ContaWhatsApp01.MotorDeEnvioTimer.Enabled || ContaWhatsApp01.MonitorTimer.Enabled);
        }

        [Fact]
        public void TextoSaiPelaPaginaFicaProcessadoEContaNoDia()
        {
            int antes = ContabilidadeDeEnvioServico.ContabilidadeDeEnvio(MeuId);
            var mensagem = Enfileirar("11 98765-0001", "Promoção de hoje\nsó até 18h", Guid.NewGuid());

            var enviada = Enviar().Single();

            Assert.Equal(("5511987650001@c.us", "text", "Promoção de hoje\nsó até 18h"), ((string)enviada["to"], (string)enviada["type"], (string)enviada["text"]));
            var processada = MensagemProcessadaRepository.GetById(mensagem.Id);
            Assert.True(processada.EnviadoComSucesso && processada.NumeroEhWhatsApp);
            Assert.Equal(Guid.Empty, MensagemSolicitadaRepository.GetById(mensagem.Id).Id);
            Assert.Equal(antes + 1, ContabilidadeDeEnvioServico.ContabilidadeDeEnvio(MeuId));
        }

        [Fact]
        public void DuasImagensDaCampanhaSaemComALegendaNaUltima()
        {
            var campanhaId = Guid.NewGuid();
            foreach (var nome in new[] { "0.jpg", "1.jpg" })
            {
                var arquivo = CaminhoLocal.Mapear($@"C:\EvnoVex\BooTWhats\imagens\campanhas\{campanhaId}\{nome}");
                Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
                using (var bitmap = new Bitmap(4, 4))
                    bitmap.Save(arquivo, ImageFormat.Jpeg);
            }
            Enfileirar("5511987650002", "Veja o catálogo\nda D'Ávila", campanhaId, imagens: true);

            var enviadas = Enviar();

            Assert.Equal(2, enviadas.Count);
            Assert.All(enviadas, x => Assert.Equal(("5511987650002@c.us", "image"), ((string)x["to"], (string)x["type"])));
            Assert.Equal(new[] { "", "Veja o catálogo\nda D'Ávila" }, enviadas.Select(x => (string)x["caption"]));
        }

        /// <summary>A caption of two lines with an apostrophe goes out whole with an image from its own path and with the campaign's PDF.</summary>
        [Fact]
        public void LegendaDeDuasLinhasSaiComAImagemEOPdf()
        {
            var campanhaId = Guid.NewGuid();
            var imagem = Path.GetFullPath(campanhaId + ".jpg");
            using (var bitmap = new Bitmap(4, 4))
                bitmap.Save(imagem, ImageFormat.Jpeg);
            var pdf = CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{campanhaId}.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(pdf));
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            const string legenda = "Catálogo da D'Ávila\nVálido até sexta";
            Enfileirar("5511987650002", legenda, campanhaId, imagens: true, ajustar: x => { x.CaminhoDaImagem = imagem; x.DocumentoEmAnexo = true; });

            var enviadas = Enviar();

            Assert.Equal(new[] { ("image", legenda), ("document", legenda) }, enviadas.Select(x => ((string)x["type"], (string)x["caption"])));
        }

        [Fact]
        public void NumeroForaDoWhatsAppFicaProcessadoSemEnvioNemContagem()
        {
            int antes = ContabilidadeDeEnvioServico.ContabilidadeDeEnvio(MeuId);
            var mensagem = Enfileirar("5511977770009", "Oi", Guid.NewGuid());

            Assert.Empty(Enviar());

            var processada = MensagemProcessadaRepository.GetById(mensagem.Id);
            Assert.False(processada.NumeroEhWhatsApp || processada.EnviadoComSucesso);
            Assert.Equal(Guid.Empty, MensagemSolicitadaRepository.GetById(mensagem.Id).Id);
            Assert.Equal(antes, ContabilidadeDeEnvioServico.ContabilidadeDeEnvio(MeuId));
        }

        [Fact]
        public void NumeroConectadoMascaradoComODddCerto()
        {
            // 55 + DDD + 9 digits, as WhatsApp gives the connected number; 0 + carrier code + DDD.
            Assert.Equal("63 9 9123-4567", Util.TratarEMascarartelefone("5563991234567"));
            Assert.Equal("63 9 9123-4567", Util.TratarEMascarartelefone("0156391234567"));
        }
    }
}
