/*
 * Declares a serializable editor form that adds no members of its own, so all of its behaviour
 * comes from UisEditorForm.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using OBDETO.Data;
using OBDETO.RC5.Enums;

namespace OBDETO.UI.UIS
{
    [Serializable()]
    public class UisSysStateViewer : UisEditorForm
    {
        /// <summary>
        /// The empty body still runs UisEditorForm's parameterless constructor implicitly, which
        /// does all the set-up.
        /// </summary>
        public UisSysStateViewer() { }
    }
}
