using System;
using System.Runtime.Remoting;
using System.Xml.Serialization;

namespace OBDETO.Data
{
	public enum eCommsProtocols { IOI, PCI, TCI, TDI, DNP3, Modbus, IEC104, IEC61850 }

	public enum eConnErrReason { Unknown, IncorrectDeviceId, RecloserTypeMismatch, AuthFailed }

	[Serializable]
	public enum eCMConnectionTypes { USB, Bluetooth, RS232, Ethernet, WiFi, InternetServer, TcpIp, UsbIp, Usb = USB, Port = RS232 }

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
		Disconnected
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
		Failed = Error
	}

	public enum eUpdateTypes
	{
		Undefined,
		Upgrade,
		Downgrade,
		Equal,
		Normal = Upgrade
	}

	public enum eCmdBlockState { Normal, Loading, Error, Canceled }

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
		CancelUpdateFirmware
	}

	public enum eCATariffScheduleItem
	{
		DailySchedule,
		WeeklySchedule,
		SeasonalSchedule,
		SpecialDay,
		Active = DailySchedule, Passive = WeeklySchedule, DiscrInput = SeasonalSchedule, NonStandardSlipOnSync = SpecialDay
	}

	public enum eCATariffScheduleKind
	{
		/// <summary>
		/// Values start at 1, so a default (zero) value matches neither kind.
		/// </summary>
		Passive = 1,
		Active = 2
	}

	public enum eDataSizeUnits { Bit, Byte, KiloByte, MegaByte, GigaByte, TerraByte }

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
		Recloser = Current, Offline = Current, Basic = Current, Default = Undefined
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
