/*
 * Adapts the general settings editor to communication settings. It builds its data table through
 * DTFactory for eWellknownObjects.Comms, and it supplies its own UI-settings form type, help topic
 * and localized title. Sub-blocks whose member is a points struct get a ctrlPointsEditor instead
 * of the base sub-editor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using MellaVan.Data;
using DevExpress.XtraGrid.Views.Layout;
using OBDETO.UI.Base;

namespace OBDETO.UI.Comms
{
	internal class ctrlCommsEditor : ctrlSettingsEditor
	{
		public ctrlCommsEditor()
			: base()
		{
			// Assigned after the base constructor has run, so this value is the one in effect once
			// construction ends.
			BlockPanelMinWidth = 250;
		}

		protected override DTBase CreateDT(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
		{
			return DTFactory.Create(eWellknownObjects.Comms, rcs, meta, devMode, buildType, editMode, null);
		}

		protected override int HelpTopicId { get { return 22; } }

		protected override UIS.UisEditorForm CreateFormSettings()
		{
			return new UIS.UisCommsEditor();
		}

		protected UIS.UisCommsEditor UIS
		{
			get
			{
				// The as-cast yields null instead of throwing when the base settings object is
				// some other UisEditorForm type.
				return base.UIS as UIS.UisCommsEditor;
			}
		}

		protected override string GetEditorName(eLangs lang) { return OBDETO.Localization.T.CommunicationSettings.Get(lang); }

		protected override ISettingsSubEditor CreateSubEditorControl(SubDT dt)
		{
			// A null dt skips the points check and goes to the base editor.
			if (dt != null && dt.Block.Member.IsPointsStruct)
				return new ctrlPointsEditor();

			return base.CreateSubEditorControl(dt);
		}
	}
}
