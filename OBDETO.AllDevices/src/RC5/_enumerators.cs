/*
 * Defines two enumerations whose members carry display text in
 * System.ComponentModel.DescriptionAttribute: reasons an RC connection failed or reported a
 * status, and events written to a connection log. Only the failure-reason block after fcladCount
 * sets explicit values, so most numbers come from declaration order alone. The attribute text is
 * metadata that must be read through reflection on the enum field, while the numeric value is what
 * actually identifies a member.
 */
using System.ComponentModel;

namespace OBDETO.AllDevices.RC5
{
    #region common
    /// <summary>
    /// Members from fcladEmpty to fcladByUserRequest take 0 through 28 in declaration order, which
    /// makes fcladCount 29, the number of plain reasons before it; every later member is set
    /// relative to fcladCount.
    /// </summary>
    internal enum eRC5ConnErrReasons
    {
        /// <summary>
        /// Being 0, fcladEmpty is the default value of this enum, so an unassigned field or array
        /// element of this type reads as fcladEmpty.
        /// </summary>
        [Description("RC5 reported an empty error log record")]
        fcladEmpty,

        [Description("RC is in remote control mode")]
        fcladRCIsInRemoteControlMode,

        [Description("RC does not respond")]
        fcladRCIsNotResponding,

        [Description("DIP switch has conditions for protection closed")]
        fcladNoConditions,

        [Description("Communication channel not found")]
        fcladCommunicationChannelNotFound,

        [Description("Communication channel is closed")]
        fcladCommunicationChannelIsClosed,

        [Description("Communication session not found")]
        fcladCommunicationSessionNotFound,

        [Description("Communication session is closed")]
        fcladCommunicationSessionIsClosed,

        [Description("Wrong version")]
        fcladWrongVersion,

        [Description("Undefined error")]
        fcladUndefined,

        [Description("Wrong PC<->I password")]
        fcladWrongPCIPassword,

        [Description("Authentification failed")]
        fcladAuthentificationFailed,

        [Description("Bluetooth error inquiry")]
        fcladBluetoothErrorInquiry,

        [Description("Bluetooth devices not found")]
        fcladBluetoothDevicesNotFound,

        [Description("Serial port profile not found")]
        fcladSerialPortProfileNotFound,

        [Description("Bluetooth connection already exists")]
        fcladBluetoothConnectionAlreadyExist,

        [Description("Auto definition not supported")]
        fcladAutoDefinitionNotSupported,

        [Description("Bluetooth module not found")]
        fcladBluetoothModuleNotFound,

        [Description("Bluetooth stack error")]
        fcladBluetoothStackError,

        [Description("Bluetooth device not found")]
        fcladBluetoothDeviceNotFound,

        [Description("Connection timer not expired")]
        fcladConnectionTimerNotExpired,

        [Description("Serial number mismatch")]
        fcladSerialNumberMismatch,

        [Description("USB cable is not connected")]
        fcladUSBCableIsNotConnected,

        [Description("Objects uncompressing error")]
        fcladObjectsUncompressionError,

        /// <summary>
        /// The three software-upload stages take 24, 25 and 26 in order.
        /// </summary>
        [Description("Software uploading started")]
        fcladUploadSoftwareStarted,

        [Description("Software uploading...")]
        fcladSoftwareUploading,

        [Description("Software uploading failed")]
        fcladSoftwareUploadingFailed,

        [Description("Wrong RC type")]
        fcladWrongRCType,

        /// <summary>
        /// fcladByUserRequest is 28, the last plain reason; inserting a reason before fcladCount
        /// raises fcladCount and shifts every value derived from it, from 29 upward.
        /// </summary>
        [Description("By user request")]
        fcladByUserRequest,

        //dummy item
        [Description("%% LOOK IN UTILITY DLL %%")]
        fcladCount,

        /// <summary>
        /// This is an alias that has the same value 29 as fcladCount and fcladSoftwareUploadingAt0,
        /// so == cannot tell the three apart, and turning the number 29 back into a name or
        /// Description does not pick one of them by value alone.
        /// </summary>
        [Description("")]
        fcladVirtualInfo = fcladCount,

