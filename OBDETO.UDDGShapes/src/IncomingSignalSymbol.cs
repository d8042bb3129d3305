/*
 * Draws an incoming-signal symbol as a right-pointing arrow body. The body shows a signal name
 * and, when IsBoolean is set, one of two icons chosen by its value. The symbol also converts to
 * and from UDDGInSignal. The name uses one of four styles built by InitCaptionStyles, chosen by
 * whether the name is too wide for the regular font and whether errors are shown. Setting
 * SignalName measures the text to set IsNarrowNames, raises the minimum width and resizes.
 * CalculatePath then lays the caption out in the body bounds, and TransformDrawCache moves it by
 * the Matrix.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
using OBDETO.UDDGShapes.Properties;

namespace OBDETO.UDDGShapes
{
    public class IncomingSignalSymbol : RectElemBase
    {
        public const string SHAPE_NAME = "InSignal";

        private Caption fSignalNameCaption;
        /// <summary>
        /// Minimum width before any name change; the SignalName setter raises it to 338.
        /// </summary>
        private int fMinWidth = 315;
        public int SignalId { get; set; }
        protected override string ElementSymbol { get { return null; } }
        protected internal IncomingSignalSymbol(ShapeType shapeType, Template template)
            : base(shapeType, template)
        {
            SignalId = -1;
        }
        protected override void InitializeInputs() { }
        protected override int MinWidth { get { return fMinWidth; } }
        protected override int MinHeight { get { return 24; } }
        protected override bool DesignationOrientationLeft { get { return true; } }
        protected StyleInfo Style_SignalName { get; private set; }
        protected StyleInfo Style_SignalNameError { get; private set; }
        protected StyleInfo Style_SignalNameNarrow { get; private set; }
        protected StyleInfo Style_SignalNameNarrowError { get; private set; }
        private StyleInfo GetSignalNameStyle()
        {
            // Error styles are used only when errors are both present and shown.
            var errors = ShowErrors && HasErrors;
            if (IsNarrowNames)
            {
                if (!errors) return Style_SignalNameNarrow;
                return Style_SignalNameNarrowError;
            }
            if (!errors) return Style_SignalName;
            return Style_SignalNameError;
        }
        protected bool IsNarrowNames { get; private set; }
        public string SignalName
        {
            get { return fSignalNameCaption == null ? null : fSignalNameCaption.Text; }
            set
            {
                // An unchanged value returns here, so measurement, the minimum-width change and
                // CalcSize are all skipped.
                if (SignalName == value) return;
                if (fSignalNameCaption == null) fSignalNameCaption = new Caption(value);
                else fSignalNameCaption.Text = value;
                // An empty or null name keeps the caption object but hides it.
                fSignalNameCaption.IsVisible = !string.IsNullOrEmpty(value);
                // Measuring needs the regular style. Before InitCaptionStyles has run, this step
                // is skipped and IsNarrowNames keeps its previous value.
                if (Style_SignalName != null)
                {
                    // A 1 by 1 bitmap supplies a Graphics for measuring text without a visible
                    // surface.
                    using (Bitmap bitmap = new Bitmap(1, 1))
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        Font font = ToolCache.GetFont(Style_SignalName.Chars);
                        SizeF sizeString = graphics.MeasureString(value, font);
                        int iWidth = Convert.ToInt32(sizeString.Width);
                        // Any name wider than 315 pixels in the regular font switches to the
                        // narrow-font styles; a 340-pixel name, for example, is drawn in Arial
                        // Narrow.
                        IsNarrowNames = iWidth > 315;
                    }
                }
                // This runs for every changed name, so after the first change the minimum width is
                // 338 and CalcSize uses it.
                fMinWidth = 338;
                CalcSize();
            }
        }
        public bool? IsBoolean { get; set; }
        private void DrawSignalName(Graphics graphics)
        {
            if (fSignalNameCaption == null || !fSignalNameCaption.IsVisible) return;
            fSignalNameCaption.Draw(graphics, GetSignalNameStyle());
        }
        private void DrawSignalType(Graphics graphics)
        {
            Bitmap image;
            if (IsBoolean == null) return;
            image = IsBoolean.Value ? Resources.binary_signal_16 : Resources.sine_16;
            // Centres the icon in the 24-pixel strip at the right edge, with its bottom 5 pixels
            // above the centre. A 16-pixel icon lands at Center.X + Width/2 - 20, Center.Y - 21.
            // The position comes from Center and Width only, not from the Matrix.
            graphics.DrawImageUnscaled(image, Center.X + Width / 2 - 24 + (24 - image.Width) / 2,
                Center.Y - image.Height - 5);
        }

        protected override void TransformDrawCache(int deltaX, int deltaY, int deltaAngle, int rotationCenterX, int rotationCenterY)
        {
            base.TransformDrawCache(deltaX, deltaY, deltaAngle, rotationCenterX, rotationCenterY);
            // The caption path is moved only while the draw cache is still valid.
            if (!drawCacheIsInvalid && fSignalNameCaption != null) fSignalNameCaption.TransformPath(Matrix);
        }
        private void InitCaptionStyles(IStyleSet styleSet)
        {
            // All four styles share one paragraph layout: centred, no word wrap, and a path-style
            // ellipsis when the text is too long. They differ only in font (Tahoma or Arial
            // Narrow) and colour (Text or ErrorText).
            var signalName = new CharacterStyle("SignalName")
            {
                ColorStyle = styleSet.ColorStyles.Text,
                FontName = "Tahoma",
                Size = 12,
                Style = FontStyle.Regular
            };
            Style_SignalName = new StyleInfo(signalName,
                new ParagraphStyle("SignalName")
                {
                    Alignment = ContentAlignment.MiddleCenter,
                    Padding = new TextPadding(5, 3, 15, 3),
                    Trimming = StringTrimming.EllipsisPath,
                    WordWrap = false
                });

            var signalName_ = new CharacterStyle("SignalNameError")
            {
                ColorStyle = styleSet.ColorStyles.ErrorText,
                FontName = "Tahoma",
                Size = 12,
                Style = FontStyle.Regular
            };
            Style_SignalNameError = new StyleInfo(signalName_,
                new ParagraphStyle("SignalNameError")
                {
                    Alignment = ContentAlignment.MiddleCenter,
                    Padding = new TextPadding(5, 3, 15, 3),
                    Trimming = StringTrimming.EllipsisPath,
                    WordWrap = false
                });

            var signalNameNarrow = new CharacterStyle("SignalNameNarrow")
            {
                ColorStyle = styleSet.ColorStyles.Text,
                FontName = "Arial Narrow",
                Size = 12,
                Style = FontStyle.Regular
            };
            Style_SignalNameNarrow = new StyleInfo(signalNameNarrow,
                new ParagraphStyle("SignalNameNarrow")
                {
                    Alignment = ContentAlignment.MiddleCenter,
                    Padding = new TextPadding(5, 3, 15, 3),
                    Trimming = StringTrimming.EllipsisPath,
                    WordWrap = false
                });

            var signalNameNarrow_ = new CharacterStyle("SignalNameNarrow")
            {
                ColorStyle = styleSet.ColorStyles.ErrorText,
                FontName = "Arial Narrow",
                Size = 12,
                Style = FontStyle.Regular
            };
            Style_SignalNameNarrowError = new StyleInfo(signalNameNarrow_,
                new ParagraphStyle("SignalNameNarrow")
                {
                    Alignment = ContentAlignment.MiddleCenter,
                    Padding = new TextPadding(5, 3, 15, 3),
                    Trimming = StringTrimming.EllipsisPath,
                    WordWrap = false
                });
        }
        protected override void InitializeToDefault(IStyleSet styleSet)
        {
            base.InitializeToDefault(styleSet);
            // The name is set before InitCaptionStyles, so this first name is not measured and the
            // narrow styles stay off; fMinWidth still becomes 338.
            SignalName = "Ip";
            InitCaptionStyles(styleSet);
            CalcSize();
        }
        protected override void AddBodyBox(GraphicsPath path, Rectangle bounds)
        {
            path.StartFigure();
            // Pentagon pointing right: the tip sticks out 23 pixels past the straight part. It
            // sits MinHeight/2 = 12 below the top, which is the vertical middle only at the
            // 24-pixel minimum height.
            path.AddLines(new Point[]
            {
                new Point(bounds.Left, bounds.Top),
                new Point(bounds.Right - 23, bounds.Top),
                new Point(bounds.Right, bounds.Top + MinHeight / 2),
                new Point(bounds.Right - 23, bounds.Bottom),
                new Point(bounds.Left, bounds.Bottom)
            });
            path.CloseFigure();
        }
        protected override bool CalculatePath()
        {
            if (!base.CalculatePath()) return false;
            if (fSignalNameCaption != null)
            {
                Rectangle box = GetBodyBounds();
                // The caption is laid out with the same style Draw will use, so a narrow or error
                // style also affects the layout.
                CalcCaptionPath(fSignalNameCaption, box, GetSignalNameStyle());
            }
            return true;
        }
        public override void Draw(Graphics graphics)
        {
            base.Draw(graphics);
            DrawSignalName(graphics);
            DrawSignalType(graphics);
        }
        public override void CopyFrom(Shape source)
        {
            base.CopyFrom(source);
            // The source's style fields are cloned directly, so the source must already have had
            // its styles initialised.
            if (source is IncomingSignalSymbol)
            {
                var temp = (IncomingSignalSymbol)source;
                this.SignalId = temp.SignalId;
                this.Style_SignalName = temp.Style_SignalName.Clone();
                this.Style_SignalNameError = temp.Style_SignalNameError.Clone();
                this.Style_SignalNameNarrow = temp.Style_SignalNameNarrow.Clone();
                this.Style_SignalNameNarrowError = temp.Style_SignalNameNarrowError.Clone();
                // The name is set last so that its width is measured with the styles just copied.
                this.SignalName = temp.SignalName;
            }
        }
        public void AssignFrom(UDDGInSignal elem)
        {
            base.AssignFrom(elem);
            SignalId = (int)elem.SignalId;
        }
        public UDDGInSignal ToElement()
        {
            var uddgInSignal = new UDDGInSignal();
            // In an unchecked context, the default SignalId of -1 becomes 4294967295.
            uddgInSignal.SignalId = (uint)SignalId;
            base.ToElement(uddgInSignal);
            return uddgInSignal;
        }
        public override Shape Clone()
        {
            // A new symbol is created with the same type and template, then CopyFrom copies the
            // state, including cloned styles.
            var newShape = new IncomingSignalSymbol(this.Type, this.Template);
            newShape.CopyFrom(this);
            return newShape;
        }
    }
}
