using System.Runtime.CompilerServices;
using CYDENOR.Common;

[assembly: InternalsVisibleTo("OBDETO.CM15")]
[assembly: InternalsVisibleTo("OBDETO.CM15.Adapter")]
[assembly: InternalsVisibleTo("OBDETO.CM15.Structs.Tests")]
[assembly: InternalsVisibleTo("CM15Controller")]

namespace OBDETO.CM15.Structs
{
    /// <summary>
    /// Firmware component identifiers. The numeric values are exchanged, so do not renumber them.
    /// </summary>
    public enum eCM15FwType
    {
        Unknown = 0,
        DSP = 1,
        SBM = 2,
        DRVM = 3,
        IOM = 4,
        Host = 5,
        CPM       = 6,
        Menu = 7,
        Comms = 8,
        AllMerged = 9,

        // Names of the firmware upload task (007): the CM's own parts under their old names,
        // the other components as new codes.
        CmDspFw = DSP,
        CmMainCode = Host,
        CmBootCode = 10,
        CmFirstDspFw = 11,
        LocalUiFw = 12,
        RecbaseMngFw = 13,
        RecbaseRpcFw = 14,
        RecbaseFpgaFw = 15,
    }

    /// <summary>
    /// Values are implicit up to SSC (22), and OF5 is explicitly 23. Inserting a member before OF5
    /// would shift all implicit values up to and including SSC.
    /// </summary>
    public enum eCM15RecloserType
    {
        [XmlTag("1")] NA,
        [XmlTag("RRE6")] RRE6,
        [XmlTag("RLE6")] RLE6,
        [XmlTag("RLE5")] RLE5,
        // The models RealV2/RealV3 are CM_15_4/CM_15_5 (eCM15Type), so their LBS is RLE4/RLE5 (CM15Helper
        // GetCMtype, GetFunctionality). Placed here, where Mono's Enum.GetName keeps the own names; RLE4
        // stays 4 (RLE5 + 1).
        RealV2LBS = RLE4, RealV3LBS = RLE5,
        [XmlTag("RLE4")] RLE4,
        [XmlTag("OF2")] OF2,
        [XmlTag("MI3")] MI3,
        [XmlTag("RI2")] RI2,
        [XmlTag("FMI3")] FMI3,
        [XmlTag("MT")] MT,
        [XmlTag("TF")] TF,
        [XmlTag("RRE4")] RRE4,
        [XmlTag("EP")] EP,
        [XmlTag("RRE5")] RRE5,
        [XmlTag("REN4")] REN4,
        [XmlTag("REN5")] REN5,
        [XmlTag("CP2")] CP2,
        [XmlTag("CP3")] CP3,
        [XmlTag("CP4")] CP4,
        [XmlTag("CP5")] CP5,
        [XmlTag("CP6")] CP6,
        [XmlTag("SRMU")] SRMU,
        [XmlTag("SSC")] SSC,
        /// <summary>
        /// The tag text differs from the member name and contains a space. Lookups by tag must use
        /// "OFx 5".
        /// </summary>
        [XmlTag("OFx 5")] OF5 = 23,
        [XmlTag("MI5")] MI5,
        [XmlTag("RI5")] RI5,
        [XmlTag("FMI5")] FMI5,
        [XmlTag("SMTS")] SMTS = 27,
        /// <summary>
        /// From here on the tags do not follow the member names, for example OF3_I maps to "OFA7".
        /// </summary>
        [XmlTag("OFA7")] OF3_I = 28,
        [XmlTag("MIA9")] MI3_I,
        [XmlTag("RIA8")] RI3_I,

        /// <summary>
        /// Marked Secret and placed at 100 and up, well apart from the ordinary range.
        /// </summary>
        [XmlTag("OF3", eTagFlags.Secret)] OF3 = 100,
        [XmlTag("RI3", eTagFlags.Secret)] RI3,
        [XmlTag("OF4", eTagFlags.Secret)] OF4,

        /// <summary>
        /// No type. A connection made with it (or with ctr_001, the type the connect task uses)
        /// takes the type the controller reports.
        /// </summary>
        Undefined = NA,
        Unknown = NA,
        CrNone = NA,
        ctr_001 = Undefined,
        /// <summary>
        /// Skeleton used when merging settings changes; not a real recloser.
        /// </summary>
        _Template = -1,

