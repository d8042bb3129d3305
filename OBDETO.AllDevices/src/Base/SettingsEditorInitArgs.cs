/*
 * Holds the startup options for the settings editor in one object. The constructor copies each
 * argument into a property whose setter is private, so callers can read the values but cannot
 * reassign them. Reference arguments such as the folder, the metabase and the device list are
 * stored as given.
 */
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using MellaVan.Data;

namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Startup options passed to the settings editor, all fixed at construction.
    /// </summary>
    public class SettingsEditorInitArgs
    {
        public SettingsEditorInitArgs(eStngsEditMode mode, FolderNode folder,
            System.Collections.Generic.List<vCMInfo> rcs, Metabase meta, eLangs lang,
            bool syncLoad, bool toolbarVisible, bool devMode, eBuildTypes buildType, CMSessionManager sessManager = null)
        {
            Mode = mode;
            Folder = folder;
            // The caller's own list is kept, not a copy, so items added to or removed from it
            // later also show through CMs.
            CMs = rcs;
            Meta = meta;
            Lang = lang;
            SyncLoad = syncLoad;
            ToolbarVisible = toolbarVisible;
            DevMode = devMode;
            BuildType = buildType;
            // SessManager is optional and may be null.
            SessManager = sessManager;
        }

        public eStngsEditMode Mode { get; private set; }
        public FolderNode Folder { get; private set; }
        public System.Collections.Generic.List<vCMInfo> CMs { get; private set; }
        public Metabase Meta { get; private set; }
        public eLangs Lang { get; private set; }
        public bool SyncLoad { get; private set; }
        public bool ToolbarVisible { get; private set; }
        public bool DevMode { get; private set; }
        public eBuildTypes BuildType {get; private set;}
        public CMSessionManager SessManager { get; private set; }
    }

}
