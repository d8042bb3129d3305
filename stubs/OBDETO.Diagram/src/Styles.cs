// Stand-in for the diagramming library (OBDETO.Diagram): styles, the style set shapes are
// initialised from, and the GDI+ object cache. Written from the callers in 021/007.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OBDETO.Diagram
{
	public interface IStyle { string Name { get; } }

	public interface IColorStyle : IStyle { Color Color { get; } }

	public interface IFillStyle : IStyle { IColorStyle BaseColorStyle { get; } }

	public interface ILineStyle : IStyle { IColorStyle ColorStyle { get; } int LineWidth { get; } }

	public interface ICapStyle : IStyle { IColorStyle ColorStyle { get; } int CapSize { get; } }

	public interface ICharacterStyle : IStyle
	{
		IColorStyle ColorStyle { get; }
		string FontName { get; }
		int Size { get; }
		FontStyle Style { get; }
	}

	public interface IParagraphStyle : IStyle
	{
		ContentAlignment Alignment { get; }
		OBDETO.Diagram.Advanced.TextPadding Padding { get; }
		StringTrimming Trimming { get; }
		bool WordWrap { get; }
	}

	/// <summary>The styles a new shape takes its defaults from.</summary>
	public interface IStyleSet
	{
		OBDETO.Diagram.Advanced.ColorStyleCollection ColorStyles { get; }
		OBDETO.Diagram.Advanced.FillStyleCollection FillStyles { get; }
		OBDETO.Diagram.Advanced.LineStyleCollection LineStyles { get; }
	}
}

namespace OBDETO.Diagram.Advanced
{
	/// <summary>Space kept free inside a caption's box, in pixels.</summary>
	public struct TextPadding
	{
		public TextPadding(int all) : this(all, all, all, all) { }
		public TextPadding(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}

	public class ColorStyle : IColorStyle
	{
		public ColorStyle(string name, Color color) { Name = name; Color = color; }
		public string Name { get; }
		public Color Color { get; set; }
	}

	public class FillStyle : IFillStyle
	{
		public FillStyle(string name, IColorStyle baseColorStyle) { Name = name; BaseColorStyle = baseColorStyle; }
		public string Name { get; }
		public IColorStyle BaseColorStyle { get; set; }
	}

	public class LineStyle : ILineStyle
	{
		public LineStyle(string name, IColorStyle colorStyle, int lineWidth) { Name = name; ColorStyle = colorStyle; LineWidth = lineWidth; }
		public string Name { get; }
		public IColorStyle ColorStyle { get; set; }
		public int LineWidth { get; set; }
	}

	public class CharacterStyle : ICharacterStyle
	{
		public CharacterStyle(string name) { Name = name; FontName = "Tahoma"; Size = 10; }
		public string Name { get; }
		public IColorStyle ColorStyle { get; set; }
		public string FontName { get; set; }
		public int Size { get; set; }
		public FontStyle Style { get; set; }
		public CharacterStyle Clone() { return (CharacterStyle)MemberwiseClone(); }
	}

	public class ParagraphStyle : IParagraphStyle
	{
		public ParagraphStyle(string name) { Name = name; Alignment = ContentAlignment.MiddleCenter; }
		public string Name { get; }
		public ContentAlignment Alignment { get; set; }
		public TextPadding Padding { get; set; }
		public StringTrimming Trimming { get; set; }
		public bool WordWrap { get; set; }
		public ParagraphStyle Clone() { return (ParagraphStyle)MemberwiseClone(); }
	}

	public class ColorStyleCollection
	{
		public IColorStyle Text = new ColorStyle("Text", Color.Black);
		public IColorStyle ErrorText = new ColorStyle("ErrorText", Color.Red);
		public IColorStyle Gray = new ColorStyle("Gray", Color.Gray);
		public IColorStyle White = new ColorStyle("White", Color.White);
		public IColorStyle Yellow = new ColorStyle("Yellow", Color.LightYellow);
		public IColorStyle Error = new ColorStyle("Error", Color.MistyRose);
		public IColorStyle Line = new ColorStyle("Line", Color.Black);
		public IColorStyle Red = new ColorStyle("Red", Color.Red);
	}

