/*
 * Defines integer codes for comms log events, for the DP numbers of the ABR and AROC setting
 * groups, and for DNP3 analog inputs and binary counters. Many members carry an EnumItemVersion
 * attribute holding one or two version strings. Values mix explicit assignments with C#'s implicit
 * counting, where each unassigned member is one more than the member before it. That mix leaves
 * gaps and aliases, and in eDP_DNP3BinCt the declaration order is not the numeric order. Inserting
 * or reordering a member shifts every implicit value after it.
 */
namespace OBDETO.RC5.Enums.Fixup
{
	/// <summary>
	/// Values run 0 to 36 in groups: CmdRefusal 0 to 4, SessionStarted 5 to 9, SessionCompleted 10
	/// to 14, AuthOk 15 to 19 and AuthFailed 20 to 24. Restart, URinitiated, URconfirmed and
	/// URfailed then take three members each, 25 to 36. CmdRefusalVIOM is set to 40, which leaves
	/// 37 to 39 unnamed.
	/// </summary>
	public enum eCommsLogEvent
	{				
		[EnumItemVersion ( "2.45.0")]
			CmdRefusalMMI,

    [EnumItemVersion ("2.45.0")]
			CmdRefusalIOI,
    
    [EnumItemVersion ("2.45.0")]
			CmdRefusalPCI,

    [EnumItemVersion ("2.45.0")]
			CmdRefusalTCI,

    /// <summary>
    /// CmdRefusalTCI1 is an alias equal to CmdRefusalTCI (3). CmdRefusalTDI counts on from the
    /// alias and gets 4, so the alias takes no number of its own.
    /// </summary>
    [EnumItemVersion ("2.45.0")]
			CmdRefusalTCI1 = CmdRefusalTCI,

    [EnumItemVersion ("2.45.0")]
			CmdRefusalTDI,


    [EnumItemVersion ("2.45.0")]
			SessionStartedMMI,

    [EnumItemVersion ("2.45.0")]
			SessionStartedIOI,
     

    [EnumItemVersion ("2.45.0")]
			SessionStartedPCI,
    
    [EnumItemVersion ("2.45.0")]
			SessionStartedTCI,
    
    [EnumItemVersion ("2.45.0")]
			SessionStartedTDI,


    [EnumItemVersion ("2.45.0")]
			SessionCompletedMMI,
    
    [EnumItemVersion ("2.45.0")]
			SessionCompletedIOI,
    
    [EnumItemVersion ("2.45.0")]
			SessionCompletedPCI,
    
    [EnumItemVersion ("2.45.0")]
			SessionCompletedTCI,
    
    [EnumItemVersion ("2.45.0")]
			SessionCompletedTDI,
    

    [EnumItemVersion ("2.45.0")]
			AuthOkMMI,
    
    [EnumItemVersion ("2.45.0")]
			AuthOkIOI,
    
    [EnumItemVersion ("2.45.0")]
			AuthOkPCI,
    
    [EnumItemVersion ("2.45.0")]
			AuthOkTCI,
    
    [EnumItemVersion ("2.45.0")]
			AuthOkTDI,

    [EnumItemVersion ("2.45.0")]
			AuthFailedMMI,
    
    [EnumItemVersion ("2.45.0")]
			AuthFailedIOI,
    
    [EnumItemVersion ("2.45.0")]
			AuthFailedPCI,
    
    [EnumItemVersion ("2.45.0")]
			AuthFailedTCI,
    
    [EnumItemVersion ("2.45.0")]
			AuthFailedTDI,

    [EnumItemVersion ("2.45.0")]
			RestartPCI,

    [EnumItemVersion ("2.45.0")]
			RestartTCI,

    [EnumItemVersion ("2.45.0")]
			RestartTDI,

    [EnumItemVersion ("2.45.0")]
			URinitiatedPCI,
    
    [EnumItemVersion ("2.45.0")]
			URinitiatedTCI,
    
    [EnumItemVersion ("2.45.0")]
			URinitiatedTDI,

    [EnumItemVersion ("2.45.0")]
			URconfirmedPCI,
    
    [EnumItemVersion ("2.45.0")]
			URconfirmedTCI,
    
    [EnumItemVersion ("2.45.0")]
			URconfirmedTDI,
    
    [EnumItemVersion ("2.45.0")]
			URfailedPCI,
    
    [EnumItemVersion ("2.45.0")]
			URfailedTCI,
    
