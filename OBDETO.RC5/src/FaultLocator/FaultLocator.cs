namespace OBDETO.RC5.FaultLocator
{
    /// <summary>
    /// Enum : FPR
    /// </summary>
    public enum ePhasorRows
    {
        /// <summary>(0) FPR_BEFORE_PROTECTION_ACTIVE_25</summary>
        FPR_BEFORE_PROTECTION_ACTIVE_25 = 0,
        /// <summary>(1) FPR_BEFORE_TRIP_REQUEST_10</summary>
        FPR_BEFORE_TRIP_REQUEST_10 = 1,
        /// <summary>(2) FPR_BEFORE_TRIP_REQUEST_05</summary>
        FPR_BEFORE_TRIP_REQUEST_05 = 2,
        /// <summary>(3) FPR_BEFORE_TRIP_REQUEST_00</summary>
        FPR_BEFORE_TRIP_REQUEST_00 = 3,
        /// <summary>(4) FPR_AFTER_TRIP_REQUEST_05</summary>
        FPR_AFTER_TRIP_REQUEST_05 = 4,
        /// <summary>(5) FPR_AFTER_TRIP_REQUEST_10</summary>
        FPR_AFTER_TRIP_REQUEST_10 = 5,
        /// <summary>(6) FPR_Count</summary>
        FPR_Count = 6,
    }

    /// <summary>
    /// Enum : SPI
    /// </summary>
    public enum eSimPhasorIndexes
    {
        /// <summary>(0) SPI_RE_UA</summary>
        SPI_RE_UA = 0,
        /// <summary>(1) SPI_IM_UA</summary>
        SPI_IM_UA = 1,
        /// <summary>(2) SPI_RE_UB</summary>
        SPI_RE_UB = 2,
        /// <summary>(3) SPI_IM_UB</summary>
        SPI_IM_UB = 3,
        /// <summary>(4) SPI_RE_UC</summary>
        SPI_RE_UC = 4,
        /// <summary>(5) SPI_IM_UC</summary>
        SPI_IM_UC = 5,
        /// <summary>(6) SPI_RE_IA</summary>
        SPI_RE_IA = 6,
        /// <summary>(7) SPI_IM_IA</summary>
        SPI_IM_IA = 7,
        /// <summary>(8) SPI_RE_IB</summary>
        SPI_RE_IB = 8,
        /// <summary>(9) SPI_IM_IB</summary>
        SPI_IM_IB = 9,
        /// <summary>(10) SPI_RE_IC</summary>
        SPI_RE_IC = 10,
        /// <summary>(11) SPI_IM_IC</summary>
        SPI_IM_IC = 11,
        /// <summary>(12) SPI_Count</summary>
        SPI_Count = 12,
    }
}
