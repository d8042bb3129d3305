using System.Globalization;
using System.Windows.Forms;
using CYDENOR.Common;

namespace Psi
{
    /// <summary>
    /// Read-only panel of the product's sensor coefficients from AISUiK (workplace 2 writes them to
    /// the recloser): current sensors Ia, Ib, Ic, In; voltage sensors Ua, Ub, Uc, Ur, Us, Ut; and
    /// the umbilical cable length.
    /// </summary>
    public class ctrlSensorCoeffs : UserControl
    {
        static readonly TDict HeaderName = new TDict("Sensor coefficients", "Коэффициенты датчиков");
        static readonly TDict CurrentName = new TDict("Current sensor {0} coefficient", "Коэффициент датчика тока {0}");
        static readonly TDict VoltageName = new TDict("Voltage sensor {0} coefficient", "Коэффициент датчика напряжения {0}");
        static readonly TDict UmbLName = new TDict("Umbilical cable length", "Длина кабеля управления");

        static readonly string[] Names = { "Ia", "Ib", "Ic", "In", "Ua", "Ub", "Uc", "Ur", "Us", "Ut", "UmbL" };

        readonly Label lHeader;
        readonly Label[] labels = new Label[Names.Length];
        readonly TextBox[] boxes = new TextBox[Names.Length];
        readonly double[] values = new double[Names.Length];

        public ctrlSensorCoeffs()
        {
            var table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            table.AutoScroll = true;

            lHeader = new Label { AutoSize = true, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) };
            table.Controls.Add(lHeader, 0, 0);
            table.SetColumnSpan(lHeader, 2);

            for (int i = 0; i < Names.Length; i++)
            {
                labels[i] = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Name = "l" + Names[i] };
                boxes[i] = new TextBox { ReadOnly = true, TabStop = false, Dock = DockStyle.Fill, Name = "te" + Names[i] };
                table.Controls.Add(labels[i], 0, i + 1);
                table.Controls.Add(boxes[i], 1, i + 1);
            }
            Controls.Add(table);
            LocalizeControls(eLangs.EN);
        }

        public double IX1 { get { return values[0]; } set { SetValue(0, value); } }
        public double IX2 { get { return values[1]; } set { SetValue(1, value); } }
        public double IX3 { get { return values[2]; } set { SetValue(2, value); } }
        public double IXn { get { return values[3]; } set { SetValue(3, value); } }
        public double UX1 { get { return values[4]; } set { SetValue(4, value); } }
        public double UX2 { get { return values[5]; } set { SetValue(5, value); } }
        public double UX3 { get { return values[6]; } set { SetValue(6, value); } }
        public double UX4 { get { return values[7]; } set { SetValue(7, value); } }
        public double UX5 { get { return values[8]; } set { SetValue(8, value); } }
        public double UX6 { get { return values[9]; } set { SetValue(9, value); } }
        public int UmbL { get { return (int)values[10]; } set { SetValue(10, value); } }

        void SetValue(int i, double value)
        {
            values[i] = value;
            boxes[i].Text = value.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Empties all fields (no product).
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < Names.Length; i++)
            {
                values[i] = 0;
                boxes[i].Text = null;
            }
        }

        public void LocalizeControls(eLangs lang)
        {
            lHeader.Text = HeaderName.Get(lang);
            for (int i = 0; i < 4; i++) labels[i].Text = CurrentName.Get(lang).Fill(Names[i]);
            for (int i = 4; i < 10; i++) labels[i].Text = VoltageName.Get(lang).Fill(Names[i]);
            labels[10].Text = UmbLName.Get(lang);
        }
    }
}
