/*
 * Lists binary input point indices as one enum per recorded version plus dnp3BinInpTypes_LastVer,
 * each marked with an attribute. Every member name found in more than one of these enums has the
 * same numeric value in each, from dnp3BinInpClosed = 0 through dnp3BinInpUD40 = 71,
 * dnp3BinInpCCVOn = 82 and dnp3BinInpOpen = 83; only dnp3BinInpTypeLast moves. A value cast
 * between versions therefore keeps its name whenever the target enum defines it. The enums differ
 * in reach: the highest real value is 43, 71, 82, 83 or 82 in the versioned enums, and 102 in
 * dnp3BinInpTypes_LastVer.
 */
#region Imports


#endregion

namespace OBDETO.RC5.Enums
{    
    /// <summary>
    /// The attribute links this enum to dnp3BinInpTypes_v2_84_1 through typeof, so renaming or
    /// removing that type breaks compilation here.
    /// </summary>
    [EnumLastVersion(typeof(dnp3BinInpTypes_v2_84_1))]
    public enum dnp3BinInpTypes_LastVer
    {
        /// <summary>
        /// Holds every value used by the versioned enums below plus 84–102. Values 72–81 stay
        /// unnamed, so of the 104 numbers 0–103 only 94 have a name.
        /// </summary>
        dnp3BinInpClosed = 0,
        dnp3BinInpDummyOn = 1,
        dnp3BinInpRemoteOn = 2,
        dnp3BinInpLockout = 3,
        dnp3BinInpARInitiated = 4,
        dnp3BinInpProtActive = 5,
        dnp3BinInpRCDoorOpen = 6,
        dnp3BinInpRCMFault = 7,
        dnp3BinInpMalf = 8,
        dnp3BinInpWarn = 9,
        dnp3BinInpProtOn = 10,
        dnp3BinInpAROn = 11,
        dnp3BinInpEFOn = 12,
        dnp3BinInpSEFOn = 13,
        dnp3BinInpLLOn = 14,
        dnp3BinInpABROn = 15,
        dnp3BinInpGrp1On = 16,
        dnp3BinInpGrp2On = 17,
        dnp3BinInpGrp3On = 18,
        dnp3BinInpGrp4On = 19,
        /// <summary>
        /// Inputs 20–31 and 32–71 are contiguous runs, so IOI input n is 19 + n and UD n is 31 + n;
        /// for example dnp3BinInpUD40 = 31 + 40 = 71.
        /// </summary>
        dnp3BinInpIOIInput1 = 20,
        dnp3BinInpIOIInput2 = 21,
        dnp3BinInpIOIInput3 = 22,
        dnp3BinInpIOIInput4 = 23,
        dnp3BinInpIOIInput5 = 24,
        dnp3BinInpIOIInput6 = 25,
        dnp3BinInpIOIInput7 = 26,
        dnp3BinInpIOIInput8 = 27,
        dnp3BinInpIOIInput9 = 28,
        dnp3BinInpIOIInput10 = 29,
        dnp3BinInpIOIInput11 = 30,
        dnp3BinInpIOIInput12 = 31,
        dnp3BinInpUD1 = 32,
        dnp3BinInpUD2 = 33,
        dnp3BinInpUD3 = 34,
        dnp3BinInpUD4 = 35,
        dnp3BinInpUD5 = 36,
        dnp3BinInpUD6 = 37,
        dnp3BinInpUD7 = 38,
        dnp3BinInpUD8 = 39,
        dnp3BinInpUD9 = 40,
        dnp3BinInpUD10 = 41,
        dnp3BinInpUD11 = 42,
        dnp3BinInpUD12 = 43,
        dnp3BinInpUD13 = 44,
        dnp3BinInpUD14 = 45,
        dnp3BinInpUD15 = 46,
        dnp3BinInpUD16 = 47,
        dnp3BinInpUD17 = 48,
        dnp3BinInpUD18 = 49,
        dnp3BinInpUD19 = 50,
        dnp3BinInpUD20 = 51,
        dnp3BinInpUD21 = 52,
        dnp3BinInpUD22 = 53,
        dnp3BinInpUD23 = 54,
        dnp3BinInpUD24 = 55,
        dnp3BinInpUD25 = 56,
        dnp3BinInpUD26 = 57,
        dnp3BinInpUD27 = 58,
        dnp3BinInpUD28 = 59,
        dnp3BinInpUD29 = 60,
        dnp3BinInpUD30 = 61,
        dnp3BinInpUD31 = 62,
        dnp3BinInpUD32 = 63,
        dnp3BinInpUD33= 64,
        dnp3BinInpUD34 = 65,
        dnp3BinInpUD35 = 66,
        dnp3BinInpUD36 = 67,
        dnp3BinInpUD37 = 68,
        dnp3BinInpUD38 = 69,
        dnp3BinInpUD39 = 70,
        dnp3BinInpUD40 = 71,
        /// <summary>
        /// dnp3BinInpCCVOn sits at 82, not 72. A loop that casts each integer from 0 to
        /// dnp3BinInpTypeLast - 1 also visits the ten unnamed values 72–81, where Enum.IsDefined
        /// returns false and ToString yields the digits.
        /// </summary>
        dnp3BinInpCCVOn = 82,
        dnp3BinInpOpen = 83,
        /// <summary>
        /// Among the enums here, 84–102 are named only in this one. For example, dnp3BinInpOCFlagOn
        /// = 84 cast to dnp3BinInpTypes_v2_72_14 lands on that enum's dnp3BinInpTypeLast, and cast
        /// to dnp3BinInpTypes_v2_73_0 lands on no name at all.
        /// </summary>
        dnp3BinInpOCFlagOn = 84,
        dnp3BinInpEFFlagOn = 85,
        dnp3BinInpSEFFlagOn = 86,
        dnp3BinInpUVOn = 87,
        dnp3BinInpOVOn = 88,
        dnp3BinInpVoltProtOn = 89,
        dnp3BinInpUFOn = 90,
        dnp3BinInpOFOn = 91,
        dnp3BinInpFreqProtOn = 92,
        dnp3BinInpVUOn = 93,
        dnp3BinInpCUOn = 94,
        dnp3BinInpBFOn = 95,
        dnp3BinInpLSOn = 96,
        dnp3BinInpNVSOn = 97,
        dnp3BinInpNAPOn = 98,
        dnp3BinInpNSOCOn = 99,
        dnp3BinInpROCOFOn = 100,
        dnp3BinInpOSMStatus = 101,
        dnp3BinInpVVSOn = 102,
		/// <summary>
		/// 103 is one above the highest member, 102, and not the count of point members (93). An
		/// array sized by it has 103 slots indexed by value, ten of which (72–81) match no member.
		/// </summary>
		dnp3BinInpTypeLast = 103
    }    

