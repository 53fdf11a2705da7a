/*
 * Tests Google account registration, contact import, contact list filtering, account deletion, and
 * the automatic registration of recipients during panel 01's send tick. CadastrarConta copies a
 * sample JSON into a "google" folder under the working directory, named after the email, and then
 * drives the registration form; the token file from ArquivoDoToken is then the evidence that the
 * account exists. Scripts are fetched over HTTP when the test class is constructed.
 * ResponderMensagens answers only modal forms whose type is nested in MessageBox, so wait windows
 * are left to close by themselves, unlike Mensagens.Responder.
 */
using BootWhats.DB.Repository;
using BootWhats.Forms.Configuracao.ContaDeEmail;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Forms.Contatos;
using BootWhats.Forms.Contatos.Importacao;
using BootWhats.Handlers.ContaDoWhatsAppServico;
using BootWhats.Handlers.Enum;
using BootWhats.Handlers.Extension.MasterFormExtension;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// Google accounts (through the sign-in stand-in), import, contact list, and the
    /// automatic registration of a loaded batch's recipients in panel 01.
    /// </summary>
    public class GoogleTests
    {
        public GoogleTests()
        {
            // Runs before each test, since xUnit creates one instance per test.
            Ambiente.Preparar();
            // As the start loads it, from the script server (stubs/Online serving stubs/scripts).
            MasterForm.ScriptDoGoogle.ClientSecret = Script("scripts/ClientSecret.js");
            // A default configuration with DDD 11 is set only when none is loaded, so code that
            // reads Configuracao finds an object. A configuration that is already loaded is kept.
            if (MasterForm.InformacaoDoSistema.Configuracao == null)
                MasterForm.InformacaoDoSistema.Configuracao = new ConfiguracaoBasica { DddPadrao = 11 };
        }

        private static string Script(string caminho) =>
            Encoding.UTF8.GetString(ExtendProcessoDeInicializacao.GetFileViaHttp(CaminhoLocal.Endereco("https://scripts.example/repositorio/bootwhats/" + caminho)));

        private static T Campo<T>(Form form, string nome)
        {
            // Unlike Campo in ConfiguracaoTests, this one includes BindingFlags.Public, so
            // controls declared as public fields are found too.
            return (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        private static void Chamar(Form form, string metodo, object sender = null)
        {
            // The sender is passed through, which lets ExcluirContaDeEmail receive the MenuItem
            // built by its test.
            form.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender, EventArgs.Empty });
        }

        /// <summary>Answers only the message boxes (not the wait and loading windows) the action opens.</summary>
        private static void ResponderMensagens(DialogResult resposta, Action acao)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only forms whose type is declared inside MessageBox are answered; other
                    // modal windows are left to close on their own.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().DeclaringType == typeof(MessageBox)).ToList())
                        form.DialogResult = resposta;
                };
                timer.Start();
                acao();
            }
        }

        private static string ArquivoDoToken(string email)
        {
            // The token file name is a fixed prefix followed by the email, and the path is mapped
            // through CaminhoLocal.Mapear.
            return CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\credential\Google.Apis.Auth.OAuth2.Responses.TokenResponse-" + email);
        }

        /// <summary>Adds the account through the new-account form, with the sample People file as its Google data.</summary>
        private static void CadastrarConta(string email)
        {
            var pasta = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder, one parent at a time, until it finds the folder
            // that holds the sample account file.
            while (!File.Exists(Path.Combine(pasta, "stubs", "Google", "exemplo-conta.json")))
                pasta = Path.GetDirectoryName(pasta.TrimEnd(Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetFullPath("google"));
            // Passing true overwrites an earlier copy, so registering the same email again does
            // not throw.
            File.Copy(Path.Combine(pasta, "stubs", "Google", "exemplo-conta.json"), Path.Combine(Path.GetFullPath("google"), email + ".json"), true);

            using (var form = new CadastrarContaDeEmailDoGoogleForm())
            {
                form.Show();
                Campo<TextBox>(form, "textBoxEmail").Text = email;
                // OK answers the box that the registration shows.
                ResponderMensagens(DialogResult.OK, () => Chamar(form, "buttonCadastrar_Click"));
            }
        }

        private static Contato NovoContato(string email, string nome, string telefone)
        {
            return new Contato { Id = Guid.NewGuid(), EntidadeId = Ambiente.EntidadeId, LicencaId = Ambiente.LicencaId, EmailContatoEstaCadastado = email, NomeCompleto = nome, Telefone01 = telefone, DataCadastro = DateTime.Now, AtualizacaoData = DateTime.Now };
        }

        [Fact]
        public void ContaCadastradaPeloLoginApareceNaListaEImportaNovosEAtualizaPeloResourceName()
        {
            var email = "importacao@example.com";
            CadastrarConta(email);

            Assert.True(File.Exists(ArquivoDoToken(email)));
            using (var lista = new ListarContasDeEmailDoGoogleForm())
                Assert.Contains(Campo<DataGridView>(lista, "dataGridViewEmail").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Email"].Value == email);

            // Bruno is already stored, with an older change date.
            var antigo = NovoContato(email, "Bruno Antigo", "21999999999");
            // This resource name is also in the sample data, so the import has to match Bruno
            // through it.
            antigo.ContatoGooglepersonid = "people/c1000000000000000002";
            // The old change date lets the test check whether the import replaces the stored data.
            antigo.AtualizacaoData = new DateTime(2020, 1, 1, 8, 0, 0);
            ContatoRepository.Add(antigo);

            using (var form = new ImportarContatoDoGoogleForm())
            {
                form.Show();
                // FindStringExact returns -1 when the email is not listed, which leaves nothing
                // selected.
                Campo<ComboBox>(form, "comboBoxEmailDoGoogle").SelectedIndex = Campo<ComboBox>(form, "comboBoxEmailDoGoogle").FindStringExact(email);
                ResponderMensagens(DialogResult.OK, () => Chamar(form, "buttonIniciar_Click"));
            }

            var importados = ContatoRepository.GetListAll("").Where(x => x.EmailContatoEstaCadastado == email).ToList();
            // Three contacts: the two new ones, and Bruno updated in place rather than added a
            // second time.
            Assert.Equal(3, importados.Count);
            Assert.Equal(new[] { "people/c1000000000000000001", "people/c1000000000000000002", "people/c1000000000000000003" }, importados.Select(x => x.ContatoGooglepersonid).OrderBy(x => x));
            var bruno = importados.Single(x => x.ContatoGooglepersonid == "people/c1000000000000000002");
            // The same Id shows that the existing row was updated, matched by its resource name.
            Assert.Equal(antigo.Id, bruno.Id);
            Assert.Equal("Bruninho", bruno.Cognome);
            Assert.Contains("Lima", bruno.NomeCompleto);
            // The change date comes from the imported data, not from the time of the import.
            Assert.Equal(DateTime.Parse("2024-04-15T09:05:10Z"), bruno.AtualizacaoData);
            Assert.Equal(DateTime.Parse("2024-03-01T12:30:00Z"), importados.Single(x => x.ContatoGooglepersonid == "people/c1000000000000000001").AtualizacaoData);
        }

        [Fact]
        public void ListaDeContatosFiltraPorPalavraEPorEmail()
        {
            var emailA = "filtro-a@example.com";
            var emailB = "filtro-b@example.com";
            // Both emails are stored as Gmail accounts, which lets the form's combo offer them as
            // filters.
            foreach (var email in new[] { emailA, emailB })
                EmailDaContaDoGmailRepository.Add(new EmailDaContaDoGmail { Id = Guid.NewGuid(), EmpresaId = Ambiente.EntidadeId, UsuarioId = Ambiente.LicencaId, Email = email, Habilitado = true });
            ContatoRepository.Add(NovoContato(emailA, "Zeferino Quixada", "11911111111"));
            ContatoRepository.Add(NovoContato(emailA, "Anastácio Lopes", "11922222222"));
            ContatoRepository.Add(NovoContato(emailB, "Zeferino Bastos", "11933333333"));
            // The total is counted from the repository, because other tests add contacts to the
            // same licence.
            var total = ContatoRepository.GetListAll("").Count(x => x.EntidadeId == Ambiente.EntidadeId && x.LicencaId == Ambiente.LicencaId);

            using (var form = new ListarContatosForm())
            {
                form.Show();
                var rotulo = Campo<Label>(form, "labelQuantidadeDeContatos");
                var combo = Campo<ComboBox>(form, "comboBoxEmailDoGoogle");
                Assert.Equal("Todos E-mails", combo.Text);
                Assert.Equal($"{total} contatos de um total de {total}", rotulo.Text);

                // Accents typed are dropped, and every word must be in the name.
                Campo<TextBox>(form, "textBoxBusca").Text = "zéferino";
                // Both Zeferino contacts, one under each email, match the word once its accent is
                // dropped.
                Assert.Equal($"2 contatos de um total de {total}", rotulo.Text);
                // A stored accented name is found by the word with or without its accents.
                Campo<TextBox>(form, "textBoxBusca").Text = "anastacio";
                Assert.Equal($"1 contatos de um total de {total}", rotulo.Text);

                combo.SelectedIndex = combo.FindStringExact(emailA);
                Assert.Equal($"2 contatos de um total de {total}", rotulo.Text);
                // Both words have to be in the name, so only Zeferino Quixada remains.
                Campo<TextBox>(form, "textBoxBusca").Text = "zeferino quixada";
                Assert.Equal($"1 contatos de um total de {total}", rotulo.Text);
            }
        }

        [Fact]
        public void ExcluirContaRemoveSeusContatosEOArquivoDoToken()
        {
            var email = "exclusao@example.com";
            CadastrarConta(email);
            // This contact is tied to the email and has to go when the account is deleted.
            ContatoRepository.Add(NovoContato(email, "Para Excluir", "11944444444"));
            Assert.True(File.Exists(ArquivoDoToken(email)));

            using (var lista = new ListarContasDeEmailDoGoogleForm())
            {
                lista.Show();
                var linha = Campo<DataGridView>(lista, "dataGridViewEmail").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Email"].Value == email);
                // The row's index travels in the Tag of the MenuItem passed as sender. Yes
                // confirms the deletion.
                ResponderMensagens(DialogResult.Yes, () => Chamar(lista, "ExcluirContaDeEmail", new MenuItem { Tag = linha.Index }));
            }

            Assert.False(File.Exists(ArquivoDoToken(email)));
            Assert.DoesNotContain(ContatoRepository.GetListAll(""), x => x.EmailContatoEstaCadastado == email);
            Assert.DoesNotContain(EmailDaContaDoGmailRepository.GetListAll(""), x => x.Email == email);
        }

        /// <summary>
        /// A batch loaded for panel 01 with the switch on: the panel's send tick (on a pool thread,
        /// as its timer runs it) stores the unknown recipient once, leaves the known one alone and
        /// clears the flag.
        /// </summary>
        [Fact]
        public void LoteCarregadoCadastraODestinatarioDesconhecido()
        {
            // Slot 1 has to exist so that the email registered on panel 01's account can be looked
            // up.
            if (!ContaDoWhatsAppRepository.GetListAll("").Any(x => x.NumeroDaConta == 1))
                ContaDoWhatsAppServico.CriarContasIniciaisDoWhatsApp();
            var email = ContaDoWhatsAppServico.EmailCadastradoNaContaDoWhatsApp(EContasDoWhatsApp.ContasDoWhatsApp01);
            // The first recipient is already stored, and it must still appear exactly once after
            // the tick.
            ContatoRepository.Add(NovoContato(email, "Ja Cadastrado", "5511955550001"));
            MasterForm.ContaDoWhatsApp01.MensagemSolicitadas = new List<MensagemSolicitada>
            {
                new MensagemSolicitada { Id = Guid.NewGuid(), NomeDoDestinatario = "Ja Cadastrado", TelefoneDoDestinatario = "5511955550001" },
                new MensagemSolicitada { Id = Guid.NewGuid(), NomeDoDestinatario = "Novo Destinatario", TelefoneDoDestinatario = "5511955550002" },
                new MensagemSolicitada { Id = Guid.NewGuid(), NomeDoDestinatario = "Outro Destinatario", TelefoneDoDestinatario = "5511955550003" },
                new MensagemSolicitada { Id = Guid.NewGuid(), NomeDoDestinatario = "Mais Um Destinatario", TelefoneDoDestinatario = "5511955550004" }
            };
            // Eleven new ones in all: the eleventh comes after the pause taken every ten.
            for (var i = 5; i <= 12; i++)
                MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Add(new MensagemSolicitada { Id = Guid.NewGuid(), NomeDoDestinatario = "Destinatario " + i, TelefoneDoDestinatario = "55119555500" + i.ToString("00") });
            // Both the panel's switch and the automatic-registration setting are turned on for the
            // tick.
            MasterForm.ContaDoWhatsApp01.VerificarCadastroDosContatos = true;
            MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.CadastroAutomaticoContatoNoGoogle = true;
            var limite = MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia;
            // A high daily limit keeps the limit from stopping the tick. The earlier value is
            // restored in finally.
            MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = 1000;
            var painel = new ContaWhatsApp01();
            try
            {
                // As in the program: the panel on screen, with a log long enough to scroll.
                painel.Show();
                for (var i = 0; i < 60; i++)
                    painel.PopularListViewLog("Aguardando mensagens.");
                // Pumps pending messages so the panel finishes showing and fills its log.
                Application.DoEvents();
                // Stopping the startup timer keeps its checks from running alongside the test's
                // tick.
                ContaWhatsApp01.VerificacoesIniciasTimer.Stop();
                // Waits for the WebView2 core to be initialised before the tick uses the browser.
                ContaWhatsApp01.browser.EnsureCoreWebView2Async().Wait();
                // The two scripts that the tick runs are loaded the same way the test class loads
                // the client secret.
                MasterForm.ScriptDoWhatsApp.VerificarSeProntoParaChat = Script("scripts/VerificarSeProntoParaChat.js");
                MasterForm.ScriptDoWhatsApp.VerificarConectouEmOutoLocal = Script("scripts/VerificarConectouEmOutoLocal.js");
                // MotorDeEnvioTimer_Elapsed is invoked on a pool thread, as its timer would run
                // it.
                var tick = Task.Run(() => painel.GetType().GetMethod("MotorDeEnvioTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(painel, new object[] { null, null }));
                while (!tick.IsCompleted)
                    Application.DoEvents();
                tick.Wait();
                // The tick is async void: it goes on sending after its first await and restarts
                // its timer last. Wait for that before the panel goes away.
                var ate = DateTime.Now.AddSeconds(90);
                // Waits at most 90 seconds for the tick to re-enable its timer, pumping messages
                // so that its continuations can run on this thread.
                while (!ContaWhatsApp01.MotorDeEnvioTimer.Enabled && DateTime.Now < ate)
                    Application.DoEvents();
            }
            finally
            {
                // The static timers are stopped before the panel is disposed, so no tick can fire
                // on a disposed panel.
                ContaWhatsApp01.MonitorTimer.Stop();
                ContaWhatsApp01.MotorDeEnvioTimer.Stop();
                painel.Dispose();
                MasterForm.ContaDoWhatsApp01.MensagemSolicitadas = null;
                MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = limite;
                MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.CadastroAutomaticoContatoNoGoogle = false;
            }

            // The switch is expected to be cleared once the tick has checked the batch.
            Assert.False(MasterForm.ContaDoWhatsApp01.VerificarCadastroDosContatos);
            var daConta = ContatoRepository.GetListAll("").Where(x => x.EmailContatoEstaCadastado == email).ToList();
            Assert.Single(daConta, x => x.Telefone01 == "5511955550001");
            // Each new recipient is stored under the name that the batch gave it.
            Assert.Equal(new[] { "Novo Destinatario", "Outro Destinatario", "Mais Um Destinatario" }, new[] { "5511955550002", "5511955550003", "5511955550004" }.Select(t => daConta.Single(x => x.Telefone01 == t).NomeCompleto));
            // Enumerable.Range(5, 8) yields 5 to 12. For example, 7 becomes the phone ending in
            // 0007 with the name "Destinatario 7".
            Assert.All(Enumerable.Range(5, 8), i => Assert.Equal("Destinatario " + i, daConta.Single(x => x.Telefone01 == "55119555500" + i.ToString("00")).NomeCompleto));
        }
}
}
