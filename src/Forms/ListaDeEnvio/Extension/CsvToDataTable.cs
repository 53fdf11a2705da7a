/*
 * Loads a comma-separated file into DataTableDoDataGridView through TextFieldParser (the Jet OLE DB
 * text driver does not exist here): UTF-8, first line as column names, as the driver was told.
 */
using Microsoft.VisualBasic.FileIO;
using System.Data;
using System.Text;

namespace BootWhats.Forms.ListaDeEnvio.Extension
{
    public static class CsvToDataTable
    {
        public static void InjetaCsvToDataTable(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            var path = criarListaParaEnvioImediatoForm.PathName;

            using (var parser = new TextFieldParser(path, Encoding.UTF8))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                var ds = new DataSet("CSV File");
                var dt = ds.Tables.Add();
                foreach (var coluna in parser.ReadFields()) dt.Columns.Add(coluna);
                while (!parser.EndOfData) dt.Rows.Add(parser.ReadFields());

                // The filled table replaces the form's table, so the grid builder sees only
                // this file's columns and rows.
                criarListaParaEnvioImediatoForm.DataTableDoDataGridView = ds.Tables[0];
            }
        }
    }
}
