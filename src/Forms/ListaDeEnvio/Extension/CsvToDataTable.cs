/*
 * Loads a delimited text file into DataTableDoDataGridView through the Jet OLE DB text driver,
 * which treats the file's folder as the database and the file name as the table to select from.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace BootWhats.Forms.ListaDeEnvio.Extension
{
    public static class CsvToDataTable
    {
        public static void InjetaCsvToDataTable(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            var path = criarListaParaEnvioImediatoForm.PathName;
            var pathOnly = Path.GetDirectoryName(path);
            //Este é o nome do arquivo.
            var fileName = Path.GetFileName(path);
            var sql = @"SELECT * FROM [" + fileName + "]";

            using (var connection = new OleDbConnection
            ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + pathOnly + "\";Extended Properties=\"text;HDR=Yes;FMT=Delimited;CharacterSet=65001;\""))
            {
                connection.Open();
                using (var adapter = new OleDbDataAdapter(sql, connection))
                {
                    var ds = new DataSet("CSV File");
                    adapter.Fill(ds);

                    // The filled table replaces the form's table, so the grid builder sees only
                    // this file's columns and rows.
                    criarListaParaEnvioImediatoForm.DataTableDoDataGridView = ds.Tables[0];
                }
            }
        }
    }
}
