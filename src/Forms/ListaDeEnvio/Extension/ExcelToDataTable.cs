/*
 * Loads the first worksheet of an Excel workbook into DataTableDoDataGridView, with one method for
 * .xls through Jet 4.0 and one for .xlsx through ACE 12.0; apart from the provider and version
 * strings they are the same. Each reads the sheet into a temporary table and copies every value as
 * a string into the form's table. That table must be empty beforehand because columns are added to
 * it, not replaced.
 */
using System.Data;
using System.Data.OleDb;

namespace BootWhats.Forms.ListaDeEnvio.Extension
{
    public static class ExcelToDataTable
    {
        public static void InjetaXlsToDataTable(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            string strConnection;
            char quote = '"';

            // HDR=YES takes the first sheet row as column names, and IMEX=1 makes the provider
            // read mixed-type columns as text.
            strConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + criarListaParaEnvioImediatoForm.PathName + ";Extended Properties=" + quote + "Excel 8.0;HDR=YES;IMEX=1" + quote;

            var connection = new OleDbConnection
            {
                ConnectionString = strConnection,
            };
            connection.Open();
            // The fourth restriction is the table type, so only entries of type TABLE are listed.
            var restrictions = new object[] { null, null, null, "TABLE" };
            var sheetsName = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, restrictions);

            if (sheetsName.Rows.Count > 0)
            {
                // Only the first entry the provider lists is read; any further sheets are not
                // loaded.
                var firstSheetName = sheetsName.Rows[0]["TABLE_NAME"].ToString();
                //use the schema name to select everything from the table
                var cmd = new OleDbCommand("SELECT * FROM [" + firstSheetName + "]", connection);
                //create a data adapter to suck the command's results into
                var da = new OleDbDataAdapter(cmd);
                var dtExcel = new DataTable();

                da.Fill(dtExcel);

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

                connection.Close();
            }
        }
        public static void InjetaXlsxToDataTable(this CriarListaParaEnvioImediatoForm criarListaParaEnvioImediatoForm)
        {
            string strConnection;
            char quote = '"';

            // Same steps as InjetaXlsToDataTable, but using the ACE 12.0 provider and Excel 12.0
            // properties for the .xlsx format.
            strConnection = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + criarListaParaEnvioImediatoForm.PathName + ";Extended Properties=" + quote + "Excel 12.0;HDR=YES;IMEX=1" + quote;

            var connection = new OleDbConnection
            {
                ConnectionString = strConnection,
            };
            connection.Open();
            var restrictions = new object[] { null, null, null, "TABLE" };
            var sheetsName = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, restrictions);

            if (sheetsName.Rows.Count > 0)
            {
                // The first listed entry names the table for the SELECT, exactly as in the .xls
                // method.
                var firstSheetName = sheetsName.Rows[0]["TABLE_NAME"].ToString();
                //use the schema name to select everything from the table
                var cmd = new OleDbCommand("SELECT * FROM [" + firstSheetName + "]", connection);
                //create a data adapter to suck the command's results into
                var da = new OleDbDataAdapter(cmd);
                var dtExcel = new DataTable();

                da.Fill(dtExcel);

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

                connection.Close();
            }
        }
    }
}
