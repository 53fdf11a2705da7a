/*
 * Helpers of the immediate-send list screen: the combo cell of the type row, and the table that
 * turns the grid's data rows into the columns chosen in that row, in the column order of
 * MontarDataTableParaCriarListaDeEnvio.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BootWhats.Forms.ListaDeEnvio.Handlers
{
    public class CriarListaParaEnvioImediatoServico
    {
        /// <summary>
        /// One cell of grid row 0. It starts on the prompt, which the type check refuses; the two
        /// date columns are offered by the names the check looks for.
        /// </summary>
        public static DataGridViewComboBoxCell MontarComboBoxDeEscolhaDoTipoDaColuna()
        {
            var dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
            dataGridViewComboBoxCell.Items.AddRange(
                "Informe o tipo desta coluna", "ignorar esta coluna",
                "NomeCompleto", "Tratamento", "Cognome", "Conjuge", "Data de Nascimento", "Data de Agendamento",
                "Telefone1", "Telefone2", "Telefone3", "Telefone4",
                "Variavel1", "Variavel2", "Variavel3", "Variavel4", "Variavel5",
                "Variavel6", "Variavel7", "Variavel8", "Variavel9", "Variavel10", "AnexoId");
            dataGridViewComboBoxCell.Value = "Informe o tipo desta coluna";
            return dataGridViewComboBoxCell;
        }

        /// <summary>
        /// One row per grid row after the type row, with the schema of dataTableListaDeEnvio: new
        /// Id, empty ListaDeEnvioId, dates 01/01/1900 unless the chosen column holds a date, and
        /// each text column taken from the grid column whose type names it.
        /// </summary>
        public static DataTable MontarDataTableTratadosPorEscolhaDeTipoDeColuna(DataGridView dataGridView, string[] tipoDeColuna, DataTable dataTableListaDeEnvio)
        {
            var dataTable = dataTableListaDeEnvio.Clone();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Index == 0 || row.IsNewRow) continue;

                var dataRow = dataTable.NewRow();
                foreach (DataColumn coluna in dataTable.Columns)
                {
                    if (coluna.DataType == typeof(string)) dataRow[coluna] = "";
                }
                dataRow["Id"] = Guid.NewGuid();
                dataRow["ListaDeEnvioId"] = Guid.Empty;
                dataRow["DataDeNascimento"] = Convert.ToDateTime("01/01/1900");
                dataRow["DataDeAgendamento"] = Convert.ToDateTime("01/01/1900");

                for (int i = 0; i < tipoDeColuna.Length && i < row.Cells.Count; i++)
                {
                    var nomeDaColuna = tipoDeColuna[i] == "Data de Nascimento" ? "DataDeNascimento"
                        : tipoDeColuna[i] == "Data de Agendamento" ? "DataDeAgendamento" : tipoDeColuna[i];
                    if (nomeDaColuna == null || nomeDaColuna == "Id" || nomeDaColuna == "ListaDeEnvioId" || !dataTable.Columns.Contains(nomeDaColuna)) continue;

                    var valor = (row.Cells[i].Value ?? "").ToString().Trim();
                    if (dataTable.Columns[nomeDaColuna].DataType == typeof(DateTime))
                    {
                        if (DateTime.TryParse(valor, out var data)) dataRow[nomeDaColuna] = data;
                    }
                    else
                    {
                        dataRow[nomeDaColuna] = valor;
                    }
                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }
    }
}
