/*
 * Declares five versions of one table of DNP3 analog input point indices, one enum per version,
 * each tagged by an EnumVersion attribute carrying its version string and a header path. Each
 * later version keeps every earlier member at the same integer value and adds members only above
 * the earlier highest point, moving dnp3AnlgInpTypeLast to one past the new highest value: 110,
 * 111, 113, 135 and then 139. Values are sparse: 6 to 21 and 98 to 100 are unassigned in every
 * version, and 113 is unassigned from 2.75.0 on, so a value below TypeLast need not name a member.
 * Except in 2.75.0, the previous version's TypeLast value becomes a real point in the next
 * version, so an integer must be read against the enum of its own version.
 */
using System;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Version 2.45.0, the smallest table, with points up to 109 and TypeLast at 110. The
    /// underlying type is the default int, and C# lets any int be cast to the enum, so a cast alone
    /// does not show that a value is one of the named points.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.45.0", "mpm/include/commspnts.h", "RC02E_Release_2_45")]
    public enum dnp3AnlgInpTypes_v2_45_0
    {
        //U8* 32bit - analogIn range wrap-around; N=10 MPM servers
        dnp3AnlgInpMPMserNlow = 0,
        /// <summary>
        /// Each low/high pair takes an even index for low and the next odd index for high: 0/1, 2/3
        /// and 4/5. Indices 6 to 21 are left unnamed, so casting 10, for example, gives no defined
        /// member.
        /// </summary>
        dnp3AnlgInpMPMserNhigh = 1,
        /* U8* 32bit - analogIn range wrap-around; N=1 for now*/
        dnp3AnlgInpPSMserNlow = 2,
        dnp3AnlgInpPSMserNhigh = 3,
        /* U8* 32bit - analogIn range wrap-around; N=1 DRV server*/
        dnp3AnlgInpDRVMserNlow = 4,
        dnp3AnlgInpDRVMserNhigh = 5,
        /* to be calibrated - based on log file; for fault records */
        dnp3AnlgInpFltLoc1low = 22,
        /// <summary>
        /// For the fault-record pairs, FltLocNlow is 20 + 2N and FltLocNhigh is 21 + 2N. For N = 5
        /// this gives 30 and 31, and for N = 12 it gives 44 and 45, which closes the block just
        /// before Ia at 46.
        /// </summary>
        dnp3AnlgInpFltLoc1high = 23,
        dnp3AnlgInpFltLoc2low = 24,
        dnp3AnlgInpFltLoc2high = 25,
        dnp3AnlgInpFltLoc3low = 26,
        dnp3AnlgInpFltLoc3high = 27,
        dnp3AnlgInpFltLoc4low = 28,
        dnp3AnlgInpFltLoc4high = 29,
        dnp3AnlgInpFltLoc5low = 30,
        dnp3AnlgInpFltLoc5high = 31,
        dnp3AnlgInpFltLoc6low = 32,
        dnp3AnlgInpFltLoc6high = 33,
        dnp3AnlgInpFltLoc7low = 34,
        dnp3AnlgInpFltLoc7high = 35,
        dnp3AnlgInpFltLoc8low = 36,
        dnp3AnlgInpFltLoc8high = 37,
        dnp3AnlgInpFltLoc9low = 38,
        dnp3AnlgInpFltLoc9high = 39,
        dnp3AnlgInpFltLoc10low = 40,
        dnp3AnlgInpFltLoc10high = 41,
        dnp3AnlgInpFltLoc11low = 42,
        dnp3AnlgInpFltLoc11high = 43,
        dnp3AnlgInpFltLoc12low = 44,
        dnp3AnlgInpFltLoc12high = 45,

        /// <summary>
        /// From Ia at 46 up to Cbt at 94 the values run without gaps, grouped by quantity. The
        /// blank lines only separate groups and do not change any number.
        /// </summary>
        dnp3AnlgInpIa = 46,
        dnp3AnlgInpIb = 47,
        dnp3AnlgInpIc = 48,
        dnp3AnlgInpIn = 49,

        dnp3AnlgInpUaP = 50,
        dnp3AnlgInpUbP = 51,
        dnp3AnlgInpUcP = 52,

        /// <summary>
        /// Each M phase voltage sits 3 above its P counterpart: UaP 50 and UaM 53, UcP 52 and UcM
        /// 55. The line-to-line pairs below follow the same offset, with UabP 56 and UabM 59.
        /// </summary>
        dnp3AnlgInpUaM = 53,
        dnp3AnlgInpUbM = 54,
        dnp3AnlgInpUcM = 55,

        dnp3AnlgInpUabP = 56,
        dnp3AnlgInpUbcP = 57,
        dnp3AnlgInpUcaP = 58,

        dnp3AnlgInpUabM = 59,
        dnp3AnlgInpUbcM = 60,
        dnp3AnlgInpUcaM = 61,

        dnp3AnlgInpI1 = 62,
        dnp3AnlgInpI2 = 63,
        /// <summary>
        /// Here the P and M sequence voltages interleave instead, with M 2 above P: U1P 64 and U1M
        /// 66, U2P 65 and U2M 67.
        /// </summary>
        dnp3AnlgInpU1P = 64,
        dnp3AnlgInpU2P = 65,
        dnp3AnlgInpU1M = 66,
        dnp3AnlgInpU2M = 67,

        dnp3AnlgInpFP = 68,
        dnp3AnlgInpFM = 69,

        /// <summary>
        /// The P, Q and PF groups have four members each (phase a, b, c, then the 3ph total) and
        /// each group starts 4 above the previous one: 70, 74 and 78, ending at PF3ph 81.
        /// </summary>
        dnp3AnlgInpPa = 70,
        dnp3AnlgInpPb = 71,
        dnp3AnlgInpPc = 72,
        dnp3AnlgInpP3ph = 73,

        dnp3AnlgInpQa = 74,
        dnp3AnlgInpQb = 75,
        dnp3AnlgInpQc = 76,
        dnp3AnlgInpQ3ph = 77,

        dnp3AnlgInpPFa = 78,
        dnp3AnlgInpPFb = 79,
        dnp3AnlgInpPFc = 80,
        dnp3AnlgInpPF3ph = 81,
        /* to be calibrated - based on log file; for fault locator records */
        dnp3AnlgInpFltLoc1 = 82,
        /// <summary>
        /// The single-index fault-locator points follow FltLocN = 81 + N, so FltLoc1 is 82 and
        /// FltLoc12 is 93. They are separate members from the low/high pairs with the same number;
        /// FltLoc5 is 86, whereas the pair for 5 is 30/31.
        /// </summary>
        dnp3AnlgInpFltLoc2 = 83,
        dnp3AnlgInpFltLoc3 = 84,
        dnp3AnlgInpFltLoc4 = 85,
        dnp3AnlgInpFltLoc5 = 86,
        dnp3AnlgInpFltLoc6 = 87,
        dnp3AnlgInpFltLoc7 = 88,
        dnp3AnlgInpFltLoc8 = 89,
        dnp3AnlgInpFltLoc9 = 90,
        dnp3AnlgInpFltLoc10 = 91,
        dnp3AnlgInpFltLoc11 = 92,
        dnp3AnlgInpFltLoc12 = 93,

        /// <summary>
        /// Cbt at 94 is the last member of the gap-free run that starts at 46. The three
        /// single-index server points follow at 95, 96 and 97, each standing apart from its
        /// low/high pair at 0/1, 2/3 or 4/5.
        /// </summary>
        dnp3AnlgInpCbt = 94,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=10 MPM servers*/

        dnp3AnlgInpMPMserN = 95,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=1 for now */

        dnp3AnlgInpPSMserN = 96,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around;N=1 DRV server */

        dnp3AnlgInpDRVMserN = 97,

        /// <summary>
        /// Values 98, 99 and 100 are unassigned; the fault measurement block resumes at 101 and
        /// runs without gaps to FltFreq at 109.
        /// </summary>
        dnp3AnlgInpFltIa = 101,
        dnp3AnlgInpFltIb = 102,
        dnp3AnlgInpFltIc = 103,
        dnp3AnlgInpFltIn = 104,

        dnp3AnlgInpFltI1 = 105,
        dnp3AnlgInpFltI2 = 106,
        dnp3AnlgInpFltU1 = 107,
        dnp3AnlgInpFltU2 = 108,
        dnp3AnlgInpFltFreq = 109,

        /// <summary>
        /// TypeLast is one more than the highest point, 109, so as an exclusive upper bound it
        /// leaves out no member. Because of the unassigned gaps, it is not a count of the members.
        /// </summary>
        dnp3AnlgInpTypeLast = 110,

    }

    /// <summary>
    /// Version 2.67.0 has every 2.45.0 member at the same value and adds a single point,
    /// PhAngDiffU1, at 110.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.67.0", "mpm/include/commspnts.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum dnp3AnlgInpTypes_v2_67_0
    {
        //U8* 32bit - analogIn range wrap-around; N=10 MPM servers
        dnp3AnlgInpMPMserNlow = 0,
        dnp3AnlgInpMPMserNhigh = 1,
        /* U8* 32bit - analogIn range wrap-around; N=1 for now*/
        dnp3AnlgInpPSMserNlow = 2,
        dnp3AnlgInpPSMserNhigh = 3,
        /* U8* 32bit - analogIn range wrap-around; N=1 DRV server*/
        dnp3AnlgInpDRVMserNlow = 4,
        dnp3AnlgInpDRVMserNhigh = 5,
        /* to be calibrated - based on log file; for fault records */
        dnp3AnlgInpFltLoc1low = 22,
        dnp3AnlgInpFltLoc1high = 23,
        dnp3AnlgInpFltLoc2low = 24,
        dnp3AnlgInpFltLoc2high = 25,
        dnp3AnlgInpFltLoc3low = 26,
        dnp3AnlgInpFltLoc3high = 27,
        dnp3AnlgInpFltLoc4low = 28,
        dnp3AnlgInpFltLoc4high = 29,
        dnp3AnlgInpFltLoc5low = 30,
        dnp3AnlgInpFltLoc5high = 31,
        dnp3AnlgInpFltLoc6low = 32,
        dnp3AnlgInpFltLoc6high = 33,
        dnp3AnlgInpFltLoc7low = 34,
        dnp3AnlgInpFltLoc7high = 35,
        dnp3AnlgInpFltLoc8low = 36,
        dnp3AnlgInpFltLoc8high = 37,
        dnp3AnlgInpFltLoc9low = 38,
        dnp3AnlgInpFltLoc9high = 39,
        dnp3AnlgInpFltLoc10low = 40,
        dnp3AnlgInpFltLoc10high = 41,
        dnp3AnlgInpFltLoc11low = 42,
        dnp3AnlgInpFltLoc11high = 43,
        dnp3AnlgInpFltLoc12low = 44,
        dnp3AnlgInpFltLoc12high = 45,

        /// <summary>
        /// The current, voltage, power and fault-locator blocks from 46 to 97 match 2.45.0 exactly,
        /// so a value in this range names the same member in either version.
        /// </summary>
        dnp3AnlgInpIa = 46,
        dnp3AnlgInpIb = 47,
        dnp3AnlgInpIc = 48,
        dnp3AnlgInpIn = 49,

        dnp3AnlgInpUaP = 50,
        dnp3AnlgInpUbP = 51,
        dnp3AnlgInpUcP = 52,

        dnp3AnlgInpUaM = 53,
        dnp3AnlgInpUbM = 54,
        dnp3AnlgInpUcM = 55,

        dnp3AnlgInpUabP = 56,
        dnp3AnlgInpUbcP = 57,
        dnp3AnlgInpUcaP = 58,

        dnp3AnlgInpUabM = 59,
        dnp3AnlgInpUbcM = 60,
        dnp3AnlgInpUcaM = 61,

        dnp3AnlgInpI1 = 62,
        dnp3AnlgInpI2 = 63,
        dnp3AnlgInpU1P = 64,
        dnp3AnlgInpU2P = 65,
        dnp3AnlgInpU1M = 66,
        dnp3AnlgInpU2M = 67,

        dnp3AnlgInpFP = 68,
        dnp3AnlgInpFM = 69,

        dnp3AnlgInpPa = 70,
        dnp3AnlgInpPb = 71,
        dnp3AnlgInpPc = 72,
        dnp3AnlgInpP3ph = 73,

        dnp3AnlgInpQa = 74,
        dnp3AnlgInpQb = 75,
        dnp3AnlgInpQc = 76,
        dnp3AnlgInpQ3ph = 77,

        dnp3AnlgInpPFa = 78,
        dnp3AnlgInpPFb = 79,
        dnp3AnlgInpPFc = 80,
        dnp3AnlgInpPF3ph = 81,
        /* to be calibrated - based on log file; for fault locator records */
        dnp3AnlgInpFltLoc1 = 82,
        dnp3AnlgInpFltLoc2 = 83,
        dnp3AnlgInpFltLoc3 = 84,
        dnp3AnlgInpFltLoc4 = 85,
        dnp3AnlgInpFltLoc5 = 86,
        dnp3AnlgInpFltLoc6 = 87,
        dnp3AnlgInpFltLoc7 = 88,
        dnp3AnlgInpFltLoc8 = 89,
        dnp3AnlgInpFltLoc9 = 90,
        dnp3AnlgInpFltLoc10 = 91,
        dnp3AnlgInpFltLoc11 = 92,
        dnp3AnlgInpFltLoc12 = 93,

        dnp3AnlgInpCbt = 94,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=10 MPM servers*/

        dnp3AnlgInpMPMserN = 95,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=1 for now */

        dnp3AnlgInpPSMserN = 96,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around;N=1 DRV server */

        dnp3AnlgInpDRVMserN = 97,

        dnp3AnlgInpFltIa = 101,
        dnp3AnlgInpFltIb = 102,
        dnp3AnlgInpFltIc = 103,
        dnp3AnlgInpFltIn = 104,

        dnp3AnlgInpFltI1 = 105,
        dnp3AnlgInpFltI2 = 106,
        dnp3AnlgInpFltU1 = 107,
        dnp3AnlgInpFltU2 = 108,
        dnp3AnlgInpFltFreq = 109,
        /// <summary>
        /// PhAngDiffU1 takes 110, which is TypeLast in 2.45.0. A stored 110 therefore means
        /// TypeLast under 2.45.0 but this point under 2.67.0.
        /// </summary>
        dnp3AnlgInpPhAngDiffU1 = 110,


        /// <summary>
        /// Moved up by one to stay one past the new highest point, 110.
        /// </summary>
        dnp3AnlgInpTypeLast = 111,

    }

    // <summary>
    //This version is aligned with RC5 RC02H version (MPM-4.2.75.0.0)
    // </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.68.0", "mpm/include/commspnts.h", "c5c1b8298d3c4010a750d9510da346417e72f949")]
    public enum dnp3AnlgInpTypes_v2_68_0
    {
        //U8* 32bit - analogIn range wrap-around; N=10 MPM servers
        dnp3AnlgInpMPMserNlow = 0,
        /// <summary>
        /// Version 2.68.0 keeps the same low/high layout: high is low + 1, so MPMserNhigh is 1
        /// because MPMserNlow is 0.
        /// </summary>
        dnp3AnlgInpMPMserNhigh = 1,
        /* U8* 32bit - analogIn range wrap-around; N=1 for now*/
        dnp3AnlgInpPSMserNlow = 2,
        dnp3AnlgInpPSMserNhigh = 3,
        /* U8* 32bit - analogIn range wrap-around; N=1 DRV server*/
        dnp3AnlgInpDRVMserNlow = 4,
        dnp3AnlgInpDRVMserNhigh = 5,
        /* to be calibrated - based on log file; for fault records */
        dnp3AnlgInpFltLoc1low = 22,
        dnp3AnlgInpFltLoc1high = 23,
        dnp3AnlgInpFltLoc2low = 24,
        dnp3AnlgInpFltLoc2high = 25,
        dnp3AnlgInpFltLoc3low = 26,
        dnp3AnlgInpFltLoc3high = 27,
        dnp3AnlgInpFltLoc4low = 28,
        dnp3AnlgInpFltLoc4high = 29,
        dnp3AnlgInpFltLoc5low = 30,
        dnp3AnlgInpFltLoc5high = 31,
        dnp3AnlgInpFltLoc6low = 32,
        dnp3AnlgInpFltLoc6high = 33,
        dnp3AnlgInpFltLoc7low = 34,
        dnp3AnlgInpFltLoc7high = 35,
        dnp3AnlgInpFltLoc8low = 36,
        dnp3AnlgInpFltLoc8high = 37,
        dnp3AnlgInpFltLoc9low = 38,
        dnp3AnlgInpFltLoc9high = 39,
        dnp3AnlgInpFltLoc10low = 40,
        dnp3AnlgInpFltLoc10high = 41,
        dnp3AnlgInpFltLoc11low = 42,
        dnp3AnlgInpFltLoc11high = 43,
        dnp3AnlgInpFltLoc12low = 44,
        dnp3AnlgInpFltLoc12high = 45,

        /// <summary>
        /// Members from 46 up to 110 match 2.67.0 value for value; only the tail after PhAngDiffU1
        /// changes in this version.
        /// </summary>
        dnp3AnlgInpIa = 46,
        dnp3AnlgInpIb = 47,
        dnp3AnlgInpIc = 48,
        dnp3AnlgInpIn = 49,

        dnp3AnlgInpUaP = 50,
        dnp3AnlgInpUbP = 51,
        dnp3AnlgInpUcP = 52,

        dnp3AnlgInpUaM = 53,
        dnp3AnlgInpUbM = 54,
        dnp3AnlgInpUcM = 55,

        dnp3AnlgInpUabP = 56,
        dnp3AnlgInpUbcP = 57,
        dnp3AnlgInpUcaP = 58,

        dnp3AnlgInpUabM = 59,
        dnp3AnlgInpUbcM = 60,
        dnp3AnlgInpUcaM = 61,

        dnp3AnlgInpI1 = 62,
        dnp3AnlgInpI2 = 63,
        dnp3AnlgInpU1P = 64,
        dnp3AnlgInpU2P = 65,
        dnp3AnlgInpU1M = 66,
        dnp3AnlgInpU2M = 67,

        dnp3AnlgInpFP = 68,
        dnp3AnlgInpFM = 69,

        dnp3AnlgInpPa = 70,
        dnp3AnlgInpPb = 71,
        dnp3AnlgInpPc = 72,
        dnp3AnlgInpP3ph = 73,

        dnp3AnlgInpQa = 74,
        dnp3AnlgInpQb = 75,
        dnp3AnlgInpQc = 76,
        dnp3AnlgInpQ3ph = 77,

        dnp3AnlgInpPFa = 78,
        dnp3AnlgInpPFb = 79,
        dnp3AnlgInpPFc = 80,
        dnp3AnlgInpPF3ph = 81,
        /* to be calibrated - based on log file; for fault locator records */
        dnp3AnlgInpFltLoc1 = 82,
        dnp3AnlgInpFltLoc2 = 83,
        dnp3AnlgInpFltLoc3 = 84,
        dnp3AnlgInpFltLoc4 = 85,
        dnp3AnlgInpFltLoc5 = 86,
        dnp3AnlgInpFltLoc6 = 87,
        dnp3AnlgInpFltLoc7 = 88,
        dnp3AnlgInpFltLoc8 = 89,
        dnp3AnlgInpFltLoc9 = 90,
        dnp3AnlgInpFltLoc10 = 91,
        dnp3AnlgInpFltLoc11 = 92,
        dnp3AnlgInpFltLoc12 = 93,

        dnp3AnlgInpCbt = 94,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=10 MPM servers*/

        dnp3AnlgInpMPMserN = 95,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=1 for now */

        dnp3AnlgInpPSMserN = 96,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around;N=1 DRV server */

        dnp3AnlgInpDRVMserN = 97,

        dnp3AnlgInpFltIa = 101,
        dnp3AnlgInpFltIb = 102,
        dnp3AnlgInpFltIc = 103,
        dnp3AnlgInpFltIn = 104,

        dnp3AnlgInpFltI1 = 105,
        dnp3AnlgInpFltI2 = 106,
        dnp3AnlgInpFltU1 = 107,
        dnp3AnlgInpFltU2 = 108,
        dnp3AnlgInpFltFreq = 109,
        dnp3AnlgInpPhAngDiffU1 = 110,
        /// <summary>
        /// PhAngDiffU0I0 reuses 111, the TypeLast of 2.67.0, and FltZSA takes 112, so this version
        /// adds two points.
        /// </summary>
        dnp3AnlgInpPhAngDiffU0I0 = 111,
        dnp3AnlgInpFltZSA = 112,

        /// <summary>
        /// Set to 113, one past FltZSA at 112.
        /// </summary>
        dnp3AnlgInpTypeLast = 113,

    }

    /// <summary>
    /// The Version is Telcomms RC5-3.10.10.0.0 multiapplication issued 19 August 2020/
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.75.0", "mpm/include/commspnts.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum dnp3AnlgInpTypes_v2_75_0
    {
        //U8* 32bit - analogIn range wrap-around; N=10 MPM servers
        dnp3AnlgInpMPMserNlow = 0,
        /// <summary>
        /// Version 2.75.0 repeats the 2.68.0 members 0 to 112 unchanged and adds a larger block of
        /// fault data from 114 to 134.
        /// </summary>
        dnp3AnlgInpMPMserNhigh = 1,
        /* U8* 32bit - analogIn range wrap-around; N=1 for now*/
        dnp3AnlgInpPSMserNlow = 2,
        dnp3AnlgInpPSMserNhigh = 3,
        /* U8* 32bit - analogIn range wrap-around; N=1 DRV server*/
        dnp3AnlgInpDRVMserNlow = 4,
        dnp3AnlgInpDRVMserNhigh = 5,
        /* to be calibrated - based on log file; for fault records */
        dnp3AnlgInpFltLoc1low = 22,
        dnp3AnlgInpFltLoc1high = 23,
        dnp3AnlgInpFltLoc2low = 24,
        dnp3AnlgInpFltLoc2high = 25,
        dnp3AnlgInpFltLoc3low = 26,
        dnp3AnlgInpFltLoc3high = 27,
        dnp3AnlgInpFltLoc4low = 28,
        dnp3AnlgInpFltLoc4high = 29,
        dnp3AnlgInpFltLoc5low = 30,
        dnp3AnlgInpFltLoc5high = 31,
        dnp3AnlgInpFltLoc6low = 32,
        dnp3AnlgInpFltLoc6high = 33,
        dnp3AnlgInpFltLoc7low = 34,
        dnp3AnlgInpFltLoc7high = 35,
        dnp3AnlgInpFltLoc8low = 36,
        dnp3AnlgInpFltLoc8high = 37,
        dnp3AnlgInpFltLoc9low = 38,
        dnp3AnlgInpFltLoc9high = 39,
        dnp3AnlgInpFltLoc10low = 40,
        dnp3AnlgInpFltLoc10high = 41,
        dnp3AnlgInpFltLoc11low = 42,
        dnp3AnlgInpFltLoc11high = 43,
        dnp3AnlgInpFltLoc12low = 44,
        dnp3AnlgInpFltLoc12high = 45,

        /// <summary>
        /// As in the earlier versions, the phase currents occupy 46 to 49 with the neutral In last,
        /// ahead of the voltage groups starting at 50.
        /// </summary>
        dnp3AnlgInpIa = 46,
        dnp3AnlgInpIb = 47,
        dnp3AnlgInpIc = 48,
        dnp3AnlgInpIn = 49,

        dnp3AnlgInpUaP = 50,
        dnp3AnlgInpUbP = 51,
        dnp3AnlgInpUcP = 52,

        dnp3AnlgInpUaM = 53,
        dnp3AnlgInpUbM = 54,
        dnp3AnlgInpUcM = 55,

        dnp3AnlgInpUabP = 56,
        dnp3AnlgInpUbcP = 57,
        dnp3AnlgInpUcaP = 58,

        dnp3AnlgInpUabM = 59,
        dnp3AnlgInpUbcM = 60,
        dnp3AnlgInpUcaM = 61,

        dnp3AnlgInpI1 = 62,
        dnp3AnlgInpI2 = 63,
        dnp3AnlgInpU1P = 64,
        dnp3AnlgInpU2P = 65,
        dnp3AnlgInpU1M = 66,
        dnp3AnlgInpU2M = 67,

        dnp3AnlgInpFP = 68,
        dnp3AnlgInpFM = 69,

        dnp3AnlgInpPa = 70,
        dnp3AnlgInpPb = 71,
        dnp3AnlgInpPc = 72,
        dnp3AnlgInpP3ph = 73,

        dnp3AnlgInpQa = 74,
        dnp3AnlgInpQb = 75,
        dnp3AnlgInpQc = 76,
        dnp3AnlgInpQ3ph = 77,

        dnp3AnlgInpPFa = 78,
        dnp3AnlgInpPFb = 79,
        dnp3AnlgInpPFc = 80,
        dnp3AnlgInpPF3ph = 81,
        /* to be calibrated - based on log file; for fault locator records */
        dnp3AnlgInpFltLoc1 = 82,
        dnp3AnlgInpFltLoc2 = 83,
        dnp3AnlgInpFltLoc3 = 84,
        dnp3AnlgInpFltLoc4 = 85,
        dnp3AnlgInpFltLoc5 = 86,
        dnp3AnlgInpFltLoc6 = 87,
        dnp3AnlgInpFltLoc7 = 88,
        dnp3AnlgInpFltLoc8 = 89,
        dnp3AnlgInpFltLoc9 = 90,
        dnp3AnlgInpFltLoc10 = 91,
        dnp3AnlgInpFltLoc11 = 92,
        dnp3AnlgInpFltLoc12 = 93,

        dnp3AnlgInpCbt = 94,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=10 MPM servers*/

        dnp3AnlgInpMPMserN = 95,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=1 for now */

        dnp3AnlgInpPSMserN = 96,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around;N=1 DRV server */

        dnp3AnlgInpDRVMserN = 97,

        dnp3AnlgInpFltIa = 101,
        dnp3AnlgInpFltIb = 102,
        dnp3AnlgInpFltIc = 103,
        dnp3AnlgInpFltIn = 104,

        dnp3AnlgInpFltI1 = 105,
        dnp3AnlgInpFltI2 = 106,
        dnp3AnlgInpFltU1 = 107,
        dnp3AnlgInpFltU2 = 108,
        dnp3AnlgInpFltFreq = 109,
        dnp3AnlgInpPhAngDiffU1 = 110,
        dnp3AnlgInpPhAngDiffU0I0 = 111,
        dnp3AnlgInpFltZSA = 112,

        /// <summary>
        /// The new members start at 114 and leave 113 unassigned, so 113 is TypeLast in 2.68.0 but
        /// names no member here. MaxIa to MaxIn take 114 to 117 in phase order a, b, c, n.
        /// </summary>
        dnp3AnlgInpMaxIaLastFlt = 114,
        dnp3AnlgInpMaxIbLastFlt = 115,
        dnp3AnlgInpMaxIcLastFlt = 116,
        dnp3AnlgInpMaxInLastFlt = 117,

        /// <summary>
        /// Five consecutive points from 118 to 122 come before the resistance and reactance pairs.
        /// </summary>
        dnp3AnlgInpFlXfPickup = 118,
        dnp3AnlgInpFlXfTripReq = 119,
        dnp3AnlgInpFlXfOpt = 120,
        dnp3AnlgInpFlX0_Fault = 121,
        dnp3AnlgInpFlX1_Fault = 122,

        /// <summary>
        /// Each loop has an R then an X member, with R at 123 + 2k and X at 124 + 2k for the k-th
        /// loop in the order ab, bc, ca, ag, bg, cg. For ag, k = 3 gives Rag 129 and Xag 130, and
        /// the last loop, cg, ends at Xcg 134.
        /// </summary>
        dnp3AnlgInpFl_Rab = 123,
        dnp3AnlgInpFl_Xab = 124,

        dnp3AnlgInpFl_Rbc = 125,
        dnp3AnlgInpFl_Xbc = 126,

        dnp3AnlgInpFl_Rca = 127,
        dnp3AnlgInpFl_Xca = 128,

        dnp3AnlgInpFl_Rag = 129,
        dnp3AnlgInpFl_Xag = 130,

        dnp3AnlgInpFl_Rbg = 131,
        dnp3AnlgInpFl_Xbg = 132,

        dnp3AnlgInpFl_Rcg = 133,
        dnp3AnlgInpFl_Xcg = 134,

        /// <summary>
        /// Set to 135, one past Xcg at 134. The next version reuses 135 for a point.
        /// </summary>
        dnp3AnlgInpTypeLast = 135,

    }

    /// <summary>
    /// The Version is Telcomms RC5-3.11.40.0.0 multiapplication issued 01 March 2021.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.76.40", "mpm/include/commspnts.h", "TELCOMMS (2.76.40)-(01.03.2021)")]
    public enum dnp3AnlgInpTypes_v2_76_40
    {
        //U8* 32bit - analogIn range wrap-around; N=10 MPM servers
        dnp3AnlgInpMPMserNlow = 0,
        /// <summary>
        /// Version 2.76.40 matches 2.75.0 for every value from 0 to 134, including the unassigned
        /// 113, and adds four points from 135.
        /// </summary>
        dnp3AnlgInpMPMserNhigh = 1,
        /* U8* 32bit - analogIn range wrap-around; N=1 for now*/
        dnp3AnlgInpPSMserNlow = 2,
        dnp3AnlgInpPSMserNhigh = 3,
        /* U8* 32bit - analogIn range wrap-around; N=1 DRV server*/
        dnp3AnlgInpDRVMserNlow = 4,
        dnp3AnlgInpDRVMserNhigh = 5,
        /* to be calibrated - based on log file; for fault records */
        dnp3AnlgInpFltLoc1low = 22,
        dnp3AnlgInpFltLoc1high = 23,
        dnp3AnlgInpFltLoc2low = 24,
        dnp3AnlgInpFltLoc2high = 25,
        dnp3AnlgInpFltLoc3low = 26,
        dnp3AnlgInpFltLoc3high = 27,
        dnp3AnlgInpFltLoc4low = 28,
        dnp3AnlgInpFltLoc4high = 29,
        dnp3AnlgInpFltLoc5low = 30,
        dnp3AnlgInpFltLoc5high = 31,
        dnp3AnlgInpFltLoc6low = 32,
        dnp3AnlgInpFltLoc6high = 33,
        dnp3AnlgInpFltLoc7low = 34,
        dnp3AnlgInpFltLoc7high = 35,
        dnp3AnlgInpFltLoc8low = 36,
        dnp3AnlgInpFltLoc8high = 37,
        dnp3AnlgInpFltLoc9low = 38,
        dnp3AnlgInpFltLoc9high = 39,
        dnp3AnlgInpFltLoc10low = 40,
        dnp3AnlgInpFltLoc10high = 41,
        dnp3AnlgInpFltLoc11low = 42,
        dnp3AnlgInpFltLoc11high = 43,
        dnp3AnlgInpFltLoc12low = 44,
        dnp3AnlgInpFltLoc12high = 45,

        dnp3AnlgInpIa = 46,
        dnp3AnlgInpIb = 47,
        dnp3AnlgInpIc = 48,
        dnp3AnlgInpIn = 49,

        dnp3AnlgInpUaP = 50,
        dnp3AnlgInpUbP = 51,
        dnp3AnlgInpUcP = 52,

        dnp3AnlgInpUaM = 53,
        dnp3AnlgInpUbM = 54,
        dnp3AnlgInpUcM = 55,

        dnp3AnlgInpUabP = 56,
        dnp3AnlgInpUbcP = 57,
        dnp3AnlgInpUcaP = 58,

        dnp3AnlgInpUabM = 59,
        dnp3AnlgInpUbcM = 60,
        dnp3AnlgInpUcaM = 61,

        dnp3AnlgInpI1 = 62,
        dnp3AnlgInpI2 = 63,
        dnp3AnlgInpU1P = 64,
        dnp3AnlgInpU2P = 65,
        dnp3AnlgInpU1M = 66,
        dnp3AnlgInpU2M = 67,

        dnp3AnlgInpFP = 68,
        dnp3AnlgInpFM = 69,

        dnp3AnlgInpPa = 70,
        dnp3AnlgInpPb = 71,
        dnp3AnlgInpPc = 72,
        dnp3AnlgInpP3ph = 73,

        dnp3AnlgInpQa = 74,
        dnp3AnlgInpQb = 75,
        dnp3AnlgInpQc = 76,
        dnp3AnlgInpQ3ph = 77,

        dnp3AnlgInpPFa = 78,
        dnp3AnlgInpPFb = 79,
        dnp3AnlgInpPFc = 80,
        dnp3AnlgInpPF3ph = 81,
        /* to be calibrated - based on log file; for fault locator records */
        dnp3AnlgInpFltLoc1 = 82,
        dnp3AnlgInpFltLoc2 = 83,
        dnp3AnlgInpFltLoc3 = 84,
        dnp3AnlgInpFltLoc4 = 85,
        dnp3AnlgInpFltLoc5 = 86,
        dnp3AnlgInpFltLoc6 = 87,
        dnp3AnlgInpFltLoc7 = 88,
        dnp3AnlgInpFltLoc8 = 89,
        dnp3AnlgInpFltLoc9 = 90,
        dnp3AnlgInpFltLoc10 = 91,
        dnp3AnlgInpFltLoc11 = 92,
        dnp3AnlgInpFltLoc12 = 93,

        /// <summary>
        /// The Cbt, server and fault blocks from 94 through 134 are the same here as in 2.75.0, so
        /// only values of 135 and above differ between the two versions.
        /// </summary>
        dnp3AnlgInpCbt = 94,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=10 MPM servers*/

        dnp3AnlgInpMPMserN = 95,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around; N=1 for now */

        dnp3AnlgInpPSMserN = 96,
        /* U8, ANALOGIN_5BYTES - analogIn range wrap-around;N=1 DRV server */

        dnp3AnlgInpDRVMserN = 97,

        dnp3AnlgInpFltIa = 101,
        dnp3AnlgInpFltIb = 102,
        dnp3AnlgInpFltIc = 103,
        dnp3AnlgInpFltIn = 104,

        dnp3AnlgInpFltI1 = 105,
        dnp3AnlgInpFltI2 = 106,
        dnp3AnlgInpFltU1 = 107,
        dnp3AnlgInpFltU2 = 108,
        dnp3AnlgInpFltFreq = 109,
        dnp3AnlgInpPhAngDiffU1 = 110,
        dnp3AnlgInpPhAngDiffU0I0 = 111,
        dnp3AnlgInpFltZSA = 112,

        dnp3AnlgInpMaxIaLastFlt = 114,
        dnp3AnlgInpMaxIbLastFlt = 115,
        dnp3AnlgInpMaxIcLastFlt = 116,
        dnp3AnlgInpMaxInLastFlt = 117,

        dnp3AnlgInpFlXfPickup = 118,
        dnp3AnlgInpFlXfTripReq = 119,
        dnp3AnlgInpFlXfOpt = 120,
        dnp3AnlgInpFlX0_Fault = 121,
        dnp3AnlgInpFlX1_Fault = 122,

        dnp3AnlgInpFl_Rab = 123,
        dnp3AnlgInpFl_Xab = 124,

        dnp3AnlgInpFl_Rbc = 125,
        dnp3AnlgInpFl_Xbc = 126,

        dnp3AnlgInpFl_Rca = 127,
        dnp3AnlgInpFl_Xca = 128,

        dnp3AnlgInpFl_Rag = 129,
        dnp3AnlgInpFl_Xag = 130,

        dnp3AnlgInpFl_Rbg = 131,
        dnp3AnlgInpFl_Xbg = 132,

        dnp3AnlgInpFl_Rcg = 133,
        dnp3AnlgInpFl_Xcg = 134,
        //New for 2.76.40
        dnp3AnlgInpBattVolt = 135,
        /// <summary>
        /// Together with BattVolt at 135, these take 136 to 138. Because 135 is TypeLast in 2.75.0,
        /// a stored 135 decodes as TypeLast under 2.75.0 but as BattVolt under this version.
        /// </summary>
        dnp3AnlgInpLatitude = 136,
        dnp3AnlgInpLongitude = 137,
        dnp3AnlgInpMaxI2LastFlt = 138,

        /// <summary>
        /// Set to 139, one past MaxI2LastFlt at 138, the highest value in any of the five versions.
        /// </summary>
        dnp3AnlgInpTypeLast = 139,

    }
}
