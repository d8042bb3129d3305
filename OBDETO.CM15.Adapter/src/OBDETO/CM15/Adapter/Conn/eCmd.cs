/*
 * Lists command kinds, from session setup and identity reads through switching, protection
 * toggles, erases, passwords, log and settings transfers and firmware upload, ending with Unknown.
 * No member is given an explicit value, so each one's number is its position counted from Connect
 * at 0. Adding or moving a member renumbers every member after it.
 */
namespace OBDETO.CM15.Adapter.Conn
{
    internal enum eCmd
    {
        Connect,
        Disconnect,
        NotifySectionStructure,
        NotifyDeviceTypeChanged,
        ReadObjVers,
        ReadSubFunc,
        ReadHwVerInfos,

        SyncDateTime,

        RemoteOn,
        RemoteOff,
        WiFiOn, 
        WiFiOff,
        ShowEMOn,
        ShowEMOff,

        ResetDSP,
        RestartComms,

        ReadData,
        WriteData,

        Grp1,
        Grp2,
        Grp3,
        Grp4,

        MainSwitchOff,
        MainSwitchOn,
        
        /// <summary>
        /// From ProtOn (24) through LASoff (75), each on member has an even value and its off
        /// partner has the next odd one, for example EFon 26 and EFoff 27.
        /// </summary>
        ProtOn,
        ProtOff,

        EFon,
        EFoff,
        SEFon,
        SEFoff,
        ARon,
        ARoff,
        ABRon,
        ABRoff,
        HLon,
        HLoff,
        CCVon,
        CCVoff,
        UVon,
        UVoff,
        UFon,
        UFoff,
        LSon,
        LSoff,
        VUon,
        VUoff,
        CUon,
        CUoff,
        NVSon,
        NVSoff,
        OVon,
        OVoff,
        OFon,
        OFoff,

        NAPon,

        NAPoff,
        SECon,
        SECoff,
        BFSon,
        BFSoff,
        LPon, 
        LPoff,
        OP1on,
        OP1off,

        BFon,

        BFoff,
        UPon,
        UPoff,

        OTon, 

        OToff,
        MSDon, 
        MSDoff,

        ESPon,

        ESPoff,
        LASon,
        LASoff,

        EraseProtCtrs,
        EraseTCICtrs, 
        EraseTDICtrs,
        EraseEnergyMeters,

        EraseLogs,
        EraseLogsAll,
        EraseMeterLogs,
        ClearEMLog, 

        ResetFaultFlags, 
        SetTotalCO, 
        SetContactWear,
        SetBatteryLifetime,

        TripWithABR,
        SetGroupXonAll,
        DeblockingArcLockout, 

        SignalOn,
        SignalOff,

        MeterVerifOn, 
        MeterVerifOff,

        Btn1, 
        Btn2,
        Btn3,
        Btn8on, 
        Btn8off,
        Btn9on,
        Btn9off,

        SetProtPswd,
        SetCommsPswd,
        SetSystemPswd,

        SetPCIPswd,
        SetMeterPswd,
        ReadMeterPswd,

        ReadSysStatus,
        ReadSysStatusAll,

        ReadLogLdProf,
        ReadLogChMsg,
        ReadLogEvent,
        ReadLogMalf,
        ReadLogFltProf,
        ReadLogComms,
        ReadLogElectricPower,
        ReadLogMonthElectricPower,
        ReadLogMeterEvent,
        ReadLogMeterChangeLog,
        ReadLogOsc,

        ReadSysStngs,
        ReadProtStngs,
        ReadCommsStngs,
        ReadMeterStngs,
        ReadUddgStngs,
        ReadAllSettings,

        /// <summary>
        /// Each write member sits six after its read counterpart above, for example ReadSysStngs
        /// 121 and WriteSysStngs 127, or ReadAllSettings 126 and WriteAllSettings 132.
        /// </summary>
        WriteSysStngs,
        WriteProtStngs,
        WriteCommsStngs,
        WriteMeterStngs,
        WriteUddgStngs,
        WriteAllSettings,

        UploadSoft,
        ApplyAllUploadedSoftware,

        /// <summary>
        /// As the last member, Unknown takes 135, one past ApplyAllUploadedSoftware at 134.
        /// </summary>
        Unknown
    }
}
