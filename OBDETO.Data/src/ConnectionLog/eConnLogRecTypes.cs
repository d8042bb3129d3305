using System.Xml.Serialization;

namespace OBDETO.Data.ConnectionLog
{
	/// <summary>
	/// Unknown is zero, so an unset record type reads as Unknown.
	/// </summary>
	public enum eConnLogRecTypes
	{
		Unknown,
		/// <summary>
		/// Подключен к компьютеру
		/// </summary>
		Connected,
		/// <summary>
		/// Не удалось подключиться
		/// </summary>
		ConnectionFailed,
		/// <summary>
		/// отключен от компьютера
		/// </summary>
		Disconnected,
		/// <summary>
		/// настройки загружены в компьютер
		/// </summary>
		DataDownloaded,
		/// <summary>
		/// Фоновая задача завершена
		/// </summary>
		CMTask,
		// Spellings used by 001 (CMFwUpdater) and 008 (OBDETO.Automation)
		Online = Connected, Offline = Disconnected, State = ConnectionFailed, ErrorCommon = ConnectionFailed, FinishCommonTask = Disconnected,
		// Spellings used by 007 (OBDETO.AllDevices) and 006 (VeltaRio): a plain record with no special handling, connected (device opened),
		// failed to connect (open), disconnected (comms server exit, programming stopped), a background (telecontrolled) task record
		Ordinary = Unknown, Other = Unknown, ConnectionOk = Connected, ConnectionSuccessful = Connected, DevOpened = Connected,
		DevOpenFailed = ConnectionFailed, TelecontrolledTaskFailed = ConnectionFailed, Exit = Disconnected, TelecontrolledWritePrgStopped = Disconnected,
		TelecontrolledTaskStarted = CMTask
	}
}
