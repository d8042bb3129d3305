using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OBDETO.UI.TELXtraGrid;

namespace OBDETO.UI.CYDENORXtraGrid
{
    /// <summary>
    /// The TEL grid view under its CYDENOR name: the column spans of TelGridView, registered as
    /// "CydenorGridView" so that CydenorGridViewInfo draws it.
    /// </summary>
    public class CydenorGridView : TelGridView
    {
        public CydenorGridView()
            : this(null)
        {
        }

        public CydenorGridView(GridControl grid)
            : base(grid)
        {
        }

        protected override string ViewName
        {
            get { return "CydenorGridView"; }
        }
    }

    /// <summary>
    /// The TEL banded grid view under its CYDENOR name, registered as "CydenorBandedGridView"
    /// (CydenorGridControl's default view), whose spans CydenorBandedGridViewInfo draws.
    /// </summary>
    public class CydenorBandedGridView : TelBandedGridView
    {
        public CydenorBandedGridView()
            : this(null)
        {
        }

        public CydenorBandedGridView(GridControl grid)
            : base(grid)
        {
        }

        protected override string ViewName
        {
            get { return "CydenorBandedGridView"; }
        }

        /// <summary>
        /// The span that covers the cell, or null (see <see cref="TelBandedGridView.GetTelCell"/>).
        /// </summary>
        public ColSpanCell GetCydenorCell(GridCellInfo cell)
        {
            return GetTelCell(cell);
        }
    }

    public class CydenorGridInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName { get { return "CydenorGridView"; } }

        public override BaseView CreateView(GridControl grid)
        {
            return new CydenorGridView(grid);
        }

        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            return new CydenorGridViewInfo(view as CydenorGridView);
        }
    }
}
