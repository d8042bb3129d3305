/*
 * Three enums give the numeric codes for the UDDG settings: eSectionType tags a section with one
 * byte, eLinkType says what a link's value refers to, and eIncomingSignal numbers the incoming
 * signals such a link can name by index. Link types and signal indices are plain integers, so each
 * member's number, not its name, is what counts. Reordering or renumbering members changes the
 * meaning of any value already stored or exchanged.
 */
namespace OBDETO.CM15.Structs.Settings.UDDG
{
	/// <summary>
	/// Backed by byte, so a section tag takes exactly one byte; the three members use codes 0 to 2,
	/// and any other byte has no name here.
	/// </summary>
	enum eSectionType : byte
	{
		Element = 0,
		SchemaOutput = 1,
		TableValues = 2,
	}
	/// <summary>
	/// Codes are not contiguous: 1 and 5 are unused, so casting either of those ints gives a value
	/// that matches no member, and Endmark, at 9, is the highest code.
	/// </summary>
	public enum eLinkType : int
	{
		IntConst = 0,
		IntIncomingSignalIndex = 2,
		FloatIncomingSignalIndex = 3,
		ElementPin = 4,
		IntSetting = 6,
		WordSetting = 7,
		FloatSetting = 8,
		Endmark = 9,

        // Names of the converters (009)
        eltConst = IntConst,
        /// <summary>
        /// These aliases share values with the members above, so Enum.ToString cannot tell
        /// eltInputSignal from IntIncomingSignalIndex or UDDG_LINKTYPE_INCOMING_SIGNAL, and a
        /// switch may list only one name per value or it will not compile.
        /// </summary>
        eltInputSignal = IntIncomingSignalIndex,
        /// <summary>The float (measured, VT f32) incoming signals.</summary>
        eltInputSignalValid = FloatIncomingSignalIndex,
        eltElement = ElementPin,
        /// <summary>The word (integer) incoming signals, on which the old converter's TRS relays work.</summary>
        UDDG_LINKTYPE_INCOMING_SIGNAL = IntIncomingSignalIndex
	}
	/// <summary>
	/// Values are implicit, starting at UDDG_Ia = 0 and counting up by one per member, so inserting
	/// or removing a member shifts every later index.
	/// </summary>
	enum eIncomingSignal : int
	{
		#region UDDG_Ia
		UDDG_Ia = 0, UDDG_Ib, UDDG_Ic, UDDG_I1, UDDG_I2, UDDG_3I0, UDDG_Ua, UDDG_Ub, UDDG_Uc, UDDG_U1, UDDG_U2, UDDG_U0,
		UDDG_Uab, UDDG_Ubc, UDDG_Uca,
		UDDG_Pa, UDDG_Pb, UDDG_Pc, UDDG_Qa, UDDG_Qb, UDDG_Qc,
		UDDG_PFa, UDDG_PFb, UDDG_PFc,
		UDDG_Wa, UDDG_Wb, UDDG_Wc,
		UDDG_Ea, UDDG_Eb, UDDG_Ec,
		UDDG_P, UDDG_Q, UDDG_PF,
		UDDG_W, UDDG_E,
		UDDG_F, UDDG_dF, UDDG_dU1,
		UDDG_Ua_minus, UDDG_Ub_minus, UDDG_Uc_minus, UDDG_U1_minus, UDDG_U2_minus, UDDG_U0_minus,
		UDDG_Uab_minus, UDDG_Ubc_minus, UDDG_Uca_minus,
		UDDG_F_minus,
		UDDG_ContactWear,
		UDDG_TotalCO, UDDG_TotalCO2, UDDG_TotalCO3, UDDG_TotalCO4,
		UDDG_BatteryVoltage, UDDG_BatteryCurrent,
		/// <summary>
		/// UDDG_LastFloat takes no new number: it is an alias of UDDG_BatteryCurrent, which is 54,
		/// the 55th member counting from UDDG_Ia = 0. Indices 0 to 54 therefore lie up to and
		/// including it, and the next member, UDDG_DRIVE_TripReq, is 55.
		/// </summary>
		UDDG_LastFloat = UDDG_BatteryCurrent,
		UDDG_DRIVE_TripReq,
		UDDG_DRIVE_CloseReq,
		UDDG_LAN_Hold, UDDG_LAN_LockoutRI, UDDG_LAN_ArcTripReq,
		UDDG_ArcInCable_Compartment, UDDG_ArcInVCB_Compartment, UDDG_ArcInBusbarCompartment,
		UDDG_TripUpstreamCB,
		UDDG_Closed,
		UDDG_SelectorEngaged, UDDG_SelectorIsolated, UDDG_SelectorEarthed, UDDG_SelectorLocked,
		UDDG_DriverNotReady, UDDG_SM_Coil_Isolated, UDDG_SM_Coil_ShortCircuit,
		UDDG_Excessive_Trip_Time, UDDG_Excessive_Close_Time, UDDG_Signal_Processing,
		UDDG_Residual_BatteryCapacitance, UDDG_Residual_BatteryLifetime,
		UDDG_AbsoluteTimeLow, UDDG_AbsoluteTimeMedium, UDDG_AbsoluteTimeHigh,
		UDDG_Year, UDDG_Month, UDDG_Day, UDDG_Hour, UDDG_Minute, UDDG_Second, UDDG_Millisecond,
		UDDG_RemoteOn, 
		UDDG_Lockout,
		UDDG_Arc_Lockout,
		UDDG_AR_Initiated,
		UDDG_Prot_active,
		UDDG_CM_fault,
		UDDG_Malfunction,
		UDDG_Warning,
		UDDG_ProtOn, UDDG_ARon, UDDG_ABRon, UDDG_Group1on, UDDG_Group2on, UDDG_Group3on, UDDG_Group4on, UDDG_ZSCGon, UDDG_HLon, UDDG_EFon, UDDG_SEFon,
		UDDG_SelectorPos,
		UDDG_RCdoorOpen,
		UDDG_PhaseSequence, UDDG_OC_trips, UDDG_EF_trips, UDDG_AR_OC_recl, UDDG_HLOC_trips, UDDG_HLEF_trips, UDDG_SEF_trips,
		UDDG_AR_SEF_recl, UDDG_UV_trips, UDDG_AR_UV_recl, UDDG_UF_trips, UDDG_AR_UF_recl, UDDG_LS_trips, UDDG_VU_trips, UDDG_CU_trips,
		UDDG_NVS_trips, UDDG_BFS_trips, UDDG_OV_trips,
		UDDG_ABR_recl, UDDG_ABR_R_recl,
		UDDG_AROV_reclosures, UDDG_Reserved_trips,
		UDDG_AR_LS_recl, UDDG_OC7_trips, UDDG_OP_trips, UDDG_UP_trips,
		UDDG_OT_trips, UDDG_MSD_trips,
		UDDG_A_trips, UDDG_B_trips, UDDG_C_trips, UDDG_N_trips,
		UDDG_EventLogFill, UDDG_MalfLogFill, UDDG_FaultProfileFill, UDDG_LoadProfileFill,UDDG_ChangeMessagesFill,UDDG_CommsLogFill,
		UDDG_IOI_input1, UDDG_IOI_input2, UDDG_IOI_input3, UDDG_IOI_input4, UDDG_IOI_input5, UDDG_IOI_input6, UDDG_IOI_input7, UDDG_IOI_input8, UDDG_IOI_input9, UDDG_IOI_input10,
		UDDG_SuccessfulReclosing,
		UDDG_ClosedExternally,
		UDDG_OpenExternally,

