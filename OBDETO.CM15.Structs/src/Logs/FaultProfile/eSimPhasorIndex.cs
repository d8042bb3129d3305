/*
 * Enumerates real and imaginary slots for three voltages and three currents, so Count is 12.
 */
namespace OBDETO.CM15.Structs.Logs.FaultProfile
{
    enum eSimPhasorIndex
    {
        RE_UA = 0,
        IM_UA,
        RE_UB,
        IM_UB,
        RE_UC,
        IM_UC,
        RE_IA,
        IM_IA,
        RE_IB,
        IM_IB,
        RE_IC,
        IM_IC,
        Count
    }
}
