// Stand-in for SpreadsheetGear: workbook, worksheets, ranges and their formatting as 022 OBDETO.UI
// calls them. Cells live in memory; Workbook.SaveAs hands the sheets to NPOI (Writer.cs), and
// Factory.GetWorkbook(path) reads a file back through NPOI. Own code written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace SpreadsheetGear
{
    public enum FileFormat { Excel8, OpenXMLWorkbook, CSV, Text, UnicodeText }
    public enum HAlign { General, Left, Center, Right, Fill, Justify, CenterAcrossSelection, Distributed }
    public enum VAlign { Top, Center, Bottom, Justify, Distributed }
    public enum LineStyle { None, Continuous, Dash, DashDot, DashDotDot, Dot, Double, SlantDashDot }
    public enum BorderWeight { Hairline, Thin, Medium, Thick }
    public enum BordersIndex { EdgeLeft, EdgeTop, EdgeBottom, EdgeRight, InsideVertical, InsideHorizontal, DiagonalDown, DiagonalUp }
    public enum UnderlineStyle { None, Single, Double, SingleAccounting, DoubleAccounting }
    public enum SummaryRow { Above, Below }
    public enum SummaryColumn { Left, Right }

    /// <summary>Makes workbooks.</summary>
    public static class Factory
    {
        public static IWorkbook GetWorkbook() { var wb = new Workbook(); wb.Worksheets.Add(); return wb; }
        public static IWorkbook GetWorkbook(CultureInfo culture) { return GetWorkbook(); }
        /// <summary>Reads an .xls/.xlsx file (or CSV) into a workbook.</summary>
        public static IWorkbook GetWorkbook(string fileName) { return Reader.Read(fileName); }
        public static IWorkbook GetWorkbook(string fileName, CultureInfo culture) { return GetWorkbook(fileName); }
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        ISheets Sheets { get; }
        IWorksheet ActiveWorksheet { get; }
        string Name { get; }
        string FullName { get; }
        void SaveAs(string fileName, FileFormat fileFormat);
        void Save();
        void Close();
    }
    public interface IWorksheets : IEnumerable
    {
        int Count { get; }
        IWorksheet this[int index] { get; }
        IWorksheet this[string name] { get; }
        IWorksheet Add();
    }
    public interface ISheets : IEnumerable
    {
        int Count { get; }
        ISheet this[int index] { get; }
    }
    public interface ISheet
    {
        string Name { get; set; }
        int Index { get; }
        void Select();
        IWorkbook Workbook { get; }
    }
    public interface IWorksheet : ISheet
    {
        IRange Cells { get; }
        IRange UsedRange { get; }
        IRange this[string address] { get; }
        IWorksheetWindowInfo WindowInfo { get; }
        SpreadsheetGear.Shapes.IShapes Shapes { get; }
        IOutline Outline { get; }
        bool Visible { get; set; }
    }
    public interface IWorksheetWindowInfo
    {
        bool FreezePanes { get; set; }
        int ScrollRow { get; set; }
        int ScrollColumn { get; set; }
        int SplitRows { get; set; }
        int SplitColumns { get; set; }
        double Zoom { get; set; }
        double ColumnToPoints(double column);
        double RowToPoints(double row);
        double PointsToColumn(double points);
        double PointsToRow(double points);
    }
    public interface IOutline
    {
        SummaryRow SummaryRow { get; set; }
        SummaryColumn SummaryColumn { get; set; }
        void ShowLevels(int rowLevels, int columnLevels);
    }
    public interface IFont
    {
        bool Bold { get; set; }
        bool Italic { get; set; }
        double Size { get; set; }
        Color Color { get; set; }
        string Name { get; set; }
        UnderlineStyle Underline { get; set; }
        bool Strikethrough { get; set; }
    }
    public interface IInterior
    {
        Color Color { get; set; }
    }
    public interface IBorder
    {
        LineStyle LineStyle { get; set; }
        BorderWeight Weight { get; set; }
        Color Color { get; set; }
    }
    public interface IBorders : IBorder
    {
        IBorder this[BordersIndex index] { get; }
    }
    public interface IRange : IEnumerable
    {
        IRange this[int row, int column] { get; }
        IRange this[int row1, int column1, int row2, int column2] { get; }
        IRange this[string address] { get; }
        IRange Cells { get; }
        IRange Rows { get; }
        IRange Columns { get; }
        IRange EntireRow { get; }
        IRange EntireColumn { get; }
        IWorksheet Worksheet { get; }
        int Row { get; }
        int Column { get; }
        int RowCount { get; }
        int ColumnCount { get; }
        string Address { get; }
        object Value { get; set; }
        string Formula { get; set; }
        string Text { get; }
        string NumberFormat { get; set; }
        IFont Font { get; }
        IInterior Interior { get; }
        IBorders Borders { get; }
        HAlign HorizontalAlignment { get; set; }
        VAlign VerticalAlignment { get; set; }
        bool WrapText { get; set; }
        int Orientation { get; set; }
        int IndentLevel { get; set; }
        double ColumnWidth { get; set; }
        double RowHeight { get; set; }
        bool ShowDetail { get; set; }
        bool Hidden { get; set; }
        bool MergeCells { get; set; }
        void Merge();
        void UnMerge();
        void Select();
        void Activate();
        void Group();
        void Ungroup();
        void ClearOutline();
        void AutoFit();
        void Clear();
        void ClearContents();
        void CopyFromDataTable(DataTable dataTable, SpreadsheetGear.Data.SetDataFlags flags);
    }

    // ---------------------------------------------------------------- implementation

    /// <summary>Formatting of one cell.</summary>
    internal sealed class CellStyleData : ICloneable
    {
        public bool Bold, Italic, Strike;
        public double FontSize;
        public string FontName;
        public Color FontColor = Color.Empty, Fill = Color.Empty;
        public UnderlineStyle Underline;
        public HAlign HAlign;
        public VAlign VAlign = VAlign.Bottom;
        public bool Wrap;
        public int Orientation;
        public int Indent;
        public string NumberFormat = "General";
        public readonly BorderData[] Edges = { new BorderData(), new BorderData(), new BorderData(), new BorderData() }; // left, top, bottom, right
        public object Clone()
        {
            var c = (CellStyleData)MemberwiseClone();
            var e = new BorderData[4];
            for (int i = 0; i < 4; i++) e[i] = new BorderData { Style = Edges[i].Style, Weight = Edges[i].Weight, Color = Edges[i].Color };
            typeof(CellStyleData).GetField("Edges").SetValue(c, e);
            return c;
        }
        public string Key()
        {
            return string.Join("|", Bold, Italic, Strike, FontSize, FontName, FontColor.ToArgb(), Fill.ToArgb(), Underline, HAlign, VAlign, Wrap, Orientation, Indent, NumberFormat,
                string.Join(",", Edges.Select(x => x.Style + ":" + x.Weight + ":" + x.Color.ToArgb())));
        }
    }
    internal sealed class BorderData { public LineStyle Style; public BorderWeight Weight = BorderWeight.Thin; public Color Color = Color.Empty; }

    internal sealed class CellData
    {
        public object Value;
        public string Formula;
        public CellStyleData Style = new CellStyleData();
    }

    internal sealed class Workbook : IWorkbook, IWorksheets, ISheets
    {
        internal readonly List<Worksheet> Sheets = new List<Worksheet>();
        internal int ActiveIndex;
        public IWorksheets Worksheets { get { return this; } }
        ISheets IWorkbook.Sheets { get { return this; } }
        public IWorksheet ActiveWorksheet { get { return Sheets.Count > 0 ? Sheets[Math.Min(ActiveIndex, Sheets.Count - 1)] : null; } }
        public string Name { get { return string.IsNullOrEmpty(FullName) ? "Book1" : System.IO.Path.GetFileName(FullName); } }
        public string FullName { get; private set; }
        private FileFormat fFormat = FileFormat.OpenXMLWorkbook;
        public void SaveAs(string fileName, FileFormat fileFormat) { Writer.Write(this, fileName, fileFormat); FullName = fileName; fFormat = fileFormat; }
        public void Save() { if (string.IsNullOrEmpty(FullName)) throw new InvalidOperationException("The workbook has no file name; use SaveAs."); SaveAs(FullName, fFormat); }
        public void Close() { }
        internal void SetFullName(string name) { FullName = name; }
        int IWorksheets.Count { get { return Sheets.Count; } }
        int ISheets.Count { get { return Sheets.Count; } }
        IWorksheet IWorksheets.this[int index] { get { return Sheets[index]; } }
        IWorksheet IWorksheets.this[string name] { get { return Sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); } }
        ISheet ISheets.this[int index] { get { return Sheets[index]; } }
        public IWorksheet Add() { var s = new Worksheet(this, "Sheet" + (Sheets.Count + 1)); Sheets.Add(s); return s; }
        IEnumerator IEnumerable.GetEnumerator() { return Sheets.GetEnumerator(); }
    }

    internal sealed class Worksheet : IWorksheet, IWorksheetWindowInfo, IOutline
    {
        internal readonly Workbook Book;
        internal readonly Dictionary<long, CellData> Data = new Dictionary<long, CellData>();
        internal readonly Dictionary<int, double> ColWidths = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        internal readonly Dictionary<int, int> RowLevels = new Dictionary<int, int>();
        internal readonly HashSet<int> CollapsedRows = new HashSet<int>();
        internal readonly HashSet<int> HiddenRows = new HashSet<int>();
        internal readonly List<Rectangle> Merges = new List<Rectangle>();
        internal readonly List<SpreadsheetGear.Shapes.Picture> Pictures = new List<SpreadsheetGear.Shapes.Picture>();
        internal int ActiveRow, ActiveCol;
        internal readonly HashSet<int> AutoFitColumns = new HashSet<int>();
        public Worksheet(Workbook book, string name) { Book = book; Name = name; Shapes = new SpreadsheetGear.Shapes.ShapeCollection(this); }
        internal static long Key(int r, int c) { return ((long)r << 20) | (uint)c; }
        internal CellData Get(int r, int c, bool create)
        {
            CellData d;
            if (!Data.TryGetValue(Key(r, c), out d) && create) { d = new CellData(); Data[Key(r, c)] = d; }
            return d;
        }
        internal int MaxRow { get { int m = -1; foreach (var k in Data.Keys) m = Math.Max(m, (int)(k >> 20)); return m; } }
        internal int MaxCol { get { int m = -1; foreach (var k in Data.Keys) m = Math.Max(m, (int)(k & 0xFFFFF)); return m; } }
        public const int MaxRows = 1048576, MaxCols = 16384;

        public string Name { get; set; }
        public int Index { get { return Book.Sheets.IndexOf(this); } }
        public IWorkbook Workbook { get { return Book; } }
        public bool Visible { get; set; } = true;
        public void Select() { Book.ActiveIndex = Index; }
        public IRange Cells { get { return new Range(this, 0, 0, MaxRows - 1, MaxCols - 1); } }
        public IRange UsedRange { get { return new Range(this, 0, 0, Math.Max(0, MaxRow), Math.Max(0, MaxCol)); } }
        public IRange this[string address] { get { return Range.Parse(this, address); } }
        public IWorksheetWindowInfo WindowInfo { get { return this; } }
        public SpreadsheetGear.Shapes.IShapes Shapes { get; private set; }
        public IOutline Outline { get { return this; } }

        // window info
        public bool FreezePanes { get; set; }
        public int ScrollRow { get; set; }
        public int ScrollColumn { get; set; }
        public int SplitRows { get; set; }
        public int SplitColumns { get; set; }
        public double Zoom { get; set; } = 100;
        public double ColumnWidthOf(int c) { double w; return ColWidths.TryGetValue(c, out w) ? w : 8.43; }
        public double RowHeightOf(int r) { double h; return RowHeights.TryGetValue(r, out h) ? h : 15; }
        public double ColumnToPoints(double column) { double p = 0; for (int c = 0; c < (int)column; c++) p += ColumnWidthOf(c) * 7 * 72 / 96 + 5 * 72 / 96.0; return p; }
        public double RowToPoints(double row) { double p = 0; for (int r = 0; r < (int)row; r++) p += RowHeightOf(r); return p; }
        public double PointsToColumn(double points) { int c = 0; double p = 0; while (p + ColumnWidthOf(c) * 7 * 72 / 96 <= points) { p += ColumnWidthOf(c) * 7 * 72 / 96; c++; } return c; }
        public double PointsToRow(double points) { int r = 0; double p = 0; while (p + RowHeightOf(r) <= points) { p += RowHeightOf(r); r++; } return r; }

        // outline
        public SummaryRow SummaryRow { get; set; } = SummaryRow.Below;
        public SummaryColumn SummaryColumn { get; set; } = SummaryColumn.Right;
        internal int ShowRowLevels = -1;
        public void ShowLevels(int rowLevels, int columnLevels) { ShowRowLevels = rowLevels; }
    }

    /// <summary>A rectangle of cells of a worksheet.</summary>
    internal sealed class Range : IRange, IFont, IInterior, IBorders
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2) { Sheet = sheet; R1 = Math.Min(r1, r2); C1 = Math.Min(c1, c2); R2 = Math.Max(r1, r2); C2 = Math.Max(c1, c2); }
        private bool IsHuge { get { return (long)(R2 - R1 + 1) * (C2 - C1 + 1) > 200000; } }

        /// <summary>The cells to change: all of the range, or for huge ranges (whole sheet/rows/columns) the used cells in it.</summary>
        private IEnumerable<CellData> Targets(bool create)
        {
            if (IsHuge)
            {
                int mr = Math.Min(R2, Math.Max(Sheet.MaxRow, R1)), mc = Math.Min(C2, Math.Max(Sheet.MaxCol, C1));
                for (int r = R1; r <= mr; r++) for (int c = C1; c <= mc; c++) { var d = Sheet.Get(r, c, create); if (d != null) yield return d; }
                yield break;
            }
            for (int r = R1; r <= R2; r++) for (int c = C1; c <= C2; c++) { var d = Sheet.Get(r, c, create); if (d != null) yield return d; }
        }
        private CellData First(bool create) { return Sheet.Get(R1, C1, create); }
        private void Each(Action<CellStyleData> a) { foreach (var d in Targets(true)) a(d.Style); }

        internal static IRange Parse(Worksheet sheet, string address)
        {
            var parts = address.Replace("$", "").Split(':');
            int r1, c1; ParseCell(parts[0], out r1, out c1);
            int r2 = r1, c2 = c1; if (parts.Length > 1) ParseCell(parts[1], out r2, out c2);
            return new Range(sheet, r1, c1, r2, c2);
        }
        private static void ParseCell(string a, out int row, out int col)
        {
            int i = 0; col = 0;
            while (i < a.Length && char.IsLetter(a[i])) { col = col * 26 + (char.ToUpperInvariant(a[i]) - 'A' + 1); i++; }
            col -= 1; row = int.Parse(a.Substring(i), CultureInfo.InvariantCulture) - 1;
        }
        internal static string ColumnName(int c) { var s = ""; c++; while (c > 0) { int m = (c - 1) % 26; s = (char)('A' + m) + s; c = (c - 1) / 26; } return s; }

        public IRange this[int row, int column] { get { return new Range(Sheet, R1 + row, C1 + column, R1 + row, C1 + column); } }
        public IRange this[int row1, int column1, int row2, int column2] { get { return new Range(Sheet, R1 + row1, C1 + column1, R1 + row2, C1 + column2); } }
        public IRange this[string address] { get { var r = (Range)Parse(Sheet, address); return new Range(Sheet, R1 + r.R1, C1 + r.C1, R1 + r.R2, C1 + r.C2); } }
        public IRange Cells { get { return this; } }
        public IRange Rows { get { return this; } }
        public IRange Columns { get { return new Range(Sheet, R1, C1, R2, C2) { }; } }
        public IRange EntireRow { get { return new Range(Sheet, R1, 0, R2, SpreadsheetGear.Worksheet.MaxCols - 1); } }
        public IRange EntireColumn { get { return new Range(Sheet, 0, C1, SpreadsheetGear.Worksheet.MaxRows - 1, C2); } }
        public IWorksheet Worksheet { get { return Sheet; } }
        public int Row { get { return R1; } }
        public int Column { get { return C1; } }
        public int RowCount { get { return R2 - R1 + 1; } }
        public int ColumnCount { get { return C2 - C1 + 1; } }
        public string Address { get { var a = "$" + ColumnName(C1) + "$" + (R1 + 1); return R1 == R2 && C1 == C2 ? a : a + ":$" + ColumnName(C2) + "$" + (R2 + 1); } }
        public IEnumerator GetEnumerator() { for (int r = R1; r <= R2; r++) for (int c = C1; c <= C2; c++) yield return new Range(Sheet, r, c, r, c); }

        public object Value
        {
            get { var d = First(false); return d?.Value; }
            set { foreach (var d in Targets(true)) { d.Value = Normalize(value); d.Formula = null; } }
        }
        private static object Normalize(object v)
        {
            if (v == null || v == DBNull.Value) return null;
            if (v is string || v is double || v is bool || v is DateTime) return v;
            if (v is IConvertible && !(v is char) && !(v is Enum)) { try { return Convert.ToDouble(v, CultureInfo.InvariantCulture); } catch { } }
            if (v is TimeSpan ts) return ts.ToString();
            return v.ToString();
        }
        /// <summary>"=..." is a formula; other text is a value (a number when it reads as one and the format is not text).</summary>
        public string Formula
        {
            get { var d = First(false); return d == null ? "" : d.Formula ?? Convert.ToString(d.Value, CultureInfo.CurrentCulture); }
            set
            {
                foreach (var d in Targets(true))
                {
                    if (!string.IsNullOrEmpty(value) && value.StartsWith("=") && value.Length > 1) { d.Formula = value; d.Value = null; continue; }
                    d.Formula = null;
                    double n;
                    if (d.Style.NumberFormat != "@" && !string.IsNullOrEmpty(value) && double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out n)) d.Value = n;
                    else d.Value = value;
                }
            }
        }
        public string Text
        {
            get
            {
                var d = First(false);
                if (d == null || d.Value == null) return d?.Formula ?? "";
                if (d.Value is DateTime dt) return dt.ToString(CultureInfo.CurrentCulture);
                if (d.Value is double n) return n.ToString(CultureInfo.CurrentCulture);
                return Convert.ToString(d.Value, CultureInfo.CurrentCulture);
            }
        }
        public string NumberFormat { get { return First(false)?.Style.NumberFormat ?? "General"; } set { Each(s => s.NumberFormat = value); } }
        public IFont Font { get { return this; } }
        public IInterior Interior { get { return this; } }
        public IBorders Borders { get { return this; } }
        public HAlign HorizontalAlignment { get { return First(false)?.Style.HAlign ?? HAlign.General; } set { Each(s => s.HAlign = value); } }
        public VAlign VerticalAlignment { get { return First(false)?.Style.VAlign ?? VAlign.Bottom; } set { Each(s => s.VAlign = value); } }
        public bool WrapText { get { return First(false)?.Style.Wrap ?? false; } set { Each(s => s.Wrap = value); } }
        public int Orientation { get { return First(false)?.Style.Orientation ?? 0; } set { Each(s => s.Orientation = value); } }
        public int IndentLevel { get { return First(false)?.Style.Indent ?? 0; } set { Each(s => s.Indent = value); } }
        public double ColumnWidth
        {
            get { return Sheet.ColumnWidthOf(C1); }
            set { for (int c = C1; c <= Math.Min(C2, C1 + 1000); c++) Sheet.ColWidths[c] = value; }
        }
        public double RowHeight
        {
            get { return Sheet.RowHeightOf(R1); }
            set { for (int r = R1; r <= Math.Min(R2, R1 + 100000); r++) Sheet.RowHeights[r] = value; }
        }
        /// <summary>Expands (true) or collapses (false) the outline group that this row sums up.</summary>
        public bool ShowDetail
        {
            get { return !Sheet.CollapsedRows.Contains(R1); }
            set { if (value) Sheet.CollapsedRows.Remove(R1); else Sheet.CollapsedRows.Add(R1); }
        }
        public bool Hidden
        {
            get { return Sheet.HiddenRows.Contains(R1); }
            set { for (int r = R1; r <= Math.Min(R2, R1 + 100000); r++) { if (value) Sheet.HiddenRows.Add(r); else Sheet.HiddenRows.Remove(r); } }
        }
        public bool MergeCells { get { return Sheet.Merges.Any(m => m.Contains(C1, R1)); } set { if (value) Merge(); else UnMerge(); } }
        public void Merge()
        {
            if (R1 == R2 && C1 == C2) return;
            var rect = new Rectangle(C1, R1, C2 - C1 + 1, R2 - R1 + 1);
            Sheet.Merges.RemoveAll(m => m.IntersectsWith(rect));
            Sheet.Merges.Add(rect);
        }
        public void UnMerge() { var rect = new Rectangle(C1, R1, C2 - C1 + 1, R2 - R1 + 1); Sheet.Merges.RemoveAll(m => m.IntersectsWith(rect)); }
        public void Select() { Sheet.ActiveRow = R1; Sheet.ActiveCol = C1; Sheet.Select(); }
        public void Activate() { Select(); }
        /// <summary>Puts the rows one outline level deeper.</summary>
        public void Group() { for (int r = R1; r <= Math.Min(R2, R1 + 100000); r++) { int l; Sheet.RowLevels.TryGetValue(r, out l); Sheet.RowLevels[r] = Math.Min(7, l + 1); } }
        public void Ungroup() { for (int r = R1; r <= Math.Min(R2, R1 + 100000); r++) { int l; if (Sheet.RowLevels.TryGetValue(r, out l)) { if (l <= 1) Sheet.RowLevels.Remove(r); else Sheet.RowLevels[r] = l - 1; } } }
        public void ClearOutline() { Sheet.RowLevels.Clear(); Sheet.CollapsedRows.Clear(); }
        public void AutoFit() { for (int c = C1; c <= Math.Min(C2, Math.Max(C1, Sheet.MaxCol)); c++) Sheet.AutoFitColumns.Add(c); }
        public void Clear() { foreach (var k in KeysIn().ToList()) Sheet.Data.Remove(k); }
        public void ClearContents() { foreach (var d in Targets(false)) { d.Value = null; d.Formula = null; } }
        private IEnumerable<long> KeysIn() { foreach (var k in Sheet.Data.Keys) { int r = (int)(k >> 20), c = (int)(k & 0xFFFFF); if (r >= R1 && r <= R2 && c >= C1 && c <= C2) yield return k; } }

        /// <summary>Writes a header row of column captions (unless NoColumnHeaders) and then the rows of the table.</summary>
        public void CopyFromDataTable(DataTable dataTable, SpreadsheetGear.Data.SetDataFlags flags)
        {
            int r = R1;
            if ((flags & SpreadsheetGear.Data.SetDataFlags.NoColumnHeaders) == 0)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++) Sheet.Get(r, C1 + c, true).Value = dataTable.Columns[c].Caption;
                r++;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                for (int c = 0; c < dataTable.Columns.Count; c++)
                {
                    var v = row[c];
                    var d = Sheet.Get(r, C1 + c, true);
                    d.Value = (flags & SpreadsheetGear.Data.SetDataFlags.AllText) != 0 ? Convert.ToString(v, CultureInfo.CurrentCulture) : Normalize(v);
                }
                r++;
            }
        }

        // IFont
        bool IFont.Bold { get { return First(false)?.Style.Bold ?? false; } set { Each(s => s.Bold = value); } }
        bool IFont.Italic { get { return First(false)?.Style.Italic ?? false; } set { Each(s => s.Italic = value); } }
        double IFont.Size { get { var v = First(false)?.Style.FontSize ?? 0; return v > 0 ? v : 10; } set { Each(s => s.FontSize = value); } }
        Color IFont.Color { get { return First(false)?.Style.FontColor ?? Color.Black; } set { Each(s => s.FontColor = value); } }
        string IFont.Name { get { return First(false)?.Style.FontName ?? "Arial"; } set { Each(s => s.FontName = value); } }
        UnderlineStyle IFont.Underline { get { return First(false)?.Style.Underline ?? UnderlineStyle.None; } set { Each(s => s.Underline = value); } }
        bool IFont.Strikethrough { get { return First(false)?.Style.Strike ?? false; } set { Each(s => s.Strike = value); } }
        // IInterior
        Color IInterior.Color { get { return First(false)?.Style.Fill ?? Color.Empty; } set { Each(s => s.Fill = value); } }
        // IBorders: all four edges of every cell
        LineStyle IBorder.LineStyle { get { return First(false)?.Style.Edges[0].Style ?? LineStyle.None; } set { Each(s => { foreach (var e in s.Edges) e.Style = value; }); } }
        BorderWeight IBorder.Weight { get { return First(false)?.Style.Edges[0].Weight ?? BorderWeight.Thin; } set { Each(s => { foreach (var e in s.Edges) e.Weight = value; }); } }
        Color IBorder.Color { get { return First(false)?.Style.Edges[0].Color ?? Color.Black; } set { Each(s => { foreach (var e in s.Edges) e.Color = value; }); } }
        IBorder IBorders.this[BordersIndex index] { get { return new EdgeBorder(this, index); } }

        /// <summary>One edge of a range: the outer edge cells, or the inner lines between cells.</summary>
        private sealed class EdgeBorder : IBorder
        {
            private readonly Range fR; private readonly BordersIndex fI;
            public EdgeBorder(Range r, BordersIndex i) { fR = r; fI = i; }
            private IEnumerable<BorderData> Edges(bool create)
            {
                var r = fR;
                switch (fI)
                {
                    case BordersIndex.EdgeLeft: for (int y = r.R1; y <= Math.Min(r.R2, r.R1 + 100000); y++) yield return r.Sheet.Get(y, r.C1, true).Style.Edges[0]; break;
                    case BordersIndex.EdgeRight: for (int y = r.R1; y <= Math.Min(r.R2, r.R1 + 100000); y++) yield return r.Sheet.Get(y, r.C2, true).Style.Edges[3]; break;
                    case BordersIndex.EdgeTop: for (int x = r.C1; x <= Math.Min(r.C2, r.C1 + 1000); x++) yield return r.Sheet.Get(r.R1, x, true).Style.Edges[1]; break;
                    case BordersIndex.EdgeBottom: for (int x = r.C1; x <= Math.Min(r.C2, r.C1 + 1000); x++) yield return r.Sheet.Get(r.R2, x, true).Style.Edges[2]; break;
                    case BordersIndex.InsideVertical: for (int y = r.R1; y <= r.R2; y++) for (int x = r.C1; x < r.C2; x++) yield return r.Sheet.Get(y, x, true).Style.Edges[3]; break;
                    case BordersIndex.InsideHorizontal: for (int y = r.R1; y < r.R2; y++) for (int x = r.C1; x <= r.C2; x++) yield return r.Sheet.Get(y, x, true).Style.Edges[2]; break;
                }
            }
            public LineStyle LineStyle { get { return Edges(false).FirstOrDefault()?.Style ?? LineStyle.None; } set { foreach (var e in Edges(true)) e.Style = value; } }
            public BorderWeight Weight { get { return Edges(false).FirstOrDefault()?.Weight ?? BorderWeight.Thin; } set { foreach (var e in Edges(true)) e.Weight = value; } }
            public Color Color { get { return Edges(false).FirstOrDefault()?.Color ?? Color.Black; } set { foreach (var e in Edges(true)) e.Color = value; } }
        }
    }
}

