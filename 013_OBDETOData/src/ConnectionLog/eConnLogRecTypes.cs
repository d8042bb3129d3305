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
		CMTask
	}
}
