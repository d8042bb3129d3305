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
	failedReasonTypeLast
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
	UpgradeFwSingleModState = notifyProgrammerStateChanged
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
	requestStateTerminatedByNoCond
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
