/*
 * Declares the system-configuration value list as one enum per version, tagged with EnumVersion in
 * the same way as the other enum files. Every member after valRecloserType is numbered implicitly,
 * so each value equals its position and valTypeLast equals the number of members before it. The
 * shown versions only append, so a shared name keeps its number, but membership does not grow with
 * the version string: some versions end at valModeTripBlocking with valTypeLast 14, others add
 * valSMType with valTypeLast 15.
 */
namespace OBDETO.RC5.Enums
{
  /// <summary>View of enum CStngsSysCfg::valTypes in version 2.45.0</summary>
  [EnumVersion( "CStngsSysCfg", "valTypes", "2.45.0",
    "mpm/include/stngssys.h", "RC02E_Release_2_45")]
  public enum CStngsSysCfg_valTypes_v2_45_0
  {
    /// <summary>
    /// Numbering is implicit from here, so inserting a member anywhere but just before valTypeLast
    /// shifts every value after it.
    /// </summary>
    valRecloserType = 0,
    valFrated,
    valUrated,
    valSideTerm,
    valWireTerm,
    valModeCPM,
    valModeIOM,
    valModeBTM,
    valModeRTU1,
    valModeRS232_2,
    valsSourceP,
    valsSourceM,
    /// <summary>
    /// Implicit 12, because there are twelve members from 0 to 11.
    /// </summary>
    valTypeLast
  }

  /// <summary>View of enum CStngsSysCfg::valTypes in version 2.57.5</summary>
  [EnumVersion( "CStngsSysCfg", "valTypes", "2.57.5",
	"mpm/include/stngssys.h",
    "458c127e4bdb8827e8c6429efada69f25b1ac62f")]
  public enum CStngsSysCfg_valTypes_v2_57_5
  {
	valRecloserType = 0,
    valFrated,
    valUrated,
    valSideTerm,
    valWireTerm,
    valModeCPM,
    valModeIOM,
    valModeBTM,
    valModeRTU1,
    valModeRS232_2,
    valsSourceP,
    valsSourceM,
	/// <summary>
	/// valNetworkType is 12, which moves valTypeLast to 13.
	/// </summary>
	valNetworkType,
    valTypeLast
  }

  /// <summary>View of enum CStngsSysCfg::valTypes in version 2.75.30</summary>
  [EnumVersion( "CStngsSysCfg", "valTypes", "2.75.30",
    "mpm/include/stngssys.h",
    "174b6bb8e3947aee6f2aa8024524f88841e42661")]
  public enum CStngsSysCfg_valTypes_v2_75_30
  {
    valRecloserType = 0,
    valFrated,
    valUrated,
    valSideTerm,
    valWireTerm,
    valModeCPM,
    valModeIOM,
    valModeBTM,
    valModeRTU1,
    valModeRS232_2,
    valsSourceP,
    valsSourceM,
    valNetworkType,
    /// <summary>
    /// valModeTripBlocking is 13 and valTypeLast is 14.
    /// </summary>
    valModeTripBlocking,
    valTypeLast
  }

  /// <summary>View of enum CStngsSysCfg::valTypes in version 2.76.69</summary>
  [EnumVersion( "CStngsSysCfg", "valTypes", "2.76.69",
	"mpm/include/stngssys.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
  public enum CStngsSysCfg_valTypes_v2_76_69
  {
	valRecloserType = 0,
	valFrated,
	valUrated,
	valSideTerm,
	valWireTerm,
	valModeCPM,
	valModeIOM,
	valModeBTM,
	valModeRTU1,
	valModeRS232_2,
	valsSourceP,
	valsSourceM,
	valNetworkType,
	valModeTripBlocking,
	/// <summary>
	/// valSMType is 14, so valTypeLast is 15 in this version.
	/// </summary>
	valSMType,
	valTypeLast
  }

  /// <summary>View of enum CStngsSysCfg::valTypes in version 2.76.85</summary>
  [EnumVersion( "CStngsSysCfg", "valTypes", "2.76.85",
	"mpm/include/stngssys.h", "TELCOMMS (2.76.85)-(06.02.2020)")]
  public enum CStngsSysCfg_valTypes_v2_76_85
  {
	valRecloserType = 0,
	valFrated,
	valUrated,
	valSideTerm,
	valWireTerm,
	valModeCPM,
	valModeIOM,
	valModeBTM,
	valModeRTU1,
	valModeRS232_2,
	valsSourceP,
	valsSourceM,
	valNetworkType,
	valModeTripBlocking,
	/// <summary>
	/// No valSMType here, so valTypeLast is 14, and 14 read with this enum is the bound, not a
	/// member.
	/// </summary>
	valTypeLast
  }

  /// <summary>View of enum CStngsSysCfg::valTypes in version 2.76.92</summary>
  [EnumVersion( "CStngsSysCfg", "valTypes", "2.76.92",
	"mpm/include/stngssys.h", "TELCOMMS (2.76.92)-(25.12.2020)")]
  public enum CStngsSysCfg_valTypes_v2_76_92
  {
	valRecloserType = 0,
	valFrated,
	valUrated,
	valSideTerm,
	valWireTerm,
	valModeCPM,
	valModeIOM,
	valModeBTM,
	valModeRTU1,
	valModeRS232_2,
	valsSourceP,
	valsSourceM,
	valNetworkType,
	valModeTripBlocking,
	valSMType,
	valTypeLast
  }

  /// <summary>View of enum CStngsSysCfg::valTypes in version 2.77.3</summary>
  [EnumVersion( "CStngsSysCfg", "valTypes", "2.77.3",
	"mpm/include/stngssys.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
  public enum CStngsSysCfg_valTypes_v2_77_3
  {
	valRecloserType = 0,
	valFrated,
	valUrated,
	valSideTerm,
	valWireTerm,
	valModeCPM,
	valModeIOM,
	valModeBTM,
	valModeRTU1,
	valModeRS232_2,
	valsSourceP,
	valsSourceM,
	valNetworkType,
	valModeTripBlocking,
	/// <summary>
	/// Same list as 2.75.30, ending with valTypeLast at 14.
	/// </summary>
	valTypeLast
  }

  /// <summary>View of enum CStngsSysCfg::valTypes in version 2.77.42</summary>
  [EnumVersion( "CStngsSysCfg", "valTypes", "2.77.42",
	"mpm/include/stngssys.h", "TELCOMMS (2.77.42)-(24.09.2021)")]
  public enum CStngsSysCfg_valTypes_v2_77_42
  {
    valRecloserType = 0,
    valFrated,
    valUrated,
    valSideTerm,
    valWireTerm,
    valModeCPM,
    valModeIOM,
    valModeBTM,
    valModeRTU1,
    valModeRS232_2,
    valsSourceP,
    valsSourceM,
    valNetworkType,
    valModeTripBlocking,
    /// <summary>
    /// valSMType is back at 14, so valTypeLast is 15.
    /// </summary>
    valSMType,
    valTypeLast
  }
}
