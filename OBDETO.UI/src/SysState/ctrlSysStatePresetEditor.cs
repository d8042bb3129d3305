/*
 * A user control that edits a system-state preset through a name box, a device series picker, a
 * preview view, a link that opens a node selector, and Save and Cancel buttons. SetValue binds a
 * SysStatePreset node. When that node has an EditValue, every edit goes into that object; Save
 * validates it and then calls AcceptChanges on the node, and Cancel calls CancelEdit, each
 * rebinding the node afterwards. Without an EditValue the control turns read-only, hides the
 * action items and shows the node's own values. Init must run first, because it supplies the
 * settings that validation, the selector form and the preview all depend on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.SysState;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.UI.Base;
using MellaVan.Data;
using MellaVan.Data.DAL;
using CYDENOR.Common;

namespace OBDETO.UI.SysState
{
    public partial class ctrlSysStatePresetEditor : UserControl, ISampleEditor
    {
        public ctrlSysStatePresetEditor()
        {
            InitializeComponent();

            // The series list is filled here rather than in Init, so the picker has its items as
            // soon as the control exists.
            InitDevSeriesSelector();
        }

        private ValidateNameDelegate NameValidator;
        private Metabase Meta;
        private bool DevMode;
        private eBuildTypes BuildType;
        private eLangs Lang;

        /// <summary>
        /// Lang is stored through SetLang at the end, after the preview control has been
        /// initialised, so that the preview can also be localised.
        /// </summary>
        public void Init(ValidateNameDelegate nameValidator, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            
            this.NameValidator = nameValidator;
            this.Meta = meta;
            this.DevMode = devMode;
            this.BuildType = buildType;
            
            List<vCMInfo> list = new List<vCMInfo>();
            // The preview gets a one-entry info list built from the RC5 sample state file, which
            // serves as its display data.
            RC5SysStateWrapper rc5W = RC5SysStateWrapper.TestLoad(PathService.SampleSysState_RC5);

            RecloserHelper.AddInfo(list, new RecloserNode("RC5", eDevSeries.RC5, 1), rc5W, null);

            ctrlSysStatePreset1.Init(new SysStateViewInitArgs(null, false, list, meta, lang, devMode, buildType));
            SetLang(lang);
        }
        
        #region ..public..

        public event EventHandler OnAcceptChanges;
        public event EventHandler OnCancelChanges;

        [Browsable(false)]
        public bool Readonly
        {
            // Returns false until the setter has run once, because fReadonly starts out as null.
            get
            {
                if (fReadonly == null)
                    return false;
                return (bool)fReadonly;
            }
            // Acts only when the value changes; because fReadonly starts as null, the first
            // assignment of either true or false always applies the visual state.
            private set
            {
                if (fReadonly != value)
                {
                    fReadonly = value;

                    var beNameProps = this.beName.Properties;
                    beNameProps.ReadOnly = value;
                    // Buttons[0] is the Delete button on beName and the Combo button on
                    // icbDevSeries, as created in InitializeComponent.
                    beNameProps.Buttons[0].Visible = !value;

                    var icbDevSeriesProps = this.icbDevSeries.Properties;
                    icbDevSeriesProps.ReadOnly = value;
                    icbDevSeriesProps.Buttons[0].Visible = !value;

                    this.layoutControl1.BeginUpdate();
                    this.llCustomize.Enabled = !value;
                    this.bCancel.Enabled = !value;
                    this.bSave.Enabled = !value;

                    // In read-only mode the customize, separator, spacer, Save and Cancel items
                    // are removed from the layout entirely instead of only being disabled.
                    var itemsVis = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.lciCustomize.Visibility = itemsVis;
                    this.simpleSeparator1.Visibility = itemsVis;
                    this.emptySpaceItem1.Visibility = itemsVis;
                    this.lciCancel.Visibility = itemsVis;
                    this.lciSave.Visibility = itemsVis;

                    this.layoutControl1.EndUpdate();
                }
            }
        }
        private bool? fReadonly;

        private SysStatePreset fNode;

        /// <summary>
        /// Returns null when no node is bound; the edit handlers write into this object and never
        /// into fNode's own properties.
        /// </summary>
        private SysStatePreset EditValue { get { return fNode == null ? null : (SysStatePreset)fNode.EditValue; } }

        public void SetValue(SysStatePreset value)
        {
            fNode = value;

            // The control is read-only when there is no node or the node has no EditValue. The
            // editors then show the node itself; otherwise they show EditValue, so unsaved edits
            // stay visible. Readonly is set before the editor assignments so that any
            // EditValueChanged handlers they trigger see the new mode.
            Readonly = value == null || value.EditValue == null;
            var sp = Readonly ? value : EditValue;

            this.beName.EditValue = sp == null || sp.Name == null ? null : sp.Name.GetByLang(Lang);
            this.icbDevSeries.EditValue = sp == null ? null : sp.DevSeries;

            // The link is enabled while editing, or in read-only mode only for a non-empty preset;
            // with no preset it is disabled, and its content is hidden to match.
            llCustomize.Enabled = sp != null && ((Readonly && !sp.IsEmpty) || !Readonly);
            lciCustomize.ContentVisible = llCustomize.Enabled;
            
            // The filter always comes from the bound node's NodePaths, not from EditValue's.
            ctrlSysStatePreset1.UpdateNodeFilter(value == null ? null : value.NodePaths);

            // Clears validation marks left from the previously bound preset.
            this.dxErrorProvider1.ClearErrors();
        }

        public void SetValue(SamplesTreeNode value)
        {
            // Any node that is not a SysStatePreset becomes null through the cast and leaves the
            // control empty and read-only.
            SetValue(value as SysStatePreset);
        }

        #endregion

        #region ..private..

        private void InitDevSeriesSelector()
        {
            ImageComboBoxEdit ic = this.icbDevSeries;
            ic.Properties.Items.BeginUpdate();
            foreach (eDevSeries ds in Enum.GetValues(typeof(eDevSeries)))
            {
                // The item shows the enum name and stores the enum value, so the picker's
                // EditValue can later be cast back to eDevSeries.
                ImageComboBoxItem icItem = new ImageComboBoxItem(ds.ToString(), ds);
                ic.Properties.Items.Add(icItem);
            }
            ic.Properties.Items.EndUpdate();
        }

        private void beName_EditValueChanged(object sender, EventArgs e)
        {
            this.dxErrorProvider1.SetError(this.beName, null);

            var editor = this.beName;
            string txt = editor.Text;

            // The Delete button is shown only when the control is editable and the text is not
            // empty.
            editor.Properties.Buttons[0].Visible = !Readonly && !Helper.IsEmpty(txt);

            if (!Readonly && EditValue != null)
            {
                // A preset without a name gets a new Translation with Id -1 before the text for
                // the current language is written into it.
                if (EditValue.Name == null)
                {
                    EditValue.Name = new Translation();
                    EditValue.Name.Id = -1;
                }
                EditValue.Name.SetText(txt, Lang);
            }
        }

        private void beName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Clearing EditValue here triggers beName_EditValueChanged, which also clears the
            // stored name.
            if (!this.beName.Enabled || this.beName.Properties.ReadOnly)
                return;

            this.beName.EditValue = null;
        }

        private void icbDevSeries_EditValueChanged(object sender, EventArgs e)
        {
            this.dxErrorProvider1.SetError(this.icbDevSeries, null);

            if (!Readonly && EditValue != null)
            {
                // Clearing the picker stores null as the series rather than keeping the old value.
                if (this.icbDevSeries.EditValue == null)
                    EditValue.DevSeries = null;
                else
                    EditValue.DevSeries = (eDevSeries)this.icbDevSeries.EditValue;
            }
        }

        private void llCustomize_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string[] selectedNodes = null;
            int? rcType = null;

            // Node paths and RC type come from EditValue while editing and from the bound node
            // otherwise.
            if (EditValue != null)
            {
                selectedNodes = EditValue.NodePaths;
                rcType = EditValue.RCType;
            }
            else if (fNode != null)
            {
                selectedNodes = fNode.NodePaths;
                rcType = fNode.RCType;
            }

            if (this.icbDevSeries.EditValue == null)
            {
                XtraMessageBox.Show(T.Choose_device_series_first.Get(Lang), T.Validation_error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            eDevSeries devSeries = (eDevSeries)this.icbDevSeries.EditValue;

            frmSysStateNodesSelector form = new frmSysStateNodesSelector(devSeries, rcType, null, selectedNodes, Meta, Lang, DevMode, BuildType);
            // Without an editable preset the selector opens modeless and its result is ignored;
            // otherwise only an OK result replaces EditValue.NodePaths and refreshes the preview.
            if (Readonly || EditValue == null)
            {
                form.Show();
                return;
            }

            if (form.ShowDialog() == DialogResult.OK)
            {
                EditValue.NodePaths = form.GetResult();
                ctrlSysStatePreset1.UpdateNodeFilter(EditValue.NodePaths);
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            if (Readonly || EditValue == null)
                return;

            // The node is rebound after CancelEdit so the editors show the restored values before
            // listeners are notified.
            fNode.CancelEdit();
            SetValue(fNode);

            if (OnCancelChanges != null)
                OnCancelChanges(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each check records its error on dxErrorProvider1, and the result is false if any error
        /// is present. PerformSave has already ensured EditValue is set, so fNode is not null here.
        /// A null series fails only the required check, because the is-test rejects null before the
        /// RC5 check.
        /// </summary>
        private bool ValidateEditors()
        {
            if (NameValidator != null)
            {
                string hint;
                // The name is checked against the bound node's id, parent id and series, not
                // against the series currently selected in the picker.
                if (!NameValidator(this.beName.Text, fNode.Id, fNode.ParentId, fNode.DevSeries, out hint))
                    this.dxErrorProvider1.SetError(this.beName, hint);
            }

            if (this.icbDevSeries.EditValue == null)
            {
                this.dxErrorProvider1.SetError(this.icbDevSeries, T.Required_field.Get(Lang));
            }

            if (this.icbDevSeries.EditValue is eDevSeries && (eDevSeries)this.icbDevSeries.EditValue != eDevSeries.RC5)
            {
                this.dxErrorProvider1.SetError(this.icbDevSeries, T.Not_supported_device_series.Get(Lang));
            }

            if (EditValue == null || EditValue.IsEmpty)
            {
                this.dxErrorProvider1.SetError(this.ctrlSysStatePreset1, T.Empty_view_no_fields_specified.Get(Lang));
            }
            else
            {
                this.dxErrorProvider1.SetError(this.ctrlSysStatePreset1, null);
            }

            return !this.dxErrorProvider1.HasErrors;
        }

        public bool PerformSave()
        {
            //perform save changes

            if (Readonly || EditValue == null)
                return false;

            if (!ValidateEditors())
                return false;

            // After AcceptChanges, the node's display name is refreshed for the current language
            // and the node is rebound so the editors reflect the saved state.
            fNode.AcceptChanges();
            fNode.ActualizeNodeName(Lang);

            SetValue(fNode);

            return true;
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // OnAcceptChanges fires only when PerformSave succeeded, meaning the control was
            // editable and every check passed.
            if (!PerformSave())
                return;
            
            if (OnAcceptChanges != null)
                OnAcceptChanges(this, EventArgs.Empty);
        }

        public void OnShown(object sender, EventArgs e)
        {
            // Forwards the shown notification to the preview control.
            ctrlSysStatePreset1.OnShown(sender, e);
        }

        #endregion

        #region ..localization..
        
        public void SetLang(eLangs lang)
        {
            Lang = lang;
            LocalizeControls(lang);
        }

        private void LocalizeControls(eLangs lang)
        {
            ctrlSysStatePreset1.SetLang(lang);

            this.layoutControl1.SuspendLayout();

            this.lciName.Text = T.Name.Get(lang);
            this.lciDevSeries.Text = T.Device_series.Get(lang);

            bSave.Text = T.Save.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);
            
            llCustomize.Text = T.Customize.Get(Lang);

            this.layoutControl1.ResumeLayout();
        }

        #endregion
    }
}
