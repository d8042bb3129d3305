using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace OBDETO.UI
{
    /// <summary>
    /// Числовое поле с обозначением слева и единицами измерения справа
    /// ("Ip [ 100 ] A"). UiHelper.LocalizeLayoutControls заполняет обозначение, единицы и диапазон
    /// из описания члена структуры; панели уставок TCC читают и пишут Value.
    /// </summary>
    public class MySpinEdit : XtraUserControl
    {
        private readonly LabelControl lblDesignation;
        private readonly SpinEdit seValue;
        private readonly LabelControl lblUnits;
        private bool fLogarithmic;
        private int? fScale;

        public MySpinEdit()
        {
            lblDesignation = new LabelControl { Dock = DockStyle.Left, Width = 35, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
            seValue = new SpinEdit { Dock = DockStyle.Left, Width = 80 };
            lblUnits = new LabelControl { Dock = DockStyle.Left, Width = 30, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(3, 0, 0, 0) };
            seValue.Properties.MaxValue = 100;
            seValue.EditValueChanged += seValue_EditValueChanged;
            // Dock order: the last added control is docked first, so the label stands leftmost.
            Controls.Add(lblUnits);
            Controls.Add(seValue);
            Controls.Add(lblDesignation);
            Size = new Size(180, 26);
        }

        /// <summary>Значение изменено (пользователем или кодом)</summary>
        public event EventHandler EditValueChanged;

        private void seValue_EditValueChanged(object sender, EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

        [DefaultValue("")]
        public string Designation
        {
            get { return lblDesignation.Text; }
            set { lblDesignation.Text = value; }
        }

        [DefaultValue(true)]
        public bool DesignationVisible
        {
            get { return lblDesignation.Visible; }
            set { lblDesignation.Visible = value; }
        }

        public int DesignationWidth
        {
            get { return lblDesignation.Width; }
            set { lblDesignation.Width = value; }
        }

        public int EditBoxWidth
        {
            get { return seValue.Width; }
            set { seValue.Width = value; }
        }

        public string Units
        {
            get { return lblUnits.Text; }
            set { lblUnits.Text = value; }
        }

        [DefaultValue(true)]
        public bool UnitsVisible
        {
            get { return lblUnits.Visible; }
            set { lblUnits.Visible = value; }
        }

        public int UnitsWidth
        {
            get { return lblUnits.Width; }
            set { lblUnits.Width = value; }
        }

        public decimal MinValue
        {
            get { return seValue.Properties.MinValue; }
            set { seValue.Properties.MinValue = value; }
        }

        public decimal MaxValue
        {
            get { return seValue.Properties.MaxValue; }
            set { seValue.Properties.MaxValue = value; }
        }

        /// <summary>Шаг (для логарифмического поля - наименьший шаг)</summary>
        public decimal Increment
        {
            get { return seValue.Properties.Increment; }
            set { seValue.Properties.Increment = value; }
        }

        /// <summary>Число знаков после запятой; null - по шагу</summary>
        [DefaultValue(null)]
        public int? Scale
        {
            get { return fScale; }
            set
            {
                fScale = value;
                seValue.Properties.IsFloatValue = value != 0;
                seValue.Properties.Mask.EditMask = value == null ? null : "n" + value;
            }
        }

        /// <summary>Число знаков после запятой: заданное или по шагу (шаг 0,01 - 2 знака)</summary>
        public int GetScale()
        {
            if (fScale.HasValue)
                return fScale.Value;
            int digits = 0;
            decimal step = Increment;
            while (step != decimal.Truncate(step) && digits < 10)
            {
                step *= 10;
                digits++;
            }
            return digits;
        }

        /// <summary>Поле ввода (для подсказок об ошибках)</summary>
        [Browsable(false)]
        public SpinEdit EditControl
        {
            get { return seValue; }
        }

        /// <summary>
        /// Шаг растет с порядком значения: от 10 до 100 шагает по 1, от 100 до 1000 по 10
        /// (но не меньше Increment).
        /// </summary>
        [DefaultValue(false)]
        public bool Logarithmic
        {
            get { return fLogarithmic; }
            set
            {
                fLogarithmic = value;
                if (value)
                    seValue.Spin += seValue_Spin;
                else
                    seValue.Spin -= seValue_Spin;
            }
        }

        private void seValue_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            decimal v = Value;
            decimal step = Increment;
            if (v > 0)
            {
                decimal order = (decimal)Math.Pow(10, Math.Floor(Math.Log10((double)v)) - 1);
                if (order > step)
                    step = order;
            }
            decimal newVal = e.IsSpinUp ? v + step : v - step;
            if (newVal > MaxValue) newVal = MaxValue;
            if (newVal < MinValue) newVal = MinValue;
            Value = newVal;
            e.Handled = true;
        }

        public decimal Value
        {
            get { return seValue.Value; }
            set { seValue.Value = value; }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return seValue.Properties.ReadOnly; }
            set { seValue.Properties.ReadOnly = value; }
        }
    }
}
