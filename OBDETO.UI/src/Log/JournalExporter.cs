using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using S = SpreadsheetGear;

namespace OBDETO.UI.Log
{
    /// <summary>
    /// Writes a journal as the grid shows it (its visible columns, in their order, under their captions,
    /// rows in the table's view order) to a worksheet: either into a sheet of a bigger workbook
    /// (<see cref="JournalExporterEx"/>) or into its own file, whose extension chooses the format.
    /// </summary>
    class JournalExporter
    {
        private readonly DataTable Table;
        private readonly GridView GView;
        private readonly BaseNode Node;
        private S.IWorksheet Sheet;

        /// <summary>Fills a sheet of a workbook the caller saves.</summary>
        public JournalExporter(S.IWorksheet sheet, DataTable table, GridView gview)
        {
            Sheet = sheet;
            Table = table;
            GView = gview;
        }

        /// <summary>Writes its own file at <paramref name="resultPath"/>, the sheet named after the node.</summary>
        public JournalExporter(BaseNode node, string resultPath, DataTable table, GridView gview)
        {
            Node = node;
            ResultPath = resultPath;
            Table = table;
            GView = gview;
        }

        /// <summary>The file written; null when the exporter fills a sheet of another workbook.</summary>
        public string ResultPath { get; private set; }

        /// <summary>Sheet names may be at most 31 characters; longer ones are cut to 28 plus "...".</summary>
        public static string NormalizeSheetName(string name)
        {
            if (name != null && name.Length > 31)
                return name.Substring(0, 28) + "...";
            return name ?? "?";
        }

        /// <summary>The spreadsheet format for a file name's extension; an unknown one gives the older binary format.</summary>
        public static S.FileFormat GetFileFormat(string path)
        {
            switch ((Path.GetExtension(path) ?? "").ToLowerInvariant())
            {
                case ".xlsx": return S.FileFormat.OpenXMLWorkbook;
                case ".csv": return S.FileFormat.CSV;
                case ".txt": return S.FileFormat.Text;
                default: return S.FileFormat.Excel8;
            }
        }

        public void Process(BackgroundWorker worker)
        {
            S.IWorkbook book = null;
            if (Sheet == null)
            {
                book = S.Factory.GetWorkbook();
                Sheet = book.Worksheets[0];
                Sheet.Name = NormalizeSheetName(Node == null ? null : Node.Name);
            }

            var columns = GView.VisibleColumns.Cast<GridColumn>()
                .Where(c => Table.Columns.Contains(c.FieldName))
                .ToArray();

            for (int i = 0; i < columns.Length; i++)
            {
                var cell = Sheet.Cells[0, i];
                cell.Formula = columns[i].GetCaption();
                cell.Font.Bold = true;
                cell.Interior.Color = System.Drawing.Color.LightGray;
                cell.HorizontalAlignment = S.HAlign.Center;
            }

            int rowIdx = 1, count = Table.DefaultView.Count, curPercent = 0;
            foreach (DataRowView rv in Table.DefaultView)
            {
                for (int i = 0; i < columns.Length; i++)
                    SetCellValue(Sheet.Cells[rowIdx, i], rv.Row[columns[i].FieldName]);
                rowIdx++;

                if (worker != null && worker.WorkerReportsProgress)
                {
                    int newPercent = (rowIdx - 1) * 100 / count;
                    if (newPercent - curPercent > 10)
                    {
                        curPercent = newPercent;
                        worker.ReportProgress(newPercent);
                    }
                }
            }

            Sheet.Cells[1, 0].Select();
            Sheet.WindowInfo.FreezePanes = true;
            Sheet.UsedRange.Columns.AutoFit();

            if (book != null)
                book.SaveAs(ResultPath, GetFileFormat(ResultPath));
        }

        private static void SetCellValue(S.IRange cell, object val)
        {
            if (val == null || val == DBNull.Value)
                return;
            if (val is string || val is Enum || val is TimeSpan)
            {
                cell.NumberFormat = "@";
                cell.Formula = val.ToString();
            }
            else if (val is bool)
            {
                if ((bool)val)
                    cell.Value = 1;
                cell.HorizontalAlignment = S.HAlign.Center;
            }
            else if (val is uint)
                cell.Value = Convert.ToInt64((uint)val);
            else
                cell.Value = val;
        }
    }
}