		UDDG_EventLogUpdated,
		UDDG_MalfunctionLogUpdated,
		UDDG_LoadProfileUpdated,
		UDDG_FaultProfileUpdated,
		UDDG_ChangeMessagesUpdated,
		UDDG_MalfunctionLogChanged,

		UDDG_AutomaticBackfeedRestoration,
		UDDG_CommsLogUpdated,

		UDDG_Reset_UD_Counters,


		UDDG_StOC1a, UDDG_StOC1b, UDDG_StOC1c, UDDG_StOC2a, UDDG_StOC2b, UDDG_StOC2c, UDDG_StOC3a, UDDG_StOC3b, UDDG_StOC3c,
		UDDG_StEF1, UDDG_StEF2, UDDG_StEF3,
		UDDG_StAR_OC, UDDG_StABR, UDDG_StABR1, UDDG_StAR_SEF, UDDG_StAR_UV, UDDG_StAR_UF, UDDG_StAR_LS,
		UDDG_StHLOCa, UDDG_StHLOCb, UDDG_StHLOCc, UDDG_StHLEF, UDDG_StSEF, UDDG_StUV, UDDG_StUF, UDDG_StLS, UDDG_StVU, UDDG_StCU,
		UDDG_StNVS, UDDG_StBFS, UDDG_StOV, UDDG_StVRC, UDDG_StCLP, UDDG_StSD, UDDG_StIIE, UDDG_StAROV, UDDG_StFSD,
		UDDG_StOC7, UDDG_StOP1, UDDG_StOP2, UDDG_StUP, UDDG_StOT, UDDG_StMSD, UDDG_StART,

