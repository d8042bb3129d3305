/*
 * Builds the tooltip content for cells of a banded settings grid. When a cell is hovered, the
 * grid-level GetEditCellTooltip first chooses a short message for three cases: a cell the firmware
 * does not support, a cell with missing DS/DP, and a line cell. Otherwise, when extended tooltips
 * are on, the cell-level overload builds a SuperToolTip from validity, conflict, enum hint,
 * disable condition, hardcode, default value, range, change state, auto value, firmware and
 * description items, in that order. Disable conditions become HTML-like text through the recursive
 * CondGroupToString, which uses JoinWithType, JoinWithGroupType and GetRefNodeName. Separately,
 * ShowErrorCellToolTip shows or hides an error hint beside an in-place editor through the grid's
 * ToolTipController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.ColumnFilter;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Menu;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using CYDENOR;
using CYDENOR.Common;
using OBDETO.Localization;

namespace OBDETO.UI.Base
{
    public partial class ctrlBandGridSettingsEditor : UserControl
    {
        private const int COL_MENU_BUTTON_WIDTH = 16;//Ширина кнопки поля с настройкой (DropDownMenu для доп.настроек)
        private const int COL_MENU_BUTTON_MARGIN = 2;//Растояние между кнопками поля

        private const string MENU_ID_ResetToDefault = "ResetToDefault";
        private const string MENU_ID_ResetChange = "ResetChange";
        private const string MENU_ID_SetToMax = "SetToMax";
        private const string MENU_ID_SetToMin = "SetToMin";

        const string COL_PREFIX_SEP = "sepRC";
        const string BAND_PREFIX_SEP = "bandSepRC";
        const string BAND_INFO = "bandInfo";

        #region Controls
        private RepositoryItemSpinEdit _SpinEdit;
        private RepositoryItemTimeSpanEdit _TimeSpanEdit;

        private RepositoryItemButtonEdit _PushbuttonEdit;
        private DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo _PushbuttonEditViewInfo;
        private DevExpress.XtraEditors.Drawing.ButtonEditPainter _PushbuttonEditPainter;

        private RepositoryItemButtonEdit _ButtonEdit;

        private RepositoryItemTextEdit _HexEdit;
        private RepositoryItemTextEdit _TextEdit;
        private RepositoryItemTextEdit _IPEdit;
        private RepositoryItemCheckEdit _CheckEditDefaultTrue;
        private RepositoryItemCheckEdit _CheckEditDefaultFalse;

        private RepositoryItemDateEdit _DateTimeEdit;

        private RepositoryItemImageComboBox _ComboBoxEdit;
        private RepositoryItemImageComboBox _UIFwVerEdit;
        #endregion

        /// <summary>
        /// Static, so the value is shared by every instance of the control; the nullable type gives
        /// a third state, null, besides true and false.
        /// </summary>
        static bool? fIsDocumentationExists = null;

        private bool suspendCellValueChanged;
        protected bool suspendColumnWidthChanged;
        private vEditCell LastChangedCell;

        #region Private methods
        /// <summary>
        /// Returns text only when the cell has a hardcode and that expression carries a
        /// description; otherwise it returns null, which callers treat as empty through
        /// Helper.IsEmpty. HardcodeExpression is read only after HasHardcode is true, so it must be
        /// non-null whenever HasHardcode holds.
        /// </summary>
        string GetHardcodeToolTipText(vEditCell cell)
        {
            if (cell.HasHardcode && cell.EditorConfig.HardcodeExpression.Description != null)
                return cell.EditorConfig.HardcodeExpression.Description.GetByLang(DT.Lang);
            else
                return null;
        }

        /// <summary>
        /// A numeric editor takes priority over a time span editor, and a cell with neither returns
        /// null. An unknown range gives the localized "unknown" text instead of bounds. For
        /// example, a numeric cell with bounds 0 and 100 fills the range template with "0" and
        /// "100" formatted by Helper.ToString2.
        /// </summary>
        string GetRangeToolTipText(vEditCell cell)
        {
            if (cell.EditorConfig != null && cell.EditorConfig.NumericEditor != null)
            {
                NumericEdit ne = cell.EditorConfig.NumericEditor;
                if (ne.RangeIsUnknown)
                {
                    return T.Allowable_range_Unknown.Get(DTLang);
                }
                else
                {
                    string res = Helper.Fill(T.Allowable_range__0_1.Get(DTLang), new object[] { 
                        Helper.ToString2(cell.NumericMinVal),
                        Helper.ToString2(cell.NumericMaxVal)
                    });
                    // When a bound is computed by a function, a second line shows the expressions
                    // around the bold node designation, or around the localized name if there is
                    // no designation. With only a max function the line reads "<b>X</b> ≤ expr";
                    // with both it reads "min ≤ <b>X</b> ≤ max".
                    if (cell.HasFunctions)
                    {
                        res += Environment.NewLine;
                        if (cell.HasMinValFunc)
                            res += Helper.Fill("{0} ≤ ", new object[] { ne.MinValFunc.BodyToString(DT.Meta.Structs, cell.Node) });
                        res += Helper.Fill("<b>{0}</b>", new object[] { 
                            cell.Node.Designation ?? cell.Node.Name.GetByLang(DTLang) });
                        if (cell.HasMaxValFunc)
                            res += Helper.Fill(" ≤ {0}", new object[] { 
                                ne.MaxValFunc.BodyToString(DT.Meta.Structs, cell.Node) });
                    }
                    return res;
                }
            }
            else if (cell.EditorConfig != null && cell.EditorConfig.TimeSpanEditor != null)
            {
                // Unlike the numeric branch, MinVal and MaxVal go to the template as they are,
                // without Helper.ToString2 formatting.
                MellaVan.Data.DAL.TimeSpanEdit te = cell.EditorConfig.TimeSpanEditor;
                if (te.RangeIsUnknown)
                {
                    return T.Allowable_range_Unknown.Get(DTLang);
                }
                else
                    return Helper.Fill(T.Allowable_range__0_1.Get(DTLang), new object[] { 
                        te.MinVal, te.MaxVal});
            }
            else
                return null;
        }

        /// <summary>
        /// With show true it builds a SuperTip with a red "invalid value" title and adds optional
        /// hardcode and range lines. AutoHide is false, so the hint stays until this method is
        /// called with show false, which hides whatever hint the controller is showing. A cell
        /// without EditorConfig returns early, and any hint already on screen is left as it is.
        /// </summary>
        void ShowErrorCellToolTip(vEditCell cell, bool show, DevExpress.XtraEditors.BaseEdit edit)
        {
            var ctrl = this.GView.GridControl;
            
            ToolTipController tc = ctrl.ToolTipController;
            if (show)
            {
                if (cell.EditorConfig == null)
                    return;

                ToolTipControllerShowEventArgs arg = tc.CreateShowArgs();
                arg.ToolTipType = ToolTipType.SuperTip;
                arg.SuperTip = new SuperToolTip();
                arg.SelectedObject = (object)edit;
                arg.SelectedControl = edit;
                arg.AutoHide = false;

                ToolTipTitleItem err = new ToolTipTitleItem();
                err.Text = T.InvalidValue_tooltip.Get(DTLang);
                err.Appearance.ForeColor = MyColors.ForeColor_Error;
                arg.SuperTip.Items.Add(err);

                string hardcodeText = GetHardcodeToolTipText(cell);
                string rangeText = GetRangeToolTipText(cell);

                if (!Helper.IsEmpty(hardcodeText))
                {
                    ToolTipItem h = new ToolTipItem();
                    h.Text = T.SpecialCondition_tooltip.Get(DTLang) + hardcodeText;
                    h.AllowHtmlText = DefaultBoolean.True;
                    arg.SuperTip.Items.Add(h);
                }
                
                if (!Helper.IsEmpty(rangeText))
                {
                    ToolTipItem d = new ToolTipItem();
                    d.Text = rangeText;
                    d.AllowHtmlText = DefaultBoolean.True;
                    arg.SuperTip.Items.Add(d);
                }

                // The editor bounds are converted to screen coordinates through the grid control,
                // so they are read as grid-client coordinates; the hint is anchored at the
                // editor's top-left corner.
                Point pos = this.GView.GridControl.PointToScreen(
                    new Point(
                        edit.Bounds.Left,
                        edit.Bounds.Y));
                tc.ShowHint(arg, pos);
            }
            else
            {
                tc.HideHint();
            }
        }

        /// <summary>
        /// An empty hook called only for eeCustomEdit cells, before the caption and the later items
        /// are added. Because the tooltip is passed by ref, an override may replace it; the
        /// replacement must have a non-null SuperTip, because the caller adds items to it
        /// afterwards.
        /// </summary>
        protected virtual void HandleCustomEditTooltip(vEditCell cell, ref ToolTipControlInfo tooltip)
        {
        }

        /// <summary>
        /// Slot cells are checked against their slot node rather than the cell node. The checks run
        /// in order. An explicit FWs list returns at once. Otherwise a FWMin returns the "supported
        /// since" text only when it differs from the minimum version supported by the recloser
        /// series. Then FWMax gives the "obsolete" text, and if none applies the method returns
        /// null.
        /// </summary>
        string GetUnsupportedByFwTooltipText(vEditCell cell)
        {
            StructTreeNode node = cell is vSlotEditCell ? (cell as vSlotEditCell).SlotNode : cell.Node;

            if (node.FWs != null)
            {
                return Helper.Fill("<color=gray>{0} :</color> v{1}", new object[]
                    {
                        T.SupportedFirmwares_tooltip.Get(DTLang),
                        node.FWs
                        });
            }
            else if (node.FWMin != null)
            {
                vCMInfo CMI = DT.GetCellCMInfo(cell);
                VerRangeBase recFwRange = DT.Meta.GetSupportedVers(CMI.Recloser.Series);
                // When FWMin equals the series minimum, control falls through to the FWMax check
                // below instead of returning.
                if (node.FWMin != recFwRange.Min)//Если нет совместимости со всеми прошивками (версия прошивки минимальная поддерживаемая устрйоством) 
                    return Helper.Fill("<color=gray>{0} :</color> v{1}", new object[]
                    {
                        T.SupportedSince.Get(DTLang),
                        node.FWMin
                        });
            }
            if (node.FWMax != null)
            {
                return Helper.Fill("<color=gray>{0} :</color> v{1}", new object[]
                    {
                        T.Obsolete_tooltip.Get(DTLang),
                        node.FWMax
                        });
            }
            return null;
        }

        /// <summary>
        /// AND and OR become localized words; any other group type is printed by its enum name. For
        /// example, ["A=«1»", "B≠«2»"] with AND joins to "A=«1» AND B≠«2»", with the localized word
        /// and single spaces around it.
        /// </summary>
        private static string JoinWithGroupType(eCondGroupTypes type, IEnumerable<string> list, eLangs lang)
        {
            string oper = "";
            if (type == eCondGroupTypes.AND)
                oper = T.Shape_AND.Get(lang);
            else if (type == eCondGroupTypes.OR)
                oper = T.Shape_OR.Get(lang);
            else
                oper = type.ToString();

            return Helper.Join(list, Helper.Fill(" {0} ", new object[] { oper }));
        }

        /// <summary>
        /// When the referenced node sits under another parent, the result is "Parent➩Name", with
        /// both parts underlined and green; if GetParent returns null, the result stays empty. When
        /// the parent is the same, only the name is shown, with a trailing space.
        /// </summary>
        private static string GetRefNodeName(StructTreeNode refNode, StructTreeNode node, StructTree tree, eLangs lang)
        {
            string result = "";
            string name = refNode.Name.GetByLang(lang);
            if (refNode.ParentNodeId != node.ParentNodeId)
            {
                StructTreeNode par = tree.GetParent(refNode);
                if (par != null)
                    result += Helper.Fill("<u><color=green>{0}</color></u>➩<u><color=green>{1}</color></u>", new object[] { par.Name.GetByLang(lang), name });
            }
            else
            {
                result += Helper.Fill("<u><color=green>{0}</color></u> ", new object[] { name });
            }
            return result;
        }

        /// <summary>
        /// Each condition becomes a name, an operator, a bold quoted value and optional units. A
        /// condition whose member does not resolve to a node is dropped from the list. Only EQ and
        /// NE get symbols; other operators print their enum name.
        /// </summary>
        private static string JoinWithType(eCondGroupTypes type, IEnumerable<Cond> conds, StructTreeNode node, StructTree tree, Metabase meta, eLangs lang)
        {
            List<string> list = new List<string>();
            foreach (var c in conds)
            {
                StructTreeNode refNode = tree.GetRefNode(node, c.Member);
                if (refNode != null)
                {
                    string refNodeName = GetRefNodeName(refNode, node, tree, lang);
                    if (c.OperatorId == eCondOperators.EQ)
                        refNodeName += "=";
                    else if (c.OperatorId == eCondOperators.NE)
                        refNodeName += "≠";
                    else
                        refNodeName += c.OperatorId;

                    string val = null;

                    // The value is taken from the first non-null field, in this order: Bool
                    // through the BOOLSTATES system enum with 1 or 0, then Int, Decimal and the
                    // enum name; "??" is used when none is set. For example, a same-parent member
                    // "Mode" with EQ and IntVal 3 in seconds gives
                    // "<u><color=green>Mode</color></u> = «<b>3</b>» (s)" after localization.
                    if (c.BoolVal != null)
                        val = meta.GetSysEnumValName(null, eSysEnums.BOOLSTATES, c.BoolVal.Value ? 1 : 0, lang, true);
                    else if (c.IntVal != null)
                        val = c.IntVal.Value.ToString();
                    else if (c.DecimalVal != null)
                        val = c.DecimalVal.Value.ToString();
                    else if (c.EnumValue != null)
                        val = c.EnumValue.Name.GetByLang(lang);
                    else
                        val = "??";

                    refNodeName += Helper.Fill(" «<b>{0}</b>»", new object[] { val });

                    if (c.Member.Units != null)
                        refNodeName += Helper.Fill(" ({0})", new object[] { c.Member.Units.Name.GetByLang(lang) });

                    list.Add(refNodeName);
                }
            }
            return JoinWithGroupType(type, list, lang);
        }

        /// <summary>
        /// A group that the given firmware version does not support yields null, and the parent's
        /// recursion skips it. Conditions take precedence over child groups. A single condition is
        /// rendered plainly, IN and NOT IN groups as a value list, and any other multi-condition
        /// group in parentheses. A group with neither conditions nor children returns null.
        /// </summary>
        private static string CondGroupToString(CondGroup group, StructTreeNode node, Version fwVer, StructTree tree, Metabase meta, eLangs lang)
        {
            if (!group.IsSupported(fwVer))
                return null;
            var conds = group.Conditions;
            string resf = "";
            if (conds != null)
            {
                if (conds.Count == 1)
                {
                    resf += JoinWithType(group.TypeId, conds, node, tree, meta, lang);
                }
                else if (group.IsIN || group.IsNotIN)
                {
                    // The IN list takes its referenced node from the first condition and reads
                    // EnumValue from every condition, so each condition here must carry an enum
                    // value. If the node does not resolve, the result is an empty string rather
                    // than null.
                    StructTreeNode refNode = tree.GetRefNode(node, conds[0].Member);
                    if (refNode != null)
                    {
                        var res = conds.Select(o => Helper.Fill("«{0}»", new object[] { o.EnumValue.Name.GetByLang(lang) })).ToArray();
                        // With four values, each quoted value goes on its own line; with three or
                        // fewer they are joined with ", ".
                        string s = Helper.Join(res, (res.Length > 3 ? Environment.NewLine : ", "));

                        resf += GetRefNodeName(refNode, node, tree, lang);
                        resf += group.IsIN ? " IN" : " NOT IN";
                        resf += Helper.Fill(" ({0})", new string[] { s });
                    }
                }
                else
                {
                    resf += Helper.Fill(" ({0})", new object[] { JoinWithType(group.TypeId, conds, node, tree, meta, lang) });
                }
                return resf;
            }
            else if (group.Childs != null)
            {
                // Child groups are rendered recursively, and empty results are left out before
                // joining. Unsupported or empty branches therefore vanish and never leave a
                // dangling AND or OR.
                var list = new List<string>();
                foreach (var g in group.Childs)
                {
                    string str = CondGroupToString(g, node, fwVer, tree, meta, lang);
                    if (!Helper.IsEmpty(str))
                        list.Add(str);
                }
                resf += JoinWithGroupType(group.TypeId, list, lang);
                return resf;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns null for a cell without a node or for a hidden cell. The caption block, with
        /// validity, conflict and enum hint, appears only when the display text is not empty. The
        /// default value shows only when the cell differs from its default and a numeric range is
        /// not unknown. The range is dropped whenever hardcode text exists.
        /// </summary>
        protected virtual ToolTipControlInfo GetEditCellTooltip(vEditCell cell, object obj)
        {
            if ((cell.Node == null) || (!cell.Visible))
                return null;

            string range = null;
            string defVal = null;
            string hardcode = null;

            hardcode = GetHardcodeToolTipText(cell);
            range = GetRangeToolTipText(cell);

            if (!cell.IsDefault && cell.EditorConfig != null)
            {
                var ddefVal = cell.EditorConfig.GetDefaultValue();
                defVal = cell.GetDisplayText(DT.Lang, DT, ddefVal);

                // An unknown numeric range also hides the default value, the same way the range
                // text shows "unknown" rather than bounds.
                if (cell.EditorConfig.NumericEditor != null && cell.EditorConfig.NumericEditor.RangeIsUnknown)
                    defVal = null;
            }

            ToolTipControlInfo res = new ToolTipControlInfo(obj, null, null);
            res.ToolTipType = ToolTipType.SuperTip;
            res.SuperTip = new SuperToolTip();
            string caption = cell.GetDisplayText(DT.Lang, DT);
            string hint = null;

            // The value is unboxed as int, so a combobox cell must store its value as a boxed int;
            // any other boxed type throws InvalidCastException.
            if ((cell.Node.EditorTypeId == eEditorTypes.eeComboBox) && cell.Value != null)
            {
                var eVal = cell.GetEnumValue((int)cell.Value);
                if (eVal != null)
                    if (eVal.Description != null)
                        hint = eVal.Description.GetByLang(DT.Lang);
            }
            else if (cell.Node.EditorTypeId == eEditorTypes.eeCustomEdit)
            {
                HandleCustomEditTooltip(cell, ref res);
            }

            if (!Helper.IsEmpty(caption))
            {
                ToolTipTitleItem field = new ToolTipTitleItem();
                field.Text = caption;
                if (!cell.IsValid)
                    field.Appearance.ForeColor = MyColors.ForeColor_Error;

                res.SuperTip.Items.Add(field);
                if (!cell.IsValid)
                {
                    ToolTipItem error = new ToolTipItem();
                    error.Text = T.InvalidValue_tooltip.Get(DTLang);
                    error.Image = Properties.Resources.box_important_16_lite;
                    error.ImageToTextDistance = 3;
                    error.Appearance.ForeColor = MyColors.ForeColor_Error;
                    res.SuperTip.Items.Add(error);
                }

                if (cell.HasConflict)
                {
                    ToolTipItem cerr = new ToolTipItem();
                    cerr.Text = T.ValueConflict_tooltip.Get(DTLang);
                    cerr.Image = Properties.Resources.box_important_16_lite;
                    cerr.ImageToTextDistance = 3;
                    cerr.Appearance.ForeColor = MyColors.ForeColor_Error;
                    res.SuperTip.Items.Add(cerr);
                }

                if (!Helper.IsEmpty(hint))
                {
                    ToolTipItem hnt = new ToolTipItem();
                    hnt.Text = hint;
                    res.SuperTip.Items.Add(hnt);
                }
                res.SuperTip.Items.AddSeparator();
            }

            // A disabled cell explains when it becomes editable only if its disable reason is a
            // non-constant expression with a condition group. The tree comes from the profile of
            // the cell's RCType, and the cell's firmware version filters out unsupported groups.
            if (!cell.Enable)
            {
                Expr ei = cell.GetDisableReason();
                if ((ei != null) && (!ei.IsConstant) && (ei.ConditionGroup != null))
                {
                    StructTree tree = DT.GetProfileTree(cell.RCType);
                    string condShortText = CondGroupToString(
                        ei.ConditionGroup,
                        cell.Node,
                        cell.FwVer,
                        tree, DT.Meta, DTLang);

                    string text = Helper.Fill("<color=gray>{0} :</color> {1}", new object[]
                        {
                            T.Editable_if.Get(DTLang),
                            condShortText
                        });
                    ToolTipItem enableText = new ToolTipItem();
                    enableText.Image = Properties.Resources.edit_lock_16;
                    enableText.ImageToTextDistance = 3;
                    enableText.Text = text;
                    enableText.AllowHtmlText = DefaultBoolean.True;
                    res.SuperTip.Items.Add(enableText);
                    res.SuperTip.Items.AddSeparator();
                }
            }

            if (!Helper.IsEmpty(hardcode))
            {
                ToolTipItem eval = new ToolTipItem();
                eval.Text = hardcode;
                eval.AllowHtmlText = DefaultBoolean.True;
                res.SuperTip.Items.Add(eval);
                res.SuperTip.Items.AddSeparator();
            }

            if (!Helper.IsEmpty(defVal))
            {
                ToolTipItem defValTxt = new ToolTipItem();
                defValTxt.Text = T.DefaultValue_tooltip.Get(DTLang) + defVal;
                defValTxt.AllowHtmlText = DefaultBoolean.True;
                res.SuperTip.Items.Add(defValTxt);
                res.SuperTip.Items.AddSeparator();
            }

            // Hardcode text, when present, takes the place of the range, so the two never appear
            // together.
            if (!Helper.IsEmpty(range) && Helper.IsEmpty(hardcode))
            {
                ToolTipItem eval = new ToolTipItem();
                eval.Text = range;
                eval.AllowHtmlText = DefaultBoolean.True;
                res.SuperTip.Items.Add(eval);
                res.SuperTip.Items.AddSeparator();
            }

            // An unsaved change takes precedence; the "differs from CM" item shows only for cells
            // that have no pending change.
            if (cell.IsChanged)
            {
                ToolTipItem err = new ToolTipItem();
                err.Text = T.ValueNotSaved_tooltip.Get(DTLang);
                err.Image = vEditCellStyle.Image_IsChanged;
                err.ImageToTextDistance = 5;
                res.SuperTip.Items.Add(err);
                res.SuperTip.Items.AddSeparator();
            }
            else if (cell.IsDifferFromCM)
            {
                ToolTipItem err = new ToolTipItem();
                err.Text = T.DifferFromCM_tooltip.Get(DTLang);
                err.Image = vEditCellStyle.Image_DifferThanCM;
                err.ImageToTextDistance = 5;
                res.SuperTip.Items.Add(err);
                res.SuperTip.Items.AddSeparator();
            }

            if (cell.IsAutoValue)
            {
                ToolTipItem abool = new ToolTipItem();
                abool.Text = T.AutoGeneratedValue_tooltip.Get(DTLang);
                abool.AllowHtmlText = DefaultBoolean.True;
                res.SuperTip.Items.Add(abool);
                res.SuperTip.Items.AddSeparator();
            }

            // The firmware note is built by the same helper that the grid-level overload uses for
            // unsupported cells; here it is added for supported cells that still carry a firmware
            // limit.
            string fwText = GetUnsupportedByFwTooltipText(cell);
            if (fwText != null)
            {
                ToolTipItem fwtt = new ToolTipItem();
                fwtt.Text = fwText;
                fwtt.AllowHtmlText = DefaultBoolean.True;
                res.SuperTip.Items.Add(fwtt);
                res.SuperTip.Items.AddSeparator();
            }

            if (cell.Node.Description != null)
            {
                string descHint = Helper.Fill("<color=gray>{0} :</color> {1}", new object[] { 
                    T.Description.Get(DT.Lang), cell.Node.Description.GetByLang(DT.Lang) });
                res.SuperTip.Items.Add(new ToolTipItem()
                {
                    Text = descHint,
                    AllowHtmlText = DefaultBoolean.True,
                });
            }

            return res;
        }

        /// <summary>
        /// Resolves the hovered row and cell and returns null for system info block rows and for
        /// unresolved cells. The cases are checked in order: unsupported by firmware gives a
        /// Question icon with HTML text; missing DS/DP on a non-line cell gives a Question icon; a
        /// visible line cell gives its name and description. Any other cell gets the extended
        /// tooltip only when ShowExtendedToolTips is set.
        /// </summary>
        ToolTipControlInfo GetEditCellTooltip(GridView view, int rowHandle, GridColumn column, object _object)
        {
            var row = (view as ColumnView).GetDataRow(rowHandle);
            if (row != null)
            {
                if (!DT.IsSysInfoBlockRow(row))
                {
                    vEditCell cell = DT.GetCell(column.FieldName, row);
                    if (cell != null)
                    {
                        if (!cell.SupportedByFw)
                        {
                            string caption = Helper.Fill("<b>{0}</b>", new object[] { T.NotSupportedByFw_tooltip.Get(DTLang) });
                            string hint = GetUnsupportedByFwTooltipText(cell);
                            return new ToolTipControlInfo(_object, hint, caption, true, ToolTipIconType.Question, DefaultBoolean.True);
                        }

                        if (cell.IsDSDPEmpty && cell.Node.EditorTypeId != eEditorTypes.eeLine)
                        {
                            string caption = T.DS_DP_not_specified.Get(DTLang);
                            string hint = T.DS_or_DP__or_both__was_not_set_in_metabase_.Get(DTLang);
                            return new ToolTipControlInfo(_object, hint, caption, ToolTipIconType.Question);
                        }
                        else if (cell.Visible && cell.Node.EditorTypeId == eEditorTypes.eeLine)
                        {
                            string caption = cell.Node.Name.GetByLang(DTLang);
                            // A line node without a description gets an empty hint rather than
                            // null.
                            string hint = cell.Node.Description == null ? "" : cell.Node.Description.GetByLang(DTLang);
                            return new ToolTipControlInfo(_object, hint, caption, ToolTipIconType.WindLogo);
                        }
                        else if (ShowExtendedToolTips)
                            return GetEditCellTooltip(cell, _object);
                    }
                }
            }
            return null;
        }

        private DevExpress.XtraEditors.Controls.EditorButton fMenuButton;
        #endregion Private methods
    }
}
