namespace OBDETO.Data.TCC_Calc.Struct
{
	/// <summary>
	///     Точка на кривой
	/// </summary>
	internal struct FPoint
	{
		/// <summary>
		///     Ток
		/// </summary>
		public float I;

		/// <summary>
		///     Время абсолютно
		/// </summary>
		public float T;

		/// <summary>
		/// Parameters are given time first, then current. ToString prints them the other way round,
		/// current first.
		/// </summary>
		public FPoint(float t, float i)
		{
			T = t;
			I = i;
		}

		/// <summary>
		///     Переопределение метода ToString для класса
		/// </summary>
		public override string ToString()
		{
			return I.ToString("0.000000000000") + "\t" + T.ToString("0.000000000000");
		}
	}

	/// <summary>
	/// Error record for one tabulated point: the function point and its two error values.
	/// </summary>
	internal struct PointError
	{
		/// <summary>
		///     Точка функции
		/// </summary>
		public Point FuncPoint;

		public double Res;

		public double Abs;

		/// <summary>
		/// Parameters are given in the order point, Res, Abs.
		/// </summary>
		public PointError(Point funcPoint, double res, double abs)
		{
			Abs = abs;
			Res = res;
			FuncPoint = funcPoint;
		}

		/// <summary>
		///     Переопределение метода ToString для класса
		/// </summary>
		public override string ToString()
		{
			return FuncPoint.I.ToString("0.000000000000") + "\t" + FuncPoint.T.ToString("0.000000000000") + "\t" + Res.ToString("0.000000000000") + "\t" + Abs.ToString("0.000000000000");
		}
	}
}
