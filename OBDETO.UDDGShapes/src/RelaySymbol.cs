/*
 * Draws a relay block and converts it to and from a UDDGRelay element. Pickup level, dropout
 * level, recognition time and reset time are stored as property captions named L1, L0, Trec and
 * Tres. Inversion is not stored as its own value: it is read from and written to the type of the
 * single output, and the glyph is mirrored when that output is inverse. SetSignalAssoc checks both
 * levels against an associated signal range and sets HasErrors. AssignFrom and ToElement map the
 * captions and the inversion flag to and from the element fields.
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
	public class RelaySymbol : RectElemBase
	{
		public const string SHAPE_NAME	= "Relay";

		private const string PROPName_PickupLevel		= "L1";
		private const string PROPName_DropoutLevel		= "L0";
		private const string PROPName_RecognitionTime	= "Trec";
		private const string PROPName_ResetTime			= "Tres";

		#region Cosnructor

		protected internal RelaySymbol(ShapeType shapeType, Template template)
			: base(shapeType, template) {}

		#endregion

		#region Abstract members

		protected override string ElementSymbol
		{
			get { return null; }
		}

		protected override int MinHeight
		{
			get { return 72; }
		}

		protected override int MinWidth
		{
			get { return 96; }
		}

		protected override int PropsMarginTop
		{
			get { return 5; }
		}

		protected override int PropsMarginRight
		{
			get { return 20; }
		}

		#endregion

		#region Overrided members

		protected override GraphicsPath CreateGlyph()
		{
			GraphicsPath glyph = new GraphicsPath();

			glyph.StartFigure();
			// Outline of the glyph; together with the rectangle below, the bounds span x 0–14 and
			// y 2–13, so the width is 14.
			glyph.AddLines(new Point[] 
			{ 
				new Point(0, 13),
				new Point(1, 12),
				new Point(3, 12),

				new Point(4, 11),
				new Point(4, 4),
				new Point(6, 2),
				new Point(14, 2),
				new Point(13, 3),
				new Point(11, 3),
				new Point(10, 4),
				new Point(10, 11),
				new Point(8, 13)
				});
			glyph.CloseFigure();

			glyph.AddRectangle(new Rectangle(5, 3, 4, 9));

			using (Matrix m = new Matrix())
			{
				RectangleF glyphBounds = glyph.GetBounds();
				Rectangle bodyBounds = GetBodyBounds();

				// The bounds are measured before mirroring. The matrix maps x to width − x, so the
				// mirrored glyph keeps the same 0–14 range: (0,13) becomes (14,13), and the
				// rectangle at x 5–9 stays at 5–9.
				if (Inverse)
				{
					using (Matrix mInverse = new Matrix(-1, 0, 0, 1, glyphBounds.Width, 0))
					{
						glyph.Transform(mInverse);
					}
				}

				// Placed 5 pixels in from the body's right edge and 5 below its top, after any
				// mirroring.
				m.Translate(bodyBounds.Right - (glyphBounds.Width + 5), bodyBounds.Top + 5);
				glyph.Transform(m);
			}

			return glyph;
		}

		protected override void InitializeInputs()
		{
			if (Inputs == null)
			{
				Inputs = new UDDGInput[] { new UDDGInput(0, eContactTypes.Direct, eInputGroups.Active) };
			}
		}

		protected override Dictionary<string, PropCaption> InitPropCaptions()
		{
			Dictionary<string, PropCaption> pcs = new Dictionary<string, PropCaption>();

			PropCaption pcPickupLevel  = new PropCaption(PROPName_PickupLevel, Style_PropName, Style_PropValue);
			pcs.Add(pcPickupLevel.Name, pcPickupLevel);
			// Defaults are L1 = 1.0, L0 = 0.0, and both times 0.0, so a new non-inverse relay
			// already has pickup ≥ dropout.
			pcPickupLevel.Value = 1.0;

			PropCaption pcDropoutLevel = new PropCaption(PROPName_DropoutLevel, Style_PropName, Style_PropValue);
			pcs.Add(pcDropoutLevel.Name, pcDropoutLevel);
			pcDropoutLevel.Value = 0.0;

			PropCaption pcRecognitionTime = new PropCaption(PROPName_RecognitionTime, Style_PropName, Style_PropValue);
			pcs.Add(pcRecognitionTime.Name, pcRecognitionTime);
			pcRecognitionTime.Value = 0.0;

			PropCaption pcResetTime = new PropCaption(PROPName_ResetTime, Style_PropName, Style_PropValue);
			pcs.Add(pcResetTime.Name, pcResetTime);
			pcResetTime.Value = 0.0;

			return pcs;
		}

		#endregion

		#region Properties

		public double PickupLevel
		{
			get { return GetPropValDouble(PROPName_PickupLevel); }
			set { SetPropVal(PROPName_PickupLevel, value); }
		}

		public double DropoutLevel
		{
			get { return GetPropValDouble(PROPName_DropoutLevel); }
			set { SetPropVal(PROPName_DropoutLevel, value); }
		}

		public double RecognitionTime
		{
			get { return GetPropValDouble(PROPName_RecognitionTime); }
			set { SetPropVal(PROPName_RecognitionTime, value); }
		}

		public double ResetTime
		{
			get { return GetPropValDouble(PROPName_ResetTime); }
			set { SetPropVal(PROPName_ResetTime, value); }
		}

		/// <summary>
		/// True only when there is exactly one output and it is inverse; null outputs or more than
		/// one output give false. The setter, however, writes Outputs[0] directly, so that element
		/// must exist.
		/// </summary>
		public bool Inverse
		{
			get 
			{ 
				UDDGOutput[] outputs = this.Outputs;

				return (outputs != null	&& outputs.Length == 1 && outputs[0].Type == eContactTypes.Inverse);
			}
			set
			{
				eContactTypes newVal = (value) ? eContactTypes.Inverse : eContactTypes.Direct;

				if (Outputs[0].Type != newVal)
				{
					Outputs[0].Type = newVal;
					InvalidateDrawCache();
					Invalidate();
				}
			}
		}

		public double? SignalMinVal { get; private set; }

		public double? SignalMaxVal { get; private set; }

		/// <summary>
		/// Stores the range, then checks it only when both bounds are set; if either is null,
		/// HasErrors becomes false. Each level must lie within [min, max], including the bounds
		/// themselves. A non-inverse relay needs pickup ≥ dropout, and an inverse one needs dropout
		/// ≥ pickup. Example: with range 0–10, L1 = 1 and L0 = 0, there is no error when
		/// non-inverse, but an error when inverse, because 0 &lt; 1.
		/// </summary>
		public void SetSignalAssoc(double? minVal, double? maxVal)
		{
			bool hasErrors = false;

			SignalMinVal = minVal;
			SignalMaxVal = maxVal;

			if (SignalMinVal != null && SignalMaxVal != null)
			{
				if (PickupLevel < SignalMinVal.Value)
				{
					hasErrors = true;
				}
				else if (PickupLevel > SignalMaxVal.Value)
				{
					hasErrors = true;
				}

				if (DropoutLevel < SignalMinVal.Value)
				{
					hasErrors = true;
				}
				else if (DropoutLevel > SignalMaxVal.Value)
				{
					hasErrors = true;
				}

				if (!Inverse && PickupLevel < DropoutLevel)
				{
					hasErrors = true;
				}
				else if (Inverse && DropoutLevel < PickupLevel)
				{
					hasErrors = true;
				}
			}

			HasErrors = hasErrors;

			// The level values are shown only when a minimum is known; the maximum is not
			// consulted here.
			PropCaptions[PROPName_PickupLevel].ValueVisible = SignalMinVal != null;
			PropCaptions[PROPName_DropoutLevel].ValueVisible = SignalMinVal != null;
		}

		#endregion

		#region Methods

		public void AssignFrom(UDDGRelay elem)
		{
			base.AssignFrom(elem);

			this.PickupLevel	= elem.L1;
			this.DropoutLevel	= elem.L0;
			this.RecognitionTime= elem.Trec;
			this.ResetTime		= elem.Tres;
			// Inversion is applied through the Inverse setter, which rewrites the output type and
			// redraws.
			this.Inverse		= (elem.Type == eUDDGRelays.Inverse);
		}

		public UDDGRelay ToElement()
		{
			UDDGRelay e;
			
			e = new UDDGRelay()
			{		
				L1	= this.PickupLevel,
				L0	= this.DropoutLevel, 
				Trec= this.RecognitionTime,
				Tres= this.ResetTime,
				Type= (this.Inverse) ? eUDDGRelays.Inverse : eUDDGRelays.NoInverse,
			};

			// The base overload fills the common element fields after the relay-specific ones have
			// been set.
			ToElement(e);

			return e;
		}

		#endregion

		#region Cloning

		public override Shape Clone()
		{
			RelaySymbol rs = new RelaySymbol(this.Type, this.Template);
			rs.CopyFrom(this);

			return rs;
		}

		#endregion
	}
}
