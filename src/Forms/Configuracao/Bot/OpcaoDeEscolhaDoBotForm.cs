/*
 * Shows a licence's chatbot options in a grid and handles their edit and delete. The constructor
 * loads the options once and builds a path label for each one, up to three levels deep, in
 * nivelAmigavels. Carregar reads those labels and rebuilds the grid from dtLista. Clicking a row
 * opens a context menu whose items carry the row index. Edit opens the edit form and closes this
 * one. Delete removes the option and two levels below it, renumbers Escolha within every parent,
 * and calls Carregar again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using BootWhats.DB.Repository;
using BootWhats.Handlers.Uteis;
namespace BootWhats.Forms.Configuracao.Bot
{
    public class OpcaoDeEscolhaDoBotForm : Form
    {
        private Button BtAdcionarOpcao;
        public System.Windows.Forms.DataGridView dataGridViewOpcoesDoBot;
        /// <summary>
        /// Carregar clears and refills this table, and Rows.Add fills the columns by position, so
        /// the column order here must match the value order there.
        /// </summary>
        public DataTable dtLista = new DataTable();
        public DataTable dtListaConcluida = new DataTable();
        /// <summary>
        /// Maps each option Id to its readable path, such as "Vendas &gt; Preços". It is filled
        /// once in the constructor and read by every Carregar call.
        /// </summary>
        List<NivelAmigavel> nivelAmigavels = new List<NivelAmigavel>();
        private class NivelAmigavel {
            public System.Guid Id { get; set; }
            public string Nome { get; set; }
        }
        /// <summary>
        /// The columns must exist before Carregar runs, because it adds rows by position.
        /// </summary>
        public OpcaoDeEscolhaDoBotForm() {
            InitializeComponent();
            dtLista.Columns.Add("Id", typeof(System.Guid));
            dtLista.Columns.Add("Nivel", typeof(string));
            dtLista.Columns.Add("Escolha", typeof(int));
            dtLista.Columns.Add("Mensagem", typeof(string));
            dtLista.Columns.Add("Contato", typeof(string));
            dtLista.Columns.Add("AcaoOpcaoDeEscolhaDoChat", typeof(string));
            dtLista.Columns.Add("Url", typeof(string));

            // This query is not materialised, so each nested Where below filters and sorts the
            // fetched list again. Because of the OrderBy, siblings are labelled in Mensagem order.
            var opcoes01 = OpcaoDeEscolhaDoChatRepository.GetListAll("")
                .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
                .OrderBy(x => x.Mensagem);
            // Roots are the options whose parent is Guid.Empty. A root "Vendas" with child
            // "Preços" and grandchild "Cartão" yields "Vendas", "Vendas > Preços" and "Vendas >
            // Preços > Cartão".
            foreach (var opcao in opcoes01.Where(x => x.IdOpcaoDeEscolhaPai == Guid.Empty)) { // Cadastra no Circulo01 pais
                nivelAmigavels.Add(new NivelAmigavel { Id = opcao.Id, Nome = opcao.Mensagem });
                foreach (var Subopcao in opcoes01.Where(x => x.IdOpcaoDeEscolhaPai == opcao.Id)) { // Cadastra no Circulo02 os pais do pai
                    string nivel02Amigavel = opcao.Mensagem + " > " + Subopcao.Mensagem;
                    nivelAmigavels.Add(new NivelAmigavel { Id = Subopcao.Id, Nome = nivel02Amigavel });
                    foreach (var subopcao02 in opcoes01.Where(x => x.IdOpcaoDeEscolhaPai == Subopcao.Id)) { // Cadastra no Circulo03 os pais do pai
                        string nivel03Amigavel = opcao.Mensagem + " > " + Subopcao.Mensagem + " > " + subopcao02.Mensagem;
                        nivelAmigavels.Add(new NivelAmigavel { Id = subopcao02.Id, Nome = nivel03Amigavel });
                    }
                }
            }

            // This call must come after the labels are built, since Carregar looks up each
            // option's label by Id.
            Carregar();
        }

        /// <summary>
        /// The list is rebuilt only when a new instance of this form is constructed, so this screen
        /// closes instead of staying open with stale rows.
        /// </summary>
        private void BtAdcionarOpcao_Click(object sender, EventArgs e) {
            AdicionarOpcaoDoBotForm adicionarOpcaoDoBotForm = new AdicionarOpcaoDoBotForm();
            adicionarOpcaoDoBotForm.Show();
            this.Close();
        }

        private void dataGridViewOpcoesDoBot_MouseClick(object sender, MouseEventArgs e) {
            try {
                // HitTest gives -1 outside the data rows, for example on a header. Rows[-1] then
                // throws, the empty catch swallows it, and no menu appears.
                int index = this.dataGridViewOpcoesDoBot.HitTest(e.X, e.Y).RowIndex;
                this.dataGridViewOpcoesDoBot.Rows[index].Selected = true;
                string ValorCelula00 = this.dataGridViewOpcoesDoBot.Rows[index].Cells[0].Value.ToString();
                ContextMenu m = new ContextMenu();
                MenuItem menuItem = new MenuItem("Excluir");
                // Both handlers find their row by comparing this index with each row's Index as
                // text.
                menuItem.Tag = index;
                menuItem.Click += ExcluirOpcao;
                m.MenuItems.Add(menuItem);
                MenuItem menuItem02 = new MenuItem("Editar");
                menuItem02.Tag = index;
                menuItem02.Click += EditarOpcao;
                m.MenuItems.Add(menuItem02);
                m.Show(dataGridViewOpcoesDoBot, new Point(e.X, e.Y));
            } catch (System.Exception) {
            }
        }
        /// <summary>
        /// Scans the rows for the one whose index matches the menu item's Tag. It reads the hidden
        /// Id in cell 0 and opens the edit form for that Guid, then closes this form.
        /// </summary>
        private void EditarOpcao(object sender, EventArgs e) {
            foreach ( DataGridViewRow dr in dataGridViewOpcoesDoBot.Rows) {
                var seleciona = sender as MenuItem;
                var tag = seleciona.Tag.ToString();
                var indeTwexto = dr.Index.ToString();
                if(tag == indeTwexto) {
                    string idOpcaoEscolhaChat = dataGridViewOpcoesDoBot.Rows[dr.Index].Cells[0].Value.ToString();
                    EditarOpcaoDoBotForm _EditarOpcaoDoBotForm = new EditarOpcaoDoBotForm(new Guid(idOpcaoEscolhaChat));
                    _EditarOpcaoDoBotForm.Show();
                    this.Close();
                    return; // closing cleared the rows being walked
                }

            }
        }
        /// <summary>
        /// Confirms with the user, then deletes the matching row's option and its descendants.
        /// Afterwards it renumbers the remaining options and reloads the grid.
        /// </summary>
        private void ExcluirOpcao(object sender, EventArgs e) {
            foreach ( DataGridViewRow dr in dataGridViewOpcoesDoBot.Rows) {
                var seleciona = sender as MenuItem;
                var tag = seleciona.Tag.ToString();
                var indeTwexto = dr.Index.ToString();
                if(tag == indeTwexto) {
                    DialogResult dialogResult = MessageBox.Show("Tem certesa que deseja excluir este registro?", "!!!", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes) {
                        try {
                            string id = dataGridViewOpcoesDoBot.Rows[dr.Index].Cells[0].Value.ToString(); // Pega Id
                            // Each level is queried after its parent is removed: first the
                            // children of the deleted Id, then each child's own children. These
                            // queries match only by parent Id, not by licence.
                            OpcaoDeEscolhaDoChatRepository.Remove( new Guid (id));
                            List<Model.OpcaoDeEscolhaDoChat> lista = OpcaoDeEscolhaDoChatRepository.GetListAll("")
                                .Where(x => x.IdOpcaoDeEscolhaPai == new Guid(id)).ToList();
                            foreach (var subOpcao in lista) {
                                OpcaoDeEscolhaDoChatRepository.Remove(subOpcao.Id);
                                List<Model.OpcaoDeEscolhaDoChat> lista02 = OpcaoDeEscolhaDoChatRepository.GetListAll("")
                                    .Where(x => x.IdOpcaoDeEscolhaPai == subOpcao.Id).ToList();
                                foreach (var subOpcao02 in lista02) { // Remove a partir do segundo subnivel
                                    OpcaoDeEscolhaDoChatRepository.Remove(subOpcao02.Id);
                                }
                            }
                            // The success message appears before renumbering, so a failure in the
                            // steps below still shows the error box afterwards.
                            MessageBox.Show("Excluida com sucesso");
                            // Junta dados para atualizar a escolha
                            List<Model.OpcaoDeEscolhaDoChat> opcoes = OpcaoDeEscolhaDoChatRepository.GetListAll("")
                                .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId && x.NivelOpcaoDaEscolha == 0)
                                    .OrderBy(x => x.Escolha).ToList();
                            // Top-level options, those with NivelOpcaoDaEscolha 0, are numbered
                            // 1..n in their current Escolha order. With remaining choices 1, 3 and
                            // 4, they become 1, 2 and 3. Each one's children are then numbered
                            // from 1 again, and so are their own children.
                            int escolhaUp = 1;
                            foreach (var opcao in opcoes) {
                                // Each option is fetched again by Id, given its new number and
                                // written back one at a time.
                                Model.OpcaoDeEscolhaDoChat opcaoUp = OpcaoDeEscolhaDoChatRepository.GetById(opcao.Id);
                                opcaoUp.Escolha = escolhaUp;
                                OpcaoDeEscolhaDoChatRepository.Update(opcaoUp);
                                int escolhaSubup = 1;
                                List<Model.OpcaoDeEscolhaDoChat> subOpcoes = OpcaoDeEscolhaDoChatRepository.GetListAll("")
                                    .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId &&
                                        x.IdOpcaoDeEscolhaPai == opcaoUp.Id).OrderBy(x => x.Escolha).ToList();
                                foreach (var subOpcao in subOpcoes) {
                                    Model.OpcaoDeEscolhaDoChat subOpcaoUp = OpcaoDeEscolhaDoChatRepository.GetById(subOpcao.Id);
                                    subOpcaoUp.Escolha = escolhaSubup;
                                    OpcaoDeEscolhaDoChatRepository.Update(subOpcaoUp);
                                    int escolhaSubSubup = 1;
                                    List<Model.OpcaoDeEscolhaDoChat> subsubOpcoes = OpcaoDeEscolhaDoChatRepository.GetListAll("")
                                        .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId &&
                                            x.IdOpcaoDeEscolhaPai == subOpcaoUp.Id).OrderBy(x => x.Escolha).ToList();
                                    foreach (var subsubOpcao in subsubOpcoes) {
                                        Model.OpcaoDeEscolhaDoChat subsubOpcaoUp = OpcaoDeEscolhaDoChatRepository.GetById(subsubOpcao.Id);
                                        subsubOpcaoUp.Escolha = escolhaSubSubup;
                                        OpcaoDeEscolhaDoChatRepository.Update(subsubOpcaoUp);
                                        escolhaSubSubup++;
                                    }
                                    escolhaSubup++;
                                }
                                escolhaUp++;
                            }

                            // nivelAmigavels still holds the labels of the deleted options, but
                            // Carregar looks up only the options that remain.
                            MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat = OpcaoDeEscolhaDoChatRepository.GetListAll()
                                .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).OrderBy(x => x.Escolha).ToList();
                            Carregar(); // Recarrega Opcoes
                            return; // the reload replaced the rows being walked
                        } catch (Exception ex) {
                            // An error stops the rest of the sequence. Removals and updates
                            // already made stay in place.
                            MessageBox.Show("Erro ao excluir " + ex.Message);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Lists every option of the licence in use, with its path label and formatted contact, and
        /// binds a sorted copy to the grid.
        /// </summary>
        private void Carregar() {
            dtLista.Clear();
            List<Model.OpcaoDeEscolhaDoChat> opcoesTodos = OpcaoDeEscolhaDoChatRepository.GetListAll("")
                .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
                .OrderBy(x => x.IdOpcaoDeEscolhaPai).ToList();

            string ddd = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString();
            foreach (var opcao in opcoesTodos) {
                // An option with no label from the constructor, deeper than three levels or
                // without a parent, shows its own Mensagem instead.
                string Nivel = nivelAmigavels.Where(x => x.Id == opcao.Id).Select(x => x.Nome).FirstOrDefault() ?? opcao.Mensagem;
                // The contact is formatted using the default value read from the configuration
                // above.
                string contato = Util.Tratartelefone(opcao.Contato, ddd, true);
                dtLista.Rows.Add(opcao.Id, Nivel, opcao.Escolha, opcao.Mensagem,
                    contato, opcao.AcaoOpcaoDeEscolhaDoChat, opcao.Url);
            }
            // CopyToDataTable throws on an empty sequence, so an empty table is bound directly.
            // Sorting by label puts "Vendas" before "Vendas > Preços" because a shorter prefix
            // sorts first, so children follow their parent. Escolha only orders rows whose labels
            // are equal.
            if (dtLista.Rows.Count > 0) {
                var sortedRows = from r in dtLista.AsEnumerable()
                                 orderby r.Field<string>("Nivel"),
                                 r.Field<int>("Escolha")
                                 select r;
                var sortedTable = sortedRows.CopyToDataTable();
                // The grid shows a copy, so changes to dtLista appear only after the next
                // Carregar.
                dataGridViewOpcoesDoBot.DataSource = sortedTable;
            } else {
                dataGridViewOpcoesDoBot.DataSource = dtLista;
            }
            // These settings are applied again on every load because rebinding the DataSource
            // creates the columns afresh.
            dataGridViewOpcoesDoBot.Columns["Id"].Visible = false;
            dataGridViewOpcoesDoBot.Columns["Nivel"].HeaderText = "Nivel";
            dataGridViewOpcoesDoBot.Columns["Nivel"].Width = 320;
            dataGridViewOpcoesDoBot.Columns["Escolha"].HeaderText = "Escolha";
            dataGridViewOpcoesDoBot.Columns["Escolha"].Width = 80;
            dataGridViewOpcoesDoBot.Columns["Mensagem"].HeaderText = "Mensagem";
            dataGridViewOpcoesDoBot.Columns["Mensagem"].Width = 180;
            dataGridViewOpcoesDoBot.Columns["Contato"].HeaderText = "Contato";
            dataGridViewOpcoesDoBot.Columns["Contato"].Width = 120;
            dataGridViewOpcoesDoBot.Columns["AcaoOpcaoDeEscolhaDoChat"].HeaderText = "Tipo da Opção";
            dataGridViewOpcoesDoBot.Columns["AcaoOpcaoDeEscolhaDoChat"].Width = 160;
            dataGridViewOpcoesDoBot.Columns["Url"].HeaderText = "Url";
            dataGridViewOpcoesDoBot.Columns["Url"].Width = 160;
            dataGridViewOpcoesDoBot.RowHeadersVisible = false;
        }

        #region Designer generated code
        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;

        /// <summary>
        /// Creates the grid and the add button and wires the grid's MouseClick and the button's
        /// Click to the handlers above.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OpcaoDeEscolhaDoBotForm));
            this.dataGridViewOpcoesDoBot = new System.Windows.Forms.DataGridView();
            this.BtAdcionarOpcao = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpcoesDoBot)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewOpcoesDoBot
            // 
            this.dataGridViewOpcoesDoBot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOpcoesDoBot.Location = new System.Drawing.Point(11, 49);
            this.dataGridViewOpcoesDoBot.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewOpcoesDoBot.Name = "dataGridViewOpcoesDoBot";
            this.dataGridViewOpcoesDoBot.RowTemplate.Height = 24;
            this.dataGridViewOpcoesDoBot.Size = new System.Drawing.Size(1078, 366);
            this.dataGridViewOpcoesDoBot.TabIndex = 11;
            this.dataGridViewOpcoesDoBot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewOpcoesDoBot_MouseClick);
            // 
            // BtAdcionarOpcao
            // 
            this.BtAdcionarOpcao.Location = new System.Drawing.Point(12, 12);
            this.BtAdcionarOpcao.Name = "BtAdcionarOpcao";
            this.BtAdcionarOpcao.Size = new System.Drawing.Size(147, 23);
            this.BtAdcionarOpcao.TabIndex = 12;
            this.BtAdcionarOpcao.Text = "Adicionar Opção";
            this.BtAdcionarOpcao.UseVisualStyleBackColor = true;
            this.BtAdcionarOpcao.Click += new System.EventHandler(this.BtAdcionarOpcao_Click);
            // 
            // OpcaoDeEscolhaDoBotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 426);
            this.Controls.Add(this.BtAdcionarOpcao);
            this.Controls.Add(this.dataGridViewOpcoesDoBot);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OpcaoDeEscolhaDoBotForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opcão de Escolha do Bot";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpcoesDoBot)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
