using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;

namespace OBDETO.UI.CMBoard
{
    /// <summary>
    /// A check button for a device command. Buttons of one parent with the same GroupIndex (> 0) act as
    /// radio buttons: pressing one checks it and unchecks the others; pressing a checked one does nothing.
    /// A state shown from the device is set with <see cref="SetCheckedNoEvents"/>, so it is not sent back.
    /// </summary>
    public class TogglerButton : CheckButton
    {
        private bool fNoEvents;
        private bool fKeepChecked;
        private bool fSupportedByFw = true;

        public TogglerButton()
        {
            base.CheckedChanging += TogglerButton_CheckedChanging;
            base.CheckedChanged += TogglerButton_CheckedChanged;
        }

        public new event CheckedChangingEventHandler CheckedChanging;
        public new event EventHandler CheckedChanged;

        /// <summary>Draws a checked button as pressed (flat) and an unchecked one as raised.</summary>
        public bool UseToggledAppearance { get; set; }

        /// <summary>False greys the text of a command the firmware does not know.</summary>
        public bool SupportedByFw
        {
            get { return fSupportedByFw; }
            set
            {
                fSupportedByFw = value;
                ForeColor = value ? SystemColors.ControlText : SystemColors.GrayText;
            }
        }

        /// <summary>Sets the checked state without CheckedChanging / CheckedChanged.</summary>
        public void SetCheckedNoEvents(bool value)
        {
            fNoEvents = true;
            try { Checked = value; }
            finally { fNoEvents = false; }
        }

        protected override void OnClick(EventArgs e)
        {
            fKeepChecked = GroupIndex > 0 && Checked && !AllowAllUnchecked;
            try { base.OnClick(e); }
            finally { fKeepChecked = false; }
        }

        private void TogglerButton_CheckedChanging(object sender, CheckedChangingEventArgs e)
        {
            if (fKeepChecked)
            {
                e.Cancel = true;
                return;
            }
            if (!fNoEvents && CheckedChanging != null)
                CheckedChanging(this, e);
        }

        private void TogglerButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!UseToggledAppearance)
                FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            // the other buttons of the group are released quietly
            if (Checked && GroupIndex > 0 && Parent != null)
            {
                foreach (var other in Parent.Controls.OfType<TogglerButton>())
                    if (!ReferenceEquals(other, this) && other.GroupIndex == GroupIndex && other.Checked)
                        other.SetCheckedNoEvents(false);
            }

            if (!fNoEvents && CheckedChanged != null)
                CheckedChanged(this, e);
        }
    }
}
