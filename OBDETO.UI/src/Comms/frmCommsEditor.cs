using System;
using System.Windows.Forms;

using OBDETO.AllDevices.Base;
using CYDENOR.Common;

namespace OBDETO.UI.Comms
{
	public partial class frmCommsEditor : OBDETO.UI.LocalizedForm, ISettingsEditorForm
	{
		private bool _forceClose;

		/// <summary>
		/// Initializes a new instance of the <see cref="frmCommsEditor"/> class.
		/// </summary>
		private frmCommsEditor()
		{
			InitializeComponent();
			
			LocalizeControls(this.Lang);

			this.Shown += new EventHandler(this.frm_Shown);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="frmCommsEditor"/> class.
		/// </summary>
		public frmCommsEditor(SettingsEditorInitArgs args)
			: this()
		{
			this.SettingsEditor.Init(args, this, true);
		}

		/// <summary>
		/// Exposes the designer panel through its base editor type, so this form uses only base
		/// editor members.
		/// </summary>
		private OBDETO.UI.Base.ctrlSettingsEditor SettingsEditor { get { return this.ctrlComms1; } }

		#region ISettingsEditorForm Members

		///<summary>
		/// Device, Settings, Tabpage index to select on init.
		/// </summary>
		public SettingsEditorInitArgs Args { get { return this.SettingsEditor.InitArgs; } }

		/// <summary>
		/// Gets the wko.
		/// </summary>
		/// <value>The wko.</value>
		public eWellknownObjects Wko { get { return eWellknownObjects.Comms; } }

		#endregion

		/// <summary>
		/// Handles the Shown event of the frm control.
		/// </summary>
		/// <param name="sender">Source of the event.</param>
		/// <param name="e">Event data.</param>
		/// <remarks>This event is raised after a Windows Form is shown (this is the earliest phase in Form life cycle that you can detect that the form is shown).</remarks>
		private void frm_Shown(object sender, EventArgs e)
		{
			this.SettingsEditor.OnShown(sender, e);
		}

		/// <summary>
		/// Forces the form close.
		/// </summary>
		public void ForceClose()
		{
			_forceClose = true;
			// Close raises FormClosing synchronously, so the handler sees _forceClose as true;
			// resetting it afterwards keeps later user closes going through the normal check.
			this.Close();
			_forceClose = false;
		}

		/// <summary>
		/// Handles the FormClosing event of the frm control.
		/// </summary>
		/// <remarks>When user press Cross-Button on form corener to close form, this not call OK/Cancel button handlers.</remarks>
		private void frm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The third argument is false only while ForceClose is running, and true for every
			// other close, including the window's close button.
			this.SettingsEditor.OnFormClosing(this, e, _forceClose ? false : true);
		}
	}
}
