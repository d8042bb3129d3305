/*
 * A WinForms user control that lets the user choose how many inputs, from one to eight, are
 * active, and pick a contact type for each one in an image combo box. The constructor fills every
 * combo with contact-type items and then applies the spinner's starting count. After that, each
 * change of the spinner's value enables and shows the first N layout items and disables, hides and
 * resets the others. InputCount and MinInputCount only write to the spinner, so its
 * EditValueChanged handler is the one place where a count takes effect. SetLang relabels items and
 * combo descriptions and stores the language used for range-error messages.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data.UDDG;
using OBDETO.Localization;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;

namespace OBDETO.UI.UDDG
{
    partial class ctrlInputs : UserControl
    {
        public ctrlInputs() {
            InitializeComponent();

            // Items are loaded before the count is applied, so the reset of disabled combos to
            // index 0 has an item to select.
            LoadInputItems();
            // The designer sets the spinner's starting value before it attaches this handler, so
            // nothing has applied the count yet; calling the handler here makes the layout match
            // the starting count of 1.
            seInputCount_EditValueChanged(null, null);
        }

        private LayoutControlItem[] fInputLCIs;
        private int fMinInputCount = 1;
        private eLangs fLang;
        private int? fInputCount = null;

        /// <summary>
        /// Built on first use. Index i holds the item for input i+1, and the array's length of 8 is
        /// the bound for every index and count check.
        /// </summary>
        LayoutControlItem[] InputLCIs
        {
            get {
                if (fInputLCIs == null) {
                    fInputLCIs = new LayoutControlItem[] {
                        lciInput1, lciInput2, lciInput3, lciInput4,
                        lciInput5, lciInput6, lciInput7, lciInput8
                    };
                }
                return fInputLCIs;
            }
        }

        /// <summary>
        /// Any value other than the four handled cases throws, with the message filled in the given
        /// language.
        /// </summary>
        internal static string GetContactTypeName(OBDETO.Data.UDDG.eContactTypes type, eLangs lang)
        {
            switch (type) {
                case OBDETO.Data.UDDG.eContactTypes.Direct:
                    return T.ContType_Direct.Get(lang);
                case OBDETO.Data.UDDG.eContactTypes.Inverse:
                    return T.ContType_Inverse.Get(lang);
                case OBDETO.Data.UDDG.eContactTypes.Rising:
                    return T.ContType_Rising.Get(lang);
                case OBDETO.Data.UDDG.eContactTypes.Falling:
                    return T.ContType_Falling.Get(lang);
                default:
                    throw new Exception(Helper.Fill(T.UnknownContactTypeError.Get(lang), type));
            }
        }

        /// <summary>
        /// Only each item's Description changes; its Value stays the enum, so the current selection
        /// survives a language switch.
        /// </summary>
        internal static void SetLangOfContactTypeSelector(ImageComboBoxEdit edit, eLangs lang)
        {
            edit.Properties.Items.BeginUpdate();
            foreach (ImageComboBoxItem item in edit.Properties.Items) {
                var type = (eContactTypes)item.Value;

                item.Description = GetContactTypeName(type, lang);
            }
            edit.Properties.Items.EndUpdate();
        }

        /// <summary>
        /// A null types argument means every eContactTypes value, in the order Enum.GetValues
        /// returns them. Descriptions start in English until SetLang replaces them, and the first
        /// item is selected.
        /// </summary>
        internal static void LoadInputItems(ImageComboBoxEdit edit, eContactTypes[] types = null)
        {
            if (types == null) {
                var values = Enum.GetValues(typeof(eContactTypes));

                types = new eContactTypes[values.Length];
                int i = 0;
                foreach (var value in values) {
                    types[i++] = (eContactTypes)value;
                }
            }

            edit.Properties.Items.BeginUpdate();
            edit.Properties.Items.Clear();
            foreach (var type in types) {
                var desc = GetContactTypeName(type, eLangs.en);
                var item = new ImageComboBoxItem(desc, type);

                edit.Properties.Items.Add(item);
            }
            edit.Properties.Items.EndUpdate();

            edit.SelectedIndex = 0;
        }

        internal void LoadInputItems(eContactTypes[] types = null) {
            
            foreach (var lci in InputLCIs) {
                var edit = (ImageComboBoxEdit)lci.Control;

                LoadInputItems(edit, types);
            }
        }

        /// <summary>
        /// The getter reads the spinner's MinValue rather than fMinInputCount. Raising the minimum
        /// above the current count also raises the count: with a count of 2, setting 3 makes
        /// InputCount 3, and the handler then enables inputs 1 to 3.
        /// </summary>
        public int MinInputCount {
            get {
                return (int)seInputCount.Properties.MinValue;
            }
            set {
                if (fMinInputCount != value) {
                    fMinInputCount = value;
                    seInputCount.Properties.MinValue = value;
                    if (value > InputCount) {
                        InputCount = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// The value must be from 1 to 8. For example, a value of 3 enables indexes 0 to 2, while
        /// indexes 3 to 7 are disabled, hidden and reset to their first item. Updates are batched
        /// between BeginUpdate and EndUpdate.
        /// </summary>
        private void SetInputCount(int value)
        {
            layoutControl1.BeginUpdate();

            var lcis = this.InputLCIs;

            if (value <= 0 || value > lcis.Length) {
                throw new ArgumentOutOfRangeException("value", Helper.Fill(T.MustBeIN.Get(this.fLang), 1, lcis.Length));
            }

            
            for (int i = 0; i < lcis.Length; i++) {
                var lci = lcis[i];
                bool enabled = (i < value);

                lci.Control.Enabled = enabled;
                lci.ContentVisible = enabled;
                if (!enabled) {
                    var edit = (ImageComboBoxEdit)lci.Control;
                    edit.SelectedIndex = 0;
                }
            }

            layoutControl1.EndUpdate();
        }

        /// <summary>
        /// The getter reads the spinner. The setter turns 0 into 1 and writes only when the cached
        /// value is unset or differs from the value, or the spinner differs from it.
        /// </summary>
        public int InputCount {
            get {
                return (int)seInputCount.Value;
            }
            set {
                if (value == 0) {
                    value = 1;
                }
                if (!fInputCount.HasValue || fInputCount.Value != value || InputCount != value) {
                    fInputCount = value;
                    seInputCount.Value = value;
                }
            }
        }

        /// <summary>
        /// Indexes are zero-based, from 0 to 7, while the labels count from 1.
        /// </summary>
        private void CheckInputIdx(int inputIdx)
        {
            if (inputIdx < 0 || inputIdx >= InputLCIs.Length) {
                throw new ArgumentOutOfRangeException("inputIdx", Helper.Fill(T.MustBeIN.Get(this.fLang), 0, InputLCIs.Length - 1));
            }
        }

        public void SetInputType(int inputIdx, eContactTypes type) {

            CheckInputIdx(inputIdx);

            var edit = (ImageComboBoxEdit)InputLCIs[inputIdx].Control;
            edit.EditValue = type;
        }

        public eContactTypes GetInputType(int inputIdx) {
            CheckInputIdx(inputIdx);

            var edit = (ImageComboBoxEdit)InputLCIs[inputIdx].Control;
            return (eContactTypes)edit.EditValue;
        }

        /// <summary>
        /// Both the spinner and the constructor route through here, so the layout always follows
        /// the spinner's value.
        /// </summary>
        private void seInputCount_EditValueChanged(object sender, EventArgs e)
        {
            SetInputCount(InputCount);
        }


       
        public void SetLang(eLangs lang) {
            this.fLang = lang;
            LocalizeControls(lang);
        }

        protected void LocalizeControls(eLangs lang)
        {
            var lcis = InputLCIs;

            for (int i = 0; i < lcis.Length; i++) {
                var lci = lcis[i];
                var edit = (ImageComboBoxEdit)lci.Control;

                SetLangOfContactTypeSelector(edit, lang);

                // The "Input N" template is filled with i+1, so the labels match the one-based
                // numbering the user sees.
                lci.Text = Helper.Fill(T.InputN.Get(lang), i+1);
            }

            lciInputCount.Text = T.NumberOfInputs.Get(lang);
        }
    }
}
