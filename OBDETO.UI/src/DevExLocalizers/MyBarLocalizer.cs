/*
 * Replaces DevExpress bar and ribbon interface strings with translations in a chosen language.
 * GetLocalizedString turns a BarString id into a translation dictionary through a switch. Ids that
 * have a dictionary get the text for the current Lang, and all other ids fall back to the built-in
 * DevExpress text. Setting Lang also recomputes the culture name reported by Language, so the two
 * always match.
 */
using DevExpress.XtraBars.Localization;
using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers
{
    public class MyBarLocalizer : BarLocalizer
    {
        /// <summary>
        /// fLang holds the chosen language, and fLanguage caches the culture name derived from it
        /// for the Language override.
        /// </summary>
        private eLangs fLang;
        private string fLanguage;

        public MyBarLocalizer(eLangs lang)
        {
            // The assignment goes through the property so that fLanguage is filled before
            // DevExpress asks for Language or for any string.
            Lang = lang;
        }

        public eLangs Lang
        {
            get => fLang;
            set
            {
                fLang = value;
                // The getter is read after fLang is assigned, so the culture name comes from the
                // new language rather than the old one.
                fLanguage = Helper.ToCulture(Lang).Name;
            }
        }

        public override string Language => fLanguage;

        /// <summary>
        /// Text comes from the project's dictionaries only for ids that Get knows. For every other
        /// id the result is the stock DevExpress string, so a missing case shows untranslated text
        /// but does not fail.
        /// </summary>
        public override string GetLocalizedString(BarString id)
        {
            var dict = Get(id);
            if (dict != null)
                return dict.Get(Lang, false);
            return base.GetLocalizedString(id);
        }

        /// <summary>
        /// This maps each supported BarString id to the TBarString dictionary of the same name. To
        /// translate another id, add a case here and a matching TBarString member. Nothing else has
        /// to change.
        /// </summary>
        private TDict Get(BarString id)
        {
            switch (id)
            {
                case BarString.RibbonGalleryFilter:
                    return TBarString.RibbonGalleryFilter;
                case BarString.RibbonGalleryFilterNone:
                    return TBarString.RibbonGalleryFilterNone;

                case BarString.BarUnassignedItems:
                    return TBarString.BarUnassignedItems;
                case BarString.BarAllItems:
                    return TBarString.BarAllItems;

                case BarString.RibbonAllPages:
                    return TBarString.RibbonAllPages;
                case BarString.RibbonUnassignedPages:
                    return TBarString.RibbonUnassignedPages;

                case BarString.RibbonToolbarMinimizeRibbon:
                    return TBarString.RibbonToolbarMinimizeRibbon;
                case BarString.RibbonToolbarAbove:
                    return TBarString.RibbonToolbarAbove;
                case BarString.RibbonToolbarBelow:
                    return TBarString.RibbonToolbarBelow;
                case BarString.RibbonToolbarAdd:
                    return TBarString.RibbonToolbarAdd;
                case BarString.RibbonToolbarRemove:
                    return TBarString.RibbonToolbarRemove;

                case BarString.MenuAnimationRandom:
                    return TBarString.MenuAnimationRandom;
                case BarString.MenuAnimationUnfold:
                    return TBarString.MenuAnimationUnfold;
                case BarString.MenuAnimationSlide:
                    return TBarString.MenuAnimationSlide;
                case BarString.MenuAnimationFade:
                    return TBarString.MenuAnimationFade;
                case BarString.MenuAnimationSystem:
                    return TBarString.MenuAnimationSystem;
                case BarString.MenuAnimationNone:
                    return TBarString.MenuAnimationNone;

                case BarString.PopupMenuEditor:
                    return TBarString.PopupMenuEditor;
                case BarString.NewMenuName:
                    return TBarString.NewMenuName;
                case BarString.NewToolbarName:
                    return TBarString.NewToolbarName;
                case BarString.NewStatusBarName:
                    return TBarString.NewStatusBarName;

                case BarString.ResetBar:
                    return TBarString.ResetBar;
                case BarString.AddOrRemove:
                    return TBarString.AddOrRemove;
                case BarString.ResetBarCaption:
                    return TBarString.ResetBarCaption;
                case BarString.ResetButton:
                    return TBarString.ResetButton;
                case BarString.CustomizeButton:
                    return TBarString.CustomizeButton;
                case BarString.ToolbarNameCaption:
                    return TBarString.ToolbarNameCaption;
                case BarString.NewToolbarCaption:
                    return TBarString.NewToolbarCaption;
                case BarString.NewToolbarCustomNameFormat:
                    return TBarString.NewToolbarCustomNameFormat;
                case BarString.RenameToolbarCaption:
                    return TBarString.RenameToolbarCaption;
                case BarString.CustomizeWindowCaption:
                    return TBarString.CustomizeWindowCaption;
                case BarString.ToolBarMenu:
                    return TBarString.ToolBarMenu;

                // A null result tells GetLocalizedString to use the base localizer.
                default:
                    return null;
            }
        }
    }
}
