
namespace OBDETO.RC5.Enums
{
    #region dnp3AnlgInpTypes_v.2_76_69
    /// <summary>
    /// Each enum in this file is one firmware release's point list. The attribute ties it to the
    /// shared base name "dnp3AnlgInpTypes" and to its release string. The release string uses dots
    /// where the type name uses underscores, and the two must name the same release. Lists do not
    /// grow with the last version number: 2.76.69 carries the longer list while 2.76.85 does not.
    /// Pick a list by exact release, never by numeric nearness.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.76.69", "mpm/include/commspnts.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
    public enum dnp3AnlgInpTypes_v2_76_69
    {
        /// <summary>
        /// Numbers here are the point indexes the controller uses on the link, not positions. They
        /// are set explicitly and must not be renumbered. The same member name has the same number
        /// in every list in this file, so a point can be matched across releases by name.
        /// </summary>
        dnp3AnlgInpMPMserNlow = 0, //Serial Number - MPM_N, value: low
        dnp3AnlgInpMPMserNhigh = 1, //Serial Number - MPM_N, value: high
        dnp3AnlgInpPSMserNlow = 2, //Serial Number - PSM_N, value: low
        dnp3AnlgInpPSMserNhigh = 3, //Serial Number - PSM_N, value: high
        dnp3AnlgInpDRVMserNlow = 4, //Serial Number - DRV_N, value: low
        dnp3AnlgInpDRVMserNhigh = 5, //Serial Number - DRV_N, value: high
        /// <summary>
        /// Indexes 6 to 21 are unused in every list shown, so a value from that range is not a
        /// defined point. Percent fault locations come in low/high pairs: location N has low at 20
        /// + 2N and high at 21 + 2N. For example, F5 is 30 and 31, and F12 is 44 and 45.
        /// </summary>
        dnp3AnlgInpFltLoc1low = 22, //Fault location as % - F1, value: low
        dnp3AnlgInpFltLoc1high = 23, //Fault location as % - F1, value: high
        dnp3AnlgInpFltLoc2low = 24, //Fault location as % - F2, value: low
        dnp3AnlgInpFltLoc2high = 25, //Fault location as % - F2, value: high
        dnp3AnlgInpFltLoc3low = 26, //Fault location as % - F3, value: low
        dnp3AnlgInpFltLoc3high = 27, //Fault location as % - F3, value: high
        dnp3AnlgInpFltLoc4low = 28, //Fault location as % - F4, value: low
        dnp3AnlgInpFltLoc4high = 29, //Fault location as % - F4, value: high
        dnp3AnlgInpFltLoc5low = 30, //Fault location as % - F5, value: low
        dnp3AnlgInpFltLoc5high = 31, //Fault location as % - F5, value: high
        dnp3AnlgInpFltLoc6low = 32, //Fault location as % - F6, value: low
        dnp3AnlgInpFltLoc6high = 33, //Fault location as % - F6, value: high
        dnp3AnlgInpFltLoc7low = 34, //Fault location as % - F7, value: low
        dnp3AnlgInpFltLoc7high = 35, //Fault location as % - F7, value: high
        dnp3AnlgInpFltLoc8low = 36, //Fault location as % - F8, value: low
        dnp3AnlgInpFltLoc8high = 37, //Fault location as % - F8, value: high
        dnp3AnlgInpFltLoc9low = 38, //Fault location as % - F9, value: low
        dnp3AnlgInpFltLoc9high = 39, //Fault location as % - F9, value: high
        dnp3AnlgInpFltLoc10low = 40, //Fault location as % - F10, value: low
        dnp3AnlgInpFltLoc10high = 41, //Fault location as % - F10, value: high
        dnp3AnlgInpFltLoc11low = 42, //Fault location as % - F11, value: low
        dnp3AnlgInpFltLoc11high = 43, //Fault location as % - F11, value: high
        dnp3AnlgInpFltLoc12low = 44, //Fault location as % - F12, value: low
        dnp3AnlgInpFltLoc12high = 45, //Fault location as % - F12, value: high
        /// <summary>
        /// The phase and line voltage points come in two sets of three, marked + (50 to 52 and 56
        /// to 58) and - (53 to 55 and 59 to 61). The sequence voltages and frequency follow the
        /// same +/- split. The harmonic block later uses the same P/M order.
        /// </summary>
        dnp3AnlgInpIa = 46, //RMS current in amperes A (INOM*x1000)
        dnp3AnlgInpIb = 47, //RMS current in amperes B (INOM*x1000)
        dnp3AnlgInpIc = 48, //RMS current in amperes C (INOM*x1000)
        dnp3AnlgInpIn = 49, //RMS current in amperes N (INOM*x1000)
        dnp3AnlgInpUaP = 50, //RMS voltage in kV A+ (phase)
        dnp3AnlgInpUbP = 51, //RMS voltage in kV B+ (phase)
        dnp3AnlgInpUcP = 52, //RMS voltage in kV C+ (phase)
        dnp3AnlgInpUaM = 53, //RMS voltage in kV A- (phase)
        dnp3AnlgInpUbM = 54, //RMS voltage in kV B- (phase)
        dnp3AnlgInpUcM = 55, //RMS voltage in kV C- (phase)
        dnp3AnlgInpUabP = 56, //RMS voltage in kV A+ (line)
        dnp3AnlgInpUbcP = 57, //RMS voltage in kV B+ (line)
        dnp3AnlgInpUcaP = 58, //RMS voltage in kV C+ (line)
        dnp3AnlgInpUabM = 59, //RMS voltage in kV A- (line)
        dnp3AnlgInpUbcM = 60, //RMS voltage in kV B- (line)
        dnp3AnlgInpUcaM = 61, //RMS voltage in kV C- (line)
        dnp3AnlgInpI1 = 62, //RMS current (positive sequence)
        dnp3AnlgInpI2 = 63, //RMS current (negative sequence)
        dnp3AnlgInpU1P = 64, //RMS voltage (positive sequence)+
        dnp3AnlgInpU2P = 65, //RMS voltage (negative sequence)+
        dnp3AnlgInpU1M = 66, //RMS voltage (positive sequence)-
        dnp3AnlgInpU2M = 67, //RMS voltage (negative sequence)-
        dnp3AnlgInpFP = 68, //Frequency+
        dnp3AnlgInpFM = 69, //Frequency-
        dnp3AnlgInpPa = 70, //Phase active power A
        dnp3AnlgInpPb = 71, //Phase active power B
        dnp3AnlgInpPc = 72, //Phase active power C
        dnp3AnlgInpP3ph = 73, //Phase active power 3phase
        dnp3AnlgInpQa = 74, //Phase reactive power A
        dnp3AnlgInpQb = 75, //Phase reactive power B
        dnp3AnlgInpQc = 76, //Phase reactive power C
        dnp3AnlgInpQ3ph = 77, //Phase reactive power 3phase
        dnp3AnlgInpPFa = 78, //Phase power factor A
        dnp3AnlgInpPFb = 79, //Phase power factor B
        dnp3AnlgInpPFc = 80, //Phase power factor C
        dnp3AnlgInpPF3ph = 81, //Phase power factor 3phase
        /// <summary>
        /// Kilometer fault locations use one index each, at 81 + N. For example, F1 is 82 and F12
        /// is 93. These are separate points from the percent pairs at 22 to 45 and do not replace
        /// them.
        /// </summary>
        dnp3AnlgInpFltLoc1 = 82, //Fault location in kilometers F1
        dnp3AnlgInpFltLoc2 = 83, //Fault location in kilometers F2
        dnp3AnlgInpFltLoc3 = 84, //Fault location in kilometers F3
        dnp3AnlgInpFltLoc4 = 85, //Fault location in kilometers F4
        dnp3AnlgInpFltLoc5 = 86, //Fault location in kilometers F5
        dnp3AnlgInpFltLoc6 = 87, //Fault location in kilometers F6
        dnp3AnlgInpFltLoc7 = 88, //Fault location in kilometers F7
        dnp3AnlgInpFltLoc8 = 89, //Fault location in kilometers F8
        dnp3AnlgInpFltLoc9 = 90, //Fault location in kilometers F9
        dnp3AnlgInpFltLoc10 = 91, //Fault location in kilometers F10
        dnp3AnlgInpFltLoc11 = 92, //Fault location in kilometers F11
        dnp3AnlgInpFltLoc12 = 93, //Fault location in kilometers F12
        dnp3AnlgInpCbt = 94, //Timer - Circuit breaker trip time
        /// <summary>
        /// Whole serial numbers, alongside the low/high halves at 0 to 5. Indexes 98 to 100 follow
        /// with no member in any list shown.
        /// </summary>
        dnp3AnlgInpMPMserN = 95, //Serial number - MPM_N
        dnp3AnlgInpPSMserN = 96, //Serial number - PSM_N
        dnp3AnlgInpDRVMserN = 97, //Serial number - DRV_N
        /// <summary>
        /// Index 113 is also left empty, between FltZSA at 112 and the max fault currents at 114.
        /// Do not fill the gaps at 98 to 100 or at 113 without a matching point on the device.
        /// </summary>
        dnp3AnlgInpFltIa = 101, //Fault current A
        dnp3AnlgInpFltIb = 102, //Fault current B
        dnp3AnlgInpFltIc = 103, //Fault current C
        dnp3AnlgInpFltIn = 104, //Fault current N
        dnp3AnlgInpFltI1 = 105, //Fault current I1
        dnp3AnlgInpFltI2 = 106, //Fault current I2
        dnp3AnlgInpFltU1 = 107, //Fault voltage U1
        dnp3AnlgInpFltU2 = 108, //Fault voltage U2
        dnp3AnlgInpFltFreq = 109, //Fault frequency
        dnp3AnlgInpPhAngDiffU1 = 110, //Phase angle difference between UA bus and UA line phase voltage during last fault
        dnp3AnlgInpPhAngDiffU0I0 = 111, //Phase angle between AG loop voltage and current during last fault
        dnp3AnlgInpFltZSA = 112, //Position of surge arrester during fault in kilometers
        /// <summary>
        /// Max phase and neutral current of the last fault, at 114 to 117 in A, B, C, N order, the
        /// same order as the fault currents at 101 to 104.
        /// </summary>
        dnp3AnlgInpMaxIaLastFlt = 114, //Max IA during last fault (calculated)
        dnp3AnlgInpMaxIbLastFlt = 115, //Max IB during last fault (calculated)
        dnp3AnlgInpMaxIcLastFlt = 116, //Max IC during last fault (calculated)
        dnp3AnlgInpMaxInLastFlt = 117, //Max IN during last fault (calculated)
        dnp3AnlgInpFlXfPickup = 118, //Fault type: XF_PICKUP
        dnp3AnlgInpFlXfTripReq = 119, //Fault type: XF_TRIP_REQ
        dnp3AnlgInpFlXfOpt = 120, //Fault type: XF_OPT
        dnp3AnlgInpFlX0_Fault = 121, //Fault type: X0_FAULT
        dnp3AnlgInpFlX1_Fault = 122, //Fault type: X1_FAULT
        dnp3AnlgInpFl_Rab = 123, //Fault type: Rab
        dnp3AnlgInpFl_Xab = 124, //Fault type: Xab
        dnp3AnlgInpFl_Rbc = 125, //Fault type: Rbc
        dnp3AnlgInpFl_Xbc = 126, //Fault type: Xbc
        dnp3AnlgInpFl_Rca = 127, //Fault type: Rca
        dnp3AnlgInpFl_Xca = 128, //Fault type: Xca
        dnp3AnlgInpFl_Rag = 129, //Fault type: Rag
        dnp3AnlgInpFl_Xag = 130, //Fault type: Xag
        dnp3AnlgInpFl_Rbg = 131, //Fault type: Rbg
        dnp3AnlgInpFl_Xbg = 132, //Fault type: Xbg
        dnp3AnlgInpFl_Rcg = 133, //Fault type: Rcg
        dnp3AnlgInpFl_Xcg = 134, //Fault type: Xcg
        dnp3AnlgInpBattVolt = 135, //Battery voltage
        dnp3AnlgInpLatitude = 136, //Latitude
        dnp3AnlgInpLongitude = 137, //Longitude
        dnp3AnlgInpAppPower = 138, //apparent power
        dnp3AnlgInpLastSagMin = 139, //UA phase min voltage during last sag
        dnp3AnlgInpLastSagMax = 140, //UA phase max voltage during last sag
        /// <summary>
        /// Harmonic block, laid out as 141 + 5*channel + slot. Channels run UaP through UcM and
        /// then Ia, Ib, Ic; slots run 3h, 5h, 7h, 9h, THD. For example, UcM THD is 141 + 5*5 + 4 =
        /// 170.
        /// </summary>
        dnp3AnlgInpUaP3h = 141,
        dnp3AnlgInpUaP5h = 142,
        dnp3AnlgInpUaP7h = 143,
        dnp3AnlgInpUaP9h = 144,
        dnp3AnlgInpUaPTHD = 145,
        dnp3AnlgInpUbP3h = 146,
        dnp3AnlgInpUbP5h = 147,
        dnp3AnlgInpUbP7h = 148,
        dnp3AnlgInpUbP9h = 149,
        dnp3AnlgInpUbPTHD = 150,
        dnp3AnlgInpUcP3h = 151,
        dnp3AnlgInpUcP5h = 152,
        dnp3AnlgInpUcP7h = 153,
        dnp3AnlgInpUcP9h = 154,
        dnp3AnlgInpUcPTHD = 155,
        dnp3AnlgInpUaM3h = 156,
        dnp3AnlgInpUaM5h = 157,
        dnp3AnlgInpUaM7h = 158,
        dnp3AnlgInpUaM9h = 159,
        dnp3AnlgInpUaMTHD = 160,
        dnp3AnlgInpUbM3h = 161,
        dnp3AnlgInpUbM5h = 162,
        dnp3AnlgInpUbM7h = 163,
        dnp3AnlgInpUbM9h = 164,
        dnp3AnlgInpUbMTHD = 165,
        dnp3AnlgInpUcM3h = 166,
        dnp3AnlgInpUcM5h = 167,
        dnp3AnlgInpUcM7h = 168,
        dnp3AnlgInpUcM9h = 169,
        dnp3AnlgInpUcMTHD = 170,
        dnp3AnlgInpIa3h = 171,
        dnp3AnlgInpIa5h = 172,
        dnp3AnlgInpIa7h = 173,
        dnp3AnlgInpIa9h = 174,
        dnp3AnlgInpIaTHD = 175,
        dnp3AnlgInpIb3h = 176,
        dnp3AnlgInpIb5h = 177,
        dnp3AnlgInpIb7h = 178,
        dnp3AnlgInpIb9h = 179,
        dnp3AnlgInpIbTHD = 180,
        dnp3AnlgInpIc3h = 181,
        dnp3AnlgInpIc5h = 182,
        dnp3AnlgInpIc7h = 183,
        dnp3AnlgInpIc9h = 184,
        dnp3AnlgInpIcTHD = 185,
        /// <summary>
        /// One past the highest point in this list. Here it is 186, because the IcTHD harmonic
        /// point is 185. The 2.76.7 and 2.76.85 lists end at 138 instead. Any new point must come
        /// before this member, and this value must be raised to one past it.
        /// </summary>
        dnp3AnlgInpTypeLast = 186,
    }
    #endregion dnp3AnlgInpTypes_v.2_76_69
    #region dnp3AnlgInpTypes_v.2_76_7
    /// <summary>
    /// This list stops at Longitude, 137. Apparent power, sag and harmonic points are absent in
    /// this release, so a lookup for them must not assume they exist.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.76.7", "mpm/include/commspnts.h", "TELCOMMS (2.76.7)-(12.12.2019)")]
    public enum dnp3AnlgInpTypes_v2_76_7
    {
        /// <summary>
        /// Each serial number is also split into a low/high pair, with low on the even index and
        /// high on the odd one. MPM is at 0/1, PSM at 2/3 and DRV at 4/5. The whole serial numbers
        /// are at 95 to 97.
        /// </summary>
        dnp3AnlgInpMPMserNlow = 0, //Serial Number - MPM_N, value: low
        dnp3AnlgInpMPMserNhigh = 1, //Serial Number - MPM_N, value: high
        dnp3AnlgInpPSMserNlow = 2, //Serial Number - PSM_N, value: low
        dnp3AnlgInpPSMserNhigh = 3, //Serial Number - PSM_N, value: high
        dnp3AnlgInpDRVMserNlow = 4, //Serial Number - DRV_N, value: low
        dnp3AnlgInpDRVMserNhigh = 5, //Serial Number - DRV_N, value: high
        /// <summary>
        /// Same pair layout as 2.76.69: location N has low at 20 + 2N and high at 21 + 2N. F1
        /// starts at 22 because 6 to 21 are left empty.
        /// </summary>
        dnp3AnlgInpFltLoc1low = 22, //Fault location as % - F1, value: low
        dnp3AnlgInpFltLoc1high = 23, //Fault location as % - F1, value: high
        dnp3AnlgInpFltLoc2low = 24, //Fault location as % - F2, value: low
        dnp3AnlgInpFltLoc2high = 25, //Fault location as % - F2, value: high
        dnp3AnlgInpFltLoc3low = 26, //Fault location as % - F3, value: low
        dnp3AnlgInpFltLoc3high = 27, //Fault location as % - F3, value: high
        dnp3AnlgInpFltLoc4low = 28, //Fault location as % - F4, value: low
        dnp3AnlgInpFltLoc4high = 29, //Fault location as % - F4, value: high
        dnp3AnlgInpFltLoc5low = 30, //Fault location as % - F5, value: low
        dnp3AnlgInpFltLoc5high = 31, //Fault location as % - F5, value: high
        dnp3AnlgInpFltLoc6low = 32, //Fault location as % - F6, value: low
        dnp3AnlgInpFltLoc6high = 33, //Fault location as % - F6, value: high
        dnp3AnlgInpFltLoc7low = 34, //Fault location as % - F7, value: low
        dnp3AnlgInpFltLoc7high = 35, //Fault location as % - F7, value: high
        dnp3AnlgInpFltLoc8low = 36, //Fault location as % - F8, value: low
        dnp3AnlgInpFltLoc8high = 37, //Fault location as % - F8, value: high
        dnp3AnlgInpFltLoc9low = 38, //Fault location as % - F9, value: low
        dnp3AnlgInpFltLoc9high = 39, //Fault location as % - F9, value: high
        dnp3AnlgInpFltLoc10low = 40, //Fault location as % - F10, value: low
        dnp3AnlgInpFltLoc10high = 41, //Fault location as % - F10, value: high
        dnp3AnlgInpFltLoc11low = 42, //Fault location as % - F11, value: low
        dnp3AnlgInpFltLoc11high = 43, //Fault location as % - F11, value: high
        dnp3AnlgInpFltLoc12low = 44, //Fault location as % - F12, value: low
        dnp3AnlgInpFltLoc12high = 45, //Fault location as % - F12, value: high
        dnp3AnlgInpIa = 46, //RMS current in amperes A (INOM*x1000)
        dnp3AnlgInpIb = 47, //RMS current in amperes B (INOM*x1000)
        dnp3AnlgInpIc = 48, //RMS current in amperes C (INOM*x1000)
        dnp3AnlgInpIn = 49, //RMS current in amperes N (INOM*x1000)
        dnp3AnlgInpUaP = 50, //RMS voltage in kV A+ (phase)
        dnp3AnlgInpUbP = 51, //RMS voltage in kV B+ (phase)
        dnp3AnlgInpUcP = 52, //RMS voltage in kV C+ (phase)
        dnp3AnlgInpUaM = 53, //RMS voltage in kV A- (phase)
        dnp3AnlgInpUbM = 54, //RMS voltage in kV B- (phase)
        dnp3AnlgInpUcM = 55, //RMS voltage in kV C- (phase)
        dnp3AnlgInpUabP = 56, //RMS voltage in kV A+ (line)
        dnp3AnlgInpUbcP = 57, //RMS voltage in kV B+ (line)
        dnp3AnlgInpUcaP = 58, //RMS voltage in kV C+ (line)
        dnp3AnlgInpUabM = 59, //RMS voltage in kV A- (line)
        dnp3AnlgInpUbcM = 60, //RMS voltage in kV B- (line)
        dnp3AnlgInpUcaM = 61, //RMS voltage in kV C- (line)
        dnp3AnlgInpI1 = 62, //RMS current (positive sequence)
        dnp3AnlgInpI2 = 63, //RMS current (negative sequence)
        dnp3AnlgInpU1P = 64, //RMS voltage (positive sequence)+
        dnp3AnlgInpU2P = 65, //RMS voltage (negative sequence)+
        dnp3AnlgInpU1M = 66, //RMS voltage (positive sequence)-
        dnp3AnlgInpU2M = 67, //RMS voltage (negative sequence)-
        dnp3AnlgInpFP = 68, //Frequency+
        dnp3AnlgInpFM = 69, //Frequency-
        dnp3AnlgInpPa = 70, //Phase active power A
        dnp3AnlgInpPb = 71, //Phase active power B
        dnp3AnlgInpPc = 72, //Phase active power C
        dnp3AnlgInpP3ph = 73, //Phase active power 3phase
        dnp3AnlgInpQa = 74, //Phase reactive power A
        dnp3AnlgInpQb = 75, //Phase reactive power B
        dnp3AnlgInpQc = 76, //Phase reactive power C
        dnp3AnlgInpQ3ph = 77, //Phase reactive power 3phase
        dnp3AnlgInpPFa = 78, //Phase power factor A
        dnp3AnlgInpPFb = 79, //Phase power factor B
        dnp3AnlgInpPFc = 80, //Phase power factor C
        dnp3AnlgInpPF3ph = 81, //Phase power factor 3phase
        /// <summary>
        /// Kilometer fault location N is at 81 + N, giving 82 to 93 for F1 to F12.
        /// </summary>
        dnp3AnlgInpFltLoc1 = 82, //Fault location in kilometers F1
        dnp3AnlgInpFltLoc2 = 83, //Fault location in kilometers F2
        dnp3AnlgInpFltLoc3 = 84, //Fault location in kilometers F3
        dnp3AnlgInpFltLoc4 = 85, //Fault location in kilometers F4
        dnp3AnlgInpFltLoc5 = 86, //Fault location in kilometers F5
        dnp3AnlgInpFltLoc6 = 87, //Fault location in kilometers F6
        dnp3AnlgInpFltLoc7 = 88, //Fault location in kilometers F7
        dnp3AnlgInpFltLoc8 = 89, //Fault location in kilometers F8
        dnp3AnlgInpFltLoc9 = 90, //Fault location in kilometers F9
        dnp3AnlgInpFltLoc10 = 91, //Fault location in kilometers F10
        dnp3AnlgInpFltLoc11 = 92, //Fault location in kilometers F11
        dnp3AnlgInpFltLoc12 = 93, //Fault location in kilometers F12
        dnp3AnlgInpCbt = 94, //Timer - Circuit breaker trip time
        dnp3AnlgInpMPMserN = 95, //Serial number - MPM_N
        dnp3AnlgInpPSMserN = 96, //Serial number - PSM_N
        dnp3AnlgInpDRVMserN = 97, //Serial number - DRV_N
        dnp3AnlgInpFltIa = 101, //Fault current A
        dnp3AnlgInpFltIb = 102, //Fault current B
        dnp3AnlgInpFltIc = 103, //Fault current C
        dnp3AnlgInpFltIn = 104, //Fault current N
        dnp3AnlgInpFltI1 = 105, //Fault current I1
        dnp3AnlgInpFltI2 = 106, //Fault current I2
        dnp3AnlgInpFltU1 = 107, //Fault voltage U1
        dnp3AnlgInpFltU2 = 108, //Fault voltage U2
        dnp3AnlgInpFltFreq = 109, //Fault frequency
        dnp3AnlgInpPhAngDiffU1 = 110, //Phase angle difference between UA bus and UA line phase voltage during last fault
        dnp3AnlgInpPhAngDiffU0I0 = 111, //Phase angle between AG loop voltage and current during last fault
        dnp3AnlgInpFltZSA = 112, //Position of surge arrester during fault in kilometers
        dnp3AnlgInpMaxIaLastFlt = 114, //Max IA during last fault (calculated)
        dnp3AnlgInpMaxIbLastFlt = 115, //Max IB during last fault (calculated)
        dnp3AnlgInpMaxIcLastFlt = 116, //Max IC during last fault (calculated)
        dnp3AnlgInpMaxInLastFlt = 117, //Max IN during last fault (calculated)
        dnp3AnlgInpFlXfPickup = 118, //Fault type: XF_PICKUP
        dnp3AnlgInpFlXfTripReq = 119, //Fault type: XF_TRIP_REQ
        dnp3AnlgInpFlXfOpt = 120, //Fault type: XF_OPT
        dnp3AnlgInpFlX0_Fault = 121, //Fault type: X0_FAULT
        dnp3AnlgInpFlX1_Fault = 122, //Fault type: X1_FAULT
        dnp3AnlgInpFl_Rab = 123, //Fault type: Rab
        dnp3AnlgInpFl_Xab = 124, //Fault type: Xab
        dnp3AnlgInpFl_Rbc = 125, //Fault type: Rbc
        dnp3AnlgInpFl_Xbc = 126, //Fault type: Xbc
        dnp3AnlgInpFl_Rca = 127, //Fault type: Rca
        dnp3AnlgInpFl_Xca = 128, //Fault type: Xca
        dnp3AnlgInpFl_Rag = 129, //Fault type: Rag
        dnp3AnlgInpFl_Xag = 130, //Fault type: Xag
        dnp3AnlgInpFl_Rbg = 131, //Fault type: Rbg
        dnp3AnlgInpFl_Xbg = 132, //Fault type: Xbg
        dnp3AnlgInpFl_Rcg = 133, //Fault type: Rcg
        dnp3AnlgInpFl_Xcg = 134, //Fault type: Xcg
        dnp3AnlgInpBattVolt = 135, //Battery voltage
        dnp3AnlgInpLatitude = 136, //Latitude
        dnp3AnlgInpLongitude = 137, //Longitude
        /// <summary>
        /// One past the highest point here (Longitude is 137). In 2.76.69 and 2.76.92, 138 is a
        /// real point (apparent power), so this value means different things across versions. Never
        /// compare it across lists.
        /// </summary>
        dnp3AnlgInpTypeLast = 138,
    }
    #endregion dnp3AnlgInpTypes_v.2_76_7
    #region dnp3AnlgInpTypes_v.2_76_85
    /// <summary>
    /// Same members and numbers as the 2.76.7 list, so only the release string differs.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.76.85", "mpm/include/commspnts.h", "TELCOMMS (2.76.85)-(06.02.2020)")]
    public enum dnp3AnlgInpTypes_v2_76_85
    {
        /// <summary>
        /// Point indexes are explicit and match the other releases for every shared name.
        /// </summary>
        dnp3AnlgInpMPMserNlow = 0, //Serial Number - MPM_N, value: low
        dnp3AnlgInpMPMserNhigh = 1, //Serial Number - MPM_N, value: high
        dnp3AnlgInpPSMserNlow = 2, //Serial Number - PSM_N, value: low
        dnp3AnlgInpPSMserNhigh = 3, //Serial Number - PSM_N, value: high
        dnp3AnlgInpDRVMserNlow = 4, //Serial Number - DRV_N, value: low
        dnp3AnlgInpDRVMserNhigh = 5, //Serial Number - DRV_N, value: high
        dnp3AnlgInpFltLoc1low = 22, //Fault location as % - F1, value: low
        dnp3AnlgInpFltLoc1high = 23, //Fault location as % - F1, value: high
        dnp3AnlgInpFltLoc2low = 24, //Fault location as % - F2, value: low
        dnp3AnlgInpFltLoc2high = 25, //Fault location as % - F2, value: high
        dnp3AnlgInpFltLoc3low = 26, //Fault location as % - F3, value: low
        dnp3AnlgInpFltLoc3high = 27, //Fault location as % - F3, value: high
        dnp3AnlgInpFltLoc4low = 28, //Fault location as % - F4, value: low
        dnp3AnlgInpFltLoc4high = 29, //Fault location as % - F4, value: high
        dnp3AnlgInpFltLoc5low = 30, //Fault location as % - F5, value: low
        dnp3AnlgInpFltLoc5high = 31, //Fault location as % - F5, value: high
        dnp3AnlgInpFltLoc6low = 32, //Fault location as % - F6, value: low
        dnp3AnlgInpFltLoc6high = 33, //Fault location as % - F6, value: high
        dnp3AnlgInpFltLoc7low = 34, //Fault location as % - F7, value: low
        dnp3AnlgInpFltLoc7high = 35, //Fault location as % - F7, value: high
        dnp3AnlgInpFltLoc8low = 36, //Fault location as % - F8, value: low
        dnp3AnlgInpFltLoc8high = 37, //Fault location as % - F8, value: high
        dnp3AnlgInpFltLoc9low = 38, //Fault location as % - F9, value: low
        dnp3AnlgInpFltLoc9high = 39, //Fault location as % - F9, value: high
        dnp3AnlgInpFltLoc10low = 40, //Fault location as % - F10, value: low
        dnp3AnlgInpFltLoc10high = 41, //Fault location as % - F10, value: high
        dnp3AnlgInpFltLoc11low = 42, //Fault location as % - F11, value: low
        dnp3AnlgInpFltLoc11high = 43, //Fault location as % - F11, value: high
        dnp3AnlgInpFltLoc12low = 44, //Fault location as % - F12, value: low
        dnp3AnlgInpFltLoc12high = 45, //Fault location as % - F12, value: high
        dnp3AnlgInpIa = 46, //RMS current in amperes A (INOM*x1000)
        dnp3AnlgInpIb = 47, //RMS current in amperes B (INOM*x1000)
        dnp3AnlgInpIc = 48, //RMS current in amperes C (INOM*x1000)
        dnp3AnlgInpIn = 49, //RMS current in amperes N (INOM*x1000)
        dnp3AnlgInpUaP = 50, //RMS voltage in kV A+ (phase)
        dnp3AnlgInpUbP = 51, //RMS voltage in kV B+ (phase)
        dnp3AnlgInpUcP = 52, //RMS voltage in kV C+ (phase)
        dnp3AnlgInpUaM = 53, //RMS voltage in kV A- (phase)
        dnp3AnlgInpUbM = 54, //RMS voltage in kV B- (phase)
        dnp3AnlgInpUcM = 55, //RMS voltage in kV C- (phase)
        dnp3AnlgInpUabP = 56, //RMS voltage in kV A+ (line)
        dnp3AnlgInpUbcP = 57, //RMS voltage in kV B+ (line)
        dnp3AnlgInpUcaP = 58, //RMS voltage in kV C+ (line)
        dnp3AnlgInpUabM = 59, //RMS voltage in kV A- (line)
        dnp3AnlgInpUbcM = 60, //RMS voltage in kV B- (line)
        dnp3AnlgInpUcaM = 61, //RMS voltage in kV C- (line)
        dnp3AnlgInpI1 = 62, //RMS current (positive sequence)
        dnp3AnlgInpI2 = 63, //RMS current (negative sequence)
        dnp3AnlgInpU1P = 64, //RMS voltage (positive sequence)+
        dnp3AnlgInpU2P = 65, //RMS voltage (negative sequence)+
        dnp3AnlgInpU1M = 66, //RMS voltage (positive sequence)-
        dnp3AnlgInpU2M = 67, //RMS voltage (negative sequence)-
        dnp3AnlgInpFP = 68, //Frequency+
        dnp3AnlgInpFM = 69, //Frequency-
        dnp3AnlgInpPa = 70, //Phase active power A
        dnp3AnlgInpPb = 71, //Phase active power B
        dnp3AnlgInpPc = 72, //Phase active power C
        dnp3AnlgInpP3ph = 73, //Phase active power 3phase
        dnp3AnlgInpQa = 74, //Phase reactive power A
        dnp3AnlgInpQb = 75, //Phase reactive power B
        dnp3AnlgInpQc = 76, //Phase reactive power C
        dnp3AnlgInpQ3ph = 77, //Phase reactive power 3phase
        dnp3AnlgInpPFa = 78, //Phase power factor A
        dnp3AnlgInpPFb = 79, //Phase power factor B
        dnp3AnlgInpPFc = 80, //Phase power factor C
        dnp3AnlgInpPF3ph = 81, //Phase power factor 3phase
        dnp3AnlgInpFltLoc1 = 82, //Fault location in kilometers F1
        dnp3AnlgInpFltLoc2 = 83, //Fault location in kilometers F2
        dnp3AnlgInpFltLoc3 = 84, //Fault location in kilometers F3
        dnp3AnlgInpFltLoc4 = 85, //Fault location in kilometers F4
        dnp3AnlgInpFltLoc5 = 86, //Fault location in kilometers F5
        dnp3AnlgInpFltLoc6 = 87, //Fault location in kilometers F6
        dnp3AnlgInpFltLoc7 = 88, //Fault location in kilometers F7
        dnp3AnlgInpFltLoc8 = 89, //Fault location in kilometers F8
        dnp3AnlgInpFltLoc9 = 90, //Fault location in kilometers F9
        dnp3AnlgInpFltLoc10 = 91, //Fault location in kilometers F10
        dnp3AnlgInpFltLoc11 = 92, //Fault location in kilometers F11
        dnp3AnlgInpFltLoc12 = 93, //Fault location in kilometers F12
        dnp3AnlgInpCbt = 94, //Timer - Circuit breaker trip time
        dnp3AnlgInpMPMserN = 95, //Serial number - MPM_N
        dnp3AnlgInpPSMserN = 96, //Serial number - PSM_N
        dnp3AnlgInpDRVMserN = 97, //Serial number - DRV_N
        dnp3AnlgInpFltIa = 101, //Fault current A
        dnp3AnlgInpFltIb = 102, //Fault current B
        dnp3AnlgInpFltIc = 103, //Fault current C
        dnp3AnlgInpFltIn = 104, //Fault current N
        dnp3AnlgInpFltI1 = 105, //Fault current I1
        dnp3AnlgInpFltI2 = 106, //Fault current I2
        dnp3AnlgInpFltU1 = 107, //Fault voltage U1
        dnp3AnlgInpFltU2 = 108, //Fault voltage U2
        dnp3AnlgInpFltFreq = 109, //Fault frequency
        dnp3AnlgInpPhAngDiffU1 = 110, //Phase angle difference between UA bus and UA line phase voltage during last fault
        dnp3AnlgInpPhAngDiffU0I0 = 111, //Phase angle between AG loop voltage and current during last fault
        dnp3AnlgInpFltZSA = 112, //Position of surge arrester during fault in kilometers
        dnp3AnlgInpMaxIaLastFlt = 114, //Max IA during last fault (calculated)
        dnp3AnlgInpMaxIbLastFlt = 115, //Max IB during last fault (calculated)
        dnp3AnlgInpMaxIcLastFlt = 116, //Max IC during last fault (calculated)
        dnp3AnlgInpMaxInLastFlt = 117, //Max IN during last fault (calculated)
        dnp3AnlgInpFlXfPickup = 118, //Fault type: XF_PICKUP
        dnp3AnlgInpFlXfTripReq = 119, //Fault type: XF_TRIP_REQ
        dnp3AnlgInpFlXfOpt = 120, //Fault type: XF_OPT
        dnp3AnlgInpFlX0_Fault = 121, //Fault type: X0_FAULT
        dnp3AnlgInpFlX1_Fault = 122, //Fault type: X1_FAULT
        dnp3AnlgInpFl_Rab = 123, //Fault type: Rab
        dnp3AnlgInpFl_Xab = 124, //Fault type: Xab
        dnp3AnlgInpFl_Rbc = 125, //Fault type: Rbc
        dnp3AnlgInpFl_Xbc = 126, //Fault type: Xbc
        dnp3AnlgInpFl_Rca = 127, //Fault type: Rca
        dnp3AnlgInpFl_Xca = 128, //Fault type: Xca
        dnp3AnlgInpFl_Rag = 129, //Fault type: Rag
        dnp3AnlgInpFl_Xag = 130, //Fault type: Xag
        dnp3AnlgInpFl_Rbg = 131, //Fault type: Rbg
        dnp3AnlgInpFl_Xbg = 132, //Fault type: Xbg
        dnp3AnlgInpFl_Rcg = 133, //Fault type: Rcg
        dnp3AnlgInpFl_Xcg = 134, //Fault type: Xcg
        dnp3AnlgInpBattVolt = 135, //Battery voltage
        dnp3AnlgInpLatitude = 136, //Latitude
        dnp3AnlgInpLongitude = 137, //Longitude
        /// <summary>
        /// Ends at 138 like 2.76.7. This list has the same members and numbers as 2.76.7, so no
        /// apparent power, sag or harmonic points exist in this release.
        /// </summary>
        dnp3AnlgInpTypeLast = 138,
    }
    #endregion dnp3AnlgInpTypes_v.2_76_85
    #region dnp3AnlgInpTypes_v.2_76_92
    /// <summary>
    /// Same members and numbers as the 2.76.69 list, including apparent power at 138 and the
    /// harmonic block at 141 to 185.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.76.92", "mpm/include/commspnts.h", "TELCOMMS (2.76.92)-(25.12.2020)")]
    public enum dnp3AnlgInpTypes_v2_76_92
    {
        /// <summary>
        /// Point indexes are explicit and match the other releases for every shared name.
        /// </summary>
        dnp3AnlgInpMPMserNlow = 0, //Serial Number - MPM_N, value: low
        dnp3AnlgInpMPMserNhigh = 1, //Serial Number - MPM_N, value: high
        dnp3AnlgInpPSMserNlow = 2, //Serial Number - PSM_N, value: low
        dnp3AnlgInpPSMserNhigh = 3, //Serial Number - PSM_N, value: high
        dnp3AnlgInpDRVMserNlow = 4, //Serial Number - DRV_N, value: low
        dnp3AnlgInpDRVMserNhigh = 5, //Serial Number - DRV_N, value: high
        dnp3AnlgInpFltLoc1low = 22, //Fault location as % - F1, value: low
        dnp3AnlgInpFltLoc1high = 23, //Fault location as % - F1, value: high
        dnp3AnlgInpFltLoc2low = 24, //Fault location as % - F2, value: low
        dnp3AnlgInpFltLoc2high = 25, //Fault location as % - F2, value: high
        dnp3AnlgInpFltLoc3low = 26, //Fault location as % - F3, value: low
        dnp3AnlgInpFltLoc3high = 27, //Fault location as % - F3, value: high
        dnp3AnlgInpFltLoc4low = 28, //Fault location as % - F4, value: low
        dnp3AnlgInpFltLoc4high = 29, //Fault location as % - F4, value: high
        dnp3AnlgInpFltLoc5low = 30, //Fault location as % - F5, value: low
        dnp3AnlgInpFltLoc5high = 31, //Fault location as % - F5, value: high
        dnp3AnlgInpFltLoc6low = 32, //Fault location as % - F6, value: low
        dnp3AnlgInpFltLoc6high = 33, //Fault location as % - F6, value: high
        dnp3AnlgInpFltLoc7low = 34, //Fault location as % - F7, value: low
        dnp3AnlgInpFltLoc7high = 35, //Fault location as % - F7, value: high
        dnp3AnlgInpFltLoc8low = 36, //Fault location as % - F8, value: low
        dnp3AnlgInpFltLoc8high = 37, //Fault location as % - F8, value: high
        dnp3AnlgInpFltLoc9low = 38, //Fault location as % - F9, value: low
        dnp3AnlgInpFltLoc9high = 39, //Fault location as % - F9, value: high
        dnp3AnlgInpFltLoc10low = 40, //Fault location as % - F10, value: low
        dnp3AnlgInpFltLoc10high = 41, //Fault location as % - F10, value: high
        dnp3AnlgInpFltLoc11low = 42, //Fault location as % - F11, value: low
        dnp3AnlgInpFltLoc11high = 43, //Fault location as % - F11, value: high
        dnp3AnlgInpFltLoc12low = 44, //Fault location as % - F12, value: low
        dnp3AnlgInpFltLoc12high = 45, //Fault location as % - F12, value: high
        dnp3AnlgInpIa = 46, //RMS current in amperes A (INOM*x1000)
        dnp3AnlgInpIb = 47, //RMS current in amperes B (INOM*x1000)
        dnp3AnlgInpIc = 48, //RMS current in amperes C (INOM*x1000)
        dnp3AnlgInpIn = 49, //RMS current in amperes N (INOM*x1000)
        dnp3AnlgInpUaP = 50, //RMS voltage in kV A+ (phase)
        dnp3AnlgInpUbP = 51, //RMS voltage in kV B+ (phase)
        dnp3AnlgInpUcP = 52, //RMS voltage in kV C+ (phase)
        dnp3AnlgInpUaM = 53, //RMS voltage in kV A- (phase)
        dnp3AnlgInpUbM = 54, //RMS voltage in kV B- (phase)
        dnp3AnlgInpUcM = 55, //RMS voltage in kV C- (phase)
        dnp3AnlgInpUabP = 56, //RMS voltage in kV A+ (line)
        dnp3AnlgInpUbcP = 57, //RMS voltage in kV B+ (line)
        dnp3AnlgInpUcaP = 58, //RMS voltage in kV C+ (line)
        dnp3AnlgInpUabM = 59, //RMS voltage in kV A- (line)
        dnp3AnlgInpUbcM = 60, //RMS voltage in kV B- (line)
        dnp3AnlgInpUcaM = 61, //RMS voltage in kV C- (line)
        dnp3AnlgInpI1 = 62, //RMS current (positive sequence)
        dnp3AnlgInpI2 = 63, //RMS current (negative sequence)
        dnp3AnlgInpU1P = 64, //RMS voltage (positive sequence)+
        dnp3AnlgInpU2P = 65, //RMS voltage (negative sequence)+
        dnp3AnlgInpU1M = 66, //RMS voltage (positive sequence)-
        dnp3AnlgInpU2M = 67, //RMS voltage (negative sequence)-
        dnp3AnlgInpFP = 68, //Frequency+
        dnp3AnlgInpFM = 69, //Frequency-
        dnp3AnlgInpPa = 70, //Phase active power A
        dnp3AnlgInpPb = 71, //Phase active power B
        dnp3AnlgInpPc = 72, //Phase active power C
        dnp3AnlgInpP3ph = 73, //Phase active power 3phase
        dnp3AnlgInpQa = 74, //Phase reactive power A
        dnp3AnlgInpQb = 75, //Phase reactive power B
        dnp3AnlgInpQc = 76, //Phase reactive power C
        dnp3AnlgInpQ3ph = 77, //Phase reactive power 3phase
        dnp3AnlgInpPFa = 78, //Phase power factor A
        dnp3AnlgInpPFb = 79, //Phase power factor B
        dnp3AnlgInpPFc = 80, //Phase power factor C
        dnp3AnlgInpPF3ph = 81, //Phase power factor 3phase
        dnp3AnlgInpFltLoc1 = 82, //Fault location in kilometers F1
        dnp3AnlgInpFltLoc2 = 83, //Fault location in kilometers F2
        dnp3AnlgInpFltLoc3 = 84, //Fault location in kilometers F3
        dnp3AnlgInpFltLoc4 = 85, //Fault location in kilometers F4
        dnp3AnlgInpFltLoc5 = 86, //Fault location in kilometers F5
        dnp3AnlgInpFltLoc6 = 87, //Fault location in kilometers F6
        dnp3AnlgInpFltLoc7 = 88, //Fault location in kilometers F7
        dnp3AnlgInpFltLoc8 = 89, //Fault location in kilometers F8
        dnp3AnlgInpFltLoc9 = 90, //Fault location in kilometers F9
        dnp3AnlgInpFltLoc10 = 91, //Fault location in kilometers F10
        dnp3AnlgInpFltLoc11 = 92, //Fault location in kilometers F11
        dnp3AnlgInpFltLoc12 = 93, //Fault location in kilometers F12
        dnp3AnlgInpCbt = 94, //Timer - Circuit breaker trip time
        dnp3AnlgInpMPMserN = 95, //Serial number - MPM_N
        dnp3AnlgInpPSMserN = 96, //Serial number - PSM_N
        dnp3AnlgInpDRVMserN = 97, //Serial number - DRV_N
        dnp3AnlgInpFltIa = 101, //Fault current A
        dnp3AnlgInpFltIb = 102, //Fault current B
        dnp3AnlgInpFltIc = 103, //Fault current C
        dnp3AnlgInpFltIn = 104, //Fault current N
        dnp3AnlgInpFltI1 = 105, //Fault current I1
        dnp3AnlgInpFltI2 = 106, //Fault current I2
        dnp3AnlgInpFltU1 = 107, //Fault voltage U1
        dnp3AnlgInpFltU2 = 108, //Fault voltage U2
        dnp3AnlgInpFltFreq = 109, //Fault frequency
        dnp3AnlgInpPhAngDiffU1 = 110, //Phase angle difference between UA bus and UA line phase voltage during last fault
        dnp3AnlgInpPhAngDiffU0I0 = 111, //Phase angle between AG loop voltage and current during last fault
        dnp3AnlgInpFltZSA = 112, //Position of surge arrester during fault in kilometers
        dnp3AnlgInpMaxIaLastFlt = 114, //Max IA during last fault (calculated)
        dnp3AnlgInpMaxIbLastFlt = 115, //Max IB during last fault (calculated)
        dnp3AnlgInpMaxIcLastFlt = 116, //Max IC during last fault (calculated)
        dnp3AnlgInpMaxInLastFlt = 117, //Max IN during last fault (calculated)
        dnp3AnlgInpFlXfPickup = 118, //Fault type: XF_PICKUP
        dnp3AnlgInpFlXfTripReq = 119, //Fault type: XF_TRIP_REQ
        dnp3AnlgInpFlXfOpt = 120, //Fault type: XF_OPT
        dnp3AnlgInpFlX0_Fault = 121, //Fault type: X0_FAULT
        dnp3AnlgInpFlX1_Fault = 122, //Fault type: X1_FAULT
        dnp3AnlgInpFl_Rab = 123, //Fault type: Rab
        dnp3AnlgInpFl_Xab = 124, //Fault type: Xab
        dnp3AnlgInpFl_Rbc = 125, //Fault type: Rbc
        dnp3AnlgInpFl_Xbc = 126, //Fault type: Xbc
        dnp3AnlgInpFl_Rca = 127, //Fault type: Rca
        dnp3AnlgInpFl_Xca = 128, //Fault type: Xca
        dnp3AnlgInpFl_Rag = 129, //Fault type: Rag
        dnp3AnlgInpFl_Xag = 130, //Fault type: Xag
        dnp3AnlgInpFl_Rbg = 131, //Fault type: Rbg
        dnp3AnlgInpFl_Xbg = 132, //Fault type: Xbg
        dnp3AnlgInpFl_Rcg = 133, //Fault type: Rcg
        dnp3AnlgInpFl_Xcg = 134, //Fault type: Xcg
        dnp3AnlgInpBattVolt = 135, //Battery voltage
        dnp3AnlgInpLatitude = 136, //Latitude
        dnp3AnlgInpLongitude = 137, //Longitude
        dnp3AnlgInpAppPower = 138, //apparent power
        dnp3AnlgInpLastSagMin = 139, //UA phase min voltage during last sag
        dnp3AnlgInpLastSagMax = 140, //UA phase max voltage during last sag
        /// <summary>
        /// Harmonic block. Each channel takes five numbers in this order: 3rd, 5th, 7th, 9th
        /// harmonic, then THD. The channels run UaP, UbP, UcP, UaM, UbM, UcM, Ia, Ib, Ic, so a
        /// point is 141 + 5*channel + slot. For example, Ib 7th is 141 + 5*7 + 2 = 178. Inserting a
        /// member here shifts every later number and breaks the mapping to the device.
        /// </summary>
        dnp3AnlgInpUaP3h = 141,
        dnp3AnlgInpUaP5h = 142,
        dnp3AnlgInpUaP7h = 143,
        dnp3AnlgInpUaP9h = 144,
        dnp3AnlgInpUaPTHD = 145,
        dnp3AnlgInpUbP3h = 146,
        dnp3AnlgInpUbP5h = 147,
        dnp3AnlgInpUbP7h = 148,
        dnp3AnlgInpUbP9h = 149,
        dnp3AnlgInpUbPTHD = 150,
        dnp3AnlgInpUcP3h = 151,
        dnp3AnlgInpUcP5h = 152,
        dnp3AnlgInpUcP7h = 153,
        dnp3AnlgInpUcP9h = 154,
        dnp3AnlgInpUcPTHD = 155,
        dnp3AnlgInpUaM3h = 156,
        dnp3AnlgInpUaM5h = 157,
        dnp3AnlgInpUaM7h = 158,
        dnp3AnlgInpUaM9h = 159,
        dnp3AnlgInpUaMTHD = 160,
        dnp3AnlgInpUbM3h = 161,
        dnp3AnlgInpUbM5h = 162,
        dnp3AnlgInpUbM7h = 163,
        dnp3AnlgInpUbM9h = 164,
        dnp3AnlgInpUbMTHD = 165,
        dnp3AnlgInpUcM3h = 166,
        dnp3AnlgInpUcM5h = 167,
        dnp3AnlgInpUcM7h = 168,
        dnp3AnlgInpUcM9h = 169,
        dnp3AnlgInpUcMTHD = 170,
        dnp3AnlgInpIa3h = 171,
        dnp3AnlgInpIa5h = 172,
        dnp3AnlgInpIa7h = 173,
        dnp3AnlgInpIa9h = 174,
        dnp3AnlgInpIaTHD = 175,
        dnp3AnlgInpIb3h = 176,
        dnp3AnlgInpIb5h = 177,
        dnp3AnlgInpIb7h = 178,
        dnp3AnlgInpIb9h = 179,
        dnp3AnlgInpIbTHD = 180,
        dnp3AnlgInpIc3h = 181,
        dnp3AnlgInpIc5h = 182,
        dnp3AnlgInpIc7h = 183,
        dnp3AnlgInpIc9h = 184,
        dnp3AnlgInpIcTHD = 185,
        /// <summary>
        /// Ends at 186, matching 2.76.69. This list has the same members and numbers as 2.76.69.
        /// </summary>
        dnp3AnlgInpTypeLast = 186,
    }
    #endregion dnp3AnlgInpTypes_v.2_76_92
}
