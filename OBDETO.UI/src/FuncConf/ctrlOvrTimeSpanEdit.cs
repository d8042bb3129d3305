/*
 * Lets the user view or override a time-span editor's minimum, maximum and default. SetValue loads
 * a base configuration and an optional override, with change events suspended while it fills the
 * editors. When the override is in editing mode, the EditValueChanged handlers copy each edited
 * value back into it and re-run ValidateEditor. The EditValueChanging handlers set each editor's
 * font in advance, bold whenever its value differs from the base configuration.
 */
using System;
using System.Windows.Forms;
using OBDETO.Data;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.Localization;


namespace OBDETO.UI.FuncConf
{
    public partial class ctrlOvrTimeSpanEdit : UserControl
    {
        /// <summary>
        /// Base configuration: it gives the editors' allowed range and the reference values the
        /// font comparison uses.
        /// </summary>
        private TimeSpanEdit _edCfg;
        private EditorOverride _ovr;
        /// <summary>
        /// True only inside SetValue, so its own EditValue assignments neither write back into the
        /// override nor trigger validation and restyling.
        /// </summary>
        private bool _suspendEvents;
        private eLangs Lang;
        private System.Drawing.Font _defaultValFont;
        private System.Drawing.Font _nonDefaultValFont;

        public ctrlOvrTimeSpanEdit()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the editors; the regular font marks
            // values equal to the base configuration.
            _defaultValFont = tseMinVal.Font;
            _nonDefaultValFont = new System.Drawing.Font(_defaultValFont, System.Drawing.FontStyle.Bold);
        }

        public void SetLang(eLangs lang)
        {
            Lang = lang;
        }

        internal void SetValue(TimeSpanEdit edCfg, EditorOverride ovr)
        {
            // Raised first so every assignment below is ignored by the UI handlers until the flag
            // is cleared at the end.
            _suspendEvents = true;
            _edCfg = edCfg;
            _ovr = ovr;

            if (edCfg != null)
            {
                var minVal = _edCfg.MinVal;
                var maxVal = _edCfg.MaxVal;
                var defaultVal = _edCfg.DefaultVal;
                var format = _edCfg.Format;
                // All three editors get the base min..max as their range, so the overridden
                // minimum, maximum and default are bounded by the base range.
                ConfigureEdit(tseMinVal.Properties, minVal, maxVal, format);
                ConfigureEdit(tseMaxVal.Properties, minVal, maxVal, format);
                ConfigureEdit(tseDefaultVal.Properties, minVal, maxVal, format);
                teFormat.EditValue = format;

                // обработка оверрайда
                if (ovr != null)
                {
                    // Override values are editable only while the override is in editing mode;
                    // otherwise they are shown read-only.
                    tseMinVal.Properties.ReadOnly = !ovr.Editing;
                    tseMaxVal.Properties.ReadOnly = !ovr.Editing;
                    tseDefaultVal.Properties.ReadOnly = !ovr.Editing;

                    tseMinVal.EditValue = ovr.tsMinVal;
                    tseMaxVal.EditValue = ovr.tsMaxVal;
                    tseDefaultVal.EditValue = ovr.tsDefaultVal;
                }
                else
                {
                    // Without an override the base values are shown and cannot be edited.
                    tseMinVal.Properties.ReadOnly = true;
                    tseMaxVal.Properties.ReadOnly = true;
                    tseDefaultVal.Properties.ReadOnly = true;

                    tseMinVal.EditValue = minVal;
                    tseMaxVal.EditValue = maxVal;
                    tseDefaultVal.EditValue = defaultVal;
                }

                // Runs after the values are set, because the handlers that restyle are suppressed
                // here; for example a base max of 01:00:00 overridden to 00:30:00 shows in bold.
                SetEditorStyle(tseMinVal, tseMinVal.EditValue, minVal);
                SetEditorStyle(tseMaxVal, tseMaxVal.EditValue, maxVal);
                SetEditorStyle(tseDefaultVal, tseDefaultVal.EditValue, defaultVal);
            }
            else
            {
                // A null configuration blanks every editor but leaves their fonts and read-only
                // state as they were.
                teFormat.EditValue = null;
                tseMinVal.EditValue = null;
                tseMaxVal.EditValue = null;
                tseDefaultVal.EditValue = null;
            }

            _suspendEvents = false;
        }

        private static void ConfigureEdit(DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit edit, TimeSpan min, TimeSpan max, string format)
        {
            edit.MinValue = min;
            edit.MaxValue = max;
            // Seconds are shown when the format is empty or contains "s": "HH:mm" hides them,
            // "HH:mm:ss" shows them.
            edit.ShowSeconds = Helper.IsEmpty(format) || format.Contains("s");
        }

        internal bool ValidateEditor()
        {
            // Cleared first so marks from an earlier check do not linger; with no override nothing
            // is set and the result is true.
            dxErrorProvider1.ClearErrors();

            if (_ovr != null)
            {
                _ovr.Validate(true);

                // The messages take the Min and Max labels' captions as their fill-in values.
                if (!_ovr.IsDefaultValValid)
                    dxErrorProvider1.SetError(tseDefaultVal,
                        Helper.Fill(T.must_be_in_range.Get(Lang, false), lciMinVal.Text, lciMaxVal.Text));

                if (!_ovr.IsMaxValValid)
                    dxErrorProvider1.SetError(tseMaxVal,
                        Helper.Fill(T.must_be_greater_or_equal_0.Get(Lang, false), lciMinVal.Text));
            }

            return !dxErrorProvider1.HasErrors;
        }

        private void SetEditorStyle(DevExpress.XtraEditors.Repository.TimeSpanEdit edit, object value, TimeSpan defaultVal)
        {
            // A null or non-TimeSpan value counts as different from the base value and is shown in
            // bold.
            if (value is TimeSpan && (TimeSpan)value == defaultVal)
                edit.Font = _defaultValFont;
            else
                edit.Font = _nonDefaultValFont;
        }

        #region UI
        private void tseMinVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents) return;
            // Written back only in editing mode, but validation runs for every user change.
            if (_ovr != null && _ovr.Editing)
                _ovr.tsMinVal = (TimeSpan)tseMinVal.EditValue;
            ValidateEditor();
        }

        private void tseMaxVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents) return;
            if (_ovr != null && _ovr.Editing)
                _ovr.tsMaxVal = (TimeSpan)tseMaxVal.EditValue;
            ValidateEditor();
        }

        private void tseDefaultVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents) return;
            if (_ovr != null && _ovr.Editing)
                _ovr.tsDefaultVal = (TimeSpan)tseDefaultVal.EditValue;
            ValidateEditor();
        }

        /// <summary>
        /// Changing fires before the new value is committed, so the font is chosen from e.NewValue
        /// rather than EditValue.
        /// </summary>
        private void tseMinVal_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_suspendEvents) return;
            if (_edCfg != null)
                SetEditorStyle(tseMinVal, e.NewValue, _edCfg.MinVal);
        }

        private void tseMaxVal_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_suspendEvents) return;
            if (_edCfg != null)
                SetEditorStyle(tseMaxVal, e.NewValue, _edCfg.MaxVal);
        }

        private void tseDefaultVal_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_suspendEvents) return;
            if (_edCfg != null)
                SetEditorStyle(tseDefaultVal, e.NewValue, _edCfg.DefaultVal);
        }
        #endregion
    }
}