    /// <summary>
    /// Covers only the first 44 points, 0–43, ending at dnp3BinInpUD12.
    /// </summary>
    [EnumVersion("", "dnp3BinInpTypes", "2.45.0", "mpm/include/commspnts.h", "RC02E_Release_2_45")]
    public enum dnp3BinInpTypes_v2_45_0
    {
        dnp3BinInpClosed = 0,
        dnp3BinInpDummyOn = 1,
        dnp3BinInpRemoteOn = 2,
        dnp3BinInpLockout = 3,
        dnp3BinInpARInitiated = 4,
        dnp3BinInpProtActive = 5,
        dnp3BinInpRCDoorOpen = 6,
        dnp3BinInpRCMFault = 7,
        dnp3BinInpMalf = 8,
        dnp3BinInpWarn = 9,
        dnp3BinInpProtOn = 10,
        dnp3BinInpAROn = 11,
        dnp3BinInpEFOn = 12,
        dnp3BinInpSEFOn = 13,
        dnp3BinInpLLOn = 14,
        dnp3BinInpABROn = 15,
        dnp3BinInpGrp1On = 16,
        dnp3BinInpGrp2On = 17,
        dnp3BinInpGrp3On = 18,
        dnp3BinInpGrp4On = 19,
        dnp3BinInpIOIInput1 = 20,
        dnp3BinInpIOIInput2 = 21,
        dnp3BinInpIOIInput3 = 22,
        dnp3BinInpIOIInput4 = 23,
        dnp3BinInpIOIInput5 = 24,
        dnp3BinInpIOIInput6 = 25,
        dnp3BinInpIOIInput7 = 26,
        dnp3BinInpIOIInput8 = 27,
        dnp3BinInpIOIInput9 = 28,
        dnp3BinInpIOIInput10 = 29,
        dnp3BinInpIOIInput11 = 30,
        dnp3BinInpIOIInput12 = 31,
        dnp3BinInpUD1 = 32,
        dnp3BinInpUD2 = 33,
        dnp3BinInpUD3 = 34,
        dnp3BinInpUD4 = 35,
        dnp3BinInpUD5 = 36,
        dnp3BinInpUD6 = 37,
        dnp3BinInpUD7 = 38,
        dnp3BinInpUD8 = 39,
        dnp3BinInpUD9 = 40,
        dnp3BinInpUD10 = 41,
        dnp3BinInpUD11 = 42,
        dnp3BinInpUD12 = 43,
        /// <summary>
        /// 44 is dnp3BinInpTypeLast here but dnp3BinInpUD13 in every other enum in this file, so
        /// casting a newer enum's dnp3BinInpUD13 into this one reads as dnp3BinInpTypeLast.
        /// </summary>
        dnp3BinInpTypeLast = 44
    }

