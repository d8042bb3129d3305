/*
 * Adds a small plus button to the band and column headers of a DevExpress banded grid, and opens
 * band or column context menus either from that button or from a plain left click on a header.
 * AssignGrid must run first: it stores Grid and GView and subscribes the view events, and every
 * mouse handler relies on those two properties through GetMousePosHitInfo. The mouse-down handler
 * hit-tests the cursor, marks the header's button pressed, requests a repaint and opens the
 * emulated menu below the button. The mouse-up and mouse-move handlers clear that pressed flag and
 * repaint. The header custom-draw routines narrow the caption, paint the default header, then draw
 * the button in the pressed or normal state. The band routine can also swap the band caption using
 * BandName_x_Caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base.Handler;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Localization;
using SpreadsheetGear;

namespace OBDETO.UI.Base
{
    public partial class ctrlBandGridSettingsEditor : UserControl
    {
        /// <summary>
        /// Both header buttons start enabled. Grid and GView stay null until AssignGrid is called,
        /// so grid-dependent members cannot be used before then.
        /// </summary>
        public ctrlBandGridSettingsEditor()
        {
            ShowBandMenuButton = true;
            ShowColumnMenuButton = true;
        }

        #region Реализация дополнительной кнопки у колонок

        /// <summary>
        /// Список колонок, у которых есть кнопки
        /// </summary>
        List<GridColumn> ColumnsWithMenuButton = new List<GridColumn>();

        /// <summary>
        /// Словарь колонок с признаком Нажатия для рисования (кнопка или нет)
        /// </summary>
        Dictionary<GridColumn, bool> col_x_pressed = new Dictionary<GridColumn, bool>();

        /// <summary>
        /// Reads the global Control.MousePosition instead of event coordinates and converts it into
        /// grid client space. The hit info therefore reflects where the cursor is at the moment of
        /// the call. This needs Grid and GView, which AssignGrid assigns.
        /// </summary>
        BandedGridHitInfo GetMousePosHitInfo()
        {
            Point client = Grid.PointToClient(MousePosition);
            return GView.CalcHitInfo(client);
        }

        /// <summary>
        /// Получить позицию кнопки в колонке
        /// </summary>
        /// <param name="headerBounds"></param>
        static private Rectangle GetMenuButtonBoundsByHeaderBounds(Rectangle headerBounds)
        {
            // The button is a 16-pixel-wide square-ish slot at the header's right edge. For a
            // header at (0,0,100,20): Inflate(-2,-2) gives (2,2,96,16), Width=16 gives
            // (2,2,16,16), and the offset of 100-16-4=80 moves it to (82,2,16,16). That leaves 2
            // pixels between the button and the header's right edge.
            Rectangle ret = headerBounds;
            ret.Inflate(-2, -2);
            ret.Width = 16;
            ret.Offset(headerBounds.Width - ret.Width - 4, 0);
            return ret;
        }

        /// <summary>
        /// Получить настройки кнопки
        /// </summary>
        EditorButton MenuButton
        {
            get
            {
                // Created once on first use with the predefined Plus glyph. The same EditorButton
                // instance is then reused by every DrawButton call.
                if (fMenuButton == null)
                {
                    fMenuButton = new EditorButton(ButtonPredefines.Plus);
                }
                return fMenuButton;
            }
        }

        /// <summary>
        /// Нарисовать кнопку в позиции bounds
        /// </summary>
        /// <param name="cache"></param>
        /// <param name="bounds"></param>
        /// <param name="lookAndFeel"></param>
        /// <param name="appearance"></param>
        /// <param name="state"></param>
        /// <param name="Caption">Текст на кнопке</param>
        void DrawButton(GraphicsCache cache, Rectangle bounds, ActiveLookAndFeelStyle lookAndFeel, AppearanceObject appearance, ObjectState state, string Caption)
        {
            // Wraps the shared MenuButton, the header's appearance, the bounds and the pressed or
            // normal state into painter arguments. The painter comes from the grid's active look
            // and feel with the default border style, so the button matches the current skin.
            EditorButtonObjectInfoArgs ie = new EditorButtonObjectInfoArgs(cache, MenuButton, appearance);
            ie.Bounds = bounds;
            ie.State = state;
            BorderStyles bs = BorderStyles.Default;
            EditorButtonPainter bp = EditorButtonHelper.GetPainter(bs, Grid.LookAndFeel.ActiveLookAndFeel);
            bp.DrawObject(ie);
        }

        /// <summary>
        /// Нажатие по кнопке, для колонки. Эмулируется контекстное меню
        /// </summary>
        /// <param name="hi"></param>
        private void DoClickColumnMenuButton(BandedGridHitInfo hi)
        {
            BandedGridView View = hi.Column.View as BandedGridView;

            // The emulated column menu opens only when sorting is switched off for the whole view
            // or for this column. Otherwise nothing happens here, and the header click keeps its
            // usual grid behaviour.
            if ( View.OptionsCustomization.AllowSort == false ||
                hi.Column.OptionsColumn.AllowSort == DevExpress.Utils.DefaultBoolean.False )
            {

                // A column with no layout entry, for example one scrolled out of view, yields
                // empty bounds. In that case no menu is shown.
                if (GetColumnBounds(hi.Column).IsEmpty) return;

                Rectangle bounds = GetMenuButtonBounds(hi.Column);

                // The menu is anchored just under the button, at its bottom edge and one pixel
                // right of its left edge.
                Point p = new Point(bounds.Left + 1, bounds.Bottom);
                GridViewColumnMenu ContextMenu = new GridViewColumnMenu(View);
                ContextMenu.Init(hi.Column);
                // ShowGridColumnContextMenu receives the already initialised menu before it is
                // displayed, so it can adjust the items that Show then presents.
                ShowGridColumnContextMenu(this, View, new GridMenuEventArgs(ContextMenu, hi));

                ContextMenu.Show(p);
                // The pressed flag set in mouse down is cleared here. The header is then
                // invalidated so the button repaints unpressed.
                SetColumnMenuButton(hi.Column, false);
                View.InvalidateColumnHeader(hi.Column);
            }
        }

        /// <summary>
        /// Рисуем кнопку у колонки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ContextMenu_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Only headers whose button is visible get custom drawing; other columns fall through
            // to default painting because e.Handled stays false.
            if (IsColumnMenuButtonVisible(e.Column))
            {

                // The caption rectangle is narrowed by 4 plus the button width, 20 pixels in
                // total, so the text does not run under the button. The default header is painted
                // with the narrowed rectangle, and the original is then restored so the shared
                // info object is not left altered. e.Handled is set last so the grid does not
                // paint over the button.
                Rectangle bounds = GetMenuButtonBoundsByHeaderBounds(e.Bounds);
                Rectangle captionbounds = e.Info.CaptionRect;
                Rectangle oldCaptionRect = captionbounds;

                // Сдвигаем текст вправо
                captionbounds.Width -= 0 + 4 + bounds.Width;
                e.Info.CaptionRect = captionbounds;

                e.Painter.DrawObject(e.Info);
                e.Info.CaptionRect = oldCaptionRect;

                ObjectState os = IsColumnMenuButtonPressed(e.Column) ? ObjectState.Pressed : ObjectState.Normal;

                DrawButton(e.Cache, bounds, Grid.LookAndFeel.ActiveLookAndFeel.ActiveStyle, e.Appearance, os, "...");
                e.Handled = true;
            }
        }

        #endregion

        #region Реализация дополнительной кнопки у бэндов

        /// <summary>
        /// Список бэндов, у которых есть кнопка
        /// </summary>
        List<GridBand> BandsWithMenuButton = new List<GridBand>();

        /// <summary>
        /// Словарь бэндов с признаком нажатия для отрисовки (кнопка или нет)
        /// </summary>
        Dictionary<GridBand, bool> band_x_pressed = new Dictionary<GridBand, bool>();

        /// <summary>
        /// Словарь переименования бэндов: имя бэнда - отображаемый заголовок
        /// </summary>
        private readonly Dictionary<string, string> BandName_x_Caption = new Dictionary<string, string>();

        /// <summary>
        /// Нрисовать кнопку для бэнда
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenu_CustomDrawBandHeader(object sender, BandHeaderCustomDrawEventArgs e)
        {
            if (IsBandMenuButtonVisible(e.Band))
            {
                // Uses the same geometry and caption narrowing as the column header: a 16-pixel
                // button at the right and a caption shortened by 20 pixels.
                Rectangle bounds = GetMenuButtonBoundsByHeaderBounds(e.Bounds);
                Rectangle captionbounds = e.Info.CaptionRect;
                Rectangle oldCaptionRect = captionbounds;

                // Сдвигаем текст вправо
                captionbounds.Width -= 0 + 4 + bounds.Width;
                e.Info.CaptionRect = captionbounds;

                string new_Name_x_Caption = null;
                // Renaming is keyed by GridBand.Name and done at draw time only; bands without an
                // entry keep their own caption. The replacement is set before DrawObject so the
                // default painter renders the new text.
                if (BandName_x_Caption.TryGetValue(e.Band.Name, out new_Name_x_Caption))
                {
                    e.Info.Caption = new_Name_x_Caption;
                }

                e.Painter.DrawObject(e.Info);
                e.Info.CaptionRect = oldCaptionRect;

                ObjectState os = IsBandMenuButtonPressed(e.Band) ? ObjectState.Pressed : ObjectState.Normal;

                DrawButton(e.Cache, bounds, Grid.LookAndFeel.ActiveLookAndFeel.ActiveStyle, e.Appearance, os, "...");
                e.Handled = true;
            }
            else
            {
                string new_caption = null; // не показывать кнопку, все равно надо переименовать
                // With no button, e.Handled stays false, so the grid's default drawing runs
                // afterwards and picks up the replaced caption from e.Info.
                if (BandName_x_Caption.TryGetValue(e.Band.Name, out new_caption))
                {
                    e.Info.Caption = new_caption;
                }
            }


        }

        /// <summary>
        /// Получить прямоугольник бэнда
        /// </summary>
        /// <param name="band"></param>
        /// <returns></returns>
        static private Rectangle GetBandBounds(GridBand band)
        {
            // A null band, or a band with no layout info, gives Rectangle.Empty, which callers
            // treat as "not on screen".
            if (band == null) return Rectangle.Empty;

            BandedGridViewInfo info = band.View.GetViewInfo() as BandedGridViewInfo;

            GridBandInfoArgs biArgs = null;
            // Nested bands (BandLevel above 0) are not top-level entries in BandsInfo. They are
            // found through the Children of their root band's info instead.
            if (band.BandLevel > 0)
            {
                GridBandInfoArgs biArgsParent = info.BandsInfo[band.RootBand];
                biArgs = biArgsParent.Children[band];
            }
            else
            {
                biArgs = info.BandsInfo[band];
            }
            if (biArgs != null)
                return biArgs.Bounds;
            return Rectangle.Empty;
        }


        /// <summary>
        /// Нажатие по кнопке, для бэнда. Эмулируется контекстное меню
        /// </summary>
        /// <param name="hi"></param>
        private void DoClickBandMenuButton(BandedGridHitInfo hi)
        {
            // e.Menu starts as null, and ShowGridBandContextMenu is expected to supply a menu. If
            // it leaves Menu null, nothing is shown, but the button is still released and
            // repainted.
            BandedGridView View = hi.Band.View as BandedGridView;

            Rectangle bounds = GetMenuButtonBounds(hi.Band);
            
            Point p = new Point(bounds.Left + 1, bounds.Bottom);
            GridMenuEventArgs e = new GridMenuEventArgs(null, hi);
            ShowGridBandContextMenu(View, e);

            if (e.Menu != null)
            {
                e.Menu.Show(p);
                
            }
            SetBandMenuButton(hi.Band, false);

            // A top-level band repaints only its own header. For a nested band, null is passed
            // instead of the band, so the header area is invalidated without naming the single
            // nested band.
            if (hi.Band.BandLevel == 0 )
            {
                View.InvalidateBandHeader(hi.Band);
            }
            else
            {
                View.InvalidateBandHeader(null);
            }
        }

        #endregion Band

        #region Управление прогрессбаром при смене курсора

        private DateTime? spinEdit_Enter = null;
        private DateTime? timeSpanEdit_Enter = null;
        private DateTime? buttonEdit_Enter = null;
       

        /// <summary>
        /// Грид, на котором все рисуется
        /// </summary>
        private GridControl Grid { get; set; }

        /// <summary>
        /// Вид, на котором все рисуется
        /// </summary>
        protected BandedGridView GView { get; set; }

        /// <summary>
        /// Мелкий шрифт, построенный по шрифту строк грида
        /// </summary>
        protected Font FwVerFont { get; set; }

        /// <summary>
        /// Прогрессбар
        /// </summary>
        protected ProgressBarControl progress { get; private set; }

        /// <summary>
        /// Словарь: идентификатор - имя бэнда
        /// </summary>
        protected Dictionary<int, string> CMInfoId_x_BandName { get; private set; }

        /// <summary>
        /// Словарь: идентификатор - имя бэнда-разделителя
        /// </summary>
        protected Dictionary<int, string> CMInfoId_x_SeparatorBandName { get; private set; }

        /// <summary>
        /// Устройство
        /// </summary>
        internal DTBase DT { get; set; }

        /// <summary>
        /// Язык устройства
        /// </summary>
        protected eLangs DTLang
        {
            get
            {
                // Falls back to the first enum value (default(eLangs)) when no device is assigned.
                if (DT == null) return default(eLangs);
                return DT.Lang;
            }
        }

        /// <summary>
        /// Both dictionaries are recreated on every call, so entries from an earlier grid are
        /// dropped. grid.MainView must be a BandedGridView; otherwise GView is null and the first
        /// subscription throws NullReferenceException.
        /// </summary>
        protected virtual void AssignGrid(GridControl grid)
        {
            CMInfoId_x_BandName = new Dictionary<int, string>();
            CMInfoId_x_SeparatorBandName = new Dictionary<int, string>();

            Grid = grid;
            GView = Grid.MainView as BandedGridView;

            GView.CustomRowCellEditForEditing += new CustomRowCellEditEventHandler(GView_CustomRowCellEditForEditing);
            GView.CustomDrawCell += new RowCellCustomDrawEventHandler(GView_CustomDrawCell);
            GView.ShowingEditor += new CancelEventHandler(GView_ShowingEditor);
            GView.ShownEditor += new EventHandler(GView_ShownEditor);

            //Обработка изменения значения
            GView.CellValueChanging += GView_CellValueChanging;
            GView.CellValueChanged += GView_CellValueChanged;
            GView.RowCellStyle += GView_RowCellStyle;
            GView.CustomDrawBandHeader += GView_CustomDrawBandHeader; //отрисовка кнопки над бэндом
            GView.CustomDrawColumnHeader += GView_CustomDrawColumnHeader; //отрисовка кнопки над колонкой

            // The tooltip hook is attached only when the grid already has a ToolTipController; a
            // controller set later is not hooked here.
            if (Grid.ToolTipController != null)
            {
                Grid.ToolTipController.GetActiveObjectInfo += Grid_ToolTipController_GetActiveObjectInfo;
            }  

            //перекрываем стандартную сортировку
            GView.CustomColumnSort += new CustomColumnSortEventHandler(GView_CustomColumnSort);

            //отрисовываем окно настройки
            GView.ShowGridMenu += new GridMenuEventHandler(GView_ShowGridMenu);

            //Изменение курсора в таблице
            GView.FocusedRowChanged += new FocusedRowChangedEventHandler(GView_FocusedRowChanged);
            GView.FocusedColumnChanged += new FocusedColumnChangedEventHandler(GView_FocusedColumnChanged);

            //Изменение размера колонки или перемещение колонки - подсвечиваем в шаблоне по месту
            GView.ColumnWidthChanged += new ColumnEventHandler(GView_ColumnWidthChanged);
            GView.BandWidthChanged += new BandEventHandler(GView_BandWidthChanged);



            // Обработка кнопки у колонок
            GView.MouseUp += new MouseEventHandler(GView_MouseUp);
            GView.MouseDown += new MouseEventHandler(GView_MouseDown);
            GView.MouseMove += new MouseEventHandler(GView_MouseMove);

            // A 6-point font in the family of the row font, measured in points.
            FwVerFont = new Font(GView.Appearance.Row.GetFont().FontFamily, 6, GraphicsUnit.Point);
        }

        /// <summary>
        /// Создать прогрессбар
        /// </summary>
        protected void CreateInitialProgressBar()
        {
            // The progress bar comes from UiHelper with this control passed in, and it is kept in
            // the progress property.
            progress = UiHelper.CreateInitialProgressBar(this);
        }

        /// <summary>
        /// Обработка кнопки, которая есть у бэндов и колонок. Нажать кнопку
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GView_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button can press a header button. The band panel is checked before the
            // column panel, so a hit in the band panel never reaches the column branch.
            if (e.Button == MouseButtons.Left)
            {
                BandedGridHitInfo CursorPosInfo = GetMousePosHitInfo();
                if (CursorPosInfo.InBandPanel && IsBandMenuButtonVisible(CursorPosInfo.Band))
                {
                    GridBand band = CursorPosInfo.Band;
                    if (IsMouseOverBandMenuButton(CursorPosInfo))
                    {
                        // Marking the DevExpress mouse args as handled stops the grid's own header
                        // processing for this click, such as dragging or sorting. The pressed flag
                        // and repaint are set before DoClickBandMenuButton, which clears them
                        // again after showing the menu.
                        DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                        SetBandMenuButton(band, true);
                        GView.InvalidateBandHeader(band);
                        DoClickBandMenuButton(CursorPosInfo);
                    }
                }
                else if (CursorPosInfo.InColumnPanel && IsColumnMenuButtonVisible(CursorPosInfo.Column))
                {
                    BandedGridColumn col = CursorPosInfo.Column;
                    if (IsMouseOverColumnMenuButton(CursorPosInfo))
                    {
                        DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                        SetColumnMenuButton(col, true);
                        GView.InvalidateColumnHeader(col);
                        DoClickColumnMenuButton(CursorPosInfo);
                    }
                    else //нажали где-то рядом с column menu
                    {
                        // The click landed in the column header but outside the plus button. When
                        // sorting is disabled, a hit on the grid's own column button area is
                        // swallowed, so only this control's menus respond there.
                        if (((BandedGridView)col.View).OptionsCustomization.AllowSort == false ||
                        col.OptionsColumn.AllowSort == DevExpress.Utils.DefaultBoolean.False)
                        {
                            if (CursorPosInfo.HitTest == BandedGridHitTest.ColumnButton)  
                            {
                                // Перекрываем стандартную обработку нажатия кнопки в панели заголовков
                                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;  
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Отпустить кнопку
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GView_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs for any mouse button. A pressed header button is released whatever button goes
            // up, while opening a menu from a plain header click requires the left button.
            BandedGridHitInfo CursorPosInfo = GetMousePosHitInfo();
            if (CursorPosInfo.InBandPanel && CursorPosInfo.Band != null)
            {
                GridBand band = CursorPosInfo.Band;
                // Bands recognised by IsSeparatorBand or IsInfoBand never react to mouse up: they
                // get no release and no menu.
                if (IsSeparatorBand(band) || IsInfoBand(band))
                    return;
                // When a band has a visible button, mouse up only releases it. The menu was
                // already shown in mouse down, so no second menu opens here.
                if (IsBandMenuButtonVisible(band))
                {
                    if (IsBandMenuButtonPressed(band))
                    {
                        DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                        SetBandMenuButton(band, false);
                        band.View.InvalidateBandHeader(band);
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // Bands without a button open their menu on a left click anywhere on the
                    // header, placed 5 pixels below the cursor. This happens only when the band
                    // currently has layout bounds.
                    Rectangle bounds = GetBandBounds(band);
                    if (!bounds.IsEmpty)
                    {
                        Point p = e.Location;
                        p.Offset(0, 5);
                        GridMenuEventArgs ea = new GridMenuEventArgs(null, CursorPosInfo);
                        ShowGridBandContextMenu(band.View, ea);
                        if (ea.Menu != null)
                        {
                            ea.Menu.Show(p);
                        }
                    }
                }
            }
            else if (CursorPosInfo.InColumnPanel && CursorPosInfo.Column != null)
            {
                BandedGridColumn col = CursorPosInfo.Column;
                if (IsColumnMenuButtonVisible(col))
                {
                    if (IsColumnMenuButtonPressed(col))
                    {
                        DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                        SetColumnMenuButton(col, false);
                        col.View.InvalidateColumnHeader(col);
                    }
                }
                else if (e.Button == MouseButtons.Left)  // Здесь условия - где отображать контекстное меню
                {
                    // 20190412
                    BandedGridView view = sender as BandedGridView;
                    BandedGridViewInfo vi = view.GetViewInfo() as BandedGridViewInfo;
                    // A positive CurrentSizerPos from the painter ends the handler, so a mouse up
                    // that finishes header resizing does not also pop up the menu.
                    if (vi.Painter.CurrentSizerPos > 0) return;
                    // The same rule as DoClickColumnMenuButton applies: a plain header click opens
                    // the emulated menu only when sorting is off for the view or the column. The
                    // menu is placed 5 pixels below the cursor instead of under a button.
                    if (view.OptionsCustomization.AllowSort == false ||
                       CursorPosInfo.Column.OptionsColumn.AllowSort == DevExpress.Utils.DefaultBoolean.False)
                    {
                        if (!GetColumnBounds(CursorPosInfo.Column).IsEmpty)
                        {
                            Point p = e.Location;
                            p.Offset(0, 5);
                            GridViewColumnMenu ContextMenu = new GridViewColumnMenu(view);
                            ContextMenu.Init(CursorPosInfo.Column);
                            ShowGridColumnContextMenu(this, view, new GridMenuEventArgs(ContextMenu, CursorPosInfo));
                            ContextMenu.Show(p);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Выводим курсор над кнопкой. Если кнопка нажата, отжимаем ее
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only releases buttons and never presses them. Dragging off a pressed button clears
            // its flag and repaints it, and moving back over it does not press it again.
            BandedGridHitInfo CursorPosInfo = GetMousePosHitInfo();
            if (CursorPosInfo.InBandPanel && IsBandMenuButtonVisible(CursorPosInfo.Band))
            {
                GridBand band = CursorPosInfo.Band;
                if (IsBandMenuButtonPressed(band))
                {
                    if (!IsMouseOverBandMenuButton(CursorPosInfo))
                    {
                        DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                        SetBandMenuButton(band, false);
                        GView.InvalidateBandHeader(band);
                    }
                }
            }
            else if (CursorPosInfo.InColumnPanel && IsColumnMenuButtonVisible(CursorPosInfo.Column))
            {
                BandedGridColumn col = CursorPosInfo.Column;
                if (IsColumnMenuButtonPressed(col))
                {
                    if (!IsMouseOverColumnMenuButton(CursorPosInfo))
                    {
                        DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                        SetColumnMenuButton(col, false);
                        GView.InvalidateColumnHeader(col);
                    }
                }
            }
        }
        #endregion

        #region Тултипы

        public bool ShowDSDP { get; set; }

        /// <summary>
        /// В расширенной форме показывать подсказки? Временный параметр, придумать, как сделать все в обычной форме
        /// </summary>
        public bool ShowExtendedToolTips { get; set; }

        #endregion

        /// <summary>
        /// Применить к редактору цвета и стиль шрифта из стиля ячейки
        /// </summary>
        /// <param name="edit"></param>
        /// <param name="style"></param>
        private static void SetEditorAppearance(BaseEdit edit, vEditCellStyle style)
        {
            // Nothing happens if either the editor or the style is null. Each property is assigned
            // only when it differs, so a Font object is built only when the style actually
            // changes.
            if (edit == null || style == null) return;
            if (style.ForeColor != edit.ForeColor) edit.ForeColor = style.ForeColor;
            if (style.BackColor != edit.BackColor) edit.BackColor = style.BackColor;
            // The new Font keeps the editor's family and size and takes only the style, for
            // example Bold, from the cell style.
            if (style.FontStyle != edit.Font.Style) edit.Font = new Font(edit.Font, style.FontStyle);
        }

        /// <summary>
        /// Получить прямоугольник колонки
        /// </summary>
        /// <param name="column"></param>
        static private Rectangle GetColumnBounds(GridColumn column)
        {
            // A null column gives empty bounds. ColumnsInfo returns null for a column with no
            // layout entry, such as a hidden column or one scrolled away, and that case also gives
            // Rectangle.Empty.
            if (column == null) return Rectangle.Empty;

            BandedGridViewInfo bg = column.View.GetViewInfo() as BandedGridViewInfo;

            if (bg.ColumnsInfo[column] != null)
                return bg.ColumnsInfo[column].Bounds;
            return Rectangle.Empty;
        }
    }
}
