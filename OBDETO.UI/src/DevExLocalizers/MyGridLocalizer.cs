/*
 * Supplies the texts the DevExpress grid shows, such as menu items, filter dialogs, layout-view
 * customization and print designer captions, in the language given by an eLangs value. When the
 * grid asks GetLocalizedString for an id, Get maps that GridStringId to the TGridStringId member
 * of the same name, and that TDict entry gives the text for the current Lang. Any id Get does not
 * map, or that maps to null, falls back to the built-in DevExpress text. Setting Lang also updates
 * the culture name that Language reports, so the strings and the reported culture change together.
 */
using DevExpress.XtraGrid.Localization;

using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers
{
    /// <summary>
    /// Replaces the grid's built-in strings only where a TDict entry exists and inherits everything
    /// else, so a partial translation table still yields a complete UI with the rest in the base
    /// text.
    /// </summary>
    public class MyGridLocalizer : GridLocalizer
    {
        /// <summary>
        /// Backing field for Lang; GetLocalizedString reads it on every call, so changing Lang
        /// switches later lookups without creating a new localizer.
        /// </summary>
        eLangs fLang;
        /// <summary>
        /// Cached culture name returned by Language; it is recomputed only in the Lang setter and
        /// never read from fLang directly.
        /// </summary>
        string fLanguage;

        /// <summary>
        /// Assigns through the property rather than the field so fLanguage is filled at
        /// construction; writing fLang directly would leave Language returning null until Lang was
        /// set again.
        /// </summary>
        public MyGridLocalizer(eLangs lang) 
        {
            Lang = lang;
        }

        public eLangs Lang
        {
            get { return fLang; }
            // The order matters: fLang is assigned first because the culture lookup reads Lang,
            // which returns fLang, so swapping the two statements would compute the name of the
            // previous language.
            set { fLang = value; fLanguage = Helper.ToCulture(Lang).Name;}
        }
        
        /// <summary>
        /// Returns the Name of the culture that Helper.ToCulture gives for the current Lang,
        /// computed once per Lang change rather than on each read.
        /// </summary>
        public override string Language { get { return fLanguage; } }

        /// <summary>
        /// Two-step lookup: a project dictionary entry wins, otherwise the DevExpress default is
        /// used, so an id never comes back without some text from this method as long as the base
        /// class has one.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            // Get returns null for every id outside its switch, and null is the signal to use the
            // base text.
            TDict dict = Get(id);
      
            if (dict != null)
                return dict.Get(Lang, false);
            
            // Reached for unmapped ids, for example GridStringId values added in later DevExpress
            // releases, which then show their built-in wording.
            return base.GetLocalizedString(id);

        }

        /// <summary>
        /// Pure mapping from the DevExpress enum to this project's dictionary table; it holds no
        /// state and does no language choice, which is left to GetLocalizedString. To translate a
        /// new grid string, add both a TGridStringId member and a case here, since an id without a
        /// case is never looked up.
        /// </summary>
        TDict Get(GridStringId id)

        {

            // Each case returns the TGridStringId member whose name matches the GridStringId
            // value, so a renamed or missing member shows up as a build error rather than a wrong
            // text. The cases follow no sorted order and may be listed anywhere; a duplicate label
            // would not compile.
            switch (id)

            {
                // The PrintDesigner cases cover captions in the print designer for each view type,
                // for example grid, banded and card views.
                case GridStringId.PrintDesignerLayoutView:

                    return TGridStringId.PrintDesignerLayoutView;

                // PopupFilter cases cover the column filter dropdown entries for all values,
                // blanks, non-blanks and the custom filter item.
                case GridStringId.PopupFilterAll:

                    return TGridStringId.PopupFilterAll;

                case GridStringId.CustomFilterDialogCaption:

                    return TGridStringId.CustomFilterDialogCaption;

                case GridStringId.FilterBuilderCaption:

                    return TGridStringId.FilterBuilderCaption;

                // Footer summary menu ids come in pairs: a plain caption such as MenuFooterSum and
                // a matching Format id. The Format texts are returned the same way as captions; no
                // formatting happens in this class, so any placeholders the grid fills in must
                // already be present in the dictionary text.
                case GridStringId.MenuFooterSum:

                    return TGridStringId.MenuFooterSum;

                case GridStringId.MenuFooterCountFormat:

                    return TGridStringId.MenuFooterCountFormat;

                case GridStringId.LayoutViewGroupCards:

                    return TGridStringId.LayoutViewGroupCards;

                case GridStringId.MenuGroupPanelFullCollapse:

                    return TGridStringId.MenuGroupPanelFullCollapse;

                case GridStringId.FilterBuilderApplyButton:

                    return TGridStringId.FilterBuilderApplyButton;

                case GridStringId.MenuColumnGroup:

                    return TGridStringId.MenuColumnGroup;

                case GridStringId.LayoutViewLabelScrollVisibility:

                    return TGridStringId.LayoutViewLabelScrollVisibility;

                // Message text the column view shows when an error occurs; it is translated like
                // any other caption.
                case GridStringId.ColumnViewExceptionMessage:

                    return TGridStringId.ColumnViewExceptionMessage;

                case GridStringId.LayoutViewGroupIndents:

                    return TGridStringId.LayoutViewGroupIndents;

                case GridStringId.LayoutViewLabelShowLines:

                    return TGridStringId.LayoutViewLabelShowLines;

                // CustomFilterDialogCondition cases cover the comparison operators offered in the
                // custom filter dialog, for example equals, like, not like, greater or less than
                // and blanks checks.
                case GridStringId.CustomFilterDialogConditionEQU:

                    return TGridStringId.CustomFilterDialogConditionEQU;

                case GridStringId.LayoutViewLabelSpacing:

                    return TGridStringId.LayoutViewLabelSpacing;

                case GridStringId.MenuColumnColumnCustomization:

                    return TGridStringId.MenuColumnColumnCustomization;

                // Message used when a file cannot be found; like every other entry here it is
                // returned as the dictionary text with no extra values filled in.
                case GridStringId.FileIsNotFoundError:

                    return TGridStringId.FileIsNotFoundError;

                case GridStringId.CustomizationBands:

                    return TGridStringId.CustomizationBands;

                case GridStringId.LayoutViewButtonPreview:

                    return TGridStringId.LayoutViewButtonPreview;

                case GridStringId.CustomFilterDialogConditionLike:

                    return TGridStringId.CustomFilterDialogConditionLike;

                // The many BtnHint cases are tooltip texts for the layout view's mode and zoom
                // buttons, such as single, row, column, carousel and pan modes.
                case GridStringId.LayoutViewMultiRowModeBtnHint:

                    return TGridStringId.LayoutViewMultiRowModeBtnHint;

                case GridStringId.LayoutViewGroupLayout:

                    return TGridStringId.LayoutViewGroupLayout;

                case GridStringId.MenuFooterMax:

                    return TGridStringId.MenuFooterMax;

                case GridStringId.LayoutViewButtonCustomizeShow:

                    return TGridStringId.LayoutViewButtonCustomizeShow;

                case GridStringId.CustomFilterDialogRadioOr:

                    return TGridStringId.CustomFilterDialogRadioOr;

                case GridStringId.CustomFilterDialogFormCaption:

                    return TGridStringId.CustomFilterDialogFormCaption;

                // FilterBuilder button captions are mapped separately from the custom filter
                // dialog buttons, so the OK, Cancel and Apply texts can differ between the two
                // dialogs.
                case GridStringId.FilterBuilderOkButton:

                    return TGridStringId.FilterBuilderOkButton;

                case GridStringId.MenuGroupPanelFullExpand:

                    return TGridStringId.MenuGroupPanelFullExpand;

                case GridStringId.CustomFilterDialogOkButton:

                    return TGridStringId.CustomFilterDialogOkButton;

                case GridStringId.LayoutViewButtonCancel:

                    return TGridStringId.LayoutViewButtonCancel;

                case GridStringId.PopupFilterBlanks:

                    return TGridStringId.PopupFilterBlanks;

                case GridStringId.MenuColumnBestFitAllColumns:

                    return TGridStringId.MenuColumnBestFitAllColumns;

                case GridStringId.PrintDesignerBandedView:

                    return TGridStringId.PrintDesignerBandedView;

                case GridStringId.LayoutViewButtonApply:

                    return TGridStringId.LayoutViewButtonApply;

                case GridStringId.LayoutViewButtonCustomizeHide:

                    return TGridStringId.LayoutViewButtonCustomizeHide;

                case GridStringId.LayoutViewCarouselModeBtnHint:

                    return TGridStringId.LayoutViewCarouselModeBtnHint;

                case GridStringId.MenuColumnFilter:

                    return TGridStringId.MenuColumnFilter;

                case GridStringId.LayoutViewButtonShrinkToMinimum:

                    return TGridStringId.LayoutViewButtonShrinkToMinimum;

                case GridStringId.LayoutViewLabelHorizontal:

                    return TGridStringId.LayoutViewLabelHorizontal;

                case GridStringId.MenuFooterMaxFormat:

                    return TGridStringId.MenuFooterMaxFormat;

                case GridStringId.MenuColumnSortDescending:

                    return TGridStringId.MenuColumnSortDescending;

                case GridStringId.MenuFooterMinFormat:

                    return TGridStringId.MenuFooterMinFormat;

                // Text shown in the empty group panel above the grid when no column is grouped.
                case GridStringId.GridGroupPanelText:

                    return TGridStringId.GridGroupPanelText;

                case GridStringId.MenuFooterCount:

                    return TGridStringId.MenuFooterCount;

                case GridStringId.CardViewQuickCustomizationButtonFilter:

                    return TGridStringId.CardViewQuickCustomizationButtonFilter;

                case GridStringId.LayoutViewLabelVertical:

                    return TGridStringId.LayoutViewLabelVertical;

                case GridStringId.LayoutViewLabelTextIndent:

                    return TGridStringId.LayoutViewLabelTextIndent;

                case GridStringId.CustomizationCaption:

                    return TGridStringId.CustomizationCaption;

                case GridStringId.MenuColumnGroupBox:

                    return TGridStringId.MenuColumnGroupBox;

                case GridStringId.CustomFilterDialogConditionNEQ:

                    return TGridStringId.CustomFilterDialogConditionNEQ;

                case GridStringId.LayoutViewColumnModeBtnHint:

                    return TGridStringId.LayoutViewColumnModeBtnHint;

                case GridStringId.MenuColumnClearSorting:

                    return TGridStringId.MenuColumnClearSorting;

                case GridStringId.LayoutViewGroupHiddenItems:

                    return TGridStringId.LayoutViewGroupHiddenItems;

                case GridStringId.MenuFooterMin:

                    return TGridStringId.MenuFooterMin;

                case GridStringId.LayoutViewGroupTreeStructure:

                    return TGridStringId.LayoutViewGroupTreeStructure;

                case GridStringId.LayoutViewCustomizeBtnHint:

                    return TGridStringId.LayoutViewCustomizeBtnHint;

                case GridStringId.PrintDesignerCardView:

                    return TGridStringId.PrintDesignerCardView;

                case GridStringId.LayoutViewLabelTextAlignment:

                    return TGridStringId.LayoutViewLabelTextAlignment;

                case GridStringId.LayoutViewRowModeBtnHint:

                    return TGridStringId.LayoutViewRowModeBtnHint;

                // Used by the custom filter dialog when two conditions are combined; it sits among
                // the condition and radio cases that the same dialog uses.
                case GridStringId.CustomFilterDialog2FieldCheck:

                    return TGridStringId.CustomFilterDialog2FieldCheck;

                case GridStringId.CustomFilterDialogConditionNotLike:

                    return TGridStringId.CustomFilterDialogConditionNotLike;

                case GridStringId.LayoutViewCloseZoomBtnHintZoom:

                    return TGridStringId.LayoutViewCloseZoomBtnHintZoom;

                case GridStringId.FilterBuilderCancelButton:

                    return TGridStringId.FilterBuilderCancelButton;

                case GridStringId.MenuColumnClearFilter:

                    return TGridStringId.MenuColumnClearFilter;

                case GridStringId.LayoutViewLabelShowCardExpandButton:

                    return TGridStringId.LayoutViewLabelShowCardExpandButton;

                case GridStringId.LayoutViewButtonReset:

                    return TGridStringId.LayoutViewButtonReset;

                case GridStringId.CustomFilterDialogConditionBlanks:

                    return TGridStringId.CustomFilterDialogConditionBlanks;

                case GridStringId.LayoutViewPanBtnHint:

                    return TGridStringId.LayoutViewPanBtnHint;

                case GridStringId.CardViewQuickCustomizationButton:

                    return TGridStringId.CardViewQuickCustomizationButton;

                case GridStringId.CustomizationFormColumnHint:

                    return TGridStringId.CustomizationFormColumnHint;

                case GridStringId.LayoutViewGroupCustomization:

                    return TGridStringId.LayoutViewGroupCustomization;

                // Captions for grouping intervals in Outlook-style group rows; like the other
                // entries, it only maps the id and adds no date logic.
                case GridStringId.GridOutlookIntervals:

                    return TGridStringId.GridOutlookIntervals;

                // The save, load and reset layout buttons belong to the layout view customization
                // form, together with the LayoutViewLabel and LayoutViewGroup cases that caption
                // its property groups.
                case GridStringId.LayoutViewButtonSaveLayout:

                    return TGridStringId.LayoutViewButtonSaveLayout;

                case GridStringId.LayoutViewCloseZoomBtnHintClose:

                    return TGridStringId.LayoutViewCloseZoomBtnHintClose;

                case GridStringId.MenuFooterSumFormat:

                    return TGridStringId.MenuFooterSumFormat;

                case GridStringId.LayoutViewGroupView:

                    return TGridStringId.LayoutViewGroupView;

                case GridStringId.PopupFilterCustom:

                    return TGridStringId.PopupFilterCustom;

                case GridStringId.LayoutViewLabelViewMode:

                    return TGridStringId.LayoutViewLabelViewMode;

                case GridStringId.LayoutViewLabelCardEdgeAlignment:

                    return TGridStringId.LayoutViewLabelCardEdgeAlignment;

                case GridStringId.CustomizationColumns:

                    return TGridStringId.CustomizationColumns;

                case GridStringId.LayoutViewPageTemplateCard:

                    return TGridStringId.LayoutViewPageTemplateCard;

                case GridStringId.PrintDesignerBandHeader:

                    return TGridStringId.PrintDesignerBandHeader;

                case GridStringId.MenuColumnFilterEditor:

                    return TGridStringId.MenuColumnFilterEditor;

                case GridStringId.CustomFilterDialogRadioAnd:

                    return TGridStringId.CustomFilterDialogRadioAnd;

                case GridStringId.FilterPanelCustomizeButton:

                    return TGridStringId.FilterPanelCustomizeButton;

                case GridStringId.CustomFilterDialogConditionLTE:

                    return TGridStringId.CustomFilterDialogConditionLTE;

                case GridStringId.LayoutViewButtonLoadLayout:

                    return TGridStringId.LayoutViewButtonLoadLayout;

                case GridStringId.LayoutViewCustomizationFormDescription:

                    return TGridStringId.LayoutViewCustomizationFormDescription;

                case GridStringId.LayoutViewLabelShowHeaderPanel:

                    return TGridStringId.LayoutViewLabelShowHeaderPanel;

                case GridStringId.LayoutViewSingleModeBtnHint:

                    return TGridStringId.LayoutViewSingleModeBtnHint;

                case GridStringId.CustomFilterDialogConditionGTE:

                    return TGridStringId.CustomFilterDialogConditionGTE;

                case GridStringId.MenuFooterAverageFormat:

                    return TGridStringId.MenuFooterAverageFormat;

                case GridStringId.LayoutViewMultiColumnModeBtnHint:

                    return TGridStringId.LayoutViewMultiColumnModeBtnHint;

                case GridStringId.LayoutViewLabelShowFieldHint:

                    return TGridStringId.LayoutViewLabelShowFieldHint;

                case GridStringId.LayoutViewLabelCaptionLocation:

                    return TGridStringId.LayoutViewLabelCaptionLocation;

                case GridStringId.LayoutViewLabelShowCardCaption:

                    return TGridStringId.LayoutViewLabelShowCardCaption;

                case GridStringId.MenuColumnBestFit:

                    return TGridStringId.MenuColumnBestFit;

                case GridStringId.LayoutViewGroupFields:

                    return TGridStringId.LayoutViewGroupFields;

                case GridStringId.LayoutViewCustomizationFormCaption:

                    return TGridStringId.LayoutViewCustomizationFormCaption;

                case GridStringId.CardViewQuickCustomizationButtonSort:

                    return TGridStringId.CardViewQuickCustomizationButtonSort;

                case GridStringId.PrintDesignerGridView:

                    return TGridStringId.PrintDesignerGridView;

                case GridStringId.CustomFilterDialogClearFilter:

                    return TGridStringId.CustomFilterDialogClearFilter;

                case GridStringId.PopupFilterNonBlanks:

                    return TGridStringId.PopupFilterNonBlanks;

                case GridStringId.LayoutViewGroupCaptions:

                    return TGridStringId.LayoutViewGroupCaptions;

                case GridStringId.LayoutViewLabelCardArrangeRule:

                    return TGridStringId.LayoutViewLabelCardArrangeRule;

                case GridStringId.LayoutViewLabelShowFieldBorder:

                    return TGridStringId.LayoutViewLabelShowFieldBorder;

                case GridStringId.CustomFilterDialogCancelButton:

                    return TGridStringId.CustomFilterDialogCancelButton;

                case GridStringId.LayoutViewPageViewLayout:

                    return TGridStringId.LayoutViewPageViewLayout;

                case GridStringId.CustomizationFormBandHint:

                    return TGridStringId.CustomizationFormBandHint;

                case GridStringId.LayoutViewGroupPropertyGrid:

                    return TGridStringId.LayoutViewGroupPropertyGrid;

                case GridStringId.MenuColumnUnGroup:

                    return TGridStringId.MenuColumnUnGroup;

                case GridStringId.CustomFilterDialogConditionLT:

                    return TGridStringId.CustomFilterDialogConditionLT;

                case GridStringId.CustomFilterDialogConditionNonBlanks:

                    return TGridStringId.CustomFilterDialogConditionNonBlanks;

                case GridStringId.LayoutViewButtonOk:

                    return TGridStringId.LayoutViewButtonOk;

                case GridStringId.MenuGroupPanelClearGrouping:

                    return TGridStringId.MenuGroupPanelClearGrouping;

                case GridStringId.CustomFilterDialogConditionGT:

                    return TGridStringId.CustomFilterDialogConditionGT;

                case GridStringId.LayoutViewLabelAllowFieldHotTracking:

                    return TGridStringId.LayoutViewLabelAllowFieldHotTracking;

                case GridStringId.MenuFooterAverage:

                    return TGridStringId.MenuFooterAverage;

                case GridStringId.PrintDesignerDescription:

                    return TGridStringId.PrintDesignerDescription;

                case GridStringId.LayoutViewLabelShowFilterPanel:

                    return TGridStringId.LayoutViewLabelShowFilterPanel;

                // Text shown in the grid's new item row before the user starts entering a record.
                case GridStringId.GridNewRowText:

                    return TGridStringId.GridNewRowText;

                case GridStringId.LayoutViewLabelPadding:

                    return TGridStringId.LayoutViewLabelPadding;

                case GridStringId.MenuFooterCountGroupFormat:

                    return TGridStringId.MenuFooterCountGroupFormat;

                case GridStringId.MenuColumnSortAscending:

                    return TGridStringId.MenuColumnSortAscending;

                case GridStringId.MenuFooterNone:

                    return TGridStringId.MenuFooterNone;

                case GridStringId.LayoutViewLabelShowCardBorder:

                    return TGridStringId.LayoutViewLabelShowCardBorder;

                // Warning about a modified layout; it is one entry among the others and has no
                // special handling here.
                case GridStringId.LayoutModifiedWarning:

                    return TGridStringId.LayoutModifiedWarning;

                case GridStringId.LayoutViewLabelGroupCaptionLocation:

                    return TGridStringId.LayoutViewLabelGroupCaptionLocation;

                // Caption for a newly added card in card view, paired with the
                // CardViewQuickCustomization button texts mapped above.
                case GridStringId.CardViewNewCard:

                    return TGridStringId.CardViewNewCard;

                case GridStringId.LayoutViewGroupIntervals:

                    return TGridStringId.LayoutViewGroupIntervals;

                // Last mapped id; anything after this in the enum goes to the default branch.
                case GridStringId.MenuFooterCustomFormat:

                    return TGridStringId.MenuFooterCustomFormat;

                // Every GridStringId not listed above ends here, and its null return makes
                // GetLocalizedString use the DevExpress default text instead of a translation.
                default:

                    return null;

            }

        }
    }
}
