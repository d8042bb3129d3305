/*
 * A user control that shows a numeric setting's minimum, maximum, default value and step in spin
 * editors. When an override is attached and in editing mode, it writes the user's changes back to
 * that override. SetValue loads the setting and override, and ConfigureEdit gives every editor the
 * setting's limits, increment and mask. The EditValueChanged handlers copy the edited number into
 * the override and then call ValidateEditor, which marks bad fields. The EditValueChanging
 * handlers restyle fonts so values that differ from the setting's own show in bold. The shared
 * _suspendEvents flag keeps loading from acting like user edits.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Localization;
using MellaVan.Data.DAL;

namespace OBDETO.UI.FuncConf {
    public class ctrlOvrNumericEdit : UserControl {
        /// <summary>
        /// Setting from the last SetValue call. The Changing handlers compare new values against
        /// its MinVal, MaxVal and DefaultVal.
        /// </summary>
        private NumericEdit _edCfg;
        /// <summary>
        /// Override being edited. When it is null, the editors are read-only and changes are not
        /// stored anywhere.
        /// </summary>
        private EditorOverride _ovr;
        /// <summary>
        /// Set only for the duration of SetValue. Every event handler returns at once while it is
        /// true.
        /// </summary>
        private bool _suspendEvents;
        /// <summary>
        /// Language used by ValidateEditor to look up error texts. It is assigned through SetLang.
        /// </summary>
        private eLangs Lang;

        private Font _defaultValFont;
        /// <summary>
        /// Bold copy of the normal font, used when an editor's value differs from its reference
        /// value.
        /// </summary>
        private Font _nonDefaultValFont;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit seDefaultVal;
        private DevExpress.XtraEditors.SpinEdit seStep;
        private DevExpress.XtraEditors.SpinEdit seMaxVal;
        private DevExpress.XtraEditors.SpinEdit seMinVal;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraLayout.LayoutControlItem lciMinVal;
        private DevExpress.XtraLayout.LayoutControlItem lciMaxVal;
        private DevExpress.XtraLayout.LayoutControlItem lciDefaultVal;
        private DevExpress.XtraLayout.LayoutControlItem lciStep;

        public ctrlOvrNumericEdit() {
            InitializeComponent();
            // The bold font is derived from the minimum editor's font as it stands after designer
            // initialisation.
            _defaultValFont = seMinVal.Font;
            _nonDefaultValFont = new Font(_defaultValFont, FontStyle.Bold);
        }

        public void SetLang(eLangs lang) {
            Lang = lang;
        }

        /// <summary>
        /// Loads a setting and its optional override into the editors. Events stay suppressed for
        /// the whole load, so the value assignments below do not write back into the override or
        /// trigger validation.
        /// </summary>
        internal void SetValue(NumericEdit edCfg, EditorOverride ovr) {
            _suspendEvents = true;
            _edCfg = edCfg;
            _ovr = ovr;

            if (edCfg != null) {
                decimal minVal = edCfg.GetMinVal();
                decimal maxVal = edCfg.GetMaxVal();
                decimal step = edCfg.Step;
                decimal defaultVal = edCfg.DefaultVal;

                // The step editor is read-only and has no handlers, so it only displays the
                // setting's step.
                seStep.EditValue = step;

                // Limits, increment and mask are applied before any value is assigned.
                ConfigureEdit(seMinVal.Properties, minVal, maxVal, step);
                ConfigureEdit(seMaxVal.Properties, minVal, maxVal, step);
                ConfigureEdit(seDefaultVal.Properties, minVal, maxVal, step);

                if (ovr != null) {

                    // The three editors accept input only while the override is in editing mode.
                    seMinVal.Properties.ReadOnly = !ovr.Editing;
                    seMaxVal.Properties.ReadOnly = !ovr.Editing;
                    seDefaultVal.Properties.ReadOnly = !ovr.Editing;

                    seMinVal.EditValue = ovr.dMinVal;
                    seMaxVal.EditValue = ovr.dMaxVal;
                    seDefaultVal.EditValue = ovr.dDefaultVal;

                } else {

                    // Without an override, the setting's own values are shown and cannot be
                    // changed.
                    seMinVal.Properties.ReadOnly = true;
                    seMaxVal.Properties.ReadOnly = true;
                    seDefaultVal.Properties.ReadOnly = true;

                    seMinVal.EditValue = minVal;
                    seMaxVal.EditValue = maxVal;
                    seDefaultVal.EditValue = defaultVal;
                }

                // Styling is done here because the Changing handlers were suppressed during the
                // assignments above. For example, an override maximum of 50 against a setting
                // maximum of 100 shows the maximum in bold.
                SetEditorStyle(seMinVal, seMinVal.Value, minVal);
                SetEditorStyle(seMaxVal, seMaxVal.Value, maxVal);
                SetEditorStyle(seDefaultVal, seDefaultVal.Value, defaultVal);

            } else {
                // With no setting, all four editors are cleared. Read-only state, editor limits
                // and fonts keep whatever the previous load left.
                seMinVal.EditValue = null;
                seMaxVal.EditValue = null;
                seStep.EditValue = null;
                seDefaultVal.EditValue = null;
            }

            _suspendEvents = false;
        }

        /// <summary>
        /// Returns true when no override is attached. Errors are cleared first so that a field
        /// fixed since the last call loses its mark. The minimum field never receives an error
        /// here.
        /// </summary>
        internal bool ValidateEditor() {

            dxErrorProvider1.ClearErrors();
            if (_ovr != null) {

                // Refreshes the override's validity results, which are then read through
                // IsDefaultValValid and IsMaxValValid.
                _ovr.Validate(true);

                if (!_ovr.IsDefaultValValid) {
                    // The message is filled with the captions of the Min and Max layout items, so
                    // renaming those captions changes the text shown.
                    dxErrorProvider1.SetError(seDefaultVal, 
                        Helper.Fill(T.must_be_in_range.Get(Lang, false), lciMinVal.Text, lciMaxVal.Text));

                }
                if (!_ovr.IsMaxValValid) {
                    dxErrorProvider1.SetError(seMaxVal,
                        Helper.Fill(T.must_be_greater_or_equal_0.Get(Lang, false), lciMinVal.Text));
                }
            }

            // With no override attached, the errors were just cleared, so this is always true.
            return !dxErrorProvider1.HasErrors;
        }

        static void ConfigureEdit(DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit edit, decimal min, decimal max, decimal step) {
            edit.MinValue = min;
            edit.MaxValue = max;
            // The spin buttons move the value by the setting's step.
            edit.Increment = step;
            // Fractional input is allowed only when the step is positive.
            edit.IsFloatValue = (step > 0);

            // Precision must not be less than scale, or the negative pad width makes PadLeft
            // throw.
            int precision = NumericEdit.GetPrecision(min, max, step, null);
            int scale = NumericEdit.GetScale(min, max, step);
            // For example, precision 5 and scale 2 give "##0.00", and precision 3 and scale 0 give
            // "##0".
            if (scale > 0) {
                // fract is scale zeros. whole pads a single "0" with '#' up to precision minus
                // scale characters, so the whole part always shows at least one digit.
                string fract = "".PadRight(scale, '0');
                string whole = "0".PadLeft(precision - scale, '#');
                edit.Mask.EditMask = Helper.Fill("{0}.{1}", whole, fract);
                edit.Mask.UseMaskAsDisplayFormat = true;

            } else {
                edit.EditMask = "0".PadLeft(precision, '#');
            }
        }

        private void seMinVal_EditValueChanged(object sender, EventArgs e) {
            if (_suspendEvents) {
                return;
            }
            // Storing depends on the editing mode, but validation below runs in either case.
            if (_ovr != null && _ovr.Editing) {
                // Convert.ToDecimal turns a null edit value into 0, so a cleared field stores 0.
                _ovr.dMinVal = Convert.ToDecimal(seMinVal.EditValue);
            }
            // Validating after every change keeps the error marks in line with the current values.
            ValidateEditor();
        }

        private void seMaxVal_EditValueChanged(object sender, EventArgs e) {
            if (_suspendEvents) {
                return;
            }
            if (_ovr != null && _ovr.Editing) {
                // Same pattern as the minimum: store only while editing, then revalidate.
                _ovr.dMaxVal = Convert.ToDecimal(seMaxVal.EditValue);
            }
            ValidateEditor();
        }

        private void seDefaultVal_EditValueChanged(object sender, EventArgs e) {
            if (_suspendEvents) {
                return;
            }
            if (_ovr != null && _ovr.Editing) {
                // Same pattern as the minimum: store only while editing, then revalidate.
                _ovr.dDefaultVal = Convert.ToDecimal(seDefaultVal.EditValue);
            }
            ValidateEditor();
        }

        /// <summary>
        /// Shows the value in bold when it differs from the given reference value. Strings are
        /// parsed with the invariant culture. An unparsable string leaves the font unchanged. Null
        /// and other types keep decimal.MinValue and so show as differing.
        /// </summary>
        private void SetEditorStyle(DevExpress.XtraEditors.SpinEdit edit, object value, decimal defaultVal) {

            decimal val = decimal.MinValue;
            if (value is decimal) {
                val = (decimal)value;
            } else if (value is string) {
                if (!decimal.TryParse(value as string, NumberStyles.Any, CultureInfo.InvariantCulture, out val)) {
                    return;
                }
            } else if (value is int || value is float || value is double) {
                // Convert.ToDecimal throws OverflowException for float or double values outside
                // the decimal range.
                val = Convert.ToDecimal(value);
            }

            // Exact decimal comparison, so 1.0 and 1.00 count as equal and keep the normal font.
            if (val == defaultVal) {
                edit.Font = _defaultValFont;
            } else {
                edit.Font = _nonDefaultValFont;
            }
        }

        /// <summary>
        /// Restyles while the value is still changing. The override itself is updated only in
        /// EditValueChanged, and only while it is being edited.
        /// </summary>
        private void seMinVal_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            if (_suspendEvents) {
                return;
            }
            if (_edCfg != null) {
                // The reference here is _edCfg.MinVal, while SetValue styles against GetMinVal().
                SetEditorStyle(seMinVal, e.NewValue, _edCfg.MinVal);
            }
        }

        private void seMaxVal_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            if (_suspendEvents) {
                return;
            }
            if (_edCfg != null) {
                // Compares the candidate value with the setting's MaxVal.
                SetEditorStyle(seMaxVal, e.NewValue, _edCfg.MaxVal);
            }
        }

        private void seDefaultVal_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            if (_suspendEvents) {
                return;
            }
            if (_edCfg != null) {
                // Compares the candidate value with the setting's DefaultVal.
                SetEditorStyle(seDefaultVal, e.NewValue, _edCfg.DefaultVal);
            }
        }

        protected override void Dispose(bool disposing) {
            // components owns dxErrorProvider1, so the provider is disposed here along with it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four stacked spin editors in the order Min, Max, Default, Step. Changed and
        /// Changing handlers are wired for the first three only, and the step editor is read-only.
        /// The layout item captions set here are the ones ValidateEditor puts into its messages.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.seDefaultVal = new DevExpress.XtraEditors.SpinEdit();
            this.seStep = new DevExpress.XtraEditors.SpinEdit();
            this.seMaxVal = new DevExpress.XtraEditors.SpinEdit();
            this.seMinVal = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciMinVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMaxVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDefaultVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStep = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DXErrorProvider(this.components);
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.seDefaultVal.Properties)).BeginInit();
            ((ISupportInitialize)(this.seStep.Properties)).BeginInit();
            ((ISupportInitialize)(this.seMaxVal.Properties)).BeginInit();
            ((ISupportInitialize)(this.seMinVal.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.lciMinVal)).BeginInit();
            ((ISupportInitialize)(this.lciMaxVal)).BeginInit();
            ((ISupportInitialize)(this.lciDefaultVal)).BeginInit();
            ((ISupportInitialize)(this.lciStep)).BeginInit();
            ((ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.seDefaultVal);
            this.layoutControl1.Controls.Add(this.seStep);
            this.layoutControl1.Controls.Add(this.seMaxVal);
            this.layoutControl1.Controls.Add(this.seMinVal);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(272, 200);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // seDefaultVal
            // 
            this.seDefaultVal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.seDefaultVal.Location = new Point(46, 68);
            this.seDefaultVal.Name = "seDefaultVal";
            this.seDefaultVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seDefaultVal.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seDefaultVal.Size = new Size(221, 20);
            this.seDefaultVal.StyleController = this.layoutControl1;
            this.seDefaultVal.TabIndex = 4;
            this.seDefaultVal.EditValueChanged += new EventHandler(this.seDefaultVal_EditValueChanged);
            this.seDefaultVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seDefaultVal_EditValueChanging);
            // 
            // seStep
            // 
            this.seStep.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.seStep.Location = new Point(46, 99);
            this.seStep.Name = "seStep";
            this.seStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seStep.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seStep.Properties.ReadOnly = true;
            this.seStep.Size = new Size(221, 20);
            this.seStep.StyleController = this.layoutControl1;
            this.seStep.TabIndex = 3;
            // 
            // seMaxVal
            // 
            this.seMaxVal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.seMaxVal.Location = new Point(46, 37);
            this.seMaxVal.Name = "seMaxVal";
            this.seMaxVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seMaxVal.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seMaxVal.Size = new Size(221, 20);
            this.seMaxVal.StyleController = this.layoutControl1;
            this.seMaxVal.TabIndex = 2;
            this.seMaxVal.EditValueChanged += new EventHandler(this.seMaxVal_EditValueChanged);
            this.seMaxVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seMaxVal_EditValueChanging);
            // 
            // seMinVal
            // 
            this.seMinVal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.seMinVal.Location = new Point(46, 6);
            this.seMinVal.Name = "seMinVal";
            this.seMinVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seMinVal.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seMinVal.Size = new Size(221, 20);
            this.seMinVal.StyleController = this.layoutControl1;
            this.seMinVal.TabIndex = 1;
            this.seMinVal.EditValueChanged += new EventHandler(this.seMinVal_EditValueChanged);
            this.seMinVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seMinVal_EditValueChanging);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.emptySpaceItem1,
                this.lciMinVal,
                this.lciMaxVal,
                this.lciDefaultVal,
                this.lciStep});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(272, 200);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 124);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(272, 76);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // lciMinVal
            // 
            this.lciMinVal.Control = this.seMinVal;
            this.lciMinVal.CustomizationFormText = "Min";
            this.lciMinVal.Location = new Point(0, 0);
            this.lciMinVal.Name = "lciMinVal";
            this.lciMinVal.Size = new Size(272, 31);
            this.lciMinVal.Text = "Min";
            this.lciMinVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMinVal.TextSize = new Size(35, 0);
            // 
            // lciMaxVal
            // 
            this.lciMaxVal.Control = this.seMaxVal;
            this.lciMaxVal.CustomizationFormText = "Max";
            this.lciMaxVal.Location = new Point(0, 31);
            this.lciMaxVal.Name = "lciMaxVal";
            this.lciMaxVal.Size = new Size(272, 31);
            this.lciMaxVal.Text = "Max";
            this.lciMaxVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMaxVal.TextSize = new Size(35, 0);
            // 
            // lciDefaultVal
            // 
            this.lciDefaultVal.Control = this.seDefaultVal;
            this.lciDefaultVal.CustomizationFormText = "Default";
            this.lciDefaultVal.Location = new Point(0, 62);
            this.lciDefaultVal.Name = "lciDefaultVal";
            this.lciDefaultVal.Size = new Size(272, 31);
            this.lciDefaultVal.Text = "Default";
            this.lciDefaultVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDefaultVal.TextSize = new Size(35, 0);
            // 
            // lciStep
            // 
            this.lciStep.Control = this.seStep;
            this.lciStep.CustomizationFormText = "Step";
            this.lciStep.Location = new Point(0, 93);
            this.lciStep.Name = "lciStep";
            this.lciStep.Size = new Size(272, 31);
            this.lciStep.Text = "Step";
            this.lciStep.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciStep.TextSize = new Size(35, 0);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // ctrlOvrNumericEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlOvrNumericEdit";
            this.Size = new Size(272, 200);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.seDefaultVal.Properties)).EndInit();
            ((ISupportInitialize)(this.seStep.Properties)).EndInit();
            ((ISupportInitialize)(this.seMaxVal.Properties)).EndInit();
            ((ISupportInitialize)(this.seMinVal.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.lciMinVal)).EndInit();
            ((ISupportInitialize)(this.lciMaxVal)).EndInit();
            ((ISupportInitialize)(this.lciDefaultVal)).EndInit();
            ((ISupportInitialize)(this.lciStep)).EndInit();
            ((ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
