using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using SpreadsheetGear;
using CYDENOR.Common;
using OBDETO.Localization;

namespace OBDETO.UI.Log
{
	/// <summary>
	/// Выгрузка объединенных журналов из нескольких гридов
	/// Используется MyBackgroundWorker, т.к. отдельный инстанс создается только для списка журналов (SmJournal),
	/// а лишний диалог не нужен, т.е. надо в процессе экспорта брать доступ к "частям полной BackgroundWorker+ProgressDialog"
	/// </summary>
	class JournalExporterEx
	{
		/// <summary>
		/// Инфа по выгружаемому журналу
		/// </summary>
		public class LoadInfo
		{
			/// <summary>
			/// Ctor
			/// </summary>
			public LoadInfo(eWellknownObjects logType, DataTable table, GridView gview, string name)
			{
				LogType = logType;
				Table = table;
				GView = gview;
				Name = name;
			}
			/// <summary>
			/// Тип журнала
			/// </summary>
			public eWellknownObjects LogType { get; private set; }
			/// <summary>
			/// DataTable
			/// </summary>
			public DataTable Table { get; private set; }
			/// <summary>
			/// GridView
			/// </summary>
			public GridView GView { get; private set; }
			/// <summary>
			/// Имя журнала
			/// </summary>
			public string Name { get; private set; }
		}

		private LoadInfo[] _loadInfos;

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="infos">Информация для журналов события</param>
		/// <param name="resultPath">Результирующий путь с файлом Excel, например, ..\Test\Jrn.xlsx</param>
		public JournalExporterEx(IEnumerable<LoadInfo> infos, string resultPath)
		{
			_loadInfos = infos.ToArray();
			ResultPath = resultPath;
		}
		/// <summary>
		/// Путь к результирующему файлу
		/// </summary>
		public string ResultPath { get; private set; }

		/// <summary>
		/// Сделать экспорт
		/// </summary>
		/// <param name="worker">Может быть null, если без BackgroundWorker'а</param>
		public void Process(BackgroundWorker worker)
		{
			// With no journals to export, nothing is created and no file is written.
			if (_loadInfos.Length == 0)
				return;

			// Sub-task progress is reported only through MyBackgroundWorker. A plain
			// BackgroundWorker or null skips these calls and is only passed on to each journal's
			// export.
			if (worker is MyBackgroundWorker)
				(worker as MyBackgroundWorker).SetSubTaskCount(_loadInfos.Length);

			var excel = Factory.GetWorkbook();

			for (var i = 0; i < _loadInfos.Length; ++i)
			{
				var li = _loadInfos[i];

				if (worker is MyBackgroundWorker)
					(worker as MyBackgroundWorker).StartSubTask(i + 1);

				// The new workbook is used as starting with one sheet, which the first journal
				// fills. Each later journal adds one sheet, so sheet index i matches journal i.
				if (i >= 1)
					excel.Worksheets.Add();

				var sheet = excel.Worksheets[i];
				// Journal names go through NormalizeSheetName before they become sheet names. Two
				// journals whose names normalize to the same text would collide here.
				sheet.Name = JournalExporter.NormalizeSheetName(li.Name);

				var jrnExp = new JournalExporter(sheet, li.Table, li.GView);
				jrnExp.Process(worker);
			}

			// Before saving, the first sheet is selected so it is the active one.
			excel.Worksheets[0].Select();

			// The file format comes from ResultPath; for example, "..\Test\Jrn.xlsx" should give
			// the xlsx format.
			var fileFormat = JournalExporter.GetFileFormat(ResultPath);
			excel.SaveAs(ResultPath, fileFormat);
		}
	}
}