    [EnumItemVersion ("2.45.0")]
			URfailedTDI,
    /// <summary>
    /// This is the one attribute here with two version strings. Its value is fixed at 40 instead of
    /// following URfailedTDI (36).
    /// </summary>
    [EnumItemVersion("2.76.35", "2.76.44")]
      CmdRefusalVIOM = 40,

	}


	//DP in  AAMOD[] started from 0

	public enum eDP_ABR
	{
	/// <summary>
	/// valMode through valTrd take 0 to 4, each one below the AAMOD index named in its trailing
	/// comment.
	/// </summary>
	valMode,	//AAMOD[1]
	valTrP,//AAMOD[2]
	valTrM,//AAMOD[3]
	/// <summary>
	/// Only valRDMode (3) and valTrd (4) carry an EnumItemVersion attribute in this enum.
	/// </summary>
	[EnumItemVersion("2.72.3")]
	valRDMode,//AAMOD[4]
	[EnumItemVersion("2.72.3")]
	valTrd,//AAMOD[5]
	/// <summary>
	/// valModeSide jumps to 100. valModeSideP aliases it at 100 and valModeSideM is 101, the same P
	/// and M pairing used in eDP_AROC.
	/// </summary>
	valModeSide=100,
  valModeSideP= valModeSide,
  valModeSideM= valModeSide + 1
	};

	/// <summary>
	/// Each setting has a base member and a P alias equal to it, with the M member one higher. Mode
	/// and ModeP are 1 and ModeM is 2; Nt takes 3 and 4, Nhs 5 and 6, Seq 7 and 8. Numbering starts
	/// at 1, so no member is 0.
	/// </summary>
	public enum eDP_AROC
	{
	Mode=1,  ModeP=1,  ModeM,
	Nt   =3,   NtP=3,   NtM,
	Nhs  =5,  NhsP=5,  NhsM,
	Seq  =7,  SeqP=7,  SeqM,

	SSTMode= 9,
  SSTModeP = SSTMode,
	SSTModeM = SSTMode + 1,

	/// <summary>
	/// SSTTime takes 11 and 12, and the explicit Tr1 to Tres pairs fill 13 to 20. Every pair from
	/// Mode up to _3U0blc (21, 22) is therefore contiguous.
	/// </summary>
	[EnumItemVersion ( "2.74.0" )]	 SSTTime= 11,
  [EnumItemVersion ( "2.74.0" )]  SSTTimeP = SSTTime,
	[EnumItemVersion ( "2.74.0" )]	 SSTTimeM= SSTTime + 1,


	Tr1  = 13, Tr1P =13, Tr1M=14,
	Tr2  = 15, Tr2P =15, Tr2M=16,
	Tr3  = 17, Tr3P =17, Tr3M=18,
	Tres = 19, TresP=19, TresM=20,

  _3U0blc= 21, _3U0blcP = 21,_3U0blcM= 22,

	/// <summary>
	/// IncludeSEFMode and its M member take 25 and 26, leaving 23 and 24 without a name.
	/// </summary>
	[EnumItemVersion ( "2.76.92" )]
	IncludeSEFMode = 25,
  [EnumItemVersion ( "2.76.92" )]
  IncludeSEFModeP = IncludeSEFMode,
  [EnumItemVersion ( "2.76.92" )]
	IncludeSEFModeM = IncludeSEFMode + 1,


	};

	// DP for DNP enums added 29.11.2011

	public enum eDP_DNP3AnlgInp
	{
	/// <summary>
	/// The six low and high members take 0 to 5. FltLoc1low is then set to 22, so 6 to 21 are
	/// unnamed, and the twelve FltLoc low and high pairs run 22 to 45.
	/// </summary>
	MPMserNlow,
	MPMserNhigh,
	PSMserNlow,
	PSMserNhigh,
	DRVMserNlow,
	DRVMserNhigh,
	FltLoc1low = 22,
	FltLoc1high,
	FltLoc2low,
	FltLoc2high,
	FltLoc3low,
	FltLoc3high,
	FltLoc4low,
	FltLoc4high,
	FltLoc5low,
	FltLoc5high,
	FltLoc6low,
	FltLoc6high,
	FltLoc7low,
	FltLoc7high,
	FltLoc8low,
	FltLoc8high,
	FltLoc9low,
	FltLoc9high,
	FltLoc10low,
	FltLoc10high,
	FltLoc11low,
	FltLoc11high,
	FltLoc12low,
	FltLoc12high,

