/*
 * Subclasses the DevExpress GridPainter without overrides, so a GridView is drawn exactly as the
 * base painter draws it.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.Drawing;

namespace OBDETO.UI.TELXtraGrid
{
    public class TelGridPainter: GridPainter
    {
        /// <summary>
        /// Hands the view to the base painter, which does all drawing.
        /// </summary>
        public TelGridPainter(GridView view)
            : base(view)
        { 
        }
    }
}
