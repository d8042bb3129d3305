/*
 * Supplies the text that DevExpress tree lists display, in an application language chosen per
 * instance. Setting Lang stores the language and caches a culture name, which Language then
 * reports. GetLocalizedString uses Get to turn a TreeListStringId into a TDict entry and asks that
 * entry for its text in Lang. Ids that Get does not map fall back to the base localizer's strings.
 * The constructor assigns Lang, so the cached name is set before any lookup.
 */
using DevExpress.XtraTreeList.Localization;
using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers
{
    /// <summary>
    /// Локализация DevExpress
    /// </summary>
    public class MyTreeListLocalizer : TreeListLocalizer
    {

        CYDENOR.Common.eLangs fLang;
        /// <summary>
        /// Cached culture name; only the Lang setter writes it, so it always matches fLang once
        /// Lang has been set.
        /// </summary>
        string fLanguage;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="lang"></param>
        public MyTreeListLocalizer(CYDENOR.Common.eLangs lang)
            : base()
        {
            // Going through the property rather than fLang also fills fLanguage; without it,
            // Language would return null.
            Lang = lang;
        }

        /// <summary>
        /// Язык сообщений
        /// </summary>
        public eLangs Lang
        {
            get { return fLang; }
            set
            {
                fLang = value;
                // Reads Lang after fLang has been assigned, so the name comes from the new value,
                // not the previous one.
                fLanguage = Helper.ToCulture(Lang).Name;
            }
        }

        /// <summary>
        /// Reports the cached name instead of calling Helper.ToCulture on every read.
        /// </summary>
        public override string Language
        {
            get
            {
                return fLanguage;
            }
        }

        /// <summary>
        /// Перегрузка
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override string GetLocalizedString(TreeListStringId id)
        {
            // A null result means this class has no text for the id.
            CYDENOR.Common.TDict dict = Get(id);
            if (dict != null)
            {
                return dict.Get(Lang);
            }
            // For example, an id missing from Get's switch gets the base localizer's string, not
            // text in Lang.
            return base.GetLocalizedString(id);
        }

        /// <summary>
        /// Pairs each listed DevExpress id with the TTreeListStringId member of the same name; this
        /// switch is the only place an id gains a translation.
        /// </summary>
        TDict Get(TreeListStringId id)
        {
            switch (id)
            {
                case TreeListStringId.MenuFooterMax: return TTreeListStringId.MenuFooterMax;
                case TreeListStringId.MenuFooterMin: return TTreeListStringId.MenuFooterMin;
                case TreeListStringId.MenuFooterCount: return TTreeListStringId.MenuFooterCount;
                case TreeListStringId.MenuFooterNone: return TTreeListStringId.MenuFooterNone;
                case TreeListStringId.MenuFooterAllNodes: return TTreeListStringId.MenuFooterAllNodes;
                case TreeListStringId.MenuFooterSum: return TTreeListStringId.MenuFooterSum;
                case TreeListStringId.MenuFooterMinFormat: return TTreeListStringId.MenuFooterMinFormat;
                case TreeListStringId.MenuFooterMaxFormat: return TTreeListStringId.MenuFooterMaxFormat;
                case TreeListStringId.MenuFooterCountFormat: return TTreeListStringId.MenuFooterCountFormat;
                case TreeListStringId.MenuFooterSumFormat: return TTreeListStringId.MenuFooterSumFormat;
                case TreeListStringId.MenuFooterAverage: return TTreeListStringId.MenuFooterAverage;
                case TreeListStringId.MenuFooterAverageFormat: return TTreeListStringId.MenuFooterAverageFormat;
                case TreeListStringId.MenuColumnBestFit: return TTreeListStringId.MenuColumnBestFit;
                case TreeListStringId.MenuColumnBestFitAllColumns: return TTreeListStringId.MenuColumnBestFitAllColumns;
                case TreeListStringId.MenuColumnColumnCustomization: return TTreeListStringId.MenuColumnColumnCustomization;
                case TreeListStringId.ColumnCustomizationText: return TTreeListStringId.ColumnCustomizationText;
                case TreeListStringId.MenuColumnSortAscending: return TTreeListStringId.MenuColumnSortAscending;
                case TreeListStringId.MenuColumnSortDescending: return TTreeListStringId.MenuColumnSortDescending;
                case TreeListStringId.PrintDesignerDescription: return TTreeListStringId.PrintDesignerDescription;
                case TreeListStringId.PrintDesignerHeader: return TTreeListStringId.PrintDesignerHeader;
                case TreeListStringId.ColumnNamePrefix: return TTreeListStringId.ColumnNamePrefix;
                case TreeListStringId.InvalidNodeExceptionText: return TTreeListStringId.InvalidNodeExceptionText;
                case TreeListStringId.MultiSelectMethodNotSupported: return TTreeListStringId.MultiSelectMethodNotSupported;

                // Null sends GetLocalizedString to the base implementation.
                default: return null;
            }
        }

    }

}
