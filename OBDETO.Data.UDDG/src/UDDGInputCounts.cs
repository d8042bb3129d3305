using System.Collections.Generic;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Количество входов в триггере по типам входов
	/// </summary>
	public class UDDGInputCounts
	{
		public UDDGInputCounts()
		{
			Clear();
		}

		/// <summary>
		/// A null list leaves all counters at zero.
		/// </summary>
		public UDDGInputCounts(List<UDDGInput> inputs)
			: this()
		{
			Calc(inputs);
		}

		/// <summary>
		/// A null group is treated as having no inputs.
		/// </summary>
		public UDDGInputCounts(TrigInpGrp grp)
			: this(grp == null ? null : grp.Inputs)
		{
		}

		/// <summary>
		///  входы прямого действия (неинвертированные)
		/// </summary>
		public byte Direct { get; private set; }

		/// <summary>
		///  входы инверсного действия (инвертированные)
		/// </summary>
		public byte Inverse { get; private set; }

		/// <summary>
		///  входы по переднему фронту
		/// </summary>
		public byte Rising { get; private set; }

		/// <summary>
		///  входы по заднему фронту
		/// </summary>
		public byte Falling { get; private set; }

		/// <summary>
		///  Очистка
		/// </summary>
		public void Clear()
		{
			Direct = 0;
			Inverse = 0;
			Rising = 0;
			Falling = 0;
		}

		private void Calc(List<UDDGInput> inputs)
		{
			if (inputs == null)
				return;

			// Contact types other than the four listed are not counted. The byte counters wrap
			// past 255.
			foreach (var input in inputs)
			{
				switch (input.Type)
				{
					case eContactTypes.Direct: Direct++; break;
					case eContactTypes.Inverse: Inverse++; break;
					case eContactTypes.Rising: Rising++; break;
					case eContactTypes.Falling: Falling++; break;
				}
			}
		}
	}
}
