/*
 * Drives a five-page DevExpress wizard in which the user picks a firmware pack for a recloser of
 * the Rc5 or Cm15 series, either from a storage folder or from one local file. A pack is checked
 * for compatibility against the versions now installed on each module. The welcome page shows the
 * recloser's last system state and blocks Next while it reports errors; a 500 ms timer re-checks
 * it. wizardControl1_SelectedPageChanging chooses each next page from rgPackageSource, inserts the
 * additional-options page when a Cm15 needs DSP values restored, and fills the completion page.
 * The storage page scans its folder on a BackgroundWorker the first time it is shown. After
 * DialogResult.OK the caller reads SelectedFirmwarePack, GetSelectedFwVersToUpload,
 * GetValuesToPatchCM15Dsp and the two ReadAll flags, and window and option settings are saved when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.Data.Nodes;
using OBDETO.CM15.Structs;
using OBDETO.RC5;
using DevExpress.XtraCharts;
using OBDETO.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using OBDETO.AllDevices;
using OBDETO.CM15;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace VeltaRio.Forms
{
    public partial class frmUploadFirmwareWizard : Form
    {
        #region Nested

        /// <summary>
        /// Numeric values line up with the rgPackageSource radio items: Storage is 1 and LocalFile
        /// is 2, so FirmwareSource can cast the radio's EditValue straight to this enum. Undefined
        /// (0) stands for a null EditValue.
        /// </summary>
        public enum eFirmwareSources { Undefined, Storage, LocalFile }

        #endregion Nested

        /// <summary>
        /// Shared base constructor, run first by the private constructor below. It builds the
        /// designer controls and puts the form into its empty state before any recloser data
        /// exists.
        /// </summary>
        public frmUploadFirmwareWizard()
        {
            InitializeComponent();

            UiHelper.MakeCheckBoxWhite(ceIgnoreSysStateErrors);
            UiHelper.MakeCheckBoxWhite(ceIgnoreFromFileErrors);
            UiHelper.MakeCheckBoxWhite(ceIUnderstandRisk);
            UiHelper.MakeCheckBoxWhite(ceReadAllSettings);
            UiHelper.MakeCheckBoxWhite(ceReadAllJournals);

            // The progress bar is hidden until wizardControl1_SelectedPageChanged starts the
            // storage scan, and RunWorkerCompleted hides it again.
            lciStorageProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Runs the FirmwareFromFile setter rather than just the field. With a null value it
            // skips every Recloser access, clears the pack labels and calls
            // ValidateFirmwareFromFile, which leaves the file page with Next disabled and an empty
            // path.
            FirmwareFromFile = null;
        }
        /// <summary>
        /// Common setup for both device-specific constructors: it stores the readonly context,
        /// localizes the controls and applies dev-mode visibility. Module versions are filled in by
        /// the public constructors that chain to it.
        /// </summary>
        private frmUploadFirmwareWizard(string storagePath, OBDETO.Data.Nodes.RecloserNode recloser, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
            : this()
        {
            // Runs before the fields are assigned because it touches only controls and saved UI
            // settings: the window placement, the source radio index and the two
            // read-before-update checkboxes.
            this.LoadSettings();

            this.StoragePath = storagePath;
            this.Meta = meta;
            this.Lang = lang;
            this.Recloser = recloser;
            this.DevMode = devMode;
            this.BuildType = buildType;

            // Called after Lang is assigned, because LocalizeControls reads both its lang argument
            // and the Lang field for different captions.
            this.LocalizeControls(lang);

            // In dev mode the file page shows the pack status/date label, and the storage grid
            // shows the Status and Date columns. Otherwise all three are hidden.
            this.lciPackInfo.Visibility = devMode ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.colStatus.Visible = devMode;
            this.colDate.Visible = devMode;
        }
        /// <summary>
        /// Rc5 entry point. It throws when the recloser is not Rc5, because the compatibility
        /// checks and the grid layout below assume exactly the MPM, PSM and DRVM modules.
        /// </summary>
        public frmUploadFirmwareWizard(string storagePath, System.Version mpmVer, System.Version psmVer, System.Version drvmVer,
            OBDETO.Data.Nodes.RecloserNode recloser, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
            : this(storagePath, recloser, meta, lang, devMode, buildType)
        {
            if (Recloser.Series != CYDENOR.Common.eDevSeries.Rc5)
                throw new Exception("Use this consructor for RC5 only");

            // GetFwVers, CreateRC5Pack and SetUpdateState read the installed versions back from
            // this array by module type.
            this.ModulesCurFwVers = new[] { new FwVerPair(eSoftTypes.MPM, mpmVer), new FwVerPair(eSoftTypes.PSM, psmVer), new FwVerPair(eSoftTypes.DRVM, drvmVer) };

            this.ctrlFwVerCurrent.Init(recloser.Series, this.ModulesCurFwVers, devMode,
                lang, false);

            // Hides the grid columns for modules an Rc5 pack does not carry (IOM, CPM, Menu,
            // Comms, Host, CM type/revision), leaving Version, Name and the three Rc5 module
            // versions.
            this.colMPMVer.Visible = false;
            this.colIOMver.Visible = false;
            this.colCPMVer.Visible = false;
            this.colMenuVer.Visible = false;

            this.colCommsVer.Visible = false;
            this.colHostVer.Visible = false;

            this.colCMtypes.Visible = false;
            this.colCMrevs.Visible = false;
        }
        /// <summary>
        /// Cm15 entry point. It throws for any other series. Installed versions come in as raw
        /// strings keyed by module type, and the recloser's own firmware version is added as the
        /// Host entry.
        /// </summary>
        public frmUploadFirmwareWizard(string storagePath, RecloserNode recloser, OBDETO.CM15.Structs.eCM15Revision cmrev,
            Dictionary<eSoftTypes, string> moduleCurFwVers,
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
            : this(storagePath, recloser, meta, lang, devMode, buildType)
        {
            if (Recloser.Series != CYDENOR.Common.eDevSeries.Cm15)
                throw new Exception("Use this consructor for CM15 only");

            CurFwVer = RecloserHelper.GetFwVer(Recloser);
            CM15Rev = cmrev;

            // The raw string map is kept beside ModulesCurFwVers because
            // CM15FirmwarePack.CalcIsCompatible in CreateCM15Pack takes the dictionary form.
            _moduleCurFwVersRaw = moduleCurFwVers;

            // Host goes first so the installed-version control lists the recloser firmware above
            // the individual modules. The order of the other modules follows the dictionary's
            // enumeration.
            var list = _moduleCurFwVersRaw.Select(pair => new FwVerPair(pair.Key, pair.Value)).ToList();
            list.Insert(0, new FwVerPair(eSoftTypes.Host, CurFwVer));
            
            ModulesCurFwVers = list.ToArray();

            this.ctrlFwVerCurrent.Init(recloser.Series, this.ModulesCurFwVers, devMode,
                lang, false);
        }


        private readonly string StoragePath;
        private readonly Version CurFwVer;

        /// <summary>
        /// Installed version per module, filled by the device-specific constructor. GetFwVers walks
        /// it to decide which modules appear in the upload list, so a module missing here is never
        /// offered for upload.
        /// </summary>
        private readonly FwVerPair[] ModulesCurFwVers;
        private readonly Dictionary<eSoftTypes, string> _moduleCurFwVersRaw;
        
        private readonly OBDETO.Data.Nodes.RecloserNode Recloser;
        private readonly eCM15Revision CM15Rev;

        private readonly Metabase Meta;
        private readonly eLangs Lang;
        
        private readonly bool DevMode;
        private readonly eBuildTypes BuildType;

        /// <summary>
        /// Values ValidateAdditionalOptions reads from the recloser for the DSP patch. It stays
        /// null until that method runs, and GetValuesToPatchCM15Dsp returns it to the caller unless
        /// the user chose to skip.
        /// </summary>
        private Dictionary<DspFwPatcher.eValType, string> CM15ValuesToPatchDsp;

        // Storage
        private eUpdateTypes UpdateType
        {
            get
            {
                // A null EditValue maps to None. Otherwise the radio item value (1D Upgrade or 2D
                // Downgrade in the designer) is converted to int and cast.
                return rgUpdateType.EditValue == null ? eUpdateTypes.None : 
                    (eUpdateTypes)Convert.ToInt32(rgUpdateType.EditValue);
            }
        }
        // Any
        private eFirmwareSources FirmwareSource
        {
            get
            {
                // Example: the default EditValue 2D converts to 2, which is LocalFile, and the
                // Storage item's 1D gives Storage.
                return rgPackageSource.EditValue == null ? eFirmwareSources.Undefined : 
                    (eFirmwareSources)Convert.ToInt32(rgPackageSource.EditValue);
            }
        }

        // Storage
        private FirmwarePackBase FirmwareFromStorage
        {
            // The focused grid row, or null when nothing is focused or when the row object is not
            // a FirmwarePackBase.
            get { return this.gvFirmware.GetFocusedRow() as FirmwarePackBase; }
        }

        /// <summary>
        /// Restricts the storage grid to packs whose UpdateType field equals the type chosen on
        /// rgUpdateType. Any exception while building the filter is swallowed, so the grid keeps
        /// its earlier filter.
        /// </summary>
        private void ActualizeUpdateTypeFilter()
        {
            try
            {
                colUpdateType.FilterInfo = new ColumnFilterInfo(ColumnFilterType.Value, null, 
                    Helper.Fill("[{0}] == '{1}'", colUpdateType.FieldName, UpdateType));
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Brings the file page in line with FirmwareFromFile: the error panel, the per-module
        /// error marks, the continue-anyway checkbox and the Next button. It runs whenever the pack
        /// or that checkbox changes, and again when the welcome page moves forward to this page.
        /// </summary>
        private void ValidateFirmwareFromFile()
        {
            var pack = this.FirmwareFromFile;
            if (pack != null)
            {
                if (!pack.IsCompatible)
                {
                    string compabilityErrors = "";
                    if (!pack.IsCompatible)
                    {
                        compabilityErrors = Helper.Fill("<b>{0}</b>:", T.CompatibilityErrors.Get(Lang));
                        string error;
                        foreach (var pair in ModulesCurFwVers)
                        {
                            // Marks each installed module in the file-version control that the
                            // pack is incompatible with, so the user sees which row causes the
                            // error listed below.
                            ctrlFwVerFile.SetError(pair.Type, !pack.IsCompatibleWith(pair.Type));
                            error = null;
                            if (pack.CompatibilityErrors.TryGetValue(pair.Type, out error))
                                compabilityErrors += Environment.NewLine + "    " + error;
                        }
                    }

                    this.lFromFileErrors.Text = compabilityErrors;

                    this.lciFromFileErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // The continue-anyway checkbox is offered only for non-critical errors. A pack
                    // with critical compatibility errors can never get past this page.
                    this.lciIgnoreFromFileErrors.Visibility = pack.HasCriticalCompatibilityErrors ?
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    this.lciFromFileErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.lciIgnoreFromFileErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }

                this.lciFwVerFile.ContentVisible = true;
                // Next is allowed for a compatible pack, or for an incompatible one when the
                // override is both visible and checked. Hiding the checkbox therefore also cancels
                // an earlier tick.
                this.pageFromFile.AllowNext =
                    pack.IsCompatible || (this.lciIgnoreFromFileErrors.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always &&
                        this.ceIgnoreFromFileErrors.Checked);
            }
            else
            {
                // With no pack the path box is cleared as well, so the Delete button and the
                // initial null assignment both leave an empty editor.
                this.lciFromFileErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.lciFwVerFile.ContentVisible = false;
                this.beFirmwarePackPath.Text = null;
                this.lciIgnoreFromFileErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.pageFromFile.AllowNext = false;
            }
        }

        /// <summary>
        /// Storage-page version of the file check, run on each focused-row change and after
        /// loading. There is no override checkbox here, so the errors are shown for information
        /// only.
        /// </summary>
        private void ValidateFirmwareFromStorage()
        {
            var pack = this.FirmwareFromStorage;
            if (pack != null)
            {
                if (!pack.IsCompatible)
                {
                    string compabilityErrors = "";
                    if (!pack.IsCompatible)
                    {
                        compabilityErrors = Helper.Fill("<b>{0}</b>:", T.CompatibilityErrors.Get(Lang));
                        string error;
                        foreach (var pair in ModulesCurFwVers)
                        {
                            error = null;
                            if (pack.CompatibilityErrors.TryGetValue(pair.Type, out error))
                                compabilityErrors += Environment.NewLine + "    " + error;
                        }
                    }

                    this.lFromStorageErrors.Text = compabilityErrors;
                    this.lciFromStorageErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                    this.lciFromStorageErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
                this.lciFromStorageErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Next depends only on the focused pack being compatible, whatever the errors panel
            // shows.
            this.pageFromStorage.AllowNext = pack != null && pack.IsCompatible;
        }

        /// <summary>
        /// Fills a pack summary label from the localized format T.S128, passing the color, the
        /// status text and the short build date. It is shared by the file page (lPackInfo) and the
        /// completion page (lPackInfoReady).
        /// </summary>
        private static void  SetPackInfoLabel(FirmwarePackBase val, DevExpress.XtraEditors.LabelControl label, eLangs lang)
        {
            string color = "";
            // A pack without a Status gets the localized fallback T.S127. Only Alfa and Release
            // statuses are colored green; any other status gets an empty color argument.
            string status = val != null && val.Status != null ? val.Status.ToString() : T.S127.Get(lang);
            if (val != null && val.Status != null && Helper.In(val.Status.Value, eSoftStatus.Alfa, eSoftStatus.Release))
                color = "green";

            // Clears the warning-style background and image a label may carry, so a summary label
            // always shows as plain text.
            label.BackColor = System.Drawing.Color.Empty;
            label.Appearance.Image = null;
            label.Appearance.Options.UseBackColor = false;
            label.Appearance.Options.UseImage = false;
            label.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;

            // A null pack leaves the label empty. Otherwise its Date feeds the last placeholder.
            label.Text = val == null ? null : Helper.Fill(T.S128.Get(lang), color, status, val.Date.ToShortDateString());
        }

        private FirmwarePackBase _firmwareFromFile;
        /// <summary>
        /// The pack chosen on the file page. The setter refreshes the whole page: it builds version
        /// pairs for the series, shows the path, fills the info and name labels, resets the
        /// override checkbox and re-validates.
        /// </summary>
        private FirmwarePackBase FirmwareFromFile
        {
            get
            {
                return _firmwareFromFile;
            }
            set
            {
                this._firmwareFromFile = value;

                if (value != null)
                {
                    FwVerPair[] verPairs = null;
                    // Rc5 packs carry three module versions as typed properties. Cm15 packs expose
                    // the Host version through Version and the eight module versions through
                    // GetVersion.
                    if (Recloser.Series == eDevSeries.Rc5)
                    {
                        var pack = value as RC5FirmwarePack;
                        verPairs = new FwVerPair[] { 
                            new FwVerPair(eSoftTypes.MPM, pack.MPMver),
                            new FwVerPair(eSoftTypes.PSM, pack.PSMver), 
                            new FwVerPair(eSoftTypes.DRVM, pack.DRVMver) };
                    }
                    else if (Recloser.Series == eDevSeries.Cm15)
                    {
                        // The Host pair takes the pack's overall Version, matching the Host entry
                        // the Cm15 constructor puts first in ModulesCurFwVers.
                        var pack = value as CM15FirmwarePack;
                        verPairs = new FwVerPair[] { 
                            new FwVerPair(eSoftTypes.Host, value.Version),
                            new FwVerPair(eSoftTypes.MPM, pack.GetVersion(eSoftTypes.MPM)),
                            new FwVerPair(eSoftTypes.PSM, pack.GetVersion(eSoftTypes.PSM)),
                            new FwVerPair(eSoftTypes.DRVM, pack.GetVersion(eSoftTypes.DRVM)),
                            new FwVerPair(eSoftTypes.IOM, pack.GetVersion(eSoftTypes.IOM)),
                            new FwVerPair(eSoftTypes.CPM, pack.GetVersion(eSoftTypes.CPM)),
                            new FwVerPair(eSoftTypes.Menu, pack.GetVersion(eSoftTypes.Menu)),
                            new FwVerPair(eSoftTypes.Comms, pack.GetVersion(eSoftTypes.Comms)),
                            new FwVerPair(eSoftTypes.HostModule, pack.GetVersion(eSoftTypes.HostModule))
                        };
                    }
                    else
                        throw new UnsupportedDevSeriesException(Recloser.Series);

                    this.ctrlFwVerFile.Init(Recloser.Series, verPairs, DevMode, Lang, false);
                    this.beFirmwarePackPath.Text = value.Path;
                }

                SetPackInfoLabel(value, this.lPackInfo, Lang);
                // The name box is filled only when the pack has a Status; a pack without one shows
                // an empty name.
                this.tePackName.Text = value != null && value.Status != null ? value.Name : null;

                // A new pack always starts with the override unticked, so an earlier "continue
                // anyway" never carries over to a different file.
                this.ceIgnoreFromFileErrors.Checked = false;

                ValidateFirmwareFromFile();
            }
        }

        /// <summary>
        /// The pack the caller should upload, taken from the storage grid or from the file page
        /// according to the welcome-page radio. It is null for an Undefined source or when nothing
        /// is chosen.
        /// </summary>
        public FirmwarePackBase SelectedFirmwarePack
        {
            get
            {
                if (FirmwareSource == eFirmwareSources.Storage)
                    return FirmwareFromStorage;
                else if (FirmwareSource == eFirmwareSources.LocalFile)
                    return FirmwareFromFile;

                return null;
            }
        }

        /// <summary>
        /// Both ReadAll properties just expose the completion-page checkboxes. Their states are
        /// restored by LoadSettings and persisted by SaveSettings.
        /// </summary>
        public bool ReadAllJournalsBeforeUpdate
        {
            get
            {
                return this.ceReadAllJournals.Checked;
            }
        }
        public bool ReadAllSettingsBeforeUpdate
        {
            get
            {
                return this.ceReadAllSettings.Checked;
            }
        }

        /// <summary>
        /// Pairs each installed module version with the selected pack's version for that module. A
        /// module is included when checkedFws is empty or lists it, and only when the pack supplies
        /// a version for it. It returns null when no pack is selected.
        /// </summary>
        private FwVerPair[] GetFwVers(eSoftTypes[] checkedFws)
        {
            var pack = SelectedFirmwarePack;
            if (pack == null)
                return null;

            List<FwVerPair> verPairs = new List<FwVerPair>();
            string ver;
            foreach (FwVerPair currentPair in this.ModulesCurFwVers)
            {
                if (Helper.IsEmpty(checkedFws) || checkedFws.Contains(currentPair.Type))
                {
                    ver = pack.GetVersion(currentPair.Type);
                    // Modules the pack has no version for are left out, so a Cm15 pack that omits,
                    // say, the Menu image does not offer Menu for upload.
                    if (ver != null)
                        verPairs.Add(new FwVerPair(currentPair.Type, currentPair.Current, ver));
                }
            }

            return verPairs.ToArray();
        }
        /// <summary>
        /// Limits the upload list to the module types the user left checked on the completion
        /// page's compare control.
        /// </summary>
        public FwVerPair[] GetSelectedFwVersToUpload()
        {
            return GetFwVers(ctrlFwVerCompareFinal.GetCheckedTypes(false));
        }
        
        /// <summary>
        /// Returns null when the user ticked Skip after the restore check failed. Otherwise it
        /// returns the values gathered by ValidateAdditionalOptions, which can still be null if
        /// that page was never visited.
        /// </summary>
        public Dictionary<DspFwPatcher.eValType, string> GetValuesToPatchCM15Dsp()
        {
            if (lciSkipRestoreConnStngs.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always && 
                ceSkipRestoreConnStngs.Checked)
                return null;

            return CM15ValuesToPatchDsp;
        }

        #region Validating Package

        /// <summary>
        /// Maps the welcome-page radio to the page that follows it. It returns null for Undefined.
        /// </summary>
        private DevExpress.XtraWizard.WizardPage GetPageByFwSource()
        {
            switch (FirmwareSource)
            {
                case eFirmwareSources.Storage: return pageFromStorage;
                case eFirmwareSources.LocalFile: return pageFromFile;
                default: return null;
            }
        }
        /// <summary>
        /// Checks whether the connection values read from the recloser can be written into the
        /// selected pack's DSP firmware. It lists the values that will be restored and the ones
        /// that cannot, and gates Next on the additional page: with a failure the user must tick
        /// Skip to go on. Toggling Skip runs this whole check again.
        /// </summary>
        private void ValidateAdditionalOptions()
        {
            string error = null;
            string valuesToPatchInDsp = "";

            if (RecloserHelper.NeedPatchDsp(Recloser))
            {
                CM15ValuesToPatchDsp = RecloserHelper.GetValuesToPatchDspFw(Recloser, out error, Lang);
                if (error == null && CM15ValuesToPatchDsp != null && CM15ValuesToPatchDsp.Count > 0)
                {
                    Dictionary<DspFwPatcher.eValType, string> valuesThatCannotRestored;
                    // TryPatch works on the selected pack's file path. The values it reports as
                    // not restorable are listed, each with its requested value, under a red
                    // heading.
                    if (!DspFwPatcher.TryPatch(SelectedFirmwarePack.Path, CM15ValuesToPatchDsp, out valuesThatCannotRestored))
                    {
                        error = Helper.Fill("<color=red>{0}:</color>", T.Following_values_cannot_be_restored.Get(Lang)) + Environment.NewLine;
                        DspFwPatcher.eValType valType;
                        foreach (var pair in valuesThatCannotRestored)
                        {
                            valType = pair.Key;

                            error += Helper.Fill("-   <u><color=green>{0}</color></u> = «<b>{1}</b>»", valType, CM15ValuesToPatchDsp[valType]);
                            // Dev mode adds TryPatch's per-value detail string after each failed
                            // entry.
                            if (DevMode)
                                error += Helper.Fill(", {0}", pair.Value);
                            error += Environment.NewLine;
                        }
                    }
                    DspFwPatcher.eValType pairVal;
                    foreach (var pair in CM15ValuesToPatchDsp)
                    {
                        pairVal = pair.Key;

                        // Values left out of the failure map make up the "will be restored" list.
                        // When TryPatch succeeds the map is checked for null, so every value is
                        // listed.
                        if (valuesThatCannotRestored == null || 
                            !valuesThatCannotRestored.ContainsKey(pairVal))
                        {
                            valuesToPatchInDsp += Helper.Fill("-   <u><color=green>{0}</color></u> = «<b>{1}</b>»", pairVal, pair.Value);
                            valuesToPatchInDsp += Environment.NewLine;
                        }
                    }
                }
            }

            // An error from GetValuesToPatchDspFw or from TryPatch both lead here. Either one
            // reveals the Skip checkbox and ties AllowNext to it.
            if (Helper.IsNotEmpty(error))
            {
                this.lAdditionalOptionsError.Text = error;

                this.lciAdditionalOptionsError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lciSkipRestoreConnStngs.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                this.pageAdditional.AllowNext = this.ceSkipRestoreConnStngs.Checked;
            }
            else
            {
                this.lAdditionalOptionsError.Text = null;

                this.lciAdditionalOptionsError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lciSkipRestoreConnStngs.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.pageAdditional.AllowNext = true;
            }

            if (Helper.IsNotEmpty(valuesToPatchInDsp))
            {
                this.lValuesToPatchInDsp.Text = Helper.Fill("{0}:", T.Following_values_will_be_restored.Get(Lang)) + Environment.NewLine + 
                    valuesToPatchInDsp;
                this.lciValuesToPatchInDsp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.lValuesToPatchInDsp.Text = null;
                this.lciValuesToPatchInDsp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        #endregion Validating Package

        /// <summary>
        /// The wizard's page order (welcome, storage, file, additional, completion) is not the flow
        /// the user sees. This handler overwrites e.Page so the user goes from welcome to the
        /// single source page, then to additional (Cm15 only, when DSP values need restoring), then
        /// to completion, and back the same way.
        /// </summary>
        private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            //
            // Go Next
            //
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                if (e.PrevPage == this.pageWelcome)
                {
                    //
                    // From Welcome
                    //
                    e.Page = GetPageByFwSource();
                    // Entering the file page re-runs validation so Next reflects any pack already
                    // loaded there. The storage page is validated once its grid is loaded instead.
                    if (e.Page == this.pageFromFile)
                    {
                        ValidateFirmwareFromFile();
                    }
                }
                else
                {
                    //
                    // Additional
                    //
                    if (Recloser.Series == eDevSeries.Cm15 && RecloserHelper.NeedPatchDsp(Recloser) &&
                       Helper.In<DevExpress.XtraWizard.BaseWizardPage>(e.PrevPage, this.pageFromStorage, this.pageFromFile))
                    {
                        // Validation runs before the page is shown, so the lists and Next state
                        // reflect the pack chosen on the page being left.
                        ValidateAdditionalOptions();

                        e.Page = pageAdditional;

                        return;
                    }

                    //
                    // To Completion
                    //
                    if (Helper.In<DevExpress.XtraWizard.BaseWizardPage>(e.PrevPage, this.pageFromStorage, this.pageFromFile, this.pageAdditional))
                    {
                        // The completion page is rebuilt on every arrival, so it always reflects
                        // the pack and page just left.
                        e.Page = this.pageCompletion;

                        // GetFwVers(null) is passed so the module filter does not narrow the
                        // comparison. The last argument is true only for Cm15;
                        // GetSelectedFwVersToUpload later reads the checked module types back from
                        // this control.
                        this.ctrlFwVerCompareFinal.Init(Recloser.Series, GetFwVers(null), DevMode, Lang,
                            Recloser.Series == eDevSeries.Cm15);

                        var pack = SelectedFirmwarePack;
                        SetPackInfoLabel(pack, lPackInfoReady, Lang);
                        
                        // The risk confirmation and pack warning are reset to hidden on each
                        // arrival.
                        this.lciIUnderstandRisk.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        this.lciPackWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                        return;
                    }
                }
            }
            //
            // Go Back
            //
            if (e.Direction == DevExpress.XtraWizard.Direction.Backward)
            {
                //
                // To Welcome
                //
                if (Helper.In<DevExpress.XtraWizard.BaseWizardPage>(e.PrevPage, this.pageFromStorage, this.pageFromFile))
                {
                    // Either source page goes back to welcome, skipping the other source page that
                    // sits between them in the page order.
                    e.Page = this.pageWelcome;
                    return;
                }
                //
                // To Storage/From file
                //
                if (e.PrevPage == this.pageAdditional)
                {
                    // Skip is cleared whenever the user leaves the additional or completion page
                    // backward, so a new pack must pass the DSP restore check again without an
                    // earlier skip.
                    ceSkipRestoreConnStngs.Checked = false;

                    e.Page = GetPageByFwSource();
                    return;
                }
                //
                // To Additional/Storage/From file
                //
                if (e.PrevPage == pageCompletion)
                {
                    ceSkipRestoreConnStngs.Checked = false;

                    e.Page = GetPageByFwSource();
                    return;
                }
            }
        }

        /// <summary>
        /// Entering the storage page drops any pack chosen on the file page. The first visit also
        /// starts the folder scan with the grid hidden and Next disabled until the worker
        /// completes.
        /// </summary>
        private void wizardControl1_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (e.Page == pageFromStorage)
            {
                FirmwareFromFile = null;

                // The scan runs at most once per form: after a successful load DataSource is set,
                // and IsBusy stops a second start while one is running.
                if (gcFirmware.DataSource == null && !workerStorage.IsBusy)
                {
                    this.lciFirmwareGrid.ContentVisible = false;

                    this.rgUpdateType.Enabled = false;
                    progressStorage.EditValue = 0;
                    lciStorageProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    e.Page.AllowNext = false;

                    workerStorage.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Setting DialogResult to OK ends the modal dialog; the caller then reads the selected
        /// pack and options.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Looks up a command block by type and command alias in the metabase, reads its current
        /// value from the system state, and compares that value's enum alias with
        /// mustEqualsToAlias. It returns null on a match, or a localized message when the value
        /// differs, is missing, or the block is not found.
        /// </summary>
        private string CheckSysStateValue(ICMSysState sysState, eCmdBlockTypes cmdBlockType, string cmdAlias, string mustEqualsToAlias)
        {
            var statusBlock = this.Meta.GetBlocks(Recloser.Series, cmdBlockType)
                .FirstOrDefault(o => o.MainCmd.CmdMember.Alias == cmdAlias);
            if (statusBlock != null)
            {
                var val = sysState.GetVal(statusBlock.MainCmd.SysStateMember.DS, statusBlock.MainCmd.SysStateMember.DP, this.BuildType);
                if (val != null)
                {
                    // The command member's enum type is used first, with the system-state member's
                    // as the fallback. The raw integer is mapped to an enum entry so aliases, not
                    // numbers, are compared.
                    var enumType = statusBlock.MainCmd.CmdMember.EnumType ?? statusBlock.MainCmd.SysStateMember.EnumType;
                    var currentEnumVal = enumType.GetValue(val.AsInt);
                    if (currentEnumVal.Alias != mustEqualsToAlias)
                    {
                        var mustEqualsToEnumVal = enumType.GetValue(mustEqualsToAlias);
                        return Helper.Fill(T.S152.Get(Lang), statusBlock.MainCmd.CmdMember.Name.GetByLang(Lang), mustEqualsToEnumVal.Name.GetByLang(Lang));
                    }
                }
                else
                    return Helper.Fill(T.S153.Get(Lang), statusBlock.MainCmd.CmdMember.Name.GetByLang(Lang));
            }
            else
                return Helper.Fill(T.S154.Get(Lang), cmdBlockType, cmdAlias);

            return null;
        }
        /// <summary>
        /// Same check as the overload above, but it finds the value by a dotted path in the
        /// preloaded struct tree for the series and reads it through the settings interface.
        /// </summary>
        private string CheckSysStateValue(ICMSysState sysState, string nodeFullPath, string mustEqualsToAlias)
        {
            var tree = StructTreeCache.GetPreloded(eSysStructs.StructTree, Recloser.Series);
            var node = tree.GetNodeByFullPath(tree.StructAlias + "." + nodeFullPath); // tree paths start with the root alias
            if (node != null)
            {
                // The system state is read through ICMSettings here, because the node-based GetVal
                // lives on that interface.
                var val = (sysState as ICMSettings).GetVal(node, null);
                if (val != null)
                {
                    var currentVal = node.EnumType.GetValue(val.AsInt);
                    if (currentVal.Alias != mustEqualsToAlias)
                    {
                        var mustBeEnumVal = node.EnumType.GetValue(mustEqualsToAlias);
                        return Helper.Fill(T.S152.Get(Lang), node.Name.GetByLang(Lang), mustBeEnumVal.Name.GetByLang(Lang));
                    }
                }
                else
                    return Helper.Fill(T.S156.Get(Lang), node.Name.GetByLang(Lang));
            }
            else
                return Helper.Fill(T.S157.Get(Lang), nodeFullPath);

            return null;
        }

        /// <summary>
        /// Collects the conditions the welcome page blocks on: protection must be Off, the recloser
        /// must be in local mode, and for Rc5 at least one auxiliary voltage must be On. A missing
        /// last system state is itself an error.
        /// </summary>
        private List<string> GetErrors()
        {
            List<string> errors = new List<string>();

            //
            // Get errors
            //
            ICMSysState sysState = Recloser.LastSysState;
            if (sysState != null)
            {
                // Each check returns null when it passes, and AddIfNotNull keeps only real
                // messages.
                Helper.AddIfNotNull(errors, CheckSysStateValue(sysState, eCmdBlockTypes.Status, "Prot", "Off"));

                // The local-mode command alias differs by series: LocalMode on Rc5 and RemoteOn on
                // Cm15. Both must equal the alias Local.
                if (Recloser.Series == eDevSeries.Rc5)
                    Helper.AddIfNotNull(errors, CheckSysStateValue(sysState, eCmdBlockTypes.Control, "LocalMode", "Local"));
                else if (Recloser.Series == eDevSeries.Cm15)
                    Helper.AddIfNotNull(errors, CheckSysStateValue(sysState, eCmdBlockTypes.Control, "RemoteOn", "Local"));

                if (Recloser.Series == eDevSeries.Rc5)
                {
                    // An error is raised only when both auxiliary voltages fail. One supply being
                    // On is enough, and then both messages are combined into a single line.
                    var fAuxVoltage = CheckSysStateValue(sysState, "SysState.PSEIndicationData.FirstAuxiliaryVoltage", "On");
                    var sAuxVoltage = CheckSysStateValue(sysState, "SysState.PSEIndicationData.SecondAuxiliaryVoltage", "On");
                    if (!Helper.IsEmpty(fAuxVoltage) && !Helper.IsEmpty(sAuxVoltage))
                        errors.Add(Helper.Fill(T.S158.Get(Lang), fAuxVoltage, sAuxVoltage));
                }
            }
            else
                errors.Add(T.S159.Get(Lang));

            // Drops any empty strings so the welcome page never shows a blank error line.
            return errors.Where(o => !Helper.IsEmpty(o)).ToList();
        }

        /// <summary>
        /// Loads an Rc5 pack from a path and sets IsCompatible against the installed MPM, PSM and
        /// DRVM versions and the device id. A missing device id is passed as 0.
        /// </summary>
        private RC5FirmwarePack CreateRC5Pack(string path)
        {
            Version mpmVer = null, psmVer = null, drvmVer = null;
            foreach (var pair in this.ModulesCurFwVers)
            {
                if (pair.Type == eSoftTypes.MPM)
                    mpmVer = pair.CurrentVer;
                else if (pair.Type == eSoftTypes.PSM)
                    psmVer = pair.CurrentVer;
                else if (pair.Type == eSoftTypes.DRVM)
                    drvmVer = pair.CurrentVer;
            }

            var pack = RC5FirmwarePack.Create(path, Meta.SoftPacks, true);
            pack.IsCompatible = pack.CalcIsCompatible(Recloser.iDeviceId ?? 0, mpmVer, psmVer, drvmVer, Lang);
            return pack;
        }
        /// <summary>
        /// Loads a Cm15 pack and sets IsCompatible from the recloser type, the controller revision,
        /// the recloser firmware version and the raw module version map kept by the Cm15
        /// constructor.
        /// </summary>
        private CM15FirmwarePack CreateCM15Pack(string path)
        {
            var pack = CM15FirmwarePack.Create(path, Meta);

            pack.IsCompatible = pack.CalcIsCompatible((eCM15RecloserType)Recloser.RCType, this.CM15Rev, 
                RecloserHelper.GetFwVer(Recloser), this._moduleCurFwVersRaw, Lang);
            return pack;
        }

        /// <summary>
        /// Used by both the storage scan and the file picker, so both sources get the same
        /// compatibility result. Any series other than Rc5 or Cm15 throws.
        /// </summary>
        private FirmwarePackBase CreatePack(string path)
        {
            if (Recloser.Series == eDevSeries.Rc5)
                return CreateRC5Pack(path);
            else if (Recloser.Series == eDevSeries.Cm15)
                return CreateCM15Pack(path);
            else
                throw new UnsupportedDevSeriesException(Recloser.Series);
        }

        #region Loading Packages from storage
        /// <summary>
        /// Runs on a worker thread. It builds a pack for every file with the series' extension
        /// under StoragePath, including subfolders, marks each pack's update type, and hands the
        /// list to RunWorkerCompleted through e.Result.
        /// </summary>
        private void workerStorage_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            var packExt = RecloserHelper.GetFirmwarePackFileExtension(Recloser.Series);
            string[] allfiles = Directory.GetFiles(this.StoragePath, Helper.Fill("*{0}", packExt), SearchOption.AllDirectories);

            List<FirmwarePackBase> packs = new List<FirmwarePackBase>();
            int curCount = 0;
            int curProgressPercent = 0;
            int progressPercent;
            foreach (var path in allfiles)
            {
                try
                {
                    // A file that fails to load as a pack is skipped without notice, and the scan
                    // continues with the next file.
                    packs.Add(CreatePack(path));
                }
                catch (Exception) { }
                
                curCount++;
                // Progress is reported only when the whole percentage grows. Example: with 250
                // files, the first two give 0, the third gives 300/250 = 1 and is reported, and
                // the last gives 100. An empty folder skips the loop, so there is no division by
                // zero.
                progressPercent = curCount * 100 / allfiles.Length;
                if (curProgressPercent < progressPercent)
                {
                    curProgressPercent = progressPercent;
                    worker.ReportProgress(progressPercent);
                }
            }

            // Update types are set before binding, so the update-type filter applied on completion
            // already has values to match.
            SetUpdateState(packs);

            e.Result = packs;
        }
        private void workerStorage_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressStorage.EditValue = e.ProgressPercentage;
        }
        /// <summary>
        /// Runs on the UI thread. The progress bar is hidden and the radio enabled in every case.
        /// On cancel or error the method returns early, so the grid stays hidden and Next stays
        /// disabled.
        /// </summary>
        private void workerStorage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.lciStorageProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.rgUpdateType.Enabled = true;

            if (e.Cancelled)
                return;
            if (e.Error != null)
                return;

            this.pageFromStorage.AllowNext = true;
            var packs = e.Result as List<FirmwarePackBase>;
            if (Recloser.Series == eDevSeries.Rc5)
            {
                // The list is rebound as the concrete pack type so the grid's field names (MPMver,
                // CMrevsStr and so on) resolve against that type's properties.
                BindingList<RC5FirmwarePack> bl = new BindingList<RC5FirmwarePack>();
                foreach (var item in packs)
                    bl.Add(item as RC5FirmwarePack);
                gcFirmware.DataSource = bl;
            }
            else if (Recloser.Series == eDevSeries.Cm15)
            {
                BindingList<CM15FirmwarePack> bl = new BindingList<CM15FirmwarePack>();
                foreach (var item in packs)
                    bl.Add(item as CM15FirmwarePack);
                gcFirmware.DataSource = bl;
            }

            gvFirmware.OptionsFilter.UseNewCustomFilterDialog = false;
            // The grid starts filtered to compatible packs only, and then to the chosen update
            // type.
            colIsCompatible.FilterInfo = new ColumnFilterInfo(ColumnFilterType.Value, null,
               Helper.Fill("[{0}] == true", colIsCompatible.FieldName));
            ActualizeUpdateTypeFilter();

            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                // The row indicator is sized to fit the widest row number. Example: for 120 packs
                // the width is 14 plus the measured width of "120" plus 3, which leaves room for
                // the 15-pixel offset used in gridView_CustomDrawRowIndicator.
                var stringSize = this.gvFirmware.Appearance.Row.CalcTextSize(g, packs.Count.ToString(), 80);
                this.gvFirmware.IndicatorWidth = 14 + (int)stringSize.Width + 3;
            }

            this.lciFirmwareGrid.ContentVisible = true;

            // Called by hand to validate the initially focused row, since binding may not raise
            // FocusedRowChanged.
            gvFirmware_FocusedRowChanged(null, null);
        }
        private void bsFirmwarePacks_CurrentChanged(object sender, EventArgs e)
        {
            pageFromStorage.AllowNext = FirmwareFromStorage != null && FirmwareFromStorage.IsCompatible;
        }
        #endregion Loading Packages from storage

        /// <summary>
        /// The path editor is read-only, so packs change only through its buttons: Delete clears
        /// the pack and Ellipsis opens a file picker filtered to the series' pack extension.
        /// </summary>
        private void beFirmwarePackPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                FirmwareFromFile = null;
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                eDevSeries devSeries = Recloser.Series;
                string packFilter = "";
                if (devSeries == eDevSeries.Rc5)
                    packFilter = RC5FirmwarePack.EXT;
                else if (devSeries == eDevSeries.Cm15)
                    packFilter = CM15FirmwarePack.EXT;
                else
                    throw new UnsupportedDevSeriesException(devSeries);

                // The filter is rebuilt on each open because LocalizeControls sets a generic one.
                openFileDialog1.Filter = T.FirmwarePacks.Get(Lang) + "|*" + packFilter;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // A pack that fails to load is reported in an error dialog and the
                        // previous FirmwareFromFile is kept.
                        FirmwareFromFile = CreatePack(openFileDialog1.FileName);
                    }
                    catch (Exception ex)
                    {
                        frmError.ShowError(T.S131.Get(Lang), ex);
                    }
                }
            }
        }
        /// <summary>
        /// Re-validation lets a tick on the override enable Next at once, and removing the tick
        /// disable it.
        /// </summary>
        private void ceIgnoreFromFileErrors_CheckedChanged(object sender, EventArgs e)
        {
            ValidateFirmwareFromFile();
        }

        /// <summary>
        /// The Finish button shows only while SelectedFirmwarePack is non-null. The event is raised
        /// again by LayoutChanged in the risk checkbox handler.
        /// </summary>
        private void wizardControl1_CustomizeCommandButtons(object sender, DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e)
        {
            var pack = this.SelectedFirmwarePack;
            e.FinishButton.Visible = pack != null;
        }
        /// <summary>
        /// Forces the wizard to re-run CustomizeCommandButtons and redraw its buttons after the
        /// risk checkbox changes.
        /// </summary>
        private void ceIUnderstandRisk_CheckedChanged(object sender, EventArgs e)
        {
            wizardControl1.LayoutChanged();
        }

        /// <summary>
        /// Switches the welcome page between its error view and its normal view. The error view
        /// blocks Next, clears the proceed text, and shows the message, spacer and override while
        /// hiding the installed-version and source groups. BeginUpdate/EndUpdate apply these
        /// changes as one layout pass.
        /// </summary>
        private void ToggleSysStateErrors(bool visible)
        {
            this.pageWelcome.AllowNext = !visible;
            pageWelcome.ProceedText = visible ?
                null :
                T.S599.Get(Lang);

            lcWelcome.BeginUpdate();
            lciErrors.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            esErrors.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciIgnoreSysStateErrors.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lcgCurrentlyInstalled.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcgFirmwareSource.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcWelcome.EndUpdate();
        }
        /// <summary>
        /// Run at load and on every timer tick. While the override is unticked, any error rebuilds
        /// the message and forces the wizard back to the welcome page, so a state change on a later
        /// page still pulls the user back.
        /// </summary>
        private void ValidateSysState()
        {
            if (!ceIgnoreSysStateErrors.Checked)
            {
                var errors = GetErrors();
                if (errors.Count > 0)
                {
                    var message = T.S160.Get(Lang) + Helper.Join(errors, Environment.NewLine);
                    message += Environment.NewLine + Environment.NewLine + T.UpdateWarn.Get(Lang);
                    lMessage.Text = message;

                    ToggleSysStateErrors(true);
                    // Setting SelectedPage programmatically jumps to welcome from whatever page is
                    // open.
                    wizardControl1.SelectedPage = this.pageWelcome;
                    return;
                }
            }

            ToggleSysStateErrors(false);
        }

        /// <summary>
        /// An initial check runs before the timer starts, so errors show at once rather than after
        /// the first 500 ms tick.
        /// </summary>
        private void frmLoad(object sender, EventArgs e)
        {
            ValidateSysState();
            timerCheckSysState.Start();
        }
        /// <summary>
        /// Ticking the override stops the periodic check and restores the normal welcome view. The
        /// handler acts only on the checked state.
        /// </summary>
        private void ceIgnoreSysStateErrors_CheckedChanged(object sender, EventArgs e)
        {
            if (ceIgnoreSysStateErrors.Checked)
            {
                timerCheckSysState.Stop();
                ToggleSysStateErrors(false);
            }
        }
        private void timerCheckSysState_Tick(object sender, EventArgs e)
        {
            ValidateSysState();
        }

        #region Cofiguring firmware grid

        /// <summary>
        /// Draws 1-based row numbers in small gray text in the indicator column, and only when the
        /// view is not grouped. The auto-filter row is left to default drawing.
        /// </summary>
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.Info.IsRowIndicator && view.GroupCount == 0)
            {
                if (e.Info.Kind == DevExpress.Utils.Drawing.IndicatorKind.Row)
                {
                    if (view.IsFilterRow(e.RowHandle)) return;
                    string indicator = (e.RowHandle + 1).ToString();

                    // The indicator font is shrunk to 6 points and the default indicator is
                    // painted first; the number is then drawn 15 pixels right of the indicator's
                    // left edge.
                    e.Appearance.Font = e.Cache.GetFont(new Font(e.Appearance.Font.FontFamily, 6), FontStyle.Regular);

                    e.Painter.DrawObject(e.Info);
                    Rectangle r = new Rectangle(e.Bounds.X + 15, e.Bounds.Y,
                        e.Bounds.Width - 3,
                     e.Bounds.Height);
                    Brush br = e.Cache.GetSolidBrush(Color.Gray);
                    e.Appearance.DrawString(e.Cache, indicator, r, br);

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// For Rc5 the three module version columns are shown through RC5Helper.VerToUIString
        /// rather than Version.ToString. MPM follows DevMode, while PSM and DRVM always pass true.
        /// </summary>
        private void gvFirmware_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            // Non-data rows, such as the auto-filter row, keep their default text.
            if (!view.IsDataRow(e.RowHandle))
                return;

            if (Recloser != null && Recloser.Series == eDevSeries.Rc5)
            {
                if (e.Column == this.colMPMVer)
                {
                    e.DisplayText = RC5Helper.VerToUIString(eSoftTypes.MPM, (e.CellValue as System.Version), this.DevMode);
                }
                else if (e.Column == this.colPSMVer)
                {
                    e.DisplayText = RC5Helper.VerToUIString(eSoftTypes.PSM, (e.CellValue as System.Version), true);
                }
                else if (e.Column == this.colDRVMVer)
                {
                    e.DisplayText = RC5Helper.VerToUIString(eSoftTypes.DRVM, (e.CellValue as System.Version), true);
                }
            }

            return;
        }

        private void gvFirmware_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ValidateFirmwareFromStorage();
        }

        #endregion Cofiguring firmware grid



        /// <summary>
        /// Lets each loaded pack mark itself as an upgrade or downgrade against what is installed:
        /// Rc5 packs use the three installed module versions, Cm15 packs use the recloser firmware
        /// version. A null list does nothing, and a pack of any other type throws.
        /// </summary>
        private void SetUpdateState(System.Collections.IList list)
        {
            if (list == null)
                return;

            var rcFwVer = RecloserHelper.GetFwVer(Recloser);
            Version drvmVer = null, mpmVer = null, psmVer = null;
            if (Recloser.Series == eDevSeries.Rc5)
            {
                foreach (var pair in this.ModulesCurFwVers)
                {
                    if (pair.Type == eSoftTypes.MPM)
                        mpmVer = pair.CurrentVer;
                    else if (pair.Type == eSoftTypes.PSM)
                        psmVer = pair.CurrentVer;
                    else if (pair.Type == eSoftTypes.DRVM)
                        drvmVer = pair.CurrentVer;
                }
            }

            foreach (var pack in list)
            {
                if (pack is RC5FirmwarePack)
                    (pack as RC5FirmwarePack).SetUpdateType(mpmVer, psmVer, drvmVer);
                else if (pack is CM15FirmwarePack)
                    (pack as CM15FirmwarePack).SetUpdateType(rcFwVer);
                else
                    throw new UnsupportedDevSeriesException(Recloser.Series);
            }
        }

        /// <summary>
        /// Update types are recomputed and the filter is replaced inside one data update, so the
        /// grid refreshes once.
        /// </summary>
        private void rgUpdateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gvFirmware.BeginDataUpdate();
            SetUpdateState(gcFirmware.DataSource as System.Collections.IList);
            ActualizeUpdateTypeFilter();
            this.gvFirmware.EndDataUpdate();
        }

        /// <summary>
        /// Toggling Skip re-runs the whole DSP restore check, which sets Next on the additional
        /// page.
        /// </summary>
        private void ceSkipRestoreConnStngs_CheckedChanged(object sender, EventArgs e)
        {
            this.ValidateAdditionalOptions();
        }

        #region Skin excluded

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Persists the window placement, the source radio index, the grid column layout and the
        /// two read-before-update checkboxes. The index is later applied by LoadSettings.
        /// </summary>
        private void SaveSettings()
        {
            VeltaRio.UIS.UISettings.S.SaveWnd(this);

            VeltaRio.UIS.UISettings.S.frmUploadFirmwareWizard_PackageSource = rgPackageSource.SelectedIndex;
            VeltaRio.UIS.UISettings.S.frmUploadFirmwareWizard_FirmwareGridCols = OBDETO.UI.UIS.UisColumn.Create(gvFirmware);

            VeltaRio.UIS.UISettings.S.frmUploadFirmwareWizard_ReadAllSettings_Checked = ceReadAllSettings.Checked;
            VeltaRio.UIS.UISettings.S.frmUploadFirmwareWizard_ReadAllLogs_Checked = ceReadAllJournals.Checked;
        }
        /// <summary>
        /// The saved SelectedIndex refers to the designer's item order: 0 is Local file and 1 is
        /// Storage.
        /// </summary>
        private void LoadSettings()
        {
            VeltaRio.UIS.UISettings.S.ApplyWnd(this);

            rgPackageSource.SelectedIndex = VeltaRio.UIS.UISettings.S.frmUploadFirmwareWizard_PackageSource;

            ceReadAllSettings.Checked = VeltaRio.UIS.UISettings.S.frmUploadFirmwareWizard_ReadAllSettings_Checked;
            ceReadAllJournals.Checked = VeltaRio.UIS.UISettings.S.frmUploadFirmwareWizard_ReadAllLogs_Checked;
        }

        #endregion Skin excluded

        #region Localization
        /// <summary>
        /// Returns the localized caption for a source. Undefined gets an empty string.
        /// </summary>
        private static string GetFirmwareSourceName(eFirmwareSources src, eLangs lang)
        {
            if (src == eFirmwareSources.Storage)
                return T.S509.Get(lang);
            else if (src == eFirmwareSources.LocalFile)
                return T.S510.Get(lang);

            return "";
        }
        /// <summary>
        /// Replaces the designer's captions, tooltips, page texts and dialog filter with strings
        /// for the given language. It also points the help provider at the help file for that
        /// language.
        /// </summary>
        private void LocalizeControls(eLangs lang)
        {
            colIsCompatible.Caption = T.S503.Get(lang);
            colStatus.Caption = T.S504.Get(lang);

            // These wizard buttons take their text from the Lang field. The constructor assigns
            // Lang before calling, so it matches lang.
            this.wizardControl1.FinishText = T.Start.Get(Lang);
            this.wizardControl1.PreviousText = T.S598.Get(Lang);
            this.wizardControl1.NextText = T.S597.Get(Lang);
            this.wizardControl1.CancelText = T.Cancel.Get(Lang);

            pageWelcome.Text = T.S506.Get(lang);
            pageWelcome.ProceedText = T.S599.Get(lang);

            //
            // rgUpdateType
            //
            eUpdateTypes eUpdateType;
            // Radio captions are matched by each item's value, not by position, so reordering the
            // designer items keeps the labels right.
            foreach (DevExpress.XtraEditors.Controls.RadioGroupItem item in rgUpdateType.Properties.Items)
            {
                eUpdateType = (eUpdateTypes)Convert.ToInt32(item.Value);

                if (eUpdateType == eUpdateTypes.Upgrade)
                    item.Description = T.S507.Get(lang);
                else if (eUpdateType == eUpdateTypes.Downgrade)
                    item.Description = T.S508.Get(lang);
            }
            eFirmwareSources eFwSrc;
            foreach (DevExpress.XtraEditors.Controls.RadioGroupItem item in rgPackageSource.Properties.Items)
            {
                eFwSrc = (eFirmwareSources)Convert.ToInt32(item.Value);
                item.Description = GetFirmwareSourceName(eFwSrc, lang);
            }
            lcgCurrentlyInstalled.Text = T.S347.Get(lang);

            lcgFirmwareSource.Text = T.S513.Get(lang);

            lciFirmwareSource.Text = T.S513.Get(lang);
            lciUpdateType.Text = T.S516.Get(lang);

            //
            // pageFromStorage
            //
            this.pageFromStorage.DescriptionText = T.S517.Get(lang);
            this.pageFromStorage.Text = T.S518.Get(lang);

            this.colPath.Caption = T.S519.Get(lang);
            this.colFilename.Caption = T.S520.Get(lang);
            this.colMPMVer.Caption = T.MPM.Get(lang);
            this.colMPMVer.ToolTip = T.MPM_Descr.Get(lang);
            this.colPSMVer.Caption = T.PSM.Get(lang);
            this.colPSMVer.ToolTip = T.PSM_Descr.Get(lang);
            this.colDRVMVer.Caption = T.DRVM.Get(lang);
            this.colDRVMVer.ToolTip = T.DRVM_Descr.Get(lang);
            this.colIOMver.ToolTip = T.IOM_Descr.Get(lang);
            this.colCPMVer.ToolTip = T.CPM_Descr.Get(lang);
            this.colHostVer.ToolTip = T.HostModule_Descr.Get(lang);
            this.colCommsVer.ToolTip = T.CommsModule_Descr.Get(lang);
            this.colDate.Caption = T.S526.Get(lang);
            this.colUpdateType.Caption = T.S527.Get(lang);
            this.colName.Caption = T.S295.Get(lang);
            //
            // pageCompletion
            //
            pageCompletion.FinishText = T.S530.Get(lang);
            pageCompletion.ProceedText = T.S531.Get(lang);
            pageCompletion.Text = T.S532.Get(lang);
            ceIUnderstandRisk.Properties.Caption = T.S533.Get(lang);
            ceReadAllSettings.Properties.Caption = T.S536.Get(lang);
            ceReadAllJournals.Properties.Caption = T.S537.Get(lang);

            this.labelControl1.Text = T.S538.Get(lang);
            layoutControlItem7.Text = T.S539.Get(lang);
            //
            // pageFromFile
            //
            pageFromFile.DescriptionText = T.S540.Get(lang);
            pageFromFile.Text = T.S541.Get(lang);
            lFromFileErrors.Text = T.CompatibilityErrors.Get(lang);
            ceIgnoreFromFileErrors.Properties.Caption = T.ContinueAnyway.Get(lang);
            //
            // pageAdditional
            //
            pageAdditional.DescriptionText = "";
            pageAdditional.Text = T.Additional_options.Get(lang);

            // This generic filter is replaced in beFirmwarePackPath_ButtonClick with one for the
            // recloser's pack extension each time the dialog opens.
            openFileDialog1.Filter = T.S545.Get(lang);

            layoutControlGroup6.Text = T.S347.Get(lang);
            
            this.ceIgnoreSysStateErrors.Text = T.ContinueAnyway.Get(lang);
            this.ceSkipRestoreConnStngs.Text = T.Skip.Get(lang);
            this.lRestoreConnStngsHeader.Text = T.OBDETO_will_try_to_restore_conn_stngs.Get(lang);

            this.Text = T.S547.Get(lang);

            // The help namespace is set per language, and the designer's help keyword and topic
            // navigator resolve against it.
            this.helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }
        #endregion Localization
    }
}
