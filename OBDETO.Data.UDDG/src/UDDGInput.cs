/*
 * Models one input contact: a ContactBase with an input group added to its index and type. The
 * group is part of XML output, equality, the runtime hash and the persistent hash, so two contacts
 * that differ only in group are neither equal nor interchangeable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Класс, описывающий контакт ALD программы
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class UDDGInput : ContactBase
	{
		public UDDGInput(int index, eContactTypes type, eInputGroups group) : base(index, type)
		{
			Group = group;
		}

		public UDDGInput()
			: this(0, eContactTypes.Direct, eInputGroups.None)
		{
		}

		[XmlAttribute]
		public eInputGroups Group { get; set; }

		/// <summary>
		/// The parameterless constructor also sets None, so an omitted attribute reads back as
		/// None.
		/// </summary>
		public bool ShouldSerializeGroup()
		{
			return Group != eInputGroups.None;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as UDDGInput);
		}

		public bool Equals(UDDGInput other)
		{
			return
				other != null &&
				base.Equals(other) &&
				Group == other.Group
			;
		}

		public override int GetHashCode()
		{
			var hashCode = base.GetHashCode();
			hashCode = hashCode * -1521134295 + Group.GetHashCode();
			return hashCode;
		}

		public override int GetPersistentHashCode()
		{
			return HashCodeUtility.CombineHashCodes(
					base.GetPersistentHashCode(),
					UDDGHelper.GetHashCodeP(Group)
				)
			;
		}

		/// <summary>
		///  Строка компактного описания списка входов
		/// </summary>
		/// <param name="items">Список входов</param>
		/// <returns>Компактная строка, описывающая список входов</returns>
		public static string GetShortName(IEnumerable<UDDGInput> items)
		{
			// A null list yields null rather than an empty string.
			return items == null
				? null
				: GetShortName_internal(items.Select(o => (ContactBase)o))
			;
		}

		public override string ToString()
		{
			// Example: group D, type Inverse, index 2 gives "D.Inverse.2".
			return string.Format("{0}.{1}.{2}", Group, Type, Index);
		}
	}
}
