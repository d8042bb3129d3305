namespace OBDETO.RC5.Enums
{
	/// <summary>
	/// Version 2.75.0 appends the maximum fault currents and the fault impedance values, numbered
	/// 70 to 90.
	/// </summary>
	[EnumVersion("CStateMtrngs", "valTypes", "2.75.0", @"mpm/include/statesys.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
	public enum CStateMtrngs_valTypes_v2_75_0
	{
		valIn	 =   0, //0
		valIa	 =   1, //0x1
		valIb	 =   2, //0x2
		valIc	 =   3, //0x3
		valUaP	 =   4, //0x4
		valUbP	 =   5, //0x5
		valUcP	 =   6, //0x6
		valUaM	 =   7, //0x7
		valUbM	 =   8, //0x8
		valUcM	 =   9, //0x9
		valUabP	 =  10, //0xa
		valUbcP	 =  11, //0xb
		valUcaP	 =  12, //0xc
		valUabM	 =  13, //0xd
		valUbcM	 =  14, //0xe
		valUcaM	 =  15, //0xf
		valFreqP	 =  16, //0x10
		valFreqM	 =  17, //0x11
		valU1P	 =  18, //0x12
		valU2P	 =  19, //0x13
		valU1M	 =  20, //0x14
		valU2M	 =  21, //0x15
		valI1	 =  22, //0x16
		valI2	 =  23, //0x17
		valU0P	 =  24, //0x18
		valU0M	 =  25, //0x19
		valPFa	 =  26, //0x1a
		valPFb	 =  27, //0x1b
		valPFc	 =  28, //0x1c
		valPF3ph	 =  29, //0x1d
		valPa	 =  30, //0x1e
		valPb	 =  31, //0x1f
		valPc	 =  32, //0x20
		valP3ph	 =  33, //0x21
		valQa	 =  34, //0x22
		valQb	 =  35, //0x23
		valQc	 =  36, //0x24
		valQ3ph	 =  37, //0x25
		valWaP	 =  38, //0x26
		valWbP	 =  39, //0x27
		valWcP	 =  40, //0x28
		valW3phP	 =  41, //0x29
		valEaP	 =  42, //0x2a
		valEbP	 =  43, //0x2b
		valEcP	 =  44, //0x2c
		valE3phP	 =  45, //0x2d
		valEnergyRolloverP	 =  46, //0x2e
		valWaM	 =  47, //0x2f
		valWbM	 =  48, //0x30
		valWcM	 =  49, //0x31
		valW3phM	 =  50, //0x32
		valEaM	 =  51, //0x33
		valEbM	 =  52, //0x34
		valEcM	 =  53, //0x35
		valE3phM	 =  54, //0x36
		valEnergyRolloverM	 =  55, //0x37
		valFltLoc1	 =  56, //0x38
		valFltLoc2	 =  57, //0x39
		valFltLoc3	 =  58, //0x3a
		valFltLoc4	 =  59, //0x3b
		valFltLoc5	 =  60, //0x3c
		valFltLoc6	 =  61, //0x3d
		valFltLoc7	 =  62, //0x3e
		valFltLoc8	 =  63, //0x3f
		valFltLoc9	 =  64, //0x40
		valFltLoc10	 =  65, //0x41
		valFltLoc11	 =  66, //0x42
		valFltLoc12	 =  67, //0x43
		valPhAngleDiffU1	 =  68, //0x44
		valPhAngleDiffU0I0	 =  69, //0x45
		valMaxIaDuringLastFlt	 =  70, //0x46
		valMaxIbDuringLastFlt	 =  71, //0x47
		valMaxIcDuringLastFlt	 =  72, //0x48
		valMaxInDuringLastFlt	 =  73, //0x49
		valXfPickup	 =  74, //0x4a
		valXfTripReq	 =  75, //0x4b
		valXfOpt	 =  76, //0x4c
		valX0_Fault	 =  77, //0x4d
		valX1_Fault	 =  78, //0x4e
		/// <summary>
		/// The line impedances come in R and X pairs for each phase pair, then for each phase to
		/// ground. They run from 79 to 90, which is 12 values.
		/// </summary>
		valRab	 =  79, //0x4f
		valXab	 =  80, //0x50
		valRbc	 =  81, //0x51
		valXbc	 =  82, //0x52
		valRca	 =  83, //0x53
		valXca	 =  84, //0x54
		valRag	 =  85, //0x55
		valXag	 =  86, //0x56
		valRbg	 =  87, //0x57
		valXbg	 =  88, //0x58
		valRcg	 =  89, //0x59
		valXcg	 =  90, //0x5a
		/// <summary>
		/// This is the count: identifiers run from 0 to 90, so there are 91.
		/// </summary>
		valTypeLast	 =  91, //0x5b
	}
}
