using System.Drawing;
using OBDETO.AllDevices.Base;

namespace OBDETO.UI.Base
{
    /// <summary>
    /// Colours and font style of a settings cell, worked out from its state: an invalid value is red
    /// on pink, an unsaved change is on yellow, a value differing from the device's is on green, a
    /// non-editable cell is greyed, a value other than the default is bold. The same style serves the
    /// grid, the in-place editors and the Excel export.
    /// </summary>
    internal class vEditCellStyle
    {
        /// <summary>Marks an unsaved value in tooltips.</summary>
        public static readonly Image Image_IsChanged = MakeMark(MyColors.BackColor_Changed);

        /// <summary>Marks a value that differs from the device's in tooltips.</summary>
        public static readonly Image Image_DifferThanCM = MakeMark(MyColors.BackColor_IsNotAsCM);

        /// <summary>Plain black on white.</summary>
        public vEditCellStyle()
        {
            ForeColor = MyColors.ForeColor_Normal;
            BackColor = MyColors.BackColor_Normal;
            FontStyle = FontStyle.Regular;
        }

        /// <param name="useChangeColors">False leaves out the changed / differs-from-device colours (system state).</param>
        public vEditCellStyle(vEditCell cell, bool useChangeColors)
            : this(cell, cell.IsValid, cell.IsChanged, cell.IsDifferFromCM, cell.IsDefault, useChangeColors)
        {
        }

        /// <summary>Style the cell would have with another (parsed) value, e.g. one being typed in.</summary>
        public vEditCellStyle(vEditCell cell, object curVal, bool useChangeColors)
            : this(cell, cell.IsValid, cell.IsValueChanged(curVal), cell.IsValueNotAsCM(curVal),
                   Equals(curVal, cell.DefaultValue), useChangeColors)
        {
        }

        private vEditCellStyle(vEditCell cell, bool isValid, bool isChanged, bool isDifferFromCM, bool isDefault, bool useChangeColors)
            : this()
        {
            if (cell.NotEditable)
            {
                ForeColor = MyColors.ForeColor_Inactive;
                BackColor = MyColors.BackColor_Inactive;
            }

            if (useChangeColors)
            {
                if (isChanged)
                    BackColor = MyColors.BackColor_Changed;
                else if (isDifferFromCM)
                    BackColor = MyColors.BackColor_IsNotAsCM;
            }

            if (!isValid)
            {
                ForeColor = MyColors.ForeColor_Error;
                BackColor = MyColors.BackColor_Error;
            }

            if (!isDefault)
                FontStyle = FontStyle.Bold;
        }

        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public FontStyle FontStyle { get; set; }

        static Image MakeMark(Color color)
        {
            var bmp = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bmp))
            using (var b = new SolidBrush(color))
            {
                g.FillRectangle(b, 2, 2, 11, 11);
                g.DrawRectangle(Pens.Gray, 2, 2, 11, 11);
            }
            return bmp;
        }
    }
}
