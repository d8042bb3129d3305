using System;
using OBDETO.Data.Nodes;
using CYDENOR.Common;

namespace OBDETO.Data
{
	/// <summary>
	/// Минимальная информация об устройстве
	/// </summary>
	public class CMminInfo
	{
		/// <summary>
		/// Минимальная информация об устройстве
		/// </summary>
		/// <param name="series">Серия устройства</param>
		/// <param name="rcType">Тип конфигурации</param>
		/// <param name="subFunc">Субфункциональность</param>
		/// <param name="fwVer">Версия прошивки</param>
		public CMminInfo(eDevSeries series, int rcType, int? subFunc = null, Version fwVer = null)
		{
			// SubFunc and FwVer may stay null when the caller does not know them.
			this.DevSeries = series;
			this.RCType = rcType;
			this.SubFunc = subFunc;
			this.FwVer = fwVer;
		}

		/// <summary>
		/// Минимальная информация об устройстве
		/// </summary>
		/// <param name="recloser">Устройство</param>
		/// <param name="fwVer">Версия прошивки</param>
		/// <param name="funcConf">Функциональная конфигурация</param>
		public CMminInfo(RecloserNode recloser, Version fwVer, CMFuncConf funcConf)
			: this(recloser.Series, recloser.RCType, recloser.SubFunctionality, fwVer)
		{
			// FuncConf is set only by this constructor and stays null with the other one.
			this.FuncConf = funcConf;
		}

		/// <summary>
		/// Серия устройства
		/// </summary>
		public eDevSeries DevSeries { get; set; }

		/// <summary>
		/// Тип конфигурации
		/// </summary>
		public int RCType { get; private set; }

		/// <summary>
		/// Субфункциональность
		/// </summary>
		public int? SubFunc { get; private set; }

		/// <summary>
		/// Версия прошивки
		/// </summary>
		public Version FwVer { get; private set; }

		/// <summary>
		/// Функциональная конфигурация
		/// </summary>
		public CMFuncConf FuncConf { get; private set; }
	}
}