namespace SpreadsheetGear.Data
{
    [Flags]
    public enum SetDataFlags { None = 0, NoColumnHeaders = 1, AllText = 2, InsertCells = 4, SkipLargeCells = 8, WrapText = 16 }
}

namespace SpreadsheetGear.Shapes
{
    public enum Placement { Move, MoveAndSize, FreeFloating }
    public interface IShape
    {
        Placement Placement { get; set; }
        double Left { get; set; }
        double Top { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        string Name { get; set; }
    }
    public interface IShapes : IEnumerable
    {
        int Count { get; }
        IShape AddPicture(byte[] image, double left, double top, double width, double height);
        IShape AddPicture(string fileName, double left, double top, double width, double height);
    }
    internal sealed class Picture : IShape
    {
        public byte[] Data;
        public Placement Placement { get; set; } = Placement.MoveAndSize;
        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public string Name { get; set; }
    }
    internal sealed class ShapeCollection : IShapes
    {
        private readonly Worksheet fSheet;
        internal ShapeCollection(Worksheet sheet) { fSheet = sheet; }
        public int Count { get { return fSheet.Pictures.Count; } }
        public IShape AddPicture(byte[] image, double left, double top, double width, double height)
        {
            var p = new Picture { Data = image, Left = left, Top = top, Width = width, Height = height, Name = "Picture " + (fSheet.Pictures.Count + 1) };
            fSheet.Pictures.Add(p);
            return p;
        }
        public IShape AddPicture(string fileName, double left, double top, double width, double height) { return AddPicture(System.IO.File.ReadAllBytes(fileName), left, top, width, height); }
        public IEnumerator GetEnumerator() { return fSheet.Pictures.GetEnumerator(); }
    }
}