	/// <summary>
	/// Ia continues at 46 from FltLoc12high. Counting on, PF3ph reaches 81, FltLoc1 to FltLoc12
	/// take 82 to 93 and Cbt is 94. MPMserN, PSMserN and DRVMserN are 95 to 97, separate from their
	/// low and high members at 0 to 5.
	/// </summary>
	Ia,
	Ib,
	Ic,
	In  ,
	UaP,
	UbP,
	UcP,
	UaM,
	UbM,
	UcM,
	UabP,
	UbcP,
	UcaP,
	UabM,
	UbcM,
	UcaM,
	I1 ,
	I2 ,
	U1P,
	U2P,
	U1M,
	U2M,
	FP,
	FM,
	Pa, //29.11.2011
	Pb,
	Pc,
	P3ph,
	Qa,
	Qb,
	Qc,
	Q3ph,
	PFa,
	PFb,
	PFc,
	PF3ph,
	FltLoc1,
	FltLoc2,
	FltLoc3,
	FltLoc4,
	FltLoc5,
	FltLoc6,
	FltLoc7,
	FltLoc8,
	FltLoc9,
	FltLoc10,
	FltLoc11,
	FltLoc12,
	Cbt,

	MPMserN,
	PSMserN,
	DRVMserN,

	/// <summary>
	/// FltIa restarts the count at 101, leaving 98 to 100 unnamed. Counting on, Fl_Xcg is 134 and
	/// LastSagMaxP is 140. The nine harmonic groups of five members each run from UaP3h at 141 to
	/// IcTHD at 185.
	/// </summary>
	FltIa=101,
	FltIb,
	FltIc,
	FltIn,
	FltI1,
	FltI2,
	FltU1,
	FltU2,
	FltFreq,
	PhAngDiffU1,
	PhAngDiffU0I0,
	FltZSA,
	RCintrnlTmpr,
	MaxIaLastFlt,
	MaxIbLastFlt,
	MaxIcLastFlt,
	MaxInLastFlt,
	FlXfPickup,
	FlXfTripReq,
	FlXfOpt,

	FlX0_Fault,
	FlX1_Fault,
	Fl_Rab ,
	Fl_Xab ,
	Fl_Rbc ,
	Fl_Xbc ,
	Fl_Rca ,
	Fl_Xca ,
	Fl_Rag ,
	Fl_Xag ,
	Fl_Rbg ,
	Fl_Xbg ,
	Fl_Rcg ,
	Fl_Xcg ,
	BattVolt,
	Latitude,
	Longitude,
	AppPower,
	LastSagMinP,
	LastSagMaxP,

	UaP3h,
	UaP5h,
	UaP7h,
	UaP9h,
	UaPTHD,

	UbP3h,
	UbP5h,
	UbP7h,
	UbP9h,
	UbPTHD,

	UcP3h,
	UcP5h,
	UcP7h,
	UcP9h,
	UcPTHD,

	UaM3h,
	UaM5h,
	UaM7h,
	UaM9h,
	UaMTHD,

	UbM3h,
	UbM5h,
	UbM7h,
	UbM9h,
	UbMTHD,

	UcM3h,
	UcM5h,
	UcM7h,
	UcM9h,
	UcMTHD,

	Ia3h,
	Ia5h,
	Ia7h,
	Ia9h,
	IaTHD,

	Ib3h,
	Ib5h,
	Ib7h,
	Ib9h,
	IbTHD,

	Ic3h,
	Ic5h,
	Ic7h,
	Ic9h,
	IcTHD,

	/// <summary>
	/// Explicit values resume here: MaxdFdtLastFlt 200, LastSagMinM 202 and LastSagMaxM 204, so 186
	/// to 199, 201 and 203 have no name. AppPowerPhA to AppPowerPhC are 205 to 207, MaxI2LastFlt
	/// 208 and MaxdAdT 209.
	/// </summary>
	MaxdFdtLastFlt= 200,
	LastSagMinM = 202,
	LastSagMaxM = 204,

	AppPowerPhA= 205,
	AppPowerPhB,
	AppPowerPhC,

	MaxI2LastFlt = 208,
	MaxdAdT

	};


