/*
 * Shows and edits the TCC library slots of one or more CMs in a banded grid. Each CM gets its own
 * band, with one column per slot struct member, all bound to the data table of the typed DT. The
 * parent settings editor calls Init first, which builds the columns and binds the table; later
 * calls pass through the explicit ISettingsSubEditor members. Slot buttons either erase a slot's
 * library or pick a new one through a selector dialog, and DT carries out both changes. Column
 * widths persist in UISettingsBase keyed by member alias, and captions are rebuilt from the
 * StructMember kept in each column's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.Prot;
using OBDETO.Data;
using OBDETO.Data.TCC;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.TCC;
using OBDETO.UI.UIS;
using MellaVan.Data.DAL;

namespace OBDETO.UI.Prot;

/// <summary>
/// Explicit ISettingsSubEditor members below forward to the same-named members inherited from
/// ctrlBandGridSettingsEditor.
/// </summary>
internal sealed class ctrlTccLibSlotsEditor : ctrlBandGridSettingsEditor, ISettingsSubEditor
{
	private IContainer components;
	private GridControl gcTccLibs;
	private BandedGridView bgvTccLibs;
	private GridBand bandLib;
	private BandedGridColumn colSlot;
	private ToolTipController toolTipController1;
	private BandedGridColumn colCmds;
	private RepositoryItemButtonEdit repoSlotDelete;
	private HelpProvider helpProvider1;
	protected ImageCollection imagesColumns;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer-built layout: a left-fixed band holds only the Slot name column and the
	/// delete-button column, and CreateOrModifyColumns adds the per-CM bands later.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ctrlTccLibSlotsEditor));
		gcTccLibs = new GridControl();
		bgvTccLibs = new BandedGridView();
		bandLib = new GridBand();
		colSlot = new BandedGridColumn();
		colCmds = new BandedGridColumn();
		repoSlotDelete = new RepositoryItemButtonEdit();
		toolTipController1 = new ToolTipController(components);
		helpProvider1 = new HelpProvider();
		imagesColumns = new ImageCollection(components);
		((ISupportInitialize)gcTccLibs).BeginInit();
		((ISupportInitialize)bgvTccLibs).BeginInit();
		((ISupportInitialize)repoSlotDelete).BeginInit();
		((ISupportInitialize)imagesColumns).BeginInit();
		SuspendLayout();
		gcTccLibs.Dock = DockStyle.Fill;
		helpProvider1.SetHelpKeyword(gcTccLibs, "45");
		helpProvider1.SetHelpNavigator(gcTccLibs, HelpNavigator.TopicId);
		gcTccLibs.Location = new Point(0, 0);
		gcTccLibs.MainView = bgvTccLibs;
		gcTccLibs.Margin = new Padding(0);
		gcTccLibs.Name = "gcTccLibs";
		gcTccLibs.RepositoryItems.AddRange(new RepositoryItem[] { repoSlotDelete });
		helpProvider1.SetShowHelp(gcTccLibs, true);
		gcTccLibs.Size = new Size(425, 237);
		gcTccLibs.TabIndex = 1;
		gcTccLibs.TabStop = false;
		gcTccLibs.ToolTipController = toolTipController1;
		gcTccLibs.ViewCollection.AddRange(new BaseView[] { bgvTccLibs });
		bgvTccLibs.Appearance.BandPanel.Options.UseTextOptions = true;
		bgvTccLibs.Appearance.BandPanel.TextOptions.HAlignment = HorzAlignment.Center;
		bgvTccLibs.Appearance.Empty.BackColor = Color.FromArgb(247, 245, 241);
		bgvTccLibs.Appearance.Empty.Options.UseBackColor = true;
		bgvTccLibs.Bands.AddRange(new GridBand[] { bandLib });
		bgvTccLibs.Columns.AddRange(new BandedGridColumn[] { colSlot, colCmds });
		bgvTccLibs.CustomizationFormBounds = new Rectangle(1505, 624, 225, 225);
		bgvTccLibs.GridControl = gcTccLibs;
		bgvTccLibs.Images = imagesColumns;
		bgvTccLibs.Name = "bgvTccLibs";
		bgvTccLibs.OptionsBehavior.AutoPopulateColumns = false;
		bgvTccLibs.OptionsCustomization.AllowColumnMoving = false;
		bgvTccLibs.OptionsCustomization.AllowGroup = false;
		bgvTccLibs.OptionsCustomization.AllowSort = false;
		bgvTccLibs.OptionsSelection.EnableAppearanceFocusedRow = false;
		bgvTccLibs.OptionsView.AllowHtmlDrawHeaders = true;
		bgvTccLibs.OptionsView.ColumnAutoWidth = false;
		bgvTccLibs.OptionsView.ShowAutoFilterRow = true;
		bgvTccLibs.OptionsView.ShowGroupPanel = false;
		bgvTccLibs.OptionsView.ShowIndicator = false;
		bgvTccLibs.RowHeight = 24;
		bandLib.Caption = "Name";
		bandLib.Columns.Add(colSlot);
		bandLib.Columns.Add(colCmds);
		bandLib.Fixed = FixedStyle.Left;
		bandLib.MinWidth = 20;
		bandLib.Name = "bandLib";
		bandLib.OptionsBand.AllowHotTrack = false;
		bandLib.OptionsBand.AllowMove = false;
		bandLib.OptionsBand.AllowPress = false;
		bandLib.OptionsBand.ShowCaption = false;
		bandLib.OptionsBand.ShowInCustomizationForm = false;
		bandLib.Width = 73;
		colSlot.Caption = "Slot";
		colSlot.FieldName = "Name";
		colSlot.Name = "colSlot";
		colSlot.OptionsColumn.AllowEdit = false;
		colSlot.OptionsColumn.AllowFocus = false;
		colSlot.OptionsColumn.AllowMove = false;
		colSlot.OptionsColumn.ReadOnly = true;
		colSlot.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
		colSlot.Visible = true;
		colSlot.Width = 73;
		colCmds.Caption = "#";
		colCmds.ColumnEdit = repoSlotDelete;
		colCmds.FieldName = "Commands";
		colCmds.Name = "colCmds";
		colCmds.OptionsColumn.AllowGroup = DefaultBoolean.False;
		colCmds.OptionsColumn.AllowMove = false;
		colCmds.OptionsColumn.AllowSort = DefaultBoolean.False;
		colCmds.OptionsColumn.FixedWidth = true;
		colCmds.OptionsColumn.ShowCaption = false;
		colCmds.OptionsFilter.AllowAutoFilter = false;
		colCmds.OptionsFilter.AllowFilter = false;
		colCmds.Width = 40;
		repoSlotDelete.AllowFocused = false;
		repoSlotDelete.AutoHeight = false;
		repoSlotDelete.BorderStyle = BorderStyles.NoBorder;
		repoSlotDelete.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Close) });
		repoSlotDelete.Name = "repoSlotDelete";
		repoSlotDelete.TextEditStyle = TextEditStyles.DisableTextEditor;
		imagesColumns.ImageStream = (ImageCollectionStreamer)resources.GetObject("imagesColumns.ImageStream");
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.Transparent;
		Controls.Add(gcTccLibs);
		Margin = new Padding(0);
		Name = "ctrlTccLibSlotsEditor";
		Size = new Size(425, 237);
		((ISupportInitialize)gcTccLibs).EndInit();
		((ISupportInitialize)bgvTccLibs).EndInit();
		((ISupportInitialize)repoSlotDelete).EndInit();
		((ISupportInitialize)imagesColumns).EndInit();
		ResumeLayout(false);
	}

	public ctrlTccLibSlotsEditor()
	{
		InitializeComponent();
		ShowColumnMenuButton = false;
	}

	/// <summary>
	/// Cast throws InvalidCastException if Init was given a SubDT of another type.
	/// </summary>
	internal DTTccLibSlots DT => (DTTccLibSlots)base.DT;

	/// <summary>
	/// Create and Add build columns; ColumnsTuning goes to the base; any other modify type changes
	/// nothing.
	/// </summary>
	protected override void CreateOrModifyColumns(IEnumerable<vCMInfo> cms, eCMModifyType mod, UisEditorForm uis)
	{
		if (Helper.In(mod, new eCMModifyType[] { eCMModifyType.Create, eCMModifyType.Add }))
		{
			GView.BeginUpdate();
			foreach (vCMInfo cm in cms)
			{
				GridBand band = CreateRecloserBand(cm);
				// Members go in Position order, so columns appear in struct layout order within
				// each CM band.
				foreach (StructMember member in DT.SlotStruct.Members.OrderBy(o => o.Position))
				{
					if (member.Alias == "UniqueKey")
					{
						continue;
					}
					// The column name combines alias and CM id, so two CMs sharing the alias
					// "MMIName" still get distinct fields.
					string columnName = DTBase.GetColumnName(member.Alias, cm.Id);
					BandedGridColumn column = GView.Columns.AddField(columnName);
					// The member stays in Tag so OnLanguageChanged and SaveSettings can find it
					// again from the column.
					column.Tag = member;
					column.Caption = member.Name.GetByLang(DT.Lang, false);
					column.ToolTip = (member.Description ?? member.Name).GetByLang(DT.Lang, false);
					column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
					UisColumn uisColumn = null;
					// Saved widths are matched by alias only, so every CM band gets the same width
					// for a member; without a saved entry the defaults are 80, 40 and 50, and
					// other members keep the grid default.
					if (UISettingsBase.S.ctrlTccLibSlotsEditor_Columns != null)
					{
						uisColumn = UISettingsBase.S.ctrlTccLibSlotsEditor_Columns.FirstOrDefault((UisColumn o) => o.FieldName == member.Alias);
					}
					if (member.Alias == "MMIName")
					{
						column.Width = uisColumn != null ? uisColumn.Width : 80;
					}
					else if (member.Alias == "RefCount")
					{
						column.OptionsColumn.ReadOnly = true;
						column.Width = uisColumn != null ? uisColumn.Width : 40;
					}
					else if (member.Alias == "Parameters")
					{
						column.Width = uisColumn != null ? uisColumn.Width : 50;
					}
					column.Visible = true;
					column.OwnerBand = band;
				}
				// A separator band follows each CM's band.
				CreateRecloserSeparatorBand(cm);
			}
			GView.EndUpdate();
			return;
		}
		if (mod == eCMModifyType.ColumnsTuning)
		{
			base.CreateOrModifyColumns(cms, mod, uis);
		}
	}

	protected override void OnLanguageChanged(eLangs lang)
	{
		// Skipped until DT has created its data, because there are no member columns to relabel
		// before then.
		if (DT != null && DT.DataCreated)
		{
			GView.BeginUpdate();
			DT.SetLang(lang);
			foreach (BandedGridColumn column in GView.Columns)
			{
				if (column.Tag != null)
				{
					StructMember member = column.Tag as StructMember;
					if (member != null)
					{
						column.Caption = member.Name.GetByLang(DT.Lang, false);
						column.ToolTip = (member.Description ?? member.Name).GetByLang(DT.Lang, false);
					}
				}
			}
			GView.EndUpdate();
		}
	}

	/// <summary>
	/// Change and error counts are recomputed over all visible cells of the current block, not only
	/// the edited cell. The row is redrawn when the cell has dependents, and the parent DT is
	/// notified only if the block's difference state changed.
	/// </summary>
	protected override void OnCellValueChanged(vEditCell cell, int rowHandle, GridColumn column, bool recalcAllBlockCounts)
	{
		List<vCell> cells = DT.GetBlockVisibleCells(DT.Block);
		bool changed = DT.Block.CalcChangesAndDifferFromCM(cells);
		DT.Block.CalcErrorsCount(cells);
		if (cell.DependentCells != null)
		{
			GView.RefreshRow(rowHandle);
		}
		if (changed)
		{
			((DTBase)DT.ParentDT).RaiseChangesCountChanged();
		}
		CalcCellCommandsVisibility(cell, null);
		ParentEditor.RefreshBlockTreeCountColumnsVisibility();
	}

	protected override void CustomColumn_CustomRowCellEditForEditing(GridView gview, CustomRowCellEditEventArgs e)
	{
		// The commands column always uses the close-button editor, whatever the cell.
		if (e.Column == colCmds)
		{
			e.RepositoryItem = repoSlotDelete;
		}
	}

	/// <summary>
	/// MMIName shows Close when the slot holds a library and Ellipsis when it is empty, and in both
	/// cases it is finally hidden when the cell is not editable. Parameters shows its Ellipsis only
	/// when a value exists.
	/// </summary>
	protected override void ConfigureButtonEdit(vEditCell cell)
	{
		RepositoryItemButtonEdit buttonEdit = ButtonEdit;
		if (((StructMember)cell.Node).Alias == "MMIName")
		{
			buttonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
			EditorButton button = buttonEdit.Buttons[0];
			if (!cell.ValueIsNull)
			{
				button.Visible = true;
				button.Kind = ButtonPredefines.Close;
				button.ToolTip = T.Erase_TCC_library_from_this_slot.Get(DTLang, false);
			}
			else
			{
				button.Visible = true;
				button.Kind = ButtonPredefines.Ellipsis;
				button.ToolTip = T.Select_TCC_library.Get(DTLang, false);
			}
			button.Visible = !cell.NotEditable;
			return;
		}
		if (((StructMember)cell.Node).Alias == "Parameters")
		{
			buttonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
			EditorButton button = buttonEdit.Buttons[0];
			button.Visible = !cell.ValueIsNull;
			button.Kind = ButtonPredefines.Ellipsis;
			button.ToolTip = T.Parameters_of_the_library.Get(DTLang, false);
			return;
		}
		base.ConfigureButtonEdit(cell);
	}

	protected override void OnButtonEditButtonClick(vEditCell cell, EditorButton button)
	{
		// Only enabled, editable MMIName cells react; clicks elsewhere return silently.
		if (cell == null || !cell.CanShowEditor || !cell.Enable)
		{
			return;
		}
		if (((StructMember)cell.Node).Alias != "MMIName" || cell.NotEditable)
		{
			return;
		}
		vTccLibSlotEditCell slotCell = (vTccLibSlotEditCell)cell;
		if (button.Kind == ButtonPredefines.Close)
		{
			string message = T.Are_you_sure_you_want_to_erase_the_slot_content_.Get(DTLang, false);
			// Non-null only when other settings reference this slot, and then the confirmation
			// lists their paths.
			string refCountText = GetRefCountText(slotCell);
			if (refCountText != null)
			{
				message += T.The_following_settings_will_be_reset_to_default.Get(DTLang, false);
				message += refCountText;
			}
			if (XtraMessageBox.Show(message, T.Erasing_slot_content.Get(DTLang, false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The active in-place editor is closed before DT changes the slot, and the row and
				// parent filter refresh only when DT reports a change.
				GView.CloseEditor();
				if (DT.EraseSlot(slotCell))
				{
					GView.UpdateCurrentRow();
					ParentEditor.PostUpdateFilter();
				}
			}
		}
		else if (button.Kind == ButtonPredefines.Ellipsis)
		{
			// The wait cursor covers only building the selector, not the time the dialog is open.
			Cursor = Cursors.WaitCursor;
			frmTCCLibrary form = frmTCCLibrary.CreateSelector(DT.Meta, DTLang, default(eTCCTypes?), null, null);
			Cursor = Cursors.Default;
			if (form.ShowDialog() == DialogResult.OK && form.Library != null)
			{
				// A non-null result means this CM already holds the chosen library in another
				// slot, so the assignment is refused with a warning naming that slot.
				StructMember existing = DT.GetLibrarySlotMember(slotCell.CMInfoId, form.Library.UniqueKey);
				if (existing != null)
				{
					string warning = Helper.Fill(T.The_selected_library___0___already_exists_in_the___1__.Get(DTLang, false), new object[] { form.Library.GetDisplayName(false, true, false), existing.Name.GetByLang(DTLang, false) });
					XtraMessageBox.Show(warning, T.Warning.Get(DTLang, false), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				GView.CloseEditor();
				if (DT.AssignLibraryToSlot(form.Library, slotCell, true))
				{
					GView.UpdateCurrentRow();
					ParentEditor.PostUpdateFilter();
				}
			}
		}
	}

	/// <summary>
	/// Assumes this control sits exactly four containers below a ctrlSettingsEditor; any other
	/// nesting gives a cast or null-reference failure.
	/// </summary>
	private ctrlSettingsEditor ParentEditor => (ctrlSettingsEditor)Parent.Parent.Parent.Parent;

	internal override void CalcCellCommandsVisibility(vEditCell cell, BandedGridView gview = null)
	{
		// The gview argument is ignored and this control's own view is passed instead.
		ParentEditor.CalcCellCommandsVisibility(cell, GView);
	}

	internal override void ShowGridBandContextMenu(BandedGridView gview, GridMenuEventArgs e)
	{
		ParentEditor.ShowGridBandContextMenu(gview, e);
	}

	/// <summary>
	/// Builds one line per referencing library cell, each starting with CRLF and a tab, so a
	/// non-empty result begins with a line break. Returns null when there are no references.
	/// </summary>
	private string GetRefCountText(vTccLibSlotEditCell cell)
	{
		string text = null;
		vProtEditCell[] refs = DT.GetSlotRefs(cell);
		if (refs != null && refs.Length > 0)
		{
			vCMInfo cmInfo = DT.GetCellCMInfo(cell);
			StructTree profileTree = DT.GetProfileTree(cmInfo.Recloser.RCType);
			Dictionary<vProtEditCell, vProtEditCell> typeToLibrary = DT.GetTCCTypeCell_x_TCCLibraryCell(refs);
			foreach (KeyValuePair<vProtEditCell, vProtEditCell> pair in typeToLibrary)
			{
				vProtEditCell libraryCell = pair.Value;
				string path = profileTree.GetNodePathName(libraryCell.Node, DT.Lang, false, "→");
				// Drops the first path segment, so "A→B→C" becomes "B→C"; a path with no arrow, or
				// one starting with an arrow, is kept whole.
				int index = path.IndexOf("→");
				if (index > 0)
				{
					path = path.Substring(index + "→".Length);
				}
				text = text + "\r\n\t" + path;
			}
		}
		return text;
	}

	/// <summary>
	/// RefCount tooltips list the referencing settings and Parameters tooltips show the raw string,
	/// each with the member description above when one exists. Null falls back to the default
	/// tooltip.
	/// </summary>
	protected override ToolTipControlInfo GetEditCellTooltip(vEditCell cell, object obj)
	{
		if (((StructMember)cell.Node).Alias == "RefCount")
		{
			if (!cell.ValueIsNull)
			{
				string text = GetRefCountText((vTccLibSlotEditCell)cell);
				if (text != null)
				{
					string title = cell.Node.Name.GetByLang(DT.Lang, false);
					if (cell.Node.Description != null)
					{
						string description = cell.Node.Description.GetByLang(DT.Lang, false);
						text = description + "\r\n" + text;
					}
					return new ToolTipControlInfo(obj, text, title, ToolTipIconType.WindLogo);
				}
			}
		}
		else if (((StructMember)cell.Node).Alias == "Parameters" && !cell.ValueIsNull)
		{
			string text = (string)cell.Value;
			string title = cell.Node.Name.GetByLang(DT.Lang, false);
			if (cell.Node.Description != null)
			{
				string description = cell.Node.Description.GetByLang(DT.Lang, false);
				text = description + "\r\n" + text;
			}
			return new ToolTipControlInfo(obj, text, title, ToolTipIconType.WindLogo);
		}
		return null;
	}

	internal override void LocalizeControls(eLangs lang)
	{
		base.LocalizeControls(lang);
		bandLib.Caption = T.Name.Get(lang, false);
		colSlot.Caption = T.Slot.Get(lang, false);
		// The help file path depends on the language, so F1 opens the localized topic.
		helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
	}

	void ISettingsSubEditor.Init(SubDT dt)
	{
		// DT must be set first because column creation reads its slot struct and CMs, and the
		// table is bound only after the columns exist.
		base.DT = dt;
		((EditorContainer)gcTccLibs).BeginInit();
		// Begin/EndInit brackets the whole grid setup so the grid is updated once at the end.
		AssignGrid(gcTccLibs);
		if (UISettingsBase.S.ctrlTccLibSlotsEditor_Columns != null)
		{
			UisColumn uisColumn = UISettingsBase.S.ctrlTccLibSlotsEditor_Columns.FirstOrDefault((UisColumn o) => o.FieldName == ((GridColumn)colSlot).FieldName);
			if (uisColumn != null)
			{
				((GridColumn)colSlot).Width = uisColumn.Width;
			}
		}
		CreateOrModifyColumns(((DTBase)dt).CMs, eCMModifyType.Create, null);
		gcTccLibs.DataSource = ((DTBase)DT).Table;
		((EditorContainer)gcTccLibs).EndInit();
	}

	void ISettingsSubEditor.SaveSettings()
	{
		// The Slot entry is saved under its own field name, while member entries are saved by
		// alias, matching how CreateOrModifyColumns looks them up.
		List<UisColumn> list = new List<UisColumn>();
		list.Add(new UisColumn(colSlot, (string)null));
		// Only the first visible CM's columns are saved, which covers every CM since widths are
		// shared per alias.
		List<string> firstVisibleCMColumns = ((DTBase)DT).GetFirstVisibleCMColumns();
		if (firstVisibleCMColumns != null)
		{
			foreach (string item in firstVisibleCMColumns)
			{
				BandedGridColumn val = GView.Columns.ColumnByFieldName(item);
				if (val != null && val.Tag is StructMember)
				{
					StructMember structMember = (StructMember)val.Tag;
					UisColumn item2 = new UisColumn((GridColumn)(object)val, structMember.Alias);
					list.Add(item2);
				}
			}
			// Stored settings are replaced only when DT returns a column list; a null list leaves
			// the previous widths in place.
			UISettingsBase.S.ctrlTccLibSlotsEditor_Columns = list;
		}
	}

	void ISettingsSubEditor.SetVisibleCMs(int[] cmInfoIds)
	{
		SetVisibleCMs(cmInfoIds);
	}

	void ISettingsSubEditor.RefreshRecloserBandCaption(vCMInfo cm)
	{
		RefreshRecloserBandCaption(cm);
	}

	void ISettingsSubEditor.CreateOrModifyColumns(IEnumerable<vCMInfo> cms, eCMModifyType mod, UisEditorForm uis)
	{
		CreateOrModifyColumns(cms, mod, uis);
	}

	void ISettingsSubEditor.CellContextMenuClick(eCellMenuItem itemId)
	{
		CellContextMenuClick(itemId);
	}

	void ISettingsSubEditor.RefreshGridRows()
	{
		RefreshGridRows();
	}

	void ISettingsSubEditor.OnLanguageChanged(eLangs lang)
	{
		OnLanguageChanged(lang);
	}

	void ISettingsSubEditor.LocalizeControls(eLangs lang)
	{
		LocalizeControls(lang);
	}

	BandedGridView ISettingsSubEditor.GView => GView;

	DTBase ISettingsSubEditor.DT => base.DT;

	bool ISettingsSubEditor.ShowDSDP
	{
		get
		{
			return ShowDSDP;
		}
		set
		{
			ShowDSDP = value;
		}
	}

	bool ISettingsSubEditor.ShowExtendedToolTips
	{
		get
		{
			return ShowExtendedToolTips;
		}
		set
		{
			ShowExtendedToolTips = value;
		}
	}

	void ISettingsSubEditor.OnUIFwVerChanged(int cmInfoId, Version ver)
	{
	}
}
