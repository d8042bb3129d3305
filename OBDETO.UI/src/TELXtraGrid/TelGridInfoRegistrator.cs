/*
 * Registers a custom DevExpress grid view: the registrator gives the view's name, builds
 * TelGridView instances and pairs each view with a CydenorGridViewInfo as its view info.
 */
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace OBDETO.UI.TELXtraGrid
{
    public class TelGridInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName
        {
            get
            {
                // Kept equal to TelGridView.ViewName so both sides name the same view.
                return "TelGridView";
            }
        }

        public override DevExpress.XtraGrid.Views.Base.BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
        {
            return new TelGridView(grid);
        }

        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            return new CYDENORXtraGrid.CydenorGridViewInfo((view as TelGridView));
        }
    }
}
