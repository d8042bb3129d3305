/*
 * Shows a recloser node's connection log in a read-only grid bound through bsConnLog. SetRecloser
 * stores the node through the Recloser property, which binds the node's ConnLog list and restores
 * its saved row position. It then calls RefreshSessionData, which rebinds or refreshes that list
 * and may jump to the newest row. Moving the current row writes the position back to the node's
 * CurrentConnLogIndex, which is how the saved position survives. SetLang rewrites the log messages
 * for the chosen language, and pressing Enter on a row opens a dialog with that row's time and
 * message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using OBDETO.AllDevices;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using CYDENOR.Common;
using OBDETO.Localization;
using MellaVan.Data;

namespace OBDETO.UI.CMBoard
{
    public partial class ctrlConnLog : LocalizedUserControl
    {
        private RecloserNode _Recloser;
        public ctrlConnLog()
        {
            InitializeComponent();
            LocalizeControls(Lang);
            // Column headers stay hidden, and the provider and converter columns start hidden;
            // SetDevMode can show the converter column again. Setting Recloser to null leaves the
            // grid unbound.
            gvConnLog.OptionsView.ShowColumnHeaders = false;
            colProvider.Visible = false;
            colConverter.Visible = false;
            Recloser = null;
        }
        /// <summary>Set recloser.</summary>
        /// <param name="recloser">Instance of a recloser.</param>
        public void SetRecloser(RecloserNode recloser)
        {
            Recloser = recloser;
            RefreshSessionData();
        }
        /// <summary>Current recloser.</summary>
        protected RecloserNode Recloser
        {
            get { return _Recloser; }
            set
            {
                _Recloser = value;
                if (value != null)
                {
                    // The saved index is read before binding because assigning DataSource moves
                    // the position and raises CurrentChanged. The handler would then overwrite
                    // CurrentConnLogIndex before it could be restored.
                    int index = value.CurrentConnLogIndex;
                    // The grid reads the whole list under its lock, as RecloserNode.AddConnLog adds to it.
                    lock (value.ConnLog) bsConnLog.DataSource = value.ConnLog;
                    bsConnLog.Position = index;
                }
                else
                    bsConnLog.DataSource = null;
            }
        }

        /// <summary>
        /// Clears the grid when there is no recloser or no associated device. It binds the list
        /// only when the grid is unbound; otherwise ResetBindings(false) redraws the rows already
        /// bound, including any entries added since.
        /// </summary>
        public void RefreshSessionData()
        {
            if (Recloser == null || !Recloser.IsDevAssociated)
                bsConnLog.DataSource = null;
            else
            {
                if (bsConnLog.DataSource == null)
                {
                    int index = Recloser.CurrentConnLogIndex;
                    lock (Recloser.ConnLog) bsConnLog.DataSource = Recloser.ConnLog;
                    bsConnLog.Position = index;
                }
                else
                    lock (Recloser.ConnLog) bsConnLog.ResetBindings(false);
            }
            // Jumps to the last row only while the mouse pointer is outside the grid, so the view
            // does not move while the pointer is over it.
            if (!gcConnLog.ClientRectangle.Contains(this.gcConnLog.PointToClient(Control.MousePosition)))
                lock (bsConnLog.List) bsConnLog.MoveLast(); // the bound log, or an empty list
        }
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            // Draws 1-based row numbers in the indicator area, only when rows are not grouped. For
            // example, row handle 0 gets "1". Filter rows get no number.
            if (e.Info.IsRowIndicator && view.GroupCount == 0)
            {
                if (e.Info.Kind == DevExpress.Utils.Drawing.IndicatorKind.Row)
                {
                    if (view.IsFilterRow(e.RowHandle))
                        return;

                    string info = (e.RowHandle + 1).ToString();

                    e.Appearance.Font = e.Cache.GetFont(new Font(e.Appearance.Font.FontFamily, 6), System.Drawing.FontStyle.Regular);
                    e.Painter.DrawObject(e.Info);

                    // The number is drawn 15 pixels in from the indicator's left edge, after the
                    // default indicator background has been painted.
                    Rectangle r = new Rectangle(e.Bounds.X + 15, e.Bounds.Y, e.Bounds.Width - 3, e.Bounds.Height);
                    e.Appearance.DrawString(e.Cache, info, r);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// The position is stored only for a recloser with a DeviceId.
        /// </summary>
        private void bsConnLog_CurrentChanged(object sender, EventArgs e)
        {
            if (Recloser != null && Recloser.DeviceId != null)
                Recloser.CurrentConnLogIndex = (int)bsConnLog.Position;
        }
        private void gvConnLog_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Row handles are not list positions, so each handle is mapped to its data-source
            // index before the record is read. The Time cell is then shown in bold for records
            // whose IsUpdated is set.
            if (gvConnLog.IsDataRow(e.RowHandle))
                if (e.Column == colTime)
                {
                    int index = gvConnLog.GetDataSourceRowIndex(e.RowHandle);
                    if (index >= 0)
                    {
                        ConnLogRec r = bsConnLog.List[index] as ConnLogRec;
                        if (r != null)
                        {
                            if (r.IsUpdated)
                            {
                                e.Appearance.Font = new Font(e.Appearance.Font,
                                    System.Drawing.FontStyle.Bold);
                            }
                        }
                    }
                }
        }
        public void SetLang(Metabase meta, eLangs lang)
        {
            base.SetLang(lang); // чтобы LocalizedControl сменил язык и перерисовал все контролы
            if (Recloser == null)
                return;

            // изменяем тексты с языком над содержимым ConnLog
            ConnLogHelper.SetConnLogMessage(Recloser.Series, Recloser.ConnLog, meta, lang, fDevMode);

            // Refreshes the bindings so the rewritten messages appear in the grid.
            RefreshSessionData();
        }

        /// <summary>
        /// Besides toggling the converter column, this flag is passed to message formatting in
        /// SetLang. A mode change therefore reaches the messages only on the next SetLang call.
        /// </summary>
        private bool fDevMode = false;
        public void SetDevMode(bool mode)
        {
            if (fDevMode != mode)
            {
                fDevMode = mode;
                colConverter.Visible = mode;
            }
        }

        protected override void LocalizeControls(eLangs lang)
        {
            colIsError.Caption = T.S232.Get(lang);
            colTime.Caption = T.S233.Get(lang);
            colMessage.Caption = T.S235.Get(lang);

            colProvider.Caption = T.Provider.Get(lang);
            colConverter.Caption = T.Converter.Get(lang);
        }

        private void gvConnLog_KeyDown(object sender, KeyEventArgs e)
        {
            // Reads the values by field name from the focused data row. A cell that is not a
            // DateTime or string yields null.
            if (e.KeyCode == Keys.Return && gvConnLog.IsDataRow(gvConnLog.FocusedRowHandle))
            {
                DateTime? time = gvConnLog.GetRowCellValue(gvConnLog.FocusedRowHandle,
                    "Time") as DateTime?;

                string message = gvConnLog.GetRowCellValue(gvConnLog.FocusedRowHandle,
                    "Message") as string;

                frmViewLogInfo f = new frmViewLogInfo(time, message);

                f.ShowDialog();
            }
        }
    }
}
