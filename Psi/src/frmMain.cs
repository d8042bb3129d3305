/*
 * Runs the whole station flow on one form whose tab headers are hidden: a startup load of metadata
 * and production operations, a login by scanned RFID code, then a serial-number lookup that hands
 * the product to the embedded test control. Every database step goes through StartVisualLoad,
 * which locks the inputs, shows the matching progress indicator and gives a loader object to the
 * single BackgroundWorker. DoWork runs that loader off the UI thread and returns the same object
 * as its result. RunWorkerCompleted then unlocks the UI and picks the next page by the loader's
 * type. Meta, ProdOperations, CurrentUser and CurrentProduct are written only on the UI thread, in
 * the completion handler.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Localization;
using MellaVan.Data;
using OBDETO.UI;
using Psi.Properties;

namespace Psi
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region fields

        /// <summary>
        /// Filled from the startup PrepareLoader. It is later passed to ctrlPsi1.Init and to the
        /// About dialog.
        /// </summary>
        private Metabase Meta;
        private eLangs Lang;
        /// <summary>
        /// Backing field. Assign through CurrentUser so the logout item's caption stays in step
        /// with it.
        /// </summary>
        private CswUser _currentUser;
        private CswProductInfo CurrentProduct;
        /// <summary>
        /// Stays null until the startup load completes. It is read by
        /// ActializeWorkplaceProductOperation and handed to the options dialog.
        /// </summary>
        private CswProductionOperation[] ProdOperations = null;

        #endregion fields

        #region ctor

        /// <summary>
        /// InitializeComponent must come first because every later line touches designer-created
        /// controls.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            Lang = Program.Language;

            // Installs the localizer instances before any control text is set.
            // SetLangForDevExCustomLocalizers later relies on these exact types being active.
            CreateDevExCustomLocalizers(Lang);
            LocalizeControls(Lang);

            // Navigation happens only by code setting SelectedTabPage, so users cannot jump
            // between pages.
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            // The handlers are called directly to bring the Delete buttons and the Login/Start
            // enabled states in line with whatever text the designer left in the boxes.
            beUserRFIDCode_EditValueChanged(beUserRFIDCode, EventArgs.Empty);
            beProductSerialNumber_EditValueChanged(beProductSerialNumber, EventArgs.Empty);

            // All progress indicators and the login error start hidden. StartVisualLoad and the
            // completion handler show them as needed.
            lciLoginProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            beiProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            lciLoginError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            bsiDbUser.Caption = null;
            bsiDatabase.Caption = null;
            bsiProductionOperation.Caption = null;
            bsiProductionOperation.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bsiUsername.Caption = null;
            bsiUsername.Visibility = BarItemVisibility.Never;
            bbiLogout.Visibility = BarItemVisibility.Never;
        }
        #endregion ctor

        #region props

        /// <summary>
        /// The setter copies the user's ShortName into the logout item's caption, or clears it on
        /// null.
        /// </summary>
        private CswUser CurrentUser
        {
            get { return _currentUser; }
            set
            {
                _currentUser = value;
                if (value != null)
                {
                    bbiLogout.Caption = value.ShortName;
                }
                else
                {
                    bbiLogout.Caption = null;
                }
            }
        }

        #endregion props

        #region methods

        /// <summary>
        /// Creates one custom localizer per DevExpress subsystem for the given language. Language
        /// changes afterwards only switch their Lang property.
        /// </summary>
        private static void CreateDevExCustomLocalizers(eLangs lang)
        {
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new OBDETO.UI.DevExLocalizers.MyGridLocalizer(lang);
            DevExpress.XtraEditors.Controls.Localizer.Active = new OBDETO.UI.DevExLocalizers.MyEditorsLocalizer(lang);
            DevExpress.XtraBars.Localization.BarLocalizer.Active = new OBDETO.UI.DevExLocalizers.MyBarLocalizer(lang);
            DevExpress.Accessibility.AccLocalizer.Active = new OBDETO.UI.DevExLocalizers.MyAccLocalizer(lang);
            DevExpress.XtraLayout.Localization.LayoutLocalizer.Active = new OBDETO.UI.DevExLocalizers.MyLayoutLocalizer(lang);
            DevExpress.XtraTreeList.Localization.TreeListLocalizer.Active = new OBDETO.UI.DevExLocalizers.MyTreeListLocalizer(lang);
        }

        /// <summary>
        /// Each cast uses "as", so this depends on CreateDevExCustomLocalizers having installed
        /// these instances.
        /// </summary>
        private static void SetLangForDevExCustomLocalizers(eLangs lang)
        {
            (DevExpress.XtraGrid.Localization.GridLocalizer.Active as OBDETO.UI.DevExLocalizers.MyGridLocalizer).Lang = lang;
            (DevExpress.Accessibility.AccLocalizer.Active as OBDETO.UI.DevExLocalizers.MyAccLocalizer).Lang = lang;
            (DevExpress.XtraEditors.Controls.Localizer.Active as OBDETO.UI.DevExLocalizers.MyEditorsLocalizer).Lang = lang;
            (DevExpress.XtraBars.Localization.BarLocalizer.Active as OBDETO.UI.DevExLocalizers.MyBarLocalizer).Lang = lang;
            (DevExpress.XtraLayout.Localization.LayoutLocalizer.Active as OBDETO.UI.DevExLocalizers.MyLayoutLocalizer).Lang = lang;
            (DevExpress.XtraTreeList.Localization.TreeListLocalizer.Active as OBDETO.UI.DevExLocalizers.MyTreeListLocalizer).Lang = lang;
        }

        private static string GetFormHeader(eLangs lang)
        {
            string s = null;
            var ver = new Version(System.Windows.Forms.Application.ProductVersion);
            string formattedVer = (ver.Build > 0) ? ver.ToString(3) : ver.ToString(2);
            string result = string.Format("{0} v{1}", T.Recloser_acceptanse_tests.Get(lang), formattedVer);
            if (!CYDENOR.Common.Helper.IsEmpty(s))
                result += " - " + s;
            if (Settings.Default.DevMode)
                result += T.DevMode_WndHdrSuffix.Get();
            return result;
        }

        /// <summary>
        /// A fixed "psi_db" folder under the current user's temp directory, passed to the test
        /// control as its database directory.
        /// </summary>
        private string GetObdetoDbDir()
        {
            return Path.Combine(Path.GetTempPath(), "psi_db");
        }

        /// <summary>
        /// Locks the login, logout, RFID and serial inputs so a second load cannot be started while
        /// the shared worker is busy. The indicator is chosen by loader type: the startup load gets
        /// the status-bar percentage bar reset to 0, a login gets its marquee and has any previous
        /// error cleared, and a product lookup gets its own marquee.
        /// </summary>
        private void StartVisualLoad(object args)
        {
            this.Cursor = Cursors.WaitCursor;
            bLogin.Enabled = false;
            bbiLogout.Enabled = false;
            beUserRFIDCode.Enabled = false;
            beProductSerialNumber.Enabled = false;

            if (args is PrepareLoader)
            {
                beiProgress.EditValue = 0;
                beiProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else if (args is LoginLoader)
            {
                lciLoginProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lLoginError.Text = null;
                lciLoginError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else if (args is ProductInfoLoader)
            {
                lciLoadProductInfoProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            // The loader travels as the worker argument and comes back as e.Result.
            Worker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Hides every indicator and re-enables every locked input without checking which loader
        /// ran. One routine therefore serves all three load kinds.
        /// </summary>
        private void StopVisualLoad()
        {
            this.Cursor = Cursors.Default;

            lciLoginProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            bLogin.Enabled = true;
            bbiLogout.Enabled = true;
            beUserRFIDCode.Enabled = true;
            beProductSerialNumber.Enabled = true;
            lciLoadProductInfoProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            beiProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        #endregion methods

        #region handlers

        /// <summary>
        /// The RFID text is captured into the loader at click time, so edits during the query do
        /// not affect it.
        /// </summary>
        private void bLogin_Click(object sender, EventArgs e)
        {
            StartVisualLoad(new LoginLoader(beUserRFIDCode.Text));
        }

        /// <summary>
        /// The workplace number comes from settings and is sent with the serial number to the
        /// product lookup.
        /// </summary>
        private void bStartPsi_Click(object sender, EventArgs e)
        {
            StartVisualLoad(new ProductInfoLoader(beProductSerialNumber.Text, Settings.Default.Workplace));
        }

        private void bLogout_Click(object sender, EventArgs e)
        {
            CurrentUser = null;
            beUserRFIDCode.Text = null;
            xtraTabControl1.SelectedTabPage = tpLogin;
        }

        /// <summary>
        /// Runs on a worker thread. The loaders keep their results inside themselves, so the
        /// argument is copied to e.Result first and the completion handler gets the loader back.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (sender as BackgroundWorker);

            e.Result = e.Argument;
            // Only PrepareLoader receives the worker, so it is the only load that reports
            // percentage progress.
            if (e.Argument is PrepareLoader)
            {
                (e.Argument as PrepareLoader).Load(worker, Lang);
            }
            else if (e.Argument is LoginLoader)
            {
                (e.Argument as LoginLoader).Load();
            }
            else if (e.Argument is ProductInfoLoader)
            {
                (e.Argument as ProductInfoLoader).Load();
            }
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call and drives the status-bar bar.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            beiProgress.EditValue = e.ProgressPercentage;
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The UI is unlocked before anything else, so a failed load still leaves the controls
            // usable.
            StopVisualLoad();

            // Error is checked first because reading Result after a faulted DoWork throws. On
            // error nothing else changes, so a failed startup leaves Meta and ProdOperations
            // unset.
            if (e.Error != null)
            {
                Program.ShowAisukError(e.Error, Lang);
            }
            else if (e.Result is PrepareLoader)
            {
                // After startup, the stored data is kept, the operation shown for this workplace
                // is updated, and the form moves to a cleared, focused login page.
                Meta = (e.Result as PrepareLoader).Meta;
                ProdOperations = (e.Result as PrepareLoader).ProductionOperations;
                ActializeWorkplaceProductOperation();
                beUserRFIDCode.Text = null;
                beUserRFIDCode_EditValueChanged(beUserRFIDCode, EventArgs.Empty);
                beUserRFIDCode.Focus();
                xtraTabControl1.SelectedTabPage = tpLogin;
            }
            else if (e.Result is LoginLoader)
            {
                // A null result means no user matched the code. The RFID text stays and the
                // localized denial message is shown beneath it.
                CurrentUser = (e.Result as LoginLoader).Result;

                if (CurrentUser != null)
                {
                    beProductSerialNumber.Text = null;
                    xtraTabControl1.SelectedTabPage = tpTest;
                }
                else
                {
                    lLoginError.Text = CYDENOR.Common.Helper.Fill("<size=+2><color=red>{0}</color></size>", T.Access_denied.Get(Lang));
                    lciLoginError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }
            else if (e.Result is ProductInfoLoader)
            {
                // A null result leaves the user on the test page with no message.
                CurrentProduct = (e.Result as ProductInfoLoader).Result;

                if (CurrentProduct != null)
                {
                    // The series comes from the DevSeries setting. Enum.Parse throws if that text
                    // names no eDevSeries member.
                    eDevSeries srs = (eDevSeries)Enum.Parse(typeof(eDevSeries), Settings.Default.DevSeries);
                    PsiStartArgs a = new PsiStartArgs(srs, Settings.Default.Workplace, CurrentProduct, CurrentUser, null);
                    // The control is initialized before its page is selected and before Start is
                    // called. The run uses the logged-in user and the product just loaded.
                    ctrlPsi1.Init(a, Settings.Default.LogDir, GetObdetoDbDir(), Meta, Lang, Settings.Default.DevMode);
                    xtraTabControl1.SelectedTabPage = tpPsi;
                    ctrlPsi1.Start();
                }
            }
        }

        #region IMPL OF LOADERS

        /// <summary>
        /// Meta and ProductionOperations stay at their defaults until Load finishes.
        /// </summary>
        private class PrepareLoader
        {
            public Metabase Meta { get; private set; }
            public CswProductionOperation[] ProductionOperations { get; private set; }
            public void Load(BackgroundWorker worker, eLangs lang)
            {
                // The worker is passed in so the metabase load can report progress to the status
                // bar.
                Metabase m = PathService.LoadMetabase(null, lang, true, worker, null, null);
                var pOps = AisuikDb.GetProductionOperations();
                this.Meta = m;
                this.ProductionOperations = pOps;
            }
        }

        private class LoginLoader
        {
            private readonly string _rfidCode;
            public LoginLoader(string rfidCode)
            {
                _rfidCode = rfidCode;
            }
            public CswUser Result { get; private set; }
            public void Load()
            {
                // Stores the matching user, or whatever the lookup returns when no user matches,
                // and the completion handler treats null as a denial.
                this.Result = AisuikDb.GetUserByRFIDCode(_rfidCode);
            }
        }

        private class ProductInfoLoader
        {
            private readonly string _serialNum;
            private readonly int _workplaceNo;
            public ProductInfoLoader(string serialNum, int workplaceNo)
            {
                _serialNum = serialNum;
                _workplaceNo = workplaceNo;
            }
            public CswProductInfo Result { get; private set; }
            public void Load()
            {
                // The lookup uses both the serial number and the workplace number.
                this.Result = AisuikDb.GetProductInfo(_serialNum, _workplaceNo);
            }
        }

        #endregion IMPL OF LOADERS

        #region main window header

        /// <summary>
        /// The load starts from Shown rather than the constructor, so the window and its progress
        /// bar are visible while it runs.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // The connection string is parsed only to show its user ID and catalog in the status
            // bar. SqlConnectionStringBuilder throws on a malformed string.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(Program.ConnectionStringAISUiK);
            bsiDbUser.Caption = csb.UserID;
            bsiDatabase.Caption = csb.InitialCatalog;

            StartVisualLoad(new PrepareLoader());
        }

        /// <summary>
        /// The caption is cleared first so a stale name does not remain after the workplace setting
        /// changes. The first operation for this workplace wins. The item is shown only when a name
        /// was found, so a workplace with no matching operation hides it.
        /// </summary>
        private void ActializeWorkplaceProductOperation()
        {
            bsiProductionOperation.Caption = null;
            if (Helper.IsNotEmpty(ProdOperations))
            {
                CswProductionOperation prodOp = ProdOperations.FirstOrDefault(o => o.Workplace == Settings.Default.Workplace);
                if (prodOp != null)
                {
                    bsiProductionOperation.Caption = prodOp.CompositeName;
                }
            }
            bsiProductionOperation.Visibility = (Helper.IsNotEmpty(bsiProductionOperation.Caption) ? BarItemVisibility.Always : BarItemVisibility.Never);
        }
        #endregion  main window header

        #region login panel

        /// <summary>
        /// Only Delete buttons are touched: they are shown when the box has text and hidden when it
        /// is empty. Other buttons keep their state.
        /// </summary>
        private void ActualizeDeleteButton(DevExpress.XtraEditors.ButtonEdit edit)
        {
            foreach (EditorButton eb in edit.Properties.Buttons)
            {
                if (eb.Kind == ButtonPredefines.Delete)
                {
                    eb.Visible = CYDENOR.Common.Helper.IsNotEmpty(edit.Text);
                }
            }
        }

        /// <summary>
        /// Besides the Delete button and the Login enabled state, any editing removes the previous
        /// access-denied message.
        /// </summary>
        private void beUserRFIDCode_EditValueChanged(object sender, EventArgs e)
        {
            var edit = sender as DevExpress.XtraEditors.ButtonEdit;
            ActualizeDeleteButton(edit);

            bLogin.Enabled = CYDENOR.Common.Helper.IsNotEmpty(edit.Text);
            lLoginError.Text = null;
            lciLoginError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void beUserRFIDCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var edit = sender as DevExpress.XtraEditors.ButtonEdit;
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // Clearing EditValue raises EditValueChanged, which hides the Delete button and
                // disables Login.
                edit.EditValue = null;
            }
        }

        private void beUserRFIDCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through the button, so scanning then pressing Enter follows the same path
            // as a click.
            if (e.KeyCode == Keys.Return)
            {
                bLogin.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                beUserRFIDCode.Text = null;
            }
        }
        #endregion login panel

        #region psi startpanel

        /// <summary>
        /// Start is enabled only while a serial number is entered.
        /// </summary>
        private void beProductSerialNumber_EditValueChanged(object sender, EventArgs e)
        {
            var edit = sender as DevExpress.XtraEditors.ButtonEdit;
            ActualizeDeleteButton(edit);

            bStartPsi.Enabled = CYDENOR.Common.Helper.IsNotEmpty(edit.Text);
        }

        private void beProductSerialNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var edit = sender as DevExpress.XtraEditors.ButtonEdit;
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                edit.EditValue = null;
            }
        }

        private void beProductSerialNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter triggers the Start button, and Escape empties the box, which raises
            // EditValueChanged.
            if (e.KeyCode == Keys.Return)
            {
                bStartPsi.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                beProductSerialNumber.Text = null;
            }
        }
        #endregion psi startpanel

        #region menu

        private void bbiLogs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the log folder in Explorer. If the folder does not exist, nothing happens.
            if (System.IO.Directory.Exists(Settings.Default.LogDir))
            {
                Process.Start("explorer.exe", Settings.Default.LogDir);
            }
        }

        private void bbiOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog gets the loaded production operations, which are null if the startup load
            // has not completed.
            frmOptions f = new frmOptions(ProdOperations, this.Lang);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The language is re-read from settings after OK. Controls are re-localized only
                // when it differs from the current one, and the UI thread's culture is switched
                // with it.
                eLangs lang = (eLangs)Enum.Parse(typeof(eLangs), Settings.Default.Language);
                if (Lang != lang)
                {
                    Lang = lang;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = lang.ToCulture();
                    SetLangForDevExCustomLocalizers(lang);
                    LocalizeControls(lang);
                }
                // Refreshed on every OK because the workplace setting may have changed.
                ActializeWorkplaceProductOperation();
            }
        }

        private void bbiAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmAbout f = new frmAbout(Meta, Lang, Settings.Default.DevMode);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // DevMode is saved only when the dialog changed it. The title suffix updates only
                // the next time LocalizeControls runs.
                if (Settings.Default.DevMode != f.DevMode)
                {
                    Settings.Default.DevMode = f.DevMode;
                    Settings.Default.Save();
                }
            }
        }
        #endregion menu

        #region barManager

        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            OBDETO.UI.UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
        }

        private void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
        }
        #endregion barManager

        /// <summary>
        /// Each time a page is entered, its input's button states are refreshed and the box gets
        /// focus. Options is available only on the login and test pages, not during a test. Logout
        /// is shown only on the test page with a user logged in.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == tpLogin)
            {
                beUserRFIDCode_EditValueChanged(beUserRFIDCode, EventArgs.Empty);
                beUserRFIDCode.Focus();
            }
            else if (e.Page == tpTest)
            {
                beProductSerialNumber_EditValueChanged(beProductSerialNumber, EventArgs.Empty);
                beProductSerialNumber.Focus();
            }

            bbiOptions.Enabled = (e.Page == tpLogin) || (e.Page == tpTest);
            bbiLogout.Visibility = ((e.Page == tpTest) && (CurrentUser != null)) ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void bbiLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The user is cleared before the page switch, so the page-change handler hides Logout.
            CurrentUser = null;
            beUserRFIDCode.Text = null;
            xtraTabControl1.SelectedTabPage = tpLogin;
        }

        // ctrlPsi1
        private void ctrlPsi1_OnFinishClick(object sender, EventArgs e)
        {
            // After a finished test the serial box is emptied for the next product.
            beProductSerialNumber.Text = null;
            xtraTabControl1.SelectedTabPage = tpTest;
        }

        private void ctrlPsi1_OnRetryClick(object sender, EventArgs e)
        {
            // The serial text is kept, so Retry repeats the product lookup for the same number and
            // starts a new test if it succeeds.
            xtraTabControl1.SelectedTabPage = tpTest;
            bStartPsi.PerformClick();
        }
        #endregion handlers

        #region localization

        private void LocalizeControls(eLangs lang)
        {
            // Hints that only mirror the old caption are cleared here, so the loop below can fill
            // them again from the new captions. Hints with their own text are kept.
            foreach (BarItem bi in barManager1.Items)
            {
                if (bi.Hint == bi.Caption)
                    bi.Hint = null;
            }

            bsiTools.Caption = T.Tools.Get(lang);
            bsiHelp.Caption = T.Help.Get(lang);
            bbiOptions.Caption = T.S451.Get(lang);
            bbiOptions.Hint = T.S451.Get(lang);
            bbiLogs.Caption = T.Logs.Get(lang);
            bbiAbout.Caption = T.S456.Get(lang);
            // The title is rebuilt here, which is also where the DevMode suffix is refreshed.
            this.Text = GetFormHeader(lang);

            foreach (BarItem bi in barManager1.Items)
            {
                // A bar item without a hint takes its caption as the hint. For example, Tools with
                // hint equal to caption is cleared above and then gets the new language's caption
                // here.
                if (CYDENOR.Common.Helper.IsEmpty(bi.Hint) && !CYDENOR.Common.Helper.IsEmpty(bi.Caption))
                    bi.Hint = bi.Caption;
            }

            lcgAuth.Text = T.Authorization.Get(lang);
            // The bold Login word is inserted into the localized RFID prompt, then the whole text
            // is wrapped in gray, enlarged markup.
            lAuthHeader.Text = CYDENOR.Common.Helper.Fill("<size=+1><color=gray>{0}</color></size>",
                CYDENOR.Common.Helper.Fill(T.Scan_RFID_prompt.Get(lang), CYDENOR.Common.Helper.Fill("<b>{0}</b>", T.Login.Get(lang))));
            bLogin.Text = T.Login.Get(lang);
            // This replaces any user short name that the CurrentUser setter put on the logout
            // item.
            bbiLogout.Caption = T.Logout.Get(lang);

            lcgNewPsi.Text = T.NewPsi_header.Get(lang);
            // Built the same way as the login prompt, with the bold Start word inserted into the
            // new-test prompt.
            lNewPsiHeader.Text = CYDENOR.Common.Helper.Fill("<size=+1><color=gray>{0}</color></size>",
                CYDENOR.Common.Helper.Fill(T.NewPsi_prompt.Get(lang), CYDENOR.Common.Helper.Fill("<b>{0}</b>", T.Start.Get(lang))));
            bStartPsi.Text = T.Start.Get(lang);

            bsiDatabase.Hint = CYDENOR.Common.Helper.Fill("SQL {0}", T.Database.Get(lang));
            bsiDbUser.Hint = "SQL User";
            bsiProductionOperation.Hint = T.Production_operation.Get(lang);

            // ctrlPsi1
            ctrlPsi1.LocalizeControls(lang);
        }
        #endregion localization
    }
}
