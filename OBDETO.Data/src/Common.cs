using System;
using System.Runtime.Remoting;
using System.Xml.Serialization;

namespace OBDETO.Data
{
	public enum eCommsProtocols { IOI, PCI, TCI, TDI, DNP3, Modbus, IEC104, IEC61850 }

	public enum eConnErrReason { Unknown, IncorrectDeviceId, RecloserTypeMismatch, AuthFailed,
		// Spelling used by 008 (OBDETO.Automation): no particular reason
		None = Unknown,
		// Spellings used by 007 (OBDETO.AllDevices): no reason, device id and recloser type mismatch, a refused PCI password
		NORMAL = Unknown, DEVICE_ID_MISMATCH = IncorrectDeviceId, DeviceIDMismatch = IncorrectDeviceId, RC_TYPE_MISMATCH = RecloserTypeMismatch, RCTypeMismatch = RecloserTypeMismatch,
		IncorrectPciPassword = AuthFailed,
		// 007's reason for a failure the RC5 reports because an earlier link was not dropped
		NO_DISCONNECT }

	[Serializable]
	public enum eCMConnectionTypes { USB, Bluetooth, RS232, Ethernet, WiFi, InternetServer, TcpIp, UsbIp, Usb = USB, Port = RS232,
		// Spellings used by 001 (CMFwUpdater) and 008 (OBDETO.Automation): PC as client of the CM's server, PC as server for the CM as client
		ViaUsb = USB, IPAsClient_CMasServer = Ethernet, IPAsServer_CMasClient = InternetServer,
		// 007's names of the links it offers (RecloserHelper.GetConnectionTypes) are links ctrlConnect names: a GSM modem or a satellite channel
		// reaches an address (007 NeedPatchDsp, 006 MatchPattern), as every CM15 link does; a link not set is none of them (007 CMSessionManager)
		GSM = WiFi, Satellite = Ethernet, Undefined = InternetServer, NotDefined = 8,
		// Spellings used by 007 (OBDETO.AllDevices), 006 (VeltaRio) and 022 (OBDETO.UI): a local link over USB, a COM port, a remote TCP link,
		// the tool as Modbus TCP master (client) or slave (server), a TCP link over the USB network, the RC5 comms server's proxy gate, modems
		UsbRC5 = USB, LocalPort = USB, LocalMode = USB, COM = RS232, Rs232 = RS232, IP = Ethernet, Tcp = Ethernet,
		TCPModbusMaster = Ethernet, TCPModbusSlave = InternetServer, DevServer = InternetServer, Wifi = WiFi, LocalTcp = UsbIp, DirectTcp = TcpIp,
		Modem = GSM, GR47 = GSM, ModemModule = GSM }

	[Serializable]
	[Flags]
	public enum eExpDataTypes
	{
		/// <summary>
		/// Each flag is a separate bit; All is the OR of the five defined flags (0b11111 = 31), so
		/// a new flag must also be added to All.
		/// </summary>
		None = 0b_00000000_00000000_00000000_00000000,
		// Saving data
		Settings = 0b_00000000_00000000_00000000_00000001,
		History = 0b_00000000_00000000_00000000_00000010,
		Journals = 0b_00000000_00000000_00000000_00000100,
		// Report
		Documents = 0b_00000000_00000000_00000000_00001000,
		// Задел на будущее, возможно не понадобится
		Other = 0b_00000000_00000000_00000000_00010000,
		All = 0b_00000000_00000000_00000000_00011111,
		// Names the legacy import uses for the same kinds
		SETTINGS = Settings, UST = Settings, INI = Settings, RecloserSettings = Settings, ConfigurationStngs = Settings, STATE = History,
		LOG = Journals, Logs = Journals, ProtLog = Journals, MonitorLog = Journals, NODE = Documents, FileNode = Documents,
	}

	[Serializable]
	public enum eRTSModes
	{
		/// <summary>
		/// XmlEnum numbers, not names, are written to settings files, so reordering members or
		/// changing these strings breaks reading saved files.
		/// </summary>
		[XmlEnum("0")] Ignore,
		[XmlEnum("1")] FlowControl,
		[XmlEnum("2")] ControlPTT
	}

