// Stand-in for SpreadsheetGear's file input/output: writes the in-memory sheets with NPOI
// (HSSF for Excel8 .xls, XSSF for OpenXMLWorkbook .xlsx) or as CSV/tab text, and reads .xls/.xlsx back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NP = NPOI.SS.UserModel;

namespace SpreadsheetGear
{
    internal static class Writer
    {
        public static void Write(Workbook book, string path, FileFormat format)
        {
            if (format == FileFormat.CSV || format == FileFormat.Text || format == FileFormat.UnicodeText) { WriteText(book, path, format); return; }
            NP.IWorkbook wb = format == FileFormat.Excel8 ? (NP.IWorkbook)new NPOI.HSSF.UserModel.HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
            var styles = new Dictionary<string, ICellStyle>();
            var fonts = new Dictionary<string, NP.IFont>();
            var dataFormat = wb.CreateDataFormat();
            foreach (var sheet in book.Sheets)
            {
                var ns = wb.CreateSheet(SafeName(sheet.Name, wb));
                ns.RowSumsBelow = sheet.SummaryRow == SummaryRow.Below;
                foreach (var kv in sheet.ColWidths) ns.SetColumnWidth(kv.Key, (int)Math.Min(255 * 256, Math.Max(0, kv.Value * 256)));
                foreach (var kv in sheet.Data.OrderBy(k => k.Key))
                {
                    int r = (int)(kv.Key >> 20), c = (int)(kv.Key & 0xFFFFF);
                    if (r > 65535 && format == FileFormat.Excel8) continue;
                    var row = ns.GetRow(r) ?? ns.CreateRow(r);
                    var cell = row.CreateCell(c);
                    var d = kv.Value;
                    if (d.Formula != null) { try { cell.SetCellFormula(d.Formula.Substring(1)); } catch (Exception) { cell.SetCellValue(d.Formula); } }
                    else if (d.Value is double n) cell.SetCellValue(n);
                    else if (d.Value is bool b) cell.SetCellValue(b);
                    else if (d.Value is DateTime dt) cell.SetCellValue(dt);
                    else if (d.Value != null) cell.SetCellValue(Convert.ToString(d.Value, CultureInfo.CurrentCulture));
                    var st = d.Style;
                    if (d.Value is DateTime && (st.NumberFormat == null || st.NumberFormat == "General")) { st = (CellStyleData)st.Clone(); st.NumberFormat = "dd.mm.yyyy hh:mm:ss"; }
                    cell.CellStyle = StyleOf(wb, st, styles, fonts, dataFormat);
                }
                foreach (var kv in sheet.RowHeights) { if (kv.Key > 65535 && format == FileFormat.Excel8) continue; var row = ns.GetRow(kv.Key) ?? ns.CreateRow(kv.Key); row.HeightInPoints = (float)kv.Value; }
                foreach (var m in sheet.Merges) { try { ns.AddMergedRegion(new CellRangeAddress(m.Top, m.Bottom - 1, m.Left, m.Right - 1)); } catch (Exception) { } }
                // row outline: group runs of rows with the same or deeper level
                foreach (var run in Runs(sheet.RowLevels)) { try { ns.GroupRow(run.Item1, run.Item2); } catch (Exception) { } }
                foreach (var r in sheet.CollapsedRows) { try { ns.SetRowGroupCollapsed(sheet.SummaryRow == SummaryRow.Above ? r + 1 : r - 1, true); } catch (Exception) { } }
                foreach (var r in sheet.HiddenRows) { var row = ns.GetRow(r) ?? ns.CreateRow(r); row.ZeroHeight = true; }
                if (sheet.FreezePanes) ns.CreateFreezePane(sheet.ActiveCol, sheet.ActiveRow);
                foreach (var c in sheet.AutoFitColumns) { try { ns.AutoSizeColumn(c); } catch (Exception) { } }
                if (sheet.Pictures.Count > 0)
                {
                    var drawing = ns.CreateDrawingPatriarch();
                    foreach (var p in sheet.Pictures)
                    {
                        int idx = wb.AddPicture(p.Data, PictureType.PNG);
                        int c1 = (int)sheet.PointsToColumn(p.Left), r1 = (int)sheet.PointsToRow(p.Top);
                        int c2 = (int)sheet.PointsToColumn(p.Left + p.Width), r2 = (int)sheet.PointsToRow(p.Top + p.Height);
                        var anchor = drawing.CreateAnchor(0, 0, 0, 0, c1, r1, Math.Max(c1 + 1, c2), Math.Max(r1 + 1, r2));
                        drawing.CreatePicture(anchor, idx);
                    }
                }
            }
            if (book.Sheets.Count > 0) { int a = Math.Min(book.ActiveIndex, book.Sheets.Count - 1); wb.SetActiveSheet(a); wb.SetSelectedTab(a); }
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write)) wb.Write(fs);
        }

        private static IEnumerable<Tuple<int, int>> Runs(Dictionary<int, int> levels)
        {
            var rows = levels.Where(k => k.Value > 0).Select(k => k.Key).OrderBy(x => x).ToList();
            int i = 0;
            while (i < rows.Count)
            {
                int start = rows[i], end = start;
                while (i + 1 < rows.Count && rows[i + 1] == end + 1) { i++; end = rows[i]; }
                yield return Tuple.Create(start, end);
                i++;
            }
        }

        private static string SafeName(string name, NP.IWorkbook wb)
        {
            var s = WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(name) ? "Sheet" : name);
            var n = s; int k = 2;
            while (wb.GetSheet(n) != null) n = s.Substring(0, Math.Min(s.Length, 28)) + "(" + k++ + ")";
            return n;
        }

        private static short ColorIndex(Color c)
        {
            if (c.IsEmpty) return IndexedColors.Automatic.Index;
            short best = IndexedColors.Black.Index; int bestD = int.MaxValue;
            foreach (var kv in HSSFColor.GetIndexHash())
            {
                var t = kv.Value.GetTriplet();
                int d = (t[0] - c.R) * (t[0] - c.R) + (t[1] - c.G) * (t[1] - c.G) + (t[2] - c.B) * (t[2] - c.B);
                if (d < bestD && kv.Key < 64) { bestD = d; best = (short)kv.Key; }
            }
            return best;
        }

        private static NP.BorderStyle BorderOf(BorderData b)
        {
            switch (b.Style)
            {
                case LineStyle.None: return NP.BorderStyle.None;
                case LineStyle.Double: return NP.BorderStyle.Double;
                case LineStyle.Dot: return NP.BorderStyle.Dotted;
                case LineStyle.Dash: return b.Weight >= BorderWeight.Medium ? NP.BorderStyle.MediumDashed : NP.BorderStyle.Dashed;
                case LineStyle.DashDot: return b.Weight >= BorderWeight.Medium ? NP.BorderStyle.MediumDashDot : NP.BorderStyle.DashDot;
                case LineStyle.DashDotDot: return b.Weight >= BorderWeight.Medium ? NP.BorderStyle.MediumDashDotDot : NP.BorderStyle.DashDotDot;
                default: return b.Weight == BorderWeight.Hairline ? NP.BorderStyle.Hair : b.Weight == BorderWeight.Medium ? NP.BorderStyle.Medium : b.Weight == BorderWeight.Thick ? NP.BorderStyle.Thick : NP.BorderStyle.Thin;
            }
        }

        /// <summary>One NPOI style per distinct look (a workbook holds a limited number of styles).</summary>
        private static ICellStyle StyleOf(NP.IWorkbook wb, CellStyleData s, Dictionary<string, ICellStyle> cache, Dictionary<string, NP.IFont> fonts, IDataFormat df)
        {
            var key = s.Key();
            ICellStyle st;
            if (cache.TryGetValue(key, out st)) return st;
            st = wb.CreateCellStyle();
            var fk = string.Join("|", s.Bold, s.Italic, s.Strike, s.FontSize, s.FontName, s.FontColor.ToArgb(), s.Underline);
            NP.IFont f;
            if (!fonts.TryGetValue(fk, out f))
            {
                f = wb.CreateFont();
                f.IsBold = s.Bold; f.IsItalic = s.Italic; f.IsStrikeout = s.Strike;
                if (s.FontSize > 0) f.FontHeightInPoints = s.FontSize;
                if (!string.IsNullOrEmpty(s.FontName)) f.FontName = s.FontName;
                if (!s.FontColor.IsEmpty) f.Color = ColorIndex(s.FontColor);
                if (s.Underline == UnderlineStyle.Single) f.Underline = FontUnderlineType.Single; else if (s.Underline == UnderlineStyle.Double) f.Underline = FontUnderlineType.Double;
                fonts[fk] = f;
            }
            st.SetFont(f);
            if (!s.Fill.IsEmpty && s.Fill.A > 0) { st.FillForegroundColor = ColorIndex(s.Fill); st.FillPattern = FillPattern.SolidForeground; }
            switch (s.HAlign)
            {
                case HAlign.Left: st.Alignment = NP.HorizontalAlignment.Left; break;
                case HAlign.Center: st.Alignment = NP.HorizontalAlignment.Center; break;
                case HAlign.Right: st.Alignment = NP.HorizontalAlignment.Right; break;
                case HAlign.Justify: st.Alignment = NP.HorizontalAlignment.Justify; break;
                case HAlign.Fill: st.Alignment = NP.HorizontalAlignment.Fill; break;
                case HAlign.CenterAcrossSelection: st.Alignment = NP.HorizontalAlignment.CenterSelection; break;
            }
            st.VerticalAlignment = s.VAlign == VAlign.Top ? NP.VerticalAlignment.Top : s.VAlign == VAlign.Center ? NP.VerticalAlignment.Center : NP.VerticalAlignment.Bottom;
            st.WrapText = s.Wrap;
            if (s.Indent > 0) st.Indention = (short)Math.Min(15, s.Indent);
            if (s.Orientation != 0) st.Rotation = (short)Math.Max(-90, Math.Min(90, s.Orientation));
            if (!string.IsNullOrEmpty(s.NumberFormat) && s.NumberFormat != "General") st.DataFormat = df.GetFormat(s.NumberFormat);
            st.BorderLeft = BorderOf(s.Edges[0]); st.BorderTop = BorderOf(s.Edges[1]); st.BorderBottom = BorderOf(s.Edges[2]); st.BorderRight = BorderOf(s.Edges[3]);
            if (!s.Edges[0].Color.IsEmpty) st.LeftBorderColor = ColorIndex(s.Edges[0].Color);
            if (!s.Edges[1].Color.IsEmpty) st.TopBorderColor = ColorIndex(s.Edges[1].Color);
            if (!s.Edges[2].Color.IsEmpty) st.BottomBorderColor = ColorIndex(s.Edges[2].Color);
            if (!s.Edges[3].Color.IsEmpty) st.RightBorderColor = ColorIndex(s.Edges[3].Color);
            cache[key] = st;
            return st;
        }

        private static void WriteText(Workbook book, string path, FileFormat format)
        {
            var sheet = (Worksheet)book.ActiveWorksheet;
            char sep = format == FileFormat.CSV ? ',' : '\t';
            var sb = new StringBuilder();
            if (sheet != null)
            {
                int mr = sheet.MaxRow, mc = sheet.MaxCol;
                for (int r = 0; r <= mr; r++)
                {
                    for (int c = 0; c <= mc; c++)
                    {
                        if (c > 0) sb.Append(sep);
                        var d = sheet.Get(r, c, false);
                        string t = d == null ? "" : d.Formula ?? (d.Value is double n ? n.ToString(CultureInfo.InvariantCulture) : d.Value is DateTime dt ? dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(d.Value, CultureInfo.CurrentCulture));
                        if (t.IndexOf(sep) >= 0 || t.IndexOf('"') >= 0 || t.IndexOf('\n') >= 0) t = "\"" + t.Replace("\"", "\"\"") + "\"";
                        sb.Append(t);
                    }
                    sb.Append("\r\n");
                }
            }
            File.WriteAllText(path, sb.ToString(), format == FileFormat.UnicodeText ? Encoding.Unicode : new UTF8Encoding(true));
        }
    }

    internal static class Reader
    {
        /// <summary>Reads the values of every sheet of an .xls/.xlsx file.</summary>
        public static IWorkbook Read(string path)
        {
            var book = new Workbook();
            book.SetFullName(path);
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var wb = WorkbookFactory.Create(fs);
                for (int i = 0; i < wb.NumberOfSheets; i++)
                {
                    var ns = wb.GetSheetAt(i);
                    var sheet = (Worksheet)book.Add();
                    sheet.Name = ns.SheetName;
                    for (int r = ns.FirstRowNum; r <= ns.LastRowNum; r++)
                    {
                        var row = ns.GetRow(r);
                        if (row == null) continue;
                        foreach (var cell in row.Cells)
                        {
                            var d = sheet.Get(r, cell.ColumnIndex, true);
                            var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                            if (cell.CellType == CellType.Formula) d.Formula = "=" + cell.CellFormula;
                            switch (type)
                            {
                                case CellType.Numeric: d.Value = DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue; break;
                                case CellType.String: d.Value = cell.StringCellValue; break;
                                case CellType.Boolean: d.Value = cell.BooleanCellValue; break;
                            }
                            if (cell.CellStyle != null) d.Style.NumberFormat = cell.CellStyle.GetDataFormatString() ?? "General";
                        }
                    }
                }
                book.ActiveIndex = wb.ActiveSheetIndex;
            }
            return book;
        }
    }
}
