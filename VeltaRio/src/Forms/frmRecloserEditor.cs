/*
 * Modal dialog that creates or edits a recloser node. Each public constructor fixes the mode (new,
 * new from detected hardware, or edit), sets the feeder and then the Recloser property, which
 * fills every editor from the node. The series, functionality, model and subfunctionality combos
 * form a cascade: changing one rebuilds the lists below it, then refreshes the picture, the
 * description text and the warning banner. Reading Recloser writes the editor values back into the
 * node, so any comparison with the node's old values must happen before that read. OK validates
 * into an error provider; in edit mode a type change either converts existing settings on a
 * background worker or deletes them before the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using CYDENOR.Common;
using OBDETO;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Loaders;
using OBDETO.AllDevices.RC5;
using OBDETO.CM15;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;
using MellaVan.Data;
using MellaVan.Data.DAL;
using VeltaRio.Properties;
using VeltaRio.UIS;
using RecloserNode = OBDETO.Data.Nodes.RecloserNode;
using OBDETO.RC5;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Редактор рекловера
    /// </summary>
    public partial class frmRecloserEditor : Form
    {
        /// <summary>
        /// Chosen by whichever public constructor runs, and fixed after that; ToggleEditors and
        /// ToggleDeviceIdEditor use it to decide which editors stay editable.
        /// </summary>
        private enum eMode
        {
            /// <summary>
            /// Новый пустой рекловер
            /// </summary>
            New,
            /// <summary>
            /// Новый автоопределяемый рекловер
            /// </summary>
            NewAutoDetected,
            /// <summary>
            /// Редактирование свойств рекловера
            /// </summary>
            Edit
        }

        private readonly eMode _mode;

        /// <summary>
        /// Set only by the edit constructor and passed on to the settings conversion loader; in the
        /// other modes it keeps its default of false.
        /// </summary>
        private readonly bool DevMode;

        private readonly eBuildTypes BuildType;

        private readonly eLangs Lang;

        private readonly Metabase Meta;

        /// <summary>
        /// Holds the device ID typed before Autodetect was checked, so unchecking it can restore
        /// that text when the node has no stored ID.
        /// </summary>
        private string _lastSN;

        private FeederNode _feeder;

        /// <summary>
        /// False while the Recloser setter is loading editors. ActualizeCMImage and
        /// ActualizeWarning return early while it is false, so the combo events raised during
        /// loading do not act on a half-filled selection.
        /// </summary>
        private bool _recloserDataReady;

        private RecloserNode _recloser;

        private frmRecloserEditor()
        {
            // Runs before every public constructor body, so the series list already exists when
            // Recloser is assigned there.
            InitializeComponent();

            UiHelper.MakeCheckBoxWhite(ceAutodetectDeviceId);

            LoadDevSeriesSelector();

            lCMDescription.Text = null;
            lciWarning.Visibility = LayoutVisibility.Never;

            // Overrides the designer height of 670. The public constructors call LoadSettings
            // after this runs.
            Size = new Size(this.Size.Width, 600);
        }

        /// <summary>
        /// Редактор для нового рекловера
        /// </summary>
        /// <param name="name">Имя рекловера</param>
        /// <param name="feeder">Фидер, к которому будет привязан рекловер (или null)</param>
        /// <param name="meta">Список системных енумов</param>
        /// <param name="lang">Язык</param>
        public frmRecloserEditor(string name, FeederNode feeder, Metabase meta, eLangs lang) : this()
        {
            // Plain new recloser: the feeder is supplied by the caller, so the header and the
            // feeder-selector tab stay hidden.
            _mode = eMode.New;
            Lang = lang;
            Meta = meta;
            LocalizeControls(lang);

            LoadSettings();

            // A null feeder keeps OK disabled, and this mode has no feeder selector to supply one
            // later.
            Feeder = feeder;
            eDevSeries series = eDevSeries.RC5;
            int rctype = -1;

            // A stored series greater than zero replaces the RC5 default, so the dialog starts on
            // the series chosen the last time OK was pressed in New mode.
            if (UISettings.S.frmRecloserEditor_DevSeries > 0)
            {
                series = (eDevSeries) UISettings.S.frmRecloserEditor_DevSeries;
            }

            // Type -1 is passed as the initial type; the Recloser setter then derives the
            // functionality and model shown for it through RecloserHelper.
            Recloser = new OBDETO.Data.Nodes.RecloserNode(name, series, rctype);

            this.Text = T.S132.Get(Lang);

            lciHeader.Visibility = LayoutVisibility.Never;
            sepHeader.Visibility = LayoutVisibility.Never;
            lcgFeederSelector.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Редактор для нового автоопределяемого рекловера
        /// </summary>
        /// <param name="info">Информация об оборудовании, на котором найден автоопределяемый рекловер</param>
        /// <param name="tree">Дерево объектов, к которому нужно будет привязать новый рекловер</param>
        /// <param name="currentNode">Текущий объект в дереве</param>
        /// <param name="meta">Список системных енумов</param>
        /// <param name="lang">Язык</param>
        public frmRecloserEditor(string name, RC5BaseInfo info, FeederTree tree, BaseNode currentNode, Metabase meta, eLangs lang) : this()
        {
            // Recloser found on connected hardware: its serial number, firmware and type come from
            // info, and the feeder is found from the tree node the user had selected.
            _mode = eMode.NewAutoDetected;
            Lang = lang;
            Meta = meta;
            LocalizeControls(lang);

            LoadSettings();

            FeederNode feed = null;
            BaseNode select = null;

            // How the feeder is resolved. A feeder node is used directly. For a database or folder
            // node, exactly one feeder among its children is used, and several feeders make the
            // selector start at that node. A database with no feeders throws. A folder with no
            // feeders climbs its parents to the database node and starts the selector there. A
            // recloser node uses its parent if that is a feeder. A null or detached node leaves
            // both feeder and start node null.
            if (currentNode != null && !currentNode.IsDetached)
            {
                if (currentNode is FeederNode)
                {
                    feed = currentNode as FeederNode;
                }
                else if (currentNode is DatabaseNode)
                {
                    BaseNode[] feedNodes = currentNode.GetChilds(true).Where(o => o is FeederNode).ToArray();

                    if (feedNodes.Length == 1)
                    {
                        feed = feedNodes[0] as FeederNode;
                    }
                    else if (feedNodes.Length > 1)
                    {
                        select = currentNode;
                    }
                    else
                    {
                        throw new Exception("No feeders");

                    }
                }
                else if (currentNode is FolderNode)
                {
                    BaseNode[] feedNodes = currentNode.GetChilds(true).Where(o => o is FeederNode).ToArray();

                    if (feedNodes.Length == 1)
                    {
                        feed = feedNodes[0] as FeederNode;
                    }
                    else if (feedNodes.Length > 1)
                    {
                        select = currentNode;
                    }
                    else
                    {
                        BaseNode db = currentNode.GetParent();

                        // Climbs until a DatabaseNode is reached; that node becomes the selector's
                        // starting point.
                        while (!(db is DatabaseNode))
                        {
                            db = db.GetParent();

                        }

                        select = db;
                    }
                }
                else if (currentNode is RecloserNode)
                {
                    feed = currentNode.GetParent() as FeederNode;
                }
            }

            Feeder = feed;

            name = Helper.Fill(T.S133.Get(Lang), name, info.DevSerialNo);
            // The series is always RC5 here, and the type comes straight from the detected
            // hardware.
            var recloser = new RecloserNode(name, eDevSeries.RC5, info.RCType);
            recloser.DeviceId = info.DevSerialNo.ToString();
            recloser.FirmwareVersion = info.MPMVersionString;
            // Records the moment of this detection as the last connection time.
            recloser.LastConnectTime = DateTime.Now;
            Recloser = recloser;

            this.Text = T.S132.Get(Lang);

            lciHeader.Visibility = LayoutVisibility.Always;
            sepHeader.Visibility = LayoutVisibility.Always;

            // The selector tab appears only when no feeder could be resolved; picking a node there
            // sets Feeder through ctrlNodeSelector1_OnSelectedNodeChanged.
            if (Feeder == null)
            {
                lcgFeederSelector.Visibility = LayoutVisibility.Always;
                ctrlNodeSelector1.InitAsSingleFeederSelector(tree, lang, select);
            }
            else
            {
                lcgFeederSelector.Visibility = LayoutVisibility.Never;
            }

            // The device ID in this mode comes from the hardware, so the Autodetect check box is
            // hidden; ToggleDeviceIdEditor also leaves the ID field read-only because the mode is
            // neither New nor Edit.
            lciAutodetectDeviceId.ContentVisible = false;
        }

        /// <summary>
        /// Редактор существующего рекловера
        /// </summary>
        /// <param name="recloser">Рекловер</param>
        /// <param name="meta">Список системных енумов</param>
        /// <param name="lang">Язык</param>
        /// <param name="devMode">On если режим разработчика</param>
        /// <param name="buildType">Тип сборки</param>
        public frmRecloserEditor(RecloserNode recloser, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType) : this()
        {
            _mode = eMode.Edit;
            Lang = lang;
            Meta = meta;
            DevMode = devMode;
            BuildType = buildType;
            LocalizeControls(lang);

            LoadSettings();

            // The feeder is read from the node's own position in the tree; no selector is shown in
            // this mode.
            Feeder = recloser.GetFeeder();
            Recloser = recloser;

            this.Text = T.S135.Get(Lang);

            lciHeader.Visibility = LayoutVisibility.Never;
            sepHeader.Visibility = LayoutVisibility.Never;
            lcgFeederSelector.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Фидер, к которому привязывается рекловер
        /// </summary>
        public FeederNode Feeder
        {
            get
            {
                return _feeder;
            }
            // OK is enabled only while a feeder is set, and the inherited voltage and frequency
            // group is shown only then.
            private set
            {
                _feeder = value;

                if (value != null)
                {
                    teRateVoltage.EditValue = value?.RatedVoltage ?? 0;
                    teRatedFreq.EditValue = value.RatedFrequency;
                    lcgInheritedProps.Visibility = LayoutVisibility.Always;
                    bOK.Enabled = true;
                }
                else
                {
                    lcgInheritedProps.Visibility = LayoutVisibility.Never;
                    bOK.Enabled = false;
                }
            }
        }

        private eDevSeries SelectedDevSeries
        {
            get
            {
                // Casts EditValue directly, unlike the other Selected properties, which map a null
                // EditValue to Undefined or null.
                return (eDevSeries)icbDevSeries.EditValue;
            }
            set
            {
                icbDevSeries.EditValue = value;
            }
        }

        private eCMFunctionality SelectedFunctionality
        {
            get
            {
                if (icbFunctionality.EditValue == null)
                {
                    return eCMFunctionality.Undefined;
                }

                return (eCMFunctionality) icbFunctionality.EditValue;

            }
            set
            {
                icbFunctionality.EditValue = value;
            }
        }

        private int? SelectedModel
        {
            get
            {
                if (icbModel.EditValue == null)
                {
                    return null;
                }

                // Model items are added with int values (see LoadModelSelector), so this unboxes
                // to int rather than to eCM15Type.
                return (int)icbModel.EditValue;
            }
            set
            {
                icbModel.EditValue = value;
            }
        }

        private int? SelectedSubFunctionality
        {
            get
            {
                if (icbSubFunctionality.EditValue == null)
                {
                    return null;
                }

                return (int)icbSubFunctionality.EditValue;

            }
            set
            {
                icbSubFunctionality.EditValue = value;
            }
        }

        /// <summary>
        /// Рекловер
        /// </summary>
        public RecloserNode Recloser
        {
            // A side effect of every read: the current editor values, including an RCType built
            // from series, functionality and model, are copied into the node. Code that compares
            // the node's old RCType or SubFunctionality with the selection, such as
            // NeedConvertSettings, must run before this getter.
            get
            {
                if (_recloser != null)
                {
                    _recloser.Name = teName.Text;
                    _recloser.Description = meDescription.Text;
                    _recloser.DeviceId = teDeviceID.Text.IsEmpty() ? null : teDeviceID.Text.Trim();
                    _recloser.Series = SelectedDevSeries;
                    _recloser.RCType = Convert.ToInt32(RecloserHelper.GetRCType(SelectedDevSeries, SelectedFunctionality, SelectedModel));
                    _recloser.SubFunctionality = SelectedSubFunctionality;
                }

                return _recloser;
            }
            private set
            {
                // Cleared first so the image and warning refreshes set off by the combo changes
                // below are skipped until the whole selection is loaded.
                _recloserDataReady = false;
                _recloser = value;

                if (value == null)
                {
                    SelectedDevSeries = eDevSeries.RC5;
                    SelectedFunctionality = eCMFunctionality.Undefined;
                    SelectedModel = null;
                    SelectedSubFunctionality = null;
                }
                else
                {
                    // The node is assigned once per constructor; FormClosing removes this handler
                    // again.
                    _recloser.OnlineChanged += _recloser_OnlineChanged;

                    // The series is set before the functionality, so any list rebuild caused by
                    // the series change cannot override the functionality taken from the node.
                    SelectedDevSeries = value.Series;
                    SelectedFunctionality = RecloserHelper.GetFunctionality(value.Series, (int)value.RCType);
                    SelectedModel = RecloserHelper.GetModel(value.Series, (int) value.RCType)?.ToInt();
                    SelectedSubFunctionality = value.SubFunctionality;
                }
                // Called directly to rebuild the model and subfunctionality lists for the
                // selection just set, with the errors cleared.
                icbFunctionality_SelectedIndexChanged(null, null);
                teName.Text = value?.Name;
                teName.Properties.MaxLength = value?.NameMaxLen ?? 100;
                teDeviceID.EditValue = value?.DeviceId;
                // Autodetect starts checked only for a node with no device ID outside New mode, so
                // a brand-new recloser always starts with the ID field in use.
                ceAutodetectDeviceId.Checked = value != null && value.DeviceId == null && _mode != eMode.New;
                meDescription.Text = value?.Description;
                lciFwVer.Visibility = value != null && !value.FirmwareVersion.IsEmpty() ? LayoutVisibility.Always : LayoutVisibility.Never;
                teFwVer.Text = value?.FirmwareVersion;
                // Set before the last refreshes so that ActualizeCMImage and ActualizeWarning
                // actually run with the complete selection.
                _recloserDataReady = true;
                ActualizeCMImage();
                ToggleEditors();
            }
        }

        private void ToggleDeviceIdEditor(bool online)
        {
            // The ID is editable only in New or Edit mode, with Autodetect unchecked and the
            // recloser offline. In NewAutoDetected it is always read-only.
            SetEditable(teDeviceID, _mode.In(eMode.New, eMode.Edit) && !ceAutodetectDeviceId.Checked && !online);
        }

        private void ToggleEditors()
        {
            bool ol = _recloser != null && _recloser.Online;
            // The series can change only while creating a plain new recloser; the type editors are
            // also locked while the device is online.
            SetEditable(icbDevSeries, _mode.In(eMode.New));
            SetEditable(icbFunctionality, _mode.In(eMode.New, eMode.Edit) && !ol);
            SetEditable(icbModel, _mode.In(eMode.New, eMode.Edit) && !ol);
            SetEditable(icbSubFunctionality, _mode.In(eMode.New, eMode.Edit) && !ol);
            SetEditable(ceAutodetectDeviceId, _mode.In(eMode.New, eMode.Edit) && !ol);

            ToggleDeviceIdEditor(ol);
            ActualizeWarning();
        }

        private void _recloser_OnlineChanged(CMOnlineChangedEventArgs e)
        {
            ToggleEditors();
        }

        /// <summary>
        /// Applies only when the node already has three-phase system settings. Returns true when a
        /// defined functionality differs from the node's, when both old and new models are known
        /// and differ (for example an RC7 node on CM15_4 with CM15_5 now selected), or when a
        /// subfunctionality is selected and differs from the stored one.
        /// </summary>
        private bool NeedConvertSettings()
        {
            if (_recloser != null && RecloserHelper.SettingsExists(_recloser, eCMSettingsKinds.ThreePhase, eWellknownObjects.SysStngs))
            {
                if (RecloserHelper.GetFunctionality(_recloser) != SelectedFunctionality && SelectedFunctionality != eCMFunctionality.Undefined)
                {
                    return true;
                }

                // Reads RCType from _recloser directly rather than from the Recloser getter, which
                // would overwrite it with the new selection.
                Enum oldModel = RecloserHelper.GetModel(_recloser.Series, _recloser.RCType);
                Enum newModel = RecloserHelper.GetModel(SelectedDevSeries, RecloserHelper.GetRCType(SelectedDevSeries, SelectedFunctionality, SelectedModel).ToInt());

                if (oldModel != null && newModel != null && oldModel.ToInt() != newModel.ToInt())
                {
                    return true;
                }

                if (SelectedSubFunctionality != null)
                {
                    int? oldSub = _recloser.SubFunctionality;
                    int? newSub = SelectedSubFunctionality;

                    if (oldSub != newSub || oldSub == null != (newSub == null))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True only when settings exist and the user switched functionality to Undefined (the
        /// Autodetect item).
        /// </summary>
        private bool NeedDeleteSettings()
        {
            if (_recloser != null && RecloserHelper.SettingsExists(_recloser, eCMSettingsKinds.ThreePhase, eWellknownObjects.SysStngs))
            {
                if (RecloserHelper.GetFunctionality(_recloser) != SelectedFunctionality && SelectedFunctionality == eCMFunctionality.Undefined)
                {
                    return true;
                }
            }

            return false;
        }

        private static void SetEditable(BaseEdit edit, bool canEdit)
        {
            edit.Properties.ReadOnly = !canEdit;
            edit.Properties.AllowFocused = canEdit;

            // Read-only combos also lose their drop-down button and check edits are disabled as
            // well, so locked fields also look locked.
            if (edit is ImageComboBoxEdit)
            {
                var imageCombo = edit as ImageComboBoxEdit;
                imageCombo.Properties.Buttons[0].Visible = canEdit;
            }
            else if (edit is DevExpress.XtraEditors.CheckEdit)
            {
                edit.Enabled = canEdit;
            }
        }

        /// <summary>
        /// RC5 has one fixed picture. RC7 picks a picture by CM15 type, and returns null for no
        /// model or a type with no case here, such as CM15_CYDENOR_Power_B1. Any other series
        /// throws.
        /// </summary>
        private static Image GetModelImage(eDevSeries series, int? model)
        {
            if (series == eDevSeries.RC5)
            {
                return Resources.rc5;
            }
            else if (series == eDevSeries.RC7)
            {
                if (model != null)
                {
                    switch ((eCM15Type) model.Value)
                    {
                        case eCM15Type.CM15_2:
                            return Resources.cm15_2;
                        case eCM15Type.CM15_3:
                            return Resources.cm15_3;
                        case eCM15Type.CM15_4:
                            return Resources.cm15_4;
                        case eCM15Type.CM15_5:
                            return Resources.cm15_5;
                        case eCM15Type.CM15_6:
                            return Resources.cm15_6;
                    }
                }

                return null;
            }
            else
            {
                throw new UnsupportedDevSeriesException(series);
            }
        }

        /// <summary>
        /// Undefined is never returned here; LoadFunctionalitySelector adds it as the first,
        /// Autodetect, item.
        /// </summary>
        private static eCMFunctionality[] GetFunctionalities(eDevSeries series)
        {
            if (series == eDevSeries.RC5)
            {
                return new[]
                {
                    eCMFunctionality.SCADA,
                    eCMFunctionality.AutoRecloser
                };
            }
            else if (series == eDevSeries.RC7)
            {
                return new[]
                {
                    eCMFunctionality.SCADA,
                    eCMFunctionality.AutoRecloser,
                    eCMFunctionality.Relay,
                    eCMFunctionality.RelayWithAvtApvUrov,
                    eCMFunctionality.Lab,
                    eCMFunctionality.LabFreq,
                    eCMFunctionality.LabDisturb
                };
            }
            else
            {
                throw new UnsupportedDevSeriesException(series);
            }
        }

        /// <summary>
        /// Model choices allowed for each functionality. Undefined and any value not listed fall to
        /// default and return null, which leaves the model list empty.
        /// </summary>
        private static eCM15Type[] GetCM15typesFor(eCMFunctionality functionality)
        {
            switch (functionality)
            {
                case eCMFunctionality.SCADA:
                case eCMFunctionality.AutoRecloser:
                    return new[] { eCM15Type.CM15_4, eCM15Type.CM15_5, eCM15Type.CM15_6 };
                case eCMFunctionality.Relay:
                    return new[] { eCM15Type.CM15_4, eCM15Type.CM15_5 };
                case eCMFunctionality.RelayWithAvtApvUrov:
                    return new[] { eCM15Type.CM15_2, eCM15Type.CM15_3, eCM15Type.CM15_4, eCM15Type.CM15_5 };
                case eCMFunctionality.Lab:
                    return new[] { eCM15Type.CM15_3, eCM15Type.CM15_CYDENOR_Power_B1, eCM15Type.CM15_5 };
                case eCMFunctionality.LabFreq:
                case eCMFunctionality.LabDisturb:
                    return new[] { eCM15Type.CM15_2, eCM15Type.CM15_3, eCM15Type.CM15_CYDENOR_Power_B1, eCM15Type.CM15_5 };
                default:
                    return null;
            }
        }

        private void LoadDevSeriesSelector()
        {
            var items = icbDevSeries.Properties.Items;

            items.BeginUpdate();
            items.Clear();
            // Series captions are always taken in English, whatever language the form uses.
            items.Add(new ImageComboBoxItem(T.DevSeries_RC5.Get(eLangs.Eng), eDevSeries.RC5));
            items.Add(new ImageComboBoxItem(T.DevSeries_RC7.Get(eLangs.Eng), eDevSeries.RC7));
            items.EndUpdate();
        }

        private void LoadFunctionalitySelector(eDevSeries series)
        {
            var items = icbFunctionality.Properties.Items;

            items.BeginUpdate();
            items.Clear();

            eCMFunctionality[] functionalities = GetFunctionalities(series);

            items.Add(new ImageComboBoxItem(T.Autodetect.Get(Lang), eCMFunctionality.Undefined));

            foreach (eCMFunctionality func in functionalities)
            {
                string name = Meta.GetSysEnumValName(null, eSysEnums.CMFunctionality, (int) func, Lang, true);
                items.Add(new ImageComboBoxItem(name, func));
            }

            items.EndUpdate();

            // Undefined is not in the array, so an Undefined selection is also replaced here, by
            // the first entry (SCADA for both series).
            if (!functionalities.Contains(SelectedFunctionality))
            {
                SelectedFunctionality = functionalities.First();
            }

            // Continues the cascade: a rebuilt functionality list always rebuilds the model list,
            // which in turn rebuilds the subfunctionality list.
            LoadModelSelector(series, SelectedFunctionality);
        }

        private void LoadModelSelector(eDevSeries series, eCMFunctionality functionality)
        {
            if (series == eDevSeries.RC5)
            {
                lciModel.Visibility = LayoutVisibility.Never;
                SelectedModel = null;
            }
            else if (series == eDevSeries.RC7)
            {
                // For RC7 the model row is hidden while functionality is Undefined; RC5 never
                // shows it.
                lciModel.Visibility = functionality == eCMFunctionality.Undefined ? LayoutVisibility.Never : LayoutVisibility.Always;

                var items = icbModel.Properties.Items;

                items.BeginUpdate();
                items.Clear();

                eCM15Type[] types = GetCM15typesFor(functionality);

                if (types != null)
                {
                    foreach (eCM15Type type in types)
                    {
                        string name = Meta.GetSysEnumValName(eDevSeries.RC7, eSysEnums.CMType, (int) type, Lang, true);
                        var item = new ImageComboBoxItem(name, (int)type);
                        items.Add(item);
                    }
                }

                items.EndUpdate();

                if (types != null)
                {
                    // Keeps the current model if the new list allows it, otherwise takes the first
                    // entry. For example, switching to Relay with CM15_6 selected gives CM15_4.
                    if (SelectedModel == null || !types.Contains((eCM15Type)SelectedModel.Value))
                    {
                        SelectedModel = (int) types.First();
                    }
                }
                else
                {
                    SelectedModel = null;
                }
            }
            else
            {
                throw new UnsupportedDevSeriesException(series);
            }

            LoadSubfunctionalitySelector(series, functionality, SelectedModel);
        }

        private void LoadSubfunctionalitySelector(eDevSeries series, eCMFunctionality functionality, int? model)
        {
            if (series == eDevSeries.RC5)
            {
                lciSubfunctionality.Visibility = LayoutVisibility.Never;
                SelectedSubFunctionality = null;
            }
            else if (series == eDevSeries.RC7)
            {
                // The subfunctionality row is visible only when RecloserHelper says this series
                // and functionality have one; the list is still rebuilt either way.
                lciSubfunctionality.Visibility = RecloserHelper.HasSubfunctionality(series, functionality) ? LayoutVisibility.Always : LayoutVisibility.Never;

                var items = icbSubFunctionality.Properties.Items;

                items.BeginUpdate();
                items.Clear();

                // Subfunctionality values depend on the full RC type, so the model is folded into
                // it first.
                int rctype = RecloserHelper.GetRCType(series, functionality, model).ToInt();
                EnumVal[] values = RecloserHelper.GetSubfunctionalityEnumValues(series, functionality, rctype, Meta);

                if (values != null)
                {
                    foreach (EnumVal enumVal in values)
                    {
                        // The Undefined entry is left out of the drop-down, so it can never be
                        // picked.
                        if (enumVal.Value != (int)eRecloserSubfunct.Undefined)
                        {
                            string name = enumVal.Name.GetByLang(Lang, false);
                            var item = new ImageComboBoxItem(name, enumVal.Value);
                            items.Add(item);
                        }
                    }
                }

                items.EndUpdate();

                if (values != null)
                {
                    // The current choice is kept if its value is among those returned, otherwise
                    // the first non-Undefined value is used.
                    if (SelectedSubFunctionality == null || !values.Select(o => o.Value).Contains(SelectedSubFunctionality.Value))
                    {
                        SelectedSubFunctionality = values.First(o => o.Value != (int) eRecloserSubfunct.Undefined).Value;
                    }
                }
                else
                {
                    SelectedSubFunctionality = null;
                }
            }
            else
            {
                throw new UnsupportedDevSeriesException(series);
            }
        }

        private bool ValidateFields()
        {
            // Without a feeder database the check returns false and sets no error; OK is already
            // disabled in that state by the Feeder setter.
            if (Feeder?.Db == null)
            {
                return false;
            }

            // Each failed check below adds an error to its editor instead of returning; the result
            // is read from HasErrors at the end.
            if (SelectedDevSeries == eDevSeries.Undefined)
            {
                dxErrorProvider1.SetError(icbDevSeries, T.Required_field.Get(Lang));
            }

            string name = teName.Text;

            if (name.IsEmpty())
            {
                dxErrorProvider1.SetError(teName, T.Required_field.Get(Lang));
            }

            // Uses _recloser.Id directly, so the node itself is left out of the name comparison.
            string nonUniqueError = frmMain.GetNonUniqueNameError(Feeder, _recloser.Id, name, Lang);

            if (nonUniqueError != null)
            {
                dxErrorProvider1.SetError(teName, nonUniqueError);
            }

            string deviceId = teDeviceID.Text.IsEmpty() ? null : teDeviceID.Text.Trim();

            if (deviceId != null)
            {
                // A duplicate is another node in the same database with the same device ID text
                // and the same series, so one serial number may be used once per series.
                RecloserNode nodeWithSameId = Feeder.Db.Nodes.Where(o => o is RecloserNode).Select(o => o.To<RecloserNode>()).FirstOrDefault(o => o.Id != _recloser.Id && o.DeviceId != null && o.DeviceId == deviceId && o.Series == SelectedDevSeries);

                if (nodeWithSameId != null)
                {
                    var dbNode = Feeder.Db.Nodes.FirstOrDefault(o => o is DatabaseNode);
                    string p = nodeWithSameId.GetReadablePath("\\");

                    dxErrorProvider1.SetError(teDeviceID, Helper.Fill(T.S140.Get(Lang), deviceId, p, dbNode));
                }

                // For RC7 a numeric serial is looked up in the known CM15 serial ranges. If a
                // range is found and the model row is visible, the selected model must match that
                // range's CM type; non-numeric text skips this check.
                if (SelectedDevSeries == eDevSeries.RC7)
                {
                    uint sn = 0;

                    if (uint.TryParse(deviceId, out sn))
                    {
                        CM15_SN_Range find = CM15_SN_Range.Find(sn);

                        if (find != null && lciModel.Visibility != LayoutVisibility.Never)
                        {
                            if (SelectedModel != (int) find.CMtype)
                            {
                                string name2 = Meta.GetSysEnumValName(eDevSeries.RC7, eSysEnums.CMType, (int) find.CMtype, Lang, true);
                                dxErrorProvider1.SetError(icbModel, Helper.Fill(T.Must_be_0_according_to_1.Get(Lang), name2, T.S227.Get(Lang)));
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty ID is allowed only when Autodetect is checked.
                if (!ceAutodetectDeviceId.Checked)
                {
                    dxErrorProvider1.SetError(teDeviceID, T.Required_field.Get(Lang));
                }
            }

            return !dxErrorProvider1.HasErrors;
        }

        private void icbDevSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Errors are cleared by every selection or text change, so an error shown by the last
            // OK stays only until the next edit.
            dxErrorProvider1.ClearErrors();
            LoadFunctionalitySelector(SelectedDevSeries);
            ActualizeCMImage();

            // Toggling the hint button off and on hides the open hint and shows it again built for
            // the newly selected series.
            if (cbDeviceIDHint.Checked)
            {
                cbDeviceIDHint.Checked = false;
                cbDeviceIDHint.Checked = true;
            }
        }

        private void icbFunctionality_SelectedIndexChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();

            // Clearing model and subfunctionality first makes the later loaders start without a
            // stale selection.
            if (SelectedFunctionality == eCMFunctionality.Undefined)
            {
                icbModel.EditValue = null;
                icbSubFunctionality.EditValue = null;
            }

            LoadModelSelector(SelectedDevSeries, SelectedFunctionality);
            ActualizeCMImage();
            ActualizeWarning();
        }

        private void icbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            LoadSubfunctionalitySelector(SelectedDevSeries, SelectedFunctionality, SelectedModel);
            ActualizeCMImage();
            ActualizeWarning();
        }

        private void icbSubFunctionality_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActualizeCMImage();
            ActualizeWarning();
        }

        private void ActualizeCMImage()
        {
            if (!_recloserDataReady)
            {
                return;
            }

            // Undefined shows the unknown-device picture and the autodetect hint instead of a type
            // description.
            if (SelectedFunctionality == eCMFunctionality.Undefined)
            {
                peRecloserImage.Image = Resources.cm15_unknown;
                lCMDescription.Text = T.FunctionalityAutodetectHint.Get(Lang);
            }
            else
            {
                peRecloserImage.Image = GetModelImage(SelectedDevSeries, SelectedModel);

                // The description is built in up to three lines: the RC type's description, then
                // the CM model's, then the subfunctionality's, each added only when present in the
                // metabase.
                Enum type = RecloserHelper.GetRCType(SelectedDevSeries, SelectedFunctionality, SelectedModel);
                int typeInt = Convert.ToInt32(type);

                EnumVal enumVal = Meta.GetSysEnumVal(SelectedDevSeries, eSysEnums.RCType, typeInt, true);
                string descr = enumVal.Description?.GetByLang(Lang, false);

                if (SelectedModel != null)
                {
                    enumVal = Meta.GetSysEnumVal(eDevSeries.RC7, eSysEnums.CMType, SelectedModel.Value, true);

                    if (enumVal != null && enumVal.Description != null)
                    {
                        descr += Environment.NewLine;
                        descr += enumVal.Description.GetByLang(Lang, false);
                    }
                }

                if (SelectedSubFunctionality != null)
                {
                    enumVal = RecloserHelper.GetSubfunctionalityEnumVal(SelectedDevSeries, SelectedFunctionality, typeInt, SelectedSubFunctionality.Value, Meta);

                    if (enumVal != null && enumVal.Description != null)
                    {
                        descr += Environment.NewLine;
                        descr += enumVal.Description.GetByLang(Lang, false);
                    }
                }

                lCMDescription.Text = descr;
            }
        }

        private void ActualizeWarning()
        {
            if (!_recloserDataReady)
            {
                return;
            }

            LayoutVisibility vis = LayoutVisibility.Never;
            string text = null;
            Image image = null;

            // One message at most, by priority: online beats convert, and convert beats delete.
            // The delete case uses the error icon; the others use the info icon.
            if (_recloser.Online)
            {
                vis = LayoutVisibility.Always;
                text = T.Recloser_is_online_now_Some_properties_cannot_be_edited.Get(Lang);
                image = Resources.info_16;
            }
            else if (NeedConvertSettings())
            {
                vis = LayoutVisibility.Always;
                text = T.Current_recloser_settings_will_be_converted.Get(Lang);
                image = Resources.info_16;
            }
            else if (NeedDeleteSettings())
            {
                vis = LayoutVisibility.Always;
                text = T.Existing_recloser_settings_will_be_deleted.Get(Lang);
                image = Resources.error_16;
            }

            llWarning.Text = text;
            llWarning.Appearance.Image = image;
            lciWarning.Visibility = vis;
        }

        private void ceAutodetectDeviceId_CheckedChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();

            // Checking saves the typed serial and empties the field. Unchecking restores the
            // node's stored ID, or the saved text if the node has none.
            if (ceAutodetectDeviceId.Checked)
            {
                _lastSN = teDeviceID.Text;
                teDeviceID.Text = null;
            }
            else
            {
                teDeviceID.Text = _recloser.DeviceId ?? _lastSN;
            }

            // Refreshes editability right away, because checking Autodetect has to lock the ID
            // field.
            ToggleDeviceIdEditor(_recloser != null && _recloser.Online);
        }

        private void teName_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
        }

        private void teDeviceID_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
        }

        private void meDescription_EditValueChanged(object sender, EventArgs e)
        {
            
        }

        private void ToggleLoading(bool loading)
        {
            // Disables every editor and button while the background conversion runs.
            layoutControl1.Enabled = !loading;
            this.Cursor = loading ? Cursors.WaitCursor : Cursors.Default;
        }

        private void StartVisualLoading(LoadArgs args)
        {
            // A second OK while a conversion is running is ignored.
            if (worker.IsBusy)
            {
                return;
            }

            progressBarControl1.EditValue = 0;
            lciProgress.Visibility = LayoutVisibility.Always;
            ToggleLoading(true);
            worker.RunWorkerAsync(args);
        }

        private void EndVisualLoading()
        {
            lciProgress.Visibility = LayoutVisibility.Never;
            ToggleLoading(false);
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; the loader receives the worker itself. An exception thrown
            // here reaches worker_RunWorkerCompleted as e.Error.
            BackgroundWorker worker = sender as BackgroundWorker;
            LoadArgs args = (LoadArgs)e.Argument;
            // The arguments are passed through as the result before loading starts.
            e.Result = args;

            if (args.ChangeProps != null)
            {
                args.ChangeProps.Load(worker);
            }

            // Cancellation is checked only after the loader returns, and a cancel marks the result
            // as cancelled.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so the bar can be set directly.
            progressBarControl1.EditValue = e.ProgressPercentage;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the editors before any outcome is handled, so after an error the dialog is
            // usable again.
            EndVisualLoading();

            if (e.Cancelled)
            {
                // Setting DialogResult on the modal form closes it; a cancel closes with Cancel,
                // and an error leaves the dialog open after showing it.
                this.DialogResult = DialogResult.Cancel;
            }
            else if (e.Error != null)
            {
                frmError.ShowError(e.Error.Message, e.Error);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (ValidateFields())
            {
                if (_mode == eMode.Edit)
                {
                    // Must run before the Recloser getter is read below, since that getter
                    // overwrites the node's type with the new selection. The convert path returns
                    // without a DialogResult; worker_RunWorkerCompleted sets it when loading ends.
                    if (NeedConvertSettings())
                    {
                        // Any open windows for this recloser are closed before its settings are
                        // converted or deleted.
                        UiHelper.CloseAllForms(_recloser);
                        //это для отката настроек
                        int oldRC = _recloser.RCType;
                        int? oldSub = _recloser.SubFunctionality;

                        // The old type and subfunctionality were read from the node before the
                        // Recloser getter copies the new selection into it; the loader receives
                        // both to restore the settings if needed.
                        LoadArgs loadArgs = new LoadArgs();

                        loadArgs.ChangeProps = new ChangeRecloserPropsLoader(Recloser, oldRC, oldSub, Meta, Lang, DevMode, BuildType);
                        StartVisualLoading(loadArgs);

                        return;
                    }
                    else if (NeedDeleteSettings())
                    {
                        // Deletion runs synchronously, then falls through to close the dialog with
                        // OK.
                        UiHelper.CloseAllForms(_recloser);
                        RecloserHelper.DeleteSettings(_recloser, false);
                    }
                }

                DialogResult = DialogResult.OK;

                // Only plain new reclosers store their series and type for the next new dialog;
                // the series is read back by the New constructor.
                if (_mode == eMode.New)
                {
                    RecloserNode recloser = Recloser;
                    UISettings.S.frmRecloserEditor_DevSeries = (int)recloser.Series;
                    UISettings.S.frmRecloserEditor_RCType = recloser.RCType;
                }
            }
        }

        /// <summary>
        /// Builds a hint with a text item, a separator and an image item, chosen by series; any
        /// other series leaves the text and image unset. AutoHide is false, so the hint stays until
        /// the button is unchecked or the form closes.
        /// </summary>
        private static ToolTipControllerShowEventArgs CreateDeviceIDToolTip(eDevSeries series, eLangs lang)
        {
            SuperToolTip superTool = new SuperToolTip();
            superTool.AllowHtmlText = DefaultBoolean.True;

            ToolTipTitleItem item1 = new ToolTipTitleItem();
            item1.Text = T.S148.Get(lang);

            ToolTipItem item2 = new ToolTipItem();
            item2.LeftIndent = 6;

            ToolTipSeparatorItem item3 = new ToolTipSeparatorItem();

            ToolTipTitleItem item4 = new ToolTipTitleItem();

            if (series == eDevSeries.RC5)
            {
                item4.Image = Resources.mpm_sn;
                item2.Text = T.S150.Get(lang);
            }
            else if (series == eDevSeries.RC7)
            {
                item4.Image = Resources.cm15_sn;
                item2.Text = T.DeviceID_descr_CM15.Get(lang);
            }

            item4.Appearance.Options.UseImage = true;
            item4.LeftIndent = 6;

            superTool.Items.Add(item2);
            superTool.Items.Add(item3);
            superTool.Items.Add(item4);

            return new ToolTipControllerShowEventArgs()
            {
                AutoHide = false,
                SuperTip = superTool,
                ToolTipType = ToolTipType.SuperTip
            };
        }

        private void cbDeviceIDHint_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDeviceIDHint.Checked)
            {
                ToolTipControllerShowEventArgs showArgs = CreateDeviceIDToolTip(SelectedDevSeries, Lang);

                // The hint is anchored to the device ID field, not to the help button.
                toolTipController1.ShowHint(showArgs, teDeviceID);
            }
            else
            {
                toolTipController1.HideHint();
            }
        }

        private void ctrlNodeSelector1_OnSelectedNodeChanged(object sender, EventArgs e)
        {
            // Any node that is not a feeder sets Feeder to null, which disables OK.
            this.Feeder = ctrlNodeSelector1.SelectedNode as FeederNode;
        }

        private void frmRecloserEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including Cancel and the worker outcomes; unhooks the
            // online event so the node no longer calls back into this form.
            if (_recloser != null)
            {
                _recloser.OnlineChanged -= _recloser_OnlineChanged;
            }

            // The device ID hint does not hide itself, so it is closed here with the form.
            toolTipController1.HideHint();

            SaveSettings();
        }

        private void LoadSettings()
        {
            // Runs in each public constructor after the private constructor has set the default
            // size.
            UISettings.S.ApplyWnd(this);
        }

        private void SaveSettings()
        {
            UISettings.S.SaveWnd(this);
        }

        private void LocalizeControls(eLangs lang)
        {
            lFeederHint.Text = T.S548.Get(lang);
            lHeader.Text = T.S550.Get(lang);

            lciDevSeries.Text = T.S563.Get(lang);// "Серия";
            lciFunctionality.Text = T.Functionality.Get(lang);
            lciModel.Text = T.CMModel.Get(lang);
            lciSubfunctionality.Text = T.Subfunctionality.Get(lang);

            lciName.Text = T.S295.Get(lang);// "Имя";
            lciDeviceID.Text = T.S227.Get(lang);// "Заводской №";
            lciFwVer.Text = T.S567.Get(lang);// "Версия прошивки";
            ceAutodetectDeviceId.Text = T.Autodetect.Get(lang);// "Автоопределяемый";
            ceAutodetectDeviceId.ToolTip = T.S549.Get(lang);// "Назначается при первом подключении к устройству";

            lcgFeederSelector.Text = T.S51.Get(lang);
            lcgDescription.Text = T.S279.Get(lang);
            layoutControlItem4.Text = T.S279.Get(lang);

            lcgInheritedProps.Text = T.S560.Get(lang);
            lciRatedVoltage.Text = T.S561.Get(lang);
            lciRatedFreq.Text = T.S562.Get(lang);

            bCancel.Text = T.Cancel.Get(lang);
            bOK.Text = T.OK.Get(lang);

            // The help file path depends on the language; the help keyword and topic navigation
            // are set when the form is built.
            helpProvider1.HelpNamespace =PathService.GetObdetoHelpPath(lang, true);
        }

        /// <summary>
        /// Carries the conversion loader to the worker; with ChangeProps null the worker does no
        /// loading and the dialog closes with OK.
        /// </summary>
        private class LoadArgs
        {
            public ChangeRecloserPropsLoader ChangeProps { get; set; }
        }
    }
}
