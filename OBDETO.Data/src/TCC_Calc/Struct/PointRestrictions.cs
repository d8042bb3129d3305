using System;
using System.Collections.Generic;

namespace OBDETO.Data.TCC_Calc.Struct
{
	/// <summary>
	/// Ограничения графика ТХ.
	/// </summary>
	class PointRestrictions
	{
		#region Fields
		/// <summary>
		/// Массив границ по оси Т.
		/// </summary>
		private List<double> _t;
		/// <summary>
		/// Массив границ по оси I(Ток).
		/// </summary>
		private List<double> _i; 
		#endregion

		#region Properties
		/// <summary>
		/// Точки ограничений по оси Т.
		/// </summary>
		public List<double> T
		{
			get { return _t; }
		}
		/// <summary>
		/// Точки ограничений по оси I.
		/// </summary>
		public List<double> I
		{
			get { return _i; }
		}
		/// <summary>
		/// Возвращает кол-во точек графика
		/// </summary>
		public int Size
		{
			// Counts T entries; AddPoints keeps both lists the same length.
			get { return _t.Count; }
		}
		#endregion
		/// <summary>
		/// Конструктор инициализации.
		/// </summary>
		public PointRestrictions()
		{
			_t = new List<double>();
			_i = new List<double>();
		}
		/// <summary>
		/// Добавляет точку.
		/// </summary>
		/// <param name="t">Координата t</param>
		/// <param name="i">Координата i</param>
		public void AddPoints(double t, double i)
		{
			_t.Add(t);
			_i.Add(i);
		}
		/// <summary>
		/// Сортирует точки в контейнере.
		/// </summary>
		public void Sort()
		{
			_t.Sort();
			_t.Reverse();
			_i.Sort();
		}
	}
}
