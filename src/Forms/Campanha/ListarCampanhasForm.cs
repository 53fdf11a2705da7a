/*
 * Lists the company's campaigns in two grids: the ones still sending and the finished ones.
 * ListarCampanhasExtend defines and fills the two tables behind them. A campaign still sending can
 * be paused (its requested messages stop being released), resumed or deleted with its requested
 * and processed messages; after each action both tables are filled again.
 */
using BootWhats.DB.Repository;
using BootWhats.DB.Repository.Extension;
using BootWhats.Forms.Campanha.Extension;
using System;
using System.Data;
using System.Windows.Forms;

namespace BootWhats.Forms.Campanha
{
    public partial class ListarCampanhasForm : Form
    {
        public DataTable dtLista = new DataTable();
        public DataTable dtListaConcluida = new DataTable();
        public int _quantidadeMensagemEmPausa = 0;

        public ListarCampanhasForm()
        {
            InitializeComponent();
            this.SetarValoresIniciais();
        }

        /// <summary>
        /// The grids are filled once the form is shown: columns generated from the tables before
        /// then are generated again when the form binds, losing the set-up.
        /// </summary>
        private void ListarCampanhasForm_Load(object sender, EventArgs e)
        {
            Carregar();
        }

        /// <summary>
        /// PopulardataGridViews appends, so both tables are emptied first.
        /// </summary>
        private void Carregar()
        {
            dtLista.Rows.Clear();
            dtListaConcluida.Rows.Clear();
            this.PopulardataGridViews();
            dataGridViewCampanhasEmAndamento.DataSource = dtLista;
            dataGridViewCampanhasConcluidas.DataSource = dtListaConcluida;
            this.SetardataGridViewCampanhasEmAndamento();
            this.SetardataGridViewCampanhasConcluidas();
        }

        /// <summary>
        /// Id of the campaign on the current row of the running grid, or Guid.Empty with none.
        /// </summary>
        private Guid CampanhaSelecionada()
        {
            if (dataGridViewCampanhasEmAndamento.CurrentRow == null)
                return Guid.Empty;
            return (Guid)dataGridViewCampanhasEmAndamento.CurrentRow.Cells["Id"].Value;
        }

        private void buttonPausar_Click(object sender, EventArgs e)
        {
            var campanhaId = CampanhaSelecionada();
            if (campanhaId == Guid.Empty)
                return;
            new CampanhaRepository().PausarCampanha(campanhaId);
            Carregar();
        }

        private void buttonDarAndamento_Click(object sender, EventArgs e)
        {
            var campanhaId = CampanhaSelecionada();
            if (campanhaId == Guid.Empty)
                return;
            new CampanhaRepository().DaAndamentoACampanha(campanhaId);
            Carregar();
        }

        private void buttonExcluir_Click(object sender, EventArgs e)
        {
            var campanhaId = CampanhaSelecionada();
            if (campanhaId == Guid.Empty)
                return;
            if (MessageBox.Show("Tem certeza que deseja excluir esta campanha e suas mensagens?", "!!!", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            new MensagemSolicitadaRepository().ExcluirMensagensPorCampanhaId(campanhaId);
            new MensagemProcessadaRepository().ExcluirMensagensPorCampanhaId(campanhaId);
            new CampanhaRepository().ExcluirCampanha(campanhaId);
            Carregar();
        }
    }
}
