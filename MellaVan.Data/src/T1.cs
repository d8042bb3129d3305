/*
 * Holds shared display texts for the stages of the metadata load as static TDict fields. Most are
 * built from an English text and a Russian text. Autodetect is the one entry filled through an
 * object initializer, with texts for five languages. Code elsewhere reads these fields by name
 * when it reports progress.
 */
namespace MellaVan.Data
{
	using CYDENOR.Common;

	static class T1
	{
		/// <summary>
		/// The fields are created once when T1 is first used. Because they are assignable static
		/// fields, replacing one changes the text that every later reader sees.
		/// </summary>
		public static TDict Load_tables = new TDict("Load tables", "Загрузка таблиц");
		public static TDict Load_Translations = new TDict("Load Translations", "Загрузка названий");
		public static TDict FW_versions = new TDict("FW versions", "Версии прошивок");
		public static TDict Load_enums = new TDict("Load enums", "Загрузка энумов");
		public static TDict Load_enum_values = new TDict("Load enum values", "Загрузка значений энумов");
		public static TDict Load_messages = new TDict("Load messages", "Загрузка сообщений");
		public static TDict Load_editor_configuration = new TDict("Load editor configuration", "Загрузка настроек редактирования");
		public static TDict Load_conditions = new TDict("Load conditions", "Загрузка условий");
		public static TDict Load_editor_variants = new TDict("Load editor variants", "Варианты настроек редакторов");
		public static TDict Load_expressions = new TDict("Load expressions", "Загрузка выражений");
		public static TDict Load_overrides = new TDict("Load overrides", "Перегрузки");
		public static TDict Finilizing_struct_members = new TDict("Finilizing struct members", "Финализация членов структур");
		public static TDict Finilizing_structs = new TDict("Finilizing structs", "Финализация структур");
		public static TDict Load_CmdBlocks = new TDict("Load CmdBlocks", "Загрузка команд ОУ");
		public static TDict Load_softwares = new TDict("Load softwares", "Загрузка информации о ПО");
		/// <summary>
		/// Unlike the two-argument entries above, this one sets EN, RU, PL, PT and ES explicitly.
		/// </summary>
		public static TDict Autodetect = new TDict() { EN = "Autodetect", RU = "Автоопределение", PL = "Autodetekcja", PT = "Detecção automática", ES = "Autodetección" };
	}
}
