namespace OBDETO.RC5.Enums.CNotifySrv
{
  /// <summary>
  /// Values are implicit and start at 0, so inserting or reordering members renumbers every reason
  /// after that point. Any integer already stored or sent for a reason would then be read as a
  /// different one.
  /// </summary>
  public enum failedReasonTypes 
	{
//	Bluetooth
	failedReasonTypeNone,
	failedReasonTypeCommChannelNotFound,
	failedReasonTypeCommChannelClosed,
	failedReasonTypeCommSessionNotFound ,
	failedReasonTypeCommSessionClosed,
	failedReasonTypeTimeOut,
	failedReasonTypePortClosed,
	failedReasonTypeTerminatedByLocalMode,
	failedReasonTypeWrongVersion,
	failedReasonTypeCommon,
	failedReasonAuthFailed,

//	BT Client
	failedReasonTypeBTClientErrorInquiry,
	failedReasonTypeBTClientNoBlueDevs,
	failedReasonTypeBTClientNoBlueDevMatch,
	failedReasonTypeBTClientNoSPP,
	failedReasonTypeBTClientNoDiscoveryRcrds,
	failedReasonTypeBTClientUnknownStack,

	failedReasonTypeBTClientNoLocalDev,
	failedReasonTypeBTClientAuthError,
	failedReasonTypeBTClientStackErr,
	failedReasonTypeBTClientUnsupportStackVer,
  
//	Connection errors
	failedReasonTypeConnTimerNotExpired,
	failedReasonTypeSerialNumMissMatch,

//	Local connection
	failedReasonTypeUSBCableUnplugged,

	failedReasonTypeCantUncompressSateRC,
	failedReasonTypeUSBDriver,
	failedReasonTypeTooMany,
	failedReasonTypeInvalidCertificate,
	/// <summary>
	/// Sentinel that marks the end of the list. It stays last so that it equals the count of real
	/// reasons.
	/// </summary>
	failedReasonTypeLast,

	// Spellings used by 007 (RC5Session, RC5ConnLogHelper, CMSessionManager): the link dropped after a
	// search (no failure), a serial number (device id) mismatch, a new link refused while the timer of
	// the previous one runs, a response timeout.
	rcprgComplete = failedReasonTypeNone,
	FRT_DEVICE_ID = failedReasonTypeSerialNumMissMatch,
	FRT_NODISCONNECT = failedReasonTypeConnTimerNotExpired,
	NonTimeout = failedReasonTypeTimeOut,
	}


	/// <summary>
	/// Numbering is implicit and starts at notifyStateChangedTypeNone = 0. The order is therefore
	/// part of the value contract.
	/// </summary>
	public enum notifyStateChangeTypes 
	{
	notifyStateChangedTypeNone,
	notifyStateChangedCommSrvStngs,
	notifyStateCommChannel,
	notifyStateCommPort,
	notifyStateCommSession,
	notifyStateCommTrmnlMode,
	notifyStateCommRadioTestMode,
	notifyStateChangedNetChannel,

		notifyStateChangedSlaveAlarm,
	notifyStateChangedPntStngs,
	notifyStateChangedSockClient,
	notifyStateChangedConnectedRC,

