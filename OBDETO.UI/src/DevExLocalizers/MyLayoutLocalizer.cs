/*
 * Supplies translated texts for the DevExpress layout control's built-in strings (menu items,
 * hints, captions, default item texts) in a chosen application language. Assigning Lang sets the
 * language and also stores the matching culture name that Language returns. When DevExpress asks
 * for a string, GetLocalizedString maps the LayoutStringId to an entry of TLayoutStringId through
 * Get and reads that entry for the current language. Ids with no mapping fall back to the base
 * localizer's text. Only the culture name is stored, so assigning Lang after construction affects
 * every later lookup.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Localization;
using OBDETO.Localization;
using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers
{
    /// <summary>
    /// Each instance answers in one language at a time, and the same instance can be switched by
    /// assigning Lang.
    /// </summary>
    public class MyLayoutLocalizer : LayoutLocalizer
    {
        /// <summary>
        /// Backing field of Lang, read on every lookup to pick the translation.
        /// </summary>
        eLangs fLang;
        /// <summary>
        /// Culture name kept in step with fLang by the Lang setter, so Language can return it
        /// without recomputing.
        /// </summary>
        string fLanguage;
        
        public eLangs Lang
        {
            get { return fLang; }
            set
            {
                // The field must be assigned first because the next line reads Lang, which returns
                // fLang; swapping the two lines would build the culture name from the previous
                // language.
                fLang = value;
                this.fLanguage = Helper.ToCulture(Lang).Name;
            }
        }        
       
        public MyLayoutLocalizer(eLangs lang)
        {
            // Goes through the Lang setter rather than the field so fLanguage is filled from the
            // start; assigning fLang directly would leave Language returning null.
            Lang = lang;
        }

		/// <summary>
		/// Reported to DevExpress as this localizer's language, and only as current as the last
		/// Lang assignment.
		/// </summary>
		public override string Language
        {
            get { return this.fLanguage; }
        }

		public override string GetLocalizedString(LayoutStringId id)
        {
            // Two-step lookup: Get turns the id into a TDict, and only ids that Get knows are
            // answered from it. For example, RenameMenuText yields TLayoutStringId.RenameMenuText,
            // which is read for Lang. An id outside the switch yields null, and the DevExpress
            // default text is returned instead.
            TDict dict = Get(id);
            if (dict != null)
            {
                return dict.Get(Lang, false);
            }
            else
                return base.GetLocalizedString(id);
        }

        /// <summary>
        /// Maps each DevExpress id to the TLayoutStringId entry of the same name, and null means
        /// there is no translation here. Translating another id takes both a TLayoutStringId entry
        /// and a case in this switch; otherwise it keeps the base text.
        /// </summary>
        TDict Get (LayoutStringId id)
        {
            switch (id)
            {
                case LayoutStringId.HiddenItemsNodeText:
                    return TLayoutStringId.HiddenItemsNodeText;
                case LayoutStringId.LockWidthMenuItem:
                    return TLayoutStringId.LockWidthMenuItem;
                case LayoutStringId.UnGroupTabbedGroupMenuText:
                    return TLayoutStringId.UnGroupTabbedGroupMenuText;
                case LayoutStringId.RenameMenuText:
                    return TLayoutStringId.RenameMenuText;
                case LayoutStringId.SaveButtonHintText:
                    return TLayoutStringId.SaveButtonHintText;
                case LayoutStringId.TextPositionLeftMenuText:
                    return TLayoutStringId.TextPositionLeftMenuText;
                case LayoutStringId.DefaultItemText:
                    return TLayoutStringId.DefaultItemText;
                case LayoutStringId.HideTextMenuItem:
                    return TLayoutStringId.HideTextMenuItem;
                case LayoutStringId.LockMenuGroup:
                    return TLayoutStringId.LockMenuGroup;
                case LayoutStringId.TreeViewPageTitle:
                    return TLayoutStringId.TreeViewPageTitle;
                case LayoutStringId.SimpleSeparatorItemDefaultText:
                    return TLayoutStringId.SimpleSeparatorItemDefaultText;
                case LayoutStringId.ShowCustomizationFormMenuText:
                    return TLayoutStringId.ShowCustomizationFormMenuText;
                case LayoutStringId.LayoutItemDescription:
                    return TLayoutStringId.LayoutItemDescription;
                case LayoutStringId.LayoutGroupDescription:
                    return TLayoutStringId.LayoutGroupDescription;
                case LayoutStringId.RedoButtonHintText:
                    return TLayoutStringId.RedoButtonHintText;
                case LayoutStringId.TextPositionBottomMenuText:
                    return TLayoutStringId.TextPositionBottomMenuText;
                case LayoutStringId.ResetLayoutMenuText:
                    return TLayoutStringId.ResetLayoutMenuText;
                case LayoutStringId.GroupItemsMenuText:
                    return TLayoutStringId.GroupItemsMenuText;
                case LayoutStringId.RedoHintCaption:
                    return TLayoutStringId.RedoHintCaption;
                case LayoutStringId.DefaultActionText:
                    return TLayoutStringId.DefaultActionText;
                case LayoutStringId.HideItemMenutext:
                    return TLayoutStringId.HideItemMenutext;
                case LayoutStringId.DefaultEmptyText:
                    return TLayoutStringId.DefaultEmptyText;
                case LayoutStringId.AddTabMenuText:
                    return TLayoutStringId.AddTabMenuText;
                case LayoutStringId.EmptySpaceItemDefaultText:
                    return TLayoutStringId.EmptySpaceItemDefaultText;
                case LayoutStringId.CustomizationFormTitle:
                    return TLayoutStringId.CustomizationFormTitle;
                case LayoutStringId.CustomizationParentName:
                    return TLayoutStringId.CustomizationParentName;
                case LayoutStringId.SplitterItemDefaultText:
                    return TLayoutStringId.SplitterItemDefaultText;
                case LayoutStringId.TextPositionRightMenuText:
                    return TLayoutStringId.TextPositionRightMenuText;
                case LayoutStringId.UnLockItemSizeMenuText:
                    return TLayoutStringId.UnLockItemSizeMenuText;
                case LayoutStringId.LoadButtonHintText:
                    return TLayoutStringId.LoadButtonHintText;
                case LayoutStringId.ResetConstraintsToDefaultsMenuItem:
                    return TLayoutStringId.ResetConstraintsToDefaultsMenuItem;
                case LayoutStringId.EmptyRootGroupText:
                    return TLayoutStringId.EmptyRootGroupText;
                case LayoutStringId.LockItemSizeMenuText:
                    return TLayoutStringId.LockItemSizeMenuText;
                case LayoutStringId.TextPositionMenuText:
                    return TLayoutStringId.TextPositionMenuText;
                case LayoutStringId.SimpleLabelItemDefaultText:
                    return TLayoutStringId.SimpleLabelItemDefaultText;
                case LayoutStringId.ControlGroupDefaultText:
                    return TLayoutStringId.ControlGroupDefaultText;
                case LayoutStringId.LockHeightMenuItem:
                    return TLayoutStringId.LockHeightMenuItem;
                case LayoutStringId.SaveHintCaption:
                    return TLayoutStringId.SaveHintCaption;
                case LayoutStringId.CreateTabbedGroupMenuText:
                    return TLayoutStringId.CreateTabbedGroupMenuText;
                case LayoutStringId.TextPositionTopMenuText:
                    return TLayoutStringId.TextPositionTopMenuText;
                case LayoutStringId.LayoutControlDescription:
                    return TLayoutStringId.LayoutControlDescription;
                case LayoutStringId.FreeSizingMenuItem:
                    return TLayoutStringId.FreeSizingMenuItem;
                case LayoutStringId.UnGroupItemsMenuText:
                    return TLayoutStringId.UnGroupItemsMenuText;
                case LayoutStringId.UndoHintCaption:
                    return TLayoutStringId.UndoHintCaption;
                case LayoutStringId.TreeViewRootNodeName:
                    return TLayoutStringId.TreeViewRootNodeName;
                case LayoutStringId.ShowTextMenuItem:
                    return TLayoutStringId.ShowTextMenuItem;
                case LayoutStringId.TabbedGroupDescription:
                    return TLayoutStringId.TabbedGroupDescription;
                case LayoutStringId.RenameSelected:
                    return TLayoutStringId.RenameSelected;
                case LayoutStringId.EmptyTabbedGroupText:
                    return TLayoutStringId.EmptyTabbedGroupText;
                case LayoutStringId.LoadHintCaption:
                    return TLayoutStringId.LoadHintCaption;
                case LayoutStringId.LockSizeMenuItem:
                    return TLayoutStringId.LockSizeMenuItem;
                case LayoutStringId.UndoButtonHintText:
                    return TLayoutStringId.UndoButtonHintText;
                case LayoutStringId.HiddenItemsPageTitle:
                    return TLayoutStringId.HiddenItemsPageTitle;
                case LayoutStringId.CreateEmptySpaceItem:
                    return TLayoutStringId.CreateEmptySpaceItem;
                case LayoutStringId.HideCustomizationFormMenuText:
                    return TLayoutStringId.HideCustomizationFormMenuText;
                // Any id not listed above ends here, which makes GetLocalizedString use the base
                // localizer.
                default:
                    return null;
            }
        }
    }
}
