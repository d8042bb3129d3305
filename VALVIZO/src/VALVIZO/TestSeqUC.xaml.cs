/*
 * Hosts a C1FlexGrid of TestData rows and adjusts its column visibility, row sizing and editing
 * behaviour. Outside edit mode, Delete asks the IRCTSGVM data context to reset the selected cell's
 * value, and a digit key is swallowed and replaced by a synthetic Space key. Edit start and end
 * are both broadcast through Mediator as "Msg_CellEditingEnded", with false and then true. When an
 * edit ends, numeric boxes whose Aux tag marks them unchanged write their initial value back to
 * the row.
 */
using C1.WPF.C1Chart;
using C1.WPF.FlexGrid;
using Cinch;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JulMar.Windows.Extensions;

namespace VALVIZO
{
    /// <summary>
    /// Interaction logic for TestSeqUC.xaml
    /// </summary>
    public partial class TestSeqUC : UserControl,ITestSeqUC
    {
        /// <summary>
        /// Holds the last non-null DataContext seen on grid load, so a later load that finds
        /// DataContext null can put it back.
        /// </summary>
        private Object _dc;


        public TestSeqUC()
        {
            this.InitializeComponent();
            // Set after InitializeComponent, because fg_TestSequences exists only once the XAML
            // has been loaded.
            fg_TestSequences.CellFactory = new VALVIZO.DgCellFactory();
        }

        public void SetColumnsVisibility(AppStngs.ColumnsVisT a_colsv)
        {
            // Each flag drives one named column, and columns not listed here, such as col_In, keep
            // their current visibility.
            SetColumnVisibility(col_I1, a_colsv.I1);
            SetColumnVisibility(col_I2, a_colsv.I2);
            SetColumnVisibility(col_Unp, a_colsv.Unp);
            SetColumnVisibility(col_Unm, a_colsv.Unm);
            SetColumnVisibility(col_U1p, a_colsv.U1p);
            SetColumnVisibility(col_U1m, a_colsv.U1m);
            SetColumnVisibility(col_U2p, a_colsv.U2p);
            SetColumnVisibility(col_U2m, a_colsv.U2m);
            SetColumnVisibility(col_AU1, a_colsv.AU1);
            SetColumnVisibility(col_An, a_colsv.An);
            SetColumnVisibility(col_PFa, a_colsv.PFa);
            SetColumnVisibility(col_PFb, a_colsv.PFb);
            SetColumnVisibility(col_PFc, a_colsv.PFc);
            SetColumnVisibility(col_PF3ph, a_colsv.PF3ph);
        }

        private void SetColumnVisibility(Column a_col, Boolean a_state)
        {
            if (a_state) {
                a_col.Visible = true;
            } else {
                a_col.Visible = false;
            }
        }

        private void fg_TestSequences_Loaded(object sender, RoutedEventArgs e)
        {
            // The DataContext is cached or restored before any sizing, so both branches leave the
            // grid with the same context.
            if (DataContext != null) {
                _dc = DataContext;
            } else {
                DataContext = _dc;    
            }
            // The 40-unit default height applies first, and AutoSizeRows then refits the rows that
            // need a different height.
            this.fg_TestSequences.Rows.DefaultSize = 40;
            ResizeC1FlexGridHeader();
        }

        /// <summary>
        /// Функция изменяет размер строки ошибки в "заголовке" таблицы(где выводится сообщение об ошибке) исходя из 
        /// размера текста ошибки
        /// </summary>
        private void ResizeC1FlexGridHeader()
        {
            // The measured height of header row 0 is assigned back explicitly, so the row grows or
            // shrinks with the error text.
            double headerHeight = this.fg_TestSequences.ColumnHeaders.AutoSizeRow(0, 5.0, true);
            this.fg_TestSequences.ColumnHeaders.Rows[0].Height = headerHeight;
            AutoSizeRows();
        }

        public  void AutoSizeRows()
        {
            // Covers every row index from 0 through Rows.Count - 1.
            this.fg_TestSequences.AutoSizeRows(0, this.fg_TestSequences.Rows.Count - 1, 1.0);
        }

        public void ScrollIntoView(Int32 a_row)
        {
            fg_TestSequences.ScrollIntoView(a_row, 0);
        }

