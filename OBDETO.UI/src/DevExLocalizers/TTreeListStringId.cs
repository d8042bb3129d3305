#pragma warning disable 1591

using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers {

    internal static class TTreeListStringId {
        /// <summary>
        /// The English text inserts the value with default formatting, while the Portuguese text
        /// uses #,#.####, which adds group separators and up to four decimals. For example, 1234.5
        /// becomes "1,234.5" under an English culture.
        /// </summary>
        public static TDict MenuFooterMaxFormat = new TDict() { EN = "MAX={0}", RU = "Максимум={0}", PL = "MAX={0}", PT = "MÁX={0:#,#.####}", ES = "MÁX={0}", CN = "最大值={0}" };
        public static TDict PrintDesignerDescription = new TDict() { EN = "Set up various printing options for the current treelist.", RU = "Настроить опции печати для текущего списка.", PL = "Ustaw różne parametry wydruku dla aktualnej listy", PT = "Ajustar várias opções de impressão para a grelha actual.", ES = "Ajustar opciones de impresión para el árbol actual.", CN = "为当前的树状列表设置不同的打印选项" };
        public static TDict MenuColumnSortAscending = new TDict() { EN = "Sort Ascending", RU = "Сортировка по возрастанию", PL = "Sortuj rosnąco", PT = "Ordenar Ascendente", ES = "Orden ascendente", CN = "升序排列" };
        /// <summary>
        /// Uses the same per-language formats as the maximum label above, including the
        /// four-decimal Portuguese pattern.
        /// </summary>
        public static TDict MenuFooterMinFormat = new TDict() { EN = "MIN={0}", RU = "Минимум={0}", PL = "MIN={0}", PT = "MIN={0:#,#.####}", ES = "MÍN={0}", CN = "最小值={0}" };
        public static TDict MenuColumnBestFit = new TDict() { EN = "Best Fit", RU = "Подбор ширины", PL = "Automatyczne dopasowanie", PT = "Melhor Ajuste", ES = "Anchura automática", CN = "最佳匹配" };
        /// <summary>
        /// Every language keeps the property name OptionsBehavior.MultiSelect as written. The
        /// Polish entry holds the English sentence.
        /// </summary>
        public static TDict MultiSelectMethodNotSupported = new TDict() { EN = "Specified method will not work when OptionsBehavior.MultiSelect is inactive.", RU = "Указанный метод не будет работать, когда OptionsBehavior.MultiSelect выключена.", PL = "Specified method will not work when OptionsBehavior.MultiSelect is inactive.", PT = "O método especificado não funciona quando OptionsBehavior.MultiSelect está inactivo.", ES = "El método especificado no funciona con la opción OptionsBehavior.MultiSelect está activa.", CN = "OptionsBehavior.MultiSelect未激活时，指定方法不能工作." };
        public static TDict MenuFooterMin = new TDict() { EN = "Min", RU = "Минимум", PL = "Minimum", PT = "Mín", ES = "Mín", CN = "最小值" };
        public static TDict MenuColumnColumnCustomization = new TDict() { EN = "Column Chooser", RU = "Выбор колонок", PL = "Wybór kolumn", PT = "Lista de Colunas", ES = "Selector de columnas", CN = "列选择" };
        public static TDict MenuFooterSum = new TDict() { EN = "Sum", RU = "Сумма", PL = "Suma", PT = "Som", ES = "Suma", CN = "和" };
        public static TDict MenuFooterMax = new TDict() { EN = "Max", RU = "Максимум", PL = "Maksimum", PT = "Máx", ES = "Máx", CN = "最大值" };
        public static TDict MenuFooterCount = new TDict() { EN = "Count", RU = "Количество", PL = "Licznik", PT = "Contagem", ES = "Recuento", CN = "计数" };
        public static TDict MenuFooterAllNodes = new TDict() { EN = "All Nodes", RU = "все узлы", PL = "Wszystkie grupy", PT = "TodosItens", ES = "TodosNodos", CN = "所有节点" };
        /// <summary>
        /// This initializer sets no Portuguese entry, only EN, RU, PL, ES and CN.
        /// </summary>
        public static TDict ColumnNamePrefix = new TDict() { EN = "col", RU = "кол", PL = "Columna", ES = "col", CN = "列" };
        public static TDict MenuFooterAverage = new TDict() { EN = "Average", RU = "Среднее", PL = "Średnia", PT = "Média", ES = "Promedio", CN = "平均值" };
        /// <summary>
        /// The #.## pattern rounds to at most two decimals and drops trailing zeros. For example,
        /// 7.456 shows as "7.46" and 10 shows as "10".
        /// </summary>
        public static TDict MenuFooterSumFormat = new TDict() { EN = "SUM={0:#.##}", RU = "Сумма={0:#.##}", PL = "SUM={0:#.##}", PT = "SOM={0:#.##}", ES = "SUM={0:#.##}", CN = "和={0:#.##}" };
        public static TDict MenuColumnBestFitAllColumns = new TDict() { EN = "Best Fit (all columns)", RU = "Подбор ширины (все колонки)", PL = "Automatyczne dopasowanie (wszystkie kolumny)", PT = "Melhor Ajuste (Todas as colunas)", ES = "Anchura automática (todas las columnas)", CN = "最佳匹配 (所有列)" };
        /// <summary>
        /// Like the column name prefix, this initializer leaves out the Portuguese entry.
        /// </summary>
        public static TDict MenuFooterNone = new TDict() { EN = "None", RU = "Нет", PL = "Brak", ES = "Ninguno", CN = "无" };
        /// <summary>
        /// The label abbreviation differs by language (AVG, AVR, Méd, PRO), but every entry uses
        /// the same two-decimal #.## pattern.
        /// </summary>
        public static TDict MenuFooterAverageFormat = new TDict() { EN = "AVG={0:#.##}", RU = "Среднее={0:#.##}", PL = "AVR={0:#.##}", PT = "Méd={0:#.##}", ES = "PRO={0:#.##}", CN = "平均值={0:#.##}" };
        /// <summary>
        /// The English, Portuguese and Chinese texts begin with a space, while the Russian, Polish
        /// and Spanish texts do not.
        /// </summary>
        public static TDict InvalidNodeExceptionText = new TDict() { EN = " Do you want to correct the value ?", RU = "Хотите исправить значение?", PL = "Czy chcesz poprawić wartość ?", PT = " Deseja corrigir o valor ?", ES = "¿Desea corregir el valor?", CN = " 要修正当前值吗?" };
        public static TDict MenuColumnSortDescending = new TDict() { EN = "Sort Descending", RU = "Сортировка по убыванию", PL = "Sortuj malejąco", PT = "Ordenar Descendente", ES = "Orden descendente", CN = "降序排列" };
        /// <summary>
        /// Only the Russian entry puts a label before the count. The Portuguese entry applies the
        /// grouped four-decimal pattern, and the others show the bare value.
        /// </summary>
        public static TDict MenuFooterCountFormat = new TDict() { EN = "{0}", RU = "Кол-во={0}", PL = "{0}", PT = "{0:#,#.####}", ES = "{0}", CN = "{0}" };
        public static TDict PrintDesignerHeader = new TDict() { EN = "Print Settings", RU = "Настройка печати", PL = "Ustawienia strony", PT = "Definições de Impressão", ES = "Config. impresión", CN = "打印设置" };
        /// <summary>
        /// The Russian text matches the one used for the column chooser menu item.
        /// </summary>
        public static TDict ColumnCustomizationText = new TDict() { EN = "Customization", RU = "Выбор колонок", PL = "Dostosowanie", PT = "Personalização", ES = "Personalizar", CN = "自定义" };
    }
}
