/*
 * Builds the Y axes of a C1Chart and keeps chart series and legend checkboxes in step with the
 * TSChartVM behind the control. On Loaded, five Y axes are created once. Each gets a localized
 * title, a fixed minimum and a maximum bound one way to a DataContext property, and series whose
 * Tag matches the axis's value types are attached to it. Series and legend checkboxes are both
 * found by the string form of a TestData.Val.
 */
using VALVIZO;
using JulMar.Windows.Extensions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using System.Windows.Interop;

namespace VALVIZO
{
    /// <summary>
    /// TSChartUC.xaml
    /// </summary>
    public partial class TSChartUC : UserControl, ITSChartUC
    {
        public TSChartUC()
        {
            InitializeComponent();
        }

        public void SetChartSeriesParams(TestData.Val a_Type, bool a_bVisible, System.Windows.Media.Color a_Color)
        {
            // The legend checkbox is matched by its Name, which must equal the enum member's name.
            CheckBox chk = _chartLegend.FindVisualChildren<CheckBox>().Where(a => a.Name == a_Type.ToString()).FirstOrDefault();
            if (chk != null) chk.IsChecked = a_bVisible;

            // Series are matched by Tag text; an unknown type leaves the chart unchanged.
            // Collapsed also frees the series' layout space.
            var res = this._Chart.Data.Children.Where(a => a.Tag.ToString() == a_Type.ToString()).FirstOrDefault();
            if (res == null) return;
            res.Visibility = a_bVisible == true ? Visibility.Visible : Visibility.Collapsed;
        }

        public void ShowAxisY(string a_sAxisName, bool a_bShow)
        {
            // Axis names are those given in AddAxes ("I", "U", "Freq", "A", "PF"), and those axes
            // exist only once Loaded has run.
            _Chart.View.Axes[a_sAxisName].Visible = a_bShow;
        }

        public void UpdateAxesTitles()
        {
            // Tag holds the title resource id set in AddAxisY, so every title is looked up again
            // from the current resources.
            foreach (var axis in this._Chart.View.Axes) axis.Title = App.GetResourceString("VALVIZO.TSChartUC", (string)axis.Tag, null);
        }

        private bool _bOne = false;
        private void AddAxes()
        {
            // Loaded can fire more than once for a WPF control; without this flag each load would
            // add five more axes.
            if (_bOne) return;
            _bOne = true;
            // Near axes are current and voltage, both from 0; angle starts at -180 and power
            // factor at -1.
            AddAxisY("I", "ttl_Current", "MaxI", 0, C1.WPF.C1Chart.AxisPosition.Near, TestSeqData.iTypes);
            AddAxisY("U", "txt_Voltage", "MaxU", 0, C1.WPF.C1Chart.AxisPosition.Near, TestSeqData.uTypes);
            AddAxisY("Freq", "ttl_Frequency", "MaxFreq", 0, C1.WPF.C1Chart.AxisPosition.Far, TestSeqData.fTypes);
            AddAxisY("A", "ttl_Angle", "MaxAngle", -180, C1.WPF.C1Chart.AxisPosition.Far, TestSeqData.aTypes);
            AddAxisY("PF", "ttl_PowerCoef", "MaxPF", -1, C1.WPF.C1Chart.AxisPosition.Far, TestSeqData.phfTypes);
        }

        private void AddAxisY(string a_sName, string a_sTitleId, string a_sPropName, double a_fMinval, C1.WPF.C1Chart.AxisPosition a_AxisPos, TestData.Val[] a_Types)
        {
            C1.WPF.C1Chart.Axis axis = new C1.WPF.C1Chart.Axis
            {
                AxisType = C1.WPF.C1Chart.AxisType.Y,
                Min = a_fMinval,
                Name = a_sName,
                Position = a_AxisPos,
                Title = App.GetResourceString("VALVIZO.TSChartUC", a_sTitleId, null),
                MinScale = 1,
                Tag = a_sTitleId
            };
            // The axis is added before binding so series can refer to it by name.
            _Chart.View.Axes.Add(axis);
            BindAxisY(axis, a_sName, a_sPropName, a_Types);
        }

        private void BindAxisY(C1.WPF.C1Chart.Axis a_AxisY, string a_sName, string a_sPropName, TestData.Val[] a_Types)
        {
            Binding binding = new Binding(a_sPropName);
            // The source is the DataContext at this moment, so a DataContext replaced later is not
            // followed.
            binding.Source = this.DataContext;
            binding.Mode = BindingMode.OneWay;
            a_AxisY.SetBinding(C1.WPF.C1Chart.Axis.MaxProperty, binding);

            foreach (var type in a_Types)
            {
                var res = this._Chart.Data.Children.Where(a => a.Tag.ToString() == type.ToString()).FirstOrDefault();
                if (res == null) continue;
                // If a type appears in two arrays, its series ends up on the axis added later.
                res.AxisY = a_sName;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            AddAxes();
        }

        private void CheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // The checkbox Name is the series type name, the same key SetChartSeriesParams uses.
            CheckBox chk = sender as CheckBox;
            (this.DataContext as TSChartVM).SetSeriesVis(chk.Name, chk.IsChecked.Value);
        }
    }
}
