using System;
using System.Drawing;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;

namespace OBDETO.UDDGShapes
{
	/// <summary>
	/// The circuit's output: one input and no outputs, showing its name (Name2) in the body. It
	/// converts to and from UDDGOutSignal.
	/// </summary>
	public class OutSymbol : RectElemBase
	{
		public const string SHAPE_NAME = "Out";

		private Caption fNameCaption;

		protected internal OutSymbol(ShapeType shapeType, Template template)
			: base(shapeType, template) { }

		protected override string ElementSymbol { get { return null; } }

		protected override int MinWidth { get { return 96; } }

		protected override int MinHeight { get { return 24; } }

		protected StyleInfo Style_Name { get; private set; }

		protected override void InitializeInputs()
		{
			if (Inputs == null)
			{
				Inputs = new UDDGInput[] { new UDDGInput(0, eContactTypes.Direct, eInputGroups.None) };
			}
		}

		/// <summary>The symbol has no outputs.</summary>
		protected override void InitializeOutputs() { }

		/// <summary>Name shown in the body (the localized name of the output).</summary>
		public string Name2
		{
			get { return fNameCaption == null ? null : fNameCaption.Text; }
			set
			{
				if (Name2 == value) return;
				if (fNameCaption == null) fNameCaption = new Caption(value);
				else fNameCaption.Text = value;
				InvalidateDrawCache();
				Invalidate();
			}
		}

		protected override void InitializeToDefault(IStyleSet styleSet)
		{
			base.InitializeToDefault(styleSet);
			Style_Name = new StyleInfo(
				new CharacterStyle("OutName")
				{
					ColorStyle = styleSet.ColorStyles.Text,
					FontName = "Tahoma",
					Size = 12,
					Style = FontStyle.Regular
				},
				new ParagraphStyle("OutName")
				{
					Alignment = ContentAlignment.MiddleCenter,
					Padding = new TextPadding(3),
					Trimming = StringTrimming.EllipsisCharacter,
					WordWrap = false
				});
			Name2 = SHAPE_NAME;
		}

		protected override bool CalculatePath()
		{
			if (!base.CalculatePath()) return false;
			if (fNameCaption != null)
				CalcCaptionPath(fNameCaption, GetBodyBounds(), Style_Name);
			return true;
		}

		protected override void TransformDrawCache(int deltaX, int deltaY, int deltaAngle, int rotationCenterX, int rotationCenterY)
		{
			base.TransformDrawCache(deltaX, deltaY, deltaAngle, rotationCenterX, rotationCenterY);
			if (!drawCacheIsInvalid && fNameCaption != null) fNameCaption.TransformPath(Matrix);
		}

		public override void Draw(Graphics graphics)
		{
			base.Draw(graphics);
			if (fNameCaption != null && fNameCaption.IsVisible)
				fNameCaption.Draw(graphics, Style_Name);
		}

		public override void CopyFrom(Shape source)
		{
			base.CopyFrom(source);
			var src = source as OutSymbol;
			if (src != null)
			{
				Style_Name = src.Style_Name.Clone();
				Name2 = src.Name2;
			}
		}

		public void AssignFrom(UDDGOutSignal elem)
		{
			base.AssignFrom(elem);
		}

		public UDDGOutSignal ToElement()
		{
			var e = new UDDGOutSignal();
			base.ToElement(e);
			return e;
		}

		public override Shape Clone()
		{
			var newShape = new OutSymbol(this.Type, this.Template);
			newShape.CopyFrom(this);
			return newShape;
		}
	}
}
