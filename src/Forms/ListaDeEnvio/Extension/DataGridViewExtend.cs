/*
 * Builds the editable grid from DataTableDoDataGridView: one text column per table column, then a
 * first row of combo boxes where the user picks each column's type, then one text row per data
 * row. The combo row is grid row 0, which the type checks on the form rely on. Columns and rows
 * are appended, so the grid must be cleared beforehand.
 */
using System.Data;
using System.Windows.Forms;
using BootWhats.Forms.ListaDeEnvio.Handlers;

namespace BootWhats.Forms.ListaDeEnvio.Extension
{
    public static class DataGridViewExtend
    {
        public static void MontarDataGridView(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            var dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;

            var cont = 0;
            for (int i = 0; i < criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Columns.Count; i++)
            {
                // The width is 980 split evenly, except 280 for a single column and 200 from six
                // columns on; for example, 4 columns get 245 each. The loop body runs only when
                // there are columns, so the division never sees zero.
                cont = 980 / criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Columns.Count;
                if (criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Columns.Count == 1)
                    cont = 280;
                if (criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Columns.Count > 5)
                    cont = 200;

                var dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
                dataGridViewTextBoxCell.Style = dataGridViewCellStyle;

                var dataGridViewColumn = new DataGridViewColumn();
                dataGridViewColumn.CellTemplate = dataGridViewTextBoxCell;
                // Headers are numbered instead of showing the file's header names, and these
                // numbers match the column numbers used in the check messages.
                dataGridViewColumn.HeaderText = $"Coluna {i + 1}";
                dataGridViewColumn.ReadOnly = false;
                dataGridViewColumn.Width = cont;

                criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Columns.Add(dataGridViewColumn);
            }

            // flag records that the combo row was added; it is emitted just before the first data
            // row, so a table without rows leaves the grid with columns but no rows at all.
            var flag = false;
            foreach (DataRow row in criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Rows)
            {
                var dataGridViewRow = new DataGridViewRow();
                if (!flag)
                {
                    for (int i = 0; i < criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Columns.Count; i++)
                    {
                        var dataGridViewComboBoxCell = CriarListaParaEnvioImediatoServico.MontarComboBoxDeEscolhaDoTipoDaColuna();
                        dataGridViewRow.Cells.Add(dataGridViewComboBoxCell);
                    }

                    criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Rows.Add(dataGridViewRow);

                    var newRow = new DataGridViewRow();
                    foreach (var item in row.ItemArray)
                    {
                        var dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
                        // Values are shown as text, and DBNull becomes an empty string.
                        dataGridViewTextBoxCell.Value = item.ToString();
                        newRow.Cells.Add(dataGridViewTextBoxCell);
                    }

                    criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Rows.Add(newRow);
                    flag = true;
                }
                else
                {
                    // Later rows fill the fresh dataGridViewRow; in the first pass that object
                    // held the combo cells instead, and newRow took the data.
                    foreach (var item in row.ItemArray)
                    {
                        var dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
                        dataGridViewTextBoxCell.Value = item.ToString();
                        dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);
                    }

                    criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Rows.Add(dataGridViewRow);
                }
            }

        }
    }
}
