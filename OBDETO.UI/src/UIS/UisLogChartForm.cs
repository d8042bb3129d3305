using System;
using DevExpress.XtraBars.Docking;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.UI.UIS
{
	/// <summary>
	/// Запоминаемая информация о форме графика для указанного журнала
	/// </summary>
	[Serializable]
	public class UisLogChartForm
	{
		/// <summary>
		/// Ctor
		/// </summary>
		public UisLogChartForm()
		{
		}

		/// <summary>
		/// Ctor
		/// </summary>
		public UisLogChartForm(eWellknownObjects logType)
		{
			// Defaults for a new chart window: series panel 160 pixels wide, docked on the left
			// and visible. The parameterless constructor sets none of these, so a window built
			// without this constructor keeps the type defaults.
			LogType = logType;
			SeriesPanelWidth = 160;
			SeriesPanelDock = DockingStyle.Left;
			SeriesPanelVisibility = DockVisibility.Visible;
		}

		/// <summary>
		/// Тип журнала событий
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		public eWellknownObjects LogType { get; set; }

		/// <summary>
		/// Форма
		/// </summary>
		public UisForm Wnd { get; set; }

		/// <summary>
		/// Ширина панели параметров (серий) в пикселах
		/// </summary>
		public int SeriesPanelWidth { get; set; }

		/// <summary>
		/// Слева или справа панель параметров (серий)
		/// </summary>
		public DockingStyle SeriesPanelDock { get; set; }

		/// <summary>
		/// Видима ли панель параметров (серий)
		/// </summary>
		public DockVisibility SeriesPanelVisibility { get; set; }

		/// <summary>
		/// Выбранный диапазон времени
		/// </summary>
		public eDateRange SelectedPeriod { get; set; }

		/// <summary>
		/// Видимые параметры
		/// </summary>
		[System.Xml.Serialization.XmlElement("VisibleSeries")]
		[Obsolete]
		public string[] VisibleSeriesOld { get; set; }

		/// <summary>
		/// Видимые параметры
		/// </summary>
		[System.Xml.Serialization.XmlElement("VisibleSeries2")]
		public UisLogSeries[] VisibleSeries { get; set; }

		/// <summary>
		/// Взаимное расположение и ширина нижних панелей, названия параметров
		/// </summary>
		public string DockPanelLayout { get; set; }

		/// <summary>
		/// Показывать разрывы?
		/// </summary>
		public bool ShowBreaks { get; set; }

		/// <summary>
		/// Показывать ли значения параметров в узле при наведении курсора мыши?
		/// </summary>
		public bool ShowHotTrackedValues { get; set; }
	}
}
