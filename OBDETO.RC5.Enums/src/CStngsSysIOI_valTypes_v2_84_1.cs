using System;
using System.Reflection;
using System.Runtime;
using System.Windows;

namespace OBDETO.RC5.Enums
{

    /// <summary>
    /// Valid values for the input and output signals for Release 2.75 and later
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.83.1", "mpm/include/stngssys.h", "CYSAVIA (2.83.001)-(19.10.2023)")]
    public enum CStngsSysIOI_valTypes_v2_84_1
    {
        // Single set, same for all models.
        //ASN.1 definition  valMode,
        valMode, // Signal mode 0=unselected, 1=selected //, (0)

        // Input Signals
        // Mandatory => these must precede optional signals, above are the mandatory signals.
        valInpTypeStart,
// Add extra input signal valInpVVSOn to valInpRstScadaFltVals
        //ASN.1 definition  valInpOpen,
        valInpOpen = valInpTypeStart,    // CB Remote Open //, (1)
        //ASN.1 definition  valInpClose,               
        valInpClose,    // CB Remote Close //, (2)
        //ASN.1 definition  valInpGrp1On,              
        valInpGrp1On,    // Group 1 Select //, (3)
        //ASN.1 definition  valInpGrp2On,              
        valInpGrp2On,    // Group 2 Select //, (4)
        //ASN.1 definition  valInpGrp3On,
        valInpGrp3On,    // Group 3 Select //, (5)
        //ASN.1 definition  valInpGrp4On,
        valInpGrp4On,    // Group 4 Select //, (6)
        //ASN.1 definition  valInpProtOn,              
        valInpProtOn,    // Protection On & Earth Fault On //, (7)
        //ASN.1 definition  valInpEFon,                
        valInpEFon,      // Remote Select Earth Fault for single relay //, (8)
        //ASN.1 definition  valInpSEFon,               
        valInpSEFon,     // Remote Select Sensitive Earth Fault for single relay //, (9)
        //ASN.1 definition  valInpLLon,                
        valInpLLon,      // Load Limit on //, (10)

        //ASN.1 definition  valInpARon,               
        valInpARon,      // Auto-Recloser on //, (11)
        //ASN.1 definition  valInpABRon,              
        valInpABRon,     // Automatic Backup-Reclose on //, (12)
        //ASN.1 definition  valInpRTUon,              
        valInpRTUon,     // RTU on //, (13)
        //ASN.1 definition  valInpCCVOn,              
        valInpCCVOn,     // Close Coil Voltage Supervision on //, (14)
        //ASN.1 definition  valInpRstFltFlags,        
        valInpRstFltFlags, // Reset fault flags //, (15)                          // Normalised!

        //ASN.1 definition  valInpUVOn,   
        valInpUVOn,     // Undervoltage Protection on //, (16)        
        //ASN.1 definition  valInpOVOn,   
        valInpOVOn,     // Overvoltage Protection on //, (17)        
        //ASN.1 definition  valInpVoltProtOn,   
        valInpVoltProtOn, // 27/59 Voltage Protection on //, (18)  
        //ASN.1 definition  valInpUFOn,   
        valInpUFOn,     // Underfrequency Protection on //, (19)    
        //ASN.1 definition  valInpOFOn,   
        valInpOFOn,     // Overfrequency Protection on  //, (20)  
        //ASN.1 definition  valInpFreqProtOn,   
        valInpFreqProtOn, // 81 Frequency Protection on //, (21)     

        //ASN.1 definition  valInpVUOn,
        valInpVUOn,          // Voltage i/l – unbalance Protection on //, (22)
        //ASN.1 definition  valInpCUOn,
        valInpCUOn,          // Current i/l – unbalance Protection on //, (23)
        //ASN.1 definition  valInpBFOn,
        valInpBFOn,          // Breaker Failure Protection on (SBEF setting elsewhere) //, (24)
        //ASN.1 definition  valInpLSOn,
        valInpLSOn,          // Logic Selectivity Protection on //, (25)

