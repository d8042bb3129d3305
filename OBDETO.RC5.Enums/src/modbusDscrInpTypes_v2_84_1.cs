/*
 * Names the discrete-input numbers of a later table as an int-backed enum, numbered implicitly
 * from 0 except for the explicit 82 and 83. Its names and values match modbusDscrInpTypes_v2_79_7
 * through modbusDscrInpOSMStatus at 101. The only addition is modbusDscrInpVVSOn at 102, which
 * moves modbusDscrInpTypeLast to 103. Inserting a member anywhere earlier would renumber every
 * implicit member after it.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute records the table name modbusDscrInpTypes, the version string 2.83.1 and a
    /// header path, with an empty first argument.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.83.1", "mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum modbusDscrInpTypes_v2_84_1 : int
    {
        modbusDscrInpClosed     = 0,
        modbusDscrInpDummyOn,        
        modbusDscrInpRemoteOn,       
        modbusDscrInpLockout,       
        modbusDscrInpARInitiated,    
        modbusDscrInpProtActive,     
        modbusDscrInpRCDoorOpen,     
        modbusDscrInpRCMFault,       
        modbusDscrInpMalf,          
        modbusDscrInpWarn,           
        modbusDscrInpProtOn,         
        modbusDscrInpAROn,           
        modbusDscrInpEFOn,           
        modbusDscrInpSEFOn,         
        modbusDscrInpLLOn,           
        modbusDscrInpABROn,          
        modbusDscrInpGrp1On,         
        modbusDscrInpGrp2On,         
        modbusDscrInpGrp3On,        
        modbusDscrInpGrp4On,         
        /// <summary>
        /// IOIInput1 to IOIInput12 take 20 through 31.
        /// </summary>
        modbusDscrInpIOIInput1,  
        modbusDscrInpIOIInput2, 
        modbusDscrInpIOIInput3,  
        modbusDscrInpIOIInput4,  
        modbusDscrInpIOIInput5,  
        modbusDscrInpIOIInput6,  
        modbusDscrInpIOIInput7,  
        modbusDscrInpIOIInput8,  
        modbusDscrInpIOIInput9,  
        modbusDscrInpIOIInput10, 
        modbusDscrInpIOIInput11, 
        modbusDscrInpIOIInput12, 
        /// <summary>
        /// UD1 to UD40 take 32 through 71, UD n being 31 + n. The values 72 to 81 stay unnamed
        /// because the next explicit member is set to 82.
        /// </summary>
        modbusDscrInpUD1, 
        modbusDscrInpUD2, 
        modbusDscrInpUD3,  
        modbusDscrInpUD4, 
        modbusDscrInpUD5, 
        modbusDscrInpUD6, 
        modbusDscrInpUD7, 
        modbusDscrInpUD8, 
        modbusDscrInpUD9, 
        modbusDscrInpUD10, 
        modbusDscrInpUD11, 
        modbusDscrInpUD12, 
        modbusDscrInpUD13, 
        modbusDscrInpUD14, 
        modbusDscrInpUD15, 
        modbusDscrInpUD16, 
        modbusDscrInpUD17, 
        modbusDscrInpUD18, 
        modbusDscrInpUD19, 
        modbusDscrInpUD20, 
        modbusDscrInpUD21, 
        modbusDscrInpUD22, 
        modbusDscrInpUD23, 
        modbusDscrInpUD24, 
        modbusDscrInpUD25, 
        modbusDscrInpUD26, 
        modbusDscrInpUD27, 
        modbusDscrInpUD28, 
        modbusDscrInpUD29, 
        modbusDscrInpUD30, 
        modbusDscrInpUD31, 
        modbusDscrInpUD32, 
        modbusDscrInpUD33, 
        modbusDscrInpUD34, 
        modbusDscrInpUD35, 
        modbusDscrInpUD36, 
        modbusDscrInpUD37, 
        modbusDscrInpUD38, 
        modbusDscrInpUD39, 
        modbusDscrInpUD40, 
        modbusDscrInpCCVOn = 82,
        /// <summary>
        /// Reserved is pinned at 83, and the implicit members after it run from 84 for OCFlagOn to
        /// 101 for OSMStatus.
        /// </summary>
        modbusDscrReserved = 83,
        modbusDscrInpOCFlagOn,	          
        modbusDscrInpECFlagOn,	          
        modbusDscrInpSEFFlagOn,	          
        modbusDscrInpUVOn,	              
        modbusDscrInpOVOn,	              
        modbusDscrInpVoltProtOn,              
        modbusDscrInpUFOn,	              
        modbusDscrInpOFOn,	              
        modbusDscrInpFreqProtOn,            
        modbusDscrInpVUOn,	              
        modbusDscrInpCUOn,	              
        modbusDscrInpBFOn,	              
        modbusDscrInpLSOn,	              
        modbusDscrInpNVSOn,	              
        modbusDscrInpNAPOn,	              
        modbusDscrInpNSOCOn,	          
        modbusDscrInpROCOFOn,	          
        modbusDscrInpOSMStatus,	          
        /// <summary>
        /// Takes 102 by implicit numbering, one above modbusDscrInpOSMStatus.
        /// </summary>
        modbusDscrInpVVSOn,
	    /// <summary>
	    /// Equals 103. Since 72 to 81 are unused, this is not the number of named inputs.
	    /// </summary>
	    modbusDscrInpTypeLast	          

    };
}
