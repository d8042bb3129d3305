namespace OBDETO.RC5.Enums {

    /// <summary>
    /// Measurement settings, release 2.75, with the fault locator values.
    /// </summary>
    [EnumVersion("CStngsSysME", "valTypes", "2.75.0", "mpm/include/stngssys.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStngsSysME_valTypes_v2_75_0
    {
        /// <summary>
        /// Same codes 0 to 10 as 2.45.0. The fault locator values are appended after valUmbLength.
        /// </summary>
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

        /// <summary>
        /// The fault locator values are 11 to 17.
        /// </summary>
        valFLOpMode, // Calculations mode
        valFLX1p,    // +ve seq X1l per unit
        valFLX0p,    // +ve seq X0l per unit
        valFLLmp,    // Relay position from +ve seq measurement point
        valFLX1m,    // -ve seq X1l per unit
        valFLX0m,    // -ve seq X0l per unit
        valFLLmm,    // Relay position from -ve seq measurement point

        /// <summary>
        /// 18, the same count as the last-version list.
        /// </summary>
        valTypeLast
    }
}