        /// <summary>
        /// Opens the progress range at 29; the 100% member sits 100 above it, leaving the 99
        /// unnamed values 30 through 128 between the 0% and 100% members.
        /// </summary>
        [Description("Software uploading: 0% completed")]
        fcladSoftwareUploadingAt0 = fcladCount,

        /// <summary>
        /// Evaluates to 29 + 100 = 129.
        /// </summary>
        [Description("Software uploading: 100% completed")]
        fcladSoftwareUploadingAt100 = fcladSoftwareUploadingAt0 + 100,

        /// <summary>
        /// Counting resumes after the progress range, so this is 130 and the following members are
        /// 131 to 135; adding a plain reason above fcladCount moves this whole tail as well.
        /// </summary>
        [Description("Wrong ObjVer")]
        fcladWrongObjVer,
        
        [Description("Unknown version of firmware package")]
        fcladUnknownVersionOfFirmwarePackage,

        [Description("Incompatible version of RC firmware")]
        fcladIncompatibleVersionOfRCFirmware,

        [Description("Unknown version of RC hardware")]
        fcladUnknownVersionOfRCHardware,

        [Description("Invalid old password")]
        fcladInvalidOldPassword,

        /// <summary>
        /// At 135 this is the largest value in the enum.
        /// </summary>
        [Description("Incompatible entered values")]
        fcladIncompatibleValues,
    }

    /// <summary>
    /// No member sets a value, so each is one more than the one above, from 0 for
    /// fcleConnectionEstablished to 167 for the last member; inserting or reordering members
    /// renumbers every later one, which matters to anything that keeps these as integers.
    /// </summary>
    internal enum eRC5ConnLogEvents
    {
        [Description("Connection established")]
        fcleConnectionEstablished,

        [Description("Connection cannot be established")]
        fcleConnectionCannotBeEstablished,

        [Description("Connection interrupted")]
        fcleConnectionInterrupted,

        /// <summary>
        /// This description and the next keep a trailing period and space inside the string, and
        /// both member names end with an underscore.
        /// </summary>
        [Description("Connection interrupted following user request. ")]
        fcleConnectionInterruptedFollowingUserRequest_,

        [Description("Connection interrupted - device does not respond. ")]
        fcleConnectionInterruptedDeviceDoesNotRespond_,

        /// <summary>
        /// Log and status download events take 5 through 11, settings downloads take 12 to 14, and
        /// the three settings uploads follow at 15 to 17.
        /// </summary>
        [Description("Event log records downloaded")]
        fcleEventLogDownloaded,

        [Description("Malfunction log records downloaded")]
        fcleMalfunctionLogDownloaded,

        [Description("Load profile records downloaded")]
        fcleLoadProfileDownloaded,

        [Description("Fault profile records downloaded")]
        fcleFaultProfileDownloaded,

        [Description("Change message records downloaded")]
        fcleChangeMessagesDownloaded,

        [Description("Communication log records downloaded")]
        fcleCommsLogDownloaded,

        [Description("Recloser status downloaded")]
        fcleSystemStatusDownloaded,

        [Description("Protection settings downloaded")]
        fcleProtectionSettingsDownloaded,

        [Description("Communications settings downloaded")]
        fcleCommsSettingsDownloaded,

        [Description("System settings downloaded")]
        fcleSystemSettingsDownloaded,

        [Description("Protection settings uploaded")]
        fcleProtectionSettingsUploaded,

        [Description("Communications settings uploaded")]
        fcleCommsSettingsUploaded,

        [Description("System settings uploaded")]
        fcleSystemSettingsUploaded,

        /// <summary>
        /// Operation events run from 18 to 43, and the error events from 44 to 63 repeat the first
        /// twenty of them in the same order, 26 apart; for example fcleEFSetOn is 24 and
        /// fcleErrorWhilstSettingEFOn is 50.
        /// </summary>
        [Description("Recloser tripped")]
        fcleRecloserOpen,

        [Description("Recloser closed")]
        fcleRecloserClosed,

        [Description("Protection switched on")]
        fcleProtectionSwitchedOn,

        [Description("Protection switched off")]
        fcleProtectionSwitchedOff,

