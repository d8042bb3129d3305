/*
 * Hosts a window that edits one contact circuit as a diagram. The constructor stores the circuit
 * and the CM info, Load builds the diagram project and turns the circuit into shapes, and the
 * diagram events keep shape IDs, designations, validation and the save flag up to date. Every
 * command recorded in the project history goes through the GetLinkCheckErrMsg overloads and is
 * undone, with a message, when a connection rule is broken. MaxID is shared by the insert, remove,
 * create, import and clipboard paths so that new elements get IDs above all existing ones. The
 * circuit leaves the editor through GetResult, and InitialData with its hash is the baseline for
 * deciding whether there are unsaved changes.
 */
namespace OBDETO.UI.UDDG {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using OBDETO.Data.UDDG;
    using System.Linq;
    using OBDETO.Data;
    using CYDENOR.Common;
    using OBDETO.Localization;
    using MellaVan.Data;
    using DevExpress.XtraEditors;
    using OBDETO.Diagram.UI;
    using OBDETO.Diagram.Controllers;
    using OBDETO.Diagram;
    using OBDETO.Diagram.Advanced;
    using OBDETO.UDDGShapes;
    using DevExpress.XtraBars;
    using OBDETO.Diagram.Commands;
    using System.IO;
    using OBDETO.AllDevices.Base;
    using OBDETO.AllDevices.UDDG;
    using OBDETO.UI.UIS;
    using System.Drawing;
    using DevExpress.XtraBars.Docking;

    /// <summary>
    /// Редактор схем контактов УФОМ
    /// </summary>
    public class frmUDDGCircuit : Form
    {
        #region Members

        /// <summary>
        /// CM information passed to the shape factory, the property dialogs and validation; its
        /// DevSeries also selects the series-specific connection rules (UR, EL) and whether the NOT
        /// tool is offered.
        /// </summary>
        private readonly OBDETO.Data.CMminInfo CmInfo;
        private readonly string SignalName;
        private readonly string Header;
        /// <summary>
        /// When set, the edit buttons and the toolbox container are hidden, property dialogs and
        /// import do nothing, the project role is Guest and closing returns OK without asking to
        /// save.
        /// </summary>
        private readonly bool Readonly;
        private readonly Metabase Meta;
        /// <summary>
        /// Shows the properties panel and the header suffix; together with BuildType it decides
        /// whether the language selector is visible.
        /// </summary>
        private readonly bool DevMode;
        private readonly CYDENOR.Common.eBuildTypes BuildType;
        /// <summary>
        /// When false, closing skips the change check and always ends with DialogResult.OK.
        /// </summary>
        private readonly bool AskSave;
        public readonly string FormId;
        /// <summary>
        /// Backing field for NeedSave; it is null until the first assignment, so that first
        /// assignment always passes the inequality check and sets bbiSave.Enabled, even when the
        /// value is false.
        /// </summary>
        private bool? fNeedSave;
        /// <summary>
        /// Toolbox item for the output shape while it is taken out of the list, with the list index
        /// it had; null and -1 mean nothing is stashed.
        /// </summary>
        private System.Windows.Forms.ListViewItem _OutSymbolToolItem;
        private int _OutSymbol_Index = -1;
        /// <summary>
        /// Same pair for the NOT gate tool item, managed by SetNOTSymbolToolsetVisibility.
        /// </summary>
        private System.Windows.Forms.ListViewItem _NOTSymbolToolItem;
        private int _NOTSymbol_Index = -1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Diagram control; it raises the shape events handled below and calls the XML delegates
        /// assigned in the constructor.
        /// </summary>
        private OBDETO.Diagram.UI.Display display1;
        /// <summary>
        /// Diagram project; its History raises CommandAdded for each command, which drives the
        /// connection checks, and its SecurityManager role is set in Load.
        /// </summary>
        private OBDETO.Diagram.Project project1;
        private DiagramSetController diagramSetController1;
        private OBDETO.Diagram.Advanced.CachedRepository cachedRepository1;
        private OBDETO.Diagram.XmlStore xmlStore1;
        private ToolSetController toolSetController1;
        private ToolSetListViewPresenter toolSetListViewPresenter1;
        private ListView toolListView;
        private PropertyController propertyController;
        private PropertyPresenter propertyPresenter;
        private PropertyGrid propertyGrid1;
        private BarManager barManager1;
        private Bar bar2;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarEditItem beiLang;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBLang;
        private BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DockPanel dpProperties;
        private ControlContainer dockPanel2_Container;
        private DockPanel dpToolbox;
        private ControlContainer dockPanel1_Container;
        private BarButtonItem bbiExport;
        private BarButtonItem barButtonItem2;
        private BarButtonItem bbiFitToWidth;
        private BarCheckItem bciSnapToGrid;
        private BarButtonItem bbiImport;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private BarButtonItem bbiSave;
        private BarButtonItem bbiCreate;
        private BarButtonItem bbiZoomIn;
        private BarButtonItem bbiZoomOut;
        private BarButtonItem bbiAddToLibrary;
        private DockPanel panelContainer1;
        private HelpProvider helpProvider1;

        #endregion

        /// <summary>
        /// Конструктор. В дальнейшем используется стандартный конструктор по умолчанию.
        /// </summary>
        private frmUDDGCircuit() {
            // InitializeComponent must come first: every following line works on controls it
            // creates.
            InitializeComponent();

            //лист выбора языка
            UiHelper.InitLangSelector(this.repoICBLang, this.components, false);

            // More initialization
            this.display1.BackColor = MyColors.ViewEmptyColor;
            this.display1.BackColorGradient = MyColors.ViewEmptyColor;
            // display1 calls these delegates to turn shapes into XML text and back, so that
            // conversion goes through the circuit model and incoming IDs are renumbered by
            // ShapesFromXml.
            this.display1.ShapesToXml = new ShapesToXmlDelegate(this.ShapesToXml);
            this.display1.ShapesFromXml = new ShapesFromXmlDelegate(this.ShapesFromXml);

            // Pushes the checked state of bciSnapToGrid (true from the designer) into display1,
            // whose designer value is false; later changes come through the CheckedChanged event.
            this.bciSnapToGrid_CheckedChanged(null, null);
        }

        /// <summary>
        /// Конструктор редактора схем контактов УФОМ
        /// </summary>
        /// <param name="circuit">Исходная схема контактов для редактирования</param>
        /// <param name="cmInfo">Информация о ЦМ для которого редактируется схема - серия аппарата и т.д.</param>
        /// <param name="signalName">Название редактируемой схемы</param>
        /// <param name="header">Дополнительный заголовок окна</param>
        /// <param name="readOnly">Режим просмотра без редактирования</param>
        /// <param name="meta">Мета аварийного режима. Обязательно для режима просмотра или если не указан параметр CmFwVersion</param>
        /// <param name="lang">Язык GUI</param>
        /// <param name="devMode">Режим разработки</param>
        /// <param name="buildType">Режим сборки</param>
        /// <param name="askSave">Запрашивать сохранение при изменении схемы и закрытии формы</param>
        /// /// <param name="formId">Идентификатор для хранения пользовательских настроек ФОРМЫ</param>
        public frmUDDGCircuit(UDDGCircuit circuit, OBDETO.Data.CMminInfo cmInfo, string signalName, string header, bool readOnly, Metabase meta, eLangs lang, bool devMode, CYDENOR.Common.eBuildTypes buildType, bool askSave = true, string formId = null)
            : this() {
            
            // The check must precede the reads of circuit.IsEmpty and circuit.Elements below.
            if (circuit == null)
                throw new ArgumentNullException("circuit");

            this.InitialData = circuit;
            if (this.InitialData != null) {
                // The hash is the baseline that IsCurcuitChanged and FormClosing compare the
                // current circuit against.
                this.InitialData.ComputeHash();
            }

            this.CmInfo = cmInfo;
            this.FormId = formId;
            this.SignalName = signalName;
            this.Header = header;
            this.Readonly = readOnly;
            this.Lang = lang;
            this.Meta = meta;
            this.DevMode = devMode;
            this.BuildType = buildType;
            this.AskSave = askSave;

            // Seed for new IDs: with element IDs 1, 4 and 9 MaxID becomes 9, so the first shape
            // inserted gets 10.
            this.MaxID = circuit.IsEmpty ? 0 : circuit.Elements.Max(o => o.ID);

            //Панель свойств видна только в режиме разработки
            if (!devMode) {
                this.dpProperties.Visibility = DockVisibility.Hidden;
            }

            //В режиме просмотра кнопки создания, сохранения и импорта скрыты
            var btnItemsVisibility = readOnly ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            // One visibility value for all editing buttons keeps them consistent with the
            // read-only flag.
            this.bbiCreate.Visibility = btnItemsVisibility;
            this.bbiSave.Visibility = btnItemsVisibility;
            this.bbiImport.Visibility = btnItemsVisibility;
            this.bciSnapToGrid.Visibility = btnItemsVisibility;

            if (this.Readonly) {
                // Hides the tabbed container that holds both the toolbox and the properties panel,
                // so no new shapes can be dragged in.
                this.panelContainer1.Visibility = DockVisibility.Hidden;
            }
            
            //выбор языка виден только в релизе с поддержкой мультиязычности
            this.beiLang.Visibility = UiHelper.LangSelectorVisibility(this.DevMode, this.BuildType);

            //Настройки
            var settings = UISettingsBase.S.frmUDDGCircuit;
            // Restores window placement and snap mode from shared settings; setting
            // bciSnapToGrid.Checked also updates display1 through CheckedChanged.
            if (settings != null) {
                if (settings.Wnd != null) {
                    settings.Wnd.Apply(this);
                }
                this.bciSnapToGrid.Checked = settings.SnapToGrid;
                // Saved dock style is accepted only for Left or Right, matching the container
                // options that forbid top, bottom and fill docking; other saved values leave the
                // designer layout.
                if (settings.ToolboxDock.In(DockingStyle.Left, DockingStyle.Right)) {
                    this.panelContainer1.Width = settings.ToolboxWidth;
                    this.panelContainer1.Dock = settings.ToolboxDock;
                }
            }
        }

