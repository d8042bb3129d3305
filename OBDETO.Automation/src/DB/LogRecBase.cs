/*
 * Builds a log record from a DataRow. The constructor walks every column, turns DBNull into null
 * and passes each column name and value to the virtual SetProp, which subclasses can override to
 * map more columns.
 */
using System;
using System.Xml.Serialization;
using System.Data;

// ReSharper disable once CheckNamespace
namespace OBDETO.Automation.DB
{
	public class LogRecBase
	{
		private uint _id;
		[XmlAttribute("Id")]
		public uint Id
		{
			get { return _id; }
			private set { _id = value; }
		}

		private DateTime _time;
		[XmlAttribute("Time")]
		public DateTime Time
		{
			get { return _time; }
			private set { _time = value; }
		}

		protected LogRecBase(DataRow row)
		{
			foreach (DataColumn column in row.Table.Columns)
			{
				var v = row[column];

				if (Equals(DBNull.Value, v))
					v = null;
				SetProp(column.ColumnName, v);
			}
		}

		// ReSharper disable SuspiciousTypeConversion.Global
		protected virtual void SetProp(String column, object value)
		{
			// Column names not matched here are ignored. A null Id or DateTime makes its unboxing
			// cast throw.
			switch (column)
			{
				case "Id":
					Id = (uint) value;
					break;
				case "DateTime":
					Time = (DateTime) value;
					break;
			}
		}
	}
}
