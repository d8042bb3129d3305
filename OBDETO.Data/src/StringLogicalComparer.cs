namespace OBDETO.Data
{
	/// <summary>
	///     String logical comparison, e.g. Windows Explorer style comparison (CompareTo() wannabe).
	/// </summary>
	public class StringLogicalComparer
	{
		/// <summary>
		///     Compares two strings using a logical comparison algorithm. This operates the same way that the built
		///     in string comparison except special handling is done to embedded numbers within the strings. For example,
		///     "abc" is arithmetically less than "abd"; similarly, "123" is less than "456". But what about "1.0E+23"
		///     versus "1.2E+23"? The built-in comparison will tell you that "1.0E+23" is greater since it does its
		///     compare character by character, not taking the contextual meaning of a number into account. The logical
		///     comparison does the latter.
		/// </summary>
		/// <param name="s1">The first string to compare.</param>
		/// <param name="s2">The second string to compare.</param>
		/// <returns>
		///     -1: s1 is less than s2
		///     0 : s1 equals s2
		///     1 : s1 is greater than s2
		/// </returns>
		public static int Compare(string s1, string s2)
		{
			// A null string sorts before an empty string, and an empty string sorts before any
			// non-empty string.
			if (s1 == null && s2 == null)
			{
				return 0;
			}
			if (s1 == null)
			{
				return -1;
			}
			if (s2 == null)
			{
				return 1;
			}
			if (s1.Equals(string.Empty) && s2.Equals(string.Empty))
			{
				return 0;
			}
			if (s1.Equals(string.Empty))
			{
				return -1;
			}
			if (s2.Equals(string.Empty))
			{
				return 1;
			}
			// A string that starts with a letter or digit sorts after one that starts with
			// punctuation or another symbol.
			bool isAlnum1 = char.IsLetterOrDigit(s1[0]);
			bool isAlnum2 = char.IsLetterOrDigit(s2[0]);
			if (isAlnum1 && !isAlnum2)
			{
				return 1;
			}
			if (!isAlnum1 && isAlnum2)
			{
				return -1;
			}
			int pos1 = 0;
			int pos2 = 0;
			int result = 0;
			do
			{
				bool isD1 = char.IsDigit(s1[pos1]);
				bool isD2 = char.IsDigit(s2[pos2]);
				if (!isD1 && !isD2)
				{
					bool isL1 = char.IsLetter(s1[pos1]);
					bool isL2 = char.IsLetter(s2[pos2]);
					if ((isL1 && isL2) || (!isL1 && !isL2))
					{
						if (isL1 && isL2)
						{
							// Letters compare without regard to case. Other symbols compare by
							// their character code.
							result = char.ToLower(s1[pos1]).CompareTo(char.ToLower(s2[pos2]));
						}
						else
						{
							result = s1[pos1].CompareTo(s2[pos2]);
						}
						if (result != 0)
						{
							return result;
						}
					}
					else
					{
						// At the same position, a non-letter symbol sorts before a letter.
						if (!isL1 && isL2)
						{
							return -1;
						}
						if (isL1 && !isL2)
						{
							return 1;
						}
					}
				}
				else if (isD1 && isD2)
				{
					// CompareNum moves both positions to the last digit of each run, so the
					// increments below step past the whole number.
					result = CompareNum(s1, ref pos1, s2, ref pos2);
					if (result != 0)
					{
						return result;
					}
				}
				else
				{
					// At the same position, a digit sorts before any non-digit.
					if (isD1)
					{
						return -1;
					}
					if (isD2)
					{
						return 1;
					}
				}
				pos1++;
				pos2++;
				if (pos1 >= s1.Length && pos2 >= s2.Length)
				{
					return 0;
				}
				// When s1 runs out first it is a prefix of s2, so it sorts lower. When the loop
				// ends because s2 ran out, the final return puts s1 higher.
				if (pos1 >= s1.Length)
				{
					return -1;
				}
			}
			while (pos2 < s2.Length);
			return 1;
		}

		/// <summary>
		/// Compares two digit runs by value, ignoring leading zeros. Example: "007" vs "12"
		/// compares as 7 against 12, giving -1.
		/// </summary>
		private static int CompareNum(string s1, ref int i1, string s2, ref int i2)
		{
			int nzStart1 = i1;
			int nzStart2 = i2;
			int end1 = i1;
			int end2 = i2;
			ScanNumEnd(s1, i1, ref end1, ref nzStart1);
			ScanNumEnd(s2, i2, ref end2, ref nzStart2);
			int start1 = i1;
			i1 = end1 - 1;
			int start2 = i2;
			i2 = end2 - 1;
			int nzLength1 = end1 - nzStart1;
			int nzLength2 = end2 - nzStart2;
			// After leading zeros are removed, a longer run of digits means a larger number.
			if (nzLength1 < nzLength2)
			{
				return -1;
			}
			if (nzLength1 > nzLength2)
			{
				return 1;
			}
			int j1 = nzStart1;
			int j2 = nzStart2;
			int cmp;
			while (j1 <= i1)
			{
				cmp = s1[j1].CompareTo(s2[j2]);
				if (cmp != 0)
				{
					return cmp;
				}
				j1++;
				j2++;
			}
			int length1 = end1 - start1;
			int length2 = end2 - start2;
			// When the values are equal, the run with more leading zeros sorts first: "007" comes
			// before "7".
			if (length1 == length2)
			{
				return 0;
			}
			if (length1 > length2)
			{
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Sets end to just past the last digit, and nzStart to the first digit that is not a
		/// leading zero. For "0" alone, nzStart equals end, which gives a length of zero.
		/// </summary>
		private static void ScanNumEnd(string s, int start, ref int end, ref int nzStart)
		{
			nzStart = start;
			end = start;
			bool leadingZeros = true;
			while (char.IsDigit(s[end]))
			{
				if (leadingZeros && s[end].Equals('0'))
				{
					nzStart++;
				}
				else
				{
					leadingZeros = false;
				}
				end++;
				if (end >= s.Length)
				{
					break;
				}
			}
		}
	}
}
