using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Data.TCC
{
	public enum eTCCTypes
	{
		Undefined = -1,
		/// <summary>
		/// Offset is equal to TELTD, so both names share the value 1000; a switch cannot have both
		/// as case labels.
		/// </summary>
		Offset = 1000,
		/// <summary>Нормальный</summary>
		TELTD = Offset,
		/// <summary>Очень инверсный</summary> 
		TELI = Offset + 1,
		/// <summary>Чрезвычайно инверсный</summary>
		TELA = Offset + 2,
		/// <summary>Чрезвычайно инверсный (ANSI/IEEE C37.112)</summary>
		ANSI = Offset + 3,
		/// <summary>Чрезвычайно инверсный (IEC 255-4)</summary>
		IEC = Offset + 4,
		/// <summary>кривые нормального фидера ABB, мелкие фидеры гражданского секора</summary>
		TELF = Offset + 5,
		/// <summary>Быстрый нормальный фидера ABB, мелкие фидеры гражданского секора</summary>
		TELFR = Offset + 6,
		/// <summary>
		/// Values 1007 to 1012 are unused; NA follows TELI_Custom and so equals 1015.
		/// </summary>
		Tabular = Offset + 13,
		TELI_Custom = Offset + 14,
		NA,
	}

	public enum eTCCStorages { System, User, SettingsSlot,
		Predefined = System, SystemLibrary = System, Preset = System, UserLibrary = User, Device = SettingsSlot, RecloserLibrary = SettingsSlot, DB = SettingsSlot }
}
