using System;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Схема УДДГ: one slot of the device (a user-defined signal) with its name, group and
	///  circuit. A slot with no circuit is an empty one.
	/// </summary>
	[Serializable]
	public sealed class UDDGSchema
	{
		/// <summary>
		///  Номер слота, from 0; names carry the prefix "Id + 1. "
		/// </summary>
		[XmlAttribute]
		public byte Id { get; set; }

		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public string GroupName { get; set; }

		/// <summary>
		///  Включать в профиль аварии
		/// </summary>
		[XmlAttribute]
		public bool IncInFltProf { get; set; }

		public UDDGCircuit Circuit { get; set; }

		[XmlIgnore]
		public int ElementCount => Circuit != null ? Circuit.ElementCount : 0;

		[XmlIgnore]
		public int LinkCount => Circuit != null ? Circuit.LinkCount : 0;

		/// <summary>
		///  No circuit, a circuit with nothing but its output signal, or the stock layout whose
		///  inputs are both the empty signal 0: none of them does anything.
		/// </summary>
		[XmlIgnore]
		public bool IsCircuitEmpty => Circuit == null || Circuit.IsRealEmpty || Circuit.IsDefaultEmpty;

		/// <summary>
		///  Full copy: the circuit is cloned too.
		/// </summary>
		public UDDGSchema Clone()
		{
			var o = (UDDGSchema)MemberwiseClone();
			if (Circuit != null)
				o.Circuit = Circuit.Clone();
			return o;
		}

		#region Name prefix
		/// <summary>
		///  Slot idx (from 0) names begin with "idx + 1. ", e.g. slot 0 with "1. ".
		/// </summary>
		private static string GetPrefix(int idx) => string.Format("{0}. ", idx + 1);

		/// <summary>
		///  The name with its slot prefix. A name that has the prefix already is not prefixed twice;
		///  null counts as an empty name.
		/// </summary>
		public static string GetNameWithPrefix(string name, int idx)
		{
			return GetPrefix(idx) + GetNameWithoutPrefix(name ?? "", idx);
		}

		/// <summary>
		///  The name without its slot prefix; a name without the prefix (or null) is returned as is.
		/// </summary>
		public static string GetNameWithoutPrefix(string name, int idx)
		{
			var prefix = GetPrefix(idx);
			return name != null && name.StartsWith(prefix, StringComparison.Ordinal)
				? name.Substring(prefix.Length)
				: name;
		}

		public string GetNameWithPrefix() => GetNameWithPrefix(Name, Id);

		public string GetNameWithPrefix(int idx) => GetNameWithPrefix(Name, idx);

		public string GetNameWithoutPrefix(int idx) => GetNameWithoutPrefix(Name, idx);
		#endregion

		public override string ToString() => GetNameWithPrefix();
	}
}