		UDDG_LossOfAuxiliarySupply, UDDG_BatteryLow, UDDG_Shutdown, UDDG_Reserved1, UDDG_Reserved2, UDDG_OscillogramFilling,
		UDDG_WakeUp, UDDG_Button8, UDDG_Button9, UDDG_PhasesStateMismatch,
		UDDG_SDP_trips, UDDG_AR_SDP_recl,
		UDDG_StESP, UDDG_StSDP, UDDG_StAR_SDP,
		UDDG_RIOI_input1, UDDG_RIOI_input2, UDDG_RIOI_input3, UDDG_RIOI_input4, UDDG_RIOI_input5, UDDG_RIOI_input6, UDDG_RIOI_input7, UDDG_RIOI_input8, UDDG_RIOI_disconnected,
		UDDG_Hold_RI,
		UDDG_OF_trips, UDDG_AR_OF_recl, UDDG_NAP_trips, UDDG_AR_NAP_recl, UDDG_OCSEC_trips, UDDG_AR_SEC_recl, 
		UDDG_StDS, UDDG_StOF, UDDG_StAROF, UDDG_StNAP, UDDG_StARNAP, UDDG_StSEC, 
		UDDG_StOCIDa, UDDG_StOCIDb, UDDG_StOCIDc, UDDG_StEFID, UDDG_StSEFID, UDDG_StSI, UDDG_StCCV,
		UDDG_UVon, UDDG_UFon, UDDG_LSon, UDDG_VUon, UDDG_CUon, UDDG_NVSon, UDDG_BFSon, UDDG_OVon, UDDG_OC7on,
		UDDG_OP1on, UDDG_OP2on, UDDG_UPon, UDDG_OTon, UDDG_MSDon, UDDG_ESPon, UDDG_OFon, UDDG_NAPon, UDDG_SECon, UDDG_CCVon,
		UDDG_EFSEC_trips, UDDG_SEFSEC_trips, UDDG_OCID_faults, UDDG_EFID_faults, UDDG_SEFID_faults,
		UDDG_OC_Flag_on, UDDG_EF_Flag_on, UDDG_SEF_Flag_on,
		UDDG_LAS_trips, UDDG_ARLAS_reclosures, UDDG_St_LO, UDDG_St_LAS, UDDG_St_ARLAS, UDDG_St_CBF,
		UDDG_BFon,
		UDDG_ABRMRSon, UDDG_ABRMRS_trips, UDDG_ABRMRS_reclosures,
		UDDG_BF_trips,
		UDDG_SDPR_trips,

		/// <summary>
		/// UDDG_NONAME is the last member. Only UDDG_LastFloat repeats a value, so UDDG_NONAME
		/// equals the count of distinct signal indices before it, and any signal added above it
		/// raises it.
		/// </summary>
		UDDG_NONAME
		#endregion
	}
}
