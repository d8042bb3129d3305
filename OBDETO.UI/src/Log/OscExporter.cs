/*
 * Exports one oscillogram event in one of two ways, chosen by the target path's extension. For
 * ".cfg" it calls the oscillogram's own ToComtrade. For any other extension it writes a
 * single-sheet SpreadsheetGear workbook, with the file format picked from the extension. In the
 * spreadsheet path, Do creates the workbook and names the sheet after the recloser, and ToExcel
 * then writes a header row through CreateColumns. CreateColumns fills ColName_x_Idx, and
 * CreateRows and DataRowToExcel then write values only into columns found in that map. Rows come
 * from the table's DefaultView, so its current sort and filter decide what is written. Sheet is
 * assigned only in Do, so every Excel helper depends on Do having run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using S = SpreadsheetGear;
using Data = OBDETO.Data;
using OBDETO.Data.Nodes;
using CYDENOR.Common;

namespace OBDETO.UI.Log
{
    class OscExporter
    {
        private readonly Data.IOscillogram Osc;
        private readonly String EventName;
        private readonly DataTable Table;
        private readonly RecloserNode Recloser;
        private readonly String ResultPath;
        private readonly string[] VisibleColumns;
        private readonly MellaVan.Data.Metabase Meta;
        private readonly eLangs Lang;
        private readonly Boolean DevMode;
        private readonly eBuildTypes BuildType;
        private S.IWorksheet Sheet;

        private Int32 idx_LastHeaderRow;
        private Int32 idx_LastCol;
        private String TimeColFormatString;
        /// <summary>
        /// Maps a table column name to its sheet column index. CreateColumns adds names in header
        /// order, so the indexes run 0, 1, 2 and so on. A column missing from this map is never
        /// written by DataRowToExcel.
        /// </summary>
        private readonly Dictionary<String, int> ColName_x_Idx = new Dictionary<string, int>();

        private Int32 idx_TimeCol = -1;

        public OscExporter(Data.IOscillogram osc, string eventName, DataTable table, RecloserNode recloser, string resultPath, string[] visibleColumns, MellaVan.Data.Metabase meta, eLangs lang, Boolean devMode, eBuildTypes buildType)
        {
            this.Osc = osc;
            this.EventName = eventName;
            this.Table = table;
            this.Recloser = recloser;
            this.ResultPath = resultPath;
            this.VisibleColumns = visibleColumns;
            this.Meta = meta;
            this.Lang = lang;
            this.DevMode = devMode;
            this.BuildType = buildType;
        }

        /// <summary>
        /// Writes one value with formatting that depends on its type. Strings, enums and TimeSpans
        /// are stored as text under number format "@". True becomes 1, while false leaves the cell
        /// empty, and both are centered. UInt32 is widened to Int64 before it is assigned. Any
        /// other value, DBNull included, is handed to Value unchanged.
        /// </summary>
        private static void SetCellValue(S.IRange cell, Object val)
        {
            if (val is String)
            {
                cell.NumberFormat = "@"; //!!!text format
                String s = (String)val;
                if (s.Contains('\n'))
                {
                    // A string with six or more lines, for example five '\n' characters giving six
                    // parts, gets a 50-point top-aligned row. Fewer lines keep the default height.
                    int n = s.Split('\n').Length;
                    if (n > 5)
                    {
                        cell.RowHeight = 50d;
                        cell.VerticalAlignment = S.VAlign.Top;
                    }
                }
                cell.Formula = s; //даже если это число, интересует именно его строковое представление
            }
            else
            if (val is Enum)
            {
                cell.NumberFormat = "@"; //!!!text format
                cell.Formula = val.ToString();
            }
            else
            if (val is Boolean)
            {
                if ((Boolean)val)
                    cell.Value = 1;
                cell.HorizontalAlignment = S.HAlign.Center;
            }
            else
            if (val is DateTime)
                cell.Value = (DateTime)val;
            else
            if (val is TimeSpan)
            {
                cell.NumberFormat = "@"; //!!!text format
                cell.Formula = val.ToString();
            }
            else if (val is UInt32)
                cell.Value = Convert.ToInt64((UInt32)val);
            else
                cell.Value = val;
        }

        /// <summary>
        /// Writes the header row at rowIdx, using each column's Caption as the text. It takes every
        /// visible table column, or all of them when VisibleColumns is null. The listed system
        /// columns are skipped. Example: for columns Id, Time, Value with VisibleColumns null, Id
        /// is dropped, Time gets index 0 and Value gets index 1.
        /// </summary>
        private void CreateColumns(ref Int32 rowIdx)
        {
            foreach (DataColumn c in Table.Columns)
                if (VisibleColumns == null || VisibleColumns.Contains(c.ColumnName))
                    if (!Helper.In<String>(c.ColumnName, "Gn", "Id", "HasError", "Priority", "DateTime", "RowId", "OscId"))
                    {
                        Int32 colIdx = ColName_x_Idx.Count;
                        ColName_x_Idx.Add(c.ColumnName, colIdx);
                        S.IRange cell = Sheet.Cells[rowIdx, colIdx];
                        cell.Formula = c.Caption;
                        cell.Font.Bold = true;
                        cell.Interior.Color = System.Drawing.Color.LightGray;
                        cell.HorizontalAlignment = S.HAlign.Center;
                        cell.Borders.LineStyle = S.LineStyle.Double;
                    }

            // If no column passes the filters, the map is empty and Max throws
            // InvalidOperationException.
            idx_LastCol = ColName_x_Idx.Values.Max();
            idx_LastHeaderRow = rowIdx;
            // Moves rowIdx past the header so that CreateRows starts writing on the next row.
            rowIdx++;
        }

        /// <summary>
        /// Iterates the row's table columns rather than the map, so hidden and system columns are
        /// ignored through the failed lookup. The indent applies only to sheet column 0. CreateRows
        /// always passes 0.
        /// </summary>
        private void DataRowToExcel(DataRow dr, Int32 indent, Int32 rowIdx)
        {
            foreach (DataColumn c in dr.Table.Columns)
            {
                String colName = c.ColumnName;
                Int32 colIdx = -1;
                if (ColName_x_Idx.TryGetValue(colName, out colIdx))
                {
                    S.IRange cell = Sheet.Cells[rowIdx, colIdx];
                    OscExporter.SetCellValue(cell, dr[c]);
                    if (colIdx == 0)
                        cell.IndentLevel = indent;
                }
            }
        }

        /// <summary>
        /// Writes one sheet row per DefaultView row and reports progress when a worker is given. A
        /// report fires only when the percentage has grown by more than 10 since the last report.
        /// Example: with 1000 rows, the first report is 11 at row 110, the next is 22 at row 220.
        /// An empty view never enters the loop, so the division by SourceRowCount cannot be reached
        /// with zero.
        /// </summary>
        private void CreateRows(ref Int32 rowIdx, System.ComponentModel.BackgroundWorker worker)
        {

            int rowCnt = 0;
            int percent = 10;
            int curPercent = 0;
            int SourceRowCount = Table.DefaultView.Count;
            foreach (DataRowView rv in this.Table.DefaultView)
            {
                if (worker != null)
                {
                    int newPercent = rowCnt * 100 / SourceRowCount;
                    if ((newPercent - curPercent) > percent)
                    {
                        curPercent = newPercent;
                        worker.ReportProgress(newPercent);
                    }
                }

                DataRow r = rv.Row;
                DataRowToExcel(r, 0, rowIdx);
                rowIdx++;
                rowCnt++;
            }
        }

        /// <summary>
        /// Keeps the name within Excel's 31-character sheet-name limit. A longer name becomes its
        /// first 28 characters plus "...", which is exactly 31. A null name becomes "?".
        /// </summary>
        private static String NormalizeSheetName(String name)
        {
            if (name != null && name.Length > 31)
                return name.Substring(0, 28) + "...";
            else
                return name ?? "?";
        }

        private void ToExcelOld(DataTable dt, S.FileFormat format)
        {
            S.IRange cells = Sheet.Cells["A1"];
            S.Data.SetDataFlags flags = 0;
            if (format == S.FileFormat.Excel8)
                flags |= S.Data.SetDataFlags.SkipLargeCells;
            cells.CopyFromDataTable(this.Table, flags);

            for (int i = 0; i < Table.Columns.Count; i++)
            {
                DataColumn column = Table.Columns[i];
                cells[0, i].Value = column.Caption;
            }

            cells[0, 0].Select();
            Sheet.WindowInfo.FreezePanes = true;
            Sheet.UsedRange.Columns.Font.Size = 8;
            Sheet.UsedRange.Columns.AutoFit();
        }

        /// <summary>
        /// Sets the outline summary rows to appear above their detail rows and clears any existing
        /// outline before the header and rows are written. After the data is written, it applies
        /// the outline level display, the frozen panes and the column formatting.
        /// </summary>
        private void ToExcel(System.ComponentModel.BackgroundWorker worker)
        {
            Sheet.Outline.SummaryRow = S.SummaryRow.Above;
            Sheet.Cells.ClearOutline();
            Int32 rowIdx = 0;
            CreateColumns(ref rowIdx);
            CreateRows(ref rowIdx, worker);
            Sheet.Outline.ShowLevels(1, 0);

            if (idx_LastHeaderRow == 0)
                Sheet.Cells[0, 0].Select();
            else
                Sheet.Cells[idx_LastHeaderRow + 1, 0].Select();
            Sheet.WindowInfo.FreezePanes = true;
            Sheet.UsedRange.Columns.Font.Size = 8;
            // AutoFit runs last so that column widths reflect both the 8-point font and the values
            // just written.
            Sheet.UsedRange.Columns.AutoFit();
        }

        /// <summary>
        /// Expects a lowercased extension that includes the dot, as Do supplies. Any unknown
        /// extension falls back to Excel8, even though the file is still saved under its given
        /// name.
        /// </summary>
        static S.FileFormat GetFormat(String ext)
        {
            switch (ext)
            {
                case ".xlsx": return S.FileFormat.OpenXMLWorkbook;
                case ".xls": return S.FileFormat.Excel8;
                case ".csv": return S.FileFormat.CSV;
                case ".txt": return S.FileFormat.Text;
                default: return S.FileFormat.Excel8;
            }
        }

        public void Do(System.ComponentModel.BackgroundWorker worker)
        {
            // Path.GetExtension keeps the leading dot. Lowercasing lets ".XLSX" match, and a path
            // without an extension yields an empty string, which falls to Excel8.
            string Ext = Path.GetExtension(this.ResultPath).ToLower();
            if (Ext == ".cfg")
            {
                if (this.Osc == null)
                    throw new ArgumentNullException("Osc in exporter is null");
                this.Osc.ToComtrade(this.ResultPath, this.EventName, Recloser, Meta, Lang);
            }
            else
            {
                var w = S.Factory.GetWorkbook();
                // Takes the default worksheet by its name "Sheet1" and renames it after the
                // recloser.
                this.Sheet = w.Worksheets["Sheet1"];
                this.Sheet.Name = OscExporter.NormalizeSheetName(this.Recloser.Name);
                S.FileFormat format = GetFormat(Ext);
                this.ToExcel(worker);
                this.Sheet.Workbook.SaveAs(this.ResultPath, format);
            }
        }
    }
}
