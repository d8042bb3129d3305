/*
 * Declares the newest numbering of commsPntAnlgInp point types and ties it, through its attribute,
 * to the v2_84_1 enum type. The numbers fall in three bands. The first holds low/high pairs from
 * 0x00 to 0x2D, closed by TypeHalfLast. The second holds single entries from 0x2E to 0xC2, closed
 * by TypeLast at 0xC3. The third is a decimal range from 200 to 385 that is named only by its two
 * ends. Several base names, such as Pa, MPMserN and FltLoc1 to FltLoc12, occur both as a low/high
 * pair in the first band and as one entry in the second.
 */
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;



namespace OBDETO.RC5.Enums
{
	#region enum commsPntAnlgInpTypes_LastVer
    /// <summary>
    /// The attribute names commsPntAnlgInpTypes_v2_84_1 through typeof, so this enum compiles only
    /// while that type exists.
    /// </summary>
    [EnumLastVersion(typeof(commsPntAnlgInpTypes_v2_84_1))]
	public enum commsPntAnlgInpTypes_LastVer : int
	{
		/// <summary>
		/// The first band holds 23 low/high pairs at 0x00 to 0x2D. In each pair the low member is
		/// even and the high member is the next odd number; MPMserN, for example, takes 0x00 and
		/// 0x01.
		/// </summary>
		commsPntAnlgInpMPMserNlow = (0x00),
		commsPntAnlgInpMPMserNhigh = (0x01),
		commsPntAnlgInpPSMserNlow = (0x02),
		commsPntAnlgInpPSMserNhigh = (0x03),
		commsPntAnlgInpDRVMserNlow = (0x04),
		commsPntAnlgInpDRVMserNhigh = (0x05),
		commsPntAnlgInpPaLow = (0x06),
		commsPntAnlgInpPaHigh = (0x07),
		commsPntAnlgInpPbLow = (0x08),
		commsPntAnlgInpPbHigh = (0x09),
		commsPntAnlgInpPcLow = (0x0A),
		commsPntAnlgInpPcHigh = (0x0B),
		commsPntAnlgInpP3phLow = (0x0C),
		commsPntAnlgInpP3phHigh = (0x0D),
		commsPntAnlgInpQaLow = (0x0E),
		commsPntAnlgInpQaHigh = (0x0F),
		commsPntAnlgInpQbLow = (0x10),
		commsPntAnlgInpQbHigh = (0x11),
		commsPntAnlgInpQcLow = (0x12),
		commsPntAnlgInpQcHigh = (0x13),
		commsPntAnlgInpQ3phLow = (0x14),
		commsPntAnlgInpQ3phHigh = (0x15),
		/// <summary>
		/// From here the literals carry a leading zero, as in 0x016. The extra zero does not change
		/// the value, so 0x016 is 22, one after Q3phHigh at 0x15, which is 21.
		/// </summary>
		commsPntAnlgInpFltLoc1low = (0x016),
		commsPntAnlgInpFltLoc1high = (0x017),
		commsPntAnlgInpFltLoc2low = (0x018),
		commsPntAnlgInpFltLoc2high = (0x019),
		commsPntAnlgInpFltLoc3low = (0x01A),
		commsPntAnlgInpFltLoc3high = (0x01B),
		commsPntAnlgInpFltLoc4low = (0x01C),
		commsPntAnlgInpFltLoc4high = (0x01D),
		commsPntAnlgInpFltLoc5low = (0x01E),
		commsPntAnlgInpFltLoc5high = (0x01F),
		commsPntAnlgInpFltLoc6low = (0x020),
		commsPntAnlgInpFltLoc6high = (0x021),
		commsPntAnlgInpFltLoc7low = (0x022),
		commsPntAnlgInpFltLoc7high = (0x023),
		commsPntAnlgInpFltLoc8low = (0x024),
		commsPntAnlgInpFltLoc8high = (0x025),
		commsPntAnlgInpFltLoc9low = (0x026),
		commsPntAnlgInpFltLoc9high = (0x027),
		commsPntAnlgInpFltLoc10low = (0x028),
		commsPntAnlgInpFltLoc10high = (0x029),
		commsPntAnlgInpFltLoc11low = (0x02A),
		commsPntAnlgInpFltLoc11high = (0x02B),
		commsPntAnlgInpFltLoc12low = (0x02C),
		commsPntAnlgInpFltLoc12high = (0x02D),
		/// <summary>
		/// TypeHalfLast is 0x2E, which is 46. That is one past the last pair and so equals the
		/// number of entries in the first band, 23 pairs times 2.
		/// </summary>
		commsPntAnlgInpTypeHalfLast = (0x02E),

