/*
 * Defines the grid view that TelGridInfoRegistrator builds, exposes its view info as a
 * CydenorGridViewInfo, and has AddTel pass its calls to AddCydenor on that view info.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace OBDETO.UI.TELXtraGrid
{
    public class TelGridView : GridView
    {
        public TelGridView()
            : this(null)
        {
        }
        public TelGridView(GridControl grid)
            : base(grid)
        {
        }

        protected override string ViewName
        {
            get
            {
                return "TelGridView";
            }
        }

        /// <summary>
        /// The cast holds only while the registrator's CreateViewInfo supplies a
        /// CydenorGridViewInfo; any other view info type would throw InvalidCastException here.
        /// </summary>
        protected CYDENORXtraGrid.CydenorGridViewInfo ViewInfo
        {
            get
            {
                return (CYDENORXtraGrid.CydenorGridViewInfo)base.ViewInfo;
            }
        }

        /// <summary>
        /// Passes the row id and column names on unchanged.
        /// </summary>
        public void AddTel(int rowId, string[] colNames)
        {
            this.ViewInfo.AddCydenor(rowId, colNames);
        }

        public string RowIdFieldName { get; set; }
    }
}
