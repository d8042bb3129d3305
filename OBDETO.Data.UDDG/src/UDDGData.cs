using System.Collections.Generic;
using System.Linq;
using System;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	/// Represents a Soft UDDG document
	/// </summary>
	[Serializable]
	public sealed class UDDGData
	{
		/// <summary>
		/// An array of the schemes
		/// </summary>
		public UDDGSchema[] Schemes
		{
			// Returns a new array on every read, so callers cannot change the internal list
			// through it; repeated reads in loops each allocate a copy.
			get { return fSchemes.ToArray(); }
			// Copies the given array into a new list; a null value throws here instead of leaving
			// the collection null.
			set { fSchemes = new List<UDDGSchema>(value); }
		}

		/// <summary>
		/// Gets the scheme by it's ID
		/// </summary>
		/// <param name="schemeId">The ID</param>
		/// <returns>An instance of UDDGSchema</returns>
		public UDDGSchema GetScheme(int schemeId)
		{
			// Never null in practice, because the Schemes getter always builds an array; if
			// several schemes share an ID, the first in list order wins.
			return Schemes != null ?
				Schemes.FirstOrDefault(o => o.Id == schemeId) : null;
		}

		/// <summary>
		/// Adds a new scheme to a collection
		/// </summary>
		/// <param name="scheme">The scheme to add</param>
		public void AddScheme(UDDGSchema scheme)
		{
			fSchemes.Add(scheme);
		}

		/// <summary>
		/// Removes a scheme from the collection by a scheme ID
		/// </summary>
		/// <param name="schemeId">The scheme to remove</param>
		/// <returns>True if the scheme is removed; false otherwise</returns>
		public bool RemoveScheme(int schemeId)
		{
			// Removes every scheme with that ID, not only the first.
			return fSchemes.RemoveAll(o => o.Id == schemeId) > 0;
		}

		/// <summary>
		/// Sorting the schemes and their contained elements by their ID
		/// </summary>
		public void SortValues()
		{
			// The constructor and the Schemes setter never leave this null, so this guard only
			// matters for instances created without the constructor.
			if(fSchemes == null) {
				return;
			}

			// Sort the schemes
			fSchemes = Schemes.OrderBy(o => o.Id).ToList();

			// Schemes without a circuit are kept in the sorted order, but they have no elements to
			// sort.
			foreach(var scheme in fSchemes) {
				if(scheme.Circuit != null) {
					scheme.Circuit.SortValues();
				}
			}
		}

		/// <summary>
		/// Filtering all arrays by the given scheme IDs
		/// </summary>
		/// <param name="schemeIds">The array of scheme IDs</param>
		public void FilterSchemes(int[] schemeIds)
		{
			// A null or empty ID array leaves the collection unchanged rather than clearing it.
			if(fSchemes != null && schemeIds != null && schemeIds.Length > 0) {
				fSchemes = fSchemes.
					Where(o => schemeIds.Contains((int)o.Id)).
					OrderBy(o => o.Id).
					ToList();
			}
		}

		/// <summary>
		/// Gets the total amount of logical elements from all schemes
		/// </summary>
		/// <returns>The total amount of logical elements</returns>
		public int GetElementCount()
		{
			var result = 0;
			foreach(var scheme in Schemes) {
				// Schemes with no elements are skipped before Circuit is touched, because an empty
				// scheme can have a null Circuit.
				if(scheme.ElementCount <= 0) {
					continue;
				}

				// Checking each scheme's elements
				foreach(var element in scheme.Circuit.Elements) {
					// Skipping OutSignals
					if(element.IsOperator && !(element is UDDGOutSignal)) { result++; }
				}
			}

			return result;
		}

		/// <summary>
		/// Computes hashes for all schemes
		/// </summary>
		public void ComputeHashes()
		{
			if(Schemes != null) {
				foreach(var scheme in Schemes) {
					if(scheme.Circuit != null) {
						scheme.Circuit.ComputeHash();
					}
				}
			}
		}

		/// <summary>
		/// Creates a full copy of the current instance
		/// </summary>
		/// <returns>A full copy of the current instance</returns>
		public UDDGData Clone()
		{
			// MemberwiseClone alone would share the scheme list, so the list and each scheme are
			// cloned separately below.
			var retVal = (UDDGData)MemberwiseClone();
			if(fSchemes != null) {
				retVal.fSchemes = fSchemes.Select(o => o.Clone()).ToList();
			}

			return retVal;
		}

		/// <summary>
		/// Creates an instance of class
		/// </summary>
		public UDDGData()
		{
			fSchemes = new List<UDDGSchema>();
		}

		/// <summary>
		/// A list of the schemes
		/// </summary>
		private List<UDDGSchema> fSchemes;
	}
}