	[Serializable]
	public enum eDTRModes
	{
		[XmlEnum("0")] Ignore,
		[XmlEnum("1")] Control
	}

	[Serializable]
	public enum eDTR_RTSOnLevels
	{
		[XmlEnum("0")] High,
		[XmlEnum("1")] Low
	}

	[Serializable]
	public enum eParityControl
	{
		[XmlEnum("0")] None,
		[XmlEnum("1")] Even,
		[XmlEnum("2")] Odd
	}

	[Serializable]
	public enum eBaudRate
	{
		/// <summary>
		/// The member name carries the rate but XML stores only the index: "5" maps to _9600;
		/// insert new rates only at the end.
		/// </summary>
		[XmlEnum("0")]
		_300,
		[XmlEnum("1")]
		_600,
		[XmlEnum("2")]
		_1200,
		[XmlEnum("3")]
		_2400,
		[XmlEnum("4")]
		_4800,
		[XmlEnum("5")]
		_9600,
		[XmlEnum("6")]
		_19200,
		[XmlEnum("7")]
		_38400,
		[XmlEnum("8")]
		_57600,
		[XmlEnum("9")]
		_115200,
	}

	[Serializable]
	public enum eDuplexModes
	{
		[XmlEnum("0")] Half,
		[XmlEnum("1")] Full
	}

	[Serializable]
	public enum eStopBits
	{
		/// <summary>
		/// Stored "0" is one stop bit and "1" is two.
		/// </summary>
		[XmlEnum("0")] _1,
		[XmlEnum("1")] _2
	}

	[Serializable]
	public enum eCTS_DSR_DCDModes
	{
		[XmlEnum("0")] Ignore,
		[XmlEnum("1")] MonitorHigh,
		[XmlEnum("2")] MonitorLow
	}

	/// <summary>
	/// These states are listed in the order a session moves through them.
	/// </summary>
	public enum eSessionState
	{
		Created,
		Connecting,
		Connected,
		DisconnectPending,
		Disconnecting,
		Disconnected,
		// Spelling used by 001 (CMFwUpdater)
		Online = Connected,
		// Spellings used by 007 (OBDETO.AllDevices), 006 (VeltaRio) and 022 (OBDETO.UI): a new session free to connect, an attempt to connect,
		// a working session (also one whose last read failed), a stopped session; an RC5 session awaiting the device's discovery is Ordinary
		Free = Created, Offline = Created, OrdinaryConnecting = Connecting, WorkAttempt = Connecting, Ordinary = Connecting, ErrorReading = Connected,
		Stopped = Disconnected, NotConnected = Disconnected,
		// A session waiting to connect again after its link dropped (007)
		Reconnecting = 6, WaitReconnect = Reconnecting
	}

	/// <summary>
	/// Состояния фоновых задач
	/// </summary>
	public enum eCMTaskState
	{
		/// <summary>
		/// Определена для выполнения
		/// </summary>
		Assigned,
		/// <summary>
		/// Отправлена в обработку
		/// </summary>
		Sent,
		/// <summary>
		/// Начато выполнение, ждет активности от устройства
		/// </summary>
		Sheduled,
		/// <summary>
		/// Выполняется
		/// </summary>
		InProgress,
		/// <summary>
		/// Успешно выполнена
		/// </summary>
		Success,
		/// <summary>
		/// Выполнена с ошибкой
		/// </summary>
		Error,
		Failed = Error,
		// Spellings used by 001 (CMFwUpdater) and 008 (OBDETO.Automation)
		Undefined = Assigned, None = Assigned, Queued = Sent, Done = Success, Fail = Error, Failure = Error,
		// Spellings used by 007 (OBDETO.AllDevices), 006 (VeltaRio) and 004 (Psi)
		Pending = Assigned, Uninitialized = Assigned, Waiting = Assigned, Sending = Sent, Resending = Sent,
		Starting = Sheduled, WillStart = Sheduled, CM_TASK_STATE_SUSPENDED = Sheduled,
		Running = InProgress, Progress = InProgress, OperInProgress = InProgress, PartialReceived = InProgress, CM_TASK_STATE_RUNNING = InProgress,
		Succeeded = Success, Completed = Success, Finished = Success, ReceivedCompleted = Success, FIN_OK = Success, CM_TASK_STATE_SUCCESS = Success,
		Aborted = Error, FIN_ERROR = Error, CM_TASK_STATE_ERROR = Error,
		/// <summary>Прервана (отменена) до завершения</summary>
		FIN_INTERRUPTED = 6, CM_TASK_STATE_CANCELLED = FIN_INTERRUPTED,
		/// <summary>Отправлена, ответ не пришёл за отведённое время</summary>
		SentTO = 7
	}

