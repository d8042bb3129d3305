/*
 * Describes a cell in one grid row that spans several columns. The first column anchors the span,
 * and IsMyColumn tests membership by reference. UniqueKey joins the row id with the columns' field
 * names, so row 3 with fields A and B gives "3A,B".
 */
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace OBDETO.UI.TELXtraGrid
{
    public class ColSpanCell
    {
        public ColSpanCell(int rowId, GridColumn[] cols)
        {
            RowId = rowId;
            // An empty column array throws here.
            FirstColumn = cols[0];
            Columns = cols;
            UniqueKey = string.Format("{0}{1}", RowId, string.Join(",", cols.Select(o => o.FieldName).ToArray()));

        }

        public int RowId { get; private set; }
        
        public string UniqueKey { get; private set; }

        public GridColumn FirstColumn { get; private set; }

        public GridColumn[] Columns { get; private set; }

        public bool IsMyColumn(GridColumn column)
        {
            foreach (GridColumn col in Columns)
            {
               if (ReferenceEquals(column, col)) return true;
            }
            return false;
        }
    }
}
