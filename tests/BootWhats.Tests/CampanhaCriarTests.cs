/*
 * Tests campaign creation in CriarCampanhaForm, calling its private handlers and fields through
 * reflection. A click that opens a modal dialog blocks the test thread, so ComDialogos starts a
 * WinForms timer first. The timer's ticks run inside the modal loop and answer each new modal
 * window once. Contacts come from csv, txt, xls or xlsx files through
 * CriarListaParaEnvioImediatoForm's own loader, and Tipar assigns the column types in the first
 * grid row. The checks cover the saved campaign, one MensagemSolicitada per phone, saved lists,
 * the xlsx export round trip, the business search, groups and labels from panel 01, and document
 * removal.
 */
using BootWhats.DB.Repository;
using BootWhats.Forms.BuscarPorNegocio;
using BootWhats.Forms.Campanha;
using BootWhats.Forms.Campanha.Extension;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Forms.ListaDeEnvio;
using BootWhats.Forms.ListaDeEnvio.Extension;
using BootWhats.Forms.WaitWindowLoading;
using BootWhats.Handlers.ExportarDaXlsxServico;
using BootWhats.Handlers.Extension.MasterFormExtension;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// CriarCampanhaForm with contacts from a file (each format through the form's own
    /// loaders), start, saved lists, export and the business search of the online stand-in.
    /// </summary>
    public class CampanhaCriarTests
    {
        // Five contacts, the second with two phones: six messages.
        private const string Contatos = "Nome,Celular,Celular 2\nAna Souza,5511911110001,\nBruno Lima,5511911110002,5511922220002\nCarla Dias,5511911110003,\nDiego Alves,5511911110004,\nElisa Rocha,5511911110005,\n";

        public CampanhaCriarTests()
        {
            Ambiente.Preparar();
            if (MasterForm.InformacaoDoSistema.Configuracao == null)
                MasterForm.InformacaoDoSistema.Configuracao = new ConfiguracaoBasica { DddPadrao = 11 };
            // TiposDeColunaEContatosDuplicados switches this on partway through. Each test starts
            // with duplicates dropped.
            MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.PermitirEnviarMensagemParaContatoDuplicado = false;
        }

        /// <summary>
        /// xls and xlsx files are read from the Arquivos folder next to this source file, found
        /// through CallerFilePath, and conteudo is ignored for them. The text formats are written
        /// to a new file with a unique name.
        /// </summary>
        private static string Arquivo(string formato, string conteudo = Contatos, [CallerFilePath] string origem = "")
        {
            if (formato == "xls" || formato == "xlsx")
                return Path.Combine(Path.GetDirectoryName(origem), "Arquivos", "contatos." + formato);
            var caminho = Path.Combine(Ambiente.Pasta, Guid.NewGuid().ToString("N") + "." + formato);
            // txt is written as ISO-8859-1 and csv as UTF-8.
            File.WriteAllText(caminho, conteudo, formato == "txt" ? Encoding.GetEncoding("iso-8859-1") : Encoding.UTF8);
            return caminho;
        }

        private static object Invocar(object alvo, string metodo, params object[] argumentos)
        {
            // Static methods are found too. The name must match exactly one non-public method, or
            // GetMethod throws.
            return alvo.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(alvo, argumentos);
        }

        /// <summary>
        /// Handlers receive a null sender.
        /// </summary>
        private static void Clicar(object alvo, string handler) => Invocar(alvo, handler, null, EventArgs.Empty);

        /// <summary>
        /// Only non-public instance fields are searched, unlike BotTests' Campo.
        /// </summary>
        private static T Campo<T>(object alvo, string nome) =>
            (T)alvo.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(alvo);

        /// <summary>
        /// Runs acao while a timer answers the modal windows it opens: the program's dialogs (and
        /// the name prompt) go to responder, message boxes are counted and closed with OK.
        /// </summary>
        private static int ComDialogos(Action acao, Action<Form> responder = null)
        {
            // Each modal window is handled only once, even if it is still open on later ticks.
            var vistos = new HashSet<Form>();
            var mensagens = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !vistos.Contains(f)).ToList())
                    {
                        vistos.Add(form);
                        // The waiting window is left to close by itself.
                        if (form is JanelaDeEsperaForm) continue;
                        // Message boxes are recognised by type name, counted and closed with OK.
                        // Any other modal window goes to responder, which must not be null when
                        // one appears.
                        if (form.GetType().Name == "MessageBoxForm") { mensagens++; form.DialogResult = DialogResult.OK; }
                        else responder(form);
                    }
                };
                // Started before acao, because acao stays blocked inside the modal loop, where the
                // timer keeps ticking on the UI thread.
                timer.Start();
                acao();
            }
            return mensagens;
        }

        /// <summary>The file dialog's part: the file read by its loader, the first columns typed.</summary>
        private static CriarListaParaEnvioImediatoForm Tipar(CriarListaParaEnvioImediatoForm dialogo, string caminho, params string[] tipos)
        {
            dialogo.PathName = caminho;
            // The grid's first row holds the column types. tipos[i] types column i, and columns
            // after the last given type keep their default text.
            Invocar(dialogo, "CarregarArquivo");
            for (int i = 0; i < tipos.Length; i++)
                dialogo.dataGridViewListaDeContatos.Rows[0].Cells[i].Value = tipos[i];
            return dialogo;
        }

        private static CriarCampanhaForm FormComContatosDoArquivo(string formato)
        {
            var form = new CriarCampanhaForm();
            form.Show();
            // The toolbar button opens the file dialog, which is loaded, typed with name and two
            // phones, and confirmed. This fills the campaign's contact grid.
            ComDialogos(() => Clicar(form, "toolStripButtonContatosDeArquivo_Click"),
                dialogo => Clicar(Tipar((CriarListaParaEnvioImediatoForm)dialogo, Arquivo(formato), "NomeCompleto", "Telefone1", "Telefone2"), "buttonCriarLista_Click"));
            return form;
        }

        [Theory]
        [InlineData("csv")]
        [InlineData("txt")]
        [InlineData("xls")]
        [InlineData("xlsx")]
        public void CampanhaDeUmArquivoGravaUmaMensagemPorTelefone(string formato)
        {
            var form = FormComContatosDoArquivo(formato);
            var campanhaId = form.CampanhaId;
            // With no birth-date column, the campaign type is general sending. The birthday test
            // gets "Aniversariante" instead.
            Assert.Equal("Envio Geral", form.comboBoxTipoDaCampanha.Text);
            // The total counts contacts (5), not phones (6).
            Assert.Equal("Total de contatos 5", form.labelTotalDeContatos.Text);
            Assert.Equal("5511922220002", form.dataGridViewContato.Rows[1].Cells["Telefone2"].Value);

            // Two images where "Carregar imagem" puts them: 0.jpg and 1.jpg of the campaign's folder.
            var pasta = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\{campanhaId}");
            Directory.CreateDirectory(pasta);
            foreach (var nome in new[] { "0.jpg", "1.jpg" })
                using (var imagem = new Bitmap(4, 4)) imagem.Save(Path.Combine(pasta, nome), ImageFormat.Jpeg);
            // Reads the images in the campaign folder and reports how many are attached.
            form.PopularImagnesParaPrevisualizar(campanhaId.ToString());
            Assert.Equal("2 Imagens em anexo", form.labelQuantidadeDeImagemEmAnexo.Text);

            var titulo = "Promoção " + formato + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
            form.textBoxTitulo.Text = titulo;
            form.richTextBoxMensagem.Text = "Olá, tudo bem?";
            form.dateTimePickerDataEnvio.Value = DateTime.Today.AddDays(3);
            // Starting shows exactly one message box and then disposes the form.
            Assert.Equal(1, ComDialogos(() => Clicar(form, "buttonIniciar_Click")));

            Assert.True(form.IsDisposed);
            Assert.Equal(titulo, CampanhaRepository.GetById(campanhaId).Titulo);
            var mensagens = MensagemSolicitadaRepository.GetListAll("").Where(m => m.CampanhaId == campanhaId).ToList();
            // One message per phone: the five first phones plus the second contact's second phone.
            Assert.Equal(new[] { "5511911110001", "5511911110002", "5511911110003", "5511911110004", "5511911110005", "5511922220002" },
                mensagens.Select(m => m.TelefoneDoDestinatario).OrderBy(t => t));
            Assert.All(mensagens, m =>
            {
                Assert.Equal("Olá, tudo bem?", m.Mensagem);
                Assert.Equal(DateTime.Today.AddDays(3), m.DataParaEnvio);
                Assert.True(m.ImagemEmAnexo);
            });
            // A message to a second phone carries the name of the contact it belongs to.
            Assert.Equal("Bruno Lima", mensagens.Single(m => m.TelefoneDoDestinatario == "5511922220002").NomeDoDestinatario);

            // The usage history reaches the online stand-in with the whole short text.
            var historico = JArray.Parse(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(ConfigurationManager.AppSettings["EnderecoServicoOnline"] + "api/HistoricoDeUtilizacaoDoSistema"));
            Assert.Contains(historico, h => (string)h["Log"] == $"Nome da Campanha: {titulo} Texto: Olá, tudo bem?" && (int)h["Quantidade"] == 6);
        }

        /// <summary>
        /// A column left on "Informe o tipo desta coluna" keeps the dialog open; a repeated name and
        /// phone is dropped unless the configuration allows duplicates.
        /// </summary>
        [Fact]
        public void TiposDeColunaEContatosDuplicados()
        {
            var arquivo = Arquivo("csv", "Nome,Celular\nAna,5511900000001\nAna,5511900000001\nBia,5511900000002\n");
            using (var dialogo = Tipar(new CriarListaParaEnvioImediatoForm(), arquivo, "NomeCompleto"))
            {
                // With only the name typed, the untyped phone column triggers one message box and
                // the dialog does not close with OK.
                Assert.Equal(1, ComDialogos(() => Clicar(dialogo, "buttonCriarLista_Click")));
                Assert.NotEqual(DialogResult.OK, dialogo.DialogResult);
            }
            using (var dialogo = Tipar(new CriarListaParaEnvioImediatoForm(), arquivo, "NomeCompleto", "Telefone1"))
                Clicar(dialogo, "buttonCriarLista_Click");
            // ListaDeEnviosRetorno is static and holds the last list created. The repeated name
            // and phone appear once.
            Assert.Equal(new[] { "Ana", "Bia" }, CriarListaParaEnvioImediatoForm.ListaDeEnviosRetorno.Select(c => c.NomeCompleto));

            MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.PermitirEnviarMensagemParaContatoDuplicado = true;
            using (var dialogo = Tipar(new CriarListaParaEnvioImediatoForm(), arquivo, "NomeCompleto", "Telefone1"))
                Clicar(dialogo, "buttonCriarLista_Click");
            MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.PermitirEnviarMensagemParaContatoDuplicado = false;
            // With duplicates allowed, all three rows are kept.
            Assert.Equal(3, CriarListaParaEnvioImediatoForm.ListaDeEnviosRetorno.Count);
        }

        [Fact]
        public void LimparListaEsvaziaAGrade()
        {
            using (var form = FormComContatosDoArquivo("csv"))
            {
                // Clearing empties the grid, resets the total and disables export.
                Clicar(form, "toolStripButtonLimparLista_Click");
                Assert.Equal(0, form.dataGridViewContato.Rows.Count);
                Assert.Equal("Total de contatos 0", form.labelTotalDeContatos.Text);
                Assert.False(form.toolStripButtonExportarLista.Enabled);
            }
        }

        /// <summary>A birthday on 29 February is sent on a February day of the coming year, leap or not.</summary>
        [Fact]
        public void AniversarianteDe29DeFevereiroGanhaDataDeEnvio()
        {
            var form = new CriarCampanhaForm();
            form.Show();
            var campanhaId = form.CampanhaId;
            var arquivo = Arquivo("csv", "Nome,Celular,Nascimento\nBissexto Silva,5511911119001,29/02/2000\n");
            ComDialogos(() => Clicar(form, "toolStripButtonContatosDeArquivo_Click"),
                dialogo => Clicar(Tipar((CriarListaParaEnvioImediatoForm)dialogo, arquivo, "NomeCompleto", "Telefone1", "Data de Nascimento"), "buttonCriarLista_Click"));
            Assert.Equal("Aniversariante", form.comboBoxTipoDaCampanha.Text);
            form.textBoxTitulo.Text = "Aniversário " + Guid.NewGuid().ToString("N").Substring(0, 6);
            form.richTextBoxMensagem.Text = "Parabéns!";
            ComDialogos(() => Clicar(form, "buttonIniciar_Click"));

            // Single: one contact with one phone gives exactly one message.
            var envio = MensagemSolicitadaRepository.GetListAll("").Single(m => m.CampanhaId == campanhaId).DataParaEnvio;
            Assert.Equal(2, envio.Month);
            Assert.InRange(envio, DateTime.Today, DateTime.Today.AddYears(1));
        }

        [Fact]
        public void ListaSalvaVoltaParaUmaNovaCampanha()
        {
            // A random suffix makes the StartsWith lookup below match only this test's list.
            var nomeDaLista = "Clientes " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var form = FormComContatosDoArquivo("csv"))
            {
                ComDialogos(() => Clicar(form, "toolStripButtonSalvarLista_Click"), prompt =>
                {
                    // The name prompt has a single TextBox, which receives the list name.
                    prompt.Controls.OfType<TextBox>().Single().Text = nomeDaLista;
                    prompt.DialogResult = DialogResult.OK;
                });
            }

            using (var form = new CriarCampanhaForm())
            {
                form.Show();
                // This toolbar button opens the saved-lists dialog. Adding the chosen list
                // restores all five contacts, second phones included.
                ComDialogos(() => Clicar(form, "toolStripButton1_Click"), dialogo =>
                {
                    var lista = Campo<ListBox>(dialogo, "listBoxListasSalvas");
                    lista.SelectedItem = lista.Items.Cast<object>().Single(i => i.ToString().StartsWith(nomeDaLista));
                    Clicar(dialogo, "buttonAdicionar_Click");
                });
                Assert.Equal("Total de contatos 5", form.labelTotalDeContatos.Text);
                Assert.Equal("Bruno Lima", form.dataGridViewContato.Rows[1].Cells["NomeCompleto"].Value);
                Assert.Equal("5511922220002", form.dataGridViewContato.Rows[1].Cells["Telefone2"].Value);
            }
        }

        [Fact]
        public void ExportacaoGravaUmXlsxQueVoltaComAsMesmasLinhas()
        {
            using (var form = FormComContatosDoArquivo("txt"))
            {
                // The contact grid is bound to a DataTable, which is exported as it is.
                var grade = (DataTable)form.dataGridViewContato.DataSource;
                // Exporte takes its input from these static fields, which must be set before it is
                // invoked.
                ExportarDaXlsxServico.dt = grade;
                ExportarDaXlsxServico.nomedetalhes = "exportacao";
                ExportarDaXlsxServico.filename = Path.Combine(Ambiente.Pasta, Guid.NewGuid().ToString("N") + ".xlsx");
                typeof(ExportarDaXlsxServico).GetMethod("Exporte", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

                using (var dialogo = new CriarListaParaEnvioImediatoForm { PathName = ExportarDaXlsxServico.filename })
                {
                    // The exported file is read back through the xlsx loader. Column names and
                    // every row, joined with "|", must match the grid.
                    dialogo.InjetaXlsxToDataTable();
                    var lida = dialogo.DataTableDoDataGridView;
                    Assert.Equal(grade.Columns.Cast<DataColumn>().Select(c => c.ColumnName), lida.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                    Assert.Equal(grade.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)), lida.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
                }
            }
        }

        [Fact]
        public void BuscaPorNegocioTrazAsEmpresasDoServico()
        {
            using (var form = new CriarCampanhaForm())
            {
                form.Show();
                // The search by type and city, then the add button, fills the grid with the
                // businesses found.
                ComDialogos(() => Clicar(form, "toolStripButtonTipoEmpresa_Click"), dialogo =>
                {
                    Campo<TextBox>(dialogo, "textBoxTipo").Text = "restaurante";
                    Campo<TextBox>(dialogo, "textBoxCidade").Text = "Campinas";
                    Clicar(dialogo, "buttonBuscar_Click");
                    Clicar(dialogo, "buttonAdicionar_Click");
                });
                var nomes = form.dataGridViewContato.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NomeCompleto"].Value).ToList();
                Assert.Contains("Restaurante Sabor da Terra", nomes);
                // Only businesses matching the search are added.
                Assert.DoesNotContain("Padaria Pão Quente", nomes);
                Assert.Equal("Envio Geral", form.comboBoxTipoDaCampanha.Text);
            }
        }

        /// <summary>
        /// Panel 01 on the WhatsApp Web stand-in: a group's participants, the labels' contacts and
        /// a group as the recipient, each chosen in its dialog.
        /// </summary>
        [Fact]
        public void GruposEEtiquetasDoPainel01()
        {
            // Panel 01's static browser is prepared here because the group and label dialogs read
            // through it.
            ContaWhatsApp01.browser = new WebView2();
            ContaWhatsApp01.browser.EnsureCoreWebView2Async().Wait();
            MasterForm.ScriptDoWhatsApp.ListarTodasEtiquetas = Encoding.UTF8.GetString(ExtendProcessoDeInicializacao.GetFileViaHttp(
                CaminhoLocal.Endereco("https://scripts.example/repositorio/bootwhats/scriptsV6/ListarTodasEtiquetas.js")));

            void Escolher(Form dialogo, string lista, string item)
            {
                // Ticks the first item whose text starts with the prefix and confirms. If none
                // matches, FindIndex gives -1 and SetItemChecked throws.
                var opcoes = Campo<CheckedListBox>(dialogo, lista);
                opcoes.SetItemChecked(opcoes.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(item)), true);
                Clicar(dialogo, "buttonAdicionar_Click");
            }
            using (var form = new CriarCampanhaForm())
            {
                form.Show();
                List<string> Coluna(string nome) => form.dataGridViewContato.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[nome].Value).ToList();

                ComDialogos(() => Clicar(form, "deUmGrupoToolStripMenuItem_Click"), d => Escolher(d, "checkedListBoxGrupos", "Clientes"));
                // The connected account is a member of its groups too.
                Assert.Equal(new[] { "5511990000001@c.us", "5511987650001@c.us", "5511987650002@c.us" }, Coluna("Telefone1"));
                Assert.Equal("Bruno Lima", Coluna("NomeCompleto")[2]);

                ComDialogos(() => Clicar(form, "deEtiquetasToolStripMenuItem_Click"), d => Escolher(d, "checkedListBoxEtiquetas", "Pedido pago"));
                // Adding from a label replaces the grid's rows instead of appending to them,
                // leaving only that label's two contacts.
                Assert.Equal(new[] { "Bruno Lima", "Carla Dias" }, Coluna("NomeCompleto"));

                ComDialogos(() => Clicar(form, "paraUmGrupoToolStripMenuItem_Click"), d => Escolher(d, "checkedListBoxGrupos", "Equipe"));
                // A group as recipient becomes one row: its @g.us id as the phone, and its name
                // with the participant count as the contact name.
                Assert.Equal(new[] { "120363000000000002@g.us" }, Coluna("Telefone1"));
                Assert.Equal(new[] { "Equipe - 4 participantes" }, Coluna("NomeCompleto"));
            }
        }

        /// <summary>"relatorio.final.pdf" is stored under the last dot's extension, and removed from there.</summary>
        [Fact]
        public void RemoverDocumentoApagaOArquivoGuardadoPelaExtensao()
        {
            using (var form = new CriarCampanhaForm())
            {
                // The stored document is named after the campaign id with only the extension after
                // the last dot.
                var guardado = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\documentos\\{form.CampanhaId}.pdf");
                File.WriteAllText(guardado, "%PDF-1.4");
                form._nomeDoDocumento = "relatorio.final.pdf";
                form.DocumentoEmAnexo = true;

                // Removing the document deletes that file and clears the attachment flag.
                Clicar(form, "buttonRemoverDocumento_Click");
                Assert.False(File.Exists(guardado));
                Assert.False(form.DocumentoEmAnexo);
            }
        }
    }
}
