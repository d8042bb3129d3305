using System;
using System.Linq;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Класс, описывающий триггер
	/// </summary>
	[Serializable]
	public sealed class UDDGTrigger : UDDGOperator
	{
		public UDDGTrigger()
			: this(0, 0, 0)
		{
		}

		/// <summary>
		/// A new trigger starts with four empty input groups and one direct output at index 0,
		/// which is OutFlags 0.
		/// </summary>
		public UDDGTrigger(uint id, uint x, uint y) : base(id, x, y)
		{
			D = new TrigInpGrp(eInputGroups.D);
			C = new TrigInpGrp(eInputGroups.C);
			S = new TrigInpGrp(eInputGroups.S);
			R = new TrigInpGrp(eInputGroups.R);

			Outputs = new[]
			{
				new UDDGOutput(0, eContactTypes.Direct),
			};
		}

		public TrigInpGrp D { get; set; }

		/// <summary>
		/// Null or empty groups are not written. On reading, the constructor's empty group stays in
		/// place.
		/// </summary>
		public bool ShouldSerializeD()
		{
			return D != null && D.Count > 0;
		}

		public TrigInpGrp C { get; set; }

		public bool ShouldSerializeC()
		{
			return C != null && C.Count > 0;
		}

		public TrigInpGrp S { get; set; }

		public bool ShouldSerializeS()
		{
			return S != null && S.Count > 0;
		}

		public TrigInpGrp R { get; set; }

		public bool ShouldSerializeR()
		{
			return R != null && R.Count > 0;
		}

		public UDDGOutput[] Outputs { get; set; }

		// дополнительное поле, нужно для совместимости с БТ
		//  0 - (D = 0; / = N) - не инверсная обмотка
		//  1 - (D = 0; / = N) (D = 1; / = ) - и нормальная обмотка, и инверсная обмотка
		//  2 - (D = 1; / = ) - не нормальная обмотка
		[XmlIgnore]
		public byte OutFlags
		{
			// Mapping: one direct output is 0; direct then inverse is 1; one inverse is 2. Any
			// other layout, such as an empty array or inverse before direct, reads as 0, so get
			// then set does not restore it.
			get
			{
				if (Outputs == null || Outputs.Length == 0)
					return 0;

				if (Outputs.Length == 1 && Outputs[0].Type == eContactTypes.Direct)
					return 0;

				if (Outputs.Length == 2 && Outputs[0].Type == eContactTypes.Direct && Outputs[1].Type == eContactTypes.Inverse)
					return 1;

				if (Outputs.Length == 1 && Outputs[0].Type == eContactTypes.Inverse)
					return 2;

				return 0;
			}
			// Always replaces Outputs with a new array, indexed from 0. Values above 2 throw.
			set
			{
				if (value == 0)
				{
					Outputs = new[]
					{
						new UDDGOutput(0, eContactTypes.Direct),
					};
				}
				else if (value == 1)
				{
					Outputs = new[]
					{
						new UDDGOutput(0, eContactTypes.Direct),
						new UDDGOutput(1, eContactTypes.Inverse),
					};
				}
				else if (value == 2)
				{
					Outputs = new[]
					{
						new UDDGOutput(0, eContactTypes.Inverse),
					};
				}
				else
					throw new Exception(string.Format("Unknown outflags={0}", value));
			}
		}

		/// <summary>
		///  Тип триггера (комбинация DRSC)
		/// </summary>
		[XmlAttribute]
		public eTriggerTypes Type { get; set; }

		/// <summary>
		/// Counts 8 to 13 share a code with 2n-1 (8 and 15, 9 and 17, up to 13 and 25), so a code
		/// does not give back one count. Counts 0, 1 and above 25 throw.
		/// </summary>
		private static eUDDGOperators GetLegacyType(int inputCount)
		{
			switch (inputCount)
			{
				case 2: return eUDDGOperators.TRG2;
				case 3: return eUDDGOperators.TRG3;
				case 4: return eUDDGOperators.TRG4;
				case 5: return eUDDGOperators.TRG5;
				case 6: return eUDDGOperators.TRG6;
				case 7: return eUDDGOperators.TRG7;
				case 8: case 15: return eUDDGOperators.TRG15_8;
				case 9: case 17: return eUDDGOperators.TRG17_9;
				case 10: case 19: return eUDDGOperators.TRG19_10;
				case 11: case 21: return eUDDGOperators.TRG21_11;
				case 12: case 23: return eUDDGOperators.TRG23_12;
				case 13: case 25: return eUDDGOperators.TRG25_13;
				case 14: return eUDDGOperators.TRG14;
				case 16: return eUDDGOperators.TRG16;
				case 18: return eUDDGOperators.TRG18;
				case 20: return eUDDGOperators.TRG20;
				case 22: return eUDDGOperators.TRG22;
				case 24: return eUDDGOperators.TRG24;
				default: throw new Exception(string.Format("Trigger legacy type for inputCount={0} is unknown", inputCount));
			}
		}

		/// <summary>
		///  Типы операторов, двоичные команды программы (укороченная версия)
		/// </summary>
		public override eUDDGOperators LegacyOperator
		{
			get
			{
				return GetLegacyType(InputCount);
			}
		}

		/// <summary>
		///  Количество входов
		/// </summary>
		public override int InputCount
		{
			// D adds one input whatever D.Count is. C, S and R add their counts only when their
			// letter occurs in the name of Type. The cast to byte wraps totals above 255.
			get
			{
				int ret = 0;
				var s = Type.ToString();
				if (s.Contains('D')) ret++;
				if (s.Contains('C')) ret += C.Count;
				if (s.Contains('S')) ret += S.Count;
				if (s.Contains('R')) ret += R.Count;
				return (byte)ret;
			}
		}

		/// <summary>
		/// Port order is D, then C, S, R. Every input of every non-null group is listed, whether or
		/// not Type names the group.
		/// </summary>
		private System.Collections.Generic.List<UDDGInput> Inputs
		{
			get
			{
				var lst = new System.Collections.Generic.List<UDDGInput>();
				if (D != null)
					lst.AddRange(D.Inputs);
				if (C != null)
					lst.AddRange(C.Inputs);
				if (S != null)
					lst.AddRange(S.Inputs);
				if (R != null)
					lst.AddRange(R.Inputs);
				return lst;
			}
		}

		/// <summary>
		///  Получить вход по номеру порта
		/// </summary>
		/// <param name="portNo">Номер порта</param>
		/// <returns>Вход</returns>
		public UDDGInput GetInput(int portNo)
		{
			// A port number outside the list throws ArgumentOutOfRangeException.
			return Inputs[portNo];
		}

		/// <summary>
		///  Получить указатель на входную группу по типу
		/// </summary>
		/// <param name="type">Тип группы</param>
		/// <returns>Группа входов</returns>
		public TrigInpGrp GetGroup(eInputGroups type)
		{
			switch (type)
			{
				case eInputGroups.D: return D;
				case eInputGroups.C: return C;
				case eInputGroups.S: return S;
				case eInputGroups.R: return R;
				default: return null;
			}
		}

		/// <summary>
		///  Получить номер порта входа
		/// </summary>
		/// <param name="groupType">Тип группы входа</param>
		/// <param name="insideGroupIdx">Индекс входа в группе</param>
		/// <returns>Номер порта</returns>
		public int GetInputPortNo(eInputGroups groupType, byte insideGroupIdx)
		{
			// Returns -1 when no input matches. Example: D holds 1 input and C holds 2; C input
			// with index 1 is port 2.
			return Inputs.FindIndex(o => o.Group == groupType && o.Index == insideGroupIdx);
		}

		/// <summary>
		///  Получить номер выхода по типу выхода
		/// </summary>
		/// <param name="type">Тип выхода</param>
		/// <returns>Номер выхода</returns>
		public override int GetOutputPortNo(eContactTypes type)
		{
			// Output ports follow the inputs: port = InputCount + output.Index. Example:
			// InputCount 3 and an inverse output with index 1 give port 4. Only the first output
			// of the type is used.
			if (Outputs != null)
			{
				var output = Outputs.FirstOrDefault(o => o.Type == type);
				if (output != null)
					return InputCount + output.Index;

				throw new Exception(string.Format("Trigger output with type={0} not found", type));
			}

			throw new Exception("Trigger outputs is null");
		}

		/// <summary>
		///  Получить номер выхода по индексу в массиве
		/// </summary>
		/// <param name="idx">Индекс выхода</param>
		/// <returns>Номер выхода</returns>
		public override int GetOutputPortNo(int idx)
		{
			// Like the overload by type, this returns InputCount plus the output's own Index.
			if (idx < Outputs.Length)
				return InputCount + Outputs[idx].Index;

			throw new Exception(string.Format("Output index={0} is out of range", idx));
		}

		/// <summary>
		///  Сравнение с другим объектом
		/// </summary>
		/// <param name="obj">объект для сравнения</param>
		/// <returns>True - объекты равны</returns>
		public override bool Equals(object obj)
		{
			return Equals(obj as UDDGTrigger);
		}

		/// <summary>
		///  Сравнение с другим триггером
		/// </summary>
		/// <param name="other">объект для сравнения</param>
		/// <returns>True - объекты равны</returns>
		public bool Equals(UDDGTrigger other)
		{
			// base.Equals compares the legacy code, which is -1 for unsupported input counts.
			// Groups and outputs are compared null-safely.
			return
				other != null &&
				base.Equals(other) &&
				Type == other.Type &&
				UDDGHelper.EqualsSafe(D, other.D) &&
				UDDGHelper.EqualsSafe(C, other.C) &&
				UDDGHelper.EqualsSafe(S, other.S) &&
				UDDGHelper.EqualsSafe(R, other.R) &&
				UDDGHelper.SequenceEqualSafe(Outputs, other.Outputs)
			;
		}

		public override int GetHashCode()
		{
			// Null groups are skipped. This must stay consistent with the null-safe group
			// comparison in Equals.
			var hashCode = base.GetHashCode();
			hashCode = hashCode * -1521134295 + Type.GetHashCode();
			if (D != null)
				hashCode = hashCode * -1521134295 + D.GetHashCode();
			if (C != null)
				hashCode = hashCode * -1521134295 + C.GetHashCode();
			if (S != null)
				hashCode = hashCode * -1521134295 + S.GetHashCode();
			if (R != null)
				hashCode = hashCode * -1521134295 + R.GetHashCode();
			hashCode = hashCode * -1521134295 + UDDGHelper.GetHashCodeP_Safe(Outputs);
			return hashCode;
		}

		public override int GetPersistentHashCode()
		{
			return HashCodeUtility.CombineHashCodes(
					base.GetPersistentHashCode(),
					UDDGHelper.GetHashCodeP(Type),
					UDDGHelper.GetHashCodeP_Safe(D),
					UDDGHelper.GetHashCodeP_Safe(C),
					UDDGHelper.GetHashCodeP_Safe(S),
					UDDGHelper.GetHashCodeP_Safe(R),
					UDDGHelper.GetHashCodeP_Safe(Outputs)
				)
			;
		}

		/// <summary>
		///  Создание поверхностной копии
		///  Дочерние объекты не копируются
		/// </summary>
		/// <returns>Поверхностная копия</returns>
		public override UDDGElement Clone()
		{
			// Each group and each output is replaced by its own Clone(), so the copy does not
			// share them with this trigger.
			var ret = (UDDGTrigger)MemberwiseClone();
			if (D != null)
				ret.D = D.Clone();
			if (C != null)
				ret.C = C.Clone();
			if (S != null)
				ret.S = S.Clone();
			if (R != null)
				ret.R = R.Clone();
			if (Outputs != null)
			{
				ret.Outputs = Outputs.Select(o => (UDDGOutput)o.Clone()).ToArray();
			}
			return ret;
		}

		/// <summary>
		///  Получить тип порта по номеру порта
		/// </summary>
		/// <param name="portNo">Номер порта</param>
		/// <returns>Тип порта</returns>
		public override ePortTypes GetPortType(int portNo)
		{
			// Example: InputCount 3 and two outputs give inputs at ports 0–2, outputs at 3–4, and
			// Unknown from 5. Negative numbers count as inputs.
			if (portNo < InputCount)
				return ePortTypes.Input;

			if (Outputs != null && portNo >= InputCount && portNo < InputCount + Outputs.Length)
				return ePortTypes.Output;

			return ePortTypes.Unknown;
		}

		/// <summary>
		///  Строка компактного описания базового свойства "тип элемента"
		/// </summary>
		/// <returns>Компактная строка, описывающая тип элемнта</returns>
		public override string GetCompactTypeName()
		{
			// Each non-null group adds "X[...];" and the last ';' is trimmed. A null short name is
			// formatted as empty text.
			var sb = "";
			if (D != null)
				sb += string.Format("D[{0}];", UDDGInput.GetShortName(D.Inputs));
			if (C != null)
				sb += string.Format("C[{0}];", UDDGInput.GetShortName(C.Inputs));
			if (S != null)
				sb += string.Format("S[{0}];", UDDGInput.GetShortName(S.Inputs));
			if (R != null)
				sb += string.Format("R[{0}];", UDDGInput.GetShortName(R.Inputs));
			sb = sb.TrimEnd(';');
			return string.Format("Trigger {0}, in({1}), out={2}", Type, sb, Outputs == null ? null : UDDGOutput.GetShortName(Outputs));
		}
	}
}
