using SpreadsheetGear;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;
using OBDETO.UI.Base;

namespace OBDETO.UI.UDDG
{
	/// <summary>
	/// Экспорт сигналов УДДГ в Excel
	/// </summary>
	class UddgSignalsExcelExporter : SettingsExcelExporterBase
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="dt">DataTable</param>
		/// <param name="sheet">Лист Excel</param>
		public UddgSignalsExcelExporter(IDT dt, IWorksheet sheet)
			: base(dt, sheet)
		{
		}

		/// <summary>
		/// Создать колонки таблицы
		/// </summary>
		/// <param name="rowIdx">Строка, в которую вывести колонки</param>
		protected override void CreateFixedColumns(int rowIdx)
		{
			var lang = DT.Lang;
			// Column order here is the order written to the sheet. The last argument differs only
			// for the name column: 40 against 3 for the rest.
			AddColumn("Name", T.SignalName.Get(lang), rowIdx, 40);
			AddColumn("Units", T.Units.Get(lang), rowIdx, 3);
			AddColumn("Designation", T.Designation.Get(lang), rowIdx, 3);
			AddColumn(DTUddgSignalCols.IsBoolean, T.Boolean.Get(lang), rowIdx, 3);
			AddColumn(DTUddgSignalCols.DS_DP, T.DSDP.Get(lang), rowIdx, 3);
			AddColumn(DTUddgSignalCols.SignalId, T.SignalId.Get(lang), rowIdx, 3);
		}

		/// <summary>
		/// Это фиксированная колонка? Т.е. колонка, которая не может быть перемещена в других таблицах
		/// </summary>
		protected override bool IsFixedColumn(string colName)
		{
			// The three UDDG-specific columns count as fixed along with whatever the base class
			// treats as fixed, so they cannot be moved.
			return base.IsFixedColumn(colName)
				|| colName.In(DTUddgSignalCols.IsBoolean, DTUddgSignalCols.DS_DP,
				DTUddgSignalCols.SignalId);
		}
	}
}
