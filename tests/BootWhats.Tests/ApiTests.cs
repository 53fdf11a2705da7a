using BootWhats.DB.Repository;
using BootWhats.Forms.Configuracao.API;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Forms.WaitWindowLoading;
using BootWhats.Handlers.Extension.MasterFormExtension;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// A API local pelo ApiForm, ligada numa porta livre, atendida por HTTP, desligada no fim.
    /// </summary>
    public class ApiTests : IDisposable
    {
        private static readonly HttpClient Cliente = new HttpClient();
        private readonly int _porta;

        public ApiTests()
        {
            Ambiente.Preparar();
            // O que a verificação da licença e o início fazem antes da API.
            MasterForm.InformacaoDoSistema.ApiUser = Ambiente.LicencaId.ToString();
            // Keeps any configuration already loaded and only fills in a basic one when none
            // exists.
            if (MasterForm.InformacaoDoSistema.Configuracao == null)
                MasterForm.InformacaoDoSistema.Configuracao = new ConfiguracaoBasica { DddPadrao = 63 };
            ExtendProcessoDeInicializacao.ProcessoDeCarregarSistema(null, null, new WaitWindowEventArgs(new JanelaDeEsperaForm(""), new List<object>()));

            // Binding to port 0 lets the system choose a free port; the listener is stopped at
            // once so the API can bind that same port.
            var livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            _porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            SalvarNoApiForm(true);
        }

        public void Dispose() => SalvarNoApiForm(false);

        /// <summary>
        /// Sets the private checkbox and port through reflection and invokes the private save click
        /// handler as a click would, then checks the status label so that a failed start or stop
        /// fails the test right away.
        /// </summary>
        private void SalvarNoApiForm(bool habilitada)
        {
            using (var form = new ApiForm())
            {
                Campo<CheckBox>(form, "checkBoxApiHabilitada").Checked = habilitada;
                Campo<NumericUpDown>(form, "numericUpDownPorta").Value = _porta;
                typeof(ApiForm).GetMethod("buttonSalvar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(habilitada ? "API ativa" : "API desligada", Campo<Label>(form, "labelSituacao").Text);
            }
        }

        /// <summary>
        /// GetField gives null for an unknown name, so a renamed field surfaces here as a
        /// NullReferenceException.
        /// </summary>
        private static T Campo<T>(Form form, string nome) =>
            (T)typeof(ApiForm).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>Pumps this thread's messages while it waits, as the program's UI thread does: the API hands its scripts to the browser's thread.</summary>
        private string Get(string caminho)
        {
            var resposta = Cliente.GetStringAsync($"http://localhost:{_porta}/api/{caminho}");
            while (!resposta.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Result rethrows a failed request wrapped in an AggregateException, which
            // DesligadaNaoAtende relies on.
            return resposta.Result;
        }

        [Fact]
        public void MensagemPelaApiFicaNaCampanhaWebServiceAguardando()
        {
            // Empty imagem and dataenvio ask for a plain text message with no scheduled date.
            var resposta = JObject.Parse(Get($"Mensagem?key={Ambiente.LicencaId}&nomedestinario=Ana&telefonedestinatario=63999112233&quemenviara=63988776655&mensagem=Ola&imagem=&dataenvio="));
            Assert.Equal("Mensagem Solicitada", (string)resposta["Status"]);
            var id = (Guid)resposta["Id"];

            // The stored request must belong to the campaign the system keeps for web-service
            // messages.
            Assert.Equal(MasterForm.InformacaoDoSistema.CampanhaWebServiceId, MensagemSolicitadaRepository.GetById(id).CampanhaId);
            Assert.Equal("Aguardando", (string)JObject.Parse(Get($"Mensagem/{id}"))["Status"]);
        }

        [Fact]
        public void ChaveErradaOuMensagemDesconhecida()
        {
            // This endpoint answers a wrong key with a JSON string, hence the quotes inside the
            // expected text.
            Assert.Equal("\"Erro na chave\"", Get("SeNumeroEhWhtasApp?key=errada&telefone=63999112233"));
            Assert.Equal("Erro: Key inválido", (string)JObject.Parse(Get("Mensagem?key=errada&nomedestinario=Ana&telefonedestinatario=1&quemenviara=1&mensagem=x&imagem=&dataenvio="))["Status"]);
            Assert.Equal("Mensagem não encontrada", (string)JObject.Parse(Get($"Mensagem/{Guid.NewGuid()}"))["Status"]);
        }

        [Fact]
        public void ScriptsRodamNoPainel01()
        {
            // O painel 01 ligado ao WhatsApp Web (stand-in) e os scripts que o início baixa.
            ContaWhatsApp01.browser = new WebView2();
            // Reading Handle creates the control's window on this thread, so scripts handed to the
            // browser run where Get pumps messages.
            var handle = ContaWhatsApp01.browser.Handle;
            ContaWhatsApp01.browser.EnsureCoreWebView2Async().Wait();
            MasterForm.ScriptDoWhatsApp.EnviarTextoScript = Script("scriptsV5/EnviarTextoScript.js");
            MasterForm.ScriptDoWhatsApp.SeEhNumeroDoWA = Script("scriptsV2/SeEhNumeroDoWA.js");
            MasterForm.ScriptDoWhatsApp.CreateGroup = Script("scripts/createGroup.js");
            MasterForm.ScriptDoWhatsApp.ListarTodosGrupos = Script("scripts/ListarTodosGrupos.js");
            string chave = Ambiente.LicencaId.ToString();
            string saida = Path.GetFullPath("saida.jsonl");

            Assert.Equal("\"ok\"", Get($"EnviarMensagem?key={chave}&telefone=11987650001&mensagem=Oi API"));
            // The local number 11987650001 must reach the page as 55 + number + "@c.us".
            Assert.Equal("5511987650001@c.us", (string)JObject.Parse(File.ReadAllLines(saida).Last())["to"]);
            Assert.True((bool)JObject.Parse(Get($"SeNumeroEhWhtasApp?key={chave}&telefone=11987650001"))["Resultado"]);
            Assert.False((bool)JObject.Parse(Get($"SeNumeroEhWhtasApp?key={chave}&telefone=11912345678"))["Resultado"]);
            Get($"GrupoCriar?key={chave}&nomedogrupo=Pela API&contactsId=11987650002");
            var grupos = JArray.Parse(Get($"GrupoInformacao?key={chave}"));
            Assert.Contains(grupos, g => (string)g["Name"] == "Clientes");
            Assert.Contains(grupos, g => (string)g["Name"] == "Pela API");
        }

        private static string Script(string caminho) =>
            System.Text.Encoding.UTF8.GetString(ExtendProcessoDeInicializacao.GetFileViaHttp(CaminhoLocal.Endereco("https://scripts.example/repositorio/bootwhats/" + caminho)));

        [Fact]
        public void DesligadaNaoAtende()
        {
            // The API is switched off before the request; Dispose later saves it as off again.
            SalvarNoApiForm(false);
            var erro = Assert.ThrowsAny<AggregateException>(() => Get("SeNumeroEhWhtasApp?key=x&telefone=1"));
            // A request to a port with nothing listening fails as HttpRequestException inside the
            // AggregateException.
            Assert.IsType<HttpRequestException>(erro.InnerException);
        }
    }
}
