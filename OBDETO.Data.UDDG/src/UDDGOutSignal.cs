using System;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Выходной сигнал схемы. It counts as an operator (its legacy code is Out) with one input on
	///  port 0 and no output.
	/// </summary>
	[Serializable]
	public sealed class UDDGOutSignal : UDDGOperator
	{
		/// <summary>
		/// Parameterless constructor for XmlSerializer.
		/// </summary>
		public UDDGOutSignal()
			: this(0, 0, 0)
		{
		}

		public UDDGOutSignal(uint id, uint x, uint y)
			: base(id, x, y)
		{
		}

		public override eUDDGOperators LegacyOperator => eUDDGOperators.Out;

		public override int InputCount => 1;

		public override int GetOutputPortNo(eContactTypes type)
		{
			throw new Exception("Out signal has no outputs");
		}

		public override int GetOutputPortNo(int idx)
		{
			throw new Exception($"Output index={idx} is out of range");
		}

		public override ePortTypes GetPortType(int portNo)
		{
			if (portNo == 0)
				return ePortTypes.Input;
			return ePortTypes.Unknown;
		}

		public override string GetCompactTypeName() => "Out";
	}
}
