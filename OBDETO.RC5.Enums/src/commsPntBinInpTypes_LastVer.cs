/*
 * Lists the binary input points as fixed int values. Values 0 to 82 match
 * commsPntBinInpTypes_v2_67_0 member for member. Value 83 is commsPntBinInpOpen, as in
 * commsPntBinInpTypes_v2_72_14, and values 84 to 102 add further points, closed by
 * commsPntBinInpTypeLast. Because the shared prefix keeps the same numbers, a value below 83 from
 * any of the shown versioned input tables, cast through int, lands on the member of the same name
 * here.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute names commsPntBinInpTypes_v2_84_1 through typeof, so that type has to exist
    /// for this line to compile.
    /// </summary>
    [EnumLastVersion(typeof(commsPntBinInpTypes_v2_84_1))]
    public enum commsPntBinInpTypes_LastVer
    {
        commsPntBinInpClosed = 0,                           
        commsPntBinInpDummyOn = 1,                          
        commsPntBinInpRemoteOn = 2,                         
        commsPntBinInpLockout = 3,                          
        commsPntBinInpARInitiated = 4,                      
        commsPntBinInpProtActive = 5,                       
        commsPntBinInpRCDoorOpen = 6,                       
        commsPntBinInpRCMFault = 7,                         
        commsPntBinInpMalf = 8,                             
        commsPntBinInpWarn = 9,                             
        commsPntBinInpProtOn = 10,                          
        commsPntBinInpAROn = 11,                            
        commsPntBinInpEFOn = 12,                            
        commsPntBinInpSEFOn = 13,                           
        commsPntBinInpLLOn = 14,                            
        commsPntBinInpABROn = 15,                           
        commsPntBinInpGrp1On = 16,                          
        commsPntBinInpGrp2On = 17,                          
        commsPntBinInpGrp3On = 18,                          
        commsPntBinInpGrp4On = 19,                          
        /// <summary>
        /// The twelve IOI input members are consecutive, 20 to 31, so IOIInputn is 19 + n.
        /// </summary>
        commsPntBinInpIOIInput1 = 20,                       
        commsPntBinInpIOIInput2 = 21,                       
        commsPntBinInpIOIInput3 = 22,                       
        commsPntBinInpIOIInput4 = 23,                       
        commsPntBinInpIOIInput5 = 24,                       
        commsPntBinInpIOIInput6 = 25,                       
        commsPntBinInpIOIInput7 = 26,                       
        commsPntBinInpIOIInput8 = 27,                       
        commsPntBinInpIOIInput9 = 28,                       
        commsPntBinInpIOIInput10 = 29,                      
        commsPntBinInpIOIInput11 = 30,                      
        commsPntBinInpIOIInput12 = 31,                      
        /// <summary>
        /// UD1 to UD50 run from 32 to 81, so UDn is 31 + n; e.g. commsPntBinInpUD50 is 81.
        /// </summary>
        commsPntBinInpUD1 = 32,                             
        commsPntBinInpUD2 = 33,                             
        commsPntBinInpUD3 = 34,                             
        commsPntBinInpUD4 = 35,                             
        commsPntBinInpUD5 = 36,                             
        commsPntBinInpUD6 = 37,                             
        commsPntBinInpUD7 = 38,                             
        commsPntBinInpUD8 = 39,                             
        commsPntBinInpUD9 = 40,                             
        commsPntBinInpUD10 = 41,                            
        commsPntBinInpUD11 = 42,                            
        commsPntBinInpUD12 = 43,                            
        commsPntBinInpUD13 = 44,                            
        commsPntBinInpUD14 = 45,                            
        commsPntBinInpUD15 = 46,                            
        commsPntBinInpUD16 = 47,                            
        commsPntBinInpUD17 = 48,                            
        commsPntBinInpUD18 = 49,                            
        commsPntBinInpUD19 = 50,                            
        commsPntBinInpUD20 = 51,                            
        commsPntBinInpUD21 = 52,                            
        commsPntBinInpUD22 = 53,                            
        commsPntBinInpUD23 = 54,                            
        commsPntBinInpUD24 = 55,                            
        commsPntBinInpUD25 = 56,                            
        commsPntBinInpUD26 = 57,                            
        commsPntBinInpUD27 = 58,                            
        commsPntBinInpUD28 = 59,                            
        commsPntBinInpUD29 = 60,                            
        commsPntBinInpUD30 = 61,                            
        commsPntBinInpUD31 = 62,                            
        commsPntBinInpUD32 = 63,                            
        commsPntBinInpUD33 = 64,                            
        commsPntBinInpUD34 = 65,                            
        commsPntBinInpUD35 = 66,                            
        commsPntBinInpUD36 = 67,                            
        commsPntBinInpUD37 = 68,                            
        commsPntBinInpUD38 = 69,                            
        commsPntBinInpUD39 = 70,                            
        commsPntBinInpUD40 = 71,                            
        commsPntBinInpUD41 = 72,                            
        commsPntBinInpUD42 = 73,                            
        commsPntBinInpUD43 = 74,                            
        commsPntBinInpUD44 = 75,                            
        commsPntBinInpUD45 = 76,                            
        commsPntBinInpUD46 = 77,                            
        commsPntBinInpUD47 = 78,                            
        commsPntBinInpUD48 = 79,                            
        commsPntBinInpUD49 = 80,                            
        commsPntBinInpUD50 = 81,                            
        commsPntBinInpCCVOn = 82,                           
        /// <summary>
        /// Value 83 is commsPntBinInpOpen here and in commsPntBinInpTypes_v2_72_14, but it is
        /// commsPntBinInpTypeLast in commsPntBinInpTypes_v2_67_0 and commsPntBinInpTypes_v2_73_0. A
        /// raw 83 must therefore be read with its own version's table before it is mapped here.
        /// </summary>
        commsPntBinInpOpen = 83,
        /// <summary>
        /// Values 84 to 102 are points in none of the versioned input tables shown. Cast into one
        /// of those tables, such a value becomes either that table's end marker or no named member
        /// at all.
        /// </summary>
        commsPntBinInpOCFlagOn = 84,
        commsPntBinInpEFFlagOn = 85,
        commsPntBinInpSEFFlagOn = 86,
        commsPntBinInpUVOn = 87,
        commsPntBinInpOVOn = 88,
        commsPntBinInpVoltProtOn = 89,
        commsPntBinInpUFOn = 90,
        commsPntBinInpOFOn = 91,
        commsPntBinInpFreqProtOn = 92,

        commsPntBinInpVUOn = 93,
        commsPntBinInpCUOn = 94,
        commsPntBinInpBFOn = 95,
        commsPntBinInpLSOn = 96,
        commsPntBinInpNVSOn = 97,
        commsPntBinInpNAPOn = 98,
        commsPntBinInpNSOCOn = 99,
        commsPntBinInpROCOFOn = 100,
        commsPntBinInpOSMStatus = 101,
        commsPntBinInpVVSOn = 102,

        /// <summary>
        /// commsPntBinInpTypeLast is one past commsPntBinInpVVSOn (102). It equals the 103 point
        /// members, because the values run from 0 with no gaps or repeats, so a loop over all
        /// points runs while value &lt; commsPntBinInpTypeLast.
        /// </summary>
        commsPntBinInpTypeLast = 103,
    }
}
