/*
 * Sends the chart library's text requests to the application's own translation table, one language
 * at a time. A caller creates the localizer with a language. The Lang setter stores it and also
 * caches a culture name, which the Language property hands back. When the chart asks for a text,
 * GetLocalizedString passes the id to the private Get switch. Get returns the TChartStringId entry
 * of the same name, or null, and a found entry is then asked for the text in the current language.
 * Ids with no entry go to the inherited ChartLocalizer, so the switch does not have to cover every
 * id.
 */
using DevExpress.XtraCharts.Localization;
using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers
{
	/// <summary>
	/// Supplies chart texts from the application's multilingual dictionary in the language held by
	/// Lang. Any ChartStringId that Get does not map keeps the text the chart component itself
	/// supplies, so the dictionary only has to cover the ids listed there.
	/// </summary>
	public class MyChartLocalizer : DevExpress.XtraCharts.Localization.ChartLocalizer
	{
		/// <summary>
		/// Selected language. It is only written through the Lang setter, so that fLanguage stays
		/// in step with it.
		/// </summary>
		private eLangs fLang;

		/// <summary>
		/// Culture name derived from fLang and returned by Language. It is cached here rather than
		/// worked out on every read.
		/// </summary>
		private string fLanguage;

		/// <summary>
		/// The language is fixed at construction by going through the Lang setter, so that the
		/// culture name is filled in before Language is first read.
		/// </summary>
		public MyChartLocalizer(eLangs lang)
		{
			// Assigning the property instead of fLang runs the setter's culture lookup. Writing
			// fLang alone would leave fLanguage at its default null, and Language would then
			// return null.
			Lang = lang;
		}

		/// <summary>
		/// Changing Lang also switches which dictionary entry GetLocalizedString picks from that
		/// point on. Strings the component has already read and stored are not fetched again by
		/// this class.
		/// </summary>
		public eLangs Lang { 
			// fLang starts as the zero value of eLangs and keeps it only until the constructor
			// body runs the setter.
			get { return fLang;}
			// Nothing checks whether the value has changed. Assigning the same language again
			// still calls Helper.ToCulture and rewrites fLanguage with the same name.
			set 
			{ 
				// The field must be assigned before the next line. That line reads Lang back, and
				// the getter returns fLang.
				fLang = value;
				// Recomputes the cached culture name so that Language reports the same language
				// that GetLocalizedString uses. If ToCulture throws, fLang has already changed
				// while fLanguage still holds the old name.
				fLanguage = Helper.ToCulture(Lang).Name;
			} 
		}

		/// <summary>
		/// The chart component reads this as the name of the language this localizer provides. It
		/// is the culture name taken from Lang, not the eLangs value itself.
		/// </summary>
		public override string Language
		{
			// Reads only the cached field and never calls Helper.ToCulture, so repeated reads cost
			// a field access and cannot throw.
			get 
			{
				// If this is read before the constructor body has assigned Lang, the field still
				// holds its default null.
				return fLanguage;
			}
		}

		/// <summary>
		/// Looks up the dictionary entry for the id first. When there is no entry, the call is
		/// handed to the base localizer, so unmapped ids still get the component's built-in text
		/// instead of null.
		/// </summary>
		public override string GetLocalizedString(ChartStringId id)
		{
			// A null result means the id is not mapped in Get. It does not mean the translation is
			// empty.
			TDict loDict = Get(id);
			// The second argument to TDict.Get is passed as false on every lookup. A mapped id
			// always goes to the dictionary and never to the base class, even if that entry has no
			// text for the chosen language.
			if (loDict != null)
				return loDict.Get(Lang, false);
			else
				return base.GetLocalizedString(id);
		}

		/// <summary>
		/// Maps each chart string id to the dictionary entry with the same name in TChartStringId.
		/// Returns null for any id that has no case here, and GetLocalizedString then falls back to
		/// the base localizer. To translate another id, add a case here and a matching entry in
		/// TChartStringId.
		/// </summary>
		private TDict Get(ChartStringId id)
		{
			// The cases follow no particular order. Each id may appear only once, because C#
			// rejects duplicate case labels at compile time.
			switch (id)
			{
				// Control returns at the first case whose label equals id. C# forbids falling
				// through, so every case here ends in its own return. Example:
				// GetLocalizedString(ChartStringId.VerbLoadLayout) gets
				// TChartStringId.VerbLoadLayout back and then asks that entry for the text in
				// Lang.
				case ChartStringId.VerbLoadLayout: return TChartStringId.VerbLoadLayout;
				// WizHatchMax and WizHatchMin, further down, are two ids, each with its own case
				// and entry, so translating one leaves the other untouched.
				case ChartStringId.WizHatchMax: return TChartStringId.WizHatchMax;
				case ChartStringId.MsgIncorrectPercentPrecision: return TChartStringId.MsgIncorrectPercentPrecision;
				// If a referenced TChartStringId member held null, its case would return null.
				// GetLocalizedString would then treat the id as unmapped and give the base
				// localizer's text.
				case ChartStringId.MsgInvalidScaleType: return TChartStringId.MsgInvalidScaleType;
				// VerbEditPalettes and its Description id are mapped by two separate cases.
				// Dropping either one sends only that id to the base localizer, so the two texts
				// could come out in different languages.
				case ChartStringId.VerbEditPalettesDescription: return TChartStringId.VerbEditPalettesDescription;
				case ChartStringId.MsgPolarAxisXGridSpacingChanged: return TChartStringId.MsgPolarAxisXGridSpacingChanged;
				// The prefix of an id has no meaning to this code. An id without the usual Msg
				// prefix, such as PieIncorrectValuesText, is matched and mapped exactly like the
				// rest.
				case ChartStringId.PieIncorrectValuesText: return TChartStringId.PieIncorrectValuesText;
				// The Svn-prefixed ids map to names of chart types, such as Area here.
				case ChartStringId.SvnArea: return TChartStringId.SvnArea;
				// MsgWebInvalidWidthUnit and MsgWebInvalidHeightUnit are separate ids, and each
				// resolves on its own.
				case ChartStringId.MsgWebInvalidWidthUnit: return TChartStringId.MsgWebInvalidWidthUnit;
				// ScaleTypeNumerical, ScaleTypeQualitative and ScaleTypeDateTime each have a case
				// in a different part of the switch. A search for the prefix finds all three.
				case ChartStringId.ScaleTypeNumerical: return TChartStringId.ScaleTypeNumerical;
				case ChartStringId.MsgIncorrectStripLimitAxisValue: return TChartStringId.MsgIncorrectStripLimitAxisValue;
				// The Trn-prefixed ids map to texts tied to changes made in the chart, such as
				// secondary X axes being changed here.
				case ChartStringId.TrnSecondaryAxesXChanged: return TChartStringId.TrnSecondaryAxesXChanged;
				// Sum, Max, Min, Average and Count each have their own FunctionName case. Removing
				// one case leaves the other four translated and sends that one id to the base
				// localizer.
				case ChartStringId.FunctionNameSum: return TChartStringId.FunctionNameSum;
				case ChartStringId.MsgIncorrectTickmarkMinorThickness: return TChartStringId.MsgIncorrectTickmarkMinorThickness;
				case ChartStringId.SvnOverlappedGantt: return TChartStringId.SvnOverlappedGantt;
				case ChartStringId.StyleAllColors: return TChartStringId.StyleAllColors;
				// AxisXDefaultTitle here and AxisYDefaultTitle further down are separate ids. A
				// text change for one has to be made on its own entry.
				case ChartStringId.AxisXDefaultTitle: return TChartStringId.AxisXDefaultTitle;
				// Wizard page ids come in PageName and PageDescription pairs, such as
				// WizChartTypePageName here and WizChartTypePageDescription near the end. Both
				// members of a pair need a case to be translated.
				case ChartStringId.WizChartTypePageName: return TChartStringId.WizChartTypePageName;
				case ChartStringId.XYDiagramPanePrefix: return TChartStringId.XYDiagramPanePrefix;
				case ChartStringId.MsgLegendPointOptionsSettingRuntimeError: return TChartStringId.MsgLegendPointOptionsSettingRuntimeError;
				case ChartStringId.WizConstructionGroupName: return TChartStringId.WizConstructionGroupName;
				case ChartStringId.SvnSplineStackedArea: return TChartStringId.SvnSplineStackedArea;
				// The WizHatch ids map to names of hatch fill styles offered in the wizard. Each
				// one needs its own dictionary entry.
				case ChartStringId.WizHatchPercent05: return TChartStringId.WizHatchPercent05;
				case ChartStringId.SvnDoughnut3D: return TChartStringId.SvnDoughnut3D;
				case ChartStringId.SvnSideBySideBar3D: return TChartStringId.SvnSideBySideBar3D;
				case ChartStringId.WizHatchPercent30: return TChartStringId.WizHatchPercent30;
				// TrnTrendLineDeleted and TrnTrendLinesChanged, further down, are distinct ids.
				// Each needs its own entry even where their wording overlaps.
				case ChartStringId.TrnTrendLineDeleted: return TChartStringId.TrnTrendLineDeleted;
				case ChartStringId.MsgInternalPropertyChangeError: return TChartStringId.MsgInternalPropertyChangeError;
				// ValueMember, ArgumentMember, HighValueMember, LowValueMember, OpenValueMember,
				// CloseValueMember and WeightMember are mapped one by one. None of them is derived
				// from another.
				case ChartStringId.ValueMember: return TChartStringId.ValueMember;
				case ChartStringId.WizHatchZigZag: return TChartStringId.WizHatchZigZag;
				case ChartStringId.MsgIncorrectPlaneDepthFixed: return TChartStringId.MsgIncorrectPlaneDepthFixed;
				// SvnSpline3DArea and SvnSplineAreaStacked3D put the 3D part of the name in
				// different places. Each case must use the member name exactly as declared.
				case ChartStringId.SvnSpline3DArea: return TChartStringId.SvnSpline3DArea;
				case ChartStringId.WizChartPageDescription: return TChartStringId.WizChartPageDescription;
				case ChartStringId.MsgNonExistentSeriesViewAxisX: return TChartStringId.MsgNonExistentSeriesViewAxisX;
				// Each case names a TChartStringId member directly. Adding a case whose member
				// does not exist stops the file from compiling, so the entry has to be added
				// first.
				case ChartStringId.DefaultChartTitle: return TChartStringId.DefaultChartTitle;
				case ChartStringId.VerbResetLegendPointOptionsDescription: return TChartStringId.VerbResetLegendPointOptionsDescription;
				case ChartStringId.SvnDoughnut: return TChartStringId.SvnDoughnut;
				// MsgIncorrectSeriesIndentFixed and MsgIncorrectSeriesDistanceFixed sit apart from
				// MsgIncorrectSeriesDistance, which has no Fixed suffix. All three are separate
				// ids with separate entries.
				case ChartStringId.MsgIncorrectSeriesIndentFixed: return TChartStringId.MsgIncorrectSeriesIndentFixed;
				case ChartStringId.MsgPaletteEditingIsntAllowed: return TChartStringId.MsgPaletteEditingIsntAllowed;
				// PrintSizeModeNone, PrintSizeModeStretch and PrintSizeModeZoom are scattered
				// through the switch. Their position has no effect, because a switch on an enum
				// matches by value and not by order.
				case ChartStringId.PrintSizeModeNone: return TChartStringId.PrintSizeModeNone;
				case ChartStringId.TitleSummaryFunction: return TChartStringId.TitleSummaryFunction;
				case ChartStringId.PrintSizeModeStretch: return TChartStringId.PrintSizeModeStretch;
				case ChartStringId.SvnStackedBar3D: return TChartStringId.SvnStackedBar3D;
				case ChartStringId.WizHatchSmallCheckerBoard: return TChartStringId.WizHatchSmallCheckerBoard;
				case ChartStringId.MsgDesignTimeOnlySetting: return TChartStringId.MsgDesignTimeOnlySetting;
				case ChartStringId.WizHatchOutlinedDiamond: return TChartStringId.WizHatchOutlinedDiamond;
				// If this case were removed, Get would reach its final return null for
				// VerbResetLegendPointOptions. GetLocalizedString would then return
				// base.GetLocalizedString(id) for that id.
				case ChartStringId.VerbResetLegendPointOptions: return TChartStringId.VerbResetLegendPointOptions;
				case ChartStringId.MsgIncorrectMinorCount: return TChartStringId.MsgIncorrectMinorCount;
				case ChartStringId.WizHatchWideDownwardDiagonal: return TChartStringId.WizHatchWideDownwardDiagonal;
				case ChartStringId.TrnStripsChanged: return TChartStringId.TrnStripsChanged;
				case ChartStringId.MsgWebInvalidHeightUnit: return TChartStringId.MsgWebInvalidHeightUnit;
				case ChartStringId.TrnSeriesTitleDeleted: return TChartStringId.TrnSeriesTitleDeleted;
				case ChartStringId.MsgIncorrectPieArgumentScaleType: return TChartStringId.MsgIncorrectPieArgumentScaleType;
				case ChartStringId.MsgIncorrectVerticalScrollPercent: return TChartStringId.MsgIncorrectVerticalScrollPercent;
				// VerbDataSnapshot, VerbDataSnapshotDescription and MsgDataSnapshot are three
				// separate ids, and each resolves to its own TChartStringId entry.
				case ChartStringId.VerbDataSnapshot: return TChartStringId.VerbDataSnapshot;
				case ChartStringId.WizHatchTrellis: return TChartStringId.WizHatchTrellis;
				case ChartStringId.WizSeriesDataBindingPageName: return TChartStringId.WizSeriesDataBindingPageName;
				case ChartStringId.MsgIncorrectValueDataMemberCount: return TChartStringId.MsgIncorrectValueDataMemberCount;
				case ChartStringId.WizHatchPercent40: return TChartStringId.WizHatchPercent40;
				// FibonacciFans, FibonacciArcs and FibonacciRetracement are each mapped on their
				// own. Another id with this prefix would need a case of its own.
				case ChartStringId.FibonacciFans: return TChartStringId.FibonacciFans;
				case ChartStringId.WizHatchPercent80: return TChartStringId.WizHatchPercent80;
				case ChartStringId.WizSeriesPointPageName: return TChartStringId.WizSeriesPointPageName;
				case ChartStringId.ArgumentMember: return TChartStringId.ArgumentMember;
				case ChartStringId.HighValueMember: return TChartStringId.HighValueMember;
				case ChartStringId.MsgIncorrectPadding: return TChartStringId.MsgIncorrectPadding;
				// Msg3DRotationToolTip, Msg3DScrollingToolTip, Msg2DScrollingToolTip and
				// Msg2DPieExplodingToolTip each have one case. The 2D and 3D variants are
				// different ids with different entries.
				case ChartStringId.Msg3DRotationToolTip: return TChartStringId.Msg3DRotationToolTip;
				case ChartStringId.SvnArea3D: return TChartStringId.SvnArea3D;
				case ChartStringId.MsgInvalidFilterCondition: return TChartStringId.MsgInvalidFilterCondition;
				case ChartStringId.IncompatibleSeriesView: return TChartStringId.IncompatibleSeriesView;
				case ChartStringId.MsgEmptyChart: return TChartStringId.MsgEmptyChart;
				case ChartStringId.MsgInvalidPaneSizeInPixels: return TChartStringId.MsgInvalidPaneSizeInPixels;
				// WizValueLevelOpen, Close, High and Low and the three WizValueLevelValue ids are
				// spread through the switch. All seven map by identical name.
				case ChartStringId.WizValueLevelOpen: return TChartStringId.WizValueLevelOpen;
				case ChartStringId.TrnCustomAxisLabelChanged: return TChartStringId.TrnCustomAxisLabelChanged;
				case ChartStringId.MsgIncorrectArrowHeight: return TChartStringId.MsgIncorrectArrowHeight;
				case ChartStringId.MsgNullFinancialIndicatorArgument: return TChartStringId.MsgNullFinancialIndicatorArgument;
				case ChartStringId.DefaultWizardPageLabel: return TChartStringId.DefaultWizardPageLabel;
				case ChartStringId.WizHatchDashedUpwardDiagonal: return TChartStringId.WizHatchDashedUpwardDiagonal;
				case ChartStringId.WizPanesPageName: return TChartStringId.WizPanesPageName;
				case ChartStringId.SvnRadarLine: return TChartStringId.SvnRadarLine;
				case ChartStringId.SvnSplineArea: return TChartStringId.SvnSplineArea;
				case ChartStringId.MsgInvalidZeroAxisAlignment: return TChartStringId.MsgInvalidZeroAxisAlignment;
				case ChartStringId.TrnLegendPointOptionsReset: return TChartStringId.TrnLegendPointOptionsReset;
				case ChartStringId.MsgIncorrectImageFormat: return TChartStringId.MsgIncorrectImageFormat;
				case ChartStringId.MsgIncorrectBubbleMaxSize: return TChartStringId.MsgIncorrectBubbleMaxSize;
				case ChartStringId.FibonacciArcs: return TChartStringId.FibonacciArcs;
				case ChartStringId.StyleColorNumber: return TChartStringId.StyleColorNumber;
				case ChartStringId.SvnLine3D: return TChartStringId.SvnLine3D;
				case ChartStringId.MsgIncorrectAxisThickness: return TChartStringId.MsgIncorrectAxisThickness;
				case ChartStringId.MsgIncorrectScrollBarThickness: return TChartStringId.MsgIncorrectScrollBarThickness;
				case ChartStringId.SvnFullStackedBar: return TChartStringId.SvnFullStackedBar;
				case ChartStringId.TrnAxisVisibilityChanged: return TChartStringId.TrnAxisVisibilityChanged;
				case ChartStringId.SvnSplineFullStackedArea: return TChartStringId.SvnSplineFullStackedArea;
				// DefaultMaxValue and DefaultMinValue are two ids with two entries. Nothing here
				// ties them together, so each can be translated on its own.
				case ChartStringId.DefaultMaxValue: return TChartStringId.DefaultMaxValue;
				case ChartStringId.MsgInvalidDataSource: return TChartStringId.MsgInvalidDataSource;
				case ChartStringId.MsgIncorrectPaneDistance: return TChartStringId.MsgIncorrectPaneDistance;
				// PanesVisibilityDialogVisibleColumn and PanesVisibilityDialogPanesColumn are
				// separate ids. Translating only one leaves the other with the base text.
				case ChartStringId.PanesVisibilityDialogVisibleColumn: return TChartStringId.PanesVisibilityDialogVisibleColumn;
				// IOCaption, IODeleteAxis and IODeleteDefaultPane are three separate cases, and
				// each resolves on its own.
				case ChartStringId.IOCaption: return TChartStringId.IOCaption;
				case ChartStringId.MsgIncompatibleValueDataMember: return TChartStringId.MsgIncompatibleValueDataMember;
				case ChartStringId.WizHatchBackwardDiagonal: return TChartStringId.WizHatchBackwardDiagonal;
				case ChartStringId.SvnSideBySideGantt: return TChartStringId.SvnSideBySideGantt;
				case ChartStringId.FunctionNameMax: return TChartStringId.FunctionNameMax;
				// WizAxesAlignmentZero, Far and Near are each mapped. The three cases do not stand
				// next to each other, which does not matter to a switch.
				case ChartStringId.WizAxesAlignmentZero: return TChartStringId.WizAxesAlignmentZero;
				case ChartStringId.WizHatchMin: return TChartStringId.WizHatchMin;
				case ChartStringId.WizSpecifyDataFilters: return TChartStringId.WizSpecifyDataFilters;
				case ChartStringId.MsgIncompatibleSummaryFunction: return TChartStringId.MsgIncompatibleSummaryFunction;
				case ChartStringId.SvnManhattanBar: return TChartStringId.SvnManhattanBar;
				case ChartStringId.SvnStepLine: return TChartStringId.SvnStepLine;
				case ChartStringId.MsgCalcHitInfoNotSupported: return TChartStringId.MsgCalcHitInfoNotSupported;
				case ChartStringId.MsgPolarAxisXLogarithmic: return TChartStringId.MsgPolarAxisXLogarithmic;
				case ChartStringId.MsgIncorrectArrowWidth: return TChartStringId.MsgIncorrectArrowWidth;
				case ChartStringId.WizAppearancePageName: return TChartStringId.WizAppearancePageName;
				// Nine WizDateTimeMeasureUnit ids are mapped by name: Year here, then Minute,
				// Millisecond, Week, Hour, Month, Second, Day and Quarter further down.
				case ChartStringId.WizDateTimeMeasureUnitYear: return TChartStringId.WizDateTimeMeasureUnitYear;
				case ChartStringId.MsgIncorrectChildSeriesPointID: return TChartStringId.MsgIncorrectChildSeriesPointID;
				case ChartStringId.MsgOverlappingOptionsSettingRuntimeError: return TChartStringId.MsgOverlappingOptionsSettingRuntimeError;
				case ChartStringId.WizDiagramPageName: return TChartStringId.WizDiagramPageName;
				case ChartStringId.SvnPolarLine: return TChartStringId.SvnPolarLine;
				case ChartStringId.MsgIncorrectLegendSpacingHorizontal: return TChartStringId.MsgIncorrectLegendSpacingHorizontal;
				case ChartStringId.MsgIncorrectCustomAxisLabelAxisValue: return TChartStringId.MsgIncorrectCustomAxisLabelAxisValue;
				case ChartStringId.MsgIncorrectAppearanceName: return TChartStringId.MsgIncorrectAppearanceName;
				case ChartStringId.PanesVisibilityDialogPanesColumn: return TChartStringId.PanesVisibilityDialogPanesColumn;
				case ChartStringId.WizHatchDashedHorizontal: return TChartStringId.WizHatchDashedHorizontal;
				case ChartStringId.WizAxesAlignmentFar: return TChartStringId.WizAxesAlignmentFar;
				case ChartStringId.MsgInitializeChartNotFound: return TChartStringId.MsgInitializeChartNotFound;
				// Both the enum member and the dictionary entry use this exact spelling. The two
				// names must match letter for letter, or the case will not compile.
				case ChartStringId.MsgDenyChangeSeriesPointAgument: return TChartStringId.MsgDenyChangeSeriesPointAgument;
				case ChartStringId.WizHatchPercent60: return TChartStringId.WizHatchPercent60;
				case ChartStringId.WizHatchSmallConfetti: return TChartStringId.WizHatchSmallConfetti;
				case ChartStringId.Msg3DScrollingToolTip: return TChartStringId.Msg3DScrollingToolTip;
				case ChartStringId.SvnStepLine3D: return TChartStringId.SvnStepLine3D;
				case ChartStringId.WizHatchDashedVertical: return TChartStringId.WizHatchDashedVertical;
				case ChartStringId.FunctionArgumentName: return TChartStringId.FunctionArgumentName;
				case ChartStringId.TrnTrendLinesChanged: return TChartStringId.TrnTrendLinesChanged;
				case ChartStringId.VerbLoadLayoutDescription: return TChartStringId.VerbLoadLayoutDescription;
				case ChartStringId.MsgIncorrectDataMember: return TChartStringId.MsgIncorrectDataMember;
				case ChartStringId.WizDateTimeMeasureUnitMinute: return TChartStringId.WizDateTimeMeasureUnitMinute;
				case ChartStringId.MsgDenyChangeSeriesPointCollection: return TChartStringId.MsgDenyChangeSeriesPointCollection;
				case ChartStringId.Msg2DPieExplodingToolTip: return TChartStringId.Msg2DPieExplodingToolTip;
				case ChartStringId.SvnPolarArea: return TChartStringId.SvnPolarArea;
				case ChartStringId.IODeleteAxis: return TChartStringId.IODeleteAxis;
				case ChartStringId.MsgIncorrectDataAdapter: return TChartStringId.MsgIncorrectDataAdapter;
				case ChartStringId.WizHatchHorizontal: return TChartStringId.WizHatchHorizontal;
				case ChartStringId.SvnFullStackedArea3D: return TChartStringId.SvnFullStackedArea3D;
				case ChartStringId.WizHatchSolidDiamond: return TChartStringId.WizHatchSolidDiamond;
				case ChartStringId.TrnDataFiltersChanged: return TChartStringId.TrnDataFiltersChanged;
				// IncompatibleSeriesHeader, IncompatibleSeriesMessage and IncompatibleSeriesView
				// are three ids with three entries. This class shares no text among them.
				case ChartStringId.IncompatibleSeriesHeader: return TChartStringId.IncompatibleSeriesHeader;
				case ChartStringId.MsgAddExistingPaletteError: return TChartStringId.MsgAddExistingPaletteError;
				case ChartStringId.MsgIncorrectPieDepth: return TChartStringId.MsgIncorrectPieDepth;
				case ChartStringId.MsgIncorrectChartTitleIndent: return TChartStringId.MsgIncorrectChartTitleIndent;
				// MsgIncorrectAxisRangeMinValueInternal is a different id from
				// MsgIncorrectAxisRangeMinValue, and both have cases. The same holds for the
				// MaxValue pair.
				case ChartStringId.MsgIncorrectAxisRangeMinValueInternal: return TChartStringId.MsgIncorrectAxisRangeMinValueInternal;
				case ChartStringId.WizFormTitle: return TChartStringId.WizFormTitle;
				case ChartStringId.MsgIncorrectTickmarkLength: return TChartStringId.MsgIncorrectTickmarkLength;
				case ChartStringId.MsgSynchronizePointOptionsSettingRuntimeError: return TChartStringId.MsgSynchronizePointOptionsSettingRuntimeError;
				case ChartStringId.WizSeriesViewPageDescription: return TChartStringId.WizSeriesViewPageDescription;
				case ChartStringId.WeightMember: return TChartStringId.WeightMember;
				case ChartStringId.WizLegendPageName: return TChartStringId.WizLegendPageName;
				case ChartStringId.MsgIncompatibleSummaryFunctionDimension: return TChartStringId.MsgIncompatibleSummaryFunctionDimension;
				case ChartStringId.MsgUnregisterPageError: return TChartStringId.MsgUnregisterPageError;
				// GetLocalizedString does no processing of its own. Whatever this entry yields for
				// Lang goes back to the caller exactly as the entry returns it.
				case ChartStringId.QuarterFormat: return TChartStringId.QuarterFormat;
				case ChartStringId.MsgEquallySpacedItemsNotUsable: return TChartStringId.MsgEquallySpacedItemsNotUsable;
				case ChartStringId.MsgUnsupportedValueLevel: return TChartStringId.MsgUnsupportedValueLevel;
				case ChartStringId.WizHatchLightDownwardDiagonal: return TChartStringId.WizHatchLightDownwardDiagonal;
				// This name is spelled the same way on both sides, and it has to match exactly for
				// the case to compile.
				case ChartStringId.MsgWizardAbsractPageType: return TChartStringId.MsgWizardAbsractPageType;
				case ChartStringId.WizHatchSphere: return TChartStringId.WizHatchSphere;
				case ChartStringId.MsgMinMaxDifferentTypes: return TChartStringId.MsgMinMaxDifferentTypes;
				case ChartStringId.MsgIncorrectValue: return TChartStringId.MsgIncorrectValue;
				// VerbSaveLayout pairs with VerbSaveLayoutDescription, as VerbLoadLayout pairs
				// with its Description id. Each of the four needs its own case.
				case ChartStringId.VerbSaveLayout: return TChartStringId.VerbSaveLayout;
				case ChartStringId.WizChartPageName: return TChartStringId.WizChartPageName;
				case ChartStringId.MsgIncorrectPercentValue: return TChartStringId.MsgIncorrectPercentValue;
				case ChartStringId.MsgIncompatibleValueScaleType: return TChartStringId.MsgIncompatibleValueScaleType;
				case ChartStringId.MsgIncorrectUseImageUrlProperty: return TChartStringId.MsgIncorrectUseImageUrlProperty;
				case ChartStringId.MsgDenyChangeSeriesPointValue: return TChartStringId.MsgDenyChangeSeriesPointValue;
				case ChartStringId.MsgIncorrectAxisRangeMinValue: return TChartStringId.MsgIncorrectAxisRangeMinValue;
				case ChartStringId.MsgIncorrectPaneWeight: return TChartStringId.MsgIncorrectPaneWeight;
				case ChartStringId.VerbSaveLayoutDescription: return TChartStringId.VerbSaveLayoutDescription;
				case ChartStringId.MsgIncorrectSeriesDistanceFixed: return TChartStringId.MsgIncorrectSeriesDistanceFixed;
				case ChartStringId.MsgSummaryFunctionIsNotRegistered: return TChartStringId.MsgSummaryFunctionIsNotRegistered;
				case ChartStringId.TrnSummaryFunctionChanged: return TChartStringId.TrnSummaryFunctionChanged;
				case ChartStringId.MsgDataSnapshot: return TChartStringId.MsgDataSnapshot;
				case ChartStringId.LowValueMember: return TChartStringId.LowValueMember;
				case ChartStringId.WizBackImageFileNameFilter: return TChartStringId.WizBackImageFileNameFilter;
				// MenuItemMoveUp and MenuItemMoveDown, like MenuItemAdd, MenuItemInsert,
				// MenuItemDelete and MenuItemClear, are separate ids, and each returns its own
				// entry.
				case ChartStringId.MenuItemMoveUp: return TChartStringId.MenuItemMoveUp;
				case ChartStringId.MsgInvalidPaletteName: return TChartStringId.MsgInvalidPaletteName;
				case ChartStringId.VerbEditPalettes: return TChartStringId.VerbEditPalettes;
				// PrimaryAxisYName and PrimaryAxisXName are mapped apart. Swapping the right-hand
				// sides of the two cases would still compile but would give each id the other's
				// text.
				case ChartStringId.PrimaryAxisYName: return TChartStringId.PrimaryAxisYName;
				case ChartStringId.SvnStackedArea: return TChartStringId.SvnStackedArea;
				// TrnExplodedPointsFilters and TrnExplodedPoints are different ids, and both are
				// mapped.
				case ChartStringId.TrnExplodedPointsFilters: return TChartStringId.TrnExplodedPointsFilters;
				case ChartStringId.MsgIncorrectTransformationMatrix: return TChartStringId.MsgIncorrectTransformationMatrix;
				case ChartStringId.MsgOrderRepeatedElementFound: return TChartStringId.MsgOrderRepeatedElementFound;
				case ChartStringId.WizNoBackImage: return TChartStringId.WizNoBackImage;
				case ChartStringId.MsgIncorrectGridSpacing: return TChartStringId.MsgIncorrectGridSpacing;
				case ChartStringId.OthersArgument: return TChartStringId.OthersArgument;
				case ChartStringId.WizSeriesLabelsPageDescription: return TChartStringId.WizSeriesLabelsPageDescription;
				case ChartStringId.MsgIncorrectSimpleDiagramDimension: return TChartStringId.MsgIncorrectSimpleDiagramDimension;
				case ChartStringId.WizChartTitlesPageDescription: return TChartStringId.WizChartTitlesPageDescription;
				case ChartStringId.WizHatchPercent20: return TChartStringId.WizHatchPercent20;
				// DefaultSeriesPointFilterName and DefaultDataFilterName are two ids with two
				// entries.
				case ChartStringId.DefaultSeriesPointFilterName: return TChartStringId.DefaultSeriesPointFilterName;
				case ChartStringId.MsgIncorrectMarkerSize: return TChartStringId.MsgIncorrectMarkerSize;
				case ChartStringId.TrnChartWizard: return TChartStringId.TrnChartWizard;
				case ChartStringId.MsgInvalidSortingKey: return TChartStringId.MsgInvalidSortingKey;
				case ChartStringId.WizHatchHorizontalBrick: return TChartStringId.WizHatchHorizontalBrick;
				case ChartStringId.WizHatchWideUpwardDiagonal: return TChartStringId.WizHatchWideUpwardDiagonal;
				case ChartStringId.FunctionNameAverage: return TChartStringId.FunctionNameAverage;
				case ChartStringId.MsgIncorrectNumericPrecision: return TChartStringId.MsgIncorrectNumericPrecision;
				case ChartStringId.FibonacciRetracement: return TChartStringId.FibonacciRetracement;
				case ChartStringId.WizHatchNarrowVertical: return TChartStringId.WizHatchNarrowVertical;
				case ChartStringId.WizHatchDarkUpwardDiagonal: return TChartStringId.WizHatchDarkUpwardDiagonal;
				case ChartStringId.WizHatchNarrowHorizontal: return TChartStringId.WizHatchNarrowHorizontal;
				case ChartStringId.WizDateTimeMeasureUnitMillisecond: return TChartStringId.WizDateTimeMeasureUnitMillisecond;
				case ChartStringId.MsgNotBelongingChart: return TChartStringId.MsgNotBelongingChart;
				case ChartStringId.MsgNonExistentSeriesViewAxisY: return TChartStringId.MsgNonExistentSeriesViewAxisY;
				case ChartStringId.MsgIncorrectDoughnutHolePercent: return TChartStringId.MsgIncorrectDoughnutHolePercent;
				case ChartStringId.WizHatchForwardDiagonal: return TChartStringId.WizHatchForwardDiagonal;
				case ChartStringId.MsgIncorrectStartAngle: return TChartStringId.MsgIncorrectStartAngle;
				// VerbPopulate and VerbPopulateDescription, the last case in the switch, form
				// another Verb pair that needs both cases.
				case ChartStringId.VerbPopulate: return TChartStringId.VerbPopulate;
				// The ids WizValueLevelValue, WizValueLevelValue_1 and WizValueLevelValue_2 are
				// three separate ids, and each maps to its own entry.
				case ChartStringId.WizValueLevelValue_2: return TChartStringId.WizValueLevelValue_2;
				case ChartStringId.SvnSplineAreaFullStacked3D: return TChartStringId.SvnSplineAreaFullStacked3D;
				case ChartStringId.WizAxesPageName: return TChartStringId.WizAxesPageName;
				case ChartStringId.MsgInvalidExplodedModeAdd: return TChartStringId.MsgInvalidExplodedModeAdd;
				case ChartStringId.MsgIncorrectBarWidth: return TChartStringId.MsgIncorrectBarWidth;
				case ChartStringId.AxisYDefaultTitle: return TChartStringId.AxisYDefaultTitle;
				case ChartStringId.WizDiagramPageDescription: return TChartStringId.WizDiagramPageDescription;
				case ChartStringId.Msg2DScrollingToolTip: return TChartStringId.Msg2DScrollingToolTip;
				case ChartStringId.WizSeriesPageDescription: return TChartStringId.WizSeriesPageDescription;
				// VerbSeries and VerbSeriesDescription are mapped by separate cases, in the same
				// way as the other Verb pairs.
				case ChartStringId.VerbSeries: return TChartStringId.VerbSeries;
				case ChartStringId.MsgIncorrectSummaryFunctionParametersCount: return TChartStringId.MsgIncorrectSummaryFunctionParametersCount;
				case ChartStringId.TrnChartTitleDeleted: return TChartStringId.TrnChartTitleDeleted;
				case ChartStringId.WizHatchShingle: return TChartStringId.WizHatchShingle;
				case ChartStringId.SvnPolarPoint: return TChartStringId.SvnPolarPoint;
				case ChartStringId.MsgIncorrectPaletteBaseColorNumber: return TChartStringId.MsgIncorrectPaletteBaseColorNumber;
				case ChartStringId.SvnStackedArea3D: return TChartStringId.SvnStackedArea3D;
				case ChartStringId.MenuItemDelete: return TChartStringId.MenuItemDelete;
				case ChartStringId.WizHatchPercent25: return TChartStringId.WizHatchPercent25;
				case ChartStringId.MsgIncorrectStripMaxLimit: return TChartStringId.MsgIncorrectStripMaxLimit;
				// PalettePrefix, SeriesPrefix, TrendLinePrefix and XYDiagramPanePrefix are looked
				// up like every other id. Nothing in this class joins them to other text.
				case ChartStringId.PalettePrefix: return TChartStringId.PalettePrefix;
				case ChartStringId.MsgIncorrectReductionColorValue: return TChartStringId.MsgIncorrectReductionColorValue;
				case ChartStringId.WizAxesPageDescription: return TChartStringId.WizAxesPageDescription;
				case ChartStringId.VerbDataSnapshotDescription: return TChartStringId.VerbDataSnapshotDescription;
				case ChartStringId.MsgIncompatibleByViewType: return TChartStringId.MsgIncompatibleByViewType;
				case ChartStringId.PrintSizeModeZoom: return TChartStringId.PrintSizeModeZoom;
				case ChartStringId.SvnStackedBar: return TChartStringId.SvnStackedBar;
				case ChartStringId.MsgInvalidExplodedModeRemove: return TChartStringId.MsgInvalidExplodedModeRemove;
				case ChartStringId.MsgIncorrectSeriesDistance: return TChartStringId.MsgIncorrectSeriesDistance;
				case ChartStringId.OpenValueMember: return TChartStringId.OpenValueMember;
				case ChartStringId.WizHatchWave: return TChartStringId.WizHatchWave;
				case ChartStringId.MsgSeriesPointIDNotUnique: return TChartStringId.MsgSeriesPointIDNotUnique;
				case ChartStringId.SvnSideBySideRangeBar: return TChartStringId.SvnSideBySideRangeBar;
				case ChartStringId.MsgNoPanes: return TChartStringId.MsgNoPanes;
				case ChartStringId.MenuItemClear: return TChartStringId.MenuItemClear;
				case ChartStringId.MsgIncompatibleArgumentDataMember: return TChartStringId.MsgIncompatibleArgumentDataMember;
				case ChartStringId.MsgIncorrectLabelAngle: return TChartStringId.MsgIncorrectLabelAngle;
				// VerbAbout and VerbAboutDescription resolve separately. A Verb id not listed
				// anywhere in this switch gets the base localizer's text.
				case ChartStringId.VerbAbout: return TChartStringId.VerbAbout;
				case ChartStringId.WizSeriesLabelsPageName: return TChartStringId.WizSeriesLabelsPageName;
				case ChartStringId.SvnCandleStick: return TChartStringId.SvnCandleStick;
				case ChartStringId.MsgInvalidExplodedSeriesPoint: return TChartStringId.MsgInvalidExplodedSeriesPoint;
				case ChartStringId.WizHatchPlaid: return TChartStringId.WizHatchPlaid;
				case ChartStringId.MsgIncorrectIndentFromMarker: return TChartStringId.MsgIncorrectIndentFromMarker;
				case ChartStringId.WizDateTimeMeasureUnitWeek: return TChartStringId.WizDateTimeMeasureUnitWeek;
				case ChartStringId.WizHatchLargeConfetti: return TChartStringId.WizHatchLargeConfetti;
				case ChartStringId.MsgIncorrectMarkerStarPointCount: return TChartStringId.MsgIncorrectMarkerStarPointCount;
				case ChartStringId.SvnOverlappedRangeBar: return TChartStringId.SvnOverlappedRangeBar;
				case ChartStringId.TrnSeriesDeleted: return TChartStringId.TrnSeriesDeleted;
				case ChartStringId.WizHatchPercent50: return TChartStringId.WizHatchPercent50;
				case ChartStringId.FontFormat: return TChartStringId.FontFormat;
				case ChartStringId.WizHatchPercent90: return TChartStringId.WizHatchPercent90;
				case ChartStringId.MsgIncorrectLineWidth: return TChartStringId.MsgIncorrectLineWidth;
				case ChartStringId.PrimaryAxisXName: return TChartStringId.PrimaryAxisXName;
				case ChartStringId.WizDataFiltersDisabled: return TChartStringId.WizDataFiltersDisabled;
				case ChartStringId.MsgIncorrectPerspectiveAngle: return TChartStringId.MsgIncorrectPerspectiveAngle;
				case ChartStringId.TrnPalettesChanged: return TChartStringId.TrnPalettesChanged;
				// AutocreatedSeriesName here and WizAutoCreatedSeries further down differ in
				// spelling and are different ids, and each has its own case.
				case ChartStringId.AutocreatedSeriesName: return TChartStringId.AutocreatedSeriesName;
				case ChartStringId.MsgIncorrectParentSeriesPointOwner: return TChartStringId.MsgIncorrectParentSeriesPointOwner;
				case ChartStringId.MsgIncorrectRangeBarSeriesLabelIndent: return TChartStringId.MsgIncorrectRangeBarSeriesLabelIndent;
				case ChartStringId.MsgIncorrectSeriesLabelLineLength: return TChartStringId.MsgIncorrectSeriesLabelLineLength;
				case ChartStringId.TrnChartTitlesChanged: return TChartStringId.TrnChartTitlesChanged;
				case ChartStringId.MsgIncorrectLegendMarkerSize: return TChartStringId.MsgIncorrectLegendMarkerSize;
				case ChartStringId.MsgItemNotInCollection: return TChartStringId.MsgItemNotInCollection;
				case ChartStringId.MsgIncorrectTickmarkMinorLength: return TChartStringId.MsgIncorrectTickmarkMinorLength;
				case ChartStringId.MsgIncorrectStripConstructorParameters: return TChartStringId.MsgIncorrectStripConstructorParameters;
				case ChartStringId.MsgIncorrectTopNThresholdValue: return TChartStringId.MsgIncorrectTopNThresholdValue;
				// MsgPointOptionsSettingRuntimeError has matching ids for legend, label,
				// overlapping and synchronize options. All five are mapped separately.
				case ChartStringId.MsgPointOptionsSettingRuntimeError: return TChartStringId.MsgPointOptionsSettingRuntimeError;
				case ChartStringId.WizHatchDivot: return TChartStringId.WizHatchDivot;
				case ChartStringId.MsgIncorrectTopNCount: return TChartStringId.MsgIncorrectTopNCount;
				case ChartStringId.WizDateTimeMeasureUnitHour: return TChartStringId.WizDateTimeMeasureUnitHour;
				case ChartStringId.SvnFullStackedBar3D: return TChartStringId.SvnFullStackedBar3D;
				// VerbWizard and VerbWizardDescription, three lines apart, are the same kind of
				// pair. TrnChartWizard is a third, separate id.
				case ChartStringId.VerbWizard: return TChartStringId.VerbWizard;
				case ChartStringId.WizHatchLightUpwardDiagonal: return TChartStringId.WizHatchLightUpwardDiagonal;
				case ChartStringId.ScaleTypeQualitative: return TChartStringId.ScaleTypeQualitative;
				case ChartStringId.VerbWizardDescription: return TChartStringId.VerbWizardDescription;
				case ChartStringId.TrnPaneDeleted: return TChartStringId.TrnPaneDeleted;
				case ChartStringId.SvnLine: return TChartStringId.SvnLine;
				// VerbClearDataSourceDescription appears before VerbClearDataSource. The order of
				// the two cases has no effect on which one matches.
				case ChartStringId.VerbClearDataSourceDescription: return TChartStringId.VerbClearDataSourceDescription;
				case ChartStringId.VerbAboutDescription: return TChartStringId.VerbAboutDescription;
				case ChartStringId.MsgOrderArrayLengthMismatch: return TChartStringId.MsgOrderArrayLengthMismatch;
				case ChartStringId.MsgIncorrectPropertyValue: return TChartStringId.MsgIncorrectPropertyValue;
				case ChartStringId.TrnConstantLineDeleted: return TChartStringId.TrnConstantLineDeleted;
				case ChartStringId.MsgIncorrectImageBounds: return TChartStringId.MsgIncorrectImageBounds;
				case ChartStringId.MsgIncorrectAxisRange: return TChartStringId.MsgIncorrectAxisRange;
				case ChartStringId.SvnFullStackedArea: return TChartStringId.SvnFullStackedArea;
				case ChartStringId.DefaultDataFilterName: return TChartStringId.DefaultDataFilterName;
				case ChartStringId.MsgChartLoadingException: return TChartStringId.MsgChartLoadingException;
				case ChartStringId.MsgIncorrectLineTensionPercent: return TChartStringId.MsgIncorrectLineTensionPercent;
				case ChartStringId.WizDateTimeMeasureUnitMonth: return TChartStringId.WizDateTimeMeasureUnitMonth;
				case ChartStringId.MsgIncorrectPercentageAccuracy: return TChartStringId.MsgIncorrectPercentageAccuracy;
				case ChartStringId.SvnSplineAreaStacked3D: return TChartStringId.SvnSplineAreaStacked3D;
				case ChartStringId.MsgEmptyArgument: return TChartStringId.MsgEmptyArgument;
				case ChartStringId.MsgIncorrectExplodedDistancePercentage: return TChartStringId.MsgIncorrectExplodedDistancePercentage;
				case ChartStringId.TrnExplodedPoints: return TChartStringId.TrnExplodedPoints;
				case ChartStringId.WizDateTimeMeasureUnitSecond: return TChartStringId.WizDateTimeMeasureUnitSecond;
				case ChartStringId.SvnPoint: return TChartStringId.SvnPoint;
				case ChartStringId.VerbClearDataSource: return TChartStringId.VerbClearDataSource;
				case ChartStringId.MsgEmptyPaneTextForVerticalLayout: return TChartStringId.MsgEmptyPaneTextForVerticalLayout;
				case ChartStringId.MsgPaletteDoubleClickToEdit: return TChartStringId.MsgPaletteDoubleClickToEdit;
				// Example: when the chart requests SvnPie, Get returns TChartStringId.SvnPie at
				// this case. If that entry is not null, GetLocalizedString returns
				// loDict.Get(Lang, false) and never calls the base localizer.
				case ChartStringId.SvnPie: return TChartStringId.SvnPie;
				case ChartStringId.MsgIncompatibleByValueScaleType: return TChartStringId.MsgIncompatibleByValueScaleType;
				case ChartStringId.IODeleteDefaultPane: return TChartStringId.IODeleteDefaultPane;
				case ChartStringId.MsgIncorrectAxisRangeMaxValueInternal: return TChartStringId.MsgIncorrectAxisRangeMaxValueInternal;
				case ChartStringId.MsgIncompatibleByArgumentScaleType: return TChartStringId.MsgIncompatibleByArgumentScaleType;
				case ChartStringId.SvnPie3D: return TChartStringId.SvnPie3D;
				case ChartStringId.TrnXYDiagramPanesChanged: return TChartStringId.TrnXYDiagramPanesChanged;
				case ChartStringId.WizHatchLargeCheckerBoard: return TChartStringId.WizHatchLargeCheckerBoard;
				case ChartStringId.WizHatchDiagonalBrick: return TChartStringId.WizHatchDiagonalBrick;
				case ChartStringId.MsgIncorrectHorizontalScrollPercent: return TChartStringId.MsgIncorrectHorizontalScrollPercent;
				case ChartStringId.WizDateTimeMeasureUnitDay: return TChartStringId.WizDateTimeMeasureUnitDay;
				// MsgEmptyPaneTextForHorizontalLayout and its VerticalLayout counterpart are two
				// ids. Translating only one would leave the other with the base text.
				case ChartStringId.MsgEmptyPaneTextForHorizontalLayout: return TChartStringId.MsgEmptyPaneTextForHorizontalLayout;
				case ChartStringId.WizHatchPercent70: return TChartStringId.WizHatchPercent70;
				case ChartStringId.WizHatchSmallGrid: return TChartStringId.WizHatchSmallGrid;
				case ChartStringId.MsgIncorrectAreaWidth: return TChartStringId.MsgIncorrectAreaWidth;
				case ChartStringId.WizPresentationGroupName: return TChartStringId.WizPresentationGroupName;
				case ChartStringId.MsgLabelSettingRuntimeError: return TChartStringId.MsgLabelSettingRuntimeError;
				case ChartStringId.MsgPaletteNotFound: return TChartStringId.MsgPaletteNotFound;
				case ChartStringId.MsgIncorrectShadowSize: return TChartStringId.MsgIncorrectShadowSize;
				case ChartStringId.VerbSeriesDescription: return TChartStringId.VerbSeriesDescription;
				case ChartStringId.WizHatchLightVertical: return TChartStringId.WizHatchLightVertical;
				// MsgNullSeriesViewAxisX, AxisY and Pane each map to their own entry, as do the
				// MsgNonExistentSeriesView and MsgIncorrectSeriesViewAxis ids.
				case ChartStringId.MsgNullSeriesViewAxisX: return TChartStringId.MsgNullSeriesViewAxisX;
				case ChartStringId.ExplodedPointsDialogExplodedColumn: return TChartStringId.ExplodedPointsDialogExplodedColumn;
				case ChartStringId.MsgIncompatiblePointType: return TChartStringId.MsgIncompatiblePointType;
				// Both sides use the spelling Secondry. The names must match exactly.
				case ChartStringId.TrnSecondryAxisXDeleted: return TChartStringId.TrnSecondryAxisXDeleted;
				case ChartStringId.WizValueLevelClose: return TChartStringId.WizValueLevelClose;
				// TrnSecondaryAxesYChanged uses the Secondary spelling, while the two Deleted ids
				// use Secondry. They are different members, and each must be written as spelled.
				case ChartStringId.TrnSecondaryAxesYChanged: return TChartStringId.TrnSecondaryAxesYChanged;
				case ChartStringId.MenuItemMoveDown: return TChartStringId.MenuItemMoveDown;
				case ChartStringId.MsgWizardNonUniquePageType: return TChartStringId.MsgWizardNonUniquePageType;
				case ChartStringId.MsgSeriesPointRelationAlreadyExists: return TChartStringId.MsgSeriesPointRelationAlreadyExists;
				case ChartStringId.TrendLinePrefix: return TChartStringId.TrendLinePrefix;
				// Both sides use the spelling Secondry here as well.
				case ChartStringId.TrnSecondryAxisYDeleted: return TChartStringId.TrnSecondryAxisYDeleted;
				case ChartStringId.SvnStock: return TChartStringId.SvnStock;
				case ChartStringId.SvnRadarArea: return TChartStringId.SvnRadarArea;
				case ChartStringId.MsgIncorrectConstantLineAxisValue: return TChartStringId.MsgIncorrectConstantLineAxisValue;
				case ChartStringId.MsgChildSeriesPointNotExist: return TChartStringId.MsgChildSeriesPointNotExist;
				case ChartStringId.MsgIncorrectStripMinLimit: return TChartStringId.MsgIncorrectStripMinLimit;
				case ChartStringId.MsgUnregisterGroupError: return TChartStringId.MsgUnregisterGroupError;
				case ChartStringId.WizAutoCreatedSeries: return TChartStringId.WizAutoCreatedSeries;
				case ChartStringId.MsgIncorrectTopNThresholdPercent: return TChartStringId.MsgIncorrectTopNThresholdPercent;
				case ChartStringId.MsgIncorrectStockLevelLineLengthValue: return TChartStringId.MsgIncorrectStockLevelLineLengthValue;
				case ChartStringId.MenuItemInsert: return TChartStringId.MenuItemInsert;
				case ChartStringId.MsgIncorrectSeriesViewAxisY: return TChartStringId.MsgIncorrectSeriesViewAxisY;
				case ChartStringId.MsgIncorrectSeriesViewAxisX: return TChartStringId.MsgIncorrectSeriesViewAxisX;
				case ChartStringId.ScaleTypeDateTime: return TChartStringId.ScaleTypeDateTime;
				case ChartStringId.MsgOrderUnregisteredElementFound: return TChartStringId.MsgOrderUnregisteredElementFound;
				case ChartStringId.TrnSeriesChanged: return TChartStringId.TrnSeriesChanged;
				case ChartStringId.WizDateTimeMeasureUnitQuarter: return TChartStringId.WizDateTimeMeasureUnitQuarter;
				case ChartStringId.WizHatchDottedDiamond: return TChartStringId.WizHatchDottedDiamond;
				case ChartStringId.WizHatchPercent75: return TChartStringId.WizHatchPercent75;
				case ChartStringId.FunctionNameMin: return TChartStringId.FunctionNameMin;
				case ChartStringId.WizChartTypePageDescription: return TChartStringId.WizChartTypePageDescription;
				case ChartStringId.MsgInvalidPane: return TChartStringId.MsgInvalidPane;
				case ChartStringId.SvnSideBySideBar: return TChartStringId.SvnSideBySideBar;
				case ChartStringId.MsgIncorrectBubbleMinSize: return TChartStringId.MsgIncorrectBubbleMinSize;
				case ChartStringId.SvnSpline3D: return TChartStringId.SvnSpline3D;
				// InvisibleSeriesView is a different id from IncompatibleSeriesView despite the
				// similar name, and each has its own case.
				case ChartStringId.InvisibleSeriesView: return TChartStringId.InvisibleSeriesView;
				case ChartStringId.SvnRadarPoint: return TChartStringId.SvnRadarPoint;
				case ChartStringId.TrnLoadLayout: return TChartStringId.TrnLoadLayout;
				case ChartStringId.WizDataMemberNoneString: return TChartStringId.WizDataMemberNoneString;
				case ChartStringId.WizHatchWeave: return TChartStringId.WizHatchWeave;
				case ChartStringId.WizHatchDottedGrid: return TChartStringId.WizHatchDottedGrid;
				case ChartStringId.MsgIncorrectPieSeriesLabelColumnIndent: return TChartStringId.MsgIncorrectPieSeriesLabelColumnIndent;
				case ChartStringId.WizHatchDiagonalCross: return TChartStringId.WizHatchDiagonalCross;
				// MsgWizardNonUniqueGroupName, MsgWizardNonUniquePageType and
				// MsgWizardIncorrectBasePageType are separate ids with their own entries.
				case ChartStringId.MsgWizardNonUniqueGroupName: return TChartStringId.MsgWizardNonUniqueGroupName;
				case ChartStringId.MsgAddLastViewType: return TChartStringId.MsgAddLastViewType;
				case ChartStringId.MsgPolarAxisXRangeChanged: return TChartStringId.MsgPolarAxisXRangeChanged;
				case ChartStringId.MsgIncorrectBorderThickness: return TChartStringId.MsgIncorrectBorderThickness;
				case ChartStringId.MsgIncorrectLineThickness: return TChartStringId.MsgIncorrectLineThickness;
				case ChartStringId.WizDataPageDescription: return TChartStringId.WizDataPageDescription;
				case ChartStringId.WizValueLevelValue_1: return TChartStringId.WizValueLevelValue_1;
				case ChartStringId.WizHatchDarkVertical: return TChartStringId.WizHatchDarkVertical;
				case ChartStringId.MsgIncorrectSeriesOfParentAndChildPoints: return TChartStringId.MsgIncorrectSeriesOfParentAndChildPoints;
				case ChartStringId.MsgInvalidLogarithmicBase: return TChartStringId.MsgInvalidLogarithmicBase;
				case ChartStringId.WizSeriesViewPageName: return TChartStringId.WizSeriesViewPageName;
				case ChartStringId.MsgNullSeriesViewAxisY: return TChartStringId.MsgNullSeriesViewAxisY;
				// MsgAddPresentViewType and MsgAddLastViewType are two ids, and both are mapped.
				case ChartStringId.MsgAddPresentViewType: return TChartStringId.MsgAddPresentViewType;
				case ChartStringId.MsgWizardIncorrectBasePageType: return TChartStringId.MsgWizardIncorrectBasePageType;
				case ChartStringId.WizHatchVertical: return TChartStringId.WizHatchVertical;
				case ChartStringId.MsgNotChartControl: return TChartStringId.MsgNotChartControl;
				case ChartStringId.MenuItemAdd: return TChartStringId.MenuItemAdd;
				case ChartStringId.MsgIncorrectTaskLinkMinIndent: return TChartStringId.MsgIncorrectTaskLinkMinIndent;
				case ChartStringId.WizHatchPercent10: return TChartStringId.WizHatchPercent10;
				case ChartStringId.IncompatibleSeriesMessage: return TChartStringId.IncompatibleSeriesMessage;
				case ChartStringId.WizValueLevelLow: return TChartStringId.WizValueLevelLow;
				case ChartStringId.WizSeriesPageName: return TChartStringId.WizSeriesPageName;
				case ChartStringId.WizHatchDarkHorizontal: return TChartStringId.WizHatchDarkHorizontal;
				case ChartStringId.MsgIncorrectMargins: return TChartStringId.MsgIncorrectMargins;
				case ChartStringId.MsgIncompatibleArgumentScaleType: return TChartStringId.MsgIncompatibleArgumentScaleType;
				case ChartStringId.MsgIncorrectLegendSpacingVertical: return TChartStringId.MsgIncorrectLegendSpacingVertical;
				case ChartStringId.MsgIncorrectChildSeriesPointOwner: return TChartStringId.MsgIncorrectChildSeriesPointOwner;
				case ChartStringId.MsgIncorrectBarDepth: return TChartStringId.MsgIncorrectBarDepth;
				case ChartStringId.MsgSeriesViewDoesNotExist: return TChartStringId.MsgSeriesViewDoesNotExist;
				case ChartStringId.MsgIncorrectUseImageProperty: return TChartStringId.MsgIncorrectUseImageProperty;
				case ChartStringId.MsgIncorrectSummaryFunction: return TChartStringId.MsgIncorrectSummaryFunction;
				case ChartStringId.MsgIncorrectFont: return TChartStringId.MsgIncorrectFont;
				case ChartStringId.WizValueLevelHigh: return TChartStringId.WizValueLevelHigh;
				case ChartStringId.MsgRelationChildPointIDNotUnique: return TChartStringId.MsgRelationChildPointIDNotUnique;
				case ChartStringId.MsgIncorrectTickmarkThickness: return TChartStringId.MsgIncorrectTickmarkThickness;
				case ChartStringId.WizValueLevelValue: return TChartStringId.WizValueLevelValue;
				case ChartStringId.SvnSpline: return TChartStringId.SvnSpline;
				case ChartStringId.WizHatchLightHorizontal: return TChartStringId.WizHatchLightHorizontal;
				case ChartStringId.WizAppearancePageDescription: return TChartStringId.WizAppearancePageDescription;
				case ChartStringId.CloseValueMember: return TChartStringId.CloseValueMember;
				case ChartStringId.WizChartTitlesPageName: return TChartStringId.WizChartTitlesPageName;
				case ChartStringId.MsgIncorrectAxisRangeMaxValue: return TChartStringId.MsgIncorrectAxisRangeMaxValue;
				case ChartStringId.MsgSelfRelatedSeriesPoint: return TChartStringId.MsgSelfRelatedSeriesPoint;
				case ChartStringId.WizHatchDarkDownwardDiagonal: return TChartStringId.WizHatchDarkDownwardDiagonal;
				case ChartStringId.DefaultMinValue: return TChartStringId.DefaultMinValue;
				case ChartStringId.WizDataFiltersEntered: return TChartStringId.WizDataFiltersEntered;
				case ChartStringId.WizLegendPageDescription: return TChartStringId.WizLegendPageDescription;
				case ChartStringId.WizHatchDashedDownwardDiagonal: return TChartStringId.WizHatchDashedDownwardDiagonal;
				case ChartStringId.MsgIncorrectZoomPercent: return TChartStringId.MsgIncorrectZoomPercent;
				case ChartStringId.MsgNonExistentSeriesViewPane: return TChartStringId.MsgNonExistentSeriesViewPane;
				case ChartStringId.WizDataPageName: return TChartStringId.WizDataPageName;
				case ChartStringId.WizHatchLargeGrid: return TChartStringId.WizHatchLargeGrid;
				case ChartStringId.MsgEmptyArrayOfValues: return TChartStringId.MsgEmptyArrayOfValues;
				case ChartStringId.MsgSeriesViewNotSupportRelations: return TChartStringId.MsgSeriesViewNotSupportRelations;
				case ChartStringId.MsgSummaryFunctionParameterIsNotSpecified: return TChartStringId.MsgSummaryFunctionParameterIsNotSpecified;
				case ChartStringId.WizAxesAlignmentNear: return TChartStringId.WizAxesAlignmentNear;
				// A case only has an effect when the chart asks for that id through
				// GetLocalizedString. Mapping an id the chart never requests changes nothing.
				case ChartStringId.DefaultPaneName: return TChartStringId.DefaultPaneName;
				case ChartStringId.WizPanesPageDescription: return TChartStringId.WizPanesPageDescription;
				case ChartStringId.SeriesPrefix: return TChartStringId.SeriesPrefix;
				case ChartStringId.MsgNullSeriesViewPane: return TChartStringId.MsgNullSeriesViewPane;
				case ChartStringId.MsgModifyDefaultPaletteError: return TChartStringId.MsgModifyDefaultPaletteError;
				case ChartStringId.TrnSeriesTitleChanged: return TChartStringId.TrnSeriesTitleChanged;
				case ChartStringId.WizHatchCross: return TChartStringId.WizHatchCross;
				case ChartStringId.FunctionNameCount: return TChartStringId.FunctionNameCount;
				case ChartStringId.TrnConstantLinesChanged: return TChartStringId.TrnConstantLinesChanged;
				// This is the last case. Because every case returns, control passes the closing
				// brace below only for ids that matched none of the labels.
				case ChartStringId.VerbPopulateDescription: return TChartStringId.VerbPopulateDescription;
			}
			// Reached for every id with no case above. A null return here is what sends the lookup
			// to the base localizer.
			return null;
		}
	}
}
