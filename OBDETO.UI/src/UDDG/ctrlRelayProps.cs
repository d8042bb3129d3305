/*
 * Edits the properties of a relay shape on a diagram. Init stores the device series, firmware
 * version and function configuration, then assigns Shape. Shape finds the incoming signal wired to
 * port 0 and sets SignalId, which loads that signal's numeric settings and units into the pickup
 * and dropout editors and refreshes the signal label. After that, the relay's stored output type,
 * levels and times are copied into the editors. ValidateFields marks invalid fields on a shared
 * error provider, changing the type or either level clears every mark, and AcceptChanges writes
 * the editor values back to the shape.
 */
namespace OBDETO.UI.UDDG
{
		using DevExpress.Utils;
		using DevExpress.XtraEditors;
		using DevExpress.XtraEditors.Controls;
		using DevExpress.XtraLayout;
		using System;
		using System.Collections.Generic;
		using System.ComponentModel;
		using System.Drawing;
		using System.Windows.Forms;
		using CYDENOR.Common;
		using OBDETO.AllDevices.UDDG;
		using OBDETO.Data;
		using OBDETO.Data.UDDG;
		using OBDETO.Diagram;
		using OBDETO.Localization;
		using OBDETO.UDDGShapes;
		using OBDETO.UI;
		using OBDETO.UI.Properties;
		using MellaVan.Data.DAL;
		using MellaVan.Data.Dto;

		/// <summary>
		/// Shape must already be set, normally through Init, before AcceptChanges runs, since that
		/// method writes to Shape directly.
		/// </summary>
		internal sealed class ctrlRelayProps : UserControl
		{
				private IContainer components;
				private DevExpress.XtraLayout.LayoutControl layoutControl1;
				private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
				private ImageComboBoxEdit icbOutput;
				private LayoutControlItem lciType;
				private EmptySpaceItem emptySpaceItem1;
				private MySpinEdit mseResetTime;
				private MySpinEdit mseRecognitionTime;
				private LayoutControlItem lciRecognitionTime;
				private LayoutControlItem lciResetTime;
				private MySpinEdit msePickupLevel;
				private MySpinEdit mseDroupoutLevel;
				private LayoutControlItem lciDropoutLevel;
				private LayoutControlItem lciPickupLevel;
				private LayoutControlGroup lcgSignalParams;
				private LabelControl lSignalName;
				private LayoutControlItem layoutControlItem1;
				private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
				/// <summary>
				/// Stays at the enum's default until SetLang runs; the signal label and every
				/// validation message read it.
				/// </summary>
				private eLangs Lang;
				/// <summary>
				/// DevSeries, FwVer and FuncConf are written only by Init and read by the SignalId
				/// setter's editor lookup.
				/// </summary>
				private eDevSeries DevSeries;
				private Version FwVer;
				private CMFuncConf FuncConf;
				/// <summary>
				/// Null when no signal is connected or the signal has no numeric editor; otherwise
				/// it supplies the range, step, scale and defaults of both level edits.
				/// </summary>
				private NumericEdit SignalEditCfg;
				/// <summary>
				/// Null without a signal; ActualizeSignalName reads it to show or hide the level
				/// units.
				/// </summary>
				private Units Signal_Units;
				/// <summary>
				/// Null means no incoming signal is connected, which hides the level fields and
				/// skips their validation.
				/// </summary>
				private int? fSignalId;
				private RelaySymbol fShape;

				public ctrlRelayProps()
				{
						this.InitializeComponent();
						// Only these two contact types are offered, so OutputType's cast sees
						// Direct or Inverse once a value is chosen.
						eContactTypes[] selectableTypes = new eContactTypes[] { eContactTypes.Direct, eContactTypes.Inverse };
						ctrlInputs.LoadInputItems(this.icbOutput, selectableTypes);
				}

