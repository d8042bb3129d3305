/*
 * Specializes the shared samples-library form for system-state presets. The constructor swaps in a
 * preset editor and starts with an empty tree, and the overrides supply the header, file filter,
 * extension, default filename, root name and new-name pattern that the base form uses. When the
 * form is shown, it loads the primary library together with the secondary path if the primary file
 * exists; otherwise it creates an empty root.
 */
using System;
using System.IO;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.SysState;
using OBDETO.Localization;
using MellaVan.Data;
using MellaVan.Data.DAL;
using CYDENOR.Common;
using OBDETO.UI.Base;
using OBDETO.UI.UIS;

namespace OBDETO.UI.SysState {
    public class frmSysStatePresetLibrary : SamplesLibraryBaseForm {
        public frmSysStatePresetLibrary(string primaryLibPath, string secondaryLibPath, Metabase meta, eLangs lang, bool devMode, CYDENOR.Common.eBuildTypes buildType) : base(primaryLibPath, secondaryLibPath, meta, lang, devMode, buildType) {
            Icon = OBDETO.UI.Properties.Resources.sysstate_library;

            // The base editor is removed before ctrlEditor is replaced, so only the preset editor
            // is hosted; the casts below rely on ctrlEditor being a ctrlSysStatePresetEditor.
            RemoveEditorControl();
            ctrlEditor = new ctrlSysStatePresetEditor();
            AddEditorControl(ctrlEditor);
            ((ctrlSysStatePresetEditor) ctrlEditor).Init(ValidateName, meta, lang, devMode, buildType);

            SampleEdit.SetValue(null);
            CreateEmptyTree();
        }

        /// <summary>
        /// Uses "as", so this yields null if the editor does not implement ISampleEditor, and the
        /// SetValue call in the constructor would then throw.
        /// </summary>
        protected override ISampleEditor SampleEdit {
            get { return ctrlEditor as ISampleEditor; }
        }

        protected override string GetHeader() {
            return T.SysState_presets_library_WndHdr.Get(Lang);
        }
        protected override string GetFileFilter() {
            return T.SysStatePresetsLibrary_FileFilter.Get(Lang);
        }
        protected override string GetDefaultExt() {
            return "ssplib";
        }
        protected override string GetDefaultFilename() {
            // Invalid path characters in the localized name become '_', so it can serve as a file
            // name.
            return T.SysState_presets_filename.Get(Lang).ReplaceInvalidPathChars('_');
        }
        protected override TDict GetTreeRootName() {
            return T.SysStatePreset_Samples_Root;
        }
        protected override string GetNewSampleNamePattern() {
            return T.NewPreset.Get(Lang);
        }

        protected override SamplesTree CreateTree() {
            return new SysStatePresetsTree(Lang);
        }

        /// <summary>
        /// Left empty, so no preview is updated for this library.
        /// </summary>
        protected override void ActualizeSamplesPreview(SamplesTree tree) {
        }

        protected override void OnFormShown(object sender, EventArgs e) {
            ((ctrlSysStatePresetEditor) ctrlEditor).OnShown(sender, e);
            // Both checks must pass; an empty or missing primary path falls through to a fresh
            // root.
            if (!PrimaryLibPath.IsEmpty() && File.Exists(PrimaryLibPath)) {
                var loadArgs = new LoadSysStatePresetsTreeArgs(PrimaryLibPath, SecondaryLibPath, new Translation(GetTreeRootName()), Meta, Lang);
                StartVisualLoad(loadArgs);
            }

            else CreateSamplesRootAndFocusTree();
        }

        protected override LoadSamplesTreeArgs CreateLoadArgs(string path) {
            // No secondary path is passed here, and the path itself becomes the root's caption.
            return new LoadSysStatePresetsTreeArgs(path, null, new Translation(path), Meta, Lang);
        }

        protected override UIS.UisSamplesLibraryForm UIS {
            get { return UISettingsBase.S.frmSysStatePresetLibrary; }
            set { UISettingsBase.S.frmSysStatePresetLibrary = value; }
        }

        protected override int HelpTopicId {
            get { return (int) HelpTopicID.Src_SysStatePresets_Library; }
        }
    }
}
