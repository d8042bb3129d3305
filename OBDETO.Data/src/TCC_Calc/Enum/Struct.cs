using System;

namespace OBDETO.Data.TCC_Calc.Enum
{
	/// <summary>
	/// The type is a byte, so only eight flags fit; six bits are used now.
	/// </summary>
	[Flags]
	internal enum TabulatorOption : byte
	{
		/// <summary>
		/// Тиражирование срабатывающей характеристики в невобохидимых случаях
		/// Раяоняется замене условий
		/// ((d->ParentCurve()->TypeTCC() >= 69) && (d->ParentCurve()->TypeTCC() < 72) || (d->ParentCurve()->TypeTCC() >= T_TELFR) && (t > 0.4) && (t < 0.84))) 
		/// на
		/// (t == "значению из какой то БД")
		/// </summary>
		Default = 0b_00000000,


		/// <summary>
		/// Удаляются дублирующие точки в начале и конце срабатывающей характеристики
		/// </summary>
		Trim = 0b_00000001,


		/// <summary>
		/// В ф-ции Fi коэффициент дробления (по умолчанию 2, строка 169/350 в StructCalc.cpp) равен 1 ("неделение").
		/// </summary>
		Halving = 0b_00000010,




		FastMath = 0b_00000100,





		/// <summary>
		/// Фиксится ошибка в расчете.
		/// Ошибка начинает рассчитываться с первой точки - таким образом ошибка считается намного точнее - это основной плюс.
		/// </summary>
		ModifErrorCalc = 0b_00001000,


		/// <summary>
		/// Изменение алгоритма calcRestrictions
		/// При переборе точек в цикле for isIncludePoint равно true и не перезаписывается.
		/// Добавление новой точки в результирующую характеристику только если модуль очередной добавляемой точки превышает 
		/// модуль предыдущей добавленной точки (то самое - по кол-ву точек достигается превосходство).
		/// </summary>
		ModifCalcRestrictions = 0b_00010000,

		/// <summary>
		/// Использование переменных с плавающей точкой
		/// </summary>
		Float = 0b_00100000,


		/// <summary>
		/// Combined values are only ORs of the single flags above, so they do not add new bits.
		/// </summary>
		Default_Trim = (Trim),

		Default_Halving = (Halving),

		Halving_Trim = (Halving | Trim),

		FastMath_Halving_Trim = FastMath | Halving_Trim,

		Halving_Trim_ModificationCalcRestrictions = (Halving | Trim | ModifCalcRestrictions),

		Halving_Trim_ModificationCalcError = (Halving | Trim | ModifErrorCalc),

		Halving_Trim_ModificationCalcRestrictions_Error = (Halving | Trim | ModifCalcRestrictions | ModifErrorCalc),

	}

	/// <summary>
	/// Starts at 1, so a zero ErrorOption matches no named method.
	/// </summary>
	internal enum ErrorOption { ErrorLogSpace = 1, ErrorTangs, ErrorMaxHalving_Abs, ErrorMaxHalving_Rel }
}