	public enum eDP_DNP3BinCt
	{
	/// <summary>
	/// Every member down to UD12 carries the same single version string. The per-phase P and M low
	/// and high pairs count 0 to 31: WaPlow 0, E3phPlow 14, WaMlow 16 and E3phMhigh 31.
	/// </summary>
	[EnumItemVersion ( "2.45.0" )] WaPlow,//UIK_WA
	[EnumItemVersion ( "2.45.0" )] WaPhigh,	// UIK_WA1
	[EnumItemVersion ( "2.45.0" )] WbPlow,	//UIK_WB
	[EnumItemVersion ( "2.45.0" )] WbPhigh,	//UIK_WB1
	[EnumItemVersion ( "2.45.0" )] WcPlow,	//UIK_WC 
	[EnumItemVersion ( "2.45.0" )] WcPhigh,	//UIK_WC1
	[EnumItemVersion ( "2.45.0" )] W3phPlow,//UIK_W3
	[EnumItemVersion ( "2.45.0" )] W3phPhigh,//UIK_W3F

	[EnumItemVersion ( "2.45.0" )] EaPlow,  //UIK_Wa1
	[EnumItemVersion ( "2.45.0" )] EaPhigh, //UIK_Wa2

	[EnumItemVersion ( "2.45.0" )] EbPlow,  //UIK_Wb1
	[EnumItemVersion ( "2.45.0" )] EbPhigh, //UIK_Wb2

	[EnumItemVersion ( "2.45.0" )] EcPlow, //UIK_Wc1 
	[EnumItemVersion ( "2.45.0" )] EcPhigh,//UIK_Wc2

	[EnumItemVersion ( "2.45.0" )] E3phPlow,  //UIK_W31 
	[EnumItemVersion ( "2.45.0" )] E3phPhigh,	//UIK_W31F

	[EnumItemVersion ( "2.45.0" )] WaMlow,	//UIK_WA
	[EnumItemVersion ( "2.45.0" )] WaMhigh,	//UIK_WA1
	[EnumItemVersion ( "2.45.0" )] WbMlow,	//UIK_WB
	[EnumItemVersion ( "2.45.0" )] WbMhigh,	//UIK_WB1
	[EnumItemVersion ( "2.45.0" )] WcMlow,	//UIK_WC 
	[EnumItemVersion ( "2.45.0" )] WcMhigh,	//UIK_WC1
	[EnumItemVersion ( "2.45.0" )] W3phMlow,//UIK_W3
	[EnumItemVersion ( "2.45.0" )] W3phMhigh,//UIK_W3F

	[EnumItemVersion ( "2.45.0" )] EaMlow,  //UIK_Wa1
	[EnumItemVersion ( "2.45.0" )] EaMhigh, //UIK_Wa2

	[EnumItemVersion ( "2.45.0" )] EbMlow,  //UIK_Wb1
	[EnumItemVersion ( "2.45.0" )] EbMhigh, //UIK_Wb2

    [EnumItemVersion ( "2.45.0" )] EcMlow, //UIK_Wc1 
	[EnumItemVersion ( "2.45.0" )] EcMhigh,//UIK_Wc2

	[EnumItemVersion ( "2.45.0" )] E3phMlow,  //UIK_W31 
	[EnumItemVersion ( "2.45.0" )] E3phMhigh,	//UIK_W31F

	/// <summary>
	/// The frame, byte, datagram, segment, retransmit and packet low and high pairs take 32 to 53,
	/// from TxFramesLow at 32 to PPPRxPacketsHigh at 53.
	/// </summary>
	[EnumItemVersion ( "2.45.0" )] TxFramesLow,// 2
	[EnumItemVersion ( "2.45.0" )] TxFramesHigh,
   
	[EnumItemVersion ( "2.45.0" )] RxFramesLow,
	[EnumItemVersion ( "2.45.0" )] RxFramesHigh,

	[EnumItemVersion ( "2.45.0" )] TxBytesLow,
	[EnumItemVersion ( "2.45.0" )] TxBytesHigh,
    
	[EnumItemVersion ( "2.45.0" )] RxBytesLow,
	[EnumItemVersion ( "2.45.0" )] RxBytesHigh,
	
	[EnumItemVersion ( "2.45.0" )] IPTxDatagramsLow,
	[EnumItemVersion ( "2.45.0" )] IPTxDatagramsHigh,
	
	[EnumItemVersion ( "2.45.0" )] IPRxDatagramsLow,
	[EnumItemVersion ( "2.45.0" )] IPRxDatagramsHigh,
	
	[EnumItemVersion ( "2.45.0" )] TCPTxSegmentsLow,
	[EnumItemVersion ( "2.45.0" )] TCPTxSegmentsHigh,

