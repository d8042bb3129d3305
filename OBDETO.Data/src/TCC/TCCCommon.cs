namespace OBDETO.Data.TCC
{
	/// <summary>
	///     Общие для кривых расчётов
	/// </summary>
	public class TCCCommon
	{
		/// <summary>
		///     Максимальное значение выдержки времени,
		///     она же является точкой перегиба однотипных кривых
		/// </summary>
		public const int MAX_INVERSE_TIME = 120;

		/// <summary>
        /// Максимальная уставка для кривых
		/// </summary>
		public const int MAX_CURRENT = 6000;

		/// <summary>
		///     Максимальная уставка для соленоидной кривой
		/// </summary>
		public const int MAX_CURRENT_TD = 12500;

		/// <summary>
		///     Максимальная уставка для кривых защиты по температуре
		/// </summary>
		internal const int MAX_CURRENT_TELI = 6000;

		/// <summary>
		///     Максимальная уставка для кривых защиты по температуре
		/// </summary>
		public const int MAX_CURRENT_TELA = 6000;

		/// <summary>
		///     Минимальное значение для кривых
		/// </summary>
		internal const int MIN_CURRENT = 10;
	}
}
