namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Hash codes that do not change between runs, processes or framework versions (unlike
	///  GetHashCode of strings and reference types), so a stored circuit hash can be compared with
	///  a newly computed one.
	/// </summary>
	internal static class HashCodeUtility
	{
		private const int SEED = 17;
		private const int FACTOR = 31;

		/// <summary>
		///  Combines hash codes in their order: ((17 * 31 + h0) * 31 + h1) ... Overflow wraps.
		///  Example: (1, 2) gives (17 * 31 + 1) * 31 + 2 = 16370.
		/// </summary>
		public static int CombineHashCodes(params int[] hashCodes)
		{
			unchecked
			{
				var hash = SEED;
				if (hashCodes != null)
				{
					foreach (var h in hashCodes)
						hash = hash * FACTOR + h;
				}
				return hash;
			}
		}

		/// <summary>
		///  An int is its own persistent hash code.
		/// </summary>
		public static int GetPersistentHashCode(int value)
		{
			return value;
		}
	}
}
