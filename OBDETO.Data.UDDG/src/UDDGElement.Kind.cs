namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  The other half of UDDGElement: what every element tells about its kind
	/// </summary>
	public partial class UDDGElement
	{
		/// <summary>
		///  Признак "оператор". Input signals are not operators; operators (and the out signal)
		///  override this with true.
		/// </summary>
		public virtual bool IsOperator => false;

		/// <summary>
		///  Строка компактного описания базового свойства "тип элемента".
		///  Equivalent circuits are compared by these texts, so the ID and position are left out.
		/// </summary>
		/// <returns>Компактная строка, описывающая тип элемента</returns>
		public virtual string GetCompactTypeName() => GetType().Name;
	}
}
