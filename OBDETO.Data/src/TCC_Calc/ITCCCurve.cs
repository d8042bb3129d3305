/*
 * Time-current curve contract extending IDerivative that maps i to t and t to i, reads and writes
 * numbered settings through an indexer with descriptions, and exposes subtypes and read-only limit
 * parameters.
 */
using System.Collections.Generic;
using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc
{
	public interface ITCCCurve : IDerivative
	{
		double FunctionTcc_t(double i);
		double FunctionTcc_i(double t);
		double EquationTangent(double i, double iCurrent);

		string SubType { get; set; }
		SettingParam DescriptionSetting(int numberSetting);
		List<string> SubTypes { get; }


		double this[int numberSetting] { get; set; }

		#region Интерфейсы для получения параметров
		double Ip { get; }
		double Ias { get; }
		double Imax { get; }
		double Tmax { get; }
		double Tmin { get; }
		double TmaxInv { get; }
		#endregion
	}
}
