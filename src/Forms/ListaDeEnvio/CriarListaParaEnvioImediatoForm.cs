/*
 * "Add Contatos de um arquivo": loads a csv, txt, xls or xlsx file into a grid whose first row asks
 * the type of each column, checks the chosen types and turns the rows into the contact list that
 * CriarCampanhaForm reads from ListaDeEnviosRetorno and TipoDeLista after OK.
 */
using BootWhats.Forms.ListaDeEnvio.Extension;
using BootWhats.Forms.ListaDeEnvio.Handlers;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.ListaDeEnvio
{
    public partial class CriarListaParaEnvioImediatoForm : Form
    {
        public static List<ContatoDaListaDeEnvio> ListaDeEnviosRetorno = new List<ContatoDaListaDeEnvio>();
        /// <summary>"Uso Geral", "Aniversariantes" or "Agendamento", from the date column chosen.</summary>
        public static string TipoDeLista = "";

        public OpenFileDialog OpenFileDialog;
        public string PathName;
        public DataTable DataTableDoDataGridView = new DataTable();
        public string[] TipoDeColuna = new string[0];
        public bool PossuiuColunaAniversaria, PossuiuColunaAgendamento;
        public DataTable DataTableListaDeEnvio = new DataTable();
        public DataTable DataTableMontadoTratadosPorEscolhaDeTipoDeColuna = new DataTable();
        public List<ContatoDaListaDeEnvio> ListaDeEnviosTratada = new List<ContatoDaListaDeEnvio>();

        public CriarListaParaEnvioImediatoForm()
        {
            InitializeComponent();
        }

        private void buttonCarregarArquivo_Click(object sender, EventArgs e)
        {
            this.InicializarOpenFileDialog();
            if (OpenFileDialog.ShowDialog() != DialogResult.OK) return;

            PathName = OpenFileDialog.FileName;
            CarregarArquivo();
        }

        /// <summary>
        /// Reads PathName with the loader of its extension and shows it under the type row.
        /// </summary>
        private void CarregarArquivo()
        {
            this.LimparDataGridView();
            this.LimparDataTableContainer();
            try
            {
                switch (Path.GetExtension(PathName).ToLower())
                {
                    case ".xls": this.InjetaXlsToDataTable(); break;
                    case ".xlsx": this.InjetaXlsxToDataTable(); break;
                    case ".csv": this.InjetaCsvToDataTable(); break;
                    case ".txt": this.InjetaTxtToDataTable(); break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível ler o arquivo: " + ex.Message);
                return;
            }
            this.MontarDataGridView();
            this.VereficarSeAlgumArquivoFoiCarregado();
        }

        /// <summary>
        /// The checks only warn, so the same conditions stop here; then the rows are mapped by
        /// type, duplicates dropped unless the configuration allows them, and the list returned.
        /// </summary>
        private void buttonCriarLista_Click(object sender, EventArgs e)
        {
            if (dataGridViewListaDeContatos.Rows.Count == 0) { this.VereficarSeAlgumArquivoFoiCarregado(); return; }

            TipoDeColuna = new string[dataGridViewListaDeContatos.ColumnCount];
            this.VereficarSeTodosOsTiposDeColunaForamInformados();
            foreach (DataGridViewCell cell in dataGridViewListaDeContatos.Rows[0].Cells)
            {
                if (cell.EditedFormattedValue.ToString() == "Informe o tipo desta coluna") return;
            }
            if (PossuiuColunaAniversaria && PossuiuColunaAgendamento) return;
            this.VerificarSeExisteTipodeColunaDuplicada();
            var tiposInformados = TipoDeColuna.Where(tipo => tipo != null).ToList();
            if (tiposInformados.Distinct().Count() != tiposInformados.Count) return;

            this.MontarDataTableParaCriarListaDeEnvio();
            DataTableMontadoTratadosPorEscolhaDeTipoDeColuna = CriarListaParaEnvioImediatoServico.MontarDataTableTratadosPorEscolhaDeTipoDeColuna(dataGridViewListaDeContatos, TipoDeColuna, DataTableListaDeEnvio);
            if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.PermitirEnviarMensagemParaContatoDuplicado)
                this.PermitirContatosDuplicados();
            else
                this.RemoverContatosDuplicados();
            this.DataTableParaCriarListaDeEnvioToList();

            ListaDeEnviosRetorno = ListaDeEnviosTratada;
            TipoDeLista = PossuiuColunaAniversaria ? "Aniversariantes" : PossuiuColunaAgendamento ? "Agendamento" : "Uso Geral";
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
