/*
 * Fixes the binary input point numbers for one version as 83 int members, 0 to 82, ended by
 * commsPntBinInpTypeLast at 83. Every member has the same name and value as in
 * commsPntBinInpTypes_v2_67_0, so the two tables convert through int unchanged. Compared with
 * commsPntBinInpTypes_v2_72_14, it has no commsPntBinInpOpen and its end marker is one lower.
 * Reading a raw value therefore needs the version it came from: 83 is the end marker here but a
 * point in commsPntBinInpTypes_v2_72_14 and commsPntBinInpTypes_LastVer.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute records the table name without the version suffix, the version string, the
    /// header path and a final string as literals; changing them leaves every member value as it
    /// is.
    /// </summary>
    [EnumVersion("", "commsPntBinInpTypes", "2.73.0", "mpm/include/commspnts.h", @"b155fded430b6e3c3b7926ed37f20b4f476a02fe")]
    public enum commsPntBinInpTypes_v2_73_0
    {
        /// <summary>
        /// commsPntBinInpClosed is 0, so default of this enum, or an int field of it left unset,
        /// reads as this member.
        /// </summary>
        commsPntBinInpClosed = 0,                            // commsPntBinInpClosed
        commsPntBinInpDummyOn = 1,                           // commsPntBinInpDummyOn
        commsPntBinInpRemoteOn = 2,                          // commsPntBinInpRemoteOn
        commsPntBinInpLockout = 3,                           // commsPntBinInpLockout
        commsPntBinInpARInitiated = 4,                       // commsPntBinInpARInitiated
        commsPntBinInpProtActive = 5,                        // commsPntBinInpProtActive
        commsPntBinInpRCDoorOpen = 6,                        // commsPntBinInpRCDoorOpen
        commsPntBinInpRCMFault = 7,                          // commsPntBinInpRCMFault
        commsPntBinInpMalf = 8,                              // commsPntBinInpMalf
        commsPntBinInpWarn = 9,                              // commsPntBinInpWarn
        commsPntBinInpProtOn = 10,                           // commsPntBinInpProtOn
        commsPntBinInpAROn = 11,                             // commsPntBinInpAROn
        commsPntBinInpEFOn = 12,                             // commsPntBinInpEFOn
        commsPntBinInpSEFOn = 13,                            // commsPntBinInpSEFOn
        commsPntBinInpLLOn = 14,                             // commsPntBinInpLLOn
        commsPntBinInpABROn = 15,                            // commsPntBinInpABROn
        /// <summary>
        /// The four group members are consecutive, 16 to 19, so GrpnOn is 15 + n; e.g.
        /// commsPntBinInpGrp1On is 16.
        /// </summary>
        commsPntBinInpGrp1On = 16,                           // commsPntBinInpGrp1On
        commsPntBinInpGrp2On = 17,                           // commsPntBinInpGrp2On
        commsPntBinInpGrp3On = 18,                           // commsPntBinInpGrp3On
        commsPntBinInpGrp4On = 19,                           // commsPntBinInpGrp4On
        /// <summary>
        /// IOIInput1 to IOIInput12 take 20 to 31, so IOIInputn is 19 + n; e.g.
        /// commsPntBinInpIOIInput10 is 29.
        /// </summary>
        commsPntBinInpIOIInput1 = 20,                        // commsPntBinInpIOIInput1
        commsPntBinInpIOIInput2 = 21,                        // commsPntBinInpIOIInput2
        commsPntBinInpIOIInput3 = 22,                        // commsPntBinInpIOIInput3
        commsPntBinInpIOIInput4 = 23,                        // commsPntBinInpIOIInput4
        commsPntBinInpIOIInput5 = 24,                        // commsPntBinInpIOIInput5
        commsPntBinInpIOIInput6 = 25,                        // commsPntBinInpIOIInput6
        commsPntBinInpIOIInput7 = 26,                        // commsPntBinInpIOIInput7
        commsPntBinInpIOIInput8 = 27,                        // commsPntBinInpIOIInput8
        commsPntBinInpIOIInput9 = 28,                        // commsPntBinInpIOIInput9
        commsPntBinInpIOIInput10 = 29,                       // commsPntBinInpIOIInput10
        commsPntBinInpIOIInput11 = 30,                       // commsPntBinInpIOIInput11
        commsPntBinInpIOIInput12 = 31,                       // commsPntBinInpIOIInput12
        /// <summary>
        /// UD1 to UD50 take 32 to 81, so UDn is 31 + n; e.g. commsPntBinInpUD40 is 71.
        /// </summary>
        commsPntBinInpUD1 = 32,                              // commsPntBinInpUD1
        commsPntBinInpUD2 = 33,                              // commsPntBinInpUD2
        commsPntBinInpUD3 = 34,                              // commsPntBinInpUD3
        commsPntBinInpUD4 = 35,                              // commsPntBinInpUD4
        commsPntBinInpUD5 = 36,                              // commsPntBinInpUD5
        commsPntBinInpUD6 = 37,                              // commsPntBinInpUD6
        commsPntBinInpUD7 = 38,                              // commsPntBinInpUD7
        commsPntBinInpUD8 = 39,                              // commsPntBinInpUD8
        commsPntBinInpUD9 = 40,                              // commsPntBinInpUD9
        commsPntBinInpUD10 = 41,                             // commsPntBinInpUD10
        commsPntBinInpUD11 = 42,                             // commsPntBinInpUD11
        commsPntBinInpUD12 = 43,                             // commsPntBinInpUD12
        commsPntBinInpUD13 = 44,                             // commsPntBinInpUD13
        commsPntBinInpUD14 = 45,                             // commsPntBinInpUD14
        commsPntBinInpUD15 = 46,                             // commsPntBinInpUD15
        commsPntBinInpUD16 = 47,                             // commsPntBinInpUD16
        commsPntBinInpUD17 = 48,                             // commsPntBinInpUD17
        commsPntBinInpUD18 = 49,                             // commsPntBinInpUD18
        commsPntBinInpUD19 = 50,                             // commsPntBinInpUD19
        commsPntBinInpUD20 = 51,                             // commsPntBinInpUD20
        commsPntBinInpUD21 = 52,                             // commsPntBinInpUD21
        commsPntBinInpUD22 = 53,                             // commsPntBinInpUD22
        commsPntBinInpUD23 = 54,                             // commsPntBinInpUD23
        commsPntBinInpUD24 = 55,                             // commsPntBinInpUD24
        commsPntBinInpUD25 = 56,                             // commsPntBinInpUD25
        commsPntBinInpUD26 = 57,                             // commsPntBinInpUD26
        commsPntBinInpUD27 = 58,                             // commsPntBinInpUD27
        commsPntBinInpUD28 = 59,                             // commsPntBinInpUD28
        commsPntBinInpUD29 = 60,                             // commsPntBinInpUD29
        commsPntBinInpUD30 = 61,                             // commsPntBinInpUD30
        commsPntBinInpUD31 = 62,                             // commsPntBinInpUD31
        commsPntBinInpUD32 = 63,                             // commsPntBinInpUD32
        commsPntBinInpUD33 = 64,                             // commsPntBinInpUD33
        commsPntBinInpUD34 = 65,                             // commsPntBinInpUD34
        commsPntBinInpUD35 = 66,                             // commsPntBinInpUD35
        commsPntBinInpUD36 = 67,                             // commsPntBinInpUD36
        commsPntBinInpUD37 = 68,                             // commsPntBinInpUD37
        commsPntBinInpUD38 = 69,                             // commsPntBinInpUD38
        commsPntBinInpUD39 = 70,                             // commsPntBinInpUD39
        commsPntBinInpUD40 = 71,                             // commsPntBinInpUD40
        commsPntBinInpUD41 = 72,                             // commsPntBinInpUD41
        commsPntBinInpUD42 = 73,                             // commsPntBinInpUD42
        commsPntBinInpUD43 = 74,                             // commsPntBinInpUD43
        commsPntBinInpUD44 = 75,                             // commsPntBinInpUD44
        commsPntBinInpUD45 = 76,                             // commsPntBinInpUD45
        commsPntBinInpUD46 = 77,                             // commsPntBinInpUD46
        commsPntBinInpUD47 = 78,                             // commsPntBinInpUD47
        commsPntBinInpUD48 = 79,                             // commsPntBinInpUD48
        commsPntBinInpUD49 = 80,                             // commsPntBinInpUD49
        commsPntBinInpUD50 = 81,                             // commsPntBinInpUD50
        /// <summary>
        /// commsPntBinInpCCVOn at 82 is the highest point number here; the versioned input tables
        /// shown agree on every value up to this one.
        /// </summary>
        commsPntBinInpCCVOn = 82,                            // commsPntBinInpCCVOn
        /// <summary>
        /// commsPntBinInpTypeLast is 83, one past commsPntBinInpCCVOn and equal to the 83 point
        /// members, since 0 to 82 have no gaps. A check of value &lt; commsPntBinInpTypeLast
        /// accepts 0 to 82 and rejects 83, which here is never a point. A value of 84 taken from
        /// commsPntBinInpTypes_LastVer (commsPntBinInpOCFlagOn) also fails the check.
        /// </summary>
        commsPntBinInpTypeLast = 83,                         // commsPntBinInpTypeLast
    }
}
