/*
 * Grid handler for a GridView; it passes the view to the DevExpress base handler and adds no
 * behaviour of its own.
 */
namespace OBDETO.UI.CYDENORXtraGrid
{
    public class CydenorGridHandler : DevExpress.XtraGrid.Views.Grid.Handler.GridHandler
    {
        public CydenorGridHandler(DevExpress.XtraGrid.Views.Grid.GridView gridView) : base(gridView) { }
    }
}
