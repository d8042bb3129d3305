namespace VeltaRio.Forms
{
    partial class frmAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            bOK = new DevExpress.XtraEditors.SimpleButton();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            teBuildType = new DevExpress.XtraEditors.TextEdit();
            bCopyInfo = new DevExpress.XtraEditors.SimpleButton();
            cbDevMode = new OBDETO.UI.CMBoard.TogglerButton();
            imgsOnOff = new DevExpress.Utils.ImageCollection(components);
            teExePath = new DevExpress.XtraEditors.TextEdit();
            teMetabaseVer = new DevExpress.XtraEditors.TextEdit();
            teProduct = new DevExpress.XtraEditors.TextEdit();
            llHeader = new DevExpress.XtraEditors.LabelControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciHeader = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciProduct = new DevExpress.XtraLayout.LayoutControlItem();
            lciMetabaseVer = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            lciExePath = new DevExpress.XtraLayout.LayoutControlItem();
            lciDevMode = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            lciBuildType = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)teBuildType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imgsOnOff).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teExePath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teMetabaseVer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teProduct.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciHeader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciProduct).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciMetabaseVer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciExePath).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciDevMode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciBuildType).BeginInit();
            SuspendLayout();
            // 
            // bOK
            // 
            bOK.Location = new System.Drawing.Point(398, 289);
            bOK.MaximumSize = new System.Drawing.Size(90, 25);
            bOK.MinimumSize = new System.Drawing.Size(90, 25);
            bOK.Name = "bOK";
            bOK.Size = new System.Drawing.Size(90, 25);
            bOK.StyleController = layoutControl1;
            bOK.TabIndex = 0;
            bOK.Text = "OK";
            bOK.Click += bOK_Click;
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomizationMenu = false;
            layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            layoutControl1.Controls.Add(teBuildType);
            layoutControl1.Controls.Add(bCopyInfo);
            layoutControl1.Controls.Add(cbDevMode);
            layoutControl1.Controls.Add(teExePath);
            layoutControl1.Controls.Add(teMetabaseVer);
            layoutControl1.Controls.Add(teProduct);
            layoutControl1.Controls.Add(bOK);
            layoutControl1.Controls.Add(llHeader);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(494, 320);
            layoutControl1.TabIndex = 3;
            layoutControl1.Text = "layoutControl1";
            // 
            // teBuildType
            // 
            teBuildType.Location = new System.Drawing.Point(97, 129);
            teBuildType.Name = "teBuildType";
            teBuildType.Properties.AllowFocused = false;
            teBuildType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            teBuildType.Properties.ReadOnly = true;
            teBuildType.Size = new System.Drawing.Size(391, 18);
            teBuildType.StyleController = layoutControl1;
            teBuildType.TabIndex = 3;
            teBuildType.TabStop = false;
            // 
            // bCopyInfo
            // 
            bCopyInfo.Location = new System.Drawing.Point(7, 290);
            bCopyInfo.Name = "bCopyInfo";
            bCopyInfo.Size = new System.Drawing.Size(61, 22);
            bCopyInfo.StyleController = layoutControl1;
            bCopyInfo.TabIndex = 1;
            bCopyInfo.Text = "Copy Info";
            bCopyInfo.Click += bCopyInfo_Click;
            // 
            // cbDevMode
            // 
            cbDevMode.ImageIndex = 0;
            cbDevMode.ImageList = imgsOnOff;
            cbDevMode.Location = new System.Drawing.Point(97, 216);
            cbDevMode.MaximumSize = new System.Drawing.Size(100, 23);
            cbDevMode.MinimumSize = new System.Drawing.Size(0, 23);
            cbDevMode.Name = "cbDevMode";
            cbDevMode.Size = new System.Drawing.Size(100, 23);
            cbDevMode.StyleController = layoutControl1;
            cbDevMode.TabIndex = 6;
            cbDevMode.Text = "Enabled";
            cbDevMode.CheckedChanged += cbDevMode_CheckedChanged;
            // 
            // imgsOnOff
            // 
            imgsOnOff.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imgsOnOff.ImageStream");
            // 
            // teExePath
            // 
            teExePath.Location = new System.Drawing.Point(97, 187);
            teExePath.Name = "teExePath";
            teExePath.Properties.AllowFocused = false;
            teExePath.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            teExePath.Properties.ReadOnly = true;
            teExePath.Size = new System.Drawing.Size(391, 18);
            teExePath.StyleController = layoutControl1;
            teExePath.TabIndex = 5;
            teExePath.TabStop = false;
            // 
            // teMetabaseVer
            // 
            teMetabaseVer.Location = new System.Drawing.Point(97, 158);
            teMetabaseVer.Name = "teMetabaseVer";
            teMetabaseVer.Properties.AllowFocused = false;
            teMetabaseVer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            teMetabaseVer.Properties.ReadOnly = true;
            teMetabaseVer.Size = new System.Drawing.Size(391, 18);
            teMetabaseVer.StyleController = layoutControl1;
            teMetabaseVer.TabIndex = 4;
            teMetabaseVer.TabStop = false;
            // 
            // teProduct
            // 
            teProduct.Location = new System.Drawing.Point(97, 100);
            teProduct.Name = "teProduct";
            teProduct.Properties.AllowFocused = false;
            teProduct.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            teProduct.Properties.ReadOnly = true;
            teProduct.Size = new System.Drawing.Size(391, 18);
            teProduct.StyleController = layoutControl1;
            teProduct.TabIndex = 2;
            teProduct.TabStop = false;
            // 
            // llHeader
            // 
            llHeader.AllowHtmlString = true;
            llHeader.Appearance.BackColor = System.Drawing.Color.White;
            llHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 6.792453F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            llHeader.Appearance.Image = Properties.Resources.veltario_Page_64;
            llHeader.Appearance.Options.UseBackColor = true;
            llHeader.Appearance.Options.UseFont = true;
            llHeader.Appearance.Options.UseImage = true;
            llHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            llHeader.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            llHeader.Location = new System.Drawing.Point(3, 3);
            llHeader.Name = "llHeader";
            llHeader.Padding = new System.Windows.Forms.Padding(5);
            llHeader.Size = new System.Drawing.Size(489, 78);
            llHeader.StyleController = layoutControl1;
            llHeader.TabIndex = 2;
            llHeader.Text = "<size=25><b>OBDETO</b></size>   <size=20>Lite</size>     <size=10>v{0}</size><br> Copyright © 2023";
            llHeader.Click += llHeader_Click;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciHeader, layoutControlItem2, emptySpaceItem1, simpleSeparator1, emptySpaceItem2, lciProduct, lciMetabaseVer, simpleSeparator2, lciExePath, lciDevMode, layoutControlItem1, lciBuildType });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(494, 320);
            layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Text = "Root";
            layoutControlGroup1.TextVisible = false;
            // 
            // lciHeader
            // 
            lciHeader.Control = llHeader;
            lciHeader.CustomizationFormText = "lciHeader";
            lciHeader.Location = new System.Drawing.Point(0, 0);
            lciHeader.Name = "lciHeader";
            lciHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            lciHeader.Size = new System.Drawing.Size(492, 81);
            lciHeader.Text = "lciHeader";
            lciHeader.TextLocation = DevExpress.Utils.Locations.Left;
            lciHeader.TextSize = new System.Drawing.Size(0, 0);
            lciHeader.TextToControlDistance = 0;
            lciHeader.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = bOK;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(391, 282);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(101, 36);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 243);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(492, 37);
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            simpleSeparator1.Location = new System.Drawing.Point(0, 280);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(492, 2);
            simpleSeparator1.Text = "simpleSeparator1";
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(72, 282);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(319, 36);
            emptySpaceItem2.Text = "emptySpaceItem2";
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciProduct
            // 
            lciProduct.AppearanceItemCaption.Options.UseTextOptions = true;
            lciProduct.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lciProduct.Control = teProduct;
            lciProduct.CustomizationFormText = "Product: ";
            lciProduct.Location = new System.Drawing.Point(0, 83);
            lciProduct.Name = "lciProduct";
            lciProduct.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 15, 5);
            lciProduct.Size = new System.Drawing.Size(492, 39);
            lciProduct.Text = "Product: ";
            lciProduct.TextLocation = DevExpress.Utils.Locations.Left;
            lciProduct.TextSize = new System.Drawing.Size(85, 20);
            // 
            // lciMetabaseVer
            // 
            lciMetabaseVer.AppearanceItemCaption.Options.UseTextOptions = true;
            lciMetabaseVer.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lciMetabaseVer.Control = teMetabaseVer;
            lciMetabaseVer.CustomizationFormText = "Metabase: ";
            lciMetabaseVer.Location = new System.Drawing.Point(0, 151);
            lciMetabaseVer.Name = "lciMetabaseVer";
            lciMetabaseVer.Size = new System.Drawing.Size(492, 29);
            lciMetabaseVer.Text = "Metabase: ";
            lciMetabaseVer.TextLocation = DevExpress.Utils.Locations.Left;
            lciMetabaseVer.TextSize = new System.Drawing.Size(85, 20);
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            simpleSeparator2.Location = new System.Drawing.Point(0, 81);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.Size = new System.Drawing.Size(492, 2);
            simpleSeparator2.Text = "simpleSeparator2";
            // 
            // lciExePath
            // 
            lciExePath.AppearanceItemCaption.Options.UseTextOptions = true;
            lciExePath.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lciExePath.Control = teExePath;
            lciExePath.CustomizationFormText = "Executable path: ";
            lciExePath.Location = new System.Drawing.Point(0, 180);
            lciExePath.Name = "lciExePath";
            lciExePath.Size = new System.Drawing.Size(492, 29);
            lciExePath.Text = "Executable path: ";
            lciExePath.TextLocation = DevExpress.Utils.Locations.Left;
            lciExePath.TextSize = new System.Drawing.Size(85, 20);
            // 
            // lciDevMode
            // 
            lciDevMode.AppearanceItemCaption.Options.UseTextOptions = true;
            lciDevMode.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lciDevMode.Control = cbDevMode;
            lciDevMode.CustomizationFormText = "Developer mode: ";
            lciDevMode.Location = new System.Drawing.Point(0, 209);
            lciDevMode.Name = "lciDevMode";
            lciDevMode.Size = new System.Drawing.Size(492, 34);
            lciDevMode.Text = "Developer mode: ";
            lciDevMode.TextLocation = DevExpress.Utils.Locations.Left;
            lciDevMode.TextSize = new System.Drawing.Size(85, 20);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = bCopyInfo;
            layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 282);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(72, 36);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            layoutControlItem1.TrimClientAreaToControl = false;
            // 
            // lciBuildType
            // 
            lciBuildType.AppearanceItemCaption.Options.UseTextOptions = true;
            lciBuildType.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lciBuildType.Control = teBuildType;
            lciBuildType.CustomizationFormText = "Build type: ";
            lciBuildType.Location = new System.Drawing.Point(0, 122);
            lciBuildType.Name = "lciBuildType";
            lciBuildType.Size = new System.Drawing.Size(492, 29);
            lciBuildType.Text = "Build type: ";
            lciBuildType.TextLocation = DevExpress.Utils.Locations.Left;
            lciBuildType.TextSize = new System.Drawing.Size(85, 20);
            // 
            // frmAbout
            // 
            AcceptButton = bOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(494, 320);
            Controls.Add(layoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "About OBDETO Lite";
            FormClosing += frmAbout_FormClosing;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)teBuildType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)imgsOnOff).EndInit();
            ((System.ComponentModel.ISupportInitialize)teExePath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teMetabaseVer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teProduct.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciHeader).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciProduct).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciMetabaseVer).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciExePath).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciDevMode).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciBuildType).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.LabelControl llHeader;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit teProduct;
        private DevExpress.XtraLayout.LayoutControlItem lciProduct;
        private DevExpress.XtraEditors.TextEdit teMetabaseVer;
        private DevExpress.XtraLayout.LayoutControlItem lciMetabaseVer;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraEditors.TextEdit teExePath;
        private DevExpress.XtraLayout.LayoutControlItem lciExePath;
        private OBDETO.UI.CMBoard.TogglerButton cbDevMode;
        private DevExpress.XtraLayout.LayoutControlItem lciDevMode;
        private DevExpress.Utils.ImageCollection imgsOnOff;
        private DevExpress.XtraEditors.SimpleButton bCopyInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit teBuildType;
        private DevExpress.XtraLayout.LayoutControlItem lciBuildType;
    }
}
