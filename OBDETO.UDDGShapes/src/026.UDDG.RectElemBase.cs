/*
 * Renders a rectangular block with input contacts on the left, output contacts on the right, a
 * type-symbol strip at the top of the body, a designation label above or to the left of it,
 * optional input-group labels, property rows and a glyph. Assigning Inputs or Outputs calls
 * CalcSize, which resizes the shape, repositions the control points and invalidates the draw
 * cache. CalculatePath then rebuilds the outline and lays out every caption, and Draw paints them
 * in a fixed order. Control points after the base-class points are the ports: inputs first, then
 * outputs, and port number equals control-point index minus the base count. The connection helpers
 * at the end work in terms of these port numbers.
 */
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace OBDETO.UDDGShapes
{
	using Caption = OBDETO.Diagram.Advanced.Caption;

	/// <summary>
	/// Базовый класс для типов фигур, которые будут использоваться для отображения 
    /// блоков данных класса <see cref="UDDGElement"/>.
	/// </summary>
	public class RectElemBase : RectangleBase
	{
		/// <summary>
		/// Длина контакта.
		/// </summary>
		public const int CONT_LEN = 24;

		/// <summary>
		/// Полушаг между контактами.
		/// </summary>
		public const int CONT_STEP = CONT_LEN;

		/// <summary>
		/// Радиус условного инверсного контакта.
		/// </summary>
		private const int CONT_INV_R = 3;

        /// <summary>
        /// Высота строки обозначения
        /// </summary>
        public const int ELEMENT_SYMBOL_Height = 20;

        /// <summary>
        /// Высота строки обозначения
        /// </summary>
        private const int DESIGNATION_HEIGHT = 25;

        /// <summary>Толщина строки обозначения</summary>
        private const int DESIGNATION_WIDTH = 30;

        /// <summary>Кисть для заливки заголовка компоновочной схемы имеющих ошибку</summary>
        private IFillStyle fFillStyle_Error;

        /// <summary>
        /// Информация о контактах
        /// </summary>
        private UDDGInput[] fInputs;

        /// <summary>
        /// Стиль подписи группы
        /// </summary>
        private StyleInfo fStyle_InputGroup;

        /// <summary>
        /// Контакты выходов
        /// </summary>
        private UDDGOutput[] fOutputs;

        /// <summary>
        /// Стиль отображения обозначения типа элемента
        /// </summary>
        private StyleInfo fStyle_ElementSymbol;

        /// <summary>
        /// Подпись обозначения типа элемента
        /// </summary>
        private Caption fSymbolCaption;

        /// <summary>
        /// Подпись децимального номера
        /// </summary>
        private Caption fDesignationCaption;

        /// <summary>
        /// Стиль отображения децимального номера
        /// </summary>
        private StyleInfo fStyle_Designation;

        /// <summary>
        /// Перо для отметки ошибок контактов
        /// </summary>
        private static Pen ERR_PEN1 = new Pen(Color.Red, 2f);

        /// <summary>
		/// Создает новый экземпляр фигуры типа <see cref="RectElemBase"/>.
		/// </summary>
		/// <param name="shapeType">Тип создаваемой фигуры.</param>
		/// <param name="template">Шаблон фигуры.</param>
		protected internal RectElemBase(ShapeType shapeType, Template template)
			: base(shapeType, template)

		{ }

        /// <summary>
        /// Идентификатор типа элемента
        /// </summary>
        public Int32 ID { get; set; }

        /// <summary>
        /// Creates two direct, ungrouped inputs only when none are set yet, so inputs a subclass or
        /// loader assigned earlier are kept. The assignment goes through the Inputs setter, so
        /// sorting, group captions and CalcSize run as part of it.
        /// </summary>
        protected virtual void InitializeInputs()
		{
			if (Inputs == null)
			{
				Inputs = new UDDGInput[]{ 
					new UDDGInput(0, eContactTypes.Direct, eInputGroups.NONE_GROUP), 
					new UDDGInput(1, eContactTypes.Direct, eInputGroups.NONE_GROUP) };
			}
		}

		/// <summary>
		/// Инициализирует информацию об исходящих контактах
		/// </summary>
		protected virtual void InitializeOutputs()
		{
			if (Outputs == null)
			{
				// A single direct output is the default; like inputs, it is created only when
				// Outputs is still null.
				Outputs = new UDDGOutput[] { 
					new UDDGOutput(0, eContactTypes.Direct) };
			}
		}

        /// <summary>
        /// Устанавливает свойства по умолчанию.
        /// </summary>
        /// <param name="styleSet">Набор стилей для фигуры.</param>
        protected override void InitializeToDefault(IStyleSet styleSet)
        {
            base.InitializeToDefault(styleSet);

            // Contacts must exist before CalcSize further down, because height and width are
            // derived from their counts.
            InitializeInputs();
            InitializeOutputs();
            // Reads the virtual ElementSymbol, so a subclass override already applies here.
            InitElementSymbol();

            // This is the normal fill; Draw swaps in the error fill only while ShowErrors and
            // HasErrors are both true.
            FillStyle = styleSet.FillStyles.White;

            // The styles have to be created before CalculatePath runs, because it uses them to fit
            // the symbol, designation and group captions.
            InitCaptionStyles(styleSet);
            CalcSize();
            // Property captions are created last; their positions are not set here but in
            // CalculatePath, which stacks them inside the body.
            PropCaptions = InitPropCaptions();
        }

        /// <summary>
        /// Инициализация стилей подписей объекта
        /// </summary>
        /// <param name="styleSet">Набор стилей для фигуры.</param>
        private void InitCaptionStyles(IStyleSet styleSet)
        {
            // The error fill is kept by reference from the style set and is used only by Draw.
            fFillStyle_Error = styleSet.FillStyles.Error;
            fStyle_InputGroup = CreateInputGroupStyle(styleSet);
            fStyle_ElementSymbol = CreateElementSymbolStyle(styleSet);
            fStyle_Designation = CreateDesignationStyle(styleSet);
            Style_PropName = CreatePropNameStyle(styleSet);
            Style_PropValue = CreatePropValueStyle(styleSet);
        }

        #region Контакты входов 

        /// <summary>Контакты входов блока данных</summary>
        [CategoryLayout]
		[RequiredPermission(Permission.Manage)]
		public UDDGInput[] Inputs
		{
			get
            {
                return fInputs;
            }

            set
			{
                // The comparison is by reference. Changing elements inside the current array and
                // assigning the same instance again does not re-sort, rebuild captions or resize.
                if(fInputs != value)
                {
                    // Group captions are rebuilt from scratch for every new array, so groups that
                    // are no longer used disappear.
                    InputGroupCaptions = null;
                    if (value != null)
                    {
                        // Stores a sorted copy, not the caller's array. OrderBy is stable, so
                        // inputs in the same group keep their relative order and become
                        // contiguous. CalculatePath relies on that when it stacks the group label
                        // strips one after another.
                        fInputs = value.OrderBy(o => (int)o.Group).ToArray();
                        foreach (UDDGInput inp in fInputs)
                        {
                            // Ungrouped inputs get no caption. The dictionary is created lazily,
                            // so it stays null when no input is grouped and HasInputGroups is then
                            // false.
                            if (inp.Group != eInputGroups.NONE_GROUP)
                            {
                                if (InputGroupCaptions == null)
                                    InputGroupCaptions = new Dictionary<eInputGroups, Caption>();

                                // One caption per distinct group, whose text is the enum member
                                // name; later inputs of the same group reuse it.
                                if (!InputGroupCaptions.ContainsKey(inp.Group))
                                    InputGroupCaptions.Add(inp.Group, new Caption(inp.Group.ToString()));
                            }
                        }
                    }
                    else
                        fInputs = null;

                    // Runs for both null and non-null values, so clearing the inputs also shrinks
                    // the shape.
                    CalcSize();
                }
			}
		}

        /// <summary>
        /// Словарь подписей групп входов
        /// </summary>
        protected Dictionary<eInputGroups, Caption> InputGroupCaptions
        {
            get;
            private set;
        }

        /// <summary>
        /// Возвращает 'true', если имеются входы принадлежащие группам
        /// </summary>
        protected bool HasInputGroups
        {
            get
            {
                // True only when at least one input belongs to a group other than NONE_GROUP,
                // because only those groups are added to the dictionary.
                return InputGroupCaptions != null && InputGroupCaptions.Keys.Count > 0;
            }
        }

        /// <summary>
        /// Создать стиль для отображения подпись группы блока
        /// </summary>
        private StyleInfo CreateInputGroupStyle(IStyleSet styleSet)
        {
            // Group labels are drawn into a strip only CONT_LEN wide, so wrapping is off and long
            // names are cut with an ellipsis.
            var charStyle = new CharacterStyle("InputGroup")
            {
                ColorStyle = styleSet.ColorStyles.Text,
                FontName = "Tahoma",
                Size = 13,
                Style = FontStyle.Regular
            };

            var paraStyle = new ParagraphStyle("InputGroup")
            {
                Alignment = ContentAlignment.MiddleLeft,
                Padding = new TextPadding(3),
                Trimming = StringTrimming.EllipsisCharacter,
                WordWrap = false
            };

            return new StyleInfo(charStyle, paraStyle);
        }

        #endregion Контакты входов

        #region Контакты выходов

        /// <summary>
		/// Контакты выходов блока данных
		/// </summary>
		[CategoryLayout]
		[RequiredPermission(Permission.Manage)]
		public UDDGOutput[] Outputs
		{
			get
			{
				return this.fOutputs;
			}

			set
			{
                // Unlike Inputs, the caller's array is stored as is, without copying or sorting.
                // The check is again by reference.
                if (this.fOutputs != value)
				{
					this.fOutputs = value;
					this.CalcSize();
				}
			}
		}
		#endregion Контакты выходов

        /// <summary>
        /// Lower bound for Height in CalcSize. At 0, the height depends only on the contact count.
        /// </summary>
        protected virtual int MinHeight { get { return 0; } }

        /// <summary>
        /// Lower bound for the width before the contact stubs are added. At 0, the body is 3 *
        /// CONT_STEP = 72 wide.
        /// </summary>
        protected virtual int MinWidth { get { return 0; } }

        /// <summary>
        /// Количество входов
        /// </summary>
        public int InputCount
        {
            get
            {
                // A null array counts as zero contacts, so callers need no null check.
                if (Inputs != null)
                    return Inputs.Length;
                return 0;
            }
        }

        public bool HasInputs
        {
            get { return InputCount > 0; }
        }

        /// <summary>
        /// Количество выходов
        /// </summary>
        public int OutputCount
        {
            get
            {
                if (Outputs != null)
                    return Outputs.Length;
                return 0;
            }
        }

        public bool HasOutputs
        {
            get { return OutputCount > 0; }
        }

        /// <summary>Пересчитывает размеры блока данных</summary>
        protected void CalcSize()
        {
            // Size is driven by the longer side. For example, with 3 inputs and 1 output,
            // contCount is 3, so Height = max(72, MinHeight) and Width = max(72, MinWidth) + 48,
            // which gives 120 by 72 with zero minimums.
            int contCount = 0;
            if (Inputs != null)
                contCount = Math.Max(Inputs.Length, contCount);

            if (Outputs != null)
                contCount = Math.Max(Outputs.Length, contCount);

            Height = Math.Max(contCount * CONT_STEP, MinHeight);
            // 48 is added only when both sides have contacts. With one side, or with none, 24 is
            // added, so a shape without contacts is 96 wide and that extra strip stays part of the
            // body.
            Width = Math.Max(3 * CONT_STEP, MinWidth) + CONT_LEN * ((HasInputs && HasOutputs) ? 2 : 1);

            // Control points must follow the new size so that attached lines meet the contacts at
            // their new positions.
            CalcControlPoints();

            // The cached path and captions would otherwise keep the old geometry.
            InvalidateDrawCache();
            Invalidate();
        }

        protected int GetLeft()
        {
            // The shape is centred on its origin. With Width 120, left is -60. With Width 121,
            // Math.Round(-60.5) rounds to even, giving -60, so right becomes 61.
            return (Int32)Math.Round(-Width / 2f);
        }

        protected int GetTop()
        {
            return (Int32)Math.Round(-Height / 2f);
        }

        /// <summary>Возвращает границы периметра компонента</summary>
        protected Rectangle GetBodyBounds()
        {
            // The body is the rectangle between the contact stubs. With Width 120, Height 72 and
            // both sides present, left moves from -60 to -36 and the width becomes 72.
            int left = GetLeft();
            int top = GetTop();

            int contLen = 0;

            if (HasInputs)
            {
                left += CONT_LEN;
                contLen += CONT_LEN;
            }
            if (HasOutputs)
            {
                contLen += CONT_LEN;
            }

            var rect = new Rectangle(left, top, Width - contLen, Height);

            return rect;
        }

        public override Int32 CaptionCount
        {
            // Reports no base-class captions; this class draws its own captions separately in
            // Draw.
            get { return 0; }
        }

        /// <summary>Возвращает строковое обозначение типа элемента</summary>
        protected virtual string ElementSymbol
        {
            // A subclass override supplies the symbol text. An empty result or null removes the
            // symbol caption altogether.
            get { return "?"; }
        }

        /// <summary>
        /// Создать стиль для отображения обозначения типа элемента
        /// </summary>
        private StyleInfo CreateElementSymbolStyle(IStyleSet styleSet)
        {
            // 18 pt text aligned top-right with wrapping, fitted into the 20 px strip that
            // CalcElementSymbolBounds returns.
            var charStyle = new CharacterStyle("ElementSymbol")
            {
                ColorStyle = styleSet.ColorStyles.Text,
                FontName = "Tahoma",
                Size = 18,
                Style = FontStyle.Regular
            };

            var paraStyle = new ParagraphStyle("ElementSymbol")
            {
                Alignment = ContentAlignment.TopRight,
               Padding = new TextPadding(3, 3, 6, 3),
                Trimming = StringTrimming.EllipsisCharacter,
                WordWrap = true
            };

            return new StyleInfo(charStyle, paraStyle);
        }

        /// <summary>Инициализация подписи обозначения типа блока</summary>
        private void InitElementSymbol()
        {
            // Called again after loading and copying, so the caption always follows the current
            // ElementSymbol. The existing caption object is reused when there is one.
            string elemSymbol = ElementSymbol;

            if (!string.IsNullOrEmpty(elemSymbol))
            {
                if (this.fSymbolCaption == null)
                    this.fSymbolCaption = new Caption(elemSymbol);
                else
                    this.fSymbolCaption.Text = elemSymbol;
            }
            else
                this.fSymbolCaption = null;
        }

        /// <summary>
        /// Рассчитать место расположения обозначения типа элемента
        /// </summary>
        private Rectangle CalcElementSymbolBounds()
        {
            // With indent 0, the strip is the top ELEMENT_SYMBOL_Height (20) px of the body across
            // its full width.
            int indent = 0;

            Rectangle bounds = GetBodyBounds();

            return new Rectangle(
                bounds.Left + indent, bounds.Top + indent,
                bounds.Width - indent * 2, ELEMENT_SYMBOL_Height);
        }

        /// <summary>
        /// Отобразить обозначения типа элемента
        /// </summary>
        /// <param name="graphics">Объект <see cref="System.Drawing.Graphics"/> 
        /// для рисования.</param>
        protected void DrawElementSymbol(Graphics graphics)
        {
            // IsVisible is set by CalcCaptionPath, so text that did not fit the strip is skipped
            // rather than drawn clipped.
            if (fSymbolCaption != null && fSymbolCaption.IsVisible)
                fSymbolCaption.Draw(graphics, fStyle_ElementSymbol);
        }

        #region Обозначения документа для элемента

        /// <summary>
        /// Обозначения документа для элемента
        /// </summary>
        public virtual string Designation
        {
            get
            {
                // With no caption, the getter returns string.Empty, not null.
                if (fDesignationCaption == null)
                    return string.Empty;

                return fDesignationCaption.Text;
            }
            set
            {
                // Compares against the current text, so assigning the same string does not trigger
                // a repaint.
                if (Designation != value)
                {
                    // Invalidating before the change repaints the area of the old text; the call
                    // after the change repaints the new text.
                    Invalidate();

                    if (fDesignationCaption == null)
                        fDesignationCaption = new Caption(value);
                    else
                        fDesignationCaption.Text = value;

                    // The caption object is dropped when the new text is empty while it is marked
                    // visible, so the property then reads as string.Empty.
                    if (string.IsNullOrEmpty(fDesignationCaption.Text)
                        && fDesignationCaption.IsVisible)
                        fDesignationCaption = null;

                    InvalidateDrawCache();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Признак ориентации подписи децимального номера 
        /// находящейся с левой стороны относительно силуэта ЭУ
        /// </summary>
        protected virtual bool DesignationOrientationLeft
        {
            // false places the designation in a strip above the body; a subclass returning true
            // moves it to a box left of the body.
            get { return false; }
        }

        /// <summary>
        /// Создать стиль для отображения децимального номера
        /// </summary>
        private StyleInfo CreateDesignationStyle(IStyleSet styleSet)
        {
            var charStyle = new CharacterStyle("Designation")
            {
                ColorStyle = styleSet.ColorStyles.Text,
                FontName = "Tahoma",
                Size = 12,
                Style = FontStyle.Regular
            };

            // Alignment and padding follow the orientation: bottom-centre above the body,
            // middle-right in the left box, so the text sits next to the body in both cases.
            var paraStyle = new ParagraphStyle("Designation")
            {
                Alignment = DesignationOrientationLeft ?
                ContentAlignment.MiddleRight : ContentAlignment.BottomCenter,
                Padding = DesignationOrientationLeft ? new TextPadding(3, 3, 5, 3)
                : new TextPadding(3, 3, 3, 5),
                Trimming = StringTrimming.None,
                WordWrap = false
            };

            return new StyleInfo(charStyle, paraStyle);
        }

        /// <summary>
        /// Рассчитать место расположения подписи децимального номера
        /// </summary>
        private Rectangle CalcDesignationBounds()
        {
            // Default case: a strip 25 px high, directly above the body and as wide as it. With
            // body top -36, it spans -61 to -36.
            Rectangle bounds = GetBodyBounds();

            // Left case: a 30 by 25 box whose right edge touches the body. Top is centre - 12, so
            // the box spans roughly 12 px above and 13 px below the body's middle.
            if (DesignationOrientationLeft)
                return new Rectangle(bounds.Left - DESIGNATION_WIDTH,
                    bounds.Top + bounds.Height / 2 - 12,
                    DESIGNATION_WIDTH, DESIGNATION_HEIGHT);

            return new Rectangle(bounds.Left, bounds.Top - DESIGNATION_HEIGHT,
                bounds.Width, DESIGNATION_HEIGHT);
        }

        /// <summary>
        /// Отобразить децимальный номер
        /// </summary>
        /// <param name="graphics">Объект <see cref="System.Drawing.Graphics"/> 
        /// для рисования.</param>
        protected void DrawDesignation(Graphics graphics)
        {
            if (fDesignationCaption != null && fDesignationCaption.IsVisible)
                fDesignationCaption.Draw(graphics, fStyle_Designation);
        }
        #endregion Обозначения документа для элемента

        /// <summary>
        /// Путь с глифом
        /// </summary>
        protected GraphicsPath GlyphPath
        {
            // Rebuilt from CreateGlyph on every path recalculation, moved by TransformDrawCache,
            // and copied by CopyFrom.
            get;
            private set;
        }

        /// <summary>
        /// Создать глиф
        /// </summary>
        /// <returns></returns>
        protected virtual GraphicsPath CreateGlyph()
        {
            // The default is no glyph, so DrawGlyph draws nothing unless a subclass overrides
            // this.
            return null;
        }

        protected void DrawGlyph(Graphics graphics)
        {
            // Drawn with a 1 px black pen that is created and disposed for each draw.
            if (GlyphPath != null && GlyphPath.PointCount > 0)
            {
                using (var pen = new Pen(Color.Black, 1))
                    graphics.DrawPath(pen, GlyphPath);
            }
        }

        /// <summary>
        /// Отвутуп верхней границы свойств
        /// </summary>
        protected virtual int PropsMarginTop
        {
            // Property rows start 25 px below the body top, which clears the 20 px symbol strip.
            get { return DESIGNATION_HEIGHT; }
        }

        /// <summary>
        /// Отвутуп левой границы свойств
        /// </summary>
        protected virtual int PropsMarginLeft
        {
            get { return 5; }
        }

        /// <summary>
        /// Отвутуп правой границы свойств
        /// </summary>
        protected virtual int PropsMarginRight
        {
            get { return 5; }
        }

        /// <summary>
        /// Подписи свойств
        /// </summary>
        protected internal Dictionary<string, PropCaption> PropCaptions
        {
            // Filled by InitPropCaptions during InitializeToDefault and replaced by deep copies in
            // CopyFrom. Keys are the names used by the Get/SetPropVal helpers.
            get;
            private set;
        }

        /// <summary>
        /// Стиль отображения имени свойства
        /// </summary>
        protected StyleInfo Style_PropName
        {
            get;
            private set;
        }

        /// <summary>
        /// Стиль отображения значения свойства
        /// </summary>
        protected StyleInfo Style_PropValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Создать стиль для отображения имени свойства
        /// </summary>
        private StyleInfo CreatePropNameStyle(IStyleSet styleSet)
        {
            // Gray 10 pt text aligned middle-left, with ellipsis trimming.
            var charStyle = new CharacterStyle("PropName")
            {
                ColorStyle = styleSet.ColorStyles.Gray,
                FontName = "Tahoma",
                Size = 10,
                Style = FontStyle.Regular
            };

            var paraStyle = new ParagraphStyle("PropName")
            {
                Alignment = ContentAlignment.MiddleLeft,
                Padding = new TextPadding(1),
                Trimming = StringTrimming.EllipsisCharacter,
                WordWrap = false
            };

            return new StyleInfo(charStyle, paraStyle);
        }

        /// <summary>
        /// Создать стиль для отображения значения свойства
        /// </summary>
        private StyleInfo CreatePropValueStyle(IStyleSet styleSet)
        {
            // 11 pt text aligned middle-right in the normal text colour.
            var charStyle = new CharacterStyle("PropValue")
            {
                ColorStyle = styleSet.ColorStyles.Text,
                FontName = "Tahoma",
                Size = 11,
                Style = FontStyle.Regular
            };

            var paraStyle = new ParagraphStyle("PropValue")
            {
                Alignment = ContentAlignment.MiddleRight,
                Padding = new TextPadding(1),
                Trimming = StringTrimming.EllipsisCharacter,
                WordWrap = false
            };

            return new StyleInfo(charStyle, paraStyle);
        }

        /// <summary>
        /// Создает словарь подписей свойств
        /// </summary>
        /// <returns>словарь подписей свойств</returns>
        protected virtual Dictionary<string, PropCaption> InitPropCaptions()
        {
            // Null means the shape has no property rows; both layout and drawing skip them.
            return null;
        }

        /// <summary>
        /// Отобразить свойства
        /// </summary>
        /// <param name="graphics">Объект <see cref="System.Drawing.Graphics"/> 
        /// для рисования.</param>
        protected void DrawProps(Graphics graphics)
        {
            // Each PropCaption draws itself with its own settings; no style from this class is
            // passed in.
            if (PropCaptions != null && PropCaptions.Count > 0)
            {
                foreach (KeyValuePair<string, PropCaption> kvp in PropCaptions)
                {
                    kvp.Value.Draw(graphics);
                }
            }
        }

        /// <summary>
        /// Получить double значение свойства по имени
        /// </summary>
        protected double GetPropValDouble(string name)
        {
            // An unknown name throws from the dictionary indexer. The unboxing cast requires the
            // stored value to be a boxed double exactly; a boxed int, for example, throws
            // InvalidCastException.
            return (double)PropCaptions[name].Value;
        }

        /// <summary>
        /// Установить double значение свойства по имени
        /// </summary>
        protected void SetPropVal(string name, double value)
        {
            PropCaption pc = PropCaptions[name];
            if (Convert.ToDouble(pc.Value) != value)
            {
                pc.Value = value;

                InvalidateDrawCache();
                Invalidate();
            }
        }

        /// <summary>
        /// Получить string значение свойства по имени
        /// </summary>
        protected string GetPropValString(string name)
        {
            // The cast succeeds for a string or null and throws for any other stored type.
            return (string)PropCaptions[name].Value;
        }

        /// <summary>
        /// Установить значение свойства по имени
        /// </summary>
        protected void SetPropVal(string name, string value)
        {
            PropCaption pc = PropCaptions[name];
            // Compares text forms so the check works whatever type is currently stored. After a
            // change, the stored value is a string.
            string tmp = Convert.ToString(pc.Value);
            if (tmp != value)
            {
                pc.Value = value;
                InvalidateDrawCache();
                Invalidate();
            }
        }

        /// <summary>
        /// Reads this instance from the repository.
        /// </summary>
        /// <param name="reader">A reader over a record.</param>
        /// <param name="version">The version.</param>
        protected override void LoadFieldsCore(IRepositoryReader reader, Int32 version)
        {
            base.LoadFieldsCore(reader, version);
            // The symbol caption is not read from the reader here; it is rebuilt from
            // ElementSymbol once the base fields are loaded.
            InitElementSymbol();
        }

        /// <summary>
        /// While the draw cache is still valid, the cached caption paths and glyph are moved with
        /// Matrix instead of being recomputed. If the cache is invalid, CalculatePath rebuilds them
        /// later anyway.
        /// </summary>
        protected override void TransformDrawCache(Int32 deltaX, Int32 deltaY,
            Int32 deltaAngle, Int32 rotationCenterX, Int32 rotationCenterY)
        {
            base.TransformDrawCache(deltaX, deltaY, deltaAngle, rotationCenterX, rotationCenterY);

            if (!drawCacheIsInvalid)
            {
                if (fSymbolCaption != null)
                    fSymbolCaption.TransformPath(Matrix);

                if (fDesignationCaption != null)
                    fDesignationCaption.TransformPath(Matrix);

                if (InputGroupCaptions != null)
                {
                    foreach (KeyValuePair<eInputGroups, Caption> kvp in InputGroupCaptions)
                        kvp.Value.TransformPath(Matrix);
                }

                if (GlyphPath != null)
                    GlyphPath.Transform(Matrix);

                if (PropCaptions != null)
                {
                    foreach (KeyValuePair<string, PropCaption> kvp in PropCaptions)
                        kvp.Value.TransformPath(Matrix);
                }
            }
        }

        /// <summary>
        /// Расчет пути для подписи
        /// </summary>
        /// <param name="capt">Подпись</param>
        /// <param name="rect">Границы в которые будет вписан путь подписи</param>
        /// <param name="charStyle">Символьный стиль подписи</param>
        /// <param name="paraStyle">Абзацный стиль подписи</param>
        protected void CalcCaptionPath(Caption capt, Rectangle rect, ICharacterStyle charStyle, IParagraphStyle paraStyle)
        {
            // Visibility follows whether the text could be fitted into the rectangle. The Draw*
            // methods skip hidden captions.
            if (capt.CalculatePath(rect.X, rect.Y, rect.Width, rect.Height, charStyle, paraStyle))
                capt.IsVisible = true;
            else
                capt.IsVisible = false;
        }

        /// <summary>
        /// Расчет пути для подписи
        /// </summary>
        /// <param name="capt">Подпись</param>
        /// <param name="rect">Границы в которые будет вписан путь подписи</param>
        /// <param name="style">Стиль отображения подписи</param>
        protected void CalcCaptionPath(Caption capt, Rectangle rect, StyleInfo style)
        {
            CalcCaptionPath(capt, rect, style.Chars, style.Parag);
        }

        private static int GetSideContactY(Int32 idx, Int32 count, Int32 top, Int32 height)
        {
            // With several contacts, they are spaced one step apart, starting half a step below
            // the top. For top -36 and 3 contacts: -24, 0, 24. Each contact sits in the middle of
            // its own 24 px band; with a larger MinHeight they stay packed at the top.
            if (count > 1)
                return top + CONT_STEP / 2 + idx * CONT_STEP;
            else
                return top + height / (count + 1) * (idx + 1);
        }

        /// <summary>
        /// Вычисляет координату входного контакта (Y)
        /// </summary>
        /// <param name="inpIdx">Индекс контакта</param>
        /// <param name="top">Вертикальная координата верхней границы фигуры</param>
        /// <returns>Вертикальная координата контакта</returns>
        private Int32 GetInputY(int inpIdx, Int32 top)
        {
            // Needs a non-null Inputs. Inputs and outputs both use the full Height, so a single
            // output sits at the middle even when there are three inputs.
            return GetSideContactY(inpIdx, Inputs.Length, top, Height);
        }

        /// <summary>
        /// Вычисляет координату выходного контакта (Y)
        /// </summary>
        /// <param name="outIdx">Индекс контакта</param>
        /// <param name="top">Вертикальная координата верхней границы фигуры</param>
        /// <returns>Вертикальная координата контакта</returns>
        private Int32 GetOutputY(int outIdx, Int32 top)
        {
            return GetSideContactY(outIdx, Outputs.Length, top, Height);
        }

        /// <summary>
        /// Добавить в контур фигуры базовый прямоугольник
        /// </summary>
        /// <param name="path">Контур фигуры для которого происходит расчет</param>
        /// <param name="bounds">Базовый прямоугольник</param>
        protected virtual void AddBodyBox(GraphicsPath path, Rectangle bounds)
        {
            // Subclasses can override this to outline the body differently; the contacts and
            // captions are still placed relative to the same bounds.
            path.AddRectangle(bounds);
        }

        /// <summary>
        /// Вычисляет контур объекта
        /// </summary>
        /// <returns><c>true</c> если контур был пересчитан, <c>false</c> если 
        /// контур не был пересчитан, то есть уже был создан.</returns>
        protected override bool CalculatePath()
        {
            // The base call decides whether a rebuild is needed; when it returns false, the cached
            // path and caption layouts are kept.
            if (base.CalculatePath())
            {
                Path.Reset();
                Path.FillMode = FillMode.Alternate;

                int left = GetLeft();
                int top = GetTop();
                int right = left + Width;

                // Each contact and divider is started as its own figure, so the lines are not
                // joined to the body outline or to each other.
                Path.StartFigure();

                Rectangle bounds = GetBodyBounds();

                AddBodyBox(Path, bounds );

                if (Inputs != null && Inputs.Length > 0)
                {
                    // Grouped inputs get a vertical divider CONT_LEN inside the body's left edge.
                    // It bounds the strip where the group labels are drawn.
                    if (HasInputGroups)
                    {
                        Path.StartFigure();
                        Path.AddLine(bounds.Left + CONT_LEN, bounds.Y, bounds.Left + CONT_LEN, bounds.Y + bounds.Height);
                    }

                    for (int inpIdx = 0; inpIdx < Inputs.Length; inpIdx++)
                    {
                        Path.StartFigure();
                        UDDGInput inp = Inputs[inpIdx];
                        Int32 y = GetInputY(inpIdx, top);

                        // A direct input is a plain stub from the shape's outer edge to the body
                        // edge at left + CONT_LEN.
                        if (inp.Type == eContactTypes.Direct)
                        {
                            Path.AddLine(left, y, left + CONT_LEN, y);
                        }
                        else if (inp.Type == eContactTypes.Inverse)
                        {
                            // The line stops 3 px short; the 6 px circle then spans left+21 to
                            // left+27, so its centre lies on the body edge.
                            Path.AddLine(left, y, left + CONT_LEN - CONT_INV_R, y);
                            Path.AddEllipse(left + CONT_LEN - CONT_INV_R, y - CONT_INV_R, 
                                CONT_INV_R * 2, CONT_INV_R * 2);
                        }
                        else if (inp.Type == eContactTypes.Rising)
                        {
                            Path.AddLine(left, y, left + CONT_LEN, y);
                            Path.StartFigure();
                            // Rising and Falling draw the same 8×8 diagonal across the body
                            // edge. It rises for Rising and falls for Falling.
                            Path.AddLine(left + CONT_LEN - 4, y + 4, 
                                left + CONT_LEN + 4, y - 4);
                        }
                        else if (inp.Type == eContactTypes.Falling)
                        {
                            Path.AddLine(left, y, left + CONT_LEN, y);
                            Path.StartFigure();
                            Path.AddLine(left + CONT_LEN - 4, y - 4, left + CONT_LEN + 4, 
                                y + 4);
                        }
                        else
                            throw new Exception(string.Format("Unsupported input type={0}", inp.Type));
                    }

                    // Group label strips are stacked from the body top, CONT_LEN per input in the
                    // group. For groups A(2) and B(1) with top -36: A takes y -36 to 12, B takes
                    // 12 to 36, and a separator is drawn at 12. The strips line up with the
                    // contacts because CONT_STEP equals CONT_LEN.
                    if (HasInputGroups)
                    {
                        Int32 _Y = bounds.Top;
                        Int32 i = 0;

                        foreach (var g in Inputs.GroupBy(o => o.Group))
                        {
                            var key = g.Key;
                            var inputsCount = g.Count();

                           Caption capt;
                           // Ungrouped inputs also form a group here. TryGetValue returns no
                           // caption for them, so their strip is reserved but left unlabelled.
                           InputGroupCaptions.TryGetValue(key, out capt);
                            Int32 capLength = inputsCount * CONT_LEN;

                            if (i > 0)
                            {
                                Path.StartFigure();
                                Path.AddLine(bounds.X, _Y, bounds.X + CONT_LEN, _Y);
                            }
                            Rectangle rect = new Rectangle(bounds.X, _Y, CONT_LEN, capLength); 

                            if (capt != null)
                                CalcCaptionPath(capt, rect, fStyle_InputGroup);

                            _Y += capLength;
                            i++;
                        }
                    }
                }

                if (Outputs != null && Outputs.Length > 0)
                {
                    for (int outIdx = 0; outIdx < Outputs.Length; outIdx++)
                    {
                        Path.StartFigure();

                        UDDGOutput outp = Outputs[outIdx];
                        Int32 y = GetOutputY(outIdx, top);

                        if (outp.Type == eContactTypes.Direct)
                        {
                            // Outputs mirror the inputs: a stub from the right edge inward by
                            // CONT_LEN.
                            Path.AddLine(right, y, right - CONT_LEN, y);
                        }
                        else if (outp.Type == eContactTypes.Inverse)
                        {
                            // The line ends at right-21, where the circle (right-27 to right-21)
                            // begins, so the circle's centre is on the body's right edge.
                            Path.AddLine(right, y, right - CONT_LEN + CONT_INV_R, y);
                            Path.AddEllipse(right - CONT_LEN - CONT_INV_R, y - CONT_INV_R,
                                CONT_INV_R * 2, CONT_INV_R * 2);
                        }
                        else
                            throw new Exception(string.Format("Unsupported output type={0}", outp.Type));
                    }
                }

                Path.CloseFigure();

                // Captions are laid out in shape-local coordinates relative to the same body
                // bounds, after the outline is complete.
                if (fSymbolCaption != null)
                    CalcCaptionPath(fSymbolCaption, CalcElementSymbolBounds(), fStyle_ElementSymbol);

                if (fDesignationCaption != null)
                    CalcCaptionPath(fDesignationCaption, CalcDesignationBounds(), fStyle_Designation);

                if (PropCaptions != null && PropCaptions.Count > 0)
                {
                    // Rows are 15 px high and inset by the left and right margins, in dictionary
                    // enumeration order. With body top -36 and margin 25, they start at -11, 4, 19
                    // and so on.
                    Int32 propStep = bounds.Top + PropsMarginTop;
                    Int32 propHeight = 15;
                    foreach (KeyValuePair<string, PropCaption> kvp in PropCaptions)
                    {
                        kvp.Value.CalcPath(bounds.Left + PropsMarginLeft, propStep,
                            bounds.Width - (PropsMarginLeft + PropsMarginRight), propHeight);
                        propStep += propHeight;
                    }
                }

                // A new glyph path is created on every recalculation so it matches the current
                // size.
                GlyphPath = CreateGlyph();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Возвращает количество управляющих точек соединения.
        /// </summary>
        protected override Int32 ControlPointCount
        {
            get
            {
                // Base points come first, then one per input, then one per output. With base count
                // N, 2 inputs and 1 output, the total is N + 3: inputs are at N and N+1, and the
                // output is at N+2.
                Int32 baseCount = base.ControlPointCount;

                if (Inputs != null)
                    baseCount += Inputs.Length;

                if (Outputs != null)
                    baseCount += Outputs.Length;

                return baseCount;
            }
        }

        /// <summary>
        /// Получить идентификатор точки по входу
        /// </summary>
        protected ControlPointId GetControlPointByInput(Int32 inputIdx)
        {
            // Turns the index straight into an id by cast, whereas GetControlPointIdByPort goes
            // through GetControlPointId.
            return (ControlPointId)(base.ControlPointCount + inputIdx);
        }

        #region Линии связи


        /// <summary>
        /// Вычисляет реальное размещение управляющих точек в соответствии с
        /// современными размерами и положением объекта.
        /// </summary>
        protected override void CalcControlPoints()
        {
            // The array must be resized to the current contact count before the base fills its own
            // points and the loops below write past them.
            ResizeControlPoints(ControlPointCount);

            base.CalcControlPoints();

            int top = GetTop();
            int left = GetLeft();
            int right = left + Width;

            // Contact points are written right after the base points, in the same
            // inputs-then-outputs order as ControlPointCount and the port numbering.
            int prevCount = base.ControlPointCount;

            if (Inputs != null)
            {
                for (int inpIdx = 0; inpIdx < Inputs.Length; inpIdx++)
                {
                    // Connection points sit at the outer end of each stub, on the shape edge, at
                    // the same y as the drawn contact.
                    ControlPoints[prevCount].X = left;
                    ControlPoints[prevCount].Y = GetInputY(inpIdx, top);

                    prevCount++;
                }
            }

            if (Outputs != null)
            {
                for (int outIdx = 0; outIdx < Outputs.Length; outIdx++)
                {
                    ControlPoints[prevCount].X = right;
                    ControlPoints[prevCount].Y = GetOutputY(outIdx, top);

                    prevCount++;
                }
            }
        }

        /// <summary>
        /// Получить идентификатор точки по порту
        /// </summary>
        public ControlPointId GetControlPointIdByPort(int portNo)
        {
            // Port numbers run across both sides. With 2 inputs, port 2 is the first output.
            var id = base.ControlPointCount + portNo;

            return GetControlPointId(id);
        }

        /// <summary>
        /// Получить номер порта по идентификатору точки
        /// </summary>
        public int GetPortByControlPointId(ControlPointId pointId)
        {
            var idx = GetControlPointIndex(pointId);

            // Inverse of GetControlPointIdByPort; base points produce negative port numbers.
            return idx - base.ControlPointCount;
        }

        /// <summary>
        /// Получить тип порта по идентификатору точки
        /// </summary>
        public ePortTypes GetPortType(ControlPointId pointId)
        {
            var portNo = GetPortByControlPointId(pointId);

            // With 2 inputs and 1 output, ports 0 and 1 are Input and port 2 is Output, while -1
            // and 3 fall through to Undefined.
            if (portNo >= 0 && portNo < InputCount + OutputCount)
            {
                if (InputCount > 0 && portNo >= 0 && portNo < InputCount)
                    return ePortTypes.Input;

                if (OutputCount > 0 && portNo >= InputCount)
                    return ePortTypes.Output;
            }

            return ePortTypes.Undefined;
        }

        /// <summary>
        /// Определяет, возможно ли соединение линии с данной точкой соединения.
        /// </summary>
        /// <param name="pointId">Точка соединения.</param>
        /// <returns><c>true</c> если к данной точке возможно подключать другие
        /// фигуры, <c>false</c> если фигуры к данной точке подсоединена
        /// быть не может.</returns>
        protected override bool IsConnectionPointEnabled(ControlPointId pointId)
        {
            switch (pointId)
            {
                case ControlPointId.None:
                    return false;                    

                default:
                    // None, and every id in the range Any through Reference, refuse connections.
                    // Only ids above Reference accept them; any other id falls through to false.
                    if (pointId >= ControlPointId.Any && pointId <= ControlPointId.Reference)
                        return false;                    

                    if (pointId > ControlPointId.Reference)
                        return true;                   
                    
                    return false;
            }
        }

        public override Boolean HasControlPointCapability(ControlPointId controlPointId,
            ControlPointCapabilities controlPointCapability)
        {
            // Для точки 9, ни входящие, ни исходящие соединения не допускаются.
            if ((controlPointCapability & ControlPointCapabilities.Connect) != 0
                && controlPointId == ControlPointId.Reference)
            {
                // A request that includes Connect is refused for Reference before the switch below
                // is reached.
                return false;
            }

            switch (controlPointId)
            {
                case ControlPointId.LeftTop: // 4
                case ControlPointId.LeftCenter: // 1
                case ControlPointId.LeftBottom: // 6                    
                    // The left-side corner and centre points report no capability at all.
                    return false;

                case ControlPointId.CenterTop: // 8
                case ControlPointId.CenterBottom: // 2                   
                case ControlPointId.RightCenter: // 5
                case ControlPointId.RightTop: // 3
                case ControlPointId.RightBottom: // 7
                    // These points can only glue, and only when IsConnectionPointEnabled allows
                    // the id.
                    return (controlPointCapability &
                        ControlPointCapabilities.Glue) != 0
                        && IsConnectionPointEnabled(controlPointId);

                case ControlPointId.Reference: // Центральная точка
                    // Because Connect requests were already rejected above, this returns true in
                    // practice only for Resize. For example, Resize alone gives true and Connect
                    // gives false.
                    return (controlPointCapability &
                        ControlPointCapabilities.Connect) != 0
                        || (controlPointCapability &
                            ControlPointCapabilities.Resize) != 0;

                default:
                    // The contact points and any other ids go to the base implementation.
                    return base.HasControlPointCapability(
                        controlPointId, controlPointCapability);
            }
        }
        #endregion Линии связи

        protected void DrawInputGroupCaptions(Graphics graphics)
        {
            if (HasInputGroups)
            {
                foreach (KeyValuePair<eInputGroups, Caption> kvp in InputGroupCaptions)
                {
                    // Only labels that fitted their strip during CalculatePath are drawn.
                    if (kvp.Value.IsVisible)
                        kvp.Value.Draw(graphics, fStyle_InputGroup);
                }
            }
        }

        /// <summary>
        /// Нарисовать ошибки для контактов 
        /// </summary>
        /// <param name="graphics">Объект <see cref="System.Drawing.Graphics"/> 
        /// для рисования.</param>
        protected void DrawContactorErrors(Graphics graphics)
        {
            // Unconnected contacts are marked only while ShowErrors is set.
            if (!this.ShowErrors)
                return;

            // pointId counts ports the same way as GetControlPointIdByPort: inputs first, then
            // outputs.
            int pointId = 0;
            int left = GetLeft();
            int top = GetTop();
            int right = left + Width;
            if (Inputs != null && Inputs.Length > 0)
            {
                // These are painted straight onto the graphics and not from the cached path, so
                // the local offsets are shifted by Center to get drawing coordinates.
                int inpX = this.Center.X + left;

                for (int inpIdx = 0; inpIdx < Inputs.Length; inpIdx++)
                {
                    // Each unconnected input is redrawn in red with the same geometry as in
                    // CalculatePath. A contact type without a branch here gets only the cross.
                    if (!IsPortConnected(pointId))
                    {
                        UDDGInput inp = Inputs[inpIdx];
                        int inpY = this.Center.Y + GetInputY(inpIdx, top);

                        if (inp.Type == eContactTypes.Direct)
                        {
                            graphics.DrawLine(Pens.Red, inpX, inpY, inpX + CONT_LEN, inpY);
                        }
                        else if (inp.Type == eContactTypes.Inverse)
                        {
                            graphics.DrawLine(Pens.Red, inpX, inpY, inpX + CONT_LEN - CONT_INV_R, inpY);
                            graphics.DrawEllipse(Pens.Red, inpX + CONT_LEN - CONT_INV_R, inpY - CONT_INV_R,
                                CONT_INV_R * 2, CONT_INV_R * 2);
                        }
                        else if (inp.Type == eContactTypes.Rising)
                        {
                            graphics.DrawLine(Pens.Red, inpX, inpY, inpX + CONT_LEN, inpY);
                            graphics.DrawLine(Pens.Red,
                                inpX + CONT_LEN - 4, inpY + 4, inpX + CONT_LEN + 4, inpY - 4);
                        }
                        else if (inp.Type == eContactTypes.Falling)
                        {
                            graphics.DrawLine(Pens.Red, inpX, inpY, inpX + CONT_LEN, inpY);
                            graphics.DrawLine(Pens.Red,
                                inpX + CONT_LEN - 4, inpY - 4, inpX + CONT_LEN + 4, inpY + 4);
                        }

                        // A 2 px red cross, 5 px wide and 6 px high, is drawn between 5 and 10 px
                        // in from the outer end of the stub.
                        graphics.DrawLine(ERR_PEN1, inpX + 5, inpY - 3, inpX + 10, inpY + 3);
                        graphics.DrawLine(ERR_PEN1, inpX + 5, inpY + 3, inpX + 10, inpY - 3);
                    }
                    pointId++;
                }
            }

            if (Outputs != null && Outputs.Length > 0)
            {
                int outX = this.Center.X + right;

                for (int outIdx = 0; outIdx < Outputs.Length; outIdx++)
                {
                    if (!IsPortConnected(pointId))
                    {
                        UDDGOutput outp = Outputs[outIdx];
                        // Output marks mirror the input marks, with x measured leftwards from the
                        // right edge.
                        int outY = this.Center.Y + GetOutputY(outIdx, top);

                        if (outp.Type == eContactTypes.Direct)
                        {
                            graphics.DrawLine(Pens.Red, outX, outY, outX - CONT_LEN, outY);
                        }
                        else if (outp.Type == eContactTypes.Inverse)
                        {
                            graphics.DrawLine(Pens.Red, outX, outY, outX - CONT_LEN + CONT_INV_R,
                                outY);
                            graphics.DrawEllipse(Pens.Red, outX - CONT_LEN - CONT_INV_R, outY - CONT_INV_R,
                                CONT_INV_R * 2, CONT_INV_R * 2);
                        }

                        graphics.DrawLine(ERR_PEN1, outX - 5, outY - 3, outX - 10, outY + 3);
                        graphics.DrawLine(ERR_PEN1, outX - 5, outY + 3, outX - 10, outY - 3);
                    }
                    pointId++;
                }
            }
        }

		/// <summary>Рисовать фигуру</summary>
		public override void Draw(Graphics graphics)
		{
			if (graphics == null)
			{
				// A null graphics object is rejected before anything is drawn.
				throw new ArgumentNullException("graphics");
			}

			// The error fill replaces the normal fill only while errors are both shown and
			// present.
			DrawPath(graphics, LineStyle, ShowErrors && HasErrors ?
				 fFillStyle_Error :  FillStyle);
			DrawCaption(graphics);

            // The drawing order sets layering: body, base caption, symbol, group labels, glyph,
            // property rows, designation, and the red error marks last so they stay on top.
            DrawElementSymbol(graphics);
            DrawInputGroupCaptions(graphics);
            DrawGlyph(graphics);
            DrawProps(graphics);
            DrawDesignation(graphics);

            DrawContactorErrors(graphics);
		}

		private static void CloneArray<T>(ref T[] dst, T[] src) where T : class, ICloneable
		{
			// Makes dst the same length as src, allocating or resizing as needed, then fills it
			// with clones. A null source leaves dst unchanged, and null elements stay null.
			if (dst == null && src != null)
			{
				dst = new T[src.Length];
			}
			else if (dst != null && src != null && dst.Length != src.Length)
			{
				Array.Resize(ref dst, src.Length);
			}
			if (src != null)
			{
				for (Int32 i = 0; i < src.Length; i++)
				{
					dst[i] = src[i] == null ? default(T) : (T)src[i].Clone();
				}
			}
		}

        ///<inheritdoc/>
        public override void CopyFrom(Shape source)
        {
            // The base part is always copied. The fields below are copied only when the source is
            // also a RectElemBase.
            base.CopyFrom(source);

            if (source is RectElemBase)
            {
                RectElemBase src = (RectElemBase)source;

                ID = src.ID;

                // Contacts are cloned element by element and assigned through the setters, so
                // sorting, group captions and CalcSize run for the copy as well.
                Inputs = src.Inputs == null ? null : 
                    src.Inputs.Select(o => (UDDGInput)o.Clone()).ToArray(); 
                Outputs = src.Outputs == null ? null : 
                    src.Outputs.Select(o => (UDDGOutput)o.Clone()).ToArray();

                // The error fill is shared with the source, while each StyleInfo is cloned.
                fFillStyle_Error = src.fFillStyle_Error;
                fStyle_ElementSymbol = src.fStyle_ElementSymbol.Clone();
                fStyle_Designation = src.fStyle_Designation.Clone();
                fStyle_InputGroup = src.fStyle_InputGroup.Clone(); 
                Style_PropName = src.Style_PropName.Clone();
                Style_PropValue = src.Style_PropValue.Clone();

                GlyphPath = src.GlyphPath != null ?
                    (GraphicsPath)src.GlyphPath.Clone() : null;

                // When the source has no property captions, this shape keeps its own.
                if (src.PropCaptions != null)
                {
                    var captions = new Dictionary<string, PropCaption>();

                    foreach (KeyValuePair<string, PropCaption> kvp in src.PropCaptions)
                    {
                        captions.Add(kvp.Key, kvp.Value.Clone());
                    }

                    PropCaptions = captions;
                }

                // The symbol is taken from this shape's own ElementSymbol and not from the source.
                // The draw cache is flagged invalid so the next CalculatePath lays everything out
                // again.
                InitElementSymbol();
                CalcControlPoints();
                drawCacheIsInvalid = true;
            }
        }

        /// <summary>
        /// Вычисляет границы прямоугольника, в границы которого вписана
        /// фигура.
        /// Для учета индекса по существующего обозначения типа элемента в базовом BoundingRectangle
        /// </summary>
        /// <param name="tight"><c>Истина</c> чтобы вписать границу в контур фигуры,
        /// <c>ложь</c> чтобы вписать в него габарит плюс зона чувствительности.</param>
        /// <returns>Прямоугольник, в который вписана фигура.</returns>
        protected override Rectangle CalculateBoundingRectangle(bool tight)
        {
            // Grows the base rectangle by the designation area so the label lies within the
            // bounds. For example, (-60,-36,120,72) with the label above becomes (-60,-61,120,97).
            var baseRect = base.CalculateBoundingRectangle(tight);

            // The getter yields string.Empty when there is no caption, so the extension applies in
            // that case too.
            if (Designation != null)
            {
                // With left orientation, the box grows 30 px leftwards and keeps its height.
                if (DesignationOrientationLeft)
                    return new Rectangle(baseRect.X - DESIGNATION_WIDTH, baseRect.Y, baseRect.Width + DESIGNATION_WIDTH, baseRect.Height);

                return new Rectangle(baseRect.X, baseRect.Y - DESIGNATION_HEIGHT, baseRect.Width, baseRect.Height + DESIGNATION_HEIGHT);
            }

            return baseRect;
        }

        #region Соединения портов
        /// <summary>
        /// Проверяет, что контакты входа или выхода подключен
        /// </summary>
        /// <param name="portNo">Индекс контакта выхода или входа</param>
        public bool IsPortConnected(int portNo = 0)
        {
            // With the default port 0, the first input is checked, or the first output when there
            // are no inputs.
            var id = this.GetControlPointIdByPort(portNo);
            return this.IsConnectedEx(id);
        }

        /// <summary>
        /// Получить список элементов подключенных к порту
        /// </summary>
        public List<RectElemBase> GetConnectedElements(int portNo = 0)
        {
            // Collects the elements reachable from a port: those attached directly, and those at
            // any end of a wire (Polyline) attached to it.
            var result = new List<RectElemBase>();
            var pointId = this.GetControlPointIdByPort(portNo);
            var connections = this.GetConnectionInfos(pointId);

            foreach (var c in connections)
            {
                if (c.OtherShape is Polyline)
                {
                    var wire = (Polyline)c.OtherShape;
                    // All of the wire's connections are scanned, not only its far end. That list
                    // includes this shape, which is excluded by the comparison.
                    var connections2 = wire.GetConnectionInfos();

                    foreach (var c2 in connections2)
                    {
                        if (c2.OtherShape is RectElemBase && c2.OtherShape != this)
                        {
                            var otherElem = (RectElemBase)c2.OtherShape;

                            // Contains keeps each element once, even when several wires lead to
                            // it.
                            if (!result.Contains(otherElem))
                                result.Add(otherElem);
                        }
                    }
                }

                if (c.OtherShape is RectElemBase && c.OtherShape != this)
                {
                    var otherElem = (RectElemBase)c.OtherShape;

                    if (!result.Contains(otherElem))
                        result.Add(otherElem);
                }
            }

            return result;
        }

        /// <summary>
        /// Отключить от порта элемента все связи
        /// </summary>
        /// <param name="portNo">Индекс контакта входа или выхода</param>
        /// <param name="repository">Репозиторий</param>
        /// <returns>Команды отмены изменений</returns>
        public ShapeConnectionInfo[] DeleteConnections(int portNo, IRepository repository, bool deleteWires = true)
        {
            var pointId = this.GetControlPointIdByPort(portNo);
            // The connections are snapshotted into an array because deleting them changes the
            // collection being iterated.
            var connects = this.GetConnectionInfos(pointId).ToArray();

            foreach (var item in connects)
            {
                DeleteConnection(item, repository);

                // With deleteWires set, a linear shape on the port is detached from every other
                // shape, those shapes are repainted, and the wire is removed from the repository.
                if (deleteWires && item.OtherShape is ILinearShape)
                {
                    var wire = item.OtherShape;
                    var connections2 = wire.GetConnectionInfos().ToArray();

                    foreach (var conn2 in connections2)
                    {
                        wire.DeleteConnection(conn2, repository);
                        conn2.OtherShape.Invalidate();
                    }

                    repository.Delete(wire);
                }
            }

            // The snapshot is returned so RestoreConnections can re-create the links.
            return connects;
        }

        /// <summary>
        /// Восстановить соединения соединенных с портом элементов
        /// </summary>
        /// <param name="connects">Командны для создания соединений</param>
        /// <param name="repository">Репозиторий</param>        
        /// <param name="delta">Смещение координат выхода или входа</param>
        public void RestoreConnections(ShapeConnectionInfo[] connects, IRepository repository, int delta)
        {
            // Nothing is restored when delta is 0. Only linear shapes are reconnected.
            if (connects != null && connects.Length > 0 && delta != 0)
            {
                foreach (var item in connects)
                {
                    if (item.OtherShape is ILinearShape)
                    {
                        // The connection is moved by delta control points. For example, old id N+3
                        // with delta 1 becomes N+2, which matches a contact removed before it.
                        int newOwnPointId = (int)item.OwnPointId - delta;
                        var otherShape = item.OtherShape;
                        // The link is made both on the shapes and in the repository.
                        otherShape.Connect(item.OtherPointId, this, (ControlPointId)newOwnPointId);
                        repository.InsertConnection(otherShape, item.OtherPointId, this, (ControlPointId)newOwnPointId);
                    }
                }
            }
        }
        #endregion Соединения портов

        /// <summary>
        /// Заполняет свойства объекта из данных полученных из БД
        /// </summary>
        /// <param name="elem">Данные из БД</param>
        protected void AssignFrom(UDDGElement elem)
        {
            // X and Y are assigned exactly as they are stored, with no offset applied.
            ID = (int)elem.ID;
            X = (int)elem.X;
            Y = (int)elem.Y;
        }

        /// <summary>
        /// Заполняет данные для БД данными из объекта
        /// </summary>
        /// <param name="result">Данные для БД</param>
        protected void ToElement(UDDGElement result)
        {
            // Stores the top-left corner instead of the centre. For X 200 and Width 120, the
            // stored X is 140. Convert.ToInt32 rounds 60.5 to 60.
            result.ID = (uint)ID;
            result.X = (uint)(X - Convert.ToInt32(Width / 2f));
            result.Y = (uint)(Y - Convert.ToInt32(Height / 2f));
        }

        /// <summary>
        /// Клонирует объект, создавая его точную копию.
        /// </summary>
        /// <returns>Клонированный объект.</returns>
        public override Shape Clone()
        {
            // The copy is always a RectElemBase with the same Type and Template. Its virtual
            // members keep their defaults, so its ElementSymbol reads "?".
            RectElemBase clone = new RectElemBase(Type, Template);
            clone.CopyFrom(this);
            return clone;
        }
    }
}