    /// <summary>
    /// Keeps 0–43 of v2_45_0 unchanged and adds dnp3BinInpUD13 through dnp3BinInpUD40 at 44–71,
    /// which pushes dnp3BinInpTypeLast to 72.
    /// </summary>
    [EnumVersion("", "dnp3BinInpTypes", "2.66.0", "mpm/include/commspnts.h", "9fc4d94a7a2677fdcd8514e624c6562c9db8b6d6")]
    public enum dnp3BinInpTypes_v2_66_0
    {
        dnp3BinInpClosed = 0,
        dnp3BinInpDummyOn = 1,
        dnp3BinInpRemoteOn = 2,
        dnp3BinInpLockout = 3,
        dnp3BinInpARInitiated = 4,
        dnp3BinInpProtActive = 5,
        dnp3BinInpRCDoorOpen = 6,
        dnp3BinInpRCMFault = 7,
        dnp3BinInpMalf = 8,
        dnp3BinInpWarn = 9,
        dnp3BinInpProtOn = 10,
        dnp3BinInpAROn = 11,
        dnp3BinInpEFOn = 12,
        dnp3BinInpSEFOn = 13,
        dnp3BinInpLLOn = 14,
        dnp3BinInpABROn = 15,
        dnp3BinInpGrp1On = 16,
        dnp3BinInpGrp2On = 17,
        dnp3BinInpGrp3On = 18,
        dnp3BinInpGrp4On = 19,
        dnp3BinInpIOIInput1 = 20,
        dnp3BinInpIOIInput2 = 21,
        dnp3BinInpIOIInput3 = 22,
        dnp3BinInpIOIInput4 = 23,
        dnp3BinInpIOIInput5 = 24,
        dnp3BinInpIOIInput6 = 25,
        dnp3BinInpIOIInput7 = 26,
        dnp3BinInpIOIInput8 = 27,
        dnp3BinInpIOIInput9 = 28,
        dnp3BinInpIOIInput10 = 29,
        dnp3BinInpIOIInput11 = 30,
        dnp3BinInpIOIInput12 = 31,
        dnp3BinInpUD1 = 32,
        dnp3BinInpUD2 = 33,
        dnp3BinInpUD3 = 34,
        dnp3BinInpUD4 = 35,
        dnp3BinInpUD5 = 36,
        dnp3BinInpUD6 = 37,
        dnp3BinInpUD7 = 38,
        dnp3BinInpUD8 = 39,
        dnp3BinInpUD9 = 40,
        dnp3BinInpUD10 = 41,
        dnp3BinInpUD11 = 42,
        dnp3BinInpUD12 = 43,
        dnp3BinInpUD13 = 44,
        dnp3BinInpUD14 = 45,
        dnp3BinInpUD15 = 46,
        dnp3BinInpUD16 = 47,
        dnp3BinInpUD17 = 48,
        dnp3BinInpUD18 = 49,
        dnp3BinInpUD19 = 50,
        dnp3BinInpUD20 = 51,
        dnp3BinInpUD21 = 52,
        dnp3BinInpUD22 = 53,
        dnp3BinInpUD23 = 54,
        dnp3BinInpUD24 = 55,
        dnp3BinInpUD25 = 56,
        dnp3BinInpUD26 = 57,
        dnp3BinInpUD27 = 58,
        dnp3BinInpUD28 = 59,
        dnp3BinInpUD29 = 60,
        dnp3BinInpUD30 = 61,
        dnp3BinInpUD31 = 62,
        dnp3BinInpUD32 = 63,
        dnp3BinInpUD33 = 64,
        dnp3BinInpUD34 = 65,
        dnp3BinInpUD35 = 66,
        dnp3BinInpUD36 = 67,
        dnp3BinInpUD37 = 68,
        dnp3BinInpUD38 = 69,
        dnp3BinInpUD39 = 70,
        dnp3BinInpUD40 = 71,
        /// <summary>
        /// 72 is dnp3BinInpTypeLast here, while the later enums in this file have no member at 72,
        /// so this boundary value does not carry over between versions.
        /// </summary>
        dnp3BinInpTypeLast = 72
    }

