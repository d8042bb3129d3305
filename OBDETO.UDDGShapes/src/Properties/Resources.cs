using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OBDETO.UDDGShapes.Properties
{
	/// <summary>
	/// Texts and images of the shapes. The part came without its resource file, so the property
	/// texts are written out here and the two 16x16 signal-type icons are drawn in code.
	/// </summary>
	internal static class Resources
	{
		internal static string PropName_Line_StartCapStyle { get { return "Start cap style"; } }
		internal static string PropDesc_Line_StartCapStyle { get { return "Cap at the start of the line."; } }
		internal static string PropName_Line_EndCapStyle { get { return "End cap style"; } }
		internal static string PropDesc_Line_EndCapStyle { get { return "Cap at the end of the line."; } }

		private static Bitmap binarySignal, sine;

		/// <summary>Icon of a binary (boolean) signal: a rectangular pulse.</summary>
		internal static Bitmap binary_signal_16
		{
			get
			{
				return binarySignal ?? (binarySignal = DrawIcon(new[] {
					new Point(1, 12), new Point(5, 12), new Point(5, 3), new Point(10, 3), new Point(10, 12), new Point(14, 12) }));
			}
		}

		/// <summary>Icon of an analogue (numerical) signal: one period of a sine.</summary>
		internal static Bitmap sine_16
		{
			get
			{
				if (sine == null)
				{
					var points = new Point[15];
					for (int x = 0; x < points.Length; x++)
						points[x] = new Point(x + 1, (int)Math.Round(8 - 5 * Math.Sin(x * 2 * Math.PI / 14)));
					sine = DrawIcon(points);
				}
				return sine;
			}
		}

		private static Bitmap DrawIcon(Point[] line)
		{
			var bmp = new Bitmap(16, 16);
			using (var g = Graphics.FromImage(bmp))
			using (var pen = new Pen(Color.DarkBlue, 1.5f))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.DrawLines(pen, line);
			}
			return bmp;
		}
	}
}
