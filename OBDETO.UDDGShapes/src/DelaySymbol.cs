/*
 * Draws a delay-line block and converts it to and from a UDDGDelay data element. The block has one
 * direct input in the Active group. Its glyph is a small bar placed near the body's upper right
 * corner. Delay time and reset time are kept as property captions named Td and Tr, and both start
 * at 1.0. AssignFrom copies an element's contact types and times onto the shape, ToElement builds
 * a new element from them, and Clone makes a new instance with the same type and template, then
 * calls CopyFrom.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using OBDETO.Data.UDDG;
using OBDETO.Diagram.Advanced;
using OBDETO.Diagram;

namespace OBDETO.UDDGShapes
{
	public class DelaySymbol : RectElemBase
	{
		public const string SHAPE_NAME	= "DelayLine";

		private const string PROPName_DelayTime	= "Td";
		private const string PROPName_ResetTime	= "Tr";

		#region Cosnructor

		protected internal DelaySymbol(ShapeType shapeType, Template template)
			: base(shapeType, template) {}

		#endregion

		#region Abstract members

		protected override string ElementSymbol
		{
			get { return null; }
		}

		protected override GraphicsPath CreateGlyph()
		{
			GraphicsPath glyph = new GraphicsPath();
			
			glyph.StartFigure();
			// The twelve points trace one closed outline 22 wide and 7 tall: two posts 7 high at x
			// 0–1 and x 21–22, joined by a one-pixel bar between y=3 and y=4.
			glyph.AddLines(new Point[] 
			{ 
				new Point(0, 0),
				new Point(1, 0),
				new Point(1, 3),
				new Point(21, 3),
				new Point(21, 0),
				new Point(22, 0),
				new Point(22, 7),
				new Point(21, 7),
				new Point(21, 4),
				new Point(1, 4),
				new Point(1, 7),
				new Point(0, 7)
				});
			glyph.CloseFigure();

			using (Matrix m = new Matrix())
			{
				RectangleF glyphBounds = glyph.GetBounds();
				Rectangle bodyBounds = GetBodyBounds();

				// The glyph's left edge goes its own width plus 10 left of the body's right edge,
				// and 10 below the top; for a body whose right edge is 100, the 22-wide glyph
				// starts at x=68.
				m.Translate(bodyBounds.Right - (glyphBounds.Width + 10), bodyBounds.Top + 10);
				glyph.Transform(m);
			}

			return glyph;
		}

		protected override void InitializeInputs()
		{
			if (Inputs == null)
			{
				// The array is built only while Inputs is still null, so inputs assigned earlier
				// are kept.
				Inputs = new UDDGInput[] { new UDDGInput(0, eContactTypes.Direct, eInputGroups.Active) };
			}
		}

		protected override int MinHeight
		{
			get { return 72; }
		}

		protected override int MinWidth
		{
			get { return 70; }
		}

		protected override Dictionary<string, PropCaption> InitPropCaptions()
		{
			Dictionary<string, PropCaption> pcs = new Dictionary<string, PropCaption>();

			PropCaption pcDelayTime  = new PropCaption(PROPName_DelayTime, Style_PropName, Style_PropValue);
			pcs.Add(pcDelayTime.Name, pcDelayTime);
			pcDelayTime.Value = 1.0;

			PropCaption pcResetTime = new PropCaption(PROPName_ResetTime, Style_PropName, Style_PropValue);
			pcs.Add(pcResetTime.Name, pcResetTime);
			pcResetTime.Value = 1.0;

			return pcs;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Uses only the first input. When the value changes, the draw cache is cleared before
		/// Invalidate, so the next paint rebuilds it; setting an equal value does nothing.
		/// </summary>
		public eContactTypes InputType
		{
			get
			{
				return Inputs[0].Type;
			}
			set
			{
				if (Inputs[0].Type != value)
				{
					Inputs[0].Type = value;
					InvalidateDrawCache();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Same pattern for the first output; this class never creates Outputs, so Outputs[0] must
		/// exist before this property is used.
		/// </summary>
		public eContactTypes OutputType
		{
			get
			{
				return Outputs[0].Type;
			}
			set
			{
				if (Outputs[0].Type != value)
				{
					Outputs[0].Type = value;
					InvalidateDrawCache();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The value lives in the Td caption, so reading and writing go through the caption store
		/// rather than a field.
		/// </summary>
		public double DelayTime
		{
			get { return GetPropValDouble(PROPName_DelayTime); }
			set { SetPropVal(PROPName_DelayTime, value); }
		}

		public double ResetTime
		{
			get { return GetPropValDouble(PROPName_ResetTime); }
			set { SetPropVal(PROPName_ResetTime, value); }
		}

		#endregion

		#region Methods

		public void AssignFrom(UDDGDelay elem)
		{
			// Common shape data is applied first, and then each delay field goes through its
			// property setter, so changes to the contact type trigger a redraw.
			base.AssignFrom(elem);

			this.InputType	= elem.Input;
			this.OutputType	= elem.Output;
			this.DelayTime	= elem.DelayTime;
			this.ResetTime	= elem.ResetTime;
		}

		public UDDGDelay ToElement()
		{
			UDDGDelay e;

			e = new UDDGDelay()
			{
				Input		= this.InputType,
				Output		= this.OutputType,
				DelayTime	= this.DelayTime,
				ResetTime	= this.ResetTime,
			};

			// Calls the base overload that takes the element, which fills the shared fields after
			// the delay-specific ones have been set.
			ToElement(e);

			return e;
		}

		#endregion

		#region Cloning

		public override Shape Clone()
		{
			DelaySymbol ds = new DelaySymbol(this.Type, this.Template);
			ds.CopyFrom(this);

			return ds;
		}

		#endregion
	}
}
