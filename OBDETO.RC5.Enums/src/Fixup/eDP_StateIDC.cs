/*
 * Assigns an int value to each state identifier in one enum, and tags every member with an
 * EnumItemVersion attribute. A member without an initializer takes the value of the member
 * declared just before it plus one, so declaration order and numeric order differ wherever an
 * explicit value appears. DummyOn through UnreadRecsLogMalf run from 0 to 51 with no gaps.
 * TypeLastAll then jumps to 90, and TripsOV brings the count back to 52, after which later members
 * fill upward from there. Because values come from position, inserting or moving a member without
 * an initializer shifts every following value up to the next explicit one.
 */
using System.Xml.Serialization;

namespace OBDETO.RC5.Enums.Fixup
{
    public enum eDP_StateIDC
    {
        /// <summary>
        /// DummyOn is 0 because an enum's first member defaults to zero; the trailing numbers in
        /// these comments are only notes, and the compiler does not check them.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        DummyOn, //0
        [EnumItemVersion("2.45.0")]
        RemoteOn,
        [EnumItemVersion("2.45.0")]
        Lockout,
        [EnumItemVersion("2.45.0")]
        ProtActive,
        [EnumItemVersion("2.45.0")]
        ARinitiated,
        [EnumItemVersion("2.45.0")]
        ProtOn,
        [EnumItemVersion("2.45.0")]
        EFon,
        [EnumItemVersion("2.45.0")]
        SEFon,
        [EnumItemVersion("2.45.0")]
        LLon,
        [EnumItemVersion("2.45.0")]
        CLPon,
        [EnumItemVersion("2.45.0")]
        ARon,
        [EnumItemVersion("2.45.0")]
        ABRon,
        [EnumItemVersion("2.45.0")] //12
        ActiveGrpN,

        /// <summary>
        /// The Trips counters take 13 (TripsBF) to 21 (TripsLS); the Reclosures counters and
        /// TotalCO, MechWear and ContactWear follow at 22 to 29.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        TripsBF,
        [EnumItemVersion("2.45.0")]  
        TripsOC,
        [EnumItemVersion("2.45.0")] //15
        TripsEF,
        [EnumItemVersion("2.45.0")]
        TripsSEF,
        [EnumItemVersion("2.45.0")]
        TripsVU,
        [EnumItemVersion("2.45.0")]
        TripsCU,
        [EnumItemVersion("2.45.0")]
        TripsUV,
        [EnumItemVersion("2.45.0")]
        TripsUF,
        [EnumItemVersion("2.45.0")] //21
        TripsLS,

        [EnumItemVersion("2.45.0")]
        ReclosuresAROC,
        [EnumItemVersion("2.45.0")]
        ReclosuresARSEF,
        [EnumItemVersion("2.45.0")]
        ReclosuresARUV,
        [EnumItemVersion("2.45.0")]
        ReclosuresARUF,
        [EnumItemVersion("2.45.0")]
        ReclosuresABR,
        [EnumItemVersion("2.45.0")]
        TotalCO,
        [EnumItemVersion("2.45.0")]
        MechWear,
        [EnumItemVersion("2.45.0")]
        ContactWear,

        [EnumItemVersion("2.45.0")]
        FillingLogChMsg, //30
        [EnumItemVersion("2.45.0")]
        FillingLogComms,
        [EnumItemVersion("2.45.0")]
        FillingLogEvent,
        [EnumItemVersion("2.45.0")]
        FillingLogLdProf,
        [EnumItemVersion("2.45.0")]
        FillingLogFltProf,
        [EnumItemVersion("2.45.0")]
        FillingLogMalf,
        [EnumItemVersion("2.45.0")]
        FillingLogSys,

        [EnumItemVersion("2.45.0")]
        MalfAny,
        [EnumItemVersion("2.45.0")]
        WarnAny, //38

        [EnumItemVersion("2.45.0")]
        RCMfault, //39

        [EnumItemVersion("2.45.0")]
        DoorOpen, //40


        /// <summary>
        /// TypeLast is 41, one past DoorOpen, but it is not the largest value: ActiveGrpN1 to
        /// ActiveGrpN4 count on to 42 to 45.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        TypeLast, //41

        [EnumItemVersion("2.45.0")]
        ActiveGrpN1, //42
        [EnumItemVersion("2.45.0")]
        ActiveGrpN2,
        [EnumItemVersion("2.45.0")]
        ActiveGrpN3,
        [EnumItemVersion("2.45.0")]
        ActiveGrpN4,


