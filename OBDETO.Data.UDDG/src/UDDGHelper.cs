using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Помощник UDDG: persistent hash codes, null-safe comparisons and trigger type checks.
	///  In the "_Safe" sequence methods a null sequence counts as an empty one.
	/// </summary>
	public static class UDDGHelper
	{
		#region Persistent hash codes
		internal static int GetHashCodeP(this int value) => HashCodeUtility.GetPersistentHashCode(value);

		internal static int GetHashCodeP(this uint value) => HashCodeUtility.GetPersistentHashCode(unchecked((int)value));

		/// <summary>
		///  Folds the 64 bits of the double, so equal values (and only those, bar collisions) hash
		///  alike; 0.0 and -0.0 differ in their bits, but compare equal, so both give the hash of 0.
		/// </summary>
		internal static int GetHashCodeP(this double value)
		{
			if (value == 0d)
				return HashCodeUtility.GetPersistentHashCode(0);
			var bits = BitConverter.DoubleToInt64Bits(value);
			return HashCodeUtility.GetPersistentHashCode(unchecked((int)bits ^ (int)(bits >> 32)));
		}

		/// <summary>
		///  An enum value hashes as its number, not its name, so aliases of a member hash alike.
		/// </summary>
		internal static int GetHashCodeP<T>(this T value) where T : struct, Enum
			=> HashCodeUtility.GetPersistentHashCode(unchecked((int)Convert.ToInt64(value)));

		/// <summary>
		///  A null object gives the hash of 0.
		/// </summary>
		internal static int GetHashCodeP_Safe(this IPersistentHashCode obj)
			=> obj == null ? HashCodeUtility.GetPersistentHashCode(0) : obj.GetPersistentHashCode();

		/// <summary>
		///  Order matters: the item hashes are combined in sequence order.
		/// </summary>
		internal static int GetHashCodeP_Safe<T>(this IEnumerable<T> items) where T : IPersistentHashCode
		{
			if (items == null)
				return HashCodeUtility.CombineHashCodes();
			return HashCodeUtility.CombineHashCodes(items.Select(o => GetHashCodeP_Safe(o)).ToArray());
		}

		/// <summary>
		///  Order does not matter: the item hashes are sorted before they are combined, so the same
		///  items in any order give the same hash.
		/// </summary>
		internal static int GetHashCodeP_Orderless_Safe<T>(IEnumerable<T> items) where T : IPersistentHashCode
		{
			if (items == null)
				return HashCodeUtility.CombineHashCodes();
			return HashCodeUtility.CombineHashCodes(items.Select(o => GetHashCodeP_Safe(o)).OrderBy(o => o).ToArray());
		}
		#endregion

		#region Comparisons
		/// <summary>
		///  Two nulls are equal; a null and an object are not.
		/// </summary>
		internal static bool EqualsSafe<T>(T a, T b) where T : class
		{
			if (ReferenceEquals(a, b))
				return true;
			if (a == null || b == null)
				return false;
			return a.Equals(b);
		}

		/// <summary>
		///  The same items in the same order.
		/// </summary>
		internal static bool SequenceEqualSafe<T>(IEnumerable<T> a, IEnumerable<T> b)
		{
			return (a ?? Enumerable.Empty<T>()).SequenceEqual(b ?? Enumerable.Empty<T>());
		}

		/// <summary>
		///  The same items, each as many times, in any order. Example: {1, 2, 2} and {2, 1, 2} are
		///  the same; {1, 2, 2} and {1, 1, 2} are not.
		/// </summary>
		internal static bool SameSequenceSafe<T>(IEnumerable<T> a, IEnumerable<T> b)
		{
			var rest = (b ?? Enumerable.Empty<T>()).ToList();
			foreach (var item in a ?? Enumerable.Empty<T>())
			{
				var idx = rest.FindIndex(o => Equals(o, item));
				if (idx < 0)
					return false;
				rest.RemoveAt(idx);
			}
			return rest.Count == 0;
		}
		#endregion

		#region Trigger types
		// The name of a trigger type lists its inputs (see eTriggerTypes).

		/// <summary>
		///  The trigger has the D and C inputs (DC, DCR, DCS, DCRS).
		/// </summary>
		public static bool IsDC(eTriggerTypes type) => type.ToString().StartsWith("DC");

		/// <summary>
		///  The trigger has the S input (DCS, DCRS, RS).
		/// </summary>
		public static bool IsS(eTriggerTypes type) => type.ToString().Contains('S');

		/// <summary>
		///  The trigger has the R input (DCR, DCRS, RS).
		/// </summary>
		public static bool IsR(eTriggerTypes type) => type.ToString().Contains('R');
		#endregion
	}
}
