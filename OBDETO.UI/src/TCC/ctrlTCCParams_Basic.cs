/*
 * Edits the basic fields of one TCCLibrary record: name, description and standard, plus a
 * read-only type caption and a preview of the name as shown in the MMI menu. Init(meta, lang)
 * supplies the metabase and language used for captions and messages. Init(lib, libs) then loads
 * the record and the list of all records, which feeds the standard suggestions and the
 * duplicate-name check. Editing the name refreshes the MMI preview and its truncation warning.
 * DoValidate marks problems on the name editor, and AcceptChanges copies the editor values back
 * into the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MellaVan.Data;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.Utils.Controls;
using OBDETO.Data.TCC;
using OBDETO.Localization;
using DevExpress.XtraEditors.Controls;

namespace OBDETO.UI.TCC
{
    internal class ctrlTCCParams_Basic : UserControl, IXtraResizableControl
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private MemoExEdit meDescription;
        private LayoutControlItem lciDescription;
        private MRUEdit mruStandart;
        private LayoutControlItem lciStandart;
        private TextEdit teType;
        /// <summary>
        /// This item is placed in HiddenItems rather than in the root group, so the type editor is
        /// not part of the visible layout.
        /// </summary>
        private LayoutControlItem layoutControlItem5;
        private DXErrorProvider dxErrorProvider1;
        /// <summary>
        /// Typed input is capped at 30 characters by MaxLength, and its Delete button clears the
        /// name.
        /// </summary>
        private ButtonEdit beName;
        private LayoutControlItem lciName;
        private TextEdit teMMIName;
        private LayoutControlItem lciMMIName;

        /// <summary>
        /// The components container owns dxErrorProvider1, which was created with it, so disposing
        /// the container also releases the provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit pairs and SuspendLayout/ResumeLayout bracket the whole setup, so
        /// the layout is computed once after every property is in place. The editors are positioned
        /// by their layout items, not by their own Location values.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new LayoutControl();
            teMMIName = new TextEdit();
            beName = new ButtonEdit();
            teType = new TextEdit();
            mruStandart = new MRUEdit();
            meDescription = new MemoExEdit();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlGroup1 = new LayoutControlGroup();
            lciDescription = new LayoutControlItem();
            lciStandart = new LayoutControlItem();
            lciName = new LayoutControlItem();
            lciMMIName = new LayoutControlItem();
            dxErrorProvider1 = new DXErrorProvider(components);
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)teMMIName.Properties).BeginInit();
            ((ISupportInitialize)beName.Properties).BeginInit();
            ((ISupportInitialize)teType.Properties).BeginInit();
            ((ISupportInitialize)mruStandart.Properties).BeginInit();
            ((ISupportInitialize)meDescription.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)lciDescription).BeginInit();
            ((ISupportInitialize)lciStandart).BeginInit();
            ((ISupportInitialize)lciName).BeginInit();
            ((ISupportInitialize)lciMMIName).BeginInit();
            ((ISupportInitialize)dxErrorProvider1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomizationMenu = false;
            layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
            layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            layoutControl1.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
            layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            layoutControl1.AutoScroll = false;
            layoutControl1.Controls.Add(teMMIName);
            layoutControl1.Controls.Add(beName);
            layoutControl1.Controls.Add(teType);
            layoutControl1.Controls.Add(mruStandart);
            layoutControl1.Controls.Add(meDescription);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.HiddenItems.AddRange(new BaseLayoutItem[] { layoutControlItem5 });
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(330, 129);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // teMMIName
            // 
            teMMIName.Location = new Point(101, 37);
            teMMIName.Name = "teMMIName";
            teMMIName.Properties.ReadOnly = true;
            teMMIName.Size = new Size(224, 20);
            teMMIName.StyleController = layoutControl1;
            teMMIName.TabIndex = 9;
            // 
            // beName
            // 
            beName.EditValue = "";
            beName.Location = new Point(101, 6);
            beName.Name = "beName";
            beName.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Delete)});
            beName.Properties.MaxLength = 30;
            beName.Size = new Size(224, 20);
            beName.StyleController = layoutControl1;
            beName.TabIndex = 0;
            beName.ButtonClick += new ButtonPressedEventHandler(beName_ButtonClick);
            beName.EditValueChanged += new EventHandler(beName_EditValueChanged);
            // 
            // teType
            // 
            teType.Location = new Point(64, 6);
            teType.MaximumSize = new Size(80, 20);
            teType.Name = "teType";
            teType.Properties.ReadOnly = true;
            teType.Size = new Size(80, 20);
            teType.StyleController = layoutControl1;
            teType.TabIndex = 8;
            // 
            // mruStandart
            // 
            mruStandart.Location = new Point(101, 99);
            mruStandart.MaximumSize = new Size(200, 20);
            mruStandart.Name = "mruStandart";
            mruStandart.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)});
            mruStandart.Size = new Size(200, 20);
            mruStandart.StyleController = layoutControl1;
            mruStandart.TabIndex = 2;
            mruStandart.ButtonClick += new ButtonPressedEventHandler(mruStandart_ButtonClick);
            // 
            // meDescription
            // 
            meDescription.Location = new Point(101, 68);
            meDescription.Name = "meDescription";
            meDescription.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)});
            meDescription.Properties.ShowIcon = false;
            meDescription.Size = new Size(224, 20);
            meDescription.StyleController = layoutControl1;
            meDescription.TabIndex = 1;
            meDescription.ButtonClick += new ButtonPressedEventHandler(meDescription_ButtonClick);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = teType;
            layoutControlItem5.CustomizationFormText = "Type";
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(150, 31);
            layoutControlItem5.Text = "Type";
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem5.TextSize = new Size(53, 20);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                lciDescription,
                lciStandart,
                lciName,
                lciMMIName});
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(330, 129);
            layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // lciDescription
            // 
            lciDescription.Control = meDescription;
            lciDescription.CustomizationFormText = "Description";
            lciDescription.Location = new Point(0, 62);
            lciDescription.Name = "lciDescription";
            lciDescription.Size = new Size(330, 31);
            lciDescription.Text = "Description";
            lciDescription.TextLocation = DevExpress.Utils.Locations.Left;
            lciDescription.TextSize = new Size(90, 20);
            // 
            // lciStandart
            // 
            lciStandart.Control = mruStandart;
            lciStandart.CustomizationFormText = "Standart";
            lciStandart.Location = new Point(0, 93);
            lciStandart.Name = "lciStandart";
            lciStandart.Size = new Size(330, 36);
            lciStandart.Text = "Standart";
            lciStandart.TextLocation = DevExpress.Utils.Locations.Left;
            lciStandart.TextSize = new Size(90, 20);
            // 
            // lciName
            // 
            lciName.Control = beName;
            lciName.CustomizationFormText = "Name";
            lciName.Location = new Point(0, 0);
            lciName.Name = "lciName";
            lciName.Size = new Size(330, 31);
            lciName.Text = "Name";
            lciName.TextLocation = DevExpress.Utils.Locations.Left;
            lciName.TextSize = new Size(90, 20);
            // 
            // lciMMIName
            // 
            lciMMIName.Control = teMMIName;
            lciMMIName.CustomizationFormText = "Name in MMI menu";
            lciMMIName.Location = new Point(0, 31);
            lciMMIName.Name = "lciMMIName";
            lciMMIName.Size = new Size(330, 31);
            lciMMIName.Text = "Name in MMI menu";
            lciMMIName.TextLocation = DevExpress.Utils.Locations.Left;
            lciMMIName.TextSize = new Size(90, 20);
            // 
            // dxErrorProvider1
            // 
            dxErrorProvider1.ContainerControl = this;
            // 
            // ctrlTCCParams_Basic
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "ctrlTCCParams_Basic";
            Size = new Size(330, 129);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)teMMIName.Properties).EndInit();
            ((ISupportInitialize)beName.Properties).EndInit();
            ((ISupportInitialize)teType.Properties).EndInit();
            ((ISupportInitialize)mruStandart.Properties).EndInit();
            ((ISupportInitialize)meDescription.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)lciDescription).EndInit();
            ((ISupportInitialize)lciStandart).EndInit();
            ((ISupportInitialize)lciName).EndInit();
            ((ISupportInitialize)lciMMIName).EndInit();
            ((ISupportInitialize)dxErrorProvider1).EndInit();
            ResumeLayout(false);
        }

        public ctrlTCCParams_Basic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Meta and Lang are stored for later use by the Type caption and the validation messages,
        /// while the field captions are localized right away.
        /// </summary>
        public void Init(Metabase meta, eLangs lang)
        {
            Meta = meta;
            Lang = lang;
            LocalizeControls(lang);
        }
        private eLangs Lang;
        private Metabase Meta;

        public void Init(TCCLibrary lib, List<TCCLibrary> libs)
        {
            // Errors left from the previous record are cleared before the new one fills the
            // editors.
            dxErrorProvider1.ClearErrors();
            // Libs is assigned before Library, so the standard suggestions exist by the time the
            // record's standard is written into the editor.
            Libs = libs;
            Library = lib;
        }
        private List<TCCLibrary> fLibs;
        private List<TCCLibrary> Libs
        {
            get { return fLibs; }
            set
            {
                fLibs = value;
                // The list is rebuilt on every assignment from the distinct, non-empty standards
                // of all records. Assigning null leaves it empty.
                mruStandart.Properties.Items.Clear();
                if (value != null)
                {
                    string[] vals = value
                        .Where(o => !o.Standard.IsEmpty())
                        .Select(o => o.Standard)
                        .Distinct()
                        .ToArray();
                    // Distinct uses the default case-sensitive string comparison, so "ISO" and
                    // "iso" both appear as separate suggestions.
                    mruStandart.Properties.Items.AddRange(vals);
                }
            }
        }

        private TCCLibrary fLibrary;
        [Browsable(false)]
        public TCCLibrary Library
        {
            get { return fLibrary; }
            set 
            {
                // fLibrary is set before LibName, so SetMMIName previews the name using the new
                // record's GetMMIName rather than the previous record's.
                fLibrary = value;
                // A null record clears every editor and sets the type to NULL.
                Type = value == null ? eTCCTypes.NULL : value.Type;
                LibName = value == null ? null : value.Name;
                Description = value == null ? null : value.Description;
                Standart = value == null ? null : value.Standard;
            }
        }

        private eTCCTypes fType;
        [Browsable(false)]
        public eTCCTypes Type
        {
            get { return fType; }
            set 
            {
                // The caption is only refreshed when the type changes. Init(meta, lang) must run
                // before a record is loaded, or the caption stays empty, and reloading a record of
                // the same type will not fill it in.
                if (fType != value)
                {
                    fType = value;
                    // The enum is passed to the metabase as its integer value and resolved in the
                    // stored language.
                    teType.Text = (Meta == null) ? null : Meta.GetTCCTypeValName((int)value, Lang);
                }
            }
        }

        public bool fReadOnly;
        [Browsable(false)]
        public bool ReadOnly
        {
            get { return fReadOnly; }
            set 
            {
                // The field starts out false, so assigning false first does nothing and leaves the
                // editors as InitializeComponent set them.
                if (fReadOnly != value)
                {
                    fReadOnly = value;
                    teType.Properties.ReadOnly = value;
                    SetEditorReadonly(beName, value);
                    SetEditorReadonly(meDescription, value);
                    SetEditorReadonly(mruStandart, value);
                }
            }
        }

        /// <summary>
        /// The preview is computed from the name passed in, which is the current editor text, not
        /// the name saved in the record.
        /// </summary>
        private void SetMMIName(string name)
        {
            // With no record loaded, the preview is empty rather than computed.
            string MMIname = (fLibrary == null) ? "" : fLibrary.GetMMIName(name);
            teMMIName.Text = MMIname;
            // A null preview or name counts as empty. The warning appears whenever the preview is
            // shorter, e.g. a 20-character name previewed as 12 characters.
            if ((MMIname ?? "").Length < (name ?? "").Length)
            {
                dxErrorProvider1.SetError(teMMIName, T.Due_to_LCD_display_restrictions__the_name_in_the_MMI_menu_will_be_truncated.Get(Lang), ErrorType.Warning);
            }
            else
                dxErrorProvider1.SetError(teMMIName, null);
        }

        [Browsable(false)]
        public string LibName
        {
            // The getter reads the editor directly, so it reflects unsaved typing.
            get { return beName.Text; }
            set 
            {
                beName.Text = value;
                SetMMIName(value);
            }
        }

        [Browsable(false)]
        public string Description
        {
            get { return meDescription.Text; }
            set { meDescription.Text = value; }
        }

        [Browsable(false)]
        public string Standart
        {
            get { return mruStandart.Text; }
            set { mruStandart.Text = value; }
        }

        /// <summary>
        /// MemoExEdit and MRUEdit both derive from ButtonEdit, so one helper handles all three
        /// editors and their button collections.
        /// </summary>
        private static void SetEditorReadonly(DevExpress.XtraEditors.ButtonEdit edit, bool readOnly)
        {
            edit.Properties.ReadOnly = readOnly;
            foreach (EditorButton btn in edit.Properties.Buttons)
            {
                // In read-only mode the Delete buttons are disabled and every button is hidden.
                if (btn.Kind == ButtonPredefines.Delete)
                    btn.Enabled = !readOnly;
                btn.Visible = !readOnly;
            }
        }

        /// <summary>
        /// Clearing goes through the LibName setter, so the MMI preview and its warning are
        /// refreshed as well.
        /// </summary>
        private void beName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                LibName = null;
        }
        private void beName_EditValueChanged(object sender, EventArgs e)
        {
            // Any edit drops the previous name error and recomputes the preview, so a stale
            // message does not outlive the text that caused it.
            dxErrorProvider1.SetError(beName, null);
            SetMMIName(LibName);
        }
        private void meDescription_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                Description = null;
        }
        private void mruStandart_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                Standart = null;
        }

        /// <summary>
        /// Each check returns on its first failure, so at most one message is attached to the name
        /// editor per call. For example, "Gear (v1.2)" passes the pattern, while a name containing
        /// "é" fails it.
        /// </summary>
        public bool DoValidate()
        {
            // The empty check comes first, so the pattern and the duplicate lookup only ever see a
            // non-empty name.
            if (LibName.IsEmpty())
            {
                dxErrorProvider1.SetError(beName, T.Name_is_required.Get(Lang));
                return false;
            }

            // The whole name must consist of the listed characters, from start to end.
            if (!Regex.IsMatch(LibName, "^[A-Za-z0-9_ \\(\\)\\[\\]\\{\\}\\.\\,+-:;\"']+$"))
            {
                dxErrorProvider1.SetError(beName, T.Only_latin_letters__numbers_and_punctuation_marks_are_allowed.Get(Lang));
                return false;
            }

            // Needs Init(lib, libs) to have run first, since Libs and Library are used without
            // null checks. The record itself is skipped by Id, and only records of the same type
            // count as duplicates.
            TCCLibrary lib = Libs.Where(o => o.Id != Library.Id && o.Type == Library.Type && Helper.StrCmpI(o.Name, LibName)).FirstOrDefault();
            if (lib != null)
            {
                dxErrorProvider1.SetError(beName, T.Library_with_the_same_name_and_type_already_exists.Get(Lang));
                return false;
            }
            // Only Default-type errors block saving. The MMI truncation note is a Warning, so a
            // name that will be shortened on the LCD still passes.
            return !dxErrorProvider1.HasErrorsOfType(ErrorType.Default);
        }

        /// <summary>
        /// Writes straight into the loaded record without checking it, so DoValidate should pass
        /// first. ChangeDate is taken in local time.
        /// </summary>
        public void AcceptChanges()
        {
            // Type is not written back. Only the name, description, standard and change date are
            // copied.
            Library.Name = LibName;
            Library.Description = Description;
            Library.Standard = Standart;
            Library.ChangeDate = DateTime.Now;
        }

        public void CancelChanges()
        {

        }

        public event EventHandler Changed;

        private void RaiseChanged()
        {
            // The null check skips the call when no handler has subscribed.
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        #region IXtraResizableControl Members

        /// <summary>
        /// Returning false tells the hosting layout not to draw a caption for this control.
        /// </summary>
        public bool IsCaptionVisible { get { return false; } }

        /// <summary>
        /// The same height is used for the minimum and maximum, so the panel's height is fixed and
        /// only its width varies, from 150 to 500.
        /// </summary>
        private int MinHeight { get { return 124; } }
        public Size MinSize
        {
            get
            {
                Size size = new Size(150, MinHeight);
                return size;
            }
        }

        public Size MaxSize
        {
            get
            {
                Size size = new Size(500, MinHeight);
                return size;
            }
        }

        #endregion

        /// <summary>
        /// Only the field captions are set here. The type text comes from the Type setter, and
        /// validation messages use Lang at the moment they are shown.
        /// </summary>
        internal void LocalizeControls(eLangs lang)
        {
            #region Description

            layoutControlItem5.Text = T.Type.Get(lang);
            lciDescription.Text = T.Description.Get(lang);
            lciStandart.Text = T.Standart.Get(lang);
            lciName.Text = T.Name.Get(lang);
            lciMMIName.Text = T.Name_in_MMI_menu.Get(lang);

            #endregion
        }
    }
}
