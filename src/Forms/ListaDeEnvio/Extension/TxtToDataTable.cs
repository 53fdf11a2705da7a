/*
 * Reads a comma-separated .txt file with TextFieldParser into a new table and puts it in
 * DataTableDoDataGridView; the first line gives the column names and empty fields are stored as
 * null.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Data;
using System.Text;

namespace BootWhats.Forms.ListaDeEnvio.Extension
{
    public static class TxtToDataTable
    {
        public static void InjetaTxtToDataTable(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            var dt = new DataTable();
            // Reads the file as ISO-8859-1 and honours quoted fields, so a comma inside quotes
            // stays part of one value.
            using (var parser = new TextFieldParser(criarListaParaEnvioImediatoForm.PathName, Encoding.GetEncoding("iso-8859-1")))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;

                //Read columns from CSV file
                string[] colFields = parser.ReadFields();
                foreach (string column in colFields)
                {
                    // A header name repeated in the first line makes Columns.Add throw.
                    var datacolumn = new DataColumn(column);
                    datacolumn.AllowDBNull = true;
                    dt.Columns.Add(datacolumn);
                }

                while (!parser.EndOfData)
                {
                    try
                    {
                        string[] fieldData = parser.ReadFields();
                        //Making empty value as null
                        for (int i = 0; i < fieldData.Length; i++)
                        {
                            if (fieldData[i] == "")
                            {
                                fieldData[i] = null;
                            }
                        }
                        // A line with fewer fields than columns fills the rest with null; one with
                        // more fields, or one the parser rejects, throws and is dropped by the
                        // empty catch, so such lines vanish without notice.
                        dt.Rows.Add(fieldData);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            criarListaParaEnvioImediatoForm.DataTableDoDataGridView = dt;
        }
    }
}
