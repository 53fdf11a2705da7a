/*
 * Runs the licence check, the registration field checks, the online message queue intake, the
 * closing of the main window and the push connection against the HTTP service named by the
 * EnderecoServicoOnline app setting, reading its lists back to check what it recorded. Tests that
 * open modal dialogs run their action inside Dialogos.Responder, which finds each dialog with a
 * timer and answers it through a callback. All the tests share static state on MasterForm, so some
 * switch a setting on and restore it in a finally block.
 */
using BootWhats.DB.Repository;
using BootWhats.Forms.Configuracao;
using BootWhats.Handlers.ConfigurcacaoServico;
using BootWhats.Handlers.EntidadeServico;
using BootWhats.Handlers.Enum;
using BootWhats.Handlers.LicencaServico;
using BootWhats.Handlers.PushService;
using BootWhats.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// The licence paths that need no licence against the refusing
    /// stand-in (stubs/Online), and, behind the licence, the online queue, usage history and push.
    /// </summary>
    public class OnlineTests
    {
        /// <summary>
        /// One client is shared by all tests, and every call blocks on Result.
        /// </summary>
        private static readonly HttpClient Cliente = new HttpClient();

        public OnlineTests()
        {
            Ambiente.Preparar();
            // Keeps any configuration already loaded and only fills a missing one, with area code
            // 63.
            if (MasterForm.InformacaoDoSistema.Configuracao == null)
                MasterForm.InformacaoDoSistema.Configuracao = new ConfiguracaoBasica { DddPadrao = 63 };
        }

        private static string Servico(string caminho) => ConfigurationManager.AppSettings["EnderecoServicoOnline"].TrimEnd('/') + "/" + caminho;

        /// <summary>
        /// Parses the whole body as a JSON array, so a reply that is not an array throws.
        /// </summary>
        private static JArray Listar(string caminho) => JArray.Parse(Cliente.GetStringAsync(Servico(caminho)).Result);

        /// <summary>
        /// A new Id on each call keeps repeated entities from colliding, and only the name and
        /// CPF/CNPJ vary.
        /// </summary>
        private static EntidadeParaCadastro Entidade(string nome, string cpfCnpj) =>
            new EntidadeParaCadastro { Id = Guid.NewGuid(), NomeRazao = nome, CpfCnpj = cpfCnpj, Email = "cliente@example.com", Cidade = "Palmas", Estado = "TO", NumeroTelefonico = "(63) 98877-6655" };

        [Fact]
        public void SemLicencaLocalOServidorRecusaOCadastro()
        {
            // Precondition: with no local licence row, the check has to go through email
            // confirmation and registration.
            Assert.Empty(LicencaDeProdutoRepository.GetListAll(""));
            var mensagens = new List<string>();
            // Every dialog is answered OK after its text is recorded, so the flow reaches the
            // server and its refusal is the last message.
            bool licenciado = Dialogos.Responder(form =>
            {
                if (form.Text == "Confirme o email da licença")
                    form.Controls.OfType<TextBox>().Single().Text = "cliente@example.com";
                if (form is CadastroInicial cadastro)
                    Dialogos.Preencher(cadastro, "Cliente Teste", "529.982.247-25", "(63) 98877-6655", "TO", "Palmas");
                mensagens.Add(Dialogos.Texto(form));
                return DialogResult.OK;
            }, LicencaServico.VerificarLicenca);

            Assert.False(licenciado);
            Assert.StartsWith("Erro ao cadastrar nova licença: Cadastro recusado", mensagens.Last());
            Assert.Empty(LicencaDeProdutoRepository.GetListAll(""));
            // After the refusal, the licence in use is still the one the environment set up.
            Assert.Equal(Ambiente.LicencaId, MasterForm.InformacaoDoSistema.LicencaEmUsoId);
        }

        [Fact]
        public void CadastroRecusaNomeVazioECpfOuCnpjInvalido()
        {
            // Captures the text of the message box the validation shows, keeping the last one if
            // there are several, or null if none is shown.
            string Recusa(EntidadeParaCadastro entidade)
            {
                string texto = null;
                Assert.False(Dialogos.Responder(form => { texto = Dialogos.Texto(form); return DialogResult.OK; },
                    () => EntidadeCadastroServico.VerificarPreenchimentoDeCampos(entidade)));
                return texto;
            }
            Assert.Equal("O nome/Razão Social é obrigatório", Recusa(Entidade("", "529.982.247-25")));
            // Only the final check digit differs from the valid CPF above, so the CPF branch is
            // taken.
            Assert.Equal("O CPF inválido", Recusa(Entidade("Ana", "529.982.247-26")));
            Assert.Equal("O CNPJ inválido", Recusa(Entidade("Ana", "11.222.333/0001-82")));
            // Seven digits is neither a CPF nor a CNPJ length and gets the combined message.
            Assert.Equal("O CPF / CNPJ inválido", Recusa(Entidade("Ana", "1234567")));
            Assert.True(Dialogos.Responder(form => DialogResult.OK, () => EntidadeCadastroServico.VerificarPreenchimentoDeCampos(Entidade("Ana", "11.222.333/0001-81"))));
        }

        /// <summary>
        /// The intake tick of the main window (conf ConsultarMensagemSolicitadaOnline on) turns a
        /// message queued on the stand-in into a MensagemSolicitada row and deletes it there.
        /// </summary>
        [Fact]
        public void MensagemDaFilaOnlineViraMensagemSolicitada()
        {
            // A Guid makes the text unique, so the row can be found among rows left by other runs.
            var texto = "Pela fila " + Guid.NewGuid();
            var corpo = JsonConvert.SerializeObject(new { NumeroTelefone = "63999887766", Texto = texto, FileBase64 = "" });
            Cliente.PostAsync(Servico("api/MensagemSolicitada"), new StringContent(corpo, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
            // The setting is written before MasterForm is built, so the tick sees the queue lookup
            // switched on.
            ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.ConsultarMensagemSolicitadaOnline, "True");
            MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado = null;
            var masterForm = new MasterForm();
            try
            {
                // The handler is invoked by reflection on a pool thread with null sender and
                // arguments, while this thread pumps messages so that work the tick sends to the
                // form can run. Wait then rethrows any exception from the tick.
                var tick = Task.Run(() => typeof(MasterForm).GetMethod("ProcessarCampanhaTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(masterForm, new object[] { null, null }));
                while (!tick.IsCompleted)
                    Application.DoEvents();
                tick.Wait();
            }
            finally
            {
                // Stops a timer the tick may have started, then switches the setting off and
                // reloads it so later tests do not read the queue.
                MasterForm.ProcessarCampanhaTimer.Stop();
                masterForm.Dispose();
                ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.ConsultarMensagemSolicitadaOnline, "False");
                ConfigurcacaoServico.LerConfiguracaoAdicional();
            }

            var linha = MensagemSolicitadaRepository.GetListAll("").Single(x => x.Mensagem == texto);
            Assert.Equal(("63999887766", MasterForm.InformacaoDoSistema.CampanhaWebServiceId, true, true), (linha.TelefoneDoDestinatario, linha.CampanhaId, linha.EnvioLiberado, linha.SomenteTexto));
            // The intake also removes the message from the server queue.
            Assert.DoesNotContain(Listar("api/MensagemSolicitada"), m => (string)m["Texto"] == texto);
        }

        [Fact]
        public void FecharAJanelaPrincipalRegistraOHistorico()
        {
            // Counts only this licence's SistemaFinalizado entries, and comparing before and after
            // tolerates entries from earlier runs.
            int Finalizados() => Listar("api/HistoricoDeUtilizacaoDoSistema").Count(h => (Guid)h["LicencaDeProdutoId"] == Ambiente.LicencaId && (string)h["TipoDoLog"] == "SistemaFinalizado");
            int antes = Finalizados();
            var masterForm = new MasterForm();
            // Reading Handle creates the window, so Close goes through its closing events and
            // disposes it.
            var handle = masterForm.Handle;
            masterForm.Close();
            Assert.True(masterForm.IsDisposed);
            Assert.Equal(antes + 1, Finalizados());
        }

        [Fact]
        public void PushConectadoERegistraANotificacao()
        {
            var id = Ambiente.LicencaId.ToString();
            Task.Run(() => PushService.StartConnection()).Wait();
            // The server must list this licence's connection with city São Paulo.
            Assert.Contains(Listar("api/Notificacao/Conexoes"), c => (string)c["ClienteId"] == id && (string)c["Cidade"] == "São Paulo");

            Task.Run(() => PushService.SendNotificationMessageWhatApp(id)).Wait();
            Assert.Contains(Listar("api/Notificacao"), n => (string)n["TargetClientId"] == id && (string)n["ClienteId"] == id);
        }
    }

    /// <summary>
    /// Answers the dialogs an action opens, on whatever thread shows them (the start's licence
    /// check runs on the wait window's thread): the prompt, CadastroInicial and message boxes.
    /// </summary>
    internal static class Dialogos
    {
        public static T Responder<T>(Func<Form, DialogResult> resposta, Func<T> acao)
        {
            // Each form is answered only once, although the timer fires every 100 ms while it
            // stays open.
            var respondidos = new HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks on the thread that started it, so it fires while
                // this thread's modal loop pumps messages.
                timer.Tick += (s, e) =>
                {
                    // Picks modal forms of three kinds: CadastroInicial, the form types nested in
                    // MessageBox, and plain Form prompts. ToList copies the set before respondidos
                    // changes.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !respondidos.Contains(f) && (f is CadastroInicial || f.GetType().DeclaringType == typeof(MessageBox) || f.GetType() == typeof(Form))).ToList())
                    {
                        respondidos.Add(form);
                        // Setting DialogResult on the form's own thread closes the modal dialog,
                        // and the callback runs on that thread too.
                        form.BeginInvoke(new Action(() => form.DialogResult = resposta(form)));
                    }
                };
                timer.Start();
                // The timer is disposed only after the action returns, so it covers every dialog
                // the action opens.
                return acao();
            }
        }

        public static void Preencher(CadastroInicial cadastro, string nome, string cpfCnpj, string telefone, string estado, string cidade)
        {
            string[] campos = { "textBoxNomeRazao", "textBoxCpfCnpj", "maskedTextBoxTelefone", "textBoxEstado", "textBoxCidade" };
            string[] valores = { nome, cpfCnpj, telefone, estado, cidade };
            // Field names and values pair by index, and a name that does not exist yields null and
            // throws.
            for (int i = 0; i < campos.Length; i++)
                ((Control)typeof(CadastroInicial).GetField(campos[i], BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cadastro)).Text = valores[i];
        }

        /// <summary>A message box's text (Mono keeps it in a field), or the form's title.</summary>
        public static string Texto(Form form) =>
            form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text;
    }
}
