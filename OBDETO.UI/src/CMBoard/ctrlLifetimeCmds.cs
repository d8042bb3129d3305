/*
 * Shows a grid of lifetime-command blocks for one recloser and lets the user edit a block's value
 * and send it as a command. Init builds a binding list of blocks once and subscribes to their
 * property changes. SetRecloser and DataChanged then pull changeable properties and the firmware
 * version from the recloser, or reset the blocks when no recloser or no blocks are set. Changes to
 * EditMode and EditorValue are copied back into the recloser's own block, and EditMode or
 * BlockState changes refresh the grid, deferred while DataChanged is updating. Grid handlers
 * choose each cell's editor from online state, edit mode and the percent flag; the send button
 * raises OnCommand.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace OBDETO.UI.CMBoard
{
    public partial class ctrlLifetimeCmds : LocalizedUserControl, ICmdControl, IXtraResizableControl
    {
        public ctrlLifetimeCmds()
        {
            InitializeComponent();
            // LocalizeControls indexes editor buttons by position, so it can only run after
            // InitializeComponent has created them.
            LocalizeControls(Lang);
            gvLifetimeCnts.OptionsView.ShowColumnHeaders = false;
        }

        #region OnCommand
        public event OnCommandHandler OnCommand;

        /// <summary>
        /// Calls Reset on each block; does nothing before Init, while Blocks is still null.
        /// </summary>
        private void ResetData() 
        {
            if (Blocks != null) 
            {
                foreach (var v in Blocks) 
                {
                    v.Reset();
                }
            }
        }

        /// <summary>
        /// Stays null until Init; once set, Init returns early, so the grid's data source is bound
        /// only once.
        /// </summary>
        private BindingList<LifetimeCmdBlock> Blocks;
        private RecloserNode Recloser;
        /// <summary>
        /// True only while DataChanged copies values into blocks, so v_PropertyChanged marks
        /// NeedRefreshData instead of refreshing the grid once per changed block.
        /// </summary>
        private bool DataUpdateStart;
        private bool NeedRefreshData;
        /// <summary>
        /// Matches each block to the recloser's block by Id, copies its changeable properties and
        /// sets the firmware version. The grid refreshes afterwards only when a refresh is pending
        /// or the recloser's OnlineChangedFlag is set, because editor choice in
        /// GridView_CustomRowCellEdit depends on Online.
        /// </summary>
        public void DataChanged() 
        {
            if (Recloser != null && Blocks != null)
            {
                var FwVer = RecloserHelper.GetFwVer(Recloser);
                DataUpdateStart = true;
                foreach (var block in Blocks)
                {
                    block.AssignChangebleProps(Recloser.GetCmdBlock(block.Id));
                    block.SetFwVer(FwVer);
                }
                DataUpdateStart = false;
            }
            else
                ResetData();
            if (NeedRefreshData || (Recloser != null && Recloser.OnlineChangedFlag))
            {
                gvLifetimeCnts.RefreshData();
                NeedRefreshData = false;
            }
        }

        /// <summary>
        /// Marks a refresh as pending so the grid is redrawn even if no block value changes, since
        /// a new recloser alters which editors every row gets.
        /// </summary>
        public void SetRecloser(RecloserNode recloser)
        {
            Recloser = recloser;
            NeedRefreshData = true;
            DataChanged();
        }

        /// <summary>
        /// Later calls are ignored. Each input item yields a new LifetimeCmdBlock whose
        /// PropertyChanged feeds v_PropertyChanged; Changed is raised last because MinHeight
        /// depends on the block count.
        /// </summary>
        public void Init(LifetimeCmdBlock[] data) 
        {
            if (Blocks != null)
                return;

            var v_blocks = new BindingList<LifetimeCmdBlock>();

            LifetimeCmdBlock block;
            foreach (var v in data)
            {
                block = new LifetimeCmdBlock(v);
                block.PropertyChanged += new PropertyChangedEventHandler(v_PropertyChanged);
                v_blocks.Add(block);
            }

            Blocks = v_blocks;
            gcLifetimeCntrs.DataSource = Blocks;
            if (Changed != null)
                Changed(this, new EventArgs());
        }

        /// <summary>
        /// Copies EditMode and EditorValue onto the recloser's block with the same Id; the cast
        /// requires GetCmdBlock to return a LifetimeCmdBlock. An EditMode or BlockState change
        /// refreshes the grid at once, unless DataChanged is mid-update, in which case DataChanged
        /// refreshes once at its end.
        /// </summary>
        private void v_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var source = sender as LifetimeCmdBlock;
            if (Recloser != null)
            {
                var loc_source = (LifetimeCmdBlock)Recloser.GetCmdBlock(source.Id);
                if (e.PropertyName == "EditMode")
                    loc_source.EditMode = source.EditMode;
                if (e.PropertyName == "EditorValue")
                    loc_source.EditorValue = source.EditorValue;
            }

            if (e.PropertyName.In("EditMode", "BlockState"))
            {
                if (!DataUpdateStart)
                {
                    if (Blocks != null)
                        gvLifetimeCnts.RefreshData();
                }
                else
                    NeedRefreshData = true;
            }
        }


        /// <summary>
        /// Null when no row is focused or the focused row is not a LifetimeCmdBlock; the button and
        /// editor handlers act on this block.
        /// </summary>
        private LifetimeCmdBlock CurrentBlock 
        {
            get { return gvLifetimeCnts.GetFocusedRow() as LifetimeCmdBlock; }
        }
        #endregion


        #region Grid's methods

        /// <summary>
        /// canEdit needs an online recloser and a block row. Command column: save/cancel buttons in
        /// edit mode, the edit button otherwise, a read-only buttonless editor when not editable.
        /// Value column: numeric editor in edit mode; outside it a progress bar for percent blocks,
        /// an empty read-only editor otherwise; repoNone hides the text when not editable. Example:
        /// online, IsPercent true, EditMode false gives repoPercent.
        /// </summary>
        private void GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
            if (gvLifetimeCnts.IsDataRow(e.RowHandle)) 
            {
                var v = gvLifetimeCnts.GetRow(e.RowHandle) as LifetimeCmdBlock;
                var canEdit = Recloser != null && Recloser.Online && v != null;
                if (e.Column == colCmd) 
                {
                    if (canEdit)
                    {
                        if (v.EditMode)
                            e.RepositoryItem = repoBtnSave;
                        else
                            e.RepositoryItem = repoBtnEdit;
                    } else
                        e.RepositoryItem = repoNoButtons;
                } else
                    if (e.Column == colEditValue)
                    {
                        if (canEdit)
                        {
                            if (v.IsPercent)
                            {
                                if (v.EditMode)
                                    e.RepositoryItem = repoValue;
                                else
                                    e.RepositoryItem = repoPercent;
                            }
                            else
                                if (v.EditMode)
                                    e.RepositoryItem = repoValue;
                                else
                                    e.RepositoryItem = repoNoButtons;
                        }
                        else
                            e.RepositoryItem = repoNone;
                    }
            }
        }


        /// <summary>
        /// Sets the cell and its editor buttons to Normal or Disabled by ComplexEnabled, so buttons
        /// of unusable blocks draw as disabled; the image column is skipped.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) 
        {
            var grid = sender as GridView;

            if (e.Column == colImg)
                return;

            var v = grid.GetRow(e.RowHandle) as LifetimeCmdBlock;
            var vi = ((GridCellInfo)e.Cell).ViewInfo;
            if (vi is ButtonEditViewInfo)
            {
                var v_bvi = vi.To<ButtonEditViewInfo>();
                foreach (var r in v_bvi.RightButtons) 
                   r.State =  v != null && v.ComplexEnabled ? DevExpress.Utils.Drawing.ObjectState.Normal : DevExpress.Utils.Drawing.ObjectState.Disabled;
                
                foreach (var l in v_bvi.LeftButtons)
                    l.State = v != null && v.ComplexEnabled ? DevExpress.Utils.Drawing.ObjectState.Normal : DevExpress.Utils.Drawing.ObjectState.Disabled;
            }
            vi.State = v != null && v.ComplexEnabled ? DevExpress.Utils.Drawing.ObjectState.Normal : DevExpress.Utils.Drawing.ObjectState.Disabled;
            if (e.Column == colEditValue)
                if (v != null && v.ComplexEnabled && v.EditMode)
                    vi.Appearance.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Cancels in-place editing when there is no recloser, no focused block, or the block is
        /// not ComplexEnabled.
        /// </summary>
        private void GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            var v = CurrentBlock;
            if (Recloser == null || v == null || (v != null && !v.ComplexEnabled))
                e.Cancel = true;
        }

        /// <summary>
        /// Rows that are not a CmdBlockDto, or whose ComplexEnabled is false, get light grey text.
        /// </summary>
        private void GridView_RowStyle(object sender, RowStyleEventArgs e) // (отображение цвета ряда)
        {
            var grid = sender as GridView;
            if (grid.IsDataRow(e.RowHandle))
            {
                var v = grid.GetRow(e.RowHandle) as CmdBlockDto;

                if (v == null || (v != null && !v.ComplexEnabled))
                    e.Appearance.ForeColor = System.Drawing.Color.LightGray;
            }        
        }

        /// <summary>
        /// Posts the value while it is still changing, so EditorValue, and through
        /// v_PropertyChanged the recloser's block, update on each change rather than when the
        /// editor closes.
        /// </summary>
        private void gvLifetimeCnts_CellValueChanging(object sender, CellValueChangedEventArgs e) 
        {
            if (e.Column == colEditValue)
                gvLifetimeCnts.PostEditor();   
        }

        /// <summary>
        /// Gives the value cell a white background in edit mode, matching the colour set in
        /// GridView_CustomDrawCell.
        /// </summary>
        private void gvLifetimeCnts_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var grid = sender as GridView;
            if (e.Column == colEditValue)
            {
                var v = grid.GetRow(e.RowHandle) as LifetimeCmdBlock;
                if (v != null && v.ComplexEnabled && v.EditMode)
                    e.Appearance.BackColor = System.Drawing.Color.White;
            }
        }
    
        #endregion


        /// <summary>
        /// Tooltips appear only over data cells in the name or value column and show the block's
        /// Description; the object key joins hit-test name and row handle, so each row gets its own
        /// tooltip.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            ToolTipControlInfo info = null;

            if (e.SelectedControl != gcLifetimeCntrs)
                return;

            var view = gcLifetimeCntrs.GetViewAt((e.ControlMousePosition)) as GridView;
            if (view == null)
                return;

            var hi = view.CalcHitInfo(e.ControlMousePosition);
            if (hi.HitTest == GridHitTest.RowCell)
            {
                    object objectInfo = hi.HitTest.ToString() + hi.RowHandle.ToString();

                    var v = view.GetRow(hi.RowHandle) as CmdBlockDto;

                    if (v != null && (hi.Column == colName || hi.Column == colEditValue))
                    {
                        var text = v.Description;
                        info = new ToolTipControlInfo(objectInfo, text);

                    }
            }

            if (info != null)
                e.Info = info;
        }

        private void RaiseOnCommand(OnCommandEventArgs args) 
        {
            if (OnCommand != null)
                OnCommand(args);
        }

        /// <summary>
        /// Passes the language on to every block; before Init only the base control is updated.
        /// </summary>
        public override void SetLang(eLangs lang) 
        {
            base.SetLang(lang);
            if (Blocks == null) 
                return;
            foreach (var v in Blocks) 
            {
                v.Lang = lang;
            }
        }


        #region RepositoryItem events

        /// <summary>
        /// Entering edit mode fires v_PropertyChanged, which refreshes the grid so the row switches
        /// to the value editor and save/cancel buttons.
        /// </summary>
        private void repoBtnEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var block = CurrentBlock;

            if (block != null)
                block.EditMode = true;
        }

        /// <summary>
        /// The Combo button, localized as Cancel, restores EditorValue from Value and leaves edit
        /// mode. The Delete-kind button, localized as Save, raises OnCommand with the block's event
        /// args and leaves edit mode on.
        /// </summary>
        private void repoBtnSave_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var block = CurrentBlock;

            if (block != null)
            {
                if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                {
                    block.EditorValue = (int?)block.Value;
                    block.EditMode = false;
                } else
                    if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete && block != null)
                        RaiseOnCommand(block.GetEventArgs());
            }
        }


        /// <summary>
        /// A null or empty value counts as 0, then the value is clamped to the block's range by
        /// cancelling the change and writing the bound. Example: with MinValue 10 and MaxValue 100,
        /// typing 150 shows 100, and clearing the text gives 0, so the editor shows 10.
        /// </summary>
        private void repoValue_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var editor = sender as TextEdit;

            var block = CurrentBlock;
            var newVal = Convert.ToInt32(e.NewValue == null || e.NewValue.Equals("") ? 0 : e.NewValue);

            if (block != null)
            {
                if (newVal > block.MaxValue)
                {
                    e.Cancel = true;
                    e.NewValue = block.MaxValue;
                    editor.EditValue = block.MaxValue;
                }

                if (newVal < block.MinValue)
                {
                    e.Cancel = true;
                    e.NewValue = block.MinValue;
                    editor.EditValue = block.MinValue;
                }
            }
        }        
        #endregion


        #region IXtraResizableControl

        public event EventHandler Changed;
                
        public bool IsCaptionVisible 
        {
            get { return true; }
        }

        /// <summary>
        /// 20 before Init; otherwise block count times (RowHeight + 2 × RowSeparatorHeight + 1 if
        /// horizontal lines show). Example: 3 blocks, RowHeight 22, separator 0, no lines gives 66.
        /// No header term is added; headers are hidden in the constructor.
        /// </summary>
        public int MinHeight
        {
            get
            {
                if (Blocks == null)
                    return 20;

                var grid = gvLifetimeCnts;
                var v = Blocks.Count * (grid.RowHeight + grid.RowSeparatorHeight * 2 + (grid.OptionsView.ShowHorzLines ? 1 : 0));
                return v;
            }
        }

        /// <summary>
        /// Height is pinned to MinHeight, so the layout can only resize the width, between 320 and
        /// 600.
        /// </summary>
        public System.Drawing.Size MaxSize
        {
            get 
            {
                var v = new System.Drawing.Size(600, MinHeight);
                return v; 
            }
        }

        public System.Drawing.Size MinSize
        {
            get 
            {
                var v = new System.Drawing.Size(320, MinHeight);
                return v; 
            }
        }
        #endregion



        public void SetDevMode(bool mode) 
        {
        
        }

        public void SetBuildType(CYDENOR.Common.eBuildTypes buildType) 
        {
        
        }

        /// <summary>
        /// Indexes follow the designer's button order: the edit glyph, then on the save editor the
        /// Delete-kind send button and the Combo cancel button.
        /// </summary>
        protected override void LocalizeControls(eLangs lang)
        {
            repoBtnEdit.Buttons[0].ToolTip = T.Edit.Get(lang, false);
            repoBtnSave.Buttons[0].ToolTip = T.Save.Get(lang, false);
            repoBtnSave.Buttons[1].ToolTip = T.Cancel.Get(lang, false);
        }


    }
}
