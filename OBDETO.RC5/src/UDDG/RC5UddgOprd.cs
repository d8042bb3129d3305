/*
 * Describes one element of a UDDG expression: its index, a type stored as an int with an enum
 * view, input details and an optional array of DS/DP values. The enum-typed properties are skipped
 * by XML and read or write the int attributes, so the int fields are what gets stored. Sorting and
 * cloning act on the values array.
 */
using System;
using System.Linq;
using TEL = CYDENOR;

namespace OBDETO.RC5.UDDG
{
	[Serializable]
	public sealed class RC5UddgOprd
	{
		#region Элемент выражения
		[System.Xml.Serialization.XmlAttribute("Idx")]
		public int Index { get; set; }

		[System.Xml.Serialization.XmlAttribute("Type")]
		public int iType { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		public OBDETO.RC5.Enums.CStngsUDDG_oprdTypes Type { get => (Enums.CStngsUDDG_oprdTypes)iType; set => iType = (int)value; }

		[System.Xml.Serialization.XmlAttribute("SubType")]
		public int SubType { get; set; }

		/// <summary>
		/// Для параметра со значением 'Сигнал' - это номер задействованного сигнала.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("InpIdx")]
		public int InpIdx { get; set; }

		[System.Xml.Serialization.XmlAttribute("InpType")]
		public int iInpType { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		public OBDETO.RC5.Enums.CStngsUDDG_inpTypes InpType { get => (Enums.CStngsUDDG_inpTypes)iInpType; set => iInpType = (int)value; }

		[System.Xml.Serialization.XmlAttribute("InpAssign")]
		public int iInpAssign { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		public OBDETO.RC5.Enums.CStngsUDDG_logInpTypes InpAssign { get => (Enums.CStngsUDDG_logInpTypes)iInpAssign; set => iInpAssign = (int)value; }

		[System.Xml.Serialization.XmlAttribute("Val")]
		public int Val { get; set; }

		[System.Xml.Serialization.XmlArray("Values")]
		[System.Xml.Serialization.XmlArrayItem("i")]
		public RC5Val[] Values { get; set; }

		public bool ShouldSerializeValues() { return this.Values != null && this.Values.Length > 0; }
		#endregion

		/// <summary>
		/// True for S and P; S is the incoming-signal type, and every other type counts as an
		/// operator, so IsOperator and IsIncomingSignal are always opposites.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool NeedVal { get => TEL.Common.Helper.In<Enums.CStngsUDDG_oprdTypes>(Type, Enums.CStngsUDDG_oprdTypes.S, Enums.CStngsUDDG_oprdTypes.P); }

		[System.Xml.Serialization.XmlIgnore]
		public bool IsOperator { get => Type != Enums.CStngsUDDG_oprdTypes.S; }


		[System.Xml.Serialization.XmlIgnore]
		public bool IsIncomingSignal { get => Type == Enums.CStngsUDDG_oprdTypes.S; }


		public void SortValues()
		{
			if (Values == null) return;
			this.Values = this.Values.OrderBy(o => o.DS).ThenBy(o => o.DP).ToArray();
		}


		public RC5UddgOprd Clone()
		{
			// MemberwiseClone copies the scalar fields; the Values array is rebuilt from cloned
			// elements so the copy shares none of them.
			RC5UddgOprd r = (RC5UddgOprd)this.MemberwiseClone();
			if (this.Values != null)
				r.Values = this.Values.Select(o => o.Clone()).ToArray();
			return r;
		}


		/// <summary>
		/// A null Values array shows as -1 values and an empty one as 0.
		/// </summary>
		public override string ToString() { return TEL.Common.Helper.Fill("Idx={0}, {1}, {2}vals", this.Index, this.Type, this.Values == null ? -1 : this.Values.Length); }

	}
}