    /// <summary>
    /// Keeps 0–71 of v2_66_0 and adds dnp3BinInpCCVOn at 82, leaving 72–81 unnamed; 72, the
    /// dnp3BinInpTypeLast of v2_66_0, is one of those gaps.
    /// </summary>
    [EnumVersion("", "dnp3BinInpTypes", "2.67.0", "mpm/include/commspnts.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum dnp3BinInpTypes_v2_67_0
    {
        dnp3BinInpClosed = 0,
        dnp3BinInpDummyOn = 1,
        dnp3BinInpRemoteOn = 2,
        dnp3BinInpLockout = 3,
        dnp3BinInpARInitiated = 4,
        dnp3BinInpProtActive = 5,
        dnp3BinInpRCDoorOpen = 6,
        dnp3BinInpRCMFault = 7,
        dnp3BinInpMalf = 8,
        dnp3BinInpWarn = 9,
        dnp3BinInpProtOn = 10,
        dnp3BinInpAROn = 11,
        dnp3BinInpEFOn = 12,
        dnp3BinInpSEFOn = 13,
        dnp3BinInpLLOn = 14,
        dnp3BinInpABROn = 15,
        dnp3BinInpGrp1On = 16,
        dnp3BinInpGrp2On = 17,
        dnp3BinInpGrp3On = 18,
        dnp3BinInpGrp4On = 19,
        dnp3BinInpIOIInput1 = 20,
        dnp3BinInpIOIInput2 = 21,
        dnp3BinInpIOIInput3 = 22,
        dnp3BinInpIOIInput4 = 23,
        dnp3BinInpIOIInput5 = 24,
        dnp3BinInpIOIInput6 = 25,
        dnp3BinInpIOIInput7 = 26,
        dnp3BinInpIOIInput8 = 27,
        dnp3BinInpIOIInput9 = 28,
        dnp3BinInpIOIInput10 = 29,
        dnp3BinInpIOIInput11 = 30,
        dnp3BinInpIOIInput12 = 31,
        dnp3BinInpUD1 = 32,
        dnp3BinInpUD2 = 33,
        dnp3BinInpUD3 = 34,
        dnp3BinInpUD4 = 35,
        dnp3BinInpUD5 = 36,
        dnp3BinInpUD6 = 37,
        dnp3BinInpUD7 = 38,
        dnp3BinInpUD8 = 39,
        dnp3BinInpUD9 = 40,
        dnp3BinInpUD10 = 41,
        dnp3BinInpUD11 = 42,
        dnp3BinInpUD12 = 43,
        dnp3BinInpUD13 = 44,
        dnp3BinInpUD14 = 45,
        dnp3BinInpUD15 = 46,
        dnp3BinInpUD16 = 47,
        dnp3BinInpUD17 = 48,
        dnp3BinInpUD18 = 49,
        dnp3BinInpUD19 = 50,
        dnp3BinInpUD20 = 51,
        dnp3BinInpUD21 = 52,
        dnp3BinInpUD22 = 53,
        dnp3BinInpUD23 = 54,
        dnp3BinInpUD24 = 55,
        dnp3BinInpUD25 = 56,
        dnp3BinInpUD26 = 57,
        dnp3BinInpUD27 = 58,
        dnp3BinInpUD28 = 59,
        dnp3BinInpUD29 = 60,
        dnp3BinInpUD30 = 61,
        dnp3BinInpUD31 = 62,
        dnp3BinInpUD32 = 63,
        dnp3BinInpUD33 = 64,
        dnp3BinInpUD34 = 65,
        dnp3BinInpUD35 = 66,
        dnp3BinInpUD36 = 67,
        dnp3BinInpUD37 = 68,
        dnp3BinInpUD38 = 69,
        dnp3BinInpUD39 = 70,
        dnp3BinInpUD40 = 71,
        dnp3BinInpCCVOn = 82,
        /// <summary>
        /// 83 is one past dnp3BinInpCCVOn, yet the enum has only 73 point members (0–71 and 82).
        /// </summary>
        dnp3BinInpTypeLast = 83
    }

    /// <summary>
    /// Adds dnp3BinInpOpen at 83 on top of v2_67_0 and moves dnp3BinInpTypeLast to 84, so 83 names
    /// a point here but is dnp3BinInpTypeLast in v2_67_0 and v2_73_0.
    /// </summary>
    [EnumVersion("", "dnp3BinInpTypes", "2.72.14", "mpm/include/commspnts.h", "ba2df1a3fdcca6847aec506c6c563037d3f4d58d")]
    public enum dnp3BinInpTypes_v2_72_14
    {
        dnp3BinInpClosed = 0,
        dnp3BinInpDummyOn = 1,
        dnp3BinInpRemoteOn = 2,
        dnp3BinInpLockout = 3,
        dnp3BinInpARInitiated = 4,
        dnp3BinInpProtActive = 5,
        dnp3BinInpRCDoorOpen = 6,
        dnp3BinInpRCMFault = 7,
        dnp3BinInpMalf = 8,
        dnp3BinInpWarn = 9,
        dnp3BinInpProtOn = 10,
        dnp3BinInpAROn = 11,
        dnp3BinInpEFOn = 12,
        dnp3BinInpSEFOn = 13,
        dnp3BinInpLLOn = 14,
        dnp3BinInpABROn = 15,
        dnp3BinInpGrp1On = 16,
        dnp3BinInpGrp2On = 17,
        dnp3BinInpGrp3On = 18,
        dnp3BinInpGrp4On = 19,
        dnp3BinInpIOIInput1 = 20,
        dnp3BinInpIOIInput2 = 21,
        dnp3BinInpIOIInput3 = 22,
        dnp3BinInpIOIInput4 = 23,
        dnp3BinInpIOIInput5 = 24,
        dnp3BinInpIOIInput6 = 25,
        dnp3BinInpIOIInput7 = 26,
        dnp3BinInpIOIInput8 = 27,
        dnp3BinInpIOIInput9 = 28,
        dnp3BinInpIOIInput10 = 29,
        dnp3BinInpIOIInput11 = 30,
        dnp3BinInpIOIInput12 = 31,
        dnp3BinInpUD1 = 32,
        dnp3BinInpUD2 = 33,
        dnp3BinInpUD3 = 34,
        dnp3BinInpUD4 = 35,
        dnp3BinInpUD5 = 36,
        dnp3BinInpUD6 = 37,
        dnp3BinInpUD7 = 38,
        dnp3BinInpUD8 = 39,
        dnp3BinInpUD9 = 40,
        dnp3BinInpUD10 = 41,
        dnp3BinInpUD11 = 42,
        dnp3BinInpUD12 = 43,
        dnp3BinInpUD13 = 44,
        dnp3BinInpUD14 = 45,
        dnp3BinInpUD15 = 46,
        dnp3BinInpUD16 = 47,
        dnp3BinInpUD17 = 48,
        dnp3BinInpUD18 = 49,
        dnp3BinInpUD19 = 50,
        dnp3BinInpUD20 = 51,
        dnp3BinInpUD21 = 52,
        dnp3BinInpUD22 = 53,
        dnp3BinInpUD23 = 54,
        dnp3BinInpUD24 = 55,
        dnp3BinInpUD25 = 56,
        dnp3BinInpUD26 = 57,
        dnp3BinInpUD27 = 58,
        dnp3BinInpUD28 = 59,
        dnp3BinInpUD29 = 60,
        dnp3BinInpUD30 = 61,
        dnp3BinInpUD31 = 62,
        dnp3BinInpUD32 = 63,
        dnp3BinInpUD33 = 64,
        dnp3BinInpUD34 = 65,
        dnp3BinInpUD35 = 66,
        dnp3BinInpUD36 = 67,
        dnp3BinInpUD37 = 68,
        dnp3BinInpUD38 = 69,
        dnp3BinInpUD39 = 70,
        dnp3BinInpUD40 = 71,
        dnp3BinInpCCVOn = 82,
        dnp3BinInpOpen = 83,
        dnp3BinInpTypeLast = 84
    }

    /// <summary>
    /// Has the same members and values as v2_67_0 and no dnp3BinInpOpen, so a value of 83 cast to
    /// this enum reads as dnp3BinInpTypeLast rather than dnp3BinInpOpen.
    /// </summary>
    [EnumVersion("", "dnp3BinInpTypes", "2.73.0", "mpm/include/commspnts.h", "b155fded430b6e3c3b7926ed37f20b4f476a02fe")]
    public enum dnp3BinInpTypes_v2_73_0
    {
        dnp3BinInpClosed = 0,
        dnp3BinInpDummyOn = 1,
        dnp3BinInpRemoteOn = 2,
        dnp3BinInpLockout = 3,
        dnp3BinInpARInitiated = 4,
        dnp3BinInpProtActive = 5,
        dnp3BinInpRCDoorOpen = 6,
        dnp3BinInpRCMFault = 7,
        dnp3BinInpMalf = 8,
        dnp3BinInpWarn = 9,
        dnp3BinInpProtOn = 10,
        dnp3BinInpAROn = 11,
        dnp3BinInpEFOn = 12,
        dnp3BinInpSEFOn = 13,
        dnp3BinInpLLOn = 14,
        dnp3BinInpABROn = 15,
        dnp3BinInpGrp1On = 16,
        dnp3BinInpGrp2On = 17,
        dnp3BinInpGrp3On = 18,
        dnp3BinInpGrp4On = 19,
        dnp3BinInpIOIInput1 = 20,
        dnp3BinInpIOIInput2 = 21,
        dnp3BinInpIOIInput3 = 22,
        dnp3BinInpIOIInput4 = 23,
        dnp3BinInpIOIInput5 = 24,
        dnp3BinInpIOIInput6 = 25,
        dnp3BinInpIOIInput7 = 26,
        dnp3BinInpIOIInput8 = 27,
        dnp3BinInpIOIInput9 = 28,
        dnp3BinInpIOIInput10 = 29,
        dnp3BinInpIOIInput11 = 30,
        dnp3BinInpIOIInput12 = 31,
        dnp3BinInpUD1 = 32,
        dnp3BinInpUD2 = 33,
        dnp3BinInpUD3 = 34,
        dnp3BinInpUD4 = 35,
        dnp3BinInpUD5 = 36,
        dnp3BinInpUD6 = 37,
        dnp3BinInpUD7 = 38,
        dnp3BinInpUD8 = 39,
        dnp3BinInpUD9 = 40,
        dnp3BinInpUD10 = 41,
        dnp3BinInpUD11 = 42,
        dnp3BinInpUD12 = 43,
        dnp3BinInpUD13 = 44,
        dnp3BinInpUD14 = 45,
        dnp3BinInpUD15 = 46,
        dnp3BinInpUD16 = 47,
        dnp3BinInpUD17 = 48,
        dnp3BinInpUD18 = 49,
        dnp3BinInpUD19 = 50,
        dnp3BinInpUD20 = 51,
        dnp3BinInpUD21 = 52,
        dnp3BinInpUD22 = 53,
        dnp3BinInpUD23 = 54,
        dnp3BinInpUD24 = 55,
        dnp3BinInpUD25 = 56,
        dnp3BinInpUD26 = 57,
        dnp3BinInpUD27 = 58,
        dnp3BinInpUD28 = 59,
        dnp3BinInpUD29 = 60,
        dnp3BinInpUD30 = 61,
        dnp3BinInpUD31 = 62,
        dnp3BinInpUD32 = 63,
        dnp3BinInpUD33 = 64,
        dnp3BinInpUD34 = 65,
        dnp3BinInpUD35 = 66,
        dnp3BinInpUD36 = 67,
        dnp3BinInpUD37 = 68,
        dnp3BinInpUD38 = 69,
        dnp3BinInpUD39 = 70,
        dnp3BinInpUD40 = 71,
        dnp3BinInpCCVOn = 82,
        dnp3BinInpTypeLast = 83
    }
}
