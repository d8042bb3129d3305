/*
 * Gives names to the discrete-input numbers of one point table as an int-backed enum whose members
 * mostly take implicit values, each one more than the member before it. Counting starts at 0 with
 * modbusDscrInpClosed and runs unbroken through the UD block to 71. It then jumps to an explicit
 * 82 and continues implicitly from 83 up to modbusDscrInpTypeLast at 102. Because most values are
 * implicit, the position of a line fixes its number.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute labels the enum with the table name modbusDscrInpTypes, the version string
    /// 2.79.7 and a header path; its first argument is empty.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.79.7", "mpm/include/commspnts.h", "TELCOMMS (2.79.007)-(30.01.2023)")]
    public enum modbusDscrInpTypes_v2_79_7 : int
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
        /// The twelve IOI inputs take 20 through 31, right after modbusDscrInpGrp4On at 19.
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
        /// The forty UD members take 32 through 71, UD n being 31 + n; for example UD40 is 31 + 40
        /// = 71.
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
        /// <summary>
        /// The explicit 82 leaves 72 through 81 without a name, so casting any of those ints to
        /// this enum gives an unnamed value.
        /// </summary>
        modbusDscrInpCCVOn = 82,
        /// <summary>
        /// Implicit numbering resumes after this, starting at 84 for modbusDscrInpOCFlagOn;
        /// inserting a member anywhere above modbusDscrInpTypeLast shifts every later implicit
        /// value by one.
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
        /// <summary>
        /// modbusDscrInpOSMStatus is 101, the highest named input in this table.
        /// </summary>
        modbusDscrInpOSMStatus,	          
	    /// <summary>
	    /// Equals 102, one above the highest input; because 72 to 81 are unused, it is not the
	    /// number of named members.
	    /// </summary>
	    modbusDscrInpTypeLast	          

    };
}
