/*
 * Pairs the designer's two spin editors with the aliases "Ip" and "Tt". It hands them, together
 * with the block alias "TD", the BlockTD structure and its layout control, to ctrlTCCStngs_Base
 * through overridden properties.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using MellaVan.Data;

using OBDETO.UI.Base;

namespace OBDETO.UI.TCC
{
	internal partial class ctrlTCCStngs_TD : ctrlTCCStngs_Base
	{
		#region Constructor

		public ctrlTCCStngs_TD()
		{
			// This call is required by the designer.
			InitializeComponent();
			// Runs after InitializeComponent, once mseIp and mseTt exist.
			AddSpinEditEventHandlers();
		}

		#endregion Constructor

		#region Forms injection component interface

		#region Properties

		private Dictionary<string, Control> fAlias_x_Control;

		/// <summary>
		/// Built on first read and cached, so every caller gets the same dictionary holding the
		/// designer-created editors.
		/// </summary>
		protected override Dictionary<string, Control> Alias_x_Control
		{
			get
			{
				if (fAlias_x_Control == null)
				{
					fAlias_x_Control = new Dictionary<string, Control>() 
					{
						{ "Ip", mseIp },
						{ "Tt", mseTt }
					};
				}
				return fAlias_x_Control;
			}
		}

		protected override string BlockAlias
		{
			get
			{
				return "TD";
			}
		}

		protected override eSysStructs SysStruct
		{
			get
			{
				return eSysStructs.BlockTD;
			}
		}

		protected override DevExpress.XtraLayout.LayoutControl LayoutControl
		{
			get
			{
				return layoutControl1;
			}
		}

		#endregion Properties

		#endregion Forms injection component interface

		#region component override methods

		/// <summary>
		/// Disposes the designer container before the base control's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion component override methods
	}
}
