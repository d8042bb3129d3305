/*
 * A WinForms panel that shows one UDDG sample node's name, description, device series and circuit
 * preview, and edits a working copy of it. Init has to run before SetValue, because it stores the
 * shape types, circuit info, metadata and language that previews and localized text depend on, and
 * SetValue dereferences CmInfo. SetValue picks read-only or edit mode from whether the node has a
 * working copy. The change handlers write into that copy. Save validates and commits it, Cancel
 * discards it, and both then reload the display from the node. The circuit is edited in a separate
 * form, opened from the link or by double-clicking the preview, and the selected series is written
 * into CmInfo first.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using CYDENOR;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Diagram.Advanced;
using OBDETO.Localization;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.UDDG;
using OBDETO.UI.Base;
using OBDETO.UI.UIS;
using MellaVan.Data;

namespace OBDETO.UI.UDDG
{
  internal class ctrlUDDGSampleEditor : UserControl, ISampleEditor
  {
        private bool HideButtons;
        /// <summary>
        /// Optional. When it is null, ValidateEditors skips the name check and checks only the
        /// series and the circuit.
        /// </summary>
        private ValidateNameDelegate NameValidator;
        private IReadOnlyShapeTypeCollection ShapeTypes;
        private MellaVan.Data.Metabase Meta;
        private bool DevMode;
        private CYDENOR.Common.eBuildTypes BuildType;
        /// <summary>
        /// Assigned only through SetLang. It chooses the language for labels, for reading
        /// translations into the editors and for writing edited text back.
        /// </summary>
        private CYDENOR.Common.eLangs Lang;
        /// <summary>
        /// SetValue and the circuit link both overwrite its DevSeries, so previews and the circuit
        /// editor see the currently displayed series.
        /// </summary>
        private CMminInfo CmInfo;

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private System.Windows.Forms.TextBox meDescription;
        private ButtonEdit beName;
        private PictureEdit picPreview;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem lciName;
        private LayoutControlItem lciDescription;
        private SplitterItem splitterItem2;
        private LayoutControlItem lciPreview;
        private SimpleButton bCancel;
        private SimpleButton bSave;
        private LayoutControlItem lciSave;
        private LayoutControlItem lciCancel;
        private SimpleSeparator simpleSeparator1;
        private EmptySpaceItem emptySpaceItem1;
        private ImageComboBoxEdit icbDevSeries;
        private LayoutControlItem lciDevSeries;
        private ToolTipController toolTipController1;
        private DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.LinkLabel llEditCircuit;
        private LayoutControlItem lciEditCircuit;

        /// <summary>
        /// Fills the series list before any value arrives, and gives the empty preview the same
        /// background that read-only fields use.
        /// </summary>
        public ctrlUDDGSampleEditor()
        {
            InitializeComponent();
            InitDevSeriesSelector();
            picPreview.Properties.Appearance.BackColor=MyColors.ViewEmptyColor;
        }

        /// <summary>
        /// Called once before the first SetValue. The validator, shape types, circuit info and
        /// metadata are kept for later validation, preview building and the circuit editor.
        /// </summary>
        public void Init(ValidateNameDelegate nameValidator, IReadOnlyShapeTypeCollection shapeTypes, CMminInfo cmInfo, MellaVan.Data.Metabase meta, CYDENOR.Common.eLangs lang, bool devMode, CYDENOR.Common.eBuildTypes buildType, bool hideButtons)
        {
            // A stored splitter position of zero or less keeps the designer position.
            LoadSettings();
            NameValidator=nameValidator;
            this.ShapeTypes = shapeTypes;
            CmInfo = cmInfo;
            Meta = meta;
            DevMode = devMode;
            BuildType = buildType;
            HideButtons=hideButtons;
            // In hidden-buttons mode the series selector is locked and the commit controls are
            // removed for as long as the control lives.
            if (HideButtons)
            {
                // BeginUpdate and EndUpdate batch the visibility changes into one relayout.
                layoutControl1.BeginUpdate();
                icbDevSeries.Enabled=false;
                icbDevSeries.Properties.ReadOnly=true;

                simpleSeparator1.Visibility=DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciEditCircuit.Visibility=DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                emptySpaceItem1.Visibility=DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciSave.Visibility=DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciCancel.Visibility=DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControl1.EndUpdate();
            }
            // fReadonly is still null at this point when no value has been loaded, so
            // LocalizeControls picks the editable variants of the link and preview texts.
            SetLang(lang);
        }

        public event EventHandler OnAcceptChanges;
        public event EventHandler OnCancelChanges;

      /// <summary>
      /// Null means no value has been loaded yet, and readers treat it as false.
      /// </summary>
      private bool? fReadonly;
      [Browsable(false)]
      public bool Readonly
      {
          get
          {
            return (fReadonly??false);
          }
          private set 
          {
              // fReadonly starts as null, so the first assignment always differs and applies the
              // UI state, even when the value is false.
              if (fReadonly!=value)
              {
                  fReadonly=value;

                  // Buttons[0] is the Delete button added in InitializeComponent, so hiding it
                  // removes the clear action along with the read-only flag.
                  RepositoryItemButtonEdit buttonedit=(beName.Properties as RepositoryItemButtonEdit);
                  buttonedit.ReadOnly=value;
                  buttonedit.Buttons[0].Visible=!value;

                  meDescription.ReadOnly=value;
                  meDescription.BackColor=value ? MyColors.ViewEmptyColor : System.Drawing.SystemColors.Window;

                  RepositoryItemImageComboBox buttonedit2=(icbDevSeries.Properties as RepositoryItemImageComboBox);
                  buttonedit2.ReadOnly = value;

                  // Hides the drop-down button, so a read-only series cannot even be opened.
                  buttonedit2.Buttons[0].Visible=!value;

                  // The double-click hint shows only in edit mode. In read-only mode a
                  // double-click still opens the circuit, but only to view it.
                  picPreview.Properties.NullText = (value ? T.No_circuit : T.No_circuit_Double_click_to_create).Get(Lang);

                  if (value)
                    llEditCircuit.Text=T.View_circuit.Get(Lang);
                  else
                    llEditCircuit.Text=T.Edit_circuit.Get(Lang);

                  bCancel.Enabled=!value;
                  bSave.Enabled=!value;

                  layoutControl1.SuspendLayout();
                  // Save and Cancel show only when the panel is editable and Init did not hide
                  // them, so leaving read-only mode cannot bring back buttons that HideButtons
                  // removed.
                  DevExpress.XtraLayout.Utils.LayoutVisibility visibility= (!value && !HideButtons) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                  simpleSeparator1.Visibility=visibility;
                  emptySpaceItem1.Visibility=visibility;
                  lciCancel.Visibility=visibility;
                  lciSave.Visibility=visibility;
                  layoutControl1.ResumeLayout();

              }

      }

      }

      /// <summary>
      /// The node's working copy, cast to UDDGSample. It is null when no node is loaded or the node
      /// has no copy. All editor handlers write here, never into fNode directly.
      /// </summary>
      private UDDGSample EditValue
      {
          get
          {
              if (fNode==null) return null;
              else   return  (UDDGSample)fNode.EditValue;
          }
      }

      /// <summary>
      /// The loaded node. CancelEdit and AcceptChanges on it discard or commit the working copy.
      /// </summary>
      private UDDGSample fNode;
      /// <summary>
      /// Readonly is assigned before the editors, so the change events raised by the assignments
      /// below already see the new mode. In edit mode those handlers copy the displayed values into
      /// the working copy.
      /// </summary>
      public void SetValue(UDDGSample value)
      {
          fNode=value;

          // The panel is read-only when no node is loaded or the node has no working copy.
          Readonly=(value==null) || (value.EditValue==null);

          // Read-only mode shows the node's own values. Edit mode shows the working copy in
          // EditValue, which the editor handlers write into.
          UDDGSample v= Readonly ? value : EditValue;


          // With no sample loaded, CmInfo falls back to the enum's default series.
          CmInfo.DevSeries= v?.DevSeries ?? default(eDevSeries);
        


          // Values are read in the current Lang. A later SetLang relabels the controls but does
          // not re-read these values, so SetValue must run again.
          beName.EditValue = v?.Name?.GetByLang(Lang);
          meDescription.Text = (v==null || v.Description==null ? null : v.Description.GetByLang(Lang));
          // A null series clears the selection, and ValidateEditors then reports it as a required
          // field.
          icbDevSeries.EditValue=(v?.DevSeries);
          picPreview.Image = v?.Preview;

          // The link is enabled in edit mode, or in read-only mode only when there is a non-empty
          // circuit to view.
          llEditCircuit.Enabled = (v != null) && ((Readonly && v.Circuit != null && !v.Circuit.IsEmpty) || !Readonly);
          // ContentVisible hides only the link itself. Its layout row stays, so the panel does not
          // shift between samples.
          lciEditCircuit.ContentVisible = llEditCircuit.Enabled;

          // Drops markers from an earlier validation. The assignments above clear only the errors
          // of editors whose values actually changed.
          dxErrorProvider1.ClearErrors();
      }

        
      /// <summary>
      /// Builds a missing preview before display. A node that is not a UDDGSample reaches SetValue
      /// as null and clears the panel into read-only mode.
      /// </summary>
      public void SetValue(SamplesTreeNode value)
      {
          UDDGSample v= value as UDDGSample;
          if (v!=null)
          {
              if  (v.Preview==null)
              {
                // The wait cursor covers the preview build, which runs only when the node has no
                // preview yet.
                Cursor = Cursors.WaitCursor;
                v.ActualizePreview(ShapeTypes, CmInfo,Meta, Lang);
                Cursor=Cursors.Default;
              }
      }
          SetValue(v);
    }
     

      #region
      /// <summary>
      /// Each item shows the enum name and stores the enum value, so icbDevSeries.EditValue is a
      /// boxed eDevSeries or null. Distinct drops repeated values that enum aliases would otherwise
      /// list twice.
      /// </summary>
      private void InitDevSeriesSelector()
      {
          ImageComboBoxEdit Source=icbDevSeries;

          Source.Properties.Items.BeginUpdate();
          foreach (eDevSeries item in Enum.GetValues(typeof(eDevSeries)).Cast<eDevSeries>().Distinct())
          {
             ImageComboBoxItem img = new ImageComboBoxItem(item.ToString(), item);
             Source.Properties.Items.Add(img);
          }
          Source.Properties.Items.EndUpdate();
      }




        #endregion
      private bool busy;
      protected void tbCheckScrollBar(object sender, System.EventArgs e)
      {
          // Showing or hiding a scroll bar changes the client size and raises ClientSizeChanged
          // again, so this flag stops the handler from re-entering itself.
          if (busy) return;
          busy=true;
          MyTextBox.CheckScrollBar(sender as TextBox);
          busy=false;
      }
      /// <summary>
      /// Clears the name error at once, so a stale validation message does not stay while the user
      /// types.
      /// </summary>
      private void beName_EditValueChanged(object sender, EventArgs e)
      {
          dxErrorProvider1.SetError(beName, null);
          string s= beName.Text;
          // The clear button shows only when the panel is editable and the name is not empty.
          beName.Properties.Buttons[0].Visible = !Readonly && !s.IsEmpty();

          if (!Readonly && (EditValue != null))
           {
               // The name translation is created on first edit.
               if (EditValue.Name == null)
               {
                 EditValue.Name = new MellaVan.Data.DAL.Translation();
                 EditValue.Name.Id = -1;
               }

               // The text is written under the current Lang only.
               EditValue.Name.SetText(s, Lang);
           }
       }

       private void beName_ButtonClick(object sender, ButtonPressedEventArgs e)
       {
              // Setting EditValue raises EditValueChanged, which writes the empty name into the
              // working copy.
              if (beName.Enabled && !beName.Properties.ReadOnly) beName.EditValue=null;
       }


       /// <summary>
       /// Runs both for user selection and for the assignment in SetValue.
       /// </summary>
       private void icbDevSeries_EditValueChanged(object sender, EventArgs e)
       {
          dxErrorProvider1.SetError(icbDevSeries, null);
          // The name validator takes the device series as an argument, so a name error may no
          // longer apply once the series changes.
          dxErrorProvider1.SetError(beName, null);
          if (!Readonly && (EditValue != null))
          {
             // The else branch unboxes the eDevSeries that InitDevSeriesSelector stored in each
             // item.
             if (icbDevSeries.EditValue==null) EditValue.DevSeries=null;
               else EditValue.DevSeries = (eDevSeries)icbDevSeries.EditValue;
          }

      }

       private void meDescription_TextChanged(object sender, EventArgs e)
       {
           string s= meDescription.Text;
           if (!Readonly && (EditValue != null))
           {
              if (EditValue.Description == null)
               {
                EditValue.Description = new MellaVan.Data.DAL.Translation();
               
               }

               EditValue.Description.SetText(s, Lang);
           }
           // Text changes can add or remove lines, so the scroll bar check runs here as well as on
           // resize.
           tbCheckScrollBar(sender, EventArgs.Empty);

      }


       private void picPreview_DoubleClick(object sender, EventArgs e)
       {
           // The link handler ignores its sender and arguments, so passing nulls is allowed here.
           llEditCircuit_LinkClicked(null, null);
       }

       /// <summary>
       /// The preview error clears once an image is assigned, for example after the circuit editor
       /// returns OK.
       /// </summary>
       private void picPreview_EditValueChanged(object sender, EventArgs e)
       {
          dxErrorProvider1.SetError(picPreview, null);
       }
       /// <summary>
       /// Does nothing in read-only mode or without a working copy, so OnCancelChanges fires only
       /// after a real discard.
       /// </summary>
       private void bCancel_Click(object sender, EventArgs e)
       {
           if (Readonly || (EditValue==null)) return;

           // Discards working-copy changes, then reloads the editors from the node.
           fNode.CancelEdit();
           // Reloading through SetValue re-derives the mode and clears the error markers.
           SetValue(fNode);
           if (OnCancelChanges!=null) OnCancelChanges(this, EventArgs.Empty);

       }
     /// <summary>
     /// Errors build up in dxErrorProvider1 and remain until the matching editor changes or
     /// SetValue clears them. This reads fNode without a null check, so callers must have a node
     /// loaded.
     /// </summary>
     private bool ValidateEditors()
     {
         if (NameValidator!=null)
         {
           string errText = null;
           // The validator receives the typed name, the node's Id and ParentId, and the selected
           // series. When it returns false, its errText is attached to the name field.
           if (!NameValidator(beName.Text, fNode.Id, fNode.ParentId, (eDevSeries?)(icbDevSeries.EditValue), out errText)) dxErrorProvider1.SetError(beName, errText);            
         }
           if (icbDevSeries.EditValue == null)
               dxErrorProvider1.SetError(icbDevSeries, T.Required_field.Get(Lang));

           else
           {
               if (icbDevSeries.EditValue is eDevSeries)
               {
                   // All enum values appear in the selector, but only AT20 and AT80 pass
                   // validation.
                   if (!((eDevSeries)(icbDevSeries.EditValue)).In(eDevSeries.AT20, eDevSeries.AT80))
                   dxErrorProvider1.SetError(icbDevSeries, T.Not_supported_device_series.Get(Lang));
               }
           }

           // The circuit error is placed on the preview, the control that stands for the circuit.
           // For example, with AT20 selected, a valid name and an empty circuit, only this error
           // is set and the method returns false.
           if ((EditValue == null) || (EditValue.Circuit == null) ||((EditValue.Circuit.IsEmpty)))
             dxErrorProvider1.SetError(picPreview, T.No_circuit.Get(Lang));

           return(!dxErrorProvider1.HasErrors);           
      }

     /// <summary>
     /// Returns false when read-only, when nothing is loaded, or when validation fails. Otherwise
     /// it commits the edit, refreshes the node name and preview, then redisplays from the
     /// committed node.
     /// </summary>
     public bool PerformSave()
     {
         if (Readonly || (EditValue==null)) return false;

         if (!ValidateEditors()) return false;

         // AcceptChanges runs first, so the name and preview calls below act on the committed
         // values.
         fNode.AcceptChanges();
          fNode.ActualizeNodeName(Lang);
         fNode.ActualizePreview(ShapeTypes,CmInfo,Meta, Lang);
         // Redisplays from the node so the editors show the committed values and the new preview.
         SetValue(fNode);
         return true;

     }
       private void bSave_Click(object sender, EventArgs e)
       {
         // On failure the error markers stay visible and OnAcceptChanges is not raised.
         if (!PerformSave()) return;

         if (OnAcceptChanges!=null) OnAcceptChanges(this, EventArgs.Empty);

       }

     
       /// <summary>
       /// A device series must be chosen first. Read-only panels, or nodes without a working copy,
       /// open the editor non-modally to view only. Otherwise the editor is modal, and its result
       /// replaces the circuit only on OK.
       /// </summary>
       private void llEditCircuit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
       {
            UDDGCircuit circuit=null;
            // The working copy's circuit wins. The node's own circuit is the fallback for
            // view-only opening.
            if (EditValue!=null) circuit=EditValue.Circuit;
            else
            if (fNode!=null) circuit=fNode.Circuit;


            if (icbDevSeries.EditValue == null)
            {
                XtraMessageBox.Show(T.Choose_device_series_first.Get(Lang),
                  T.Validation_error.Get(Lang),
                  MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // A blank circuit is created so that the editor always receives an object, even for a
            // new sample.
            if (circuit == null) circuit=UDDGCircuit.Create();
            // The circuit editor reads the series from CmInfo, so it must be set before the editor
            // is created.
            CmInfo.DevSeries = (eDevSeries)icbDevSeries.EditValue;
  

           // Readonly is passed through, so the editor itself restricts a view-only circuit.
           var frm=new frmUDDGCircuit(circuit, CmInfo,beName.Text,null, Readonly, this.Meta, Lang, DevMode, BuildType, false);
            if (Readonly||(EditValue==null))
            {
          
                // The non-modal view returns at once, and its result is never read.
                frm.Show();
                return;
            }
            
            if (frm.ShowDialog() == DialogResult.OK)
            {
              // Only the working copy changes. The node keeps its old circuit until PerformSave
              // commits, and Cancel drops the new one.
              EditValue.Circuit = frm.GetResult();
              EditValue.ActualizePreview(ShapeTypes, CmInfo, Meta, Lang);
              // Assigned directly, because SetValue is not rerun here.
              picPreview.Image = EditValue.Preview;
            }
        }



       /// <summary>
       /// Supplies a large image tooltip for the preview. No tooltip is offered while the preview
       /// is empty.
       /// </summary>
       private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
       {
             if (e.SelectedControl == picPreview)
             {
                 Image image = picPreview.Image;
                 if (image != null)
                 {
                     object o = picPreview.ToString();
                     ToolTipControlInfo info = new ToolTipControlInfo(o, null);
                     info.ToolTipType = ToolTipType.SuperTip;
                     info.SuperTip = new SuperToolTip();
                     // The tooltip image is limited to 800x600. If the helper returns null, the
                     // original image is used.
                     Image ax = UiHelper.GetThumbIfNeeded(image, 800, 600);
                     if (ax == null) ax = image;
                     // The super tooltip holds one item that carries only the possibly scaled
                     // image.
                     ToolTipItem item = new ToolTipItem() { Image = ax };
                     info.SuperTip.Items.Add(item);
                     e.Info = info;
                 }
             }
      }


        /// <summary>
        /// Stores the language before relabeling, because LocalizeControls reads the Lang field for
        /// the mode-dependent texts.
        /// </summary>
        public void SetLang(CYDENOR.Common.eLangs lang)
        {
            this.Lang = lang;
            LocalizeControls(lang);
        }
        
        #region Settings

        /// <summary>
        /// Called from Init, so a saved splitter position is applied before the first value is
        /// shown.
        /// </summary>
        private void LoadSettings()
        {
            if (UISettingsBase.S.ctrlUDDGSampleEditor_SplitterY > 0)
            {
                splitterItem2.Y = UISettingsBase.S.ctrlUDDGSampleEditor_SplitterY;    
            }
        }

        /// <summary>
        /// Public, so the caller chooses when to persist. The stored Y is read back by LoadSettings
        /// on the next Init.
        /// </summary>
        public void SaveSettings()
        {
            UISettingsBase.S.ctrlUDDGSampleEditor_SplitterY = splitterItem2.Y;
        }

        #endregion

        private void LocalizeControls(eLangs lang)
      {
          // SuspendLayout and ResumeLayout batch the caption changes into one relayout.
          layoutControl1.SuspendLayout();
          lciName.Text=T.Name.Get(lang);
          lciDescription.Text=T.Description.Get(lang);
          lciDevSeries.Text=T.Device_series.Get(lang);
          bSave.Text=T.Save.Get(lang);
          bCancel.Text=T.Cancel.Get(lang);
          // Lang is used here instead of the lang parameter. SetLang assigns Lang before calling
          // this, so the two match on that path.
          llEditCircuit.Text=(fReadonly??false) ? T.View_circuit.Get(Lang) : T.Edit_circuit.Get(Lang);
          picPreview.Properties.NullText = (fReadonly??false) ? T.No_circuit.Get(Lang) : T.No_circuit_Double_click_to_create.Get(Lang);
          layoutControl1.ResumeLayout();
      }

        /// <summary>
        /// components owns toolTipController1 and dxErrorProvider1, which were created with it as
        /// their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout and wires every event handler above. The preview stays read-only so
        /// its image changes only through code. The designer NullText is replaced once Readonly or
        /// LocalizeControls runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new LayoutControl();
            this.llEditCircuit = new System.Windows.Forms.LinkLabel();
            this.icbDevSeries = new ImageComboBoxEdit();
            this.bCancel = new SimpleButton();
            this.bSave = new SimpleButton();
            this.meDescription = new System.Windows.Forms.TextBox();
            this.beName = new ButtonEdit();
            this.picPreview = new PictureEdit();
            this.toolTipController1 = new ToolTipController(this.components);
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lciName = new LayoutControlItem();
            this.lciDescription = new LayoutControlItem();
            this.splitterItem2 = new SplitterItem();
            this.lciPreview = new LayoutControlItem();
            this.lciSave = new LayoutControlItem();
            this.lciCancel = new LayoutControlItem();
            this.simpleSeparator1 = new SimpleSeparator();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.lciDevSeries = new LayoutControlItem();
            this.lciEditCircuit = new LayoutControlItem();
            this.dxErrorProvider1 = new DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbDevSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditCircuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.llEditCircuit);
            this.layoutControl1.Controls.Add(this.icbDevSeries);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.bSave);
            this.layoutControl1.Controls.Add(this.meDescription);
            this.layoutControl1.Controls.Add(this.beName);
            this.layoutControl1.Controls.Add(this.picPreview);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(404, 464);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // llEditCircuit
            // 
            this.llEditCircuit.Location = new System.Drawing.Point(7, 405);
            this.llEditCircuit.Name = "llEditCircuit";
            this.llEditCircuit.Size = new System.Drawing.Size(391, 20);
            this.llEditCircuit.TabIndex = 7;
            this.llEditCircuit.TabStop = true;
            this.llEditCircuit.Text = "Edit circuit";
            this.llEditCircuit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llEditCircuit_LinkClicked);
            // 
            // icbDevSeries
            // 
            this.icbDevSeries.Location = new System.Drawing.Point(66, 38);
            this.icbDevSeries.MaximumSize = new System.Drawing.Size(100, 20);
            this.icbDevSeries.Name = "icbDevSeries";
            this.icbDevSeries.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.icbDevSeries.Size = new System.Drawing.Size(100, 20);
            this.icbDevSeries.StyleController = this.layoutControl1;
            this.icbDevSeries.TabIndex = 2;
            this.icbDevSeries.EditValueChanged += new System.EventHandler(this.icbDevSeries_EditValueChanged);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(308, 434);
            this.bCancel.MaximumSize = new System.Drawing.Size(90, 24);
            this.bCancel.MinimumSize = new System.Drawing.Size(90, 24);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(90, 24);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(207, 434);
            this.bSave.MaximumSize = new System.Drawing.Size(90, 24);
            this.bSave.MinimumSize = new System.Drawing.Size(90, 24);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(90, 24);
            this.bSave.StyleController = this.layoutControl1;
            this.bSave.TabIndex = 5;
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // meDescription
            // 
            this.meDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.meDescription.Location = new System.Drawing.Point(66, 69);
            this.meDescription.MinimumSize = new System.Drawing.Size(0, 80);
            this.meDescription.Multiline = true;
            this.meDescription.Name = "meDescription";
            this.meDescription.Size = new System.Drawing.Size(332, 80);
            this.meDescription.TabIndex = 3;
            this.meDescription.ClientSizeChanged += new System.EventHandler(this.tbCheckScrollBar);
            this.meDescription.TextChanged += new System.EventHandler(this.meDescription_TextChanged);
            // 
            // beName
            // 
            this.beName.Location = new System.Drawing.Point(66, 7);
            this.beName.MaximumSize = new System.Drawing.Size(250, 20);
            this.beName.MinimumSize = new System.Drawing.Size(100, 0);
            this.beName.Name = "beName";
            this.beName.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Delete)});
            this.beName.Size = new System.Drawing.Size(250, 20);
            this.beName.StyleController = this.layoutControl1;
            this.beName.TabIndex = 1;
            this.beName.ButtonClick += new ButtonPressedEventHandler(this.beName_ButtonClick);
            this.beName.EditValueChanged += new System.EventHandler(this.beName_EditValueChanged);
            // 
            // picPreview
            // 
            this.picPreview.Location = new System.Drawing.Point(7, 166);
            this.picPreview.Name = "picPreview";
            this.picPreview.Properties.AllowFocused = false;
            this.picPreview.Properties.BorderStyle = BorderStyles.NoBorder;
            this.picPreview.Properties.NullText = "No circuit. Press \"...\" to edit";
            this.picPreview.Properties.ReadOnly = true;
            this.picPreview.Properties.ShowMenu = false;
            this.picPreview.Properties.SizeMode = PictureSizeMode.Squeeze;
            this.picPreview.Size = new System.Drawing.Size(391, 233);
            this.picPreview.StyleController = this.layoutControl1;
            this.picPreview.TabIndex = 5;
            this.picPreview.ToolTipController = this.toolTipController1;
            this.picPreview.EditValueChanged += new System.EventHandler(this.picPreview_EditValueChanged);
            this.picPreview.DoubleClick += new System.EventHandler(this.picPreview_DoubleClick);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 500000000;
            this.toolTipController1.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciName,
            this.lciDescription,
            this.splitterItem2,
            this.lciPreview,
            this.lciSave,
            this.lciCancel,
            this.simpleSeparator1,
            this.emptySpaceItem1,
            this.lciDevSeries,
            this.lciEditCircuit});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(404, 464);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciName
            // 
            this.lciName.Control = this.beName;
            this.lciName.CustomizationFormText = "Name";
            this.lciName.Location = new System.Drawing.Point(0, 0);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(402, 31);
            this.lciName.Text = "Name";
            this.lciName.TextLocation = Locations.Left;
            this.lciName.TextSize = new System.Drawing.Size(54, 20);
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.meDescription;
            this.lciDescription.CustomizationFormText = "Description";
            this.lciDescription.Location = new System.Drawing.Point(0, 62);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Size = new System.Drawing.Size(402, 91);
            this.lciDescription.Text = "Description";
            this.lciDescription.TextLocation = Locations.Left;
            this.lciDescription.TextSize = new System.Drawing.Size(54, 20);
            // 
            // splitterItem2
            // 
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(0, 153);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(402, 6);
            // 
            // lciPreview
            // 
            this.lciPreview.Control = this.picPreview;
            this.lciPreview.CustomizationFormText = "Preview";
            this.lciPreview.Location = new System.Drawing.Point(0, 159);
            this.lciPreview.Name = "lciPreview";
            this.lciPreview.Size = new System.Drawing.Size(402, 244);
            this.lciPreview.Text = "Circuit preview";
            this.lciPreview.TextLocation = Locations.Left;
            this.lciPreview.TextSize = new System.Drawing.Size(0, 0);
            this.lciPreview.TextToControlDistance = 0;
            this.lciPreview.TextVisible = false;
            // 
            // lciSave
            // 
            this.lciSave.Control = this.bSave;
            this.lciSave.CustomizationFormText = "lciSave";
            this.lciSave.Location = new System.Drawing.Point(200, 427);
            this.lciSave.Name = "lciSave";
            this.lciSave.Size = new System.Drawing.Size(101, 35);
            this.lciSave.Text = "lciSave";
            this.lciSave.TextLocation = Locations.Left;
            this.lciSave.TextSize = new System.Drawing.Size(0, 0);
            this.lciSave.TextToControlDistance = 0;
            this.lciSave.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.bCancel;
            this.lciCancel.CustomizationFormText = "lciCancel";
            this.lciCancel.Location = new System.Drawing.Point(301, 427);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new System.Drawing.Size(101, 35);
            this.lciCancel.Text = "lciCancel";
            this.lciCancel.TextLocation = Locations.Left;
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 425);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(402, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 427);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(200, 35);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciDevSeries
            // 
            this.lciDevSeries.Control = this.icbDevSeries;
            this.lciDevSeries.CustomizationFormText = "Dev. series";
            this.lciDevSeries.Location = new System.Drawing.Point(0, 31);
            this.lciDevSeries.Name = "lciDevSeries";
            this.lciDevSeries.Size = new System.Drawing.Size(402, 31);
            this.lciDevSeries.Text = "Dev. series";
            this.lciDevSeries.TextLocation = Locations.Left;
            this.lciDevSeries.TextSize = new System.Drawing.Size(54, 20);
            // 
            // lciEditCircuit
            // 
            this.lciEditCircuit.Control = this.llEditCircuit;
            this.lciEditCircuit.CustomizationFormText = "lciEditCircuit";
            this.lciEditCircuit.Location = new System.Drawing.Point(0, 403);
            this.lciEditCircuit.Name = "lciEditCircuit";
            this.lciEditCircuit.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 1);
            this.lciEditCircuit.Size = new System.Drawing.Size(402, 22);
            this.lciEditCircuit.Text = "lciEditCircuit";
            this.lciEditCircuit.TextLocation = Locations.Left;
            this.lciEditCircuit.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditCircuit.TextToControlDistance = 0;
            this.lciEditCircuit.TextVisible = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // ctrlUDDGSampleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlUDDGSampleEditor";
            this.Size = new System.Drawing.Size(404, 464);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icbDevSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditCircuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
