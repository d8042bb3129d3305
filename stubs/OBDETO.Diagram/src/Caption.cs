// Stand-in for the diagramming library (OBDETO.Diagram.Advanced): a text caption laid out in a box
// of its shape, moved with the shape's draw cache and drawn with GDI+. Written from the callers in 021.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OBDETO.Diagram.Advanced
{
	public class Caption
	{
		/// <summary>Corners of the layout box (top-left, top-right, bottom-right, bottom-left); null until laid out.</summary>
		private PointF[] box;

		public Caption() : this(string.Empty) { }

		public Caption(string text)
		{
			Text = text;
			IsVisible = true;
		}

		public string Text { get; set; }

		public bool IsVisible { get; set; }

		/// <summary>
		/// Lays the caption out in the given box (shape-local coordinates) less the paragraph padding.
		/// Returns false when there is nothing to lay out: no text or no room.
		/// </summary>
		public bool CalculatePath(int x, int y, int width, int height, ICharacterStyle charStyle, IParagraphStyle paragraphStyle)
		{
			box = null;
			if (string.IsNullOrEmpty(Text) || width <= 0 || height <= 0)
				return false;

			TextPadding pad = paragraphStyle != null ? paragraphStyle.Padding : new TextPadding(0);
			float l = x + pad.Left, t = y + pad.Top, r = x + width - pad.Right, b = y + height - pad.Bottom;
			if (r <= l || b <= t)
				return false;

			box = new PointF[] { new PointF(l, t), new PointF(r, t), new PointF(r, b), new PointF(l, b) };
			return true;
		}

		public void TransformPath(Matrix matrix)
		{
			if (box != null && matrix != null)
				matrix.TransformPoints(box);
		}

		public void Draw(Graphics graphics, StyleInfo style)
		{
			Draw(graphics, style.Chars, style.Parag);
		}

		public void Draw(Graphics graphics, ICharacterStyle charStyle, IParagraphStyle paragraphStyle)
		{
			if (graphics == null) throw new ArgumentNullException("graphics");
			if (box == null || string.IsNullOrEmpty(Text) || charStyle == null)
				return;

			float left = Math.Min(box[0].X, box[2].X), top = Math.Min(box[0].Y, box[2].Y);
			var rect = new RectangleF(left, top, Math.Abs(box[2].X - box[0].X), Math.Abs(box[2].Y - box[0].Y));
			using (var format = CreateFormat(paragraphStyle))
				graphics.DrawString(Text, ToolCache.GetFont(charStyle), ToolCache.GetBrush(charStyle.ColorStyle), rect, format);
		}

		public Caption Clone()
		{
			var c = (Caption)MemberwiseClone();
			if (box != null) c.box = (PointF[])box.Clone();
			return c;
		}

		private static StringFormat CreateFormat(IParagraphStyle style)
		{
			var f = new StringFormat();
			ContentAlignment a = style != null ? style.Alignment : ContentAlignment.MiddleCenter;
			switch (a)
			{
				case ContentAlignment.TopLeft: case ContentAlignment.MiddleLeft: case ContentAlignment.BottomLeft:
					f.Alignment = StringAlignment.Near; break;
				case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
					f.Alignment = StringAlignment.Far; break;
				default:
					f.Alignment = StringAlignment.Center; break;
			}
			switch (a)
			{
				case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight:
					f.LineAlignment = StringAlignment.Near; break;
				case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
					f.LineAlignment = StringAlignment.Far; break;
				default:
					f.LineAlignment = StringAlignment.Center; break;
			}
			if (style != null)
			{
				f.Trimming = style.Trimming;
				if (!style.WordWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
			}
			return f;
		}
	}
}