	notifyStateChangedConnectionFailed,
	notifyStateChangedReq,
	notifyFoundBTDevs,
	notifyProgrammerStateChanged,
	notifyStateChangedReady4ConnectedWithRC,
	notifyReceiveUR,
	/// <summary>
	/// Sentinel kept after every real notification so that it equals their count.
	/// </summary>
	notifyStateChangedTypeLast,
	/// <summary>Spelling used by 017 (RC5SrvNotifyArray).</summary>
	notifyConnectionFailed = notifyStateChangedConnectionFailed,
	/// <summary>Spelling used by 008 (RC5FwUploadProgress): the programmer (firmware upgrade) state.</summary>
	UpgradeFwSingleModState = notifyProgrammerStateChanged,
	// Spellings used by 007 (CMSessionManager, RC5Session, RC5ConnLogHelper), 006 (ctrlRC5FwUpload)
	// and 022, matching the numbers the RC5 comms server sends.
	DeviceConnectDiscover = notifyStateChangedConnectedRC,
	HWIDsDown = notifyStateChangedConnectedRC,
	DeviceDisconnectNotify = notifyStateChangedConnectionFailed,
	SockStateChange = notifyStateChangedSockClient,
	ConnectionProgress = notifyStateChangedSockClient,
	SOCK_CLIENT_STATE_CHANGED = notifyStateChangedSockClient,
	DeviceCommRequestStateChanged = notifyStateChangedReq,
	PENDING_REQUEST_STATE_CHANGED = notifyStateChangedReq,
	ProgrammerStateChanged = notifyProgrammerStateChanged,
	BackGruondTask = notifyProgrammerStateChanged,
	Prg = notifyProgrammerStateChanged,
	CHANNEL_STATE_CHANGED = notifyStateCommChannel,
	PORT_STATE_CHANGED = notifyStateCommPort,
	SESSION_STATE_CHANGED = notifyStateCommSession,
	TRMNL_MODE_CHANGED = notifyStateCommTrmnlMode,
	RADIO_TEST_STATE_CHANGED = notifyStateCommRadioTestMode,
	NET_CHANNEL_STATE_CHANGED = notifyStateChangedNetChannel,
	/// <summary>007 (CMSessionManager): the comms server's exit; no notification above stands for it.</summary>
	cmdExit = notifyStateChangedTypeLast + 1,
	}

	/// <summary>
	/// Parameter keys are numbered by position: paramAttemptN = 18, paramTimestamp = 38,
	/// paramRecloserTypePswdMode = 56. New keys go at the end so existing numbers stay put.
	/// </summary>
	public enum paramTypes
	{
	paramMasterAdr,
	paramSlaveAdr,
	paramPortN,
	paramDevType,
	paramMPMVersionBuildNumber,
	paramBTName,
	paramBTVersion, 
	paramBTStackType, 
	paramBTServicesCnt,
	paramBTService,
	paramBTLocalRemote,
	paramCntBTDevs,
	paramNetworkAdr,
	paramNetChannelID,
	paramNetChannelConnClientCount,
	paramClientReqID,
	paramSrvReqID,
	paramRequestState,
	paramAttemptN,

	paramChannelTypes,

	paramOpenClose,

	paramPortState,
	paramSockClientEvents,
	paramDisconnectedReason,
	paramConnFailedReason,
	paramErrReqReasons,
	paramFileType,
	paramCmdType,
	paramMPMVersion,
	paramRCPrgTaskState,
	paramRCPrgTaskFailedReason,
	paramRCPrgTaskCurrentState,
	paramRCPrgCurrentOperation,
	paramRCPrgCurrOperationState,
	paramRCPrgErrState,
	paramRecloserType,
	paramReqDirection,
	paramURType,
	paramTimestamp,

	/// <summary>
	/// The sixteen found-serial-number slots are consecutive, 39 through 54. Slot k is
	/// paramFoundSerNum1 + (k - 1), so the block must not be split.
	/// </summary>
	paramFoundSerNum1,
	paramFoundSerNum2,
	paramFoundSerNum3,
	paramFoundSerNum4,
	paramFoundSerNum5,
	paramFoundSerNum6,
	paramFoundSerNum7,
	paramFoundSerNum8,
	paramFoundSerNum9,
	paramFoundSerNum10,
	paramFoundSerNum11,
	paramFoundSerNum12,
	paramFoundSerNum13,
	paramFoundSerNum14,
	paramFoundSerNum15,
	paramFoundSerNum16,

	paramExceptReason,
	paramRecloserTypePswdMode,

	// Spellings used by 008 (RC5FwUploadProgress) for the programmer task parameters.
	SoftwareInstaller = paramRCPrgCurrentOperation,
	ExecutionState = paramRCPrgTaskCurrentState,
	ProgressPercentagePartial = paramRCPrgCurrOperationState,
	State = paramRCPrgTaskState,
	FailReason = paramRCPrgTaskFailedReason,

