/*
 * Numbers the value slots of the CStateIdent state for several releases, each tagged by
 * EnumVersion with its release, source header and revision. Each module (MPM, DRVM, PSM, IOM, BTM)
 * owns a block of eight numbers. Because of those blocks, a later release can fill a reserved MPM
 * slot without moving the other modules. The LastVer enum repeats the newest layout under the type
 * its EnumLastVersion attribute names, and adds readable aliases.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Values must stay equal to those of CStateIdent_valTypes_v2_79_7, the type the attribute
    /// names; MPM fills 0 to 7 with no gap.
    /// </summary>
    [EnumLastVersion(typeof(CStateIdent_valTypes_v2_79_7))]
    public enum CStateIdent_valTypes_LastVer
    {
        valMPM_ver,
        valMPM_major,
        valMPM_minor,
        valMPM_hardw,
        valMPM_serN,
        valMPM_major_minor,
        valMPM_build,
        valMPM_internalVersion,
        valDRVM_ver,
        valDRVM_major,
        valDRVM_minor,
        valDRVM_hardw,
        valDRVM_serN,
        /// <summary>
        /// The explicit 15 leaves 13 and 14 unused so PSM starts at 16; the same pattern puts IOM
        /// at 24, BTM at 32 and each rsrvd on its block's last slot (23, 31, 39).
        /// </summary>
        valDRVM_rsrvd = 15,
        valPSM_ver,
        valPSM_major,
        valPSM_minor,
        valPSM_hardw,
        valPSM_serN,
        valPSM_rsrvd = 23,
        valIOM_ver,
        valIOM_major,
        valIOM_minor,
        valIOM_hardw,
        valIOM_serN,
        valIOM_rsrvd = 31,
        valBTM_ver,
        valBTM_major,
        valBTM_minor,
        valBTM_hardw,
        valBTM_serN,
        valBTM_rsrvd = 39,
        /// <summary>
        /// Gets 40, one past valBTM_rsrvd, which is not the count of named members.
        /// </summary>
        valTypeLast,
        /// <summary>
        /// Names used by 017 (RC5HwInfos): version string, major (main) and minor (assembly) version, hardware project;
        /// for MPM also the build and internal version, which RC5HwInfos reads as the master/slave offsets.
        /// </summary>
        MpmVerStr = valMPM_ver,
        /// <summary>
        /// Each alias is set explicitly to an existing member, so it shares that number
        /// (MpmMainOffset is 6, MpmSlaveOffset is 7) and does not shift valTypeLast from 40.
        /// </summary>
        MpmMainVer = valMPM_major,
        MpmAssyVer = valMPM_minor,
        MpmProj = valMPM_hardw,
        MpmMainOffset = valMPM_build,
        MpmSlaveOffset = valMPM_internalVersion,
        DrvmVerStr = valDRVM_ver,
        DrvmMainVer = valDRVM_major,
        DrvmAssyVer = valDRVM_minor,
        DrvmProj = valDRVM_hardw,
        PsmVerStr = valPSM_ver,
        PsmMainVer = valPSM_major,
        PsmAssyVer = valPSM_minor,
        PsmProj = valPSM_hardw,
        Iom2VerStr = valIOM_ver,
        Iom2MainVer = valIOM_major,
        Iom2AssyVer = valIOM_minor,
        Iom2Proj = valIOM_hardw
    }

    [EnumVersion("CStateIdent", "valTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateIdent_valTypes_v2_45_0
    {
        valMPM_ver,
        valMPM_major,
        valMPM_minor,
        valMPM_hardw,
        valMPM_serN,
        /// <summary>
        /// Only five MPM values exist here; the explicit 7 keeps DRVM at 8, as in the later
        /// layouts.
        /// </summary>
        valMPM_rsrvd = 7,
        valDRVM_ver,
        valDRVM_major,
        valDRVM_minor,
        valDRVM_hardw,
        valDRVM_serN,
        valDRVM_rsrvd = 15,
        valPSM_ver,
        valPSM_major,
        valPSM_minor,
        valPSM_hardw,
        valPSM_serN,
        valPSM_rsrvd = 23,
        valIOM_ver,
        valIOM_major,
        valIOM_minor,
        valIOM_hardw,
        valIOM_serN,
        valIOM_rsrvd = 31,
        valBTM_ver,
        valBTM_major,
        valBTM_minor,
        valBTM_hardw,
        valBTM_serN,
        valBTM_rsrvd = 39,
        valTypeLast,
    }

    [EnumVersion("CStateIdent", "valTypes", "2.57.2", "mpm/include/statesys.h", "281ff4d7f8cae464dce1143d6bd01ddc1b4aae79")]
    public enum CStateIdent_valTypes_v2_57_2
    {
        valMPM_ver,
        valMPM_major,
        valMPM_minor,
        valMPM_hardw,
        valMPM_serN,
        valMPM_major_minor,
        valMPM_build,
        /// <summary>
        /// Implicitly 7, one after valMPM_build at 6, so this release still fills exactly the
        /// eight-slot MPM block, with 5 and 6 newly used.
        /// </summary>
        valMPM_rsrvd,
        valDRVM_ver,
        valDRVM_major,
        valDRVM_minor,
        valDRVM_hardw,
        valDRVM_serN,
        valDRVM_rsrvd = 15,
        valPSM_ver,
        valPSM_major,
        valPSM_minor,
        valPSM_hardw,
        valPSM_serN,
        valPSM_rsrvd = 23,
        valIOM_ver,
        valIOM_major,
        valIOM_minor,
        valIOM_hardw,
        valIOM_serN,
        valIOM_rsrvd = 31,
        valBTM_ver,
        valBTM_major,
        valBTM_minor,
        valBTM_hardw,
        valBTM_serN,
        valBTM_rsrvd = 39,
        valTypeLast,
    }

    [EnumVersion("CStateIdent", "valTypes", "2.79.7", "mpm/include/statesys.h", "TELCOMMS (2.79.007)-(30.01.2023)")]
    public enum CStateIdent_valTypes_v2_79_7
    {
        valMPM_ver,
        valMPM_major,
        valMPM_minor,
        valMPM_hardw,
        valMPM_serN,
        valMPM_major_minor,
        valMPM_build,
        /// <summary>
        /// Slot 7, reserved in the earlier layouts, now holds valMPM_internalVersion; every other
        /// number is unchanged.
        /// </summary>
        valMPM_internalVersion,
        valDRVM_ver,
        valDRVM_major,
        valDRVM_minor,
        valDRVM_hardw,
        valDRVM_serN,
        valDRVM_rsrvd = 15,
        valPSM_ver,
        valPSM_major,
        valPSM_minor,
        valPSM_hardw,
        valPSM_serN,
        valPSM_rsrvd = 23,
        valIOM_ver,
        valIOM_major,
        valIOM_minor,
        valIOM_hardw,
        valIOM_serN,
        valIOM_rsrvd = 31,
        valBTM_ver,
        valBTM_major,
        valBTM_minor,
        valBTM_hardw,
        valBTM_serN,
        valBTM_rsrvd = 39,
        valTypeLast,
    }
}
