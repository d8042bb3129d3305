/*
 * Shows the points of one block in a banded grid: a fixed left band holds Name, Designation and
 * Units, and each CM gets its own band with one column per point-struct member, ordered by member
 * position. ISettingsSubEditor.Init must run first, because it sets the data table that every
 * other member reads through DT, builds the columns and binds DT.Table as the data source. Column
 * widths and sort orders are read from the saved UI settings for the block alias, with fixed
 * defaults when nothing is saved, and SaveSettings writes them back. Cell edits recount changes,
 * conflicts and errors. Menus, command visibility and tree refreshes go to the parent settings
 * editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.Comms;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.Comms;
using OBDETO.UI.UIS;
using MellaVan.Data.DAL;

namespace OBDETO.UI.Comms
{
    internal sealed partial class ctrlPointsEditor : ctrlBandGridSettingsEditor, ISettingsSubEditor
    {
        /// <summary>
        /// The Units and Designation cells share one fore colour. The spin editor is right-aligned
        /// with its button moved to the left.
        /// </summary>
        public ctrlPointsEditor()
        {
            InitializeComponent();
            colUnits.AppearanceCell.ForeColor = MyColors.Column_UnitsForeColor;
            colUnits.AppearanceCell.Options.UseForeColor = true;
            colDesignation.AppearanceCell.ForeColor = MyColors.Column_UnitsForeColor;
            colDesignation.AppearanceCell.Options.UseForeColor = true;
            ShowColumnMenuButton = false;
            SpinEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            SpinEdit.Buttons[0].IsLeft = true;
        }

        /// <summary>
        /// Hides the base DT with a typed view of it. The cast throws if the data assigned in Init
        /// is not a DTPPoints.
        /// </summary>
        internal new DTPPoints DT
        {
            get { return (DTPPoints)base.DT; }
        }

        private ctrlSettingsEditor ParentEditor
        {
            // Reached by walking four Parent levels, so it only works while this control sits at
            // that depth inside a ctrlSettingsEditor. A missing level throws
            // NullReferenceException, and a different top type throws InvalidCastException.
            get { return (ctrlSettingsEditor)Parent.Parent.Parent.Parent; }
        }

        /// <summary>
        /// Fallback width used by SetColUI when no saved width exists for a field name or member
        /// alias. Any alias not listed gets 40. For example, "Cmd" gives 130 and "Index" gives 55.
        /// </summary>
        private static int GetColDefaultWidth(string alias)
        {
            if (Helper.In(alias, "Mode", "Mode", "Mode", "Mode"))
                return 40;
            if (alias == "Index")
                return 55;
            if (Helper.In(alias, "Number", "Number"))
                return 65;
            if (alias == "Address")
                return 65;
            if (alias == "DbandAddr")
                return 65;
            if (alias == "Class")
                return 50;
            if (alias == "ValCoeff")
                return 60;
            if (alias == "Group")
                return 50;
            if (alias == "Timeout")
                return 55;
            if (alias == "Spontaneous")
                return 55;
            if (alias == "ReqSelect")
                return 55;
            if (alias == "Timeout")
                return 55;
            if (alias == "Cmd")
                return 130;
            if (alias == "Name")
                return 150;
            if (alias == "Units")
                return 40;
            return 40;
        }

        /// <summary>
        /// Looks up the saved column list for the current block and matches an entry by memberAlias
        /// if one is given, else by the grid field name. Per-CM columns are matched by member
        /// alias, so one saved entry serves the same member in every CM band. Only fixed columns,
        /// where memberAlias is null, also get their saved sort order back.
        /// </summary>
        private void SetColUI(BandedGridColumn col, string memberAlias = null)
        {
            List<UisColumn> cols = UISettingsBase.S.GetPointsEditorColumns(DT.Block.Alias);
            if (cols != null)
            {
                var c = cols.FirstOrDefault(o => o.FieldName == (memberAlias ?? col.FieldName));
                if (c != null)
                {
                    col.Width = c.Width;
                    if (memberAlias == null)
                        col.SortOrder = c.SortOrder;
                    return;
                }
            }

            // Reached when nothing is saved for the block or no entry matches. For example,
            // colName with no saved entry gets 150.
            col.Width = GetColDefaultWidth(memberAlias ?? col.FieldName);
        }

        /// <summary>
        /// Passes the member alias rather than the CM-specific field name, so the lookup is the
        /// same for every CM.
        /// </summary>
        private void SetColUI(BandedGridColumn col, StructMember m)
        {
            SetColUI(col, m.Alias);
        }

        #region Создание MS Excel-Like Band columns in GridView
        /// <summary>
        /// Create and Modify both add a band per given CM, followed by a separator band, and fill
        /// it with one column per member. Remove is left to the base class. Any other value of mod
        /// changes nothing.
        /// </summary>
        protected override void CreateOrModifyColumns(IEnumerable<vCMInfo> cms, eCMModifyType mod, UisEditorForm uis)
        {
            switch (mod)
            {
                case eCMModifyType.Create:
                case eCMModifyType.Modify:
                    // Batches all column and band changes into a single repaint; EndUpdate below
                    // must always follow.
                    GView.BeginUpdate();
                    // The fixed columns' visibility is re-read from DT on every Create or Modify.
                    colUnits.Visible = DT.UnitsVisible;
                    colDesignation.Visible = DT.DesignationVisible;

                    foreach (vCMInfo ci in cms)
                    {
                        GridBand band1 = CreateRecloserBand(ci);

                        foreach (StructMember m in DT.PointStruct.Members.OrderBy(o => o.Position))
                        {
                            // The field name combines member alias and CM id, so the same member
                            // gets a distinct column in each CM band.
                            string colName = DTBase.GetColumnName(m.Alias, ci.Id);
                            BandedGridColumn col = GView.Columns.AddField(colName);
                            // The member kept in Tag is what OnLanguageChanged and SaveSettings
                            // use to recognise generated columns.
                            col.Tag = m;
                            col.Caption = m.Name.GetByLang(DT.Lang);
                            // The tooltip falls back to the member name when there is no
                            // description.
                            col.ToolTip = (m.Description ?? m.Name).GetByLang(DT.Lang);
                            col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                            SetColUI(col, m);
                            col.Visible = true;
                            col.OwnerBand = band1;

                            // For the Cmd member, the header is centred and the cell text is
                            // aligned to the near side.
                            if (m.Alias == "Cmd")
                            {
                                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                                col.AppearanceHeader.Options.UseTextOptions = true;

                                col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                                col.AppearanceCell.Options.UseTextOptions = true;
                            }

                            // Overrides the Visible = true set above: ValCoeff is shown only if
                            // the member is supported by this CM's firmware version.
                            // OnUIFwVerChanged reapplies the same rule when the version changes.
                            if (m.Alias == "ValCoeff")
                                col.Visible = m.IsSupported(ci.FwVersion);
                        }

                        CreateRecloserSeparatorBand(ci);


                    }

                    GView.EndUpdate();
                    break;
                case eCMModifyType.Remove:
                    base.CreateOrModifyColumns(cms, mod, uis);
                    break;
            }
        }
        #endregion Создание MS Excel-Like Band columns in GridView

        /// <summary>
        /// Does nothing until the data is created. After DT switches language, only columns whose
        /// Tag is a StructMember get new captions and tooltips; the fixed designer columns have no
        /// Tag and keep their captions.
        /// </summary>
        protected override void OnLanguageChanged(eLangs lang)
        {
            if (DT != null && DT.DataCreated)
            {
                GView.BeginUpdate();
                DT.SetLang(lang);

                foreach (BandedGridColumn col in GView.Columns)
                {
                    if (col.Tag != null)
                    {
                        StructMember m = col.Tag as StructMember;
                        if (m != null)
                        {
                            col.Caption = m.Name.GetByLang(DT.Lang);
                            col.ToolTip = (m.Description ?? m.Name).GetByLang(DT.Lang);
                        }
                    }
                }

                GView.EndUpdate();
            }
        }

        /// <summary>
        /// The steps run in order: the block's visible cells are gathered once and reused for the
        /// change and error counts, then all conflicts are counted. When any conflict exists, every
        /// unique-key column of the edited cell's CM is refreshed so conflict marks repaint. The
        /// whole row is refreshed only when the cell has dependents. The parent DT raises its
        /// changes-count event only when CalcChangesAndDifferFromCM returns true.
        /// </summary>
        protected override void OnCellValueChanged(vEditCell cell, int rowHandle, GridColumn column, bool recalcAllBlockCounts)
        {
            List<vCell> cells = DT.GetBlockVisibleCells(DT.Block);

            bool calcChangesAndDifferFromConf = DT.Block.CalcChangesAndDifferFromCM(cells);

            int conflictsTotalCount = DT.CalcConflicts();
            DT.Block.CalcErrorsCount(cells);
            if (conflictsTotalCount > 0)
            {
                foreach (string s in DT.UniqueKeyAliases)
                {
                    string colName = DTBase.GetColumnName(s, cell.CMInfoId);
                    RefreshGridColumn(GView.Columns[colName]);
                }
            }

            if (cell.DependentCells != null)
            {
                GView.RefreshRow(rowHandle);
            }

            if (calcChangesAndDifferFromConf)
            {
                ((DTBase)DT.ParentDT).RaiseChangesCountChanged();
            }

            CalcCellCommandsVisibility(cell);

            ParentEditor.RefreshBlockTreeCountColumnsVisibility();
        }

        /// <summary>
        /// Always passes this editor's own view to the parent, whatever view the caller gave.
        /// </summary>
        internal override void CalcCellCommandsVisibility(vEditCell cell, BandedGridView gview = null)
        {
            ParentEditor.CalcCellCommandsVisibility(cell, GView);
        }

        #region Context menu
        /// <summary>
        /// The parent builds the band menu first. Flash copy items are then added only outside
        /// Configuration mode and only when the clicked band belongs to a CM, with that CM's Mode
        /// column as the target.
        /// </summary>
        internal override void ShowGridBandContextMenu(BandedGridView gview, GridMenuEventArgs e)
        {
            ParentEditor.ShowGridBandContextMenu(gview, e);

            if (e.Menu != null && DT.EditMode != eStngsEditMode.Configuration)
            {
                GridBand band = ((BandedGridHitInfo)e.HitInfo).Band;
                if (band != null)
                {
                    vCMInfo cmInfo = GetCMInfoByBand(band);
                    if (cmInfo != null)
                    {
                        string columnName = DTBase.GetColumnName("Mode", cmInfo.Id);
                        AddCustomMenuItems(e.Menu, cmInfo, columnName, null);
                    }
                }
            }
        }

        /// <summary>
        /// The parent builds the column menu first. Flash copy items are added only outside
        /// Configuration mode, for a CM column whose member uses the List editor type.
        /// </summary>
        internal override void ShowGridColumnContextMenu(ctrlBandGridSettingsEditor sender, BandedGridView gview, GridMenuEventArgs e)
        {
            ParentEditor.ShowGridColumnContextMenu(this, gview, e);

            if (e.Menu != null && DT.EditMode != eStngsEditMode.Configuration)
            {
                if (e.HitInfo.Column != null)
                {
                    string columnName = e.HitInfo.Column.FieldName;
                    vCMInfo cmInfo = GetCMInfoByColumn(columnName);
                    if (cmInfo != null)
                    {
                        // Row 0 is used only to learn the column's editor type; with no rows there
                        // is no cell and no items are added.
                        vEditCell cell = DT.Table.Rows.Count > 0 ? DT.GetCell(columnName, DT.Table.Rows[0]) as vEditCell : null;
                        if (cell != null)
                        {
                            if ((cell.Node as StructMember).EditorTypeId == eEditorTypes.List && (cell.Node as StructMember).EditorTypeId != null)
                            {
                                AddCustomMenuItems(e.Menu, cmInfo, columnName, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each flash item carries a vContextMenuInfo in its Tag. The parent DT applies the action,
        /// and the parent editor then refreshes its filter to show the new values.
        /// </summary>
        private void ColumnMenu_Common_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem li = (DevExpress.Utils.Menu.DXMenuItem)sender;
            vContextMenuInfo mi = (vContextMenuInfo)li.Tag;

            ((DTBase)DT.ParentDT).Menu_SetValues(mi.MenuItemType, mi, null);
            ParentEditor.PostUpdateFilter();
        }

        private void AddCustomMenuItems(DevExpress.XtraGrid.Menu.GridViewMenu menu, vCMInfo cmInfo, string columnName, string bandName)
        {
            // Flash copy items are offered only for the stored (current) settings or the enum
            // default.
            if (menu != null && cmInfo != null && Helper.In(cmInfo.Data.Kind, eCMSettingsKinds.Current, default(eCMSettingsKinds)))
            {
                // Scans for the submenu whose first item is CreateModel in dev mode or CreateDSDP
                // otherwise, and places the new items right after it. If none matches, insertPos
                // ends at Items.Count and the items are appended. Example: a match at index 2 of
                // five items gives insertPos 3, so the new items land at 3 and 4.
                int insertPos;
                for (insertPos = 0; insertPos < menu.Items.Count; insertPos++)
                {
                    DevExpress.Utils.Menu.DXMenuItem li = menu.Items[insertPos];

                    if (li is DevExpress.Utils.Menu.DXSubMenuItem)
                    {
                        DevExpress.Utils.Menu.DXSubMenuItem si = li as DevExpress.Utils.Menu.DXSubMenuItem;
                        if (si.Items.Count > 0)
                        {
                            if (si.Items[0].Tag is vContextMenuInfo)
                            {
                                if (((vContextMenuInfo)si.Items[0].Tag).MenuItemType == (DT.DevMode ? eCellMenuItem.CreateModel : eCellMenuItem.CreateDSDP))
                                {
                                    insertPos++;
                                    break;
                                }
                            }
                        }
                    }
                }

                {
                    // The first new item starts a group. insertPos advances after each insert so
                    // the two items stay together in order.
                    DevExpress.Utils.Menu.DXMenuItem li = new DevExpress.Utils.Menu.DXMenuItem(ctrlBandGridSettingsEditor.GetContextMenuItemCaption(eCellMenuItem.CopyCMValuesToFlash, DTLang));
                    li.Image = GetContextMenuItemImage(eCellMenuItem.CopyCMValuesToFlash);
                    li.Click += ColumnMenu_Common_Click;
                    li.Tag = new vContextMenuInfo(eCellMenuItem.CopyCMValuesToFlash, DT.Block, cmInfo, columnName, bandName);
                    li.BeginGroup = true;
                    menu.Items.Insert(insertPos++, li);

                    li = new DevExpress.Utils.Menu.DXMenuItem(ctrlBandGridSettingsEditor.GetContextMenuItemCaption(eCellMenuItem.CopyCMValuesFromFlash, DTLang));
                    li.Image = GetContextMenuItemImage(eCellMenuItem.CopyCMValuesFromFlash);
                    li.Click += ColumnMenu_Common_Click;
                    li.Tag = new vContextMenuInfo(eCellMenuItem.CopyCMValuesFromFlash, DT.Block, cmInfo, columnName, bandName);
                    menu.Items.Insert(insertPos++, li);

                    // When an item follows the pair, it starts a new group so the pair is
                    // separated on both sides; when the pair is last, nothing is changed.
                    if (menu.Items.Count > insertPos)
                        menu.Items[insertPos].BeginGroup = true;
                }
            }
        }
        #endregion Context menu

        /// <summary>
        /// Adds a worked line to the base tooltip of a visible, firmware-supported ValCoeff slot
        /// cell that has a value. It uses the Dband cell in the same row and CM and takes the scale
        /// and default from that cell's numeric editor. If that cell or its numeric editor is
        /// missing, the tooltip is left as the base built it.
        /// </summary>
        protected override DevExpress.Utils.ToolTipControlInfo GetEditCellTooltip(vEditCell cell, object obj)
        {
            DevExpress.Utils.ToolTipControlInfo inf = base.GetEditCellTooltip(cell, obj);

            if (inf != null && cell is vSlotEditCell && cell.SupportedByFw && cell.Visible)
            {
                vSlotEditCell scell = cell as vSlotEditCell;
                if (((StructMember)scell.Node).Alias == "ValCoeff" && !scell.ValueIsNull)
                {
                    List<vCell> cells = DT.GetBlockCells(DT.Block);
                    if (cells != null)
                    {
                        vSlotEditCell dbandCell = cells.FirstOrDefault(o => ((StructMember)o.Node).Alias == "Dband" && o.RowId == scell.RowId && o.CMInfoId == scell.CMInfoId) as vSlotEditCell;
                        if (dbandCell != null && dbandCell.EditorConfig != null && dbandCell.EditorConfig.NumericEditor != null)
                        {
                            // Example: scale 2 gives m = 100. With a Dband default of 0.05 and a
                            // ValCoeff of 3, the first number is shown as "0.05" and the second as
                            // 0.05 × 100 × 3 = 15.
                            int s = dbandCell.EditorConfig.NumericEditor.Scale;
                            double m = Math.Pow(10, s);
                            int v = Convert.ToInt32(scell.Value);

                            double d = Convert.ToDouble(dbandCell.EditorConfig.NumericEditor.DefaultVal);
                            // A default of zero is replaced by 1, so the computed product is not
                            // always zero.
                            if (d == 0)
                                d = 1;
                            string text = T.If_measured_value____.Get(DTLang).Fill("<color=blue>{0}</color>".Fill(d.ToString("F{0}".Fill(s))), "<color=blue>{0}</color>".Fill(d * m * v));

                            inf.SuperTip.Items.AddSeparator();
                            inf.SuperTip.Items.Add(new DevExpress.Utils.ToolTipItem() { Text = text, AllowHtmlText = DevExpress.Utils.DefaultBoolean.True });
                        }
                    }
                }
            }
            return inf;
        }

        /// <summary>
        /// Re-checks only the ValCoeff column of the given CM against the new firmware version. A
        /// column not yet created is skipped.
        /// </summary>
        private void OnUIFwVerChanged(int cmInfoId, Version ver)
        {
            foreach (StructMember m in DT.PointStruct.Members.OrderBy(o => o.Position))
            {
                if (m.Alias == "ValCoeff")
                {
                    string colName = DTBase.GetColumnName(m.Alias, cmInfoId);
                    BandedGridColumn col = GView.Columns[colName];
                    if (col != null)
                        col.Visible = m.IsSupported(ver);
                }
            }
        }

        #region ISettingsSubEditor
        #region Методы
        /// <summary>
        /// DT must be set before anything else, since SetColUI and CreateOrModifyColumns read
        /// DT.Block and DT.PointStruct. The columns are built before DT.Table is bound as the data
        /// source, and the whole sequence is wrapped in the grid's BeginInit/EndInit.
        /// </summary>
        void ISettingsSubEditor.Init(SubDT dt)
        {
            base.DT = dt;
            (gcPoints).BeginInit();
            AssignGrid(gcPoints);
            // The fixed Name and Units columns get both their saved width and their saved sort
            // order.
            SetColUI(colName);
            SetColUI(colUnits);
            this.CreateOrModifyColumns(dt.CMs, eCMModifyType.Create, null);

            gcPoints.DataSource = DT.Table;

            (gcPoints).EndInit();
        }

        /// <summary>
        /// Saves the three fixed columns under their field names, then the columns of the first
        /// visible CM only, keyed by member alias. Because SetColUI matches per-CM columns by
        /// alias, those widths are applied to every CM band on the next Init.
        /// </summary>
        void ISettingsSubEditor.SaveSettings()
        {
            List<UisColumn> columns = new List<UisColumn>();
            columns.Add(new UisColumn(colName));
            columns.Add(new UisColumn(colDesignation));
            columns.Add(new UisColumn(colUnits));

            List<string> columnNames = DT.GetFirstVisibleCMColumns();
            if (columnNames != null)
            {
                foreach (string s in columnNames)
                {
                    BandedGridColumn bc = GView.Columns.ColumnByFieldName(s);
                    if (bc.Tag is StructMember)
                    {
                        StructMember s1 = (StructMember)bc.Tag;
                        UisColumn c = new UisColumn(bc, s1.Alias);
                        columns.Add(c);
                    }
                }
            }

            UISettingsBase.S.SetPointsEditorColumns(DT.Block.Alias, columns);
        }

        /// <summary>
        /// The explicit ISettingsSubEditor members pass each call straight to the matching method
        /// of this control or its base class.
        /// </summary>
        void ISettingsSubEditor.SetVisibleCMs(int[] cmInfoIds)
        {
            SetVisibleCMs(cmInfoIds);
        }

        void ISettingsSubEditor.RefreshRecloserBandCaption(vCMInfo cm)
        {
            RefreshRecloserBandCaption(cm);
        }

        void ISettingsSubEditor.CreateOrModifyColumns(IEnumerable<vCMInfo> cms, eCMModifyType mod, UisEditorForm uis)
        {
            CreateOrModifyColumns(cms, mod, uis);
        }

        void ISettingsSubEditor.CellContextMenuClick(eCellMenuItem itemId)
        {
            CellContextMenuClick(itemId);
        }

        void ISettingsSubEditor.RefreshGridRows()
        {
            RefreshGridRows();
        }

        void ISettingsSubEditor.OnLanguageChanged(eLangs lang)
        {
            OnLanguageChanged(lang);
        }

        void ISettingsSubEditor.LocalizeControls(eLangs lang)
        {
            LocalizeControls(lang);
        }

        void ISettingsSubEditor.OnUIFwVerChanged(int cmInfoId, Version ver)
        {
            OnUIFwVerChanged(cmInfoId, ver);
        }
        #endregion

        #region Свойства
        /// <summary>
        /// The interface properties expose the grid view, the data table and the display flags of
        /// this control without adding any logic.
        /// </summary>
        DevExpress.XtraGrid.Views.BandedGrid.BandedGridView ISettingsSubEditor.GView
        {
            get { return this.GView; }
        }

        AllDevices.Base.DTBase ISettingsSubEditor.DT
        {
            get { return this.DT; }
        }

        bool ISettingsSubEditor.ShowDSDP
        {
            get { return this.ShowDSDP; }
            set { this.ShowDSDP = value; }
        }

        bool ISettingsSubEditor.ShowExtendedToolTips
        {
            get { return this.ShowExtendedToolTips; }
            set { this.ShowExtendedToolTips = value; }
        }
        #endregion Свойства
        #endregion
    }
}
