/*
 * Holds the index enums for fault profile data: two layouts of slots in a measurement float array,
 * one parameter numbering, and the column and row positions of a phasor table.
 */
namespace OBDETO.CM15.Structs.Logs.FaultProfile
{
    /// <summary>
    /// The version-1 layout has 22 slots, 0 to 21, with Fplus and Fminus at 20 and 21 and no U0s or
    /// U0c.
    /// </summary>
    enum eFltMEIndex_v1 : int
    {
        IAs = 0,
        IAc = 1,
        IBs = 2,
        IBc = 3,
        ICs = 4,
        ICc = 5,
        UAs = 6,
        UAc = 7,
        UBs = 8,
        UBc = 9,
        UCs = 10,
        UCc = 11,
        URs = 12,
        URc = 13,
        USs = 14,
        USc = 15,
        UTs = 16,
        UTc = 17,
        I30s = 18,
        I30c = 19,
        Fplus = 20,
        Fminus = 21
    }

    /// <summary>
    /// The version-3 layout puts U0s and U0c at 20 and 21 and moves Fplus and Fminus to 22 and 23,
    /// so using a v1 index on a v3 array reads the wrong slot from 20 on.
    /// </summary>
    enum eFltMEIndex_v3 : int
    {
        IAs = 0,
        IAc = 1,
        IBs = 2,
        IBc = 3,
        ICs = 4,
        ICc = 5,
        UAs = 6,
        UAc = 7,
        UBs = 8,
        UBc = 9,
        UCs = 10,
        UCc = 11,
        URs = 12,
        URc = 13,
        USs = 14,
        USc = 15,
        UTs = 16,
        UTc = 17,
        I30s = 18,
        I30c = 19,
        U0s = 20,
        U0c = 21,
        Fplus = 22,
        Fminus = 23
    }

    enum eFltMEParam : int
    {
        Ia = 0,
        Ib,
        Ic,
        In,
        I1,
        I2,
        Ua,
        Ub,
        Uc,
        U0,
        U1,
        U2,
        Ur,
        Us,
        Ut,
        U0M,
        U1M,
        U2M,
        F,
        FM,
        An,
        Phi0,
        I30s,
        I30c,
        U0s,
        U0c,
        /// <summary>
        /// v3_old_Last has the value 25, the same as U0c, so the members after it continue from 26:
        /// IAs is 26 and UTc is 43.
        /// </summary>
        v3_old_Last = U0c,
        IAs,
        IAc,
        IBs,
        IBc,
        ICs,
        ICc,
        UAs,
        UAc,
        UBs,
        UBc,
        UCs,
        UCc,
        URs,
        URc,
        USs,
        USc,
        UTs,
        UTc,
        /// <summary>
        /// UTc is 43, so Ia through UTc covers 44 values.
        /// </summary>
        v3_2_Last = UTc  //mora biti poslednji pod++++++++++++++++++++++++++++++
    };

    /// <summary>
    /// There are ten real and imaginary pairs, so Count is 20.
    /// </summary>
    enum eFltPhasorIndex
    {
        RE_UAP = 0,
        IM_UAP,
        RE_UBP,
        IM_UBP,
        RE_UCP,
        IM_UCP,
        RE_UAM,
        IM_UAM,
        RE_UBM,
        IM_UBM,
        RE_UCM,
        IM_UCM,
        RE_IA,
        IM_IA,
        RE_IB,
        IM_IB,
        RE_IC,
        IM_IC,
        RE_IN,
        IM_IN,
        Count
    }

    /// <summary>
    /// Count is 6, one past the last row.
    /// </summary>
    enum eFltPhasorRow
    {
        BEFORE_PROTECTION_ACTIVE_25 = 0,
        BEFORE_TRIP_REQUEST_10,
        BEFORE_TRIP_REQUEST_05,
        BEFORE_TRIP_REQUEST_00,
        AFTER_TRIP_REQUEST_05,
        AFTER_TRIP_REQUEST_10,
        Count
    }
}
