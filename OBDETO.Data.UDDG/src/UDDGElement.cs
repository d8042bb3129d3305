using System;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Базовый класс многих конвертных элементов ALD-компонентов
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(UDDGTrigger))]
	[XmlInclude(typeof(UDDGInSignal))]
	[XmlInclude(typeof(UDDGRelay))]
	[XmlInclude(typeof(UDDGLogicGate))]
	[XmlInclude(typeof(UDDGOutSignal))]
	[XmlInclude(typeof(UDDGDelay))]
	public partial class UDDGElement : IPersistentHashCode
	{
		protected UDDGElement()
		{
		}

		/// <summary>
		///  Конструктор
		/// </summary>
		/// <param name="id">ИД ALD-компонента</param>
		/// <param name="x">Координата X расположения ALD-компонента на программной области</param>
		/// <param name="y">Координата Y расположения ALD-компонента на программной области</param>
		protected UDDGElement(uint id, uint x, uint y)
		{
			ID = id;
			X = x;
			Y = y;
		}

		/// <summary>
		///  ИД элемента
		/// </summary>
		[XmlAttribute]
		public uint ID { get; set; }

		/// <summary>
		///  Координата X
		/// </summary>
		[XmlAttribute]
		public uint X { get; set; }

		/// <summary>
		///  Координата Y
		/// </summary>
		[XmlAttribute]
		public uint Y { get; set; }

		/// <summary>
		///  Указатель на набор параметров
		/// </summary>
		[XmlAttribute]
		public ushort StngsIdx{ get; set; }

		/// <summary>
		/// A zero settings index is not written. On reading, the missing attribute leaves the
		/// default 0.
		/// </summary>
		public bool ShouldSerializeStngsIdx()
		{
			return StngsIdx > 0;
		}

		/// <summary>
		///  Временное поле для быстрого поиска
		/// </summary>
		[XmlIgnore]
		public virtual string Designation { get; set; }

		public override bool Equals(object obj)
		{
			return Equals(obj as UDDGElement);
		}

		/// <summary>
		/// Only ID and position take part. Elements that differ only in StngsIdx or Designation
		/// compare equal.
		/// </summary>
		protected bool Equals(UDDGElement other)
		{
			return
				other != null &&
				ID == other.ID &&
				X == other.X &&
				Y == other.Y;
		}

		/// <summary>
		/// The hash must use exactly the fields of Equals. Multiplication overflow wraps in the
		/// default unchecked context.
		/// </summary>
		public override int GetHashCode()
		{
			var hashCode = 352033288;
			hashCode = hashCode * -1521134295 + ID.GetHashCode();
			hashCode = hashCode * -1521134295 + X.GetHashCode();
			hashCode = hashCode * -1521134295 + Y.GetHashCode();
			return hashCode;
		}

		/// <summary>
		/// Combines the same three fields as Equals, through the persistent helper instead of
		/// GetHashCode.
		/// </summary>
		public virtual int GetPersistentHashCode()
		{
			return HashCodeUtility.CombineHashCodes(
					UDDGHelper.GetHashCodeP(ID),
					UDDGHelper.GetHashCodeP(X),
					UDDGHelper.GetHashCodeP(Y)
				)
			;
		}

		/// <summary>
		///  Получить тип порта по номеру порта
		/// </summary>
		/// <param name="portNo">Номер порта</param>
		/// <returns>Тип порта</returns>
		public virtual ePortTypes GetPortType(int portNo) => ePortTypes.Unknown;

		/// <summary>
		///  Создание поверхностной копии
		///  Дочерние объекты не копируются
		/// </summary>
		/// <returns>Поверхностная копия</returns>
		public virtual UDDGElement Clone() => (UDDGElement)MemberwiseClone();

		/// <summary>
		///  Строковое значение
		/// </summary>
		/// <returns>Строка</returns>
		public override string ToString()
		{
			// Designation is XmlIgnore, so after deserialization it is null and the text falls
			// back to the ID.
			return Designation != null
				? Designation
				: string.Format("ID={0}", ID)
			;
		}
	}
}
