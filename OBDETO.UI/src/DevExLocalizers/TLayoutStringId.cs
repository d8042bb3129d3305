/*
 * Holds localized captions, hints and menu texts for the DevExpress layout control. There is one
 * public static TDict per string, and each field is named like a LayoutStringId identifier of that
 * library. Each field fills some of the EN, RU, PL, PT, ES and CN properties. Most fields set all
 * six, the undo, redo, save and load hints and captions set only EN, RU and ES, and a few leave
 * out PT. The fields are static and not readonly, so they are built once before first use, and an
 * assignment anywhere replaces the text for every later reader.
 */
using System.Linq;
using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers
{
	internal static class TLayoutStringId
	{
		/// <summary>
		/// Sets only EN, RU and ES. HiddenItemsPageTitle carries the same EN, RU and ES text with
		/// all six languages filled.
		/// </summary>
		public static TDict HiddenItemsNodeText = new TDict() { EN = "Hidden Items", RU = "Скрыть элементы", ES = "Elementos Ocultos" };

		public static TDict LockWidthMenuItem = new TDict() { EN = "Lock Width", RU = "Фиксировать ширину", PL = "Zablokuj szerokość", PT = "Bloquear comprimento", ES = "Bloquear Anchura", CN = "锁定宽度" };

		public static TDict UnGroupTabbedGroupMenuText = new TDict() { EN = "Ungroup Tabbed Group" , RU = "Разгруппировать вкладку", PL = "Rozdziel grupę z zakładką", PT = "Desagrupar grupo de tabuladores", ES = "Eliminar Control de Tabulación", CN = "解除群组标签页设定" };

		/// <summary>
		/// Shares its EN, RU, ES and CN text with RenameSelected; only the PL and PT values differ
		/// between the two.
		/// </summary>
		public static TDict RenameMenuText = new TDict() { EN = "Rename", RU = "Переименовать", PL = "Zmień nazwę", PT = "Renomear", ES = "Renombrar", CN = "重命名" };

		/// <summary>
		/// The toolbar hints and captions for save, load, undo and redo all set exactly EN, RU and
		/// ES, so a new language has to be added to each of them.
		/// </summary>
		public static TDict SaveButtonHintText = new TDict() { EN = "Save layout to XML file", RU = "Сохранить расположение в XML файл", ES = "Guardar distribución a un fichero XML" };

		/// <summary>
		/// One of four text position entries (Left, Right, Top, Bottom), each setting all six
		/// languages, next to TextPositionMenuText.
		/// </summary>
		public static TDict TextPositionLeftMenuText = new TDict() { EN = "Left", RU = "Слева", PL = "Lewo", PT = "Esquerda", ES = "Izquierdo", CN = "左边" };

		/// <summary>
		/// The EN, RU and PT values end in a space while the PL, ES and CN values do not; the
		/// trailing space is part of the stored value.
		/// </summary>
		public static TDict DefaultItemText = new TDict() { EN = "Item ", RU = "Элемент ", PL = "Element", PT = "Item ", ES = "Elemento", CN = "项目" };

		/// <summary>
		/// Sets five languages and leaves out PT, as SplitterItemDefaultText and
		/// CreateEmptySpaceItem also do.
		/// </summary>
		public static TDict HideTextMenuItem = new TDict() { EN = "Hide Text", RU = "Скрыть текст", PL = "Ukryj tekst", ES = "Ocultar Texto", CN = "隐藏文本" };

		/// <summary>
		/// This entry and LockWidthMenuItem, LockHeightMenuItem, LockSizeMenuItem,
		/// FreeSizingMenuItem and ResetConstraintsToDefaultsMenuItem all set every one of the six
		/// languages.
		/// </summary>
		public static TDict LockMenuGroup = new TDict() { EN = "Size Constraints", RU = "Ограничения размера", PL = "Ograniczenia rozmiaru", PT = "Limites do tamanho", ES = "Restricciones de Tamaño", CN = "强制限定大小" };

		public static TDict TreeViewPageTitle = new TDict() { EN = "Layout Tree View", RU = "В виде дерева", PL = "Schemat hierarchii", PT = "Árvore de organização", ES = "Árbol de Distribución", CN = "版面设计树状视图" };

		/// <summary>
		/// Its RU and ES values are identical to those of SplitterItemDefaultText, so the two texts
		/// read the same in those languages.
		/// </summary>
		public static TDict SimpleSeparatorItemDefaultText = new TDict() { EN = "Separator", RU = "Разделитель", ES = "Separador" };

		public static TDict ShowCustomizationFormMenuText = new TDict() { EN = "Customize Layout" , RU = "Настроить расположение", PL = "Pokaż okno dostosowywania", PT = "Mostrar janela de formatação", ES = "Mostrar Pantalla de Personalizaciones", CN = "定制版面" };

		/// <summary>
		/// The four description entries are LayoutItemDescription, LayoutGroupDescription,
		/// TabbedGroupDescription and LayoutControlDescription; each sets all six languages.
		/// </summary>
		public static TDict LayoutItemDescription = new TDict() { EN = "Layout control item element" , RU = "Элемент расположения", PL = "Element", PT = "Elemento de organização de itens", ES = "Elemento de control de Distribución", CN = "版面设计控制器的项目元素" };

		public static TDict LayoutGroupDescription = new TDict() { EN = "Layout control group element", RU = "Группа элементов расположения" , PL = "Grupa", PT = "Elemento de organização de componente de agrupamentos", ES = "Grupo de control de Distribución", CN = "版面设计控制器的群组元素" };

		public static TDict RedoButtonHintText = new TDict() { EN = "Redo last action"  , RU = "Повторить последнее действие", ES = "Rehacer última acción" };

		public static TDict TextPositionBottomMenuText = new TDict() { EN = "Bottom", RU = "Внизу", PL = "Dół", PT = "Inferior", ES = "Inferior", CN = "下方" };

		public static TDict ResetLayoutMenuText = new TDict() { EN = "Reset Layout", RU = "Исходное расположение", PL = "Resetuj układ", PT = "Restaurar organização", ES = "Distribución por defecto", CN = "重设版面" };

		public static TDict GroupItemsMenuText = new TDict() { EN = "Group", RU = "Сгруппировать", PL = "Grupuj", PT = "Agrupar", ES = "Grupo", CN = "群组" };

		/// <summary>
		/// The shortcut is written inside each translation, so changing it means editing all three
		/// values. EN has no space before the bracket, while RU and ES do.
		/// </summary>
		public static TDict RedoHintCaption = new TDict() { EN = "Redo(Ctrl+Y)", RU = "Повторить (Ctrl+Y)" , ES = "Rehacer (Ctrl+Y)" };

		/// <summary>
		/// The ES value is identical to the EN value.
		/// </summary>
		public static TDict DefaultActionText = new TDict() { EN = "DefaultAction", RU = "Действие по умолчанию", PL = "Działanie domyślne", PT = "Ação pré-definida", ES = "DefaultAction", CN = "默认动作" };

		public static TDict HideItemMenutext = new TDict() { EN = "Hide Item", RU = "Скрыть элемент", PL = "Ukryj element", PT = "Esconder item", ES = "Ocultar Elemento", CN = "隐藏项目" };

		public static TDict DefaultEmptyText = new TDict() { EN = "none", RU = "пусто", PL = "Brak", PT = "Nenhum", ES = "ninguno", CN = "无" };

		public static TDict AddTabMenuText = new TDict() { EN = "Add Tab", RU = "Добавить вкладку", PL = "Dodaj zakładkę", PT = "Adicionar página", ES = "Añadir Página", CN = "增加标签页" };

		/// <summary>
		/// The RU value contains literal double quotes, written as escaped quote characters inside
		/// the C# string.
		/// </summary>
		public static TDict EmptySpaceItemDefaultText = new TDict() { EN = "Empty Space Item", RU = "\"пустой\" элемент", PL = "Element pusty", PT = "Item vazio", ES = "Elemento de Espacio en Blanco", CN = "空白区域项目" };

		/// <summary>
		/// Shares its EN, PL, PT and CN text with CustomizationParentName; only RU and ES differ.
		/// </summary>
		public static TDict CustomizationFormTitle = new TDict() { EN = "Customization", RU = "Настройка расположения", PL = "Dostosowywanie", PT = "Formatação", ES = "Personalizaciones", CN = "定制" };

		public static TDict CustomizationParentName = new TDict() { EN = "Customization", RU = "Настройка", PL = "Dostosowywanie", PT = "Formatação", ES = "Personalizar", CN = "定制" };

		public static TDict SplitterItemDefaultText = new TDict() { EN = "Splitter", RU = "Разделитель", PL = "Rozdzielacz", ES = "Separador", CN = "分隔器版面設計控制器的群組標籤頁項目" };

		public static TDict TextPositionRightMenuText = new TDict() { EN = "Right", RU = "Справа", PL = "Prawo", PT = "Direita", ES = "Derecha", CN = "右边" };

		/// <summary>
		/// Paired with LockItemSizeMenuItem further down; both set all six languages, so wording
		/// changes belong in both.
		/// </summary>
		public static TDict UnLockItemSizeMenuText = new TDict() { EN = "UnLock Item Size", RU = "Снять блокировку размер элемента", PL = "Odblokuj rozmiar elementu", PT = "Desbloquear tamanho do item", ES = "Desbloquear Tamaño del Elemento", CN = "解除项目大小锁定" };

		public static TDict LoadButtonHintText = new TDict() { EN = "Load layout from XML file", RU = "Загрузить разметку из XML файла", ES = "Recuperar la distribución desde un fichero XML" };

		public static TDict ResetConstraintsToDefaultsMenuItem = new TDict() { EN = "Reset to default", RU = "По умолчанию", PL = "Przywróć domyślne", PT = "Restaurar pré-definição", ES = "Deshacer Personalizaciones", CN = "重设为默认值" };

		public static TDict EmptyRootGroupText = new TDict() { EN = "Drop controls here" , RU = "Перетащите сюда элементы", PL = "Przeciągnij tutaj kontrolkę", PT = "Arraste e solte os componentes aqui", ES = "Soltar controles aquí", CN = "在这里放置控件" };

		public static TDict LockItemSizeMenuText = new TDict() { EN = "Lock Item Size", RU = "Фиксировать размер элемента", PL = "Zablokuj rozmiar elementu", PT = "Bloquear tamanho do item", ES = "Bloquear Tamaño del Elemento", CN = "锁定项目大小" };

		public static TDict TextPositionMenuText = new TDict() { EN = "Text Position", RU = "Позиция текста", PL = "Pozycja tekstu", PT = "Posição do texto", ES = "Posición del Texto", CN = "文本位置" };

		public static TDict SimpleLabelItemDefaultText = new TDict() { EN = "Label", RU = "Метка", ES = "Etiqueta" };

		/// <summary>
		/// Only the EN and ES values end in a space; the other four do not.
		/// </summary>
		public static TDict ControlGroupDefaultText = new TDict() { EN = "Group ", RU = "Группа", PL = "Grupuj", PT = "Agrupar", ES = "Grupo ", CN = "群组" };

		public static TDict LockHeightMenuItem = new TDict() { EN = "Lock Height", RU = "Фиксировать высоту", PL = "Zablokuj wysokość", PT = "Bloquear altura", ES = "Bloquear Altura", CN = "锁定高度" };

		/// <summary>
		/// The ES value names Ctrl+G while EN and RU name Ctrl+S.
		/// </summary>
		public static TDict SaveHintCaption = new TDict() { EN = "Save(Ctrl+S)", RU = "Сохранить (Ctrl+S)" , ES = "Guardar (Ctrl+G)" };

		/// <summary>
		/// The RU value ends in a space.
		/// </summary>
		public static TDict CreateTabbedGroupMenuText = new TDict() { EN = "Create Tabbed Group", RU = "Сгруппировать во вкладку ", PL = "Utwórz grupę z zakładką", PT = "Criar tabulador agrupado", ES = "Crear Control de Tabulación", CN = "创建群组标签页" };

		public static TDict TextPositionTopMenuText = new TDict() { EN = "Top", RU = "Вверху", PL = "Góra", PT = "Superior", ES = "Superior", CN = "上方" };

		public static TDict LayoutControlDescription = new TDict() { EN = "Layout control", RU = "Элемент управления расположения", PL = "Układ", PT = "Elemento de organização de componentes", ES = "Control de Distribución", CN = "版面控制" };

		public static TDict FreeSizingMenuItem = new TDict() { EN = "Free sizing", RU = "Свободный размер", PL = "Uwolnij rozmiary", PT = "Redimensionamento livre", ES = "Tamaño libre", CN = "允许改变大小" };

		public static TDict UnGroupItemsMenuText = new TDict() { EN = "Ungroup", RU = "Разгруппировать", PL = "Rozdziel" , PT = "Desagrupar", ES = "Desagrupar", CN = "解除群组设定" };

		/// <summary>
		/// Undo caption and UndoButtonHintText set the same three languages as the redo pair, EN,
		/// RU and ES.
		/// </summary>
		public static TDict UndoHintCaption = new TDict() { EN = "Undo(Ctrl+Z)", RU = "Отменить (Ctrl+Z)" , ES = "Deshacer (Ctrl+Z)" };

		public static TDict TreeViewRootNodeName = new TDict() { EN = "Root" , RU = "Корень", PL = "Element wyjściowy (korzeń)" , PT = "Raiz" , ES = "Raíz", CN = "最上层" };

		public static TDict ShowTextMenuItem = new TDict() { EN = "Show Text" , RU = "Показать текст", PL =  "Pokaż tekst", PT = "Mostrar texto", ES = "Mostrar Texto", CN = "显示文本" };

		/// <summary>
		/// The PL value ends in a space.
		/// </summary>
		public static TDict TabbedGroupDescription = new TDict() { EN = "Layout control tabbedGroup element", RU = "Вкладка", PL = "Grupa z zakładką ", PT = "Elemento de organização de tabulador de agrupamentos", ES = "Grupo de Tabulación de control de Distribución", CN = "版面控制器的群组标签页元素" };

		public static TDict RenameSelected = new TDict() { EN = "Rename" , RU = "Переименовать", PL = "Zmień nazwę wybranego elementu", PT = "Renomear seleção" , ES = "Renombrar", CN = "重命名" };

		/// <summary>
		/// The ES value has no spaces around its equals sign in the source but is set like every
		/// other property.
		/// </summary>
		public static TDict EmptyTabbedGroupText = new TDict() { EN = "Drag and drop groups into the TabbedGroup area", RU = "Перетащите сюда группы элементов ", PL = "Przeciągnij grupy na pasek nagłówka", PT = "Arraste e solte os grupos na área do tabulador.", ES="Arrastre y suelte grupos al área del título", CN = "将群组拖放到群组标签页区域" };

		public static TDict LoadHintCaption = new TDict() { EN = "Load(Ctrl+O)", RU = "Загрузить (Ctrl+O)" , ES = "Cargar (Ctrl+O)" };

		public static TDict LockSizeMenuItem = new TDict() { EN = "Lock Size", RU = "Фиксировать размер", PL = "Zablokuj rozmiar", PT = "Bloquear tamanho", ES = "Bloquear Tamaño", CN = "锁定大小" };

		public static TDict UndoButtonHintText = new TDict() { EN = "Undo last action", RU = "Отменить последнее действие", ES = "Deshacer última acción" };

		/// <summary>
		/// Shares its EN, RU and ES text with HiddenItemsNodeText; the PL, PT and CN values appear
		/// only here.
		/// </summary>
		public static TDict HiddenItemsPageTitle = new TDict() { EN = "Hidden Items" , RU = "Скрыть элементы", PL = "Elementy ukryte", PT = "Itens escondidos", ES = "Elementos Ocultos", CN = "隐藏项目" };

		/// <summary>
		/// The RU value, like EmptySpaceItemDefaultText's, contains escaped literal double quotes.
		/// </summary>
		public static TDict CreateEmptySpaceItem = new TDict() { EN = "Create EmptySpace Item", RU = "Создать \"пустой\" элемент", PL = "Dodaj pustą przestrzeń", ES = "Crear Elemento de EspacioEnBlanco", CN = "创建空白区域项目" };

		public static TDict HideCustomizationFormMenuText = new TDict() { EN = "Hide Customization Form", RU = "Спрятать форму настройки", PL = "Ukryj okno dostosowywania", PT = "Esconder janela de formatação", ES = "Ocultar Pantalla de Personalizaciones", CN = "隐藏定制表格" };
	}
}
