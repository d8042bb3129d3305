/*
 * Supplies the translated interface texts of a charting component as one static table. The table
 * covers error messages, wizard page names and descriptions, series-view names, hatch and gradient
 * style names, menu verbs and short change notices. Each entry is built by its own field
 * initializer when the type is initialised. No member of the class reads, combines or checks the
 * entries afterwards, so callers pick an entry by field name and then read one language property
 * from it. Texts with {n} are composite-format templates whose indices must match the arguments
 * supplied. Spaces, quotes, tabs and line breaks written into the literals reach the screen
 * unchanged.
 */
using System;
using TEL = CYDENOR;

namespace OBDETO.UI.DevExLocalizers
{
  #region TChartStringId

  /// <summary>
  /// Holds one translation entry per interface text of the charting component. Each field is a
  /// TEL.Common.TDict filled through an object initializer, with one property per language code
  /// (EN, RU, PL, PT, ES, CN). A language left out of an initializer is simply not assigned for
  /// that entry, so entries differ in how many languages they carry. The fields are public static
  /// and not readonly, so any code can replace an entry at run time.
  /// </summary>
  static class TChartStringId
  {
    /// <summary>
    /// The trailing ellipsis on menu verbs marks commands that open a further dialog. Keep it in
    /// every language so the menus stay consistent.
    /// </summary>
    public static TEL.Common.TDict VerbLoadLayout = new TEL.Common.TDict()
    {
       EN = "Load...",
       RU = "Загрузка...",
    };
    /// <summary>
    /// Has the same texts as DefaultMaxValue. The two are separate fields, so a change to one does
    /// not reach the other.
    /// </summary>
    public static TEL.Common.TDict WizHatchMax = new TEL.Common.TDict()
    {
       EN = "Max",
       RU = "Верхнее значение",
       CN = "最大",
    };
    /// <summary>
    /// The number 0 in these range messages is part of the wording, not a placeholder. If a limit
    /// changes, every language must be edited by hand.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPercentPrecision = new TEL.Common.TDict()
    {
       EN = "The precision of the percent value should be greater than 0.",
       RU = "Точность процентной величины должна быть больше чем 0.",
       PL = "Liczba miejsc po przecinku w wartości procentowej musi być większa od 0.",
       PT = "A precisão do valor percentual deve ser maior que 0.",
       ES = "La precisión del porcentaje debe ser mayor que 0.",
       CN = "百分数值的精度应该大于0。",
    };
    /// <summary>
    /// The sentence has no placeholder, so neither the offending value nor the current scale type
    /// is named in any language. All six language properties are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidScaleType = new TEL.Common.TDict()
    {
       EN = "The specified value to convert to the scale's internal representation isn't compatible with the current scale type.",
       RU = "Значение, установленное чтобы преобразоваться в шкалу внутреннего отображения, не совместимо с текущим типом шкалы.",
       PL = "Wartość wybrana do skonwertowania do wewnętrznej reprezentacji skali jest niezgodna z obecnym typem skali.",
       PT = "O valor especificado para converter para a representação interna da escala não é compatível com o tipo de escala atual.",
       ES = "El valor especificado para convertir la representación de la escala no es compatible con el tipo de escala actual.",
       CN = "按标度的内部表示方法转换的指定值与当前的标度类型不兼容。",
    };
    /// <summary>
    /// Longer text that goes with VerbEditPalettes. EN ends with a full stop and RU does not;
    /// nothing in this class adds or strips punctuation, so each language keeps exactly what is
    /// written here.
    /// </summary>
    public static TEL.Common.TDict VerbEditPalettesDescription = new TEL.Common.TDict()
    {
       EN = "Open the Palettes Editor.",
       RU = "Открыть Редактор Палитр",
    };
    /// <summary>
    /// Polar X-axis notice that differs from MsgPolarAxisXRangeChanged only in the property named.
    /// PL and PT are not assigned. The ES value ends with a space that stays part of the text.
    /// </summary>
    public static TEL.Common.TDict MsgPolarAxisXGridSpacingChanged = new TEL.Common.TDict()
    {
       EN = "The grid spacing of a polar X-axis can't be changed.",
       RU = "Шаг сетки полярной оси Х не может быть изменен.",
       ES = "El espacio entre las celdas de un eje X (polar) no puede cambiarse. ",
       CN = "极地X轴的栅格间隔不能改变。",
    };
    /// <summary>
    /// In a verbatim string the line breaks are part of the text, so EN shows as three lines. The
    /// ES value starts with a line break and keeps the source indentation inside the string. It
    /// therefore renders with a leading blank line and leading spaces.
    /// </summary>
    public static TEL.Common.TDict PieIncorrectValuesText = new TEL.Common.TDict()
    {
       EN = @"This view can't represent negative
values. All values must be either greater
than or equal to zero.",
       RU = "Этот вид не может представлять отрицательные значения. Все значения должны быть больше или равны 0.",
       ES = @"
      This view can't represent negative
      values. All values must be either greater
      than or equal to zero.
    ",
    };
    /// <summary>
    /// Name of the plain area view. The 3D, stacked and 100% stacked forms are separate fields
    /// (SvnArea3D, SvnStackedArea, SvnFullStackedArea), each with its own set of languages, so
    /// renaming one does not touch the others.
    /// </summary>
    public static TEL.Common.TDict SvnArea = new TEL.Common.TDict()
    {
       EN = "Area",
       RU = "Области",
       PL = "Warstwowy",
       CN = "面积",
    };
    /// <summary>
    /// Width twin of MsgWebInvalidHeightUnit, differing only in the dimension named. Only EN and RU
    /// are set, and the RU value has no closing full stop.
    /// </summary>
    public static TEL.Common.TDict MsgWebInvalidWidthUnit = new TEL.Common.TDict()
    {
       EN = "The chart width must be set in pixels.",
       RU = "Ширина диаграммы должна быть установлена в пикселах",
    };
    /// <summary>
    /// EN is all lowercase, like ScaleTypeQualitative and ScaleTypeDateTime, while the RU value
    /// starts with a capital letter. Casing is stored per language and is not adjusted anywhere in
    /// this class.
    /// </summary>
    public static TEL.Common.TDict ScaleTypeNumerical = new TEL.Common.TDict()
    {
       EN = "numeric",
       RU = "Числовой",
    };
    /// <summary>
    /// AxisValue and StripLimit are code identifiers and stay in Latin letters in every language,
    /// including CN. PT is the only language not assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectStripLimitAxisValue = new TEL.Common.TDict()
    {
       EN = "The AxisValue property cannot be set to null for the StripLimit object.",
       RU = "Свойство AxisValue не должно быть  сведено к нулю для обьекта StripLimit.",
       PL = "Właściwość AxixValue nie może być ustawiona na null dla obiektu StripLimit.",
       ES = "La propiedad AxisValue no puede configurarse como nula para el objeto StripLimit.",
       CN = "StripLimit对象的轴值属性不能设置为空。",
    };
    /// <summary>
    /// Y-axis counterpart is TrnSecondaryAxesYChanged, which differs only in the axis letter. PT is
    /// not assigned, so this entry carries five languages.
    /// </summary>
    public static TEL.Common.TDict TrnSecondaryAxesXChanged = new TEL.Common.TDict()
    {
       EN = "Secondary axes X changed",
       RU = "Выбрана вторичная ось Х",
       PL = "Drugorzędne osie X zmienione",
       ES = "Eje secundario X cambiado",
       CN = "改变二级X轴",
    };
    /// <summary>
    /// EN is an upper-case keyword, as in FunctionNameMax, FunctionNameMin, FunctionNameAverage and
    /// FunctionNameCount. The RU values of these entries are ordinary words instead of keywords.
    /// </summary>
    public static TEL.Common.TDict FunctionNameSum = new TEL.Common.TDict()
    {
       EN = "SUM",
       RU = "Сумма",
    };
    /// <summary>
    /// Strict lower bound: by the wording 0 is outside the range and 1 is inside.
    /// MsgIncorrectTickmarkThickness, MsgIncorrectTickmarkLength and
    /// MsgIncorrectTickmarkMinorLength state the same bound for their own quantity.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTickmarkMinorThickness = new TEL.Common.TDict()
    {
       EN = "The thickness of the minor tickmark should be greater than 0.",
       RU = "Толщина малой временной отметки должна быть больше чем 0.",
       PL = "Grubość znacznika pomocniczego powinna być większa od 0.",
       PT = "A espessura do menor 'tickmark' deve ser maior que 0.",
       ES = "El grosor de la marca inferior debe ser mayor que 0.",
       CN = "最小刻度的厚度应该大于0。",
    };
    /// <summary>
    /// EN is just "Gantt", while the side-by-side form in SvnSideBySideGantt adds a prefix. ES and
    /// PT are not assigned here.
    /// </summary>
    public static TEL.Common.TDict SvnOverlappedGantt = new TEL.Common.TDict()
    {
       EN = "Gantt",
       RU = "Диаграмма Ганта",
       PL = "Gantta",
       CN = "甘特",
    };
    /// <summary>
    /// Fixed label with no placeholder. This differs from StyleColorNumber, which inserts a colour
    /// number.
    /// </summary>
    public static TEL.Common.TDict StyleAllColors = new TEL.Common.TDict()
    {
       EN = "All Colors",
       RU = "Все цвета",
       ES = "Todos los colores",
       CN = "所有颜色",
    };
    /// <summary>
    /// Default title for the argument axis, with all six languages assigned. AxisYDefaultTitle
    /// holds the value-axis counterpart in the same six languages.
    /// </summary>
    public static TEL.Common.TDict AxisXDefaultTitle = new TEL.Common.TDict()
    {
       EN = "Axis of arguments",
       RU = "Ось параметров",
       PL = "Oś argumentów",
       PT = "Eixo de Argumentos",
       ES = "Eje de argumentos",
       CN = "参数轴",
    };
    /// <summary>
    /// Page name that goes with WizChartTypePageDescription. EN, RU, ES and CN are assigned; PL and
    /// PT are not.
    /// </summary>
    public static TEL.Common.TDict WizChartTypePageName = new TEL.Common.TDict()
    {
       EN = "Chart Type",
       RU = "Виды диаграмм",
       ES = "Tipo de gráfico",
       CN = "图表类型",
    };
    /// <summary>
    /// EN ends with a space, so anything appended after the prefix is separated from it. The RU
    /// value has no trailing space.
    /// </summary>
    public static TEL.Common.TDict XYDiagramPanePrefix = new TEL.Common.TDict()
    {
       EN = "Pane ",
       RU = "Область окна",
    };
    /// <summary>
    /// The property name inside the escaped quotes stays in English in both EN and RU.
    /// MsgOverlappingOptionsSettingRuntimeError and MsgSynchronizePointOptionsSettingRuntimeError
    /// follow the same pattern with other property names.
    /// </summary>
    public static TEL.Common.TDict MsgLegendPointOptionsSettingRuntimeError = new TEL.Common.TDict()
    {
       EN = "The \"LegendPointOptions\" property can't be set at runtime.",
       RU = "Свойство \"LegendPointOptions\" не может быть установлено во время исполнения.",
    };
    /// <summary>
    /// One of two wizard group names, the other being WizPresentationGroupName. Both assign EN, RU,
    /// ES and CN only.
    /// </summary>
    public static TEL.Common.TDict WizConstructionGroupName = new TEL.Common.TDict()
    {
       EN = "Construction",
       RU = "Построение",
       ES = "Construcción",
       CN = "构造",
    };
    /// <summary>
    /// The RU value ends with a space inside the quotes, so that space is part of the text; EN has
    /// none.
    /// </summary>
    public static TEL.Common.TDict SvnSplineStackedArea = new TEL.Common.TDict()
    {
       EN = "Spline Area Stacked",
       RU = "Сплайн области с накоплением ",
    };
    /// <summary>
    /// The leading zero is kept in both languages, so the name reads "Percent05", not "Percent5".
    /// It sorts as text before "Percent10".
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent05 = new TEL.Common.TDict()
    {
       EN = "Percent05",
       RU = "Процент05",
    };
    /// <summary>
    /// 3D form of SvnDoughnut. Both entries set only EN and RU.
    /// </summary>
    public static TEL.Common.TDict SvnDoughnut3D = new TEL.Common.TDict()
    {
       EN = "Doughnut 3D",
       RU = "Кольцевая 3D",
    };
    /// <summary>
    /// 3D counterpart of SvnSideBySideBar. Like that entry, EN leaves out any side-by-side wording
    /// and reads as plain "Bar 3D".
    /// </summary>
    public static TEL.Common.TDict SvnSideBySideBar3D = new TEL.Common.TDict()
    {
       EN = "Bar 3D",
       RU = "C группировкой 3D",
    };
    /// <summary>
    /// Percent hatch names come as separate fields for 05, 10, 20, 25, 30, 40, 50, 60, 70, 75, 80
    /// and 90. Each sets EN and RU with the number joined to the word.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent30 = new TEL.Common.TDict()
    {
       EN = "Percent30",
       RU = "Процент30",
    };
    /// <summary>
    /// Short past-tense notice for removing one trend line. The collection-level notice is
    /// TrnTrendLinesChanged. Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict TrnTrendLineDeleted = new TEL.Common.TDict()
    {
       EN = "Trend line deleted",
       RU = "Линия тренда удалена",
    };
    /// <summary>
    /// Two sentences held in one string, so a line break between them would have to be written into
    /// each literal. All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgInternalPropertyChangeError = new TEL.Common.TDict()
    {
       EN = "This property is intended for internal use only. You're not allowed to change its value.",
       RU = "Это свойство предназначено только для внутреннего использования. Вам не разрешается изменять его значение.",
       PL = "Ten parametr jest przeznaczony do użytku wewnętrzego. Nie można go zmieniać.",
       PT = "Esta propriedade é apenas para uso interno. Você não está autorizado seu valor.",
       ES = "Ésta propiedad es únicamente para uso interno. No se permite cambiar su valor.",
       CN = "这个属性只能供内部使用。不允许改变它的值。",
    };
    /// <summary>
    /// Same EN, RU, PL, PT and ES texts as WizValueLevelValue. CN is set only here, so the two
    /// entries are not interchangeable for a CN reader.
    /// </summary>
    public static TEL.Common.TDict ValueMember = new TEL.Common.TDict()
    {
       EN = "Value",
       RU = "Значение",
       PL = "Wartość",
       PT = "Valor",
       ES = "Valor",
       CN = "值",
    };
    /// <summary>
    /// EN keeps the inner capital of ZigZag, and RU mirrors it in Cyrillic.
    /// </summary>
    public static TEL.Common.TDict WizHatchZigZag = new TEL.Common.TDict()
    {
       EN = "ZigZag",
       RU = "ЗигЗаг",
    };
    /// <summary>
    /// Inclusive bound: by the wording a fixed depth of 1 is accepted and 0 is not. PT is the one
    /// language not assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPlaneDepthFixed = new TEL.Common.TDict()
    {
       EN = "The fixed plane depth should be greater than or equal to 1.",
       RU = "Фиксированная глубина должен быть больше или равен 1.",
       PL = "Ustalona głębokość płaszczyzny powinna być większa lub równa 1.",
       ES = "La profundidad del plano fijo debe ser mayor y igual que 1.",
       CN = "固定平面的深度应该大于等于1。",
    };
    /// <summary>
    /// The field name places 3D before Area, but the EN text reads "Spline Area 3D". Compare
    /// SvnSplineAreaStacked3D and SvnSplineAreaFullStacked3D, where the text also ends with 3D.
    /// </summary>
    public static TEL.Common.TDict SvnSpline3DArea = new TEL.Common.TDict()
    {
       EN = "Spline Area 3D",
       RU = "Сплайн области 3D",
    };
    /// <summary>
    /// Description text for the page named by WizChartPageName. The RU value has no closing full
    /// stop.
    /// </summary>
    public static TEL.Common.TDict WizChartPageDescription = new TEL.Common.TDict()
    {
       EN = "Customize the chart's properties.",
       RU = "Настройка свойств диаграммы",
    };
    /// <summary>
    /// Names the secondary-axis case. MsgIncorrectSeriesViewAxisX covers the primary-axis case, and
    /// MsgNonExistentSeriesViewAxisY is the Y twin. The PL value ends with a trailing space.
    /// </summary>
    public static TEL.Common.TDict MsgNonExistentSeriesViewAxisX = new TEL.Common.TDict()
    {
       EN = "Can't set the series view's X-axis, because the specified secondary axis isn't contained in the diagram's collection of secondary X-axes.",
       RU = "Невозможно отобразить последовательность оси Х, так как указанная вторичная ось не содержится в наборе вторичных осей диаграммы.",
       PL = "Nie można ustawić osi X, ponieważ wybrana oś drugorzędna nie należy do kolekcji drugorzędnych osi X diagramu. ",
       ES = "El eje X de la vista de la serie no puede configurarse  porque el eje secundario especificado no figura en la colección del diagrama de ejes secundarios X.",
       CN = "不能设置系列视图的X轴，因为在图表二级X轴的采集中不包含指定的二级轴。",
    };
    /// <summary>
    /// All six languages are assigned. PT and ES capitalise "Gráfico" inside the title.
    /// </summary>
    public static TEL.Common.TDict DefaultChartTitle = new TEL.Common.TDict()
    {
       EN = "Chart Title",
       RU = "Заголовок",
       PL = "Tytuł wykresu",
       PT = "Título do Gráfico",
       ES = "Título del Gráfico",
       CN = "图表标题",
    };
    /// <summary>
    /// Longer text for VerbResetLegendPointOptions. TrnLegendPointOptionsReset names the change
    /// once it is done.
    /// </summary>
    public static TEL.Common.TDict VerbResetLegendPointOptionsDescription = new TEL.Common.TDict()
    {
       EN = "Revert the legend point options to their default values.",
       RU = "Вернуть описание опций точки в состояние По умолчанию",
    };
    /// <summary>
    /// 2D form of SvnDoughnut3D. Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict SvnDoughnut = new TEL.Common.TDict()
    {
       EN = "Doughnut",
       RU = "Кольцевая",
    };
    /// <summary>
    /// Inclusive bound at 0: by the wording 0 passes and -1 fails. Same wording as
    /// MsgIncorrectSeriesDistanceFixed apart from the noun.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSeriesIndentFixed = new TEL.Common.TDict()
    {
       EN = "The fixed series indent should be greater than or equal to 0.",
       RU = "Фиксированный отступ между сериями должен быть больше или равен 0.",
       PL = "Ustalone wcięcie serii musi być większe lub równe 0.",
       ES = "El valor de desplazamiento fijo de las series debe ser mayor o igual que 0.",
       CN = "固定系列的缩进应该大于等于0。",
    };
    /// <summary>
    /// EN, RU and PT put a space before the exclamation mark; PL, ES and CN do not. ES opens with
    /// the inverted mark "¡".
    /// </summary>
    public static TEL.Common.TDict MsgPaletteEditingIsntAllowed = new TEL.Common.TDict()
    {
       EN = "Editing isn't allowed !",
       RU = "Редактирование не разрешается !",
       PL = "Edycja jest zabroniona!",
       PT = "Edição não é permitida !",
       ES = "¡No se permite editar!",
       CN = "不允许编辑！",
    };
    /// <summary>
    /// The EN line break inside the verbatim string is part of the displayed text. Re-flowing the
    /// source lines changes where the text wraps on screen.
    /// </summary>
    public static TEL.Common.TDict PrintSizeModeNone = new TEL.Common.TDict()
    {
       EN = @"None (a chart is printed with the size identical to that
shown on the form)",
       RU = "Нет (печать диаграммы по размерам, идентичным размерам на открытой форме)",
       ES = @"
      None (a chart is printed with the size identical to that shown
      on the form)
    ",
    };
    /// <summary>
    /// Caption text with only EN and RU assigned. TrnSummaryFunctionChanged names the related
    /// change notice.
    /// </summary>
    public static TEL.Common.TDict TitleSummaryFunction = new TEL.Common.TDict()
    {
       EN = "Summary Function",
       RU = "Итоговая функция",
    };
    /// <summary>
    /// Same layout as PrintSizeModeNone. EN wraps onto a second line inside its verbatim string. ES
    /// opens and closes with line breaks and carries the source indentation. RU is one line.
    /// </summary>
    public static TEL.Common.TDict PrintSizeModeStretch = new TEL.Common.TDict()
    {
       EN = @"Stretch (a chart is stretched or shrunk to fit the page
on which it is printed)",
       RU = "Растяжение (диаграмма растянута или обрезана размерами печатаемой страницы)",
       ES = @"
      Stretch (a chart is stretched or shrunk to fit the page
      on which it is printed)
    ",
    };
    /// <summary>
    /// 3D stacked bar name. Only EN and RU are set; the 2D form is SvnStackedBar.
    /// </summary>
    public static TEL.Common.TDict SvnStackedBar3D = new TEL.Common.TDict()
    {
       EN = "Bar 3D Stacked",
       RU = "C накоплением 3D",
    };
    /// <summary>
    /// Small size of the checkerboard hatch; the large size is WizHatchLargeCheckerBoard. Both are
    /// single joined words in EN and RU.
    /// </summary>
    public static TEL.Common.TDict WizHatchSmallCheckerBoard = new TEL.Common.TDict()
    {
       EN = "SmallCheckerBoard",
       RU = "МелкаяШахматнаяДоска",
    };
    /// <summary>
    /// General runtime message with no property name. Entries such as MsgLabelSettingRuntimeError
    /// name a specific property instead. All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgDesignTimeOnlySetting = new TEL.Common.TDict()
    {
       EN = "This property can't be customized at runtime.",
       RU = "Это свойство не может быть установлено во время работы.",
       PL = "Parametr nie może być ustawiana w trakcie działania programu.",
       PT = "Esta propriedade não pode ser alterada em tempo de execução.",
       ES = "No se puede establecer esta propiedad en tiempo de ejecución.",
       CN = "程序运行时不能设置此项属性。",
    };
    /// <summary>
    /// One of three diamond hatch names, with WizHatchSolidDiamond and WizHatchDottedDiamond.
    /// </summary>
    public static TEL.Common.TDict WizHatchOutlinedDiamond = new TEL.Common.TDict()
    {
       EN = "OutlinedDiamond",
       RU = "ОбведенныйРомб",
    };
    /// <summary>
    /// Short command text. VerbResetLegendPointOptionsDescription is the longer text for the same
    /// command.
    /// </summary>
    public static TEL.Common.TDict VerbResetLegendPointOptions = new TEL.Common.TDict()
    {
       EN = "Reset legend point options",
       RU = "Сбросить описание опций точки",
    };
    /// <summary>
    /// The EN range is 0 to 100, but RU states 1000. Translations carry their own numbers, so
    /// checking a limit means reading each language.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectMinorCount = new TEL.Common.TDict()
    {
       EN = "The number of minor count should be greater than 0 and less than 100.",
       RU = "Число единицы отсчета должно быть больше чем 0 и меньше чем 1000.",
       PL = "Liczba punktów podziałki szczegółowej musi być większa od 0 i mniejsza od 100.",
       ES = "El número del recuento menor debe ser mayor que 0 y menor que 100.",
       CN = "最小计数的数量应该大于0且小于100。",
    };
    /// <summary>
    /// Wide weight of the downward diagonal; WizHatchWideUpwardDiagonal is the other direction.
    /// </summary>
    public static TEL.Common.TDict WizHatchWideDownwardDiagonal = new TEL.Common.TDict()
    {
       EN = "WideDownwardDiagonal",
       RU = "ШирокийВнизПоДиагонали",
    };
    /// <summary>
    /// PT wraps the untranslated word in single quotes, which show on screen. All six languages are
    /// assigned.
    /// </summary>
    public static TEL.Common.TDict TrnStripsChanged = new TEL.Common.TDict()
    {
       EN = "Strips changed",
       RU = "Полосы изменились",
       PL = "Paski zmienione",
       PT = "'Strips' alterados",
       ES = "Cintas cambiadas",
       CN = "改变标记线",
    };
    /// <summary>
    /// Height twin of MsgWebInvalidWidthUnit. RU has no closing full stop.
    /// </summary>
    public static TEL.Common.TDict MsgWebInvalidHeightUnit = new TEL.Common.TDict()
    {
       EN = "The chart height must be set in pixels.",
       RU = "Высота диаграммы должна быть установлена в пикселах",
    };
    /// <summary>
    /// Notice for removing a series title; TrnSeriesTitleChanged covers edits. Both set only EN and
    /// RU.
    /// </summary>
    public static TEL.Common.TDict TrnSeriesTitleDeleted = new TEL.Common.TDict()
    {
       EN = "Series title deleted",
       RU = "Заголовки серий удалены",
    };
    /// <summary>
    /// {0} is a composite-format placeholder. Every translation must keep each placeholder index
    /// the EN text uses, or the substituted value will be missing from that language.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPieArgumentScaleType = new TEL.Common.TDict()
    {
       EN = "{0} argument scale type cannot be specified, because the existing exploded point filters don't correspond to it.",
       RU = "Шкала типов параметра {0} не указана, так как фильтр существующих исключенных точек не соответствует ему.",
       ES = "No puede especificarse el tipo de escala de argumento {0} porque los filtros del punto explotado existentes no corresponden a este tipo.   ",
       CN = "不能指定{0}参数的标度类型，因为当前的爆破分散点过滤器与它不匹配。",
    };
    /// <summary>
    /// {0} appears twice, once negated. Both uses take the same argument, so one value gives the
    /// symmetric range, for example 50 gives "-50 ... 50".
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectVerticalScrollPercent = new TEL.Common.TDict()
    {
       EN = "The vertical scroll percent should be greater than or equal to -{0} and less than or equal to {0}.",
       RU = "Процент вертикальной прокрутки должен быть большим либо равным -{0} и меньшим либо равным {0}.",
       ES = "El porcentaje de desplazamiento vertical debe ser mayor o igual que  -{0} y menor o igual que  {0}.",
       CN = "垂直滚动百分数应该大于等于-{0}且小于等于{0}。",
    };
    /// <summary>
    /// Command text. VerbDataSnapshotDescription explains the command, and MsgDataSnapshot is the
    /// message shown when it finishes.
    /// </summary>
    public static TEL.Common.TDict VerbDataSnapshot = new TEL.Common.TDict()
    {
       EN = "Data Snapshot",
       RU = "Моментальный снимок данных",
    };
    /// <summary>
    /// Hatch name; EN and RU only.
    /// </summary>
    public static TEL.Common.TDict WizHatchTrellis = new TEL.Common.TDict()
    {
       EN = "Trellis",
       RU = "Матрица",
    };
    /// <summary>
    /// Page name for binding series to data. Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WizSeriesDataBindingPageName = new TEL.Common.TDict()
    {
       EN = "Series Binding",
       RU = "Серия связываний",
    };
    /// <summary>
    /// {0} takes the required count. For example, 4 gives "It's necessary to specify 4 value data
    /// members for the current series view."
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectValueDataMemberCount = new TEL.Common.TDict()
    {
       EN = "It's necessary to specify {0} value data members for the current series view.",
       RU = "Необходимо выставить значение {0} для  элементов текущего отображения серии.",
       PL = "Niezbędne jest podanie wartości {0} dla aktualnego widoku serii.",
       PT = "É necessário especificar {0} membros de dados de valores para a visão de séries atual.",
       ES = "Es preciso indicar {0} valores de data para el gráfico de la serie actual.",
       CN = "需要为当前系列视图指定{0}值数据成员。",
    };
    /// <summary>
    /// Percent40 hatch name, following the same joined-number rule as the other percent names.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent40 = new TEL.Common.TDict()
    {
       EN = "Percent40",
       RU = "Процент40",
    };
    /// <summary>
    /// Only EN is set, as in FibonacciArcs and FibonacciRetracement.
    /// </summary>
    public static TEL.Common.TDict FibonacciFans = new TEL.Common.TDict()
    {
       EN = "Fibonacci Fans",
    };
    /// <summary>
    /// Percent80 hatch name, EN and RU only.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent80 = new TEL.Common.TDict()
    {
       EN = "Percent80",
       RU = "Процент80",
    };
    /// <summary>
    /// Page name for entering points. Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WizSeriesPointPageName = new TEL.Common.TDict()
    {
       EN = "Points",
       RU = "Точки",
    };
    /// <summary>
    /// Same texts as FunctionArgumentName. PL is not assigned in either entry.
    /// </summary>
    public static TEL.Common.TDict ArgumentMember = new TEL.Common.TDict()
    {
       EN = "Argument",
       RU = "Параметр",
       PT = "Argumento",
       ES = "Argumento",
       CN = "参数",
    };
    /// <summary>
    /// Same six texts as WizValueLevelHigh. The two are separate fields, so editing one leaves the
    /// other unchanged.
    /// </summary>
    public static TEL.Common.TDict HighValueMember = new TEL.Common.TDict()
    {
       EN = "High",
       RU = "Верхнее",
       PL = "Wysoki",
       PT = "Alto",
       ES = "Mayor",
       CN = "高",
    };
    /// <summary>
    /// Inclusive bound at 0. The PL value has no closing full stop, and ES quotes the English word
    /// in single quotes.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPadding = new TEL.Common.TDict()
    {
       EN = "The padding should be greater than or equal to 0.",
       RU = "Заполнение должно быть больше или равно 0.",
       PL = "Odstępy powinny być większe lub równe 0",
       ES = "El 'padding' debe ser mayor o igual que 0.",
       CN = "补白应该大于等于0。",
    };
    /// <summary>
    /// EN spans two lines in a verbatim string. The RU text covers only the first half of the hint.
    /// </summary>
    public static TEL.Common.TDict Msg3DRotationToolTip = new TEL.Common.TDict()
    {
       EN = @"Use Ctrl with the left mouse button
to rotate the chart.",
       RU = "Используйте Ctrl вместе с левой кнопкой мыши",
       ES = @"
      Use Ctrl with the left mouse button
      to rotate the chart.
    ",
    };
    /// <summary>
    /// 3D area name with EN, RU and CN assigned.
    /// </summary>
    public static TEL.Common.TDict SvnArea3D = new TEL.Common.TDict()
    {
       EN = "Area 3D",
       RU = "Области 3D",
       CN = "3维面积",
    };
    /// <summary>
    /// Only EN is set. WizGradientToCenter, by contrast, also carries RU.
    /// </summary>
    public static TEL.Common.TDict WizGradientToCenterVertical = new TEL.Common.TDict()
    {
       EN = "ToCenterVertical",
    };
    /// <summary>
    /// Uses two placeholders, {0} and {1}. Their order may differ between languages, but each
    /// translation must keep both indices.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidFilterCondition = new TEL.Common.TDict()
    {
       EN = "The {0} condition can't be applied to the \"{1}\" data.",
       RU = "Условие {0} не может быть применено к данным \"{1}\".",
       PL = "Warunek {0} nie może być zastosowany dla danych \"{1}\".",
       PT = "A condição {0} não pode ser aplicada para o dado \"{1}\".",
       ES = "La condición {0} no puede aplicarse a los datos \"{1}\".",
       CN = "{0}情况不能应用\"{1}\"数据。",
    };
    /// <summary>
    /// Parenthesised marker whose brackets are part of the string in every language, like
    /// InvisibleSeriesView.
    /// </summary>
    public static TEL.Common.TDict IncompatibleSeriesView = new TEL.Common.TDict()
    {
       EN = "(incompatible)",
       RU = "(несовместимая)",
       PL = "(niezgodne)",
       ES = "(no compatible con vista primaria)",
       CN = "(不兼容)",
    };
    /// <summary>
    /// Three-line EN verbatim text. The line breaks are part of the message that is shown.
    /// </summary>
    public static TEL.Common.TDict MsgEmptyChart = new TEL.Common.TDict()
    {
       EN = @"There are no visible series to represent in a chart.
Try to add new series, or make sure that
at least one of them is visible.",
       RU = "Отсутствует видимая серия на диаграмме. Попробуйте добавить новую серию, или постарайтесь сделать по меньшей мере одну видимую.",
       ES = @"
      There are no visible series to represent in a chart.
      Try to add new series, or make sure that
      at least one of them is visible.
    ",
    };
    /// <summary>
    /// By the EN wording 0 pixels is accepted and -1 is not.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidPaneSizeInPixels = new TEL.Common.TDict()
    {
       EN = "The pane's size in pixels should be greater than or equal to 0.",
       RU = "Размер графика в пикселах должен быть больше 0.",
    };
    /// <summary>
    /// Same six texts as OpenValueMember, held in a separate field.
    /// </summary>
    public static TEL.Common.TDict WizValueLevelOpen = new TEL.Common.TDict()
    {
       EN = "Open",
       RU = "Открыть",
       PL = "Otwórz",
       PT = "Abrir",
       ES = "Abrir",
       CN = "打开",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict TrnCustomAxisLabelChanged = new TEL.Common.TDict()
    {
       EN = "Custom Axis Labels changed",
       RU = "Пользовательские метки оси изменились",
       PL = "Etykiety osi niestandardowych zmienione",
       PT = "Rótulos de Eixos Personalizados alterados",
       ES = "Título del eje personalizado cambiado",
       CN = "改变定制的轴标记",
    };
    /// <summary>
    /// Strict bound: a height of 0 fails and 1 passes. MsgIncorrectArrowWidth adds an oddness rule
    /// that this entry does not have.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectArrowHeight = new TEL.Common.TDict()
    {
       EN = "The arrow height should be greater than 0.",
       RU = "Высота стрелки должна быть больше чем 0.",
       PL = "Wysokość strzałki musi być większa od zera.",
       ES = "La altura de la flecha debe ser mayor que 0.",
       CN = "箭头的高度应该大于0。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict MsgNullFinancialIndicatorArgument = new TEL.Common.TDict()
    {
       EN = "The argument of the financial indicator's point can't be set to null.",
       RU = "Параметр финансового индикатора не может быть установлен в 0.",
    };
    /// <summary>
    /// EN, RU and CN are assigned.
    /// </summary>
    public static TEL.Common.TDict DefaultWizardPageLabel = new TEL.Common.TDict()
    {
       EN = "Wizard Page",
       RU = "Страница Мастера",
       CN = "向导页",
    };
    /// <summary>
    /// Dashed hatch names come in four fields: UpwardDiagonal, DownwardDiagonal, Horizontal and
    /// Vertical.
    /// </summary>
    public static TEL.Common.TDict WizHatchDashedUpwardDiagonal = new TEL.Common.TDict()
    {
       EN = "DashedUpwardDiagonal",
       RU = "ШтриховойВверхПоДиагонали",
    };
    /// <summary>
    /// Gradient direction name. Its reverse is WizGradientFromCenter, and both set EN and RU.
    /// </summary>
    public static TEL.Common.TDict WizGradientToCenter = new TEL.Common.TDict()
    {
       EN = "ToCenter",
       RU = "КЦентру",
    };
    /// <summary>
    /// Shares EN "Panes" with PanesVisibilityDialogPanesColumn, but the RU texts differ, so neither
    /// can replace the other.
    /// </summary>
    public static TEL.Common.TDict WizPanesPageName = new TEL.Common.TDict()
    {
       EN = "Panes",
       RU = "Область диаграммы",
    };
    /// <summary>
    /// Radar set with SvnRadarArea and SvnRadarPoint. Each of them assigns EN, RU, ES and CN.
    /// </summary>
    public static TEL.Common.TDict SvnRadarLine = new TEL.Common.TDict()
    {
       EN = "Radar Line",
       RU = "Радарная линия",
       ES = "Línea Radar",
       CN = "雷达线形",
    };
    /// <summary>
    /// Spline area name, EN and RU only.
    /// </summary>
    public static TEL.Common.TDict SvnSplineArea = new TEL.Common.TDict()
    {
       EN = "Spline Area",
       RU = "Сплайн области",
    };
    /// <summary>
    /// Alignment.Zero is written as a code identifier in EN, RU and PL. The PL and ES values end
    /// with a trailing space.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidZeroAxisAlignment = new TEL.Common.TDict()
    {
       EN = "The Alignment can't be set to Alignment.Zero for the secondary axis.",
       RU = "Выравнивание не может быть установлено в Alignment.Zero для вторичной оси.",
       PL = "Wyrównanie nie może być ustawione na Alignment.Zero dla osi drugorzędnej. ",
       ES = "La Alineación no puede configurarse en Cero para el eje secundario. ",
       CN = "对于二级轴，对齐不能设置为对齐.Zero。",
    };
    /// <summary>
    /// EN keeps LegendPointOptions as one identifier word.
    /// </summary>
    public static TEL.Common.TDict TrnLegendPointOptionsReset = new TEL.Common.TDict()
    {
       EN = "LegendPointOptions reset",
       RU = "Сбросить перечень опций точки",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectImageFormat = new TEL.Common.TDict()
    {
       EN = "Impossible to export a chart to the specified image format.",
       RU = "Невозможно экспортировать схему  в указанный формат изображения.",
       PL = "Eksport wykresu do podanego formatu graficznego nie jest możliwy.",
       PT = "Impossível exportar um gráfico para o formato de imagem especificado.",
       ES = "No es posible exportar el gráfico al formato especificado.",
       CN = "不可能按指定的图象格式输出表格。",
    };
    /// <summary>
    /// Compares two values instead of a fixed bound. With a minimum of 10, a maximum of 10 fails
    /// and 11 passes. Only EN is set; MsgIncorrectBubbleMinSize states the other side.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectBubbleMaxSize = new TEL.Common.TDict()
    {
       EN = "The maximum size should be greater than the minimum size.",
    };
    /// <summary>
    /// EN only, like the other Fibonacci names.
    /// </summary>
    public static TEL.Common.TDict FibonacciArcs = new TEL.Common.TDict()
    {
       EN = "Fibonacci Arcs",
    };
    /// <summary>
    /// {0} receives the colour's number, so "Color {0}" with 3 gives "Color 3".
    /// </summary>
    public static TEL.Common.TDict StyleColorNumber = new TEL.Common.TDict()
    {
       EN = "Color {0}",
       RU = "Цвет {0}",
       CN = "颜色 {0}",
    };
    /// <summary>
    /// All but PT are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnLine3D = new TEL.Common.TDict()
    {
       EN = "Line 3D",
       RU = "Объемный график",
       PL = "Liniowy trójwymiarowy",
       ES = "Línea 3D",
       CN = "3维线形",
    };
    /// <summary>
    /// Strict bound: 0 fails and 1 passes. All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectAxisThickness = new TEL.Common.TDict()
    {
       EN = "The axis thickness should be greater than 0.",
       RU = "Толщина оси должна быть больше чем 0.",
       PL = "Grubość osi powinna być większa od zera.",
       PT = "A largura do eixo deve ser maior que 0.",
       ES = "El grosor del eje debe ser mayor que 0.",
       CN = "轴的厚度应该大于0。",
    };
    /// <summary>
    /// Inclusive on both ends: 3 and 25 pass, while 2 and 26 fail. The same numbers appear in all
    /// five assigned languages.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectScrollBarThickness = new TEL.Common.TDict()
    {
       EN = "The scroll bar thickness should be greater than or equal to 3 and less than or equal to 25.",
       RU = "Толщина полосы прокрутки должна быть больше чем или равной 3 и меньше чем или равной 25.",
       PL = "Grubość paska przewijania musi być większa lub równa 3 i mniejsza lub równa 25.",
       ES = "El grosor de la barra de desplazamiento debe ser mayor o igual que 3 y menor o igual que 25.",
       CN = "滚动条的厚度应该大于等于3且小于等于25。",
    };
    /// <summary>
    /// The "100%" suffix marks the full-stacked form in EN, PL, PT, ES and CN.
    /// </summary>
    public static TEL.Common.TDict SvnFullStackedBar = new TEL.Common.TDict()
    {
       EN = "Bar Stacked 100%",
       RU = "C накоплением 3D",
       PL = "Słupkowy skumulowany 100%",
       PT = "Barras Empilhadas 100%",
       ES = "Barra Acumulada 100%",
       CN = "百分之百柱状堆叠",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict TrnAxisVisibilityChanged = new TEL.Common.TDict()
    {
       EN = "Axis visibility changed",
       RU = "Видимость осей изменена",
    };
    /// <summary>
    /// Spline form of the 100% stacked area, EN and RU only.
    /// </summary>
    public static TEL.Common.TDict SvnSplineFullStackedArea = new TEL.Common.TDict()
    {
       EN = "Spline Area Stacked 100%",
       RU = "Сплайн области с накоплением 100%",
    };
    /// <summary>
    /// The minimum counterpart is DefaultMinValue. EN, RU and CN are assigned here; PL, PT and ES
    /// are not.
    /// </summary>
    public static TEL.Common.TDict DefaultMaxValue = new TEL.Common.TDict()
    {
       EN = "Max",
       RU = "Верхнее значение",
       CN = "最大",
    };
    /// <summary>
    /// The parenthesised remark is part of the sentence in every language.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidDataSource = new TEL.Common.TDict()
    {
       EN = "Invalid datasource type (no supported interfaces are implemented).",
       RU = "Неверный источник данных ( не поддерживаемые интерефейсы  не управляются).",
       PL = "Niepoprawny typ źródła danych (brak odpowiednich interfejsów)",
       PT = "Tipo de fonte de dados inválido (nenhuma interface suportada é implementada).",
       ES = "Fuente de datos no válido (No implanta ningún interfaz requerido).",
       CN = "无效的数据源类型(没有支持的接口可执行)。",
    };
    /// <summary>
    /// Inclusive bound: 0 passes. RU has no closing full stop.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPaneDistance = new TEL.Common.TDict()
    {
       EN = "The distance between the panes should be greater than or equal to 0.",
       RU = "Расстояние между графиками на диаграмме должно быть больше или равно 0",
    };
    /// <summary>
    /// Column header shown next to PanesVisibilityDialogPanesColumn. Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict PanesVisibilityDialogVisibleColumn = new TEL.Common.TDict()
    {
       EN = "Visible",
       RU = "Видимость",
    };
    /// <summary>
    /// Caption text that shares the IO prefix with IODeleteAxis and IODeleteDefaultPane. All but PT
    /// are assigned.
    /// </summary>
    public static TEL.Common.TDict IOCaption = new TEL.Common.TDict()
    {
       EN = "Illegal Operation",
       RU = "Не допустимое действие",
       PL = "Niedozwolona operacja",
       ES = "Operación no permitida",
       CN = "非法操作",
    };
    /// <summary>
    /// EN and the other translations take {0} and {1}. The ES text has only {0} and fixes the scale
    /// word, so a {1} argument is not shown in Spanish.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleValueDataMember = new TEL.Common.TDict()
    {
       EN = "The type of the \"{0}\" value data member isn't compatible with the {1} scale.",
       RU = "Тип \"{0}\" значения не совместим с этой {1} шкалой.",
       PL = "Typ składowej danych \"{0}\" jest niezgodny ze skalą {1}.",
       ES = "El tipo de datos del valor \"{0}\" no es compatible con la escala numérica.",
       CN = "\"{0}\"值数据成员的类型和{1}标度不兼容。",
    };
    /// <summary>
    /// Backward diagonal; the forward one is WizHatchForwardDiagonal.
    /// </summary>
    public static TEL.Common.TDict WizHatchBackwardDiagonal = new TEL.Common.TDict()
    {
       EN = "BackwardDiagonal",
       RU = "ОбратныйДиагональный",
    };
    /// <summary>
    /// The overlapped form is SvnOverlappedGantt. PT is not assigned.
    /// </summary>
    public static TEL.Common.TDict SvnSideBySideGantt = new TEL.Common.TDict()
    {
       EN = "Side By Side Gantt",
       RU = "Двусторонняя диаграмма Ганта",
       PL = "Gantta równoległy",
       ES = "Gantt uno a lado de otro",
       CN = "并排甘特",
    };
    /// <summary>
    /// Upper-case keyword in EN; RU uses a word.
    /// </summary>
    public static TEL.Common.TDict FunctionNameMax = new TEL.Common.TDict()
    {
       EN = "MAX",
       RU = "Максимум",
    };
    /// <summary>
    /// One of three axis alignments, with WizAxesAlignmentNear and WizAxesAlignmentFar.
    /// </summary>
    public static TEL.Common.TDict WizAxesAlignmentZero = new TEL.Common.TDict()
    {
       EN = "Zero",
       RU = "Нет",
    };
    /// <summary>
    /// Same three texts as DefaultMinValue, held separately. Mirrors WizHatchMax.
    /// </summary>
    public static TEL.Common.TDict WizHatchMin = new TEL.Common.TDict()
    {
       EN = "Min",
       RU = "Нижнее значение",
       CN = "最小",
    };
    /// <summary>
    /// ES puts a space before the ellipsis; the other languages do not.
    /// </summary>
    public static TEL.Common.TDict WizSpecifyDataFilters = new TEL.Common.TDict()
    {
       EN = "Click the ellipsis button...",
       RU = "Щелкните кнопкой замещающего знака...",
       ES = "Haga clic en el botón de puntos suspensivos ...",
       CN = "点击省略符按钮...",
    };
    /// <summary>
    /// EN wraps {0} in single quotes and RU does not. For example, ("X", "Y") gives "The 'X'
    /// summary function is incompatible with the Y scale."
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleSummaryFunction = new TEL.Common.TDict()
    {
       EN = "The '{0}' summary function is incompatible with the {1} scale.",
       RU = "Итог функции {0} несовместим со шкалой  {1}.",
    };
    /// <summary>
    /// All but PT are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnManhattanBar = new TEL.Common.TDict()
    {
       EN = "Manhattan Bar",
       RU = "Манхэттенская",
       PL = "Słupkowy trójwymiarowy",
       ES = "Barra Manhattan",
       CN = "曼哈顿柱状",
    };
    /// <summary>
    /// All six languages are assigned. The 3D form is SvnStepLine3D.
    /// </summary>
    public static TEL.Common.TDict SvnStepLine = new TEL.Common.TDict()
    {
       EN = "Step Line",
       RU = "Шаговая линия",
       PL = "Schodkowy",
       PT = "Degrau",
       ES = "Línea Escalonada",
       CN = "阶越线形",
    };
    /// <summary>
    /// Two sentences in EN. The ES value ends with a space.
    /// </summary>
    public static TEL.Common.TDict MsgCalcHitInfoNotSupported = new TEL.Common.TDict()
    {
       EN = "Hit testing for 3D Chart Types isn't supported. So, this method is supported for 2D Chart Types only.",
       RU = "Проверка показала отсутствие поддержки объемных типов диаграмм. Этот метод поддерживает только двумерные типы.",
       PL = "Wykrywanie kliknięć dla wykresów trójwymiarowych nie jest obsługiwane. Ta metoda jest zatem obsługiwana tylko dla wykresów dwuwymiarowych.",
       ES = "Hit testing para tipos de gráficos 3D no está soportado, solamente para gráficos 2D. ",
       CN = "3维图表类型不支持点击测试。这种方法只用于2维图表类型。",
    };
    /// <summary>
    /// Only EN is set.
    /// </summary>
    public static TEL.Common.TDict MsgPolarAxisXLogarithmic = new TEL.Common.TDict()
    {
       EN = "The PolarAxisX doesn't support logarithmic mode.",
    };
    /// <summary>
    /// EN requires an odd width greater than 0, for example 1, 3 or 5. The RU text mentions only
    /// "greater than 0".
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectArrowWidth = new TEL.Common.TDict()
    {
       EN = "The arrow width should be always odd and greater than 0.",
       RU = "Ширина стрелки должна всегда быть больше чем 0.",
       PL = "Szerokość strzałki musi być zawsze nieparzysta i większa od zera.",
       ES = "El ancho de la flecha debe ser siempre impar y mayor que 0.",
       CN = "箭头的宽度应该总为大于0的奇数。",
    };
    /// <summary>
    /// Page name for palettes and styles; the description is WizAppearancePageDescription.
    /// </summary>
    public static TEL.Common.TDict WizAppearancePageName = new TEL.Common.TDict()
    {
       EN = "Appearance",
       RU = "Палитра",
       ES = "Apariencia",
       CN = "外观",
    };
    /// <summary>
    /// Date-time unit names run from Millisecond to Year in separate fields. Millisecond, Week and
    /// Quarter carry EN only, and the others carry EN and RU.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitYear = new TEL.Common.TDict()
    {
       EN = "Year",
       RU = "Год",
    };
    /// <summary>
    /// By the EN wording an ID of 0 is accepted and -1 is rejected. ES quotes the English phrase.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectChildSeriesPointID = new TEL.Common.TDict()
    {
       EN = "Child series point's ID must be positive or equal to zero.",
       RU = "ID дочерней последовательности точек положительным или равным нулю.",
       PL = "ID punktu serii powiązanej musi być większy lub równy zeru.",
       ES = "El ID del \"child series point\" debe ser positivo o cero.",
       CN = "子系列点的ID必须为正或者等于0。",
    };
    /// <summary>
    /// The property name stays quoted and in English in both languages.
    /// </summary>
    public static TEL.Common.TDict MsgOverlappingOptionsSettingRuntimeError = new TEL.Common.TDict()
    {
       EN = "The \"OverlappingOptions\" property can't be set at runtime.",
       RU = "Свойство \"OverlappingOptions\" не может быть установлено во время исполнения.",
    };
    /// <summary>
    /// Page name; the description is WizDiagramPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizDiagramPageName = new TEL.Common.TDict()
    {
       EN = "Diagram",
       RU = "Диаграмма",
       ES = "Diagrama",
       CN = "图表",
    };
    /// <summary>
    /// Polar set with SvnPolarArea and SvnPolarPoint, each assigning EN, RU, ES and CN.
    /// </summary>
    public static TEL.Common.TDict SvnPolarLine = new TEL.Common.TDict()
    {
       EN = "Polar Line",
       RU = "Полярная линия",
       ES = "Línea Polar",
       CN = "极地线形",
    };
    /// <summary>
    /// For whole numbers the range is 0 to 999. The ES text states exactly that range as "entre 0 y
    /// 999".
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectLegendSpacingHorizontal = new TEL.Common.TDict()
    {
       EN = "The legend horizontal spacing should be greater than or equal to 0 and less than 1000.",
       RU = "Размер горизонтального междустрочного интервала должен быть больше или равен 0 и меньше чем 1000.",
       PL = "Lewy i prawy margines legendy musi być większy lub równy 0 i mniejszy niż 1000.",
       PT = "O espaçamento horizontal da legenda deve ser maior ou igual a 0 e menor que 1000.",
       ES = "El espaciado horizontal de la leyenda debe ser entre 0 y 999.",
       CN = "图例水平间距应该大于等于0小于1000。",
    };
    /// <summary>
    /// Same pattern as the ConstantLine and StripLimit entries: the type name stays as a Latin
    /// identifier.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectCustomAxisLabelAxisValue = new TEL.Common.TDict()
    {
       EN = "AxisValue can't be set to null for the CustomAxisLabel object.",
       RU = "AxisValue не может быть установлено в null для объекта CustomAxisLabel.",
       PL = "Wartość osi dla obiektu CustomAxisLabel nie może być ustawiona na null.",
       ES = "AxisValue no puede ser nulo para el objeto CustomAxisLabel.",
       CN = "CustomAxisLabel对象，其轴值不能设置为空。",
    };
    /// <summary>
    /// {0} is not quoted. For example, "Dark" gives "The chart doesn't contain an appearance with
    /// the Dark name."
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectAppearanceName = new TEL.Common.TDict()
    {
       EN = "The chart doesn't contain an appearance with the {0} name.",
       RU = "График не содержит внешний вид с именем {0}.",
       ES = "El gráfico no contiene una apariencia con el nombre {0}.",
       CN = "图表不包含名称为{0}的外观。",
    };
    /// <summary>
    /// Column header; shares EN with WizPanesPageName but has its own RU text.
    /// </summary>
    public static TEL.Common.TDict PanesVisibilityDialogPanesColumn = new TEL.Common.TDict()
    {
       EN = "Panes",
       RU = "Панели",
    };
    /// <summary>
    /// Horizontal member of the dashed hatch family.
    /// </summary>
    public static TEL.Common.TDict WizHatchDashedHorizontal = new TEL.Common.TDict()
    {
       EN = "DashedHorizontal",
       RU = "ШтриховойГоризонтальный",
    };
    /// <summary>
    /// Reverse of WizGradientRightToLeft.
    /// </summary>
    public static TEL.Common.TDict WizGradientLeftToRight = new TEL.Common.TDict()
    {
       EN = "LeftToRight",
       RU = "СлеваНаправо",
    };
    /// <summary>
    /// One of three alignments, with Near and Zero.
    /// </summary>
    public static TEL.Common.TDict WizAxesAlignmentFar = new TEL.Common.TDict()
    {
       EN = "Far",
       RU = "Далеко",
    };
    /// <summary>
    /// Names WizardPage.InitializePage as an event to handle. The ES value ends with spaces.
    /// </summary>
    public static TEL.Common.TDict MsgInitializeChartNotFound = new TEL.Common.TDict()
    {
       EN = "The ChartControl isn't found, or there are several charts on this control. To solve the problem, you should handle the WizardPage.InitializePage event and manually specify the chart.",
       RU = "ChartControl не найден, или же он не такой как на элементе управления. Для решения проблемы вы должны описать WizardPage.InitializePage событие и вручную указать диаграмму.",
       ES = "No se encuentra el ChartControl o existen muchos gráficos en este control. Para resolver el problema debe usar el evento  WizardPage.InitializePage y especificar el gráfico manualmente.   ",
       CN = "没有发现图表控件，或者是这个控件上有几个图表。解决这个问题，你需要使用向导页。运行初始化页面并手动为控件指定图表。",
    };
    /// <summary>
    /// Code must refer to this field as MsgDenyChangeSeriesPointAgument, exactly as declared. Its
    /// siblings cover the point's value and the point collection.
    /// </summary>
    public static TEL.Common.TDict MsgDenyChangeSeriesPointAgument = new TEL.Common.TDict()
    {
       EN = "You can't manually change the series point's argument, because a chart is bound to data.",
       RU = "Вы не можете вручную изменять параметры последовательностей точек, так как они связаны с диаграммой.",
       ES = "No puede cambiar manualmente el argumento de los puntos de la serie, porque el gráfico está vinculado a datos.",
       CN = "不能人为改变系列点的参数，因为图表和数据是绑定的。",
    };
    /// <summary>
    /// Percent60 hatch name.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent60 = new TEL.Common.TDict()
    {
       EN = "Percent60",
       RU = "Процент60",
    };
    /// <summary>
    /// Small form of the confetti hatch; WizHatchLargeConfetti is the large one.
    /// </summary>
    public static TEL.Common.TDict WizHatchSmallConfetti = new TEL.Common.TDict()
    {
       EN = "SmallConfetti",
       RU = "МелкоеКонфетти",
    };
    /// <summary>
    /// The 3D hint names the wheel button, while Msg2DScrollingToolTip names the left button. ES
    /// repeats the English text with a leading line break and indentation.
    /// </summary>
    public static TEL.Common.TDict Msg3DScrollingToolTip = new TEL.Common.TDict()
    {
       EN = @"Use Ctrl with the center (wheel) mouse button
to scroll the chart.",
       RU = "Используйте Ctrl вместе с центральной кнопкой (колесиком) мыши",
       ES = @"
      Use Ctrl with the center (wheel) mouse button
      to scroll the chart.
    ",
    };
    /// <summary>
    /// 3D form of SvnStepLine, without PT.
    /// </summary>
    public static TEL.Common.TDict SvnStepLine3D = new TEL.Common.TDict()
    {
       EN = "Step Line 3D",
       RU = "Объемный шаговый график",
       PL = "Schodkowy trójwymiarowy",
       ES = "Línea 3D Escalonada",
       CN = "3维阶越线形",
    };
    /// <summary>
    /// Vertical member of the dashed hatch family.
    /// </summary>
    public static TEL.Common.TDict WizHatchDashedVertical = new TEL.Common.TDict()
    {
       EN = "DashedVertical",
       RU = "ШтриховойВертикальный",
    };
    /// <summary>
    /// Same five texts as ArgumentMember, held separately.
    /// </summary>
    public static TEL.Common.TDict FunctionArgumentName = new TEL.Common.TDict()
    {
       EN = "Argument",
       RU = "Параметр",
       PT = "Argumento",
       ES = "Argumento",
       CN = "参数",
    };
    /// <summary>
    /// Collection-level notice; TrnTrendLineDeleted is the single-item one.
    /// </summary>
    public static TEL.Common.TDict TrnTrendLinesChanged = new TEL.Common.TDict()
    {
       EN = "Trend lines changed",
       RU = "Линии тренда изменены",
    };
    /// <summary>
    /// Longer text for VerbLoadLayout. VerbSaveLayoutDescription mirrors it.
    /// </summary>
    public static TEL.Common.TDict VerbLoadLayoutDescription = new TEL.Common.TDict()
    {
       EN = "Load a chart from an XML file.",
       RU = "Загрузка диаграммы из  XML файла.",
    };
    /// <summary>
    /// {0} sits inside escaped double quotes. For example, "Price" gives The datasource doesn't
    /// contain a datamember with the "Price" name.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectDataMember = new TEL.Common.TDict()
    {
       EN = "The datasource doesn't contain a datamember with the \"{0}\" name.",
       RU = "Источник данных не содержит объект данных с именем \"{0}\".",
       PL = "Źródło danych nie zawiera pozycji o nazwie \"{0}\".",
       PT = "A fonte de dados não contém um membro com o nome \"{0}\".",
       ES = "La fuente de datos no contiene un miembro con el nombre \"{0}\".",
       CN = "数据源中不包含一个名为\"{0}\"的数据成员。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitMinute = new TEL.Common.TDict()
    {
       EN = "Minute",
       RU = "Минута",
    };
    /// <summary>
    /// Collection-level member of the three bound-data refusal messages.
    /// </summary>
    public static TEL.Common.TDict MsgDenyChangeSeriesPointCollection = new TEL.Common.TDict()
    {
       EN = "You can't manually change this series point collection, because a chart is bound to data.",
       RU = "Вы не можете вручную изменять коллекции последовательностей точек, так как они связаны с диаграммой.",
       ES = "No puede cambiar manualmente la colección de puntos de la serie, porque el gráfico está vinculado a datos.",
       CN = "不能人为改变系列点的集合，因为图表和数据是绑定的。",
    };
    /// <summary>
    /// Two-line EN hint. ES repeats the English text with a leading line break and indentation.
    /// </summary>
    public static TEL.Common.TDict Msg2DPieExplodingToolTip = new TEL.Common.TDict()
    {
       EN = @"Use Ctrl with the left mouse button
to explode or collapse slices.",
       RU = "Используйте Ctrl вместе с левой кнопкой мыши",
       ES = @"
      Use Ctrl with the left mouse button
      to explode or collapse slices.
    ",
    };
    /// <summary>
    /// Polar area name; EN, RU, ES and CN are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnPolarArea = new TEL.Common.TDict()
    {
       EN = "Polar Area",
       RU = "Полярная область",
       ES = "Área Polar",
       CN = "极地面积",
    };
    /// <summary>
    /// Only EN is set.
    /// </summary>
    public static TEL.Common.TDict WizGradientToCenterHorizontal = new TEL.Common.TDict()
    {
       EN = "ToCenterHorizontal",
    };
    /// <summary>
    /// RU escapes quotes around the translated property name. EN writes Visible and false unquoted.
    /// </summary>
    public static TEL.Common.TDict IODeleteAxis = new TEL.Common.TDict()
    {
       EN = "The primary axis can't be deleted. If you want to hide it, set its Visible property to false.",
       RU = "Главная ось не может быть удалена. Если вы хотите скрыть ее, поставьте свойство \"Видимый\" в false.",
       PL = "Nie można usunąć osi głównej. Jeśli chcesz ją ukryć, ustaw jej właściwość Widoczna na fałsz",
       ES = "El eje primario no se puede eliminar. Si desea ocultarlo, establezca la propiedad Visible a falso.",
       CN = "主轴不能删除。如果需要隐藏它，可将其可见属性设置为假。",
    };
    /// <summary>
    /// For example, "ds1" gives "The ds1 object isn't a data adapter."
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectDataAdapter = new TEL.Common.TDict()
    {
       EN = "The {0} object isn't a data adapter.",
       RU = "Обьект {0} не является адаптером данных.",
       PL = "Obiekt {0} nie jest adapterem danych.",
       PT = "O objeto {0} não é um adaptador de dados.",
       ES = "El objeto {0} no es un adaptador de datos.",
       CN = "{0}对象不是一个数据适配器。",
    };
    /// <summary>
    /// Plain horizontal hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchHorizontal = new TEL.Common.TDict()
    {
       EN = "Horizontal",
       RU = "Горизонтально",
    };
    /// <summary>
    /// EN, RU and CN are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnFullStackedArea3D = new TEL.Common.TDict()
    {
       EN = "Area 3D Stacked 100%",
       RU = "Области с накоплением 100% 3D",
       CN = "百分之百3维面积堆叠",
    };
    /// <summary>
    /// Solid member of the diamond hatch names.
    /// </summary>
    public static TEL.Common.TDict WizHatchSolidDiamond = new TEL.Common.TDict()
    {
       EN = "SolidDiamond",
       RU = "СплошнойРомб",
    };
    /// <summary>
    /// EN keeps DataFilters as one identifier word. All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict TrnDataFiltersChanged = new TEL.Common.TDict()
    {
       EN = "DataFilters changed",
       RU = "Фильтры данных изменились",
       PL = "Filtr danych zmieniony",
       PT = "Filtros de dados alterados",
       ES = "Filtros de datos cambiados",
       CN = "改变数据过滤器",
    };
    /// <summary>
    /// The EN, RU and ES verbatim values end with a line break, so text placed after the header
    /// starts on a new line. The PL and CN values have no trailing break.
    /// </summary>
    public static TEL.Common.TDict IncompatibleSeriesHeader = new TEL.Common.TDict()
    {
       EN = @"This series is incompatible:
",
       RU = @"Серия несовместима:
",
       PL = "Ta seria jest niezgodna:",
       ES = @"Esta serie es incompatible:
",
       CN = "这个系列是不兼容的。",
    };
    /// <summary>
    /// {0} is not quoted. For example, "Warm" gives "The palette with the Warm name already exists
    /// in the repository."
    /// </summary>
    public static TEL.Common.TDict MsgAddExistingPaletteError = new TEL.Common.TDict()
    {
       EN = "The palette with the {0} name already exists in the repository.",
       RU = "Палитра с именем {0} уже существует.",
       PL = "Paleta o nazwie {0} już istnieje.",
       PT = "A paleta com o nome {0} já existe no repositório.",
       ES = "Un palete con el nombre {0} ya existe.",
       CN = "存储器中已经存在名称为{0}的调色板。",
    };
    /// <summary>
    /// Lower bound exclusive and upper bound inclusive by the EN wording: 0 fails, while 1 and 100
    /// pass.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPieDepth = new TEL.Common.TDict()
    {
       EN = "The pie depth should be greater than 0 and less than or equal to 100, since its value is measured in percents.",
       RU = "Глубина круговой диаграммы  должна быть больше чем 0 и меньше чем или равна 100 с тех пор как ее значение измеряется в процентах.",
       PL = "Głębokość placka musi być większa od 0 i mniejsza lub równa 100, ponieważ jej wartość jest mierzona w procentach.",
       ES = "La altura del gráfico debe ser mayor que 0 y menor o igual que 100, ya que el valor es un porcentaje.",
       CN = "饼图的深度应该大于等于0且小于等于100，因为它的值是按百分数度量的。",
    };
    /// <summary>
    /// Upper bound exclusive: for whole numbers 0 to 999 pass and 1000 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectChartTitleIndent = new TEL.Common.TDict()
    {
       EN = "The title indent should be greater than or equal to 0 and less than 1000.",
       RU = "Отступ заголовка должен быть больше или равен 0 и меньше чем 1000.",
       PL = "Wysokość tytułu musi być większa lub równa 0 i mniejsza niż 1000.",
       PT = "O recuo do título deve ser maior ou igual a 0 e menor que 1000.",
       ES = "El desplazamiento del título debe ser mayor o igual que 0 y menor que 1000.",
       CN = "标题缩进应该大于等于0且小于1000。",
    };
    /// <summary>
    /// Only EN is set. MsgIncorrectAxisRangeMaxValueInternal is the twin for the maximum.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectAxisRangeMinValueInternal = new TEL.Common.TDict()
    {
       EN = "MinValueInternal can't be set to NaN and Infinity values.",
    };
    /// <summary>
    /// Title of the wizard form. PL and PT are not assigned.
    /// </summary>
    public static TEL.Common.TDict WizFormTitle = new TEL.Common.TDict()
    {
       EN = "Chart Wizard",
       RU = "Мастер диаграмм",
       ES = "Asistente de Gráficos",
       CN = "制表向导",
    };
    /// <summary>
    /// Strict bound: 0 fails and 1 passes.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTickmarkLength = new TEL.Common.TDict()
    {
       EN = "The tickmark length should be greater than 0.",
       RU = "Длинна  временной отметки должна быть больше чем 0.",
       PL = "Długość znacznika powinna być większa od 0.",
       PT = "O tamanho do 'tickmark' deve ser maior que 0.",
       ES = "La longitud de la marca debe ser mayor que 0.",
       CN = "刻度的长度应该大于0。",
    };
    /// <summary>
    /// The property name stays quoted and in English in both languages.
    /// </summary>
    public static TEL.Common.TDict MsgSynchronizePointOptionsSettingRuntimeError = new TEL.Common.TDict()
    {
       EN = "The \"SynchronizePointOptions\" property can't be set at runtime.",
       RU = "Свойство \"SynchronizePointOptions\" не может быть установлено во время исполнения.",
    };
    /// <summary>
    /// EN uses @ but holds no line break, so the verbatim form changes nothing here. The ES value
    /// ends with spaces.
    /// </summary>
    public static TEL.Common.TDict WizSeriesViewPageDescription = new TEL.Common.TDict()
    {
       EN = @"Customize series view properties of the selected series. Note that you may select a series to be modified on the chart preview.",
       RU = "Настройка свойств отображения выбранной последовательности.Помните, что вы можете выбирать последовательности для редактирования и в режиме предварительного просмотра.",
       ES = @"Personalice las propiedades de la vista para la serie seleccionada. Note que puede seleccionar la serie a ser modificada en la vista previa del gráfico.   ",
       CN = "定制所选系列的系列视图属性。注意：选择改变一个系列后可以从图表上预览改变后的效果。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WeightMember = new TEL.Common.TDict()
    {
       EN = "Weight",
       RU = "Вес",
    };
    /// <summary>
    /// Page name; the description is WizLegendPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizLegendPageName = new TEL.Common.TDict()
    {
       EN = "Legend",
       RU = "Обозначения",
       ES = "Leyendas",
       CN = "图例",
    };
    /// <summary>
    /// Takes four placeholders, {0} to {3}. All four indices must stay present in every
    /// translation.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleSummaryFunctionDimension = new TEL.Common.TDict()
    {
       EN = "The dimension of the {0} summary function isn't compatible with the {1} series view ({2} but should be {3}).",
       RU = "Размерность итоговой функции {0} не совместима с  серией {1} вида ({2} не ожидает {3}).",
    };
    /// <summary>
    /// Page twin of MsgUnregisterGroupError.
    /// </summary>
    public static TEL.Common.TDict MsgUnregisterPageError = new TEL.Common.TDict()
    {
       EN = "This page was already unregistered.",
       RU = "Эта страница уже незарегистрирована.",
       ES = "Esta página ya ha sido desregistrada.",
       CN = "这个页已经取消注册。",
    };
    /// <summary>
    /// {0} receives the quarter's number, so 2 gives "Q2". No other language is given.
    /// </summary>
    public static TEL.Common.TDict QuarterFormat = new TEL.Common.TDict()
    {
       EN = "Q{0}",
    };
    /// <summary>
    /// {0} takes the direction value. The RU value ends with a space, and PL has no closing full
    /// stop.
    /// </summary>
    public static TEL.Common.TDict MsgEquallySpacedItemsNotUsable = new TEL.Common.TDict()
    {
       EN = "This property can't be used if the Direction property is set to {0}.",
       RU = "Данное свойство не может быть использовано если свойство Направление установлено в {0}. ",
       PL = "Ta właściwość nie może zostać użyta, jeśli właściwość Kierunek jest ustawiona na {0}",
       ES = "Esta propiedad no se puede usar si la propiedad Direction está configurada en {0}.",
       CN = "在方向属性设置为{0}时，该属性不能使用。",
    };
    /// <summary>
    /// Two placeholders. For example, ("Open", "X") gives "The Open value level isn't supported by
    /// the X."
    /// </summary>
    public static TEL.Common.TDict MsgUnsupportedValueLevel = new TEL.Common.TDict()
    {
       EN = "The {0} value level isn't supported by the {1}.",
       RU = "Уровень значения {0} не поддерживает {1}.",
    };
    /// <summary>
    /// Light downward diagonal; the upward one is WizHatchLightUpwardDiagonal.
    /// </summary>
    public static TEL.Common.TDict WizHatchLightDownwardDiagonal = new TEL.Common.TDict()
    {
       EN = "LightDownwardDiagonal",
       RU = "СветлыйВнизПоДиагонали",
    };
    /// <summary>
    /// Code must refer to this field as MsgWizardAbsractPageType, exactly as declared. {0} is the
    /// page type.
    /// </summary>
    public static TEL.Common.TDict MsgWizardAbsractPageType = new TEL.Common.TDict()
    {
       EN = "The {0} is abstract, and so an object of this type can't be instantiated and added as a wizard page.",
       RU = "{0} абстрактный, и поэтому объект этого типа не может быть обработан и добавлен как страница мастера.",
       ES = "{0} es abstracto y por lo tanto un objeto de este tipo no puede ser instanciado y agregado como página del asistente.",
       CN = "{0}是抽象的，所以该类型的对象不能有实例且不能增加为导向页面。",
    };
    /// <summary>
    /// Hatch name; EN and RU only.
    /// </summary>
    public static TEL.Common.TDict WizHatchSphere = new TEL.Common.TDict()
    {
       EN = "Sphere",
       RU = "Сфера",
    };
    /// <summary>
    /// MinValue and MaxValue stay as identifiers in EN and ES.
    /// </summary>
    public static TEL.Common.TDict MsgMinMaxDifferentTypes = new TEL.Common.TDict()
    {
       EN = "The types of the MinValue and MaxValue don't match.",
       RU = "Типы минимального и максимального значений не совпадают.",
       PL = "Typy dla wartości maksymalnej i minimalnej nie są zgodne.",
       ES = "Los tipos de MinValue y MaxValue no coinciden.",
       CN = "最大值和最小值的类型不匹配。",
    };
    /// <summary>
    /// For example, ("-5", "count") gives Incorrect value "-5" for the argument "count".
    /// MsgIncorrectPropertyValue uses the same template for properties.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectValue = new TEL.Common.TDict()
    {
       EN = "Incorrect value \"{0}\" for the argument \"{1}\".",
       RU = "Неверное значение \"{0}\" для аргумента \"{1}\".",
       PL = "Niepoprawna wartość \"{0}\" dla argumentu \"{1}\".",
       PT = "Valor incorreto \"{0}\" para o argumento \"{1}\".",
       ES = "Valor incorrecto \"{0}\" para el argumento \"{1}\".",
       CN = "值\"{0}\"不是参数\"{1}\"的正确值。",
    };
    /// <summary>
    /// The ellipsis is kept in both languages.
    /// </summary>
    public static TEL.Common.TDict VerbSaveLayout = new TEL.Common.TDict()
    {
       EN = "Save...",
       RU = "Сохранить...",
    };
    /// <summary>
    /// Page name; the description is WizChartPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizChartPageName = new TEL.Common.TDict()
    {
       EN = "Chart",
       RU = "График",
    };
    /// <summary>
    /// Inclusive on both ends by the EN wording: 0 and 100 pass, while -1 and 101 fail.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPercentValue = new TEL.Common.TDict()
    {
       EN = "The percent value should be greater than or equal to 0 and less than or equal to 100.",
       RU = "Процентная величина должна быть больше или равна 0 и меньше чем 1000.",
       PL = "Wartość procentowa powinna być większa lub równa 0 i mniejsza lub równa 100.",
       PT = "O valor percentual deve ser maior ou igual a 0 e menor ou igual a 100.",
       ES = "El valor del porcentaje debe ser mayor o igual que 0 y menor o igual que 100.",
       CN = "百分数值应该大于等于0且小于等于100。",
    };
    /// <summary>
    /// Two placeholders: the scale type and the view. All but PL and PT are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleValueScaleType = new TEL.Common.TDict()
    {
       EN = "The {0} value scale type is incompatible with the {1} series view.",
       RU = "Значение {0} несовместимо с  {1}.",
       ES = "El tipo de escala {0} es incompatible con la vista de la serie {1}.",
       CN = "{0}值标度类型和{1}系列视图不兼容。",
    };
    /// <summary>
    /// Mirror of MsgIncorrectUseImageProperty, with the two property names swapped.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectUseImageUrlProperty = new TEL.Common.TDict()
    {
       EN = "ImageUrl property can be used for the WebChartControl only. Please, use the Image property instead.",
       RU = "Свойство ImageUrl  может быть использован только для WebChartControl Пожалуйста, используйте свойство изображения.",
       PL = "Parametr ImageUrl może być używany tylko dla WebChartControl. Zamiast tego należy użyć parametru Image.",
       PT = "Propriedade ImageUrl pode ser usada apenas para WebChartControl. Ao invés disto, use a propriedade Image.",
       ES = "La propiedad ImageUrl solamente debe usarse con los controles WebChartControl. Por favor, use Image en su lugar.",
       CN = "ImageUrl属性不能用于网络图表控件，请使用图象属性替代。",
    };
    /// <summary>
    /// Value member of the three bound-data refusal messages.
    /// </summary>
    public static TEL.Common.TDict MsgDenyChangeSeriesPointValue = new TEL.Common.TDict()
    {
       EN = "You can't manually change the series point's value, because a chart is bound to data.",
       RU = "Вы не можете вручную изменять значения последовательностей точек, так как они связаны с диаграммой.",
       ES = "No puede cambiar manualmente el valor de los puntos de la serie, porque el gráfico está vinculado a datos.",
       CN = "不能人为改变系列点的值，因为图表和数据是绑定的。",
    };
    /// <summary>
    /// Only EN is set. MsgIncorrectAxisRangeMaxValue is its twin.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectAxisRangeMinValue = new TEL.Common.TDict()
    {
       EN = "MinValue can't be set to null.",
    };
    /// <summary>
    /// Strict bound: weight 0 fails and 1 passes.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPaneWeight = new TEL.Common.TDict()
    {
       EN = "The weight of the pane should be greater than 0.",
       RU = "Вес графика должен быть больше 0.",
    };
    /// <summary>
    /// Longer text for VerbSaveLayout.
    /// </summary>
    public static TEL.Common.TDict VerbSaveLayoutDescription = new TEL.Common.TDict()
    {
       EN = "Save a chart to an XML file.",
       RU = "Сохранить диаграмму в  XML файле.",
    };
    /// <summary>
    /// Inclusive bound at 0, worded like MsgIncorrectSeriesIndentFixed.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSeriesDistanceFixed = new TEL.Common.TDict()
    {
       EN = "The fixed series distance should be greater than or equal to 0.",
       RU = "Фиксированное расстояние между сериями должно быть больше или равно 0.",
       PL = "Ustalona odległość serii musi być większa lub równa 0.",
       ES = "El valor de distancia fija de las series debe ser mayor o igual que 0.",
       CN = "固定系列的间距应该大于等于0。",
    };
    /// <summary>
    /// {0} sits in single quotes in EN and RU. For example, "MEDIAN" gives "...with the name
    /// 'MEDIAN' is not registered."
    /// </summary>
    public static TEL.Common.TDict MsgSummaryFunctionIsNotRegistered = new TEL.Common.TDict()
    {
       EN = "A summary function with the name '{0}' is not registered.",
       RU = "Итоговая функция с именем '{0}' не зарегистрирована",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict TrnSummaryFunctionChanged = new TEL.Common.TDict()
    {
       EN = "Summary function changed",
       RU = "Итоговая функция изменена",
    };
    /// <summary>
    /// The blank line inside the EN verbatim string separates the NOTE paragraph when the message
    /// is shown. RU joins everything into one line.
    /// </summary>
    public static TEL.Common.TDict MsgDataSnapshot = new TEL.Common.TDict()
    {
       EN = @"The data snapshot operation is complete. All series data now statically persist in the chart.
This also means that now the chart is in unbound mode.

NOTE: You can undo this operation by pressing Ctrl+Z in the Visual Studio designer.",
       RU = "Снимок данных выполнен. Все последовательные данные теперь статически зафиксированы на диаграмме. Это также способ получить диаграмму в несвязанном режиме. Примечание: Вы можете отменить эту операцию, нажав Ctrl+Z в дизайнере Visual Studio.",
       ES = @"
      The data snapshot operation is complete. All series data now statically persist in the chart.
      This also means that now the chart is in unbound mode.

      NOTE: You can undo this operation by pressing Ctrl+Z in the Visual Studio designer.
    ",
    };
    /// <summary>
    /// Same six texts as WizValueLevelLow, held separately.
    /// </summary>
    public static TEL.Common.TDict LowValueMember = new TEL.Common.TDict()
    {
       EN = "Low",
       RU = "Нижнее",
       PL = "Niski",
       PT = "Baixo",
       ES = "Menor",
       CN = "低",
    };
    /// <summary>
    /// Uses the file-dialog filter format from Windows Forms: pairs of "description|patterns"
    /// joined by "|". Patterns within a pair are separated by ";". The number of "|" separators
    /// must stay odd (here 3, giving two pairs), or the filter is rejected. Only the descriptions
    /// should be translated, never the patterns.
    /// </summary>
    public static TEL.Common.TDict WizBackImageFileNameFilter = new TEL.Common.TDict()
    {
       EN = "Image Files(*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png)|*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png|All files(*.*)|*.*",
       RU = "Файлы изображений(*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png)|*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png|All files(*.*)|*.*",
       ES = "Archivos de imagen (*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png)|*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png|All files(*.*)|*.*",
       CN = "图象文件(*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png)|*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png|All files(*.*)|*.*",
    };
    /// <summary>
    /// Counterpart of MenuItemMoveDown. Both carry all six languages.
    /// </summary>
    public static TEL.Common.TDict MenuItemMoveUp = new TEL.Common.TDict()
    {
       EN = "Move Up",
       RU = "Переместить вверх",
       PL = "Przesuń do góry",
       PT = "Mover para Cima",
       ES = "Mover hacia arriba",
       CN = "上移",
    };
    /// <summary>
    /// The \"\" sequence shows a pair of empty quotes to the user. It is escaped so it stays inside
    /// the C# string literal.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidPaletteName = new TEL.Common.TDict()
    {
       EN = "Can't add a palette which has an empty name (\"\") to the palette repository. Please, specify a name for the palette.",
       RU = "Невозможно добавить палитру которая имеет пустое имя (\"\") в хранилище палитр. Пожалуйста, установите имя для палитры.",
       PL = "Nie można dodać palety z pustą nazwą (\"\"). Podaj nazwę palety.",
       PT = "Não pode adicionar uma paleta com um nome vazio (\"\") ao repositório de paletas. Por favor, especifique um nome para a paleta.",
       ES = "No se puede añadir una paleta sin nombre (\"\") al repositorio de paletas. Por favor, especifique un nombre válido.",
       CN = "不能将带有空名称(\"\")的调色板增加到调色板存储器中。请为该调色板指定另外的名称。",
    };
    /// <summary>
    /// Short command text ending in an ellipsis; the description is VerbEditPalettesDescription.
    /// </summary>
    public static TEL.Common.TDict VerbEditPalettes = new TEL.Common.TDict()
    {
       EN = "Palettes...",
       RU = "Палитры...",
    };
    /// <summary>
    /// EN is written as one identifier word with no space. The other assigned languages use spaced
    /// words.
    /// </summary>
    public static TEL.Common.TDict PrimaryAxisYName = new TEL.Common.TDict()
    {
       EN = "PrimaryAxisY",
       RU = "Основная ось У",
       PL = "Oś główna Y",
       CN = "主Y轴",
    };
    /// <summary>
    /// All but PT are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnStackedArea = new TEL.Common.TDict()
    {
       EN = "Area Stacked",
       RU = "Области с накоплением",
       PL = "Skumulowany warstwowy",
       ES = "Área Acumulada",
       CN = "面积堆叠",
    };
    /// <summary>
    /// EN and ES keep ExplodedPointsFilters as one identifier word.
    /// </summary>
    public static TEL.Common.TDict TrnExplodedPointsFilters = new TEL.Common.TDict()
    {
       EN = "ExplodedPointsFilters changed",
       RU = "ФильтрИсключенныхТочек изменен",
       ES = "ExplodedPointsFilters cambiados",
       CN = "改变爆破分散点过滤器",
    };
    /// <summary>
    /// All but PT are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTransformationMatrix = new TEL.Common.TDict()
    {
       EN = "Incorrect transformation matrix.",
       RU = "Неправильное преобразование матрицы.",
       PL = "Nieprawidłowa macierz transformacji.",
       ES = "Matriz de transformación incorrecta.",
       CN = "不正确的变换矩阵。",
    };
    /// <summary>
    /// One of three ordering messages, with MsgOrderArrayLengthMismatch and
    /// MsgOrderUnregisteredElementFound.
    /// </summary>
    public static TEL.Common.TDict MsgOrderRepeatedElementFound = new TEL.Common.TDict()
    {
       EN = "The same element is repeated several times in the order array.",
       RU = "Некоторые элементы повторились несколько раз в упорядоченном массиве.",
       ES = "El mismo elemento se repite varias veces en el arreglo ordenado.",
       CN = "同一元素在指令数组中已重复多次。",
    };
    /// <summary>
    /// Same texts as WizDataMemberNoneString, with a capital N. WizDataFiltersDisabled uses
    /// lowercase "(none)".
    /// </summary>
    public static TEL.Common.TDict WizNoBackImage = new TEL.Common.TDict()
    {
       EN = "(None)",
       RU = "(Нет)",
    };
    /// <summary>
    /// Strict bound: spacing 0 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectGridSpacing = new TEL.Common.TDict()
    {
       EN = "The grid spacing should be greater than 0.",
       RU = "Интервал должен быть больше 0.",
       PL = "Odstępy na siatce muszą być większa od zera.",
       ES = "El espaciado de la grilla debe ser mayor que 0.",
       CN = "删格间距应该大于0。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict OthersArgument = new TEL.Common.TDict()
    {
       EN = "Others",
       RU = "Другие",
    };
    /// <summary>
    /// EN uses @ with no line break inside. Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WizSeriesLabelsPageDescription = new TEL.Common.TDict()
    {
       EN = @"Customize point label properties of the selected series. Note that you may select labels to be modified on the chart preview.",
       RU = "Настройка свойств точек выбранных серий. Помните, что вы можете выбрать метку точки для редактирования и в режиме предварительного просмотра.",
    };
    /// <summary>
    /// Both bounds exclusive by the EN wording: for whole numbers 1 to 99 pass, while 0 and 100
    /// fail.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSimpleDiagramDimension = new TEL.Common.TDict()
    {
       EN = "The dimension of the simple diagram should be greater than 0 and less than 100.",
       RU = "Величина простой диаграммы должна быть больше чем 0 и меньше 1000.",
       PL = "Rozmiar diagramu powinien być większu od 0 i mniejszy od 100.",
       PT = "A dimensão do diagrama simples deve ser maior que 0 e menor que  100.",
       ES = "La dimensión del diagrama simple debe ser mayor que 0 y menor que 100.",
       CN = "简单图表的尺度应该大于0且小于100。",
    };
    /// <summary>
    /// The ES value ends with spaces.
    /// </summary>
    public static TEL.Common.TDict WizChartTitlesPageDescription = new TEL.Common.TDict()
    {
       EN = "Add chart titles to be displayed within a chart.",
       RU = "Добавить заголовок графика для отображения с ним.",
       ES = "Agregue títulos de gráfico a ser desplegados dentro de un gráfico.  ",
       CN = "增加在图表内显示的图表标题。",
    };
    /// <summary>
    /// Percent20 hatch name.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent20 = new TEL.Common.TDict()
    {
       EN = "Percent20",
       RU = "Процент20",
    };
    /// <summary>
    /// EN is one identifier word. DefaultDataFilterName is the related default.
    /// </summary>
    public static TEL.Common.TDict DefaultSeriesPointFilterName = new TEL.Common.TDict()
    {
       EN = "SeriesPointFilter",
       RU = "ФильтрПоследовательностиТочек",
       CN = "系列点过滤器",
    };
    /// <summary>
    /// Strict bound above 1: 1 fails and 2 passes.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectMarkerSize = new TEL.Common.TDict()
    {
       EN = "The marker size should be greater than 1.",
       RU = "Размер маркера должен быть больше чем1.",
       PL = "Wysokość pozycji legendy musi być większa od 1.",
       PT = "O tamanho do marcador deve ser maior que 1.",
       ES = "El tamaño del marcador debe ser mayor que 1.",
       CN = "标记大小应该大于１。",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict TrnChartWizard = new TEL.Common.TDict()
    {
       EN = "Chart wizard settings applied",
       RU = "Параметры настройки мастера диаграмм применялись",
       PL = "Ustawienia kreatora wykresu wprowadzone",
       PT = "Configurações de Wizards de Gráficos aplicadas",
       ES = "Configuración del asistente aplicado",
       CN = "应用图表向导设置",
    };
    /// <summary>
    /// {0} is not quoted. For example, "None" gives "It's impossible to set the sorting key's value
    /// to None."
    /// </summary>
    public static TEL.Common.TDict MsgInvalidSortingKey = new TEL.Common.TDict()
    {
       EN = "It's impossible to set the sorting key's value to {0}.",
       RU = "Невозможно установить значения сортировочных ключей в {0}.",
       PL = "Nie jest możliwe ustawienie wartości klucza sortowania na {0}.",
       PT = "É impossível alterar o valor da chave de ordenação para {0}.",
       ES = "No ha sido posible aplicar la ordenación con el valor {0}.",
       CN = "不能将排序键的值设置为{0}。",
    };
    /// <summary>
    /// Horizontal brick; the diagonal one is WizHatchDiagonalBrick.
    /// </summary>
    public static TEL.Common.TDict WizHatchHorizontalBrick = new TEL.Common.TDict()
    {
       EN = "HorizontalBrick",
       RU = "ГоризонтальныйКирпич",
    };
    /// <summary>
    /// Wide upward diagonal.
    /// </summary>
    public static TEL.Common.TDict WizHatchWideUpwardDiagonal = new TEL.Common.TDict()
    {
       EN = "WideUpwardDiagonal",
       RU = "ШирокийВверхПоДиагонали",
    };
    /// <summary>
    /// Upper-case keyword in EN.
    /// </summary>
    public static TEL.Common.TDict FunctionNameAverage = new TEL.Common.TDict()
    {
       EN = "AVERAGE",
       RU = "Среднее арифметическое",
    };
    /// <summary>
    /// Inclusive bound at 0, which differs from MsgIncorrectPercentPrecision where 0 itself is
    /// rejected.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectNumericPrecision = new TEL.Common.TDict()
    {
       EN = "The precision should be greater than or equal to 0.",
       RU = "Точность должна быть больше чем равна 0.",
       PL = "Liczba znaków po przecinku powinna być większa lub równa 0.",
       PT = "A precisão deve ser maior ou igual a 0.",
       ES = "La precisión debe ser mayor o igual que 0.",
       CN = "精度应该大于等于0。",
    };
    /// <summary>
    /// EN only, like the other Fibonacci names.
    /// </summary>
    public static TEL.Common.TDict FibonacciRetracement = new TEL.Common.TDict()
    {
       EN = "Fibonacci Retracement",
    };
    /// <summary>
    /// Narrow vertical; the horizontal one is WizHatchNarrowHorizontal.
    /// </summary>
    public static TEL.Common.TDict WizHatchNarrowVertical = new TEL.Common.TDict()
    {
       EN = "NarrowVertical",
       RU = "УзкийВертикальный",
    };
    /// <summary>
    /// Dark upward diagonal.
    /// </summary>
    public static TEL.Common.TDict WizHatchDarkUpwardDiagonal = new TEL.Common.TDict()
    {
       EN = "DarkUpwardDiagonal",
       RU = "ТёмныйВверхПоДиагонали",
    };
    /// <summary>
    /// Narrow horizontal.
    /// </summary>
    public static TEL.Common.TDict WizHatchNarrowHorizontal = new TEL.Common.TDict()
    {
       EN = "NarrowHorizontal",
       RU = "УзкийГоризонтальный",
    };
    /// <summary>
    /// Only EN is set.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitMillisecond = new TEL.Common.TDict()
    {
       EN = "Millisecond",
    };
    /// <summary>
    /// The ES value ends with two spaces.
    /// </summary>
    public static TEL.Common.TDict MsgNotBelongingChart = new TEL.Common.TDict()
    {
       EN = "This control doesn't contain the specified chart.",
       RU = "Этот управляющий элемент не содержит указанную диаграмму.",
       ES = "Este control no contiene el gráfico especificado.  ",
       CN = "这个控件不包含指定图表。",
    };
    /// <summary>
    /// Y twin of MsgNonExistentSeriesViewAxisX. PL ends with a space.
    /// </summary>
    public static TEL.Common.TDict MsgNonExistentSeriesViewAxisY = new TEL.Common.TDict()
    {
       EN = "Can't set the series view's Y-axis, because the specified secondary axis isn't contained in the diagram's collection of secondary Y-axes.",
       RU = "Невозможно отобразить последовательность оси Y, так как указанная вторичная ось не содержится в наборе вторичных осей диаграммы.",
       PL = "Nie można ustawić osi Y, ponieważ wybrana oś drugorzędna nie należy do kolekcji drugorzędnych osi Y diagramu. ",
       ES = "El eje Y de la vista de la serie no puede configurarse  porque el eje secundario especificado no figura en la colección del diagrama de ejes secundarios Y.",
       CN = "不能设置系列视图的Y轴，因为在图表二级Y轴的采集中不包含指定的二级轴。",
    };
    /// <summary>
    /// Inclusive on both ends: 0 and 100 pass, while 101 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectDoughnutHolePercent = new TEL.Common.TDict()
    {
       EN = "The doughnut hole percentage should be greater than or equal to 0 and less than or equal to 100.",
       RU = "Процент тороидального сегмента должен быть больше или равен 0 и менее или равен 100.",
    };
    /// <summary>
    /// Forward diagonal, paired with WizHatchBackwardDiagonal.
    /// </summary>
    public static TEL.Common.TDict WizHatchForwardDiagonal = new TEL.Common.TDict()
    {
       EN = "ForwardDiagonal",
       RU = "ПереднийДиагональный",
    };
    /// <summary>
    /// Inclusive on both ends: -360 and 360 pass, while 361 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectStartAngle = new TEL.Common.TDict()
    {
       EN = "The start angle value should be greater than or equal to -360 and less than or equal to 360 degrees.",
       RU = "Начальное значение угла должно быть больше либо равно -360 и меньше либо равно 360 градусов.",
       ES = "El valor del ángulo de inicio debe ser mayor o igual a  -360 y menor o igual a 360 grados.",
       CN = "起始角的值应该大于等于-360度且小于等于360度。",
    };
    /// <summary>
    /// Command text; the description is VerbPopulateDescription.
    /// </summary>
    public static TEL.Common.TDict VerbPopulate = new TEL.Common.TDict()
    {
       EN = "Populate",
       RU = "Заполнять",
       PL = "Wypełnij",
       PT = "Popular",
       ES = "Poblar",
       CN = "展示",
    };
    /// <summary>
    /// The underscore and digit are kept in both languages. WizValueLevelValue_1 is the first of
    /// the pair.
    /// </summary>
    public static TEL.Common.TDict WizValueLevelValue_2 = new TEL.Common.TDict()
    {
       EN = "Value_2",
       RU = "Значение_2",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict SvnSplineAreaFullStacked3D = new TEL.Common.TDict()
    {
       EN = "Spline Area 3D Stacked 100%",
       RU = "Сплайн области с накоплением 100% 3D",
    };
    /// <summary>
    /// Page name; the description is WizAxesPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizAxesPageName = new TEL.Common.TDict()
    {
       EN = "Axes",
       RU = "Ось",
       ES = "Ejes",
       CN = "轴",
    };
    /// <summary>
    /// Add case. MsgInvalidExplodedModeRemove is the removal case and differs in EN only in "added
    /// to" versus "removed from".
    /// </summary>
    public static TEL.Common.TDict MsgInvalidExplodedModeAdd = new TEL.Common.TDict()
    {
       EN = "Since the current Pie series view displays the series created using a series template, the specified series point can't be added to the collection of exploded points. You need to use another Explode Mode instead.",
       RU = "Текущая круговая последовательность создана с использованием шаблона последовательности, определенные последовательности точек не могут быть добавлены в набор исключенных точек. Вам нужно использовать другой режим исключения.",
       ES = "Debido a que la vista de la serie del gráfico circular actual despliega la serie creada usando una plantilla de serie, el punto de serie especificado no puede agregarse a la colección de puntos explotados. Debe usar otro Modo de Explotación.",
       CN = "因为当前的饼系列视图显示了用系列模板创建的系列，所以指定的系列点不能加到爆破分散点的采集当中。你需要使用另外的爆破分散模式来替代。",
    };
    /// <summary>
    /// Strict bound: width 0 fails by the EN wording.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectBarWidth = new TEL.Common.TDict()
    {
       EN = "The bar width should be greater than 0.",
       RU = "Ширина стержня должна быть больше чем 0.",
       PL = "Szerokość słupka musi być większa lub równa 0.",
       PT = "A largura da barra deve ser maior ou igual a 0.",
       ES = "El ancho de la barra debe ser mayor que 0.",
       CN = "柱状条的宽度应该大于0。",
    };
    /// <summary>
    /// Value-axis counterpart of AxisXDefaultTitle, with all six languages.
    /// </summary>
    public static TEL.Common.TDict AxisYDefaultTitle = new TEL.Common.TDict()
    {
       EN = "Axis of values",
       RU = "Ось значений",
       PL = "Oś wartości",
       PT = "Eixo de Valores",
       ES = "Eje de valores",
       CN = "数值轴",
    };
    /// <summary>
    /// The ES value ends with a space.
    /// </summary>
    public static TEL.Common.TDict WizDiagramPageDescription = new TEL.Common.TDict()
    {
       EN = "Customize the diagram's properties.",
       RU = "Настройка свойств диаграммы.",
       ES = "Personalice las propiedades del diagrama. ",
       CN = "定制图表属性。",
    };
    /// <summary>
    /// The 2D hint names the left button. Msg3DScrollingToolTip names the wheel button.
    /// </summary>
    public static TEL.Common.TDict Msg2DScrollingToolTip = new TEL.Common.TDict()
    {
       EN = @"Use Ctrl with the left mouse button
to scroll the chart.",
       RU = "Используйте Ctrl вместе с левой кнопкой мыши",
       ES = @"
      Use Ctrl with the left mouse button
      to scroll the chart.
    ",
    };
    /// <summary>
    /// EN uses @ with no line break inside, so the verbatim form changes nothing.
    /// </summary>
    public static TEL.Common.TDict WizSeriesPageDescription = new TEL.Common.TDict()
    {
       EN = @"Create required series of points to be displayed in the chart, and customize their primary properties.",
       RU = "Создайте необходимые последовательности точек, которые должны быть отображены на графике, и настройте их основные свойства.",
       ES = "Cree las series de puntos requeridas para desplegar en el gráfico y personalice sus propiedades primarias.",
       CN = "创建需要在图表中显示的点系列，并且定制它们的主要属性。",
    };
    /// <summary>
    /// Ellipsis command text. ES is not assigned.
    /// </summary>
    public static TEL.Common.TDict VerbSeries = new TEL.Common.TDict()
    {
       EN = "Series...",
       RU = "Последовательности...",
       PL = "Serie...",
       PT = "Séries...",
       CN = "系列...",
    };
    /// <summary>
    /// Takes three placeholders: the function name and two counts. For example, ('X', 2, 3) reads
    /// "accepts 2 parameters instead of 3".
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSummaryFunctionParametersCount = new TEL.Common.TDict()
    {
       EN = "The summary function '{0}' accepts {1} parameters instead of {2}.",
       RU = "Итоговая функция '{0}' принимает параметр {1} вместо {2}.",
    };
    /// <summary>
    /// All six languages are assigned. TrnChartTitlesChanged covers edits.
    /// </summary>
    public static TEL.Common.TDict TrnChartTitleDeleted = new TEL.Common.TDict()
    {
       EN = "Chart title deleted",
       RU = "Заголовок графика удален",
       PL = "Tytuł wykresu usunięty",
       PT = "Título do Gráfico Excluído",
       ES = "Título de gráfico borrado",
       CN = "删除图表标题",
    };
    /// <summary>
    /// Hatch name; EN and RU only.
    /// </summary>
    public static TEL.Common.TDict WizHatchShingle = new TEL.Common.TDict()
    {
       EN = "Shingle",
       RU = "Гонт",
    };
    /// <summary>
    /// Polar point name; EN, RU, ES and CN are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnPolarPoint = new TEL.Common.TDict()
    {
       EN = "Polar Point",
       RU = "Полярная точка",
       ES = "Punto Polar",
       CN = "极地点状",
    };
    /// <summary>
    /// Upper bound is the palette's own colour count. With 8 colours, 0 to 8 pass and 9 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPaletteBaseColorNumber = new TEL.Common.TDict()
    {
       EN = "The palette base color number should be greater than or equal to 0 and less than or equal to the total number of palette colors.",
       RU = "Число цветов базовой палитры должно быть большим либо равным 0 и меньшим либо равным общему числу цветов палитры.",
       ES = "El número de color base de la paleta debe ser mayor o igual a 0 y menor o igual al número total de colores de la paleta.   ",
       CN = "调色板的基础色数量应该大于等于0且小于等于其总颜色数量。",
    };
    /// <summary>
    /// 3D stacked area name; PL and PT are not assigned.
    /// </summary>
    public static TEL.Common.TDict SvnStackedArea3D = new TEL.Common.TDict()
    {
       EN = "Area 3D Stacked",
       RU = "Области с накоплением 3D",
       ES = "Área 3D Acumulada",
       CN = "3维面积堆叠",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MenuItemDelete = new TEL.Common.TDict()
    {
       EN = "Delete",
       RU = "Удалить",
       PL = "Usuń",
       PT = "Excluir",
       ES = "Eliminar",
       CN = "删除",
    };
    /// <summary>
    /// Percent25 hatch name.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent25 = new TEL.Common.TDict()
    {
       EN = "Percent25",
       RU = "Процент25",
    };
    /// <summary>
    /// Strict: with a minimum of 5, a maximum of 5 fails and 6 passes. MsgIncorrectStripMinLimit
    /// states the same rule from the other side.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectStripMaxLimit = new TEL.Common.TDict()
    {
       EN = "The max limit of the strip should be greater than the min limit.",
       RU = "Максимальная граница полосы должна быть больше чем минимальная граница.",
       PL = "Maksymalna wysokość paska powinna być większa od wartości minimalnej.",
       PT = "O limite máximo do 'strip' deve ser maior que o limite mínimo.",
       ES = "El límite superior de la tira debe ser mayor que el límite inferior.",
       CN = "标记线的最大极限必须大于最小极限。",
    };
    /// <summary>
    /// Same trailing-space rule as the other prefixes. EN and ES end with a space, while RU, PL, PT
    /// and CN do not.
    /// </summary>
    public static TEL.Common.TDict PalettePrefix = new TEL.Common.TDict()
    {
       EN = "Palette ",
       RU = "Палитра",
       PL = "Paleta",
       PT = "Paleta",
       ES = "Paleta ",
       CN = "调色板",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectReductionColorValue = new TEL.Common.TDict()
    {
       EN = "The reduction color value can't be empty.",
       RU = "Значение цвета не должно быть пустым.",
       PL = "Należy wybrać kolor spadku wartości (redukcji).",
       PT = "O valor da cor de redução não pode ser vazia.",
       ES = "El valor de reducción de color no puede estar vacío.",
       CN = "减少颜色值不能为空。",
    };
    /// <summary>
    /// The ES value ends with spaces. EN uses @ with no line break inside.
    /// </summary>
    public static TEL.Common.TDict WizAxesPageDescription = new TEL.Common.TDict()
    {
       EN = @"Customize X and Y axes of the diagram. Note that you may select an axis to be modified on the chart preview.",
       RU = "Настройка осей Х и У графиков. Помните, что вы можете выбрать ось для редактирования и в режиме предварительного просмотра.",
       ES = "Personalice los ejes X e Y del diagrama. Note que puede seleccionar un eje a ser modificado en la vista previa del gráfico.  ",
       CN = "定制图表上的X,Y轴。注意：选择改变一根轴后可以从图表上预览改变后的效果。",
    };
    /// <summary>
    /// Only EN and RU are set, and the RU value starts with a lowercase letter.
    /// </summary>
    public static TEL.Common.TDict VerbDataSnapshotDescription = new TEL.Common.TDict()
    {
       EN = "Copy all the data from the bound datasource to the chart, and then unbind the chart.",
       RU = "перенести все данные из связанного источника данных на диаграмму, и затем отсоединить диаграмму.",
    };
    /// <summary>
    /// These "the ..." values are lowercase phrases rather than sentences, so they can be placed
    /// inside another sentence. Keep them lowercase in every language.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleByViewType = new TEL.Common.TDict()
    {
       EN = "the view type",
       RU = "тип представления",
       ES = "el tipo de vista",
       CN = "视图类型",
    };
    /// <summary>
    /// EN nests parentheses and wraps onto a second line. ES keeps the leading break and
    /// indentation.
    /// </summary>
    public static TEL.Common.TDict PrintSizeModeZoom = new TEL.Common.TDict()
    {
       EN = @"Zoom (a chart is resized proportionally (without clipping),
so that it best fits the page on which it is printed)",
       RU = "Масштабирование (диаграмма растянута, или сжата (без обрезания) до размеров печатаемой страницы)",
       ES = @"
      Zoom (a chart is resized proportionally (without clipping),
      so that it best fits the page on which it is printed)
    ",
    };
    /// <summary>
    /// 2D stacked bar name; all six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnStackedBar = new TEL.Common.TDict()
    {
       EN = "Bar Stacked",
       RU = "C накоплением",
       PL = "Słupkowy skumulowany",
       PT = "Barras Empilhadas",
       ES = "Barra Acumulada",
       CN = "柱状堆叠",
    };
    /// <summary>
    /// Removal case of the exploded-mode messages.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidExplodedModeRemove = new TEL.Common.TDict()
    {
       EN = "Since the current Pie series view displays the series created using a series template, the specified series point can't be removed from the collection of exploded points. You need to use another Explode Mode instead.",
       RU = "Текущая круговая последовательность создана с использованием шаблона последовательности, определенные последовательности точек не могут быть добавлены в набор исключенных точек. Вам нужно использовать другой режим исключения.",
       ES = "Debido a que la vista de la serie del gráfico circular actual despliega la serie creada usando una plantilla de serie, el punto de serie especificado no puede quitarse de la colección de puntos explotados. Debe usar otro Modo de Explotación.",
       CN = "因为当前的饼系列视图显示了用系列模板创建的系列，所以指定的系列点不能从爆破分散点的采集当中移除。你需要使用另外的爆破分散模式来替代。",
    };
    /// <summary>
    /// Inclusive bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSeriesDistance = new TEL.Common.TDict()
    {
       EN = "The series distance should be greater than or equal to 0.",
       RU = "Расстояние между сериями должно быть больше или равно 0.",
       PL = "Odległość serii musi być większa lub równa 0.",
       ES = "El valor de distancia de las series debe ser mayor o igual que 0.",
       CN = "系列的间距应该大于等于0。",
    };
    /// <summary>
    /// Same six texts as WizValueLevelOpen.
    /// </summary>
    public static TEL.Common.TDict OpenValueMember = new TEL.Common.TDict()
    {
       EN = "Open",
       RU = "Открыть",
       PL = "Otwórz",
       PT = "Abrir",
       ES = "Abrir",
       CN = "打开",
    };
    /// <summary>
    /// Hatch name; EN and RU only.
    /// </summary>
    public static TEL.Common.TDict WizHatchWave = new TEL.Common.TDict()
    {
       EN = "Wave",
       RU = "Волна",
    };
    /// <summary>
    /// All but PT are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgSeriesPointIDNotUnique = new TEL.Common.TDict()
    {
       EN = "Series point's ID must be unique.",
       RU = "ID последовательности точек должен быть уникальным.",
       PL = "ID punktu serii musi być unikalne.",
       ES = "El ID del punto de la serie debe ser único.",
       CN = "系列点的ID必须是独有的。",
    };
    /// <summary>
    /// Side-by-side form of SvnOverlappedRangeBar. PT is not assigned.
    /// </summary>
    public static TEL.Common.TDict SvnSideBySideRangeBar = new TEL.Common.TDict()
    {
       EN = "Side By Side Range Bar",
       RU = "Двусторонняя",
       PL = "Giełdowy (Range Bar) równoległy",
       ES = "Barras de Rango uno a lado de otro",
       CN = "并排范围柱状",
    };
    /// <summary>
    /// Only EN is set. It spans three verbatim lines and names Diagram.DefaultPane.Visible and
    /// Diagram.Panes as code identifiers.
    /// </summary>
    public static TEL.Common.TDict MsgNoPanes = new TEL.Common.TDict()
    {
       EN = @"There are no visible panes to show in a chart.
Try to set the chart's Diagram.DefaultPane.Visible property to True,
or show other panes from the Diagram.Panes collection.",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MenuItemClear = new TEL.Common.TDict()
    {
       EN = "Clear",
       RU = "Очистить",
       PL = "Wyczyść",
       PT = "Limpar",
       ES = "Vaciar",
       CN = "清除",
    };
    /// <summary>
    /// Argument twin of MsgIncompatibleValueDataMember. Here every assigned language keeps both {0}
    /// and {1}.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleArgumentDataMember = new TEL.Common.TDict()
    {
       EN = "The type of the \"{0}\" argument data member isn't compatible with the {1} scale.",
       RU = "Тип \"{0}\" аргумента не совместим с этой {1} шкалой.",
       PL = "Typ \"{0}\" argumentu danych jest niezgodny ze skalą {1}.",
       PT = "O tipo do argumento \"{0}\" não é compatível com a escala {1}.",
       ES = "El tipo de datos del argumento \"{0}\"  no es compatible con la escala {1}.",
       CN = "\"{0}\"参数数据成员的类型和{1}标度不兼容。",
    };
    /// <summary>
    /// Inclusive on both ends: -360 and 360 pass. ES words the range with "entre".
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectLabelAngle = new TEL.Common.TDict()
    {
       EN = "The angle of the label should be greater than or equal to -360 and less than or equal to 360.",
       RU = "Угол метки должен быть больше или равен -360 и меньше или равен 360.",
       PL = "Kąt etykiety powinien być większy lub równy -360 i mniejszy lub równy 360",
       PT = "O ângulo do rótulo deve ser maior ou igual a -360 e menor ou igual a 360.",
       ES = "El ángulo de la etiqueta debe estar entre -360 y 360 grados.",
       CN = "标记的角度大小应该大于等于-360度且小于等于360度。",
    };
    /// <summary>
    /// All six languages are assigned. VerbAboutDescription is the longer text.
    /// </summary>
    public static TEL.Common.TDict VerbAbout = new TEL.Common.TDict()
    {
       EN = "About",
       RU = "О программе",
       PL = "Informacje",
       PT = "Sobre",
       ES = "Acerca de",
       CN = "关于",
    };
    /// <summary>
    /// Page name; the description is WizSeriesLabelsPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizSeriesLabelsPageName = new TEL.Common.TDict()
    {
       EN = "Point Labels",
       RU = "Метки точек",
       ES = "Etiquetas de Puntos",
       CN = "点标记",
    };
    /// <summary>
    /// The PL value holds two spaces before the parenthesis, and they are shown as written.
    /// </summary>
    public static TEL.Common.TDict SvnCandleStick = new TEL.Common.TDict()
    {
       EN = "Candle Stick",
       RU = "Биржевая (с курсами)",
       PL = "Giełdowy  (Candle Stick)",
       PT = "Velas",
       ES = "Vela",
       CN = "蜡烛线",
    };
    /// <summary>
    /// The ES value ends with spaces.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidExplodedSeriesPoint = new TEL.Common.TDict()
    {
       EN = "The specified series point doesn't belong to the current Pie series views' collection of series points, and so it can't be added to the collection of exploded points.",
       RU = "Указанная последовательность точек не принадлежит коллекции отображенной круговой последовательности , также она не может быть добавлена в набор исключенных точек.",
       ES = "El punto de serie especificado no pertenece a la colección de puntos de serie de la vista de la serie del gráfico circular actual, por lo tanto no puede agregarse a la colección de puntos explotados.   ",
       CN = "这些指定的系列点不属于当前饼系列视图的系列点采集，所以它们不能加到爆破分散点的采集当中。",
    };
    /// <summary>
    /// Hatch name; EN and RU only.
    /// </summary>
    public static TEL.Common.TDict WizHatchPlaid = new TEL.Common.TDict()
    {
       EN = "Plaid",
       RU = "Шотландка",
    };
    /// <summary>
    /// Inclusive bound at 0. RU has no closing full stop.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectIndentFromMarker = new TEL.Common.TDict()
    {
       EN = "The indent value should be greater than or equal to 0.",
       RU = "Отступ данных должен быть больше или равен 0",
    };
    /// <summary>
    /// Only EN is set.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitWeek = new TEL.Common.TDict()
    {
       EN = "Week",
    };
    /// <summary>
    /// Large form of the confetti hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchLargeConfetti = new TEL.Common.TDict()
    {
       EN = "LargeConfetti",
       RU = "КрупноеКонфетти",
    };
    /// <summary>
    /// Both bounds exclusive: whole counts 4 to 100 pass, while 3 and 101 fail.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectMarkerStarPointCount = new TEL.Common.TDict()
    {
       EN = "The number of star points should be greater than 3 and less than 101.",
       RU = "Количество звездных точек должно быть больше чем 3 и меньше чем 101.",
       PL = "Liczba punktów startowych musi być większa niż 3 i mniejsza niż 101.",
       PT = "O número de pontos estrela deve ser maior que 3 e menor que 101.",
       ES = "El número de puntos de estrella debe ser mayor que 3 y menor que 101.",
       CN = "星点的数量应该大于3且小于101。",
    };
    /// <summary>
    /// Overlapped form; SvnSideBySideRangeBar is the side-by-side one.
    /// </summary>
    public static TEL.Common.TDict SvnOverlappedRangeBar = new TEL.Common.TDict()
    {
       EN = "Range Bar",
       RU = "Гистограмма",
       PL = "Giełdowy (Range Bar)",
       ES = "Barra de Rango",
       CN = "范围柱状",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict TrnSeriesDeleted = new TEL.Common.TDict()
    {
       EN = "Series deleted",
       RU = "Последовательность удалена",
       PL = "Serie usunięte",
       PT = "Séries Removidas",
       ES = "Series borradas",
       CN = "删除系列",
    };
    /// <summary>
    /// Percent50 hatch name.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent50 = new TEL.Common.TDict()
    {
       EN = "Percent50",
       RU = "Процент50",
    };
    /// <summary>
    /// Three placeholders in the order name, size in points, style. For example ("Tahoma", 8,
    /// "Bold") gives "Tahoma, 8pt, Bold".
    /// </summary>
    public static TEL.Common.TDict FontFormat = new TEL.Common.TDict()
    {
       EN = "{0}, {1}pt, {2}",
       CN = "{0}, {1}点, {2}",
    };
    /// <summary>
    /// Percent90 hatch name, the highest in the series.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent90 = new TEL.Common.TDict()
    {
       EN = "Percent90",
       RU = "Процент90",
    };
    /// <summary>
    /// Strict bound: width 0 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectLineWidth = new TEL.Common.TDict()
    {
       EN = "The line width should be greater than 0.",
       RU = "Ширина строки должна быть больше чем 0.",
       PL = "Szerokość linii musi być większa od 0.",
       PT = "A largura da linha deve ser maior que 0.",
       ES = "El ancho de la línea debe ser mayor que 0.",
       CN = "线宽应该大于0。",
    };
    /// <summary>
    /// X twin of PrimaryAxisYName; EN is one identifier word.
    /// </summary>
    public static TEL.Common.TDict PrimaryAxisXName = new TEL.Common.TDict()
    {
       EN = "PrimaryAxisX",
       RU = "Основная ось Х",
       PL = "Oś główna X",
       CN = "主X轴",
    };
    /// <summary>
    /// Lowercase "(none)". WizDataFiltersEntered is used with a count instead.
    /// </summary>
    public static TEL.Common.TDict WizDataFiltersDisabled = new TEL.Common.TDict()
    {
       EN = "(none)",
       RU = "(ничего)",
       ES = "(ninguno)",
       CN = "(空)",
    };
    /// <summary>
    /// Lower bound inclusive and upper exclusive by the EN wording: 0 passes and 180 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPerspectiveAngle = new TEL.Common.TDict()
    {
       EN = "The perspective angle should be greater than or equal to 0 and less than 180.",
       RU = "Угол проекции должен быть больше либо равным  0 и меньше 180.",
       PL = "Kąt perspektywy musi być większy od 0 i mniejszy od 180.",
       PT = "O ângulo da perspectiva deve ser maior que 0 e menor que 180.",
       ES = "El valor de la perspectiva debe ser mayor o igual que 0 y menor que 180.",
       CN = "透视角应该大于等于0且小于180。",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict TrnPalettesChanged = new TEL.Common.TDict()
    {
       EN = "Palettes changed",
       RU = "Палитры изменились",
       PL = "Palety zmienione",
       PT = "Paletas alteradas",
       ES = "Paletas cambiadas",
       CN = "改变调色板",
    };
    /// <summary>
    /// Same four texts as WizAutoCreatedSeries. The field names differ only in the case of the
    /// letter C.
    /// </summary>
    public static TEL.Common.TDict AutocreatedSeriesName = new TEL.Common.TDict()
    {
       EN = "Auto-created Series",
       RU = "Автоматически созданная серия",
       ES = "Serie de auto-creación",
       CN = "自动创建系列",
    };
    /// <summary>
    /// Parent twin of MsgIncorrectChildSeriesPointOwner. All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectParentSeriesPointOwner = new TEL.Common.TDict()
    {
       EN = "Owner of the parent series point can't be null and must be of the Series type.",
       RU = "Владелец родительской последовательности не может быть нулевым, он должен так же являться последовательностью.",
       PL = "Właściciel punktu serii macierzystej nie może być pusty i musi być typu serii.",
       PT = "O proprietário do ponto da série pai não pode ser vazia e deve ser do tipo Series.",
       ES = "El propietario del punto de la serie padre no puede ser nulo y debe ser del tipo Serie.",
       CN = "父系列的所有者不能为空且必须为此系列类型。",
    };
    /// <summary>
    /// Inclusive bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectRangeBarSeriesLabelIndent = new TEL.Common.TDict()
    {
       EN = "The indent should be greater than or equal to 0.",
       RU = "Отступ должен быть больше или равен 0.",
       PL = "Wielkość wcięcia powinna być większa lub równa 0.",
       PT = "O recuo deve ser maior ou igual a 0.",
       ES = "El desplazamiento debe ser mayor o igual que 0.",
       CN = "缩进量应该大于等于0。",
    };
    /// <summary>
    /// Upper bound exclusive: for whole numbers 0 to 999 pass.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSeriesLabelLineLength = new TEL.Common.TDict()
    {
       EN = "The line length should be greater than or equal to 0 and less than 1000.",
       RU = "Длина линии должна быть больше или равна 0, но меньше 1000.",
       PL = "Długość linii powinna być większa lub równa 0 i mniejsza od 1000.",
       PT = "O tamanho da linha deve ser maior ou igual a 0 e menor que 1000.",
       ES = "La longitud de la línea debe ser mayor o igual que 0 y meno que 1000.",
       CN = "线长应该大于等于0且小于1000。",
    };
    /// <summary>
    /// Collection-level notice; TrnChartTitleDeleted is the single-item one.
    /// </summary>
    public static TEL.Common.TDict TrnChartTitlesChanged = new TEL.Common.TDict()
    {
       EN = "Chart titles changed",
       RU = "Заголовки диаграммы изменились",
       PL = "Tytuły wykresu zmienione",
       PT = "Títulos do gráfico alterados",
       ES = "Títulos de gráfico cambiados",
       CN = "改变图表标题",
    };
    /// <summary>
    /// Both bounds exclusive by the EN wording: whole sizes 1 to 999 pass.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectLegendMarkerSize = new TEL.Common.TDict()
    {
       EN = "The legend marker size should be greater than 0 and less than 1000.",
       RU = "Размер инструмента для разметки условных обозначений должен быть больше или равен 0 и меньше чем 1000.",
       PL = "Wysokość legendy musi być większa od 0 i mniejsza od 1000.",
       PT = "O tamanho do marcador da legenda deve ser maior que 0 e menor que 1000.",
       ES = "El tamaño de la leyenda debe ser entre 0 y 999.",
       CN = "图例记号的大小应该大于0且小于1000。",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgItemNotInCollection = new TEL.Common.TDict()
    {
       EN = "The collection doesn't contain the specified item.",
       RU = "Коллекция не может содержать отдельные элементы.",
       PL = "Kolekcja nie zawiera podanej pozycji.",
       PT = "A coleção não contém o item especificado.",
       ES = "La colección no contiene el elemento especificado.",
       CN = "采集中不包含该指定项目。",
    };
    /// <summary>
    /// Strict bound: 0 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTickmarkMinorLength = new TEL.Common.TDict()
    {
       EN = "The length of the minor tickmark should be greater than 0.",
       RU = "Длина малой временной отметки должна быть больше чем 0.",
       PL = "Długość znacznika pomocniczego powinna być większa od 0.",
       PT = "O tamanho do menor 'tickmark' deve ser maior que 0.",
       ES = "La longitud de la marca inferior debe ser mayor que 0.",
       CN = "最小刻度的长度应该大于0。",
    };
    /// <summary>
    /// The EN value starts with a tab character (\t), which becomes part of the displayed text.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectStripConstructorParameters = new TEL.Common.TDict()
    {
       EN = "\tThe minimum and maximum limits of the Strip can not be the same.",
       RU = "Минимальная и максимальная границы полосы не должны быть одинаковыми.",
       PL = "Minimalne i maksymalne ograniczenie paska nie mogą być takie same. ",
       ES = " Los límites mínimo y máximo del Strip no pueden ser iguales.",
       CN = "标记线的最大极限和最小极限不能相同。",
    };
    /// <summary>
    /// Strict bound: 0 fails. Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTopNThresholdValue = new TEL.Common.TDict()
    {
       EN = "The top N threshold value should be greater than 0.",
       RU = "Первые N начальных значений должны быть больше 0.",
    };
    /// <summary>
    /// RU uses typographic quotes around the property name. The other languages use escaped
    /// straight quotes.
    /// </summary>
    public static TEL.Common.TDict MsgPointOptionsSettingRuntimeError = new TEL.Common.TDict()
    {
       EN = "The \"PointOptions\" property can't be set at runtime.",
       RU = "Свойство “PointOptions” не может быть установлено во время исполнения.",
       PL = "Parametr \"PointOptions\" nie może być zmienianyw czasie działania programu.",
       PT = "A propriedade \"PointOptions\" não pode ser alterada em tempo de execução.",
       ES = "La propiedad \"PointOptions\" no se puede establecer en tiempo de ejecución.",
       CN = "在运行时不能设置\"点选项\"属性。",
    };
    /// <summary>
    /// Hatch name; EN and RU only.
    /// </summary>
    public static TEL.Common.TDict WizHatchDivot = new TEL.Common.TDict()
    {
       EN = "Divot",
       RU = "Торф",
    };
    /// <summary>
    /// Strict bound: a count of 0 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTopNCount = new TEL.Common.TDict()
    {
       EN = "The top N values count should be greater than 0.",
       RU = "Количество первых N значений должно быть больше 0.",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitHour = new TEL.Common.TDict()
    {
       EN = "Hour",
       RU = "Час",
    };
    /// <summary>
    /// 3D form of SvnFullStackedBar, EN and RU only.
    /// </summary>
    public static TEL.Common.TDict SvnFullStackedBar3D = new TEL.Common.TDict()
    {
       EN = "Bar 3D Stacked 100%",
       RU = "C накоплением 100% 3D",
    };
    /// <summary>
    /// Command text ending in an ellipsis; the description is VerbWizardDescription.
    /// </summary>
    public static TEL.Common.TDict VerbWizard = new TEL.Common.TDict()
    {
       EN = "Run Wizard...",
       RU = "Запуск Мастера...",
    };
    /// <summary>
    /// Light upward diagonal.
    /// </summary>
    public static TEL.Common.TDict WizHatchLightUpwardDiagonal = new TEL.Common.TDict()
    {
       EN = "LightUpwardDiagonal",
       RU = "СветлыйВверхПоДиагонали",
    };
    /// <summary>
    /// Lowercase in EN, like the other ScaleType entries.
    /// </summary>
    public static TEL.Common.TDict ScaleTypeQualitative = new TEL.Common.TDict()
    {
       EN = "qualitative",
       RU = "Качественный",
    };
    /// <summary>
    /// Longer text for VerbWizard.
    /// </summary>
    public static TEL.Common.TDict VerbWizardDescription = new TEL.Common.TDict()
    {
       EN = "Run the Chart Wizard, which allows the properties of the chart to be edited.",
       RU = "Запуск Мастера диаграмм, позволяющий редактировать свойства диаграммы.",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict TrnPaneDeleted = new TEL.Common.TDict()
    {
       EN = "Pane deleted",
       RU = "Окно графика удалено",
    };
    /// <summary>
    /// All six languages are assigned; the 3D form is SvnLine3D.
    /// </summary>
    public static TEL.Common.TDict SvnLine = new TEL.Common.TDict()
    {
       EN = "Line",
       RU = "Линейный график",
       PL = "Liniowy",
       PT = "Linhas",
       ES = "Línea",
       CN = "线形",
    };
    /// <summary>
    /// Reverse of WizGradientToCenter.
    /// </summary>
    public static TEL.Common.TDict WizGradientFromCenter = new TEL.Common.TDict()
    {
       EN = "FromCenter",
       RU = "ОтЦентра",
    };
    /// <summary>
    /// Longer text for VerbClearDataSource. RU has no closing full stop.
    /// </summary>
    public static TEL.Common.TDict VerbClearDataSourceDescription = new TEL.Common.TDict()
    {
       EN = "Clear the chart's datasource.",
       RU = "Очистить источник данных диаграммы",
    };
    /// <summary>
    /// Longer text for VerbAbout. Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict VerbAboutDescription = new TEL.Common.TDict()
    {
       EN = "See basic information on XtraCharts.",
       RU = "Смотри основную информацию о XtraCharts.",
    };
    /// <summary>
    /// Reverse of WizGradientLeftToRight.
    /// </summary>
    public static TEL.Common.TDict WizGradientRightToLeft = new TEL.Common.TDict()
    {
       EN = "RightToLeft",
       RU = "СправаНалево",
    };
    /// <summary>
    /// For example, with 5 registered elements an order array of length 4 matches this wording. The
    /// ES value ends with spaces.
    /// </summary>
    public static TEL.Common.TDict MsgOrderArrayLengthMismatch = new TEL.Common.TDict()
    {
       EN = "The length of the order array isn't equal to the total number of registered elements.",
       RU = "Длина упорядоченного массива не равна числу зарегистрированных элементов.",
       ES = "El largo del arreglo ordenado no es igual al número total de elementos registrados.  ",
       CN = "指令数组的长度和注册元素的总数量不相等。",
    };
    /// <summary>
    /// Only EN is set. It uses the same template as MsgIncorrectValue, with "property" in place of
    /// "argument".
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPropertyValue = new TEL.Common.TDict()
    {
       EN = "Incorrect value \"{0}\" for the property \"{1}\".",
    };
    /// <summary>
    /// Single-item notice; TrnConstantLinesChanged is the collection-level one.
    /// </summary>
    public static TEL.Common.TDict TrnConstantLineDeleted = new TEL.Common.TDict()
    {
       EN = "Constant line deleted",
       RU = "Постоянная линия удалена",
       PL = "Linia stała usunięta",
       PT = "Linha Constante Excluída",
       ES = "Línea de constante borrado",
       CN = "改变实线",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectImageBounds = new TEL.Common.TDict()
    {
       EN = "Can't create an image for the specified size.",
       RU = "Невозможно создать изображение укзанного размера.",
       PL = "Nie można utworzyć wykresu o podanym rozmiarze.",
       PT = "Não pode criar uma imagem para o tamanho especificado.",
       ES = "No se puede crear un imagen con el tamaño especificado.",
       CN = "不能创建指定大小的图象。",
    };
    /// <summary>
    /// For example, (5, 2) gives "The min value of the axis range (5) should be less than its max
    /// value (2)."
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectAxisRange = new TEL.Common.TDict()
    {
       EN = "The min value of the axis range ({0}) should be less than its max value ({1}).",
       RU = "Минимальное значение оси области ({0})  должно быть меньше чем ее максимальное значение ({1}).",
       PL = "Wartość najmniejsza zakresu osi ({0}) musi być mniejsza od jego wartości największej ({1}).",
       ES = "El valor mínimo de rango del eje ({0}) debe ser menor que su valor máximo ({1}).",
       CN = "轴范围({0})的最小值应该小于它的最大值({1})。",
    };
    /// <summary>
    /// PT and ES are not assigned.
    /// </summary>
    public static TEL.Common.TDict SvnFullStackedArea = new TEL.Common.TDict()
    {
       EN = "Area Stacked 100%",
       RU = "Области с накоплением 100%",
       PL = "Skumulowany warstwowy 100%",
       CN = "百分之百面积堆叠",
    };
    /// <summary>
    /// ES is not assigned.
    /// </summary>
    public static TEL.Common.TDict DefaultDataFilterName = new TEL.Common.TDict()
    {
       EN = "DataFilter",
       RU = "Фильтр данных",
       PL = "Filtr",
       PT = "Filtro de Dados",
       CN = "数据过滤器",
    };
    /// <summary>
    /// Three-line EN message. ES repeats it with a leading break and indentation.
    /// </summary>
    public static TEL.Common.TDict MsgChartLoadingException = new TEL.Common.TDict()
    {
       EN = @"The specified XML file can't be opened,
because it is either not a supported file type,
or because the file has been damaged.",
       RU = "Указанный XML файл не может быть открыт, так как является неподдерживаемым типом, или файл поврежден.",
       ES = @"
      The specified XML file can't be opened,
      because it is either not a supported file type,
      or because the file has been damaged.
    ",
    };
    /// <summary>
    /// Inclusive on both ends: 0 and 100 pass.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectLineTensionPercent = new TEL.Common.TDict()
    {
       EN = "The line tension percentage should be greater than or equal to 0 and less than or equal to 100.",
       RU = "Процент растяжения линии должен быть больше или равен 0 и менее или равен 100.",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitMonth = new TEL.Common.TDict()
    {
       EN = "Month",
       RU = "Месяц",
    };
    /// <summary>
    /// Strict bound by the EN wording: 0 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPercentageAccuracy = new TEL.Common.TDict()
    {
       EN = "The percentage accuracy should be greater than 0.",
       RU = "Процент должен быть больше или равен 0.",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict SvnSplineAreaStacked3D = new TEL.Common.TDict()
    {
       EN = "Spline Area 3D Stacked",
       RU = "Сплайн области с накоплением 3D",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgEmptyArgument = new TEL.Common.TDict()
    {
       EN = "An argument can't be empty.",
       RU = "Аргумент не может быть пуст.",
       PL = "Argument nie może być pusty.",
       PT = "Um argumento não pode ser vazio.",
       ES = "Un argumento no puede estar vacío.",
       CN = "参数不能为空。",
    };
    /// <summary>
    /// Strict bound: 0 fails. EN, RU and CN are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectExplodedDistancePercentage = new TEL.Common.TDict()
    {
       EN = "The exploded distance percentage value should be greater than 0.",
       RU = "Процент пройденного расстояния должен быть больше 0.",
       CN = "爆破分散的间距其百分数值应该大于0。",
    };
    /// <summary>
    /// Points-level notice; TrnExplodedPointsFilters covers the filters.
    /// </summary>
    public static TEL.Common.TDict TrnExplodedPoints = new TEL.Common.TDict()
    {
       EN = "Exploded points changed",
       RU = "Исключенные точки изменены",
       ES = "Puntos explotados cambiados",
       CN = "改变爆破分散点",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitSecond = new TEL.Common.TDict()
    {
       EN = "Second",
       RU = "Секунда",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnPoint = new TEL.Common.TDict()
    {
       EN = "Point",
       RU = "Точечный график",
       PL = "Punktowy",
       PT = "Pontos",
       ES = "Puntos",
       CN = "点状",
    };
    /// <summary>
    /// Command text; the description is VerbClearDataSourceDescription.
    /// </summary>
    public static TEL.Common.TDict VerbClearDataSource = new TEL.Common.TDict()
    {
       EN = "Clear Data Source",
       RU = "Очистить источник данных",
    };
    /// <summary>
    /// Two-line EN text naming Series.View.Pane. ES keeps a leading break and the source
    /// indentation.
    /// </summary>
    public static TEL.Common.TDict MsgEmptyPaneTextForVerticalLayout = new TEL.Common.TDict()
    {
       EN = @"Assign this pane to the Series.View.Pane property,
to show a series on this pane",
       RU = "Назначает эту область диаграммы свойству Series.View.Pane для вывода серии на диаграмме",
       ES = @"
      Assign this pane to the Series.View.Pane property,
      to show a series on this pane
    ",
    };
    /// <summary>
    /// Diagonal gradient; its reverse is WizGradientTopRightToBottomLeft.
    /// </summary>
    public static TEL.Common.TDict WizGradientBottomLeftToTopRight = new TEL.Common.TDict()
    {
       EN = "BottomLeftToTopRight",
       RU = "СнизуНалевоСверхуНаправо",
    };
    /// <summary>
    /// All six languages are assigned. RU has no ellipsis.
    /// </summary>
    public static TEL.Common.TDict MsgPaletteDoubleClickToEdit = new TEL.Common.TDict()
    {
       EN = "Double-click to edit...",
       RU = "Для редактирования щелкнуть мышью два раза",
       PL = "Aby edytować, kliknij dwukrotnie...",
       PT = "Duplo click para editar...",
       ES = "Clic-doble para editar...",
       CN = "双击编辑...",
    };
    /// <summary>
    /// All six languages are assigned; the 3D form is SvnPie3D.
    /// </summary>
    public static TEL.Common.TDict SvnPie = new TEL.Common.TDict()
    {
       EN = "Pie",
       RU = "Круговая",
       PL = "Kołowy",
       PT = "Pizza",
       ES = "Tarta",
       CN = "饼状",
    };
    /// <summary>
    /// Lowercase phrase of the same kind as MsgIncompatibleByViewType, with no placeholder.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleByValueScaleType = new TEL.Common.TDict()
    {
       EN = "the value scale type",
       RU = "тип значения",
       ES = "el tipo de escala del valor",
       CN = "值标度类型",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict IODeleteDefaultPane = new TEL.Common.TDict()
    {
       EN = "The default pane can't be deleted.",
       RU = "Панель по умолчанию не может быть удалена",
    };
    /// <summary>
    /// Maximum twin of MsgIncorrectAxisRangeMinValueInternal, EN only.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectAxisRangeMaxValueInternal = new TEL.Common.TDict()
    {
       EN = "MaxValueInternal can't be set to NaN and Infinity values.",
    };
    /// <summary>
    /// Lowercase phrase, like the other MsgIncompatibleBy entries.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleByArgumentScaleType = new TEL.Common.TDict()
    {
       EN = "the argument scale type",
       RU = "тип параметра",
       ES = "el tipo de escala del argumento",
       CN = "参数标度类型",
    };
    /// <summary>
    /// PT is not assigned.
    /// </summary>
    public static TEL.Common.TDict SvnPie3D = new TEL.Common.TDict()
    {
       EN = "Pie 3D",
       RU = "Круговая 3D",
       PL = "Kołowy trójwymiarowy",
       ES = "Tarta 3D",
       CN = "3维饼状",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict TrnXYDiagramPanesChanged = new TEL.Common.TDict()
    {
       EN = "Panes changed",
       RU = "Изменилась панель графика",
    };
    /// <summary>
    /// Large form of the checkerboard hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchLargeCheckerBoard = new TEL.Common.TDict()
    {
       EN = "LargeCheckerBoard",
       RU = "КрупнаяШахматнаяДоска",
    };
    /// <summary>
    /// Diagonal brick hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchDiagonalBrick = new TEL.Common.TDict()
    {
       EN = "DiagonalBrick",
       RU = "ДиагональныйКирпич",
    };
    /// <summary>
    /// Reverse of WizGradientBottomToTop.
    /// </summary>
    public static TEL.Common.TDict WizGradientTopToBottom = new TEL.Common.TDict()
    {
       EN = "TopToBottom",
       RU = "СверхуВниз",
    };
    /// <summary>
    /// {0} is used twice, once negated. For example, 100 gives "-100 ... 100".
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectHorizontalScrollPercent = new TEL.Common.TDict()
    {
       EN = "The horizontal scroll percent should be greater than or equal to -{0} and less than or equal to {0}.",
       RU = "Процент горизонтальной прокрутки должен быт более либо равным -{0} и менее либо равным {0}.",
       ES = "El porcentaje de desplazamiento horizontal debe ser mayor o igual que -{0} y menor o igual que  {0}.",
       CN = "水平滚动百分比应该大于等于-{0}且小于等于{0}。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitDay = new TEL.Common.TDict()
    {
       EN = "Day",
       RU = "День",
    };
    /// <summary>
    /// Same text as MsgEmptyPaneTextForVerticalLayout, but broken into three lines instead of two,
    /// so it fits a narrower layout.
    /// </summary>
    public static TEL.Common.TDict MsgEmptyPaneTextForHorizontalLayout = new TEL.Common.TDict()
    {
       EN = @"Assign this pane to the
Series.View.Pane property,
to show a series on this pane",
       RU = "Назначает эту область диаграммы свойству Series.View.Pane для вывода серии на диаграмме",
       ES = @"
      Assign this pane to the
      Series.View.Pane property,
      to show a series on this pane
    ",
    };
    /// <summary>
    /// Percent70 hatch name.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent70 = new TEL.Common.TDict()
    {
       EN = "Percent70",
       RU = "Процент70",
    };
    /// <summary>
    /// Small grid; the large one is WizHatchLargeGrid.
    /// </summary>
    public static TEL.Common.TDict WizHatchSmallGrid = new TEL.Common.TDict()
    {
       EN = "SmallGrid",
       RU = "МелкаяСеть",
    };
    /// <summary>
    /// Reverse of WizGradientBottomLeftToTopRight.
    /// </summary>
    public static TEL.Common.TDict WizGradientTopRightToBottomLeft = new TEL.Common.TDict()
    {
       EN = "TopRightToBottomLeft",
       RU = "СверхуНаправоСнизуНалево",
    };
    /// <summary>
    /// Strict bound: 0 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectAreaWidth = new TEL.Common.TDict()
    {
       EN = "The area width should be greater than 0.",
       RU = "Ширина области должна быть больше чем 0.",
       ES = "El ancho del área debe ser mayor que 0.",
       CN = "面积的宽度应该大于0。",
    };
    /// <summary>
    /// Second wizard group name, with EN, RU, ES and CN.
    /// </summary>
    public static TEL.Common.TDict WizPresentationGroupName = new TEL.Common.TDict()
    {
       EN = "Presentation",
       RU = "Презентация",
       ES = "Presentación",
       CN = "效果",
    };
    /// <summary>
    /// RU uses typographic quotes, as in MsgPointOptionsSettingRuntimeError.
    /// </summary>
    public static TEL.Common.TDict MsgLabelSettingRuntimeError = new TEL.Common.TDict()
    {
       EN = "The \"Label\" property can't be set at runtime.",
       RU = "Свойство “Label” не может быть установлено во время исполнения.",
       PL = "Parametr \"Label\" nie może być zmieniany w czasie działania programu.",
       PT = "A propriedade \"Label\" não pode ser alterada em tempo de execução.",
       ES = "La propiedad \"Label\" no se puede establecer en tiempo de ejecución.",
       CN = "在运行时不能设置\"标记\"属性。",
    };
    /// <summary>
    /// {0} is not quoted. For example, "Warm" gives "The chart doesn't contain a palette with the
    /// Warm name."
    /// </summary>
    public static TEL.Common.TDict MsgPaletteNotFound = new TEL.Common.TDict()
    {
       EN = "The chart doesn't contain a palette with the {0} name.",
       RU = "График не содержит палитру с именем {0}.",
       PL = "Wykres nie zawiera palety o nazwie {0}.",
       PT = "O gráfico não contém uma paleta com o nome {0}.",
       ES = "El gráfico no contiene una paleta con el nombre {0}.",
       CN = "图表在不包含名称为{0}的调色板。",
    };
    /// <summary>
    /// Strict bound: 0 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectShadowSize = new TEL.Common.TDict()
    {
       EN = "The shadow size should be greater than 0.",
       RU = "Размер теней должен быть больше чем 0.",
       PL = "Rozmiar cienia powinien być większy od 0.",
       PT = "O tamanho da sombra deve ser maior que 0.",
       ES = "El tamaño de la sombra debe ser mayor que 0.",
       CN = "阴影大小应该大于0。",
    };
    /// <summary>
    /// Longer text for VerbSeries.
    /// </summary>
    public static TEL.Common.TDict VerbSeriesDescription = new TEL.Common.TDict()
    {
       EN = "Open the Series Collection Editor.",
       RU = "Открыть Редактор коллекции серий",
    };
    /// <summary>
    /// Light vertical hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchLightVertical = new TEL.Common.TDict()
    {
       EN = "LightVertical",
       RU = "СветлыйВертикальный",
    };
    /// <summary>
    /// Reverse of WizGradientBottomRightToTopLeft.
    /// </summary>
    public static TEL.Common.TDict WizGradientTopLeftToBottomRight = new TEL.Common.TDict()
    {
       EN = "TopLeftToBottomRight",
       RU = "СверхуНалевоСнизуНаправо",
    };
    /// <summary>
    /// The ES value ends with spaces; MsgNullSeriesViewAxisY is the Y twin.
    /// </summary>
    public static TEL.Common.TDict MsgNullSeriesViewAxisX = new TEL.Common.TDict()
    {
       EN = "The series view's X-axis can't be set to null.",
       RU = "Вид серии по оси X не может быть null.",
       PL = "Oś X widoku nie może być ustawiona na null.",
       ES = "El eje X de la vista de la serie no puede configurarse en nulo.   ",
       CN = "系列视图的X轴不能设置为空。",
    };
    /// <summary>
    /// Column header; EN and RU only.
    /// </summary>
    public static TEL.Common.TDict ExplodedPointsDialogExplodedColumn = new TEL.Common.TDict()
    {
       EN = "Exploded",
       RU = "Всплывающий",
    };
    /// <summary>
    /// For example, ("abc", "numeric") gives The type of the "abc" point isn't compatible with the
    /// numeric scale.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatiblePointType = new TEL.Common.TDict()
    {
       EN = "The type of the \"{0}\" point isn't compatible with the {1} scale.",
       RU = "Тип \"{0}\" точки не совместим с этой {1} шкалой.",
       PL = "Typ \"{0}\" punktu jest niezgodny ze skalą {1}.",
       PT = "O tipo do ponto \"{0}\" não é compatível com a escala {1}.",
       ES = "El tipo del punto \"{0}\" no es compatible con la escala {1}.",
       CN = "\"{0}\"点的类型和{1}标度不兼容。",
    };
    /// <summary>
    /// Code must refer to this field as TrnSecondryAxisXDeleted, exactly as declared, even though
    /// the text reads "Secondary".
    /// </summary>
    public static TEL.Common.TDict TrnSecondryAxisXDeleted = new TEL.Common.TDict()
    {
       EN = "Secondary axis X deleted",
       RU = "Вторичная ось Х удалена",
       PL = "Drugorzędna oś X usunięta",
       ES = "Eje secundario X eliminado",
       CN = "删除二级X轴",
    };
    /// <summary>
    /// Same six texts as CloseValueMember.
    /// </summary>
    public static TEL.Common.TDict WizValueLevelClose = new TEL.Common.TDict()
    {
       EN = "Close",
       RU = "Закрыть",
       PL = "Zamknij",
       PT = "Fechar",
       ES = "Cerrar",
       CN = "关闭",
    };
    /// <summary>
    /// Y twin of TrnSecondaryAxesXChanged.
    /// </summary>
    public static TEL.Common.TDict TrnSecondaryAxesYChanged = new TEL.Common.TDict()
    {
       EN = "Secondary axes Y changed",
       RU = "Выбрана вторичная ось Y",
       PL = "Drugorzędne osie Y zmienione",
       ES = "Eje secundario Y cambiado",
       CN = "改变二级Y轴",
    };
    /// <summary>
    /// Counterpart of MenuItemMoveUp.
    /// </summary>
    public static TEL.Common.TDict MenuItemMoveDown = new TEL.Common.TDict()
    {
       EN = "Move Down",
       RU = "Переместить вниз",
       PL = "Przesuń w dół",
       PT = "Mover para Baixo",
       ES = "Mover hacia abajo",
       CN = "下移",
    };
    /// <summary>
    /// {0} is the page type. The ES value ends with a space.
    /// </summary>
    public static TEL.Common.TDict MsgWizardNonUniquePageType = new TEL.Common.TDict()
    {
       EN = "The page of the {0} type is already registered. You can't add more than one page of a particular type.",
       RU = "Страница {0} типа уже зарегистрирована. Вы не можете добавить такую же.",
       ES = "La página de tipo {0} ya está registrada. No se puede agregar más de una página de un tipo en particular. ",
       CN = "类型{0}的页面已经注册。对于一个特定的类型只能有一个页面。",
    };
    /// <summary>
    /// SeriesPointRelations stays as an identifier in EN, RU, PL and ES.
    /// </summary>
    public static TEL.Common.TDict MsgSeriesPointRelationAlreadyExists = new TEL.Common.TDict()
    {
       EN = "The SeriesPointRelations collection already contains this relation.",
       RU = "Коллекция SeriesPointRelations уже содержит эту связь.",
       PL = "Kolekcja SeriesPointRelations już zawiera tą relację.",
       ES = "La colección SeriesPointRelations ya contiene esta relación.   ",
       CN = "系列点的关系采集已经包含此关系。",
    };
    /// <summary>
    /// EN ends with a space, like the other prefixes, and RU does not.
    /// </summary>
    public static TEL.Common.TDict TrendLinePrefix = new TEL.Common.TDict()
    {
       EN = "Trendline ",
       RU = "Линия трэнда",
    };
    /// <summary>
    /// Y twin of TrnSecondryAxisXDeleted, referred to by the name exactly as declared.
    /// </summary>
    public static TEL.Common.TDict TrnSecondryAxisYDeleted = new TEL.Common.TDict()
    {
       EN = "Secondary axis Y deleted",
       RU = "Вторичная ось У удалена",
       PL = "Drugorzędna oś Y usunięta",
       ES = "Eje secundario Y eliminado",
       CN = "删除二级Y轴",
    };
    /// <summary>
    /// ES is not assigned.
    /// </summary>
    public static TEL.Common.TDict SvnStock = new TEL.Common.TDict()
    {
       EN = "Stock",
       RU = "Биржевая",
       PL = "Giełdowy",
       PT = "Ações",
       CN = "股指",
    };
    /// <summary>
    /// Radar area name; EN, RU, ES and CN are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnRadarArea = new TEL.Common.TDict()
    {
       EN = "Radar Area",
       RU = "Радарная область",
       ES = "Área Radar",
       CN = "雷达面积",
    };
    /// <summary>
    /// ConstantLine stays as an identifier in EN, RU, PL and ES.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectConstantLineAxisValue = new TEL.Common.TDict()
    {
       EN = "AxisValue can't be set to null for the ConstantLine object.",
       RU = "AxisValue не может быть установлено в null для объекта ConstantLine.",
       PL = "Wartość osi dla obiektu ConstantLine nie może być ustawiona na null.",
       ES = "AxisValue no puede ser nulo para el objecto ConstantLine.",
       CN = "实线对象的轴值不能设置为空。",
    };
    /// <summary>
    /// For example, 7 gives "Child series point with ID equal to 7 doesn't exist."
    /// </summary>
    public static TEL.Common.TDict MsgChildSeriesPointNotExist = new TEL.Common.TDict()
    {
       EN = "Child series point with ID equal to {0} doesn't exist.",
       RU = "Дочерняя последовательность точек с ID равным {0} не существует.",
       PL = "Powiązany punkt serii z ID równym {0} nie istnieje.",
       ES = "No existe un \"child series point\" con ID igual a {0}.",
       CN = "ID等于{0}的子系列点不存在。",
    };
    /// <summary>
    /// Strict: with a maximum of 5, a minimum of 5 fails and 4 passes.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectStripMinLimit = new TEL.Common.TDict()
    {
       EN = "The min limit of the strip should be less than the max limit.",
       RU = "Минимальная граница полосы должна быть меньше чем максимальная граница.",
       PL = "Minimalna wysokość paska powinna być mniejsza od wartości maksymalnej.",
       PT = "O limite mínimo do 'strip' deve ser menor que o limite máximo.",
       ES = "El límite inferior de la tira debe ser menor que el límite superior.",
       CN = "标记线的最小极限必须小于最大极限。",
    };
    /// <summary>
    /// Group twin of MsgUnregisterPageError.
    /// </summary>
    public static TEL.Common.TDict MsgUnregisterGroupError = new TEL.Common.TDict()
    {
       EN = "This group was already unregistered.",
       RU = "Эта группа уже незарегистрирована.",
       ES = "Este grupo ya ha sido desregistrado.",
       CN = "这个组已经取消注册。",
    };
    /// <summary>
    /// Same four texts as AutocreatedSeriesName.
    /// </summary>
    public static TEL.Common.TDict WizAutoCreatedSeries = new TEL.Common.TDict()
    {
       EN = "Auto-created Series",
       RU = "Автоматически созданная серия",
       ES = "Serie de auto-creación",
       CN = "自动创建系列",
    };
    /// <summary>
    /// Lower bound exclusive and upper inclusive: 0 fails, while 1 and 100 pass.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTopNThresholdPercent = new TEL.Common.TDict()
    {
       EN = "The top N threshold percent should be greater than 0 and less than or equal to 100.",
       RU = "Первые N Начальных процентов должны быть больше 0 и меньше или равны 100.",
    };
    /// <summary>
    /// Inclusive bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectStockLevelLineLengthValue = new TEL.Common.TDict()
    {
       EN = "The stock level line length value should be greater than or equal to 0.",
       RU = "Значение длины полосы уровня запасов должно быть больше либо равно 0.",
       PL = "Wartość długości linii otwarcia i zamknięcia ceny akcjii powinna być większa lub równa 0.",
       PT = "O valor do tamanho do nível da linha do 'stock' deve ser maior que ou igual a 0.",
       ES = "La longitud de la línea de nivel de stock debe ser mayor o igual que 0.",
       CN = "股指线的长度值应该大于等于0。",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MenuItemInsert = new TEL.Common.TDict()
    {
       EN = "Insert",
       RU = "Вставить",
       PL = "Wstaw",
       PT = "Inserir",
       ES = "Insertar",
       CN = "插入",
    };
    /// <summary>
    /// Covers the primary-axis case; MsgNonExistentSeriesViewAxisY covers the secondary-axis case.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSeriesViewAxisY = new TEL.Common.TDict()
    {
       EN = "Can't set the series view's Y-axis, because the specified axis isn't the primary Y-axis of the chart's diagram, or isn't the primary axis at all.",
       RU = "Невозможно отобразить последовательность оси Y ,так как указанная ось не является основной осью Y диаграммы, или же нет главной оси совсем.",
       PL = "Nie można ustawić osi Y widoku serii, ponieważ wybrana oś nie jest główną osią Y diagramu wykresu lub w ogóle nie jest osią główną.",
       ES = "El eje Y de la vista de la serie no puede configurarse  porque el eje especificado no es el eje Y primario del diagrama del gráfico o no es el eje primario en absoluto.",
       CN = "不能设置系列视图的Y轴。因为指定的轴不是图表的主Y轴，或者根本不是主轴。",
    };
    /// <summary>
    /// X twin of MsgIncorrectSeriesViewAxisY.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSeriesViewAxisX = new TEL.Common.TDict()
    {
       EN = "Can't set the series view's X-axis, because the specified axis isn't the primary X-axis of the chart's diagram, or isn't the primary axis at all.",
       RU = "Невозможно отобразить последовательность оси Х ,так как указанная ось не является основной осью Х диаграммы, или же нет главной оси совсем.",
       PL = "Nie można ustawić osi X widoku serii, ponieważ wybrana oś nie jest główną osią X diagramu wykresu lub w ogóle nie jest osią główną.",
       ES = "El eje X de la vista de la serie no puede configurarse  porque el eje especificado no es el eje X primario del diagrama del gráfico o no es el eje primario en absoluto.",
       CN = "不能设置系列视图的X轴。因为指定的轴不是图表的主X轴，或者根本不是主轴。",
    };
    /// <summary>
    /// Lowercase and hyphenated in EN.
    /// </summary>
    public static TEL.Common.TDict ScaleTypeDateTime = new TEL.Common.TDict()
    {
       EN = "date-time",
       RU = "Дата-время",
    };
    /// <summary>
    /// All but PL and PT are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgOrderUnregisteredElementFound = new TEL.Common.TDict()
    {
       EN = "The unregistered element is found.",
       RU = "Найден незарегистрированный элемент.",
       ES = "Se encontró el elemento no registrado.",
       CN = "发现没有注册的元素。",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict TrnSeriesChanged = new TEL.Common.TDict()
    {
       EN = "Series changed",
       RU = "Последовательность изменилась",
       PL = "Serie zmienione",
       PT = "Séries alteradas",
       ES = "Series cambiadas",
       CN = "改变系列",
    };
    /// <summary>
    /// Only EN is set; QuarterFormat renders the short form.
    /// </summary>
    public static TEL.Common.TDict WizDateTimeMeasureUnitQuarter = new TEL.Common.TDict()
    {
       EN = "Quarter",
    };
    /// <summary>
    /// Dotted member of the diamond hatch names.
    /// </summary>
    public static TEL.Common.TDict WizHatchDottedDiamond = new TEL.Common.TDict()
    {
       EN = "DottedDiamond",
       RU = "ПунктирныйРомб",
    };
    /// <summary>
    /// Percent75 hatch name.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent75 = new TEL.Common.TDict()
    {
       EN = "Percent75",
       RU = "Процент75",
    };
    /// <summary>
    /// Upper-case keyword in EN.
    /// </summary>
    public static TEL.Common.TDict FunctionNameMin = new TEL.Common.TDict()
    {
       EN = "MIN",
       RU = "Минимум",
    };
    /// <summary>
    /// The ES value ends with a space.
    /// </summary>
    public static TEL.Common.TDict WizChartTypePageDescription = new TEL.Common.TDict()
    {
       EN = "Choose a chart type you want to use. To filter chart types by their groups, use the values in the drop-down box.",
       RU = "Выберите тип графика для использования. Графики разбиты по группам, используйте значение из ниспадающего окна.",
       ES = "Elija el tipo de gráfico que desea usar. Para filtrar los tipos de gráfico por sus grupos use los valores de la casilla desplegable. ",
       CN = "选择您需要使用的图表类型。如果要按图表分组过滤图表类型，请选择下拉列表中的选项。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidPane = new TEL.Common.TDict()
    {
       EN = "The specified pane either doesn't belong to a chart, or doesn't show the current axis whose visibility should be changed.",
       RU = "Указанный график не принадлежит диаграмме, или не показан, т.к. видимость текущей оси была изменена.",
    };
    /// <summary>
    /// Only EN is set.
    /// </summary>
    public static TEL.Common.TDict WizGradientFromCenterVertical = new TEL.Common.TDict()
    {
       EN = "FromCenterVertical",
    };
    /// <summary>
    /// All six languages are assigned; the 3D form is SvnSideBySideBar3D.
    /// </summary>
    public static TEL.Common.TDict SvnSideBySideBar = new TEL.Common.TDict()
    {
       EN = "Bar",
       RU = "C группировкой",
       PL = "Słupkowy",
       PT = "Barra",
       ES = "Barras",
       CN = "柱状",
    };
    /// <summary>
    /// With a maximum of 10, a minimum of 0 to 9 passes, while 10 and -1 fail. Only EN is set.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectBubbleMinSize = new TEL.Common.TDict()
    {
       EN = "The minimum size should be greater than or equal to 0, and less than the maximum size.",
    };
    /// <summary>
    /// 3D form of SvnSpline.
    /// </summary>
    public static TEL.Common.TDict SvnSpline3D = new TEL.Common.TDict()
    {
       EN = "Spline 3D",
       RU = "Сплайн 3D",
    };
    /// <summary>
    /// Bracketed marker like IncompatibleSeriesView.
    /// </summary>
    public static TEL.Common.TDict InvisibleSeriesView = new TEL.Common.TDict()
    {
       EN = "(invisible)",
       RU = "(невидимое)",
       PL = "(niewidoczne)",
       CN = "(不可见)",
    };
    /// <summary>
    /// Radar point name; EN, RU, ES and CN are assigned.
    /// </summary>
    public static TEL.Common.TDict SvnRadarPoint = new TEL.Common.TDict()
    {
       EN = "Radar Point",
       RU = "Радарная точка",
       ES = "Punto Radar",
       CN = "雷达点状",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict TrnLoadLayout = new TEL.Common.TDict()
    {
       EN = "Chart layout loaded",
       RU = "Настройки размещения диаграммы загружены",
    };
    /// <summary>
    /// Same texts as WizNoBackImage, held separately.
    /// </summary>
    public static TEL.Common.TDict WizDataMemberNoneString = new TEL.Common.TDict()
    {
       EN = "(None)",
       RU = "(Нет)",
    };
    /// <summary>
    /// Hatch name; EN and RU only.
    /// </summary>
    public static TEL.Common.TDict WizHatchWeave = new TEL.Common.TDict()
    {
       EN = "Weave",
       RU = "Плетение",
    };
    /// <summary>
    /// Dotted grid hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchDottedGrid = new TEL.Common.TDict()
    {
       EN = "DottedGrid",
       RU = "ПунктирнаяСетка",
    };
    /// <summary>
    /// Inclusive bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectPieSeriesLabelColumnIndent = new TEL.Common.TDict()
    {
       EN = "The column indent should be greater than or equal to 0.",
       RU = "Отступ колонок должен быть больше или равен 0.",
       PL = "Wysokość opisu wycinka wykresu powinna być większa lub równa 0.",
       PT = "O recuo da coluna deve ser maior ou igual a 0.",
       ES = "El desplazamiento de la columna debe ser mayor o igual que 0.",
       CN = "列缩进应该大于等于0。",
    };
    /// <summary>
    /// Diagonal form of WizHatchCross.
    /// </summary>
    public static TEL.Common.TDict WizHatchDiagonalCross = new TEL.Common.TDict()
    {
       EN = "DiagonalCross",
       RU = "ДиагональноеПересечение",
    };
    /// <summary>
    /// {0} is the group name.
    /// </summary>
    public static TEL.Common.TDict MsgWizardNonUniqueGroupName = new TEL.Common.TDict()
    {
       EN = "The group with the {0} name is already registered.",
       RU = "Группа с {0} именем уже зарегистрирована.",
       ES = "El grupo con nombre  {0} ya está registrado.",
       CN = "名称为{0}的组已经注册。",
    };
    /// <summary>
    /// All but PL and PT are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgAddLastViewType = new TEL.Common.TDict()
    {
       EN = "You can't add any view type in this collection, because at least one view type must be available in the Wizard.",
       RU = "Вы не можете добавить никакой из представленных типов в этот набор, так как в Мастере должен присутствовать минимальный набор типов.",
       ES = "No se puede añadir ningún tipo de vista a esta colección, ya que por lo menos un tipo de vista debe estar disponible en el asistente.",
       CN = "在此采集中不能添加任何视类型，因为在向导中至少需要一个视类型是可用的。",
    };
    /// <summary>
    /// Range twin of MsgPolarAxisXGridSpacingChanged. ES ends with a space.
    /// </summary>
    public static TEL.Common.TDict MsgPolarAxisXRangeChanged = new TEL.Common.TDict()
    {
       EN = "The range of a polar X-axis can't be changed.",
       RU = "Диапазон полярной оси X не может быть изменен.",
       ES = "El rango de un eje X (polar) no puede cambiarse. ",
       CN = "极地X轴的范围不能改变。",
    };
    /// <summary>
    /// The EN text says "width" although the field name says thickness. Strict bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectBorderThickness = new TEL.Common.TDict()
    {
       EN = "The border width should be greater than 0.",
       RU = "Ширина границы должна быть больше чем 0.",
       PL = "Szerokość obramowania powinna być większa lub równa 0.",
       PT = "A largura da borda deve ser maior que 0.",
       ES = "El ancho del marco debe ser mayor que 0.",
       CN = "边沿宽度应该大于0。",
    };
    /// <summary>
    /// Strict bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectLineThickness = new TEL.Common.TDict()
    {
       EN = "The line thickness should be greater than 0.",
       RU = "Толщина линии должна быть больше чем 0.",
       PL = "Grubość linii powinna być większa od 0.",
       PT = "A espessura da linha deve ser maior que 0.",
       ES = "El espesor de la línea debe ser mayor que 0.",
       CN = "线厚应该大于0。",
    };
    /// <summary>
    /// The ES value ends with spaces.
    /// </summary>
    public static TEL.Common.TDict WizDataPageDescription = new TEL.Common.TDict()
    {
       EN = "Use the Points tab to manually enter data points. Or use other tabs to bind each series to a datasource or auto-created series from a datasource.",
       RU = "Используйте таблицу точек для ручной настройки значений. Или же последовательности из других таблиц или автоматическое создание последовательности из источника данных.",
       ES = "Use la pestaña de Puntos para ingresar manualmente puntos de datos. O use otras pesañas para vincular cada serie a un datasource o a una serie autogenerada de un datasource.   ",
       CN = "在点tab键下手动输入数据点。或者使用其它tab键将各个系列绑定在一个数据源上，又或从数据源自动生成系列。",
    };
    /// <summary>
    /// First of the two numbered value levels.
    /// </summary>
    public static TEL.Common.TDict WizValueLevelValue_1 = new TEL.Common.TDict()
    {
       EN = "Value_1",
       RU = "Значение_1",
    };
    /// <summary>
    /// Dark vertical hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchDarkVertical = new TEL.Common.TDict()
    {
       EN = "DarkVertical",
       RU = "ТёмныйВертикальный",
    };
    /// <summary>
    /// All six but PT are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSeriesOfParentAndChildPoints = new TEL.Common.TDict()
    {
       EN = "Parent and child points must belong to the same series.",
       RU = "Родительские и дочерние точки точки должны принадлежать каким-либо последовательностям.",
       PL = "Punkt macierzysty i pochodny muszą należeć do tej samej serii. ",
       ES = "Los puntos padre e hijo deben pertenecer a la misma serie.",
       CN = "父点和子点必须属于同一系列。",
    };
    /// <summary>
    /// Strict bound above 1: a base of 1 fails, while 2 and 10 pass. Only EN is set.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidLogarithmicBase = new TEL.Common.TDict()
    {
       EN = "The logarithmic base should be greater than 1.",
    };
    /// <summary>
    /// Page name; the description is WizSeriesViewPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizSeriesViewPageName = new TEL.Common.TDict()
    {
       EN = "Series Views",
       RU = "Внешний вид",
       ES = "Vistas de Series",
       CN = "系列视图",
    };
    /// <summary>
    /// Y twin of MsgNullSeriesViewAxisX.
    /// </summary>
    public static TEL.Common.TDict MsgNullSeriesViewAxisY = new TEL.Common.TDict()
    {
       EN = "The series view's Y-axis can't be set to null.",
       RU = "Вид серии по оси Y не может быть null.",
       PL = "Oś Y widoku nie może być ustawiona na null.",
       ES = "El eje Y de la vista de la serie no puede configurarse en nulo.   ",
       CN = "系列视图的Y轴不能设置为空。",
    };
    /// <summary>
    /// All but PL and PT are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgAddPresentViewType = new TEL.Common.TDict()
    {
       EN = "The specified view type is already present in the collection.",
       RU = "Данный вид представления уже присутствует в наборе.",
       ES = "El tipo de vista especificado ya está presente en la colección.",
       CN = "指定的视类型在采集中已经存在。",
    };
    /// <summary>
    /// For example, ("MyPage", "WizardPage") gives "The MyPage must be inherited from the
    /// WizardPage class."
    /// </summary>
    public static TEL.Common.TDict MsgWizardIncorrectBasePageType = new TEL.Common.TDict()
    {
       EN = "The {0} must be inherited from the {1} class.",
       RU = "{0} должно быть унаследовано от {1} класса.",
       ES = "{0} debe heredarse de la clase {1}.",
       CN = "{0}必须从{1}类继承。",
    };
    /// <summary>
    /// Reverse of WizGradientTopToBottom.
    /// </summary>
    public static TEL.Common.TDict WizGradientBottomToTop = new TEL.Common.TDict()
    {
       EN = "BottomToTop",
       RU = "СнизуВверх",
    };
    /// <summary>
    /// Only EN is set.
    /// </summary>
    public static TEL.Common.TDict WizGradientFromCenterHorizontal = new TEL.Common.TDict()
    {
       EN = "FromCenterHorizontal",
    };
    /// <summary>
    /// Plain vertical hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchVertical = new TEL.Common.TDict()
    {
       EN = "Vertical",
       RU = "Вертикально",
    };
    /// <summary>
    /// ChartControl stays as an identifier.
    /// </summary>
    public static TEL.Common.TDict MsgNotChartControl = new TEL.Common.TDict()
    {
       EN = "The specified object isn't a ChartControl.",
       RU = "Указанный объект не является ChartControl.",
       ES = "El objeto especificado no es un ChartControl.",
       CN = "指定对象不是一个图表控件。",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MenuItemAdd = new TEL.Common.TDict()
    {
       EN = "Add",
       RU = "Добавить",
       PL = "Dodaj",
       PT = "Adicionar",
       ES = "Añadir",
       CN = "增加",
    };
    /// <summary>
    /// Inclusive bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTaskLinkMinIndent = new TEL.Common.TDict()
    {
       EN = "The task link's minimum indent should be greater than or equal to 0.",
       RU = "Минимальный отступ должен быть больше или равен 0.",
       PL = "Wielkość minimalnego wcięcia linku do zadania powinna być większa lub równa 0",
       ES = "La indentación mínima del enlace de la tarea debe ser mayor o igual a 0.",
       CN = "任务连接的最小缩进应该大于等于0。",
    };
    /// <summary>
    /// Percent10 hatch name.
    /// </summary>
    public static TEL.Common.TDict WizHatchPercent10 = new TEL.Common.TDict()
    {
       EN = "Percent10",
       RU = "Процент10",
    };
    /// <summary>
    /// {0} and {1} are filled in separately; the EN text quotes {1}. Translations must keep both
    /// placeholders and their quoting.
    /// </summary>
    public static TEL.Common.TDict IncompatibleSeriesMessage = new TEL.Common.TDict()
    {
       EN = "by {0} with \"{1}\"",
       RU = "{0} с \"{1}\"",
       PL = "przy {0} z \"{1}\"",
       CN = "通过 {0} 和 \"{1}\"",
    };
    /// <summary>
    /// Same six texts as LowValueMember.
    /// </summary>
    public static TEL.Common.TDict WizValueLevelLow = new TEL.Common.TDict()
    {
       EN = "Low",
       RU = "Нижнее",
       PL = "Niski",
       PT = "Baixo",
       ES = "Menor",
       CN = "低",
    };
    /// <summary>
    /// Page name; the description is WizSeriesPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizSeriesPageName = new TEL.Common.TDict()
    {
       EN = "Series",
       RU = "Ряд",
       ES = "Serie",
       CN = "系列",
    };
    /// <summary>
    /// Dark horizontal hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchDarkHorizontal = new TEL.Common.TDict()
    {
       EN = "DarkHorizontal",
       RU = "ТёмныйГоризонтальный",
    };
    /// <summary>
    /// Inclusive bound at 0. RU starts lowercase.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectMargins = new TEL.Common.TDict()
    {
       EN = "The margin should be greater than or equal to 0.",
       RU = "поле страницы должно быть  больше или равно 0",
    };
    /// <summary>
    /// Argument twin of MsgIncompatibleValueScaleType.
    /// </summary>
    public static TEL.Common.TDict MsgIncompatibleArgumentScaleType = new TEL.Common.TDict()
    {
       EN = "The {0} argument scale type is incompatible with the {1} series view.",
       RU = "Аргумент {0} несовместим с {1}.",
       ES = "La tipo de escala del argumento {0} es incompatible con la vista de la serie {1}.",
       CN = "{0}参数的标度类型和{1}系列视图不兼容。",
    };
    /// <summary>
    /// Vertical twin of the horizontal spacing message: 0 to 999 for whole numbers.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectLegendSpacingVertical = new TEL.Common.TDict()
    {
       EN = "The legend vertical spacing should be greater than or equal to 0 and less than 1000.",
       RU = "Размер вертикального междустрочного интервала должен быть больше или равен 0 и меньше чем 1000.",
       PL = "Górny i dolny margines legendy musi być większy lub równy 0 i mniejszy niż 1000.",
       PT = "O espaçamento vertical da legenda deve ser maior ou igual a 0 e menor que 1000.",
       ES = "El espaciado vertical de la leyenda debe ser entre 0 y 999.",
       CN = "图例垂直间距应该大于等于0小于1000。",
    };
    /// <summary>
    /// Child twin of MsgIncorrectParentSeriesPointOwner.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectChildSeriesPointOwner = new TEL.Common.TDict()
    {
       EN = "Owner of the child series point can't be null and must be of the Series type.",
       RU = "Владелец дочерней точки серии не может быть null и должен иметь тип Series.",
       PL = "Właściciel punktu serii powiązanej nie może być pusty i musi być typu serii.",
       ES = "El propietario del \"child series point\" no puede ser nulo y debe ser del mismo tipo de serie.",
       CN = "子系列点的所有者不能为空，且必须是此系列类型。",
    };
    /// <summary>
    /// Strict bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectBarDepth = new TEL.Common.TDict()
    {
       EN = "The bar depth should be greater than 0.",
       RU = "Глубина  стержня должна быть больше чем 0.",
       PL = "Głębokość słupka musi być większa od zera.",
       ES = "La profundidad de la barra debe ser mayor que 0.",
       CN = "柱状条的深度应该大于0。",
    };
    /// <summary>
    /// {0} is the view name.
    /// </summary>
    public static TEL.Common.TDict MsgSeriesViewDoesNotExist = new TEL.Common.TDict()
    {
       EN = "The {0} SeriesView doesn't exist.",
       RU = "{0} SeriesView не существует.",
       PL = "Brak widoku dla serii {0}.",
       PT = "A {0} Visão de Séries não existe.",
       ES = "La SeriesView {0} no existe.",
       CN = "{0}系列视图不存在。",
    };
    /// <summary>
    /// Mirror of MsgIncorrectUseImageUrlProperty.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectUseImageProperty = new TEL.Common.TDict()
    {
       EN = "Image property can't be used for the WebChartControl. Please, use the ImageUrl property instead.",
       RU = "Свойство изображения не может быть использовано для WebChartControl. Пожалуйста. используйте ImageUrl.",
       PL = "Parametr Image nie może być używany dla WebChartControl. Zamiast tego należy użyć parametru ImageUrl.",
       PT = "Propriedade Image não pode ser usada para o WebChartControl. Ao invés disto, use a propriedade ImageUrl.",
       ES = "La propiedad Image no se debe usar para un control WebChartControl. Por favor, use  ImageUrl en su lugar.",
       CN = "图象属性不能用于网络图表控件，请使用ImageUrl属性替代。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectSummaryFunction = new TEL.Common.TDict()
    {
       EN = "The specified summary function string is in an incorrect format.",
       RU = "Указанная итоговая функция имеет некорректный формат строки",
    };
    /// <summary>
    /// Only PL ends with a full stop; the other four assigned values have none.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectFont = new TEL.Common.TDict()
    {
       EN = "Font can't be null",
       RU = "Шрифт не может быть null",
       PL = "czcionka nie może być null.",
       ES = "La fuente no puede ser nulo",
       CN = "字体不能为空",
    };
    /// <summary>
    /// Same six texts as HighValueMember.
    /// </summary>
    public static TEL.Common.TDict WizValueLevelHigh = new TEL.Common.TDict()
    {
       EN = "High",
       RU = "Верхнее",
       PL = "Wysoki",
       PT = "Alto",
       ES = "Mayor",
       CN = "高",
    };
    /// <summary>
    /// ChildPointID stays as an identifier.
    /// </summary>
    public static TEL.Common.TDict MsgRelationChildPointIDNotUnique = new TEL.Common.TDict()
    {
       EN = "Relation's ChildPointID must be unique.",
       RU = "Зависимость ChildPointID, должна быть уникальной.",
       PL = "ChildPointID musi być unikalne.",
       ES = "El ChildPointID de la relación debe ser único. ",
       CN = "关系的ChildPointID必须是独有的。",
    };
    /// <summary>
    /// Strict bound at 0.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectTickmarkThickness = new TEL.Common.TDict()
    {
       EN = "The tickmark thickness should be greater than 0.",
       RU = "Толщина временной отметки должна быть больше чем 0.",
       PL = "Grubość znacznika powinna być większa od 0.",
       PT = "A espessura do 'tickmark' deve ser maior que 0.",
       ES = "El grosor de la marca debe ser mayor que 0.",
       CN = "刻度的厚度应该大于0。",
    };
    /// <summary>
    /// CN is not assigned here, unlike ValueMember.
    /// </summary>
    public static TEL.Common.TDict WizValueLevelValue = new TEL.Common.TDict()
    {
       EN = "Value",
       RU = "Значение",
       PL = "Wartość",
       PT = "Valor",
       ES = "Valor",
    };
    /// <summary>
    /// 2D form of SvnSpline3D.
    /// </summary>
    public static TEL.Common.TDict SvnSpline = new TEL.Common.TDict()
    {
       EN = "Spline",
       RU = "Сплайн",
    };
    /// <summary>
    /// Light horizontal hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchLightHorizontal = new TEL.Common.TDict()
    {
       EN = "LightHorizontal",
       RU = "СветлыйГоризонтальный",
    };
    /// <summary>
    /// The ES value ends with spaces.
    /// </summary>
    public static TEL.Common.TDict WizAppearancePageDescription = new TEL.Common.TDict()
    {
       EN = "Choose a palette to color series or their data points. Also choose the style, which specifies the chart's appearance depending on the current palette.",
       RU = "Выберите цветовую палитру для значений последовательностей. Также выберите стиль графика, который определит его внешний вид связанный с текущей палитрой.",
       ES = "Elija una paleta para dar color a la serie o a sus puntos de datos. Elija también el estilo que especifica la apariencia del gráfico dependiendo de la paleta actual.   ",
       CN = "为颜色系列或者它们的数据点选择调色板。同时选择基于当前调色板的图表外观的指定风格。",
    };
    /// <summary>
    /// Same six texts as WizValueLevelClose.
    /// </summary>
    public static TEL.Common.TDict CloseValueMember = new TEL.Common.TDict()
    {
       EN = "Close",
       RU = "Закрыть",
       PL = "Zamknij",
       PT = "Fechar",
       ES = "Cerrar",
       CN = "关闭",
    };
    /// <summary>
    /// Page name; the description is WizChartTitlesPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizChartTitlesPageName = new TEL.Common.TDict()
    {
       EN = "Chart Titles",
       RU = "Заголовки",
       ES = "Títulos de Gráficos",
       CN = "图表标题",
    };
    /// <summary>
    /// Maximum twin of MsgIncorrectAxisRangeMinValue, EN only.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectAxisRangeMaxValue = new TEL.Common.TDict()
    {
       EN = "MaxValue can't be set to null.",
    };
    /// <summary>
    /// All six but PT are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgSelfRelatedSeriesPoint = new TEL.Common.TDict()
    {
       EN = "Series point can't have a relation to itself.",
       RU = "Последовательность точек не может быть связана с собой.",
       PL = "Punkt serii nie może być w relacji z samym sobą.",
       ES = "El punto de la serie no puede tener una relación consigo mismo.",
       CN = "系列点不能和它自身有关联。",
    };
    /// <summary>
    /// Dark downward diagonal.
    /// </summary>
    public static TEL.Common.TDict WizHatchDarkDownwardDiagonal = new TEL.Common.TDict()
    {
       EN = "DarkDownwardDiagonal",
       RU = "ТёмныйВнизПоДиагонали",
    };
    /// <summary>
    /// Same three texts as WizHatchMin.
    /// </summary>
    public static TEL.Common.TDict DefaultMinValue = new TEL.Common.TDict()
    {
       EN = "Min",
       RU = "Нижнее значение",
       CN = "最小",
    };
    /// <summary>
    /// {0} receives the filter count, so 3 gives "3 data filter(s)".
    /// </summary>
    public static TEL.Common.TDict WizDataFiltersEntered = new TEL.Common.TDict()
    {
       EN = "{0} data filter(s)",
       RU = "{0} фильтр(ы) данных",
       ES = "Filtro(s) de datos {0}",
       CN = "{0} 数据过滤器(s)",
    };
    /// <summary>
    /// Description for WizLegendPageName.
    /// </summary>
    public static TEL.Common.TDict WizLegendPageDescription = new TEL.Common.TDict()
    {
       EN = "Customize the legend's properties.",
       RU = "Настройка свойств условных обозначений.",
       ES = "Personalice las propiedades de la leyenda.",
       CN = "定制图例属性。",
    };
    /// <summary>
    /// Downward member of the dashed hatch family.
    /// </summary>
    public static TEL.Common.TDict WizHatchDashedDownwardDiagonal = new TEL.Common.TDict()
    {
       EN = "DashedDownwardDiagonal",
       RU = "ШтриховойВнизПоДиагонали",
    };
    /// <summary>
    /// {0} is the upper bound. For example, with 1000 a zoom of 1000 passes and 0 fails.
    /// </summary>
    public static TEL.Common.TDict MsgIncorrectZoomPercent = new TEL.Common.TDict()
    {
       EN = "The zoom percent should be greater than 0 and less than or equal to {0}.",
       RU = "Процент масштабирования должен быть больше 0 и меньше или равно {0}.",
       ES = "El porcentaje del zoom debe ser mayor que 0 y menor o igual que  {0}.",
       CN = "缩放百分数应该大于0且小于等于{0}。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict MsgNonExistentSeriesViewPane = new TEL.Common.TDict()
    {
       EN = "Can't set the series view's pane, because the specified pane isn't contained in the diagram's collection of panes.",
       RU = "Невозможно установить серию на графике, т.к. указанный график не содержится в коллекции графиков диграммы.",
    };
    /// <summary>
    /// Page name; the description is WizDataPageDescription.
    /// </summary>
    public static TEL.Common.TDict WizDataPageName = new TEL.Common.TDict()
    {
       EN = "Data",
       RU = "Данные",
       ES = "Datos",
       CN = "数据",
    };
    /// <summary>
    /// Large grid hatch.
    /// </summary>
    public static TEL.Common.TDict WizHatchLargeGrid = new TEL.Common.TDict()
    {
       EN = "LargeGrid",
       RU = "КрупнаяСеть",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgEmptyArrayOfValues = new TEL.Common.TDict()
    {
       EN = "The array of values is empty.",
       RU = "Массив значений пуст.",
       PL = "Tablica wartości jest pusta.",
       PT = "A Lista de Valores está Vazia.",
       ES = "El conjunto de valores está vacío.",
       CN = "此值数组为空。",
    };
    /// <summary>
    /// The ES value ends with spaces.
    /// </summary>
    public static TEL.Common.TDict MsgSeriesViewNotSupportRelations = new TEL.Common.TDict()
    {
       EN = "This series view doesn't support relations.",
       RU = "Вид серии не поддерживает связи.",
       PL = "Ten widok serii nie obsługuje relacji.",
       ES = "La vista de esta serie no soporta relaciones.  ",
       CN = "系列视图不支持关系。",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict MsgSummaryFunctionParameterIsNotSpecified = new TEL.Common.TDict()
    {
       EN = "You should specify all of the summary function parameters.",
       RU = "Вы должны указать все параметры итоговой функции",
    };
    /// <summary>
    /// One of three alignments, with Far and Zero.
    /// </summary>
    public static TEL.Common.TDict WizAxesAlignmentNear = new TEL.Common.TDict()
    {
       EN = "Near",
       RU = "Рядом",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict DefaultPaneName = new TEL.Common.TDict()
    {
       EN = "Default Pane",
       RU = "Панель по умолчанию",
    };
    /// <summary>
    /// Description for WizPanesPageName.
    /// </summary>
    public static TEL.Common.TDict WizPanesPageDescription = new TEL.Common.TDict()
    {
       EN = "Customize panes of the diagram. Note that you may select a pane to be modified on the chart preview.",
       RU = "Настройка панелей диаграмм. Помните, что вы можете выбрать панель для редактирования и в режиме предварительного просмотра.",
    };
    /// <summary>
    /// EN ends with a space, so an appended number reads "Series 1". The other languages have no
    /// trailing space.
    /// </summary>
    public static TEL.Common.TDict SeriesPrefix = new TEL.Common.TDict()
    {
       EN = "Series ",
       RU = "Последовательность",
       PL = "Serie danych",
       PT = "Séries",
       CN = "系列",
    };
    /// <summary>
    /// Only EN and RU are set.
    /// </summary>
    public static TEL.Common.TDict MsgNullSeriesViewPane = new TEL.Common.TDict()
    {
       EN = "The series view's pane can't be set to null.",
       RU = "Вид серии на диаграмме не может быть null.",
    };
    /// <summary>
    /// Reverse of WizGradientTopLeftToBottomRight.
    /// </summary>
    public static TEL.Common.TDict WizGradientBottomRightToTopLeft = new TEL.Common.TDict()
    {
       EN = "BottomRightToTopLeft",
       RU = "СнизуНаправоСверхуНалево",
    };
    /// <summary>
    /// All six languages are assigned.
    /// </summary>
    public static TEL.Common.TDict MsgModifyDefaultPaletteError = new TEL.Common.TDict()
    {
       EN = "The palette is default and then can't be modified.",
       RU = "Палитра установлена по умолчанию и не может быть модифицирована.",
       PL = "Ta paleta jest domyślna i nie może być zmieniana.",
       PT = "A paleta padrão não pode ser modificada.",
       ES = "La paleta es la paleta por defecto y no permite modificarse.",
       CN = "默认使用该调色板，且不能修改该调色板。",
    };
    /// <summary>
    /// Edit notice for a series title; the removal notice is TrnSeriesTitleDeleted.
    /// </summary>
    public static TEL.Common.TDict TrnSeriesTitleChanged = new TEL.Common.TDict()
    {
       EN = "Series title changed",
       RU = "Заголовки серий изменены",
    };
    /// <summary>
    /// Only EN is set.
    /// </summary>
    public static TEL.Common.TDict MsgInvalidGradientMode = new TEL.Common.TDict()
    {
       EN = "This PolygonGradientMode isn't compatible with AreaSeriesView.",
    };
    /// <summary>
    /// Straight cross; WizHatchDiagonalCross is the diagonal one.
    /// </summary>
    public static TEL.Common.TDict WizHatchCross = new TEL.Common.TDict()
    {
       EN = "Cross",
       RU = "Пересечение",
    };
    /// <summary>
    /// RU is lowercase, unlike the other function names.
    /// </summary>
    public static TEL.Common.TDict FunctionNameCount = new TEL.Common.TDict()
    {
       EN = "COUNT",
       RU = "количество",
    };
    /// <summary>
    /// Collection-level notice; TrnConstantLineDeleted is the single-item one.
    /// </summary>
    public static TEL.Common.TDict TrnConstantLinesChanged = new TEL.Common.TDict()
    {
       EN = "Constant Lines changed",
       RU = "Постоянные Линии изменились",
       PL = "Linie stałe zmienione",
       PT = "Linhas constantes alteradas",
       ES = "Línea de constante cambiado",
       CN = "改变实线",
    };
    /// <summary>
    /// Longer text for VerbPopulate. RU has no closing full stop.
    /// </summary>
    public static TEL.Common.TDict VerbPopulateDescription = new TEL.Common.TDict()
    {
       EN = "Populate the chart's datasource with data.",
       RU = "Наполнить источник данных диаграммы данными",
    };
  }

  #endregion TChartStringId
}
