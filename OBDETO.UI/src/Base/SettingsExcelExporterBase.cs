/*
 * Writes a banded grid view's settings table into a SpreadsheetGear worksheet. It produces
 * optional merged band header rows, one column header row, and then, per block, a styled block row
 * followed by its data rows, grouped into collapsible outlines. Export sets the order of steps:
 * CreateBands moves the row index past the band rows, CreateColumns fills ColName_x_Idx, which
 * every later cell lookup needs, CreateRows walks the blocks recursively, and StrokeReclosers
 * boxes column groups using LastRowIdx, which is set only after the rows are written. Subclasses
 * change which columns count as fixed and which data rows are skipped.
 */
namespace OBDETO.UI.Base
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.IO;
  using System.Linq;
  using System.Drawing;
  using System.Drawing.Imaging;

  using DevExpress.XtraGrid.Views.BandedGrid;

  using SpreadsheetGear;
  using SpreadsheetGear.Shapes;

  using OBDETO.AllDevices.Base;
  using OBDETO.Localization;

  using CYDENOR.Common;

  internal class SettingsExcelExporterBase
  {
    public SettingsExcelExporterBase(IDT dt, IWorksheet sheet)
    {
      DT = dt;
      Sheet = sheet;
      // Maps a column name to its zero-based sheet column; AddColumn assigns indices from the
      // map's count, so they follow insertion order.
      ColName_x_Idx = new Dictionary<string, int>();
    }
    public IDT DT { get; private set; }
    protected readonly IWorksheet Sheet;
    protected Dictionary<string, int> ColName_x_Idx { get; private set; }

    /// <summary>
    /// Filled during Export: LastColIdx by CreateColumns, LastHeaderRowIdx to the column header
    /// row, LastRowIdx to the last written data row.
    /// </summary>
    protected int LastColIdx { get; private set; }
    protected int LastRowIdx { get; private set; }
    protected int LastHeaderRowIdx { get; private set; }

    private const string COL_Changes = "Changes";
    private const string COL_Errors = "Errors";
    private const string COL_Differ = "Differ";

    private static byte[] ImageToBytes(Image image)
    {
      using (MemoryStream raw = new MemoryStream())
      {
        image.Save(raw, ImageFormat.Png);
        return raw.ToArray();
      }
    }

    /// <summary>
    /// Set by CreateBands and read by CreateGridColumns: when no band rows are written, a column
    /// header shows its owning band's caption instead of its own.
    /// </summary>
    private bool showBands;

    protected virtual bool IsFixedColumn(string colName)
    {
      // Includes the three count columns as well, so their headers are rotated and DataRowToExcel
      // writes their raw display values without cell styling.
      return colName.In("Changes", "Differ", "Errors", "Units", "Designation");
    }

    /// <summary>
    /// The new column always goes to the right of the last one added, so callers must add columns
    /// left to right; a repeated name throws from Dictionary.Add, and a width of zero or less
    /// leaves the sheet's width unchanged.
    /// </summary>
    protected int AddColumn(string columnName, string caption, int rowIdx, int colWidth = -1)
    {
      int colIdx = ColName_x_Idx.Count;
      ColName_x_Idx.Add(columnName, colIdx);

      IRange cell = Sheet.Cells[rowIdx, colIdx];
      cell.Formula = caption;
      if (colWidth > 0)
        cell.ColumnWidth = colWidth;
      cell.Font.Bold = true;
      cell.Interior.Color = Color.LightGray;
      cell.HorizontalAlignment = HAlign.Center;
      cell.Borders.LineStyle = LineStyle.Continuous;
      // Name is excluded here because an override may report it as fixed; the narrow width-3
      // columns get vertical, non-bold captions.
      if (IsFixedColumn(columnName) && columnName != "Name")
      {
        cell.Orientation = 90;
        cell.Font.Bold = false;
      }

      return colIdx;
    }

    protected IRange GetCell(string colName, int rowIdx)
    {
      // The dictionary indexer throws for a name that AddColumn never added.
      int colIdx = ColName_x_Idx[colName];
      IRange cell = Sheet.Cells[rowIdx, colIdx];
      return cell;
    }

    private static double PixelWidthToExcel(int pixels)
    {
      // Scales pixels by 0.14099 and then raises the result by 1.3%; for example, 100 pixels gives
      // 14.099 and then about 14.28.
      double basewidth = (pixels * 0.14099) ;
      double correctionFactor = basewidth / 100 * -1.3;
      double excelWidth = basewidth - correctionFactor;
      return excelWidth;
    }

    /// <summary>
    /// Chooses the formatting from the value's runtime type. Strings, enums, TimeSpans and bools
    /// get the text format "@" so they are not reinterpreted as numbers or dates. Bools show as
    /// bracketed marks, UInt32 values are stored as double, and other values are assigned as they
    /// are.
    /// </summary>
    public static void SetCellValue(IRange cell, object val)
    {
      if (val is string)
      {
        cell.NumberFormat = "@";
        string s = (string)val;        
        if (s.Contains('\n'))        
        {
          int count = s.Split('\n').Length;
          // A string with more than five lines, such as "a\nb\nc\nd\ne\nf" which splits into 6
          // parts, gets a 50-point, top-aligned row.
          if (count > 5)
          {
            cell.RowHeight = 50;
            cell.VerticalAlignment = VAlign.Top;
          }
        }
        cell.Formula = s;
      }
      else if (val is Enum)
      {
        cell.NumberFormat = "@";
        cell.Formula = val.ToString();
      }
      else if (val is bool)
      {
        cell.NumberFormat = "@";
        cell.Value = (bool)val ? "[√]" : "[_]";
        cell.HorizontalAlignment = HAlign.Center;
      }
      else if (val is DateTime)      
        cell.Value = (DateTime)val;      
      else if (val is TimeSpan)
      {
        cell.NumberFormat = "@";
        cell.Formula = ((TimeSpan)val).ToString();
      }
      else if (val is UInt32)        
        cell.Value = Convert.ToDouble((UInt32)val);      
      else if (val is Image)
      {
        Image img = (Image)val;

        int width = (int)img.Width;
        int height = (int)img.Height;

        // Converts pixels to points through the image DPI and caps each axis at 150 points on its
        // own; for example, 300 px at 96 dpi gives 225 pt, capped to 150. The cap can change the
        // aspect ratio.
        double newWidthPts = Math.Min(width * 72.0 / img.HorizontalResolution, 150);
        double newHeightPts = Math.Min(height * 72.0 / img.VerticalResolution, 150);

        var windowInfo = cell.Worksheet.WindowInfo;
        // Point offsets of the cell's top-left corner; the picture is anchored there.
        double ptsLeft = windowInfo.ColumnToPoints((double)cell.Column);
        double ptsTop = windowInfo.RowToPoints((double)cell.Row);

        cell.RowHeight = newHeightPts;
        // The capped width goes back to pixels at the image's DPI before the Excel width
        // conversion; for example, 150 pt at 96 dpi gives 200 px and a width of about 28.57.
        cell.ColumnWidth = PixelWidthToExcel( Convert.ToInt32( newWidthPts * img.HorizontalResolution / 72d));
        IShape IsFloat = cell.Worksheet.Shapes.AddPicture(ImageToBytes(img),
          ptsLeft, ptsTop, newWidthPts, newHeightPts);

        // Setting Placement to FreeFloating since now, the Shape is floating on the
        // worksheet and is not positioned in any certain cell
        IsFloat.Placement = Placement.FreeFloating;
      }
      else
        cell.Value = val;
    }

    /// <summary>
    /// Converts a column number to letters in bijective base 26. For example, zero-based 27 becomes
    /// 28, then mod 1 gives 'B', 28 becomes 1, then mod 0 gives 'A', and the result is "AB". A
    /// value that is zero or less after the adjustment gives an empty string.
    /// </summary>
    public static string GetColumnName(int columnNumber, bool zeroBased = true)
    {
      columnNumber += zeroBased ? 1 : 0;
      string res = string.Empty;
      while (columnNumber > 0)
      {
        int mod = (columnNumber - 1) % 26;
        res = Convert.ToChar('A' + mod) + res;
        columnNumber = (columnNumber - mod) / 26;
      }
      return res;
    }

    /// <summary>
    /// Counts the sheet columns a band covers. Info, separator and hidden bands cover 0; a parent
    /// band covers the sum of its children, found recursively; a leaf band covers its visible,
    /// non-separator columns that have a field name.
    /// </summary>
    private static int GetBandColSpan(GridBand band)
    {
      int colCount = 0;

      if (ctrlBandGridSettingsEditor.IsInfoBand(band) ||
        ctrlBandGridSettingsEditor.IsSeparatorBand(band) || !band.ReallyVisible)
        return 0;
      if (band.HasChildren)
      {
        foreach (GridBand b in band.Children)
        {
          colCount += GetBandColSpan(b);
        }
      }
      else
      {
        foreach (BandedGridColumn column in band.Columns)
        {
          if (!column.FieldName.IsEmpty() &&
            !ctrlBandGridSettingsEditor.IsSeparatorColumn(column) &&
            column.Visible)
            colCount++;
        }
      }

      return colCount;
    }

    /// <summary>
    /// Writes one header row per band level. Each band is placed at colIdx and merged across its
    /// span when the span is above 1, and its children are written one row lower starting at the
    /// same column. colIdx then moves right by the span. maxBandLevel ends as the deepest BandLevel
    /// plus 1, which is the number of rows used.
    /// </summary>
    private void BandsToExcel(GridBandCollection bands, int colIdx, int rowIdx, ref int maxBandLevel)
    {
      for (int i = 0; i < bands.Count; i++)
      {
        GridBand b = bands[i];
        int colSpan = GetBandColSpan(b);
        if (colSpan == 0)
          continue;

        if (b.BandLevel + 1 > maxBandLevel)
          maxBandLevel = b.BandLevel + 1;
        IRange cell;
        if (colSpan > 1)
        {
          cell = Sheet.Cells[rowIdx, colIdx, rowIdx, colIdx + colSpan - 1];
          cell.Merge();
        }
        else
          cell = Sheet.Cells[rowIdx, colIdx];
        cell.Formula = b.GetTextCaption();
        cell.Font.Bold = true;
        cell.Font.Size = 9;
        cell.Interior.Color = Color.LightGray;
        cell.HorizontalAlignment = HAlign.Center;
        cell.Borders.LineStyle = LineStyle.Continuous;
        if (b.HasChildren)
          BandsToExcel(b.Children, colIdx, rowIdx+1, ref maxBandLevel);
        colIdx += colSpan;
      }
    }

    protected void CreateBands(ref int rowIdx, GridBandCollection bands)
    {
      // Band rows are written only when some visible top-level band that is not an info or
      // separator band has children; flat band layouts get no band rows.
      showBands = false;
      foreach (GridBand b in bands)
        if (!ctrlBandGridSettingsEditor.IsInfoBand(b) &&
          !ctrlBandGridSettingsEditor.IsSeparatorBand(b) &&
          b.ReallyVisible && b.HasChildren)
        {
          showBands = true;
          break;
        }

      if (showBands)
      {
        int c = 0;
        // The starting column skips Name, Units and Designation plus one column for each count
        // column, using the same conditions as CreateCountColumns.
        int offs = 3;
        var visB = DT.VisibleBlocks;
        if (Array.Exists(visB, o => o.ChangesCount > 0))
          offs++;
        if (Array.Exists(visB, o => o.ErrorsCount > 0))
          offs++;
        if (Array.Exists(visB, o => o.DifferFromCMCount > 0))
          offs++;
        BandsToExcel(bands, offs, rowIdx, ref c);
        // Moves rowIdx down by the number of band levels so the column header row goes below them.
        rowIdx += c;
      }
    }

    /// <summary>
    /// Each count column is added only when at least one visible block has a nonzero count of that
    /// kind.
    /// </summary>
    protected void CreateCountColumns(int rowIdx)
    {
      var visB = DT.VisibleBlocks;
      if (Array.Exists(visB, o => o.ChangesCount > 0))
        AddColumn(COL_Changes, T.Changes.Get(DT.Lang), rowIdx, 3);

      if (Array.Exists(visB, o => o.ErrorsCount > 0))
        AddColumn(COL_Errors, T.Errors.Get(DT.Lang), rowIdx, 3);

      if (Array.Exists(visB, o => o.DifferFromCMCount > 0))
        AddColumn(COL_Differ, T.Differ.Get(DT.Lang), rowIdx, 3);
    }

    /// <summary>
    /// These columns come first, so they get the lowest indices; grid columns follow in
    /// CreateGridColumns.
    /// </summary>
    protected virtual void CreateFixedColumns(int rowIdx)
    {
      AddColumn("Name", T.Name.Get(DT.Lang), rowIdx, 40);
      AddColumn("Units", T.Units.Get(DT.Lang), rowIdx, 3);
      AddColumn("Designation", T.Designation.Get(DT.Lang), rowIdx, 3);
      CreateCountColumns(rowIdx);
    }

    /// <summary>
    /// Skips hidden columns, columns in hidden bands, columns without a field name, system and
    /// custom columns, and BlockName; each remaining column becomes a header cell in the order of
    /// the collection.
    /// </summary>
    protected void CreateGridColumns(int rowIdx, BandedGridColumnCollection columns)
    {
      string caption;
      foreach (BandedGridColumn c in columns)
        if (c.Visible && c.OwnerBand.ReallyVisible && c.OwnerBand.RootBand.ReallyVisible &&
          !c.FieldName.IsEmpty() && !DT.IsSysColumn(c.FieldName) && 
          !DT.IsCustomColumn(c.FieldName) && c.FieldName != "BlockName")
        {
          caption = "";
          if (!showBands && c.OwnerBand != null)
            caption = c.OwnerBand.GetTextCaption();
          else
            caption = c.GetTextCaption();
          AddColumn(c.FieldName, caption, rowIdx);
        }
    }

    /// <summary>
    /// Both shown CreateFixedColumns implementations add Name, so Max has at least one value;
    /// rowIdx ends on the first data row.
    /// </summary>
    private void CreateColumns(ref int rowIdx, BandedGridColumnCollection columns)
    {
      CreateFixedColumns(rowIdx);
      CreateGridColumns(rowIdx, columns);
      LastColIdx = ColName_x_Idx.Values.Max();
      LastHeaderRowIdx = rowIdx;
      rowIdx++;
    }

    /// <summary>
    /// Writes a block's row: the indented name, then the nonzero counts (changes in bold yellow,
    /// errors in bold red, differences in green). The whole row up to LastColIdx then gets a double
    /// border and a fill, so CreateColumns must run first.
    /// </summary>
    private void BlockToExcel(vBlock block, int indent, int rowIdx)
    {
      IRange cell = GetCell("Name", rowIdx);
      SetCellValue(cell, block.Name);
      cell.IndentLevel = indent;

      if (block.ChangesCount > 0)
      { 
        cell = GetCell(COL_Changes, rowIdx);
        SetCellValue(cell, block.ChangesCount);
        cell.Font.Color = Color.Yellow;
        cell.Font.Bold = true;
      }
      if (block.ErrorsCount > 0)
      {
        cell = GetCell(COL_Errors, rowIdx);
        SetCellValue(cell, block.ErrorsCount);
        cell.Font.Color = Color.Red;
        cell.Font.Bold = true;
      }
      if (block.DifferFromCMCount > 0)
      {
        cell = GetCell(COL_Differ, rowIdx);
        SetCellValue(cell, block.DifferFromCMCount);
        cell.Font.Color = Color.Green;
      }

      var cellLine = Sheet.Cells[rowIdx, 0, rowIdx, LastColIdx];
      cellLine.Borders.LineStyle = LineStyle.Double;
      cellLine.Borders.Color = MyColors.BorderColor;
      cellLine.Interior.Color = MyColors.ViewEmptyColor;
    }

    /// <summary>
    /// Applies column spans from DT.ColSpans. For the span that matches this row id and column,
    /// only its first listed column writes, merging through the rightmost mapped column among the
    /// span's names; the span's other columns return without writing. For example, names at indices
    /// 5, 6 and 8 give one merged range over 5..8. The style's colors and font flags follow, with
    /// black and empty fore colors left as the default.
    /// </summary>
    private void SetCellValueAndStyle(
      int dtRowId, string colName, object val, int row, int colIdx, vEditCellStyle style)
    {
      IRange cell = null;
      if (DT.ColSpans != null)
      {
        var cs = DT.ColSpans.Where(o => 
          o.RowId == dtRowId && o.ColNames.Contains(colName)).FirstOrDefault();
        if (cs != null)
        {
          if (cs.ColNames[0] == colName)
          {
            int nextCol = colIdx;
            for (int i = 1; i < cs.ColNames.Length; i++)
            {
              int nextColIdx = -1;  
              if (ColName_x_Idx.TryGetValue(cs.ColNames[i], out nextColIdx))
              {
                if (nextColIdx > nextCol)
                  nextCol = nextColIdx;
              }
            }        
            // nextCol only grows, so span names mapped to the left of the first one do not widen
            // the range.
            cell = Sheet.Cells[row, colIdx, row, nextCol];

            if  (nextCol - colIdx > 0)
            {
              cell.Merge();
              cell.HorizontalAlignment = HAlign.Center;
            }
          }
          else
            return;
        }
      }

      if (cell == null)
        cell = Sheet.Cells[row, colIdx];

      SetCellValue(cell, val);

      if (style.ForeColor != Color.Black && style.ForeColor != Color.Empty)
        cell.Font.Color = style.ForeColor;
      if (style.BackColor != Color.Empty)
        cell.Interior.Color = style.BackColor;

      if ((style.FontStyle & FontStyle.Bold) == FontStyle.Bold)
        cell.Font.Bold = true;
      if ((style.FontStyle & FontStyle.Underline) == FontStyle.Underline)
        cell.Font.Underline = UnderlineStyle.Single;
      if ((style.FontStyle & FontStyle.Italic) == FontStyle.Italic)
        cell.Font.Italic = true;
      if ((style.FontStyle & FontStyle.Strikeout) == FontStyle.Strikeout)
        cell.Font.Strikethrough = true;

      cell.Borders.Color = MyColors.BorderColor;
      cell.Borders.LineStyle = LineStyle.Continuous;
    }

    /// <summary>
    /// Columns missing from the map are skipped. System-info rows use the RowId column and a
    /// default style; other rows are written only when DT has a visible, supported cell, so
    /// otherwise the sheet cell stays empty.
    /// </summary>
    protected void DataRowCellToExcel(DataRow dr, string colName, int row)
    {
      int colIdx = -1;      
      if (!ColName_x_Idx.TryGetValue(colName, out colIdx))
        return;

      object val = DT.GetDisplayValue(colName, dr);

      if (DT.IsSysInfoBlockRow(dr))
      {
        int rowId = (int)dr["RowId"];
        SetCellValueAndStyle(rowId, colName, val, row, colIdx, new vEditCellStyle());
      }
      else
      {
        vEditCell c = DT.GetCell(colName, dr);
        if (c != null && c.Visible && c.SupportedByFw)
          SetCellValueAndStyle(c.RowId, colName, val, row, colIdx, UiHelper.CreateStyle(c, DT));
      }
    }

    /// <summary>
    /// Returns whether the row was written; ProcessBlock moves to the next sheet row only on true,
    /// so an override returning false leaves no blank row.
    /// </summary>
    protected virtual bool DataRowToExcel(DataRow dr, int indent, int row)
    {
      foreach (DataColumn dc in dr.Table.Columns)
      {
        string colName = dc.ColumnName;
        if (colName.IsEmpty())
          continue;
        if (colName == "Name")
        {
          IRange cell = GetCell(colName, row);
          object val = DT.GetDisplayValue(colName, dr);
          SetCellValue(cell, val);
          cell.IndentLevel = indent;
        }
        else if (IsFixedColumn(colName))
        {
          IRange cell = GetCell(colName, row);
          object val = DT.GetDisplayValue(colName, dr);
          SetCellValue(cell, val);
        }
        else if (!DT.IsSysColumn(colName) && !DT.IsCustomColumn(colName) && colName != "BlockName")
        {
          DataRowCellToExcel(dr, colName, row);
        }
      }
      return true;
    }

    /// <summary>
    /// For SubDT every visible block is started at indent 0; otherwise only level-0 blocks are, and
    /// their children are reached by recursion in ProcessBlock. The system-info block goes first.
    /// </summary>
    private void CreateRows(ref int rowIdx)
    {
      IEnumerable<vBlock> blocks = null;
      if (DT is SubDT)
        blocks = DT.VisibleBlocks;
      else
        blocks = DT.VisibleBlocks.Where(o => o.Level == 0);

      if (DT.SysInfoBlock != null)
        ProcessBlock(DT.SysInfoBlock, 0, ref rowIdx); 

      foreach (vBlock b in blocks)
        ProcessBlock(b, 0, ref rowIdx);
    }

    /// <summary>
    /// Id -2 is always expanded; otherwise a block is expanded when it is the selected block or its
    /// Childs contain the selected block.
    /// </summary>
    private bool IsBlockExpanded(vBlock block)
    {
      if (block.Id == -2)
        return true;
      if (DT.SelectedBlock == null)
        return false;
      if (block == DT.SelectedBlock)
        return true;
      if (block.HasChildren && block.Childs.Contains(DT.SelectedBlock))
        return true;
      return false;
    }

    /// <summary>
    /// Writes the block row and then the table rows whose BlockId matches, scanning the whole table
    /// for each block. Child blocks follow with one more indent level. Everything below the block
    /// row is grouped into an outline whose summary row is the block row, because of
    /// SummaryRow.Above; for example, a block at row 4 with rows 5..9 beneath it groups 5..9,
    /// around the child blocks' own groups.
    /// </summary>
    private void ProcessBlock(vBlock block, int indent, ref int rowIdx)
    {
      if (block == null || (!block.Visible && block.Id != -2))
        return;

      int blockRow = rowIdx;
      BlockToExcel(block, indent, rowIdx);
      rowIdx++;
      int firstDetailRow = rowIdx;

      foreach (DataRow dr in DT.Table.Rows)
      {
        if (block.Id == (int)dr["BlockId"] && DataRowToExcel(dr, indent + 1, rowIdx))
          rowIdx++;
      }

      if (block.HasChildren)
      {
        foreach (vBlock b in block.Childs)
          ProcessBlock(b, indent + 1, ref rowIdx);
      }

      if (rowIdx - firstDetailRow > 0)
      {
        SpreadsheetGear.IRange list = Sheet.Cells[firstDetailRow, 0, rowIdx - 1, 0];
        list.Rows.Group();
        Sheet.Cells[blockRow, 0].EntireRow.ShowDetail = IsBlockExpanded(block);
      }
    }

    /// <summary>
    /// For each CM, finds the sheet columns of its exported columns and boxes the span from the
    /// lowest to the highest of them, from row 0 to LastRowIdx, with medium dim-gray edges. CMs
    /// without exported columns are skipped.
    /// </summary>
    private void StrokeReclosers()
    {
      List<string> cols;
      List<int> colIdxs;
      foreach (vCMInfo cmInfo in DT.CMs)
      {
        cols = DT.GetCMColumns(cmInfo.Id);
        colIdxs = new List<int>();
        foreach (string colName in cols)
          if (ColName_x_Idx.ContainsKey(colName))
            colIdxs.Add(ColName_x_Idx[colName]);
        if (colIdxs.Count == 0)
          continue;
        int startCol = colIdxs.Min();
        int endCol = colIdxs.Max();

        Color c = System.Drawing.Color.DimGray;
        BorderWeight w = BorderWeight.Medium;
        LineStyle ls = LineStyle.Continuous;

        IRange l = Sheet.Cells[0, startCol, LastRowIdx, startCol];
        l.Borders[BordersIndex.EdgeLeft].LineStyle = ls;
        l.Borders[BordersIndex.EdgeLeft].Weight = w;
        l.Borders[BordersIndex.EdgeLeft].Color = c;

        IRange r = Sheet.Cells[0, endCol, LastRowIdx, endCol];
        r.Borders[BordersIndex.EdgeRight].LineStyle = ls;
        r.Borders[BordersIndex.EdgeRight].Weight = w;
        r.Borders[BordersIndex.EdgeRight].Color = c;

        IRange t = Sheet.Cells[0, startCol, 0, endCol];
        t.Borders[BordersIndex.EdgeTop].LineStyle = ls;
        t.Borders[BordersIndex.EdgeTop].Weight = w;
        t.Borders[BordersIndex.EdgeTop].Color = c;

        // The bottom edge is drawn as the top border of the row after LastRowIdx.
        IRange b = Sheet.Cells[LastRowIdx + 1, startCol, LastRowIdx + 1, endCol];
        b.Borders[BordersIndex.EdgeTop].LineStyle = ls;
        b.Borders[BordersIndex.EdgeTop].Weight = w;
        b.Borders[BordersIndex.EdgeTop].Color = c;
      }
    }

    /// <summary>
    /// Clears any earlier outline before grouping again. The order matters: column indices and
    /// LastColIdx must exist before rows are written, and LastRowIdx before borders are drawn.
    /// </summary>
    public void Export(BandedGridView gview)
    {
      Sheet.Outline.SummaryRow = SummaryRow.Above;
      Sheet.Cells.ClearOutline();

      int rowIdx = 0;
      CreateBands(ref rowIdx, gview.Bands);
      CreateColumns(ref rowIdx, gview.Columns);
      CreateRows(ref rowIdx);
      // rowIdx points one past the last written row.
      rowIdx--;

      LastRowIdx = rowIdx;
      StrokeReclosers();

      Sheet.Outline.ShowLevels(1, 0);
      // Selecting the first row below the headers before setting FreezePanes freezes the panes at
      // that row, keeping the header rows in view.
      if (LastHeaderRowIdx == 0)
        Sheet.Cells[0, 0].Select();
      else
        Sheet.Cells[LastHeaderRowIdx + 1, 0].Select();

      Sheet.WindowInfo.FreezePanes = true;
      Sheet.UsedRange.Columns.Font.Size = 8;
    }
  }// class SettingsExcelExporterBase
}// namespace OBDETO.UI.Base
