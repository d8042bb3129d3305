/*
 * Declares the value-type codes of the CStngsSysMMI settings, with one enum per version, each
 * tagged by EnumVersion. Members take implicit values counting up from zero, so a code is its
 * position in the list and valTypeLast equals the number of codes before it. Aliases such as
 * valKeyRTUSupply share an existing value and do not shift the codes after them. The same code can
 * therefore mean different things in different versions, and a value must be read with the enum of
 * its own version.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsSysMMI", "valTypes", "2.45.0",
                  "mpm/include/stngssys.h",
                  "RC02E_Release_2_45")]
    public enum CStngsSysMMI_valTypes_v2_45_0
    {
        valKeyProt,
        valKeyEF,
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
        /// <summary>
        /// valTypeLast is 18 here, one past valMMISecondMenu at 17.
        /// </summary>
        valTypeLast
    }

    /// <summary>
    /// CStngsSysMMI_valTypes_v2_57_2
    /// </summary>
    [EnumVersion("CStngsSysMMI", "valTypes", "2.57.2",
                  "mpm/include/stngssys.h",
                  "281ff4d7f8cae464dce1143d6bd01ddc1b4aae79")]
    public enum CStngsSysMMI_valTypes_v2_57_2
    {
        valKeyProt,
        valKeyEF,
        /// <summary>
        /// Alias of valKeyEF, so both are 1. valKeySEF counts on from the alias and gets 2, which
        /// keeps every later code equal to its 2.45.0 value.
        /// </summary>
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
        valTypeLast
    }

    /// <summary>
    /// CStngsSysMMI_valTypes_v2_57_3
    /// </summary>
    [EnumVersion("CStngsSysMMI", "valTypes", "2.57.3",
                  "mpm/include/stngssys.h",
                  "2bf7bba951fd19698dc5980d4fe120c790c6f405")]
    public enum CStngsSysMMI_valTypes_v2_57_3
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
        /// <summary>
        /// valReserved and valLanguage take 18 and 19, which pushes valTypeLast to 20.
        /// </summary>
        valReserved,
        valLanguage,
        valTypeLast
    }

    /// <summary>
    /// CStngsSysMMI_valTypes_v2_57_4
    /// </summary>
    [EnumVersion("CStngsSysMMI", "valTypes", "2.57.4",
                  "mpm/include/stngssys.h",
                  "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
    public enum CStngsSysMMI_valTypes_v2_57_4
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
        /// <summary>
        /// Without valReserved and valLanguage, valTypeLast is 18 again, as in 2.57.2 and unlike
        /// 2.57.3.
        /// </summary>
        valTypeLast
    }

    /// <summary>
    /// CStngsSysMMI_valTypes_v2_58_0
    /// </summary>
    [EnumVersion("CStngsSysMMI", "valTypes", "2.58.0",
                  "mpm/include/stngssys.h",
                  "40fdd5af6696d4c88a8c7590b8ada6397a106586")]
    public enum CStngsSysMMI_valTypes_v2_58_0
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
        /// <summary>
        /// valReserved and valLanguage are back at 18 and 19, as in 2.57.3, so valTypeLast is 20.
        /// </summary>
        valReserved,
        valLanguage,
        valTypeLast
    }

    /// <summary>
    /// CStngsSysMMI_valTypes_v2_77_42
    /// </summary>
    [EnumVersion("CStngsSysMMI", "valTypes", "2.77.42",
                  "mpm/include/stngssys.h",
                  "CYSAVIA (2.77.42)-(24.09.2021)")]
    public enum CStngsSysMMI_valTypes_v2_77_42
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
        /// <summary>
        /// valSEFEFIntLockMode takes 21, so valTypeLast is 22.
        /// </summary>
        valSEFEFIntLockMode,
        valTypeLast
    }
}
