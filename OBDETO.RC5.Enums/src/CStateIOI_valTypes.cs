/*
 * Numbers the value slots of the CStateIOI state for the release the attribute names: twelve
 * inputs, twelve outputs and an active flag.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStateIOI", "valTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateIOI_valTypes
    {
        valInp1,
        valInp2,
        valInp3,
        valInp4,
        valInp5,
        valInp6,
        valInp7,
        valInp8,
        valInp9,
        valInp10,
        valInp11,
        valInp12,
        valOut1,
        valOut2,
        valOut3,
        valOut4,
        valOut5,
        valOut6,
        valOut7,
        valOut8,
        valOut9,
        valOut10,
        valOut11,
        valOut12,
        valActive,
        /// <summary>
        /// valTypeLast gets 25, the number of members before it.
        /// </summary>
        valTypeLast,
    }
}
