/*
 * Captures the column layout of DevExpress grid views and tree lists as serializable records, and
 * restores part of it. Create copies each column's field name, width, visible index and visibility
 * into a list, plus sort order for grid columns. Apply matches records to columns by field name
 * and restores only the width, and only for columns that exist and are currently visible. Visible
 * index, visibility and sort order are stored but not applied by this code.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.Data;

namespace OBDETO.UI.UIS
{
    /// <summary>
    /// The public parameterless constructor lets serializers build empty instances.
    /// </summary>
    [Serializable]
    public class UisColumn
    {
        public UisColumn() { }

        public UisColumn(GridColumn col, string fieldName = null)
        {
            // A non-null fieldName overrides the column's own FieldName.
            FieldName = fieldName ?? col.FieldName;
            Width = col.Width;
            SortOrder = col.SortOrder;
            VisibleIndex = col.VisibleIndex;
            Visible = col.Visible;
        }

        /// <summary>
        /// Tree columns have no sort order copied, so SortOrder keeps its default value.
        /// </summary>
        public UisColumn(TreeListColumn col)
        {
            FieldName = col.FieldName;
            Width = col.Width;
            VisibleIndex = col.VisibleIndex;
            Visible = col.Visible;
        }

        public string FieldName { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public ColumnSortOrder SortOrder { get; set; }

        public static List<UisColumn> Create(GridView gview)
        {
            List<UisColumn> colSettings = new List<UisColumn>();
            foreach (GridColumn c in gview.Columns)
            {
                colSettings.Add(new UisColumn(c));
            }

            return colSettings;
        }

        public static List<UisColumn> Create(TreeList tree)
        {
            List<UisColumn> colSettings = new List<UisColumn>();
            foreach (TreeListColumn c in tree.Columns)
            {
                colSettings.Add(new UisColumn(c));
            }

            return colSettings;
        }

        public static void Apply(List<UisColumn> colSettings, TreeList tree)
        {
            if (colSettings != null)
            {
                TreeListColumn col;
                foreach (UisColumn s in colSettings)
                {
                    // An unknown field name gives null and that record is skipped. Hidden columns
                    // keep their width.
                    col = tree.Columns[s.FieldName];
                    if (col != null)
                        if (col.Visible)
                            col.Width = s.Width;
                }
            }
        }

        public static void Apply(List<UisColumn> colSettings, GridView gview)
        {
            if (colSettings != null)
            {
                GridColumn col;
                foreach (UisColumn s in colSettings)
                {
                    col = gview.Columns[s.FieldName];
                    if (col != null)
                        if (col.Visible)
                            col.Width = s.Width;
                }
            }
        }
    }
}
