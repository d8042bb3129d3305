namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  The other half of UDDGOperator: each kind of operator gives its legacy code, its input
	///  count and the port numbers of its outputs. Input ports are 0 to InputCount - 1, output
	///  ports follow them.
	/// </summary>
	public abstract partial class UDDGOperator
	{
		/// <summary>
		///  Типы операторов, двоичные команды программы (код в базе устройства)
		/// </summary>
		public abstract eUDDGOperators LegacyOperator { get; }

		/// <summary>
		///  Количество входов
		/// </summary>
		public abstract int InputCount { get; }

		/// <summary>
		///  Получить номер порта выхода по типу выхода
		/// </summary>
		public abstract int GetOutputPortNo(eContactTypes type);

		/// <summary>
		///  Получить номер порта выхода по индексу выхода
		/// </summary>
		public abstract int GetOutputPortNo(int idx);
	}
}