        //ASN.1 definition  valInpNVSOn,
        valInpNVSOn,         // 47 Negative Sequence Overvoltage Protection on //, (26)
        //ASN.1 definition  valInpNAPOn,
        valInpNAPOn,         // 59N Neutral Overvoltage Protection on //, (27)

        //ASN.1 definition  valInpNSOCOn,
        valInpNSOCOn,         // Network Stage & Over-current Step Selectivity protection //, (28)
        //ASN.1 definition  valInpROCOFOn,
        valInpROCOFOn,         // Rate of change of frequency protection //, (29)                     // 005.
        //ASN.1 definition  valInpRstScadaFltVals,
        valInpRstScadaFltVals, // Reset SCADA fault values //,
        //ASN.1 definition  valInpVVSOn,
        valInpVVSOn,           // Voltage Vector Shift Protection on //,                 // RC68. ADDED

        /// <summary>
        /// Inputs end at 32 after valInpVVSOn was appended as input 31. That shifts every output
        /// code by +1 against 2.79.7.
        /// </summary>
        valInpTypeLast,

        /// <summary>
        /// Outputs start at 32. The list is still keyed by the release string in the attribute, not
        /// by the type name.
        /// </summary>
        valOutTypeStart = valInpTypeLast,
// Add extra output signal valOutVVSOn to valOutROCOFOn				// RC68. 006.
        //ASN.1 definition  valOutRemoteOn,           
        valOutRemoteOn = valOutTypeStart,  // CB Remote //, (28)
        //ASN.1 definition  valOutLockout,            
        valOutLockout,   // Lockout //, (29)
        //ASN.1 definition  valOutARinitiated,        
        valOutARinitiated, // Auto Recloser initiated //, (30)
        //ASN.1 definition  valOutProtActive,
        valOutProtActive, // Protection Active //, (31)
        //ASN.1 definition  valOutClosed,
        valOutClosed,    // CB is Closed //, (32)
        //ASN.1 definition  valOutGrp1On,             
        valOutGrp1On,    // Group 1 Selected (C-input) //, (33)
        //ASN.1 definition  valOutGrp2On,             
        valOutGrp2On,    // Group 2 Selected (C-input) //, (34)
        //ASN.1 definition  valOutGrp3On,             
        valOutGrp3On,    // Group 3 Selected (C-input) //, (35)
        //ASN.1 definition  valOutGrp4On,             
        valOutGrp4On,    // Group 4 Selected (C-input) //, (36)
        //ASN.1 definition  valOutProtOn,             
        valOutProtOn,    // Protection on //, (37)
        //ASN.1 definition  valOutEFon,               
        valOutEFon,      // Earth Fault Pickup //, (38)
        //ASN.1 definition  valOutSEFon,              
        valOutSEFon,     // Sensitive Earth Fault Pickup //, (39)
        //ASN.1 definition  valOutLLon,               
        valOutLLon,      // Load Limit Activated //, (40)

        //ASN.1 definition  valOutARon,               
        valOutARon,      // Auto-Recloser on //, (41)
        //ASN.1 definition  valOutABRon,              
        valOutABRon,     // Automatic Backup-Reclose on //, (42)
        //ASN.1 definition  valOutDoorOpen,         
        valOutDoorOpen, // Cabinet Door is Open //, (43)
        //ASN.1 definition  valOutRCMflt,             
        valOutRCMflt,     // Relay Card Module fail //, (44)
        //ASN.1 definition  valOutMalf,               
        valOutMalf,      // Relay Malfunction //, (45)
        //ASN.1 definition  valOutWarn,               
        valOutWarn,      // Warning Signal //, (46)

        /// <summary>
        /// UD1 to UD12 are 51 to 62. The trailing (n) notes are older numbers; for example, CB
        /// Remote is 32 here.
        /// </summary>
        valOutUD1,  // User-defined signal 1  //,
        valOutUD2,  // User-defined signal 2  //,
        valOutUD3,  // User-defined signal 3  //,
        valOutUD4,  // User-defined signal 4  //,
        valOutUD5,  // User-defined signal 5  //,
        valOutUD6,  // User-defined signal 6  //,
        valOutUD7,  // User-defined signal 7  //,
        valOutUD8,  // User-defined signal 8  //,
        valOutUD9,  // User-defined signal 9  //,
        valOutUD10, // User-defined signal 10 //,
        valOutUD11, // User-defined signal 11 //,
        valOutUD12, // User-defined signal 12 //,

