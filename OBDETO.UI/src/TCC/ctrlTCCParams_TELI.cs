using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data.TCC;

namespace OBDETO.UI.TCC
{
    /// <summary>
    /// Parameters of a TELI library curve (up to three inverse sections between Ip and Imax, each
    /// with its asymptote current Ias1..Ias3). Edited on the control; AcceptChanges writes them
    /// into the library. The curve's current is a multiple of Ias1.
    /// </summary>
    internal class ctrlTCCParams_TELI : UserControl
    {
        private readonly TableLayoutPanel panel;
        private readonly MySpinEdit mseNumberOfSections, mseIp, mseTmax, mseI1, mseT1, mseI2, mseT2, mseImax, mseTmin, mseIas1, mseIas2, mseIas3;
        private bool fSuspend;
        private TCCLibrary fLibrary;
        private bool fReadOnly;

        public ctrlTCCParams_TELI()
        {
            panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoScroll = true };
            mseNumberOfSections = Add("N", 1, 3, 1, 1, "");
            mseIp = Add("Ip", 1, 6000, 1, 100, "A");
            mseTmax = Add("Tmax", 0.01m, 120, 0.01m, 10, "s");
            mseI1 = Add("I1", 1, 6000, 1, 200, "A");
            mseT1 = Add("T1", 0.01m, 120, 0.01m, 5, "s");
            mseI2 = Add("I2", 1, 6000, 1, 400, "A");
            mseT2 = Add("T2", 0.01m, 120, 0.01m, 1, "s");
            mseImax = Add("Imax", 1, 6000, 1, 1000, "A");
            mseTmin = Add("Tmin", 0.01m, 120, 0.01m, 0.1m, "s");
            mseIas1 = Add("Ias1", 1, 6000, 1, 10, "A");
            mseIas2 = Add("Ias2", 1, 6000, 1, 10, "A");
            mseIas3 = Add("Ias3", 1, 6000, 1, 10, "A");
            Controls.Add(panel);
            Name = "ctrlTCCParams_TELI";
        }

        private MySpinEdit Add(string designation, decimal min, decimal max, decimal increment, decimal val, string units)
        {
            var edit = new MySpinEdit { Designation = designation, MinValue = min, MaxValue = max, Increment = increment, Units = units, UnitsVisible = units != "" };
            edit.Value = val;
            edit.EditValueChanged += edit_EditValueChanged;
            panel.Controls.Add(edit);
            return edit;
        }

        private void edit_EditValueChanged(object sender, EventArgs e)
        {
            if (!fSuspend)
                EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler EditValueChanged;

        public void Init(Metabase meta, eLangs lang)
        {
            LocalizeControls(lang);
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return fReadOnly; }
            set
            {
                fReadOnly = value;
                foreach (Control c in panel.Controls)
                    ((MySpinEdit)c).ReadOnly = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public eTCCTypes TCCType { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TCCLibrary Library
        {
            get { return fLibrary; }
            set
            {
                fLibrary = value;
                var l = value as TCCLibraryTELI;
                if (l == null)
                    return;
                fSuspend = true;
                mseNumberOfSections.Value = l.NumberOfSections;
                mseIp.Value = (decimal)l.Ip; mseTmax.Value = (decimal)l.Tmax;
                mseI1.Value = (decimal)l.I1; mseT1.Value = (decimal)l.T1;
                mseI2.Value = (decimal)l.I2; mseT2.Value = (decimal)l.T2;
                mseImax.Value = (decimal)l.Imax; mseTmin.Value = (decimal)l.Tmin;
                mseIas1.Value = (decimal)l.Ias1; mseIas2.Value = (decimal)l.Ias2; mseIas3.Value = (decimal)l.Ias3;
                fSuspend = false;
            }
        }

        private TCCLibraryTELI Edited()
        {
            var l = new TCCLibraryTELI();
            AssignValues(l);
            return l;
        }

        private void AssignValues(TCCLibrary lib)
        {
            var l = lib as TCCLibraryTELI;
            if (l == null)
                return;
            l.NumberOfSections = (int)mseNumberOfSections.Value;
            l.Ip = (double)mseIp.Value; l.Tmax = (double)mseTmax.Value;
            l.I1 = (double)mseI1.Value; l.T1 = (double)mseT1.Value;
            l.I2 = (double)mseI2.Value; l.T2 = (double)mseT2.Value;
            l.Imax = (double)mseImax.Value; l.Tmin = (double)mseTmin.Value;
            l.Ias1 = (double)mseIas1.Value; l.Ias2 = (double)mseIas2.Value; l.Ias3 = (double)mseIas3.Value;
        }

        public List<TCCPoint> GetPoints()
        {
            if (fLibrary == null)
                return new List<TCCPoint>();
            return Edited().GetPoints();
        }

        /// <summary>Trip time at x = I / Ias1 with the edited parameters</summary>
        public double GetTimeByI(double x)
        {
            var l = Edited();
            var calcset = TELICalcset.Create(l.NumberOfSections, l.Ip, l.Tmax, l.I1, l.T1, l.I2, l.T2, l.Imax, l.Tmin, l.Ias1, l.Ias2, l.Ias3);
            return TCCLibraryTELI.GetTimeByI(x * l.Ias1, l.Tmin, l.Tmax, calcset);
        }

        public TCCLibrary FindFirstSame(IEnumerable<TCCLibrary> libs)
        {
            TCCLibrary copy = (TCCLibrary)Library.Clone();
            AssignValues(copy);
            string key = copy.UniqueKey;
            return libs.FirstOrDefault(o => o.Id != copy.Id && o.UniqueKey == key);
        }

        public void AcceptChanges()
        {
            AssignValues(Library);
        }

        public void CancelChanges()
        {
            Library = fLibrary;
        }

        internal void LocalizeControls(eLangs lang)
        {
        }
    }
}