        public void SetColInReadOnly(bool a_bReadOnly)
        {
            col_In.IsReadOnly = a_bReadOnly;
        }

        public Boolean IsTestEditing()
        {
            if (fg_TestSequences.ActiveEditor != null) {
                return true;   
            } else {
                return false;
            }
        }

        private void fg_TestSequences_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            C1FlexGrid fg = sender as C1FlexGrid;
            HitTestInfo hti = fg.HitTest(e);

            // HitTest gives Row -1 outside the data rows, and then the current selection is left
            // as it is.
            if (hti.Row != -1) {
                fg.Select(hti.Row, hti.Column, true);
            }
        }


        private void fg_TestSequences_CellEditEnding(object sender, CellEditEventArgs e)
        {
            // Every C1NumericBox inside the editor is checked, and one whose Aux tag has _bChanged
            // false gets the _sPropName property of its row's TestData set back to _InitialVal.
            var nbs = e.Editor.FindVisualChildren<C1.WPF.C1NumericBox>();
            foreach (C1.WPF.C1NumericBox nb1 in nbs) {
                var tag = nb1.Tag as DgCellFactory.Aux;
                if (tag != null && !tag._bChanged) {
                        Utils.SetPropValByPropName(nb1.DataContext as TestData,tag._sPropName,tag._InitialVal);
                }
            }
        }

        private void fg_TestSequences_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Delete) return; //Если не Delete, выходим

            //Выходим если ячейка в режиме редактирования
            C1FlexGrid dg = sender as C1FlexGrid;
            if (dg.ActiveEditor != null) return;
            // A negative row or column index means no cell is selected, so there is nothing to
            // reset.
            if (dg.Selection.Row < 0 || dg.Selection.Column < 0) return;

            var propName = dg.Columns[dg.Selection.Column].ColumnName;
            //Пропускаем колонки Num и IsExecuting
            if (propName.Equals("Num") || propName.Equals("IsExecuting")) {
                return;
            }

            // The reset itself is done by the view model, for the selected row's TestData and the
            // column's property name.
            TestData a_td = dg.Rows[dg.Selection.Row].DataItem as TestData;
            (DataContext as IRCTSGVM).SetTestInitialVal(a_td, propName);
        }

        private void fg_TestSequences_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //Выходим если ячейка в режиме редактирования
            C1FlexGrid dg = sender as C1FlexGrid;
            if (dg.ActiveEditor != null) return;

            //Если не 0-9, NumPad0-NumPad9, выходим
            if ((e.Key < Key.D0 || e.Key > Key.D9) && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9)) {
                return;
            } else {
                // The digit is marked handled so it never reaches the grid, and a Space key-down
                // is fed through InputManager in its place.
                e.Handled = true;
                KeyEventArgs keyargs = new KeyEventArgs(
                    Keyboard.PrimaryDevice,
                    Keyboard.PrimaryDevice.ActiveSource,
                    0,
                    Key.Space);
                keyargs.RoutedEvent = Keyboard.KeyDownEvent;
                InputManager.Current.ProcessInput(keyargs);
            }
        }


        private void fg_TestSequences_CellEditEnded(object sender, CellEditEventArgs e)
        {
            // Receivers read the boolean as "editing has ended", so true is sent here and false
            // when editing begins.
            Mediator.Instance.Send("Msg_CellEditingEnded", true);
        }

        private void fg_TestSequences_BeginningEdit(object sender, CellEditEventArgs e)
        {
            Mediator.Instance.Send("Msg_CellEditingEnded", false);
        }


        private void fg_TestSequences_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            C1FlexGrid fg = sender as C1FlexGrid;

            // A left click matters here only while a cell editor is open.
            if (fg.ActiveEditor == null) return;

            HitTestInfo hti = fg.HitTest(e);

            // A click outside the data rows commits the open edit.
            if (hti.Row == -1) {
                fg.FinishEditing();
            }
        }

        private void fg_TestSequences_SelectedItemChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no row is selected, and otherwise the selected row is
            // scrolled into view at column 0.
            if (fg_TestSequences.SelectedIndex != -1) {
                fg_TestSequences.ScrollIntoView(fg_TestSequences.SelectedIndex, 0);
            }
        }

    }
}
