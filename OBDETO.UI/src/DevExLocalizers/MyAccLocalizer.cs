/*
 * Supplies translated DevExpress accessibility action names and descriptions in six languages,
 * replacing the library's own texts. A MyAccLocalizer is built with an eLangs value. On each text
 * request it asks TAccStringId for the entry of that AccStringId, and when one exists it lets
 * TDict.Get pick the text for the current Lang. Ids without an entry drop through to the
 * AccLocalizer base, so only the listed ids are overridden. The Lang setter is the only place
 * either backing field is written, which keeps Lang and Language in step. The static table is
 * shared by every localizer instance, so instances differ only in the language they pick.
 */
using System;
using DevExpress.Accessibility;
using CYDENOR.Common;

// https://documentation.devexpress.com/Forms/DevExpressAccessibilityAccLocalizer/8153/How-to-Localize-Accessibility-Action-s-Descriptions

namespace OBDETO.UI.DevExLocalizers {
	/// <summary>
	/// Supplies DevExpress accessibility texts in the language chosen by Lang, falling back to the
	/// library's own text for ids without an entry.
	/// </summary>
	public class MyAccLocalizer : AccLocalizer {
		/// <summary>
		/// There is no parameterless constructor, so every instance starts with a language.
		/// Assigning through the Lang property rather than fLang is what fills fLanguage; writing
		/// the field directly would leave Language null.
		/// </summary>
		public MyAccLocalizer(eLangs lang) {
			this.Lang = lang;
		}

		/// <summary>
		/// Backing store for Lang; only the setter writes it, which ties it to fLanguage.
		/// </summary>
		eLangs fLang;
		/// <summary>
		/// Lang is public and settable, and GetLocalizedString reads it on every call, so changing
		/// it switches all later lookups without building a new localizer.
		/// </summary>
		public eLangs Lang {
			get { return this.fLang; }
			// Setting Lang also refreshes the culture name reported by Language, so the two can
			// never disagree after construction.
			set {
				// The enum is stored before the culture is looked up, so if ToCulture throws, Lang
				// already holds the new value while Language still reports the previous culture
				// name.
				this.fLang = value;
				this.fLanguage = value.ToCulture().Name;
			}
		}


		/// <summary>
		/// Cached culture name, recomputed only in the Lang setter, so reading Language costs a
		/// field read and no culture lookup.
		/// </summary>
		string fLanguage;
		/// <summary>
		/// Holds the culture name taken from Lang, not the enum itself; it only changes when Lang
		/// is assigned.
		/// </summary>
		public override string Language => this.fLanguage;


        /// <summary>
        /// Ids with no entry in TAccStringId go to the base localizer, so adding an AccStringId
        /// case is optional and leaving it out keeps the library default.
        /// </summary>
        public override string GetLocalizedString(AccStringId id) {
            // Get hands back the same static TDict object every time for a given id, so nothing is
            // allocated per lookup. For example, GridRow yields the entry whose EN text is "Row
            // {0}", and that text comes back with the placeholder still in it, because nothing in
            // this file formats it.
            TDict t = TAccStringId.Get(id);
            // The false argument is passed through to TDict.Get unchanged; what it does for a
            // language with no text is decided inside TDict.
            return t == null ? base.GetLocalizedString(id) : t.Get(this.Lang, false);
        }
    }
	

