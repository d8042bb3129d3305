/*
 * Edits one delay symbol's properties: setting Shape copies its first input and output contact
 * types and its delay and reset times into the editors, and AcceptChanges writes the edited values
 * back to that symbol. Shape must be set before AcceptChanges is called, as it is read without a
 * null check. SetLang relabels the layout items and the spin editors' designations and units.
 */
using DevExpress.XtraTreeList;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using OBDETO.Data.UDDG;
using OBDETO.UDDGShapes;
using CYDENOR.Common;
using OBDETO.Diagram;
using OBDETO.Data;
using OBDETO.Localization;

namespace OBDETO.UI.UDDG
{
	internal sealed partial class ctrlDelayProps : UserControl
	{
		/// <summary>
		/// Backing field for Shape; null until a symbol is first assigned.
		/// </summary>
		private DelaySymbol fShape;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public ctrlDelayProps( )
		{
			this.InitializeComponent( );

			// Only direct and inverse contacts are offered for both sides.
			ctrlInputs.LoadInputItems(this.icbInput, new eContactTypes[] { eContactTypes.Direct, eContactTypes.Inverse });
			ctrlInputs.LoadInputItems(this.icbOutput, new eContactTypes[] { eContactTypes.Direct, eContactTypes.Inverse });
		}





		#region Properties

		private eLangs Lang { get; set; }
		
		[Browsable(false)]
		public DelaySymbol Shape 
		{
			get { return this.fShape; }
			set 
			{
				// Assigning the same symbol again does nothing, so the editors are not reloaded
				// and any unsaved edits stay.
				if ( this.fShape != value ) 
				{
					this.fShape = value;

					// Batches the four editor updates so the layout is recalculated once, at
					// EndUpdate.
					this.layoutControl1.BeginUpdate( );

					// Only the first input and output are read, so the symbol needs at least one
					// of each.
					this.icbInput.EditValue = this.fShape.Inputs[ 0 ].Type;
					this.icbOutput.EditValue = this.fShape.Outputs[ 0 ].Type;
					// The symbol stores times as double; the spin editors take decimal, and
					// AcceptChanges converts them back.
					this.mseDelayTime.Value = Convert.ToDecimal( value.DelayTime );
					this.mseResetTime.Value = Convert.ToDecimal( value.ResetTime );

					this.layoutControl1.EndUpdate( );
				}
			}
		}
		#endregion





		#region Public funktion

		public void AcceptChanges( IRepository repository )
		{
			// The cast fails if no contact type is selected.
			this.Shape.InputType = (eContactTypes)this.icbInput.EditValue;
			this.Shape.OutputType = (eContactTypes)this.icbOutput.EditValue;
			this.Shape.DelayTime = Convert.ToDouble( this.mseDelayTime.Value );
			this.Shape.ResetTime = Convert.ToDouble( this.mseResetTime.Value );
		}

		public void SetLang( eLangs lang )
		{
			this.Lang = lang;

			this.LocalizeControls( lang );
		}

		#endregion





		#region Private funktions

		private void LocalizeControls( eLangs lang )
		{
			this.layoutControl1.BeginUpdate( );

			this.lciInput.Text = T.Input.Get( lang );
			this.lciOutput.Text = T.Output.Get( lang );
			ctrlInputs.SetLangOfContactTypeSelector(this.icbInput, lang);
			ctrlInputs.SetLangOfContactTypeSelector(this.icbOutput, lang);

			this.lciDelayTime.Text = T.DelayTime.Get( lang );
			this.mseDelayTime.Designation = T.DelayTime_Designation.Get( lang );
			this.mseDelayTime.Units = T.Units_s.Get( lang );

			this.lciResetTime.Text = T.ResetTime.Get( lang );
			this.mseResetTime.Designation = T.ResetTime_Designation2.Get( lang );
			this.mseResetTime.Units = T.Units_s.Get( lang );

			this.layoutControl1.EndUpdate( );
		}
		#endregion
    }
}
