namespace OBDETO.RC5.Enums
{

    #region devTypes
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.devTypes"/> enumeration valid from 1.24.0 RC5 version.
    /// </summary>
    [EnumVersion("", "devTypes", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum devTypes
    {
        /// <summary>
        /// Code 1 belongs to devRC01_, so devRC02 is 2 and devRC05 is 5.
        /// </summary>
        devRC01 = 0,
        devRC01_,
        devRC02,
        devRC03,
        devRC04,
        devRC05,

        devTypeEnd

    }
    #endregion

    #region commsPortTypes
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.commsPortTypes"/> enumeration valid from 2.45.0 RC02E version.
    /// </summary>
    [EnumVersion("", "commsPortTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum commsPortTypes
    {
        commsPortNone = 0,
        commsPortUART,
        /// <summary>
        /// Written as UART + 1, so it is 2 and stays one past UART if UART ever changes.
        /// </summary>
        commsPortUSBhost = commsPortUART + 1,

        commsPortTypeLast
    }
    #endregion
}
