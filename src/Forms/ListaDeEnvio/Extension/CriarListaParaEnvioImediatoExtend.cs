/*
 * Extension methods on the immediate-send form that set up the file picker, clear the grid and its
 * backing table, check the column types the user picked in the grid's first row, and turn the
 * mapped table into a contact list. The checks read grid row 0, where each cell holds the chosen
 * type, and store the choices in TipoDeColuna by column position while setting the birthday and
 * scheduling flags. MontarDataTableParaCriarListaDeEnvio must run before either copy method, since
 * both add rows to DataTableListaDeEnvio and read its column count.
 * DataTableParaCriarListaDeEnvioToList then maps each row of that table to a
 * ContatoDaListaDeEnvio. The checks only show a message box and return nothing, so a caller learns
 * of a failed check only through that message.
 */
using BootWhats.Model;
using System;
using System.Data;
using System.Linq;

namespace BootWhats.Forms.ListaDeEnvio.Extension
{
    public static class CriarListaParaEnvioImediatoExtend
    {
        public static void InicializarOpenFileDialog(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            // A new dialog replaces any earlier one on each call; its single filter entry accepts
            // the four extensions the loaders in this folder handle: xls, xlsx, csv and txt.
            criarListaParaEnvioImediatoForm.OpenFileDialog = new System.Windows.Forms.OpenFileDialog()
                    {
                        Filter = "Arquivos (*.xls; *.xlsx; *.csv;*.txt) |*.xls; *.xlsx; *.csv; *.txt",
                        FilterIndex = 3,
                        Multiselect = false,

                        Title = "Open Text File-R13",
                        InitialDirectory = "Desktop"
                    };
        }

        public static void LimparDataGridView(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            // Clearing the columns also drops every cell, and Refresh repaints the now empty grid
            // so no old values stay on screen.
            criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Rows.Clear();
            criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Columns.Clear();
            criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Refresh();
        }
        /// <summary>
        /// Empties the table loaded from the file so the next load starts with no columns; the
        /// Excel loaders add columns to this same table and would clash on names if old columns
        /// remained.
        /// </summary>
        public static void LimparDataTableContainer(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Rows.Clear();
            criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Columns.Clear();
            criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Clear();
        }

        public static void VereficarSeAlgumArquivoFoiCarregado(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            // The grid has no rows after clearing or when the loaded file had no data rows,
            // because the type row is only added together with the first data row; the method only
            // warns and does not stop the caller.
            if (criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Favor carregar o arquivo para a lista.");
            }
        }

        /// <summary>
        /// Reads the type chosen in each cell of grid row 0, the combo row built by
        /// MontarDataGridView, and records it in TipoDeColuna at the cell's column position.
        /// </summary>
        public static void VereficarSeTodosOsTiposDeColunaForamInformados(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            // cont is the column position within the current row and is the index used into
            // TipoDeColuna and in the messages.
            var cont = 0;

            // Both flags are reset first so a true left by an earlier check does not carry over.
            criarListaParaEnvioImediatoForm.PossuiuColunaAniversaria = false;
            criarListaParaEnvioImediatoForm.PossuiuColunaAgendamento = false;

            // Every row is walked but only cells of row 0 do any work; cont still counts the
            // columns of the other rows and is reset after each row.
            foreach (System.Windows.Forms.DataGridViewRow row in criarListaParaEnvioImediatoForm.dataGridViewListaDeContatos.Rows)
            {
                foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
                {
                    if (cell.RowIndex == 0)
                    {
                        // A cell still showing the prompt stops the whole check at the first such
                        // column; for example, a prompt left in the third column reports column 3,
                        // since cont is 2 there.
                        if (cell.EditedFormattedValue != null && cell.EditedFormattedValue.ToString() == "Informe o tipo desta coluna")
                        {
                            System.Windows.Forms.MessageBox.Show($"Favor informe o tipo da coluna {cont + 1}");
                            return;
                        }
                        else
                        {
                            // Ignored columns are not written, so their slot keeps whatever it
                            // held before; TipoDeColuna needs at least one slot per grid column or
                            // the indexed store throws.
                            if (cell.EditedFormattedValue.ToString() != "ignorar esta coluna")
                            {
                                criarListaParaEnvioImediatoForm.TipoDeColuna[cont] = cell.EditedFormattedValue.ToString();
                            }
                            if (cell.EditedFormattedValue.ToString() == "Data de Nascimento")
                            {
                                criarListaParaEnvioImediatoForm.PossuiuColunaAniversaria = true;
                            }
                            if (cell.EditedFormattedValue.ToString() == "Data de Agendamento")
                            {
                                criarListaParaEnvioImediatoForm.PossuiuColunaAgendamento = true;
                            }
                        }
                    }

                    cont++;
                }

                cont = 0;
            }

            // A list may not hold both a birthday column and a scheduling column; the message is
            // shown but both flags stay true for the caller to read.
            if (criarListaParaEnvioImediatoForm.PossuiuColunaAniversaria == true
                && criarListaParaEnvioImediatoForm.PossuiuColunaAgendamento == true)
            {
                System.Windows.Forms.MessageBox.Show("Na lista não deve conter data de aniversariante e agendamento simultaneamente");
            }
        }