        [Description("Reclosing switched on")]
        fcleReclosingSwitchedOn,

        [Description("Reclosing switched off")]
        fcleReclosingSwitchedOff,

        [Description("Ground trip switched on")]
        fcleEFSetOn,

        [Description("Ground trip switched off")]
        fcleEFSetOff,

        [Description("Sensitive ground trip switched on")]
        fcleSEFSetOn,

        [Description("Sensitive ground trip switched off")]
        fcleSEFSetOff,
        
        [Description("ARLL protection settings set ON")]
        fcleLLSetOn,

        [Description("ARLL protection settings set OFF")]
        fcleLLSetOff,

        [Description("ABR protection settings set ON")]
        fcleABRSetOn,

        [Description("ABR protection settings set OFF")]
        fcleABRSetOff,

        /// <summary>
        /// The four group members take 32 to 35, with their error events at 58 to 61.
        /// </summary>
        [Description("Group 1 protection settings switched on")]
        fcleGroup1SetOn,

        [Description("Group 2 protection settings switched on")]
        fcleGroup2SetOn,

        [Description("Group 3 protection settings switched on")]
        fcleGroup3SetOn,

        [Description("Group 4 protection settings switched on")]
        fcleGroup4SetOn,

        [Description("Dummy protection settings set ON")]
        fcleDummySetOn,

        [Description("Dummy protection settings set OFF")]
        fcleDummySetOff,

        [Description("Remote mode set")]
        fcleRemoteModeSet,

        [Description("Local mode set")]
        fcleLocalModeSet,

        [Description("RTU power supply switched on")]
        fcleRTUSupplySwitchedOn,

        [Description("RTU power supply switched off")]
        fcleRTUSupplySwitchedOff,

        /// <summary>
        /// These two, at 42 and 43, name a UD signal without a number; the numbered UD1 to UD11
        /// events are declared separately further down.
        /// </summary>
        [Description("UD signal set on")]
        fcleUDxSignalSetOn,

        [Description("UD signal set off")]
        fcleUDxSignalSetOff,

        [Description("Error whilst tripping recloser")]
        fcleErrorWhilstTripping,

        [Description("Error whilst closing recloser")]
        fcleErrorWhilstClosing,

        [Description("Error whilst switching protection on")]
        fcleErrorWhilstSettingProtectionOn,

        [Description("Error whilst switching protection off")]
        fcleErrorWhilstSettingProtectionOff,

        [Description("Error whilst switching reclosing on")]
        fcleErrorWhilstSettingsAROn,

        [Description("Error whilst switching reclosing off")]
        fcleErrorWhilstSettingsAROff,

        [Description("Error whilst switching ground trip on")]
        fcleErrorWhilstSettingEFOn,
        
        [Description("Error whilst switching ground trip off")]
        fcleErrorWhilstSettingEFOff,
        
        [Description("Error whilst switching sensitive ground trip on")]
        fcleErrorWhilstSettingSEFOn,
        
        [Description("Error whilst switching sensitive ground trip off")]
        fcleErrorWhilstSettingSEFOff,

        [Description("Error whilst setting ARLL protection settings on")]
        fcleErrorWhilstSettingLLOn,

        [Description("Error whilst resetting ARLL protection settings off")]
        fcleErrorWhilstSettingLLOff,

        [Description("Error whilst setting ABR protection settings on")]
        fcleErrorWhilstSettingABROn,

        [Description("Error whilst resetting ABR protection settings off")]
        fcleErrorWhilstSettingABROff,

        [Description("Error whilst setting G1 protection settings on")]
        fcleErrorWhilstSettingGroup1On,

        [Description("Error whilst setting G2 protection settings on")]
        fcleErrorWhilstSettingGroup2On,

        [Description("Error whilst setting G3 protection settings on")]
        fcleErrorWhilstSettingGroup3On,

        [Description("Error whilst setting G4 protection settings on")]
        fcleErrorWhilstSettingGroup4On,

        [Description("Error whilst setting DUMMY protection settings on")]
        fcleErrorWhilstSettingDummyOn,

        [Description("Error whilst resetting DUMMY protection settings off")]
        fcleErrorWhilstSettingDummyOff,

