/*
 * Numbers the measurement settings for release 2.45 from valIn = 0 to valUmbLength = 10, so
 * valTypeLast is 11, the count of settings.
 */
namespace OBDETO.RC5.Enums {

    /// <summary>
    /// Measurement settings, release 2.45.
    /// </summary>
    [EnumVersion("CStngsSysME", "valTypes", "2.45.0", "mpm/include/stngssys.h", "RC02E_Release_2_45")]
    public enum CStngsSysME_valTypes_v2_45_0
    {
        valIn,
        valIx1,
        valIx2,
        valIx3,
        valUx1, // Pickup timer
        valUx2,
        valUx3,
        valUx4,
        valUx5,
        valUx6,
        valUmbLength,

        valTypeLast
    }
}