        /// <summary>
        /// Distinct counts all null slots as one value, so repeated nulls alone also make the
        /// counts differ; the nested loop then looks for a real repeat and skips null at i.
        /// Example: Nome, null, null gives 2 against 3, finds no non-null match and shows nothing;
        /// Nome, Telefone, Nome reports column 1 equal to column 3 and stops at that first pair.
        /// </summary>
        public static void VerificarSeExisteTipodeColunaDuplicada(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            if (criarListaParaEnvioImediatoForm.TipoDeColuna.Distinct().Count()
                != criarListaParaEnvioImediatoForm.TipoDeColuna.Count())
            {
                for (int i = 0; i < criarListaParaEnvioImediatoForm.TipoDeColuna.Length; i++)
                {
                    for (int j = 0; j < criarListaParaEnvioImediatoForm.TipoDeColuna.Length; j++)
                    {
                        if (i != j
                            && criarListaParaEnvioImediatoForm.TipoDeColuna[i] != null)
                        {
                            if (criarListaParaEnvioImediatoForm.TipoDeColuna[i] == criarListaParaEnvioImediatoForm.TipoDeColuna[j])
                            {
                                System.Windows.Forms.MessageBox.Show($"Não deve existe tipo de coluna duplicado. O tipo da Coluna {i + 1} esta igual a Coluna {j + 1}.");
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the target schema of the contact list; the copy methods fill these 23 columns by
        /// index, so their order must match the column order of the mapped source table. The new
        /// table replaces any earlier DataTableListaDeEnvio, dropping rows added before.
        /// </summary>
        public static void MontarDataTableParaCriarListaDeEnvio(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            var dataTable = new DataTable();
            dataTable.Clear();
            dataTable.Columns.Add("Id", typeof(Guid));
            dataTable.Columns.Add("ListaDeEnvioId", typeof(Guid));
            dataTable.Columns.Add("NomeCompleto");
            dataTable.Columns.Add("Tratamento");
            dataTable.Columns.Add("Cognome");
            dataTable.Columns.Add("Conjuge");
            dataTable.Columns.Add("DataDeNascimento", typeof(DateTime));
            dataTable.Columns.Add("DataDeAgendamento", typeof(DateTime));
            dataTable.Columns.Add("Telefone1");
            dataTable.Columns.Add("Telefone2");
            dataTable.Columns.Add("Telefone3");
            dataTable.Columns.Add("Telefone4");
            dataTable.Columns.Add("Variavel1");
            dataTable.Columns.Add("Variavel2");
            dataTable.Columns.Add("Variavel3");
            dataTable.Columns.Add("variavel4");
            dataTable.Columns.Add("Variavel5");
            dataTable.Columns.Add("Variavel6");
            dataTable.Columns.Add("Variavel7");
            dataTable.Columns.Add("Variavel8");
            dataTable.Columns.Add("variavel9");
            dataTable.Columns.Add("Variavel10");
            dataTable.Columns.Add("AnexoId", typeof(string));
                
            criarListaParaEnvioImediatoForm.DataTableListaDeEnvio = dataTable;
        }

        /// <summary>
        /// Copies each source row by position into a new row, taking as many source columns as the
        /// target has, so the source needs at least that many columns in the same order. Every
        /// value is written as its string form, so the typed Guid and DateTime columns receive the
        /// values as strings.
        /// </summary>
        public static void RemoverContatosDuplicados(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            for (int i = 0; i < criarListaParaEnvioImediatoForm.DataTableMontadoTratadosPorEscolhaDeTipoDeColuna.Rows.Count; i++)
            {
                var dataRow = criarListaParaEnvioImediatoForm.DataTableListaDeEnvio.NewRow();

                for (int c = 0; c < criarListaParaEnvioImediatoForm.DataTableListaDeEnvio.Columns.Count; c++)
                {
                    dataRow[c] = criarListaParaEnvioImediatoForm.DataTableMontadoTratadosPorEscolhaDeTipoDeColuna.Rows[i][c].ToString();
                }

                // The scan covers only rows already in DataTableListaDeEnvio, so the first row
                // with a given NomeCompleto and Telefone1 wins; because every new row is checked
                // against all earlier ones, the work grows with the square of the row count.
                var isSaved = criarListaParaEnvioImediatoForm.DataTableListaDeEnvio.Rows.Cast<DataRow>().Any(row =>
                    row["NomeCompleto"].Equals(dataRow["NomeCompleto"])
                    &&
                    row["Telefone1"].Equals(dataRow["Telefone1"])
                    );

                if (!isSaved)
                {
                    // A row that fails this Telefone1 check is created by NewRow but never added,
                    // so it is simply discarded.
                    if (dataRow["Telefone1"] != (object)"")
                    {
                        criarListaParaEnvioImediatoForm.DataTableListaDeEnvio.Rows.Add(dataRow);
                    }
                }
            }
        }
        /// <summary>
        /// Same positional copy and Telefone1 check as RemoverContatosDuplicados, without the
        /// duplicate scan, so repeated name and phone pairs all stay in the list.
        /// </summary>
        public static void PermitirContatosDuplicados(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            for (int i = 0; i < criarListaParaEnvioImediatoForm.DataTableMontadoTratadosPorEscolhaDeTipoDeColuna.Rows.Count; i++)
            {
                var dataRow = criarListaParaEnvioImediatoForm.DataTableListaDeEnvio.NewRow();

                for (int c = 0; c < criarListaParaEnvioImediatoForm.DataTableListaDeEnvio.Columns.Count; c++)
                {
                    dataRow[c] = criarListaParaEnvioImediatoForm.DataTableMontadoTratadosPorEscolhaDeTipoDeColuna.Rows[i][c].ToString();
                }

                if (dataRow["Telefone1"] != (object)"")
                {
                    criarListaParaEnvioImediatoForm.DataTableListaDeEnvio.Rows.Add(dataRow);
                }
            }
        }

        /// <summary>
        /// Field&lt;Guid&gt; and Field&lt;DateTime&gt; cannot return null, so every row needs Id,
        /// ListaDeEnvioId and both dates filled or the mapping throws, while string fields come
        /// back null for DBNull. The finished list replaces ListaDeEnviosTratada.
        /// </summary>
        public static void DataTableParaCriarListaDeEnvioToList(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            var list = criarListaParaEnvioImediatoForm.DataTableListaDeEnvio.AsEnumerable()
                        .Select(row => new ContatoDaListaDeEnvio()
                        {
                            Id = row.Field<Guid>("Id"),
                            ListaDeEnvioId = row.Field<Guid>("ListaDeEnvioId"),
                            NomeCompleto = row.Field<string>("NomeCompleto"),
                            Tratamento = row.Field<string>("Tratamento"),
                            Cognome = row.Field<string>("Cognome"),
                            Conjuge = row.Field<string>("Conjuge"),
                            DataDeNascimento = row.Field<DateTime>("DataDeNascimento"),
                            DataDeAgendamento = row.Field<DateTime>("DataDeAgendamento"),
                            Telefone1 = row.Field<string>("Telefone1"),
                            Telefone2 = row.Field<string>("Telefone2"),
                            Telefone3 = row.Field<string>("Telefone3"),
                            Telefone4 = row.Field<string>("Telefone4"),
                            Variavel1= row.Field<string>("Variavel1"),
                            Variavel2 = row.Field<string>("Variavel2"),
                            Variavel3= row.Field<string>("Variavel3"),
                            Variavel4 = row.Field<string>("Variavel4"),
                            Variavel5= row.Field<string>("Variavel5"),
                            Variavel6 = row.Field<string>("Variavel6"),
                            Variavel7= row.Field<string>("Variavel7"),
                            Variavel8 = row.Field<string>("Variavel8"),
                            Variavel9 = row.Field<string>("Variavel9"),
                            Variavel10 = row.Field<string>("Variavel10"),
                            AnexoId = row.Field<string>("AnexoId")
                        })
                        .ToList();

            criarListaParaEnvioImediatoForm.ListaDeEnviosTratada = list;
        }
    }
}