        /// <summary>
        /// Counter and log erasure events take 64 to 68; their error events come much later, at 147
        /// to 151 in the same order, 83 apart.
        /// </summary>
        [Description("Protection counters cleared")]
        fcleProtectionCountersErased,

        [Description("Lifetime counters cleared")]
        fcleLifetimeCountersErased,

        [Description("Energy meters cleared")]
        fcleEnergyMetersErased,

        [Description("Logs erased")]
        fcleLogsErased,

        [Description("TCI counters set")]
        fcleTCICountersErased,

        /// <summary>
        /// Errors for remote mode, local mode, RTU supply and the unnumbered UD signal take 69 to
        /// 74, pairing with the events at 38 to 43, 31 apart.
        /// </summary>
        [Description("Error whilst setting remote mode")]
        fcleErrorWhilstSettingRemoteMode,

        [Description("Error whilst setting local mode")]
        fcleErrorWhilstSettingLocalMode,

        [Description("Error whilst switching RTU supply on")]
        fcleErrorWhilstSettingRTUSupplyOn,

        [Description("Error whilst switching RTU supply off")]
        fcleErrorWhilstSettingRTUSupplyOff,

        [Description("Error whilst setting UD signal on")]
        fcleErrorWhilstSettingUDxSignalOn,

        [Description("Error whilst setting UD signal off")]
        fcleErrorWhilstSettingUDxSignalOff,

        [Description("Date and time synchronized")]
        fcleDateAndTimeSynchronized,

        [Description("Total CO counter set")]
        fcleTotalCOCounterSet,

        [Description("Trip contact wear counter set")]
        fcleContactWearCounterSet,

        /// <summary>
        /// Password-sent events take 78 to 81 and new-password-applied events 86 to 89; errors
        /// applying a new password are at 142 to 145, 56 above the applied events in the same
        /// order.
        /// </summary>
        [Description("Protection password sent")]
        fcleProtectionPasswordSent,
        [Description("Communications password sent")]
        fcleCommunicationsPasswordSent,
        [Description("System password sent")]
        fcleSystemPasswordSent,
        [Description("PC<=>RC password sent")]
        fclePCIPasswordSent,

        /// <summary>
        /// Per-module upload successes take 82 to 84 and the general upload success is 90; the one
        /// upload error event is 146.
        /// </summary>
        [Description("Uploading of multi processor software succeded")]
        fcleMPMSoftwareUploaded,

        [Description("Uploading of driver software succeded")]
        fcleDRVMSoftwareUploaded,

        [Description("Uploading of power supply software succeded")]
        fclePSMSoftwareUploaded,

        [Description("Disconnected intentionally")]
        fcleDisconnected,

        [Description("New protection password applied")]
        fcleNewProtectionPasswordApplied,

        [Description("New communications password applied")]
        fcleNewCommunicationsPasswordApplied,

        [Description("New system password applied")]
        fcleNewSystemPasswordApplied,

        [Description("New PC<=>RC password applied")]
        fcleNewPCIPasswordApplied,

        [Description("Uploading of software succeded")]
        fcleSoftwareUploaded,


        /// <summary>
        /// Numbered UD signals form four blocks of twelve, each in the order UD1 to UD11 then CCV:
        /// on at 91 to 102, off at 103 to 114, error on at 115 to 126 and error off at 127 to 138.
        /// UDn on is therefore 90 + n, so UD5 on is 95, and each later block is 12 higher; adding a
        /// signal to one block without the others breaks that spacing.
        /// </summary>
        [Description("UD1 signal set ON")]
        fcleUD1SignalSetOn,

        [Description("UD2 signal set ON")]
        fcleUD2SignalSetOn,

        [Description("UD3 signal set ON")]
        fcleUD3SignalSetOn,

        [Description("UD4 signal set ON")]
        fcleUD4SignalSetOn,


        [Description("UD5 signal set ON")]
        fcleUD5SignalSetOn,

        [Description("UD6 signal set ON")]
        fcleUD6SignalSetOn,

        [Description("UD7 signal set ON")]
        fcleUD7SignalSetOn,

        [Description("UD8 signal set ON")]
        fcleUD8SignalSetOn,


