/*
 * Builds a column of command rows, each pairing a status picture with a push button, and raises
 * OnCommand when a button is clicked. Init must run first: it creates the rows and fills Blocks,
 * and every other member checks Blocks for null before using it. SetRecloser stores the device
 * node and calls DataChanged, which loads each block's current data and firmware version from that
 * node, or resets the blocks when there is no node. Language, dev mode and build type are passed
 * down to every block.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;

namespace OBDETO.UI.CMBoard {
  public partial class ctrlPushBtnCmds : LocalizedUserControl, ICmdControl  {
    /// <summary>
    /// Height of each new picture and button; MinHeight uses its own figure of 30 per visible row.
    /// </summary>
    const int RowHeight = 23;
    public event OnCommandHandler OnCommand;
    public List<vButtonCmdBlock> Blocks { get; private set; }
    public ctrlPushBtnCmds() {
      InitializeComponent();
      this.LocalizeControls(Lang);
      UiHelper.SetDoubleBuffered(this.tableLayoutPanel1);

      if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
    }
    public void Init( CmdBlockDto[] data
                    , System.Enum cmdChangeRCTypePassword
                    , System.Enum cmdChangeRCType
                    , CmdBlockSupportedDelegate checkBlockSupportFunc) {
      _checkBlockSupportFunc = checkBlockSupportFunc;
      CmdChangeRCTypePassword = cmdChangeRCTypePassword;
      CmdChangeRCType = cmdChangeRCType;
      Blocks = new List<vButtonCmdBlock>();
      tableLayoutPanel1.SuspendLayout();
      // One row per command plus one extra row at the end.
      tableLayoutPanel1.RowCount = data.Length + 1;
      int i;
      for (i = 0; i < data.Length; i++) {
        // Inserting at the front keeps the designer's row styles after the command rows, so the
        // extra last row gets the 100% style and takes the leftover height, while command rows use
        // a default RowStyle.
        tableLayoutPanel1.RowStyles.Insert(i, new RowStyle());
      }
      // In row i the picture gets tab index 2i and the button 2i+1; pictures are kept out of the
      // tab order.
      int tabIndex = 0;
      for (i = 0; i < data.Length; i++) {
        var ds = data[i].DSEnumItem;
        PictureEdit pic = new PictureEdit();
        tableLayoutPanel1.Controls.Add(pic, 0, i);
        pic.Dock = DockStyle.Fill;
        pic.Properties.AllowFocused = false;
        pic.Properties.ReadOnly = true;
        pic.Properties.NullText = " ";
        pic.Properties.PictureAlignment =
        System.Drawing.ContentAlignment.MiddleCenter;
        pic.Properties.ShowMenu = false;
        pic.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
        pic.Location = new System.Drawing.Point(3, 3);
        pic.Size = new System.Drawing.Size(14, ctrlPushBtnCmds.RowHeight);
        pic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pic.BackColor = System.Drawing.Color.Transparent;
        pic.TabIndex = tabIndex++;
        pic.TabStop = false;
        pic.Name = Helper.Fill("pic{0}", ds);

        DevExpress.XtraEditors.SimpleButton cb = new DevExpress.XtraEditors.SimpleButton();
        tableLayoutPanel1.Controls.Add(cb, 1, i);
        cb.Appearance.Options.UseTextOptions = true;
        cb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        cb.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
        cb.Dock = DockStyle.Fill;
        cb.Location = new System.Drawing.Point(23, 3);
        cb.Name = Helper.Fill("b{0}", ds);
        cb.Size = new System.Drawing.Size(103, ctrlPushBtnCmds.RowHeight);
        cb.TabIndex = tabIndex++;
        cb.Click += cb_Click;

        // The block wraps this row's picture, button and data; cb_Click reads the block back from
        // the button's Tag.
        vButtonCmdBlock v2 = new vButtonCmdBlock(pic, cb, data[i]);
        Blocks.Add(v2);
      }
      tableLayoutPanel1.ResumeLayout( false );
    }
    void cb_Click(object sender, EventArgs e) {
      if (sender == null) return;
      var b = (DevExpress.XtraEditors.SimpleButton)sender;
      // The handler expects Tag to hold the vButtonCmdBlock; any other Tag makes this cast throw.
      var v2 = (vButtonCmdBlock)b.Tag;
      // Nothing happens when no handler is attached. A block whose DS equals the number of the
      // RC-type command is ignored; for example, if that enum converts to 5, a block with DS "5"
      // never raises OnCommand.
      if (OnCommand != null) {
        if (CmdChangeRCType != null) {
          var rcType = Helper.ToInt(CmdChangeRCType);
          if (v2.DS == rcType.ToString()) return;
        }

        if (CmdChangeRCTypePassword != null) {
          var ds = Helper.ToInt(CmdChangeRCTypePassword);
          // The password command first shows a password dialog and raises OnCommand only on OK,
          // passing the old and new passwords; MaxLength must have a value or .Value throws.
          // Cancel returns without any event.
          if (v2.DS == ds.ToString()) {
            var frmPsw = new dlgSetPassword(v2.Name, v2.Description, v2.MaxLength.Value, true, null, false);
            if (frmPsw.ShowDialog() == DialogResult.OK) {
              if (OnCommand != null) OnCommand(new OnCommandEventArgs(v2, eWellknownObjects.None, v2, frmPsw.OldPassword, frmPsw.NewPassword));
            }
            return;              
          }
        }
        OnCommand(v2.GetEventArgs());
      }
    }
    private void ResetData() {
      if (Blocks != null) foreach (var b in Blocks) b.Reset();
    }
    public void DataChanged() {
      // Blocks are refreshed only when both a device node and blocks exist; otherwise each block
      // is reset.
      if ((Recloser != null)&&(Blocks != null)) {
        var fwVer = RecloserHelper.GetFwVer(Recloser);
        foreach (var b in Blocks) {
          b.AssignChangebleProps(Recloser.GetCmdBlock(b.Id));
          b.SetFwVer(fwVer);
        }
        return;
      }
      ResetData();
    }
    public void SetRecloser(RecloserNode recloser) {
      Recloser = recloser;
      DataChanged();
    }
    RecloserNode Recloser = null;
    CmdBlockSupportedDelegate _checkBlockSupportFunc = null;
    System.Enum CmdChangeRCType = null;
    System.Enum CmdChangeRCTypePassword = null;
    public int MinHeight {
      get {
        // Before Init this returns 50. After Init it is 30 per block with ComplexVisible set:
        // three visible blocks give 90, and none give 0.
        if (Blocks == null) return 50;
        return Blocks.Where(o => o.ComplexVisible).Count() * 30;
      }
    }
    public override void SetLang(eLangs lang) {
      base.SetLang (lang);
      // Blocks only exist after Init; before that, only the base class handles the language.
      if (Blocks != null) {
        foreach (var b in Blocks) {
          b.Lang = lang;
        }
      }
    }
    public void SetDevMode(bool mode) {
      if (Blocks != null) Blocks.ForEach(o => o.SetDevMode(mode));
    }
    public void SetBuildType(eBuildTypes buildType) {
      if (Blocks != null) Blocks.ForEach(o => o.SetUIBuildType(buildType));
    }
  }
}