	public class FillStyleCollection
	{
		internal FillStyleCollection(ColorStyleCollection c)
		{
			White = new FillStyle("White", c.White);
			Yellow = new FillStyle("Yellow", c.Yellow);
			Error = new FillStyle("Error", c.Error);
		}
		public IFillStyle White { get; }
		public IFillStyle Yellow { get; }
		public IFillStyle Error { get; }
	}

	public class LineStyleCollection
	{
		internal LineStyleCollection(ColorStyleCollection c)
		{
			Normal = new LineStyle("Normal", c.Line, 1);
			Red = new LineStyle("Red", c.Red, 2);
		}
		public ILineStyle Normal { get; }
		/// <summary>Drawn for lines with errors.</summary>
		public ILineStyle Red { get; }
	}

	public class StyleSet : IStyleSet
	{
		/// <summary>The one style set of the stand-in, shared by all projects.</summary>
		public static readonly StyleSet Default = new StyleSet();

		public StyleSet()
		{
			ColorStyles = new ColorStyleCollection();
			FillStyles = new FillStyleCollection(ColorStyles);
			LineStyles = new LineStyleCollection(ColorStyles);
		}
		public ColorStyleCollection ColorStyles { get; }
		public FillStyleCollection FillStyles { get; }
		public LineStyleCollection LineStyles { get; }
	}

	/// <summary>A character style and a paragraph style used together for one kind of caption.</summary>
	public class StyleInfo
	{
		public StyleInfo(ICharacterStyle chars, IParagraphStyle parag) { Chars = chars; Parag = parag; }
		public ICharacterStyle Chars { get; private set; }
		public IParagraphStyle Parag { get; private set; }

		/// <summary>Copies the styles too, so the copy can be changed on its own.</summary>
		public StyleInfo Clone()
		{
			var c = Chars as CharacterStyle;
			var p = Parag as ParagraphStyle;
			return new StyleInfo(c != null ? c.Clone() : Chars, p != null ? p.Clone() : Parag);
		}
	}

	/// <summary>Caches the GDI+ fonts, pens and brushes made from styles.</summary>
	public static class ToolCache
	{
		private static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
		private static readonly Dictionary<string, Pen> pens = new Dictionary<string, Pen>();
		private static readonly Dictionary<Color, Brush> brushes = new Dictionary<Color, Brush>();

		public static Font GetFont(ICharacterStyle style)
		{
			string key = style.FontName + "|" + style.Size + "|" + style.Style;
			lock (fonts)
			{
				Font f;
				if (!fonts.TryGetValue(key, out f))
				{
					// Size is in pixels, as the shapes lay out in pixels.
					f = new Font(style.FontName, style.Size, style.Style, GraphicsUnit.Pixel);
					fonts.Add(key, f);
				}
				return f;
			}
		}

		public static Pen GetPen(ILineStyle lineStyle, ICapStyle startCap, ICapStyle endCap)
		{
			Color color = lineStyle != null && lineStyle.ColorStyle != null ? lineStyle.ColorStyle.Color : Color.Black;
			int width = lineStyle != null ? Math.Max(1, lineStyle.LineWidth) : 1;
			string key = color.ToArgb() + "|" + width + "|" + (startCap != null) + "|" + (endCap != null);
			lock (pens)
			{
				Pen p;
				if (!pens.TryGetValue(key, out p))
				{
					p = new Pen(color, width);
					if (startCap != null) p.StartCap = LineCap.ArrowAnchor;
					if (endCap != null) p.EndCap = LineCap.ArrowAnchor;
					pens.Add(key, p);
				}
				return p;
			}
		}

		public static Brush GetBrush(IColorStyle colorStyle)
		{
			Color color = colorStyle != null ? colorStyle.Color : Color.Black;
			lock (brushes)
			{
				Brush b;
				if (!brushes.TryGetValue(color, out b))
				{
					b = new SolidBrush(color);
					brushes.Add(color, b);
				}
				return b;
			}
		}

		public static Brush GetBrush(IFillStyle fillStyle)
		{
			return GetBrush(fillStyle != null ? fillStyle.BaseColorStyle : null);
		}
	}
}