	/// <summary>
	/// Maps each DevExpress AccStringId to its six-language entry; any id not listed here returns
	/// null, and the caller treats null as the signal to use the default text.
	/// </summary>
	internal static class TAccStringId {
		/// <summary>
		/// A plain switch over the enum does the lookup, and the compiler rejects a second case for
		/// the same id, so an id can have only one entry. The 80 cases pair one to one with the 80
		/// fields below. A field without a case is never returned, and a case naming a missing
		/// field does not compile.
		/// </summary>
		internal static TDict Get(AccStringId id) {
            // Every case must return the field of the same name; pointing a case at a neighbouring
            // field shows the wrong text without any error.
            switch (id) {
			case AccStringId.GridCardCollapse: return GridCardCollapse;
			case AccStringId.DescScrollVertIndicator: return DescScrollVertIndicator;
			case AccStringId.NameScrollLineUp: return NameScrollLineUp;
			case AccStringId.SpinRightButton: return SpinRightButton;
			case AccStringId.NameScrollAreaUp: return NameScrollAreaUp;
			case AccStringId.BarLinkClick: return BarLinkClick;
			case AccStringId.GridColumnSortNone: return GridColumnSortNone;
			case AccStringId.GridNewItemRow: return GridNewItemRow;
			case AccStringId.BarLinkEdit: return BarLinkEdit;
			case AccStringId.GridDataRowCollapse: return GridDataRowCollapse;
			case AccStringId.CheckEditCheck: return CheckEditCheck;
			case AccStringId.GridColumnSortDescending: return GridColumnSortDescending;
			case AccStringId.ButtonClose: return ButtonClose;
			case AccStringId.NavBarGroupExpand: return NavBarGroupExpand;
			case AccStringId.NavBarGroupCollapse: return NavBarGroupCollapse;
			case AccStringId.GridRowCollapse: return GridRowCollapse;
			case AccStringId.ScrollableControlDefaultAction: return ScrollableControlDefaultAction;
			case AccStringId.NavBarItemClick: return NavBarItemClick;
			case AccStringId.NameScrollAreaLeft: return NameScrollAreaLeft;
			case AccStringId.BarDockControlLeft: return BarDockControlLeft;
			case AccStringId.TreeListCellEdit: return TreeListCellEdit;
			case AccStringId.GridDataRowExpand: return GridDataRowExpand;
			case AccStringId.BarLinkCaption: return BarLinkCaption;
			case AccStringId.ScrollableControlDescription: return ScrollableControlDescription;
			case AccStringId.NameScrollAreaRight: return NameScrollAreaRight;
			case AccStringId.DescScrollLineDown: return DescScrollLineDown;
			case AccStringId.TreeListNodeExpand: return TreeListNodeExpand;
			case AccStringId.BarDockControlBottom: return BarDockControlBottom;
			case AccStringId.OpenKeyboardShortcut: return OpenKeyboardShortcut;
			case AccStringId.BarDockControlTop: return BarDockControlTop;
			case AccStringId.DescScrollAreaDown: return DescScrollAreaDown;
			case AccStringId.DescScrollColumnRight: return DescScrollColumnRight;
			case AccStringId.TabSwitch: return TabSwitch;
			case AccStringId.TreeListNode: return TreeListNode;
			case AccStringId.TreeListDataPanel: return TreeListDataPanel;
			case AccStringId.NameScroll: return NameScroll;
			case AccStringId.DescScrollHorzIndicator: return DescScrollHorzIndicator;
			case AccStringId.BarDockControlRight: return BarDockControlRight;
			case AccStringId.DescScrollLineUp: return DescScrollLineUp;
			case AccStringId.TreeListColumnSortNone: return TreeListColumnSortNone;
			case AccStringId.MouseDoubleClick: return MouseDoubleClick;
			case AccStringId.GridCellEdit: return GridCellEdit;
			case AccStringId.GridColumnSortAscending: return GridColumnSortAscending;
			case AccStringId.NameScrollLineDown: return NameScrollLineDown;
			case AccStringId.GridRowExpand: return GridRowExpand;
			case AccStringId.BarLinkMenuClose: return BarLinkMenuClose;
			case AccStringId.DescScrollAreaLeft: return DescScrollAreaLeft;
			case AccStringId.CheckEditUncheck: return CheckEditUncheck;
			case AccStringId.ActionPress: return ActionPress;
			case AccStringId.TreeListColumnSortDescending: return TreeListColumnSortDescending;
			case AccStringId.NavBarScrollDown: return NavBarScrollDown;
			case AccStringId.NavBarScrollUp: return NavBarScrollUp;
			case AccStringId.GridRowActivate: return GridRowActivate;
			case AccStringId.GridFilterRow: return GridFilterRow;
			case AccStringId.DescScrollColumnLeft: return DescScrollColumnLeft;
			case AccStringId.ButtonPush: return ButtonPush;
			case AccStringId.GridHeaderPanel: return GridHeaderPanel;
			case AccStringId.SpinDownButton: return SpinDownButton;
			case AccStringId.SpinUpButton: return SpinUpButton;
			case AccStringId.GridCell: return GridCell;
			case AccStringId.NameScrollIndicator: return NameScrollIndicator;
			case AccStringId.GridCardExpand: return GridCardExpand;
			case AccStringId.GridDataPanel: return GridDataPanel;
			case AccStringId.NameScrollColumnRight: return NameScrollColumnRight;
			case AccStringId.GridCellFocus: return GridCellFocus;
			case AccStringId.ButtonOpen: return ButtonOpen;
			case AccStringId.TreeListHeaderPanel: return TreeListHeaderPanel;
			case AccStringId.BarLinkStatic: return BarLinkStatic;
			case AccStringId.TreeListNodeCell: return TreeListNodeCell;
			// The id is spelled TreelistRowActivate, with a lower-case l, in both the case label
			// and the field. The label has to match the AccStringId member exactly, so the field
			// name follows it.
			case AccStringId.TreelistRowActivate: return TreelistRowActivate;
			case AccStringId.DescScrollAreaRight: return DescScrollAreaRight;
			case AccStringId.TreeListNodeCollapse: return TreeListNodeCollapse;
			case AccStringId.DescScrollAreaUp: return DescScrollAreaUp;
			case AccStringId.BarLinkMenuOpen: return BarLinkMenuOpen;
			case AccStringId.NameScrollColumnLeft: return NameScrollColumnLeft;
			case AccStringId.SpinBox: return SpinBox;
			case AccStringId.TreeListColumnSortAscending: return TreeListColumnSortAscending;
			case AccStringId.NameScrollAreaDown: return NameScrollAreaDown;
			case AccStringId.GridRow: return GridRow;
			// Case order carries no meaning because the switch selects by value, so new ids can be
			// added anywhere in the list.
			case AccStringId.SpinLeftButton: return SpinLeftButton;
			// Null here is the fallback signal for GetLocalizedString, so new ids need both a case
			// and a field to be translated.
			default: return null;
			}
		}

