/*
 * Two enums give numeric codes to feeder connection log entries. One names the event that was
 * recorded. The other is an additional-data code that qualifies the event, such as why a
 * connection could not be made or was interrupted. Nearly every value comes from declaration order
 * rather than an explicit number, so the trailing hex comments act as position checkpoints.
 * Casting a raw code to either enum yields a named member only when that number is listed; any
 * other number stays an unnamed value of the enum type.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// checked 25.02.2025  21:37
    /// </summary>
    public enum CFeederConnectionLogEvent_FCLEvent
    {
        /// <summary>
        /// Only this member and fcleConnectionInterruptedFollowingUserRequest_ set values
        /// explicitly. The 0x03 there equals what implicit numbering would give anyway, so every
        /// value is simply its position. Inserting or reordering a member shifts every code after
        /// it: one new member above fcleEventLogDownloaded would move it from 0x05 to 0x06.
        /// </summary>
        fcleConnectionEstablished = 0x00,
        fcleConnectionCannotBeEstablished,
        fcleConnectionInterrupted,							// 0x02
        fcleConnectionInterruptedFollowingUserRequest_=0x03,
        fcleConnectionInterruptedDeviceDoesNotRespond_,	 // 0x04	// trailing underscore indicates N/A events
        fcleEventLogDownloaded,					// 0x05
        fcleMalfunctionLogDownloaded,
        fcleLoadProfileDownloaded,
        fcleFaultProfileDownloaded,
        fcleChangeMessagesDownloaded,			// 0x09
        fcleCommsLogDownloaded,
        fcleSystemStatusDownloaded,
        fcleProtectionSettingsDownloaded,
        fcleCommsSettingsDownloaded,
        fcleSystemSettingsDownloaded,			// 0x0e
        fcleProtectionSettingsUploaded,
        fcleCommsSettingsUploaded,
        fcleSystemSettingsUploaded,
        fcleRecloserOpen,
        fcleRecloserClosed,						// 0x13
        fcleProtectionSwitchedOn,
        fcleProtectionSwitchedOff,
        fcleReclosingSwitchedOn,
        fcleReclosingSwitchedOff,
        fcleEFSetOn,							// 0x18
        fcleEFSetOff,
        fcleSEFSetOn,
        fcleSEFSetOff,
        fcleLLSetOn,
        fcleLLSetOff,							// 0x1d
        fcleABRSetOn,
        fcleABRSetOff,
        fcleGroup1SetOn,
        fcleGroup2SetOn,
        fcleGroup3SetOn,
        fcleGroup4SetOn,
        fcleDummySetOn,							//  0x24
        fcleDummySetOff,
        fcleRemoteModeSet,
        fcleLocalModeSet,
        fcleRTUSupplySwitchedOn,
        fcleRTUSupplySwitchedOff,				// 0x29
        fcleUDxSignalSetOn,
        fcleUDxSignalSetOff,
        fcleErrorWhilstTripping,
        fcleErrorWhilstClosing,
        fcleErrorWhilstSettingProtectionOn,		// 0x2e
        fcleErrorWhilstSettingProtectionOff,
        fcleErrorWhilstSettingsAROn,
        fcleErrorWhilstSettingsAROff,
        fcleErrorWhilstSettingEFOn,
        fcleErrorWhilstSettingEFOff,			// 0x33
        fcleErrorWhilstSettingSEFOn,
        fcleErrorWhilstSettingSEFOff,
        fcleErrorWhilstSettingLLOn,
        fcleErrorWhilstSettingLLOff,
        fcleErrorWhilstSettingABROn,			// 0x38
        fcleErrorWhilstSettingABROff,
        fcleErrorWhilstSettingGroup1On,
        fcleErrorWhilstSettingGroup2On,
        fcleErrorWhilstSettingGroup3On,
        fcleErrorWhilstSettingGroup4On,			// 0x3d
        fcleErrorWhilstSettingDummyOn,
        fcleErrorWhilstSettingDummyOff,
        fcleProtectionCountersErased,
        fcleLifetimeCountersErased,
        fcleEnergyMetersErased,					// 0x42
        fcleLogsErased,
        fcleTCICountersErased,
        fcleErrorWhilstSettingRemoteMode,
        fcleErrorWhilstSettingLocalMode,
        fcleErrorWhilstSettingRTUSupplyOn,		// 0x47
        fcleErrorWhilstSettingRTUSupplyOff,
        fcleErrorWhilstSettingUDxSignalOn,
        fcleErrorWhilstSettingUDxSignalOff,
        fcleDateAndTimeSynchronized,
        fcleTotalCOCounterSet,					// 0x4c
        fcleContactWearCounterSet,
        fcleProtectionPasswordSent,
        fcleCommunicationsPasswordSent,
        fcleSystemPasswordSent,
        fclePCIPasswordSent,					// 0x51
        fcleMPMSoftwareUploaded,
        fcleDRVMSoftwareUploaded,
        fclePSMSoftwareUploaded,
        fcleDisconnected,
        fcleNewProtectionPasswordApplied,		// 0x56
        fcleNewCommunicationsPasswordApplied,
        fcleNewSystemPasswordApplied,
        fcleNewPCIPasswordApplied,
        /// <summary>
        /// fcleSoftwareUploaded closes the first run at 0x5a. The next member, below its doc
        /// comment, continues at 0x5b.
        /// </summary>
        fcleSoftwareUploaded,
        /// <summary>
        /// Added: v2.25
        /// </summary>
        fcleUD1SignalSetOn,						// 0x5b	// v2.25
        fcleUD2SignalSetOn,
        fcleUD3SignalSetOn,
        fcleUD4SignalSetOn,
        fcleUD5SignalSetOn,
        fcleUD6SignalSetOn,
        fcleUD7SignalSetOn,
        fcleUD8SignalSetOn,
        fcleUD9SignalSetOn,
        fcleUD10SignalSetOn,
        fcleUD11SignalSetOn,
        /// <summary>
        /// Added: v2.32E
        /// </summary>
        fcleCCVSetOn,							// 0x66	// v2.25
        fcleUD1SignalSetOff,					// 0x67
        fcleUD2SignalSetOff,
        fcleUD3SignalSetOff,
        fcleUD4SignalSetOff,
        fcleUD5SignalSetOff,
        fcleUD6SignalSetOff,
        fcleUD7SignalSetOff,
        fcleUD8SignalSetOff,
        fcleUD9SignalSetOff,
        fcleUD10SignalSetOff,
        fcleUD11SignalSetOff,
        fcleCCVSetOff,							// 0x72
        /// <summary>
        /// The error counterparts repeat the same layout: UD1 to UD11 On at 0x73 to 0x7d, CCV On at
        /// 0x7e, then the Off group from 0x7f.
        /// </summary>
        fcleErrorWhilstSettingUD1SignalOn,
        fcleErrorWhilstSettingUD2SignalOn,
        fcleErrorWhilstSettingUD3SignalOn,
        fcleErrorWhilstSettingUD4SignalOn,
        fcleErrorWhilstSettingUD5SignalOn,
        fcleErrorWhilstSettingUD6SignalOn,
        fcleErrorWhilstSettingUD7SignalOn,
        fcleErrorWhilstSettingUD8SignalOn,
        fcleErrorWhilstSettingUD9SignalOn,
        fcleErrorWhilstSettingUD10SignalOn,
        fcleErrorWhilstSettingUD11SignalOn,
        fcleErrorWhilstSettingCCVOn,			// 0x7e
        fcleErrorWhilstSettingUD1SignalOff,
        fcleErrorWhilstSettingUD2SignalOff,
        fcleErrorWhilstSettingUD3SignalOff,
        fcleErrorWhilstSettingUD4SignalOff,
        fcleErrorWhilstSettingUD5SignalOff,
        fcleErrorWhilstSettingUD6SignalOff,
        fcleErrorWhilstSettingUD7SignalOff,
        fcleErrorWhilstSettingUD8SignalOff,
        fcleErrorWhilstSettingUD9SignalOff,
        fcleErrorWhilstSettingUD10SignalOff,
        fcleErrorWhilstSettingUD11SignalOff,
        fcleErrorWhilstSettingCCVOff,			// 0x8a
        fcleErrorWhilstSynchronizingSateAndTime,
        fcleErrorWhilstSettingTotalCOCounter,
        fcleErrorWhilstSettingContactWearCounter,
        fcleErrorWhilstApplyingNewProtectionPassword,
        fcleErrorWhilstApplyingNewCommunicationsPassword, //  0x8f
        fcleErrorWhilstApplyingNewSystemPassword,
        fcleErrorWhilstApplyingNewPCIPassword,
        fcleErrorWhilstUploadingSoftware,
        fcleErrorWhilstProtectionCountersErased,
        fcleErrorWhilstLifetimeCountersErased,	// 0x94 
        fcleErrorWhilstEnergyMetersErased,
        fcleErrorWhilstLogsErased,
        fcleErrorWhilstTCICountersErased,
        fcleErrorWhilstProtectionSettingsUploaded,
        fcleErrorWhilstCommsSettingsUploaded,	// 0x99
        fcleErrorWhilstSystemSettingsUploaded,
        fcleErrorWhilstProtectionSettingsDownloaded,
        fcleErrorWhilstCommsSettingsDownloaded,
        fcleErrorWhilstSystemSettingsDownloaded,
        //  v2.45
        fcleCLPSwitchedOn,						// 0x9e
        fcleCLPSwitchedOff,
        fcleErrorWhilstSettingCLPOn,
        fcleErrorWhilstSettingCLPOff,
        fcleTDICountersErased,					// 0xa2
        fcleErrorWhilstTDICountersErased,
        fcleSetConfigurationPassword, //0xa4
        fcleErrorWhilstSetConfigurationPassword,
        fcleSetResidualBatteryLifetime, //0xa6
        /// <summary>
        /// This is the last event code, 0xa7, and the enum defines no count or sentinel member
        /// after it.
        /// </summary>
        fcleErrorWhilstSetResidualBatteryLifetime, //0xa7

    }
    /// <summary>
    /// checked 25.02.2025  21:37
    /// </summary>
    public enum CFeederConnectionLogEvent_FCLAdditionalData
    {
        /// <summary>
        /// Codes 0x00 through 0x1d are consecutive, so fcladCount below comes out as 30, the number
        /// of members before it.
        /// </summary>
        fcladEmpty = 0x00,
        fcladRCIsInRemoteControlMode,				// 0x01	= (USB)PC cannot connect to the device when the user is locally controlling the field device via the MMI
        fcladRCIsNotResponding,						// 0x02	= feasible for both SCMAs and RMUs
        fcladRCIsNotUSBCableOrDriver,               // 0x03
        fcladNoConditions,							// 0x04 = not supported
        fcladCommunicationChannelNotFound,			// 0x05 = feasible for both SCMAs and RMUs
        fcladCommunicationChannelIsClosed,			// 0x06 = not feasible
        fcladCommunicationSessionNotFound,			// 0x07 = feasible for both SCMAs and RMUs
        fcladCommunicationSessionIsClosed,			// 0x08 = not feasible
        fcladWrongVersion,							// 0x09 = N/A, as always true
        fcladUndefined,								// 0x0a
        fcladWrongPCIPassword,						// 0x0b
        fcladAuthentificationFailed,				// 0x0c
        fcladBluetoothErrorInquiry,					// 0x0d
        fcladBluetoothDevicesNotFound,				// 0x0e
        fcladSerialPortProfileNotFound,				// 0x0f
        fcladBluetoothConnectionAlreadyExist,		// 0x10
        fcladAutoDefinitionNotSupported,               // 0x11
        fcladBluetoothModuleNotFound,
        fcladBluetoothStackError,
        fcladBluetoothDeviceNotFound,
        fcladConnectionTimerNotExpired,
        fcladSerialNumberMismatch,					// 0x16
        fcladUSBCableIsNotConnected,               // 0x17
        fcladObjectsUncompressionError,
        fcladUploadSoftwareStarted,                    // 0x19
        fcladSoftwareUploading,                        // 0x1a
        fcladSoftwareUploadingFailed,                  // 0x1b
        fcladWrongRCType,
        fcladByUserRequest,
        fcladCount,
        /// <summary>
        /// fcladCount, fcladVirtualInfo and fcladSoftwareUploadingAt0 all equal 30. ToString or
        /// Enum.GetName on 30 returns one of the three with no defined choice, so compare these by
        /// value, not by name.
        /// </summary>
        fcladVirtualInfo = fcladCount,							// 0x1e
        fcladSoftwareUploadingAt0 = fcladVirtualInfo,			// 0x1e
        /// <summary>
        /// The explicit 130 lies exactly 100 above fcladSoftwareUploadingAt0 (30). The numbers 31
        /// to 129 have no member, and Enum.IsDefined returns false for them.
        /// </summary>
        fcladSoftwareUploadingAt100 = 130, // virtual index	// 0x82
        /// <summary>
        /// Numbering resumes from 130, so the codes down to fcladIncompatibleValues run 0x83 to
        /// 0x88 by position.
        /// </summary>
        fcladWrongObjVer,									// 0x83
        fcladUnknownVersionOfFirmwarePackage,				// 0x84
        fcladIncompatibleVersionOfRCFirmware,				// 0x85
        fcladUnknownVersionOfRCHardware,					// 0x86	// v2.25
        fcladInvalidOldPassword,							// 0x87	// v2.25
        fcladIncompatibleValues,							// 0x88	// v2.45
    }
}
