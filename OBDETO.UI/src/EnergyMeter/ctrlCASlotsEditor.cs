/*
 * Shows one block of tariff-schedule slots in a banded grid: each vCMInfo gets a top band holding
 * a Passive band and, when its ICASettings reports an active schedule, an Active band, and each of
 * those bands carries the DT columns of that schedule kind. Init must run first, because it sets
 * the DT that every other member reads, binds the grid, builds the bands through
 * CreateOrModifyColumns and attaches DT.Table. Cell edits come back through OnCellValueChanged,
 * which recalculates change, conflict and error counts on DT and has the parent settings editor
 * refresh. The command button in a slot cell opens a popup menu; the clicked cell rides on each
 * link's Data to the item handlers, and Edit opens a modal form per slot item type whose result DT
 * accepts.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.UIS;
using OBDETO.UI.CYDENORXtraGrid;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.AllDevices.EnergyMeter;

namespace OBDETO.UI.EnergyMeter
{
  internal sealed partial class ctrlCASlotsEditor : ctrlBandGridSettingsEditor, ISettingsSubEditor
  {
    /// <summary>
    /// Maps each schedule kind to the names of the kind bands built for it. CreateKindBand fills
    /// it, the Delete branch of CreateOrModifyColumns prunes it, and CreateContextMenuInfo reads it
    /// to find which kind a clicked band belongs to.
    /// </summary>
    private readonly Dictionary<eCATariffScheduleKind, List<string>> Kind_x_BandNames = new Dictionary<eCATariffScheduleKind, List<string>>();

    /// <summary>
    /// Runs after InitializeComponent because imagesColumns exists only then. Passive bands get
    /// image index -1 and so show no glyph; active bands get the index of the running icon just
    /// appended to the collection.
    /// </summary>
    public ctrlCASlotsEditor()
    {
      InitializeComponent();

      ShowColumnMenuButton = false;
      repoSchedule.ReadOnly = true;

      _imgIdx_Passive = -1;
      _imgIdx_Active = imagesColumns.Images.Add(Properties.Resources.running_16);
    }
    /// <summary>
    /// Hides the base DT with a typed view. It yields null until Init assigns base.DT, and the cast
    /// throws if that SubDT is not a DTCASlots.
    /// </summary>
    internal new DTCASlots DT { get { return (DTCASlots)base.DT; } }
    /// <summary>
    /// Requires that this control sit exactly four parents below a ctrlSettingsEditor; any other
    /// nesting makes the cast fail or a Parent be null.
    /// </summary>
    private ctrlSettingsEditor ParentEditor { get { return (ctrlSettingsEditor)Parent.Parent.Parent.Parent; } }

    #region uis

    /// <summary>
    /// Fallback widths, used only when no saved width matches. The checks run in order, so "Name"
    /// returns 30 before any member test, and a command member gets 24.
    /// </summary>
    private int GetColDefaultWidth(string memberAlias)
    {
      if (memberAlias == "Name") return 30;
      if (DT.IsMember_Name(memberAlias)) return 50;
      if (DT.IsMember_Commands(memberAlias)) return 24;
      if (DT.IsMember_DaySingleTariff(memberAlias)) return 60;
      if (memberAlias == "DailySchedule") return 60;
      return 30;
    }
    /// <summary>
    /// A saved width for this block's alias wins and returns early. In that case the command-column
    /// restrictions and the group, merge and sort options below are not applied. For example, a
    /// saved entry of 80 sets the width to 80 and leaves every other option as it was.
    /// </summary>
    private void SetColUI(BandedGridColumn col, string memberAlias = null)
    {
      // Slot columns pass their member alias because their FieldName is a per-CM DT column name,
      // while saved entries are keyed by alias; colNo passes nothing and is looked up as "Name".
      string alias = memberAlias ?? col.FieldName;
      var uisLst = UISettingsBase.S.GetPointsEditorColumns(DT.Block.Alias);
      if (uisLst != null)
      {
        UisColumn uis = uisLst.FirstOrDefault(o => o.FieldName == alias);
        if (uis != null)
        {
          col.Width = uis.Width;
          return;
        }
      }

      col.Width = GetColDefaultWidth(alias);
      if (DT.IsMember_Commands(alias))
      {
        col.OptionsColumn.FixedWidth = true;
        col.OptionsColumn.AllowSize = false;
        col.OptionsFilter.AllowAutoFilter = false;
        col.OptionsFilter.AllowFilter = false;
      }

      col.OptionsColumn.AllowGroup = DefaultBoolean.True;
      col.OptionsColumn.AllowMove = false;
      col.OptionsColumn.AllowMerge = DefaultBoolean.True;
      col.OptionsColumn.AllowSort = DefaultBoolean.True;
    }

    #endregion

    /// <summary>
    /// Command members always get the button editor. The memo editor goes only to single-tariff day
    /// members in the DailySchedules block and to DailySchedule in the WeeklySchedules block. Null
    /// tells callers to fall back.
    /// </summary>
    private RepositoryItem GetMemberEdit(string alias)
    {
      if (DT.IsMember_Commands(alias)) return repoCommands;
      else if ((DT.Block.Alias == "DailySchedules" && DT.IsMember_DaySingleTariff(alias)) ||
               (DT.Block.Alias == "WeeklySchedules" && alias == "DailySchedule"))
        return repoSchedule;

      return null;
    }
    /// <summary>
    /// Dummy slot cells get the command button whatever their alias; other cells fall back to the
    /// base editor when GetMemberEdit returns null.
    /// </summary>
    protected override RepositoryItem GetCellRepositoryEdit(vEditCell cell)
    {
      if (cell is vCADummySlotEditCell) return repoCommands;

      return GetMemberEdit(cell.Node.Alias) ?? base.GetCellRepositoryEdit(cell);
    }
    /// <summary>
    /// Unlike GetCellRepositoryEdit there is no base fallback here, so null means no custom editor.
    /// </summary>
    protected override RepositoryItem GetCustomEdit(vEditCell cell)
    {
      return GetMemberEdit(cell.Node.Alias);
    }
    /// <summary>
    /// Dummy cells and command cells show no tooltip.
    /// </summary>
    protected override ToolTipControlInfo GetEditCellTooltip(vEditCell cell, object obj)
    {
      if (cell is vCADummySlotEditCell) return null;
      if (DT.IsMember_Commands(cell.Node.Alias)) return null;

      return base.GetEditCellTooltip(cell, obj);
    }

    #region grid

    private readonly int _imgIdx_Passive, _imgIdx_Active;
    /// <summary>
    /// The band name follows "bandRC{id}.Kind{n}"; CM id 7 with a kind whose value is 1 gives
    /// "bandRC7.Kind1". That name is also stored under its kind in Kind_x_BandNames. Pressing the
    /// band is disabled whenever band menu buttons are shown.
    /// </summary>
    private GridBand CreateKindBand(GridBand cmBand, vCMInfo cm, eCATariffScheduleKind kind)
    {
      GridBand kindBand = cmBand.Children.AddBand("");
      kindBand.Name = Helper.Fill("bandRC{0}.Kind{1}", cm.Id, (int)kind);
      kindBand.Tag = cm.Id;
      kindBand.ImageAlignment = StringAlignment.Near;

      if (kind == eCATariffScheduleKind.Passive)
      {
        kindBand.ImageIndex = _imgIdx_Passive;
        kindBand.Caption = T.PassiveSchedule.Get(DTLang);
      }
      else if (kind == eCATariffScheduleKind.Active)
      {
        kindBand.ImageIndex = _imgIdx_Active;
        kindBand.Caption = T.ActiveSchedule.Get(DTLang);
      }

      kindBand.ToolTip = kindBand.GetTextCaption();
      kindBand.OptionsBand.AllowPress = !ShowBandMenuButton;
      AddMenuButtonToBand(kindBand);

      Helper.AddItemById(Kind_x_BandNames, kindBand.Name, kind);

      return kindBand;
    }
    /// <summary>
    /// None and Add build bands and columns, Delete prunes the kind map and then defers to the base
    /// class, and any other mode does nothing here. Each CM's Data must implement ICASettings, or
    /// the HasActiveSchedule check throws.
    /// </summary>
    protected override void CreateOrModifyColumns(IEnumerable<vCMInfo> cms, eCMModifyType mod, UisEditorForm uis)
    {
      if (mod.In(eCMModifyType.None, eCMModifyType.Add))
      {
        var kinds = new eCATariffScheduleKind[] { eCATariffScheduleKind.Passive, eCATariffScheduleKind.Active };

        // Batches the column and band changes into a single view update, closed by EndUpdate after
        // the loop.
        GView.BeginUpdate();

        foreach (var cm in cms)
        {
          var cmBand = CreateRecloserBand(cm);
          List<string> cmCols = DT.GetCMColumns(cm.Id);

          foreach (eCATariffScheduleKind kind in kinds)
          {
            // With no active schedule the Active band is never made, so that CM's active-kind DT
            // columns get no grid column at all.
            if (kind == eCATariffScheduleKind.Active && !(cm.Data as ICASettings).HasActiveSchedule) continue;

            var kindBand = CreateKindBand(cmBand, cm, kind);
            foreach (var col in cmCols)
            {
              // Each DT column is placed only under the band of its own schedule kind, so no
              // column is added twice.
              if (DT.GetColumnScheduleKind(col) != kind) continue;

              StructMember m = DT.GetSlotStructMember(DT.GetColumnMemberAlias(col));
              BandedGridColumn bcol = GView.Columns.AddField(col);
              bcol.Tag = m;
              bcol.Caption = m.Name.GetByLang(DT.Lang);
              bcol.ToolTip = (m.Description ?? m.Name).GetByLang(DT.Lang);
              bcol.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;

              SetColUI(bcol, m.Alias);

              bcol.Visible = true;

              bcol.OwnerBand = kindBand;

              bcol.ColumnEdit = GetMemberEdit(m.Alias);
              // Only command columns can be edited in place; slot values change through the popup
              // editors instead.
              bcol.OptionsColumn.ReadOnly = !DT.IsMember_Commands(m.Alias);
            }

            kindBand.Visible = true;
          }

          CreateRecloserSeparatorBand(cm);
        }

        GView.EndUpdate();
      }
      else if (mod == eCMModifyType.Delete)
      {
        foreach (vCMInfo cm in cms)
        {
          // Finds the CM's top band by its stored name and drops every child kind-band name from
          // all kind lists before the base removes the bands, so stale names can no longer match
          // in CreateContextMenuInfo.
          GridBand tariffBand = GView.Bands[CMInfoId_x_BandName[cm.Id]];

          foreach (GridBand kindBand in tariffBand.Children)
            foreach (var pair in Kind_x_BandNames)
              pair.Value.RemoveAll(bandName => kindBand.Name == bandName);
        }

        base.CreateOrModifyColumns(cms, mod, uis);
      }
    }
   
    /// <summary>
    /// Finds the kind in three steps. A CM top band gives no kind. A registered kind band gives the
    /// kind stored for it. Otherwise the column's schedule kind is used. For example, a click on
    /// "bandRC7.Kind1" registered under Active yields Active, while a click on a CM top band with
    /// no column leaves the kind null.
    /// </summary>
    private vContextMenuInfo CreateContextMenuInfo(eCellMenuItem itemType, vBlock block, vCMInfo cmInfo, string columnName, string bandName)
    {
      eCATariffScheduleKind? kind = null;
      if (!bandName.IsEmpty())
      {
        bool recloserBand = false;
        foreach (var pair in CMInfoId_x_BandName)
          if (bandName == pair.Value)
          {
            recloserBand = true;
            break;
          }

        if (!recloserBand)
          foreach (var pair in Kind_x_BandNames)
          {
            List<string> bands = pair.Value;
            if (bands.Contains(bandName))
            {
              kind = pair.Key;
              break;
            }
          }
      }

      if (!kind.HasValue && !columnName.IsEmpty()) kind = DT.GetColumnScheduleKind(columnName);

      return new vCATariffScheduleContextMenuInfo(itemType, block, cmInfo, columnName, bandName, kind);
    }
    /// <summary>
    /// Builds a source info for the exported CM and a destination info for the target CM, with no
    /// column, band or kind, and lets DT copy values across as a PasteCopyCM action.
    /// </summary>
    private void MergeWithImport(vCMExportInfo srcCM, vCMInfo dstCM, vBlock block)
    {
      vCATariffScheduleContextMenuInfo srcInfo = new vCATariffScheduleContextMenuInfo(eCellMenuItem.ExportCopyCM, block, srcCM, null, null, null);
      vCATariffScheduleContextMenuInfo dstInfo = new vCATariffScheduleContextMenuInfo(eCellMenuItem.PasteCopyCM, block, dstCM, null, null, null);
      DT.Menu_SetValues(dstInfo.MenuItemType, dstInfo, srcInfo);
    }

    #endregion

    /// <summary>
    /// Change, error and conflict counts are all worked out from one list of visible cells. On any
    /// conflict, only this CM's columns whose member is in UniqueMembers are redrawn. The row is
    /// refreshed only when the cell has dependents, and the parent change count is raised only when
    /// the block changed.
    /// </summary>
    protected override void OnCellValueChanged(vEditCell cell, int rowHandle, GridColumn column, bool recalcAllBlockCounts)
    {
      List<vCell> cells = DT.GetBlockVisibleCells(DT.Block);
      bool blockModified = DT.Block.CalcChangesAndDifferFromCM(cells);
      int conflicts = DT.CalcConflicts();
      DT.Block.CalcErrorsCount(cells);

      if (conflicts > 0)
        foreach (string col in DT.GetCMColumns(cell.CMInfoId))
        {
          string alias = DT.GetColumnMemberAlias(col);
          if (DT.UniqueMembers.Contains(alias)) RefreshGridColumn(GView.Columns[col]);
        }

      if (cell.DependentCells != null) GView.RefreshRow(rowHandle);

      if (blockModified) DT.ParentDT.RaiseChangesCountChanged();

      CalcCellCommandsVisibility(cell);
      ParentEditor.RefreshBlockTreeCountColumnsVisibility();
    }
    /// <summary>
    /// Ignores the gview argument and always passes this editor's GView.
    /// </summary>
    internal override void CalcCellCommandsVisibility(vEditCell cell, BandedGridView gview = null)
    {
      ParentEditor.CalcCellCommandsVisibility(cell, GView);
    }
    /// <summary>
    /// The parent builds the menu first. Custom items are added only when a menu exists, the mode
    /// is not ViewRemote, and the clicked band maps to a CM.
    /// </summary>
    internal override void ShowGridBandContextMenu(BandedGridView gview, GridMenuEventArgs e)
    {
      ParentEditor.ShowGridBandContextMenu(gview, e);
      if (e.Menu != null && DT.EditMode != eStngsEditMode.ViewRemote)
      {
        GridBand band = ((BandedGridHitInfo)e.HitInfo).Band;
        if (band != null)
        {
          vCMInfo cm = GetCMInfoByBand(band);
          if (cm != null) AddCustomMenuItems(e.Menu, cm, null, band.Name);
        }
      }
    }
    /// <summary>
    /// Same pattern for column headers; the column's FieldName identifies the CM and is passed on
    /// as the column name.
    /// </summary>
    internal override void ShowGridColumnContextMenu(ctrlBandGridSettingsEditor sender, BandedGridView gview, GridMenuEventArgs e)
    {
      ParentEditor.ShowGridColumnContextMenu(this, gview, e);
      if (e.Menu != null && DT.EditMode != eStngsEditMode.ViewRemote && e.HitInfo.Column != null)
      {
        string column = e.HitInfo.Column.FieldName;
        vCMInfo cm = GetCMInfoByColumn(column);
        if (cm != null) AddCustomMenuItems(e.Menu, cm, column, null);
      }
    }
    /// <summary>
    /// An empty override, so the base handling of width changes never runs for this grid.
    /// </summary>
    protected override void GView_ColumnWidthChanged(object sender, ColumnEventArgs e)
    {
    }

    /// <summary>
    /// The item's Tag must be a vContextMenuInfo. Values are applied through the parent DT with no
    /// source info, then a filter refresh is posted.
    /// </summary>
    private void ColumnMenu_Common_Click(object sender, EventArgs e)
    {
      DXMenuItem mnu = (DXMenuItem)sender;
      vContextMenuInfo mnuInfo = (vContextMenuInfo)mnu.Tag;

      DT.ParentDT.Menu_SetValues(mnuInfo.MenuItemType, mnuInfo, null);
      ParentEditor.PostUpdateFilter();
    }
    /// <summary>
    /// Acts only for Current and LastRead settings. It scans for the first submenu whose first item
    /// is tagged with the marker action (LoadFileToDT in dev mode, Open otherwise), and the item
    /// after it starts a new group. If the marker is last or missing, idx reaches Count and nothing
    /// changes. For example, a marker at index 2 marks item 3.
    /// </summary>
    private void AddCustomMenuItems(GridViewMenu menu, vCMInfo cmInfo, string columnName, string bandName)
    {
      if (menu == null || cmInfo == null ||
          !cmInfo.Data.Kind.In(eCMSettingsKinds.Current, eCMSettingsKinds.LastRead))
        return;

      int idx = 0;
      for (idx = 0; idx < menu.Items.Count; idx++)
      {
        DXMenuItem item = menu.Items[idx];
        if (!(item is DXSubMenuItem)) continue;

        DXSubMenuItem subMenu = item as DXSubMenuItem;
        if (subMenu.Items.Count == 0) continue;

        vContextMenuInfo menuInfo = subMenu.Items[0].Tag as vContextMenuInfo;
        if (menuInfo == null) continue;

        if (menuInfo.MenuItemType == (DT.DevMode ? eCellMenuItem.EnergomeraCEv3_LoadFileToDT : eCellMenuItem.Open))
        {
          idx++;
          break;
        }
      }

      if (menu.Items.Count > idx)
        menu.Items[idx].BeginGroup = true;
    }

    #region draw cell

    protected override void DrawCell_CustomEdit(GridView gview, vEditCell edCell, RowCellCustomDrawEventArgs e)
    {
      e.DisplayText = edCell.GetDisplayText(DTLang, DT, e.CellValue);
    }

    #endregion

    #region cell Commands

    /// <summary>
    /// The Paste link is shown only while this holds an item.
    /// </summary>
    private ICATariffScheduleItem ClipboardScheduleItem;

    /// <summary>
    /// Responds only to Ellipsis or Plus on a slot cell. Dummy cells have no item, so Edit, Delete
    /// and Copy stay hidden. Add and Insert need an editable cell with room left; with 4 of 4 slots
    /// used, both are hidden. Every link gets the cell in Data before the menu opens at the mouse.
    /// </summary>
    private void CommandEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      vEditCell cell = GetFocusedEditCell();

      if (!(cell is vCASlotEditCell)) return;
      vCASlotEditCell slotCell = cell as vCASlotEditCell;

      if (e.Button.Kind.In(ButtonPredefines.Ellipsis, ButtonPredefines.Plus))
      {
        ICATariffScheduleItem item = slotCell is vCADummySlotEditCell ? null : DT.GetSlotItem(slotCell);
        int slotCount = DT.GetSlotCount(slotCell);
        int maxSlotCount = DT.GetMaxSlotCount(slotCell);

        foreach (BarItemLink link in popupMenu1.ItemLinks)
        {
          if (link.Item == bbiAdd)
            link.Visible = !cell.NotEditable && slotCount < maxSlotCount;
          else if (link.Item == bbiInsert)
            link.Visible = !cell.NotEditable && slotCount < maxSlotCount;
          else if (link.Item == bbiEdit)
            link.Visible = !cell.NotEditable && item != null && !item.IsEmpty;
          else if (link.Item == bbiDelete)
            link.Visible = !cell.NotEditable && item != null && !item.IsEmpty;
          else if (link.Item == bbiCopy)
            link.Visible = item != null && !item.IsEmpty;
          else if (link.Item == bbiPaste)
            link.Visible = !cell.NotEditable && ClipboardScheduleItem != null;

          link.Data = cell;
        }

        popupMenu1.ShowPopup(Control.MousePosition);
      }
    }

    /// <summary>
    /// Reads and then clears the cell so a later click cannot act on a stale one; it returns null
    /// if the link carried none.
    /// </summary>
    private static vCASlotEditCell GetPopupMenuTargetCell(ItemClickEventArgs e)
    {
      vCASlotEditCell slotCell = e.Link.Data as vCASlotEditCell;
      e.Link.Data = null;
      return slotCell;
    }
    private void bbiAdd_ItemClick(object sender, ItemClickEventArgs e)
    {
      GetPopupMenuTargetCell(e);
    }
    /// <summary>
    /// The name-length limit comes from the CM for the item's type, and the form is chosen by
    /// DT.SlotItemType. Only the daily form gets the tariff count and a time-of-day format; the
    /// others get the CM's schedules. DT changes only on OK, but the grid refresh below runs either
    /// way.
    /// </summary>
    private void bbiEdit_ItemClick(object sender, ItemClickEventArgs e)
    {
      vCASlotEditCell slotCell = (vCASlotEditCell)GetPopupMenuTargetCell(e);
      if (slotCell == null) return;

      vCMInfo cmInfo = DT.GetCellCMInfo(slotCell);
      ICASettings cm = cmInfo.Data as ICASettings;
      ICATariffScheduleItem item = DT.GetSlotItem(slotCell);

      int maxItemNameLength = cm.GetMaxNameLength(item.ItemType);

      if (DT.SlotItemType == eCATariffScheduleItem.Daily)
      {
        var frm = new frmDailyScheduleEditor(item as CADailySchedule, cm.GetTariffCount(), "HH:mm", maxItemNameLength, DTLang);
        if (frm.ShowDialog() == DialogResult.OK)
          DT.AcceptChangesFrom(frm.GetResult(), slotCell);
      }
      else if (DT.SlotItemType == eCATariffScheduleItem.Weekly)
      {
        var frm = new frmWeeklyScheduleEditor(item as CAWeeklySchedule, cm.CASchedules.Value, maxItemNameLength, DTLang);
        if (frm.ShowDialog() == DialogResult.OK)
          DT.AcceptChangesFrom(frm.GetResult(), slotCell);
      }
      else if (DT.SlotItemType == eCATariffScheduleItem.Seasonal)
      {
        var frm = new frmSeasonalScheduleEditor(item as CASeasonalSchedule, cm.CASchedules.Value, "dd MMM HH:mm", maxItemNameLength, DTLang);
        if (frm.ShowDialog() == DialogResult.OK)
          DT.AcceptChangesFrom(frm.GetResult(), slotCell);
      }
      else if (DT.SlotItemType == eCATariffScheduleItem.SpecialDay)
      {
        var frm = new frmSpecialDayEditor(item as CASpecialDay, cm.CASchedules.Value, "dd MMM", DTLang);
        if (frm.ShowDialog() == DialogResult.OK)
          DT.AcceptChangesFrom(frm.GetResult(), slotCell);
      }

      // Closes any open editor and relays out the view, then best-fits the single-tariff day
      // columns of this slot, since their memo text may now be wider or narrower.
      GView.CloseEditor();
      GView.LayoutChanged();
      foreach (vCASlotEditCell slot in DT.GetSlotCells(slotCell))
        if (DT.IsMember_DaySingleTariff(slot.Node.Alias))
          GView.Columns[slot.ColumnName].BestFit();

      ParentEditor.PostUpdateFilter();
    }
    private void bbiInsert_ItemClick(object sender, ItemClickEventArgs e)
    {
      GetPopupMenuTargetCell(e);
    }
    /// <summary>
    /// Erases the slot in DT, then refreshes the grid and the parent's filter the same way Edit
    /// does.
    /// </summary>
    private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
    {
      vCASlotEditCell slotCell = (vCASlotEditCell)GetPopupMenuTargetCell(e);
      if (slotCell == null) return;

      DT.EraseSlot(slotCell);
      GView.CloseEditor();
      GView.LayoutChanged();
      ParentEditor.PostUpdateFilter();
    }
    private void bbiCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
      GetPopupMenuTargetCell(e);
    }
    private void bbiPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
      GetPopupMenuTargetCell(e);
    }

    #endregion

    #region OnLanguageChanged

    /// <summary>
    /// Does nothing until DT has data. The language is set on DT before captions are read again,
    /// because GetByLang uses DT.Lang. Only columns tagged with a StructMember are re-captioned.
    /// </summary>
    protected override void OnLanguageChanged(eLangs lang)
    {
      if (DT != null && DT.DataCreated)
      {
        GView.BeginUpdate();

        DT.SetLang(lang);

        foreach (BandedGridColumn col in GView.Columns)
          if (col.Tag != null)
          {
            StructMember m = col.Tag as StructMember;
            if (m != null)
            {
              col.Caption = m.Name.GetByLang(DT.Lang);
              col.ToolTip = (m.Description ?? m.Name).GetByLang(DT.Lang);
            }
          }

        GView.EndUpdate();
      }
    }
    /// <summary>
    /// Gives fixed captions to the BlockName and Name columns when present. CM band captions are
    /// rebuilt only for CMs still in DT.CMs, and all columns are best-fitted at the end.
    /// </summary>
    internal override void LocalizeControls(eLangs lang)
    {
      Dictionary<string, TDict> labels = new Dictionary<string, TDict>
      {
        { nameof(IEMBlockAlias.BlockName), T.Block },
        { nameof(IEMBlockAlias.Name), T.CAScheduleNo }
      };
      foreach (var pair in labels)
      {
        BandedGridColumn col = GView.Columns[pair.Key];
        if (col != null) col.Caption = pair.Value.Get(lang);
      }

      foreach (var pair in CMInfoId_x_BandName)
      {
        GridBand recloserBand = GView.Bands[pair.Value];
        vCMInfo cm = DT.CMs.FirstOrDefault(o => o.Id == pair.Key);

        if (cm != null)
          recloserBand.Caption = GetRecloserBandCaption(cm, lang);
      }
      GView.BestFitColumns();
    }

    #endregion

    #region ISettingsSubEditor
    /// <summary>
    /// The order matters: DT first, because every other member reads it; AssignGrid before SetColUI
    /// and column building, which use GView; columns before DataSource. Column spans are
    /// registered, keyed by row id, only when DT has some.
    /// </summary>
    void ISettingsSubEditor.Init(OBDETO.AllDevices.Base.SubDT dt)
    {
      base.DT = dt;

      gcPoints.BeginInit();

      AssignGrid(gcPoints);

      SetColUI(colNo);

      CreateOrModifyColumns(dt.CMs, eCMModifyType.None, null);

      gcPoints.DataSource = DT.Table;

      if (DT.ColSpans != null && DT.ColSpans.Count > 0)
      {
        (GView as CydenorBandedGridView).RowIdFieldName = nameof(vSpanRow.RowId);
        foreach (vColSpan colSpan in DT.ColSpans) (GView as CydenorBandedGridView).AddColSpan(colSpan.RowId, colSpan.ColNames);
      }

      gcPoints.EndInit();
    }
    /// <summary>
    /// Saves colNo plus the columns of the first visible CM, keyed by member alias, which is what
    /// SetColUI looks up. One CM's widths therefore apply to every CM of the block. Each returned
    /// name must have a grid column, since col is not null-checked.
    /// </summary>
    void ISettingsSubEditor.SaveSettings()
    {
      List<UisColumn> cols = new List<UisColumn>();
      cols.Add(new UisColumn(colNo));

      List<string> colNames = DT.GetFirstVisibleCMColumns();
      if (colNames != null)
        foreach (string colName in colNames)
        {
          BandedGridColumn col = GView.Columns.ColumnByFieldName(colName);
          if (col.Tag is StructMember)
          {
            StructMember m = (StructMember)col.Tag;
            var uis = new UisColumn(col, m.Alias);
            cols.Add(uis);
          }
        }

      UISettingsBase.S.SetPointsEditorColumns(DT.Block.Alias, cols);
    }
    /// <summary>
    /// These explicit members forward to the matching base members; OnUIFwVerChanged does nothing.
    /// </summary>
    void ISettingsSubEditor.SetVisibleCMs(int[] cmInfoIds) { SetVisibleCMs(cmInfoIds); }
    void ISettingsSubEditor.RefreshRecloserBandCaption(vCMInfo cm) { RefreshRecloserBandCaption(cm); }
    void ISettingsSubEditor.CreateOrModifyColumns(IEnumerable<vCMInfo> cms, eCMModifyType mod, UisEditorForm uis) { CreateOrModifyColumns(cms, mod, uis); }
    void ISettingsSubEditor.CellContextMenuClick(eCellMenuItem itemId) { CellContextMenuClick(itemId); }
    void ISettingsSubEditor.RefreshGridRows() { RefreshGridRows(); }
    void ISettingsSubEditor.OnLanguageChanged(eLangs lang) { OnLanguageChanged(lang); }
    void ISettingsSubEditor.LocalizeControls(eLangs lang) { LocalizeControls(lang); }
    void ISettingsSubEditor.OnUIFwVerChanged(int cmInfoId, Version ver) { }

    DevExpress.XtraGrid.Views.BandedGrid.BandedGridView ISettingsSubEditor.GView { get { return GView; } }
    DTBase ISettingsSubEditor.DT { get { return base.DT; } }
    bool ISettingsSubEditor.ShowDSDP { get { return ShowDSDP; } set { ShowDSDP = value; } }
    bool ISettingsSubEditor.ShowExtendedToolTips { get { return ShowExtendedToolTips; } set { ShowExtendedToolTips = value; } }
    #endregion
  }
}