				/// <summary>
				/// Returns the first incoming signal found on the port, either wired directly or at
				/// the far side of a connecting polyline. Returns null when nothing is connected.
				/// </summary>
				private static int? GetConnectedIncomingSignalId(RectElemBase shape, int portNo = 0)
				{
						// Only the given port's control point is searched; other ports are
						// ignored.
						ControlPointId targetPoint = shape.GetControlPointIdByPort(portNo);
						foreach (ShapeConnectionInfo ci in shape.GetConnectionInfos(targetPoint, null))
						{
								// For each connection, the polyline's far side is checked before
								// the connected shape itself, and the first signal found ends the
								// search.
								Polyline polyline = ci.OtherShape as Polyline;
								if (polyline != null)
								{
										// Only shapes attached to the polyline at control point id
										// int.MaxValue are examined; other points on the line are
										// not searched.
										foreach (ShapeConnectionInfo ci2 in polyline.GetConnectionInfos((ControlPointId) int.MaxValue, null))
										{
												IncomingSignalSymbol symbol = ci2.OtherShape as IncomingSignalSymbol;
												if (symbol != null)
												{
														return new int?(symbol.SignalId);
												}
										}
								}
								IncomingSignalSymbol symbol2 = ci.OtherShape as IncomingSignalSymbol;
								if (symbol2 != null)
								{
										return new int?(symbol2.SignalId);
								}
						}
						return null;
				}

				/// <summary>
				/// With no config, the range, increment and value are all 0. When Step is not
				/// positive, the increment comes from Scale, so Scale 2 gives 0.01. An explicit val
				/// wins over the config default.
				/// </summary>
				private static void ConfigureSpinEdit(MySpinEdit edit, NumericEdit cfg, decimal? val = new decimal?())
				{
						// Without a config, min and max are both 0, so the only value the edit
						// accepts as in range is 0.
						edit.MaxValue = (cfg != null) ? cfg.MaxVal : new decimal(0);
						edit.MinValue = (cfg != null) ? cfg.MinVal : new decimal(0);
						if (cfg != null)
						{
								if (cfg.Step > new decimal(0))
								{
										edit.Increment = cfg.Step;
								}
								else
								{
										// The step goes through double before the cast: Scale 3
										// gives 1 / 10^3 = 0.001. A Step of 0.5 is used as it
										// stands.
										edit.Increment = (decimal) (1.0 / Math.Pow(10.0, (double) cfg.Scale));
								}
						}
						else
						{
								edit.Increment = new decimal(0);
						}
						// Scale always ends up with a value, 0 when there is no config, so
						// GetScale in ValidateEditRange has a digit count to format with.
						edit.Scale = new int?((cfg != null) ? cfg.Scale : 0);
						edit.Value = val.HasValue ? val.GetValueOrDefault() : ((cfg != null) ? cfg.DefaultVal : new decimal(0));
				}

				protected override void Dispose(bool disposing)
				{
						if (disposing && (this.components != null))
						{
								this.components.Dispose();
						}
						base.Dispose(disposing);
				}

				/// <summary>
				/// Clears every field's error, not just this one's; the next ValidateFields call
				/// sets the remaining errors again.
				/// </summary>
				private void icbOutput_SelectedIndexChanged(object sender, EventArgs e)
				{
						this.dxErrorProvider1.ClearErrors();
				}

