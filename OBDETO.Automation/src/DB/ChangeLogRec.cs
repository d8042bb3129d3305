/*
 * Wraps one change-log row as a record: the row goes to the base constructor, and SetProp copies
 * six text columns into properties that only this class can set, passing any other column on to
 * the base class.
 */
namespace OBDETO.Automation.DB
{
	public sealed class ChangeLogRec : LogRecBase
	{
		internal ChangeLogRec(System.Data.DataRow row) : base(row)
		{
		}

		public string Message { get; private set; }
		public string Element { get; private set; }
		public string Setting { get; private set; }
		public string OldValue { get; private set; }
		public string NewValue { get; private set; }
		public string Source { get; private set; }

		protected override void SetProp(string column, object value)
		{
			switch (column)
			{
				// The as cast stores null for any non-string value, such as DBNull.
				case "Message": this.Message = value as string; break;
				case "Element": this.Element = value as string; break;
				case "Setting": this.Setting = value as string; break;
				case "OldValue": this.OldValue = value as string; break;
				case "NewValue": this.NewValue = value as string; break;
				case "Source": this.Source = value as string; break;
				default: base.SetProp(column, value); break;
			}
		}
	}
}