        /// <summary>
        /// The UnreadRecs members take 46 to 51, so UnreadRecsLogMalf is 51.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        UnreadRecsLogChMsg,  //46
        [EnumItemVersion("2.45.0")]
        UnreadRecsLogComms, 
        [EnumItemVersion("2.45.0")]
        UnreadRecsLogEvent, 
        [EnumItemVersion("2.45.0")]
        UnreadRecsLogLdProf, 
        [EnumItemVersion("2.45.0")]
        UnreadRecsLogFltProf, 
        [EnumItemVersion("2.45.0")]
        UnreadRecsLogMalf,

        /// <summary>
        /// TypeLastAll is set explicitly to 90 and is declared before members that have lower
        /// values.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        TypeLastAll = 90,


        /// <summary>
        /// TripsOV = 52 resumes counting just after UnreadRecsLogMalf (51), so ReclosuresAROV is
        /// 53, TripsOF 54 and ReclosuresAROF 55.
        /// </summary>
        [EnumItemVersion("2.50.0")]
        TripsOV = 52,
        [EnumItemVersion("2.50.0")]
        ReclosuresAROV, //53

        [EnumItemVersion("2.57.4")]
        TripsOF,
        [EnumItemVersion("2.57.4")]
        ReclosuresAROF, 

        /// <summary>
        /// IEC104Service is fixed at 57, and ReclosuresARLS, declared after it, is fixed at 56;
        /// without its initializer ReclosuresARLS would be 58.
        /// </summary>
        [EnumItemVersion("2.58.4")]
        IEC104Service = 57, //57

        [EnumItemVersion("2.62.0")]
        ReclosuresARLS = 56,

        /// <summary>
        /// CCVon needs its own initializer, because counting on from ReclosuresARLS (56) would give
        /// 57, which is already IEC104Service. From 58 the next members count upward, so TripsNVS
        /// is 59 and TripsSEFSEC is 72.
        /// </summary>
        [EnumItemVersion("2.67.0")]
        CCVon = 58, //58

        [EnumItemVersion("2.75.0")]
        TripsNVS,
        [EnumItemVersion("2.75.0")]
        TripsNAP, //60
        [EnumItemVersion("2.75.0")]
        ReclosuresARNAP,
        [EnumItemVersion("2.75.0")]
        TripsSEC,
        [EnumItemVersion("2.75.0")]
        ReclosuresSEC, //63
        [EnumItemVersion("2.75.0")]
        OCFlagOn,
        [EnumItemVersion("2.75.0")]
        EFFlagOn,
        [EnumItemVersion("2.75.0")]
        SEFFlagOn,
        [EnumItemVersion("2.75.0")]
        OCIDFltDetections,
        [EnumItemVersion("2.75.0")]
        EFIDFltDetections,
        [EnumItemVersion("2.75.0")]
        SEFIDFltDetections,
        [EnumItemVersion("2.75.0")]
        TripsOCSEC, //70
        [EnumItemVersion("2.75.0")]
        TripsEFSEC,
        [EnumItemVersion("2.75.0")]
        TripsSEFSEC,


        /// <summary>
        /// These flags take 73 (UVon) to 85 (AllEnabledProton); SagsABC to SwellRST then take 86 to
        /// 89.
        /// </summary>
        [EnumItemVersion("2.76.7")]
        UVon,
        [EnumItemVersion("2.76.7")]
        OVon,
        [EnumItemVersion("2.76.7")]
        UFon,
        [EnumItemVersion("2.76.7")]
        OFon,
        [EnumItemVersion("2.76.7")]
        VUon,
        [EnumItemVersion("2.76.7")]
        CUon,
        [EnumItemVersion("2.76.7")]
        BFon, //79
        [EnumItemVersion("2.76.7")]
        LSon,
        [EnumItemVersion("2.76.7")]
        NVSon,
        [EnumItemVersion("2.76.7")]
        NAPon,
        [EnumItemVersion("2.76.7")]
        VoltProton,
        [EnumItemVersion("2.76.7")]
        FreqProton,
        [EnumItemVersion("2.76.7")]
        AllEnabledProton, //85

        [EnumItemVersion("2.76.69")]
        SagsABC,
        [EnumItemVersion("2.76.69")]
        SagsRST,
        [EnumItemVersion("2.76.69")]
        SwellABC,
        [EnumItemVersion("2.76.69")]
        SwellRST,



        /// <summary>
        /// This group passes two version strings to EnumItemVersion where the other members pass
        /// one; its values count on from SwellRST.
        /// </summary>
        [EnumItemVersion("2.76.40", "2.76.44")]
        TripsNSOC,
        [EnumItemVersion("2.76.40", "2.76.44")]
        TripsROCOF,
        [EnumItemVersion("2.76.40", "2.76.44")]
        NSOCon,
        [EnumItemVersion("2.76.40", "2.76.44")]
        ROCOFon,

        [EnumItemVersion("2.83.1")]
        TripsVVS,
        [EnumItemVersion("2.83.1")]
        VVSon,
        
    }
}