	public enum eUpdateTypes
	{
		Undefined,
		Upgrade,
		Downgrade,
		Equal,
		Normal = Upgrade,
		// Spelling used by 006 (VeltaRio): no update type chosen
		None = Undefined
	}

	public enum eCmdBlockState { Normal, Loading, Error, Canceled,
		// Spellings used by 007 (OBDETO.AllDevices)
		Execution = Loading, WaitResponse = Loading, Fail = Error, Pending = Canceled }

	public enum eCMTaskTypes
	{
		Connect,
		Disconnect,
		ReadSettings,
		WriteSettings,
		ReadLog,
		ReadData,
		OpCtrlCommand,
		UpgradeFirmware,
		CancelUpdateFirmware,
		// Spellings used by 001 (CMFwUpdater) and 008 (OBDETO.Automation): a control command block, the firmware update task
		Write = OpCtrlCommand, FwUpdater = UpgradeFirmware, CommonInfo = UpgradeFirmware, UploadFw = UpgradeFirmware,
		// Task types 008 tells apart that no session here produces
		ClearEvents = 100, ClearJournal, RangeRead, ReadFirmwareVersion, ReadMechFirmwareVersion, ReadSoftwareVersion, UpgradeSoftware,
		// Spellings used by 007 (OBDETO.AllDevices) and 006 (VeltaRio): connect and disconnect tasks, a settings write, a log read,
		// an operative control command (also a password set, and the plain command blocks shown with the system state), the firmware update and its cancelling (user abort)
		WaitConnect = Connect, TcpDisconnect = Disconnect, SettingsWrite = WriteSettings, CMASTER_READ = ReadLog,
		GetSysState = OpCtrlCommand, OpControlCmd = OpCtrlCommand, OpCtrl = OpCtrlCommand, SetPassword = OpCtrlCommand, PerformCMSysFunction = OpCtrlCommand, ProtectionControl = OpCtrlCommand,
		UpdateFirmware = UpgradeFirmware, RC5UploadFirmware = UpgradeFirmware, CM15_FwUpload_Task = UpgradeFirmware, Unknown = CancelUpdateFirmware, EraseLog = ClearJournal,
		// Firmware update steps 006 shows from the connection log that no session here produces
		DeviceOpeningTask = 200, CM15BeginConfigTask, CM15FwUploadFinishTask, PrgWriteAndStartHex, GetOperTimeAndResetFlashing, InitClientPw, InitTeam, InitDevTime
	}

	public enum eCATariffScheduleItem
	{
		DailySchedule,
		WeeklySchedule,
		SeasonalSchedule,
		SpecialDay,
		Active = DailySchedule, Passive = WeeklySchedule, DiscrInput = SeasonalSchedule, NonStandardSlipOnSync = SpecialDay,
		// Names 022 (the energy meter slot editor) uses
		Daily = DailySchedule, Weekly = WeeklySchedule, Seasonal = SeasonalSchedule,
		// Names 007 (OBDETO.AllDevices) uses
		DayType = DailySchedule, WeekType = WeeklySchedule, YearType = SeasonalSchedule, SpecType = SpecialDay
	}

