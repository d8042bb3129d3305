using System;

namespace OBDETO.Data
{
	/// <summary>
	/// Причина ошибки подключения - несоответсвие конфигурации в базе с реальной
	/// </summary>
	[Serializable]
	public class ConnErrRCTypeMismatch : ConnErrBase, ISelfSerializable
	{
		/// <summary>
		/// The parameterless constructor is needed for XML deserialization.
		/// </summary>
		public ConnErrRCTypeMismatch() { }

		/// <summary>
		/// Причина ошибки подключения - несоответсвие конфигурации в базе с реальной
		/// </summary>
		/// <param name="dbRCType">Тип конфигурации по данным в БД</param>
		/// <param name="realRCType">Реальный тип конфигурации</param>
		public ConnErrRCTypeMismatch(int dbRCType, int realRCType)
		{
			this.DbRCType = dbRCType;
			this.RealRCType = realRCType;
		}

		/// <summary>
		/// Тип конфигурации по данным в БД
		/// </summary>
		public int DbRCType { get; set; }

		/// <summary>
		/// Реальный тип конфигурации
		/// </summary>
		public int RealRCType { get; set; }

		/// <summary>
		/// Серилизовать в XML 
		/// </summary>
		/// <returns>XML</returns>
		public string ToXml()
		{
			// Both configuration types are serialized with the object, so a reader can show the
			// stored and the real values side by side.
			return CYDENOR.Common.Helper.SerializeToString<ConnErrRCTypeMismatch>(this, true, false, true);
		}
	}
}
