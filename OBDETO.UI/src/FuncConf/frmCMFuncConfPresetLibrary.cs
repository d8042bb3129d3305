/*
 * Provides the editing window for a library of Common Module function configuration presets, built
 * on the generic samples library form. The constructor swaps the base editor for a preset editor.
 * The overrides give the base form its file filters, names, tree type and load arguments. When the
 * form is shown, it either creates an empty root or starts loading the primary and secondary
 * library files. Export and import add three single-preset formats: a serialized preset, a CM18
 * firmware configuration zip, and a bare function configuration XML. Any other node or extension
 * is handled by the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OBDETO.UI.Base;
using OBDETO.Data;
using MellaVan.Data;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.AllDevices.Base;
using System.IO;
using OBDETO.AllDevices.FuncConf;
using OBDETO.UI.UIS;
using OBDETO.CM18;

namespace OBDETO.UI.FuncConf
{
    /// <summary>
	/// Library of Common Module function configurations.
	/// </summary>
	[Serializable]
    public class frmCMFuncConfPresetLibrary : SamplesLibraryBaseForm
    {
        /// <summary>
        /// Creates library editor component for Common Modules function configuration.
        /// </summary>
        /// <param name="primaryLibPath">Path to primary library file.</param>
        /// <param name="secondaryLibPath">Path to secondary library file.</param>
        /// <param name="mmiTemplatesPath">Path to MMI templates folder.</param>
        /// <param name="meta">Available meta base.</param>
        /// <param name="lang">Interface language.</param>
        /// <param name="devMode">True if developer mode.</param>
        public frmCMFuncConfPresetLibrary(string primaryLibPath, string secondaryLibPath,
            string mmiTemplatesPath, Metabase meta, eLangs lang, bool devMode)
            : base(primaryLibPath, secondaryLibPath, meta, lang, devMode, (eBuildTypes)0)
        {
            // Kept only for the firmware configuration zip export, which needs the MMI templates
            // folder to build its output.
            MMITemplatesPath = mmiTemplatesPath;

            // Replace editor panel.
            RemoveEditorControl();
            // The new editor is assigned to ctrlEditor before it is added and initialised, so
            // SampleEdit, which casts ctrlEditor, resolves to this preset editor from now on.
            ctrlEditor = new ctrlCMFuncConfPresetEditor();
            AddEditorControl(ctrlEditor);

            (ctrlEditor as ctrlCMFuncConfPresetEditor).Init(ValidateName, meta, lang, devMode);
            // Goes through SampleEdit, so this clears the newly added preset editor, not the
            // removed base one.
            SampleEdit.SetValue(null);

            // Create empty tree
            CreateEmptyTree();
        }

        /// <summary>
        /// Readonly and set once in the constructor; Export reads it when writing a fwcfg.zip file.
        /// </summary>
        readonly string MMITemplatesPath;

        /// <summary>
        /// Gets editor component.
        /// </summary>
        protected override ISampleEditor SampleEdit { get { return ctrlEditor as ISampleEditor; } }

        /// <summary>
        /// Gets or sets library header.
        /// </summary>
        protected override string GetHeader()
        {
            return Localization.T.CMFuncCfg_library_WndHdr.Get(Lang);
        }

        /// <summary>
        /// Gets file filter for file dialogs.
        /// </summary>
        protected override string GetFileFilter()
        {
            // Builds alternating label and pattern pairs, in this order: library files, single
            // preset files, XML files, then the all-files label.
            return Helper.Fill("{0}|*.{1}|{2}|*.{3}|{4}|*.xml|{5}",
                Localization.T.CMFuncConfLibFile.Get(Lang), "fncfglib",
                Localization.T.CMFuncConfFile.Get(Lang), "fncfg",
                Localization.T.XmlFile.Get(Lang), Localization.T.AllFiles_FileFilter.Get(Lang));
        }

        /// <summary>
        /// Gets file filter for file dialog called to export item.
        /// </summary>
        protected override string GetExportFileFilter(SamplesTreeNode expNode)
        {
            // Preset nodes can be saved in three formats; any other node, such as the root or a
            // folder, can only be exported as a whole library.
            if (expNode is CMFuncConfPreset)
            {
                return Helper.Fill("{0}|*.{1}|{2}|*.{3}|{4}|*.xml",
                    Localization.T.CMFuncConfFile.Get(Lang), "fncfg",
                    Localization.T.CMFwConfigFile.Get(Lang), "fwcfg.zip",
                    Localization.T.XmlFile.Get(Lang));
            }
            else
            {
                return Helper.Fill("{0}|*.{1}", Localization.T.CMFuncConfLibFile.Get(Lang), "fncfglib");
            }
        }

        protected override string GetDefaultExt()
        {
            // Matches the first entry of the main file filter, so library files are the default
            // save format.
            return "fncfglib";
        }

        protected override string GetDefaultFilename()
        {
            return "CMFuncConf";
        }

        /// <summary>
        /// Gets name of tree root node.
        /// </summary>
        protected override TDict GetTreeRootName()
        {
            return Localization.T.CMFuncConfLibrary_Root;
        }

        /// <summary>
        /// Gets pattern of name for a new named sample.
        /// </summary>
        protected override string GetNewSampleNamePattern()
        {
            return Localization.T.NewFuncConf.Get(Lang);
        }

        /// <summary>
        /// Creates a new tree.
        /// </summary>
        protected override SamplesTree CreateTree()
        {
            return new CMFuncConfTree(Lang);
        }

        /// <summary>
        /// Show samples in preview list.
        /// </summary>
        /// <param name="tree">Tree containing previewed items.</param>
        protected override void ActualizeSamplesPreview(SamplesTree tree)
        {
            // Can't be previewed.
        }

        /// <summary>
        /// Occurs when form's been shown.
        /// </summary>
        protected override void OnFormShown(object sender, EventArgs e)
        {
            (ctrlEditor as ctrlCMFuncConfPresetEditor).OnShown(sender, e);

            // With no primary path, or a path to a file that does not exist, the form starts from
            // an empty root instead of loading anything.
            if (Helper.IsEmpty(PrimaryLibPath) || !File.Exists(PrimaryLibPath))
            {
                CreateSamplesRootAndFocusTree();
            }
            else
            {
                // Both library paths are passed together, and the root node's name comes from the
                // localized dictionary used by GetTreeRootName.
                var args = new LoadCMFuncConfTreeArgs(PrimaryLibPath, SecondaryLibPath,
                    new Translation(GetTreeRootName()), Meta, Lang);
                StartVisualLoad(args);
            }
        }

        /// <summary>
        /// Creates background worker for async. loading.
        /// </summary>
        /// <param name="path">Path that should be loaded.</param>
        protected override LoadSamplesTreeArgs CreateLoadArgs(string path)
        {
            // Loading an arbitrary path uses no secondary library, and the path itself becomes the
            // root name, with null for every other translation argument.
            return new LoadCMFuncConfTreeArgs(path, null, new Translation(path, null, null, null, null, null), Meta, Lang)
            {
            };
        }

        protected override UisSamplesLibraryForm UIS
        {
            // The form's layout settings are read from and written to a dedicated slot in the
            // shared UI settings object.
            get { return UISettingsBase.S.frmCMFuncConfLibrary; }
            set { UISettingsBase.S.frmCMFuncConfLibrary = value; }
        }

        protected override int HelpTopicId
        {
            get { return 999999; }
        }

        protected override void Export(SamplesTreeNode expNode, string path)
        {
            if (expNode is CMFuncConfPreset)
            {
                // Checks run in this order: preset file, then firmware zip, then XML, then the
                // base class.
                if (path.EndsWithI("fncfg"))
                {
                    // ParentId is cleared on a clone, so the node in the tree keeps its parent
                    // link while the written file does not carry it.
                    CMFuncConfPreset expPreset = (expNode as CMFuncConfPreset).Clone2();
                    expPreset.ParentId = null;
                    Helper.Serialize(expPreset, path);
                }
                else if (path.EndsWithI("fwcfg.zip"))
                {
                    CMFuncConfPreset expPreset = expNode as CMFuncConfPreset;
                    // Only CM18 presets can be turned into a firmware configuration; any other
                    // series throws UnsupportedDevSeriesException.
                    if (expPreset.DevSeries == eDevSeries.CM18)
                    {
                        CM18FuncConfHelper.CreateAndSaveFwConf(path, expPreset.FuncConf, null, Meta, MMITemplatesPath);
                    }
                    else
                    {
                        throw new UnsupportedDevSeriesException(expPreset.DevSeries.Value);
                    }
                }
                else if (path.EndsWithI(".xml"))
                {
                    CMFuncConfPreset expPreset = expNode as CMFuncConfPreset;
                    // The function configuration is cloned before it is renamed to the node's
                    // name, so the preset in the tree is left unchanged.
                    CMFuncConf expFuncConf = expPreset.FuncConf.Clone();
                    expFuncConf.Name = expPreset.NodeName;
                    Helper.Serialize(expFuncConf, path);
                }
                else
                {
                    // A preset with an extension that none of the branches above recognise is
                    // handled by the base export.
                    base.Export(expNode, path);
                }
            }
            else
            {
                base.Export(expNode, path);
            }
        }

        protected override IEnumerable<SamplesTreeNode> Import(string path, SamplesTreeNode targetNode)
        {
            if (path.EndsWithI("fncfg"))
            {
                // The preset's name is refreshed for the current language, but unlike the XML
                // branch it keeps the Id it was serialized with.
                var samination = Helper.DeserializeFromFile<CMFuncConfPreset>(path);
                samination.ActualizeNodeName(Lang);
                return new SamplesTreeNode[] { samination };
            }
            else if (path.EndsWithI(".xml"))
            {
                var newCmFunc = Helper.DeserializeFromFile<CMFuncConf>(path);
                // An XML file holds only a function configuration, so it is wrapped in a new
                // preset of the CM18 series and given a fresh Id from SamplesTree.NewId.
                var newPreset = new CMFuncConfPreset(newCmFunc, eDevSeries.CM18);
                newPreset.ActualizeNodeName(Lang);
                newPreset.Id = SamplesTree.NewId();
                return new SamplesTreeNode[] { newPreset };
            }
            else
            {
                // Any other extension, including library files, is imported by the base class.
                return base.Import(path, targetNode);
            }
        }
    }
}