        // Defined position , not at end
        //ASN.1 definition  valOutRTUon,               
        valOutRTUon,      // RTUon //, (59)

        /// <summary>
        /// UD13 to UD49 are 64 to 100, with RTUon at 63.
        /// </summary>
        valOutUD13, // User-defined signal 13 //,
        valOutUD14, // User-defined signal 14 //,
        valOutUD15, // User-defined signal 15 //,
        valOutUD16, // User-defined signal 16 //,
        valOutUD17, // User-defined signal 17 //,
        valOutUD18, // User-defined signal 18 //,
        valOutUD19, // User-defined signal 19 //,
        valOutUD20, // User-defined signal 20 //,
        valOutUD21, // User-defined signal 21 //,
        valOutUD22, // User-defined signal 22 //,
        valOutUD23, // User-defined signal 23 //,
        valOutUD24, // User-defined signal 24 //,
        valOutUD25, // User-defined signal 25 //,
        valOutUD26, // User-defined signal 26 //,
        valOutUD27, // User-defined signal 27 //,
        valOutUD28, // User-defined signal 28 //,
        valOutUD29, // User-defined signal 29 //,
        valOutUD30, // User-defined signal 30 //,
        valOutUD31, // User-defined signal 31 //,
        valOutUD32, // User-defined signal 32 //,
        valOutUD33, // User-defined signal 33 //,
        valOutUD34, // User-defined signal 34 //,
        valOutUD35, // User-defined signal 35 //,
        valOutUD36, // User-defined signal 36 //,
        valOutUD37, // User-defined signal 37 //,
        valOutUD38, // User-defined signal 38 //,
        valOutUD39, // User-defined signal 39 //,
        valOutUD40, // User-defined signal 40 //,
        valOutUD41, // User-defined signal 41,
        valOutUD42, // User-defined signal 42,
        valOutUD43, // User-defined signal 43,
        valOutUD44, // User-defined signal 44,
        valOutUD45, // User-defined signal 45,
        valOutUD46, // User-defined signal 46,
        valOutUD47, // User-defined signal 47,
        valOutUD48, // User-defined signal 48,
        valOutUD49, // User-defined signal 49,

        //ASN.1 definition  valOutCCVOn,
        valOutCCVOn,   // Close Coil Voltage Monitoring On  //,
        //ASN.1 definition  valOutUVOn,  // Undervoltage Protection on //
        valOutUVOn,     // Undervoltage Protection on  //,
        //ASN.1 definition  valOutOVOn,  // Overvoltage Protection on  //
        valOutOVOn,     // Overvoltage Protection on  //,
        //ASN.1 definition  valOutVoltProtOn,   
        valOutVoltProtOn, // 27/59 Voltage Protection on //, (18)
        //ASN.1 definition  valOutUFOn,   
        valOutUFOn,     // Underfrequency Protection on //, (19)    
        //ASN.1 definition  valOutOFOn,   
        valOutOFOn,     // Overfrequency Protection on  //, (20)  
        //ASN.1 definition  valOutFreqProtOn,   
        valOutFreqProtOn, // 81 Frequency Protection on //, (21)     
 