				/// <summary>
				/// Only the two level edits and the type combo get change handlers here. Edits to
				/// the two time fields therefore clear no errors, and their fixed bounds are never
				/// changed by ConfigureSpinEdit.
				/// </summary>
				private void InitializeComponent()
				{
						this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
						this.lSignalName = new LabelControl();
						this.msePickupLevel = new MySpinEdit();
						this.mseDroupoutLevel = new MySpinEdit();
						this.mseResetTime = new MySpinEdit();
						this.mseRecognitionTime = new MySpinEdit();
						this.icbOutput = new ImageComboBoxEdit();
						this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
						this.emptySpaceItem1 = new EmptySpaceItem();
						this.lciRecognitionTime = new LayoutControlItem();
						this.lciResetTime = new LayoutControlItem();
						this.lciType = new LayoutControlItem();
						this.lcgSignalParams = new LayoutControlGroup();
						this.lciPickupLevel = new LayoutControlItem();
						this.lciDropoutLevel = new LayoutControlItem();
						this.layoutControlItem1 = new LayoutControlItem();
						this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
						((ISupportInitialize) this.layoutControl1).BeginInit();
						this.layoutControl1.SuspendLayout();
						((ISupportInitialize) this.icbOutput.Properties).BeginInit();
						((ISupportInitialize) this.layoutControlGroup1).BeginInit();
						((ISupportInitialize) this.emptySpaceItem1).BeginInit();
						((ISupportInitialize) this.lciRecognitionTime).BeginInit();
						((ISupportInitialize) this.lciResetTime).BeginInit();
						((ISupportInitialize) this.lciType).BeginInit();
						((ISupportInitialize) this.lcgSignalParams).BeginInit();
						((ISupportInitialize) this.lciPickupLevel).BeginInit();
						((ISupportInitialize) this.lciDropoutLevel).BeginInit();
						((ISupportInitialize) this.layoutControlItem1).BeginInit();
						((ISupportInitialize) this.dxErrorProvider1).BeginInit();
						base.SuspendLayout();
						this.layoutControl1.AllowCustomizationMenu = false;
						this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
						this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
						this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
						this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
						this.layoutControl1.Controls.Add(this.lSignalName);
						this.layoutControl1.Controls.Add(this.msePickupLevel);
						this.layoutControl1.Controls.Add(this.mseDroupoutLevel);
						this.layoutControl1.Controls.Add(this.mseResetTime);
						this.layoutControl1.Controls.Add(this.mseRecognitionTime);
						this.layoutControl1.Controls.Add(this.icbOutput);
						this.layoutControl1.Dock = DockStyle.Fill;
						this.layoutControl1.Location = new Point(0, 0);
						this.layoutControl1.Name = "layoutControl1";
						this.layoutControl1.Root = this.layoutControlGroup1;
						this.layoutControl1.Size = new Size(0x163, 0x10c);
						this.layoutControl1.TabIndex = 0;
						this.lSignalName.AllowHtmlString = true;
						this.lSignalName.Appearance.BackColor = SystemColors.GradientInactiveCaption;
						this.lSignalName.Appearance.Options.UseBackColor = true;
						this.lSignalName.AutoEllipsis = true;
						this.lSignalName.AutoSizeMode = LabelAutoSizeMode.Vertical;
						this.lSignalName.ImageAlignToText = ImageAlignToText.LeftBottom;
						this.lSignalName.Location = new Point(9, 0x3a);
						this.lSignalName.Name = "lSignalName";
						this.lSignalName.Padding = new System.Windows.Forms.Padding(5);
						this.lSignalName.Size = new Size(0x152, 10);
						this.lSignalName.StyleController = this.layoutControl1;
						this.lSignalName.TabIndex = 12;
						this.msePickupLevel.Designation = "L1";
						this.msePickupLevel.DesignationWidth = 30;
						this.msePickupLevel.Increment = new decimal(new int[] { 1, 0, 0, 0 });
						this.msePickupLevel.Location = new Point(0x7f, 0x4f);
						this.msePickupLevel.MaximumSize = new Size(0, 0x1a);
						this.msePickupLevel.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
						this.msePickupLevel.MinimumSize = new Size(180, 0x1a);
						this.msePickupLevel.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
						this.msePickupLevel.Name = "msePickupLevel";
						this.msePickupLevel.Size = new Size(220, 0x1a);
						this.msePickupLevel.TabIndex = 11;
						this.msePickupLevel.Value = new decimal(new int[] { 0, 0, 0, 0 });
						this.msePickupLevel.EditValueChanged += new EventHandler(this.msePickupLevel_EditValueChanged);
						this.mseDroupoutLevel.Designation = "L0";
						this.mseDroupoutLevel.DesignationWidth = 30;
						this.mseDroupoutLevel.Increment = new decimal(new int[] { 1, 0, 0, 0 });
						this.mseDroupoutLevel.Location = new Point(0x7f, 0x74);
						this.mseDroupoutLevel.MaximumSize = new Size(0, 0x1a);
						this.mseDroupoutLevel.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
						this.mseDroupoutLevel.MinimumSize = new Size(180, 0x1a);
						this.mseDroupoutLevel.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
						this.mseDroupoutLevel.Name = "mseDroupoutLevel";
						this.mseDroupoutLevel.Size = new Size(220, 0x1a);
						this.mseDroupoutLevel.TabIndex = 10;
						this.mseDroupoutLevel.Value = new decimal(new int[] { 0, 0, 0, 0 });
						this.mseDroupoutLevel.EditValueChanged += new EventHandler(this.mseDroupoutLevel_EditValueChanged);
						this.mseResetTime.Designation = "Tres";
						this.mseResetTime.DesignationWidth = 30;
						this.mseResetTime.Increment = new decimal(new int[] { 1, 0, 0, 0x20000 });
						this.mseResetTime.Location = new Point(0x7c, 0xcb);
						this.mseResetTime.MaximumSize = new Size(0, 0x1a);
						this.mseResetTime.MaxValue = new decimal(new int[] { 0xe10, 0, 0, 0 });
						this.mseResetTime.MinimumSize = new Size(180, 0x1a);
						this.mseResetTime.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
						this.mseResetTime.Name = "mseResetTime";
						this.mseResetTime.Size = new Size(0xe2, 0x1a);
						this.mseResetTime.TabIndex = 9;
						this.mseResetTime.Units = "s";
						this.mseResetTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
						this.mseRecognitionTime.Designation = "Trec";
						this.mseRecognitionTime.DesignationWidth = 30;
						this.mseRecognitionTime.Increment = new decimal(new int[] { 1, 0, 0, 0x20000 });
						this.mseRecognitionTime.Location = new Point(0x7c, 0xa6);
						this.mseRecognitionTime.MaximumSize = new Size(0, 0x1a);
						this.mseRecognitionTime.MaxValue = new decimal(new int[] { 0x57e40, 0, 0, 0x20000 });
						this.mseRecognitionTime.MinimumSize = new Size(180, 0x1a);
						this.mseRecognitionTime.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
						this.mseRecognitionTime.Name = "mseRecognitionTime";
						this.mseRecognitionTime.Size = new Size(0xe2, 0x1a);
						this.mseRecognitionTime.TabIndex = 8;
						this.mseRecognitionTime.Units = "s";
						this.mseRecognitionTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
						this.icbOutput.Location = new Point(0x7c, 6);
						this.icbOutput.Name = "icbOutput";
						this.icbOutput.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
						this.icbOutput.Size = new Size(0xe2, 20);
						this.icbOutput.StyleController = this.layoutControl1;
						this.icbOutput.TabIndex = 5;
						this.icbOutput.SelectedIndexChanged += new EventHandler(this.icbOutput_SelectedIndexChanged);
						this.layoutControlGroup1.CustomizationFormText = "Root";
						this.layoutControlGroup1.GroupBordersVisible = false;
						this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.emptySpaceItem1, this.lciRecognitionTime, this.lciResetTime, this.lciType, this.lcgSignalParams });
						this.layoutControlGroup1.Location = new Point(0, 0);
						this.layoutControlGroup1.Name = "Root";
						this.layoutControlGroup1.Size = new Size(0x163, 0x10c);
						this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
						this.layoutControlGroup1.Text = "Root";
						this.layoutControlGroup1.TextVisible = false;
						this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
						this.emptySpaceItem1.Location = new Point(0, 0xea);
						this.emptySpaceItem1.Name = "emptySpaceItem1";
						this.emptySpaceItem1.Size = new Size(0x163, 0x22);
						this.emptySpaceItem1.Text = "emptySpaceItem1";
						this.emptySpaceItem1.TextSize = new Size(0, 0);
						this.lciRecognitionTime.Control = this.mseRecognitionTime;
						this.lciRecognitionTime.CustomizationFormText = "Recognition time delay";
						this.lciRecognitionTime.Location = new Point(0, 150);
						this.lciRecognitionTime.Name = "lciRecognitionTime";
						this.lciRecognitionTime.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 15, 5);
						this.lciRecognitionTime.Size = new Size(0x163, 0x2f);
						this.lciRecognitionTime.Text = "Recognition time delay";
						this.lciRecognitionTime.TextLocation = DevExpress.Utils.Locations.Left;
						this.lciRecognitionTime.TextSize = new Size(0x71, 20);
						this.lciResetTime.Control = this.mseResetTime;
						this.lciResetTime.CustomizationFormText = "Reset time delay";
						this.lciResetTime.Location = new Point(0, 0xc5);
						this.lciResetTime.Name = "lciResetTime";
						this.lciResetTime.Size = new Size(0x163, 0x25);
						this.lciResetTime.Text = "Reset time delay";
						this.lciResetTime.TextLocation = DevExpress.Utils.Locations.Left;
						this.lciResetTime.TextSize = new Size(0x71, 20);
						this.lciType.Control = this.icbOutput;
						this.lciType.CustomizationFormText = "Output";
						this.lciType.Location = new Point(0, 0);
						this.lciType.Name = "lciType";
						this.lciType.Size = new Size(0x163, 0x1f);
						this.lciType.Text = "Type";
						this.lciType.TextLocation = DevExpress.Utils.Locations.Left;
						this.lciType.TextSize = new Size(0x71, 20);
						this.lcgSignalParams.CustomizationFormText = "lcgSignalParams";
						this.lcgSignalParams.Items.AddRange(new BaseLayoutItem[] { this.lciPickupLevel, this.lciDropoutLevel, this.layoutControlItem1 });
						this.lcgSignalParams.Location = new Point(0, 0x1f);
						this.lcgSignalParams.Name = "lcgSignalParams";
						this.lcgSignalParams.Size = new Size(0x163, 0x77);
						this.lcgSignalParams.Text = "Input signal conversion parameters";
						this.lciPickupLevel.Control = this.msePickupLevel;
						this.lciPickupLevel.CustomizationFormText = "Pickup level";
						this.lciPickupLevel.Location = new Point(0, 0x15);
						this.lciPickupLevel.Name = "lciPickupLevel";
						this.lciPickupLevel.Size = new Size(0x15d, 0x25);
						this.lciPickupLevel.Text = "Pickup level (logic \"1\")";
						this.lciPickupLevel.TextLocation = DevExpress.Utils.Locations.Left;
						this.lciPickupLevel.TextSize = new Size(0x71, 20);
						this.lciDropoutLevel.Control = this.mseDroupoutLevel;
						this.lciDropoutLevel.CustomizationFormText = "Dropout level";
						this.lciDropoutLevel.Location = new Point(0, 0x3a);
						this.lciDropoutLevel.Name = "lciDropoutLevel";
						this.lciDropoutLevel.Size = new Size(0x15d, 0x25);
						this.lciDropoutLevel.Text = "Dropout level (logic \"0\")";
						this.lciDropoutLevel.TextLocation = DevExpress.Utils.Locations.Left;
						this.lciDropoutLevel.TextSize = new Size(0x71, 20);
						this.layoutControlItem1.Control = this.lSignalName;
						this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
						this.layoutControlItem1.Location = new Point(0, 0);
						this.layoutControlItem1.Name = "layoutControlItem1";
						this.layoutControlItem1.Size = new Size(0x15d, 0x15);
						this.layoutControlItem1.Text = "layoutControlItem1";
						this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
						this.layoutControlItem1.TextSize = new Size(0, 0);
						this.layoutControlItem1.TextToControlDistance = 0;
						this.layoutControlItem1.TextVisible = false;
						this.dxErrorProvider1.ContainerControl = this;
						base.AutoScaleDimensions = new SizeF(6f, 13f);
						base.AutoScaleMode = AutoScaleMode.Font;
						base.Controls.Add(this.layoutControl1);
						base.Name = "ctrlRelayProps";
						base.Size = new Size(0x163, 0x10c);
						((ISupportInitialize) this.layoutControl1).EndInit();
						this.layoutControl1.ResumeLayout(false);
						((ISupportInitialize) this.icbOutput.Properties).EndInit();
						((ISupportInitialize) this.layoutControlGroup1).EndInit();
						((ISupportInitialize) this.emptySpaceItem1).EndInit();
						((ISupportInitialize) this.lciRecognitionTime).EndInit();
						((ISupportInitialize) this.lciResetTime).EndInit();
						((ISupportInitialize) this.lciType).EndInit();
						((ISupportInitialize) this.lcgSignalParams).EndInit();
						((ISupportInitialize) this.lciPickupLevel).EndInit();
						((ISupportInitialize) this.lciDropoutLevel).EndInit();
						((ISupportInitialize) this.layoutControlItem1).EndInit();
						((ISupportInitialize) this.dxErrorProvider1).EndInit();
						base.ResumeLayout(false);
				}

				/// <summary>
				/// Clears every field's error in the same way as the type handler, so stale marks
				/// from an earlier ValidateFields call go away on the next level edit.
				/// </summary>
				private void mseDroupoutLevel_EditValueChanged(object sender, EventArgs e)
				{
						this.dxErrorProvider1.ClearErrors();
				}

				private void msePickupLevel_EditValueChanged(object sender, EventArgs e)
				{
						this.dxErrorProvider1.ClearErrors();
				}

				private int? SignalId
				{
						get
						{
								return this.fSignalId;
						}
						set
						{
								int? fSignalId = this.fSignalId;
								int? nullable2 = value;
								// Both parts are compared so that a change between null and 0
								// still counts; GetValueOrDefault alone gives 0 for both.
								if ((fSignalId.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (fSignalId.HasValue != nullable2.HasValue))
								{
										this.fSignalId = value;
										// Cleared first, so a signal without a numeric editor
										// leaves both level edits with a zero range, zero
										// increment and value 0.
										this.Signal_Units = null;
										this.SignalEditCfg = null;
										if (value.HasValue)
										{
												// The tree and node are fetched for DevSeries, and
												// the editor is chosen using FwVer and FuncConf, so
												// different firmware or configuration can give
												// different level ranges.
												StructTree tree = StructTreeCache.GetIncomingSignalsTree(this.DevSeries);
												StructTreeNode node = StructTreeCache.GetIncomingSignalNode(this.DevSeries, (uint) value.Value, true);
												Editor editor = tree.CalcLastEditor(node, (ICMSettings) null, this.FwVer, this.FuncConf);
												if ((editor != null) && (editor.NumericEditor != null))
												{
														this.SignalEditCfg = editor.NumericEditor.Clone();
												}
												// Units are taken even when there is no numeric
												// editor, so the unit label can show while both
												// ranges stay at zero.
												this.Signal_Units = node.Units;
										}
										MySpinEdit pickupLevel = this.msePickupLevel;
										NumericEdit signalEditCfg = this.SignalEditCfg;
										// Pickup starts at the signal's default and dropout at its
										// minimum; with no config, both go to 0.
										decimal? val = (this.SignalEditCfg != null) ? new decimal?(this.SignalEditCfg.DefaultVal) : ((decimal?) null);
										ConfigureSpinEdit(pickupLevel, signalEditCfg, val);
										MySpinEdit dropoutLevel = this.mseDroupoutLevel;
										NumericEdit numericEdit2 = this.SignalEditCfg;
										val = (this.SignalEditCfg != null) ? new decimal?(this.SignalEditCfg.MinVal) : ((decimal?) null);
										ConfigureSpinEdit(dropoutLevel, numericEdit2, val);
										// The label and units are redrawn with the stored Lang, so
										// the text matches whatever language was last set through
										// SetLang.
										this.ActualizeSignalName(value, this.Lang);
								}
						}
				}

				/// <summary>
				/// Hidden from designer property grids by Browsable(false).
				/// </summary>
				[Browsable(false)]
				protected RelaySymbol Shape
				{
						get
						{
								return this.fShape;
						}
						set
						{
								// Assigning the same shape again reloads nothing, so fields the
								// user edited keep their values.
								if (!ReferenceEquals(this.fShape, value))
								{
										this.fShape = value;
										if (value != null)
										{
												// The signal is set before the level values so the
												// spin edits already carry the signal's range, scale
												// and units when the relay's stored levels are
												// written over the defaults.
												this.SignalId = GetConnectedIncomingSignalId(value, 0);
												// BeginUpdate and EndUpdate group the five
												// assignments into a single layout pass.
												this.layoutControl1.BeginUpdate();
												// Reads only the first output; the shape is expected
												// to have at least one.
												this.icbOutput.EditValue = value.Outputs[0].Type;
												// Setting the levels can fire the level change
												// handlers, which clear all errors; Init calls
												// ValidateFields afterwards to set them again.
												this.msePickupLevel.Value = Convert.ToDecimal(value.PickupLevel);
												this.mseDroupoutLevel.Value = Convert.ToDecimal(value.DropoutLevel);
												this.mseRecognitionTime.Value = Convert.ToDecimal(value.RecognitionTime);
												this.mseResetTime.Value = Convert.ToDecimal(value.ResetTime);
												this.layoutControl1.EndUpdate();
										}
										else
										{
												// Only the signal is reset; the other fields keep
												// the previous shape's values.
												this.SignalId = null;
										}
								}
						}
				}

				/// <summary>
				/// Read-only view of the combo's selection; nothing writes it back except
				/// AcceptChanges through Shape.Inverse.
				/// </summary>
				private eContactTypes OutputType
				{
						get
						{
								// EditValue must hold an eContactTypes value for this cast to
								// succeed.
								return (eContactTypes) this.icbOutput.EditValue;
						}
				}

				/// <summary>
				/// Series, firmware version and function configuration must be set before Shape,
				/// because the SignalId setter uses them to look up the signal's editor settings.
				/// </summary>
				public void Init(RelaySymbol shape, eDevSeries series, Version fwVer, CMFuncConf funcConf)
				{
						this.DevSeries = series;
						this.FwVer = fwVer;
						this.FuncConf = funcConf;
						this.Shape = shape;
						this.ValidateFields();
				}

				public void AcceptChanges(OBDETO.Diagram.IRepository repository)
				{
						// A normally closed contact is stored on the shape as an inverted output.
						this.Shape.Inverse = this.OutputType == eContactTypes.Inverse;
						// The decimal editor values are converted back to the double fields they
						// were loaded from in the Shape setter.
						this.Shape.PickupLevel = Convert.ToDouble(this.msePickupLevel.Value);
						this.Shape.DropoutLevel = Convert.ToDouble(this.mseDroupoutLevel.Value);
						this.Shape.RecognitionTime = Convert.ToDouble(this.mseRecognitionTime.Value);
						this.Shape.ResetTime = Convert.ToDouble(this.mseResetTime.Value);
						// Passes the shape's own SignalMinVal and SignalMaxVal, not the spin
						// edits' ranges.
						this.Shape.SetSignalAssoc(this.Shape.SignalMinVal, this.Shape.SignalMaxVal);
				}

				/// <summary>
				/// Called from the SignalId setter and from LocalizeControls, so the label follows
				/// both signal and language changes.
				/// </summary>
				private void ActualizeSignalName(int? signalId, eLangs lang)
				{
						if (signalId.HasValue)
						{
								// A path such as "A→B→C" becomes three lines: "A" in gray, then "→
								// B" in gray indented two spaces, then "→ C" indented three spaces
								// in the normal color. A single part is shown unchanged.
								string fmt = UDDGShapeFactory.GetIncomingSignalName(signalId.Value, DevSeries, lang, false, false, "→");
								string[] parts = Helper.Split(fmt, "→");
								if (parts.Length > 1)
								{
										fmt = "";
										for (int i = 0; i < parts.Length; i++)
										{
												// The arrow prefix is built on every pass, but the
												// first part never uses it; each later part gets it
												// with an indent of i + 1 spaces.
												string t2 = "<color=gray>" + ("".PadLeft(i + 1, ' ') + "<b>→</b> ") + "</color>";
												if (i < (parts.Length - 1))
												{
														if (i > 0)
														{
																fmt = fmt + t2;
														}
														fmt = fmt + Helper.Fill("<color=gray>{0}</color>\r\n", new object[] { parts[i] });
												}
												else
												{
														fmt = fmt + Helper.Fill("{0}{1}", new object[] { t2, parts[i] });
												}
										}
								}
								// With a signal, the level fields are shown and editable, and any
								// warning image left from the no-signal case is removed.
								this.lSignalName.Appearance.Image = null;
								this.lSignalName.BackColor = MyColors.GradientInactiveCaption;
								this.lSignalName.Text = fmt;
								this.lciPickupLevel.ContentVisible = true;
								this.lciDropoutLevel.ContentVisible = true;
								this.msePickupLevel.ReadOnly = false;
								this.mseDroupoutLevel.ReadOnly = false;
						}
						else
						{
								this.lSignalName.BackColor = MyColors.Info;
								this.lSignalName.Appearance.Image = Resources.error_16;
								// The prompt template is filled with the localized name of the
								// incoming signal shape, telling the user which shape to connect.
								this.lSignalName.Text = Helper.Fill(T.Connect_the_input_to_signal.Get(lang, false), new object[] { T.Shape_IncomingSignal.Get(lang, false) });
								// Hiding and locking the levels matches ValidateFields, which
								// checks the levels only when SignalId has a value.
								this.lciPickupLevel.ContentVisible = false;
								this.msePickupLevel.ReadOnly = true;
								this.lciDropoutLevel.ContentVisible = false;
								this.mseDroupoutLevel.ReadOnly = true;
						}
						// Units come from the signal, so they are hidden when there is no signal
						// or the unit name is empty.
						string unit = (this.Signal_Units == null) ? null : this.Signal_Units.Name.GetByLang(lang, false);
						this.msePickupLevel.Units = unit;
						this.msePickupLevel.UnitsVisible = !Helper.IsEmpty(unit);
						this.mseDroupoutLevel.Units = unit;
						this.mseDroupoutLevel.UnitsVisible = !Helper.IsEmpty(unit);
				}

				/// <summary>
				/// Rebuilds every caption, designation and unit text in one layout update; the
				/// signal label is redrawn too because its text depends on the language.
				/// </summary>
				private void LocalizeControls(eLangs lang)
				{
						this.layoutControl1.BeginUpdate();
						this.lciType.Text = T.Type.Get(lang, false);
						ctrlInputs.SetLangOfContactTypeSelector(this.icbOutput, lang);
						this.ActualizeSignalName(this.SignalId, lang);
						this.lcgSignalParams.Text = T.Input_signal_convertion_parameters.Get(lang, false);
						this.lciPickupLevel.Text = T.PickupLevel.Get(lang, false);
						this.msePickupLevel.Designation = T.PickupLevel_Designation.Get(lang, false);
						this.lciDropoutLevel.Text = T.DropoutLevel.Get(lang, false);
						this.mseDroupoutLevel.Designation = T.DroupoutLevel_Designation.Get(lang, false);
						this.lciRecognitionTime.Text = T.RecognitionTime.Get(lang, false);
						this.mseRecognitionTime.Designation = T.RecognitionTime_Designation.Get(lang, false);
						this.mseRecognitionTime.Units = T.Units_s.Get(lang, false);
						this.lciResetTime.Text = T.ResetTime2.Get(lang, false);
						this.mseResetTime.Designation = T.ResetTime_Designation.Get(lang, false);
						this.mseResetTime.Units = T.Units_s.Get(lang, false);
						this.layoutControl1.EndUpdate();
				}

				/// <summary>
				/// Lang is stored first so that later SignalId changes and validation messages use
				/// the same language as the captions.
				/// </summary>
				public void SetLang(eLangs lang)
				{
						this.Lang = lang;
						this.LocalizeControls(lang);
				}

				/// <summary>
				/// Only sets an error. The bounds are printed with the edit's scale, so scale 2
				/// uses format "F2" and shows 5 as "5.00".
				/// </summary>
				private void ValidateEditRange(MySpinEdit edit)
				{
						// The bounds are inclusive: with a range of 0 to 10, a value of 10 passes
						// and 10.5 fails.
						decimal maxVal = edit.MaxValue;
						decimal minVal = edit.MinValue;
						if ((edit.Value < minVal) || (edit.Value > maxVal))
						{
								int digits = edit.GetScale();
								// The digit count comes from the edit, so the time edits and the
								// level edits can print their bounds with different precision.
								string numFormat = Helper.Fill("F{0}", new object[] { digits });
								this.dxErrorProvider1.SetError(edit.EditControl, Helper.Fill(T.must_be_in_range.Get(this.Lang, false), new object[] { minVal.ToString(numFormat), maxVal.ToString(numFormat) }));
						}
				}

				/// <summary>
				/// Nothing is cleared here. Errors stay until a type or level change clears them
				/// all, so the result also counts errors set by earlier calls.
				/// </summary>
				public bool ValidateFields()
				{
						if (this.SignalId.HasValue)
						{
								// A normally open contact needs pickup ≥ dropout, and a normally
								// closed one needs dropout ≥ pickup. Level checks run only when a
								// signal is connected; time checks always run.
								if ((this.OutputType == eContactTypes.Direct) && (this.msePickupLevel.Value < this.mseDroupoutLevel.Value))
								{
										this.dxErrorProvider1.SetError(this.msePickupLevel.EditControl, Helper.Fill(T.must_be_greater_or_equal_0.Get(this.Lang, false), new object[] { T.DropoutLevel.Get(this.Lang, false) }));
								}
								else if ((this.OutputType == eContactTypes.Inverse) && (this.mseDroupoutLevel.Value < this.msePickupLevel.Value))
								{
										// For the inverse case, the message also names the chosen
										// contact type, so the user can see why the order is
										// reversed.
										this.dxErrorProvider1.SetError(this.mseDroupoutLevel.EditControl, Helper.Fill(T.must_be_greater_or_equal_0.Get(this.Lang, false), new object[] { T.PickupLevel.Get(this.Lang, false) }) + Helper.Fill("  ({0}={1})", new object[] { T.Type.Get(this.Lang, false), ctrlInputs.GetContactTypeName(this.OutputType, this.Lang) }));
								}
								this.ValidateEditRange(this.msePickupLevel);
								this.ValidateEditRange(this.mseDroupoutLevel);
						}
						// The time fields have fixed bounds from InitializeComponent and are
						// checked whether or not a signal is connected.
						this.ValidateEditRange(this.mseRecognitionTime);
						this.ValidateEditRange(this.mseResetTime);
						// The result reflects the whole provider, so an error on any field, from
						// this call or an earlier one, gives false.
						return !this.dxErrorProvider1.HasErrors;
				}
		}
}