	[EnumItemVersion ( "2.45.0" )] TCPRxSegmentsLow,
	[EnumItemVersion ( "2.45.0" )] TCPRxSegmentsHigh, 

	[EnumItemVersion ( "2.45.0" )] TCPReTxLow,
	[EnumItemVersion ( "2.45.0" )] TCPReTxHigh,
	
   
	[EnumItemVersion ( "2.45.0" )] PPPTxPacketsLow,
	[EnumItemVersion ( "2.45.0" )] PPPTxPacketsHigh,

	[EnumItemVersion ( "2.45.0" )] PPPRxPacketsLow,
	[EnumItemVersion ( "2.45.0" )] PPPRxPacketsHigh,
	
	
	/// <summary>
	/// The whole-value members WaP to E3phM take 54 to 69. After them BFTrips is 70, and UD12 ends
	/// the implicit run at 123.
	/// </summary>
	[EnumItemVersion ( "2.45.0" )] WaP,

	[EnumItemVersion ( "2.45.0" )] WbP,

	[EnumItemVersion ( "2.45.0" )] WcP,

	[EnumItemVersion ( "2.45.0" )] W3phP,

	[EnumItemVersion ( "2.45.0" )] EaP,

	[EnumItemVersion ( "2.45.0" )] EbP,

	[EnumItemVersion ( "2.45.0" )] EcP,

	[EnumItemVersion ( "2.45.0" )] E3phP,

	[EnumItemVersion ( "2.45.0" )] WaM,

	[EnumItemVersion ( "2.45.0" )] WbM,

	[EnumItemVersion ( "2.45.0" )] WcM,

	[EnumItemVersion ( "2.45.0" )] W3phM,

	[EnumItemVersion ( "2.45.0" )] EaM,

	[EnumItemVersion ( "2.45.0" )] EbM,

	[EnumItemVersion ( "2.45.0" )] EcM,

	[EnumItemVersion ( "2.45.0" )] E3phM,

	[EnumItemVersion ( "2.45.0" )] BFTrips,

	[EnumItemVersion ( "2.45.0" )] OCTrips,

	[EnumItemVersion ( "2.45.0" )] EFTrips,

	[EnumItemVersion ( "2.45.0" )] SEFTrips,

	[EnumItemVersion ( "2.45.0" )] VUTrips,

	[EnumItemVersion ( "2.45.0" )] CUTrips,

	[EnumItemVersion ( "2.45.0" )] UVTrips,

	[EnumItemVersion ( "2.45.0" )] UFTrips,

	[EnumItemVersion ( "2.45.0" )] LSTrips,

	[EnumItemVersion ( "2.45.0" )] AROCReclosures,

	[EnumItemVersion ( "2.45.0" )] ARSEFReclosures,

	[EnumItemVersion ( "2.45.0" )] ARUVReclosures,

	[EnumItemVersion ( "2.45.0" )] ARUFReclosures,

	[EnumItemVersion ( "2.45.0" )] ABRReclosures,

	[EnumItemVersion ( "2.45.0" )] TotalCO,

	[EnumItemVersion ( "2.45.0" )] MechWear,

	[EnumItemVersion ( "2.45.0" )] ContactWear,

	[EnumItemVersion ( "2.45.0" )] FillingLdProf,

	[EnumItemVersion ( "2.45.0" )] FillingLogEvent,

	[EnumItemVersion ( "2.45.0" )] FillingFltProf,

	[EnumItemVersion ( "2.45.0" )] FillingLogMalf,

	[EnumItemVersion ( "2.45.0" )] FillingLogChMsg,

	[EnumItemVersion ( "2.45.0" )] FillingLogComms,

	/// <summary>
	/// TxFrames (93), Rxrames (94), TxBytes (95) and RxBytes (96) are distinct from the low and
	/// high members at 32 to 39.
	/// </summary>
	[EnumItemVersion ( "2.45.0" )] TxFrames,

	[EnumItemVersion ( "2.45.0" )] Rxrames,

	[EnumItemVersion ( "2.45.0" )] TxBytes,

	[EnumItemVersion ( "2.45.0" )] RxBytes,

	[EnumItemVersion ( "2.45.0" )] CRCErrors,

	[EnumItemVersion ( "2.45.0" )] Timeouts,

	[EnumItemVersion ( "2.45.0" )] ExceptionResponses,

	[EnumItemVersion ( "2.45.0" )] UnsolicitedResponses,

