/*
 * Shows firmware version pairs (current and new) in a DevExpress tree list, one row per firmware
 * type that has any version text. Init fills a DataTable whose Type column is the node key and
 * whose ParentType column places each non-CPS row under the CPS row, then binds it and expands all
 * nodes. Series1 versions are formatted through RC5Helper, while SeriesS strings are shown as they
 * are. SetError then edits the bound table to add or remove an error icon per type, and
 * GetCheckedTypes reads the checked nodes back as eSoftTypes. SetError does nothing until Init has
 * bound a table.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.UI;
using MellaVan.Data.DAL;
using VeltaRio.Properties;

namespace VeltaRio.Controls {
  public class ctrlFwVerCompare : XtraUserControl {

    /// <summary>
    /// Field names of the bound DataTable. The designer code uses them for FieldName, KeyFieldName
    /// and ParentFieldName, so renaming one means changing it everywhere.
    /// </summary>
    const string COL_Image = "Img";
    const string COL_HasError = "HasError";
    const string COL_Type = "Type";
    const string COL_Description = "Description";
    const string COL_CurVer = "CurVer";
    const string COL_NewVer = "NewVer";
    const string COL_ParentType = "ParentType";

    private IContainer components;
    private MyTreeList tlFwVers;
    private TreeListColumn colImg;
    private TreeListColumn colFwType;
    private TreeListColumn colDescription;
    private TreeListColumn colOld;
    private TreeListColumn colNew;
    private RepositoryItemImageComboBox repoICBType;
    private RepositoryItemPictureEdit repoImg;

    public ctrlFwVerCompare() {
      InitializeComponent();
    }

    /// <summary>
    /// Bold font three points larger than the cell font. It is built on first use in NodeCellStyle
    /// and reused after that.
    /// </summary>
    private Font _fontMainVer;
    private eDevSeries _series;

    /// <summary>
    /// A null hwVers gives an empty table. A pair is skipped when both its Current and New are
    /// empty. showCheckboxes replaces the designer default, which turns checkboxes on.
    /// </summary>
    public void Init(eDevSeries series, FwVerPair[] hwVers, bool devMode, eLangs lang, bool showCheckboxes = false) {
      _series = series;

      LocalizeControls(lang);

      var dt = new DataTable();
      dt.Columns.Add(COL_Image, typeof(Image));
      dt.Columns.Add(COL_HasError, typeof(bool));
      dt.Columns.Add(COL_Type, typeof(int));
      dt.Columns.Add(COL_Description, typeof(string));
      dt.Columns.Add(COL_CurVer, typeof(string));
      dt.Columns.Add(COL_NewVer, typeof(string));
      dt.Columns.Add(COL_ParentType, typeof(int));

      bool hasNew = false;
      if (hwVers != null) {
        foreach (var hwVer in hwVers) {
          if (!Helper.IsEmpty(hwVer.Current) || !Helper.IsEmpty(hwVer.New)) {
            var dr = dt.NewRow();
            dr[COL_Image] = DBNull.Value;
            dr[COL_HasError] = false;
            dr[COL_Type] = (int)hwVer.Type;
            dr[COL_Description] = GetDescription(hwVer.Type, lang);
            // The CPS row keeps a DBNull parent and so becomes the root. Every other type is
            // linked under it through ParentFieldName.
            if (hwVer.Type != eSoftTypes.CPS) {
              dr[COL_ParentType] = (int)eSoftTypes.CPS;
            }


            // One non-empty New value is enough to show both the New column and the column
            // headers.
            hasNew |= !Helper.IsEmpty(hwVer.New);

            // For any other series the version cells stay unset, so they hold DBNull.
            if (series == eDevSeries.Series1) {
              dr[COL_CurVer] = RC5Helper.VerToUIString(hwVer.Type, hwVer.CurrentVer, devMode);
              dr[COL_NewVer] = RC5Helper.VerToUIString(hwVer.Type, hwVer.NewVer, devMode);
            }
            else if (series == eDevSeries.SeriesS) {
              dr[COL_CurVer] = hwVer.Current;
              dr[COL_NewVer] = hwVer.New;
            }

            dt.Rows.Add(dr);
          }
        }
      }

      colNew.Visible = hasNew;

      repoICBType.Items.BeginUpdate();
      repoICBType.Items.Clear();
      // Adds one combo item per eSoftTypes value, so the integer Type cell is displayed as the
      // enum name.
      foreach (var type in ((eSoftTypes[])Enum.GetValues(typeof(eSoftTypes)))) {
        var item = new ImageComboBoxItem(type.ToString(), (int)type);
        repoICBType.Items.Add(item);
      }
      repoICBType.Items.EndUpdate();

      tlFwVers.OptionsView.ShowCheckBoxes = showCheckboxes;

      tlFwVers.OptionsView.ShowColumns = hasNew;
      tlFwVers.DataSource = dt;

      // Expanding runs after binding so the rows under CPS are visible. All nodes start checked
      // only when checkboxes are shown.
      tlFwVers.ExpandAll();
      if (showCheckboxes) {
        tlFwVers.CheckAll();
      }
    }

    /// <summary>
    /// Returns localized text for the listed types. Any other type, CPS included, gets null and
    /// leaves its description cell empty.
    /// </summary>
    private static string GetDescription(eSoftTypes type, eLangs lang) {
      switch (type) {
        case eSoftTypes.MPM:
          return T.MPM_Descr.Get(lang);
        case eSoftTypes.PSM:
          return T.PSM_Descr.Get(lang);
        case eSoftTypes.DRVM:
          return T.DRVM_Descr.Get(lang);
        case eSoftTypes.CPP:
          return T.CPM_Descr.Get(lang);
        case eSoftTypes.IOM:
          return T.IOM_Descr.Get(lang);
        case eSoftTypes.DM:
          return T.HostModule_Descr.Get(lang);
        case eSoftTypes.CM10:
          return T.CommsModule_Descr.Get(lang);
        case eSoftTypes.MENU:
          return T.Menu_Descr.Get(lang);
        default:
          return null;
      }
    }

    /// <summary>
    /// Shows the main firmware's version cells in the large bold font. The main firmware is MPM for
    /// Series1 and CPS for SeriesS.
    /// </summary>
    private void tlFwVers_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e) {
      if (e.Column == colOld || e.Column == colNew) {
        var type = (eSoftTypes)e.Node.GetValue(colFwType);
        if ((_series == eDevSeries.Series1 && type == eSoftTypes.MPM) ||
            (_series == eDevSeries.SeriesS && type == eSoftTypes.CPS)) {
          if (_fontMainVer == null) {
            _fontMainVer = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size + 3, FontStyle.Bold);
          }

          e.Appearance.Font = _fontMainVer;
        }
      }
    }

    /// <summary>
    /// Only rows whose Type matches are changed: HasError is set, and Image switches between the
    /// error icon and DBNull. Rows of other types are left as they are.
    /// </summary>
    public void SetError(eSoftTypes type, bool hasError) {
      var dt = tlFwVers.DataSource as DataTable;
      if (dt != null) {
        bool hasError2 = false;
        foreach (DataRow dr in dt.Rows) {
          if (((int)dr[COL_Type]) == (int)type) {
            dr[COL_HasError] = hasError;
            hasError2 |= hasError;
            if (hasError) {
              dr[COL_Image] = Resources.error_16;
            }
            else {
              dr[COL_Image] = DBNull.Value;
            }
          }
          else {
            hasError2 |= !DBNull.Value.Equals(dr[COL_Image]);
          }
        }
      }
    }

    private void LocalizeControls(eLangs lang) {
      colOld.Caption = T.CurrentVersion.Get(lang);

      colNew.Caption = T.S348.Get(lang);
    }

    /// <summary>
    /// Collects the integer Type keys of the checked nodes through MyTreeList.GetCheckedNodes,
    /// passing strict on, and casts them back to eSoftTypes.
    /// </summary>
    public eSoftTypes[] GetCheckedTypes(bool strict = true) {
      var useNodes = new List<int>();
      ((MyTreeList)tlFwVers).GetCheckedNodes<int>(tlFwVers.Nodes, useNodes, strict);
      return useNodes.Select(o => (eSoftTypes)o).ToArray();
    }

    /// <summary>
    /// Moves focus to the node whose check state just changed.
    /// </summary>
    private void tlFwVers_AfterCheckNode(object sender, NodeEventArgs e) {
      if (e.Node != null) {
        e.Node.TreeList.FocusedNode = e.Node;
      }
      var t = GetCheckedTypes();
    }

    /// <summary>
    /// Disposes the designer component container before the base control.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// colImg has VisibleIndex 2, so the error icon sits between the description and the current
    /// version. KeyFieldName and ParentFieldName give the Type/ParentType hierarchy.
    /// </summary>
    private void InitializeComponent() {
      tlFwVers = new MyTreeList();
      colImg = new TreeListColumn();
      repoImg = new RepositoryItemPictureEdit();
      colFwType = new TreeListColumn();
      repoICBType = new RepositoryItemImageComboBox();
      colDescription = new TreeListColumn();
      colOld = new TreeListColumn();
      colNew = new TreeListColumn();
      ((ISupportInitialize)tlFwVers).BeginInit();
      ((ISupportInitialize)repoImg).BeginInit();
      ((ISupportInitialize)repoICBType).BeginInit();
      SuspendLayout();
      // 
      // tlFwVers
      // 
      tlFwVers.Appearance.Empty.BackColor = Color.Transparent;
      tlFwVers.Appearance.Empty.Options.UseBackColor = true;
      tlFwVers.Columns.AddRange(new TreeListColumn[] { colImg, colFwType, colDescription, colOld, colNew });
      tlFwVers.Dock = DockStyle.Fill;
      tlFwVers.KeyFieldName = COL_Type;
      tlFwVers.Location = new Point(0, 0);
      tlFwVers.Name = "tlFwVers";
      tlFwVers.OptionsBehavior.AllowIndeterminateCheckState = true;
      tlFwVers.OptionsBehavior.AutoPopulateColumns = false;
      tlFwVers.OptionsBehavior.Editable = false;
      tlFwVers.OptionsBehavior.ResizeNodes = false;
      tlFwVers.OptionsMenu.EnableColumnMenu = false;
      tlFwVers.OptionsMenu.EnableFooterMenu = false;
      tlFwVers.OptionsSelection.EnableAppearanceFocusedCell = false;
      tlFwVers.OptionsSelection.EnableAppearanceFocusedRow = false;
      tlFwVers.OptionsView.ShowCheckBoxes = true;
      tlFwVers.OptionsView.ShowFocusedFrame = false;
      tlFwVers.OptionsView.ShowIndicator = false;
      tlFwVers.OptionsView.ShowVertLines = false;
      tlFwVers.ParentFieldName = COL_ParentType;
      tlFwVers.RepositoryItems.AddRange(new RepositoryItem[] { repoICBType, repoImg });
      tlFwVers.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedCell;
      tlFwVers.Size = new Size(400, 240);
      tlFwVers.TabIndex = 5;
      tlFwVers.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(tlFwVers_NodeCellStyle);
      tlFwVers.AfterCheckNode += new NodeEventHandler(tlFwVers_AfterCheckNode);
      // 
      // colImg
      // 
      colImg.ColumnEdit = repoImg;
      colImg.FieldName = COL_Image;
      colImg.ImageAlignment = StringAlignment.Center;
      colImg.Name = "colImg";
      colImg.OptionsColumn.AllowFocus = false;
      colImg.OptionsColumn.AllowMove = false;
      colImg.OptionsColumn.AllowSize = false;
      colImg.OptionsColumn.AllowSort = false;
      colImg.OptionsColumn.FixedWidth = true;
      colImg.Visible = true;
      colImg.VisibleIndex = 2;
      colImg.Width = 20;
      // 
      // repoImg
      // 
      repoImg.AllowFocused = false;
      repoImg.BorderStyle = BorderStyles.NoBorder;
      repoImg.Name = "repoImg";
      repoImg.NullText = " ";
      repoImg.ReadOnly = true;
      repoImg.ShowMenu = false;
      // 
      // colFwType
      // 
      colFwType.ColumnEdit = repoICBType;
      colFwType.FieldName = COL_Type;
      colFwType.Name = "colFwType";
      colFwType.OptionsColumn.AllowMove = false;
      colFwType.OptionsColumn.AllowSort = false;
      colFwType.Visible = true;
      colFwType.VisibleIndex = 0;
      colFwType.Width = 50;
      // 
      // repoICBType
      // 
      repoICBType.AutoHeight = false;
      repoICBType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      repoICBType.Name = "repoICBType";
      // 
      // colDescription
      // 
      colDescription.AppearanceCell.ForeColor = SystemColors.GrayText;
      colDescription.AppearanceCell.Options.UseForeColor = true;
      colDescription.FieldName = COL_Description;
      colDescription.Name = "colDescription";
      colDescription.OptionsColumn.AllowMove = false;
      colDescription.OptionsColumn.AllowSort = false;
      colDescription.Visible = true;
      colDescription.VisibleIndex = 1;
      colDescription.Width = 170;
      // 
      // colOld
      // 
      colOld.Caption = "Current";
      colOld.FieldName = COL_CurVer;
      colOld.Name = "colOld";
      colOld.OptionsColumn.AllowMove = false;
      colOld.OptionsColumn.AllowSort = false;
      colOld.Visible = true;
      colOld.VisibleIndex = 3;
      colOld.Width = 88;
      // 
      // colNew
      // 
      colNew.Caption = "New";
      colNew.FieldName = COL_NewVer;
      colNew.Fixed = FixedStyle.Right;
      colNew.Name = "colNew";
      colNew.OptionsColumn.AllowMove = false;
      colNew.OptionsColumn.AllowSort = false;
      colNew.Visible = true;
      colNew.VisibleIndex = 4;
      colNew.Width = 115;
      // 
      // ctrlFwVerCompare
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(tlFwVers);
      Name = "ctrlFwVerCompare";
      Size = new Size(393, 240);
      ((ISupportInitialize)tlFwVers).EndInit();
      ((ISupportInitialize)repoImg).EndInit();
      ((ISupportInitialize)repoICBType).EndInit();
      ResumeLayout(false);
    }
  }
}
