/*
 * Gives each integrated-total point a fixed numeric value and tags each one with an
 * EnumItemVersion attribute holding a single version string. The values are explicit and rise in
 * declaration order. They fall in three contiguous runs, 0x00–0x26, 0x2B–0x38 and 0x3C–0x3E, and
 * leave 0x27–0x2A and 0x39–0x3B unassigned.
 */
namespace OBDETO.RC5.Enums.Fixup
{
	/// <summary>
	/// IEC-104 Integrated/Accumulated Totals Address definitions for RC-5. 
	/// </summary>
	public enum eDP_IEC104IntegTotal
	{
		/// <summary>
		/// Wa through W3ph take 0x00–0x03, and Ea through E3ph take 0x04–0x07, as two blocks of
		/// four.
		/// </summary>
		[EnumItemVersion("2.51.0")]
        Wa = 0x00,

        [EnumItemVersion("2.51.0")]
        Wb = 0x01,

        [EnumItemVersion("2.51.0")]
        Wc = 0x02,

        [EnumItemVersion("2.51.0")]
        W3ph = 0x03,

        [EnumItemVersion("2.51.0")]
        Ea = 0x04,

        [EnumItemVersion("2.51.0")]
        Eb = 0x05,

        [EnumItemVersion("2.51.0")]
        Ec = 0x06,

        [EnumItemVersion("2.51.0")]
        E3ph = 0x07,

        /// <summary>
        /// From here to SpontaneousBufferFilling at 0x26, every entry is tagged "2.51.0" and the
        /// values rise by one with no gap.
        /// </summary>
        [EnumItemVersion("2.51.0")]
        BFtrips = 0x08,

        [EnumItemVersion("2.51.0")]
        OCtrips = 0x09,

        [EnumItemVersion("2.51.0")]
        EFtrips = 0x0A,

        [EnumItemVersion("2.51.0")]
        SEFtrips = 0x0B,

        [EnumItemVersion("2.51.0")]
        VUtrips = 0x0C,

        [EnumItemVersion("2.51.0")]
        UVtrips = 0x0D,

        [EnumItemVersion("2.51.0")]
        OVtrips = 0x0E,

        [EnumItemVersion("2.51.0")]
        CUtrips = 0x0F,

        [EnumItemVersion("2.51.0")]
        UFtrips = 0x10,

        [EnumItemVersion("2.51.0")]
        LStrips = 0x11,

        [EnumItemVersion("2.51.0")]
        AROCreclosures = 0x12,

        [EnumItemVersion("2.51.0")]
        ARSEFreclosures = 0x13,

        [EnumItemVersion("2.51.0")]
        ARUVreclosures = 0x14,

        [EnumItemVersion("2.51.0")]
        AROVreclosures = 0x15,

        [EnumItemVersion("2.51.0")]
        ARUFreclosures = 0x16,

        [EnumItemVersion("2.51.0")]
        ABRreclosures = 0x17,

        [EnumItemVersion("2.51.0")]
        TotalCO = 0x18,

        [EnumItemVersion("2.51.0")]
        MechanicalWear = 0x19,

        [EnumItemVersion("2.51.0")]
        ContactWear = 0x1A,

        [EnumItemVersion("2.51.0")]
        LoadProfileFilling = 0x1B,

        [EnumItemVersion("2.51.0")]
        EventLogFilling = 0x1C,

        [EnumItemVersion("2.51.0")]
        FaultProfFilling = 0x1D,

        [EnumItemVersion("2.51.0")]
        MalfLogFilling = 0x1E,

        [EnumItemVersion("2.51.0")]
        ChangeMessagesFilling = 0x1F,

        [EnumItemVersion("2.51.0")]
        CommsLogFilling = 0x20,

        [EnumItemVersion("2.51.0")]
        TransmittedFrames = 0x21,

        [EnumItemVersion("2.51.0")]
        ReceivedFrames = 0x22,

        [EnumItemVersion("2.51.0")]
        CRCerrors = 0x23,

        [EnumItemVersion("2.51.0")]
        Timeouts = 0x24,

        [EnumItemVersion("2.51.0")]
        UnsolicitedResponses = 0x25,

        [EnumItemVersion("2.51.0")]
        SpontaneousBufferFilling = 0x26,

        /// <summary>
        /// Numbering resumes at 0x2B, five past SpontaneousBufferFilling (0x26), so 0x27–0x2A are
        /// unassigned.
        /// </summary>
        [EnumItemVersion("2.75.0")]
        NVSTrips = 0x2B,

        [EnumItemVersion("2.75.0")]
        NAPTrips = 0x2C,

        [EnumItemVersion("2.75.0")]
        ARNAPReclosures = 0x2D,

        [EnumItemVersion("2.75.0")]
        OCSECTrips = 0x2E,

        [EnumItemVersion("2.75.0")]
        EFSECTrips = 0x2F,

        [EnumItemVersion("2.75.0")]
        SEFSECTrips = 0x30,

        [EnumItemVersion("2.75.0")]
        ARSECReclosures = 0x31,

        [EnumItemVersion("2.75.0")]
        OCIDFltDetect = 0x32,

        [EnumItemVersion("2.75.0")]
        EFIDFltDetect = 0x33,

        [EnumItemVersion("2.75.0")]
        SEFIDFltDetect = 0x34,

        /// <summary>
        /// The four entries tagged "2.76.69" take 0x35–0x38. NSOCTrips at 0x3C carries the lower
        /// version string "2.76.40", so numeric order here does not follow version order.
        /// </summary>
        [EnumItemVersion("2.76.69")]
        SagCountABC = 0x35,

        [EnumItemVersion("2.76.69")]
        SagCountRST = 0x36,

        [EnumItemVersion("2.76.69")]
        SwellCountABC = 0x37,

        [EnumItemVersion("2.76.69")]
        SwellCountRST = 0x38,

        /// <summary>
        /// Numbering jumps from 0x38 to 0x3C. Unlike SetNSOCOn and NSOCOn, this entry carries a
        /// single version string.
        /// </summary>
        [EnumItemVersion("2.76.40")]
        NSOCTrips = 0x3C,

        [EnumItemVersion("2.77.3")]
        ROCOFTrips = 0x3D,

        /// <summary>
        /// VVSTrips pairs by name with SetVVSOn (0x32) and VVSOn (0x5F). Each of the three enums
        /// numbers that function separately.
        /// </summary>
        [EnumItemVersion("2.83.1")]
        VVSTrips = 0x3E
	}
}
