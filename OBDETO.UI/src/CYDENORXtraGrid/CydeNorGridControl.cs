/*
 * Grid control that adds two view registrations to the standard ones and creates a view named
 * CydenorBandedGridView whenever the grid needs its default view.
 */
using DevExpress.Utils.Registrator;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;

namespace OBDETO.UI.CYDENORXtraGrid
{
	public class CydenorGridControl : DevExpress.XtraGrid.GridControl
	{
		protected override BaseView CreateDefaultView()
		{
			return CreateView("CydenorBandedGridView");
		}

		protected override void RegisterAvailableViewsCore(InfoCollection collection)
		{
			base.RegisterAvailableViewsCore(collection);
			collection.Add(new CydenorGridInfoRegistrator());
			collection.Add(new CydenorBandedGridInfoRegistrator());
		}
	}
}
