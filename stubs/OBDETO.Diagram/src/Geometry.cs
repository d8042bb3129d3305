// Stand-in for the diagramming library (OBDETO.Diagram.Advanced): the geometry and GDI+ helpers
// that 021 and 007 call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace OBDETO.Diagram.Advanced
{
	public static class Geometry
	{
		/// <summary>Shape angles are kept in tenths of a degree.</summary>
		public static float TenthsOfDegreeToDegrees(int angle)
		{
			return angle / 10f;
		}

		public static float DistancePointPoint(int x1, int y1, int x2, int y2)
		{
			double dx = x2 - x1, dy = y2 - y1;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>True when the edges form a real rectangle (left/top not beyond right/bottom).</summary>
		public static bool IsValid(int left, int top, int right, int bottom)
		{
			return left <= right && top <= bottom && left != int.MaxValue && top != int.MaxValue && right != int.MinValue && bottom != int.MinValue;
		}

		/// <summary>
		/// Points where the line (x1,y1)-(x2,y2) crosses the edges of the closed polygon. With
		/// isSegment the line ends at its two points, otherwise it runs on without end.
		/// </summary>
		public static Point[] IntersectPolygonLine(Point[] polygon, int x1, int y1, int x2, int y2, bool isSegment)
		{
			var result = new List<Point>();
			for (int i = 0; i < polygon.Length; i++)
			{
				Point a = polygon[i], b = polygon[(i + 1) % polygon.Length];
				double d = (double)(x2 - x1) * (b.Y - a.Y) - (double)(y2 - y1) * (b.X - a.X);
				if (d == 0) continue; // parallel
				double t = ((double)(a.X - x1) * (b.Y - a.Y) - (double)(a.Y - y1) * (b.X - a.X)) / d;
				double u = ((double)(a.X - x1) * (y2 - y1) - (double)(a.Y - y1) * (x2 - x1)) / d;
				if (u < 0 || u > 1) continue; // misses this edge
				if (isSegment && (t < 0 || t > 1)) continue;
				result.Add(new Point((int)Math.Round(x1 + t * (x2 - x1)), (int)Math.Round(y1 + t * (y2 - y1))));
			}
			return result.ToArray();
		}
	}

	public enum RenderingQuality
	{
		LowQuality,
		DefaultQuality,
		MediumPictureQuality,
		HighQuality,
	}

	public static class GdiHelpers
	{
		public static void ApplyGraphicsSettings(Graphics graphics, RenderingQuality quality)
		{
			bool smooth = quality >= RenderingQuality.MediumPictureQuality;
			graphics.SmoothingMode = smooth ? SmoothingMode.AntiAlias : SmoothingMode.HighSpeed;
			graphics.TextRenderingHint = smooth ? TextRenderingHint.AntiAliasGridFit : TextRenderingHint.SystemDefault;
			graphics.InterpolationMode = smooth ? InterpolationMode.HighQualityBicubic : InterpolationMode.Default;
		}

		public static void DisposeObject<T>(ref T obj) where T : class, IDisposable
		{
			if (obj != null)
			{
				obj.Dispose();
				obj = null;
			}
		}
	}

	public class NShapeUnsupportedValueException : NotSupportedException
	{
		public NShapeUnsupportedValueException(Type type, object value)
			: base(string.Format("Unsupported {0} value '{1}'.", type != null ? type.Name : "?", value)) { }
	}
}
