/*
 * Holds the summary of one tabulation error check: the points with the largest relative and
 * largest absolute error, plus counters and a type label. It formats them as tab-separated text.
 */
using System;
using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc.Tabulator.Error
{
	internal class TabError
	{
		public PointError MaxRel = new PointError();

		public PointError MaxAbs = new PointError();

		public int Bor;

		public int Count;

		public int CountTab;

		public string Type;

		public TabError(string type, int bor, PointError maxR, PointError MaxA, int count, int countTab)
		{
			Bor = bor;
			Count = count;
			MaxAbs = MaxA;
			MaxRel = maxR;
			CountTab = countTab;
			Type = type;
		}

		public TabError()
		{
		}

		/// <summary>
		/// "Rel" puts Bor before the relative-error point, and "Abs" gives only the absolute-error
		/// point. Any other string, including one that differs only in case, throws.
		/// </summary>
		public string ToString(string typeError)
		{
			if (typeError.Equals("Rel"))
			{
				return Bor.ToString() + "\t" + MaxRel.ToString() + "\t" + Type;
			}
			if (typeError.Equals("Abs"))
			{
				return "\t" + MaxAbs.ToString() + "\t" + Type;
			}
			throw new Exception("There is no such type of error, enter {\"Rel\"} or {\"Abs\"}");
		}

		public override string ToString()
		{
			return Bor.ToString() + "\t" + MaxRel.ToString() + "\t" + MaxAbs.ToString() + "\t" + Count.ToString() + "\t" + CountTab.ToString() + "\t" + Type;
		}
	}
}
