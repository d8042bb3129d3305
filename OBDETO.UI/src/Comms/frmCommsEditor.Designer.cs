namespace OBDETO.UI.Comms
{

	partial class frmCommsEditor : OBDETO.UI.LocalizedForm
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
			if ((disposing) && (this.components != null))
			{
				this.components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommsEditor));
			this.ctrlComms1 = new OBDETO.UI.Comms.ctrlCommsEditor();
			this.SuspendLayout();
			// 
			// ctrlComms1
			// 
			this.ctrlComms1.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
			this.ctrlComms1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlComms1.Location = new System.Drawing.Point(0, 0);
			this.ctrlComms1.Name = "ctrlComms1";
			this.ctrlComms1.ShowDSDP = false;
			this.ctrlComms1.ShowExtendedToolTips = true;
			this.ctrlComms1.Size = new System.Drawing.Size(963, 698);
			this.ctrlComms1.TabIndex = 0;
			// 
			// frmCommsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(963, 698);
			this.Controls.Add(this.ctrlComms1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCommsEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Communication settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
			this.ResumeLayout(false);

		}

		#endregion

		private ctrlCommsEditor ctrlComms1;
	}
}
