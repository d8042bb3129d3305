using System;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Класс, описывающий оператор ALD программы
	/// </summary>
	[Serializable]
	public partial class UDDGOperator : UDDGElement
	{
		protected UDDGOperator(uint id, uint x, uint y)
			: base(id, x, y)
		{
			ID = id;
			X = x;
			Y = y;
		}

		/// <summary>
		///  Признак "оператор"
		/// </summary>
		public override bool IsOperator => true;

		public override bool Equals(object obj)
		{
			return Equals(obj as UDDGOperator);
		}

		/// <summary>
		/// Besides ID and position, compares InputCount and LegacyOperator. Both are computed by
		/// the derived class, so equality follows its rules.
		/// </summary>
		protected bool Equals(UDDGOperator other)
		{
			return
				other != null &&
				base.Equals(other) &&
				InputCount == other.InputCount &&
				LegacyCode == other.LegacyCode
				;
		}

		/// <summary>
		/// LegacyOperator as a number, or -1 where it throws, as it does for a trigger whose input
		/// count is outside its table (a new trigger has 0 or 1), so hashing and comparing do not.
		/// </summary>
		private int LegacyCode
		{
			get
			{
				try { return (int)LegacyOperator; }
				catch (Exception) { return -1; }
			}
		}

		public override int GetHashCode()
		{
			var hashCode = base.GetHashCode();
			hashCode = hashCode * -1521134295 + InputCount.GetHashCode();
			hashCode = hashCode * -1521134295 + LegacyCode.GetHashCode();
			return hashCode;
		}

		public override int GetPersistentHashCode()
		{
			return HashCodeUtility.CombineHashCodes(
					base.GetPersistentHashCode(),
					UDDGHelper.GetHashCodeP(InputCount),
					UDDGHelper.GetHashCodeP(LegacyCode)
				)
			;
		}
	}
}
