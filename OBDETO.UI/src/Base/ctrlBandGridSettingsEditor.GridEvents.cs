/*
 * Handles drawing, editing, sorting and resizing events of the banded grid and keeps DT in step
 * with what the grid shows. The draw handlers first set aside separator, system, info-block,
 * hidden and unsupported cells, then pick a renderer by the cell's editor type. Edits arrive
 * through CellValueChanging, which stores most editor types at once, and CellValueChanged, which
 * stores text-like values and clamps numeric and time-span values. Both paths end in SetUserVal,
 * whose OnCellValueChanged recalculates block state and refreshes the grid. The
 * suspendCellValueChanged and suspendColumnWidthChanged flags stop handlers from re-entering when
 * they write back into the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using DevExpress.XtraGrid.Views.Base;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using FormatInfo = DevExpress.Utils.FormatInfo;
using System.Windows.Forms.VisualStyles;
using OBDETO.Localization;

namespace OBDETO.UI.Base
{
    public partial class ctrlBandGridSettingsEditor : UserControl
    {





        #region GView Events

        // Рисование

        private void GView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
			// The separator test comes before the data-row test, so separator columns are painted
			// by DrawCell_BandSeparator in every row, not only in data rows.
			if (IsSeparatorColumn(e.Column))
			{
				DrawCell_BandSeparator(e);
				return;
			}
            if (!view.IsDataRow(e.RowHandle)) return;
            // System and custom columns keep the grid's default drawing.
            if (DT.IsSysColumn(e.Column.FieldName)) return;
            if (DT.IsCustomColumn(e.Column.FieldName)) return;

			DataRow row = view.GetDataRow(e.RowHandle);

			// In sys-info block rows only the FwVer row gets its text replaced, by the formatted
			// version; other sys-info rows draw by default.
			if(DT.IsSysInfoBlockRow(row))
			{
				if((string)row["Alias"] == "FwVer")
				{
					e.DisplayText = DT.FwVerToString(e.CellValue as Version);
				}
				return;
			}


            vEditCell vCell = DT.GetCell(e.Column.FieldName, row);
			
            // Visibility is tested before the null check. A hidden cell that exists and is not
            // supported by the firmware is drawn as not supported; any other hidden case, a null
            // cell included, is filled with the empty-view colour.
            if (!IsCellVisible(vCell))
            {
                if(vCell != null && !vCell.SupportedByFw)
                {
                    DrawCell_NotSupportedByFw(vCell, e);
                    return;
                }

                e.Cache.FillRectangle(e.Cache.GetSolidBrush(MyColors.ViewEmptyColor), e.Bounds);
                // Marking the event handled suppresses default painting, so the cell shows only
                // the fill.
                e.Handled = true;
                return;
            }
			if (vCell == null)
			{
				return;
			}
			
			if (DT.DevMode && ShowDSDP)
			{
				// With developer mode and ShowDSDP on, the cell shows the node's LastDS and LastDP
				// in place of its value.
				e.DisplayText = Helper.Fill("{0}.{1}", vCell.Node.LastDS, vCell.Node.LastDP);
				return;
			}

			if(!vCell.SupportedByFw)
			{
				DrawCell_NotSupportedByFw(vCell, e);
				return;
			}
			// Push buttons are drawn normally even without DS/DP; every other editor type gets the
			// no-DS/DP look.
			if (vCell.IsDSDPEmpty && vCell.Node.EditorTypeId != eEditorTypes.cePushButton)
			{
                DrawCell_NoDSDP(vCell, e);
                return;
            }

            // Null or DBNull shows the localized NULL text for all editor types except push
            // button, button edit and custom edit. Button edit shows "None" on the next check,
            // while push button and custom edit fall through to their own drawers with the empty
            // value.
            if ((e.CellValue == null || e.CellValue == DBNull.Value) && !Helper.In(vCell.Node.EditorTypeId,
				   		eEditorTypes.cePushButton, eEditorTypes.ceButtonEdit, eEditorTypes.ceCustomEdit))
			{
				e.DisplayText = T.NULL.Get(DTLang);
				return;
			}
			if ((e.CellValue == null || e.CellValue == DBNull.Value) && vCell.Node.EditorTypeId == eEditorTypes.ceButtonEdit)
			{
				e.DisplayText = T.None.Get(DTLang);
				return;
			}
			// Editor types not listed in this chain, such as text box and memo, keep default
			// drawing.
			if (vCell.Node.EditorTypeId == eEditorTypes.ceNumeric)
            {
                DrawCell_SpinEdit(vCell, e);
            }
            else if (vCell.Node.EditorTypeId == eEditorTypes.ceComboBox)
            {
                DrawCell_Combobox(vCell, e);
            }
            else if (vCell.Node.EditorTypeId == eEditorTypes.ceCheckBox)
            {
                DrawCell_Checkbox(view, vCell, e);
            }
			else if(vCell.Node.EditorTypeId == eEditorTypes.ceDateTime)
			{
				DrawCell_DateTime(vCell, e);
			}
			else if (vCell.Node.EditorTypeId == eEditorTypes.ceTimeSpanIntervals)
			{
				DrawCell_TimeSpan(vCell, e);
			}
			else if (vCell.Node.EditorTypeId == eEditorTypes.ceHex)
			{
				DrawCell_HexEdit(vCell, e);
			}
			else if (vCell.Node.EditorTypeId == eEditorTypes.cePushButton)
			{
				DrawCell_Pushbutton(view, vCell, e);
			}
			else if (vCell.Node.EditorTypeId == eEditorTypes.ceButtonEdit)
			{
				DrawCell_ButtonEdit(view, vCell, e);
			}
			else if (vCell.Node.EditorTypeId == eEditorTypes.ceCustomEdit)
			{
				DrawCell_CustomEdit(view, vCell, e);
			}
        }

        private void GView_CustomDrawBandHeader(object sender, BandHeaderCustomDrawEventArgs e)
        {
           
            //если это легка разделительная колонка то нарисуем по статусбару
            if(IsSeparatorBand(e.Band))
            {
                e.Cache.FillRectangle(e.Cache.GetSolidBrush(MyColors.ViewEmptyColor), e.Bounds);
                e.Handled = true;
                return;
            }
            //перерисовываем заголовки для замков и осцилогрофов
            if(IsInfoBand(e.Band)) return;

            // Only bands that are neither separator nor info bands reach the context-menu header
            // drawing.
            ContextMenu_CustomDrawBandHeader(sender, e);
        }

        private void GView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            //если это легка разделительная колонка то нарисуем по статусбару
            if (IsSeparatorColumn(e.Column))
            {
                e.Cache.FillRectangle(e.Cache.GetSolidBrush(MyColors.ViewEmptyColor), e.Bounds);
                e.Handled = true;
                return;
            }
            //отключаем контекстное меню для колонок Имя единица измерения и обозначение
			if (e.Column != null && e.Column.FieldName != null)
			{
				// The Name, Designation and Units headers keep default drawing and never reach the
				// context-menu drawing.
				if (Helper.In(e.Column.FieldName, "Name", "Designation", "Units"))
					return;
			}
			
            ContextMenu_CustomDrawColumnHeader(sender, e);
        }

        // Редактирование

        //пересчитывем все при изменения пользователем
        private void GView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            // This runs while the editor is still open, before the value is committed to the row.
            if (!view.IsDataRow(e.RowHandle)) return;

            DataRow row = view.GetDataRow(e.RowHandle);

			if (DT.IsSysInfoBlockRow(row))
			{
				if ((string)row["Alias"] == "FwVer")
				{
					// Posting first commits the typed version to the row. The loop then finds the
					// entry in DT.CMs whose first column is the edited one, stores the version
					// with SetUIFwVer, redraws all of that entry's columns against the new version
					// and calls the OnUIFwVerChanged hook. The break stops at the first match.
					view.PostEditor();
					foreach (vCMInfo cmInfo in DT.CMs)
					{
						var IsRecl = cmInfo.Recloser;
						List<string> CMColumns = DT.GetCMColumns(cmInfo.Id);
                        if (e.Column.FieldName == CMColumns[0])
                        {
							var val = e.Value as Version;
                            DT.SetUIFwVer(cmInfo.Id, val);

                            foreach (string propName in CMColumns)
                            {
                                BandedGridColumn column = GView.Columns[propName];
                                RefreshGridColumn(column);
                            }

							OnUIFwVerChanged(cmInfo.Id, val);
							break;
						}
					}
				}
				return;
			}

			// GetCell can return null for a column and row pair; such edits are logged and
			// ignored.
			vEditCell vCell = DT.GetCell(e.Column.FieldName, row);
			if (vCell == null)
			{
				Debug.WriteLine($"ctrlBandGridSettingsEditor.GView_CellValueChanging: вернул null для пары ({e.Column.FieldName},{Helper.ToString(row)})");
				return;
			}
			//Post изменений для comboBox checkBox
			if (Helper.In(vCell.Node.EditorTypeId, eEditorTypes.ceTextBox, eEditorTypes.ceMemo, eEditorTypes.ceDateTime, eEditorTypes.ceHex))
			{
				//редактируемые поля
				if (Helper.In(vCell.Node.EditorTypeId, eEditorTypes.ceMemo, eEditorTypes.ceDateTime) && view.ActiveEditor != null)
				{
					SetEditorAppearance(view.ActiveEditor, UiHelper.CreateStyle(vCell, e.Value, DT));
				}
			}
			else
			{
				// Other editor types, such as combo boxes and check boxes, are posted at once so a
				// pick commits immediately. Numeric and time-span editors stay open, yet their
				// in-progress value is still passed to SetUserVal below.
				if (!Helper.In(vCell.Node.EditorTypeId, eEditorTypes.ceNumeric, eEditorTypes.ceTimeSpanIntervals))
				{
					view.PostEditor();
				}
                if(vCell.Node.EditorTypeId == eEditorTypes.ceTimeSpanIntervals)
                {
                    // An unparseable time span is stored as null.
                    var val = vEditCell.ParseTimeSpan(e.Value);
                    SetUserVal(vCell, val.HasValue ? val.Value : (object)null, e.RowHandle, e.Column);
                }
                else
				{
				    SetUserVal(vCell, e.Value, e.RowHandle, e.Column);
				}

				if (view.ActiveEditor != null)
				{
					// After storing, the open editor is restyled from the cell's new state. Any
					// hint is hidden, and an error tooltip is shown when the cell is now invalid.
					SetEditorAppearance(view.ActiveEditor, UiHelper.CreateStyle(vCell, DT));
					//скроем подсказку
					GView.GridControl.ToolTipController.HideHint();
					if (!vCell.IsValid)
					{
						ShowErrorCellToolTip(vCell, true, view.ActiveEditor);
					}
				}
			}


		}

        private void GView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The flag is raised while this handler writes a corrected value back with
            // SetRowCellValue, which would otherwise run this handler again.
            if (suspendCellValueChanged) return;

            GridView view = sender as GridView;
            if (!view.IsDataRow(e.RowHandle)) return;

            DataRow row = view.GetDataRow(e.RowHandle);
            if (DT.IsSysInfoBlockRow(row)) return;

            vEditCell vCell = DT.GetCell(e.Column.FieldName, row);
            if(vCell == null)
            {
                Debug.WriteLine($"ctrlBandGridSettingsEditor.GView_CellValueChanged: вернул null для пары ({e.Column.FieldName},{Helper.ToString(row)})");
                return;
            }

            // для чекбоксов, комбобоксов отдельно
            if(Helper.In(vCell.Node.EditorTypeId, eEditorTypes.ceTextBox, eEditorTypes.ceMemo, 
                eEditorTypes.ceDateTime, eEditorTypes.ceHex))
            {
                // Text-like values are stored only here, after commit, and complement the storing
                // of other types in GView_CellValueChanging.
                SetUserVal(vCell, e.Value, e.RowHandle, e.Column);
            }
            else if(vCell.Node.EditorTypeId == eEditorTypes.ceTimeSpanIntervals)
            {
                var ed = vCell.EditorConfig.TimeSpanEditor;
                // The value is clamped to the editor's MinVal..MaxVal. For example, with MaxVal
                // 01:00:00 an entry of 01:30:00 becomes 01:00:00, is written back to the grid and
                // then stored. A value that is not a TimeSpan throws with a localized message.
                if (e.Value is TimeSpan)
                {
                    TimeSpan? time = (TimeSpan)e.Value;
                    // This local shares its name with the field; the field itself is reached
                    // through this. below.
                    bool suspendCellValueChanged = false;
                    if(time > ed.MaxVal)
                    {
                        time = ed.MaxVal;
                        suspendCellValueChanged = true;
                    }
                    else if(time < ed.MinVal)
                    {
                        time = ed.MinVal;
                        suspendCellValueChanged = true;
                    }
                    if(suspendCellValueChanged)
                    {
                        this.suspendCellValueChanged = true;
                        view.SetRowCellValue(e.RowHandle, e.Column, time);
                        this.suspendCellValueChanged = false;
                    }
                    SetUserVal(vCell, time, e.RowHandle, e.Column);
                }
                else
                {
                    throw new Exception(T.Need_handle_timespan.Get(DTLang));
                }
            }
			else if(vCell.Node.EditorTypeId == eEditorTypes.ceNumeric)
			{
                var ed = vCell.EditorConfig.NumericEditor;
                var dVal = vEditCell.ParseDecimalValue(e.Value);
                bool suspendCellValueChanged = false;
                // With a known range, values above NumericMaxVal or below NumericMinVal are
                // clamped. An in-range value off the step grid is raised to the next multiple of
                // Step counted from zero. With Step 0.5 and value 2.3, 2.3 % 0.5 = 0.3, m =
                // (int)4.6 = 4 and the result is 0.5 * 5 = 2.5.
                if (!ed.RangeIsUnknown)
                {
                    var st = ed.Step;
                    if (dVal > vCell.NumericMaxVal)
                    {
                        dVal = vCell.NumericMaxVal;
                        suspendCellValueChanged = true;
                    }
                    else if (dVal < vCell.NumericMinVal)
                    {
                        dVal = vCell.NumericMinVal;
                        suspendCellValueChanged = true;
                    }
                    else if(dVal % st != 0)
                    {
                        var m = (int)(dVal / st);
                        dVal = st * (m + 1);
                        suspendCellValueChanged = true;
                    }
                }
                // The corrected value is written back only when it changed, but SetUserVal always
                // receives dVal.
                if (suspendCellValueChanged)
                {
                    this.suspendCellValueChanged = true;
                    view.SetRowCellValue(e.RowHandle, e.Column, dVal);
                    this.suspendCellValueChanged = false;
                }
                SetUserVal(vCell, dVal, e.RowHandle, e.Column);
            }
        }

        // Сортировка

        private void GView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // для колонки Имя важно правильно сортировать
            GridView view = (GridView)sender;
            // BlockName rows are ordered by their BlockId values through Comparer.Default, so
            // blocks follow id order, not name order; other columns keep default sorting because
            // Handled stays false.
            if (e.Column.FieldName == "BlockName")
            {
                //сравним по номеру блока
                object id1 = view.GetListSourceRowCellValue(e.ListSourceRowIndex1, "BlockId");
                object id2 = view.GetListSourceRowCellValue(e.ListSourceRowIndex2, "BlockId");
                e.Handled = true;
                e.Result = Comparer.Default.Compare(id1, id2);
            }
        }

        // сайз

        protected virtual void GView_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // The flag stops the width assignments below from running this handler again for each
            // column they resize.
            if (e.Column != null && !suspendColumnWidthChanged)
            {
                GridBand band = ((BandedGridColumn)e.Column).OwnerBand;

                if (band != null)
                {
                    if (!IsInfoBand(band) && !IsSeparatorColumn(e.Column)) //не замок, не осциллографы, не графики
                    {
                        suspendColumnWidthChanged = true;
                        GView.BeginUpdate();
                        //определим имя заданного свойства, чтобы для одных блоков
                        // сайзить все колонки
                        StructMember structProp = e.Column.Tag as StructMember;
                        // The column's Tag, when it holds a StructMember, identifies the property.
                        // The column with that property's alias for every entry in DT.CMs gets the
                        // same width, and BeginUpdate/EndUpdate batch the redraw.
                        if(structProp != null)
                        {
                            foreach (vCMInfo cmInfo in DT.CMs)
                            {
                                //обозначение свойства для комплекса
                                var propName = DTBase.GetColumnName(structProp.Alias, cmInfo.Id);
                                BandedGridColumn column = GView.Columns[propName];
                                if (column != e.Column)
                                {
                                    column.Width = e.Column.Width;
                                }
                            }
                        }
                        
                        GView.EndUpdate();
                        suspendColumnWidthChanged = false;
                    }
                }
            }
        }

        protected virtual void GView_BandWidthChanged(object sender, BandEventArgs e)
        {
            // The band handler shares suspendColumnWidthChanged with the column handler, so width
            // changes made by either one do not trigger further propagation.
            if (e.Band != null && !IsInfoBand(e.Band) && !IsSeparatorBand(e.Band) && !suspendColumnWidthChanged)
            {
                suspendColumnWidthChanged = true;
                // Only bands registered in CMInfoId_x_BandName take part. Each other registered
                // band is matched to the resized one when its kind is compatible, and then gets
                // the same width.
                if (CMInfoId_x_BandName.Values.Contains(e.Band.Name))
                { 
                    int width = e.Band.Width;
                    //смотрим надо ли зацепить бэнд 
                    var bandCMInfo = this.GetCMInfoByBand(e.Band);
                    if (bandCMInfo != null)
                    {
                        foreach (var item in CMInfoId_x_BandName)
                        {
                            GridBand band = GView.Bands[item.Value];
                            if (band != null && band != e.Band)
                            {
                                var cmInfo = this.GetCMInfoByBand(band);
                                if (cmInfo != null)
                                {
                                    // Only bands of compatible kinds are linked: last-read bands
                                    // with each other, and current and prepared bands with each
                                    // other.
                                    if (bandCMInfo.Data.Kind == eCMSettingsKinds.LastRead && cmInfo.Data.Kind == eCMSettingsKinds.LastRead || 
                                        Helper.In(bandCMInfo.Data.Kind, eCMSettingsKinds.Current, eCMSettingsKinds.Prepared) && 
                                        Helper.In(cmInfo.Data.Kind, eCMSettingsKinds.Current, eCMSettingsKinds.Prepared))
                                    {
                                        band.Width = width;
                                    }
                                }
                                
                            }
                        }
                    }
                }
                
                suspendColumnWidthChanged = false;
            }
        }

        #endregion GView Events







        // работа с комплексами
        
        protected void HideLastRecloserSeparatorBand()
        {
            // After visibility changes the last visible band can be a separator, and it is hidden
            // so that no separator trails at the right edge.
            if (IsSeparatorBand(GView.Bands.LastVisibleBand))
                GView.Bands.LastVisibleBand.Visible = false;
        }

        protected void SetVisibleCMs(int[] cmInfoIds)
        {
            // DT is updated before the bands. An empty id list, as judged by Helper.IsEmpty, shows
            // every band, and each band's separator follows the band's visibility.
            DT.SetVisibleCMs(cmInfoIds);
            GView.BeginUpdate();
            foreach (var item in CMInfoId_x_BandName)
            {
                int cmInfoId = item.Key;
                string bandName = item.Value;
                GridBand band = GView.Bands[bandName];
                band.Visible = Helper.IsEmpty(cmInfoIds) || cmInfoIds.Contains(cmInfoId);
                if(CMInfoId_x_SeparatorBandName.ContainsKey(cmInfoId))
                {
                    GridBand band1 = GView.Bands[CMInfoId_x_SeparatorBandName[cmInfoId]];
                    band1.Visible = band.Visible;
                }
            }
            HideLastRecloserSeparatorBand();
            GView.EndUpdate();
        }

        // гриды
        public static void RefreshGridColumn(GridView gview, GridColumn column)
        {
            // Only rows laid out in the current view info are refreshed, that is rows on screen,
            // and non-data rows are skipped. The method is static so it can serve any GridView.
            GridViewInfo viewInfo = (GridViewInfo)gview.GetViewInfo();
            foreach (GridRowInfo rowInfo in viewInfo.RowsInfo)
            {
                int rowHandle = rowInfo.RowHandle;
                if (gview.IsDataRow(rowHandle))
                {
                    gview.RefreshRowCell(rowHandle, column);
                }
            }
        }

        protected void RefreshGridColumn(GridColumn column)
        {
            RefreshGridColumn(GView, column);
        }

        protected void RefreshGridRows()
        {
            // Same on-screen walk as RefreshGridColumn, but each data row is refreshed whole.
            GridViewInfo viewInfo = (GridViewInfo)GView.GetViewInfo();
            foreach (GridRowInfo rowInfo in viewInfo.RowsInfo)
            {
                int rowHandle = rowInfo.RowHandle;
                if (GView.IsDataRow(rowHandle))
                {
                    GView.RefreshRow(rowHandle);
                }
            }
        }

        // работа со значениями

        protected virtual void OnCellValueChanged(vEditCell cell, int rowHandle, GridColumn column, bool recalcAllBlockCounts)
        {
            // A full recalculation runs when the cell has dependents or the caller asks for one.
            // LastChangedCell guards against re-entry: SetRowCellValue below can raise grid events
            // again, and while the same cell is in progress a nested call takes the block-only
            // path.
            if((cell.DependentCells != null || recalcAllBlockCounts) && LastChangedCell != cell)
            {
                LastChangedCell = cell;
                DT.CalсBlocksVisibilityAndCounts(cell);

                // скопируем картинку в данные бланка
                if (Helper.In(cell.Node.EditorTypeId, eEditorTypes.ceComboBox, eEditorTypes.ceCheckBox))
                {
                    // For combo and check boxes, the value kept by the cell after the
                    // recalculation is copied back into the grid row.
                    GView.SetRowCellValue(rowHandle, column, cell.Value);
                }
                RefreshGridColumn(column);
                LastChangedCell = null;
            }
            else
            {
                // Without a full recalculation only the cell's own block is recounted: changes
                // against the CM data, errors, then totals. ChangesCountChanged is raised only
                // when CalcChangesAndDifferFromCM reports changes.
                vBlock block = DT.Blocks.Where(o => o.Id == cell.BlockId).FirstOrDefault();
                if (block != null)
                {
                    var cells = DT.GetBlockVisibleCells(block);
                    bool hasChanges = block.CalcChangesAndDifferFromCM(cells);
                    block.CalcErrorsCount(cells);
                    DT.CalcBlockTotals(block); //подсчет общего числа ошибок и отличий
                        
                    if (hasChanges)
                    {
                        DT.RaiseChangesCountChanged();
                    }
                }
            }

            //показать скрыть набар отправки для ячеек
            CalcCellCommandsVisibility(cell, null);
        }

        protected void SetUserVal(vEditCell cell, object value, int rowHandle, GridColumn column)
        {
            // DT.SetUserVal's result decides whether OnCellValueChanged recalculates visibility
            // and counts across all blocks.
            bool recalcBlock = DT.SetUserVal(cell, value);
            OnCellValueChanged(cell, rowHandle, column, recalcBlock);
        }

		/// <summary>
		/// Empty hook, called after a firmware version is edited in the FwVer row; derived editors
		/// override it to react to the new version.
		/// </summary>
		protected virtual void OnUIFwVerChanged(int cmInfoId, Version ver)
		{

		}
    }
}
