namespace OBDETO.AllDevices.Prot
{
	using System;
	using CYDENOR.Common;
	using MellaVan.Data.DAL;
	using MellaVan.Data.Dto;
	using MellaVan.Data;
	using OBDETO.AllDevices.Base;

	/// <summary>
	/// Упрощенный элементарный блок с защитой для расчета тока
	/// </summary>
	internal sealed class vProtCatCell : vCell, IProtCell
	{
		/// <param name="recordId">Id Record (необязательный)</param>
		/// <param name="cmInfoId">Id NodeChecksum лог. элемента</param>
		/// <param name="blockId">Id структуры</param>
		/// <param name="rcType">Тип устройства</param>
		/// <param name="fwVer">Ревизия устройства</param>
		/// <param name="groupNo">No группы (MChn)</param>
		/// <param name="isSide2">Из второй группы</param>
		/// <param name="node">узел</param>
		/// <param name="columnName">Имя столбца в метабазе</param>
		public vProtCatCell(int recordId, int cmInfoId, int blockId, int rcType, Version fwVer,
			int groupNo, bool isSide2, StructTreeNode node, string columnName)
			: base(recordId, cmInfoId, blockId, rcType, fwVer, node, columnName)
		{
			// GroupNo is kept as given, so -1 marks a cell that acts on all groups and is counted
			// under its own key -1.
			this.GroupNo = groupNo;
			// IsSide2 alone fixes SideNo: false gives side 1, true gives side 2; there is no third
			// side.
			this.IsSide2 = isSide2;
		}

		/// <summary>
		/// No группы (обычно 0 или 1, но может быть -1 для элементов действующих на всех группах)
		/// </summary>
		public int GroupNo { get; private set; }
		/// <summary>
		/// Элемент второй группы (вторичный контроллер)
		/// </summary>
		public bool IsSide2 { get; private set; }

		/// <summary>
		/// No стороны: первая - 1, вторая - 2
		/// </summary>
		public int SideNo { get { return !this.IsSide2 ? 1 : 2; } }

		/// <summary>
		/// Строковое представление
		/// </summary>
		/// <returns>Строка с RcType</returns>
		public override string ToString()
		{
			// Without a node the text falls back to the base form, so cells built without a tree
			// node still print.
			if (this.Node != null)
				return Helper.Fill("Cat RCId={0}({1}), Grp{2}, {3}", this.CMInfoId, this.RCType, this.GroupNo, this.Node);
			return base.ToString();
		}

	}
}
