/*
 * Settings panel for the TELI block, in which one to three sections of current and time settings
 * are edited in DevExpress spin editors. The base class reaches the editors through
 * Alias_x_Control, BlockAlias and SysStruct. Assigning Data or picking a section count runs
 * ActualizeNumberOfSections. It shows or hides the intermediate rows, resets the editors when the
 * stored count differs, and then calls RecalcEditRanges to push each current above the previous
 * one and each time above the next lower one. MinHeight shrinks as rows are hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MellaVan.Data;

namespace OBDETO.UI.TCC
{
	internal class ctrlTCCStngs_TELI : ctrlTCCStngs_Base
	{
		public ctrlTCCStngs_TELI()
			: base()
		{
			InitializeComponent();

			AddSpinEditEventHandlers();
		}

		/// <summary>
		/// Built on first read and then reused, so later reads return the same dictionary instance.
		/// </summary>
		private Dictionary<String, Control> fAlias_x_Control;
		protected override Dictionary<String, Control> Alias_x_Control
		{
			get
			{
				if (fAlias_x_Control == null)
				{
					fAlias_x_Control = new Dictionary<String, Control>()
					{
						{ "NumberOfSections", icbNumberOfSections },
						{ "Ip", mseIp },
						{ "Tmax", mseTmax },
						{ "I1", mseI1 },
						{ "T1", mseT1 },
						{ "I2", mseI2 },
						{ "T2", mseT2 },
						{ "Imax", mseImax },
						{ "Tmin", mseTmin },
						{ "Ias1", mseIas1 },
						{ "Ias2", mseIas2 },
						{ "Ias3", mseIas3 },
					};
				}

				return fAlias_x_Control;
			}
		}

		protected override String BlockAlias
		{
			get { return "TELI"; }
		}

		protected override eSysStructs SysStruct
		{
			get { return eSysStructs.TELI; }
		}

		protected override DevExpress.XtraLayout.LayoutControl LayoutControl
		{
			get { return this.layoutControl1; }
		}

        /// <summary>
        /// The getter returns 0 when nothing is selected. The setter selects the item whose value
        /// matches, or clears the selection when no item matches; the items are 1, 2 and 3.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int NumOfSections
		{
			get
			{
				DevExpress.XtraEditors.Controls.ImageComboBoxItem iitem = (DevExpress.XtraEditors.Controls.ImageComboBoxItem)this.icbNumberOfSections.SelectedItem;

				if (iitem == null) { return 0; }

				return (int)iitem.Value;
			}

			set
			{
				foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem iitem in this.icbNumberOfSections.Properties.Items)
				{
					if ((int)iitem.Value == value)
					{
						this.icbNumberOfSections.SelectedItem = iitem;

						return;
					}
				}

				this.icbNumberOfSections.SelectedItem = null;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override TCCRow Data
		{
			get
			{
				return base.Data;
			}
			// The row is stored first, so ActualizeNumberOfSections can compare its stored section
			// count with the combo selection.
			set
			{
				base.Data = value;

				ActualizeNumberOfSections();
			}
		}

		protected override int MinHeight
		{
			get
			{
				// The combo row is not counted, leaving 11 editor rows. With 3 sections (or none
				// selected) the height is 31*11+45=386; with 2 sections, I2, T2 and Ias3 are
				// hidden, giving 31*8+45=293; with 1 section, six rows are hidden, giving
				// 31*5+45=200.
				int cnt = Alias_x_Control.Count - 1;

				if (NumOfSections == 2) { cnt -= 3; }
				if (NumOfSections == 1) { cnt -= 6; }

				int h = 31 * cnt + 45;

				return h;
			}
		}

		/// <summary>
		/// Raises edit to b+delta when it is not above b, capped at edit's MaxValue. For example,
		/// with I1=100, Ip=100 and delta 1, I1 becomes 101; with Ip at 6000 the cap keeps I1 at
		/// 6000, so the two stay equal.
		/// </summary>
		private void CorrectSpinRange(MySpinEdit edit, MySpinEdit b, decimal delta)
		{
			if (edit.Value <= b.Value)
			{
				Decimal newVal = b.Value + delta;
				if (newVal > edit.MaxValue) { newVal = edit.MaxValue; }
				SetEditValue(edit, newVal);
			}
		}

		protected override void RecalcEditRanges(Control edit) 
		{
			// Set while corrections are written, so handlers that check the flag, such as the
			// section combo's, ignore these changes.
			this.SuspendEditValueChanged = true;

			int nSecs = this.NumOfSections;

			decimal ipinterval = mseIp.Increment;

			// Order matters: I1 is corrected before I2 and Imax compare against it. I1 and I2 are
			// kept ordered even when hidden.
			CorrectSpinRange(mseI1, mseIp, ipinterval);

			CorrectSpinRange(mseI2, mseI1, ipinterval);

			if (nSecs == 1)
			{
				CorrectSpinRange(mseImax, mseIp, ipinterval);
			}
			else if (nSecs == 2)
			{
				CorrectSpinRange(mseImax, mseI1, ipinterval);
			}
			else if (nSecs == 3)
			{
				CorrectSpinRange(mseImax, mseI2, ipinterval);
			}

			// Set after the currents are corrected, so each asymptote's upper limit is the final
			// start current of its section.
			mseIas1.MaxValue = mseIp.Value;
			mseIas2.MaxValue = mseI1.Value;
			mseIas3.MaxValue = mseI2.Value;

			decimal tminterval = mseTmin.Increment;

			// Times run the other way: Tmin < T2 < T1 < Tmax, chained through the visible sections
			// only.
			CorrectSpinRange(mseT2, mseTmin, tminterval);

			if (nSecs == 2)
			{
				CorrectSpinRange(mseT1, mseTmin, tminterval);
			}
			else if (nSecs == 3)
			{
				CorrectSpinRange(mseT1, mseT2, tminterval);
			}

			if (nSecs == 1)
			{
				CorrectSpinRange(mseTmax, mseTmin, tminterval);
			}
			else if ((nSecs == 2) || (nSecs == 3))
			{
				CorrectSpinRange(mseTmax, mseT1, tminterval);
			}

			this.SuspendEditValueChanged = false;
		}

		private void ActualizeNumberOfSections()
		{
			int nSecs = this.NumOfSections;

			// Batches the visibility changes into one layout pass.
			this.layoutControl1.BeginUpdate();

			this.mseIp.Enabled = true;
			this.lciIp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

			this.mseTmax.Enabled = true;
			this.lciTmax.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

			this.mseI1.Enabled = nSecs >= 2;
			this.lciI1.Visibility = nSecs >= 2 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			this.mseT1.Enabled = nSecs >= 2;
			this.lciT1.Visibility = nSecs >= 2 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			this.mseI2.Enabled = nSecs == 3;
			this.lciI2.Visibility = nSecs == 3 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			this.mseT2.Enabled = nSecs == 3;
			this.lciT2.Visibility = nSecs == 3 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			this.mseImax.Enabled = true;
			this.lciImax.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

			this.mseTmin.Enabled = true;
			this.lciTmin.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

			this.mseIas1.Enabled = true;
			this.lciIas1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

			this.mseIas2.Enabled = nSecs >= 2;
			this.lciIas2.Visibility = nSecs >= 2 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			this.mseIas3.Enabled = nSecs == 3;
			this.lciIas3.Visibility = nSecs == 3 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			this.layoutControl1.EndUpdate();

			// If the row has no stored count, nothing is reset and the count is not written.
			if (this.Data != null)
			{
				Object obj = this.Data.GetValue(this.BlockAlias, "NumberOfSections", false);
				if (obj != null)
				{
					int oldnSecs = (int)obj;
					if (oldnSecs != nSecs)
					{
						// A changed section count resets all eleven spin editors to their defaults
						// before the new count is saved.
						SetDefaultValue(mseTmax);
						SetDefaultValue(mseT1);
						SetDefaultValue(mseT2);
						SetDefaultValue(mseTmin);
						SetDefaultValue(mseIp);
						SetDefaultValue(mseI1);
						SetDefaultValue(mseI2);
						SetDefaultValue(mseImax);
						SetDefaultValue(mseIas1);
						SetDefaultValue(mseIas2);
						SetDefaultValue(mseIas3);

						this.Data.SetValue(this.BlockAlias, "NumberOfSections", nSecs);
					}
				}
			}

			// Ranges are recalculated after any reset, so the defaults are also brought into
			// order.
			RecalcEditRanges(null);
			RaiseChanged();
		}

		private void icbNumberOfSections_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped while the section count is being set programmatically under the suspend
			// flag.
			if (this.SuspendEditValueChanged) { return; }

			ActualizeNumberOfSections();

			RaiseEditValueChanged();
		}

		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Current editors are in A on a logarithmic scale, limited to 10–6000 (asymptotes 1–6000).
		/// Time editors are in s with a 0.01 step and a 0.05–100 range. The combo starts at 3
		/// sections.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.mseIas3 = new MySpinEdit();
			this.mseIas2 = new MySpinEdit();
			this.mseIas1 = new MySpinEdit();
			this.mseTmin = new MySpinEdit();
			this.mseImax = new MySpinEdit();
			this.mseT2 = new MySpinEdit();
			this.mseI2 = new MySpinEdit();
			this.mseT1 = new MySpinEdit();
			this.mseI1 = new MySpinEdit();
			this.mseTmax = new MySpinEdit();
			this.mseIp = new MySpinEdit();
			this.icbNumberOfSections = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciNumberOfSections = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciImax = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciTmin = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciIp = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciTmax = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciI1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciT1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciI2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciT2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciIas1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciIas2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciIas3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
			this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
			((ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((ISupportInitialize)(this.icbNumberOfSections.Properties)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((ISupportInitialize)(this.lciNumberOfSections)).BeginInit();
			((ISupportInitialize)(this.lciImax)).BeginInit();
			((ISupportInitialize)(this.lciTmin)).BeginInit();
			((ISupportInitialize)(this.lciIp)).BeginInit();
			((ISupportInitialize)(this.lciTmax)).BeginInit();
			((ISupportInitialize)(this.lciI1)).BeginInit();
			((ISupportInitialize)(this.lciT1)).BeginInit();
			((ISupportInitialize)(this.lciI2)).BeginInit();
			((ISupportInitialize)(this.lciT2)).BeginInit();
			((ISupportInitialize)(this.lciIas1)).BeginInit();
			((ISupportInitialize)(this.lciIas2)).BeginInit();
			((ISupportInitialize)(this.lciIas3)).BeginInit();
			((ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((ISupportInitialize)(this.simpleSeparator2)).BeginInit();
			((ISupportInitialize)(this.simpleSeparator3)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomizationMenu = false;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.layoutControl1.Controls.Add(this.mseIas3);
			this.layoutControl1.Controls.Add(this.mseIas2);
			this.layoutControl1.Controls.Add(this.mseIas1);
			this.layoutControl1.Controls.Add(this.mseTmin);
			this.layoutControl1.Controls.Add(this.mseImax);
			this.layoutControl1.Controls.Add(this.mseT2);
			this.layoutControl1.Controls.Add(this.mseI2);
			this.layoutControl1.Controls.Add(this.mseT1);
			this.layoutControl1.Controls.Add(this.mseI1);
			this.layoutControl1.Controls.Add(this.mseTmax);
			this.layoutControl1.Controls.Add(this.mseIp);
			this.layoutControl1.Controls.Add(this.icbNumberOfSections);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsView.ItemBorderColor = Color.White;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new Size(350, 380);
			this.layoutControl1.TabIndex = 5;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// mseIas3
			// 
			this.mseIas3.Designation = "Ias3";
			this.mseIas3.DesignationWidth = 35;
			this.mseIas3.EditBoxWidth = 80;
			this.mseIas3.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseIas3.Location = new Point(147, 352);
			this.mseIas3.Logarithmic = true;
			this.mseIas3.MaximumSize = new Size(0, 26);
			this.mseIas3.MaxValue = new decimal(new int[] { 6000, 0, 0, 0 });
			this.mseIas3.MinimumSize = new Size(180, 26);
			this.mseIas3.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseIas3.Name = "mseIas3";
			this.mseIas3.Size = new Size(198, 26);
			this.mseIas3.TabIndex = 34;
			this.mseIas3.UnitsVisible = false;
			this.mseIas3.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// mseIas2
			// 
			this.mseIas2.Designation = "Ias2";
			this.mseIas2.DesignationWidth = 35;
			this.mseIas2.EditBoxWidth = 80;
			this.mseIas2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseIas2.Location = new Point(147, 321);
			this.mseIas2.Logarithmic = true;
			this.mseIas2.MaximumSize = new Size(0, 26);
			this.mseIas2.MaxValue = new decimal(new int[] { 6000, 0, 0, 0 });
			this.mseIas2.MinimumSize = new Size(180, 26);
			this.mseIas2.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseIas2.Name = "mseIas2";
			this.mseIas2.Size = new Size(198, 26);
			this.mseIas2.TabIndex = 33;
			this.mseIas2.UnitsVisible = false;
			this.mseIas2.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// mseIas1
			// 
			this.mseIas1.Designation = "Ias1";
			this.mseIas1.DesignationWidth = 35;
			this.mseIas1.EditBoxWidth = 80;
			this.mseIas1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseIas1.Location = new Point(147, 290);
			this.mseIas1.Logarithmic = true;
			this.mseIas1.MaximumSize = new Size(0, 26);
			this.mseIas1.MaxValue = new decimal(new int[] { 6000, 0, 0, 0 });
			this.mseIas1.MinimumSize = new Size(180, 26);
			this.mseIas1.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseIas1.Name = "mseIas1";
			this.mseIas1.Size = new Size(198, 26);
			this.mseIas1.TabIndex = 32;
			this.mseIas1.UnitsVisible = false;
			this.mseIas1.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// mseTmin
			// 
			this.mseTmin.Designation = "Tmin";
			this.mseTmin.DesignationWidth = 35;
			this.mseTmin.EditBoxWidth = 80;
			this.mseTmin.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.mseTmin.Location = new Point(147, 164);
			this.mseTmin.MaximumSize = new Size(0, 26);
			this.mseTmin.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.mseTmin.MinimumSize = new Size(180, 26);
			this.mseTmin.MinValue = new decimal(new int[] { 5, 0, 0, 131072 });
			this.mseTmin.Name = "mseTmin";
			this.mseTmin.Size = new Size(198, 26);
			this.mseTmin.TabIndex = 31;
			this.mseTmin.Units = "s";
			this.mseTmin.UnitsWidth = 15;
			this.mseTmin.Value = new decimal(new int[] { 5, 0, 0, 131072 });
			// 
			// mseImax
			// 
			this.mseImax.Designation = "Imax";
			this.mseImax.DesignationWidth = 35;
			this.mseImax.EditBoxWidth = 80;
			this.mseImax.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseImax.Location = new Point(147, 131);
			this.mseImax.Logarithmic = true;
			this.mseImax.MaximumSize = new Size(0, 26);
			this.mseImax.MaxValue = new decimal(new int[] { 6000, 0, 0, 0 });
			this.mseImax.MinimumSize = new Size(180, 26);
			this.mseImax.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.mseImax.Name = "mseImax";
			this.mseImax.Size = new Size(198, 26);
			this.mseImax.TabIndex = 30;
			this.mseImax.Units = "A";
			this.mseImax.UnitsWidth = 15;
			this.mseImax.Value = new decimal(new int[] { 3000, 0, 0, 0 });
			// 
			// mseT2
			// 
			this.mseT2.Designation = "T2";
			this.mseT2.DesignationWidth = 35;
			this.mseT2.EditBoxWidth = 80;
			this.mseT2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.mseT2.Location = new Point(147, 195);
			this.mseT2.MaximumSize = new Size(0, 26);
			this.mseT2.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.mseT2.MinimumSize = new Size(180, 26);
			this.mseT2.MinValue = new decimal(new int[] { 5, 0, 0, 131072 });
			this.mseT2.Name = "mseT2";
			this.mseT2.Size = new Size(198, 26);
			this.mseT2.TabIndex = 29;
			this.mseT2.Units = "s";
			this.mseT2.UnitsWidth = 15;
			this.mseT2.Value = new decimal(new int[] { 25, 0, 0, 131072 });
			// 
			// mseI2
			// 
			this.mseI2.Designation = "I2";
			this.mseI2.DesignationWidth = 35;
			this.mseI2.EditBoxWidth = 80;
			this.mseI2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseI2.Location = new Point(147, 100);
			this.mseI2.Logarithmic = true;
			this.mseI2.MaximumSize = new Size(0, 26);
			this.mseI2.MaxValue = new decimal(new int[] { 6000, 0, 0, 0 });
			this.mseI2.MinimumSize = new Size(180, 26);
			this.mseI2.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.mseI2.Name = "mseI2";
			this.mseI2.Size = new Size(198, 26);
			this.mseI2.TabIndex = 28;
			this.mseI2.Units = "A";
			this.mseI2.UnitsWidth = 15;
			this.mseI2.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			// 
			// mseT1
			// 
			this.mseT1.Designation = "T1";
			this.mseT1.DesignationWidth = 35;
			this.mseT1.EditBoxWidth = 80;
			this.mseT1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.mseT1.Location = new Point(147, 226);
			this.mseT1.MaximumSize = new Size(0, 26);
			this.mseT1.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.mseT1.MinimumSize = new Size(180, 26);
			this.mseT1.MinValue = new decimal(new int[] { 5, 0, 0, 131072 });
			this.mseT1.Name = "mseT1";
			this.mseT1.Size = new Size(198, 26);
			this.mseT1.TabIndex = 27;
			this.mseT1.Units = "s";
			this.mseT1.UnitsWidth = 15;
			this.mseT1.Value = new decimal(new int[] { 3, 0, 0, 0 });
			// 
			// mseI1
			// 
			this.mseI1.Designation = "I1";
			this.mseI1.DesignationWidth = 35;
			this.mseI1.EditBoxWidth = 80;
			this.mseI1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseI1.Location = new Point(147, 69);
			this.mseI1.Logarithmic = true;
			this.mseI1.MaximumSize = new Size(0, 26);
			this.mseI1.MaxValue = new decimal(new int[] { 6000, 0, 0, 0 });
			this.mseI1.MinimumSize = new Size(180, 26);
			this.mseI1.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.mseI1.Name = "mseI1";
			this.mseI1.Size = new Size(198, 26);
			this.mseI1.TabIndex = 26;
			this.mseI1.Units = "A";
			this.mseI1.UnitsWidth = 15;
			this.mseI1.Value = new decimal(new int[] { 500, 0, 0, 0 });
			// 
			// mseTmax
			// 
			this.mseTmax.Designation = "Tmax";
			this.mseTmax.DesignationWidth = 35;
			this.mseTmax.EditBoxWidth = 80;
			this.mseTmax.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.mseTmax.Location = new Point(147, 257);
			this.mseTmax.MaximumSize = new Size(0, 26);
			this.mseTmax.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.mseTmax.MinimumSize = new Size(180, 26);
			this.mseTmax.MinValue = new decimal(new int[] { 5, 0, 0, 131072 });
			this.mseTmax.Name = "mseTmax";
			this.mseTmax.Size = new Size(198, 26);
			this.mseTmax.TabIndex = 25;
			this.mseTmax.Units = "s";
			this.mseTmax.UnitsWidth = 15;
			this.mseTmax.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// mseIp
			// 
			this.mseIp.Designation = "Ip";
			this.mseIp.DesignationWidth = 35;
			this.mseIp.EditBoxWidth = 80;
			this.mseIp.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.mseIp.Location = new Point(147, 38);
			this.mseIp.Logarithmic = true;
			this.mseIp.MaximumSize = new Size(0, 26);
			this.mseIp.MaxValue = new decimal(new int[] { 6000, 0, 0, 0 });
			this.mseIp.MinimumSize = new Size(180, 26);
			this.mseIp.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.mseIp.Name = "mseIp";
			this.mseIp.Size = new Size(198, 26);
			this.mseIp.TabIndex = 24;
			this.mseIp.Units = "A";
			this.mseIp.UnitsWidth = 15;
			this.mseIp.Value = new decimal(new int[] { 100, 0, 0, 0 });
			// 
			// icbNumberOfSections
			// 
			this.icbNumberOfSections.EditValue = 3;
			this.icbNumberOfSections.Location = new Point(147, 6);
			this.icbNumberOfSections.MaximumSize = new Size(115, 0);
			this.icbNumberOfSections.Name = "icbNumberOfSections";
			this.icbNumberOfSections.Properties.AutoHeight = false;
			this.icbNumberOfSections.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.icbNumberOfSections.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("1", 1, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("2", 2, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("3", 3, -1)});
			this.icbNumberOfSections.Size = new Size(115, 22);
			this.icbNumberOfSections.StyleController = this.layoutControl1;
			this.icbNumberOfSections.TabIndex = 23;
			this.icbNumberOfSections.SelectedIndexChanged += new EventHandler(this.icbNumberOfSections_SelectedIndexChanged);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.lciNumberOfSections,
				this.lciIp,
				this.lciTmax,
				this.lciIas1,
				this.lciIas2,
				this.lciIas3,
				this.lciI1,
				this.lciI2,
				this.lciImax,
				this.lciTmin,
				this.lciT2,
				this.lciT1,
				this.simpleSeparator1,
				this.simpleSeparator2,
				this.simpleSeparator3});
			this.layoutControlGroup1.Location = new Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new Size(350, 380);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "Root";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// lciNumberOfSections
			// 
			this.lciNumberOfSections.Control = this.icbNumberOfSections;
			this.lciNumberOfSections.CustomizationFormText = "Number of Sections";
			this.lciNumberOfSections.Location = new Point(0, 0);
			this.lciNumberOfSections.Name = "lciNumberOfSections";
			this.lciNumberOfSections.Size = new Size(350, 33);
			this.lciNumberOfSections.Text = "Number of Sections (Nsec)";
			this.lciNumberOfSections.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciNumberOfSections.TextSize = new Size(136, 20);
			// 
			// lciImax
			// 
			this.lciImax.Control = this.mseImax;
			this.lciImax.CustomizationFormText = "Maximum current (Imax)";
			this.lciImax.Location = new Point(0, 128);
			this.lciImax.Name = "lciImax";
			this.lciImax.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciImax.Size = new Size(350, 31);
			this.lciImax.Text = "Maximum current";
			this.lciImax.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciImax.TextSize = new Size(136, 20);
			// 
			// lciTmin
			// 
			this.lciTmin.Control = this.mseTmin;
			this.lciTmin.CustomizationFormText = "Minimum time (Tmin)";
			this.lciTmin.Location = new Point(0, 161);
			this.lciTmin.Name = "lciTmin";
			this.lciTmin.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciTmin.Size = new Size(350, 31);
			this.lciTmin.Text = "Minimum time";
			this.lciTmin.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciTmin.TextSize = new Size(136, 20);
			// 
			// lciIp
			// 
			this.lciIp.Control = this.mseIp;
			this.lciIp.CustomizationFormText = "Pickup current (Ip)";
			this.lciIp.Location = new Point(0, 35);
			this.lciIp.Name = "lciIp";
			this.lciIp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciIp.Size = new Size(350, 31);
			this.lciIp.Text = "Pickup current ";
			this.lciIp.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciIp.TextSize = new Size(136, 20);
			// 
			// lciTmax
			// 
			this.lciTmax.Control = this.mseTmax;
			this.lciTmax.CustomizationFormText = "Maximum time (Tmax)";
			this.lciTmax.Location = new Point(0, 254);
			this.lciTmax.Name = "lciTmax";
			this.lciTmax.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciTmax.Size = new Size(350, 31);
			this.lciTmax.Text = "Maximum time";
			this.lciTmax.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciTmax.TextSize = new Size(136, 20);
			// 
			// lciI1
			// 
			this.lciI1.Control = this.mseI1;
			this.lciI1.CustomizationFormText = "First intermediate current (I1)";
			this.lciI1.Location = new Point(0, 66);
			this.lciI1.Name = "lciI1";
			this.lciI1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciI1.Size = new Size(350, 31);
			this.lciI1.Text = "First intermediate current";
			this.lciI1.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciI1.TextSize = new Size(136, 20);
			// 
			// lciT1
			// 
			this.lciT1.Control = this.mseT1;
			this.lciT1.CustomizationFormText = "First intermediate time (T1)";
			this.lciT1.Location = new Point(0, 223);
			this.lciT1.Name = "lciT1";
			this.lciT1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciT1.Size = new Size(350, 31);
			this.lciT1.Text = "First intermediate time";
			this.lciT1.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciT1.TextSize = new Size(136, 20);
			// 
			// lciI2
			// 
			this.lciI2.Control = this.mseI2;
			this.lciI2.CustomizationFormText = "Second intermediate current (I2)";
			this.lciI2.Location = new Point(0, 97);
			this.lciI2.Name = "lciI2";
			this.lciI2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciI2.Size = new Size(350, 31);
			this.lciI2.Text = "Second intermediate current";
			this.lciI2.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciI2.TextSize = new Size(136, 20);
			// 
			// lciT2
			// 
			this.lciT2.Control = this.mseT2;
			this.lciT2.CustomizationFormText = "Second intermediate time (T2)";
			this.lciT2.Location = new Point(0, 192);
			this.lciT2.Name = "lciT2";
			this.lciT2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciT2.Size = new Size(350, 31);
			this.lciT2.Text = "Second intermediate time";
			this.lciT2.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciT2.TextSize = new Size(136, 20);
			// 
			// lciIas1
			// 
			this.lciIas1.Control = this.mseIas1;
			this.lciIas1.CustomizationFormText = "First section asymptote (Ias1)";
			this.lciIas1.Location = new Point(0, 287);
			this.lciIas1.Name = "lciIas1";
			this.lciIas1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciIas1.Size = new Size(350, 31);
			this.lciIas1.Text = "First section asymptote";
			this.lciIas1.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciIas1.TextSize = new Size(136, 20);
			// 
			// lciIas2
			// 
			this.lciIas2.Control = this.mseIas2;
			this.lciIas2.CustomizationFormText = "Second section asymptote (Ias2)";
			this.lciIas2.Location = new Point(0, 318);
			this.lciIas2.Name = "lciIas2";
			this.lciIas2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciIas2.Size = new Size(350, 31);
			this.lciIas2.Text = "Second section asymptote";
			this.lciIas2.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciIas2.TextSize = new Size(136, 20);
			// 
			// lciIas3
			// 
			this.lciIas3.AllowHtmlStringInCaption = true;
			this.lciIas3.Control = this.mseIas3;
			this.lciIas3.CustomizationFormText = "Third section asymptote (Ias3)";
			this.lciIas3.Location = new Point(0, 349);
			this.lciIas3.Name = "lciIas3";
			this.lciIas3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciIas3.Size = new Size(350, 31);
			this.lciIas3.Text = "Third section asymptote";
			this.lciIas3.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciIas3.TextSize = new Size(136, 20);
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
			this.simpleSeparator1.Location = new Point(0, 285);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new Size(350, 2);
			this.simpleSeparator1.Text = "simpleSeparator1";
			// 
			// simpleSeparator2
			// 
			this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
			this.simpleSeparator2.Location = new Point(0, 159);
			this.simpleSeparator2.Name = "simpleSeparator2";
			this.simpleSeparator2.Size = new Size(350, 2);
			this.simpleSeparator2.Text = "simpleSeparator2";
			// 
			// simpleSeparator3
			// 
			this.simpleSeparator3.CustomizationFormText = "simpleSeparator3";
			this.simpleSeparator3.Location = new Point(0, 33);
			this.simpleSeparator3.Name = "simpleSeparator3";
			this.simpleSeparator3.Size = new Size(350, 2);
			this.simpleSeparator3.Text = "simpleSeparator3";
			// 
			// ctrlTCCStngs_TELI
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "ctrlTCCStngs_TELI";
			this.Size = new Size(350, 380);
			((ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((ISupportInitialize)(this.icbNumberOfSections.Properties)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((ISupportInitialize)(this.lciNumberOfSections)).EndInit();
			((ISupportInitialize)(this.lciImax)).EndInit();
			((ISupportInitialize)(this.lciTmin)).EndInit();
			((ISupportInitialize)(this.lciIp)).EndInit();
			((ISupportInitialize)(this.lciTmax)).EndInit();
			((ISupportInitialize)(this.lciI1)).EndInit();
			((ISupportInitialize)(this.lciT1)).EndInit();
			((ISupportInitialize)(this.lciI2)).EndInit();
			((ISupportInitialize)(this.lciT2)).EndInit();
			((ISupportInitialize)(this.lciIas1)).EndInit();
			((ISupportInitialize)(this.lciIas2)).EndInit();
			((ISupportInitialize)(this.lciIas3)).EndInit();
			((ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((ISupportInitialize)(this.simpleSeparator2)).EndInit();
			((ISupportInitialize)(this.simpleSeparator3)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Designer-created controls; the lci layout items are the ones hidden or shown per section
		/// count.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbNumberOfSections;
		private MySpinEdit mseIas2;
		private MySpinEdit mseIas1;
		private MySpinEdit mseTmin;
		private MySpinEdit mseImax;
		private MySpinEdit mseT2;
		private MySpinEdit mseI2;
		private MySpinEdit mseT1;
		private MySpinEdit mseI1;
		private MySpinEdit mseTmax;
		private MySpinEdit mseIp;
		private MySpinEdit mseIas3;
		private DevExpress.XtraLayout.LayoutControlItem lciNumberOfSections;
		private DevExpress.XtraLayout.LayoutControlItem lciImax;
		private DevExpress.XtraLayout.LayoutControlItem lciTmin;
		private DevExpress.XtraLayout.LayoutControlItem lciIp;
		private DevExpress.XtraLayout.LayoutControlItem lciTmax;
		private DevExpress.XtraLayout.LayoutControlItem lciI1;
		private DevExpress.XtraLayout.LayoutControlItem lciT1;
		private DevExpress.XtraLayout.LayoutControlItem lciI2;
		private DevExpress.XtraLayout.LayoutControlItem lciT2;
		private DevExpress.XtraLayout.LayoutControlItem lciIas1;
		private DevExpress.XtraLayout.LayoutControlItem lciIas2;
		private DevExpress.XtraLayout.LayoutControlItem lciIas3;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
	}
}