	public enum eCATariffScheduleKind
	{
		/// <summary>
		/// Values start at 1, so a default (zero) value matches neither kind.
		/// </summary>
		Passive = 1,
		Active = 2,
		/// <summary>
		/// The kind 007 gives a dummy (placeholder) slot cell of the seasonal schedules; it is
		/// neither schedule.
		/// </summary>
		SeasonalSchedules = 3
	}

	public enum eDataSizeUnits { Bit, Byte, KiloByte, MegaByte, GigaByte, TerraByte,
		// Spellings used by 007 (OBDETO.AllDevices)
		Bytes = Byte, KBytes = KiloByte, Mbytes = MegaByte }

	public delegate void OnBeforeCommandHandler(OnBeforeCommandEventArgs e);
	public delegate void OnCommandHandler(OnCommandEventArgs e);

	public enum eCMSettingsKinds
	{
		/// <summary>
		/// не определено
		/// </summary>
		Undefined,
		/// <summary>
		/// Last readed from device
		/// </summary>
		LastRead,
		/// <summary>
		/// Зарезервированное имя файла, для изменений текущих настроек
		/// </summary>
		Current,
		/// <summary>
		/// Подготавливается к записи в устройство
		/// </summary>
		Prepared,
		/// <summary>
		/// История настроек, read from device
		/// </summary>
		History,
		Native = LastRead, TCR = Undefined, SiteSettings = Undefined, Last = LastRead, CurrentSettings = Current, HistorySettings = History,
		// Names the legacy import (015), 007, 022 and 006 use: a recloser's own and imported (offline, basic) settings are its current ones; Default is default(eCMSettingsKinds)
		Recloser = Current, Offline = Current, Basic = Current, Default = Undefined,
		// Names 001 (CMFwUpdater) and 008 (OBDETO.Automation) use: the settings kept for the device (imported, made or edited), the last read ones, the prepared draft, and the kind new factory settings are made with
		Device = Current, FILE = Current, OnComputer = Current, Both = Current, Read = LastRead, File = LastRead, DRAFT = Prepared, Factory = Undefined,
		// Names 022 (OBDETO.UI) uses: the recloser's stored settings, the draft being prepared for upload, the copy read from the device, the stored history
		Settings = Current, Saved = Current, CM = Current, cmCurrent = Current, Preparing = Prepared, cmEDR = LastRead, cmDataBase = History,
		// Names 007 (OBDETO.AllDevices) and 006 (VeltaRio) use: the copy read from the controller (downloaded, cached); the copy kept on disk,
		// modified, edited, loaded or to be uploaded (Upload: the copy DeleteSettings removes with the downloaded one); factory defaults made from no source (Factory)
		Controller = LastRead, ReadFromRecloser = LastRead, From_CM = LastRead, CachedRcSettings = LastRead, Download = LastRead,
		Disk = Current, Modified = Current, RC5Edit = Current, System = Current, All = Current, Export = Current,
		CydenorSettings = Current, ReclRecloser = Current, Base = Current, ThreePhase = Current,
		Upload = Current, None = Undefined, SrcFile = Undefined
	}

	public enum eDateRange
	{
		AllTime,
		LastDay,
		LastWeek,
		LastMonth,
		LastQuarter,
		LastYear,
		/// <summary>
		/// 3 дня
		/// </summary>
		LastThreeDays,
		/// <summary>
		/// 2 года
		/// </summary>
		LastTwoYears,
		/// <summary>
		/// 3 года
		/// </summary>
		LastThreeYears,
		/// <summary>
		/// Полгода
		/// </summary>
		LastHalfYear,

		/// <summary>
		/// Custom is pinned at 20, leaving room for more preset ranges before it without changing
		/// its stored value.
		/// </summary>
		Custom = 20,
		// Names the journal forms use for the same ranges
		All = AllTime, DontUse = AllTime, Day = LastDay, Week = LastWeek, Month = LastMonth, Quarter = LastQuarter,
		Last3months = LastQuarter, Last6months = LastHalfYear, Year = LastYear, Period = Custom, Interval = Custom
	}
}
