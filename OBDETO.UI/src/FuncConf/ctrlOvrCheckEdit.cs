using System;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.Data;

namespace OBDETO.UI.FuncConf
{
    /// <summary>
    /// Override page of a yes/no field: shows the default value, which can be changed only when
    /// the override allows editing. A value other than the field's own default is shown in bold,
    /// as on the other override pages.
    /// </summary>
    public class ctrlOvrCheckEdit : UserControl
    {
        CheckEdit _edCfg;
        EditorOverride _ovr;
        bool _suspendEvents;
        eLangs Lang;

        System.Drawing.Font _defaultValFont;
        System.Drawing.Font _nonDefaultValFont;

        private DevExpress.XtraEditors.CheckEdit ceDefaultVal;

        public ctrlOvrCheckEdit()
        {
            ceDefaultVal = new DevExpress.XtraEditors.CheckEdit();
            ceDefaultVal.Dock = DockStyle.Top;
            ceDefaultVal.Name = "ceDefaultVal";
            ceDefaultVal.Properties.Caption = "Default";
            ceDefaultVal.EditValueChanged += new EventHandler(ceDefaultVal_EditValueChanged);
            Controls.Add(ceDefaultVal);
            Name = "ctrlOvrCheckEdit";

            _defaultValFont = ceDefaultVal.Font;
            _nonDefaultValFont = new System.Drawing.Font(_defaultValFont, System.Drawing.FontStyle.Bold);
        }

        public void SetLang(eLangs lang)
        {
            Lang = lang;
        }

        internal void SetValue(CheckEdit edCfg, EditorOverride ovr)
        {
            _suspendEvents = true;

            _edCfg = edCfg;
            _ovr = ovr;

            if (_edCfg != null)
            {
                bool val = _edCfg.DefaultVal;
                if (ovr != null)
                {
                    ceDefaultVal.Properties.ReadOnly = !ovr.Editing;
                    bool ovrVal;
                    if (bool.TryParse(ovr.sDefaultVal, out ovrVal))
                        val = ovrVal;
                }
                else
                    ceDefaultVal.Properties.ReadOnly = true;

                ceDefaultVal.Checked = val;
                SetEditorStyle(val);
            }
            else
                ceDefaultVal.EditValue = null;

            _suspendEvents = false;
        }

        void SetEditorStyle(bool value)
        {
            ceDefaultVal.Font = _edCfg != null && value != _edCfg.DefaultVal ? _nonDefaultValFont : _defaultValFont;
        }

        private void ceDefaultVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            if (_ovr != null && _ovr.Editing)
                _ovr.sDefaultVal = ceDefaultVal.Checked.ToString();

            SetEditorStyle(ceDefaultVal.Checked);
        }
    }
}
