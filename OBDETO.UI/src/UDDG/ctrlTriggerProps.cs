/*
 * Edits the properties of a trigger symbol on a diagram: its trigger type, the contact type of its
 * D input, the C, S and R input lists, and which of the Direct and Inverse outputs exist. The
 * constructor fills the combo boxes and enables the groups that match the first trigger type.
 * Setting Shape copies the symbol's state into the editors. AcceptChanges later rebuilds the
 * symbol's input and output arrays from the editors, removing or carrying over diagram connections
 * through the repository. Changing the selected trigger type enables or disables the input groups.
 * Shape must be set to a non-null symbol before AcceptChanges, because AcceptChanges compares the
 * new counts with the symbol's current ones.
 */
using DevExpress.XtraEditors.Controls;
using CYDENOR.Common;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Localization;
using OBDETO.UDDGShapes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OBDETO.UI.UDDG {
    /// <summary>
    /// A user control whose designer code sits in the same class. It hosts one layout control
    /// holding the trigger type combo, the D input combo, three ctrlInputs editors for the C, S and
    /// R inputs, and two output check boxes.
    /// </summary>
    internal class ctrlTriggerProps : UserControl {

        #region Construct & Init

        /// <summary>
        /// InitializeComponent must run first, because every later step touches the controls it
        /// creates. The handler is then called directly so the enabled groups match the first
        /// trigger type even if no selection event fires. The handler ignores both of its
        /// arguments, so the null arguments are harmless.
        /// </summary>
        public ctrlTriggerProps () {
            InitializeComponent ();
            UiHelper.MakeCheckBoxWhite (ceOutput_Direct);
            UiHelper.MakeCheckBoxWhite (ceOutput_Inverse);
            LoadTriggerTypes ();
            LoadDInputTypes ();
            icbTriggerType_SelectedIndexChanged (null, null);
        }

        /// <summary>
        /// Adds one item per eTriggerTypes value, in the order Enum.GetValues returns them, which
        /// is sorted by underlying value. Each item's value is the enum itself, so EditValue later
        /// unboxes directly to eTriggerTypes.
        /// </summary>
        private void LoadTriggerTypes () {
            var ric = this.icbTriggerType;
            // BeginUpdate and EndUpdate batch the additions into a single refresh of the item
            // list.
            ric.Properties.Items.BeginUpdate ();
            foreach (eTriggerTypes t in Enum.GetValues (typeof (eTriggerTypes))) {
                var item = new ImageComboBoxItem (t);
                ric.Properties.Items.Add (item);
            }
            ric.Properties.Items.EndUpdate ();
            // Selecting index 0 means EditValue holds a valid enum before anything reads the
            // TriggerType property.
            ric.SelectedIndex = 0;
        }


        /// <summary>
        /// The single D input may only be Direct or Inverse. The static ctrlInputs helper fills the
        /// given combo with those two contact types.
        /// </summary>
        private void LoadDInputTypes () {
            ctrlInputs.LoadInputItems (icbDInput, new eContactTypes [] { eContactTypes.Direct, eContactTypes.Inverse });
        }

        /// <summary>
        /// Stores the language and relabels every caption in the control, including those of the
        /// three child input editors.
        /// </summary>
        public void SetLang (eLangs lang) {
            Lang = lang;
            LocalizeControls (lang);
        }
        #endregion Construct & Init

        /// <summary>
        /// Language most recently passed to SetLang.
        /// </summary>
        private eLangs Lang;
        /// <summary>
        /// Backing field for Series.
        /// </summary>
        private eDevSeries _series;
        /// <summary>
        /// Series : eSeriesAll, eSeriesNorm.
        /// Defines the allowed (possible) input type combinations, mainly for triggers of C, S or R inputs.
        /// </summary>
        public eDevSeries Series {
            get { return _series; }
            // The setter reloads the C input choices on every assignment, even if the value has
            // not changed. Only the C inputs editor is reloaded here; the S and R editors keep
            // their own item lists.
            set {
                eContactTypes [] possibleTypes = null;
                _series = value;
                // For eSeriesNorm, C inputs may only be Rising or Falling. Any other series allows
                // Direct, Inverse, Rising and Falling.
                if (value == eDevSeries.eSeriesNorm)
                    possibleTypes = new eContactTypes [] { eContactTypes.Rising, eContactTypes.Falling };
                else
                    possibleTypes = new eContactTypes [] { eContactTypes.Direct, eContactTypes.Inverse, eContactTypes.Rising, eContactTypes.Falling };
                ctrlCInputs.LoadInputItems (possibleTypes);
            }
        }

        /// <summary>
        /// Backing field for Shape. It stays null until a symbol is assigned.
        /// </summary>
        private TriggerSymbol fShape;
        /// <summary>
        /// Triggere's symbol attached to diagram.
        /// </summary>
        public TriggerSymbol Shape {
            get { return fShape; }
            // Assigning the same reference again does nothing, so the editors are not reread from
            // it. Assigning null clears the field but leaves the editors showing the previous
            // symbol's values.
            set {
                if (fShape != value) {
                    fShape = value;
                    if (value != null) {
                        // BeginUpdate and EndUpdate suspend layout while many editors change at
                        // once, giving a single relayout at the end.
                        layoutControl1.BeginUpdate ();
                        // Selecting the symbol's trigger type causes the selection handler to
                        // enable or disable the input groups to match.
                        icbTriggerType.EditValue = value.TriggerType;
                        // Each counter is the next row index within its group, so the k-th input
                        // of a group goes to row k of that group's editor.
                        int dInputs = 0, cInputs = 0, sInputs = 0, rInputs = 0;
                        foreach (var i in value.Inputs) {
                            switch (i.Group) {
                                case eInputGroups.DC:
                                    // The D input has a single combo. If several DC inputs exist,
                                    // each one overwrites the combo and the last one wins.
                                    icbDInput.EditValue = i.Type;
                                    dInputs++;
                                    break;
                                case eInputGroups.C:
                                    // The post-increment uses the current row and then advances
                                    // it. For example, inputs [DC, C, C, S] set C rows 0 and 1 and
                                    // S row 0, and leave cInputs = 2, sInputs = 1 and rInputs = 0.
                                    ctrlCInputs.SetInputType (cInputs++, i.Type);
                                    break;
                                case eInputGroups.S:
                                    ctrlSInputs.SetInputType (sInputs++, i.Type);
                                    break;
                                case eInputGroups.R:
                                    ctrlRInputs.SetInputType (rInputs++, i.Type);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Row counts are applied after the types, from the totals just counted. A
                        // group with no inputs on the symbol gets a count of 0.
                        this.ctrlCInputs.InputCount = cInputs;
                        this.ctrlSInputs.InputCount = sInputs;
                        this.ctrlRInputs.InputCount = rInputs;

                        // A box is checked when at least one output of that contact type exists.
                        // The !(x == null) test means the lookup found one.
                        ceOutput_Direct.Checked = !(value.Outputs.FirstOrDefault (o => o.Type == eContactTypes.Direct) == null);
                        ceOutput_Inverse.Checked = !(value.Outputs.FirstOrDefault (o => o.Type == eContactTypes.Inverse) == null);
                        layoutControl1.EndUpdate ();
                    }
                }
            }
        }

        /// <summary>
        /// Appends one UDDGInput per row of the editor, in row order. Each index is list.Count, so
        /// numbering continues across groups. For example, with a DC input at 0 and two C inputs at
        /// 1 and 2, the first S input gets 3.
        /// </summary>
        internal static void AddInputs (List<UDDGInput> list, ctrlInputs ctrl, eInputGroups group) {
            for (int i = 0; i < ctrl.InputCount; i++) {
                var type = ctrl.GetInputType (i);
                var input = new UDDGInput (list.Count, type, group);
                list.Add (input);
            }
        }

        /// <summary>
        /// Creates and fills inputs and Outputs lists.
        /// Compares current count of Inputs and Outputs with new counts.
        /// Discards excessive connections.
        /// Passes read arrays of inputAndOutput to Shape.
        /// </summary>
        public void AcceptChanges (IRepository repository) {
            // Inputs are built in the fixed order DC, C, S, R. The helper checks that select the
            // groups are the same ones SetTriggerType uses to enable them, so values left in
            // disabled groups are ignored.
            eTriggerTypes ttp = this.TriggerType;
            var inputs = new List<UDDGInput> ();
            if (UDDGHelper.IsDC (ttp)) {
                // The D input combo must hold an eContactTypes value here, because the unboxing
                // cast throws on null.
                inputs.Add (new UDDGInput (inputs.Count, (eContactTypes)icbDInput.EditValue, eInputGroups.DC));
                AddInputs (inputs, ctrlCInputs, eInputGroups.C);
            }
            if (UDDGHelper.IsS (ttp))
                AddInputs (inputs, ctrlSInputs, eInputGroups.S);
            if (UDDGHelper.IsR (ttp))
                AddInputs (inputs, ctrlRInputs, eInputGroups.R);

            // Outputs are numbered in the order they are added, Direct before Inverse. With only
            // Inverse checked, Inverse therefore gets index 0.
            var outputs = new List<UDDGOutput> ();
            if (ceOutput_Direct.Checked)
                outputs.Add (new UDDGOutput (outputs.Count, eContactTypes.Direct));
            if (ceOutput_Inverse.Checked)
                outputs.Add (new UDDGOutput (outputs.Count, eContactTypes.Inverse));
            // connInfos collects output connections that are detached and later reattached. It
            // stays null unless the input count changes while the output count does not.
            ShapeConnectionInfo[] connInfos = null;
            int inputsCount = inputs.Count;
            int outputsCount = outputs.Count;
            int excessiveInputs = 0;
            // The shape's counts still describe its old arrays here, and they are only replaced
            // further down. Connection indices are laid out with inputs first and then outputs, so
            // input connection i sits at i. For example, going from 5 inputs to 3 deletes the
            // connections at 3 and 4. When the input count grows, nothing is deleted here.
            if (inputsCount < this.Shape.InputCount) {//Discarding excessive connections
                for (int i = inputsCount; i < this.Shape.InputCount; i++)
                    this.Shape.DeleteConnections (i, repository);
            }
            // Outputs sit right after the inputs, so a change in input count moves every output
            // index. Each output connection is removed with the false argument, and the info it
            // returns is kept for RestoreConnections. For example, old 5 inputs and 2 outputs with
            // new 3 inputs and 2 outputs gives excessiveInputs = 2; indices 5 and 6 are detached
            // and their infos gathered. excessiveInputs is negative when the input count grows.
            if (inputsCount != this.Shape.InputCount && outputsCount == this.Shape.OutputCount) {//Input count is differ, output count is not differ. Connections to Outputs should be reconnected.
                excessiveInputs = this.Shape.InputCount - inputsCount;
                for (int i = this.Shape.InputCount; i < this.Shape.InputCount + this.Shape.OutputCount; i++) {
                    var outInfos = this.Shape.DeleteConnections (i, repository, false);
                    if (outInfos != null)
                        connInfos = connInfos == null ? outInfos : connInfos.Concat (outInfos).ToArray ();
                }
            } else if (inputsCount != this.Shape.InputCount && outputsCount != this.Shape.OutputCount) {//Nothing saveable
                for (int i = this.Shape.InputCount; i < this.Shape.InputCount + this.Shape.OutputCount; i++)
                    this.Shape.DeleteConnections (i, repository);
            } else if (inputsCount == this.Shape.InputCount && outputsCount < this.Shape.OutputCount) {//Trigger output count are decreasing
                // Connections are kept only when the old outputs begin with exactly the new types
                // in order. Old [Direct, Inverse] with new [Direct] keeps 1 and deletes index
                // InputCount + 1. Old [Direct, Inverse] with new [Inverse] keeps 0 and deletes
                // both. With no new outputs, keptOutputs is 0.
                int keptOutputs = this.Shape.Outputs.Take (outputsCount).Select (o => o.Type).SequenceEqual (outputs.Select (o => o.Type)) ? outputsCount : 0;
                for (int i = this.Shape.InputCount + keptOutputs; i < this.Shape.InputCount + this.Shape.OutputCount; i++)
                    this.Shape.DeleteConnections (i, repository);
            } else if (inputsCount == this.Shape.InputCount && outputsCount > this.Shape.OutputCount) {//Trigger output count are increasing
                for (int i = this.Shape.InputCount; i < this.Shape.InputCount + this.Shape.OutputCount; i++)
                    this.Shape.DeleteConnections (i, repository);
            }

            // The arrays are assigned only after all deletions, because the loops above rely on
            // the old counts. RestoreConnections receives null and 0 unless the inputs-only branch
            // ran.
            Shape.Inputs = inputs.ToArray ();
            Shape.Outputs = outputs.ToArray ();
            Shape.RestoreConnections (connInfos, repository, excessiveInputs);
        }

        /// <summary>
        /// The D input combo and the C inputs group share the IsDC check, so they are enabled and
        /// disabled together. Disabled editors keep their values. They are shown in gray through
        /// the layout appearance settings.
        /// </summary>
        private void SetTriggerType (eTriggerTypes value) {
            icbDInput.Enabled = UDDGHelper.IsDC (value);
            lcgCInputs.Enabled = UDDGHelper.IsDC (value);
            lcgRInputs.Enabled = UDDGHelper.IsR (value);
            lcgSInputs.Enabled = UDDGHelper.IsS (value);
        }

        /// <summary>
        /// The unboxing cast relies on every combo item holding an eTriggerTypes value and on null
        /// input being disallowed.
        /// </summary>
        private eTriggerTypes TriggerType {
            get { return (eTriggerTypes)icbTriggerType.EditValue; }
        }

        #region Event handlers
        /// <summary>
        /// Wired to SelectedIndexChanged in InitializeComponent, and also called directly by the
        /// constructor.
        /// </summary>
        private void icbTriggerType_SelectedIndexChanged (object sender, EventArgs e) {
            SetTriggerType (this.TriggerType);
        }
        #endregion Event handlers

        /// <summary>
        /// Layout updates are batched while captions change. Each child input editor relabels
        /// itself through its own SetLang.
        /// </summary>
        protected void LocalizeControls (eLangs lang) {
            layoutControl1.BeginUpdate ();
            lciTriggerType.Text = T.TriggerType.Get (lang);
            ctrlCInputs.SetLang (lang);
            ctrlRInputs.SetLang (lang);
            ctrlSInputs.SetLang (lang);
            lcgDInput.Text = T.DInput.Get (lang);
            lcgCInputs.Text = T.CInputs.Get (lang);
            lcgSInputs.Text = T.SInputs.Get (lang);
            lcgRInputs.Text = T.RInputs.Get (lang);

            // The D input combo's item captions are relabeled by the same ctrlInputs helper that
            // filled it.
            ctrlInputs.SetLangOfContactTypeSelector (icbDInput, lang);
            lcgOutputs.Text = T.Outputs.Get (lang);
            // The output check boxes take the same contact type names the input combos show, so
            // the wording matches across the control.
            ceOutput_Direct.Text = ctrlInputs.GetContactTypeName (eContactTypes.Direct, lang);
            ceOutput_Inverse.Text = ctrlInputs.GetContactTypeName (eContactTypes.Inverse, lang);

            layoutControl1.EndUpdate ();
        }

        #region Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing) {
            // The components container is only disposed on an explicit Dispose; the base class
            // then releases the control's own handles.
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            // Standard designer sequence: create every control and layout item, call BeginInit and
            // suspend layout, set the properties, then EndInit and resume layout in reverse.
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.icbDInput = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ceOutput_Direct = new DevExpress.XtraEditors.CheckEdit();
            this.ceOutput_Inverse = new DevExpress.XtraEditors.CheckEdit();
            this.icbTriggerType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ctrlRInputs = new OBDETO.UI.UDDG.ctrlInputs();
            this.ctrlSInputs = new OBDETO.UI.UDDG.ctrlInputs();
            this.ctrlCInputs = new OBDETO.UI.UDDG.ctrlInputs();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgSInputs = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSInputs = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgRInputs = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRInputs = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgCInputs = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCInputs = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDInput = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgOutputs = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTriggerType = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            // Layout is suspended so that adding controls and items does not trigger a relayout
            // for each change.
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbDInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOutput_Direct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOutput_Inverse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbTriggerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTriggerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            // These four settings gray out the captions and items of disabled groups. Together
            // with SetTriggerType, they make unused input groups look inactive.
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            // Every editor is a child of layoutControl1. Its actual position and size come from
            // the layout item that wraps it, not from its own Location.
            this.layoutControl1.Controls.Add(this.icbDInput);
            this.layoutControl1.Controls.Add(this.ceOutput_Direct);
            this.layoutControl1.Controls.Add(this.ceOutput_Inverse);
            this.layoutControl1.Controls.Add(this.icbTriggerType);
            this.layoutControl1.Controls.Add(this.ctrlRInputs);
            this.layoutControl1.Controls.Add(this.ctrlSInputs);
            this.layoutControl1.Controls.Add(this.ctrlCInputs);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            // layoutControlGroup1 is the root group, and all visible groups and spacers are its
            // direct items.
            this.layoutControl1.Root = this.layoutControlGroup1;
            // The layout fills the whole control, and the design size of 830 by 375 matches the
            // control and the root group.
            this.layoutControl1.Size = new System.Drawing.Size(830, 375);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // icbDInput
            // 
            this.icbDInput.Location = new System.Drawing.Point(9, 69);
            // The minimum width keeps the D input combo at 150 pixels or more when the layout
            // shrinks.
            this.icbDInput.MinimumSize = new System.Drawing.Size(150, 0);
            this.icbDInput.Name = "icbDInput";
            // The single button is the predefined combo drop-down arrow.
            this.icbDInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbDInput.Size = new System.Drawing.Size(150, 20);
            this.icbDInput.StyleController = this.layoutControl1;
            this.icbDInput.TabIndex = 10;
            // 
            // ceOutput_Direct
            // 
            this.ceOutput_Direct.EditValue = true;
            this.ceOutput_Direct.Location = new System.Drawing.Point(9, 318);
            this.ceOutput_Direct.Name = "ceOutput_Direct";
            this.ceOutput_Direct.Properties.Caption = "Direct";
            this.ceOutput_Direct.Size = new System.Drawing.Size(150, 19);
            this.ceOutput_Direct.StyleController = this.layoutControl1;
            this.ceOutput_Direct.TabIndex = 9;
            // 
            // ceOutput_Inverse
            // 
            this.ceOutput_Inverse.Location = new System.Drawing.Point(9, 348);
            this.ceOutput_Inverse.Name = "ceOutput_Inverse";
            this.ceOutput_Inverse.Properties.Caption = "Inverse";
            this.ceOutput_Inverse.Size = new System.Drawing.Size(150, 19);
            this.ceOutput_Inverse.StyleController = this.layoutControl1;
            this.ceOutput_Inverse.TabIndex = 8;
            // 
            // icbTriggerType
            // 
            this.icbTriggerType.Location = new System.Drawing.Point(81, 6);
            this.icbTriggerType.MinimumSize = new System.Drawing.Size(60, 0);
            this.icbTriggerType.Name = "icbTriggerType";
            // Null input is disallowed, so the trigger type combo cannot be cleared to an empty
            // value that the TriggerType property would fail to unbox.
            this.icbTriggerType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbTriggerType.Properties.AutoHeight = false;
            this.icbTriggerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbTriggerType.Size = new System.Drawing.Size(158, 29);
            this.icbTriggerType.StyleController = this.layoutControl1;
            this.icbTriggerType.TabIndex = 7;
            // This wiring is what lets selecting a trigger type, by the user or through EditValue,
            // update the enabled groups.
            this.icbTriggerType.SelectedIndexChanged += new System.EventHandler(this.icbTriggerType_SelectedIndexChanged);
            // 
            // ctrlRInputs
            // 
            this.ctrlRInputs.InputCount = 1;
            this.ctrlRInputs.Location = new System.Drawing.Point(590, 69);
            this.ctrlRInputs.MinimumSize = new System.Drawing.Size(170, 0);
            this.ctrlRInputs.MinInputCount = 1;
            this.ctrlRInputs.Name = "ctrlRInputs";
            this.ctrlRInputs.Size = new System.Drawing.Size(232, 298);
            this.ctrlRInputs.TabIndex = 6;
            // 
            // ctrlSInputs
            // 
            this.ctrlSInputs.InputCount = 1;
            this.ctrlSInputs.Location = new System.Drawing.Point(383, 69);
            this.ctrlSInputs.MinimumSize = new System.Drawing.Size(170, 0);
            this.ctrlSInputs.MinInputCount = 1;
            this.ctrlSInputs.Name = "ctrlSInputs";
            this.ctrlSInputs.Size = new System.Drawing.Size(190, 298);
            this.ctrlSInputs.TabIndex = 5;
            // 
            // ctrlCInputs
            // 
            this.ctrlCInputs.InputCount = 1;
            this.ctrlCInputs.Location = new System.Drawing.Point(176, 69);
            this.ctrlCInputs.MinimumSize = new System.Drawing.Size(170, 0);
            this.ctrlCInputs.MinInputCount = 1;
            this.ctrlCInputs.Name = "ctrlCInputs";
            this.ctrlCInputs.Size = new System.Drawing.Size(190, 298);
            this.ctrlCInputs.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            // The root holds nine items. Widths in the lower area are 167, 207, 207 and 249, which
            // sum to the 830 total across the D/Outputs column and the C, S and R groups.
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgSInputs,
            this.lcgRInputs,
            this.lcgCInputs,
            this.lcgDInput,
            this.lcgOutputs,
            this.lciTriggerType,
            this.simpleSeparator2,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(830, 375);
            // Zero spacing lets child groups sit edge to edge, so the column widths add up exactly
            // to 830.
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgSInputs
            // 
            this.lcgSInputs.CustomizationFormText = "S  inputs";
            this.lcgSInputs.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSInputs});
            this.lcgSInputs.Location = new System.Drawing.Point(374, 42);
            this.lcgSInputs.Name = "lcgSInputs";
            this.lcgSInputs.Size = new System.Drawing.Size(207, 333);
            this.lcgSInputs.Text = "S  inputs";
            // 
            // lciSInputs
            // 
            this.lciSInputs.Control = this.ctrlSInputs;
            this.lciSInputs.CustomizationFormText = "lciSInputs";
            this.lciSInputs.Location = new System.Drawing.Point(0, 0);
            this.lciSInputs.Name = "lciSInputs";
            this.lciSInputs.Size = new System.Drawing.Size(201, 309);
            this.lciSInputs.Text = "lciSInputs";
            this.lciSInputs.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciSInputs.TextSize = new System.Drawing.Size(0, 0);
            this.lciSInputs.TextToControlDistance = 0;
            this.lciSInputs.TextVisible = false;
            // 
            // lcgRInputs
            // 
            this.lcgRInputs.CustomizationFormText = "R  inputs";
            this.lcgRInputs.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRInputs});
            // The R group starts at 581, which is 374 + 207, right after the S group, and takes
            // the remaining 249 pixels.
            this.lcgRInputs.Location = new System.Drawing.Point(581, 42);
            this.lcgRInputs.Name = "lcgRInputs";
            this.lcgRInputs.Size = new System.Drawing.Size(249, 333);
            this.lcgRInputs.Text = "R  inputs";
            // 
            // lciRInputs
            // 
            this.lciRInputs.Control = this.ctrlRInputs;
            this.lciRInputs.CustomizationFormText = "lciRInputs";
            this.lciRInputs.Location = new System.Drawing.Point(0, 0);
            this.lciRInputs.Name = "lciRInputs";
            this.lciRInputs.Size = new System.Drawing.Size(243, 309);
            this.lciRInputs.Text = "lciRInputs";
            this.lciRInputs.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciRInputs.TextSize = new System.Drawing.Size(0, 0);
            this.lciRInputs.TextToControlDistance = 0;
            this.lciRInputs.TextVisible = false;
            // 
            // lcgCInputs
            // 
            this.lcgCInputs.CustomizationFormText = "C  inputs";
            this.lcgCInputs.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCInputs});
            // The C group starts at 167, right after the D input and Outputs column.
            this.lcgCInputs.Location = new System.Drawing.Point(167, 42);
            this.lcgCInputs.Name = "lcgCInputs";
            this.lcgCInputs.Size = new System.Drawing.Size(207, 333);
            this.lcgCInputs.Text = "C  inputs";
            // 
            // lciCInputs
            // 
            this.lciCInputs.Control = this.ctrlCInputs;
            this.lciCInputs.CustomizationFormText = "lciCInputs";
            this.lciCInputs.Location = new System.Drawing.Point(0, 0);
            this.lciCInputs.Name = "lciCInputs";
            this.lciCInputs.Size = new System.Drawing.Size(201, 309);
            this.lciCInputs.Text = "lciCInputs";
            this.lciCInputs.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciCInputs.TextSize = new System.Drawing.Size(0, 0);
            this.lciCInputs.TextToControlDistance = 0;
            this.lciCInputs.TextVisible = false;
            // 
            // lcgDInput
            // 
            this.lcgDInput.CustomizationFormText = "D input";
            this.lcgDInput.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            // Groups start at y 42, below the 40-pixel trigger type row and the 2-pixel separator.
            // The D input group spans 42 to 97.
            this.lcgDInput.Location = new System.Drawing.Point(0, 42);
            this.lcgDInput.Name = "lcgDInput";
            this.lcgDInput.Size = new System.Drawing.Size(167, 55);
            this.lcgDInput.Text = "D input";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.icbDInput;
            this.layoutControlItem3.CustomizationFormText = "D input";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(161, 31);
            this.layoutControlItem3.Text = "D input";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lcgOutputs
            // 
            this.lcgOutputs.CustomizationFormText = "Outputs";
            this.lcgOutputs.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1});
            // Outputs occupy y 291 to 375. With the D group's 55 and the 194 of empty space, the
            // column totals 333, the same height as the C, S and R groups.
            this.lcgOutputs.Location = new System.Drawing.Point(0, 291);
            this.lcgOutputs.Name = "lcgOutputs";
            this.lcgOutputs.Size = new System.Drawing.Size(167, 84);
            this.lcgOutputs.Text = "Outputs";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ceOutput_Direct;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(161, 30);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ceOutput_Inverse;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(161, 30);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciTriggerType
            // 
            this.lciTriggerType.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            this.lciTriggerType.AppearanceItemCaption.Options.UseFont = true;
            this.lciTriggerType.Control = this.icbTriggerType;
            this.lciTriggerType.CustomizationFormText = "Trigger type";
            this.lciTriggerType.Location = new System.Drawing.Point(0, 0);
            this.lciTriggerType.Name = "lciTriggerType";
            this.lciTriggerType.Size = new System.Drawing.Size(244, 40);
            this.lciTriggerType.Text = "Trigger type";
            this.lciTriggerType.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTriggerType.TextSize = new System.Drawing.Size(70, 20);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            // A full-width, 2-pixel line separating the trigger type row from the input groups.
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 40);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(830, 2);
            this.simpleSeparator2.Text = "simpleSeparator2";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            // Fills the 194 pixels between the D input group and the Outputs group, so the outputs
            // stay at the bottom of the column.
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 97);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(167, 194);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            // Fills the rest of the top row, 586 pixels, to the right of the 244-pixel trigger
            // type item.
            this.emptySpaceItem2.Location = new System.Drawing.Point(244, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(586, 40);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ctrlTriggerProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlTriggerProps";
            this.Size = new System.Drawing.Size(830, 375);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            // ResumeLayout(false) defers the relayout to the control's final ResumeLayout.
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icbDInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOutput_Direct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOutput_Inverse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbTriggerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTriggerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            // Resumes the control's own layout last, after every component has finished EndInit.
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created fields. The C, S and R input editors are separate ctrlInputs instances,
        /// each in its own layout group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private OBDETO.UI.UDDG.ctrlInputs ctrlCInputs;
        private DevExpress.XtraLayout.LayoutControlItem lciCInputs;
        private OBDETO.UI.UDDG.ctrlInputs ctrlRInputs;
        private OBDETO.UI.UDDG.ctrlInputs ctrlSInputs;
        private DevExpress.XtraLayout.LayoutControlItem lciSInputs;
        private DevExpress.XtraLayout.LayoutControlItem lciRInputs;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCInputs;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSInputs;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRInputs;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbTriggerType;
        private DevExpress.XtraLayout.LayoutControlItem lciTriggerType;
        private DevExpress.XtraEditors.CheckEdit ceOutput_Direct;
        private DevExpress.XtraEditors.CheckEdit ceOutput_Inverse;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbDInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgOutputs;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        #endregion Designer
    }
}
