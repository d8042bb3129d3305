/*
 * Grid-based settings editor for diagram slots, with custom behavior for slot members whose Alias
 * is XmlData, Name, GroupName or Commands. For those members it hands out shared DevExpress
 * repository items, paints their cells itself and opens circuit forms. A Project built in the
 * constructor supplies shape types to both the data factory and the creation wizard. Clicking a
 * Commands cell button erases the slot, runs the wizard, or parses the slot's XML into a
 * UDDGCircuit and shows it in a modeless frmUDDGCircuit keyed by a composed form id. OpenFormIds
 * links each open form id to its XmlData cell so the FormClosed handler can write the result back.
 * Closing the host form closes the circuit forms whose ids remain in that map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SpreadsheetGear;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.UDDG;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.UIS;
using MellaVan.Data.DAL;

namespace OBDETO.UI.UDDG
{
    /// <summary>
    /// Overrides the ctrlSettingsEditor hooks for data creation, custom edits, cell painting,
    /// tooltips, block styling, localization and closing.
    /// </summary>
    internal class ctrlUDDGEditor : ctrlSettingsEditor
    {
        /// <summary>
        /// Holds the shape library; its ShapeTypes go both to DTFactory.Create and to
        /// frmUDDGCircuitWizzard.
        /// </summary>
        Project Proj;


        public ctrlUDDGEditor()
            : base()
        {
            // Library registration comes before Create, so the project is created with the shape
            // assembly that holds UDDGShapes.TriggerSymbol.
            Proj = new Project();
            Proj.Name = "TestUDDG";
            Proj.AddLibrary(typeof(UDDGShapes.TriggerSymbol).Assembly, false);
            Proj.Create();
        }

        /// <summary>
        /// Данные.
        /// </summary>
        internal DTUddgStngs DT
        {
            // The as-cast yields null when the base data object is not a DTUddgStngs.
            get { return base.DT as DTUddgStngs; }
            set { base.DT = value; }
        }

        protected override DTBase CreateDT(List<vCMInfo> rcs, MellaVan.Data.Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
        {
            // The kind is fixed to uddgSettings, and every other argument is forwarded along with
            // the project's shape types.
            return DTFactory.Create(eWellknownObjects.uddgSettings, rcs, meta, devMode, buildType, editMode, Proj.ShapeTypes);
        }

        #region Override ctrlSettingsEditor Members

        protected override int HelpTopicId
        {
            get { return 23; }
        }

        protected override UisEditorForm CreateFormSettings()
        {
            // The UIS property below casts this object back to UisUDDGEditor.
            return new UisUDDGEditor();
        }

        protected UisUDDGEditor UIS
        {
            // Null when the base form object is of another type.
            get { return base.UIS as UisUDDGEditor; }
        }

        protected override string GetEditorName(eLangs lang)
        {
            return T.UDDGSettings.Get(lang);
        }

        protected override void AssignGrid(DevExpress.XtraGrid.GridControl grid)
        {
            // Base setup runs first, then the auto-filter row is hidden and the row-height hook is
            // attached.
            base.AssignGrid(grid);

            GView.OptionsView.ShowAutoFilterRow = false;

            GView.CalcRowHeight += GView_CalcRowHeight;
        }

        private void GView_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            // Group rows are skipped and keep their default height.
            if (((GridView)GView).IsGroupRow(e.RowHandle))
            {
                return;
            }

            DataRow row = GView.GetDataRow(e.RowHandle);
            if (row != null)
            {
                // The Member column carries the StructMember, and rows without one keep the
                // default height.
                StructMember mmb = row["Member"] as StructMember;
                if (mmb != null)
                {
                    if (mmb.Alias == "XmlData")
                    {
                        // Rows holding an XmlData member get a fixed height of 150, which leaves
                        // room for the thumbnail painted by DrawCell_CustomEdit.
                        e.RowHeight = 150;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses a background by priority. An error tint comes first, and a changed tint or a
        /// differs-from-CM tint replaces it. For non-editable cells, any tint keeps its color with
        /// its alpha reset to 50, and a cell with no tint gets BackColor_Inactive. Example: a
        /// changed, non-editable cell gets BackColor_Changed at alpha 100, which then drops to
        /// alpha 50.
        /// </summary>
        private Color GetCustomEditBackColor(vEditCell cell)
        {
            Color cl = MyColors.ViewEmptyColor;
            if (!cell.IsValid || cell.HasConflict)
            {
                cl = Color.FromArgb(150, MyColors.BackColor_Error);
            }
            // Changed wins over the error tint; differ-from-CM is checked only when the cell is
            // unchanged.
            if (cell.IsChanged)
            {
                cl = Color.FromArgb(100, MyColors.BackColor_Changed);
            }
            else if (cell.IsDifferFromCM)
            {
                cl = Color.FromArgb(150, MyColors.BackColor_IsNotAsCM);
            }

            if (cell.NotEditable)
            {
                if (cl != MyColors.ViewEmptyColor)
                {
                    cl = Color.FromArgb(50, cl);
                }
                else
                {
                    cl = MyColors.BackColor_Inactive;
                }
            }
            return cl;
        }

        /// <summary>
        /// Paints XmlData and Commands cells with cached view-info and painter objects instead of
        /// live editors. For other aliases e.Handled is left unset, so the grid paints them itself.
        /// </summary>
        protected override void DrawCell_CustomEdit(GridView gview, vEditCell edCell, RowCellCustomDrawEventArgs e)
        {
            if ((edCell.Node as StructMember).Alias == "XmlData")
            {
                Color b = GetCustomEditBackColor(edCell);
                e.Cache.FillRectangle(b, e.Bounds);

                if (!edCell.IsValid)
                {
                    // Invalid cells get a second error fill inset by 5 pixels on each side; bounds
                    // 150x150 at (0,0) give a 140x140 rectangle at (5,5), drawn at alpha 150 when
                    // not editable and 230 otherwise.
                    int edge = 5;
                    Rectangle r = new Rectangle(e.Bounds.X + edge, e.Bounds.Y + edge, e.Bounds.Width - edge * 2, e.Bounds.Height - edge * 2);
                    e.Cache.FillRectangle(Color.FromArgb(edCell.NotEditable ? 150 : 230, MyColors.BackColor_Error), r);
                }

                #region outlook picture edit draw

                // One cached view-info serves every XmlData cell, so its Bounds and Image are
                // reset and CalcViewInfo rerun before each Draw.
                Rectangle r2 = e.Bounds;
                PictureEditViewInfo inf = PictureEditViewInfo;
                PictureEditPainter p = PictureEditPainter;

                inf.Bounds = r2;
                inf.Image = (edCell as vUddgSlotEditCell).Thumbnail;
                inf.CalcViewInfo(e.Graphics);
                ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(inf, e.Cache, r2);
                p.Draw(args);

                #endregion //outlook picture edit draw

                // Marks the cell as painted so the grid skips its own drawing.
                e.Handled = true;
                return;
            }
            if ((edCell.Node as StructMember).Alias == "Commands")
            {
                Rectangle r2 = e.Bounds;
                // Button visibility depends on this cell's slot, and the one CommandEdit serves
                // all rows, so it is reconfigured before each paint.
                ConfigureCommandEdit(edCell);

                #region outlook command button edit draw

                ButtonEditViewInfo inf = CommandEditViewInfo;
                ButtonEditPainter p = CommandEditPainter;

                inf.Bounds = r2;
                inf.CalcViewInfo(e.Graphics);
                ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(inf, e.Cache, r2);
                p.Draw(args);

                #endregion //outlook command button edit draw

                e.Handled = true;
            }
        }

        private RepositoryItemComboBox _GroupNameEdit = null;

        /// <summary>
        /// Created lazily and shared by every GroupName cell; ConfigureGroupNameEdit refills its
        /// items each time GetCustomEdit returns it.
        /// </summary>
        protected RepositoryItemComboBox GroupNameEdit
        {
            get
            {
                if (_GroupNameEdit == null)
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Enter += new EventHandler(GroupNameEdit_Enter);
                    combo.Leave += new EventHandler(GroupNameEdit_Leave);
                    // Export takes the cell value rather than the display text.
                    combo.ExportMode = ExportMode.Value;
                    combo.BeforeShowMenu += RepositoryEdit_BeforeShowMenu;

                    _GroupNameEdit = combo;
                }
                return _GroupNameEdit;
            }
        }

        /// <summary>
        /// Non-null from the combo's Enter until its Leave.
        /// </summary>
        private DateTime? fGroupNameEdit_Enter = null;

        private void GroupNameEdit_Enter(object sender, EventArgs e)
        {
            fGroupNameEdit_Enter = DateTime.Now;
        }

        private void GroupNameEdit_Leave(object sender, EventArgs e)
        {
            fGroupNameEdit_Enter = null;
        }

        /// <summary>
        /// Rebuilds the combo list from DT.GetGroupNames on every call; BeginUpdate and EndUpdate
        /// wrap the clear and add so the list refreshes once.
        /// </summary>
        private void ConfigureGroupNameEdit(vEditCell cell)
        {
            RepositoryItemComboBox edit = GroupNameEdit;

            edit.Items.BeginUpdate();
            edit.Items.Clear();
            edit.Items.AddRange(DT.GetGroupNames());
            edit.Items.EndUpdate();
        }

        private RepositoryItemPictureEdit _PictureEdit = null;

        /// <summary>
        /// Read-only, non-focusable picture edit for XmlData cells; Squeeze shrinks large
        /// thumbnails to the cell without enlarging small ones, and a single-space NullText keeps
        /// empty slots blank.
        /// </summary>
        protected RepositoryItemPictureEdit PictureEdit
        {
            get
            {
                if (_PictureEdit == null)
                {
                    RepositoryItemPictureEdit pic = new RepositoryItemPictureEdit();
                    pic.SizeMode = PictureSizeMode.Squeeze;
                    pic.AllowFocused = false;
                    pic.NullText = " ";
                    pic.ReadOnly = true;
                    pic.ShowMenu = true;
                    pic.BorderStyle = BorderStyles.NoBorder;
                    pic.Enter += new EventHandler(PictureEdit_Enter);
                    pic.Leave += new EventHandler(PictureEdit_Leave);

                    _PictureEdit = pic;
                }
                return _PictureEdit;
            }
        }

        private PictureEditViewInfo _PictureEditViewInfo = null;

        /// <summary>
        /// Created from PictureEdit on first use and reused by DrawCell_CustomEdit for every
        /// XmlData cell.
        /// </summary>
        private PictureEditViewInfo PictureEditViewInfo
        {
            get
            {
                if (_PictureEditViewInfo == null)
                {
                    _PictureEditViewInfo = PictureEdit.CreateViewInfo() as PictureEditViewInfo;
                }
                return _PictureEditViewInfo;
            }
        }

        private PictureEditPainter _PictureEditPainter = null;

        /// <summary>
        /// Created once from PictureEdit, like the view-info, and paired with it in
        /// DrawCell_CustomEdit.
        /// </summary>
        private PictureEditPainter PictureEditPainter
        {
            get
            {
                if (_PictureEditPainter == null)
                {
                    _PictureEditPainter = PictureEdit.CreatePainter() as PictureEditPainter;
                }
                return _PictureEditPainter;
            }
        }

        /// <summary>
        /// Non-null from the picture edit's Enter until its Leave.
        /// </summary>
        private DateTime? pictureEdit_Enter = null;

        private void PictureEdit_Enter(object sender, EventArgs e)
        {
            pictureEdit_Enter = DateTime.Now;
        }

        private void PictureEdit_Leave(object sender, EventArgs e)
        {
            pictureEdit_Enter = null;
        }

        private RepositoryItemButtonEdit _CommandEdit = null;

        /// <summary>
        /// Button-only edit for Commands cells: the text box is disabled and the background
        /// transparent, so the buttons are all that shows.
        /// </summary>
        private RepositoryItemButtonEdit CommandEdit
        {
            get
            {
                if (_CommandEdit == null)
                {
                    RepositoryItemButtonEdit cm = new RepositoryItemButtonEdit();

                    cm.TextEditStyle = TextEditStyles.DisableTextEditor;
                    cm.BorderStyle = BorderStyles.NoBorder;
                    cm.UseParentBackground = true;
                    cm.Appearance.BackColor = Color.Transparent;
                    cm.AllowFocused = false;
                    cm.AutoHeight = false;

                    // The Plus button's caption and tooltip are set by LocalizeControls, and its
                    // per-cell visibility by ConfigureCommandEdit.
                    EditorButton b1 = new EditorButton(ButtonPredefines.Plus, "",
                        -1, true, false, true, ImageLocation.BeforeText, null);
                    cm.Buttons.Add(b1);

                    // The Delete button keeps a fixed width of 40 pixels.
                    EditorButton b2 = new EditorButton(ButtonPredefines.Delete);
                    b2.Width = 40;
                    cm.Buttons.Add(b2);

                    cm.Enter += new EventHandler(CommandEdit_Enter);
                    cm.Leave += new EventHandler(CommandEdit_Leave);
                    // ButtonClick carries out the erase, create and view/edit actions;
                    // CustomDisplayText controls the shown text.
                    cm.ButtonClick += new ButtonPressedEventHandler(CommandEdit_ButtonClick);
                    cm.CustomDisplayText += new CustomDisplayTextEventHandler(CommandEdit_CustomDisplayText);

                    _CommandEdit = cm;
                }
                return _CommandEdit;
            }
        }

        private ButtonEditViewInfo _CommandEditViewInfo = null;

        private ButtonEditViewInfo CommandEditViewInfo
        {
            get
            {
                if (_CommandEditViewInfo == null)
                {
                    // Built from CommandEdit on first use; DrawCell_CustomEdit recomputes it per
                    // cell after ConfigureCommandEdit.
                    _CommandEditViewInfo = CommandEdit.CreateViewInfo() as ButtonEditViewInfo;
                }
                return _CommandEditViewInfo;
            }
        }

        private ButtonEditPainter _CommandEditPainter = null;

        private ButtonEditPainter CommandEditPainter
        {
            get
            {
                if (_CommandEditPainter == null)
                {
                    _CommandEditPainter = CommandEdit.CreatePainter() as ButtonEditPainter;
                }
                return _CommandEditPainter;
            }
        }

        /// <summary>
        /// While the grid has a focused edit cell, the raw string value is shown as text; otherwise
        /// the default display text stays.
        /// </summary>
        void CommandEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            vEditCell cell = GetFocusedEditCell();
            if (cell != null)
            {
                e.DisplayText = e.Value as string;
            }
        }

        /// <summary>
        /// Non-null only between Enter and Leave, and CommandEdit_ButtonClick ignores clicks while
        /// it is null.
        /// </summary>
        private DateTime? _CommandEdit_Enter = null;

        private void CommandEdit_Enter(object sender, EventArgs e)
        {
            _CommandEdit_Enter = DateTime.Now;
        }

        private void CommandEdit_Leave(object sender, EventArgs e)
        {
            _CommandEdit_Enter = null;
        }

        /// <summary>
        /// Fills the '{0}|||{1}|||{2}' pattern with recloser vId, CM Id and slot alias, so each
        /// slot of each CM maps to one form id.
        /// </summary>
        private static string ComposeCircuitEditorFormId(vCMInfo cm, vUddgSlotEditCell dataCell)
        {
            return Helper.Fill("{0}|||{1}|||{2}", cm.Recloser.vId, cm.Id, dataCell.SlotNode.Alias);
        }

        /// <summary>
        /// Находит открытую форму редактора схемы по её идентификатору.
        /// </summary>
        private static frmUDDGCircuit FindCircuitEditorForm(string formId)
        {
            // Returns the first open frmUDDGCircuit whose FormId equals formId, or null when none
            // matches.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is frmUDDGCircuit)
                {
                    frmUDDGCircuit f = frm as frmUDDGCircuit;
                    if (f.FormId == formId)
                    {
                        return f;
                    }
                }
            }

            return null;
        }

        private static void CloseCircuitEditorForms(string[] formIds)
        {
            // Matches are collected first and closed in a second loop, because closing a form
            // changes Application.OpenForms while it is being enumerated.
            List<Form> opened = new List<Form>();
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is frmUDDGCircuit && (frm as frmUDDGCircuit).FormId.In(formIds))
                {
                    opened.Add(frm);
                }
            }

            foreach (Form frm in opened)
            {
                frm.Close();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Maps each open circuit form id to the XmlData cell it edits; ViewOrEditCircuit adds
        /// entries and frmCircuitEditor_FormClosed removes them.
        /// </summary>
        readonly Dictionary<string, vUddgSlotEditCell> OpenFormIds = new Dictionary<string, vUddgSlotEditCell>();

        /// <summary>
        /// If a form for the same slot is already open, it is brought to front and nothing else
        /// happens; otherwise a modeless form is built with a caption prefix and shown.
        /// </summary>
        private void ViewOrEditCircuit(vUddgSlotEditCell dataCell, vUddgSlotEditCell nameCell, vCMInfo cm, UDDGCircuit circuit)
        {
            string formId = ComposeCircuitEditorFormId(cm, dataCell);
            frmUDDGCircuit opened = FindCircuitEditorForm(formId);
            if (opened != null)
            {
                UiHelper.BringToFront(opened);
                return;
            }

            Cursor = Cursors.WaitCursor;

            // The Name cell's string value becomes the form's name, or null when there is no Name
            // cell.
            string name = (nameCell != null ? nameCell.Value as string : null);

            string netCaption = "";
            // The caption prefix comes from the first CM with cmCurrent data, falling back to the
            // first one with cmEDR data.
            vCMInfo last = InitArgs.CMs.FirstOrDefault(o => o.Data != null && o.Data.Kind == eCMSettingsKinds.cmCurrent);
            if (last == null)
            {
                last = InitArgs.CMs.FirstOrDefault(o => o.Data != null && o.Data.Kind == eCMSettingsKinds.cmEDR);
            }

            FeederNode feeder = last.Recloser.GetFeeder();
            // With feeder F1 and recloser R2 the prefix is "[F1 -> R2] - "; without a feeder it is
            // "[R2] - ".
            if (feeder != null)
            {
                netCaption = Helper.Fill("[{0} -> {1}] - ", feeder.Name, last.Recloser.Name);
            }
            else
            {
                netCaption = Helper.Fill("[{0}] - ", last.Recloser.Name);
            }
            // For EDR and database CMs, the CM's own caption is appended after the prefix.
            if (cm.Data.Kind.In(eCMSettingsKinds.cmEDR, eCMSettingsKinds.cmDataBase))
            {
                netCaption += cm.GetCMCaption(DT.Wko, DTLang, false, InitArgs.Mode) + " - ";
            }

            // The firmware version here comes from DT.GetUIFwVer; the wizard path uses
            // RecloserHelper.GetFwVer instead.
            CMminInfo cmMin = new CMminInfo(cm.Recloser, DT.GetUIFwVer(cm.Id), cm.FuncConf);
            // The cell's NotEditable flag is passed to the form, and formId is the key
            // FindCircuitEditorForm later matches on.
            frmUDDGCircuit frm = new frmUDDGCircuit(circuit, cmMin, name, netCaption, dataCell.NotEditable, DT.Meta, DTLang, DT.DevMode, DT.BuildType, askSave: true, formId: formId);

            // Registered before Show and before the handler can run, so
            // frmCircuitEditor_FormClosed always finds this entry.
            OpenFormIds.Add(formId, dataCell);
            frm.FormClosed += new FormClosedEventHandler(frmCircuitEditor_FormClosed);

            frm.Show();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Drops the form's map entry on every close. Results are written back only when the user
        /// closed the form with DialogResult OK and the cell is editable. A null or empty circuit
        /// is passed to SetSlotData2 as null.
        /// </summary>
        private void frmCircuitEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmUDDGCircuit frm = (sender as frmUDDGCircuit);
            vUddgSlotEditCell dataCell = OpenFormIds[frm.FormId];
            OpenFormIds.Remove(frm.FormId);

            if (e.CloseReason == CloseReason.UserClosing && !dataCell.NotEditable && frm.DialogResult == DialogResult.OK)
            {
                UDDGCircuit d = frm.GetResult(false);
                DT.SetSlotData2((d == null || d.IsEmpty) ? null : d, dataCell);

                // Closing the editor and updating the current row lets the grid take the new value
                // before PostUpdateFilter runs.
                GView.CloseEditor();
                GView.UpdateCurrentRow();
                PostUpdateFilter();
            }
        }

        /// <summary>
        /// Acts on a slot cell by button kind: Delete goes to DT.EraseSlot, Plus runs the wizard,
        /// and Ellipsis opens the stored circuit.
        /// </summary>
        private void CommandEdit_ButtonClick(Object sender, ButtonPressedEventArgs e)
        {
            if (_CommandEdit_Enter == null)
            {
                return;
            }

            vEditCell cell = GetFocusedEditCell();

            if (cell is vUddgSlotEditCell)
            {
                // Cells of the same slot, from which the XmlData and Name cells are picked by
                // alias.
                vUddgSlotEditCell[] slotCells = DT.GetSlotCells(cell);

                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    DT.EraseSlot(cell);
                    GView.CloseEditor();
                    GView.UpdateCurrentRow();
                    PostUpdateFilter();
                    return;
                }
                else if (e.Button.Kind.In(ButtonPredefines.Plus, ButtonPredefines.Ellipsis))
                {
                    vUddgSlotEditCell xmlCell = slotCells.FirstOrDefault(o => (o.Node as StructMember).Alias == "XmlData");
                    vUddgSlotEditCell nameCell = slotCells.FirstOrDefault(o => (o.Node as StructMember).Alias == "Name");

                    vCMInfo cm = DT.GetCellCMInfo(cell);

                    if (xmlCell != null)
                    {
                        if (e.Button.Kind == ButtonPredefines.Plus)
                        {
                            // A non-editable slot gets no new diagram.
                            if (xmlCell.NotEditable)
                            {
                                return;
                            }

                            Cursor = Cursors.WaitCursor;

                            CMminInfo cmMin = new CMminInfo(cm.Recloser, RecloserHelper.GetFwVer(cm.Recloser), cm.FuncConf);
                            frmUDDGCircuitWizzard frm = new frmUDDGCircuitWizzard(cmMin, DT.Meta, DTLang, DT.DevMode, DT.BuildType, Proj.ShapeTypes);
                            Cursor = Cursors.Default;
                            // On OK with a Result, the result is stored directly. On OK with no
                            // Result, an empty circuit is opened in the editor form instead. Any
                            // other outcome does nothing.
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                if (frm.Result != null)
                                {
                                    DT.SetSlotData(frm.Result, xmlCell);
                                    GView.CloseEditor();
                                    GView.UpdateCurrentRow();
                                    PostUpdateFilter();
                                    return;
                                }

                                UDDGCircuit circuit = UDDGCircuit.Create();
                                ViewOrEditCircuit(xmlCell, nameCell, cm, circuit);
                                return;
                            }
                        }
                        else if (e.Button.Kind == ButtonPredefines.Ellipsis)
                        {
                            UDDGCircuit circuit = null;

                            // An empty value opens a new empty circuit, but only for an editable
                            // cell. A non-empty value is parsed, and if parsing fails an error is
                            // shown and nothing opens.
                            string xCnt = xmlCell.Value as string;
                            if (!Helper.IsEmpty(xCnt))
                            {
                                try
                                {
                                    circuit = UDDGCircuit.FromXml(xCnt);
                                }
                                catch (Exception ex)
                                {
                                    frmError.ShowError(T.SchemaDeserializationError.Get(DTLang), ex);
                                    return;
                                }
                            }
                            else
                                if (!xmlCell.NotEditable)
                                {
                                    circuit = UDDGCircuit.Create();
                                }
                                else
                                {
                                    return;
                                }

                            ViewOrEditCircuit(xmlCell, nameCell, cm, circuit);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets button visibility from the slot's state. Plus shows only when the cell is editable
        /// and XmlData is null. Delete shows when the cell is editable and either XmlData is set or
        /// Name is non-empty. Ellipsis shows whenever XmlData is set. Example: an editable slot
        /// with null XmlData and name "A" shows both Plus and Delete.
        /// </summary>
        private void ConfigureCommandEdit(vEditCell cell)
        {
            vUddgSlotEditCell xmlCell = null;
            vUddgSlotEditCell nameCell = null;

            vUddgSlotEditCell[] slotCells = DT.GetSlotCells(cell);

            // Only the XmlData and Name cells are kept; if several cells share an alias, the last
            // one wins.
            foreach (vUddgSlotEditCell c in slotCells)
            {
                switch ((c.Node as StructMember).Alias)
                {
                    case "GroupName":
                        continue;
                    case "XmlData":
                        xmlCell = c;
                        continue;
                    case "Name":
                        nameCell = c;
                        continue;
                    default:
                        continue;
                }
            }

            foreach (EditorButton btn in CommandEdit.Buttons)
            {
                if (btn.Kind == ButtonPredefines.Delete)
                {
                    btn.Visible = !cell.NotEditable && ((xmlCell != null && !xmlCell.ValueIsNull)
                        || (nameCell != null && !Helper.IsEmpty(nameCell.Value as string)));
                }
                else
                    if (btn.Kind == ButtonPredefines.Plus)
                    {
                        btn.Visible = !cell.NotEditable && xmlCell != null && xmlCell.ValueIsNull;
                    }
                    else
                        if (btn.Kind == ButtonPredefines.Ellipsis)
                        {
                            btn.Visible = xmlCell != null && !xmlCell.ValueIsNull;
                        }
            }
        }

        /// <summary>
        /// Returns a shared repository item per alias. GroupName and Commands items are
        /// reconfigured for this cell first, because one instance serves every row. Other aliases
        /// get null.
        /// </summary>
        protected override RepositoryItem GetCustomEdit(vEditCell cell)
        {
            if ((cell.Node as StructMember).Alias == "GroupName")
            {
                ConfigureGroupNameEdit(cell);
                return GroupNameEdit;
            }
            if ((cell.Node as StructMember).Alias == "XmlData")
            {
                return PictureEdit;
            }
            if ((cell.Node as StructMember).Alias == "Commands")
            {
                ConfigureCommandEdit(cell);
                return CommandEdit;
            }
            return null;
        }

        /// <summary>
        /// Adds one column per CM under the given band, captioned with the recloser name and
        /// read-only when the recloser's settings are.
        /// </summary>
        protected override void CreateGViewColumn(string columnName, vCMInfo cm, GridBand band, UisEditorForm uis)
        {
            BandedGridColumn headerColumn = GView.Columns.AddField(columnName);
            headerColumn.OptionsColumn.ReadOnly = cm.Recloser.ReadonlySettings;
            headerColumn.Caption = cm.Recloser.Name;
            headerColumn.Visible = true;
            headerColumn.OwnerBand = band;
            headerColumn.Width = 150;
            headerColumn.MinWidth = 90;

            // The default width of 150 is replaced by the saved width for current or last-read CMs
            // when the UIS holds one.
            if (uis != null)
            {
                if (cm.Data.Kind == eCMSettingsKinds.cmCurrent && uis.CMBand_Current_Width != null)
                {
                    headerColumn.Width = uis.CMBand_Current_Width.Value;
                }
                else if (cm.Data.Kind.In(eCMSettingsKinds.cmEDR, eCMSettingsKinds.cmDataBase) && uis.CMBand_LastRead_Width != null)
                {
                    headerColumn.Width = uis.CMBand_LastRead_Width.Value;
                }
            }

            headerColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
        }

        protected override SettingsExcelExporterBase CreateExcelExporter(IWorksheet sheet)
        {
            return new UddgStngsExcelExporter(DT, sheet);
        }

        /// <summary>
        /// For XmlData cells, the tooltip gets the thumbnail first. It uses the result of
        /// UiHelper.GetThumbIfNeeded with 600 and 500, or the original image when that returns
        /// null. Then comes one item per error with the error icon.
        /// </summary>
        protected override void HandleCustomEditTooltip(vEditCell cell, ref ToolTipControlInfo tooltip)
        {
            if ((cell.Node as StructMember).Alias == "XmlData")
            {
                vUddgSlotEditCell sCell = (vUddgSlotEditCell)cell;

                if (sCell.Thumbnail != null)
                {
                    Image img = UiHelper.GetThumbIfNeeded(sCell.Thumbnail, 600, 500);
                    if (img == null)
                    {
                        img = sCell.Thumbnail;
                    }
                    ToolTipItem item = new ToolTipItem() { Image = img };
                    tooltip.SuperTip.Items.Add(item);
                }
                if (sCell.Errors != null && sCell.Errors.Length > 0)
                {
                    (tooltip.SuperTip as SuperToolTip).MaxWidth = 600;
                    foreach (string er in sCell.Errors)
                    {
                        ToolTipItem item = new ToolTipItem()
                        {
                            Image = Properties.Resources.error_16,
                            ImageAlign = ToolTipImageAlignment.MiddleLeft,
                            ImageToTextDistance = 5,
                            Text = er
                        };
                        tooltip.SuperTip.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Restyles only the Name column; every other column goes to the base handler. Name-column
        /// records that are not vUddgBlock return without any styling.
        /// </summary>
        protected override void tlBlocks_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column == colName)
            {
                vUddgBlock block = e.Node.TreeList.GetDataRecordByNode(e.Node) as vUddgBlock;
                if (block != null)
                {
                    if (block.IsEmptyXml)
                    {
                        // Blocks with empty XML get italic text, gray normally and WhiteSmoke when
                        // focused.
                        e.Appearance.ForeColor = e.Node.Focused ? Color.WhiteSmoke : Color.Gray;
                        if (_fontEmptyXml == null)
                            _fontEmptyXml = new Font(e.Appearance.Font, FontStyle.Italic);
                        e.Appearance.Font = _fontEmptyXml;
                    }

                    // Excludes empty XML, so bold never overrides the italic style above.
                    if (!block.IsDefaultName && !block.IsEmptyXml)
                    {
                        if (_fontNamed == null)
                            _fontNamed = new Font(e.Appearance.Font, FontStyle.Bold);
                        e.Appearance.Font = _fontNamed;
                    }
                }
                return;
            }
            base.tlBlocks_NodeCellStyle(sender, e);
        }

        /// <summary>
        /// Cached from the first appearance font seen, so a new Font is not created on every cell
        /// paint.
        /// </summary>
        private Font _fontEmptyXml;
        private Font _fontNamed;

        /// <summary>
        /// Child circuit forms are closed only if the base handler did not cancel the closing.
        /// </summary>
        public override void OnFormClosing(Form frm, FormClosingEventArgs e, bool askSave)
        {
            base.OnFormClosing(frm, e, askSave);
            if (e.Cancel)
            {
                return;
            }

            // Keys are copied to an array first, because closing each form fires
            // frmCircuitEditor_FormClosed, which removes its entry from OpenFormIds.
            CloseCircuitEditorForms(OpenFormIds.Keys.ToArray());
        }
        #endregion //Override ctrlSettingsEditor Members

        /// <summary>
        /// Sets per-language captions and tooltips on the shared command buttons; reading
        /// CommandEdit here creates it if it does not exist yet.
        /// </summary>
        internal override void LocalizeControls(eLangs lang)
        {
            base.LocalizeControls(lang);
            foreach (EditorButton btn in CommandEdit.Buttons)
            {
                if (btn.Kind == ButtonPredefines.Delete)
                {
                    btn.ToolTip = T.EraseDiagram_hint.Get(lang);
                }
                else
                    if (btn.Kind == ButtonPredefines.Plus)
                    {
                        btn.Caption = T.CreateDiagram.Get(lang);
                        btn.ToolTip = T.CreateDagram_hint.Get(lang);
                    }
                    else
                        if (btn.Kind == ButtonPredefines.Ellipsis)
                        {
                            btn.ToolTip = T.EditViewDiagram_hint.Get(lang);
                        }
            }
        }
    }
}
