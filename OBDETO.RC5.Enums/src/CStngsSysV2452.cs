/*
 * Declares two 2.45.0 enums for CStngsSys. In the element types, elemTypeNone holds 0, so elements
 * run from 1 to 7 and elemTypeLast is 8. The RS232_2 modes take explicit values 0 to 2.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsSys", "elemTypes", "2.45.0",
                  "mpm/include/stngssys.h",
                  "RC02E_Release_2_45")]
    public enum CStngsSys_elemTypes
    {
        elemTypeNone,
        elemCfg,
        elemME,
        elemPSE,
        elemRTC,
        elemMMI,
        elemIDC,
        elemIOI,
        elemTypeLast
    }

    [EnumVersion("CStngsSys", "modeRS232_2_Types", "2.45.0",
                  "mpm/include/stngssys.h",
                  "RC02E_Release_2_45")]
    public enum CStngsSys_modeRS232_2_Types
    {
        modeRS232_2_Disable=0,
        modeRS232_2_TDI=1,
        modeRS232_2_PCI=2,
        /// <summary>
        /// Follows the explicit 2, so it is 3.
        /// </summary>
        modeRS232_2_TypeLast
    }    
}