		/// <summary>
		/// Each entry sets EN, RU, PL, PT, ES and CN; some tree-list and scrollable-control entries
		/// omit CN, and what a CN user then sees depends on TDict.Get.
		/// </summary>
		internal static TDict GridCardCollapse = new TDict() { EN = "Collapse", RU = "Свернуть", PL = "Zwiń", PT = "Recolher", ES = "Contraer", CN = "折叠" };
		/// <summary>
		/// Desc entries hold the longer sentence describing what a scroll part does, while Name
		/// entries such as NameScrollIndicator hold its short label. The two are requested by
		/// different ids and are edited separately.
		/// </summary>
		internal static TDict DescScrollVertIndicator = new TDict() { EN = "Indicates the current vertical position, and can be dragged to change it directly", RU = "Показывает текущую вертикальную позицию и может быть перемещена по вертикали", PL = "Wskazuje aktualną pozycję w pionie, którą można zmienić przez przeciągnięcie wskaźnika.", PT = "Indica a posição vertical atual, e pode ser arrastado para mover diretamente", ES = "Indica la posición vertical actual, y se puede arrastrar para cambiar directamente", CN = "显示当前竖直位置，可以通过拖拽直接改变位置。" };
		internal static TDict NameScrollLineUp = new TDict() { EN = "Line Up", RU = "Строка вверх", PL = "Linia w górę", PT = "Uma linha para cima", ES = "Línea Arriba", CN = "上一行" };
		internal static TDict SpinRightButton = new TDict() { EN = "Right", RU = "Правый", PL = "W prawo", PT = "Direita", ES = "Derecha", CN = "右" };
		internal static TDict NameScrollAreaUp = new TDict() { EN = "Page Up", RU = "Страница вверх", PL = "Strona w górę", PT = "Página acima", ES = "Página Arriba", CN = "上一页" };
		/// <summary>
		/// The same EN text "Press" is also stored in NavBarItemClick, ActionPress and ButtonPush.
		/// Each field is its own TDict instance, so a wording change here does not reach the other
		/// three.
		/// </summary>
		internal static TDict BarLinkClick = new TDict() { EN = "Press", RU = "Нажать", PL = "Naciśnij", PT = "Pressione", ES = "Pulse", CN = "压力" };
		internal static TDict GridColumnSortNone = new TDict() { EN = "Remove sorting", RU = "Удалить сортировку", PL = "Usuń sortowanie", PT = "Limpar ordenação", ES = "Quitar orden", CN = "删除排序" };
		internal static TDict GridNewItemRow = new TDict() { EN = "NewItem Row", RU = "Новая строка элемента", PL = "Wiersz nowej pozycji", PT = "Linha de novo ítem", ES = "Fila de nuevo elemento", CN = "新项目行" };
		internal static TDict BarLinkEdit = new TDict() { EN = "Edit", RU = "Правка", PL = "Edytuj", PT = "Editar", ES = "Editar", CN = "编辑" };
		internal static TDict GridDataRowCollapse = new TDict() { EN = "Collapse detail", RU = "Свернуть дочернее ", PL = "Ukryj szczegóły", PT = "Recolher detalhes", ES = "Contraer detalle", CN = "折叠细节" };
		internal static TDict CheckEditCheck = new TDict() { EN = "Check", RU = "Проверить", PL = "Zaznacz", PT = "Selecionar", ES = "Marcado", CN = "检查" };
		internal static TDict GridColumnSortDescending = new TDict() { EN = "Sort descending", RU = "Сортировать по убыванию", PL = "Sortuj malejąco", PT = "Ordenar descendente", ES = "Orden descendente", CN = "降序排列" };
		/// <summary>
		/// ButtonClose and BarLinkMenuClose carry identical texts but are separate objects, so they
		/// only stay alike if both are edited together.
		/// </summary>
		internal static TDict ButtonClose = new TDict() { EN = "Close", RU = "Выход", PL = "Zamknij", PT = "Fechar", ES = "Cerrar", CN = "关闭" };
		/// <summary>
		/// Expand and Collapse texts recur across the nav bar, grid row, grid card and tree-list
		/// entries, and each control's id reaches only its own field.
		/// </summary>
		internal static TDict NavBarGroupExpand = new TDict() { EN = "Expand", RU = "Развернуть", PL = "Rozwiń", PT = "Expandir", ES = "Expandir", CN = "扩展" };
		internal static TDict NavBarGroupCollapse = new TDict() { EN = "Collapse", RU = "Свернуть", PL = "Zwiń", PT = "Recolher", ES = "Contraer", CN = "折叠" };
		internal static TDict GridRowCollapse = new TDict() { EN = "Collapse", RU = "Свернуть", PL = "Zwiń", PT = "Recolher", ES = "Contraer", CN = "折叠" };
		/// <summary>
		/// This entry has no CN text, unlike most of the grid and scroll entries.
		/// </summary>
		internal static TDict ScrollableControlDefaultAction = new TDict() { EN = "Default Action", RU = "Действие по умолчанию", PL = "Domyślna akcja", PT = "Acao Default", ES = "Acción predeterminada" };
		internal static TDict NavBarItemClick = new TDict() { EN = "Press", RU = "Нажимать", PL = "Naciśnij", PT = "Pressione", ES = "Pulse", CN = "压力" };
		internal static TDict NameScrollAreaLeft = new TDict() { EN = "Page Left", RU = "Страница  влево", PL = "Strona w lewo", PT = "Página a esquerda", ES = "Página Izquierda", CN = "向左一页" };
		/// <summary>
		/// The four BarDockControl entries, Left, Bottom, Top and Right, are spread through the
		/// table rather than grouped, and editing one side leaves the others untouched.
		/// </summary>
		internal static TDict BarDockControlLeft = new TDict() { EN = "Dock Left", RU = "Установить влево", PL = "Przyklej do lewej krawędzi", PT = "Alinhar à esquerda", ES = "Colocar a la izquierda", CN = "靠左侧" };
		/// <summary>
		/// The tree-list entries from here on lack CN text, while their grid equivalents have it.
		/// </summary>
		internal static TDict TreeListCellEdit = new TDict() { EN = "Edit", RU = "Правка", PL = "Edycja", PT = "Editar", ES = "Editar" };
		internal static TDict GridDataRowExpand = new TDict() { EN = "Expand detail", RU = "Развернуть дочернее", PL = "Pokaż szczegóły", PT = "Expandir detalhes", ES = "Expandir detalle", CN = "扩展细节" };
		internal static TDict BarLinkCaption = new TDict() { EN = "Item", RU = "Элемент", PL = "Pozycja", PT = "Ítem", ES = "Elemento", CN = "项目" };
		internal static TDict ScrollableControlDescription = new TDict() { EN = "ScrollableControl", RU = "Управление перемещением", PL = "Kontrolka przesuwalna", PT = "Control com Barra de Rolagem", ES = "Control con barra de desplazamiento" };
		internal static TDict NameScrollAreaRight = new TDict() { EN = "Page Right", RU = "Страница вправо", PL = "Strona w prawo", PT = "Página a direita", ES = "Página Derecha", CN = "向右一页" };
		/// <summary>
		/// The line-step descriptions move by one line or column. The larger steps labelled Page
		/// Up, Page Down, Page Left and Page Right are covered by the ScrollArea entries.
		/// </summary>
		internal static TDict DescScrollLineDown = new TDict() { EN = "Moves the vertical position down one line", RU = "Переместить позицию вниз на одну строку", PL = "Przesuwa pozycję o jedną linię w dół", PT = "Move a posição vertical uma linha para baixo", ES = "Desplaza la posición vertical hacia abajo", CN = "竖直位置下移一行" };
		internal static TDict TreeListNodeExpand = new TDict() { EN = "Expand", RU = "Развернуть", PL = "Rozwiń", PT = "Expandir", ES = "Expandir" };
		internal static TDict BarDockControlBottom = new TDict() { EN = "Dock Bottom", RU = "Установить кнопку", PL = "Przyklej do dolnej krawędzi", PT = "Alinhar em baixo", ES = "Colocar abajo", CN = "靠底部" };
		/// <summary>
		/// Key names are left untranslated in some languages and localised in others; they are
		/// display texts only and are not parsed as shortcuts.
		/// </summary>
		internal static TDict OpenKeyboardShortcut = new TDict() { EN = "Alt+Down", RU = "Alt+Down", PL = "Alt+Strzałka w dół", PT = "Alt+Down", ES = "Alt+Abajo", CN = "Alt+Down" };
		internal static TDict BarDockControlTop = new TDict() { EN = "Dock Top", RU = "Установить вверх", PL = "Przyklej do górnej krawędzi", PT = "Alinhar em cima", ES = "Colocar arriba", CN = "靠顶部" };
		/// <summary>
		/// The Chinese scroll-area texts name a fixed count of two lines or columns, while the
		/// other languages say a couple or several.
		/// </summary>
		internal static TDict DescScrollAreaDown = new TDict() { EN = "Moves the vertical position down a couple of lines", RU = "Переместить позицию вниз на несколько строк", PL = "Przesuwa pozycję o kilka linii w dół", PT = "Move a posição vertical umas linhas para baixo", ES = "Desplaza un par de líneas hacia abajo", CN = "竖直位置下移两行" };
		/// <summary>
		/// The fields are static but assignable, so replacing one with a new TDict changes what Get
		/// returns for its id from then on, for every localizer instance at once.
		/// </summary>
		internal static TDict DescScrollColumnRight = new TDict() { EN = "Moves the horizontal position right one column", RU = "Переместить позицию вправо на одну колонку", PL = "Przesuwa pozycję o jedną kolumnę w prawo", PT = "Move a posição horizontal uma coluna para a direita", ES = "Desplaza una columna hacia la derecha", CN = "水平位置右移一列" };
		internal static TDict TabSwitch = new TDict() { EN = "Switch", RU = "Переключить", PL = "Przełącz", PT = "Trocar", ES = "Cambiar", CN = "切换" };
		internal static TDict TreeListNode = new TDict() { EN = "Node", RU = "Узел", PL = "Węzeł", PT = "No", ES = "Nodo" };
		internal static TDict TreeListDataPanel = new TDict() { EN = "Data Panel", RU = "Панель данных", PL = "Panel danych", PT = "Painel de Dados", ES = "Panel de datos" };
		/// <summary>
		/// Texts are returned exactly as stored, so the lower-case EN and ES wording here, and in
		/// GridCell, reaches the caller unchanged; nothing in this file adjusts letter case.
		/// </summary>
		internal static TDict NameScroll = new TDict() { EN = "scroll bar", RU = "Полоса прокрутки", PL = "Pasek przewijania", PT = "Barra de rolagem", ES = "barra de desplazamiento", CN = "滚动条" };
		internal static TDict DescScrollHorzIndicator = new TDict() { EN = "Indicates the current horizontal position, and can be dragged to change it directly", RU = "Показывает текущую горизонтальную позицию и может быть перемещена по горизонтали", PL = "Wskazuje aktualną pozycję w poziomie, którą można zmienić przez przeciągnięcie wskaźnika", PT = "Indica a posição horizontal atual, e pode ser arrastado para mover diretamente.", ES = "Indica la posición horizontal actual, y se puede arrastrar para cambiar directamente", CN = "显示当前水平位置，可以通过拖拽直接改变位置。" };
		internal static TDict BarDockControlRight = new TDict() { EN = "Dock Right", RU = "Установить вправо", PL = "Przyklej do prawej krawędzi", PT = "Alinha à direita", ES = "Colocar a la derecha", CN = "靠右侧" };
		internal static TDict DescScrollLineUp = new TDict() { EN = "Moves the vertical position up one line", RU = "Переместить позицию вверх на одну строку", PL = "Przesuwa pozycję o jedną linię w górę", PT = "Move a posição vertical uma linha para cima", ES = "Desplaza la posición vertical hacia arriba", CN = "竖直位置上移一行" };
		/// <summary>
		/// The tree-list sort entries are separate from the grid ones, so their PT wording differs
		/// from GridColumnSortNone while the EN text is identical.
		/// </summary>
		internal static TDict TreeListColumnSortNone = new TDict() { EN = "Remove sorting", RU = "Удалить сортировку", PL = "Usuń sortowanie", PT = "Remover classificacao", ES = "Quitar orden" };
		internal static TDict MouseDoubleClick = new TDict() { EN = "Double Click", RU = "двойной щелчок", PL = "Kliknij dwukrotnie", PT = "Duplo clique", ES = "Doble clic", CN = "双击" };
		internal static TDict GridCellEdit = new TDict() { EN = "Edit", RU = "Правка", PL = "Edytuj", PT = "Editar", ES = "Editar", CN = "编辑" };
		internal static TDict GridColumnSortAscending = new TDict() { EN = "Sort ascending", RU = "Сортировать по возрастанию", PL = "Sortuj rosnąco", PT = "Ordenar ascendente", ES = "Orden ascendente", CN = "升序排列" };
		internal static TDict NameScrollLineDown = new TDict() { EN = "Line Down", RU = "Строка вниз", PL = "Linia w dół", PT = "Uma linha para baixo", ES = "Línea Abajo", CN = "向下一行" };
		internal static TDict GridRowExpand = new TDict() { EN = "Expand", RU = "Развернуть", PL = "Rozwiń", PT = "Expandir", ES = "Expandir", CN = "扩展" };
		internal static TDict BarLinkMenuClose = new TDict() { EN = "Close", RU = "Выход", PL = "Zamknij", PT = "Fechar", ES = "Cerrar", CN = "关闭" };
		internal static TDict DescScrollAreaLeft = new TDict() { EN = "Moves the horizontal position left a couple of columns", RU = "Переместить позицию влево на несколько колонок", PL = "Przesuwa pozycję o kilka linii w lewo", PT = "Move a posição horizontal umas colunas para a esquerda", ES = "Desplaza un par de columnas hacia la izquerda", CN = "水平位置左移两列" };
		/// <summary>
		/// This entry pairs with CheckEditCheck. If either one is removed from the switch, only
		/// that action falls back to the base text, while its partner stays translated.
		/// </summary>
		internal static TDict CheckEditUncheck = new TDict() { EN = "Uncheck", RU = "Отменить", PL = "Usuń zaznaczenie", PT = "Retirar seleção", ES = "Desmarcado", CN = "未检查" };
		internal static TDict ActionPress = new TDict() { EN = "Press", RU = "Нажать", PL = "Naciśnij", PT = "Pressione", ES = "Pulse", CN = "压力" };
		internal static TDict TreeListColumnSortDescending = new TDict() { EN = "Sort descending", RU = "Сортировать по убыванию", PL = "Sortuj malejąco", PT = "Classificar descendente", ES = "Orden descendente" };
		internal static TDict NavBarScrollDown = new TDict() { EN = "Scroll Down", RU = "Прокрутить вниз", PL = "Przewiń w dół", PT = "Mover para baixo", ES = "Mover abajo", CN = "向下滚动" };
		internal static TDict NavBarScrollUp = new TDict() { EN = "Scroll Up", RU = "Прокрутить вверх", PL = "Przewiń w górę", PT = "Mover para cima", ES = "Mover arriba", CN = "向上滚动" };
		internal static TDict GridRowActivate = new TDict() { EN = "Activate", RU = "Активизировать", PL = "Uaktywnij", PT = "Ativar", ES = "Activar", CN = "激活" };
		internal static TDict GridFilterRow = new TDict() { EN = "Filter Row", RU = "Фильтр строк", PL = "Pasek filtrowania", PT = "Filtrar linha", ES = "Fila del filtro", CN = "过滤行" };
		internal static TDict DescScrollColumnLeft = new TDict() { EN = "Moves the horizontal position left one column", RU = "Переместить позицию влево на одну колонку", PL = "Przesuwa pozycję o jedną kolumnę w lewo", PT = "Move a posição horizontal uma coluna para a esquerda", ES = "Desplaza una columna hacía la izquerda", CN = "水平位置左移一列" };
		internal static TDict ButtonPush = new TDict() { EN = "Press", RU = "Нажимать", PL = "Naciśnij", PT = "Pressione", ES = "Pulse", CN = "压力" };
		internal static TDict GridHeaderPanel = new TDict() { EN = "Header Panel", RU = "Панель заголовка", PL = "Pasek nagłówków", PT = "Cabeçalho", ES = "Panel de cabecera", CN = "表头面板" };
		internal static TDict SpinDownButton = new TDict() { EN = "Down", RU = "Вниз", PL = "W dół", PT = "Baixo", ES = "Abajo", CN = "向下" };
		internal static TDict SpinUpButton = new TDict() { EN = "Up", RU = "Вверх", PL = "Do góry", PT = "Cima", ES = "Arriba", CN = "向上" };
		/// <summary>
		/// GridCell and TreeListNodeCell share their EN and RU text, but only GridCell stores a
		/// Chinese text, so for CN the two controls can end up with different wording.
		/// </summary>
		internal static TDict GridCell = new TDict() { EN = "cell", RU = "элемент", PL = "Komórka", PT = "Célula", ES = "celda", CN = "单元格" };
		/// <summary>
		/// One short label serves the dragged position marker in both directions, while
		/// DescScrollVertIndicator and DescScrollHorzIndicator give it a separate sentence per
		/// direction.
		/// </summary>
		internal static TDict NameScrollIndicator = new TDict() { EN = "Position", RU = "Позиция", PL = "Pozycja", PT = "Posição", ES = "Posición", CN = "位置" };
		internal static TDict GridCardExpand = new TDict() { EN = "Expand", RU = "Развернуть", PL = "Rozwiń", PT = "Expandir", ES = "Expandir", CN = "扩展" };
		internal static TDict GridDataPanel = new TDict() { EN = "Data Panel", RU = "Панель данных", PL = "Panel danych", PT = "Painel de dados", ES = "Panel de datos", CN = "数据面板" };
		internal static TDict NameScrollColumnRight = new TDict() { EN = "Column Right", RU = "Колонка впрпаво", PL = "Kolumna w prawo", PT = "Coluna direita", ES = "Columna Derecha", CN = "向右一列" };
		internal static TDict GridCellFocus = new TDict() { EN = "Focus", RU = "Фокус", PL = "Zaznacz", PT = "Foco", ES = "Enfocar", CN = "焦点" };
		internal static TDict ButtonOpen = new TDict() { EN = "Open", RU = "Открыть", PL = "Otwórz", PT = "Abrir", ES = "Abrir", CN = "打开" };
		internal static TDict TreeListHeaderPanel = new TDict() { EN = "Header panel", RU = "Панель заголовка", PL = "Panel nagłówka", PT = "Painel de Cabecalho", ES = "Panel de cabecera" };
		internal static TDict BarLinkStatic = new TDict() { EN = "Static", RU = "Статический", PL = "Statyczny", PT = "Estático", ES = "Estático", CN = "静态" };
		internal static TDict TreeListNodeCell = new TDict() { EN = "cell", RU = "элемент", PL = "komórka", PT = "celula", ES = "celda" };
		/// <summary>
		/// Grid rows use GridRowActivate and tree-list rows use this entry; only the grid one
		/// carries CN text.
		/// </summary>
		internal static TDict TreelistRowActivate = new TDict() { EN = "Activate", RU = "Активизировать", PL = "Aktywuj", PT = "Ativar", ES = "Activar" };
		internal static TDict DescScrollAreaRight = new TDict() { EN = "Moves the horizontal position right a couple of columns", RU = "Переместить позицию вправо на несколько колонок", PL = "Przesuwa pozycję o kilka linii w prawo", PT = "Move a posição horizontal umas colunas para a direita", ES = "Desplaza un par de columnas hacia la derecha", CN = "水平位置右移两列" };
		internal static TDict TreeListNodeCollapse = new TDict() { EN = "Collapse", RU = "Свернуть", PL = "Zwiń", PT = "Recolher", ES = "Contraer" };
		internal static TDict DescScrollAreaUp = new TDict() { EN = "Moves the vertical position up a couple of lines", RU = "Переместить позицию вверх на несколько строк", PL = "Przesuwa pozycję o kilka linii w górę", PT = "Move a posição vertical umas linhas para cima", ES = "Desplaza un par de líneas hacia arriba", CN = "竖直位置上移两行" };
		internal static TDict BarLinkMenuOpen = new TDict() { EN = "Open", RU = "Открыть", PL = "Otwórz", PT = "Abrir", ES = "Abrir", CN = "打开" };
		internal static TDict NameScrollColumnLeft = new TDict() { EN = "Column Left", RU = "Колонка влево", PL = "Kolumna w lewo", PT = "Coluna esquerda", ES = "Columna Izquierda", CN = "向左一列" };
		/// <summary>
		/// SpinBox names the whole spinner, while SpinUpButton, SpinDownButton, SpinLeftButton and
		/// SpinRightButton name its buttons. Each is looked up by its own id, so they can be
		/// translated independently.
		/// </summary>
		internal static TDict SpinBox = new TDict() { EN = "Spinner", RU = "Счётчик", PL = "Pokrętło", PT = "Spinner", ES = "Spinner", CN = "旋转" };
		internal static TDict TreeListColumnSortAscending = new TDict() { EN = "Sort ascending", RU = "Сортировать по возрастанию", PL = "Sortuj rosnąco", PT = "Classificar ascendcente", ES = "Orden ascendente" };
		/// <summary>
		/// The NameScrollArea entries hold the short page labels for Up, Down, Left and Right. The
		/// DescScrollArea entries hold the matching explanatory sentences.
		/// </summary>
		internal static TDict NameScrollAreaDown = new TDict() { EN = "Page Down", RU = "Страница вниз", PL = "Strona w dół", PT = "Página abaixo", ES = "Página Abajo", CN = "下一页" };
		/// <summary>
		/// The {0} placeholder is kept in every language because the text is filled in with a row
		/// value; dropping it from one language loses the row number for that language only.
		/// </summary>
		internal static TDict GridRow = new TDict() { EN = "Row {0}", RU = "Строка {0}", PL = "Wiersz {0}", PT = "Linha {0}", ES = "Fila {0}", CN = "行 {0}" };
		/// <summary>
		/// This last field is initialized last, but Get can never observe it unset, because the
		/// type initializer runs all field initializers before any static field of the class is
		/// read.
		/// </summary>
		internal static TDict SpinLeftButton = new TDict() { EN = "Left", RU = "Левый", PL = "W lewo", PT = "Esquerda", ES = "Izquierda", CN = "左" };
	}
}