        // Names of the other code generations, each a type of its own (codes kept below 256,
        // since the settings store the type in one byte).
        RCL7 = 103, RCL7_1, RCL9, RCL9_1,
        CM15_2 = 107, CM15_3, CM15_4, CM15_5, CM15_6, CM15_7, CM15_8, CM15_9,
        // ThreePhase, ThreePhaseIN and SingleP are written to the device (codes below 100);
        // TwoPhaseIN1/TwoPhaseDIN1 are their GUI forms with flavor Type1 (100 and up).
        ThreePhase = 31, ThreePhaseIN = 32, SingleP = 33,
        TwoPhaseIN1 = 115, TwoPhaseDIN1 = 116,
        CASectionalizerV2 = 120, CALBSV2, CADisconnector,
        RealRecloserV2 = 123, RealDisconnector, RealLBSV2, RealSectionalizerV2,
        RealV2Sectionalizer = 128, RealV2Recloser, RealV2Disconnector, RealV2LBSV2,
        RealV3Sectionalizer = 133, RealV3Recloser, RealV3Disconnector, RealV3RecloserV2, RealV3SectionalizerV2, RealV3LBSV2,
        RealV4Sectionalizer = 139, RealV4Recloser, RealV4Disconnector,
        RealV7RecloserV2 = 142, RealV7SectionalizerV2, RealV7LBSV2,
        REC_MainIncomer = 145, REC_MainIncomer_IOI, REC_MainIncomer_55,
        REC_ReserveIncomer, REC_ReserveIncomer_IOI, REC_ReserveIncomer_55,
        REC_OutFeeder, REC_OutFeeder_IOI, REC_OutFeeder_55,
        REC_Radial_re4, REC_Radial_55, REC_Radial_re5,
        REC_FramDisconnector_re4, REC_FramDisconnector_re5, REC_FramDisconnector_re6,
        REC_PowerCollProtect_re4, REC_PollCollProtecSm,
        REC_CabinePrimariaSm2, REC_CabinePrimariaSm3, REC_CabinePrimariaSm4, REC_CabinePrimariaSm5, REC_CabinePrimariaSm6,
    }

    /// <summary>
    /// Values 0 to 10 are explicit, so members can be reordered without changing codes.
    /// </summary>
    public enum eCM15Revision
    {
        _220_0 = 0,
        _220_1 = 1,
        _220_2 = 2,
        _220_3 = 3,
        _220_4 = 4,
        _220_5 = 5,
        _220_6 = 6,
        _220_7 = 7,
        _220_8 = 8,
        _220_9 = 9,
        _220_M1_R = 10,

        /// <summary>Plain "220" in a pack's CM type list: the base revision.</summary>
        _220 = _220_0,
        /// <summary>No revision known.</summary>
        None = -1,
    }

    public enum eCM15Stngs
    {
        SystemSettings = 0,
        ProtectionSettings = 1,
        CommsSettings_General = 2,
        Points_Modbus = 3,
        Points_DNP3 = 4,
        Points_IEC = 5,
        EnergyMeterSettings = 6,
        UDDGSettings = 7,
        PassiveTariffSchedule = 8,
        ActiveTariffSchedule = 9,

        // Names used when preparing settings files (009)
        Sys = SystemSettings,
        Prot = ProtectionSettings,
        Comms = CommsSettings_General,
        ModbusMappingTable = Points_Modbus,
        DNP3MappingTable = Points_DNP3,
        IEC104ExchangeTable = Points_IEC,
        EnergyMeter_rs = EnergyMeterSettings,
        EnergyMeter_schedule = PassiveTariffSchedule,
        UDDG = UDDGSettings,

        // Names the write-settings task (007) reads the parts of each settings area by
        TripPO = SystemSettings,
        ClosePO = ProtectionSettings,
        PosPO = CommsSettings_General,
        PosInp = Points_Modbus,
        PosRes = Points_DNP3,
        PosHL1 = Points_IEC,
        ResetPO = EnergyMeterSettings,
        Lamps = UDDGSettings,
    }

    /// <summary>
    /// Every type is marked Draft, and each tag adds an "A" suffix to the member name.
    /// </summary>
    public enum eCM15Type
    {
        // The models RecloserHelper.GetRCType names, as the New-recloser dialog offers them (see
        // README); first, where Mono's Enum.GetName gives the own names.
        CA = CM_15_2,
        Real = CM_15_3,
        RealV2 = CM_15_4,
        RealV3 = CM_15_5,
        RealV4 = CM_15_6,
        RealV7 = CM15_CYDENOR_Power_B1,
        [XmlTag("CM 15-2A", eTagFlags.Draft)] CM_15_2 = 0,
        [XmlTag("CM 15-3A", eTagFlags.Draft)] CM_15_3 = 1,
        [XmlTag("CM 15-4A", eTagFlags.Draft)] CM_15_4 = 2,
        [XmlTag("CM 15-5A", eTagFlags.Draft)] CM_15_5 = 3,
        [XmlTag("CM 15-6A", eTagFlags.Draft)] CM_15_6 = 4,
        [XmlTag("CM 15-7A", eTagFlags.Draft)] CM_15_7 = 5,
        [XmlTag("CM 15-2AI", eTagFlags.Draft)] CM_15_2I = 6,
        [XmlTag("CM 15-3AI", eTagFlags.Draft)] CM_15_3I = 7,