	[EnumItemVersion ( "2.45.0" )] Class1BufferFilling,

	[EnumItemVersion ( "2.45.0" )] Class2BufferFilling,

	[EnumItemVersion ( "2.45.0" )] Class3BufferFilling,

	[EnumItemVersion ( "2.45.0" )] Collisions,

	[EnumItemVersion ( "2.45.0" )] CallAttempts,

	[EnumItemVersion ( "2.45.0" )] CallUnAnswered,

	[EnumItemVersion ( "2.45.0" )] CallBusy,

	[EnumItemVersion ( "2.45.0" )] CallDropOuts,

	[EnumItemVersion ( "2.45.0" )] IPCRCerrors,

	[EnumItemVersion ( "2.45.0" )] TCPCRCerrors,

	[EnumItemVersion ( "2.45.0" )] PPPCRCerrors,

	[EnumItemVersion ( "2.45.0" )] UD1,

	[EnumItemVersion ( "2.45.0" )] UD2,

	[EnumItemVersion ( "2.45.0" )] UD3,

	[EnumItemVersion ( "2.45.0" )] UD4,

	[EnumItemVersion ( "2.45.0" )] UD5,

	[EnumItemVersion ( "2.45.0" )] UD6,

	[EnumItemVersion ( "2.45.0" )] UD7,

	[EnumItemVersion ( "2.45.0" )] UD8,

	[EnumItemVersion ( "2.45.0" )] UD9,

	[EnumItemVersion ( "2.45.0" )] UD10,

	[EnumItemVersion ( "2.45.0" )] UD11,

	[EnumItemVersion ( "2.45.0" )] UD12,


	/// <summary>
	/// TypeLast is set to 182. Members declared after it take explicit values again, so some are
	/// numbered below it and some above it.
	/// </summary>
	[EnumItemVersion ( "2.45.0" )] TypeLast = 182,

	/// <summary>
	/// OVTrips is set to 162, leaving 124 to 161 unnamed after UD12. Counting on gives
	/// AROVReclosures 163, OFTrips 164, AROFReclosures 165 and ARLSReclosures 166.
	/// </summary>
	[EnumItemVersion ( "2.50.0" )] OVTrips = 162,
	[EnumItemVersion ( "2.50.0" )] AROVReclosures,
	
	[EnumItemVersion ( "2.57.4" )] OFTrips,
	[EnumItemVersion ( "2.57.4" )] AROFReclosures,

	[EnumItemVersion ( "2.62.0" )] ARLSReclosures,

	/// <summary>
	/// NVSTrips is set to 168, so 167 has no name, and the count continues through SEFIDFltDetect
	/// at 177.
	/// </summary>
	[EnumItemVersion ( "2.75.0" )] NVSTrips= 168,
	
	[EnumItemVersion ( "2.75.0" )] NAPTrips,
	[EnumItemVersion ( "2.75.0" )] ARNAPReclosures,

	[EnumItemVersion ( "2.75.0" )] OCSECTrips,
	[EnumItemVersion ( "2.75.0" )] EFSECTrips,
	[EnumItemVersion ( "2.75.0" )] SEFSECTrips,
	[EnumItemVersion ( "2.75.0" )] ARSECReclosures,

	[EnumItemVersion ( "2.75.0" )] OCIDFltDetect,
	[EnumItemVersion ( "2.75.0" )] EFIDFltDetect,
	[EnumItemVersion ( "2.75.0" )] SEFIDFltDetect,
	//2.76.69
	[EnumItemVersion ( "2.76.69" )] SagCountABC= 178,
  /// <summary>
  /// SagCountABC is 178, so SagCountRST, SwellCountABC and SwellCountRST are 179 to 181.
  /// SwellCountRST is the last member below TypeLast (182).
  /// </summary>
  [EnumItemVersion ( "2.76.69" )] SagCountRST,
  [EnumItemVersion ( "2.76.69" )] SwellCountABC,
  [EnumItemVersion ( "2.76.69" )] SwellCountRST,
	// 2.76.40
	[EnumItemVersion ( "2.76.40")] NSOCTrips = 190,
	/// <summary>
	/// ROCOFTrips counts on from NSOCTrips (190) to 191, and VVSTrips is set to 192; all three are
	/// above TypeLast.
	/// </summary>
	[EnumItemVersion ( "2.77.3")]  ROCOFTrips, 

	[EnumItemVersion ( "2.83.1")]  VVSTrips = 192, 

	};

}
