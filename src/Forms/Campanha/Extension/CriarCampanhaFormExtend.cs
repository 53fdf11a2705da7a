/*
 * Extension methods that drive the campaign-creation form. They reset its controls to a starting
 * state, load the saved send lists into DtListaDeEnvio and the sender accounts into a combo box,
 * and fill the contact grid from a list of ContatoDaListaDeEnvio. ContatosDeArquivo ties the flow
 * together: it opens the immediate-list dialog and reads the contacts and list type left in that
 * dialog's static properties. It then picks the campaign type from the list type and builds the
 * grid, which in turn rebuilds the variable checklist and enables the start button. The checklist
 * keeps one item checked at a time, and InserirVariaveisNoTexto appends the checked item to the
 * message as a macro.
 */
using BootWhats.Classes;
using BootWhats.DB.Repository;
using BootWhats.DB.Repository.Extension;
using BootWhats.Handlers.CampanhaServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Campanha.Extension
{
    public static class CriarCampanhaFormExtend
    {
        /// <summary>
        /// Puts the form in its starting state: a new CampanhaId is generated on every call, the
        /// grid is emptied, start stays disabled until contacts are loaded, and the seven extra
        /// image slots and their remove buttons are hidden. SomenteTexto starts true and only
        /// ContabilizarImagens turns it false.
        /// </summary>
        public static void SetarValoresIniciais(this CriarCampanhaForm criarCampanhaForm)
        {
            criarCampanhaForm.labelQuandoEnviar.Visible = false;
            criarCampanhaForm.dateTimePickerDataEnvio.Visible = false;
            criarCampanhaForm.comboBoxQuandoEnviarAgendamento.Visible = false;
            criarCampanhaForm.CampanhaId = Guid.NewGuid();
            // EmpresaId receives the system's EntidadeId and EntidadeId receives LicencaEmUsoId,
            // the same pair PoipularComboBoxTipoDaCampanha passes to the send-list query.
            criarCampanhaForm.EmpresaId = MasterForm.InformacaoDoSistema.EntidadeId;
            criarCampanhaForm.EntidadeId = MasterForm.InformacaoDoSistema.LicencaEmUsoId;
            criarCampanhaForm.labelTotalDeContatos.Text = "";

            ////Configurações
            criarCampanhaForm.DddPadra = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao;

            criarCampanhaForm.dataGridViewContato.Rows.Clear();
            criarCampanhaForm.dataGridViewContato.Refresh();

            criarCampanhaForm.buttonCarregarImagem.Visible = true;
            criarCampanhaForm.buttonRemoverImagem.Visible = false;

            criarCampanhaForm.buttonCarregarDocumento.Visible = true;
            criarCampanhaForm.buttonRemoverDocumento.Visible = false;
            criarCampanhaForm.labelNomeDoDocumento.Text = "";
            criarCampanhaForm.comboBoxTipoDaCampanha.SelectedIndex = 0;

            criarCampanhaForm.buttonIniciar.Enabled = false;

            //Imagens
            criarCampanhaForm.buttonAddOutraImagem.Visible = false;
            
            criarCampanhaForm.pictureBox01.Visible = false;
            criarCampanhaForm.buttonRemoverImagem01.Visible = false;
            criarCampanhaForm.pictureBox02.Visible = false;
            criarCampanhaForm.buttonRemoverImagem02.Visible = false;
            criarCampanhaForm.pictureBox03.Visible = false;
            criarCampanhaForm.buttonRemoverImagem03.Visible = false;
            criarCampanhaForm.pictureBox04.Visible = false;
            criarCampanhaForm.buttonRemoverImagem04.Visible = false;
            criarCampanhaForm.pictureBox05.Visible = false;
            criarCampanhaForm.buttonRemoverImagem05.Visible = false;
            criarCampanhaForm.pictureBox06.Visible = false;
            criarCampanhaForm.buttonRemoverImagem06.Visible = false;
            criarCampanhaForm.pictureBox07.Visible = false;
            criarCampanhaForm.buttonRemoverImagem07.Visible = false;
            criarCampanhaForm.labelQuantidadeDeImagemEmAnexo.Text = "";

            criarCampanhaForm.SomenteTexto = true;
        }
        /// <summary>
        /// Rebuilds DtListaDeEnvio from scratch by clearing its rows and columns, redefining the
        /// four columns, then adding one row per saved send list of the current entity and license.
        /// The campaign type combo is only reset to its first entry at the end.
        /// </summary>
        public static void PoipularComboBoxTipoDaCampanha(this CriarCampanhaForm criarCampanhaForm)
        {
            criarCampanhaForm.DtListaDeEnvio.Clear();
            criarCampanhaForm.DtListaDeEnvio.Columns.Clear();
            criarCampanhaForm.DtListaDeEnvio.Rows.Clear();
            criarCampanhaForm.DtListaDeEnvio.Columns.Add("Id", typeof(Guid));
            criarCampanhaForm.DtListaDeEnvio.Columns.Add("NomeDaLista", typeof(string));
            criarCampanhaForm.DtListaDeEnvio.Columns.Add("DataDeCriada", typeof(string));
            criarCampanhaForm.DtListaDeEnvio.Columns.Add("QuantidadeDeContatos", typeof(string));

            ListaDeEnvioRepository listaDeEnvioRepository = new ListaDeEnvioRepository();
            List<BootWhats.Model.ListaDeEnvio> listaDeEnviosDoBanco = listaDeEnvioRepository.ListarListaDeEnvioPorEmpresaIdEUsuarioId(MasterForm.InformacaoDoSistema.EntidadeId, MasterForm.InformacaoDoSistema.LicencaEmUsoId);

            foreach (BootWhats.Model.ListaDeEnvio item in listaDeEnviosDoBanco)
            {
                // Each list's contact count is a separate repository call, and the int lands in
                // the string-typed QuantidadeDeContatos column.
                int total = listaDeEnvioRepository.QuantidadeDeContatosPorListaDeEnvioId(item.Id);

                criarCampanhaForm.DtListaDeEnvio.Rows.Add(item.Id, item.NomeDaLista.RemoveDiacritics(), item.DataDeCriado, total);
            }
            criarCampanhaForm.comboBoxTipoDaCampanha.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the contact grid. The column layout comes from CampanhaServico, and only
        /// ContatoDaListaDeEnvio properties whose names match those columns are copied, in contact
        /// order. The method then sizes the columns, rebuilds the variable checklist from the same
        /// column names, and shows the total.
        /// </summary>
        public static void PupularGridViewContatos(this CriarCampanhaForm criarCampanhaForm, List<ContatoDaListaDeEnvio> contatosParaAdd)
        {
            // Reset to zero here; this method does not count duplicates.
            criarCampanhaForm.TotalDeContatoDuplicados = 0;
            DataTable dataTablePersonalizadoParaDataGridView = CampanhaServico.DataTablePersonalizadoParaDataGridViewDaListaDosContatos(contatosParaAdd);

            // These column names are used both to match contact properties and to build the
            // variable list.
            string[] stringsDasColunas = new string[dataTablePersonalizadoParaDataGridView.Columns.Count];
            int k = 0;
            foreach (DataColumn column in dataTablePersonalizadoParaDataGridView.Columns)
            {
                stringsDasColunas[k] = column.ColumnName;
                k++;
            }

            DataTable dataTable = contatosParaAdd.ToDataTable();
            // One empty row is added per contact before copying, so row i of the custom table
            // always holds contact i and the loop below can address rows by index.
            foreach (DataRow row in dataTable.Rows)
            {
                DataRow newRow = dataTablePersonalizadoParaDataGridView.NewRow();
                dataTablePersonalizadoParaDataGridView.Rows.Add(newRow);
            }

            int newRowIndex = 0;
            foreach (DataRow row in dataTable.Rows)
            {
                foreach (DataColumn col in dataTable.Columns)
                {
                    // Matching is by exact column name. Contact columns absent from the custom
                    // table are skipped, and custom columns with no matching property stay empty.
                    // Values are stored as trimmed strings.
                    foreach (string string1 in stringsDasColunas)
                    {
                        if (string1 == col.ColumnName)
                        {
                            dataTablePersonalizadoParaDataGridView.Rows[newRowIndex][col.ColumnName] = row[col].ToString().Trim();
                        }
                    }
                }
                newRowIndex++;
            }

            criarCampanhaForm.dataGridViewContato.DataSource = dataTablePersonalizadoParaDataGridView;
            for (int l = 0; l < criarCampanhaForm.dataGridViewContato.ColumnCount; l++)
            {
                // The 650 width is shared evenly, so 2 columns get 325 each and 3 get 216. A
                // single column gets 280, and four or more get a fixed 160.
                int nDwdht = 650 / criarCampanhaForm.dataGridViewContato.ColumnCount;
                if (criarCampanhaForm.dataGridViewContato.ColumnCount == 1)
                    nDwdht = 280;
                if (criarCampanhaForm.dataGridViewContato.ColumnCount > 3)
                    nDwdht = 160;

                criarCampanhaForm.dataGridViewContato.Columns[l].Width = nDwdht;
            }

            string[] variaveis = CampanhaServico.VariaveisDisponiveisParaCheckList(stringsDasColunas);
            criarCampanhaForm.checkedListBoxVariaveis.HorizontalScrollbar = true;
            criarCampanhaForm.checkedListBoxVariaveis.Items.Clear();
            foreach (string item in variaveis)
            {
                if(item != null)
                {
                    // DataDeAgendamento is offered as two variables, date only and date with time.
                    // Null entries from the service are skipped.
                    if (item == "DataDeAgendamento")
                    {
                        criarCampanhaForm.checkedListBoxVariaveis.Items.Add("AgendamentoSomenteData");
                        criarCampanhaForm.checkedListBoxVariaveis.Items.Add("AgendamentoDataHorario");
                    }
                    else
                    {
                        criarCampanhaForm.checkedListBoxVariaveis.Items.Add(item);
                    }
                }              
            }

            criarCampanhaForm.labelTotalDeContatos.Text = $"Total de contatos {criarCampanhaForm.dataGridViewContato.Rows.Count}";
            criarCampanhaForm.buttonIniciar.Enabled = criarCampanhaForm.dataGridViewContato.Rows.Count > 0;
        }
        /// <summary>
        /// Maps the list type from the list dialog to the campaign type combo: empty gives 0, "Uso
        /// Geral" 1, "Aniversariantes" 2, "Agendamento" 3. Any other value, including null, leaves
        /// the selection unchanged.
        /// </summary>
        public static void PupularcomboBoxTipoDaCampanhaPeloTipoDaLista(this CriarCampanhaForm criarCampanhaForm, string tipoDeLista)
        {
            switch (tipoDeLista)
            {
                case "":
                    criarCampanhaForm.comboBoxTipoDaCampanha.SelectedIndex = 0;
                    break;
                case "Uso Geral":
                    criarCampanhaForm.comboBoxTipoDaCampanha.SelectedIndex = 1;
                    break;
                case "Aniversariantes":
                    criarCampanhaForm.comboBoxTipoDaCampanha.SelectedIndex = 2;
                    break;
                case "Agendamento":
                    criarCampanhaForm.comboBoxTipoDaCampanha.SelectedIndex = 3;
                    break;
            }
        }
        /// <summary>
        /// Offers the sender choices: first an entry whose empty Value means any available number,
        /// then one entry per account of the current entity and license with a non-empty number.
        /// Items are built in a temporary ComboBox, copied over, and the first entry is selected.
        /// </summary>
        public static void PupularcomboBoxContaParaEnvio(this CriarCampanhaForm criarCampanhaForm)
        {
            criarCampanhaForm.comboBoxContaParaEnvio.Items.Clear();

            var comboboxTemp = new ComboBox();
            ComboboxItem item = new ComboboxItem();
            item.Text = "Numero que estiver disponível";
            item.Value = "";
            comboboxTemp.Items.Add(item);


            IEnumerable<ContaDoWhatsApp> ContaDoWhatsAppBancoS = ContaDoWhatsAppRepository.GetListAll().Where(x => x.EntidadeId == MasterForm.InformacaoDoSistema.EntidadeId && x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId);

            foreach (ContaDoWhatsApp ContaDoWhatsAppBanco in ContaDoWhatsAppBancoS)
            {

                if (ContaDoWhatsAppBanco.NumeroDoWhatsApp != "")
                {
                    ComboboxItem item2 = new ComboboxItem();
                    item2.Text = "Somente de : " + ContaDoWhatsAppBanco.NumeroDoWhatsApp + " " + ContaDoWhatsAppBanco.NomeDaConta;
                    item2.Value = ContaDoWhatsAppBanco.NumeroDoWhatsApp;
                    comboboxTemp.Items.Add(item2);
                }
            }

            foreach (var item3 in comboboxTemp.Items)
                criarCampanhaForm.comboBoxContaParaEnvio.Items.Add(item3);

            criarCampanhaForm.comboBoxContaParaEnvio.SelectedIndex = 0;
        }
        /// <summary>
        /// Removes rows one at a time and repeats the pass until none remain. A remove that throws
        /// is ignored and tried again on the next pass. The phone and export buttons change only if
        /// there were rows.
        /// </summary>
        public static void LimparDataGridView(this CriarCampanhaForm criarCampanhaForm)
        {
            if (criarCampanhaForm.dataGridViewContato.Rows.Count > 0)
            {
                do
                {
                    foreach (DataGridViewRow row in criarCampanhaForm.dataGridViewContato.Rows.Cast<DataGridViewRow>().ToList())
                    {
                        try
                        {
                            criarCampanhaForm.dataGridViewContato.Rows.Remove(row);
                        }
                        catch (Exception) { }
                    }
                } while (criarCampanhaForm.dataGridViewContato.Rows.Count > 0);

                criarCampanhaForm.toolStripButtonAddDoTelefone.Enabled = true;
                criarCampanhaForm.toolStripButtonExportarLista.Enabled = false;
                criarCampanhaForm.labelTotalDeContatos.Text = $"Total de contatos {criarCampanhaForm.dataGridViewContato.Rows.Count}";
            }
        }
        /// <summary>
        /// Appends each checked variable as the macro returned by Tratar.ConverterVariaveisEmMacro.
        /// A space goes before it unless the message is still empty, so a second item is always
        /// space-separated.
        /// </summary>
        public static void InserirVariaveisNoTexto(this CriarCampanhaForm criarCampanhaForm)
        {
            foreach (var item in criarCampanhaForm.checkedListBoxVariaveis.CheckedItems)
            {
                string texto = "";
                if (criarCampanhaForm.richTextBoxMensagem.Text != "")
                {
                    texto = " " + Tratar.ConverterVariaveisEmMacro(item.ToString());
                }
                else
                {
                    texto = Tratar.ConverterVariaveisEmMacro(item.ToString());
                }

                criarCampanhaForm.richTextBoxMensagem.Text = criarCampanhaForm.richTextBoxMensagem.Text = criarCampanhaForm.richTextBoxMensagem.Text + texto;
            }
        }
        /// <summary>
        /// Hides all scheduling controls and resets the scheduling combo to its first entry. "Envio
        /// Geral" then shows the date picker and "Agendamento" the scheduling combo; any other type
        /// leaves all of them hidden.
        /// </summary>
        public static void SetarComboBoxPorTipoDeCampanha(this CriarCampanhaForm criarCampanhaForm)
        {
            criarCampanhaForm.labelQuandoEnviar.Visible = false;
            criarCampanhaForm.dateTimePickerDataEnvio.Visible = false;
            criarCampanhaForm.comboBoxQuandoEnviarAgendamento.Visible = false;
            criarCampanhaForm.comboBoxQuandoEnviarAgendamento.SelectedIndex = 0;

            if (criarCampanhaForm.comboBoxTipoDaCampanha.Text == "Envio Geral")
            {
                criarCampanhaForm.labelQuandoEnviar.Visible = true;
                criarCampanhaForm.dateTimePickerDataEnvio.Visible = true;
            }
            if (criarCampanhaForm.comboBoxTipoDaCampanha.Text == "Agendamento")
            {
                criarCampanhaForm.comboBoxQuandoEnviarAgendamento.Visible = true;
            }
        }
        /// <summary>
        /// Handles the checklist's ItemCheck event. Checking an item unchecks all others. Those
        /// unchecks raise ItemCheck with Unchecked, which this method ignores, so it goes no
        /// deeper.
        /// </summary>
        public static void SetarListBoxVariaveisParaSelecaoUnica(this CriarCampanhaForm criarCampanhaForm, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                for (int x = 0; x < criarCampanhaForm.checkedListBoxVariaveis.Items.Count; x++)
                {
                    if (e.Index != x)
                    {
                        criarCampanhaForm.checkedListBoxVariaveis.SetItemChecked(x, false);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the campaign type to index 1, then shows the list dialog. On OK it stores the
        /// returned contacts, replaces the type from the list type and fills the grid; on cancel
        /// nothing else changes. The dialog is disposed after it closes.
        /// </summary>
        public static void ContatosDeArquivo(this CriarCampanhaForm criarCampanhaForm)
        {
            criarCampanhaForm.comboBoxTipoDaCampanha.SelectedIndex = 1;
            Forms.ListaDeEnvio.CriarListaParaEnvioImediatoForm form = new Forms.ListaDeEnvio.CriarListaParaEnvioImediatoForm();
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                List<ContatoDaListaDeEnvio> contatosParaAdd = Forms.ListaDeEnvio.CriarListaParaEnvioImediatoForm.ListaDeEnviosRetorno;
                criarCampanhaForm.Contatos = contatosParaAdd;

                PupularcomboBoxTipoDaCampanhaPeloTipoDaLista(criarCampanhaForm, Forms.ListaDeEnvio.CriarListaParaEnvioImediatoForm.TipoDeLista);
                PupularGridViewContatos(criarCampanhaForm, contatosParaAdd);
            }

            form.Dispose();
        }
    }
}
