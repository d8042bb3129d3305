/*
 * Pairs a name caption and a value caption, each with its own style. The two are laid out in the
 * same rectangle, transformed together, and each is drawn only when visible. The value keeps the
 * original object and displays its Convert.ToString text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;

namespace OBDETO.UDDGShapes
{
    public class PropCaption
    {
        private Caption NameCaption;
        private StyleInfo NameStyle;
        private Caption ValueCaption;
        private StyleInfo ValueStyle;
        private object fValue;

        public PropCaption(string name, StyleInfo nameStyle, StyleInfo valStyle)
        {
            NameCaption = new Caption(name);
            NameStyle = nameStyle;
            ValueCaption = new Caption();
            ValueStyle = valStyle;
        }
        public string Name { get { return NameCaption.Text; } set { NameCaption.Text = value; } }
        /// <summary>
        /// Convert.ToString turns a null value into an empty string.
        /// </summary>
        public object Value { get { return fValue; } set { fValue = value; ValueCaption.Text = Convert.ToString(value); } }
        public bool ValueVisible { get { return ValueCaption.IsVisible; } set { ValueCaption.IsVisible = value; } }
        public bool NameVisible { get { return NameCaption.IsVisible; } set { NameCaption.IsVisible = value; } }

        public void Draw(Graphics graphics)
        {
            if (NameVisible) NameCaption.Draw(graphics, NameStyle.Chars, NameStyle.Parag);
            if (ValueVisible) ValueCaption.Draw(graphics, ValueStyle.Chars, ValueStyle.Parag);
        }

        public void TransformPath(Matrix matrix)
        {
            NameCaption.TransformPath(matrix);
            ValueCaption.TransformPath(matrix);
        }

        /// <summary>
        /// Both captions get the same box, so their placement within it comes from their paragraph
        /// styles.
        /// </summary>
        public void CalcPath(int x, int y, int w, int h)
        {
            NameCaption.CalculatePath(x, y, w, h, NameStyle.Chars, NameStyle.Parag);
            ValueCaption.CalculatePath(x, y, w, h, ValueStyle.Chars, ValueStyle.Parag);
        }

        public PropCaption Clone()
        {
            // The copy shares the styles and the value object but gets its own captions, so moving
            // one copy or editing its text leaves the other unchanged.
            PropCaption result = (PropCaption)this.MemberwiseClone();
            result.NameCaption = NameCaption.Clone();
            result.ValueCaption = ValueCaption.Clone();
            return result;
        }
    }
}
