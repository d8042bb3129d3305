/*
 * Numbers the load profile parameters from Ia at 0 to Tpn at 29, then adds three aliases.
 */
namespace OBDETO.CM15.Structs.Logs.LoadProfile
{
    enum eLoadProfileParam : int
    {
        Ia = 0,
        Ib,
        Ic,
        Uab,
        Ubc,
        Uca,
        Pa,
        Pb,
        Pc,
        P3ph,
        Qa,
        Qb,
        Qc,
        Q3ph,
        Cos3ph,
        Uab_,
        Ubc_,
        Uca_,
        Pa_,
        Pb_,
        Pc_,
        P3ph_,
        Qa_,
        Qb_,
        Qc_,
        Q3ph_,
        Cos3ph_,
        Tpp,
        Tr,
        Tpn,

        // phase currents under their side names
        I1 = Ia,
        /// <summary>
        /// I2 and I3 equal Ib and Ic, which are 1 and 2, so a switch with both Ib and I2 as cases
        /// will not compile.
        /// </summary>
        I2 = Ib,
        I3 = Ic
    }
}
