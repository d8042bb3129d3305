#pragma warning disable 1591

using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers {

    /// <summary>
    /// Caption table for the bar localizer (toolbars, menus and their customization window), in
    /// English and Russian; the other languages fall back to English.
    /// </summary>
    internal static class TBarString {
        public static TDict RibbonGalleryFilter = new TDict("All groups", "Все группы");
        public static TDict RibbonGalleryFilterNone = new TDict("None", "Нет");
        public static TDict BarUnassignedItems = new TDict("(Unassigned items)", "(Несвязанные элементы)");
        public static TDict BarAllItems = new TDict("(All items)", "(Все элементы)");
        public static TDict RibbonAllPages = new TDict("(All pages)", "(Все страницы)");
        public static TDict RibbonUnassignedPages = new TDict("(Unassigned pages)", "(Несвязанные страницы)");
        public static TDict RibbonToolbarMinimizeRibbon = new TDict("Minimize the ribbon", "Свернуть ленту");
        public static TDict RibbonToolbarAbove = new TDict("Show quick access toolbar above the ribbon", "Показать панель быстрого доступа над лентой");
        public static TDict RibbonToolbarBelow = new TDict("Show quick access toolbar below the ribbon", "Показать панель быстрого доступа под лентой");
        public static TDict RibbonToolbarAdd = new TDict("Add to quick access toolbar", "Добавить на панель быстрого доступа");
        public static TDict RibbonToolbarRemove = new TDict("Remove from quick access toolbar", "Удалить с панели быстрого доступа");
        public static TDict MenuAnimationRandom = new TDict("Random", "Случайная");
        public static TDict MenuAnimationUnfold = new TDict("Unfold", "Развёртывание");
        public static TDict MenuAnimationSlide = new TDict("Slide", "Скольжение");
        public static TDict MenuAnimationFade = new TDict("Fade", "Затухание");
        public static TDict MenuAnimationSystem = new TDict("(System default)", "(Системная)");
        public static TDict MenuAnimationNone = new TDict("None", "Нет");
        public static TDict PopupMenuEditor = new TDict("Popup menu editor", "Редактор контекстного меню");
        public static TDict NewMenuName = new TDict("Main menu", "Главное меню");
        public static TDict NewToolbarName = new TDict("Tools", "Инструменты");
        public static TDict NewStatusBarName = new TDict("Status bar", "Строка состояния");
        public static TDict ResetBar = new TDict("Are you sure you want to reset the changes made to the '{0}' toolbar?", "Сбросить изменения панели '{0}'?");
        public static TDict AddOrRemove = new TDict("&Add or remove buttons", "&Добавить или удалить кнопки");
        public static TDict ResetBarCaption = new TDict("Customize", "Настройка");
        public static TDict ResetButton = new TDict("&Reset toolbar", "&Сбросить панель");
        public static TDict CustomizeButton = new TDict("&Customize...", "&Настройка...");
        public static TDict ToolbarNameCaption = new TDict("&Toolbar name:", "&Имя панели:");
        public static TDict NewToolbarCaption = new TDict("New toolbar", "Новая панель");
        public static TDict NewToolbarCustomNameFormat = new TDict("Custom {0}", "Панель {0}");
        public static TDict RenameToolbarCaption = new TDict("Rename toolbar", "Переименовать панель");
        public static TDict CustomizeWindowCaption = new TDict("Customization", "Настройка");
        public static TDict ToolBarMenu = new TDict("&Reset$&Delete$!&Name$!&Visible$!&Begin a group$", "&Сбросить$&Удалить$!&Имя$!&Видимый$!&Начать группу$");
    }
}
