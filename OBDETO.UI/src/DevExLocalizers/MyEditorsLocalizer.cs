/*
 * Supplies translated text for DevExpress editor controls. When the library asks for a StringId,
 * GetLocalizedString looks the id up in a switch that maps it to a TDict entry from TStringId,
 * then asks that entry for the text in the current Lang. Ids without a mapping fall through to the
 * base Localizer, so those strings keep the library's built-in text. The Lang setter also derives
 * the culture name that Language reports, so the two stay in step whenever the language changes,
 * including during construction.
 */
namespace OBDETO.UI.DevExLocalizers
{
    using DevExpress.XtraEditors.Controls;
    using CYDENOR.Common;

    /// <summary>
    /// Subclass of the DevExpress editors Localizer. An instance serves one language at a time,
    /// chosen by Lang, and can be switched later by assigning Lang again instead of building a new
    /// localizer.
    /// </summary>
    public class MyEditorsLocalizer : Localizer
    {
        // Fields
        private eLangs fLang;
        /// <summary>
        /// Cached culture name for fLang, returned by Language. It is computed once per Lang
        /// assignment rather than on every read, and only the Lang setter writes it.
        /// </summary>
        private string fLanguage;

        // Methods
        public MyEditorsLocalizer(eLangs lang)
        {
            // Goes through the property rather than the field so that fLanguage is filled in too.
            // Assigning fLang directly would leave Language returning null until Lang was set
            // again.
            this.Lang = lang;
        }

        /// <summary>
        /// Called by the DevExpress editors when they need display text for an id. Resolution takes
        /// two steps: Get maps the id to a TDict, then that TDict supplies the text for the current
        /// Lang. For example, id DateEditToday maps to TStringId.DateEditToday, and the result is
        /// TStringId.DateEditToday.Get(Lang, false).
        /// </summary>
        public override string GetLocalizedString(StringId id)
        {
            // Null here means only that the id has no case in Get. It does not mean that a
            // translation is missing.
            TDict key = this.Get(id);
            // Once a key is found, its result is returned as it is. There is no fallback to the
            // base text afterwards, whatever the TDict returns.
            if (key != null)
            {
                // Reads Lang on every call, so a change of Lang takes effect for strings requested
                // after the change, without rebuilding the localizer.
                return key.Get(this.Lang, false);
            }
            // Ids without a mapping keep the library's default text. An id the switch does not
            // know causes no failure here, only untranslated text.
            return base.GetLocalizedString(id);
        }

