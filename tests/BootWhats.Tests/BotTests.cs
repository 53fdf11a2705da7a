/*
 * Tests the chat bot end to end: saving its settings through ConfiguracaoDoBotForm, building,
 * editing and deleting menu options through the option forms, and the replies that BotServico,
 * MonitorarMensagemServico and panel 01 send through a WebView2 page that appends every send to
 * saida.jsonl. xUnit creates a new instance for each test, so the constructor resets the static
 * MasterForm state before every test. It restores the default DDD and the bot id, removes this
 * licence's options, rewrites the two bot texts and opens attendance all day. Options are created
 * either straight in the repository (Opcao) or through the add form (Adicionar). Enviadas isolates
 * the sends of one action by counting outbox lines before it runs.
 */
using BootWhats.Classes.Model.WhatsApp;
using BootWhats.DB.Repository;
using BootWhats.Forms.Bot;
using BootWhats.Forms.Configuracao.Bot;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Handlers.BotServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// Bot settings, the options screens, the replies chosen by BotServico through the
    /// WhatsApp Web stand-in (its outbox) and the conversation viewer.
    /// </summary>
    public class BotTests
    {
        /// <summary>
        /// A verbatim string, so the \n here is a backslash and an n, not a line break. The menu
        /// test expects the placeholders to be expanded, so the welcome starts with "Olá " and
        /// carries the numbered option list.
        /// </summary>
        private const string BoasVindas = @"Olá {vcperiodododia}! Escolha:\n{vopcoes}";
        private const string ForaDeHorario = "Fora do horário de atendimento";
        /// <summary>
        /// Resolved against the current directory. Enviadas parses each line of this file as one
        /// JSON object.
        /// </summary>
        private static string Saida => Path.GetFullPath("saida.jsonl");

        public BotTests()
        {
            Ambiente.Preparar();
            if (MasterForm.InformacaoDoSistema.Configuracao == null)
                MasterForm.InformacaoDoSistema.Configuracao = new ConfiguracaoBasica { DddPadrao = 11 };
            // Chats created in these tests carry this id as IdSerializedDoBot, and the panel test
            // checks the stored chat against it.
            MasterForm.ContaDoWhatsApp01.IdSerializedDoBot = "5511990000001@c.us";
            // Options left by earlier tests are removed so that numbering starts again at 1.
            // OpcoesAdicionadasEditadasExcluidasERenumeradas expects the first three top-level
            // options to get Escolha 1, 2 and 3.
            foreach (var opcao in OpcoesDaLicenca())
                OpcaoDeEscolhaDoChatRepository.Remove(opcao.Id);
            // Both texts are rewritten because the settings test saves different ones into these
            // same static fields.
            MasterForm.InformacoeDoChatBot.MensagemDeBoasVindas = BoasVindas;
            MasterForm.InformacoeDoChatBot.MensagemDeForaDeHorario = ForaDeHorario;
            // Needed because EscolhasDoMenu ends with attendance switched off.
            Atender(true);
        }

        private static List<OpcaoDeEscolhaDoChat> OpcoesDaLicenca() =>
            OpcaoDeEscolhaDoChatRepository.GetListAll().Where(x => x.LicencaId == Ambiente.LicencaId).ToList();

        /// <summary>
        /// Unlike Clicar, the lookup includes public fields. It throws if no instance field has
        /// that name.
        /// </summary>
        private static T Campo<T>(object alvo, string nome) =>
            (T)alvo.GetType().GetField(nome, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(alvo);

        /// <summary>
        /// The sender is passed through to the handler. EditarOpcao and ExcluirOpcao read the row
        /// index from the MenuItem built by Menu.
        /// </summary>
        private static void Clicar(object alvo, string handler, object sender = null) =>
            alvo.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(alvo, new[] { sender, EventArgs.Empty });

        private static void FecharOutrasJanelas()
        {
            // Every open option list is disposed. Leftover windows would otherwise satisfy the
            // OpenForms checks of a later step or test.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f is OpcaoDeEscolhaDoBotForm).ToList())
                form.Dispose();
        }

        /// <summary>All day, every day (or never), as the start loads the hours.</summary>
        private static void Atender(bool ativo)
        {
            var inicio = DateTime.Today;
            // 23:59 of today, so the window covers the whole day for each day group.
            var fim = DateTime.Today.AddHours(23).AddMinutes(59);
            var info = typeof(MasterForm.InformacaoDoSistema);
            foreach (var dia in new[] { "SegSex", "Sab", "Dom" })
            {
                // The fields are static, so SetValue takes a null target. The field names are
                // built from the prefix, the day group and the suffix, and are used exactly as
                // they are spelled.
                info.GetField("Atendimento" + dia + "Ativo").SetValue(null, ativo);
                info.GetField("Atendimento" + dia + "HorarioInicio").SetValue(null, inicio);
                info.GetField("Atendimento" + dia + "HorarioFim").SetValue(null, fim);
                // The interval start and end are both set to midnight, giving a zero-length
                // interval.
                info.GetField("Atendimento" + dia + "IntervaInicio").SetValue(null, inicio);
                info.GetField("Atendimento" + dia + "IntervaFim").SetValue(null, inicio);
            }
        }

        /// <summary>
        /// Writes an option straight to the repository without going through any form. A root
        /// option gets level 0 and Guid.Empty as its parent, and a child gets its parent's level
        /// plus one. For example, Vendas gets 0, Novos gets 1 and Planos gets 2.
        /// </summary>
        private static OpcaoDeEscolhaDoChat Opcao(string mensagem, string acao, int escolha, OpcaoDeEscolhaDoChat pai = null, string url = "")
        {
            var opcao = new OpcaoDeEscolhaDoChat
            {
                Id = Guid.NewGuid(), LicencaId = Ambiente.LicencaId, Mensagem = mensagem, AcaoOpcaoDeEscolhaDoChat = acao, Escolha = escolha,
                Url = url, Contato = "", NivelOpcaoDaEscolha = pai == null ? 0 : pai.NivelOpcaoDaEscolha + 1, IdOpcaoDeEscolhaPai = pai?.Id ?? Guid.Empty
            };
            OpcaoDeEscolhaDoChatRepository.Add(opcao);
            // The in-memory option list on MasterForm is rebuilt after each insert and sorted by
            // Escolha, so it also includes the option just added.
            MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat = OpcoesDaLicenca().OrderBy(x => x.Escolha).ToList();
            return opcao;
        }

        private static WebView2 Pagina(WebView2 browser = null)
        {
            // Reuses the browser it is given, which the panel test uses for
            // ContaWhatsApp01.browser, or creates a new one. Wait blocks until the core is ready.
            browser = browser ?? new WebView2();
            browser.EnsureCoreWebView2Async().Wait();
            // Loads the three scripts the sending and unread-message code reads from
            // MasterForm.ScriptDoWhatsApp, each from its own script folder.
            MasterForm.ScriptDoWhatsApp.EnviarTextoScript = Script("scriptsV5/EnviarTextoScript.js");
            MasterForm.ScriptDoWhatsApp.EnviarTextoImagem = Script("scriptsV2/EnviarTextoImagem.js");
            MasterForm.ScriptDoWhatsApp.MensagensNaoLidas = Script("scriptsV5/MensagensNaoLidas.js");
            return browser;
        }

        /// <summary>
        /// Downloads the script through GetFileViaHttp at the address CaminhoLocal.Endereco
        /// returns, then decodes the bytes as UTF-8.
        /// </summary>
        private static string Script(string caminho) =>
            System.Text.Encoding.UTF8.GetString(Handlers.Extension.MasterFormExtension.ExtendProcessoDeInicializacao.GetFileViaHttp(CaminhoLocal.Endereco("https://scripts.example/repositorio/bootwhats/" + caminho)));

        /// <summary>What the page sent while acao ran.</summary>
        private static List<JObject> Enviadas(Action acao)
        {
            // A missing outbox counts as zero lines.
            int antes = File.Exists(Saida) ? File.ReadAllLines(Saida).Length : 0;
            acao();
            // Skip(antes) drops the lines written before acao ran. For example, with 4 lines
            // before and 5 after, only the fifth line is parsed.
            return (File.Exists(Saida) ? File.ReadAllLines(Saida) : new string[0]).Skip(antes).Select(JObject.Parse).ToList();
        }

        /// <summary>
        /// Single throws unless exactly one message was sent, so each use also checks that the
        /// action sent one message.
        /// </summary>
        private static string Texto(List<JObject> enviadas) => (string)enviadas.Single()["text"];

        [Fact]
        public void ConfiguracaoDoBotSalvaEValeParaOAtendimento()
        {
            using (var form = new ConfiguracaoDoBotForm())
            {
                form.Show();
                // A real line break is typed into the box here.
                Campo<RichTextBox>(form, "richTextBoxMensagemDeBoasVindas").Text = "Olá!\n{vopcoes}";
                Campo<RichTextBox>(form, "richTextBoxMensagemDeForaDeHorario").Text = "Volte amanhã";
                Campo<CheckBox>(form, "checkBoxSabado").Checked = true;
                Campo<DateTimePicker>(form, "dateTimePickerSabadoInicio").Value = DateTime.Today.AddHours(9).AddMinutes(30);
                Campo<CheckBox>(form, "checkBoxDomingo").Checked = false;
                // Mensagens.Responder answers the dialogs with OK and returns how many appeared.
                // Saving must show exactly one.
                Assert.Equal(1, Mensagens.Responder(DialogResult.OK, () => Clicar(form, "buttonSalvar_Click")));
                // The options button must open the option list. It is closed again right away so
                // that it does not leak into other tests.
                Clicar(form, "buttonOpcoes_Click");
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is OpcaoDeEscolhaDoBotForm);
                FecharOutrasJanelas();
            }

            // Single also checks that this licence has exactly one settings row after the save.
            var salva = ConfiguracaoDoBotRepository.GetListAll().Single(x => x.LicencaId == Ambiente.LicencaId);
            // The line break typed above is stored as a backslash followed by n, as the verbatim
            // literal shows.
            Assert.Equal(@"Olá!\n{vopcoes}", salva.MensagemDeBoaVindas);
            // 9:30 is stored as separate hour and minute columns.
            Assert.Equal((9, 30), (salva.SabadoInicioHora, salva.SabadoInicioMinuto));
            Assert.Equal(@"Olá!\n{vopcoes}", MasterForm.InformacoeDoChatBot.MensagemDeBoasVindas);
            Assert.Equal("Volte amanhã", MasterForm.InformacoeDoChatBot.MensagemDeForaDeHorario);
            // Saving also pushes the attendance days and hours into the static fields the bot
            // checks.
            Assert.True(MasterForm.InformacaoDoSistema.AtendimentoSabAtivo);
            Assert.False(MasterForm.InformacaoDoSistema.AtendimentoDomAtivo);
            Assert.Equal(9, MasterForm.InformacaoDoSistema.AtendimentoSabHorarioInicio.Hour);
            using (var reaberta = new ConfiguracaoDoBotForm())
            {
                // On reopening, the stored backslash-n is shown as a real line break again.
                Assert.Equal("Olá!\n{vopcoes}", Campo<RichTextBox>(reaberta, "richTextBoxMensagemDeBoasVindas").Text);
                Assert.Equal(30, Campo<DateTimePicker>(reaberta, "dateTimePickerSabadoInicio").Value.Minute);
            }
        }

        /// <summary>Fills AdicionarOpcaoDoBotForm as a user does and saves it.</summary>
        private static OpcaoDeEscolhaDoChat Adicionar(string mensagem, string tipo, OpcaoDeEscolhaDoChat pai = null, string url = "")
        {
            using (var form = new AdicionarOpcaoDoBotForm())
            {
                form.Show();
                // The parent is picked by its position among the combo's OpcaoDeEscolhaDoChat
                // items. If it is not found, FindIndex returns -1.
                if (pai != null)
                    form.comboBoxOpcaoPai.SelectedIndex = form.comboBoxOpcaoPai.Items.Cast<OpcaoDeEscolhaDoChat>().ToList().FindIndex(x => x.Id == pai.Id);
                // The type is chosen by value: "Opcao" for a submenu, "Url" for a link reply.
                form.comboBoxOpcaoDeEscolha.SelectedValue = tipo;
                form.richTextBoxMensagem.Text = mensagem;
                Campo<TextBox>(form, "textBoxUrl").Text = url;
                Mensagens.Responder(DialogResult.OK, () => Clicar(form, "buttonSalvar_Click"));
            }
            FecharOutrasJanelas();
            // The lookup is by message text, so each test gives its options distinct texts.
            return OpcoesDaLicenca().Single(x => x.Mensagem == mensagem);
        }

        /// <summary>The context menu item the list's grid gives a row.</summary>
        private static MenuItem Menu(OpcaoDeEscolhaDoBotForm lista, OpcaoDeEscolhaDoChat opcao) =>
            new MenuItem { Tag = lista.dataGridViewOpcoesDoBot.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Id"].Value as Guid? == opcao.Id).Index };

        [Fact]
        public void OpcoesAdicionadasEditadasExcluidasERenumeradas()
        {
            var vendas = Adicionar("Vendas", "Opcao");
            var suporte = Adicionar("Suporte", "Url", url: "https://suporte.example");
            var financeiro = Adicionar("Financeiro", "Url", url: "https://financeiro.example");
            var novos = Adicionar("Novos", "Opcao", vendas);
            var planos = Adicionar("Planos", "Opcao", novos);
            // Top-level options are numbered in the order they were added.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { vendas, suporte, financeiro }.Select(x => x.Escolha));
            // A child starts its own numbering at 1 under its parent.
            Assert.Equal((1, 1, vendas.Id), (novos.Escolha, novos.NivelOpcaoDaEscolha, novos.IdOpcaoDeEscolhaPai));
            Assert.Equal((2, novos.Id), (planos.NivelOpcaoDaEscolha, planos.IdOpcaoDeEscolhaPai));
            // After each save the add form refreshes the in-memory list as well, so all five
            // options are there.
            Assert.Equal(5, MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat.Count);

            using (var lista = new OpcaoDeEscolhaDoBotForm())
            {
                lista.Show();
                // The edit window stays open after the list is disposed, so it is looked up in
                // OpenForms.
                Clicar(lista, "EditarOpcao", Menu(lista, suporte));
            }
            using (var editar = Application.OpenForms.Cast<Form>().OfType<EditarOpcaoDoBotForm>().Single())
            {
                // The third level is offered as a parent under its own id.
                Assert.Contains(editar.comboBoxOpcaoPai.Items.Cast<OpcaoDeEscolhaDoChat>(), x => x.Id == planos.Id);
                // Line breaks in the edited message are stored as a literal backslash-r
                // backslash-n, as checked below.
                editar.richTextBoxMensagem.Text = "Suporte técnico\nhorário comercial";
                Campo<TextBox>(editar, "textBoxUrl").Text = "https://ajuda.example";
                Assert.Equal(1, Mensagens.Responder(DialogResult.OK, () => Clicar(editar, "buttonSalvar_Click")));
            }
            FecharOutrasJanelas();
            var editada = OpcaoDeEscolhaDoChatRepository.GetById(suporte.Id);
            Assert.Equal((@"Suporte técnico\r\nhorário comercial", "https://ajuda.example", "Url"), (editada.Mensagem, editada.Url, editada.AcaoOpcaoDeEscolhaDoChat));

            using (var lista = new OpcaoDeEscolhaDoBotForm())
            {
                lista.Show();
                // Deleting Vendas also removes its descendants Novos and Planos, so five rows drop
                // to two.
                Mensagens.Responder(DialogResult.Yes, () => Clicar(lista, "ExcluirOpcao", Menu(lista, vendas)));
                Assert.Equal(2, lista.dataGridViewOpcoesDoBot.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            }
            // The remaining options are renumbered: Suporte goes from 2 to 1, and Financeiro from
            // 3 to 2.
            Assert.Equal(new[] { ("Suporte técnico\\r\\nhorário comercial", 1), ("Financeiro", 2) },
                OpcoesDaLicenca().OrderBy(x => x.Escolha).Select(x => (x.Mensagem, x.Escolha)));
            // The bot's in-memory list follows the deletion too.
            Assert.Equal(new[] { suporte.Id, financeiro.Id }, MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat.Select(x => x.Id));
        }

        /// <summary>A fourth level has no path label from the list, so it shows its own text.</summary>
        [Fact]
        public void OpcaoNoQuartoNivelApareceNaLista()
        {
            // Each level gets Escolha 1 under its own parent, which builds a chain four levels
            // deep.
            var vendas = Opcao("Vendas", "Opcao", 1);
            var novos = Opcao("Novos", "Opcao", 1, vendas);
            var planos = Opcao("Planos", "Opcao", 1, novos);
            Opcao("Detalhes", "Url", 1, planos, "https://detalhes.example");
            using (var lista = new OpcaoDeEscolhaDoBotForm())
            {
                lista.Show();
                // The Nivel column shows the path of parent texts joined with " > ", except for
                // the fourth level, which shows only its own text.
                Assert.Equal(new[] { "Detalhes", "Vendas", "Vendas > Novos", "Vendas > Novos > Planos" },
                    lista.dataGridViewOpcoesDoBot.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["Nivel"].Value));
            }
        }

        [Fact]
        public void EscolhasDoMenu()
        {
            var vendas = Opcao("Vendas", "Opcao", 1);
            Opcao("Catálogo", "Url", 1, vendas, "https://catalogo.example");
            Opcao("Suporte", "Url", 2, url: "https://suporte.example");
            var chat = new WaChat { Id = Guid.NewGuid(), LicencaId = Ambiente.LicencaId, IdSerializedDoBot = MasterForm.ContaDoWhatsApp01.IdSerializedDoBot, IdSerialized = "5511987650001@c.us", DataDaUltimaMensagem = DateTime.Now };
            WaChatRepository.Add(chat);
            var browser = Pagina();
            // The chat is read again from the repository on each call, so every choice sees the
            // level and current option the previous one stored.
            void Escolher(string mensagem) => BotServico.VerificarEscolha(browser, mensagem, chat.IdSerialized, WaChatRepository.GetById(chat.Id));

            // Text at the start: the welcome with the top-level options.
            var boasVindas = Texto(Enviadas(() => Escolher("oi")));
            Assert.StartsWith("Olá ", boasVindas);
            // Each option is written as "number - text", followed by a space and a line break.
            Assert.Contains("1 - Vendas \n2 - Suporte", boasVindas);
            // A submenu lists its children and moves the chat one level down.
            var submenu = Texto(Enviadas(() => Escolher("1")));
            Assert.Contains("*Vendas*", submenu);
            Assert.Contains("1 - Catálogo \n0 - Para voltar ao início", submenu);
            // Choosing a submenu stores level 1 and Vendas as the chat's current option.
            Assert.Equal((1, vendas.Id), (WaChatRepository.GetById(chat.Id).NivelOpcaoDaEscolhaFeita, WaChatRepository.GetById(chat.Id).OpcaoDaEscolhaAtualId));
            // A valid option of the submenu gets its reply.
            Assert.Equal("Catálogo \n Clique no link abaixo 👇 \nhttps://catalogo.example", Texto(Enviadas(() => Escolher("1"))));
            // A number of no option here falls back to the top level, so "2" is Suporte.
            Assert.Contains("https://suporte.example", Texto(Enviadas(() => Escolher("2"))));
            // After falling back to the top level, the chat's level is back at 0.
            Assert.Equal(0, WaChatRepository.GetById(chat.Id).NivelOpcaoDaEscolhaFeita);
            // A number of no option at all is refused.
            Assert.Equal("Desculpe opção inválida, por favor digite uma opção válida", Texto(Enviadas(() => Escolher("9"))));
            // Text inside a submenu asks again for its options; "0" goes back to the welcome.
            Escolher("1");
            Assert.StartsWith("Por favor escolha um *número*", Texto(Enviadas(() => Escolher("e agora?"))));
            Assert.Contains("1 - Vendas", Texto(Enviadas(() => Escolher("0"))));
            // Going back to the start also clears the current option.
            Assert.Equal(Guid.Empty, WaChatRepository.GetById(chat.Id).OpcaoDaEscolhaAtualId);

            // With every day group inactive, any choice gets only the off-hours text.
            Atender(false);
            Assert.Equal(ForaDeHorario, Texto(Enviadas(() => Escolher("1"))));
        }

        [Fact]
        public void AtendimentoParadoVoltaAoInicio()
        {
            var vendas = Opcao("Vendas", "Opcao", 1);
            Opcao("Catálogo", "Url", 1, vendas, "https://catalogo.example");
            var id = "5511987650002@c.us";
            // The chat is in attendance inside the Vendas submenu, and its last message is ten
            // minutes old.
            var chat = new WaChat { Id = Guid.NewGuid(), LicencaId = Ambiente.LicencaId, IdSerializedDoBot = MasterForm.ContaDoWhatsApp01.IdSerializedDoBot, IdSerialized = id, EmAtendimento = true, NivelOpcaoDaEscolhaFeita = 1, OpcaoDaEscolhaAtualId = vendas.Id, DataDaUltimaMensagem = DateTime.Now.AddMinutes(-10) };
            WaChatRepository.Add(chat);
            var recebida = new WaMensagemDoChat
            {
                Id = Guid.NewGuid(), LicencaId = Ambiente.LicencaId, IdSerializedDoBot = MasterForm.ContaDoWhatsApp01.IdSerializedDoBot, Ack = "0", Body = "oi", Content = "",
                FromIdSerialized = id, MensagemId = Guid.NewGuid().ToString(), ChatIdSerialized = id, UrlFotoContato = "", SenderIdSerialized = id, Type = "chat", Data = DateTime.Now
            };
            WaMensagemDoChatRepository.Add(recebida);
            // The incoming message in the shape Executar receives it, matching the stored
            // WaMensagemDoChat by chat and sender id.
            var mensagem = new messages { body = "oi", ack = "0", type = "chat", chatId = new chatId { _serialized = id }, from = new from { _serialized = id } };

            var browser = Pagina();
            // With the chat idle for ten minutes, a new "oi" gets the top-level welcome rather
            // than the Vendas submenu.
            Assert.Contains("1 - Vendas", Texto(Enviadas(() => MonitorarMensagemServico.Executar(browser, mensagem, id, recebida.Id))));
            var fechado = WaChatRepository.GetById(chat.Id);
            // The chat is taken out of attendance and its level and current option are reset.
            Assert.Equal((false, 0, Guid.Empty), (fechado.EmAtendimento, fechado.NivelOpcaoDaEscolhaFeita, fechado.OpcaoDaEscolhaAtualId));
        }

        /// <summary>
        /// Panel 01 shown and connected to the stand-in with BotAtivado, its timers running as the
        /// program runs them: the first monitor tick loads the chats and starts sending, and what
        /// the page receives afterwards is answered while sending runs.
        /// </summary>
        [Fact]
        public void OiRecebidoNoPainelGanhaBoasVindasEAConversaAparece()
        {
            var vendas = Opcao("Vendas", "Opcao", 1);
            var catalogo = Opcao("Catálogo", "Arquivo", 1, vendas);
            // An "Arquivo" option's file is read from a folder named after the option's id, here
            // as 0.jpg.
            var imagem = CaminhoLocal.Mapear($@"C:\EvnoVex\BooTWhats\arquivos\opcaodobot\{catalogo.Id}\0.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(imagem));
            using (var bitmap = new Bitmap(4, 4))
                bitmap.Save(imagem, ImageFormat.Jpeg);
            var cliente = "5511900000000@c.us";
            var painel = new ContaWhatsApp01();
            // Runs the message loop on the test thread until the condition holds or the time limit
            // passes, so the panel's WinForms timers can tick.
            void Bombear(Func<bool> ate, int segundos)
            {
                var limite = DateTime.Now.AddSeconds(segundos);
                while (!ate() && DateTime.Now < limite)
                    Application.DoEvents();
            }
            List<JObject> Receber(string texto) => Enviadas(() =>
            {
                // The outbox's size, not its text: a read while the page appends would make the send fail.
                var saida = new FileInfo(Saida);
                var antes = saida.Exists ? saida.Length : 0;
                // The page reads this file as incoming messages. The sender is written without the
                // @c.us suffix, but the reply is addressed to the full id.
                File.AppendAllText("entrada.jsonl", new JObject { ["from"] = "5511900000000", ["body"] = texto }.ToString(Newtonsoft.Json.Formatting.None) + "\n");
                // Waits up to 20 seconds for the outbox to grow.
                Bombear(() => { saida.Refresh(); return saida.Exists && saida.Length > antes; }, 20);
            });
            try
            {
                painel.Show();
                // The startup checks timer is stopped, and the panel's browser gets the page and
                // scripts instead.
                ContaWhatsApp01.VerificacoesIniciasTimer.Stop();
                Pagina(ContaWhatsApp01.browser);
                MasterForm.ScriptDoWhatsApp.VerificarSeProntoParaChat = Script("scripts/VerificarSeProntoParaChat.js");
                MasterForm.ScriptDoWhatsApp.VerificarConectouEmOutoLocal = Script("scripts/VerificarConectouEmOutoLocal.js");
                MasterForm.ContaDoWhatsApp01.MensagemSolicitadas = new List<MensagemSolicitada>();
                // Starts out stopped, so the wait below ends only once a monitor tick has started
                // the sending engine.
                MasterForm.ContaDoWhatsApp01.EnvioParado = true;
                MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.BotAtivado = true;
                ContaWhatsApp01.MonitorTimer.Start();
                Bombear(() => !MasterForm.ContaDoWhatsApp01.EnvioParado, 30);
                Assert.True(ContaWhatsApp01.MotorDeEnvioTimer.Enabled);

                var boasVindas = Receber("oi");
                Assert.Equal(cliente, (string)boasVindas.Single()["to"]);
                Assert.Contains("1 - Vendas", (string)boasVindas.Single()["text"]);
                Assert.Contains("1 - Catálogo", Texto(Receber("1")));
                // The third reply is the Catálogo file, sent as an image whose caption is the
                // option's text.
                var arquivo = Receber("1").Single();
                Assert.Equal(("image", "Catálogo", "image/jpeg"), ((string)arquivo["type"], (string)arquivo["caption"], (string)arquivo["mimetype"]));
            }
            finally
            {
                // The bot is switched off before the timers are stopped.
                MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.BotAtivado = false;
                // A tick still running restarts the timers at its end: stop them until none does.
                do
                {
                    ContaWhatsApp01.MonitorTimer.Stop();
                    ContaWhatsApp01.MotorDeEnvioTimer.Stop();
                    Bombear(() => false, 3);
                } while (ContaWhatsApp01.MonitorTimer.Enabled || ContaWhatsApp01.MotorDeEnvioTimer.Enabled);
                painel.Dispose();
                // Cleared so later tests start with no queued messages.
                MasterForm.ContaDoWhatsApp01.MensagemSolicitadas = null;
            }

            var chat = WaChatRepository.GetListAll().Single(x => x.IdSerialized == cliente);
            Assert.Equal(MasterForm.ContaDoWhatsApp01.IdSerializedDoBot, chat.IdSerializedDoBot);
            var corpos = WaMensagemDoChatRepository.GetListAll().Where(x => x.ChatIdSerialized == cliente).Select(x => x.Body).ToList();
            // All three incoming messages ("oi", "1", "1") were stored under the client's chat.
            Assert.Equal(3, corpos.Count(x => x == "oi" || x == "1"));
            using (var conversas = new ConversasDoBotForm())
            {
                // The conversation viewer shows both the client's text and the bot's reply.
                var texto = Campo<RichTextBox>(conversas, "richTextBoxChat").Text;
                Assert.Contains("oi", texto);
                Assert.Contains("1 - Vendas", texto);
            }
        }
    }
}