        #region Data

        /// <summary>
        /// Исходная схема контактов
        /// </summary>
        private OBDETO.Data.UDDG.UDDGCircuit InitialData {
            get;
            set;
        }

        /// <summary>
        /// Текущий выбранный язык
        /// </summary>
        private eLangs Lang {
            get;
            set;
        }

        /// <summary>
        /// Максимальный ID объектов схемы. Используется для создания нового объекта
        /// </summary>
        private uint MaxID {
            get;
            set;
        }

        /// <summary>
        /// Признак того, что схема была с момента открытия редактора или последнего сохранения для обеспечения возможности отмены всеx действий
        /// </summary>
        public bool NeedSave {
            // Reads as false while the flag has never been set.
            get { return this.fNeedSave.GetValueOrDefault(); }
            set {
                // Only a real change touches the button, so bbiSave is enabled exactly while
                // NeedSave is true.
                if (this.fNeedSave != value) {
                    this.fNeedSave = value;
                    this.bbiSave.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Получить заголовок формы
        /// </summary>
        /// <param name="lang"> Текущий локализованный язык интерфейса пользователя </param>
        /// <returns></returns>
        private string GetHeaderText(CYDENOR.Common.eLangs lang){
            // Builds the title from optional parts: SignalName "X1" and Header "Y" give «X1» - Y
            // followed by the localized editor title, then the read-only and dev-mode suffixes
            // when those flags are set; empty parts are skipped.
            string result = "";
            if (!Helper.IsEmpty(SignalName))
                result += Helper.Fill("«{0}» - ", SignalName);
            if (!Helper.IsEmpty(Header))
                result += Header;
            result += T.UDDG_circuit_WndHdr.Get(lang);
            if (Readonly)
                result += T.UDDG_circuit_Readonly.Get(lang);
            if (DevMode)
                result += T.DevMode_WndHdrSuffix.Get(lang);
            return result;
        }

        /// <summary>
        /// Поиск элемента тулбокса по ссылке на 
        /// </summary>
        /// <param name="listVew">Тулбокс</param>
        /// <param name="tool">Ссылка на Tool</param>
        /// <returns>Элемент тулбокса</returns>
        private static System.Windows.Forms.ListViewItem FindToolItem(System.Windows.Forms.ListView listVew, Tool tool) {
            // Matches by reference on the item's Tag; returns null when no item holds this tool,
            // for example while the visibility methods keep a tool item out of the list.
            foreach (System.Windows.Forms.ListViewItem item in listVew.Items) {
                if (item.Tag == tool)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Локализация тулбокса
        /// </summary>
        /// <param name="controller">Контроллер тулбокса</param>
        /// <param name="listVew">Тулбокс</param>
        /// <param name="lang">Текущий локализованный язык интерфейса пользователя</param>
        private static void LocalizeToolbox(ToolSetController controller, ListView listVew, eLangs lang){
            // Nothing to localize without a controller or its tools.
            if (controller == null || controller.Tools == null)
                return;

            foreach (var tool in controller.Tools) {
                var item = FindToolItem(listVew, tool);
                if (item != null) {
                    TDict title = null;
                    TDict descr = null;
                    // Only template tools are localized, by the type of their template shape;
                    // tools of other kinds, unmatched shape types and gate types without a case
                    // keep their current text and tooltip.
                    if (tool is TemplateTool) {
                        var shape = ((TemplateTool)tool).Template.Shape;
                        if (shape is TriggerSymbol) {
                            title = T.Shape_Trigger;
                            descr = T.Shape_Trigger_Descr;
                        } else if (shape is RelaySymbol) {
                            title = T.Shape_Relay;
                            descr = T.Shape_Relay_Descr;
                        } else if (shape is DelaySymbol) {
                            title = T.Shape_Delay;
                            descr = T.Shape_Delay_Descr;
                        } else if(shape is LogicGateBase){
                            var gate = (LogicGateBase)shape;
                            switch (gate.GateType) {
                                case eUDDGGates.AND: {
                                    title = T.Shape_AND;
                                    descr = T.Shape_AND_Descr;
                                    break;
                                }
                                case eUDDGGates.OR: {
                                    title = T.Shape_OR;
                                    descr = T.Shape_OR_Descr;
                                    break;
                                }
                                case eUDDGGates.XOR: {
                                    title = T.Shape_XOR;
                                    descr = T.Shape_XOR_Descr;
                                    break;
                                }
                                case eUDDGGates.NOT: {
                                    title = T.Shape_NOT;
                                    descr = T.Shape_NOT_Descr;
                                    break;
                                }
                            }
                        } else if (shape is IncomingSignalSymbol) {
                            title = T.Shape_IncomingSignal;
                            descr = T.Shape_IncomingSignal_Descr;
                        } else if (shape is OutSymbol) {
                            title = T.Shape_Out;
                            descr = T.Shape_Out_Descr;
                        } else if (shape is Polyline) {
                            title = T.Shape_PolyLink;
                            descr = T.Shape_PolyLink_Descr;
                        } else if (shape is RectangularLine) {
                            title = T.Shape_RectLink;
                            descr = T.Shape_RectLink_Descr;
                        }
                    }

                    // Title and tooltip are set separately, so a null entry leaves that part
                    // unchanged.
                    if (title != null)
                        item.Text = title.Get(lang);
                    if (descr != null)
                        item.ToolTipText = descr.Get(lang);
                }
            }
        }

        /// <summary>
        /// Локализация объектов тулбокса
        /// </summary>
        /// <param name="lang">Текущий локализованный язык интерфейса пользователя</param>
        private void LocalizeTools(eLangs lang) {
            LocalizeToolbox(this.toolSetController1, this.toolListView, lang);
        }

        /// <summary>
        /// Установка для всех объектов в тулбоксе признака того, что по умолчанию нужно сохранить выбранный инструмент
        /// </summary>
        /// <param name="controller">Контроллер тулбокса</param>
        private static void SetMultiUseByDefaultTools(ToolSetController controller) {
            // Marks only the two link tools (Polyline and RectangularLine) as MultiUseByDefault;
            // all other tools keep their current setting.
            if (controller == null || controller.Tools == null)
                return;

            foreach (var tool in controller.Tools) {
                if (tool is TemplateTool) {
                    var shape = ((TemplateTool)tool).Template.Shape;
                    if (shape is OBDETO.UDDGShapes.Polyline || shape is OBDETO.UDDGShapes.RectangularLine) {
                        tool.MultiUseByDefault = true;
                    }
                }
            }
        }

        /// <summary>
        /// Поиск максимального ID объекта схемы
        /// </summary>
        /// <param name="shapes">Объекты схемы</param>
        private static uint GetMaxID(IEnumerable<Shape> shapes) {
            // Only RectElemBase shapes carry element IDs here; links and other shapes are ignored.
            // Null input or no elements yields 0; IDs 2 and 7 yield 7.
            if (shapes != null) {
                var chapeArr = shapes
                    .Where(o => o is OBDETO.UDDGShapes.RectElemBase)
                    .ToArray();
                if (chapeArr.Length > 0)
                    return (uint)chapeArr.Max(o => ((OBDETO.UDDGShapes.RectElemBase)o).ID);
            }
            return 0;
        }

        /// <summary>
        /// Переиндексация объектов схемы
        /// </summary>
        private void ActualizeMaxID() {
            // Recomputes from the diagram instead of only growing: with IDs 1 to 7, deleting 7
            // makes MaxID 6, so the next new shape gets 7 again.
            this.MaxID = GetMaxID(this.display1.Diagram.Shapes);
        }

        /// <summary>
        /// Переоиндексация объектов схемы начиная с максимального индекса в текущей схеме
        /// </summary>
        /// <param name="circuit">CХема</param>
        /// <param name="diagram">Текущая диаграмма</param>
        private static void ModifyCircuitIDs(UDDGCircuit circuit, Diagram diagram) {
            // Shifts every element ID and both ends of every link by one amount, so the lowest
            // incoming ID lands right after the highest ID on the diagram and links still point at
            // the same elements. Example: diagram max 5, incoming IDs 2 and 3, diff 4, so the IDs
            // become 6 and 7 and a link 2→3 becomes 6→7.
            uint max = GetMaxID(diagram.Shapes);
            // Min needs at least one element; ShapesFromXml checks Elements.Any() before calling.
            uint min = circuit.Elements.Min(o => o.ID);

            // diff = max - min + 1, which puts the lowest incoming ID at max + 1.
            int diff = (int)(max - min) + 1;

            // Теперь modify IDs of elements and corresponding links
            foreach (UDDGElement element in circuit.Elements)
                element.ID = (uint)(element.ID + diff);
            foreach (UDDGLink link in circuit.Links) {
                link.BeginID = (uint)(link.BeginID + diff);
                link.EndID = (uint)(link.EndID + diff);
            }
        }

        /// <summary>
        /// Сериализация схемы в xml
        /// </summary>
        /// <param name="shapes">Объекты схемы</param>
        /// <returns></returns>
        public string ShapesToXml(IEnumerable<Shape> shapes) {
            // Null shapes give null; otherwise the shapes become a circuit model, which is
            // serialized.
            if (shapes != null) {
                var circuit = OBDETO.AllDevices.UDDG.UDDGShapeFactory.ShapesToCircuit(shapes);
                return circuit.ToXml();
            }
            return null;
        }
        
        /// <summary>
        /// Десериализация схемы из xml
        /// </summary>
        /// <param name="xml">Xml</param>
        /// <param name="diagram">Текущая диаграмма</param>
        /// <param name="shapeTypes">Типы объектов схемы</param>
        /// <returns></returns>
        public IEnumerable<Shape> ShapesFromXml(string xml, Diagram diagram, IReadOnlyShapeTypeCollection shapeTypes) {
            // A null circuit from FromXml gives null. Otherwise IDs are renumbered first, then
            // shapes are built for the current series, Meta and language.
            var circuit = OBDETO.Data.UDDG.UDDGCircuit.FromXml(xml);
            if (circuit != null) {
                if (circuit.Elements.Any())
                    ModifyCircuitIDs(circuit, diagram);

                var shapes = UDDGShapeFactory.CircuitToShapes(circuit, shapeTypes, this.CmInfo.DevSeries, this.Meta, this.Lang);
                if (shapes != null) {
                    return shapes;
                }
            }
            return null;
        }

        /// <summary>
        /// Вызов свойств объекта схемы контактов
        /// </summary>
        /// <param name="shape"></param>
        private void ShowShapeProperties(Shape shape) {
            // In read-only mode no dialog opens for any shape.
            if (Readonly) return;

            // Each shape type has its own dialog. The wait cursor covers only the dialog's
            // construction. On OK the dialog writes its changes into cachedRepository1, then
            // ValidateShapes reruns over all shapes and refreshes the toolbox items.
            if (shape is TriggerSymbol) {
                this.Cursor = Cursors.WaitCursor;
                var form = new frmTriggerProps((TriggerSymbol)shape, this.CmInfo.DevSeries, this.Lang);
                this.Cursor = Cursors.Default;
                if (form.ShowDialog() == DialogResult.OK) {
                    form.AcceptChanges(this.cachedRepository1);
                    ValidateShapes();
                }
            } else if (shape is GateNOTSymbol) {
                // The NOT gate has no properties dialog.
                return; //NOT свойства не выводятся
            } else if (shape is GateANDSymbol || shape is GateORSymbol || shape is GateXORSymbol) {
                this.Cursor = Cursors.WaitCursor;
                var form = new frmLogicGateProps((LogicGateBase)shape, this.CmInfo.DevSeries, this.Lang);
                this.Cursor = Cursors.Default;
                if (form.ShowDialog() == DialogResult.OK) {
                    form.AcceptChanges(this.cachedRepository1);
                    ValidateShapes();
                }
            } else if (shape is DelaySymbol) {
                this.Cursor = Cursors.WaitCursor;
                var form = new frmDelayProps((DelaySymbol)shape, this.Lang);
                this.Cursor = Cursors.Default;
                if (form.ShowDialog() == DialogResult.OK) {
                    form.AcceptChanges(this.cachedRepository1);
                    ValidateShapes();
                }
            } else if (shape is RelaySymbol) {
                this.Cursor = Cursors.WaitCursor;
                var form = new frmRelayProps((RelaySymbol)shape, this.CmInfo.DevSeries, this.CmInfo.FwVer, this.CmInfo.FuncConf, this.Lang);
                this.Cursor = Cursors.Default;
                if (form.ShowDialog() == DialogResult.OK) {
                    form.AcceptChanges(this.cachedRepository1);
                    ValidateShapes();
                }
            } else if (shape is IncomingSignalSymbol) {
                this.Cursor = Cursors.WaitCursor;
                var signal = (IncomingSignalSymbol)shape;
                // The allowed signal type depends on what is attached to port 0: a relay requires
                // Numerical, any other element requires Binary, and nothing attached allows All.
                // This matches the link rules, where binary signals may not feed a relay and
                // non-binary ones must.
                var shouldSignalType = eSignalTypes.All;
                var connected = signal.GetConnectedElements(0);
                if (connected.Exists(o => o is RelaySymbol)) {
                    shouldSignalType = eSignalTypes.Numerical;
                } else if (connected.Exists(o => o != null)) {
                    shouldSignalType = eSignalTypes.Binary;
                }

                // A negative SignalId means no signal is selected yet, so no preselection is
                // passed.
                var form = new frmSignalSelector(this.CmInfo, shouldSignalType, this.Meta, this.Lang, this.DevMode, this.BuildType, signal.SignalId >= 0 ? (int?)signal.SignalId : (int?)null);
                this.Cursor = Cursors.Default;
                if (form.ShowDialog() == DialogResult.OK) {
                    // After the new ID is stored, the factory refreshes the symbol's parameters
                    // for the current series and language.
                    signal.SignalId = form.SelectedSignalId.Value;
                    UDDGShapeFactory.SetIncomingSignalParams(signal, this.CmInfo.DevSeries, this.Lang);
                    ValidateShapes();
                }
            }
        }

        /// <summary>
        /// Определяет факт изменения схемы
        /// </summary>
        /// <returns></returns>
        private bool IsCurcuitChanged() {
            // An empty diagram yields a null result, so "empty" is compared first. Two empty
            // circuits count as unchanged, empty against non-empty counts as changed, and
            // otherwise the hashes decide.
            var current = this.GetResult(false);
            bool isEmpty1 = current == null || current.IsEmpty;
            var cHash = isEmpty1 ? null : current.Hash;
            
            bool isEmpty2 = this.InitialData == null || this.InitialData.IsEmpty;
            var iHash = isEmpty2 ? null : this.InitialData.Hash;
            
            return isEmpty1 != isEmpty2 || cHash != iHash;
        }

        /// <summary>
        /// Актуализация необходимости сохранения
        /// </summary>
        private void ActualizeNeedSave() {
            // Unlike the event handlers, which set NeedSave to true outright, this compares with
            // the baseline, so create, import and save can also clear the flag.
            this.NeedSave = IsCurcuitChanged();
        }

        /// <summary>
        /// Изменение языка
        /// </summary>
        private void beiLang_EditValueChanged(object sender, EventArgs e) {
            // A null editor value falls back to ru_RU. The language is then applied to toolbox
            // texts, the shapes on the diagram, bar captions and the window header.
            this.Lang = (eLangs)(beiLang.EditValue ?? eLangs.ru_RU);
            LocalizeTools(this.Lang);

            OBDETO.AllDevices.UDDG.UDDGShapeFactory.LocalizeDiagram(display1.Diagram, this.CmInfo.DevSeries, this.Meta, this.Lang);
            LocalizeControls(this.Lang);
        }

        /// <summary>
        /// Масштабирует текущую диаграмму таким образом чтобы удобно было просматривать схему
        /// </summary>
        private void BestFit() {
            // Computes the bounding box of the RectElemBase shapes, with X and Y taken as centres.
            // right collects the smallest left edge, left the largest right edge, bottom the
            // smallest top edge and top the largest bottom edge. For shapes centred at X=100
            // (W=40) and X=300 (W=60), right=80, left=330 and the width is 250.
            if (display1.Diagram != null && display1.Diagram.Shapes.Count > 0) {
                int top = 0;
                int left = 0;
                int right = int.MaxValue;
                int bottom = int.MaxValue;

                foreach (Shape sh in display1.Diagram.Shapes) {
                    if (sh is RectElemBase) {
                        var rshape = (RectElemBase)sh;
                        right = Math.Min(rshape.X - rshape.Width / 2, right);
                        left = Math.Max(rshape.X + rshape.Width / 2, left);
                        bottom = Math.Min(rshape.Y - rshape.Height / 2, bottom);
                        top = Math.Max(rshape.Y + rshape.Height / 2, top);
                    }
                }
                
                Rectangle r = new Rectangle(right, bottom, left - right, top - bottom);
                // Hands the box to display1.EnsureVisible; the method does nothing when the
                // diagram is absent or has no shapes.
                display1.EnsureVisible(r);
            }
        }

        /// <summary>
        /// Активация/деактивция кнопки экспорта схемы
        /// </summary>
        private void ActualizeExportBtnState() {
            // Export is offered only while the diagram has at least one shape.
            this.bbiExport.Enabled = this.display1.Diagram != null && this.display1.Diagram.Shapes.Count > 0;
        }

        /// <summary>
        /// Обновление значений номеров элементов
        /// </summary>
        private void ActualizedDesignations() {
            if (this.display1.Diagram == null)
                return;

            // The factory recomputes element numbers over all shapes; Invalidate redraws them.
            OBDETO.AllDevices.UDDG.UDDGShapeFactory.SetDesignations(this.display1.Diagram.Shapes);
            this.display1.Invalidate();
        }

        /// <summary>
        /// Установить видимость для тулбокса "Выход"
        /// </summary>
        private void SetOutSymbolToolsetVisibility() {
            // isVisible is true when the diagram already holds an output shape, and in that case
            // the Out tool item is taken out of the toolbox. When no output remains, the item is
            // put back, so the toolbox offers Out only while none is placed.
            bool isVisible = this.display1.Diagram.Shapes.FirstOrDefault(o => o is OutSymbol) != null;
            if (isVisible && this._OutSymbolToolItem == null) {
                foreach (var tool in this.toolSetController1.Tools) {

                    System.Windows.Forms.ListViewItem item;

                    if (((item = FindToolItem(this.toolSetListViewPresenter1.ListView, tool)) != null) && tool is TemplateTool) {
                        var shape = ((TemplateTool)tool).Template.Shape;
                        if (shape is OutSymbol) {
                            this._OutSymbolToolItem = item;
                            // Group is read before Remove and set again on the detached item, so
                            // reinserting it at the saved index puts it back into its group.
                            var itemGroup = item.Group;
                            this._OutSymbol_Index = item.Index;
                            item.Remove();
                            this._OutSymbolToolItem.Group = itemGroup;
                            break;
                        }
                    }
                }
            } else if(!isVisible && this._OutSymbolToolItem != null) {
                // Restores the item at its former index and clears the stash.
                this.toolSetListViewPresenter1.ListView.Items.Insert(this._OutSymbol_Index, this._OutSymbolToolItem);
                this._OutSymbol_Index = -1;
                this._OutSymbolToolItem = null;
            }
        }

        /// <summary>
        /// Установить видимость для тулбокса "НЕ"
        /// </summary>
        private void SetNOTSymbolToolsetVisibility() {
            // The NOT tool item is taken out for every series except EL and restored only for EL.
            // CmInfo is readonly, so the outcome is fixed for the editor's lifetime.
            bool isVisible = this.CmInfo.DevSeries != CYDENOR.Common.eDevSeries.EL;
            if (isVisible && this._NOTSymbolToolItem == null) {
                foreach (var tool in this.toolSetController1.Tools) {

                    System.Windows.Forms.ListViewItem item;

                    if (((item = FindToolItem(this.toolSetListViewPresenter1.ListView, tool)) != null) && tool is TemplateTool) {
                        var shape = ((TemplateTool)tool).Template.Shape;
                        if (shape is GateNOTSymbol) {
                            this._NOTSymbolToolItem = item;
                            var itemGroup = item.Group;
                            this._NOTSymbol_Index = item.Index;
                            item.Remove();
                            this._NOTSymbolToolItem.Group = itemGroup;
                            break;
                        }
                    }
                }
            } else if (!isVisible && this._NOTSymbolToolItem != null) {
                this.toolSetListViewPresenter1.ListView.Items.Insert(this._NOTSymbol_Index, this._NOTSymbolToolItem);
                this._NOTSymbol_Index = -1;
                this._NOTSymbolToolItem = null;
            }
        }

        /// <summary>
        /// Валидация объектов диаграммы
        /// </summary>
        private void ValidateShapes() {
            // The factory validates all shapes against CmInfo and Meta; afterwards the NOT and Out
            // toolbox items are brought in line with the current state.
            if(this.display1.Diagram == null)
                return;

            OBDETO.AllDevices.UDDG.UDDGShapeFactory.ValidateShapes(this.display1.Diagram.Shapes, this.CmInfo, this.Meta);
            SetNOTSymbolToolsetVisibility();
            SetOutSymbolToolsetVisibility();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Выполняется при создании формы
        /// </summary>
        private void frmUDDGCircuit_Load(object sender, EventArgs e) {
            try {
                // The wait cursor is reset in both the success and the catch branch.
                this.Cursor = Cursors.WaitCursor;
                // Assigning EditValue raises beiLang_EditValueChanged when it differs from the
                // editor's current value; that handler localizes the toolbox, diagram and
                // controls.
                this.beiLang.EditValue = this.Lang;

                xmlStore1.DirectoryName = @"c:\Temp";
                xmlStore1.FileExtension = "nspj";
                project1.Name = "TestUDDG";
                // Registers the assembly that contains TriggerSymbol as the shape library, then
                // creates the project; the history subscription and the diagram come after this.
                project1.AddLibrary(typeof(TriggerSymbol).Assembly, false);
                project1.Create();

                // Every command added to the history from here on goes through the connection
                // checks.
                project1.History.CommandAdded += this.History_CommandAdded;

                //Роль
                RoleBasedSecurityManager manager = (RoleBasedSecurityManager)project1.SecurityManager;
                if (this.Readonly)
                    manager.CurrentRole = StandardRole.Guest;
                else
                    manager.CurrentRole = StandardRole.Designer;
                
                // "Test" is the diagram name when SignalName is empty.
                display1.CreateDiagram(Helper.IsEmpty(SignalName) ? "Test" : SignalName);
                display1.Diagram.ShowErrors = true;
                if (this.Readonly)
                    display1.Diagram.BackgroundGradientColor = Color.Gainsboro;

                // Tool settings and texts are applied before the initial shapes are added.
                SetMultiUseByDefaultTools(toolSetController1);
                LocalizeTools(Lang);
                if (this.InitialData != null) {
                    // Builds shapes for the initial circuit inside the new diagram through the
                    // repository, then fits the view to them.
                    UDDGShapeFactory.CircuitToShapes(this.InitialData, display1.Diagram, this.cachedRepository1,  project1.ShapeTypes, this.CmInfo.DevSeries, this.Meta, Lang);
                    BestFit();
                }

                // After the export state and validation, NeedSave is reset to false, because the
                // loading steps above count as unmodified.
                ActualizeExportBtnState();
                ValidateShapes();

                //Сброс модифицированности
                this.NeedSave = false;
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                // Any failure during setup is reported in the error form and the window stays
                // open.
                frmError.ShowError(ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// Проверка соединения связи уфом по портам 
        /// </summary>
        /// <param name="shape1">объект1 уфом</param>
        /// <param name="shape1_Point">ID точки подключения объекта1 к связи</param>
        /// <param name="shape2">объект2 уфом</param>
        /// <param name="shape2_Point">ID точки подключения объекта2 к связи</param>
        /// <returns></returns>
        private TDict GetLinkCheckErrMsg(RectElemBase shape1, ControlPointId shape1_Point, RectElemBase shape2, ControlPointId shape2_Point) {
            // Port ID and port type at each end's control point feed all checks below. The checks
            // run in order and the first failure returns its message; null means the connection is
            // allowed.
            int port1ID = shape1.GetPortByControlPointId(shape1_Point);
            var port1Type = shape1.GetPortType(shape1_Point);
            int port2ID = shape2.GetPortByControlPointId(shape2_Point);
            var port2Type = shape2.GetPortType(shape2_Point);

            // A link from a shape to itself: on the UR series, ports of two known but different
            // types form a feedback loop; two ports of the same type give the input or output mix
            // message.
            if (((object)shape1 == (object)shape2)) {
                if (port1Type != port2Type) {
                    if (port1Type != ePortTypes.Unknown && port2Type != ePortTypes.Unknown && this.CmInfo.DevSeries == eDevSeries.UR) {
                        return T.feedback_loops_not_allowed;
                    }
                }

                if (port1Type == port2Type) {
                    if (port1Type == ePortTypes.Input) {
                        return T.inputs_mix_not_allowed;
                    } else if (port1Type == ePortTypes.Output) {
                        return T.outputs_mix_not_allowed;
                    }
                }
            }

            // On the EL series, an incoming signal may not connect straight to an output, in
            // either direction.
            if (shape1 is IncomingSignalSymbol && shape2 is OutSymbol || shape2 is IncomingSignalSymbol && shape1 is OutSymbol) {
                if (this.CmInfo.DevSeries == eDevSeries.EL) {
                    return T.insignal_to_outsignal_direct_not_allowed;
                }
            }

            // Between any two shapes, input to input and output to output are rejected; Unknown
            // ports pass this rule.
            if (port1Type == port2Type) {
                if (port1Type == ePortTypes.Input) {
                    return T.input_input_connection_not_allowed;
                } else if (port1Type == ePortTypes.Output) {
                    return T.output_output_connection_not_allowed;
                }
            }

            // This is reached from History_CommandAdded after the command has run, so the new link
            // is already counted; more than one connection on an input means a second link feeds
            // it.
            var port1Connected = shape1.GetConnectedElements(port1ID);
            if (port1Connected.Count > 1 && port1Type == ePortTypes.Input)
                return T.Multiple_connections_to_the_same_input;

            var port2Connected = shape2.GetConnectedElements(port2ID);
            if (port2Connected.Count > 1 && port2Type == ePortTypes.Input)
                return T.Multiple_connections_to_the_same_input;

            // Gathers the connections of polylines attached at shape1's point that also reach
            // shape2 at shape2_Point; more than one means two parallel links between the same pair
            // of ports.
            var points = shape1.GetConnectionInfos(shape1_Point);
            List<ShapeConnectionInfo> connects = new List<ShapeConnectionInfo>();
            foreach (var point in points) {
                if (point.OtherShape is Polyline) {
                    var arr = point.OtherShape.GetConnectionInfos(int.MaxValue, shape2);
                    foreach (var p in arr) {
                        if (p.OtherPointId == shape2_Point) {
                            connects.Add(p);
                        }
                    }
                }
            }

            if (connects.Count > 1)
                return T.parallel_connections_not_allowed;

            // Incoming signal rules apply only when IsBoolean is known: a binary signal may not
            // connect to a relay, and a non-binary one may connect only to a relay.
            if (shape1 is IncomingSignalSymbol || shape2 is IncomingSignalSymbol) {
                var insignal = shape1 as IncomingSignalSymbol ?? shape2 as IncomingSignalSymbol;
                if (insignal.IsBoolean != null) {
                    var otherShape = shape1 as RelaySymbol ?? shape2 as RelaySymbol;
                    if (insignal.IsBoolean.Value) {
                        if (otherShape != null) {
                            return T.binaryinsignal_relay_non_allowed;
                        }
                    } else {
                        if (otherShape == null) {
                            return T.nonbinaryinsignal_direct_non_allowed;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Проверка соединения уфом на агрегированной команде
        /// </summary>
        /// <param name="aggr_cmd"></param>
        /// <returns></returns>
        private TDict GetLinkCheckErrMsg(AggregatedCommand aggr_cmd){
            // A two-command aggregate whose commands are both ConnectCommands glues the two ends
            // of a link; the pair of target shapes and points is checked. If either target is not
            // a RectElemBase, the check is skipped.
            if (aggr_cmd.CommandCount == 2) {
                var cmds = aggr_cmd.Commands.ToArray();
                var cmd1 = cmds[0] as ConnectCommand;
                var cmd2 = cmds[1] as ConnectCommand;
                if (cmd1 != null && cmd2 != null) {
                    var shape1 = cmd1.TargetShape as RectElemBase;
                    var shape2 = cmd2.TargetShape as RectElemBase;
                    if (shape1 != null && shape2 != null) {
                        var err = GetLinkCheckErrMsg(shape1, cmd1.TargetPointId, shape2, cmd2.TargetPointId);
                        if (err != null) {
                            return err;
                        }
                    }
                }
            }

            // In a three-command aggregate, the first ConnectCommand gives one end. The other end
            // is taken from the link's BeginPoint connections to a RectElemBase other than shape1.
            if (aggr_cmd.CommandCount == 3) {
                var cmd = aggr_cmd.Commands.FirstOrDefault(o => o is ConnectCommand) as ConnectCommand;
                if (cmd != null) {
                    var link = cmd.ConnectorShape;
                    var shape1 = cmd.TargetShape as RectElemBase;
                    var targetPointId = cmd.TargetPointId;
                    if (shape1 != null) {
                        var connectInfo = link.GetConnectionInfos(ControlPointId.BeginPoint).FirstOrDefault(o => o.OtherShape != shape1 && o.OtherShape is RectElemBase);
                        // When no other element is found, the check is skipped.
                        if (connectInfo.OtherShape != null) {
                            var err = GetLinkCheckErrMsg(shape1, targetPointId, (RectElemBase)connectInfo.OtherShape, connectInfo.OtherPointId);
                            if (err != null) {
                                return err;
                            }
                        }
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Проверка соединения уфом на команде добавлении/перемещении точек связи
        /// </summary>
        /// <param name="cmd">Команда добавлении/перемещении точек связи</param>
        /// <returns></returns>
        private TDict GetLinkCheckErrMsg(MoveGluePointCommand cmd) {
            // Applies only when a polyline's glue point is moved onto an element. Each connected
            // end that is not the moved one is checked against the new target point.
            if (cmd.Shape is Polyline && cmd.TargetShape is RectElemBase) {
                var link = cmd.Shape;
                var shape1 = cmd.TargetShape as RectElemBase;
                foreach (var p in new [] {ControlPointId.BeginPoint, ControlPointId.EndPoint}) {
                    var conn = link.GetConnectionInfo(p);
                    if (!conn.IsEmpty && conn.OtherShape is RectElemBase) {
                        if (conn.OtherShape != cmd.TargetShape || conn.OtherPointId != cmd.TargetPointId) {
                            var shape2 = conn.OtherShape as RectElemBase;
                            var err = GetLinkCheckErrMsg(shape1, cmd.TargetPointId, shape2, conn.OtherPointId);
                            if (err != null) {
                                return err;
                            }
                        }
                    }
                }

                // Any connection at the target point other than this link is rejected, so each
                // element point takes one link.
                var conn_count = shape1.GetConnectionInfos(cmd.TargetPointId)
                    .Where(o => (object)o.OtherShape != link)
                    .Count();

                if (conn_count > 0) {
                    return OBDETO.Localization.T.only_peertopeer_allowed;
                }
            }
            return null;
        }

        /// <summary>
        /// Обработка выполнения команд на диаграмме
        /// </summary>
        private void History_CommandAdded(object sender, CommandEventArgs e) {
            // undoError is the number of history steps to undo: 2 for a rejected aggregated
            // command, 1 for a rejected glue-point move. Other command types are not checked.
            int undoError = 0;
            TDict errMsg = null;
            if (e.Command is AggregatedCommand) {
                errMsg = GetLinkCheckErrMsg((AggregatedCommand)e.Command);
                if (errMsg != null) {
                    undoError = 2;
                }
            } else if (e.Command is MoveGluePointCommand) {
                errMsg = GetLinkCheckErrMsg((MoveGluePointCommand)e.Command);
                if (errMsg != null) {
                    undoError = 1;
                }
            }

            if (undoError > 0) {
                // Undo runs before revalidating and before the message is shown, so the diagram
                // has been restored by the time the user sees the stop message.
                this.project1.History.Undo(undoError);
                this.ValidateShapes();
                XtraMessageBox.Show(errMsg.Get(Lang), OBDETO.Localization.T.wrong_connection.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Вызов нативных свойств объекта при нажатии кнопки свойств у объекта схемы
        /// </summary>
        private void display1_ShapeDoubleClick(object sender, DiagramPresenterShapeClickEventArgs e) {
            // Double click and the properties button open the same dialog.
            ShowShapeProperties(e.Shape);
        }

        /// <summary>
        /// Вызов нативных свойств объекта при нажатии кнопки свойств у объекта схемы
        /// </summary>
        private void display1_ShapePropertiesClick(object sender, DiagramPresenterShapeEventArgs e) {
            ShowShapeProperties(e.Shape);
        }
 
        /// <summary>
        /// Вызов свойств объекта при добавлении на диаграмму
        /// </summary>
        private void display1_ShapesInserted(object sender, DiagramPresenterShapesEventArgs e) {
            //В вставме из буфера
            foreach (Shape shape in e.Shapes) {
                // Without a paste type, or with Copy, each element gets a fresh ID from ++MaxID:
                // with MaxID 7, two copied shapes become 8 and 9 and MaxID ends at 9. A Paste
                // keeps the ID renumbered by ShapesFromXml and only raises MaxID when that ID is
                // higher.
                if (shape is RectElemBase) {
                    var relemShape = ((RectElemBase)shape);
                    if (!e.PasteType.HasValue || e.PasteType.Value  == DiagramPresenterShapesEventArgs.ePasteTypes.Copy) {
                        relemShape.ID = (int)(++this.MaxID);
                    } else if (e.PasteType.Value == DiagramPresenterShapesEventArgs.ePasteTypes.Paste 
                        && this.MaxID < relemShape.ID) {
                        this.MaxID = (uint)relemShape.ID;
                    }
                }
            }

            // When the insertion is not a paste, the first shape's dialog opens at once, except
            // for logic gates; an empty collection passes null, which matches no branch in
            // ShowShapeProperties.
            if (e.PasteType == null) {
                var shape = e.Shapes.FirstOrDefault();
                if (!(shape is LogicGateBase)) {
                    ShowShapeProperties(shape);
                }
            }
            // Refreshes export, numbering and validation, then marks the circuit modified without
            // comparing with the baseline.
            ActualizeExportBtnState();
            ActualizedDesignations();
            ValidateShapes();
            this.NeedSave = true;
        }

        /// <summary>
        /// Выполняется при удаление объектов схемы
        /// </summary>
        private void display1_ShapesRemoved(object sender, DiagramPresenterShapesEventArgs e) {
            // MaxID is recomputed from the remaining shapes so IDs can be reused.
            this.ActualizeMaxID();
            this.ActualizeExportBtnState();
            this.ActualizedDesignations();
            ValidateShapes();
            this.NeedSave = true;
        }

        private void display1_ShapeMoved(object sender, DiagramPresenterShapeEventArgs e) {
            // Any move marks the circuit modified, even one that brings it back to the saved
            // layout.
            this.NeedSave = true;
        }

        /// <summary>
        /// Выполняется при создании соединения между объектами
        /// </summary>
        private void cachedRepository1_ConnectionInserted(object sender, RepositoryShapeConnectionEventArgs e) {
            // A new connection can change which shapes are valid, so all shapes are revalidated.
            ValidateShapes();
        }

        /// <summary>
        /// Вызывается при удалении объектов схемы; при удалении выхода перерисовывает схему
        /// </summary>
        private void cachedRepository1_ShapesDeleted(object sender, RepositoryShapesEventArgs e) {
            // Redraws the whole display only while errors are shown and an output shape was among
            // the deleted shapes.
            if (this.display1.Diagram != null && this.display1.Diagram.ShowErrors) {
                if (e.Shapes.FirstOrDefault(o => o is OutSymbol) != null) {
                    this.display1.Invalidate();
                }
            }
        }

        /// <summary>
        /// Выполняется при смене подсвеченного элемента панели инструментов
        /// </summary>
        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e) {
            // Delegated to the shared UiHelper routine.
            UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
        }

        /// <summary>
        ///  Установка режима прилипания при редактировании схемы
        /// </summary>
        private void bciSnapToGrid_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Mirrors the check item into the display; the constructor calls this with null
            // arguments for the initial sync.
            this.display1.SnapToGrid = this.bciSnapToGrid.Checked;
        }

        #region Actions
        /// <summary>
        /// Создать шаблон схемы
        /// </summary>
        private void bbiCreate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // On OK the diagram is cleared even when the wizard returns no sample, which leaves an
            // empty diagram; otherwise the sample circuit replaces the shapes. ActualizeNeedSave
            // then compares with the baseline, so rebuilding the saved circuit leaves the flag
            // off.
            this.Cursor = Cursors.Default;
            var form = new frmUDDGCircuitWizzard(this.CmInfo, Meta, this.Lang, this.DevMode, this.BuildType, this.project1.ShapeTypes);
            if (form.ShowDialog() == DialogResult.OK) {
                this.Cursor = Cursors.WaitCursor;
                var sample = form.Result;
                this.display1.Diagram.Clear();
                if (sample != null) {
                    var circuit = sample.Circuit;
                    UDDGShapeFactory.CircuitToShapes(circuit, this.display1.Diagram, this.cachedRepository1, this.project1.ShapeTypes, this.CmInfo.DevSeries, this.Meta, this.Lang);
                }

                this.ActualizeMaxID();
                this.BestFit();
                this.ActualizeExportBtnState();
                this.ValidateShapes();
                this.ActualizeNeedSave();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Сохранить схему
        /// </summary>
        private void bbiSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // The current result becomes the new baseline (null when the diagram is empty), and
            // ActualizeNeedSave recomputes the flag against it.
            this.InitialData = this.GetResult();
            this.ActualizeNeedSave();
        }

        /// <summary>
        /// Увеличить масштаб диаграммы
        /// </summary>
        private void bbiZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Each click changes the zoom level by 10, in either direction.
            this.display1.ZoomLevel += 10;
        }

        /// <summary>
        /// Уменьшить масштаб диаграммы
        /// </summary>
        private void bbiZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.display1.ZoomLevel -= 10;
        }

        /// <summary>
        /// Масштабировать диаграмму под ширину окна
        /// </summary>
        private void bbiFitTowWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // The fit-to-width button runs the same bounding-box fit used after loading.
            this.BestFit();
        }

        /// <summary>
        /// Экспортировать схему
        /// </summary>
        private void bbiExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (this.display1.Diagram != null && this.display1.Diagram.Shapes.Count > 0) {
                // Filter text is localized. The suggested file name is SignalName, or "new
                // circuit" when it is null, with invalid path characters replaced by '_'.
                this.saveFileDialog1.Filter = T.UDDG_Circuit_ExportFileFilter.Get(this.Lang);
                this.saveFileDialog1.DefaultExt = "uddgcir";
                this.saveFileDialog1.FileName = Helper.ReplaceInvalidPathChars(this.SignalName ?? "new circuit", '_');
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK) {
                    try {
                        this.Cursor = Cursors.WaitCursor;
                        string filename = this.saveFileDialog1.FileName;
                        var ext = Path.GetExtension(filename);
                        // The chosen extension, compared with StrCmpI, picks the format: .xml or
                        // .uddgcir write the circuit with normalized IDs, and .png writes an image
                        // of the shapes. Any other extension writes nothing.
                        if (ext.StrCmpI(".xml") || ext.StrCmpI(".uddgcir")) {
                            var circuit = this.GetResult(true);
                            Helper.Serialize(circuit, filename);
                        } else if (ext.StrCmpI(".png")) {
                            using (var img = UDDGShapeFactory.CreateImage(OBDETO.Diagram.ImageFileFormat.PNG, this.display1.Diagram.Shapes)) {
                                img.Save(filename);
                            }
                        }
                        this.Cursor = Cursors.Default;
                    } catch (Exception ex) {
                        this.Cursor = Cursors.Default;
                        // Failures while writing are reported with the localized export error and
                        // leave the diagram unchanged.
                        frmError.ShowError(T.Export_error.Get(this.Lang), ex);
                    }
                }
            }
        }

        /// <summary>
        /// Импортировать схему
        /// </summary>
        private void bbiImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Import is refused in read-only mode or without a diagram.
            if (this.Readonly || this.display1.Diagram == null)
                return;

            this.openFileDialog1.Filter = T.UDDG_Circuit_ImportFileFilter.Get(this.Lang);
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.DefaultExt = "uddgcir";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK) {
                var filename = this.openFileDialog1.FileName;
                try {
                    this.Cursor = Cursors.WaitCursor;
                    // The imported circuit is added to the shapes already present rather than
                    // replacing them; its IDs are shifted above the diagram's highest first so
                    // they do not collide.
                    var circuit = Helper.DeserializeFromFile<UDDGCircuit>(filename);

                    // Modify circuit IDs
                    ModifyCircuitIDs(circuit, this.display1.Diagram);

                    // The hash is computed before the shapes are built, and the usual refresh
                    // sequence follows, ending with a comparison against the baseline.
                    circuit.ComputeHash();
                    UDDGShapeFactory.CircuitToShapes(circuit, display1.Diagram, this.cachedRepository1, this.project1.ShapeTypes, this.CmInfo.DevSeries, this.Meta, Lang);

                    this.ActualizeMaxID();
                    this.BestFit();
                    this.ActualizeExportBtnState();
                    this.ActualizedDesignations();
                    ValidateShapes();
                    this.ActualizeNeedSave();

                    this.Cursor = Cursors.Default;
                } catch (Exception ex) {
                    this.Cursor = Cursors.Default;
                    frmError.ShowError(T.Import_error.Get(this.Lang), ex);
                }
            }
        }

        /// <summary>
        /// Сохранить схему в библиотеку
        /// </summary>
        private void bbiAddToLibrary_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            var circuit = this.GetResult();
            // An empty or null result is rejected with a message.
            if (circuit == null || circuit.IsRealEmpty) {
                XtraMessageBox.Show(T.CircuitIsEmpty.Get(Lang), T.Error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            } else {
                this.Cursor = Cursors.WaitCursor;
                var form = new frmAddUDDGCircuitToLibrary(circuit, SignalName, project1.ShapeTypes, this.CmInfo, this.Meta, this.Lang, this.DevMode, this.BuildType);
                this.Cursor = Cursors.Default;
                // On OK, the user library is loaded if its file exists; otherwise a new one is
                // started. The sample goes into the folder returned by GetMyCircuitsFolder(true),
                // and the library is written back. Any failure here is reported without closing
                // the editor.
                if (form.ShowDialog() == DialogResult.OK) {
                    try {
                        var tree = new UDDGSamplesTree(this.Lang);
                        if (File.Exists(PathService.UserUDDGLibraryPath)) {
                            tree.Load(PathService.UserUDDGLibraryPath);
                        }
                        SamplesFolder root = tree.GetMyCircuitsFolder(true);
                        UDDGSample sample = tree.NewUDDGSample(form.Result, root);
                        tree.AddNode(sample);
                        tree.Save(PathService.UserUDDGLibraryPath, false);
                    } catch(Exception ex){
                        frmError.ShowError(T.Error_saving_library.Get(this.Lang), ex);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// For panels that hold other panels (Count not 0), top, bottom and fill docking are
        /// disabled, so containers stay at the left or right edge.
        /// </summary>
        private void dockManager1_RegisterDockPanel(object sender, DockPanelEventArgs e) {
            if (e.Panel.Count != 0) {
                e.Panel.Options.AllowDockBottom = false;
                e.Panel.Options.AllowDockFill = false;
                e.Panel.Options.AllowDockTop = false;
            }
        }

        /// <summary>
        /// The dialog result is the only outcome: e.Cancel is never set, so the form closes on
        /// every path.
        /// </summary>
        private void frmUDDGCircuit_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.Readonly) {
                this.DialogResult = DialogResult.OK;
            } else {
                // Same emptiness and hash comparison as IsCurcuitChanged. Answering No yields
                // Cancel and returns before SaveSettings, so settings are stored only when the
                // result is OK.
                if (this.AskSave) {
                    var current = this.GetResult();
                    bool isEmpty1 = current == null || current.IsEmpty;
                    var cHash = isEmpty1 ? null : current.Hash;

                    bool isEmpty2 = this.InitialData == null || this.InitialData.IsEmpty;
                    var iHash = isEmpty2 ? null : this.InitialData.Hash;

                    bool isChanged = isEmpty1 != isEmpty2 || cHash != iHash;

                    if (isChanged) {
                        if (XtraMessageBox.Show(T.The_circuit_has_been_changed.Get(Lang), T.Save_changes.Get(Lang), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
                            this.DialogResult = DialogResult.Cancel;
                            return;
                        }
                    }
                }
                this.DialogResult = DialogResult.OK;
            }
            SaveSettings();
        }

        /// <summary>
        /// Получить результат работы редактора
        /// </summary>
        /// <param name="normalizeIDs">Нормализовать ID объектов схемы</param>
        /// <returns></returns>
        public UDDGCircuit GetResult(bool normalizeIDs = false) {
            // Returns null for a null, real-empty or default-empty circuit, so callers treat null
            // as nothing to keep. normalizeIDs is true only for export.
            var circuit = UDDGShapeFactory.ShapesToCircuit(display1.Diagram);
            if (circuit == null) return null;
            if (circuit.IsRealEmpty) return null;
            if (circuit.IsDefaultEmpty) return null;
            if (normalizeIDs) circuit.NormalizeIDs();
            return circuit;
        }

        /// <summary>
        /// Загрузить состояние редактора из файла
        /// </summary>
        private void LoadSettings() {
            // Unlike the constructor, this applies the saved toolbox width and dock style without
            // checking for Left or Right.
            var settings = UISettingsBase.S.frmUDDGCircuit;
            if (settings != null) {
                if (settings.Wnd != null) {
                    settings.Wnd.Apply(this);
                }
                this.bciSnapToGrid.Checked = settings.SnapToGrid;
                this.panelContainer1.Width = settings.ToolboxWidth;
                this.panelContainer1.Dock = settings.ToolboxDock;
            }
        }

        /// <summary>
        /// Сохранить состояние редактора
        /// </summary>
        private void SaveSettings() {
            // Toolbox size and dock are read from the panel that currently holds the toolbox,
            // falling back to panelContainer1; the result replaces the shared frmUDDGCircuit
            // settings entry.
            var s = new UisUDDGCircuit();
            s.Wnd = UisForm.Create(this);
            s.SnapToGrid = this.bciSnapToGrid.Checked;
            s.ToolboxWidth = (this.dpToolbox.ParentPanel ?? this.panelContainer1).Width;
            s.ToolboxDock = (this.dpToolbox.ParentPanel ?? this.panelContainer1).Dock;
            UISettingsBase.S.frmUDDGCircuit = s;
        }

        /// <summary>
        /// Локализация контролов
        /// </summary>
        protected void LocalizeControls(CYDENOR.Common.eLangs lang) {
            // Window title, bar captions, hints and panel texts follow the given language; some
            // hints reuse the caption text.
            this.Text = this.GetHeaderText(lang);

            this.bbiCreate.Hint = bbiCreate.Caption = T.Create_new.Get(lang);
            this.bbiAddToLibrary.Caption = T.Add_to_library.Get(lang);
            this.bbiAddToLibrary.Hint = T.Add_circuit_to_samples_library.Get(lang);
            this.bbiSave.Hint = bbiSave.Caption = T.Save.Get(lang);
            this.bbiZoomIn.Caption = T.ZoomIn.Get(lang);
            this.bbiZoomIn.Hint = T.ZoomIn_hint.Get(lang);
            this.bbiZoomOut.Caption = T.ZoomOut.Get(lang);
            this.bbiZoomOut.Hint = T.ZoomOut_hint.Get(lang);
            this.bbiFitToWidth.Hint = this.bbiFitToWidth.Caption = T.Fit_to_width.Get(lang);
            this.bciSnapToGrid.Hint = this.bciSnapToGrid.Caption = T.Snap_to_grid.Get(lang);
            this.bbiExport.Hint = this.bbiExport.Caption = T.Export.Get(lang);
            this.bbiImport.Hint = this.bbiImport.Caption = T.Import.Get(lang);

            this.dpToolbox.Text = T.Toolbox.Get(lang);
            this.dpProperties.Text = T.Properties.Get(lang);

            // The help file is chosen per language.
            this.helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the components container, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer wiring: display1 uses diagramSetController1, which uses project1, then
        /// cachedRepository1 and xmlStore1. The property grid is fed through propertyController and
        /// propertyPresenter. The toolbox list is filled by toolSetController1 through
        /// toolSetListViewPresenter1. All event handlers of the form are attached here, and the
        /// Administrator role set here is replaced in Load.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUDDGCircuit));
            OBDETO.Diagram.RoleBasedSecurityManager roleBasedSecurityManager1 = new OBDETO.Diagram.RoleBasedSecurityManager();
            this.display1 = new OBDETO.Diagram.UI.Display();
            this.diagramSetController1 = new OBDETO.Diagram.Controllers.DiagramSetController();
            this.project1 = new OBDETO.Diagram.Project();
            this.cachedRepository1 = new OBDETO.Diagram.Advanced.CachedRepository();
            this.xmlStore1 = new OBDETO.Diagram.XmlStore();
            this.propertyController = new OBDETO.Diagram.Controllers.PropertyController();
            this.toolSetController1 = new OBDETO.Diagram.Controllers.ToolSetController();
            this.toolSetListViewPresenter1 = new OBDETO.Diagram.UI.ToolSetListViewPresenter();
            this.toolListView = new System.Windows.Forms.ListView();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.propertyPresenter = new OBDETO.Diagram.UI.PropertyPresenter();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddToLibrary = new DevExpress.XtraBars.BarButtonItem();
            this.bciSnapToGrid = new DevExpress.XtraBars.BarCheckItem();
            this.bbiZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.bbiZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFitToWidth = new DevExpress.XtraBars.BarButtonItem();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.beiLang = new DevExpress.XtraBars.BarEditItem();
            this.repoICBLang = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dpToolbox = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dpProperties = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dpToolbox.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dpProperties.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // display1
            // 
            this.display1.AllowDrop = true;
            this.display1.AutoScroll = true;
            this.display1.BackColorGradient = System.Drawing.SystemColors.Control;
            this.display1.ConnectionPointShape = OBDETO.Diagram.Controllers.ControlPointShape.Triangle;
            this.display1.DiagramSetController = this.diagramSetController1;
            this.display1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.display1.GridColor = System.Drawing.Color.Gainsboro;
            this.display1.GridSize = 12;
            this.display1.GripSize = 5;
            this.display1.HideDeniedMenuItems = true;
            this.display1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.display1.Location = new System.Drawing.Point(0, 27);
            this.display1.Name = "display1";
            this.display1.PropertyController = this.propertyController;
            this.display1.SelectionHilightColor = System.Drawing.Color.Firebrick;
            this.display1.SelectionInactiveColor = System.Drawing.Color.Gray;
            this.display1.SelectionInteriorColor = System.Drawing.Color.FromArgb(153, 204, 255);
            this.display1.SelectionNormalColor = System.Drawing.Color.FromArgb(40, 146, 201);
            this.display1.ShapesFromXml = null;
            this.display1.ShapesToXml = null;
            this.display1.Size = new System.Drawing.Size(808, 627);
            this.display1.SnapDistance = 12;
            this.display1.SnapToGrid = false;
            this.display1.TabIndex = 0;
            this.display1.OBDETO_Mode = true;
            this.display1.ToolPreviewBackColor = System.Drawing.Color.FromArgb(64, 119, 136, 153);
            this.display1.ToolPreviewColor = System.Drawing.Color.FromArgb(96, 70, 130, 180);
            this.display1.ShapeDoubleClick += new System.EventHandler<OBDETO.Diagram.Controllers.DiagramPresenterShapeClickEventArgs>(this.display1_ShapeDoubleClick);
            this.display1.ShapesInserted += new System.EventHandler<OBDETO.Diagram.Controllers.DiagramPresenterShapesEventArgs>(this.display1_ShapesInserted);
            this.display1.ShapesRemoved += new System.EventHandler<OBDETO.Diagram.Controllers.DiagramPresenterShapesEventArgs>(this.display1_ShapesRemoved);
            this.display1.ShapeMoved += new System.EventHandler<OBDETO.Diagram.Controllers.DiagramPresenterShapeEventArgs>(this.display1_ShapeMoved);
            this.display1.ShapePropertiesClick += new System.EventHandler<OBDETO.Diagram.Controllers.DiagramPresenterShapeEventArgs>(this.display1_ShapePropertiesClick);
            // 
            // diagramSetController1
            // 
            this.diagramSetController1.ActiveTool = null;
            this.diagramSetController1.Project = this.project1;
            // 
            // project1
            // 
            this.project1.Description = null;
            this.project1.LibrarySearchPaths = ((System.Collections.Generic.IList<string>)(resources.GetObject("project1.LibrarySearchPaths")));
            this.project1.Name = null;
            this.project1.Repository = this.cachedRepository1;
            roleBasedSecurityManager1.CurrentRole = OBDETO.Diagram.StandardRole.Administrator;
            roleBasedSecurityManager1.CurrentRoleName = "Administrator";
            this.project1.SecurityManager = roleBasedSecurityManager1;
            // 
            // cachedRepository1
            // 
            this.cachedRepository1.ProjectName = null;
            this.cachedRepository1.Store = this.xmlStore1;
            this.cachedRepository1.Version = 0;
            this.cachedRepository1.ShapesDeleted += new System.EventHandler<OBDETO.Diagram.RepositoryShapesEventArgs>(this.cachedRepository1_ShapesDeleted);
            this.cachedRepository1.ConnectionInserted += new System.EventHandler<OBDETO.Diagram.RepositoryShapeConnectionEventArgs>(this.cachedRepository1_ConnectionInserted);
            // 
            // xmlStore1
            // 
            this.xmlStore1.DesignFileName = "";
            this.xmlStore1.DirectoryName = "";
            this.xmlStore1.FileExtension = ".xml";
            this.xmlStore1.ImageLocation = OBDETO.Diagram.XmlStore.ImageFileLocation.Directory;
            this.xmlStore1.ProjectFilePath = ".xml";
            this.xmlStore1.ProjectName = "";
            // 
            // propertyController
            // 
            this.propertyController.Project = this.project1;
            this.propertyController.PropertyDisplayMode = OBDETO.Diagram.Controllers.NonEditableDisplayMode.ReadOnly;
            // 
            // toolSetController1
            // 
            this.toolSetController1.DiagramSetController = this.diagramSetController1;
            // 
            // toolSetListViewPresenter1
            // 
            this.toolSetListViewPresenter1.HideDeniedMenuItems = true;
            this.toolSetListViewPresenter1.ListView = this.toolListView;
            this.toolSetListViewPresenter1.ShowDefaultContextMenu = false;
            this.toolSetListViewPresenter1.ToolSetController = this.toolSetController1;
            // 
            // toolListView
            // 
            this.toolListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolListView.FullRowSelect = true;
            this.toolListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.toolListView.HideSelection = false;
            this.toolListView.Location = new System.Drawing.Point(0, 0);
            this.toolListView.MultiSelect = false;
            this.toolListView.Name = "toolListView";
            this.toolListView.ShowItemToolTips = true;
            this.toolListView.Size = new System.Drawing.Size(194, 577);
            this.toolListView.TabIndex = 1;
            this.toolListView.UseCompatibleStateImageBehavior = false;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(194, 577);
            this.propertyGrid1.TabIndex = 4;
            // 
            // propertyPresenter
            // 
            this.propertyPresenter.PrimaryPropertyGrid = this.propertyGrid1;
            this.propertyPresenter.PropertyController = this.propertyController;
            this.propertyPresenter.SecondaryPropertyGrid = null;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.beiLang,
            this.barButtonItem2,
            this.bbiExport,
            this.bbiFitToWidth,
            this.bciSnapToGrid,
            this.bbiImport,
            this.bbiSave,
            this.bbiCreate,
            this.bbiZoomIn,
            this.bbiZoomOut,
            this.bbiAddToLibrary});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 14;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoICBLang});
            this.barManager1.StatusBar = this.bar3;
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCreate),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddToLibrary),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSnapToGrid, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFitToWidth),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiLang, "", false, true, true, 88)});
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bbiCreate
            // 
            this.bbiCreate.Caption = "Create";
            this.bbiCreate.Glyph = global::OBDETO.UI.Properties.Resources.magic_wand_16;
            this.bbiCreate.Id = 8;
            this.bbiCreate.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.bbiCreate.Name = "bbiCreate";
            this.bbiCreate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCreate_ItemClick);
            // 
            // bbiSave
            // 
            this.bbiSave.Caption = "Save";
            this.bbiSave.Glyph = global::OBDETO.UI.Properties.Resources.save_16;
            this.bbiSave.Id = 7;
            this.bbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.bbiSave.Name = "bbiSave";
            this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave_ItemClick);
            // 
            // bbiAddToLibrary
            // 
            this.bbiAddToLibrary.Caption = "Add to library";
            this.bbiAddToLibrary.Glyph = global::OBDETO.UI.Properties.Resources.add_to_uddg_library;
            this.bbiAddToLibrary.Id = 13;
            this.bbiAddToLibrary.Name = "bbiAddToLibrary";
            this.bbiAddToLibrary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddToLibrary_ItemClick);
            // 
            // bciSnapToGrid
            // 
            this.bciSnapToGrid.Caption = "Snap to grid";
            this.bciSnapToGrid.Checked = true;
            this.bciSnapToGrid.Glyph = global::OBDETO.UI.Properties.Resources.snap_to_grid_16;
            this.bciSnapToGrid.Id = 5;
            this.bciSnapToGrid.Name = "bciSnapToGrid";
            this.bciSnapToGrid.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSnapToGrid_CheckedChanged);
            // 
            // bbiZoomIn
            // 
            this.bbiZoomIn.Caption = "Zoom in";
            this.bbiZoomIn.Glyph = global::OBDETO.UI.Properties.Resources.zoom_in_16;
            this.bbiZoomIn.Id = 9;
            this.bbiZoomIn.Name = "bbiZoomIn";
            this.bbiZoomIn.ShortcutKeyDisplayString = "Ctrl + Mouse wheel up";
            this.bbiZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomIn_ItemClick);
            // 
            // bbiZoomOut
            // 
            this.bbiZoomOut.Caption = "Zoom out";
            this.bbiZoomOut.Glyph = global::OBDETO.UI.Properties.Resources.zoom_out_16;
            this.bbiZoomOut.Id = 10;
            this.bbiZoomOut.Name = "bbiZoomOut";
            this.bbiZoomOut.ShortcutKeyDisplayString = "Ctrl + Mouse wheel down";
            this.bbiZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomOut_ItemClick);
            // 
            // bbiFitToWidth
            // 
            this.bbiFitToWidth.Caption = "Fit to width";
            this.bbiFitToWidth.Glyph = global::OBDETO.UI.Properties.Resources.fit_to_width_16;
            this.bbiFitToWidth.Id = 4;
            this.bbiFitToWidth.Name = "bbiFitToWidth";
            this.bbiFitToWidth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFitTowWidth_ItemClick);
            // 
            // bbiImport
            // 
            this.bbiImport.Caption = "Import";
            this.bbiImport.Glyph = global::OBDETO.UI.Properties.Resources.import_16;
            this.bbiImport.Id = 6;
            this.bbiImport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I));
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImport_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Id = 3;
            this.bbiExport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E));
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // beiLang
            // 
            this.beiLang.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.beiLang.Caption = "barEditItem1";
            this.beiLang.Edit = this.repoICBLang;
            this.beiLang.Id = 0;
            this.beiLang.Name = "beiLang";
            this.beiLang.EditValueChanged += new System.EventHandler(this.beiLang_EditValueChanged);
            // 
            // repoICBLang
            // 
            this.repoICBLang.AutoHeight = false;
            this.repoICBLang.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoICBLang.Name = "repoICBLang";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.bar3.Visible = false;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // dockManager1
            // 
            this.dockManager1.Controller = this.barAndDockingController1;
            this.dockManager1.DockingOptions.FloatOnDblClick = false;
            this.dockManager1.DockingOptions.ShowAutoHideButton = false;
            this.dockManager1.DockingOptions.ShowCloseButton = false;
            this.dockManager1.DockingOptions.ShowMaximizeButton = false;
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager1.RegisterDockPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockManager1_RegisterDockPanel);
            // 
            // panelContainer1
            // 
            this.panelContainer1.ActiveChild = this.dpToolbox;
            this.panelContainer1.Controls.Add(this.dpToolbox);
            this.panelContainer1.Controls.Add(this.dpProperties);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer1.ID = new System.Guid("527c11ac-0bb5-4a3a-aab6-f34b6275aae8");
            this.panelContainer1.Location = new System.Drawing.Point(808, 27);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.Options.AllowDockBottom = false;
            this.panelContainer1.Options.AllowDockFill = false;
            this.panelContainer1.Options.AllowDockTop = false;
            this.panelContainer1.Options.AllowFloating = false;
            this.panelContainer1.Options.FloatOnDblClick = false;
            this.panelContainer1.Options.ShowAutoHideButton = false;
            this.panelContainer1.Options.ShowCloseButton = false;
            this.panelContainer1.Options.ShowMaximizeButton = false;
            this.panelContainer1.Size = new System.Drawing.Size(200, 627);
            this.panelContainer1.Tabbed = true;
            this.panelContainer1.Text = "panelContainer1";
            // 
            // dpToolbox
            // 
            this.dpToolbox.Controls.Add(this.dockPanel1_Container);
            this.dpToolbox.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpToolbox.DockVertical = DevExpress.Utils.DefaultBoolean.False;
            this.dpToolbox.ID = new System.Guid("5e231f0e-3660-4615-afdd-d1429231a428");
            this.dpToolbox.Location = new System.Drawing.Point(3, 25);
            this.dpToolbox.Name = "dpToolbox";
            this.dpToolbox.Options.AllowDockBottom = false;
            this.dpToolbox.Options.AllowDockLeft = false;
            this.dpToolbox.Options.AllowDockRight = false;
            this.dpToolbox.Options.AllowDockTop = false;
            this.dpToolbox.Options.AllowFloating = false;
            this.dpToolbox.Options.FloatOnDblClick = false;
            this.dpToolbox.Options.ShowAutoHideButton = false;
            this.dpToolbox.Options.ShowCloseButton = false;
            this.dpToolbox.Options.ShowMaximizeButton = false;
            this.dpToolbox.Size = new System.Drawing.Size(194, 577);
            this.dpToolbox.Text = "Toolbox";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.toolListView);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(194, 577);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // dpProperties
            // 
            this.dpProperties.Controls.Add(this.dockPanel2_Container);
            this.dpProperties.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpProperties.DockVertical = DevExpress.Utils.DefaultBoolean.False;
            this.dpProperties.ID = new System.Guid("8e5936a7-124f-4d40-bb77-8c302ebcfa10");
            this.dpProperties.Location = new System.Drawing.Point(3, 25);
            this.dpProperties.Name = "dpProperties";
            this.dpProperties.Options.AllowDockBottom = false;
            this.dpProperties.Options.AllowDockLeft = false;
            this.dpProperties.Options.AllowDockRight = false;
            this.dpProperties.Options.AllowDockTop = false;
            this.dpProperties.Options.AllowFloating = false;
            this.dpProperties.Options.FloatOnDblClick = false;
            this.dpProperties.Options.ShowAutoHideButton = false;
            this.dpProperties.Options.ShowCloseButton = false;
            this.dpProperties.Options.ShowMaximizeButton = false;
            this.dpProperties.Size = new System.Drawing.Size(194, 577);
            this.dpProperties.Text = "Properties";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.propertyGrid1);
            this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(194, 577);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // frmUDDGCircuit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 676);
            this.Controls.Add(this.display1);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpProvider1.SetHelpKeyword(this, "37");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUDDGCircuit";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UDDG scheme editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUDDGCircuit_FormClosing);
            this.Load += new System.EventHandler(this.frmUDDGCircuit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBLang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dpToolbox.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dpProperties.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
