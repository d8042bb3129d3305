/*
 * Repeats the member list of CStngsSysMMI_valTypes_v2_77_42, the type named in EnumLastVersion,
 * with the same implicit codes: valKeyRTUSupply and valKeyEF are both 1, valSEFEFIntLockMode is 21
 * and valTypeLast is 22. The values are written out rather than taken from that type, so the two
 * lists must change together.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// CStngsSysMMI_valTypes last version
    /// </summary>
    [EnumLastVersion(typeof(CStngsSysMMI_valTypes_v2_77_42))]
    public enum CStngsSysMMI_valTypes_LastVer
    {
        valKeyProt,
        valKeyEF,
        valKeyRTUSupply = valKeyEF,
        valKeySEF,
        valKeyAR,
        valKeyLL,
        valKeyABR,
        valKeyGroup,
        valKeyOpen,
        valKeyClose,
        valKeyMode,
        valSecurityMode,
        valCloseDelay,
        valProtPswd,
        valCommsPswd,
        valSystemPswd,
        valMMIShutdownEn,
        valMMIStartMenu,
        valMMISecondMenu,
        valReserved,
        valLanguage,
        valSEFEFIntLockMode,
        valTypeLast
    }
}