        [Description("UD9 signal set ON")]
        fcleUD9SignalSetOn,

        [Description("UD10 signal set ON")]
        fcleUD10SignalSetOn,

        [Description("UD11 signal set ON")]
        fcleUD11SignalSetOn,

        /// <summary>
        /// CCV closes the on block at 102.
        /// </summary>
        [Description("CCV signal set ON")]
        fcleCCVSetOn,


        [Description("UD1 signal set OFF")]
        fcleUD1SignalSetOff,


        [Description("UD2 signal set OFF")]
        fcleUD2SignalSetOff,

        [Description("UD3 signal set OFF")]
        fcleUD3SignalSetOff,

        [Description("UD4 signal set OFF")]
        fcleUD4SignalSetOff,

        [Description("UD5 signal set OFF")]
        fcleUD5SignalSetOff,

        [Description("UD6 signal set OFF")]
        fcleUD6SignalSetOff,

        [Description("UD7 signal set OFF")]
        fcleUD7SignalSetOff,

        [Description("UD8 signal set OFF")]
        fcleUD8SignalSetOff,

        [Description("UD9 signal set OFF")]
        fcleUD9SignalSetOff,

        [Description("UD10 signal set OFF")]
        fcleUD10SignalSetOff,

        [Description("UD11 signal set OFF")]
        fcleUD11SignalSetOff,

        [Description("CCV signal set OFF")]
        fcleCCVSetOff,


        /// <summary>
        /// In the error-on block UDn is 114 + n, so UD5 is 119 and CCV is 126.
        /// </summary>
        [Description("Error whilst setting UD1 signal on")]
        fcleErrorWhilstSettingUD1SignalOn,

        [Description("Error whilst setting UD2 signal on")]
        fcleErrorWhilstSettingUD2SignalOn,

        [Description("Error whilst setting UD3 signal on")]
        fcleErrorWhilstSettingUD3SignalOn,

        [Description("Error whilst setting UD4 signal on")]
        fcleErrorWhilstSettingUD4SignalOn,


        [Description("Error whilst setting UD5 signal on")]
        fcleErrorWhilstSettingUD5SignalOn,
        
        [Description("Error whilst setting UD6 signal on")]
        fcleErrorWhilstSettingUD6SignalOn,
        
        [Description("Error whilst setting UD7 signal on")]
        fcleErrorWhilstSettingUD7SignalOn,
        
        [Description("Error whilst setting UD8 signal on")]
        fcleErrorWhilstSettingUD8SignalOn,


        [Description("Error whilst setting UD9 signal on")]
        fcleErrorWhilstSettingUD9SignalOn,

        [Description("Error whilst setting UD10 signal on")]
        fcleErrorWhilstSettingUD10SignalOn,

        [Description("Error whilst setting UD11 signal on")]
        fcleErrorWhilstSettingUD11SignalOn,

        [Description("Error whilst setting CCV signal on")]
        fcleErrorWhilstSettingCCVOn,


        /// <summary>
        /// In the error-off block UDn is 126 + n, so UD11 is 137 and CCV is 138.
        /// </summary>
        [Description("Error whilst setting UD1 signal off")]
        fcleErrorWhilstSettingUD1SignalOff,

        [Description("Error whilst setting UD2 signal off")]
        fcleErrorWhilstSettingUD2SignalOff,

        [Description("Error whilst setting UD3 signal off")]
        fcleErrorWhilstSettingUD3SignalOff,

        [Description("Error whilst setting UD4 signal off")]
        fcleErrorWhilstSettingUD4SignalOff,


        [Description("Error whilst setting UD5 signal off")]
        fcleErrorWhilstSettingUD5SignalOff,

        [Description("Error whilst setting UD6 signal off")]
        fcleErrorWhilstSettingUD6SignalOff,

        [Description("Error whilst setting UD7 signal off")]
        fcleErrorWhilstSettingUD7SignalOff,

        [Description("Error whilst setting UD8 signal off")]
        fcleErrorWhilstSettingUD8SignalOff,


        [Description("Error whilst setting UD9 signal off")]
        fcleErrorWhilstSettingUD9SignalOff,