		/// <summary>
		/// Ia reuses 0x2E, the same number as TypeHalfLast, so the second band begins exactly where
		/// the first ends. Because the two names share a value, converting 46 back to a name may
		/// return either one. A switch also cannot list both as separate case labels.
		/// </summary>
		commsPntAnlgInpIa = (0x02E),
		commsPntAnlgInpIb = (0x02F),
		commsPntAnlgInpIc = (0x030),
		commsPntAnlgInpIn = (0x031),
		commsPntAnlgInpUaP = (0x032),
		commsPntAnlgInpUbP = (0x033),
		commsPntAnlgInpUcP = (0x034),
		commsPntAnlgInpUaM = (0x035),
		commsPntAnlgInpUbM = (0x036),
		commsPntAnlgInpUcM = (0x037),
		commsPntAnlgInpUabP = (0x038),
		commsPntAnlgInpUbcP = (0x039),
		commsPntAnlgInpUcaP = (0x03A),
		commsPntAnlgInpUabM = (0x03B),
		commsPntAnlgInpUbcM = (0x03C),
		commsPntAnlgInpUcaM = (0x03D),
		commsPntAnlgInpI1 = (0x03E),
		commsPntAnlgInpI2 = (0x03F),
		commsPntAnlgInpU1P = (0x040),
		commsPntAnlgInpU2P = (0x041),
		commsPntAnlgInpU1M = (0x042),
		commsPntAnlgInpU2M = (0x043),
		commsPntAnlgInpFP = (0x044),
		commsPntAnlgInpFM = (0x045),
		commsPntAnlgInpPa = (0x046),
		commsPntAnlgInpPb = (0x047),
		commsPntAnlgInpPc = (0x048),
		commsPntAnlgInpP3ph = (0x049),
		commsPntAnlgInpQa = (0x04A),
		commsPntAnlgInpQb = (0x04B),
		commsPntAnlgInpQc = (0x04C),
		commsPntAnlgInpQ3ph = (0x04D),
		commsPntAnlgInpPFa = (0x04E),
		commsPntAnlgInpPFb = (0x04F),
		commsPntAnlgInpPFc = (0x050),
		commsPntAnlgInpPF3ph = (0x051),
		/// <summary>
		/// FltLoc1 to FltLoc12 take twelve consecutive single values here, 0x52 to 0x5D. Their
		/// low/high forms sit in the first band at 0x16 to 0x2D.
		/// </summary>
		commsPntAnlgInpFltLoc1 = (0x052),
		commsPntAnlgInpFltLoc2 = (0x053),
		commsPntAnlgInpFltLoc3 = (0x054),
		commsPntAnlgInpFltLoc4 = (0x055),
		commsPntAnlgInpFltLoc5 = (0x056),
		commsPntAnlgInpFltLoc6 = (0x057),
		commsPntAnlgInpFltLoc7 = (0x058),
		commsPntAnlgInpFltLoc8 = (0x059),
		commsPntAnlgInpFltLoc9 = (0x05A),
		commsPntAnlgInpFltLoc10 = (0x05B),
		commsPntAnlgInpFltLoc11 = (0x05C),
		commsPntAnlgInpFltLoc12 = (0x05D),
		commsPntAnlgInpCbt = (0x05E),
		commsPntAnlgInpMPMserN = (0x05F),
		commsPntAnlgInpPSMserN = (0x060),
		commsPntAnlgInpDRVMserN = (0x061),
		commsPntAnlgInpMPMSoftVer = (0x062),
		commsPntAnlgInpPSMSoftVer = (0x063),
		commsPntAnlgInpDRVMSoftVer = (0x064),
		commsPntAnlgInpFltIa = (0x065),
		commsPntAnlgInpFltIb = (0x066),
		commsPntAnlgInpFltIc = (0x067),
		commsPntAnlgInpFltIn = (0x068),
		commsPntAnlgInpFltI1 = (0x069),
		commsPntAnlgInpFltI2 = (0x06A),
		commsPntAnlgInpFltU1 = (0x06B),
		commsPntAnlgInpFltU2 = (0x06C),
		commsPntAnlgInpFltFreq = (0x06D),
		commsPntAnlgInpPhAngDiffU1 = (0x06E),
		commsPntAnlgInpPhAngDiffU0I0 = (0x06F),
		commsPntAnlgInpFltZSA = (0x070),
		/// <summary>
		/// commsPntRCintrnlTmpr has no AnlgInp part in its name, but it still sits in sequence at
		/// 0x71, which is 113.
		/// </summary>
		commsPntRCintrnlTmpr = (0x071),
		commsPntAnlgInpMaxIaLastFlt = (0x072),
		commsPntAnlgInpMaxIbLastFlt = (0x073),
		commsPntAnlgInpMaxIcLastFlt = (0x074),
		commsPntAnlgInpMaxInLastFlt = (0x075),
		commsPntAnlgInpFlXfPickup = (0x076),
		commsPntAnlgInpFlXfTripReq = (0x077),
		commsPntAnlgInpFlXfOpt = (0x078),
		commsPntAnlgInpFlX0_Fault = (0x079),
		commsPntAnlgInpFlX1_Fault = (0x07A),
		commsPntAnlgInpFl_Rab = (0x07B),
		commsPntAnlgInpFl_Xab = (0x07C),
		commsPntAnlgInpFl_Rbc = (0x07D),
		commsPntAnlgInpFl_Xbc = (0x07E),
		commsPntAnlgInpFl_Rca = (0x07F),
		commsPntAnlgInpFl_Xca = (0x080),
		commsPntAnlgInpFl_Rag = (0x081),
		commsPntAnlgInpFl_Xag = (0x082),
		commsPntAnlgInpFl_Rbg = (0x083),
		commsPntAnlgInpFl_Xbg = (0x084),
		commsPntAnlgInpFl_Rcg = (0x085),
		commsPntAnlgInpFl_Xcg = (0x086),
		commsPntAnlgInpBattVolt = (0x087),
		/// <summary>
		/// Latitude and Longitude sit here at 0x88 and 0x89. LatitudeHigh and LongitudeHigh come
		/// much later, at 0xBC and 0xBD, so the parts of each are not adjacent.
		/// </summary>
		commsPntAnlgInpLatitude = (0x088),
		commsPntAnlgInpLongitude = (0x089),
		commsPntAnlgInpAppPower = (0x08A),
		commsPntAnlgInpLastSagMinP = (0x08B),
		commsPntAnlgInpLastSagMaxP = (0x08C),
		/// <summary>
		/// From 0x8D the entries come in blocks of five per signal: 3h, 5h, 7h, 9h, then THD. Each
		/// signal's block starts five above the previous one, so UbP starts at 0x92 and Ic at 0xB5.
		/// </summary>
		commsPntAnlgInpUaP3h = (0x08D),
		commsPntAnlgInpUaP5h = (0x08E),
		commsPntAnlgInpUaP7h = (0x08F),
		commsPntAnlgInpUaP9h = (0x090),
		commsPntAnlgInpUaPTHD = (0x091),
		commsPntAnlgInpUbP3h = (0x092),
		commsPntAnlgInpUbP5h = (0x093),
		commsPntAnlgInpUbP7h = (0x094),
		commsPntAnlgInpUbP9h = (0x095),
		commsPntAnlgInpUbPTHD = (0x096),
		commsPntAnlgInpUcP3h = (0x097),
		commsPntAnlgInpUcP5h = (0x098),
		commsPntAnlgInpUcP7h = (0x099),
		commsPntAnlgInpUcP9h = (0x09A),
		commsPntAnlgInpUcPTHD = (0x09B),
		commsPntAnlgInpUaM3h = (0x09C),
		commsPntAnlgInpUaM5h = (0x09D),
		commsPntAnlgInpUaM7h = (0x09E),
		commsPntAnlgInpUaM9h = (0x09F),
		commsPntAnlgInpUaMTHD = (0x0A0),
		commsPntAnlgInpUbM3h = (0x0A1),
		commsPntAnlgInpUbM5h = (0x0A2),
		commsPntAnlgInpUbM7h = (0x0A3),
		commsPntAnlgInpUbM9h = (0x0A4),
		commsPntAnlgInpUbMTHD = (0x0A5),
		commsPntAnlgInpUcM3h = (0x0A6),
		commsPntAnlgInpUcM5h = (0x0A7),
		commsPntAnlgInpUcM7h = (0x0A8),
		commsPntAnlgInpUcM9h = (0x0A9),
		commsPntAnlgInpUcMTHD = (0x0AA),
		commsPntAnlgInpIa3h = (0x0AB),
		commsPntAnlgInpIa5h = (0x0AC),
		commsPntAnlgInpIa7h = (0x0AD),
		commsPntAnlgInpIa9h = (0x0AE),
		commsPntAnlgInpIaTHD = (0x0AF),
		commsPntAnlgInpIb3h = (0x0B0),
		commsPntAnlgInpIb5h = (0x0B1),
		commsPntAnlgInpIb7h = (0x0B2),
		commsPntAnlgInpIb9h = (0x0B3),
		commsPntAnlgInpIbTHD = (0x0B4),
		commsPntAnlgInpIc3h = (0x0B5),
		commsPntAnlgInpIc5h = (0x0B6),
		commsPntAnlgInpIc7h = (0x0B7),
		commsPntAnlgInpIc9h = (0x0B8),
		commsPntAnlgInpIcTHD = (0x0B9),
		commsPntAnlgInpMaxdAdT = (0x0BA),
		commsPntAnlgInpMaxdFdtLastFlt = (0x0BB),
		commsPntAnlgInpLatitudeHigh = (0x0BC),
		commsPntAnlgInpLongitudeHigh = (0x0BD),
		commsPntAnlgInpLastSagMinM = (0x0BE),
		commsPntAnlgInpLastSagMaxM = (0x0BF),
		commsPntAnlgInpAppPowerPhA = (0x0C0),
		commsPntAnlgInpAppPowerPhB = (0x0C1),
		commsPntAnlgInpAppPowerPhC = (0x0C2),
		/// <summary>
		/// TypeLast is 0xC3, which is 195, one past AppPowerPhC. The second band therefore spans 46
		/// to 194, which is 149 values.
		/// </summary>
		commsPntAnlgInpTypeLast = (0x0C3),
		/// <summary>
		/// The mapped range switches to decimal literals and starts at 200, leaving 196 to 199
		/// unnamed. No member lies between 200 and 385, so casting a value inside that span gives
		/// an enum value with no name and raises no error.
		/// </summary>
		commsPntAnlgInpMappedBinCtStart = (200),
		/// <summary>
		/// MappedBinCtLast is 385, which is 185 above MappedBinCtStart. Whether 385 itself counts
		/// as part of the range depends on how callers compare against it.
		/// </summary>
		commsPntAnlgInpMappedBinCtLast = (385)
	}
	#endregion enum commsPntAnlgInpTypes_LastVer
}//namespace OBDETO.RC5.Enums