	// Spellings used by 007 (CMSessionManager, RC5Session, RC5ConnLogHelper), 006 (ctrlRC5FwUpload) and
	// 022, matching the numbers the RC5 comms server sends. prmDevSerialNo2..prmDevSerialNo17 bound the
	// found-serial-number block.
	DeviceIndex = paramSlaveAdr,
	prmDevSerialNo = paramSlaveAdr,
	DEVICE_ID = paramSlaveAdr,
	prmDevSerialNo2 = paramFoundSerNum1,
	prmDevSerialNo17 = paramFoundSerNum16,
	DEVICE_ID_FACT = paramFoundSerNum1,
	prmReason = paramConnFailedReason,
	FailedReason = paramConnFailedReason,
	prmEvent = paramSockClientEvents,
	ConnProgress = paramSockClientEvents,
	iReqID = paramClientReqID,
	prmReqState = paramRequestState,
	RequestState = paramRequestState,
	PENDING_REQ_STATE = paramRequestState,
	FWmFileType = paramFileType,
	FILE_TYPE_NUMBER = paramFileType,
	prmTaskSatet = paramRCPrgTaskState,
	PrgTaskState = paramRCPrgTaskState,
	prmTaskFailReas = paramRCPrgTaskFailedReason,
	PrgFailedReason = paramRCPrgTaskFailedReason,
	prmTaskProgress = paramRCPrgCurrOperationState,
	PrgProgress = paramRCPrgCurrOperationState,
	PrgCurOperation = paramRCPrgCurrentOperation,
	PrgCurOperationState = paramRCPrgTaskCurrentState,
	HWRecClosersType = paramRecloserType,
	DeviceType = paramRecloserType,
	FMVersion_Str = paramMPMVersion,
	DeviceVersion_Str = paramMPMVersion,
	localProgMode = paramRecloserTypePswdMode,
	prmBlockFailedReason = paramErrReqReasons,
	SocketErrorCode = paramExceptReason,
	CHANNEL_STATE = paramOpenClose,
	SESSION_STATE = paramPortState,
	/// <summary>007 (RC5ConnLogHelper): the state of a net channel (netChannelStates); no key above carries it.</summary>
	NETCHANNEL_STATE = paramRecloserTypePswdMode + 1,
	}


	/// <summary>
	/// stateLast is a sentinel with value 3 and does not name a real port state.
	/// </summary>
	public enum portStates 
	{
	stateDisconnected,
	stateConnected,
	stateClosed,
	stateLast
	}

	/// <summary>
	/// requestStateNone is 0, so a request that was never assigned a state reads as None.
	/// </summary>
	public enum requestStateTypes
	{
	requestStateNone,
	requestStateScheduled,
	requestStateExecStarted,
	requestStateExecOk,
	requestStateExecError,
	requestStateExecCriticalError,
	requestStateTerminatedByLocalMode,
	requestStateTerminatedByNoCond,

	// Spellings used by 007 (RC5Session, CMSessionManager, RC5ConnLogHelper). Within each group of
	// RC5ConnLogHelper's names (failed/timeout, interrupted/cancelled) the values differ.
	REQ_INITIATED = requestStateScheduled,
	InTransfer = requestStateExecStarted,
	REQ_IN_PROGRESS = requestStateExecStarted,
	Completed = requestStateExecOk,
	REQ_COMPLETED = requestStateExecOk,
	RequestErr = requestStateExecError,
	Error = requestStateExecError,
	REQ_FAILED = requestStateExecError,
	REQ_TIMEOUT = requestStateExecCriticalError,
	ResponseTimeout = requestStateExecCriticalError,
	FailDataError = requestStateExecCriticalError,
	NotLogged = requestStateExecCriticalError,
	aborted = requestStateTerminatedByLocalMode,
	REQ_INTERRUPTED = requestStateTerminatedByLocalMode,
	abortedPreve = requestStateTerminatedByNoCond,
	REQ_CANCELLED = requestStateTerminatedByNoCond,
	NotConnected = requestStateTerminatedByNoCond,
	}

	/// <summary>
	/// rsltErrNone is 0; every nonzero value names a failure.
	/// </summary>
	public enum reqErrReasons
	{
	rsltErrNone,
	rsltErrWrongObjVersion, 
	rsltErrReq,
	rsltErrExpand,
	rsltErrZip,
	rsltErrDecode,
	rsltAuthFailed,
	rsltErrAccessDenied,
	rsltErrCmdTooMany,
	rsltErrRoll,
	rsltErrDataCorrupted,
	rsltErrNoCond,	
	rsltErrLocalMode,
	rsltErrNoChannel,

