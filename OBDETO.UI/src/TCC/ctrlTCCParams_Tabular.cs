/*
 * Edits the points of a tabular time-current curve library in a DevExpress grid. The Library
 * setter binds a list of cloned points to a BindingSource. Grid edits, imports and new rows change
 * only that working list. AcceptChanges writes a copy, sorted by current, back to the library, and
 * CancelChanges reloads it. BindingSource events raise PointsChanged and SelectedPointChanged and
 * call ToggleButtons. ToggleButtons works out whether Export, Import and the navigator's Append
 * button are enabled from the library type, selector mode, read-only flag and point count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using CYDENOR.Common;
using MellaVan.Data;

using OBDETO.Data.TCC;
using OBDETO.Localization;

namespace OBDETO.UI.TCC
{
	internal class ctrlTCCParams_Tabular: UserControl
	{
		#region Constructor
		public ctrlTCCParams_Tabular() 
		{
			// Must come first, because every control used below is created here.
			InitializeComponent();

            lcgButtons.GroupBordersVisible = false;
			// Current is limited to 1..6000 A and time to at most 120 s.
			repoCurrent.MinValue = 1;
            repoCurrent.MaxValue = 6000;
            repoTime.MaxValue = 120;

            // fReadOnly is still false here, so these lines make the grid editable and show
            // Import, overriding the designer's Editable = false.
            lciImport.ContentVisible = !fReadOnly;
            gvPoints.OptionsBehavior.Editable = !fReadOnly;
            gcPoints.UseEmbeddedNavigator = !fReadOnly;
            ToggleButtons();

            UiHelper.AddLayoutGroupExpandOnClick(this);
		} 
		#endregion
        #region Properties & Methods
		/// <summary>
		/// Sets the metabase and language. The SelectorMode setter then re-evaluates the buttons,
		/// and the language sets the captions here and the file dialog filters later.
		/// </summary>
		public void Init(Metabase meta, eLangs lang, bool asSelector)
        {
			Meta = meta;
			Lang = lang;
			SelectorMode = asSelector;
			LocalizeControls(lang);
		}

		private MellaVan.Data.Metabase Meta;
		private eLangs Lang;

		private bool fSelectorMode;
		private bool SelectorMode
		{
			get { return fSelectorMode; }
			set
			{
				fSelectorMode = value;
				// Selector mode collapses the button group; ToggleButtons also disables both
				// buttons.
				lcgButtons.Expanded = !value;
				ToggleButtons();
			}
		}

		/// <summary>
		/// Created on the first drawn row indicator from that row's font family at 6 points, then
		/// reused for every later row.
		/// </summary>
		private Font fRowIndicatorFont = null;

		private bool fReadOnly = false;
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return fReadOnly; }
			set
			{
				// Controls are updated only when the value actually changes.
				if (fReadOnly != value)
				{
					fReadOnly = value;
					lciImport.ContentVisible = !value;
					gvPoints.OptionsBehavior.Editable = !value;
					gcPoints.UseEmbeddedNavigator = !value;
					ToggleButtons();
				}
			}
		}

		[Category("Events"), Description("Fires immediately after the points has been changed.")]
		public event EventHandler PointsChanged;
		protected void RaisePointsChanged() { if (PointsChanged != null) PointsChanged(this, EventArgs.Empty); }

		[Category("Events"), Description("Fires immediately after the selected point has been changed.")]
		public event EventHandler SelectedPointChanged;
		protected void RaiseSelectedPointChanged() { if (SelectedPointChanged != null) SelectedPointChanged(this, EventArgs.Empty); }

		// No point while the position is -1: Mono's BindingSource tells of a new list (Import) before its position moves
		// to the first point, and its Current then throws (the chart asks for it as it draws the new points).
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TCCPoint SelectedPoint { get { return bsTabularPoint.Position < 0 ? null : bsTabularPoint.Current as TCCPoint; } }

		/// <summary>
		/// Null whenever the source holds no List&lt;TCCPoint&gt;, as with the designer's type-only
		/// data source or after a non-tabular library is assigned.
		/// </summary>
		[Browsable(false)] 
		private List<TCCPoint> Points
        {
			get { return bsTabularPoint.DataSource as List<TCCPoint>; }
			set { bsTabularPoint.DataSource = value; }
		}

		private TCCLibrary fLibrary = null;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TCCLibrary Library
		{
			get { return fLibrary; }
			set {
				// Assigning the same instance again does nothing, so unaccepted grid edits survive
				// it.
				if (fLibrary != value)
				{
					fLibrary = value;
					if (value is TCCLibraryTabular)
					{
						TCCLibraryTabular lib = (TCCLibraryTabular)value;
						if (lib.Points == null)
						{
							Points = new List<TCCPoint>();
						}
						else
						{
                            // The grid edits clones, so the library's points stay unchanged until
                            // AcceptChanges copies them back.
                            Points = lib.Points
                                .Select(o => o.Clone()).ToList();
						}
					}
					else
					{
						// Unbinding the list empties the grid; ToggleButtons then disables Export
						// and Import because the library is not tabular.
						Points = null;
					}
					ToggleButtons();
				}
			}
		}
		#endregion
		#region Component events
		/// <summary>
		/// Called after every change to the library, mode, read-only flag or list. For example,
		/// with 62 points Append is enabled; adding the 63rd raises ListChanged, which calls this
		/// and disables Append.
		/// </summary>
		private void ToggleButtons()
		{
			TCCLibraryTabular lib = fLibrary as TCCLibraryTabular;
			bExport.Enabled = lib != null
				&& !fSelectorMode 
				&& Points != null && Points.Count > 0;

			bImport.Enabled = lib != null
				&& !fSelectorMode 
				&& !fReadOnly;

			// Append is allowed only below 63 points; with no list bound it stays enabled.
			gcPoints.EmbeddedNavigator.Buttons.Append.Enabled =
				Points == null || Points.Count < 63;
		}

        /// <summary>
        /// Numbers data rows only in an ungrouped view. It paints the default indicator first, then
        /// draws the number over it in gray and marks the event handled.
        /// </summary>
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Info.IsRowIndicator && view.GroupCount == 0
                && e.Info.Kind == DevExpress.Utils.Drawing.IndicatorKind.Row
                && view.IsDataRow(e.RowHandle))
            {
                // The filter row gets no number.
                if (view.IsFilterRow(e.RowHandle))
                {
                    return;
                }

                // Row numbers are 1-based, e.g. handle 0 is drawn as "1".
                string s = (e.RowHandle + 1).ToString();
                if (fRowIndicatorFont == null)
                    fRowIndicatorFont = new Font(e.Appearance.Font.FontFamily, 6f);
                e.Appearance.Font = e.Cache.GetFont(fRowIndicatorFont, FontStyle.Regular);
                e.Painter.DrawObject(e.Info);
                // The text starts 15 px into the 35 px indicator column that the designer sets.
                Rectangle r = new Rectangle(e.Bounds.X + 15, e.Bounds.Y, e.Bounds.Width - 3, e.Bounds.Height);
                Brush b = e.Cache.GetSolidBrush(Color.Gray);
                e.Appearance.DrawString(e.Cache, s, r, b);
                e.Handled = true;
            }
        }

		/// <summary>
		/// Goes through the static TCCLibraryTabular.GetPoints with the grid's working list, not
		/// the library's stored points.
		/// </summary>
		public List<TCCPoint> GetPoints
			(double Ias, double Tm, double Tmin, double Tmax, double Ip, double Ta)
		{
			// Uses the edited points, so unaccepted edits show in the result; stays null without a
			// tabular library.
			List<TCCPoint> points = null;
			if (Library is TCCLibraryTabular)
			{
				points = TCCLibraryTabular.GetPoints
					(true, Points, Ias, Tm, Tmin, Tmax, Ip, Ta);
			}
			return points;
		}

		public double GetTimeByI
			(double x, double Ias, double Tm, double Tmin, double Tmax, double Ip, double Ta)
		{
			double t = double.PositiveInfinity;
			// Unlike GetPoints, this asks the library object itself, not the grid's working list.
			if (Library is TCCLibraryTabular)
			{
				TCCLibraryTabular lib = (TCCLibraryTabular)Library;
				// x is a multiple of the pickup current, e.g. x = 2 with Ias = 100 gives I = 200
				// A. Without a tabular library the result is positive infinity.
				double I = x * Ias;
				t = lib.GetTimeByI(I, Ias, Tm, Tmin, Tmax, Ip, Ta);
			}

			return t;
		}

		private void bsTabularPoint_CurrentChanged(object sender, EventArgs e)
		{
			RaiseSelectedPointChanged();
		}

		/// <summary>
		/// Fires for added, deleted and moved rows and when the whole list is replaced by Import or
		/// the Library setter, so the Append limit is rechecked each time.
		/// </summary>
		private void bsTabularPoint_ListChanged(object sender, ListChangedEventArgs e)
		{
			RaisePointsChanged();
			ToggleButtons();
		}
		
		private void bsTabularPoint_CurrentItemChanged(object sender, EventArgs e)
		{
			// Raised when a bound point is edited in place, so such edits also count as a change
			// to the points.
			RaisePointsChanged();
			ToggleButtons();
		}

		/// <summary>
		/// Exports the working list, unaccepted edits included, as semicolon-separated text.
		/// </summary>
		private void bExport_Click(object sender, EventArgs e)
		{
			if (Points == null
				|| Points.Count == 0)
				return;

			saveFileDialog1.Filter = T.CSV_files___csv.Get(Lang);
			saveFileDialog1.DefaultExt = "csv";
			// The library name becomes the default file name, with invalid path characters turned
			// into '_'.
			saveFileDialog1.FileName = CYDENOR.Common.Helper.ReplaceInvalidPathChars(fLibrary.Name, '_');
			if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				CSVHelper.SaveToFile(saveFileDialog1.FileName, Points, ';', false, false, true);
			}
		}

		private void bImport_Click(object sender, EventArgs e)
		{
			// Only the library's presence is checked here; for a non-tabular library the button
			// itself is disabled by ToggleButtons.
			if (Library == null
				|| SelectorMode)
				return;

			openFileDialog1.Filter = T.CSV_files___csv.Get(Lang);
			openFileDialog1.DefaultExt = "csv";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Replaces the whole table with the file's rows in file order; sorting happens
				// only when changes are accepted.
				Points = new List<TCCPoint>
					(CSVHelper.LoadFromFile<TCCPoint>(openFileDialog1.FileName, ';'));
			}
		}

		/// <summary>
		/// Stores clones sorted by ascending current, so later grid edits do not reach the library.
		/// For example, currents 300, 50, 100 are stored as 50, 100, 300. Nothing is written while
		/// no list is bound.
		/// </summary>
		private void AssignValues(TCCLibrary lib)
		{
			if (Points != null)
			{
				((TCCLibraryTabular)lib).Points = Points.OrderBy(o => o.I).Select(o => o.Clone()).ToList();
			}
		}
		
		/// <summary>
		/// Builds the key from a clone holding the edited points, so the real library is untouched.
		/// Entries with the same Id are skipped so the curve never matches itself.
		/// </summary>
		public TCCLibrary FindFirstSame(IEnumerable<TCCLibrary> libs)
		{
			TCCLibrary copy = (TCCLibrary)Library.Clone();
			AssignValues(copy);
			string key = copy.UniqueKey;
			// Returns null when no other entry has the same key.
			return libs.FirstOrDefault(o => o.Id != copy.Id && o.UniqueKey == key);
		}

		public void AcceptChanges()
		{
			// The grid keeps its own list after this, so later edits need another AcceptChanges to
			// reach the library.
			AssignValues(Library);
		}

		public void CancelChanges()
		{
			// Clearing the field first makes the setter's inequality check pass, so the same
			// library is reloaded and every unaccepted grid edit is discarded.
			TCCLibrary lib = fLibrary;
			fLibrary = null;
			Library = lib;
		}

		private void bsTabularPoint_AddingNew(object sender, AddingNewEventArgs e)
		{
			// An object already supplied by another handler is kept as is.
			if (e.NewObject != null)
				return;
			// The default current of 1 matches the spin editor's minimum current.
			e.NewObject = new TCCPoint(1, 0, false);
		}

		/// <summary>
		/// Replaces the English captions set in InitializeComponent; the navigator text keeps the
		/// {0} of {1} placeholders for position and count.
		/// </summary>
		internal void LocalizeControls(eLangs lang)
		{
			gcPoints.EmbeddedNavigator.TextStringFormat = T.Point__0__of__1_.Get(lang);
			colI.Caption = T.Current__I___A.Get(lang);
			colT.Caption = T.Time__T___s_.Get(lang);
			bExport.Text = T.Export.Get(lang);
			bImport.Text = T.Import.Get(lang);
		}

		#endregion
        #region Dispose & InitializeComponent
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraGrid.GridControl gcPoints;
		private DevExpress.XtraGrid.Views.Grid.GridView gvPoints;
		private DevExpress.XtraGrid.Columns.GridColumn colI;
		private DevExpress.XtraGrid.Columns.GridColumn colT;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repoTime;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repoCurrent;
		private SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Bound to the grid; its DataSource holds the working list of cloned points.
		/// </summary>
		private BindingSource bsTabularPoint;
        private SimpleButton bExport;
        private SimpleButton bImport;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem lciExport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem lciImport;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Holds Import and Export; it collapses in selector mode.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup lcgButtons;
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gcPoints = new DevExpress.XtraGrid.GridControl();
			this.bsTabularPoint = new System.Windows.Forms.BindingSource(this.components);
			this.gvPoints = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colI = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoCurrent = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.colT = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoTime = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.bExport = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.bImport = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lcgButtons = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciExport = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciImport = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.gcPoints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsTabularPoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvPoints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCurrent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcgButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciExport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciImport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			this.SuspendLayout();
			// 
			// gcPoints
			// 
			this.gcPoints.DataSource = this.bsTabularPoint;
			this.gcPoints.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.gcPoints.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.gcPoints.EmbeddedNavigator.TextStringFormat = "Point {0} of {1}";
			this.gcPoints.Location = new System.Drawing.Point(6, 67);
			this.gcPoints.MainView = this.gvPoints;
			this.gcPoints.Name = "gcPoints";
			this.gcPoints.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoTime,
            this.repoCurrent});
			this.gcPoints.Size = new System.Drawing.Size(288, 232);
			this.gcPoints.TabIndex = 41;
			this.gcPoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPoints});
			// 
			// bsTabularPoint
			// 
			this.bsTabularPoint.DataSource = typeof(OBDETO.Data.TCC.TCCPoint);
			this.bsTabularPoint.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bsTabularPoint_AddingNew);
			this.bsTabularPoint.CurrentChanged += new System.EventHandler(this.bsTabularPoint_CurrentChanged);
			this.bsTabularPoint.CurrentItemChanged += new System.EventHandler(this.bsTabularPoint_CurrentItemChanged);
			this.bsTabularPoint.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsTabularPoint_ListChanged);
			// 
			// gvPoints
			// 
			this.gvPoints.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gvPoints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colI,
            this.colT});
			this.gvPoints.GridControl = this.gcPoints;
			this.gvPoints.IndicatorWidth = 35;
			this.gvPoints.Name = "gvPoints";
			this.gvPoints.OptionsBehavior.Editable = false;
			this.gvPoints.OptionsCustomization.AllowColumnMoving = false;
			this.gvPoints.OptionsCustomization.AllowGroup = false;
			this.gvPoints.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvPoints.OptionsView.ShowGroupPanel = false;
            this.gvPoints.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
			// 
			// colI
			// 
			this.colI.Caption = "Current (I), A";
			this.colI.ColumnEdit = this.repoCurrent;
			this.colI.FieldName = "I";
			this.colI.MinWidth = 90;
			this.colI.Name = "colI";
			this.colI.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colI.Visible = true;
			this.colI.VisibleIndex = 0;
			this.colI.Width = 90;
			// 
			// repoCurrent
			// 
			this.repoCurrent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repoCurrent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.repoCurrent.Mask.EditMask = "###0.000";
			this.repoCurrent.Mask.UseMaskAsDisplayFormat = true;
			this.repoCurrent.Name = "repoCurrent";
			// 
			// colT
			// 
			this.colT.Caption = "Time (T), s.";
			this.colT.ColumnEdit = this.repoTime;
			this.colT.FieldName = "T";
			this.colT.MinWidth = 80;
			this.colT.Name = "colT";
			this.colT.Visible = true;
			this.colT.VisibleIndex = 1;
			this.colT.Width = 80;
			// 
			// repoTime
			// 
			this.repoTime.AutoHeight = false;
			this.repoTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repoTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.repoTime.Mask.EditMask = "###0.000";
			this.repoTime.Mask.UseMaskAsDisplayFormat = true;
			this.repoTime.Name = "repoTime";
			// 
			// bExport
			// 
			this.bExport.Image = global::OBDETO.UI.Properties.Resources.export_16;
			this.bExport.Location = new System.Drawing.Point(223, 27);
			this.bExport.Name = "bExport";
			this.bExport.Size = new System.Drawing.Size(68, 24);
			this.bExport.StyleController = this.layoutControl1;
			this.bExport.TabIndex = 42;
			this.bExport.Text = "Export";
			this.bExport.Click += new System.EventHandler(this.bExport_Click);
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomizationMenu = false;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.layoutControl1.AutoScroll = false;
			this.layoutControl1.Controls.Add(this.gcPoints);
			this.layoutControl1.Controls.Add(this.bImport);
			this.layoutControl1.Controls.Add(this.bExport);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(299, 304);
			this.layoutControl1.TabIndex = 44;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// bImport
			// 
			this.bImport.Image = global::OBDETO.UI.Properties.Resources.import_16;
			this.bImport.Location = new System.Drawing.Point(139, 27);
			this.bImport.Name = "bImport";
			this.bImport.Size = new System.Drawing.Size(73, 24);
			this.bImport.StyleController = this.layoutControl1;
			this.bImport.TabIndex = 43;
			this.bImport.Text = "Import";
			this.bImport.Click += new System.EventHandler(this.bImport_Click);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.lcgButtons});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(299, 304);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "Root";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.gcPoints;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 61);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(299, 243);
			this.layoutControlItem3.Text = "layoutControlItem3";
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextToControlDistance = 0;
			this.layoutControlItem3.TextVisible = false;
			// 
			// lcgButtons
			// 
			this.lcgButtons.CustomizationFormText = "Buttons";
			this.lcgButtons.ExpandButtonVisible = true;
			this.lcgButtons.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciExport,
            this.lciImport,
            this.emptySpaceItem1,
            this.simpleSeparator1});
			this.lcgButtons.Location = new System.Drawing.Point(0, 0);
			this.lcgButtons.Name = "lcgButtons";
			this.lcgButtons.Size = new System.Drawing.Size(299, 61);
			this.lcgButtons.Text = "Buttons";
			// 
			// lciExport
			// 
			this.lciExport.Control = this.bExport;
			this.lciExport.CustomizationFormText = "layoutControlItem2";
			this.lciExport.Location = new System.Drawing.Point(214, 0);
			this.lciExport.Name = "lciExport";
			this.lciExport.Size = new System.Drawing.Size(79, 35);
			this.lciExport.Text = "lciExport";
			this.lciExport.TextLocation = DevExpress.Utils.Locations.Top;
			this.lciExport.TextSize = new System.Drawing.Size(0, 0);
			this.lciExport.TextToControlDistance = 0;
			this.lciExport.TextVisible = false;
			// 
			// lciImport
			// 
			this.lciImport.Control = this.bImport;
			this.lciImport.CustomizationFormText = "layoutControlItem1";
			this.lciImport.Location = new System.Drawing.Point(130, 0);
			this.lciImport.Name = "lciImport";
			this.lciImport.Size = new System.Drawing.Size(84, 35);
			this.lciImport.Text = "lciImport";
			this.lciImport.TextLocation = DevExpress.Utils.Locations.Top;
			this.lciImport.TextSize = new System.Drawing.Size(0, 0);
			this.lciImport.TextToControlDistance = 0;
			this.lciImport.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(130, 35);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 35);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(293, 2);
			this.simpleSeparator1.Text = "simpleSeparator1";
			// 
			// ctrlTCCParams_Tabular
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "ctrlTCCParams_Tabular";
			this.Size = new System.Drawing.Size(299, 304);
			((System.ComponentModel.ISupportInitialize)(this.gcPoints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsTabularPoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvPoints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCurrent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcgButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciExport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciImport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
