using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using MellaVan.Data;

namespace OBDETO.UI.TCC
{
    /// <summary>
    /// Panel of the parameters of one block of a TCC (TD, TELA, TELI, Library): each field alias
    /// of the block has its editor (Alias_x_Control). The editors show the values of the row in
    /// Data and write the user's changes back into it; captions, designations, units and ranges
    /// come from the block's struct in the metabase.
    /// </summary>
    internal class ctrlTCCStngs_Base : UserControl
    {
        private Metabase Meta;
        private eLangs Lang;
        private TCCRow fData;
        /// <summary>Series whose struct the captions and ranges were last taken from</summary>
        private eDevSeries? fEditorsSeries;

        public ctrlTCCStngs_Base()
        {
        }

        #region Forms injection component interface

        /// <summary>Editor of each field alias of the block</summary>
        protected virtual Dictionary<string, Control> Alias_x_Control { get { return new Dictionary<string, Control>(); } }

        /// <summary>Alias of the block whose fields this panel edits</summary>
        protected virtual string BlockAlias { get { return null; } }

        /// <summary>Struct that describes the block's fields</summary>
        protected virtual eSysStructs SysStruct { get { return default(eSysStructs); } }

        protected virtual LayoutControl LayoutControl { get { return null; } }

        /// <summary>Height the panel needs to show every editor</summary>
        protected virtual int MinHeight { get { return 31 * Alias_x_Control.Count + 45; } }

        #endregion

        /// <summary>While set, editor changes are not written into Data nor reported</summary>
        protected bool SuspendEditValueChanged { get; set; }

        /// <summary>A value was changed by the user</summary>
        public event EventHandler EditValueChanged;

        /// <summary>The row's values were (re)loaded into the editors</summary>
        public event EventHandler Changed;

        protected void RaiseEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void RaiseChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Init(Metabase meta, eLangs lang)
        {
            Meta = meta;
            Lang = lang;
            LocalizeControls(lang);
        }

        /// <summary>Row whose values the editors show; null empties and disables them</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TCCRow Data
        {
            get { return fData; }
            set
            {
                fData = value;
                LoadValues();
            }
        }

        /// <summary>
        /// Takes captions and ranges from the struct of the row's series when the series differs
        /// from the one the editors were set up for.
        /// </summary>
        public void ReassignEditorsIfNeeded()
        {
            if (fData == null || fData.CMInfo == null || Meta == null)
                return;
            eDevSeries series = fData.CMInfo.Recloser.Series;
            if (fEditorsSeries == series)
                return;
            fEditorsSeries = series;
            try
            {
                UiHelper.LocalizeLayoutControls(Meta, Lang, series, LayoutControl,
                    new Dictionary<eSysStructs, Dictionary<string, Control>> { { SysStruct, Alias_x_Control } });
            }
            catch (Exception)
            {
                // A struct without one of the panel's fields keeps the designer captions.
            }
            LoadValues();
        }

        private void LoadValues()
        {
            SuspendEditValueChanged = true;
            foreach (KeyValuePair<string, Control> kv in Alias_x_Control)
            {
                object val = fData == null ? null : fData.GetValue(BlockAlias, kv.Key, false);
                Control ctl = kv.Value;
                ctl.Enabled = val != null && !fData.Readonly;
                if (val == null)
                    continue;
                if (ctl is MySpinEdit)
                    ((MySpinEdit)ctl).Value = Convert.ToDecimal(val);
                else if (ctl is CheckEdit)
                    ((CheckEdit)ctl).Checked = Convert.ToBoolean(val);
                else if (ctl is BaseEdit)
                    ((BaseEdit)ctl).EditValue = val;
            }
            SuspendEditValueChanged = false;
        }

        /// <summary>Writes the user's changes of the spin editors into Data</summary>
        protected void AddSpinEditEventHandlers()
        {
            foreach (KeyValuePair<string, Control> kv in Alias_x_Control)
            {
                MySpinEdit edit = kv.Value as MySpinEdit;
                if (edit != null)
                {
                    string alias = kv.Key;
                    edit.EditValueChanged += (s, e) => SpinEdit_EditValueChanged(alias, edit);
                }
            }
        }

        private void SpinEdit_EditValueChanged(string alias, MySpinEdit edit)
        {
            if (SuspendEditValueChanged)
                return;
            if (Data != null)
                Data.SetValue(BlockAlias, alias, edit.Value);
            RecalcEditRanges(edit);
            RaiseEditValueChanged();
        }

        /// <summary>Keeps dependent fields consistent after a field changed (null: all fields)</summary>
        protected virtual void RecalcEditRanges(Control edit)
        {
        }

        /// <summary>Sets the editor and the row's field, without reporting an edit</summary>
        protected void SetEditValue(MySpinEdit edit, decimal val)
        {
            bool suspended = SuspendEditValueChanged;
            SuspendEditValueChanged = true;
            edit.Value = val;
            SuspendEditValueChanged = suspended;
            if (Data != null)
                foreach (KeyValuePair<string, Control> kv in Alias_x_Control)
                    if (kv.Value == edit)
                        Data.SetValue(BlockAlias, kv.Key, val);
        }

        /// <summary>Puts the field's default value (from its cell) into the editor and the row</summary>
        protected void SetDefaultValue(MySpinEdit edit)
        {
            if (Data == null)
                return;
            foreach (KeyValuePair<string, Control> kv in Alias_x_Control)
            {
                if (kv.Value != edit)
                    continue;
                var cell = Data.GetCell(BlockAlias, kv.Key);
                if (cell != null && cell.DefaultValue != null)
                    SetEditValue(edit, Convert.ToDecimal(cell.DefaultValue));
            }
        }

        /// <summary>Designations stay as designed; captions come from the struct (ReassignEditorsIfNeeded)</summary>
        protected virtual void LocalizeControls(eLangs lang)
        {
            Lang = lang;
            fEditorsSeries = null;
            ReassignEditorsIfNeeded();
        }
    }
}