	/// <summary>Spelling used by 007 (RC5ConnLogHelper): the request failed.</summary>
	REASON_FAILED = rsltErrReq,
	}


	/// <summary>
	/// Implicit numbering from 0; rcPrgOperationPrgDRVE = 7.
	/// </summary>
	public enum rcPrgOperationTypes
	{
	rcPrgOperationGetSysInfo,
	rcPrgOperationEraseBlocks,
	rcPrgOperationWriteBlock,
	rcPrgOperationCheckCRC,
	rcPrgOperationCmdPrgPSE,
	rcPrgOperationPrgPSE,
	rcPrgOperationCmdPrgDRVE,
	rcPrgOperationPrgDRVE,

	/// <summary>Spelling used by 008 (RC5FwUploadProgress): writing the firmware blocks.</summary>
	UploadFirmware = rcPrgOperationWriteBlock,

	/// <summary>
	/// 006 (ctrlRC5FwUpload): the device connected back to the controller after programming; no
	/// operation above stands for it.
	/// </summary>
	prgop_ConnectDevToController = rcPrgOperationPrgDRVE + 1,
	}

	/// <summary>
	/// rcprgTaskStateProcessing is 3, placed after the terminal states, so the numeric order does
	/// not follow execution order.
	/// </summary>
	public enum rcprgTaskStates
	{
	rcprgStateTaskStart,
	rcprgStateTaskCompleted,
	rcprgStateTaskFailed,
	rcprgTaskStateProcessing,
	rcprgStateTaskCompletedWithErrs,

	// Spellings used by 008 (RC5FwUploadProgress).
	Inactive = rcprgStateTaskStart,
	NotifyDetect = rcprgTaskStateProcessing,
	NotifyOK = rcprgStateTaskCompleted,
	NotifyFail = rcprgStateTaskFailed,
	NotifyFailWillRetry = rcprgStateTaskCompletedWithErrs,

	// Spellings used by 007 (RC5Session) and 006 (ctrlRC5FwUpload, RC5PrgTask). A task completed with
	// errors counts as failed (init failure, inactive, cancelled).
	RcprgBusy = rcprgTaskStateProcessing,
	RcprgBusyExtRequest = rcprgStateTaskStart,
	RcprgComplete = rcprgStateTaskCompleted,
	RcprgInitPrgFail = rcprgStateTaskFailed,
	RcprgInitFilebufFail = rcprgStateTaskCompletedWithErrs,
	t_pending = rcprgStateTaskStart,
	rcprgtsPending = rcprgStateTaskStart,
	t_inProgress = rcprgTaskStateProcessing,
	t_completed = rcprgStateTaskCompleted,
	rcprgtsSucceed = rcprgStateTaskCompleted,
	t_failed = rcprgStateTaskFailed,
	rcprgtsFailed = rcprgStateTaskFailed,
	t_inactive = rcprgStateTaskCompletedWithErrs,
	rcprgtsCanceled = rcprgStateTaskCompletedWithErrs,
	}

	/// <summary>
	/// Only 0 through 8 are pinned. failedCantRunProcess is 9 and failedProcessAlreadyRuns is 10 by
	/// continuation, so any member inserted before them shifts both.
	/// </summary>
	public enum rcPrgTaskFailedReasons 
	{
	failedReasonUnknown = 0,
  failedByExpiredTime = 1,
  failedBreakByUser = 2,
	failedByIncorrectSerialNumber = 3,

  failedUncompress = 4,
  failedCompress = 5,
  failedEncrypt = 6,
  failedDecrypt = 7,

  failedSoftwareVersionIncompatibility = 8,
	failedCantRunProcess,
	failedProcessAlreadyRuns,
	}

	public enum rcprgErrStates
	{       
	rcprgErrStatePSM,
	rcprgErrStateDRVM,
	rcprgErrStatePSMvsDRVM,
	}

  /// <summary>
  /// reqUpload = 0, reqDownload = 1.
  /// </summary>
  public enum reqDirection
  {
		reqUpload,
		reqDownload,

    }

}
