/*
 * Loads the first worksheet of an Excel workbook into DataTableDoDataGridView, with one method for
 * .xls and one for .xlsx; both read through ExcelDataReader (the Jet and ACE OLE DB providers do
 * not exist here), so they are the same. Each reads the sheet into a temporary table and copies
 * every value as a string into the form's table. That table must be empty beforehand because
 * columns are added to it, not replaced.
 */
using ExcelDataReader;
using System;
using System.Data;
using System.IO;

namespace BootWhats.Forms.ListaDeEnvio.Extension
{
    public static class ExcelToDataTable
    {
        public static void InjetaXlsToDataTable(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            // Only the first sheet is read, and its first row gives the column names (HDR=YES).
            var dtExcel = LerPrimeiraPlanilha(criarListaParaEnvioImediatoForm.PathName);
            if (dtExcel.Columns.Count > 0)
            {
                foreach (DataColumn col in dtExcel.Columns)
                {
                    // Columns are typed string so every cell, whatever its Excel type, is stored
                    // as text; a name already present in the table makes Columns.Add throw.
                    criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Columns.Add(col.ColumnName, typeof(string));
                }

                foreach (DataRow row in dtExcel.Rows)
                {
                    DataRow drN = criarListaParaEnvioImediatoForm.DataTableDoDataGridView.NewRow();
                    foreach (DataColumn col in dtExcel.Columns)
                    {
                        // Cells are matched by column name, and DBNull cells become empty strings.
                        drN[col.ColumnName] = row[col].ToString();
                    }

                    criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Rows.Add(drN);
                }
            }
        }
        public static void InjetaXlsxToDataTable(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            // Only the first sheet is read, and its first row gives the column names (HDR=YES).
            var dtExcel = LerPrimeiraPlanilha(criarListaParaEnvioImediatoForm.PathName);
            if (dtExcel.Columns.Count > 0)
            {
                foreach (DataColumn col in dtExcel.Columns)
                {
                    // String columns again make the copy below store every value as text, so later
                    // steps work only with strings.
                    criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Columns.Add(col.ColumnName, typeof(string));
                }

                foreach (DataRow row in dtExcel.Rows)
                {
                    DataRow drN = criarListaParaEnvioImediatoForm.DataTableDoDataGridView.NewRow();
                    foreach (DataColumn col in dtExcel.Columns)
                    {
                        drN[col.ColumnName] = row[col].ToString();
                    }

                    criarListaParaEnvioImediatoForm.DataTableDoDataGridView.Rows.Add(drN);
                }
            }
        }

        /// <summary>
        /// The first sheet as a table of text columns named by its first row; an empty header
        /// cell is named F1, F2... by position, as the OLE DB providers named it.
        /// </summary>
        private static DataTable LerPrimeiraPlanilha(string caminho)
        {
            var dtExcel = new DataTable();
            using (var stream = File.Open(caminho, FileMode.Open, FileAccess.Read))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                if (!reader.Read()) return dtExcel;
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    var nome = Convert.ToString(reader.GetValue(i));
                    dtExcel.Columns.Add(string.IsNullOrEmpty(nome) || dtExcel.Columns.Contains(nome) ? $"F{i + 1}" : nome);
                }
                while (reader.Read())
                {
                    var linha = dtExcel.NewRow();
                    for (int i = 0; i < reader.FieldCount && i < dtExcel.Columns.Count; i++)
                        linha[i] = Convert.ToString(reader.GetValue(i));
                    dtExcel.Rows.Add(linha);
                }
            }
            return dtExcel;
        }
    }
}