        [Description("Error whilst setting UD10 signal off")]
        fcleErrorWhilstSettingUD10SignalOff,

        [Description("Error whilst setting UD11 signal off")]
        fcleErrorWhilstSettingUD11SignalOff,

        [Description("Error whilst setting CCV signal off")]
        fcleErrorWhilstSettingCCVOff,

        /// <summary>
        /// These errors take 139 to 141 and pair with the time synchronization and counter-set
        /// events at 75 to 77, 64 apart.
        /// </summary>
        [Description("Error whilst synchronizing state and time")]
        fcleErrorWhilstSynchronizingSateAndTime,

        [Description("Error whilst setting total CO counter")]
        fcleErrorWhilstSettingTotalCOCounter,

        [Description("Error whilst setting contact wear counter")]
        fcleErrorWhilstSettingContactWearCounter,

        [Description("Error whilst applying new protection password")]
        fcleErrorWhilstApplyingNewProtectionPassword,
        [Description("Error whilst applying new communications password")]
        fcleErrorWhilstApplyingNewCommunicationsPassword,
        [Description("Error whilst applying new system password")]
        fcleErrorWhilstApplyingNewSystemPassword,
        [Description("Error whilst applying new PC<=>RC password")]
        fcleErrorWhilstApplyingNewPCIPassword,

        [Description("Error whilst uploading software")]
        fcleErrorWhilstUploadingSoftware,

        [Description("Error whilst erasing protection counters")]
        fcleErrorWhilstProtectionCountersErased,
        [Description("Error whilst erasing lifetime counters")]
        fcleErrorWhilstLifetimeCountersErased,
        [Description("Error whilst erasing energy meters")]
        fcleErrorWhilstEnergyMetersErased,
        [Description("Error whilst erasing logs")]
        fcleErrorWhilstLogsErased,
        [Description("Error whilst erasing TCI counters")]
        fcleErrorWhilstTCICountersErased,

        /// <summary>
        /// Settings upload errors take 152 to 154 and download errors 155 to 157; this section
        /// lists uploads before downloads, the reverse of the success events at 12 to 17.
        /// </summary>
        [Description("Error whilst uploading protection settings")]
        fcleErrorWhilstProtectionSettingsUploaded,
        [Description("Error whilst uploading communications settings")]
        fcleErrorWhilstCommsSettingsUploaded,
        [Description("Error whilst uploading system settings")]
        fcleErrorWhilstSystemSettingsUploaded,

        [Description("Error whilst downloading protection settings")]
        fcleErrorWhilstProtectionSettingsDownloaded,
        [Description("Error whilst downloading communications settings")]
        fcleErrorWhilstCommsSettingsDownloaded,
        [Description("Error whilst downloading system settings")]
        fcleErrorWhilstSystemSettingsDownloaded,
        

        /// <summary>
        /// From here each success event is followed directly by its error event: cold load pickup
        /// on and off at 158 and 159 with errors at 160 and 161, then the remaining pairs at 162
        /// and 163, and 164 and 165.
        /// </summary>
        [Description("Cold load pickup switched on")]
        fcleCLPSwitchedOn,

        [Description("Cold load pickup switched off")]
        fcleCLPSwitchedOff,

        [Description("Error whilst switching cold load pickup on")]
        fcleErrorWhilstSettingCLPOn,
        
        [Description("Error whilst unswitching cold load pickup on")]
        fcleErrorWhilstSettingCLPOff,

        [Description("TDI counters set")]
        fcleTDICountersErased,

        [Description("Error whilst erasing TDI counters")]
        fcleErrorWhilstTDICountersErased,

        [Description("Device configuration password set")]
        fcleSetConfigurationPassword,

        [Description("Error whilst setting device configuration password")]
        fcleErrorWhilstSetConfigurationPassword,

        /// <summary>
        /// The last pair takes 166 and 167; members appended after it leave every earlier number
        /// unchanged.
        /// </summary>
        [Description("Set residual battery lifetime")]
        fcleSetResidualBatteryLifetime,

        [Description("Error whilst Setting residual battery lifetime")]
        fcleErrorWhilstSetResidualBatteryLifetime,
    }
    #endregion
}
