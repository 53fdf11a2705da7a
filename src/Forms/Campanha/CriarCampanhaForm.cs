/*
 * Drives the campaign-creation screen: contacts from the phone's groups, labels, address book, a
 * file, a saved list or a business search are loaded into one grid, and images and a single
 * document are copied into folders named after CampanhaId. Each loader builds
 * ContatoDaListaDeEnvio objects and passes them to PupularGridViewContatos, which also rebuilds
 * the list of insertable variables. On start, the inputs are checked, the campaign row is stored
 * and the grid's phone columns are recorded as flags. A background worker behind a wait window
 * then queues one MensagemSolicitada per non-empty phone cell. Finally a usage record with the
 * remaining message count goes to the API and the form closes.
 */
using BootWhats.Classes;
using BootWhats.Classes.Model;
using BootWhats.DB.Repository;
using BootWhats.DB.Repository.Extension;
using BootWhats.Forms.BuscarPorNegocio;
using BootWhats.Forms.Campanha.Extension;
using BootWhats.Forms.Campanha.Handlers;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Forms.ListaDeEnvio;
using BootWhats.Forms.WaitWindowLoading;
using BootWhats.Handlers.ApiServico;
using BootWhats.Handlers.Enum;
using BootWhats.Handlers.ExportarDaXlsxServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Campanha
{
    public partial class CriarCampanhaForm : Form
    {
        /// <summary>
        /// Holds the last list built from the address book, a WhatsApp group or labels; the
        /// saved-list and business-search loaders write to the public Contatos instead.
        /// </summary>
        private List<ContatoDaListaDeEnvio> contatos = new List<ContatoDaListaDeEnvio>();

        /*MENSAGENS*/
        public Guid EmpresaId, EntidadeId;
        public Guid CampanhaId;
        /// <summary>
        /// Copied into every queued message by MensagemSolicitadaBasica; loading a document sets
        /// DocumentoEmAnexo and clears SomenteTexto, and removing it does the reverse.
        /// </summary>
        public bool SomenteTexto, ImagemEmAnexo, DocumentoEmAnexo;
        public int DddPadra =0;
        public int TotalDeContatoDuplicados = 0;
        /// <summary>
        /// Set by CriarCampanha from the grid's column names, so the worker reads only phone
        /// columns that exist; reading a missing column would throw.
        /// </summary>
        public bool Telefone1Informado, Telefone2Informado, Telefone3Informado, Telefone4Informado;
        /// <summary>
        /// _mensagem is the message text after newline conversion; TipoDeCampanha and
        /// QuantidadeDiasAntesDoAgendamento are copied from the combo boxes just before
        /// CriarCampanha runs.
        /// </summary>
        public string _mensagem, _nomeDoDocumento, NumeroDoWhatsAppParaEnvio, TipoDeCampanha, QuantidadeDiasAntesDoAgendamento;
        /// <summary>
        /// Upper bound enforced by richTextBoxMensagem_TextChanged, which trims longer text back to
        /// this many characters.
        /// </summary>
        private const int LimiteDeCaracteres = 600;


        public List<ContatoDaListaDeEnvio> Contatos = new List<ContatoDaListaDeEnvio>();
        private readonly List<MensagemSolicitada> solicitacoes = new List<MensagemSolicitada>();
        public DataTable DtListaDeEnvio = new DataTable();

        /// <summary>
        /// InitializeComponent must run first, because the two setup calls after it fill and
        /// configure controls that it creates.
        /// </summary>
        public CriarCampanhaForm()
        {
            InitializeComponent();

            this.SetarValoresIniciais();
            this.PupularcomboBoxContaParaEnvio();
        }

        /// <summary>
        /// Contacts loaded from a spreadsheet come in through ContatosDeArquivo.
        /// </summary>
        private void toolStripButtonContatosDeArquivo_Click(object sender, EventArgs e)
        {
            this.ContatosDeArquivo();
        }

        /// <summary>
        /// Checks the inputs in order and stops at the first failure with a message. A campaign
        /// type is required, and the placeholder item "Favor Selecione" does not count. Text may be
        /// empty only when an image or document is attached. A title and at least one grid row are
        /// required.
        /// </summary>
        private void buttonIniciar_Click(object sender, EventArgs e)
        {
            if (comboBoxTipoDaCampanha.Text == "") { MessageBox.Show("Informe o tipo da campanha."); return; }
            if (comboBoxTipoDaCampanha.Text == "Favor Selecione") { MessageBox.Show("Informe o tipo da campanha."); return; }
            if (richTextBoxMensagem.Text == "")
            {
                if (ImagemEmAnexo == false)
                {
                    if (DocumentoEmAnexo == false)
                    {
                        MessageBox.Show("A mensagem é obrigatória."); return;
                    }
                }
            }
            if (textBoxTitulo.Text == "") { MessageBox.Show("O Título é obrigatório."); return; }
            if (dataGridViewContato.Rows.Count < 1) { MessageBox.Show("Voce deve inserir ao menos um contato"); return; }

            // The two combo texts are saved before CriarCampanha, because the worker reads these
            // fields rather than the controls.
            TipoDeCampanha = comboBoxTipoDaCampanha.Text;
            QuantidadeDiasAntesDoAgendamento = comboBoxQuandoEnviarAgendamento.Text;
            CriarCampanha();
        }

        /// <summary>
        /// Stores the campaign, queues the per-contact messages through the wait-window worker,
        /// then reports usage and closes the form. It relies on the grid already holding the final
        /// contact list and on CampanhaId being the same id used to name the image and document
        /// folders.
        /// </summary>
        private void CriarCampanha()
        {
            // Disabled at once, so a second click cannot queue the same contacts again while the
            // work runs.
            buttonIniciar.Enabled = false;

            // If no account is selected, the ?. yields null and the campaign and messages get a
            // null sender number.
            this.NumeroDoWhatsAppParaEnvio = (comboBoxContaParaEnvio.SelectedItem as ComboboxItem)?.Value.ToString();
            // The replacement is a verbatim string, so each line break becomes the four visible
            // characters backslash, r, backslash, n, not control characters. Every queued message
            // inherits this form.
            var mensagemTratada = richTextBoxMensagem.Text.Replace("\n", @"\r\n");

            // Marks which of the four phone columns exist.
            // DataTablePersonalizadoParaDataGridViewDaListaDosContatos adds Telefone2 to Telefone4
            // only when some contact fills them, so these flags vary per list.
            for (var i = 0; i < dataGridViewContato.ColumnCount; i++)
            {
                switch (dataGridViewContato.Columns[i].Name)
                {
                    case "Telefone1":
                        Telefone1Informado = true;
                        break;
                    case "Telefone2":
                        Telefone2Informado = true;
                        break;
                    case "Telefone3":
                        Telefone3Informado = true;
                        break;
                    case "Telefone4":
                        Telefone4Informado = true;
                        break;
                }
            }

            _mensagem = mensagemTratada;
            // If storing the campaign fails, the error is shown, Close is called and the method
            // returns without queuing messages.
            try
            {
                var campanha = new Model.Campanha
                {
                    Id = CampanhaId,
                    EmpresaId = EmpresaId,
                    UsuarioId = EntidadeId,
                    NomeDaLista = "",
                    NumeroDoWhatsAppParaEnvio = NumeroDoWhatsAppParaEnvio,

                    Titulo = textBoxTitulo.Text,
                    Mensagem = mensagemTratada,
                    DataDeCriacao = DateTime.Now,
                    DataParaEnvio = dateTimePickerDataEnvio.Value
                };

                CampanhaRepository.Add(campanha);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro: " + ex.Message);
                Close();
                return;
            }

            // Runs ProgressWorkerMethodProcessarContatosDaLista behind a wait window. The message
            // count read below depends on the worker having added its rows first.
            WaitWindow.Show(ProgressWorkerMethodProcessarContatosDaLista, "Aguarde...   0%");

            MessageBox.Show("Campanha Criada comsucesso.");

            var mensagemParaLog = mensagemTratada;
            // Only the first 140 characters of the converted text go into the usage log.
            if (mensagemTratada.Length > 140)
            {
                mensagemParaLog = mensagemTratada.Substring(0, 140);
            }

            HistoricoDeUtilizacaoDoSistema histrico;
            var MensagemSolicitadaRepository = new MensagemSolicitadaRepository();
            // Quantity reported to the API is the number of queued messages this campaign still
            // has, as counted by the repository after the worker finished.
            var totalDeMensagenssrestantes = MensagemSolicitadaRepository.QuantidadeMensagemRestantePorCampanha(CampanhaId);

            histrico = new HistoricoDeUtilizacaoDoSistema
            {
                Id = Guid.NewGuid(),
                Data = DateTime.Now,
                LicencaDeProdutoId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                Log = "Nome da Campanha: " + textBoxTitulo.Text + " Texto: " + mensagemParaLog,
                Quantidade = totalDeMensagenssrestantes,
                TipoDoLog = TipoDeHistoricoDeUtilizacaoDoSistema.CampanhaCriada.ToString()
            };

            var apiServico = new ApiServico();
            apiServico.InserirHistoricoDeUtilizacaoDoSistema(histrico);
            Close();
        }

        /// <summary>
        /// Walks every grid row and, for each of Telefone1 to Telefone4 flagged as present, queues
        /// one message to that number, skipping empty cells. Each phone has its own try block, so a
        /// bad cell drops only that message, and the rest of the row and the other rows still go
        /// through. For a row with Telefone1 "A" and Telefone2 empty, one message is stored.
        /// </summary>
        private void ProgressWorkerMethodProcessarContatosDaLista(object sender, WaitWindowEventArgs e)
        {
            var aux = dataGridViewContato.Rows.Count;
            var testecont = 0;
            var countContatoDuplicado = 0;

            // The progress text shows the counter before it is incremented, so the first row reads
            // "0 de N".
            foreach (DataGridViewRow row in dataGridViewContato.Rows)
            {
                if (Telefone1Informado)
                {
                    try
                    {
                        var contatoTelefone1 = row.Cells["Telefone1"].Value.ToString();
                        if (contatoTelefone1 != "")
                        {
                            // The basic message carries campaign id, recipient, text and
                            // attachment flags. MensagemSolicitadaTratada then receives the whole
                            // row, the campaign type and the picker date.
                            var mensagem1 = MensagemSolicitadaBasica(_mensagem, contatoTelefone1, NumeroDoWhatsAppParaEnvio);
                            var mensagemOrigin1 =
                                CriarCampanhaServico.MensagemSolicitadaTratada(row, mensagem1, TipoDeCampanha,
                                    dateTimePickerDataEnvio.Value);

                            // Only scheduling campaigns shift the send date by the chosen
                            // days-before option and fill the two appointment placeholders from
                            // the row's DataDeAgendamento cell.
                            if (TipoDeCampanha == "Agendamento")
                            {
                                mensagemOrigin1.DataParaEnvio =
                                    CriarCampanhaServico.TratarDataDeAgendamento(QuantidadeDiasAntesDoAgendamento,
                                        mensagemOrigin1.DataParaEnvio);
                                var dataDeAgendamento = "";
                                var dataHoraAgendamento = "";
                                try
                                {
                                    // Parsing uses the current culture. If the column is absent or
                                    // the value does not parse, both strings stay empty and the
                                    // placeholders are removed from the text. Day 5, month 3 at
                                    // 14:30 gives "5/3/" plus the year for {vDataDeAgendamento},
                                    // with no zero padding, and "05/03/" plus year and " 14:30"
                                    // for {vDataHoraDeAgendamento}.
                                    var dataAgendamento = Convert.ToDateTime(row.Cells["DataDeAgendamento"].Value.ToString());
                                    dataDeAgendamento = $"{dataAgendamento.Day}/{dataAgendamento.Month}/{dataAgendamento.Year}";
                                    dataHoraAgendamento = dataAgendamento.ToString("dd/MM/yyyy HH:mm");
                                }
                                catch (Exception) { }
                                mensagemOrigin1.Mensagem = mensagemOrigin1.Mensagem.Replace("{vDataDeAgendamento}", dataDeAgendamento);
                                mensagemOrigin1.Mensagem = mensagemOrigin1.Mensagem.Replace("{vDataHoraDeAgendamento}", dataHoraAgendamento);
                            }

                            MensagemSolicitadaRepository.Add(mensagemOrigin1);                            
                        }
                    }
                    catch (Exception) { }
                }
                // Same steps as for Telefone1, applied to the second phone column of the row.
                if (Telefone2Informado)
                {
                    try
                    {
                        var contatoTelefone2 = row.Cells["Telefone2"].Value.ToString();
                        if (contatoTelefone2 != "")
                        {
                            var mensagem2 = MensagemSolicitadaBasica(_mensagem, contatoTelefone2, NumeroDoWhatsAppParaEnvio);
                            var mensagemOrigin2 =
                                CriarCampanhaServico.MensagemSolicitadaTratada(row, mensagem2, TipoDeCampanha,
                                    dateTimePickerDataEnvio.Value);
                            if (TipoDeCampanha == "Agendamento")
                            {
                                mensagemOrigin2.DataParaEnvio =
                                    CriarCampanhaServico.TratarDataDeAgendamento(QuantidadeDiasAntesDoAgendamento,
                                        mensagemOrigin2.DataParaEnvio);
                                var dataDeAgendamento = "";
                                var dataHoraAgendamento = "";
                                try
                                {
                                    var dataAgendamento = Convert.ToDateTime(row.Cells["DataDeAgendamento"].Value.ToString());
                                    dataDeAgendamento = $"{dataAgendamento.Day}/{dataAgendamento.Month}/{dataAgendamento.Year}";
                                    dataHoraAgendamento = dataAgendamento.ToString("dd/MM/yyyy HH:mm");
                                }
                                catch (Exception) { }
                                mensagemOrigin2.Mensagem = mensagemOrigin2.Mensagem.Replace("{vDataDeAgendamento}", dataDeAgendamento);
                                mensagemOrigin2.Mensagem = mensagemOrigin2.Mensagem.Replace("{vDataHoraDeAgendamento}", dataHoraAgendamento);
                            }
                            MensagemSolicitadaRepository.Add(mensagemOrigin2);
                        }
                    }
                    catch (Exception) { }
                }
                // Same steps as for Telefone1, applied to the third phone column of the row.
                if (Telefone3Informado)
                {
                    try
                    {
                        var contatoTelefone3 = row.Cells["Telefone3"].Value.ToString();
                        if (contatoTelefone3 != "")
                        {
                            var mensagem3 = MensagemSolicitadaBasica(_mensagem, contatoTelefone3, NumeroDoWhatsAppParaEnvio);
                            var mensagemOrigin3 =
                                CriarCampanhaServico.MensagemSolicitadaTratada(row, mensagem3, TipoDeCampanha,
                                    dateTimePickerDataEnvio.Value);
                            if (TipoDeCampanha == "Agendamento")
                            {
                                mensagemOrigin3.DataParaEnvio =
                                    CriarCampanhaServico.TratarDataDeAgendamento(QuantidadeDiasAntesDoAgendamento,
                                        mensagemOrigin3.DataParaEnvio);
                                var dataDeAgendamento = "";
                                var dataHoraAgendamento = "";
                                try
                                {
                                    var dataAgendamento = Convert.ToDateTime(row.Cells["DataDeAgendamento"].Value.ToString());
                                    dataDeAgendamento = $"{dataAgendamento.Day}/{dataAgendamento.Month}/{dataAgendamento.Year}";
                                    dataHoraAgendamento = dataAgendamento.ToString("dd/MM/yyyy HH:mm");
                                }
                                catch (Exception) { }
                                mensagemOrigin3.Mensagem = mensagemOrigin3.Mensagem.Replace("{vDataDeAgendamento}", dataDeAgendamento);
                                mensagemOrigin3.Mensagem = mensagemOrigin3.Mensagem.Replace("{vDataHoraDeAgendamento}", dataHoraAgendamento);

                            }
                            MensagemSolicitadaRepository.Add(mensagemOrigin3);
                        }
                    }
                    catch (Exception) { }
                }
                // Same steps as for Telefone1, applied to the fourth phone column of the row.
                if (Telefone4Informado)
                {
                    try
                    {
                        var contatoTelefone4 = row.Cells["Telefone4"].Value.ToString();
                        if (contatoTelefone4 != "")
                        {
                            var mensagem4 = MensagemSolicitadaBasica(_mensagem, contatoTelefone4, NumeroDoWhatsAppParaEnvio);
                            var mensagemOrigin4 =
                                CriarCampanhaServico.MensagemSolicitadaTratada(row, mensagem4, TipoDeCampanha,
                                    dateTimePickerDataEnvio.Value);
                            if (TipoDeCampanha == "Agendamento")
                            {
                                mensagemOrigin4.DataParaEnvio =
                                    CriarCampanhaServico.TratarDataDeAgendamento(QuantidadeDiasAntesDoAgendamento,
                                        mensagemOrigin4.DataParaEnvio);
                                var dataDeAgendamento = "";
                                var dataHoraAgendamento = "";
                                try
                                {
                                    var dataAgendamento = Convert.ToDateTime(row.Cells["DataDeAgendamento"].Value.ToString());
                                    dataDeAgendamento = $"{dataAgendamento.Day}/{dataAgendamento.Month}/{dataAgendamento.Year}";
                                    dataHoraAgendamento = dataAgendamento.ToString("dd/MM/yyyy HH:mm");
                                }
                                catch (Exception) { }
                                mensagemOrigin4.Mensagem = mensagemOrigin4.Mensagem.Replace("{vDataDeAgendamento}", dataDeAgendamento);
                                mensagemOrigin4.Mensagem = mensagemOrigin4.Mensagem.Replace("{vDataHoraDeAgendamento}", dataHoraAgendamento);

                            }
                            MensagemSolicitadaRepository.Add(mensagemOrigin4);
                        }
                    }
                    catch (Exception) { }
                }

                // Updates the wait window's text once per row, after all of that row's phones are
                // handled.
                e.Window.Message = string.Format($" Processando {testecont} de {aux}");
                testecont++;

            }

            // The wait window gets a result: the first argument passed to the worker if there is
            // one, else a total built from countContatoDuplicado.
            if (e.Arguments.Count > 0)
            {
                e.Result = e.Arguments[0].ToString();
            }
            else
            {
                e.Result = $"Total {countContatoDuplicado} ";
            }

        }

        /// <summary>
        /// Builds the part of a queued message shared by all recipients. It reads CampanhaId, the
        /// attachment flags and the document name from the form at call time, so attachments must
        /// be set before the campaign starts.
        /// </summary>
        private MensagemSolicitada MensagemSolicitadaBasica(string mensagemCamapanha, string telefoneDoDestinatario, string numeroDoWhatsAppParaEnvio)
        {
            MensagemSolicitada mensagemSolicitada = new MensagemSolicitada
            {
                CampanhaId = this.CampanhaId,
                TelefoneDoDestinatario = telefoneDoDestinatario,
                Mensagem = mensagemCamapanha,
                NumeroDoWhatsAppParaEnvio = numeroDoWhatsAppParaEnvio,
                SomenteTexto = this.SomenteTexto,
                ImagemEmAnexo = this.ImagemEmAnexo,
                DocumentoEmAnexo = this.DocumentoEmAnexo,
                DocumentoNome = this._nomeDoDocumento,
            };
            return mensagemSolicitada;
        }

        /// <summary>
        /// Changing the campaign type reconfigures the date and scheduling controls through
        /// SetarComboBoxPorTipoDeCampanha.
        /// </summary>
        private void comboBoxTipoDaCampanha_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetarComboBoxPorTipoDeCampanha();
        }

        private void comboBoxContaParaEnvio_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region Métodos de servicos

        private void toolStripButtonLimparLista_Click(object sender, EventArgs e)
        {
            this.LimparDataGridView();
        }


        /// <summary>
        /// Exports the grid exactly as shown, with only the columns the current list filled.
        /// </summary>
        private void toolStripButtonExportarLista_Click(object sender, EventArgs e)
        {
            ExportarDaXlsxServico.Exportar(dataGridViewContato);
        }

        #endregion //Métodos de servicos

        /// <summary>
        /// Inserts the checked variable from checkedListBoxVariaveis into the message text.
        /// </summary>
        private void buttonInserirVariaveis_Click(object sender, EventArgs e)
        {
            this.InserirVariaveisNoTexto();
        }

        /// <summary>
        /// Runs on every check change, before the new state is applied, so
        /// SetarListBoxVariaveisParaSelecaoUnica receives the pending change in e.
        /// </summary>
        private void checkedListBoxVariaveis_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.SetarListBoxVariaveisParaSelecaoUnica(e);
        }

        /// <summary>
        /// The first image load swaps the load button for the remove and add-another buttons.
        /// </summary>
        private void buttonCarregarImagem_Click(object sender, EventArgs e)
        {
            AdicionarImagens();
            buttonCarregarImagem.Visible = false;
            buttonRemoverImagem.Visible = true;
            buttonAddOutraImagem.Visible = true;
        }

        private void buttonAddOutraImagem_Click(object sender, EventArgs e)
        {
            AdicionarImagens();
        }

        /// <summary>
        /// Copies one chosen JPEG into the campaign's image folder under the first free name 0.jpg
        /// to 7.jpg, then refreshes the previews. If the dialog is cancelled, FileNames is empty
        /// and nothing happens. Eight names match the eight preview boxes pictureBox00 to
        /// pictureBox07.
        /// </summary>
        private void AdicionarImagens()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Multiselect = false;
            open.Filter = "Image Files(*.jpg; *.jpeg)|*.jpg; *.jpeg";
            open.ShowDialog();

            foreach (var file in open.FileNames)
            {
                // The folder is created on first use, because File.Copy needs the target directory
                // to exist.
                var diretorioExiste = Directory.Exists(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\{CampanhaId}"));
                if (diretorioExiste == false) Directory.CreateDirectory(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\{CampanhaId}"));

                var i = 0;
                bool naoExisteImagem = true;
                // Stops at the first missing slot. With 0.jpg and 1.jpg present and 2.jpg absent,
                // the file becomes 2.jpg. When i passes 7 the loop breaks, so with all eight slots
                // taken nothing is copied.
                do
                {
                    if (i > 7) break;

                    if (!File.Exists(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\{CampanhaId}\\{i}.jpg")))
                    {
                        File.Copy(file, CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\{CampanhaId}\\{i}.jpg"), true);
                        naoExisteImagem = false;
                    }

                    i++;
                } while (naoExisteImagem);

                // Reloads every preview box from the folder, so the new image shows in the slot it
                // was given.
                this.PopularImagnesParaPrevisualizar(CampanhaId.ToString());
            }
        }


        /// <summary>
        /// Each remove button deletes one numbered slot of this campaign's images; the main button
        /// handles slot 00 and the others 01 to 07.
        /// </summary>
        private void buttonRemoverImagem_Click(object sender, EventArgs e)
        {
            this.RemoverImagem00(CampanhaId.ToString());
        }

        private void buttonRemoverImagem01_Click(object sender, EventArgs e)
        {
            this.RemoverImagem01(CampanhaId.ToString());
        }

        private void buttonRemoverImagem02_Click(object sender, EventArgs e)
        {
            this.RemoverImagem02(CampanhaId.ToString());
        }

        private void buttonRemoverImagem03_Click(object sender, EventArgs e)
        {
            this.RemoverImagem03(CampanhaId.ToString());
        }

        private void buttonRemoverImagem04_Click(object sender, EventArgs e)
        {
            this.RemoverImagem04(CampanhaId.ToString());
        }

        private void buttonRemoverImagem05_Click(object sender, EventArgs e)
        {
            this.RemoverImagem05(CampanhaId.ToString());
        }

        private void buttonRemoverImagem06_Click(object sender, EventArgs e)
        {
            this.RemoverImagem06(CampanhaId.ToString());
        }

        private void buttonRemoverImagem07_Click(object sender, EventArgs e)
        {
            this.RemoverImagem07(CampanhaId.ToString());
        }

        /// <summary>
        /// Deletes the campaign's stored document, built from CampanhaId and the part of the
        /// original name after the last dot. For a PDF it also deletes a same-named .jpg beside
        /// it. Then it restores the "unavailable" icon and the load button and marks the campaign
        /// as text only.
        /// </summary>
        private void buttonRemoverDocumento_Click(object sender, EventArgs e)
        {
            var split = _nomeDoDocumento.Split('.');
            if (File.Exists(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\documentos\\{CampanhaId}.{split.Last()}")))
            {
                File.Delete(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\documentos\\{CampanhaId}.{split.Last()}"));
            }

            if (split.Last() == "pdf")
            {
                if (File.Exists(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\documentos\\{CampanhaId}.jpg")))
                {
                    File.Delete(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\documentos\\{CampanhaId}.jpg"));
                }
            }

            pictureBoxDocumento.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\icons8-unavailable-100.png");
            buttonRemoverDocumento.Visible = false;
            buttonCarregarDocumento.Visible = true;
            labelNomeDoDocumento.Text = "";
            DocumentoEmAnexo = false;
            SomenteTexto = true;
        }

        /// <summary>
        /// Copies the chosen file to documentos under the campaign id plus its extension, so a
        /// campaign keeps one document per extension and a new pick replaces the old one of that
        /// type. It then shows an icon for the type and marks the document as attached.
        /// </summary>
        private void buttonCarregarDocumento_Click(object sender, EventArgs e)
        {
            // Create a OpenFileDialog.
            OpenFileDialog open = new OpenFileDialog();
            open.Multiselect = false;
            open.Filter = "Image Files(*.pdf; *.doc; *.docx; *.xls; *.xlsx; *.txt; *.mp4; *.mp3; *.m4a)|*.pdf; *.doc; *.docx; *.xls; *.xlsx; *.txt; *.mp4; *.mp3; *.m4a";
            open.ShowDialog();
            var aux = 0;

            // SafeFileName is the name without its folder. It is kept in _nomeDoDocumento for
            // display and for the removal handler, which takes the extension from it.
            var split = open.SafeFileName.Split('.');
            string fileName = open.FileName;
            string fileExtension = Path.GetExtension(fileName);

            foreach (var file in open.FileNames)
            {
                _nomeDoDocumento = open.SafeFileName;
                // An existing copy is deleted before File.Copy, although overwrite is also passed
                // as true.
                if (File.Exists(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\documentos\\{CampanhaId}{fileExtension}")))
                {
                    File.Delete(CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\documentos\\{CampanhaId}{fileExtension}"));
                }
                File.Copy(file, CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\documentos\\{CampanhaId}{fileExtension}"), true);
                aux++;

                // Both PDF branches load the same icon and differ only in SizeMode: Zoom when a
                // .jpg preview exists beside the copy, CenterImage otherwise.
                if (fileExtension.ToLower() == ".pdf")
                {
                    if (File.Exists(CaminhoLocal.Mapear($"C:\\\\EvnoVex\\\\BooTWhats\\\\documentos\\\\{CampanhaId}.jpg")))
                    {
                        pictureBoxDocumento.SizeMode = PictureBoxSizeMode.Zoom;
                        pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\\\Adobe-PDF-Document-icon.png");
                    }
                    else
                    {
                        pictureBoxDocumento.SizeMode = PictureBoxSizeMode.CenterImage;
                        pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\\\Adobe-PDF-Document-icon.png");
                    }
                }
                // Extensions are compared in lower case, so ".MP4" and ".mp4" get the same icon.
                // Word files reuse the text icon.
                if (fileExtension.ToLower() == ".txt")
                {
                    pictureBoxDocumento.SizeMode = PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\\\txt-icon.png");
                }
                if (fileExtension.ToLower() == ".mp4")
                {
                    pictureBoxDocumento.SizeMode = PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\\\icons8-video-100.png");
                }
                if (fileExtension.ToLower() == ".m4a")
                {
                    pictureBoxDocumento.SizeMode = PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\\\icons8-audio-80.png");
                }
                if (fileExtension.ToLower() == ".ogg")
                {
                    pictureBoxDocumento.SizeMode = PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\\\icons8-audio-80.png");
                }
                if (fileExtension.ToLower() == ".xls" || fileExtension.ToLower() == ".xlsx")
                {
                    pictureBoxDocumento.SizeMode = PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\\\icons8-excel-100.png");
                }
                if (fileExtension.ToLower() == ".doc" || fileExtension.ToLower() == ".docx")
                {
                    pictureBoxDocumento.SizeMode = PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear($"C:\\EvnoVex\\BooTWhats\\imagens\\\\txt-icon.png");
                }
                labelNomeDoDocumento.Text = _nomeDoDocumento;
                buttonCarregarDocumento.Visible = false;
                buttonRemoverDocumento.Visible = true;
                // These two flags go into every queued message through MensagemSolicitadaBasica.
                DocumentoEmAnexo = true;
                SomenteTexto = false;
            }
        }

        private void richTextBoxMensagem_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void buttonSincronizar_Click(object sender, EventArgs e)
        {
        }

        #region Inserir todos os contatos

        /// <summary>
        /// Shows a contact list in the grid through a table that has only the columns some contact
        /// fills. It first adds one empty row per contact, then copies every property column whose
        /// name equals a table column, trimmed, into the row with the same index. The same column
        /// names then drive the variable checklist, the contact total and whether the start button
        /// is enabled.
        /// </summary>
        private void PupularGridViewContatos(List<ContatoDaListaDeEnvio> contatosParaAdd)
        {
            var tableCustom = DataTablePersonalizadoParaDataGridViewDaListaDosContatos(contatosParaAdd);

            var listaColunaCustomizada = new string[tableCustom.Columns.Count];

            int j = 0;
            foreach (DataColumn coluna in tableCustom.Columns)
            {
                listaColunaCustomizada[j] = coluna.ColumnName;
                j++;
            }

            // Util.ToDataTable turns the list into rows in list order; row cont of tableCustom
            // always matches row cont of this table.
            var listaContatos = Util.ToDataTable(contatosParaAdd);



            //Pecorre os Contatos
            foreach (DataRow row in listaContatos.Rows)
            {
                var newRow = tableCustom.NewRow();
                tableCustom.Rows.Add(newRow);
            }

            var cont = 0;
            //Pecorre os Contatos
            foreach (DataRow row in listaContatos.Rows)
            {
                //Pecorre as colunas
                foreach (DataColumn colunaDoContato in listaContatos.Columns)
                {

                    foreach (var colunaPreenchida in listaColunaCustomizada)
                    {
                        if (colunaPreenchida == colunaDoContato.ColumnName)
                        {
                            // Values are stored as trimmed strings, so surrounding spaces from a
                            // spreadsheet never reach the queued messages.
                            tableCustom.Rows[cont][colunaDoContato.ColumnName] = row[colunaDoContato].ToString().Trim();
                        }
                    }

                }
                cont++;
            }

            dataGridViewContato.DataSource = tableCustom;

            // Width is 650 split evenly, with two special cases: two columns get 325 each, three
            // get 216, one column gets 280, and more than three get a fixed 160.
            for (var j1 = 0; j1 < dataGridViewContato.ColumnCount; j1++)
            {
                var width = 650 / dataGridViewContato.ColumnCount;
                if (dataGridViewContato.ColumnCount == 1) width = 280;
                if (dataGridViewContato.ColumnCount > 3) width = 160;
                dataGridViewContato.Columns[j1].Width = width;
            }

            var variaveis = this.VariaveisDisponiveisParaCheckList(listaColunaCustomizada);

            checkedListBoxVariaveis.HorizontalScrollbar = true;
            checkedListBoxVariaveis.Items.Clear();

            foreach (var variavel in variaveis)
            {
                if (variavel != null)
                {
                    // A DataDeAgendamento column is offered as two entries, date only and date
                    // with time, matching the two appointment placeholders the worker replaces.
                    if (variavel == "DataDeAgendamento")
                    {
                        checkedListBoxVariaveis.Items.Add("AgendamentoSomenteData");
                        checkedListBoxVariaveis.Items.Add("AgendamentoDataHorario");
                    }
                    else
                    {
                        checkedListBoxVariaveis.Items.Add(variavel);
                    }
                }
            }

            // Counts grid rows, which equal the contacts passed in, since the grid does not allow
            // users to add rows.
            labelTotalDeContatos.Text = $"Total de contatos {dataGridViewContato.Rows.Count}";

            if (dataGridViewContato.Rows.Count > 0)
            {
                buttonIniciar.Enabled = true;
            }
            else
            {
                buttonIniciar.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the checklist labels from the visible columns. Phone columns are dropped, two
        /// name entries come first, the other columns follow, and five date and time entries close
        /// the list. The array is sized exactly: columns plus 7, or plus 8 when Conjuge is present.
        /// </summary>
        private string[] VariaveisDisponiveisParaCheckList(string[] colunasPreenchidas)
        {
            var countQuantidade = 0;
            // First pass only counts the kept columns, so the second pass can fill an array of
            // exact length.
            foreach (var colunaPreenchida in colunasPreenchidas)
            {
                if (colunaPreenchida != "NomeDoDestinatario" && colunaPreenchida != "Telefone1" &&
                    colunaPreenchida != "Telefone2" && colunaPreenchida != "Telefone3" &&
                    colunaPreenchida != "Telefone4" && colunaPreenchida != "Telefone5" && colunaPreenchida != "Telefone6")
                {
                    countQuantidade++;
                }
            }

            //Remover colunas que possus valores default
            var colunaPreenchidas = new string[countQuantidade];

            var j = 0;
            foreach (var colunaPreenchida in colunasPreenchidas)
            {
                if (colunaPreenchida != "NomeDoContato" && colunaPreenchida != "Telefone1" && colunaPreenchida != "Telefone2" && colunaPreenchida != "Telefone3" && colunaPreenchida != "Telefone4" && colunaPreenchida != "Telefone5" && colunaPreenchida != "Telefone6")
                {
                    colunaPreenchidas[j] = colunaPreenchida;
                    j++;
                }
            }

            // The 7 is two name entries plus five date and time entries. A Conjuge column adds
            // one, because it is shown as two spouse entries instead of one.
            var countVariavelParaChecklist = 7;
            foreach (var colunasPreenchida in colunaPreenchidas)
            {
                if (colunasPreenchida == "Conjuge")
                {
                    countVariavelParaChecklist++;
                }
            }

            var i = 0;
            var variaveisPreenchedida = new string[colunaPreenchidas.Length + countVariavelParaChecklist];
            // With Tratamento and NomeCompleto kept, the array has 2 + 7 = 9 slots. They hold
            // "Primeiro nome", "Nome completo", Tratamento, NomeCompleto and the five date and
            // time labels at i + 2 to i + 6 with i = 2.
            if (countVariavelParaChecklist == 7)
            {
                variaveisPreenchedida.SetValue("Primeiro nome", 0);
                variaveisPreenchedida.SetValue("Nome completo", 1);

                foreach (var colunaPreenchida in colunaPreenchidas)
                {
                    if (colunaPreenchida != null)
                    {
                        variaveisPreenchedida.SetValue(colunaPreenchida, i + 2);
                        i++;
                    }
                }

                variaveisPreenchedida.SetValue("Cumprimento Período do dia", i + 2);
                variaveisPreenchedida.SetValue("Período do dia", i + 3);
                variaveisPreenchedida.SetValue("Dia da semana", i + 4);
                variaveisPreenchedida.SetValue("Data", i + 5);
                variaveisPreenchedida.SetValue("Hora", i + 6);
            }

            // Conjuge itself is skipped here, and its slot goes to the two spouse entries. With n
            // kept columns including Conjuge, the entries are 2 + (n - 1) + 2 + 5 = n + 8, the
            // array length.
            if (countVariavelParaChecklist == 8)
            {
                variaveisPreenchedida.SetValue("Primeiro nome", 0);
                variaveisPreenchedida.SetValue("Nome completo", 1);

                foreach (var colunaPreenchida in colunaPreenchidas)
                {
                    if (colunaPreenchida != "Conjuge")
                    {
                        if (colunaPreenchida != null)
                        {
                            variaveisPreenchedida.SetValue(colunaPreenchida, i + 2);
                            i++;
                        }
                    }
                }

                variaveisPreenchedida.SetValue("Primeiro nome conjuge", i + 2);
                variaveisPreenchedida.SetValue("Nome completo conjuge", i + 3);

                variaveisPreenchedida.SetValue("Cumprimento Período do dia", i + 4);
                variaveisPreenchedida.SetValue("Período do dia", i + 5);
                variaveisPreenchedida.SetValue("Dia da semana", i + 6);
                variaveisPreenchedida.SetValue("Data", i + 7);
                variaveisPreenchedida.SetValue("Hora", i + 8);
            }

            // Slots never written stay null, which is why PupularGridViewContatos skips null
            // entries.
            return variaveisPreenchedida;
        }

        /// <summary>
        /// Returns an empty table whose column order fixes the grid's order. NomeCompleto and
        /// Telefone1 are always present. Every other column is added only when at least one contact
        /// has a non-empty value, so Telefone2 to Telefone4 exist only when used, and the worker's
        /// phone flags follow.
        /// </summary>
        private DataTable DataTablePersonalizadoParaDataGridViewDaListaDosContatos(List<ContatoDaListaDeEnvio> contatosParaAdd)
        {
            DataTable table = new DataTable();

            //Contatos
            IEnumerable<ContatoDaListaDeEnvio> CheckTratamento = contatosParaAdd.Where(contato => !string.IsNullOrEmpty(contato.Tratamento));
            if (CheckTratamento.Any()) table.Columns.Add("Tratamento", typeof(string));

            // Both 01/01/1900 and the DateTime default count as no date. With day and month both
            // 01, the parse gives the same value under day-first and month-first cultures.
            IEnumerable<ContatoDaListaDeEnvio> CheckDataDeNasc = contatosParaAdd.Where(contato => contato.DataDeNascimento != Convert.ToDateTime("01/01/1900") && contato.DataDeNascimento != Convert.ToDateTime("01/01/0001"));
            if (CheckDataDeNasc.Any()) table.Columns.Add("DataDeNascimento", typeof(string));

            IEnumerable<ContatoDaListaDeEnvio> CheckDataDeAgendamento = contatosParaAdd.Where(contato => contato.DataDeAgendamento != Convert.ToDateTime("01/01/1900") && contato.DataDeAgendamento != Convert.ToDateTime("01/01/0001"));
            if (CheckDataDeAgendamento.Any())
            {
                table.Columns.Add("DataDeAgendamento", typeof(string));
            }

            table.Columns.Add("NomeCompleto");

            IEnumerable<ContatoDaListaDeEnvio> CheckcCognome = contatosParaAdd.Where(contato => contato.Cognome != "" && contato.Cognome != null);
            if (CheckcCognome.Any())
            {
                table.Columns.Add("Cognome", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcConjuge = contatosParaAdd.Where(contato => contato.Conjuge != "" && contato.Conjuge != null);
            if (CheckcConjuge.Any())
            {
                table.Columns.Add("Conjuge", typeof(string));
            }

            table.Columns.Add("Telefone1");

            IEnumerable<ContatoDaListaDeEnvio> CheckcTelefone2 = contatosParaAdd.Where(contato => contato.Telefone2 != "" && contato.Telefone2 != null);
            if (CheckcTelefone2.Any())
            {
                table.Columns.Add("Telefone2", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> CheckcTelefone3 = contatosParaAdd.Where(contato => contato.Telefone3 != "" && contato.Telefone3 != null);
            if (CheckcTelefone3.Any())
            {
                table.Columns.Add("Telefone3", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> CheckcTelefone4 = contatosParaAdd.Where(contato => contato.Telefone4 != "" && contato.Telefone4 != null);
            if (CheckcTelefone4.Any())
            {
                table.Columns.Add("Telefone4", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel1 = contatosParaAdd.Where(contato => contato.Variavel1 != "" && contato.Variavel1 != null);
            if (CheckcVariavel1.Any())
            {
                table.Columns.Add("Variavel1", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel2 = contatosParaAdd.Where(contato => contato.Variavel2 != "" && contato.Variavel2 != null);
            if (CheckcVariavel2.Any())
            {
                table.Columns.Add("Variavel2", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel3 = contatosParaAdd.Where(contato => contato.Variavel3 != "" && contato.Variavel3 != null);
            if (CheckcVariavel3.Any())
            {
                table.Columns.Add("Variavel3", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel4 = contatosParaAdd.Where(contato => contato.Variavel4 != "" && contato.Variavel4 != null);
            if (CheckcVariavel4.Any())
            {
                table.Columns.Add("Variavel4", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel5 = contatosParaAdd.Where(contato => contato.Variavel5 != "" && contato.Variavel5 != null);
            if (CheckcVariavel5.Any())
            {
                table.Columns.Add("Variavel5", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel6 = contatosParaAdd.Where(contato => contato.Variavel6 != "" && contato.Variavel6 != null);
            if (CheckcVariavel6.Any())
            {
                table.Columns.Add("Variavel6", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel7 = contatosParaAdd.Where(contato => contato.Variavel7 != "" && contato.Variavel7 != null);
            if (CheckcVariavel7.Any())
            {
                table.Columns.Add("Variavel7", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel8 = contatosParaAdd.Where(contato => contato.Variavel8 != "" && contato.Variavel8 != null);
            if (CheckcVariavel8.Any())
            {
                table.Columns.Add("Variavel8", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel9 = contatosParaAdd.Where(contato => contato.Variavel9 != "" && contato.Variavel9 != null);
            if (CheckcVariavel9.Any())
            {
                table.Columns.Add("Variavel9", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcVariavel10 = contatosParaAdd.Where(contato => contato.Variavel10 != "" && contato.Variavel10 != null);
            if (CheckcVariavel10.Any())
            {
                table.Columns.Add("Variavel10", typeof(string));
            }
            IEnumerable<ContatoDaListaDeEnvio> CheckcAnexoId = contatosParaAdd.Where(contato => contato.AnexoId != "" && contato.AnexoId != null);
            if (CheckcAnexoId.Any())
            {
                table.Columns.Add("AnexoId", typeof(string));
            }

            return table;
        }

        #endregion //Inserir todos os contatos

        #region Contatos da Agenta

        /// <summary>
        /// Loads the phone's address book through ContaWhatsApp01 and maps each entry's formatted
        /// name and serialized id to NomeCompleto and Telefone1. It replaces the current grid
        /// contents.
        /// </summary>
        private void todosContatosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            labelTotalDeContatos.Text = "Aguarde... Processando seus contatos, vai levar só 1 minuto.";

            var contatos = ContasDoWhatsApp.Conta01.ContaWhatsApp01.CarregarContatosDaAgenda();

            var listaDeEnvios = new List<ContatoDaListaDeEnvio>();
            foreach (var contato in contatos)
            {
                var itemMensagem = new ContatoDaListaDeEnvio
                {
                    NomeCompleto = contato.formattedName,
                    Telefone1 = contato._serialized
                };
                listaDeEnvios.Add(itemMensagem);
            }

            this.contatos = listaDeEnvios;
            this.PupularGridViewContatos(listaDeEnvios);
        }

        #endregion //Contatos da Agenta

        /// <summary>
        /// Gathers the participants of every group picked in the dialog into one list without
        /// duplicate numbers, then shows it. Nothing changes when the dialog is not closed with OK.
        /// </summary>
        private void deUmGrupoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            labelTotalDeContatos.Text = "Aguarde... Processando seus contatos, vai levar só 1 minuto.";
            MessageBox.Show("Atenção... Processando seus contatos, vai levar só 1 minuto. Clicar em OK para continuar");

            var addContatoDeGrupoForm = new CampanhaAddContatoDeGruposForm();
            DialogResult result = addContatoDeGrupoForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                // The selection is read from a static field of the dialog, so it must be read
                // after ShowDialog returns and before another instance overwrites it.
                var listaDeGruposSelecionado = CampanhaAddContatoDeGruposForm.GrupoDoWaSelecionado;

                var listaDeContatoDoGrupo = new List<ContatoDaListaDeEnvio>();
                var listaDeContatoSemDuplicidade = new List<ContatoDaListaDeEnvio>();

                foreach (var grupo in listaDeGruposSelecionado)
                {
                    WaitWindow.ShowV2($"Aguarde...");
                    foreach (var participants in grupo.groupMetadata.participants)
                    {
                        // A summary lookup runs for each participant. The display name falls back
                        // to pushname when name is null.
                        DadosDoContatoDoWA dadosDoContato = ContaWhatsApp01.DadosDoContatoResumido(participants.id);

                        var name = dadosDoContato.name ?? dadosDoContato.pushname;
                        string[] telefone = dadosDoContato.id.Split('@');


                        ContatoDaListaDeEnvio contato = new ContatoDaListaDeEnvio
                        {
                            Telefone1 = participants.id,
                            NomeCompleto = name,
                            Id = new Guid()
                        };
                        listaDeContatoDoGrupo.Add(contato);
                    }

                    // Both lists persist across groups, so a number is kept only the first time it
                    // is seen in any selected group. Someone in groups A and B appears once, with
                    // the name from the first group processed.
                    foreach (var contato in listaDeContatoDoGrupo)
                    {
                        if (!listaDeContatoSemDuplicidade.Exists(x => x.Telefone1 == contato.Telefone1))
                        {

                            ContatoDaListaDeEnvio _contato = new ContatoDaListaDeEnvio
                            {
                                NomeCompleto = contato.NomeCompleto,
                                Telefone1 = contato.Telefone1,
                                Id = new Guid()
                            };
                            listaDeContatoSemDuplicidade.Add(_contato);
                        }
                      
                    }

                    this.contatos = listaDeContatoSemDuplicidade;
                }

                // The grid is filled once, after all groups, with the combined list.
                PupularGridViewContatos(listaDeContatoSemDuplicidade);

                labelTotalDeContatos.Text = "";
                WaitWindow.Close();
            }
            addContatoDeGrupoForm.Dispose();

        }
        /// <summary>
        /// Loads the contacts of the labels picked in the dialog. The grid is rebuilt after each
        /// contact is added, so after the loop it holds the full list. Any error, including one
        /// from the dialog, is reported as a label search failure.
        /// </summary>
        private void deEtiquetasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var addContatoDeEtiquetaForm = new AddContatoDeEtiquetaForm();
                DialogResult result = addContatoDeEtiquetaForm.ShowDialog();

                if (result == DialogResult.OK)
                {
                    labelTotalDeContatos.Text = "Aguarde... Processando seus contatos, vai levar só 1 minuto.";

                    var contatos = new List<ContatoDaListaDeEnvio>();

                    var listaDeEtiquetaSelecionado = AddContatoDeEtiquetaForm.ContatosDoWaSelecionado;
                    foreach (var contsto in listaDeEtiquetaSelecionado)
                    {
                        ContatoDaListaDeEnvio contato = new ContatoDaListaDeEnvio
                        {
                            NomeCompleto = contsto.formattedName,
                            Telefone1 = contsto._serialized
                        };
                        contatos.Add(contato);
                        this.contatos = contatos;
                        PupularGridViewContatos(contatos);
                    }
                }

                addContatoDeEtiquetaForm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível buscar etiquetas, erro: " + ex.Message);
            }

        }

        /// <summary>
        /// Adds each picked group as a single recipient. Telefone1 is the group's id, and the name
        /// shows the group name and its participant count. The campaign type is then set to item 1,
        /// "Envio Geral".
        /// </summary>
        private void paraUmGrupoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            labelTotalDeContatos.Text = "Aguarde... Processando seus contatos, vai levar só 1 minuto.";
            MessageBox.Show("Atenção... Processando seus contatos, vai levar só 1 minuto. Clicar em OK para continuar");

            var enviarDeGrupoForm = new EnviarParaGrupoForm();
            DialogResult result = enviarDeGrupoForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                var listaDeGruposSelecionado = EnviarParaGrupoForm.GrupoDoWaSelecionado;
                var contatoParaAdd = new List<ContatoDaListaDeEnvio>();

                foreach (var grupo in listaDeGruposSelecionado)
                {
                    ContatoDaListaDeEnvio contato = new ContatoDaListaDeEnvio
                    {
                        Telefone1 = grupo.userGroupId,
                        NomeCompleto = $"{grupo.Name} - {grupo.groupMetadata.participants.Count()} participantes",
                        Id = new Guid()
                    };
                    contatoParaAdd.Add(contato);

                }
                this.PupularGridViewContatos(contatoParaAdd);
                this.comboBoxTipoDaCampanha.SelectedIndex = 1;
            }
            enviarDeGrupoForm.Dispose();
            labelTotalDeContatos.Text = "";

        }

        public void ProcessoEnviarParaGrupoForm(object sender, WaitWindowEventArgs e)
        {

        }

        /// <summary>
        /// Saves the grid as a named list: first a ListaSalva row, then one ContatoSalvo per grid
        /// row linked by the new id. Only NomeCompleto, Telefone1 and Telefone2 are stored. A
        /// column missing from the grid throws inside its try and leaves an empty string, so a
        /// one-phone list still saves.
        /// </summary>
        private void toolStripButtonSalvarLista_Click(object sender, EventArgs e)
        {
            // The name is asked before the empty-grid check, so the prompt appears even when
            // nothing will be saved.
            string _nomeDaLista = Prompt.ShowDialog("Informe o nome da lista", "Informe o nome da lista");

            if (dataGridViewContato.Rows.Count < 1) { MessageBox.Show("Voce deve inserir ao menos um contato"); return; }

            //Criar A lista
            var id = Guid.NewGuid();
            var _listaSalva = new ListaSalva()
            {
                Id = id,
                LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                DataCriacao = DateTime.Now,
                NomeDaLista = _nomeDaLista
            };
            ListaSalvaRepository.Add(_listaSalva);

            //Add os Contatos
            foreach (DataGridViewRow row in dataGridViewContato.Rows)
            {
                var NomeCompleto = "";
                try
                {
                    NomeCompleto = row.Cells["NomeCompleto"].Value.ToString();
                }
                catch (Exception) { }

                var Telefone1 = "";
                try
                {
                    Telefone1 = row.Cells["Telefone1"].Value.ToString();
                }
                catch (Exception) { }

                var Telefone2 = "";
                try
                {
                    Telefone2 = row.Cells["Telefone2"].Value.ToString();
                }
                catch (Exception) { }


                var _contatoSalvo = new ContatoSalvo()
                {
                    Id = Guid.NewGuid(),
                    ListaSalvaId = id,
                    NomeCompleto = NomeCompleto,
                    Telefone1 = Telefone1,
                    Telefone2 = Telefone2
                };
                ContatoSalvoRepository.Add(_contatoSalvo);
            }
            MessageBox.Show("Lista salva com sucesso");
        }

        /// <summary>
        /// Loads a saved list. The type is set to "Envio Geral" first and may then be replaced to
        /// match the list's type. The contacts and type are read from static fields of
        /// CriarListaParaEnvioImediatoForm after the dialog returns OK.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            comboBoxTipoDaCampanha.SelectedIndex = 1;
            var addContatoListaSalvaForm = new AddContatoListaSalvaForm();
            DialogResult result = addContatoListaSalvaForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                var _lista = CriarListaParaEnvioImediatoForm.ListaDeEnviosRetorno;
                Contatos = _lista;
                this.PupularcomboBoxTipoDaCampanhaPeloTipoDaLista(CriarListaParaEnvioImediatoForm.TipoDeLista);
                PupularGridViewContatos(_lista);
            }
            addContatoListaSalvaForm.Dispose();
        }

        /// <summary>
        /// Same flow as the saved-list loader, with BuscarPorNegocioForm supplying the contacts and
        /// list type through its static fields.
        /// </summary>
        private void toolStripButtonTipoEmpresa_Click(object sender, EventArgs e)
        {
            comboBoxTipoDaCampanha.SelectedIndex = 1;

            BuscarPorNegocioForm buscarPorNegocioForm = new BuscarPorNegocioForm();
            DialogResult result = buscarPorNegocioForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                var _lista = BuscarPorNegocioForm.ListaDeEnviosRetorno;
                Contatos = _lista;
                this.PupularcomboBoxTipoDaCampanhaPeloTipoDaLista(BuscarPorNegocioForm.TipoDeLista);
                PupularGridViewContatos(_lista);
            }
            buscarPorNegocioForm.Dispose();
        }

        /// <summary>
        /// Shows the count against the limit in label4. Text over 600 characters, typed or pasted,
        /// is cut to the first 600 with a warning, and the caret moves to the end. Setting Text
        /// raises this event again, and that second pass sees exactly 600, so it only updates the
        /// label. A paste of 650 characters ends at "600/600".
        /// </summary>
        private void richTextBoxMensagem_TextChanged(object sender, EventArgs e)
        {
            int charCount = richTextBoxMensagem.Text.Length;
            label4.Text = $"{charCount}/{LimiteDeCaracteres}";

            if (charCount > LimiteDeCaracteres)
            {
                MessageBox.Show($"Você ultrapassou o limite de {LimiteDeCaracteres} caracteres!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                richTextBoxMensagem.Text = richTextBoxMensagem.Text.Substring(0, LimiteDeCaracteres);
                richTextBoxMensagem.SelectionStart = LimiteDeCaracteres;
            }
        }
    }
}
