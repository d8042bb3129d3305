using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OBDETO.AllDevices.Base;

namespace OBDETO.UI.Base
{
    public partial class ctrlBandGridSettingsEditor
    {
        /// <summary>
        /// Draws a cell of an editor-specific (custom) parameter; an editor with such parameters
        /// supplies the text or the picture. By default the grid draws the value itself.
        /// </summary>
        protected virtual void DrawCell_CustomEdit(GridView gview, vEditCell edCell, RowCellCustomDrawEventArgs e)
        {
        }
    }
}