        /// <summary>
        /// Plain lookup from the library's id to this program's dictionary entry, pairing members
        /// with matching names. To translate another string, add a case here and a matching
        /// TStringId member. C# rejects a duplicate case label at compile time, so each id can map
        /// to only one entry.
        /// </summary>
        private TDict Get(StringId id)
        {
            // The cases are grouped by the editor area they serve. Their order has no effect on
            // the result, because each case returns at once.
            switch (id)
            {
                // Message box button captions.
                case StringId.XtraMessageBoxOkButtonText:
                    return TStringId.XtraMessageBoxOkButtonText;

                case StringId.XtraMessageBoxCancelButtonText:
                    return TStringId.XtraMessageBoxCancelButtonText;

                case StringId.XtraMessageBoxYesButtonText:
                    return TStringId.XtraMessageBoxYesButtonText;

                case StringId.XtraMessageBoxNoButtonText:
                    return TStringId.XtraMessageBoxNoButtonText;

                case StringId.XtraMessageBoxAbortButtonText:
                    return TStringId.XtraMessageBoxAbortButtonText;

                case StringId.XtraMessageBoxRetryButtonText:
                    return TStringId.XtraMessageBoxRetryButtonText;

                case StringId.XtraMessageBoxIgnoreButtonText:
                    return TStringId.XtraMessageBoxIgnoreButtonText;

                // General dialog buttons and messages.
                case StringId.Apply:
                    return TStringId.Apply;

                case StringId.OK:
                    return TStringId.OK;

                case StringId.Cancel:
                    return TStringId.Cancel;

                case StringId.DataEmpty:
                    return TStringId.DataEmpty;

                case StringId.InvalidValueText:
                    return TStringId.InvalidValueText;

                case StringId.CaptionError:
                    return TStringId.CaptionError;

                case StringId.NotValidArrayLength:
                    return TStringId.NotValidArrayLength;

                // Picture editor texts: popup captions, the open and save dialog filters and
                // titles, error messages and the context menu items.
                case StringId.ImagePopupEmpty:
                    return TStringId.ImagePopupEmpty;

                case StringId.ImagePopupPicture:
                    return TStringId.ImagePopupPicture;

                case StringId.MaskBoxValidateError:
                    return TStringId.MaskBoxValidateError;

                case StringId.UnknownPictureFormat:
                    return TStringId.UnknownPictureFormat;

                case StringId.PictureEditOpenFileFilter:
                    return TStringId.PictureEditOpenFileFilter;

                case StringId.PictureEditOpenFileTitle:
                    return TStringId.PictureEditOpenFileTitle;

                case StringId.PictureEditOpenFileError:
                    return TStringId.PictureEditOpenFileError;

                case StringId.PictureEditOpenFileErrorCaption:
                    return TStringId.PictureEditOpenFileErrorCaption;

                case StringId.PictureEditSaveFileFilter:
                    return TStringId.PictureEditSaveFileFilter;

                case StringId.PictureEditSaveFileTitle:
                    return TStringId.PictureEditSaveFileTitle;

                case StringId.PictureEditMenuLoad:
                    return TStringId.PictureEditMenuLoad;

                case StringId.PictureEditMenuSave:
                    return TStringId.PictureEditMenuSave;

                case StringId.PictureEditMenuCut:
                    return TStringId.PictureEditMenuCut;

                case StringId.PictureEditMenuCopy:
                    return TStringId.PictureEditMenuCopy;

                case StringId.PictureEditMenuPaste:
                    return TStringId.PictureEditMenuPaste;

                case StringId.PictureEditMenuDelete:
                    return TStringId.PictureEditMenuDelete;

                case StringId.PictureEditCopyImageError:
                    return TStringId.PictureEditCopyImageError;

                // Lookup editor, date editor and check editor texts.
                case StringId.LookUpEditValueIsNull:
                    return TStringId.LookUpEditValueIsNull;

                case StringId.LookUpInvalidEditValueType:
                    return TStringId.LookUpInvalidEditValueType;

                case StringId.LookUpColumnDefaultName:
                    return TStringId.LookUpColumnDefaultName;

                case StringId.DateEditToday:
                    return TStringId.DateEditToday;

                case StringId.DateEditClear:
                    return TStringId.DateEditClear;

                case StringId.CheckUnchecked:
                    return TStringId.CheckUnchecked;

                case StringId.CheckChecked:
                    return TStringId.CheckChecked;

                case StringId.CheckIndeterminate:
                    return TStringId.CheckIndeterminate;

                // Text editor context menu items.
                case StringId.TextEditMenuUndo:
                    return TStringId.TextEditMenuUndo;

                case StringId.TextEditMenuCut:
                    return TStringId.TextEditMenuCut;

                case StringId.TextEditMenuCopy:
                    return TStringId.TextEditMenuCopy;

                case StringId.TextEditMenuPaste:
                    return TStringId.TextEditMenuPaste;

                case StringId.TextEditMenuDelete:
                    return TStringId.TextEditMenuDelete;

                case StringId.TextEditMenuSelectAll:
                    return TStringId.TextEditMenuSelectAll;

                case StringId.TransparentBackColorNotSupported:
                    return TStringId.TransparentBackColorNotSupported;

                case StringId.ContainerAccessibleEditName:
                    return TStringId.ContainerAccessibleEditName;

                // Color picker tab captions.
                case StringId.ColorTabCustom:
                    return TStringId.ColorTabCustom;

                case StringId.ColorTabWeb:
                    return TStringId.ColorTabWeb;

                case StringId.ColorTabSystem:
                    return TStringId.ColorTabSystem;

                case StringId.PreviewPanelText:
                    return TStringId.PreviewPanelText;

                // Data navigator button hints.
                case StringId.NavigatorFirstButtonHint:
                    return TStringId.NavigatorFirstButtonHint;

                case StringId.NavigatorPreviousButtonHint:
                    return TStringId.NavigatorPreviousButtonHint;

                case StringId.NavigatorPreviousPageButtonHint:
                    return TStringId.NavigatorPreviousPageButtonHint;

                case StringId.NavigatorNextButtonHint:
                    return TStringId.NavigatorNextButtonHint;

                case StringId.NavigatorNextPageButtonHint:
                    return TStringId.NavigatorNextPageButtonHint;

                case StringId.NavigatorLastButtonHint:
                    return TStringId.NavigatorLastButtonHint;

                case StringId.NavigatorEditButtonHint:
                    return TStringId.NavigatorEditButtonHint;

                case StringId.NavigatorEndEditButtonHint:
                    return TStringId.NavigatorEndEditButtonHint;

                case StringId.NavigatorCancelEditButtonHint:
                    return TStringId.NavigatorCancelEditButtonHint;

                case StringId.NavigatorAppendButtonHint:
                    return TStringId.NavigatorAppendButtonHint;

                case StringId.NavigatorRemoveButtonHint:
                    return TStringId.NavigatorRemoveButtonHint;

                case StringId.NavigatorTextStringFormat:
                    return TStringId.NavigatorTextStringFormat;

                // Filter editor texts: empty-value prompts, group operators, clause names,
                // tooltips and menu items.
                case StringId.FilterEmptyEnter:
                    return TStringId.FilterEmptyEnter;

                case StringId.FilterEmptyValue:
                    return TStringId.FilterEmptyValue;

                case StringId.FilterGroupNotOr:
                    return TStringId.FilterGroupNotOr;

                case StringId.FilterGroupOr:
                    return TStringId.FilterGroupOr;

                case StringId.FilterGroupNotAnd:
                    return TStringId.FilterGroupNotAnd;

                case StringId.FilterGroupAnd:
                    return TStringId.FilterGroupAnd;

                case StringId.FilterClauseAnyOf:
                    return TStringId.FilterClauseAnyOf;

                case StringId.FilterClauseBetween:
                    return TStringId.FilterClauseBetween;

                case StringId.FilterClauseContains:
                    return TStringId.FilterClauseContains;

                case StringId.FilterClauseEquals:
                    return TStringId.FilterClauseEquals;

                case StringId.FilterClauseGreater:
                    return TStringId.FilterClauseGreater;

                case StringId.FilterClauseGreaterOrEqual:
                    return TStringId.FilterClauseGreaterOrEqual;

                case StringId.FilterClauseIsNotNull:
                    return TStringId.FilterClauseIsNotNull;

                case StringId.FilterClauseIsNull:
                    return TStringId.FilterClauseIsNull;

                case StringId.FilterClauseLess:
                    return TStringId.FilterClauseLess;

                case StringId.FilterClauseLessOrEqual:
                    return TStringId.FilterClauseLessOrEqual;

                case StringId.FilterClauseLike:
                    return TStringId.FilterClauseLike;

                case StringId.FilterClauseDoesNotContain:
                    return TStringId.FilterClauseDoesNotContain;

                case StringId.FilterClauseBetweenAnd:
                    return TStringId.FilterClauseBetweenAnd;

                case StringId.FilterClauseDoesNotEqual:
                    return TStringId.FilterClauseDoesNotEqual;

                case StringId.FilterClauseNoneOf:
                    return TStringId.FilterClauseNoneOf;

                case StringId.FilterClauseNotLike:
                    return TStringId.FilterClauseNotLike;

                case StringId.FilterClauseNotBetween:
                    return TStringId.FilterClauseNotBetween;

                case StringId.FilterClauseBeginsWith:
                    return TStringId.FilterClauseBeginsWith;

                case StringId.FilterClauseEndsWith:
                    return TStringId.FilterClauseEndsWith;

                case StringId.FilterToolTipElementAdd:
                    return TStringId.FilterToolTipElementAdd;

                case StringId.FilterToolTipNodeAdd:
                    return TStringId.FilterToolTipNodeAdd;

                case StringId.FilterToolTipNodeAction:
                    return TStringId.FilterToolTipNodeAction;

                case StringId.FilterToolTipNodeRemove:
                    return TStringId.FilterToolTipNodeRemove;

                case StringId.FilterToolTipValueType:
                    return TStringId.FilterToolTipValueType;

                case StringId.FilterToolTipKeysAdd:
                    return TStringId.FilterToolTipKeysAdd;

                case StringId.FilterToolTipKeysRemove:
                    return TStringId.FilterToolTipKeysRemove;

                case StringId.FilterShowAll:
                    return TStringId.FilterShowAll;

                case StringId.FilterMenuConditionAdd:
                    return TStringId.FilterMenuConditionAdd;

                case StringId.FilterMenuGroupAdd:
                    return TStringId.FilterMenuGroupAdd;

                case StringId.FilterMenuRowRemove:
                    return TStringId.FilterMenuRowRemove;

                case StringId.FilterMenuClearAll:
                    return TStringId.FilterMenuClearAll;

                // Texts used when filter criteria are rendered as a displayed string: operator
                // symbols, keywords and function names.
                case StringId.FilterCriteriaToStringGroupOperatorAnd:
                    return TStringId.FilterCriteriaToStringGroupOperatorAnd;

                case StringId.FilterCriteriaToStringGroupOperatorOr:
                    return TStringId.FilterCriteriaToStringGroupOperatorOr;

                case StringId.FilterCriteriaToStringUnaryOperatorPlus:
                    return TStringId.FilterCriteriaToStringUnaryOperatorPlus;

                case StringId.FilterCriteriaToStringUnaryOperatorMinus:
                    return TStringId.FilterCriteriaToStringUnaryOperatorMinus;

                case StringId.FilterCriteriaToStringUnaryOperatorBitwiseNot:
                    return TStringId.FilterCriteriaToStringUnaryOperatorBitwiseNot;

                case StringId.FilterCriteriaToStringUnaryOperatorNot:
                    return TStringId.FilterCriteriaToStringUnaryOperatorNot;

                case StringId.FilterCriteriaToStringUnaryOperatorIsNull:
                    return TStringId.FilterCriteriaToStringUnaryOperatorIsNull;

                case StringId.FilterCriteriaToStringBinaryOperatorBitwiseOr:
                    return TStringId.FilterCriteriaToStringBinaryOperatorBitwiseOr;

                case StringId.FilterCriteriaToStringBinaryOperatorBitwiseAnd:
                    return TStringId.FilterCriteriaToStringBinaryOperatorBitwiseAnd;

                case StringId.FilterCriteriaToStringBinaryOperatorBitwiseXor:
                    return TStringId.FilterCriteriaToStringBinaryOperatorBitwiseXor;

                case StringId.FilterCriteriaToStringBinaryOperatorDivide:
                    return TStringId.FilterCriteriaToStringBinaryOperatorDivide;

                case StringId.FilterCriteriaToStringBinaryOperatorEqual:
                    return TStringId.FilterCriteriaToStringBinaryOperatorEqual;

                case StringId.FilterCriteriaToStringBinaryOperatorGreater:
                    return TStringId.FilterCriteriaToStringBinaryOperatorGreater;

                case StringId.FilterCriteriaToStringBinaryOperatorGreaterOrEqual:
                    return TStringId.FilterCriteriaToStringBinaryOperatorGreaterOrEqual;

                case StringId.FilterCriteriaToStringBinaryOperatorLess:
                    return TStringId.FilterCriteriaToStringBinaryOperatorLess;

                case StringId.FilterCriteriaToStringBinaryOperatorLessOrEqual:
                    return TStringId.FilterCriteriaToStringBinaryOperatorLessOrEqual;

                case StringId.FilterCriteriaToStringBinaryOperatorLike:
                    return TStringId.FilterCriteriaToStringBinaryOperatorLike;

                case StringId.FilterCriteriaToStringBinaryOperatorMinus:
                    return TStringId.FilterCriteriaToStringBinaryOperatorMinus;

                case StringId.FilterCriteriaToStringBinaryOperatorModulo:
                    return TStringId.FilterCriteriaToStringBinaryOperatorModulo;

                case StringId.FilterCriteriaToStringBinaryOperatorMultiply:
                    return TStringId.FilterCriteriaToStringBinaryOperatorMultiply;

                case StringId.FilterCriteriaToStringBinaryOperatorNotEqual:
                    return TStringId.FilterCriteriaToStringBinaryOperatorNotEqual;

                case StringId.FilterCriteriaToStringBinaryOperatorPlus:
                    return TStringId.FilterCriteriaToStringBinaryOperatorPlus;

                case StringId.FilterCriteriaToStringBetween:
                    return TStringId.FilterCriteriaToStringBetween;

                case StringId.FilterCriteriaToStringIn:
                    return TStringId.FilterCriteriaToStringIn;

                case StringId.FilterCriteriaToStringIsNotNull:
                    return TStringId.FilterCriteriaToStringIsNotNull;

                case StringId.FilterCriteriaToStringNotLike:
                    return TStringId.FilterCriteriaToStringNotLike;

                case StringId.FilterCriteriaToStringFunctionIif:
                    return TStringId.FilterCriteriaToStringFunctionIif;

                case StringId.FilterCriteriaToStringFunctionIsNull:
                    return TStringId.FilterCriteriaToStringFunctionIsNull;

                case StringId.FilterCriteriaToStringFunctionLen:
                    return TStringId.FilterCriteriaToStringFunctionLen;

                case StringId.FilterCriteriaToStringFunctionLower:
                    return TStringId.FilterCriteriaToStringFunctionLower;

                case StringId.FilterCriteriaToStringFunctionNone:
                    return TStringId.FilterCriteriaToStringFunctionNone;

                case StringId.FilterCriteriaToStringFunctionSubstring:
                    return TStringId.FilterCriteriaToStringFunctionSubstring;

                case StringId.FilterCriteriaToStringFunctionTrim:
                    return TStringId.FilterCriteriaToStringFunctionTrim;

                case StringId.FilterCriteriaToStringFunctionUpper:
                    return TStringId.FilterCriteriaToStringFunctionUpper;

                case StringId.FilterCriteriaToStringFunctionCustom:
                    return TStringId.FilterCriteriaToStringFunctionCustom;

                // Tab header button texts.
                case StringId.TabHeaderButtonPrev:
                    return TStringId.TabHeaderButtonPrev;

                case StringId.TabHeaderButtonNext:
                    return TStringId.TabHeaderButtonNext;

                case StringId.TabHeaderButtonClose:
                    return TStringId.TabHeaderButtonClose;

                // Calculator editor error text and button captions.
                case StringId.CalcError:
                    return TStringId.CalcError;

                case StringId.CalcButtonCE:
                    return TStringId.CalcButtonCE;

                case StringId.CalcButtonC:
                    return TStringId.CalcButtonC;

                case StringId.CalcButtonBack:
                    return TStringId.CalcButtonBack;

                case StringId.CalcButtonSqrt:
                    return TStringId.CalcButtonSqrt;

                case StringId.CalcButtonMC:
                    return TStringId.CalcButtonMC;

                case StringId.CalcButtonMR:
                    return TStringId.CalcButtonMR;

                case StringId.CalcButtonMS:
                    return TStringId.CalcButtonMS;

                case StringId.CalcButtonMx:
                    return TStringId.CalcButtonMx;

                // Any id not listed above returns null, which tells GetLocalizedString to defer to
                // the base class.
                default:
                    return null;
            }
        }

        // Properties
        public eLangs Lang
        {
            get
            {
                return this.fLang;
            }
            // Assigning Lang is the only place that keeps fLang and fLanguage consistent. Any new
            // code that changes the language should go through this setter rather than the fields.
            set
            {
                this.fLang = value;
                // Helper.ToCulture turns the eLangs value into an object whose Name is cached
                // here. The call reads this.Lang, which returns the new value only because fLang
                // was assigned on the line before, so these two lines must stay in this order.
                this.fLanguage = Helper.ToCulture(this.Lang).Name;
            }
        }

        /// <summary>
        /// Overrides the library's Language property to report the culture name derived from Lang
        /// instead of the base class value.
        /// </summary>
        public override string Language
        {
            get
            {
                // Returns the cached value, which is only as current as the last Lang assignment.
                return this.fLanguage;
            }
        }
    }
}
