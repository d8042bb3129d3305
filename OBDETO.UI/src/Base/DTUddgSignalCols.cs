using System.Data;
using OBDETO.AllDevices.Base;

namespace OBDETO.UI.Base
{
	/// <summary>
	/// Названия колонок в DataTable сигналов УДДГ
	/// </summary>
	class DTUddgSignalCols : DTCols
	{
		/// <summary>
		/// Признак того, что сигнал булевый (true|false)
		/// </summary>
		public const string IsBoolean = "IsBoolean";

		/// <summary>
		/// Признак того, что сигнал ДС/ДП
		/// </summary>
		public const string DS_DP = "DS/DP";

		/// <summary>
		/// Идентификатор сигнала
		/// </summary>
		public const string SignalId = "SignalId";
	}
}
