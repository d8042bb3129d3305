/*
 * Builds and maintains the banded grid layout of the settings editor. It creates a left-fixed info
 * band with block, name, designation and units columns, and for each vCMInfo a captioned band
 * holding its data columns followed by a narrow separator band. Bands are found by name through
 * CMInfoId_x_BandName and CMInfoId_x_SeparatorBandName, and are linked back to their vCMInfo
 * through the band Tag, which holds the id. CreateOrModifyColumns drives creating, appending and
 * deleting; deleting also drops the per-column and per-band pressed flags and menu-button entries.
 * The grid event handlers decide per cell whether an editor may open, which repository editor it
 * uses and which colors and font style it is painted with, mostly by asking DT for the vEditCell
 * at a column and data row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;
using OBDETO.UI.UIS;
using MellaVan.Data.DAL;
using DColorEdit = DevExpress.XtraEditors.ColorEdit;
using Helper = CYDENOR.Common.Helper;

namespace OBDETO.UI.Base
{
  public partial class ctrlBandGridSettingsEditor : UserControl
  {
    #region protected methods, used in inheritors!

    /// <summary>
    /// Adds the fixed-left info band with its five columns; nameColWidth sets only the Name column
    /// width, and CreateOrModifyColumns passes 150. The band name BAND_INFO is what IsInfoBand
    /// checks for, and the band is kept out of the customization form and shows no caption.
    /// </summary>
    protected GridBand CreateInfoBand(int nameColWidth)
    {
      GridBand band = GView.Bands.AddBand("");
      band.Name = BAND_INFO;
      band.Fixed = FixedStyle.Left;
      band.OptionsBand.AllowHotTrack = false;
      band.OptionsBand.AllowMove = false;
      band.OptionsBand.AllowPress = false;
      band.OptionsBand.ShowCaption = false;
      band.OptionsBand.ShowInCustomizationForm = false;
      //    
      BandedGridColumn col = GView.Columns.AddField("BlockId");
      col.OptionsColumn.AllowEdit = false;
      col.OptionsColumn.AllowFocus = false;
      col.OptionsColumn.AllowMove = false;
      col.OptionsColumn.ReadOnly = true;
      col.Caption = T.BlockId.Get(DTLang);
      col.Visible = false;
      col.OwnerBand = band;
      //
      BandedGridColumn colBlock = GView.Columns.AddField("BlockName");
      colBlock.OptionsColumn.AllowEdit = false;
      colBlock.OptionsColumn.AllowFocus = false;
      colBlock.OptionsColumn.AllowMove = false;
      colBlock.OptionsColumn.ReadOnly = true;
      colBlock.OptionsColumn.FixedWidth = true;

      // Ascending order with Custom sort mode means the order of the block groups comes from the
      // view's custom sort handling rather than from the plain BlockName text.
      colBlock.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
      colBlock.SortMode = ColumnSortMode.Custom;
      colBlock.Caption = T.Block.Get(DTLang);
      colBlock.Width = 100;
      colBlock.Visible = false;
      colBlock.OwnerBand = band;
      // Grouping by BlockName puts the rows under one group row per block, so the column itself is
      // hidden; its value already shows in the group row.
      colBlock.Group();
      // 
      BandedGridColumn colName = GView.Columns.AddField("Name");
      colName.OptionsColumn.AllowEdit = false;
      colName.OptionsColumn.AllowFocus = false;
      colName.OptionsColumn.AllowMove = false;
      colName.OptionsColumn.ReadOnly = true;
      colName.Caption = T.Name.Get(DTLang);
      // EllipsisPath trimming cuts long names in the middle, so the end of the name stays visible.
      colName.AppearanceCell.TextOptions.Trimming = Trimming.EllipsisPath;
      colName.AppearanceCell.Options.UseTextOptions = true;
      colName.Width = nameColWidth;
      colName.Visible = true;
      colName.OwnerBand = band;
      colName.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
      //
      BandedGridColumn colDesignation = GView.Columns.AddField("Designation");
      colDesignation.OptionsColumn.AllowEdit = false;
      colDesignation.OptionsColumn.AllowFocus = false;
      colDesignation.OptionsColumn.AllowMove = false;
      colDesignation.OptionsColumn.ReadOnly = true;
      colDesignation.OptionsColumn.FixedWidth = true;
      colDesignation.Caption = T.Designation.Get(DTLang);
      colDesignation.Width = 50;
      colDesignation.Visible = true;
      colDesignation.OwnerBand = band;
      colDesignation.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
      //
      BandedGridColumn colUnits = GView.Columns.AddField("Units");
      colUnits.AppearanceCell.ForeColor = MyColors.Column_UnitsForeColor;
      colUnits.AppearanceCell.Options.UseForeColor = true;
      colUnits.OptionsColumn.AllowEdit = false;
      colUnits.OptionsColumn.AllowFocus = false;
      colUnits.OptionsColumn.AllowMove = false;
      colUnits.OptionsColumn.ReadOnly = true;
      colUnits.OptionsColumn.FixedWidth = true;
      colUnits.Caption = T.Units.Get(DTLang);
      colUnits.Width = 40;
      colUnits.Visible = true;
      colUnits.OwnerBand = band;
      colUnits.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;

      return band;
    }

    /// <summary>
    /// The caption is built by the vCMInfo from DT's current Wko and edit mode, in the requested
    /// language.
    /// </summary>
    protected string GetRecloserBandCaption(vCMInfo cm, eLangs lang)
    {
      return cm.GetCMCaption(DT.Wko, lang, true, DT.EditMode);
    }

    /// <summary>
    /// Picks the header image index. For a history item it depends only on the direction. For other
    /// infos, index 6 needs both the Current settings kind and an online recloser. Every other case
    /// gives 3; for example, a Current info whose recloser is offline gets 3.
    /// </summary>
    private static int GetRecloserBandImageIndex(vCMInfo cm)
    {
      #region  очень уродливый код
      if (cm is vCMHistoryInfo)
      {
        if (((vCMHistoryInfo)cm).HistItem.Direction == eDirection.ToRecloser)
          return 5;

        else
          return 3;
      }
      else
      {
        if (cm.Data.Kind != OBDETO.Data.eCMSettingsKinds.Current)
          return 3;

        if (cm.Recloser.Online)
          return 6;
        else
          return 3;
      }
      #endregion
    }

    /// <summary>
    /// Does nothing when no band is registered for the id or the named band is no longer in the
    /// view. The text is stored in BandName_x_Caption, not in band.Caption, so header drawing reads
    /// the caption from that dictionary; InvalidateBandHeader forces the repaint.
    /// </summary>
    internal void RefreshRecloserBandCaption(vCMInfo cm)
    {
      if (CMInfoId_x_BandName.TryGetValue(cm.Id, out string bandname))
      {
        GridBand band = GView.Bands[bandname];
        if (band != null)
        {
          band.ImageIndex = GetRecloserBandImageIndex(cm);
          var text = GetRecloserBandCaption(cm, DTLang);
          BandName_x_Caption[band.Name] = text;
          GView.InvalidateBandHeader(band);
        }
      }
    }

    /// <summary>
    /// Relies on CreateRecloserBand having stored the vCMInfo id in band.Tag. Bands without an int
    /// tag, such as the info and separator bands, give null, as does an id no longer present in
    /// DT.CMs.
    /// </summary>
    protected vCMInfo GetCMInfoByBand(GridBand band)
    {
      if (band == null) return null;
      if (!(band.Tag is int)) return null;
      int cmInfoId = (int)band.Tag;
      return
          DT.CMs.FirstOrDefault(
              o => o.Id == cmInfoId
          );
    }

    /// <summary>
    /// The band name is "bandRC" followed by the id, and the id is also stored in Tag and
    /// registered in CMInfoId_x_BandName. Dictionary.Add throws if the same id is already
    /// registered, so a vCMInfo must be deleted before it is created again.
    /// </summary>
    protected GridBand CreateRecloserBand(vCMInfo cm)
    {
      GridBand band = GView.Bands.AddBand("");
      band.Name = CYDENOR.Common.Helper.Fill("bandRC{0}", cm.Id);
      band.Caption = GetRecloserBandCaption(cm, DTLang);
      band.OptionsBand.AllowMove = false;
      // When bands show a menu button, pressing the band itself is turned off, so clicks are left
      // to the button.
      band.OptionsBand.AllowPress = !ShowBandMenuButton;
      band.Tag = cm.Id;
      band.ImageIndex = GetRecloserBandImageIndex(cm);
      band.ImageAlignment = StringAlignment.Near;
      AddMenuButtonToBand(band);
      CMInfoId_x_BandName.Add(cm.Id, band.Name);
      return band;
    }

    /// <summary>
    /// These checks go only by the names set in CreateInfoBand and CreateRecloserSeparatorBand, so
    /// renaming those bands changes their answers; a null band gives false.
    /// </summary>
    public static bool IsSeparatorBand(GridBand band)
    {
      if (band == null) return false;
      return band.Name.StartsWith(BAND_PREFIX_SEP);
    }

    public static bool IsInfoBand(GridBand band)
    {
      if (band == null) return false;
      return band.Name == BAND_INFO;
    }

    public static bool IsSeparatorColumn(GridColumn column)
    {
      if (column == null) return false;
      return column.Name.StartsWith(COL_PREFIX_SEP);
    }

    /// <summary>
    /// Creates a 5-pixel band with one empty unbound column that only draws a gap after the
    /// recloser band of the same id. Sizing, moving, sorting, grouping, merging, filtering and
    /// editing are all turned off, so the gap cannot be changed by the user. The name is
    /// BAND_PREFIX_SEP plus the id and is registered with Add, so a duplicate id throws here too.
    /// </summary>
    protected GridBand CreateRecloserSeparatorBand(vCMInfo cm)
    {
      int width = 5;
      GridBand band = GView.Bands.AddBand("");
      band.Name = Helper.Fill("{0}{1}", BAND_PREFIX_SEP, cm.Id);
      band.OptionsBand.AllowHotTrack = false;
      band.OptionsBand.AllowMove = false;
      band.OptionsBand.AllowPress = false;
      band.OptionsBand.AllowSize = false;
      band.OptionsBand.FixedWidth = true;
      band.OptionsBand.ShowCaption = false;
      band.MinWidth = width;
      band.Width = width;


      BandedGridColumn col = GView.Columns.AddField("");
      col.Name = Helper.Fill("{0}{1}", COL_PREFIX_SEP, cm.Id);
      col.OptionsColumn.AllowEdit = false;
      col.OptionsColumn.ReadOnly = true;
      col.OptionsColumn.AllowFocus = false;
      col.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      col.OptionsColumn.AllowMove = false;
      col.OptionsColumn.AllowSize = false;
      col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      col.OptionsColumn.FixedWidth = true;
      col.OptionsColumn.ShowCaption = false;
      col.OptionsFilter.AllowFilter = false;
      col.OptionsFilter.AllowAutoFilter = false;
      col.MinWidth = width;
      col.Width = width;
      col.Caption = "";
      col.Visible = true;
      col.OwnerBand = band;

      CMInfoId_x_SeparatorBandName.Add(cm.Id, band.Name);
      return band;
    }

    /// <summary>
    /// Both columns are looked up by field name and must already exist, so CreateInfoBand has to
    /// run first.
    /// </summary>
    protected void RefreshSysColsVisibilty()
    {
      GView.Columns["Units"].Visible = DT.UnitsVisible;
      GView.Columns["Designation"].Visible = DT.DesignationVisible;
    }

    // cell methods
    internal vCMInfo GetCMInfoByColumn(string columnName)
    {
      foreach (var cm in DT.CMs)
      {
        List<string> cols = DT.GetCMColumns(cm.Id);
        if (cols != null)
        {
          if (cols.Contains(columnName))
            return cm;
        }
      }
      return null;
    }

    /// <summary>
    /// An info-block cell is editable only when DT is in dev mode, the column allows editing, the
    /// column belongs to some vCMInfo and that vCMInfo's cells are editable; each failed check
    /// returns true.
    /// </summary>
    protected bool IsSysInfoColumnReadonly(GridColumn column)
    {
      if (!DT.DevMode)
        return true;
      if (!column.OptionsColumn.AllowEdit)
        return true;

      vCMInfo cm = GetCMInfoByColumn(column.FieldName);
      if (cm == null) return true;

      return DT.IsCMCellsNotEditable(cm);
    }

    /// <summary>
    /// The default width is 100 with a minimum of 70. A saved width from uis replaces it only when
    /// that value is set: CMBand_Current_Width for Current settings, CMBand_LastRead_Width for
    /// LastRead or History. Other kinds keep 100.
    /// </summary>
    protected virtual void CreateGViewColumn(string columnName, vCMInfo cm, GridBand band, UisEditorForm uis)
    {
      BandedGridColumn col = GView.Columns.AddField(columnName);
      col.OptionsColumn.AllowEdit = !DT.IsCMCellsNotEditable(cm);
      col.Caption = cm.Recloser.Name;
      col.Visible = true;
      col.OwnerBand = band;
      col.Width = 100;
      col.MinWidth = 70;

      if (uis != null)
      {
        if (cm.Data.Kind == OBDETO.Data.eCMSettingsKinds.Current)
        {
          if (uis.CMBand_Current_Width != null)
            col.Width = (int)uis.CMBand_Current_Width;
        }
        else if (Helper.In(cm.Data.Kind, OBDETO.Data.eCMSettingsKinds.LastRead, OBDETO.Data.eCMSettingsKinds.History))
        {
          if (uis.CMBand_LastRead_Width != null)
            col.Width = uis.CMBand_LastRead_Width.Value;
        }
      }

      col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
    }

    /// <summary>
    /// Create clears every band and rebuilds the info band, then takes the same path as Append,
    /// which adds bands after the existing ones. Delete removes the bands and columns of the given
    /// infos. Any other mod value does nothing.
    /// </summary>
    protected virtual void CreateOrModifyColumns(
        IEnumerable<vCMInfo> cms,
        eCMModifyType mod,
        UisEditorForm uis
    )
    {
      if (mod == eCMModifyType.Create)
      {
        GView.Bands.Clear();
        CreateInfoBand(150);
      }
      if (mod == eCMModifyType.Create || mod == eCMModifyType.Append)
      {
        GView.BeginUpdate();
        RefreshSysColsVisibilty();
        // Column headers show only when some vCMInfo has more than one column. For example, counts
        // of 1, 1 and 3 give 3 and the headers are shown; if every count is 1, the band captions
        // alone name the columns. Max throws on an empty cms sequence.
        int width = cms.Max(o => DT.GetCMColumns(o.Id).Count);
        GView.OptionsView.ShowColumnHeaders = width > 1;
        foreach (vCMInfo cm in cms)
        {
          // Each info gets its recloser band, then its columns, then its separator band, so every
          // separator sits right after its own recloser band.
          GridBand band = CreateRecloserBand(cm);
          List<string> columns = DT.GetCMColumns(cm.Id);
          foreach (string colName in columns)
          {
            CreateGViewColumn(colName, cm, band, uis);
          }
          CreateRecloserSeparatorBand(cm);
        }
        GView.EndUpdate();
        return;
      }

      if (mod == eCMModifyType.Delete)
      {
        GView.BeginUpdate();

        // Columns are collected first and removed after the loops, because removing them while
        // enumerating GView.Columns would change the collection being enumerated.
        List<GridColumn> cols = new List<GridColumn>();

        foreach (vCMInfo cm in cms)
        {
          if (CMInfoId_x_BandName.ContainsKey(cm.Id))
          {
            string bandName = CMInfoId_x_BandName[cm.Id];
            GridBand band = GView.Bands[bandName];

            foreach (BandedGridColumn col in GView.Columns)
            {
              // RootBand is compared, so columns in child bands of the recloser band are collected
              // as well.
              if (col.OwnerBand.RootBand == band)
              {
                cols.Add(col);
                // Pressed state and menu-button membership are keyed by the column and band
                // objects, so these entries are dropped here; otherwise they would keep references
                // to removed objects.
                if (col_x_pressed.ContainsKey(col))
                  col_x_pressed.Remove(col);

                if (ColumnsWithMenuButton.Contains(col))
                  ColumnsWithMenuButton.Remove(col);
              }
            }
            GView.Bands.Remove(band);
            CMInfoId_x_BandName.Remove(cm.Id);

            if (band_x_pressed.ContainsKey(band))
              band_x_pressed.Remove(band);
            if (BandsWithMenuButton.Contains(band))
              BandsWithMenuButton.Remove(band);
          }

          // удаляем рекорд.разделитель
          if (CMInfoId_x_SeparatorBandName.ContainsKey(cm.Id))
          {
            string bandName = CMInfoId_x_SeparatorBandName[cm.Id];
            GridBand band = GView.Bands[bandName];

            foreach (BandedGridColumn col in GView.Columns)
              if (col.OwnerBand.RootBand == band) cols.Add(col);

            GView.Bands.Remove(band);
            CMInfoId_x_SeparatorBandName.Remove(cm.Id);
          }
        }

        for (int i = 0; i < cols.Count; i++)
        {
          GView.Columns.Remove(cols[i]);
        }

        GView.EndUpdate();
      }
    }

    #endregion

    #region virtuals
    protected virtual void OnUpdateFilter()
    { }

    /// <summary>
    /// Language changes reach the data only once DT exists and its data has been created;
    /// BeginUpdate and EndUpdate on Grid batch the repaint of all the changed captions.
    /// </summary>
    protected virtual void OnLanguageChanged(eLangs lang)
    {
      if (DT != null && DT.DataCreated)
      {
        Grid.BeginUpdate();
        DT.SetLang(lang);
        Grid.EndUpdate();
      }
    }

    /// <summary>
    /// Hidden nodes are shown only in dev mode; otherwise the cell's own Visible flag decides. A
    /// null cell counts as not visible.
    /// </summary>
    protected virtual bool IsCellVisible(vEditCell cell)
    {
      if (cell == null) return false;
      if (cell.Node.Hidden && !DT.DevMode) return false;
      return cell.Visible;
    }

    protected virtual void CustomColumn_CustomRowCellEditForEditing(GridView gview, CustomRowCellEditEventArgs e)
    {

    }

    /// <summary>
    /// Maps the node's editor type to a repository item. The push-button and button kinds reuse the
    /// shared PushbuttonEdit and ButtonEdit items after configuring them for this cell, so those
    /// items hold the settings of the last cell configured. An unlisted type gives null, and the
    /// caller then keeps the column's default editor.
    /// </summary>
    protected virtual RepositoryItem GetCellRepositoryEdit(vEditCell cell)
    {
      switch (cell.Node.EditorTypeId)
      {
        case eEditorTypes.Checkbox: return GetCheckboxEdit(cell);
        case eEditorTypes.Spinedit: return GetSpinEdit(cell);
        case eEditorTypes.Combobox: return GetComboboxEdit(cell);
        case eEditorTypes.Datetime: return GetDateTimeEdit(cell);
        case eEditorTypes.Timespan: return GetTimeSpanEdit(cell);
        case eEditorTypes.Textbox: return GetTextEdit(cell);
        case eEditorTypes.IPAddress: return GetIPEdit(cell);
        case eEditorTypes.HexCode: return GetHexEdit(cell);
        case eEditorTypes.ButtonPushButton:
          ConfigurePushbuttonEdit(cell);
          return PushbuttonEdit;
        case eEditorTypes.ButtonButton:
          ConfigureButtonEdit(cell);
          return ButtonEdit;
        case eEditorTypes.Custom: return GetCustomEdit(cell);
      }
      return null;
    }
    #endregion

    #region override events
    /// <summary>
    /// Custom columns are handed to the virtual hook. Info-block rows whose Alias is "FwVer" get
    /// the firmware version editor. Any other cell takes its editor from its vEditCell, and cells
    /// that are missing, disabled or cannot show an editor keep the default repository item.
    /// </summary>
    private void GView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
    {
      GridView view = sender as GridView;

      if (DT.IsCustomColumn(e.Column.FieldName))
      {
        CustomColumn_CustomRowCellEditForEditing(view, e);
        return;
      }

      DataRow row = view.GetDataRow(e.RowHandle);

      if (DT.IsSysInfoBlockRow(row) && (string)row["Alias"] == "FwVer")
      {
        e.RepositoryItem = GetUIFwVerEdit();
        return;
      }

      vEditCell cell = DT.GetCell(e.Column.FieldName, row);

      if (cell == null || !cell.CanShowEditor || !cell.Enable)
        return;

      RepositoryItem ri = GetCellRepositoryEdit(cell);
      if (ri != null)
        e.RepositoryItem = ri;
    }

    /// <summary>
    /// Checks run in order. System columns are cancelled, custom columns are left to their own
    /// handling, and info-block rows follow IsSysInfoColumnReadonly. Other cells are cancelled when
    /// they are invisible, missing, disabled or cannot show an editor.
    /// </summary>
    private void GView_ShowingEditor(object sender, CancelEventArgs e)
    {
      GridView view = sender as GridView;

      // установка прав на совершенно определенную область
      GridColumn col = view.FocusedColumn;
      if (col == null)
        return;
      else
      {
        if (DT.IsSysColumn(col.FieldName))
        {
          e.Cancel = true;
          return;
        }
        else if (DT.IsCustomColumn(col.FieldName))
        {
          return;
        }
      }

      DataRow row = view.GetFocusedDataRow();

      if (DT.IsSysInfoBlockRow(row))
      {
        e.Cancel = IsSysInfoColumnReadonly(col);
        return;
      }

      vEditCell cell = DT.GetCell(col.FieldName, row);

      if (!IsCellVisible(cell))
      {
        e.Cancel = true;
        return;
      }

      if (cell == null || !cell.CanShowEditor || !cell.Enable)
        e.Cancel = true;

      // 1386 если осциллограммы пустые и кнопка для них должна быть неактивной 
      if (cell.IsDSDPEmpty)
      {
        // This cancels every editor type except the push button, even when the earlier checks let
        // the editor open.
        if (cell.Node.EditorTypeId != eEditorTypes.ButtonPushButton)
          e.Cancel = true;
      }
    }

    /// <summary>
    /// Once an editor opens, it gets the same style that GView_RowCellStyle paints for the cell, so
    /// the cell looks the same while being edited. Info-block rows and missing cells keep the
    /// editor's default look.
    /// </summary>
    private void GView_ShownEditor(object sender, EventArgs e)
    {
      GridView view = sender as GridView;

      //установка цветов и стилей
      GridColumn col = view.FocusedColumn;
      if (col == null)
        return;
      DataRow row = view.GetFocusedDataRow();

      if (DT.IsSysInfoBlockRow(row))
        return;

      vEditCell cell = DT.GetCell(col.FieldName, row);
      if (cell == null)
        return;

      if (view.ActiveEditor != null)
        SetEditorAppearance(view.ActiveEditor, UiHelper.CreateStyle(cell, DT));
    }

    /// <summary>
    /// Separator columns and non-data rows, such as group rows, are skipped. System columns get
    /// ViewEmptyColor, custom columns keep their default look, and read-only info-block cells get
    /// inactive colors. All other cells take the style computed from their vEditCell.
    /// </summary>
    private void GView_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      GridView view = sender as GridView;
      if (DT == null || IsSeparatorColumn(e.Column))
        return;

      // Строка не в режиме данных
      if (!view.IsDataRow(e.RowHandle))
        return;

      // установка цветов и стилей для ячеек
      if (DT.IsSysColumn(e.Column.FieldName))
      {
        e.Appearance.BackColor = MyColors.ViewEmptyColor;
        return;
      }
      if (DT.IsCustomColumn(e.Column.FieldName))
      {
        return;
      }

      DataRow row = view.GetDataRow(e.RowHandle);
      if (DT.IsSysInfoBlockRow(row))
      {
        if (IsSysInfoColumnReadonly(e.Column))
        {
          e.Appearance.BackColor = MyColors.InactiveBorder;
          e.Appearance.ForeColor = MyColors.InactiveCaptionText;
        }
        return;
      }

      vEditCell cell = DT.GetCell(e.Column.FieldName, row);
      if (cell == null)
        return;
      //
      AppearanceObject app = e.Appearance;
      vEditCellStyle style = UiHelper.CreateStyle(cell, DT);
      // Each property is assigned only when it differs, and a new Font is built only when the font
      // style differs, so unchanged cells do not get a new Font on every paint.
      if (style.ForeColor != app.ForeColor)
        app.ForeColor = style.ForeColor;
      if (style.BackColor != app.BackColor)
        app.BackColor = style.BackColor;
      if (style.FontStyle != app.Font.Style)
        app.Font = new Font(app.Font, style.FontStyle);
    }
    #endregion
  }
}
