/*
 * A user control that shows a date-time editor configuration's format, minimum, maximum and
 * default, and lets an optional override change the last three. SetValue loads the configuration
 * and override into three date editors while _suspendEvents keeps the handlers quiet. After that,
 * each user edit passes through an EditValueChanged handler into the override and then through
 * ValidateEditor. The override's validation flags are turned into error icons. EditValueChanging
 * handlers restyle an editor as its value changes: regular font when it matches the
 * configuration's value, bold otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using CYDENOR.Common;
using OBDETO.Data;
using T = OBDETO.Localization.T;
using DAL = MellaVan.Data.DAL;

namespace OBDETO.UI.FuncConf
{
    public partial class ctrlOvrDateTimeEdit : UserControl
    {
        /// <summary>
        /// _edCfg supplies bounds, format and the values that fonts are compared against; _ovr,
        /// when non-null, receives edits and is validated.
        /// </summary>
        private DAL.DateTimeEdit _edCfg;
        private EditorOverride _ovr;

        /// <summary>
        /// True only inside SetValue, so programmatic EditValue assignments neither write back into
        /// _ovr nor trigger validation or restyling.
        /// </summary>
        private bool _suspendEvents;

        private eLangs Lang;

        /// <summary>
        /// Taken from deMinVal after InitializeComponent; the bold copy marks values that differ
        /// from the configuration.
        /// </summary>
        private Font _defaultValFont;
        private Font _nonDefaultValFont;

        public ctrlOvrDateTimeEdit()
        {
            InitializeComponent();

            _defaultValFont = deMinVal.Font;
            _nonDefaultValFont = new Font(_defaultValFont, FontStyle.Bold);
        }

        /// <summary>
        /// Sets the language used to look up the validation messages.
        /// </summary>
        public void SetLang(eLangs lang)
        {
            Lang = lang;
        }

        internal void SetValue(DAL.DateTimeEdit edCfg, EditorOverride ovr)
        {
            _suspendEvents = true;
            _edCfg = edCfg;
            _ovr = ovr;

            if (edCfg != null)
            {
                DateTime? min = _edCfg.MinVal;
                DateTime? max = _edCfg.MaxVal;
                DateTime? defaultVal = _edCfg.DefaultVal;
                string format = _edCfg.Format;

                // All three editors get the configuration's range; with a config min of 2020-01-01
                // and max of 2020-12-31, none of them accepts a date outside that year.
                ConfigureEdit(deMinVal.Properties, min, max, format);
                ConfigureEdit(deMaxVal.Properties, min, max, format);
                ConfigureEdit(deDefaultVal.Properties, min, max, format);
                mruFormat.EditValue = format;

                // With an override, the editors are writable only while ovr.Editing is true and
                // show the override's values; without one, they are read-only and show the
                // configuration's own values.
                if (ovr != null)
                {
                    deMinVal.Properties.ReadOnly = !ovr.Editing;
                    deMaxVal.Properties.ReadOnly = !ovr.Editing;
                    deDefaultVal.Properties.ReadOnly = !ovr.Editing;

                    deMinVal.EditValue = ovr.dtMinVal;
                    deMaxVal.EditValue = ovr.dtMaxVal;
                    deDefaultVal.EditValue = ovr.dtDefaultVal;
                }
                else
                {
                    deMinVal.Properties.ReadOnly = true;
                    deMaxVal.Properties.ReadOnly = true;
                    deDefaultVal.Properties.ReadOnly = true;

                    deMinVal.EditValue = _edCfg.MinVal.HasValue ? _edCfg.MinVal.Value : (object)null;
                    deMaxVal.EditValue = _edCfg.MaxVal.HasValue ? _edCfg.MaxVal.Value : (object)null;
                    deDefaultVal.EditValue = _edCfg.DefaultVal.HasValue ? _edCfg.DefaultVal.Value : (object)null;
                }

                // Styling runs after the values are assigned, because the handlers that would
                // otherwise restyle are suspended.
                this.SetEditorStyle(deMinVal, deMinVal.EditValue, min);
                this.SetEditorStyle(deMaxVal, deMaxVal.EditValue, max);
                this.SetEditorStyle(deDefaultVal, deDefaultVal.EditValue, defaultVal);
            }
            else
            {
                // With no configuration, only values are cleared; ReadOnly flags and ranges keep
                // whatever an earlier call set.
                mruFormat.EditValue = null;

                deMinVal.EditValue = null;
                deMaxVal.EditValue = null;
                deDefaultVal.EditValue = null;
            }

            _suspendEvents = false;
        }

        /// <summary>
        /// Clears old errors, asks the override to validate itself and maps two of its flags to
        /// messages. Returns true whenever no error is set, including when there is no override.
        /// </summary>
        internal bool ValidateEditor()
        {
            dxErrorProvider1.ClearErrors();

            if (_ovr != null)
            {
                _ovr.Validate(true);

                if (!_ovr.IsDefaultValValid)
                {
                    // The message placeholders are filled with the layout captions, so renaming
                    // those captions changes the text.
                    this.dxErrorProvider1.SetError(deDefaultVal, Helper.Fill(
                        T.must_be_in_range.Get(Lang, false), lciMinVal.Text, lciMaxVal.Text));
                }
                if (!_ovr.IsMaxValValid)
                {
                    this.dxErrorProvider1.SetError(deMaxVal, Helper.Fill(
                        T.must_be_greater_or_equal_0.Get(Lang, false), lciMinVal.Text));
                }
            }

            return !dxErrorProvider1.HasErrors;
        }

        private static void ConfigureEdit(RepositoryItemDateEdit edit, DateTime? min, DateTime? max, string format)
        {
            // A missing bound becomes the DateTime extreme, leaving that side open.
            edit.MinValue = min ?? DateTime.MinValue;
            edit.MaxValue = max ?? DateTime.MaxValue;
            edit.Mask.UseMaskAsDisplayFormat = true;
            edit.ShowDropDown = ShowDropDown.Never;
            // Hides the combo button that the designer added as the first button, matching
            // ShowDropDown.Never.
            edit.Buttons[0].Visible = false;
            edit.ExportMode = ExportMode.DisplayText;

            if (!Helper.IsEmpty(format))
            {
                edit.EditMask = format;
            }
            else
            {
                edit.EditMask = "";
            }
        }

        /// <summary>
        /// Uses the regular font only when value is a DateTime equal to a non-null defaultVal; a
        /// null value, or a configuration without that value, gives bold.
        /// </summary>
        private void SetEditorStyle(DateEdit edit, object value, DateTime? defaultVal)
        {
            if (value is DateTime)
            {
                DateTime number = (DateTime)value;

                if (defaultVal != null && number == defaultVal)
                {
                    edit.Font = _defaultValFont;
                    return;
                }
            }

            edit.Font = _nonDefaultValFont;
        }

        private void deMinVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            if (_ovr != null && _ovr.Editing)
            {
                // A null EditValue is stored as null, so clearing the editor clears the override's
                // minimum.
                _ovr.dtMinVal = deMinVal.EditValue != null ? (DateTime?)deMinVal.EditValue : null;
            }

            // Validation runs even when the override is not in editing mode.
            ValidateEditor();
        }

        private void deMaxVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            if (_ovr != null && _ovr.Editing)
            {
                _ovr.dtMaxVal = deMaxVal.EditValue != null ? (DateTime?)deMaxVal.EditValue : null;
            }

            ValidateEditor();
        }

        private void deDefaultVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            if (_ovr != null && _ovr.Editing)
            {
                _ovr.dtDefaultVal = deDefaultVal.EditValue != null ? (DateTime?)deDefaultVal.EditValue : null;
            }

            ValidateEditor();
        }

        /// <summary>
        /// Styles against the incoming NewValue before it is committed, and compares it with the
        /// configuration rather than the override.
        /// </summary>
        private void deMinVal_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            if (_edCfg != null)
            {
                this.SetEditorStyle(deMinVal, e.NewValue, _edCfg.MinVal);
            }
        }

        private void deMaxVal_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            if (_edCfg != null)
            {
                this.SetEditorStyle(deMaxVal, e.NewValue, _edCfg.MaxVal);
            }
        }

        private void deDefaultVal_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            if (_edCfg != null)
            {
                this.SetEditorStyle(deDefaultVal, e.NewValue, _edCfg.DefaultVal);
            }
        }
    }
}
