/*
 * Three enums give names to integer positions, one enum per version of modbusInpRegTypes, and all
 * three point to the same header path in their EnumVersion attribute. Each enum is built from runs
 * that C# numbers implicitly. A member with no initializer takes the value of the member declared
 * just before it plus one, so declaration order and value order differ wherever an explicit value
 * restarts the count. Across the three versions, every name that appears in more than one of them
 * keeps the same value; later versions only add members in the 362–365 range. Within each enum,
 * all values are distinct, and some values between runs are left unnamed.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Enum for version 2.45.0. Its values run from 0 to 323 with gaps. The largest value is UD12
    /// at 323, not TypeLast. Because most members are implicit, inserting or removing a member
    /// without an initializer shifts every member after it, up to the next explicit value.
    /// </summary>
    [EnumVersion("","modbusInpRegTypes","2.45.0", "mpm/include/commspnts.h","RC02E_Release_2_45")]
    public enum modbusInpRegTypes_v2_45_0
    {
        /// <summary>
        /// The first run starts at 200 and has 16 members, so E3phhigh ends at 215. Each High
        /// member is one above the Low before it, for example Walow 200 and Wahigh 201. Values
        /// 216–231 have no name.
        /// </summary>
        modbusInpRegWalow = 200,
        modbusInpRegWahigh,
        modbusInpRegWblow,
        modbusInpRegWbhigh,
        modbusInpRegWclow,
        modbusInpRegWchigh,
        modbusInpRegW3phlow,
        modbusInpRegW3phhigh,
        modbusInpRegEalow,
        modbusInpRegEahigh,
        modbusInpRegEblow,
        modbusInpRegEbhigh,
        modbusInpRegEclow,
        modbusInpRegEchigh,
        modbusInpRegE3phlow,
        modbusInpRegE3phhigh,
        /// <summary>
        /// This run restarts at 232 and has 22 members ending at PPPRxPacketsHigh = 253. The next
        /// explicit 254 therefore continues it with no gap or overlap.
        /// </summary>
        modbusInpRegTxFramesLow = 232,
        modbusInpRegTxFramesHigh,
        modbusInpRegRxFramesLow,
        modbusInpRegRxFramesHigh,
        modbusInpRegTxBytesLow,
        modbusInpRegTxBytesHigh,
        modbusInpRegRxBytesLow,
        modbusInpRegRxBytesHigh,
        modbusInpRegIPTxDatagramsLow,
        modbusInpRegIPTxDatagramsHigh,
        modbusInpRegIPRxDatagramsLow,
        modbusInpRegIPRxDatagramsHigh,
        modbusInpRegTCPTxSegmentsLow,
        modbusInpRegTCPTxSegmentsHigh,
        modbusInpRegTCPRxSegmentsLow,
        modbusInpRegTCPRxSegmentsHigh,
        modbusInpRegTCPReTxLow,
        modbusInpRegTCPReTxHigh,
        modbusInpRegPPPTxPacketsLow,
        modbusInpRegPPPTxPacketsHigh,
        modbusInpRegPPPRxPacketsLow,
        modbusInpRegPPPRxPacketsHigh,
        /// <summary>
        /// Sixteen members run from 254 to 269 (E3phM). The trip counters that follow start
        /// implicitly at 270.
        /// </summary>
        modbusInpRegWaP = 254,
        modbusInpRegWbP,
        modbusInpRegWcP,
        modbusInpRegW3phP,
        modbusInpRegEaP,
        modbusInpRegEbP,
        modbusInpRegEcP,
        modbusInpRegE3phP,
        modbusInpRegWaM,
        modbusInpRegWbM,
        modbusInpRegWcM,
        modbusInpRegW3phM,
        modbusInpRegEaM,
        modbusInpRegEbM,
        modbusInpRegEcM,
        modbusInpRegE3phM,
        /// <summary>
        /// The trailing numbers on these lines are plain comments and C# ignores them. The actual
        /// values come from counting on from E3phM, which gives BFTrips 270 through UVTrips 276.
        /// </summary>
        modbusInpRegBFTrips,			//270
        modbusInpRegOCTrips,			//271
        modbusInpRegEFTrips,			//272
        modbusInpRegSEFTrips,			//273
        modbusInpRegVUTrips,			//274
        modbusInpRegCUTrips,			//275
        modbusInpRegUVTrips,			//276
        /// <summary>
        /// The explicit 277 equals the value UFTrips would get implicitly here. Because of that, it
        /// still holds if members are later inserted above it, as happens in later versions.
        /// </summary>
        modbusInpRegUFTrips = 277,		//277
        modbusInpRegLSTrips,            //278
        modbusInpRegAROCReclosures,		//279
        modbusInpRegARSEFReclosures,	//280
        modbusInpRegARUVReclosures,		//281
        modbusInpRegARUFReclosures,		//282
        modbusInpRegABRReclosures,		//283
        modbusInpRegTotalCO,			//284
        /// <summary>
        /// With no initializer, MechWear becomes 285 and ContactWear becomes 286, one after TotalCO
        /// at 284.
        /// </summary>
        modbusInpRegMechWear,
        modbusInpRegContactWear,
        /// <summary>
        /// The explicit 287 matches the count from ContactWear. The run goes on to ReceivedFrames
        /// at 294, and 295–296 stay unnamed before CRCErrors is set to 297.
        /// </summary>
        modbusInpRegFillingLdProf = 287,	//287
        modbusInpRegFillingLogEvent,	//288
        modbusInpRegFillingFltProf,		//289
        modbusInpRegFillingLogMalf,		//290
        modbusInpRegFillingLogChMsg,	//291
        modbusInpRegFillingLogComms,	//292
        modbusInpRegTransmittedFrames,	//293
        modbusInpRegReceivedFrames,		//294
        //struct comm_stat_t
        modbusInpRegCRCErrors = 297,	//297
        /// <summary>
        /// Timeouts is 298 and ExceptionResponses is 299. Values 300–303 are skipped before
        /// Collisions restarts at 304.
        /// </summary>
        modbusInpRegTimeouts,			//298
        modbusInpRegExceptionResponses,	//299
        //struct comm_stat_t
        modbusInpRegCollisions = 304,	//304
        modbusInpRegCallAttempts,		//305
        modbusInpRegCallUnAnswered,		//306
        modbusInpRegCallBusy,			//307
        modbusInpRegCallDropOuts,		//308
        modbusInpRegIPCRCerrors,		//309
        modbusInpRegTCPCRCerrors,		//310
        modbusInpRegPPPCRCerrors,		//311
        /// <summary>
        /// UD1 through UD12 take 312 to 323 implicitly. This makes UD12 the largest value in this
        /// enum.
        /// </summary>
        modbusInpRegUD1,                //312
        modbusInpRegUD2,
        modbusInpRegUD3,
        modbusInpRegUD4,
        modbusInpRegUD5,
        modbusInpRegUD6,
        modbusInpRegUD7,
        modbusInpRegUD8,
        modbusInpRegUD9,
        modbusInpRegUD10,
        modbusInpRegUD11,
        modbusInpRegUD12,               //323
        //non register addresses
        modbusInpRegMPMserNlow = 0,
        /// <summary>
        /// After MPMserNlow = 0, the next five members are 1 to 5. PaLow, declared much later, is
        /// set to 6 so that it follows DRVMserNhigh without overlapping it.
        /// </summary>
        modbusInpRegMPMserNhigh,
        modbusInpRegPSMserNlow,
        modbusInpRegPSMserNhigh,
        modbusInpRegDRVMserNlow,
        modbusInpRegDRVMserNhigh,
        /// <summary>
        /// FltLoc1low through FltLoc12high are 24 members covering 22–45. Ia is set to 46, directly
        /// after FltLoc12high.
        /// </summary>
        modbusInpRegFltLoc1low = 22,
        modbusInpRegFltLoc1high,
        modbusInpRegFltLoc2low,
        modbusInpRegFltLoc2high,
        modbusInpRegFltLoc3low,
        modbusInpRegFltLoc3high,
        modbusInpRegFltLoc4low,
        modbusInpRegFltLoc4high,
        modbusInpRegFltLoc5low,
        modbusInpRegFltLoc5high,
        modbusInpRegFltLoc6low,
        modbusInpRegFltLoc6high,
        modbusInpRegFltLoc7low,
        modbusInpRegFltLoc7high,
        modbusInpRegFltLoc8low,
        modbusInpRegFltLoc8high,
        modbusInpRegFltLoc9low,
        modbusInpRegFltLoc9high,
        modbusInpRegFltLoc10low,
        modbusInpRegFltLoc10high,
        modbusInpRegFltLoc11low,
        modbusInpRegFltLoc11high,
        modbusInpRegFltLoc12low,
        modbusInpRegFltLoc12high,
        //non register formatted
        modbusInpRegMPMSoftVer = 98,
        /// <summary>
        /// MPMSoftVer is 98, so PSMSoftVer is 99 and DRVMSoftVer is 100. These lie above TypeLast
        /// (95), and 96–97 have no name.
        /// </summary>
        modbusInpRegPSMSoftVer,
        modbusInpRegDRVMSoftVer,
        /// <summary>
        /// Setting this to 6 starts a run declared after values 22–100 but numbered below them. Pa
        /// through Q3phHigh fill 6–21, which closes the gap between DRVMserNhigh (5) and FltLoc1low
        /// (22).
        /// </summary>
        modbusInpRegPaLow = 6,		
        modbusInpRegPaHigh,		
        modbusInpRegPbLow,			
        modbusInpRegPbHigh,		
        modbusInpRegPcLow,
        modbusInpRegPcHigh,		
        modbusInpRegP3phLow,
        modbusInpRegP3phHigh,		//13
        modbusInpRegQaLow,
        modbusInpRegQaHigh,		
        modbusInpRegQbLow,			
        modbusInpRegQbHigh,		
        modbusInpRegQcLow,
        modbusInpRegQcHigh,		
        modbusInpRegQ3phLow,
        modbusInpRegQ3phHigh,		//21
        //stored in float format
        modbusInpRegIa = 46,		//46	
        modbusInpRegIb,			//47
        modbusInpRegIc,			//48
        modbusInpRegIn,			//49
        modbusInpRegUaP,			//50
        modbusInpRegUbP,			//51
        modbusInpRegUcP,			//52
        modbusInpRegUaM,			//53
        modbusInpRegUbM,			//54
        modbusInpRegUcM,			//55	
        modbusInpRegUabP,			//56	
        modbusInpRegUbcP,			//57
        modbusInpRegUcaP,			//58	
        modbusInpRegUabM,			//59
        modbusInpRegUbcM,			//60
        modbusInpRegUcaM,			//61
        modbusInpRegI1,			//62
        modbusInpRegI2,			//63
        modbusInpRegU1P,			//64	
        modbusInpRegU2P,			//65	
        modbusInpRegU1M,			//66
        modbusInpRegU2M,			//67
        modbusInpRegFP,			//68
        modbusInpRegFM,			//69
        modbusInpRegPa,			//70	
        modbusInpRegPb,			//71	
        modbusInpRegPc,			//72
        modbusInpRegP3ph,			//73
        modbusInpRegQa,			//74	
        modbusInpRegQb,			//75	
        modbusInpRegQc,			//76
        modbusInpRegQ3ph,			//77
        modbusInpRegPFa,			//78
        modbusInpRegPFb,			//79
        modbusInpRegPFc,			//80
        modbusInpRegPF3ph,			//81
        /// <summary>
        /// FltLoc1 to FltLoc12 take 82–93. They are separate members from the
        /// FltLoc1low/FltLoc1high style pairs at 22–45, even though the base names are the same.
        /// </summary>
        modbusInpRegFltLoc1,		//82	
        modbusInpRegFltLoc2,		//83	
        modbusInpRegFltLoc3,		//84
        modbusInpRegFltLoc4,		//85
        modbusInpRegFltLoc5,		//86	
        modbusInpRegFltLoc6,		//87	
        modbusInpRegFltLoc7,		//88
        modbusInpRegFltLoc8,		//89
        modbusInpRegFltLoc9,		//90	
        modbusInpRegFltLoc10,		//91	
        modbusInpRegFltLoc11,		//92
        modbusInpRegFltLoc12,		//93
        modbusInpRegCbt,			//94
        /// <summary>
        /// TypeLast takes 95, one above Cbt. Members at 98–100 and 200–323 lie above it, so it does
        /// not mark the highest value of the enum.
        /// </summary>
        modbusInpRegTypeLast,		//95
    }

    /// <summary>
    /// Enum for version 2.50.0. It matches 2.45.0 except for two added members, OVTrips at 362 and
    /// AROVReclosures at 363. Both are placed above UD12 (323), so no earlier value moves.
    /// </summary>
    [EnumVersion("", "modbusInpRegTypes", "2.50.0", "mpm/include/commspnts.h", "RC02E_Release_2.50E")]
    public enum modbusInpRegTypes_v2_50_0
    {
        modbusInpRegWalow = 200,
        modbusInpRegWahigh,
        modbusInpRegWblow,
        modbusInpRegWbhigh,
        modbusInpRegWclow,
        modbusInpRegWchigh,
        modbusInpRegW3phlow,
        modbusInpRegW3phhigh,
        modbusInpRegEalow,
        modbusInpRegEahigh,
        modbusInpRegEblow,
        modbusInpRegEbhigh,
        modbusInpRegEclow,
        modbusInpRegEchigh,
        modbusInpRegE3phlow,
        modbusInpRegE3phhigh,
        modbusInpRegTxFramesLow = 232,
        modbusInpRegTxFramesHigh,
        modbusInpRegRxFramesLow,
        modbusInpRegRxFramesHigh,
        modbusInpRegTxBytesLow,
        modbusInpRegTxBytesHigh,
        modbusInpRegRxBytesLow,
        modbusInpRegRxBytesHigh,
        modbusInpRegIPTxDatagramsLow,
        modbusInpRegIPTxDatagramsHigh,
        modbusInpRegIPRxDatagramsLow,
        modbusInpRegIPRxDatagramsHigh,
        modbusInpRegTCPTxSegmentsLow,
        modbusInpRegTCPTxSegmentsHigh,
        modbusInpRegTCPRxSegmentsLow,
        modbusInpRegTCPRxSegmentsHigh,
        modbusInpRegTCPReTxLow,
        modbusInpRegTCPReTxHigh,
        modbusInpRegPPPTxPacketsLow,
        modbusInpRegPPPTxPacketsHigh,
        modbusInpRegPPPRxPacketsLow,
        modbusInpRegPPPRxPacketsHigh,
        modbusInpRegWaP = 254,
        modbusInpRegWbP,
        modbusInpRegWcP,
        modbusInpRegW3phP,
        modbusInpRegEaP,
        modbusInpRegEbP,
        modbusInpRegEcP,
        modbusInpRegE3phP,
        modbusInpRegWaM,
        modbusInpRegWbM,
        modbusInpRegWcM,
        modbusInpRegW3phM,
        modbusInpRegEaM,
        modbusInpRegEbM,
        modbusInpRegEcM,
        modbusInpRegE3phM,
        modbusInpRegBFTrips,			//270
        modbusInpRegOCTrips,			//271
        modbusInpRegEFTrips,			//272
        modbusInpRegSEFTrips,			//273
        modbusInpRegVUTrips,			//274
        modbusInpRegCUTrips,			//275
        modbusInpRegUVTrips,			//276
        /// <summary>
        /// OVTrips is declared between UVTrips and UFTrips but is given 362. UFTrips therefore
        /// needs its explicit 277: without it, UFTrips would count on from 362 to 363, and every
        /// member after it would shift.
        /// </summary>
        modbusInpRegOVTrips = 362,      //362
        modbusInpRegUFTrips = 277,		//277
        modbusInpRegLSTrips,            //278
        modbusInpRegAROCReclosures,		//279
        modbusInpRegARSEFReclosures,	//280
        modbusInpRegARUVReclosures,		//281
        /// <summary>
        /// AROVReclosures takes 363. ARUFReclosures needs the explicit 282 to go back to the old
        /// sequence; without it, it would become 364 and ABRReclosures 365.
        /// </summary>
        modbusInpRegAROVReclosures = 363,//363
        modbusInpRegARUFReclosures = 282,	//282
        modbusInpRegABRReclosures,		//283
        modbusInpRegTotalCO,			//284
        /// <summary>
        /// MechWear is still implicit at 285, counted from TotalCO at 284 as in 2.45.0. ContactWear
        /// follows at 286.
        /// </summary>
        modbusInpRegMechWear,
        modbusInpRegContactWear,
        modbusInpRegFillingLdProf = 287,	//287
        modbusInpRegFillingLogEvent,	//288
        modbusInpRegFillingFltProf,		//289
        modbusInpRegFillingLogMalf,		//290
        modbusInpRegFillingLogChMsg,	//291
        modbusInpRegFillingLogComms,	//292
        modbusInpRegTransmittedFrames,	//293
        modbusInpRegReceivedFrames,		//294
        //struct comm_stat_t
        modbusInpRegCRCErrors = 297,	//297
        modbusInpRegTimeouts,			//298
        modbusInpRegExceptionResponses,	//299
        //struct comm_stat_t
        modbusInpRegCollisions = 304,	//304
        modbusInpRegCallAttempts,		//305
        modbusInpRegCallUnAnswered,		//306
        modbusInpRegCallBusy,			//307
        modbusInpRegCallDropOuts,		//308
        modbusInpRegIPCRCerrors,		//309
        modbusInpRegTCPCRCerrors,		//310
        modbusInpRegPPPCRCerrors,		//311
        modbusInpRegUD1,                //312
        modbusInpRegUD2,
        modbusInpRegUD3,
        modbusInpRegUD4,
        modbusInpRegUD5,
        modbusInpRegUD6,
        modbusInpRegUD7,
        modbusInpRegUD8,
        modbusInpRegUD9,
        modbusInpRegUD10,
        modbusInpRegUD11,
        modbusInpRegUD12,               //323
        //non register addresses
        modbusInpRegMPMserNlow = 0,
        /// <summary>
        /// The serial-number run again starts from 0 and ends at DRVMserNhigh = 5. PaLow = 6
        /// continues it further down, as in the earlier version.
        /// </summary>
        modbusInpRegMPMserNhigh,
        modbusInpRegPSMserNlow,
        modbusInpRegPSMserNhigh,
        modbusInpRegDRVMserNlow,
        modbusInpRegDRVMserNhigh,
        modbusInpRegFltLoc1low = 22,
        modbusInpRegFltLoc1high,
        modbusInpRegFltLoc2low,
        modbusInpRegFltLoc2high,
        modbusInpRegFltLoc3low,
        modbusInpRegFltLoc3high,
        modbusInpRegFltLoc4low,
        modbusInpRegFltLoc4high,
        modbusInpRegFltLoc5low,
        modbusInpRegFltLoc5high,
        modbusInpRegFltLoc6low,
        modbusInpRegFltLoc6high,
        modbusInpRegFltLoc7low,
        modbusInpRegFltLoc7high,
        modbusInpRegFltLoc8low,
        modbusInpRegFltLoc8high,
        modbusInpRegFltLoc9low,
        modbusInpRegFltLoc9high,
        modbusInpRegFltLoc10low,
        modbusInpRegFltLoc10high,
        modbusInpRegFltLoc11low,
        modbusInpRegFltLoc11high,
        modbusInpRegFltLoc12low,
        modbusInpRegFltLoc12high,
        //non register formatted
        modbusInpRegMPMSoftVer = 98,
        modbusInpRegPSMSoftVer,
        modbusInpRegDRVMSoftVer,
        modbusInpRegPaLow = 6,		
        modbusInpRegPaHigh,		
        modbusInpRegPbLow,			
        modbusInpRegPbHigh,		
        modbusInpRegPcLow,
        modbusInpRegPcHigh,		
        modbusInpRegP3phLow,
        modbusInpRegP3phHigh,		//13
        modbusInpRegQaLow,
        modbusInpRegQaHigh,		
        modbusInpRegQbLow,			
        modbusInpRegQbHigh,		
        modbusInpRegQcLow,
        modbusInpRegQcHigh,		
        modbusInpRegQ3phLow,
        modbusInpRegQ3phHigh,		//21
        //stored in float format
        modbusInpRegIa = 46,		//46	
        modbusInpRegIb,			//47
        modbusInpRegIc,			//48
        modbusInpRegIn,			//49
        modbusInpRegUaP,			//50
        modbusInpRegUbP,			//51
        modbusInpRegUcP,			//52
        modbusInpRegUaM,			//53
        modbusInpRegUbM,			//54
        modbusInpRegUcM,			//55	
        modbusInpRegUabP,			//56	
        modbusInpRegUbcP,			//57
        modbusInpRegUcaP,			//58	
        modbusInpRegUabM,			//59
        modbusInpRegUbcM,			//60
        modbusInpRegUcaM,			//61
        modbusInpRegI1,			//62
        modbusInpRegI2,			//63
        modbusInpRegU1P,			//64	
        modbusInpRegU2P,			//65	
        modbusInpRegU1M,			//66
        modbusInpRegU2M,			//67
        modbusInpRegFP,			//68
        modbusInpRegFM,			//69
        modbusInpRegPa,			//70	
        modbusInpRegPb,			//71	
        modbusInpRegPc,			//72
        modbusInpRegP3ph,			//73
        modbusInpRegQa,			//74	
        modbusInpRegQb,			//75	
        modbusInpRegQc,			//76
        modbusInpRegQ3ph,			//77
        modbusInpRegPFa,			//78
        modbusInpRegPFb,			//79
        modbusInpRegPFc,			//80
        modbusInpRegPF3ph,			//81
        modbusInpRegFltLoc1,		//82	
        modbusInpRegFltLoc2,		//83	
        modbusInpRegFltLoc3,		//84
        modbusInpRegFltLoc4,		//85
        modbusInpRegFltLoc5,		//86	
        modbusInpRegFltLoc6,		//87	
        modbusInpRegFltLoc7,		//88
        modbusInpRegFltLoc8,		//89
        modbusInpRegFltLoc9,		//90	
        modbusInpRegFltLoc10,		//91	
        modbusInpRegFltLoc11,		//92
        modbusInpRegFltLoc12,		//93
        modbusInpRegCbt,			//94
        /// <summary>
        /// TypeLast is still 95. The members added in this version sit at 362–363, far above it.
        /// </summary>
        modbusInpRegTypeLast,		//95
    }

    /// <summary>
    /// Enum for version 2.57.4. It keeps every 2.50.0 value and adds OFTrips at 364 and
    /// AROFReclosures at 365. Most trip, counter and FltLoc members now have explicit values, so
    /// each of those values no longer depends on what is declared above it.
    /// </summary>
    [EnumVersion("", "modbusInpRegTypes", "2.57.4", "mpm/include/commspnts.h", "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
    public enum modbusInpRegTypes_v2_57_4
    {
        modbusInpRegWalow					= 200,
        modbusInpRegWahigh,
        modbusInpRegWblow,
        modbusInpRegWbhigh,
        modbusInpRegWclow,
        modbusInpRegWchigh,
        modbusInpRegW3phlow,
        modbusInpRegW3phhigh,
        modbusInpRegEalow,
        modbusInpRegEahigh,
        modbusInpRegEblow,
        modbusInpRegEbhigh,
        modbusInpRegEclow,
        modbusInpRegEchigh,
        modbusInpRegE3phlow,
        modbusInpRegE3phhigh,
        /// <summary>
        /// Explicit 232 again. The implicit run up to PPPRxPacketsHigh still ends at 253, so the
        /// explicit 254 on WaP follows it with no gap.
        /// </summary>
        modbusInpRegTxFramesLow				= 232,
        modbusInpRegTxFramesHigh,
        modbusInpRegRxFramesLow,
        modbusInpRegRxFramesHigh,
        modbusInpRegTxBytesLow,
        modbusInpRegTxBytesHigh,
        modbusInpRegRxBytesLow,
        modbusInpRegRxBytesHigh,
        modbusInpRegIPTxDatagramsLow,
        modbusInpRegIPTxDatagramsHigh,
        modbusInpRegIPRxDatagramsLow,
        modbusInpRegIPRxDatagramsHigh,
        modbusInpRegTCPTxSegmentsLow,
        modbusInpRegTCPTxSegmentsHigh,
        modbusInpRegTCPRxSegmentsLow,
        modbusInpRegTCPRxSegmentsHigh,
        modbusInpRegTCPReTxLow,
        modbusInpRegTCPReTxHigh,
        modbusInpRegPPPTxPacketsLow,
        modbusInpRegPPPTxPacketsHigh,
        modbusInpRegPPPRxPacketsLow,
        modbusInpRegPPPRxPacketsHigh,
        modbusInpRegWaP						=254,
        modbusInpRegWbP,
        modbusInpRegWcP,
        modbusInpRegW3phP,
        modbusInpRegEaP,
        modbusInpRegEbP,
        modbusInpRegEcP,
        modbusInpRegE3phP,
        modbusInpRegWaM,
        modbusInpRegWbM,
        modbusInpRegWcM,
        modbusInpRegW3phM,
        modbusInpRegEaM,
        modbusInpRegEbM,
        modbusInpRegEcM,
        modbusInpRegE3phM,
        /// <summary>
        /// From here to TotalCO each member carries an explicit value. This lets OVTrips, OFTrips,
        /// AROVReclosures and AROFReclosures sit among them in declaration order without forcing
        /// the resets needed in 2.50.0.
        /// </summary>
        modbusInpRegBFTrips					= 270,	//270
        modbusInpRegOCTrips					= 271,	//271
        modbusInpRegEFTrips					= 272,	//272
        modbusInpRegSEFTrips				= 273,	//273
        modbusInpRegVUTrips					= 274,	//274
        modbusInpRegCUTrips					= 275,	//275
        modbusInpRegUVTrips					= 276,	//276
        modbusInpRegOVTrips					= 362,  //362
        modbusInpRegUFTrips					= 277,	//277
        /// <summary>
        /// OFTrips takes 364, the next free value after AROVReclosures' 363 from the previous
        /// version.
        /// </summary>
        modbusInpRegOFTrips					= 364,  //364
        modbusInpRegLSTrips					= 278,	//278
        modbusInpRegAROCReclosures			= 279,	//279
        modbusInpRegARSEFReclosures			= 280,	//280
        modbusInpRegARUVReclosures			= 281,	//281
        modbusInpRegAROVReclosures			= 363,	//363
        modbusInpRegARUFReclosures			= 282,	//282
        /// <summary>
        /// AROFReclosures takes 365. This makes it the largest value in this enum, above UD12 at
        /// 323.
        /// </summary>
        modbusInpRegAROFReclosures			= 365,  //365
        modbusInpRegABRReclosures			= 283,	//283
        modbusInpRegTotalCO					= 284,	//284
        /// <summary>
        /// MechWear and ContactWear stay implicit here, at 285 and 286, counted from TotalCO's
        /// explicit 284.
        /// </summary>
        modbusInpRegMechWear,
        modbusInpRegContactWear,
        modbusInpRegFillingLdProf			= 287,	//287
        modbusInpRegFillingLogEvent			= 288,	//288
        modbusInpRegFillingFltProf			= 289,	//289
        modbusInpRegFillingLogMalf			= 290,	//290
        modbusInpRegFillingLogChMsg			= 291,	//291
        modbusInpRegFillingLogComms			= 292,	//292
        modbusInpRegTransmittedFrames		= 293,	//293
        modbusInpRegReceivedFrames			= 294,	//294
        /// <summary>
        /// The explicit values keep the unnamed gaps from earlier versions: 295–296 before this
        /// member and 300–303 after ExceptionResponses.
        /// </summary>
        modbusInpRegCRCErrors				= 297,	//297	//struct comm_stat_t
        modbusInpRegTimeouts				= 298,	//298
        modbusInpRegExceptionResponses		= 299,	//299
        modbusInpRegCollisions				= 304,	//304	//struct comm_stat_t
        modbusInpRegCallAttempts			= 305,	//305
        modbusInpRegCallUnAnswered			= 306,	//306
        modbusInpRegCallBusy				= 307,	//307
        modbusInpRegCallDropOuts			= 308,	//308
        modbusInpRegIPCRCerrors				= 309,	//309
        modbusInpRegTCPCRCerrors			= 310,	//310
        modbusInpRegPPPCRCerrors			= 311,  //311
        modbusInpRegUD1						= 312,  //312
        modbusInpRegUD2,
        modbusInpRegUD3,
        modbusInpRegUD4,
        modbusInpRegUD5,
        modbusInpRegUD6,
        modbusInpRegUD7,
        modbusInpRegUD8,
        modbusInpRegUD9,
        modbusInpRegUD10,
        modbusInpRegUD11,
        /// <summary>
        /// UD2 to UD12 are implicit from UD1's 312, giving UD12 the value 323.
        /// </summary>
        modbusInpRegUD12,               //323
        //non register addresses
        modbusInpRegMPMserNlow				= 0,
        modbusInpRegMPMserNhigh,
        modbusInpRegPSMserNlow,
        modbusInpRegPSMserNhigh,
        modbusInpRegDRVMserNlow,
        modbusInpRegDRVMserNhigh,
        modbusInpRegFltLoc1low				= 22,
        /// <summary>
        /// Each FltLoc low/high pair is now written out from 22 to 45, which gives the same values
        /// the implicit count gave in 2.45.0 and 2.50.0.
        /// </summary>
        modbusInpRegFltLoc1high				= 23,
        modbusInpRegFltLoc2low				= 24,
        modbusInpRegFltLoc2high				= 25,
        modbusInpRegFltLoc3low				= 26,
        modbusInpRegFltLoc3high				= 27,
        modbusInpRegFltLoc4low				= 28,
        modbusInpRegFltLoc4high				= 29,
        modbusInpRegFltLoc5low				= 30,
        modbusInpRegFltLoc5high				= 31,
        modbusInpRegFltLoc6low				= 32,
        modbusInpRegFltLoc6high				= 33,
        modbusInpRegFltLoc7low				= 34,
        modbusInpRegFltLoc7high				= 35,
        modbusInpRegFltLoc8low				= 36,
        modbusInpRegFltLoc8high				= 37,
        modbusInpRegFltLoc9low				= 38,
        modbusInpRegFltLoc9high				= 39,
        modbusInpRegFltLoc10low				= 40,
        modbusInpRegFltLoc10high			= 41,
        modbusInpRegFltLoc11low				= 42,
        modbusInpRegFltLoc11high			= 43,
        modbusInpRegFltLoc12low				= 44,
        modbusInpRegFltLoc12high			= 45,
        //non register formatted
        modbusInpRegMPMSoftVer				= 98,
        modbusInpRegPSMSoftVer				= 99,
        modbusInpRegDRVMSoftVer				= 100,
        /// <summary>
        /// This run is still implicit from 6, so inserting a member between PaLow and Q3phHigh
        /// would push Q3phHigh onto FltLoc1low's 22.
        /// </summary>
        modbusInpRegPaLow					= 6,
        modbusInpRegPaHigh,
        modbusInpRegPbLow,
        modbusInpRegPbHigh,
        modbusInpRegPcLow,
        modbusInpRegPcHigh,
        modbusInpRegP3phLow,
        modbusInpRegP3phHigh,		//13
        modbusInpRegQaLow,
        modbusInpRegQaHigh,
        modbusInpRegQbLow,
        modbusInpRegQbHigh,
        modbusInpRegQcLow,
        modbusInpRegQcHigh,
        modbusInpRegQ3phLow,
        modbusInpRegQ3phHigh,		//21
        //stored in float format
        modbusInpRegIa						= 46,	//46	
        modbusInpRegIb,			//47
        modbusInpRegIc,			//48
        modbusInpRegIn,			//49
        modbusInpRegUaP,			//50
        modbusInpRegUbP,			//51
        modbusInpRegUcP,			//52
        modbusInpRegUaM,			//53
        modbusInpRegUbM,			//54
        modbusInpRegUcM,			//55	
        modbusInpRegUabP,			//56	
        modbusInpRegUbcP,			//57
        modbusInpRegUcaP,			//58	
        modbusInpRegUabM,			//59
        modbusInpRegUbcM,			//60
        modbusInpRegUcaM,			//61
        modbusInpRegI1,			//62
        modbusInpRegI2,			//63
        modbusInpRegU1P,			//64	
        modbusInpRegU2P,			//65	
        modbusInpRegU1M,			//66
        modbusInpRegU2M,			//67
        modbusInpRegFP,			//68
        modbusInpRegFM,			//69
        modbusInpRegPa,			//70	
        modbusInpRegPb,			//71	
        modbusInpRegPc,			//72
        modbusInpRegP3ph,			//73
        modbusInpRegQa,			//74	
        modbusInpRegQb,			//75	
        modbusInpRegQc,			//76
        modbusInpRegQ3ph,			//77
        modbusInpRegPFa,			//78
        modbusInpRegPFb,			//79
        modbusInpRegPFc,			//80
        modbusInpRegPF3ph,			//81
        modbusInpRegFltLoc1,		//82	
        modbusInpRegFltLoc2,		//83	
        modbusInpRegFltLoc3,		//84
        modbusInpRegFltLoc4,		//85
        modbusInpRegFltLoc5,		//86	
        modbusInpRegFltLoc6,		//87	
        modbusInpRegFltLoc7,		//88
        modbusInpRegFltLoc8,		//89
        modbusInpRegFltLoc9,		//90	
        modbusInpRegFltLoc10,		//91	
        modbusInpRegFltLoc11,		//92
        modbusInpRegFltLoc12,		//93
        modbusInpRegCbt,			//94
        /// <summary>
        /// TypeLast is 95, one above Cbt, and the same in all three versions.
        /// </summary>
        modbusInpRegTypeLast,		//95
    }
}
