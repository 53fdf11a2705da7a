/*
 * Exports the rows bound to a DataGridView into an .xlsx file the user picks, then opens that
 * file's folder. Exportar fills the static fields dt, filename and nomedetalhes and hands the
 * parameterless Exporte to a LoadingForm, and Exporte reads those fields to write a sheet named
 * "Details". The fields must therefore be set before the form is shown.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BootWhats.Handlers.ExportarDaXlsxServico
{
    public class ExportarDaXlsxServico
    {
        /// <summary>
        /// Path chosen in the save dialog, read later by Exporte.
        /// </summary>
        public static string filename = "";
        public static string nomedetalhes = "";

        /// <summary>
        /// The grid's bound table, shared with Exporte through this static field.
        /// </summary>
        public static DataTable dt;

        public static void Exportar(DataGridView dataGridView)
        {

            // Timestamp used as the default file name. In the format, "/" and ":" are the
            // culture's date and time separators, so with those separators the name becomes
            // yyyy_MM_dd_HHmmss.
            string nomePadrao = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss").Replace("/", "_").Replace(" ", "_").Replace(":", "");
            nomedetalhes = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss").Replace("/", "_").Replace(" ", "_").Replace(":", "");

            dt = new DataTable();

            // This cast throws if the grid is bound to anything other than a DataTable, and it
            // runs before the empty-grid check below.
            dt = (DataTable)dataGridView.DataSource;

            if (dataGridView.Rows.Count == 0)
            {
                MessageBox.Show("Adicione primeiramente os contatos para exportação.");
            }
            else
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "xlsx (*.xlsx)|*.xlsx";
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.DefaultExt = "xlsx";
                saveFileDialog1.FileName = nomePadrao + ".xlsx";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Stored before the loading form runs Exporte, because Exporte takes no
                    // parameters and reads it from here.
                    filename = saveFileDialog1.FileName;
                    using (Forms.LoadingForm f = new Forms.LoadingForm(Exporte))
                    {
                        f.ShowDialog();
                    }

                    MessageBox.Show("Exportação realizada com sucesso.");

                    string argsFile = "/select, \"" + saveFileDialog1.FileName + "\"";
                    // Outside Windows the folder opens with xdg-open when there is one; the export
                    // is done either way.
                    try
                    {
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                            Process.Start("explorer.exe", argsFile);
                        else if (File.Exists("/usr/bin/xdg-open"))
                            Process.Start("xdg-open", "\"" + Path.GetDirectoryName(saveFileDialog1.FileName) + "\"");
                    }
                    catch (Exception) { }
                }
            }
        }

        static void Exporte()
        {
            BootWhats.Classes.ExcelUtlity eu = new BootWhats.Classes.ExcelUtlity();
            eu.WriteDataTableToExcel(dt, nomedetalhes, filename, "Details");
        }
    }
}
