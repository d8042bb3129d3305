using System.Linq;
using System.Runtime;
using System.Windows;

namespace OBDETO.RC5.Enums {
   
    // Don't add directly to the last one, copy this version then add there.
	/// <summary>
	/// IED ARM09 & Later versions.
    /// mpm/include/stngssys.h        3/1/2023
	/// </summary>
    // ASN.1 comments If Ux5 = PosSeq                             then valUx2 = +ve sequence Slope Ratio 1
    // ASN.1 comments If Ux5 = NegSeq                             then valUx2 = -ve sequence Slope Ratio 1
    // ASN.1 comments If Ux5 = ->30mins                        then valUx2 = 81TH Threshold Delay         = ->3600000 @ 2.77.0  
    // ASN.1 comments If Ux5 = 30mins-> (split into segments)  then valUx2 = spare                        = ""
    // ASN.1 comments If Ux5 = ColdLd                          then valUx3 = Cold Load Time               = ""
    // ASN.1 comments If Ux5 = ->30mins                        then valUx3 = 81TH Segment Diff Delay      = 0/3600000  

    [EnumLastVersion(typeof(CStngsSysME_valTypes_v2_75_0))]  // "Last version" - change all others to this value.
	public enum CStngsSysME_valTypes_LastVer
	{
		//CValType
		//ASN.1 comment   valIn, // intensitiy/sensitivity 
		valIn,
        /// <summary>
        /// Codes 0 to 10, from valIn to valUmbLength, are the same in 2.45.0, 2.75.0 and here, so
        /// only the fault locator values are version-dependent.
        /// </summary>
        valIx1,
        valIx2,
        valIx3,
        //CRealType
        //ASN.1 comment   valUx1, // Pickup timer
		valUx1, // Pickup timer

        /// <summary>
        /// valUx2 and valUx3 hold different quantities depending on valUx5, as described in the
        /// comments above the type. Read them only together with valUx5.
        /// </summary>
        valUx2,
        valUx3,
		valUx4,
		valUx5,
		valUx6,

        /// <summary>
        /// valUmbLength is code 10. It is the last value shared with 2.45.0.
        /// </summary>
        valUmbLength,                             // Added @ ARM03.

        // Added at the end.

		valFLOpMode, // Calculations mode  //                                // (v2 Fault Locator PAGE 6.1)    
		/// <summary>
		/// The fault locator values take codes 12 to 17 after valFLOpMode at 11, in the same order
		/// as 2.75.0.
		/// </summary>
		valFLX1p,    // +ve seq X1l per unit //                               // (v2 Fault Locator PAGE 6.1)   
		valFLX0p,    // +ve seq X0l per unit //                               // (v2 Fault Locator PAGE 6.1)   
		valFLLmp,    // Relay position from +ve seq measurement point //      // (v2 Fault Locator PAGE 6.1)   
		valFLX1m,    // -ve seq X1l per unit //                               // (v2 Fault Locator PAGE 6.1)   
		valFLX0m,    // -ve seq X0l per unit //                               // (v2 Fault Locator PAGE 6.1)   
		valFLLmm,    // Relay position from -ve seq measurement point //      // (v2 Fault Locator PAGE 6.1)   

		/// <summary>
		/// 18, the count of values in this list. It must match valTypeLast in the version named by
		/// EnumLastVersion.
		/// </summary>
		valTypeLast
	}
}
