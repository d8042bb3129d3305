/*
 * Gathers the startup inputs for a system-state view: it passes settings-mode arguments to the
 * base init args and adds an auto-update flag and node paths taken from an optional preset.
 */
using System.Collections.Generic;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.SysState;
using MellaVan.Data;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.UI.Base;


namespace OBDETO.UI.SysState {
	public class SysStateViewInitArgs : SettingsEditorInitArgs {

		public SysStateViewInitArgs(SysStatePreset preset, bool autoUpdate, List<vCMInfo> cms, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
			: base(eStngsEditMode.SETTINGS, null, cms, meta, lang, false, false, devMode, buildType, null) {

			// With a null preset, NodePaths stays null. Otherwise it refers to the preset's own
			// array.
			if (preset != null) {
				this.NodePaths = preset.NodePaths;
			}

			this.AutoUpdate = autoUpdate;
		}

		public readonly bool AutoUpdate;
		public readonly string[] NodePaths = null;
	}
}
