/*
 * Binds a command block to a toggle button, keeping the button's checked state in step with the
 * block's boolean value and its framework-support flag, and building command event args from that
 * state.
 */
namespace OBDETO.UI.CMBoard
{
	using System;
	using DevExpress.XtraEditors;
	using CYDENOR.Common;
	using OBDETO.Data;

	public sealed class vTogglerCmdBlock : vButtonCmdBlock
	{
		public vTogglerCmdBlock(PictureEdit picBox, TogglerButton checkBtn, CmdBlockDto block)
			: base(picBox, checkBtn, block) { }

		private TogglerButton CheckBtn
		{
			get { return this.Button as TogglerButton; }
		}
		
		public override object Value
		{
			get { return base.Value; }
			set 
			{ 
				// Assigns only when either side is null or the boolean meaning differs, so true
				// followed by "True" changes nothing.
				if (base.Value == null || value == null || Convert.ToBoolean(base.Value) != Convert.ToBoolean(value))
				{
					base.Value = value;
					// A null value is stored but leaves the button's checked state as it was.
					if( CheckBtn != null && value != null ) CheckBtn.SetCheckedNoEvents(Convert.ToBoolean(value));
				}
			}
		}

		protected override void RefreshSupportedByFw()
		{
			base.RefreshSupportedByFw();
			if (CheckBtn != null) CheckBtn.SupportedByFw = this.SupportedByFw;
		}

		public new OnCommandEventArgs GetEventArgs(bool isChecked)
		{
			// Checked is sent as 1 and unchecked as 0.
			return new OnCommandEventArgs(this, eWellknownObjects.None, this, isChecked ? 1 : 0, null);
		}

		public new OnCommandEventArgs GetEventArgs()
		{
			return GetEventArgs(CheckBtn.Checked);
		}
	}
}
