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
    /// Parameters of an ANSI or IEC library curve, T = Tm * (B + A / ((I/Ias)^n - 1)) + Ta (IEC
    /// has no B), and the settings the curve is drawn with (Ias, Tm, Tmin, Tmax, Ip, Ta). The
    /// formula parameters are edited on a copy and written into the library by AcceptChanges.
    /// </summary>
    internal class ctrlTCCParams_ANSI_IEC : UserControl
    {
        private readonly TableLayoutPanel panel;
        private readonly MySpinEdit mseA, mseB, mseD, msen;
        private readonly MySpinEdit mseIas, mseTm, mseTmin, mseTmax, mseIp, mseTa;
        private bool fSuspend;
        private TCCLibrary fLibrary;
        private eTCCTypes fTCCType = eTCCTypes.UserDefinedAnsi;
        private bool fReadOnly;
        private bool SelectorMode;

        public ctrlTCCParams_ANSI_IEC()
        {
            panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoScroll = true };
            mseA = Add("A", 0, 1000, 0.0001m, 0.0515m, "");
            mseB = Add("B", 0, 1000, 0.0001m, 0.114m, "");
            mseD = Add("D", 0, 1000, 0.0001m, 0m, "");
            msen = Add("n", 0, 10, 0.0001m, 0.02m, "");
            mseIas = Add("Ias", 1, 6000, 1, 100, "A");
            mseTm = Add("Tm", 0.01m, 100, 0.01m, 1, "");
            mseTmin = Add("Tmin", 0, 120, 0.01m, 0, "s");
            mseTmax = Add("Tmax", 0, 120, 0.01m, 120, "s");
            mseIp = Add("Ip", 1, 6000, 1, 100, "A");
            mseTa = Add("Ta", 0, 120, 0.01m, 0, "s");
            Controls.Add(panel);
            Name = "ctrlTCCParams_ANSI_IEC";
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

        public void Init(Metabase meta, eLangs lang, bool asSelector)
        {
            SelectorMode = asSelector;
            LocalizeControls(lang);
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return fReadOnly; }
            set
            {
                fReadOnly = value;
                foreach (var edit in new[] { mseA, mseB, mseD, msen })
                    edit.ReadOnly = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public eTCCTypes TCCType
        {
            get { return fTCCType; }
            set
            {
                fTCCType = value;
                // IEC curves have no B and D.
                mseB.Visible = mseD.Visible = value != eTCCTypes.UserDefinedIec;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TCCLibrary Library
        {
            get { return fLibrary; }
            set
            {
                fLibrary = value;
                fSuspend = true;
                if (value is TCCLibraryANSI)
                {
                    var a = (TCCLibraryANSI)value;
                    mseA.Value = (decimal)a.A; mseB.Value = (decimal)a.B; mseD.Value = (decimal)a.D; msen.Value = (decimal)a.n;
                }
                else if (value is TCCLibraryIEC)
                {
                    var c = (TCCLibraryIEC)value;
                    mseA.Value = (decimal)c.A; msen.Value = (decimal)c.n;
                }
                fSuspend = false;
            }
        }

        public double Ias { get { return (double)mseIas.Value; } }
        public double Tm { get { return (double)mseTm.Value; } }
        public double Tmin { get { return (double)mseTmin.Value; } }
        public double Tmax { get { return (double)mseTmax.Value; } }
        public double Ip { get { return (double)mseIp.Value; } }
        public double Ta { get { return (double)mseTa.Value; } }

        /// <summary>Trip time at x = I / Ias with the edited parameters</summary>
        public double GetTimeByI(double x)
        {
            double I = x * Ias;
            double A = (double)mseA.Value, n = (double)msen.Value;
            if (TCCType == eTCCTypes.UserDefinedIec)
                return TCCLibraryIEC.GetTimeByI(I, Ias, Tm, Tmin, Tmax, Ip, Ta, A, n);
            return TCCLibraryANSI.GetTimeByI(I, Ias, Tm, Tmin, Tmax, Ip, Ta, A, (double)mseB.Value, n);
        }

        /// <summary>The curve from the pickup up to 20 x Ias, x as a multiple of Ias (60 points)</summary>
        public List<TCCPoint> GetPoints()
        {
            var points = new List<TCCPoint>();
            if (fLibrary == null)
                return points;
            double x0 = Math.Max(Ip / Ias, 1.0001);
            const double x1 = 20;
            for (int i = 0; i <= 60; i++)
            {
                double x = x0 * Math.Pow(x1 / x0, i / 60.0);
                double t = GetTimeByI(x);
                if (double.IsInfinity(t) || double.IsNaN(t))
                    continue;
                points.Add(new TCCPoint(x, t, i == 0, i == 0 ? "Ip" : null));
            }
            return points;
        }

        private void AssignValues(TCCLibrary lib)
        {
            if (lib is TCCLibraryANSI)
            {
                var a = (TCCLibraryANSI)lib;
                a.A = (double)mseA.Value; a.B = (double)mseB.Value; a.D = (double)mseD.Value; a.n = (double)msen.Value;
            }
            else if (lib is TCCLibraryIEC)
            {
                var c = (TCCLibraryIEC)lib;
                c.A = (double)mseA.Value; c.n = (double)msen.Value;
            }
        }

        /// <summary>Another library of the list with the edited parameters, or null</summary>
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
