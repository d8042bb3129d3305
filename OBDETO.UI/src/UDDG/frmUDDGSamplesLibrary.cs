/*
 * Adapts the generic samples library form to UDDG circuits. It supplies the header, file filter,
 * extension, tree root, naming pattern, tree type and settings slot to SamplesLibraryBaseForm, and
 * swaps in a UDDG sample editor. The constructor creates an in-memory project from the assembly
 * holding TriggerSymbol to obtain the shape types. These types are handed to the editor and to
 * every library load. When the form is shown, it loads the primary library if that file exists;
 * otherwise it starts with an empty root.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.UDDG;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.UIS;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
using OBDETO.UDDGShapes;

namespace OBDETO.UI.UDDG
{
    public class frmUDDGSamplesLibrary : SamplesLibraryBaseForm
    {
		/// <summary>
		/// The project serves to supply ShapeTypes.
		/// </summary>
		readonly Project Proj;
		readonly IReadOnlyShapeTypeCollection ShapeTypes;

		public frmUDDGSamplesLibrary(string primaryLibPath, string secondaryLibPath, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType) : base(primaryLibPath, secondaryLibPath, meta, lang, devMode, buildType)
        {
			Icon = Properties.Resources.uddg_library;

			Proj = new Project();
			Proj.Name = "TestUDDG";
			Proj.AddLibrary(typeof(TriggerSymbol).Assembly, false);
			Proj.Create();
			ShapeTypes = Proj.ShapeTypes;

			// The base editor is replaced before Init is called. SampleEdit resolves through
			// ctrlEditor, so SetValue(null) must come after the replacement.
			RemoveEditorControl();
			ctrlEditor = new ctrlUDDGSampleEditor();
			AddEditorControl(ctrlEditor);
			((ctrlUDDGSampleEditor)ctrlEditor).Init(ValidateName, ShapeTypes, new CMminInfo(eDevSeries.UDDG, 1, null, null), meta, Lang, DevMode, buildType, false);
			SampleEdit.SetValue(null);

			CreateEmptyTree();
        }

		/// <summary>
		/// Yields null if ctrlEditor does not implement ISampleEditor.
		/// </summary>
		protected override ISampleEditor SampleEdit => ctrlEditor as ISampleEditor;

		protected override string GetHeader() => T.UDDG_samples_library_WndHdr.Get(Lang);

		protected override string GetFileFilter() => T.UDDG_Library_FileFilter.Get(Lang);

		protected override string GetDefaultExt() => "uddglib";

		/// <summary>
		/// Invalid path characters in the localized name become underscores.
		/// </summary>
		protected override string GetDefaultFilename() => T.UDDG_samples_filename.Get(Lang).ReplaceInvalidPathChars('_');

		protected override TDict GetTreeRootName() => T.UDDG_Samples_Root;

		protected override string GetNewSampleNamePattern() => T.NewCircuit.Get(Lang);

		protected override SamplesTree CreateTree() => new UDDGSamplesTree(Lang);

		/// <summary>
		/// Discards the cached preview of every UDDGSample in the tree.
		/// </summary>
		protected override void ActualizeSamplesPreview(SamplesTree tree)
		{
			var samples = tree.GetAll<UDDGSample>();
			foreach (var sample in samples) sample.ClearPreview();
		}

		protected override void OnFormShown(object sender, EventArgs e)
		{
			// The secondary path is passed along only when a primary library file is actually
			// present.
			if (!PrimaryLibPath.IsEmpty() && File.Exists(PrimaryLibPath))
			{
				var args = new LoadUDDGSampleTreeArgs(PrimaryLibPath, SecondaryLibPath, new Translation(GetTreeRootName()), ShapeTypes, Meta, Lang);
				StartVisualLoad(args);
			}
			else
				CreateSamplesRootAndFocusTree();
		}

		/// <summary>
		/// A file opened by path gets no secondary library, and its root is named after the path.
		/// </summary>
		protected override LoadSamplesTreeArgs CreateLoadArgs(string path)
			=> new LoadUDDGSampleTreeArgs(path, null, new Translation(path), ShapeTypes, Meta, Lang);

		protected override UisSamplesLibraryForm UIS
		{
			// Window settings are kept in a slot dedicated to this form.
			get => UISettingsBase.S.frmUDDGSamplesLibrary;
			set => UISettingsBase.S.frmUDDGSamplesLibrary = value;
		}

		protected override int HelpTopicId => 34;
	}
}