        CM15_2 = CM_15_2,
        CM15_3 = CM_15_3,
        CM15_4 = CM_15_4,
        CM15_5 = CM_15_5,
        CM15_6 = CM_15_6,
        /// <summary>Flavor value (system settings 901.5) of the two-phase variants.</summary>
        Type1 = 8,
        CM15_CYDENOR_Power_B1 = 15,
        _Unknown = -1,
    }

    /// <summary>
    /// Value-type codes used by DataPoint attributes. The values have gaps, so they are explicit
    /// codes rather than a sequence.
    /// </summary>
    public enum eVT
    {
        Undef = 0,
        enm = 1,    //enum
        str = 2,    //string (ASCIIZ– ASCII Z terminate
        u08 = 5,    //unsigned byte
        u16 = 6,    //unsigned word (16 bits)
        u32 = 8,    //unsigned dword (32 bits)
        i16 = 12,    //signed word (16 bits)
        i32 = 14,    //signed dword (32 bits)
        f32 = 17,    //float(32 bits)
        timeHHMM = 19,   //time, 2 bytes, hour+minutes
        Password_BCD = 20,   //password, 4 bytes, BCD
        Date = 21,   //date , 3 bytes, day+month+year
        Seq = 22,   //phase sequence
        TCC = 23,   //TCC curve

        // Names used by the settings/log code (CM15Val, CM15ChangeLogRec, CM15ProtSettings):
        // aliases of the codes above where one exists, the rest in their own range.
        None = Undef,
        Enum = enm,
        Integer = u32,
        SignedInteger = i32,
        s32 = i32,
        Float = f32,
        TimeHHMM = timeHHMM,
        BCDPassword = Password_BCD,
        FloatArray = TCC,
        Boolean = 100,
        TimeSpan = 101,
        DateTime = 102,
        UnixDateTime = 103,
        // Fields that are no values (CM15Val.GetValues skips them): the curves, which
        // CM15ProtSettings reads apart, and the reserved bytes.
        Reserved = TCC,
        AROCSeq = 105,
        TimeOvrCurr = 106,
    }

    /// <summary>
    /// Values are implicit and depend on the order of the members. Append new members only at the
    /// end, as ISM15_Mono1_S was.
    /// </summary>
    enum eSMType
    {
        [XmlTag("Shell")] Shell_1,
        [XmlTag("Shell2")] Shell_2,
        [XmlTag("OSM35 Smart 1")] OSM35_Smart1,
        [XmlTag("ISM15 Mono 1")] ISM15_Mono1,
        [XmlTag("ISM15 LD 1", eTagFlags.Draft)] ISM15_LD1,
        [XmlTag("ISM25 LD 1", eTagFlags.Draft)] ISM25_LD1,
        [XmlTag("OSM15 Al 1", eTagFlags.Draft)] OSM15_Al1,
        [XmlTag("OSM25 Al 1", eTagFlags.Draft)] OSM25_Al1,
        [XmlTag("ISM15 LD 8", eTagFlags.Draft)] ISM15_LD8,
        [XmlTag("ISM15 LD 8 S", eTagFlags.Draft)] ISM15_LD8_S,
        [XmlTag("OSM15 Smart1")] OSM15_Smart1,
        [XmlTag("OSM15 Smart1W")] OSM15_Smart1_W,
        [XmlTag("ISM15 Mon2")] ISM15_Mono2,
        [XmlTag("OSM25 Smart1")] OSM25_Smart1,
        [XmlTag("OSM25 Smart1W")] OSM25_Smart1_W,
        [XmlTag("ISM15 LD 8 CP")] ISM15_LD8_CP,
        [XmlTag("ISM15 LD 1 CP")] ISM15_LD1_CP,
        [XmlTag("ISM25 LD 1 CP")] ISM25_LD1_CP,
        [XmlTag("OSM15 Smart2")] OSM15_Smart2,
        /// <summary>
        /// The member name says Shell2, but the tag is "ISM15 LD 2".
        /// </summary>
        [XmlTag("ISM15 LD 2")] ISM15_Shell2,
        [XmlTag("ISM15 LD 8 S2")] ISM15_LD8_S2,
        [XmlTag("ISM15 Mono 2 S")] ISM15_Mono2_S,
        [XmlTag("OSM35 Smart5")] OSM35_Smart5,

        [XmlTag("ISM15 Mon1S")] ISM15_Mono1_S,
    }
}
