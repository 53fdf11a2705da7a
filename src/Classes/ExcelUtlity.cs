/*
 * Writes a DataTable to an .xlsx file with the Open XML SDK (NuGet DocumentFormat.OpenXml): one
 * sheet, a header row of column names, then every value as text.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Data;

namespace BootWhats.Classes
{
    public class ExcelUtlity
    {
        /// <summary>
        /// Replaces saveAsLocation; nome becomes the document's title and nomeDaPlanilha the
        /// sheet's name.
        /// </summary>
        public void WriteDataTableToExcel(DataTable dataTable, string nome, string saveAsLocation, string nomeDaPlanilha)
        {
            using (var documento = SpreadsheetDocument.Create(saveAsLocation, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                documento.PackageProperties.Title = nome;
                var workbookPart = documento.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                var sheetData = new SheetData();
                worksheetPart.Worksheet = new Worksheet(sheetData);
                workbookPart.Workbook.AppendChild(new Sheets()).Append(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = nomeDaPlanilha });

                var cabecalho = new Row();
                foreach (DataColumn coluna in dataTable.Columns)
                    cabecalho.Append(Celula(coluna.ColumnName));
                sheetData.Append(cabecalho);

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    var linha = new Row();
                    foreach (var valor in dataRow.ItemArray)
                        linha.Append(Celula(valor.ToString()));
                    sheetData.Append(linha);
                }
            }
        }

        private static Cell Celula(string texto)
        {
            return new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(texto)) };
        }
    }
}
