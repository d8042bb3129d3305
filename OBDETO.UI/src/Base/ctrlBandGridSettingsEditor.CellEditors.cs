/*
 * Builds the DevExpress in-place editors used by the settings grid's cells and supplies tooltips
 * for grid cells and the active editor. Each editor kind is created once on first request and
 * cached in a field. That one instance is shared by every cell of its kind, and most getters
 * rewrite its limits, masks or items from the cell's EditorConfig on each call, so the editor
 * holds the settings of the last cell it was requested for. The spin, time-span and button editors
 * record when they gained focus, and their spin or click handlers ignore events that arrive before
 * or just after that moment. The tooltip handler takes its text from the row's block or
 * StructMember depending on the column, and otherwise asks GetEditCellTooltip.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using MellaVan.Data.DAL;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;

namespace OBDETO.UI.Base
{
    using Loc = OBDETO.Localization.T;

    public partial class ctrlBandGridSettingsEditor : UserControl
    {
        #region ToolTip

        /// <summary>
        /// Picks a tooltip in priority order and returns as soon as e.Info is set; when no branch
        /// matches, e.Info is left as it was and no tooltip is shown.
        /// </summary>
        void Grid_ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Events from any control other than a GridControl, while an editor is open and
            // extended tooltips are on, get the focused cell's tooltip instead of a hit-tested
            // one.
            if (!(e.SelectedControl is GridControl) && GView.ActiveEditor != null && this.ShowExtendedToolTips)
            {
                // The key identifies the tooltip to the controller; while the key stays the same,
                // the tooltip is treated as unchanged.
                var key = GView.ActiveEditor.ToString();
                e.Info = GetEditCellTooltip(GView, GView.FocusedRowHandle, GView.FocusedColumn, key);
                return;
            }

            var gridControl = e.SelectedControl as GridControl;
            if (gridControl == null)
                return;

            // GetViewAt can return a view that is not a GridView; such views get no tooltip.
            var gridView = gridControl.GetViewAt(e.ControlMousePosition) as GridView;
            if (gridView == null)
                return;

            GridHitInfo hi = gridView.CalcHitInfo(e.ControlMousePosition);

            #region CellTooltip
            if (hi.InRow)
            {
                // Group rows show the description of the block whose Id equals the row's BlockId
                // value.
                if (gridView.IsGroupRow(hi.RowHandle))
                {
                    DataRow dr = gridView.GetDataRow(hi.RowHandle);
                    if (dr != null)
                    {
                        vBlock block = DT.Blocks.FirstOrDefault(o => o.Id == (int)dr["BlockId"]);
                        // A block without a Description gives no group tooltip, and control falls
                        // through to the cell checks below.
                        if (block != null && block.Description != null)
                        {
                            // The key joins the hit-test kind and the row handle, for example
                            // "RowCell" and 5 give "RowCell5". The column is not part of it, so
                            // cells of one row share a key.
                            var key = hi.HitTest.ToString() + hi.RowHandle.ToString();

                            string title = block.Name;
                            string text = block.Description;
                            e.Info = new ToolTipControlInfo(key, text, title, DevExpress.Utils.ToolTipIconType.Information);
                            return;
                        }
                    }
                }
            }

            if (hi.InRowCell)
            {
                #region RowToolTip
                // Name column: the title is the localized row name and the body is the member's
                // description in DT.Lang.
                if (hi.Column.FieldName == "Name")
                {
                    DataRow dr = gridView.GetDataRow(hi.RowHandle);
                    if (dr != null)
                    {
                        StructMember field = dr["Member"] as StructMember;
                        var key = hi.HitTest.ToString() + hi.RowHandle.ToString();
                        if (field != null && field.Description != null)
                        {
                            string title = DT.GetRowName(field, DT.Lang);
                            string text = field.Description.GetByLang(DT.Lang, false);
                            e.Info = new ToolTipControlInfo(key, text, title, DevExpress.Utils.ToolTipIconType.Information);
                            return;
                        }
                    }
                }
                #endregion //RowToolTip
                #region UnitsToolTip
                else if (hi.Column.FieldName == "Units")
                {
                    // Units column: both Units and its Description must be set; the title is the
                    // unit's name and the body its description, both in DT.Lang.
                    DataRow dr = gridView.GetDataRow(hi.RowHandle);
                    if (dr != null)
                    {
                        StructMember field = dr["Member"] as StructMember;
                        if (field != null && field.Units != null && field.Units.Description != null)
                        {
                            var key = hi.HitTest.ToString() + hi.RowHandle.ToString();
                            string title = field.Units.Name.GetByLang(DT.Lang, false);
                            string text = field.Units.Description.GetByLang(DT.Lang, false);
                            e.Info = new ToolTipControlInfo(key, text, title, DevExpress.Utils.ToolTipIconType.Information);
                            return;
                        }
                    }
                }
                #endregion //UnitsToolTip
                #region DesignationToolTip
                else if (hi.Column.FieldName == "Designation")
                {
                    DataRow dr = gridView.GetDataRow(hi.RowHandle);
                    if (dr != null)
                    {
                        StructMember field = dr["Member"] as StructMember;
                        // Designation column reverses the Name column's layout: the designation is
                        // the title and the localized row name is the body.
                        if (field != null && field.Designation != null)
                        {
                            var key = hi.HitTest.ToString() + hi.RowHandle.ToString();
                            string title = field.Designation;
                            string text = DT.GetRowName(field, DT.Lang);
                            e.Info = new ToolTipControlInfo(key, text, title, DevExpress.Utils.ToolTipIconType.Information);
                            return;
                        }
                    }
                }
                #endregion //DesignationToolTip
                #region Custom tooltip by cell Editor
                else if (!IsSeparatorColumn(hi.Column))
                {
                    // Other cells, except separator columns, use the editor-based tooltip for the
                    // hovered cell and column, not the focused one.
                    var key = hi.HitTest.ToString() + hi.RowHandle.ToString();
                    e.Info = GetEditCellTooltip(gridView, hi.RowHandle, hi.Column, key);
                }
                #endregion //Custom tooltip by cell Editor
            }
            #endregion //CellTooltip
        }

        #endregion //ToolTip
        #region SpinEdit
        /// <summary>
        /// Spins before the editor has been entered are always swallowed, and so are spins within
        /// 100 ms of entry. Entered at t, a wheel spin at t+40 ms is handled and ignored, while one
        /// at t+150 ms changes the value. So the spin that comes with focusing the editor leaves
        /// the value alone.
        /// </summary>
        void SpinEdit_Spin(object sender, SpinEventArgs e)
        {
            if (!spinEdit_Enter.HasValue)
            {
                e.Handled = true;
                return;
            }
            if (DateTime.Now.Subtract(spinEdit_Enter.Value).TotalMilliseconds < 100)
                e.Handled = true;
        }
        void SpinEdit_Enter(object sender, EventArgs e)
        {
            // One timestamp serves every spin cell, because they all share the single SpinEdit
            // instance.
            spinEdit_Enter = DateTime.Now;
        }
        void SpinEdit_Leave(object sender, EventArgs e)
        {
            // Clearing the stamp makes SpinEdit_Spin swallow every spin until the editor is
            // entered again.
            spinEdit_Enter = null;
        }
        /// <summary>
        /// Lazy single instance shared by all numeric cells; the handlers are attached once here,
        /// and GetSpinEdit overwrites its limits on each request.
        /// </summary>
        protected RepositoryItemSpinEdit SpinEdit
        {
            get
            {
                if (_SpinEdit == null)
                {
                    _SpinEdit = new RepositoryItemSpinEdit()
                    {
                        BorderStyle = BorderStyles.NoBorder,
                    };
                    _SpinEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    _SpinEdit.Appearance.Options.UseTextOptions = true;
                    _SpinEdit.BeforeShowMenu += new BeforeShowMenuEventHandler(RepositoryEdit_BeforeShowMenu);
                    _SpinEdit.Enter += new EventHandler(SpinEdit_Enter);
                    _SpinEdit.Leave += new EventHandler(SpinEdit_Leave);
                    _SpinEdit.Spin += new SpinEventHandler(SpinEdit_Spin);
                }
                return _SpinEdit;
            }
        }
        RepositoryItem GetSpinEdit(vEditCell cell)
        {
            var edit = SpinEdit;

            if (cell.EditorConfig != null)
            {
                NumericEdit n = cell.EditorConfig.NumericEditor;

                // Limits come from the cell itself, while step, scale and precision come from the
                // NumericEditor config.
                edit.MinValue = cell.NumericMinVal;
                edit.MaxValue = cell.NumericMaxVal;
                edit.Increment = n.Step;
                edit.IsFloatValue = n.Scale > 0;
                // With Precision 5 and Scale 2, tail is "00" and head is "0".PadLeft(3, '#') =
                // "##0", so the mask is "##0.00". With Precision 4 and Scale 0 the mask is "###0".
                // MaskType is not set in this branch, so it keeps its previous value.
                if (n.Scale > 0)
                {
                    var tail = "".PadRight(n.Scale, '0');
                    var head = "0".PadLeft(n.Precision - n.Scale, '#');
                    edit.Mask.EditMask = Helper.Fill("{0}.{1}", head, tail);
                }
                else
                    edit.EditMask = "0".PadLeft(n.Precision, '#');
            }
            else
            {
                // A fresh default editor supplies the stock limits, step and mask, so a previous
                // cell's settings do not carry over to an unconfigured cell.
                var d = new RepositoryItemSpinEdit();
                edit.MinValue = d.MinValue;
                edit.MaxValue = d.MaxValue;
                edit.Increment = d.Increment;
                edit.IsFloatValue = d.IsFloatValue;
                edit.Mask.MaskType = d.Mask.MaskType;
                edit.Mask.EditMask = d.Mask.EditMask;
            }

            return edit;
        }
        #endregion //SpinEdit
        #region TimeSpanEdit
        /// <summary>
        /// Same entry-time guard as SpinEdit_Spin, with its own timestamp: spins before entry or
        /// within 100 ms of it are ignored.
        /// </summary>
        void TimeSpanEdit_Spin(object sender, SpinEventArgs e)
        {
            if (!timeSpanEdit_Enter.HasValue)
            {
                e.Handled = true;
                return;
            }
            if (DateTime.Now.Subtract(timeSpanEdit_Enter.Value).TotalMilliseconds < 100)
                e.Handled = true;
        }
        void TimeSpanEdit_Enter(object sender, EventArgs e)
        {
            timeSpanEdit_Enter = DateTime.Now;
        }
        void TimeSpanEdit_Leave(object sender, EventArgs e)
        {
            timeSpanEdit_Enter = null;
        }
        /// <summary>
        /// Created once with its handlers attached. ExportMode DisplayText makes exports use the
        /// shown text rather than the raw value.
        /// </summary>
        RepositoryItemTimeSpanEdit GetTimeSpanEdit(vEditCell cell)
        {
            if (_TimeSpanEdit == null)
            {
                _TimeSpanEdit = new RepositoryItemTimeSpanEdit()
                { 
                    ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText,
                };
                _TimeSpanEdit.BeforeShowMenu += new BeforeShowMenuEventHandler(RepositoryEdit_BeforeShowMenu);
                _TimeSpanEdit.Enter += new EventHandler(TimeSpanEdit_Enter);
                _TimeSpanEdit.Leave += new EventHandler(TimeSpanEdit_Leave);
                _TimeSpanEdit.Spin += new SpinEventHandler(TimeSpanEdit_Spin);
            }

            // Without a config, the min, max and seconds settings stay as the last configured cell
            // left them.
            if (cell.EditorConfig != null)
            {
                MellaVan.Data.DAL.TimeSpanEdit t = cell.EditorConfig.TimeSpanEditor;
                _TimeSpanEdit.MinValue = t.MinVal;
                _TimeSpanEdit.MaxValue = t.MaxVal;
                // Seconds are shown when the format is empty or contains "s". For example, "hh:mm"
                // hides them and "hh:mm:ss" shows them.
                _TimeSpanEdit.ShowSeconds = Helper.IsEmpty(t.Format) || t.Format.Contains("s");
            }
            return _TimeSpanEdit;
        }

        #endregion //TimeSpanEdit
        #region ButtonEdit        
        /// <summary>
        /// Lazily built button-only editor: typing is disabled and there is no border. Clicks are
        /// routed with the focused cell to OnPushbuttonClick.
        /// </summary>
        protected RepositoryItemButtonEdit PushbuttonEdit
        {
            get
            {
                if (_PushbuttonEdit == null)
                {
                    _PushbuttonEdit = new RepositoryItemButtonEdit()
                    {
                        TextEditStyle = TextEditStyles.DisableTextEditor,
                        BorderStyle = BorderStyles.NoBorder
                    };
                    _PushbuttonEdit.ButtonClick += new ButtonPressedEventHandler(PushbuttonEdit_ButtonClick);
                }
                return _PushbuttonEdit;
            }
        }
        /// <summary>
        /// Reapplies the base look on each call. Buttons[0] is the one button a new
        /// RepositoryItemButtonEdit carries, and here it gets the Close glyph. Derived classes may
        /// override this.
        /// </summary>
        protected virtual void ConfigurePushbuttonEdit(vEditCell cell)
        {
            var bedit = PushbuttonEdit;
            bedit.TextEditStyle = TextEditStyles.DisableTextEditor;
            bedit.BorderStyle = BorderStyles.NoBorder;
            bedit.AllowFocused = false;            
            bedit.Buttons[0].Kind = ButtonPredefines.Close;
        }
        /// <summary>
        /// The cell comes from the grid's focus, not from the sender.
        /// </summary>
        void PushbuttonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var cell = GetFocusedEditCell();
            this.OnPushbuttonClick(cell, e.Button);
        }
        /// <summary>
        /// Hook for derived classes; the base version does nothing.
        /// </summary>
        protected virtual void OnPushbuttonClick(vEditCell cell, EditorButton button)
        {
        }
        /// <summary>
        /// Created from PushbuttonEdit once, on first use, and reused afterwards.
        /// </summary>
        ButtonEditViewInfo PushbuttonEditViewInfo
        {
            get
            {
                if (_PushbuttonEditViewInfo == null)
                    _PushbuttonEditViewInfo = PushbuttonEdit.CreateViewInfo() as ButtonEditViewInfo;
                return _PushbuttonEditViewInfo;
            }
        }
        /// <summary>
        /// Painter counterpart of PushbuttonEditViewInfo, likewise created once from
        /// PushbuttonEdit.
        /// </summary>
        ButtonEditPainter PushbuttonEditPainter
        {
            get
            {
                if (_PushbuttonEditPainter == null)
                    _PushbuttonEditPainter = PushbuttonEdit.CreatePainter() as ButtonEditPainter;
                return _PushbuttonEditPainter;
            }
        }
        /// <summary>
        /// Shared button editor with a hidden text box. Its shown text comes from the focused cell,
        /// and its clicks pass through the entry-time guard in ButtonEdit_ButtonClick.
        /// </summary>
        protected RepositoryItemButtonEdit ButtonEdit
        {
            get
            {
                if (_ButtonEdit == null)
                {
                    _ButtonEdit = new RepositoryItemButtonEdit()
                    {
                        TextEditStyle = TextEditStyles.HideTextEditor
                    };
                    _ButtonEdit.BeforeShowMenu += new BeforeShowMenuEventHandler(RepositoryEdit_BeforeShowMenu);
                    _ButtonEdit.Enter += new EventHandler(ButtonEdit_Enter);
                    _ButtonEdit.Leave += new EventHandler(ButtonEdit_Leave);
                    _ButtonEdit.ButtonClick += new ButtonPressedEventHandler(ButtonEdit_ButtonClick);
                    _ButtonEdit.CustomDisplayText += new CustomDisplayTextEventHandler(ButtonEdit_CustomDisplayText);
                }
                return _ButtonEdit;
            }
        }
        /// <summary>
        /// The text is computed from the focused edit cell, whatever cell is being drawn. With no
        /// focused cell, the default display text stays.
        /// </summary>
        void ButtonEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            vEditCell cell = this.GetFocusedEditCell();
            if (cell != null)
                e.DisplayText = cell.GetButtonEditDisplayText(e.Value, DT, DTLang);
        }
        void ButtonEdit_Enter(object sender, EventArgs e)
        {
            this.buttonEdit_Enter = DateTime.Now;
        }
        void ButtonEdit_Leave(object sender, EventArgs e)
        {
            this.buttonEdit_Enter = null;
        }
        /// <summary>
        /// Empty hook that derived classes can override.
        /// </summary>
        protected virtual void ConfigureButtonEdit(vEditCell cell)
        { }
        /// <summary>
        /// Clicks before the editor is entered, or within 50 ms of entry, are dropped. A click 30
        /// ms after entry does nothing, and one 80 ms after entry reaches OnButtonEditButtonClick.
        /// </summary>
        void ButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!buttonEdit_Enter.HasValue)
                return;
            if (DateTime.Now.Subtract(buttonEdit_Enter.Value).TotalMilliseconds < 50)
                return;
            var cell = GetFocusedEditCell();
            OnButtonEditButtonClick(cell, e.Button);
        }
        /// <summary>
        /// Empty hook; derived classes override it to act on button clicks.
        /// </summary>
        protected virtual void OnButtonEditButtonClick(vEditCell cell, EditorButton button)
        { }
        #endregion //ButtonEdit
        #region HexEdit
        /// <summary>
        /// Turns the typed text into an int read as hexadecimal: "0x1F" gives 31 and empty text
        /// gives 0. Non-string values fall to the editor's default parsing.
        /// </summary>
        void HexEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {             
            if (e.Value is String)
            {
                string str = e.Value.ToString();
                if (Helper.IsEmpty(str))
                    e.Value = 0;
                else
                    e.Value = Convert.ToInt32(str, 16);
                e.Handled = true;
            }
        }
        void HexEdit_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            // An int or decimal is converted to Int32 first, so 255 shows as "0xFF" and -1 as
            // "0xFFFFFFFF". A uint is formatted as is.
            if (e.Value is int || e.Value is decimal || e.Value is uint)
            {
                //SignedHex, uint выводится без преобразования в Int32
                e.Value = Helper.Fill("0x{0:X}", e.Value is uint ? e.Value : Convert.ToInt32(e.Value??"0"));
                e.Handled = true;
            }
        }
        /// <summary>
        /// The default mask accepts "0x" followed by 1 to 4 hex digits.
        /// </summary>
        RepositoryItem GetHexEdit(vEditCell cell)
        {

            if (_HexEdit == null)
            {
                _HexEdit = new RepositoryItemTextEdit()
                {
                    Mask =
                    {
                        EditMask = "0x([0-9A-Fa-f]){1,4}",
                        UseMaskAsDisplayFormat = true,
                        MaskType = MaskType.RegEx
                    }
                };
                _HexEdit.ParseEditValue += new ConvertEditValueEventHandler(HexEdit_ParseEditValue);
                _HexEdit.FormatEditValue += new ConvertEditValueEventHandler(HexEdit_FormatEditValue);
            }

            // With a config, the allowed digit count ranges from the length of the hex form of
            // MinVal to that of MaxVal. Without one, the last mask set stays.
            if (cell.EditorConfig != null)
            {
                NumericEdit n = cell.EditorConfig.NumericEditor;
                int lenMin = Helper.ToHex(n.MinVal).Length;
                int lenMax = Helper.ToHex(n.MaxVal).Length;
                _HexEdit.Mask.EditMask = "0x([0-9A-Fa-f]){" + lenMin.ToString() + "," + lenMax.ToString() + "}";
            }

            return _HexEdit;
        }
        #endregion //HexEdit
        #region TextEdit
        /// <summary>
        /// Shared text editor: MaxLength and an optional regex mask come from the config. A
        /// MaxLength of 0 sets no length limit.
        /// </summary>
        RepositoryItem GetTextEdit(vEditCell cell)
        {
            if (_TextEdit == null)
            {
                _TextEdit = new RepositoryItemTextEdit();
                _TextEdit.BeforeShowMenu += new BeforeShowMenuEventHandler(RepositoryEdit_BeforeShowMenu);
            }
            var edit = _TextEdit;

            if (cell.EditorConfig != null)
            {
                var t = cell.EditorConfig.TextEditor;
                edit.MaxLength = t.MaxLen;

                // An empty config mask clears both the mask and its type, so a previous cell's
                // regex does not linger.
                if (!Helper.IsEmpty(t.Mask))
                {
                    edit.Mask.EditMask = t.Mask;
                    edit.Mask.MaskType = MaskType.RegEx;
                }
                else
                {
                    edit.Mask.EditMask = "";
                    edit.Mask.MaskType = MaskType.None;
                }
            }
            else
            {
                edit.MaxLength = 0;
                edit.Mask.EditMask = "";
                edit.Mask.MaskType = MaskType.None;
            }

            return edit;
        }
        #endregion //TextEdit
        #region IPEdit
        RepositoryItem GetIPEdit(vEditCell cell)
        {
            if (_IPEdit == null)
            {
                _IPEdit = new RepositoryItemTextEdit();
                _IPEdit.Mask.EditMask = "([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}";
                _IPEdit.Mask.MaskType = MaskType.RegEx;
            }
            return _IPEdit;
        }
        #endregion //IPEdit
        #region CheckBoxEdit
        /// <summary>
        /// Two cached check editors. In each one, the image whose resource name includes "bold"
        /// marks the state opposite to the default. The config's CheckEditor.DefaultVal picks the
        /// editor, and a cell without a config gets the default-false one.
        /// </summary>
        RepositoryItem GetCheckboxEdit(vEditCell cell)
        {
            if (_CheckEditDefaultFalse == null)
            {
                _CheckEditDefaultFalse = new RepositoryItemCheckEdit()
                {
                    CheckStyle = CheckStyles.UserDefined,
                    PictureChecked = Properties.Resources.checked_bold_16,
                    PictureUnchecked = Properties.Resources.unchecked_16
                };
            }
            if (_CheckEditDefaultTrue == null)
            {
                _CheckEditDefaultTrue = new RepositoryItemCheckEdit()
                {
                    CheckStyle = CheckStyles.UserDefined,
                    PictureChecked = Properties.Resources.checked_16,
                    PictureUnchecked = Properties.Resources.unchecked_bold_16
                };
            }
            if (cell.EditorConfig == null)
            {
                return _CheckEditDefaultFalse;
            }
            else
            {
                if (cell.EditorConfig.CheckEditor.DefaultVal)
                    return _CheckEditDefaultTrue;
                else
                    return _CheckEditDefaultFalse;
            }
        }
        #endregion //CheckBoxEdit
        #region DateTime
        /// <summary>
        /// Date editor with the drop-down and its button hidden, so values are typed through the
        /// mask, which also serves as display format.
        /// </summary>
        RepositoryItem GetDateTimeEdit(vEditCell cell)
        {
            if (_DateTimeEdit == null)
            {
                _DateTimeEdit = new RepositoryItemDateEdit()
                {
// ReSharper disable EmptyObjectInitializer
                    Mask = { UseMaskAsDisplayFormat = true },
// ReSharper restore EmptyObjectInitializer
                    ShowDropDown = ShowDropDown.Never,
                    ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText
                };
                _DateTimeEdit.Buttons[0].Visible = false;
                _DateTimeEdit.BeforeShowMenu += new BeforeShowMenuEventHandler(RepositoryEdit_BeforeShowMenu);
            }
            // The mask is replaced only by a non-empty config format; otherwise the previous mask
            // stays.
            if (cell.EditorConfig != null && !Helper.IsEmpty(cell.EditorConfig.DateTimeEditor.Format))
            {
                _DateTimeEdit.EditMask = cell.EditorConfig.DateTimeEditor.Format;
            }
            return _DateTimeEdit;
        }
        #endregion //DateTime
        #region ComboEdit
        /// <summary>
        /// The item list is rebuilt on every call; a reused editor is cleared first, so it only
        /// ever holds the current cell's items.
        /// </summary>
        RepositoryItem GetComboboxEdit(vEditCell cell)
        {
            if (_ComboBoxEdit == null)
            {
                _ComboBoxEdit = new RepositoryItemImageComboBox()
                {
                    ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText
                };
                _ComboBoxEdit.BeforeShowMenu += new BeforeShowMenuEventHandler(RepositoryEdit_BeforeShowMenu);
            }
            else
            {
                _ComboBoxEdit.Items.Clear();
            }

            if (cell.EditorConfig == null)
            {
                // Without a config, every value of the node's enum type is listed in the enum's
                // order.
                foreach (var ev in cell.Node.EnumType.Values)
                {
                    ImageComboBoxItem item = new ImageComboBoxItem(ev.Name.GetByLang(DT.Lang, false), ev.Value);
                    _ComboBoxEdit.Items.Add(item);
                }
            }
            else
            {
                // With a config, items are ordered by Position and kept only when their enum value
                // is supported by the UI firmware version for the cell's CMInfoId.
                var fwv = DT.GetUIFwVer(cell.CMInfoId);
                foreach (var comboEditItem in cell.EditorConfig.ComboboxEditor.Items.OrderBy(o => o.Position))
                {
                    var ev = comboEditItem.EnumValue;
                    if (ev.IsSupported(fwv))
                    {
                        ImageComboBoxItem item = new ImageComboBoxItem(ev.Name.GetByLang(DT.Lang, false), ev.Value);
                        _ComboBoxEdit.Items.Add(item);
                    }
                }
            }

            return _ComboBoxEdit;
        }

        /// <summary>
        /// Fills the given combo with one item per UI firmware version, as a static helper. A null
        /// version gets an item with no description. BeginUpdate and EndUpdate batch the additions
        /// into a single refresh.
        /// </summary>
        public static void InitUIFwVerEdit(RepositoryItemImageComboBox edit, IDT dt)
        {
            var vers = dt.GetUIFwVersions();
            edit.Items.BeginUpdate();
            foreach (var ver in vers)
            {                
                var item = new ImageComboBoxItem(ver);
                if (ver != null)
                    item.Description = dt.FwVerToString(ver);
                edit.Items.Add(item);
            }
            edit.Items.EndUpdate();
        }

        /// <summary>
        /// Built and filled only once, so the version list reflects DT at the moment of first use.
        /// </summary>
        RepositoryItem GetUIFwVerEdit()
        {
            if (_UIFwVerEdit == null)
            {
                _UIFwVerEdit = new RepositoryItemImageComboBox();
                InitUIFwVerEdit(_UIFwVerEdit, DT);                
            }
            return _UIFwVerEdit;
        }

        #endregion //ComboEdit
        #region CustomEdit
        /// <summary>
        /// Derived classes must override this to supply the editor for custom cells; the base
        /// version throws.
        /// </summary>
        protected virtual RepositoryItem GetCustomEdit(vEditCell cell)
        {
            throw new NotImplementedException("GetCustomEdit");
        }
        #endregion //CustomEdit
        #region Utils
        /// <summary>
        /// Linear search over the top-level items by their eCellMenuItem tag. Items with other or
        /// missing tags are skipped, and null is returned when nothing matches.
        /// </summary>
        static DXMenuItem GetMenuItem(DXPopupMenu menu, eCellMenuItem itemId)
        {
            foreach (DXMenuItem mi in menu.Items)
            {
                if (mi.Tag != null && mi.Tag is eCellMenuItem)
                {
                    if (Helper.To<eCellMenuItem>(mi.Tag) == itemId)
                        return mi;
                }
            }
            return null;
        }
        /// <summary>
        /// Maps each menu item id to its caption in the given language; ids without a case fall
        /// back to the enum name.
        /// </summary>
        protected static string GetContextMenuItemCaption(eCellMenuItem itemId, eLangs lang)
        {
            switch (itemId)
            {
                case eCellMenuItem.ResetToDefault: return Loc.ResetToDefault.Get(lang);
                case eCellMenuItem.UndoChange: return Loc.UndoChange.Get(lang);
                case eCellMenuItem.SetToMax: return Loc.SetToMax.Get(lang);
                case eCellMenuItem.SetToMin: return Loc.SetToMin.Get(lang);
                case eCellMenuItem.Documentation: return Loc.Documentation.Get(lang);
                case eCellMenuItem.Copy: return Loc.Copy.Get(lang);
                case eCellMenuItem.Paste: return Loc.Paste.Get(lang);
                case eCellMenuItem.FixError: return Loc.Fix_errors.Get(lang);
                case eCellMenuItem.Import: return Loc.Import.Get(lang);
                case eCellMenuItem.Export: return Loc.Export.Get(lang);
                case eCellMenuItem.Hide: return Loc.Hide.Get(lang);
                case eCellMenuItem.EnableAll: return Loc.Enable_all.Get(lang);
                case eCellMenuItem.DisableAll: return Loc.Disable_all.Get(lang);
                case eCellMenuItem.Randomize: return Loc.Randomize.Get(lang);
                case eCellMenuItem.WriteSettings: return Loc.Write_settings.Get(lang);
                default: return itemId.ToString();
            }
        }
        #endregion //Utils
    }
}
