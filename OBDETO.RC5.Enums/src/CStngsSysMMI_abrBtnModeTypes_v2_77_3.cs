namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// ABR Button - ARM08
    /// </summary>
    //ASN.1 comment            If State = 3 then 47TH      // include/lcdif.h in mpm
    //ASN.1 comment            If State = 4 then 59NTH      //
    //ASN.1 comment            If State = 5 then 81TH      //


	[EnumVersion("CStngsSysMMI", "abrBtnModeTypes", "2.67.0", "mpm/include/stngssys.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum CStngsSysMMI_abrBtnModeTypes_v2_67_0
    {
        /// <summary>
        /// Disabled is 0 in every button-mode release shown, so a stored 0 means disabled whatever
        /// the release.
        /// </summary>
        abrBtnModeDis,
        abrBtnModeABR,
        /// <summary>
        /// 2, the highest mode in 2.67.0. Higher stored values have no name in this release.
        /// </summary>
        abrBtnModeCCV
    }

    // RC02B_Release_42 009.
    [EnumVersion("CStngsSysMMI", "abrBtnModeTypes", "2.76.40", "mpm/include/stngssys.h", "CYSAVIA (2.76.40)-(01.03.2021)" )]
    public enum CStngsSysMMI_abrBtnModeTypes_v2_76_40
    {
        abrBtnModeDis,
        abrBtnModeABR,
        abrBtnModeCCV,
        abrBtnModeUV,
        abrBtnModeOV,
        abrBtnModeUF,
        abrBtnModeOF,
        abrBtnModeVU,
        abrBtnModeCU,
        abrBtnModeBF,
        abrBtnModeLS,
        abrBtnModeNVS,
        abrBtnModeNAP,
        /// <summary>
        /// NSOC is 13 here but absent from 2.76.69 and 2.76.7. A stored 13 has a name only in this
        /// and later lists.
        /// </summary>
        abrBtnModeNSOC // RC02B_Release 38
    }

    // 2.76.69_Release 012.
    [EnumVersion("CStngsSysMMI", "abrBtnModeTypes", "2.76.69", "mpm/include/stngssys.h", "CYSAVIA (2.76.69)-(11.06.2020)" )]
    public enum CStngsSysMMI_abrBtnModeTypes_v2_76_69
    {
        abrBtnModeDis,
        abrBtnModeABR,
        abrBtnModeCCV,
        abrBtnModeUV,
        abrBtnModeOV,
        abrBtnModeUF,
        abrBtnModeOF,
        abrBtnModeVU,
        abrBtnModeCU,
        abrBtnModeBF,
        abrBtnModeLS,
        abrBtnModeNVS,
        /// <summary>
        /// NAP is 12, the last mode of 2.76.69. The same 13 modes are listed for 2.76.7.
        /// </summary>
        abrBtnModeNAP
    }
    [EnumVersion("CStngsSysMMI", "abrBtnModeTypes", "2.76.7", "mpm/include/stngssys.h", "CYSAVIA (2.76.7)-(12.12.2019)" )]
    public enum CStngsSysMMI_abrBtnModeTypes_v2_76_7
    {
        abrBtnModeDis,
        abrBtnModeABR,
        abrBtnModeCCV,
        abrBtnModeUV,
        abrBtnModeOV,
        abrBtnModeUF,
        abrBtnModeOF,
        abrBtnModeVU,
        abrBtnModeCU,
        abrBtnModeBF,
        abrBtnModeLS,
        abrBtnModeNVS,
        abrBtnModeNAP
    }
    [EnumVersion("CStngsSysMMI", "abrBtnModeTypes", "2.77.3", "mpm/include/stngssys.h", "CYSAVIA (2.77.3)-(09.04.2021)" )]
    public enum CStngsSysMMI_abrBtnModeTypes_v2_77_3
    {
        abrBtnModeDis,
        abrBtnModeABR,
        abrBtnModeCCV,
        abrBtnModeUV,
        abrBtnModeOV,
        abrBtnModeUF,
        abrBtnModeOF,
        abrBtnModeVU,
        abrBtnModeCU,
        abrBtnModeBF,
        abrBtnModeLS,
        abrBtnModeNVS,
        abrBtnModeNAP,
        abrBtnModeNSOC, // RC02B_Release 38
        /// <summary>
        /// ROCOF is 14, appended after NSOC at 13. Modes 0 to 13 keep the codes they had in
        /// 2.76.40.
        /// </summary>
        abrBtnModeROCOF
    }
    // RC66. 042. !! Change to LAST version !!, also add one to LAST version for RC66, 
    // RC68. 008. Added abrBtnModeVVS     

    [EnumVersion("CStngsSysMMI", "abrBtnModeTypes", "2.83.1", "mpm/include/stngssys.h", "CYSAVIA (2.83.001)-(19.10.2023)" )]
    public enum CStngsSysMMI_abrBtnModeTypes_v2_84_1
    {
        abrBtnModeDis,
        abrBtnModeABR,
        abrBtnModeCCV,
        abrBtnModeUV,
        abrBtnModeOV,
        abrBtnModeUF,
        abrBtnModeOF,
        abrBtnModeVU,
        abrBtnModeCU,
        abrBtnModeBF,
        abrBtnModeLS,
        abrBtnModeNVS,
        abrBtnModeNAP,
        abrBtnModeNSOC, // RC02B_Release 38
        abrBtnModeROCOF,
        /// <summary>
        /// VVS is 15, appended last, so modes 0 to 14 keep their 2.77.3 codes.
        /// </summary>
        abrBtnModeVVS
    }

	// RC66. 042. !! Change to LAST version !!, also add one to LAST version for RC66, YES      // RC66. 005.
    // Last version is the one most frequently referred to (e.g. here), the others are omitted, e.g. in CBxValue, so no new rules, just names as above.
	// This is not an issue, the fallback process uses names to identify that an enum current value is still clean.
    [EnumLastVersion( typeof( CStngsSysMMI_abrBtnModeTypes_v2_84_1 ) )]
    public enum CStngsSysMMI_abrBtnModeTypes_LastVer
    {
        /// <summary>
        /// Mirrors the 2.84.1 list name for name and value. The fallback process matches by name,
        /// so a new mode must be added to both lists with the same name.
        /// </summary>
        abrBtnModeDis,
        abrBtnModeABR,
        abrBtnModeCCV,
        abrBtnModeUV,
        abrBtnModeOV,
        abrBtnModeUF,
        abrBtnModeOF,
        abrBtnModeVU,
        abrBtnModeCU,
        abrBtnModeBF,
        abrBtnModeLS,
        abrBtnModeNVS,
        abrBtnModeNAP,
        abrBtnModeNSOC, // RC02B_Release 38
        abrBtnModeROCOF,
        /// <summary>
        /// 15. Any new mode goes after this entry, so that earlier codes stay unchanged.
        /// </summary>
        abrBtnModeVVS
    }
}
