/*
 * Holds a pair of tree list columns, set once in the constructor and read-only afterwards.
 */
namespace OBDETO.UI.Base
{
	using DevExpress.XtraTreeList.Columns;

	public class ColumnVisibility_MenuArgs
	{
		public readonly TreeListColumn Column;
		public readonly TreeListColumn ColumnToShow;
		public ColumnVisibility_MenuArgs(TreeListColumn col, TreeListColumn colToShow)
		{
			Column = col;
			ColumnToShow = colToShow;
		}
	}
}
