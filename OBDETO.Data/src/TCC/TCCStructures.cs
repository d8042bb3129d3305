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
		EMM = Offset + 7,
		ASEF = Offset + 8,
		CBEMM = Offset + 9,
		CM15 = Offset + 10,
		User1 = Offset + 11,
		User2 = Offset + 12,
		/// <summary>
		/// NA follows TELI_Custom and so equals 1015.
		/// </summary>
		Tabular = Offset + 13,
		TELI_Custom = Offset + 14,
		NA,
		None = Undefined, Library_MIN = ANSI, Library_MAX = IEC,
		eDfltANSI = ANSI, eDfltIEC = IEC, eCYDENORIntermountainTCC = TELI, eCYDENORIntermountainTCCCustom = TELI_Custom, eUserDefinedAB = Tabular,
		// 017 (RC5Settings.SetActualTCCType) stores these as library curves: the types its reading gives the RC5 library kinds
		// (RC5TccLib.GetTCCType: ANSI, IEC, custom TELI, any other). TELI, like Definite time and TELA, is a plain type there
		// (tccTELI, the +1000 of GetVirtualVal), so a TELI picked from the type list is written as one.
		TimerBased = ANSI, SinglePointDef = IEC, TabulatedTELA = TELI_Custom, TabulatedTELI = Tabular,
		// 022 (TCC library and curve editors) names the library kinds and the definite-time curve so
		TD = TELTD, NULL = Undefined, UserDefined = Undefined, UserDefinedAnsi = ANSI, UserDefinedIec = IEC, UserDefinedTELI = TELI_Custom, UserDefinedTabular = Tabular,
		// 007 (CM15 protection) names the two types that have a default library (ANSI and IEC extremely inverse); 006 opens the editor with Locigal
		TCCLibrary = ANSI, TCCUser = IEC, Locigal = ANSI,
	}

	public enum eTCCStorages { System, User, SettingsSlot,
		Predefined = System, SystemLibrary = System, Preset = System, UserLibrary = User, Device = SettingsSlot, RecloserLibrary = SettingsSlot, DB = SettingsSlot }
}