        //ASN.1 definition  valOutVUOn,
        valOutVUOn,          // Voltage i/l – unbalance Protection on,
        //ASN.1 definition  valOutCUOn, 
        valOutCUOn,          // Current i/l – unbalance Protection on, 
        //ASN.1 definition  valOutBFOn,
        valOutBFOn,          // Breaker Failure Protection on (SBEF setting elsewhere) //, (24)
        //ASN.1 definition  valOutLSOn,
        valOutLSOn,          // Logic Selectivity Protection on //, (25)
        //ASN.1 definition  valOutNVSOn,
        valOutNVSOn, // 47 Negative Sequence Overvoltage Protection on //,
        //ASN.1 definition  valOutNAPOn, 
        valOutNAPOn, // 59N Neutral Overvoltage Protection on //,
        //ASN.1 definition  valOutNSOCOn,
        valOutNSOCOn, // Network Stage and Over-current Step Selectivity Protection on (81H) //,
        //ASN.1 definition  valOutROCOFOn,
        valOutROCOFOn, // Rate of change of frequency Protection on //,
        //                                            Added at the end, should be before RTUon.
        valOutVVSOn,
        /// <summary>
        /// valOutVVSOn is output 116, appended after ROCOF at 115. The output end is 117, which is
        /// also where VIOM starts.
        /// </summary>
        valOutTypeLast,

        // VIOM signals.			// Added @ ARM-905
        valVIOMTypeStart = valOutTypeLast,

        /// <summary>
        /// VIOM slots 1 to 40 take 117 to 156.
        /// </summary>
        valVIOMUD1 = valVIOMTypeStart, // VIOM user-defined signal 1  //,                                
        valVIOMUD2, // VIOM user-defined signal 2  //,
        valVIOMUD3, // VIOM user-defined signal 3  //,
        valVIOMUD4, // VIOM user-defined signal 4  //,
        valVIOMUD5, // VIOM user-defined signal 5  //,
        valVIOMUD6, // VIOM user-defined signal 6  //,
        valVIOMUD7, // VIOM user-defined signal 7  //,
        valVIOMUD8, // VIOM user-defined signal 8  //,
        valVIOMUD9, // VIOM user-defined signal 9  //,
        valVIOMUD10, // VIOM user-defined signal 10 //,
        valVIOMUD11, // VIOM user-defined signal 11 //,
        valVIOMUD12, // VIOM user-defined signal 12 //,
        valVIOMUD13, // VIOM user-defined signal 13 //,
        valVIOMUD14, // VIOM user-defined signal 14 //,
        valVIOMUD15, // VIOM user-defined signal 15 //,
        valVIOMUD16, // VIOM user-defined signal 16 //,
        valVIOMUD17, // VIOM user-defined signal 17 //,
        valVIOMUD18, // VIOM user-defined signal 18 //,
        valVIOMUD19, // VIOM user-defined signal 19 //,
        valVIOMUD20, // VIOM user-defined signal 20 //, 
        valVIOMUD21, // VIOM user-defined signal 21 //,
        valVIOMUD22, // VIOM user-defined signal 22 //,
        valVIOMUD23, // VIOM user-defined signal 23 //,
        valVIOMUD24, // VIOM user-defined signal 24 //,
        valVIOMUD25, // VIOM user-defined signal 25 //,
        valVIOMUD26, // VIOM user-defined signal 26 //,
        valVIOMUD27, // VIOM user-defined signal 27 //,
        valVIOMUD28, // VIOM user-defined signal 28 //,
        valVIOMUD29, // VIOM user-defined signal 29 //,
        valVIOMUD30, // VIOM user-defined signal 30 //,
        valVIOMUD31, // VIOM user-defined signal 31 //,
        valVIOMUD32, // VIOM user-defined signal 32 //,
        valVIOMUD33, // VIOM user-defined signal 33 //,
        valVIOMUD34, // VIOM user-defined signal 34 //,
        valVIOMUD35, // VIOM user-defined signal 35 //,
        valVIOMUD36, // VIOM user-defined signal 36 //,
        valVIOMUD37, // VIOM user-defined signal 37 //,
        valVIOMUD38, // VIOM user-defined signal 38 //,
        valVIOMUD39, // VIOM user-defined signal 39 //,
        valVIOMUD40, // VIOM user-defined signal 40 //,	
        // End of VIOM signals.

        valVIOMTypeLast,                        
        /// <summary>
        /// valTypeLast is 157, one past VIOM slot 40. It can serve as the array size for all codes
        /// of this release.
        /// </summary>
        valTypeLast = valVIOMTypeLast,

    }
}
