/*
 * Starts the WPF application as a single instance and prepares its shared data folder. Main reads
 * an optional language argument and sets the data folder paths. Only the first running copy
 * creates and runs the App; a later launch instead brings the existing main window to the front.
 * On startup the code merges the Aero theme and hooks assembly resolution. It then makes sure the
 * shared folder exists and carries a version marker, moving the database into a fresh folder when
 * the marker is missing, and finally starts logging and the manager. Window layout is read from
 * the main window and written back to it through that manager.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using System.ComponentModel;
using Microsoft.Shell;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Windows.Controls;
using System.Diagnostics;
using App.Logging;

namespace VALVIZO
{
  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : Application, INotifyPropertyChanged, ISingleInstanceApp, IApp
  {
    #region Language

    /// <summary>
    /// Set only when there is exactly one argument equal to lang:en or lang:ru, ignoring case; any
    /// other arguments keep the default.
    /// </summary>
    public static Localization.LanguageId _NeedLang = Localization.LanguageId.Default;
    
    #endregion
    
    #region Only one instance

    /// <summary>
    /// The same key is used by every launch, so SingleInstance can tell whether a copy is already
    /// running.
    /// </summary>
    private const string _sUnique = "VALVIZO_8D6BB1CC-7945-3EEF-91F2-EEAADD7F3555";

    /// <summary>Enforcing that if this application run is already in the memory that instance will be reused</summary>
    [STAThread]
    public static void Main(string[] args)
    {
      // first get the lang from the command line, language can be non default only if the application starts the first time
      if (args.Length == 1)
      {
        if (args[0].ToLower() == "lang:en")
          _NeedLang = Localization.LanguageId.English;
        else if(args[0].ToLower() == "lang:ru")
          _NeedLang = Localization.LanguageId.Russian;
      }
      // Set before Run because Application_Startup and the manager read these paths, e.g.
      // CommonApplicationData\VALVIZO\lng.info.
      _sAppUserDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + "VALVIZO" + "\\";
      _sLangInfoPath = _sAppUserDataDir + "lng.info";      
      
      // Returns false when another copy holds the key; Main then returns without creating an App.
      if (Microsoft.Shell.SingleInstance<App>.InitializeAsFirstInstance(_sUnique))
      {
        App application = new App();

        application.InitializeComponent();
        // Blocks until the application shuts down, so Cleanup runs only after that.
        application.Run();
        
        // Allow single instance code to perform cleanup operations
        SingleInstance<App>.Cleanup();
      }
    }
    #endregion

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion
    
    #region Common properties
    
    /// <summary>Brush for controls background</summary>
    public static System.Windows.Media.SolidColorBrush _BackBrush = new System.Windows.Media.SolidColorBrush(
          System.Windows.Media.Color.FromRgb(220, 229, 225)); // grey
    /// <summary>
    /// Instance wrapper over the static brush so bindings get change notifications; setting it
    /// replaces the brush for every reader of the static field.
    /// </summary>
    public System.Windows.Media.SolidColorBrush BackBrush
    {
      get { return _BackBrush; }
      set { _BackBrush = value; RaisePropertyChanged("BackBrush"); }
    }

    public static string _sAppUserDataDir = null;

    public static string _sLangInfoPath = null;

    /// <summary>
    /// Created in Application_Startup; SaveAppStngs uses it, so it is null until startup has run.
    /// </summary>
    public static VALVIZOMngr _VALVIZOMngr = null;

    public static JulMar.Windows.UI.UIVisualizer _UIVisualizer = new JulMar.Windows.UI.UIVisualizer();
    #endregion

    /// <summary>
    /// Runs before the first use of App and changes tooltip defaults for all DependencyObjects: a
    /// 500 ms delay before showing, 60 s on screen, and tooltips shown on disabled controls too.
    /// </summary>
    static App()
    {
      ToolTipService.InitialShowDelayProperty.OverrideMetadata(typeof(DependencyObject), new FrameworkPropertyMetadata(500));
      ToolTipService.ShowDurationProperty.OverrideMetadata(typeof(DependencyObject), new FrameworkPropertyMetadata(60000));
      ToolTipService.ShowOnDisabledProperty.OverrideMetadata(typeof(DependencyObject), new FrameworkPropertyMetadata(true));
    }

    /// <summary>
    /// Creates a new ResourceManager for base name pathId in this assembly on each call and
    /// releases it afterwards; an empty resourceId or a missing resource gives an empty string, and
    /// a null culture uses the current UI culture.
    /// </summary>
    public static string GetResourceString(string pathId, string resourceId, System.Globalization.CultureInfo culureInfo = null)
    {
      if (string.IsNullOrEmpty(resourceId))
        return string.Empty;
          
      ResourceManager resManDesc = new ResourceManager(pathId, Assembly.GetExecutingAssembly());
      string s = (culureInfo == null) ? resManDesc.GetString(resourceId) : resManDesc.GetString(resourceId, culureInfo);
      resManDesc.ReleaseAllResources();
      return (s == null) ? string.Empty : s;
    }

    /// <summary>
    /// Needs the main window to be a MainWnd. Column widths are stored in grid order, because
    /// ApplyAppStngs matches them back by index.
    /// </summary>
    public bool SaveAppStngs()
    {
      MainWnd wnd = GetMainWnd();
      AppStngs.MainWndT mainWnd = new AppStngs.MainWndT();
      mainWnd._Top = wnd.Top;
      mainWnd._Left = wnd.Left;
      mainWnd._Width = wnd.Width;
      mainWnd._Height = wnd.Height;
      mainWnd._TreeWidth = wnd.cd_Tree.Width.Value;
      mainWnd._TestColWidths.Clear();
      foreach(C1.WPF.FlexGrid.Column col in wnd._TestSeqUC.fg_TestSequences.Columns)
        mainWnd._TestColWidths.Add(col.Width.Value);
      mainWnd._sWndState = wnd.WindowState.ToString();
      mainWnd._DockCtrlTests = wnd.dockctrlTests.Save(true).Root;
      return _VALVIZOMngr.SaveAppStngs(mainWnd);
    }

    /// <summary>
    /// Returns null when there is no main window or when it is not a MainWnd.
    /// </summary>
    public static MainWnd GetMainWnd()
    {
      if(Current.MainWindow == null)
        return null;
      return Current.MainWindow as MainWnd;
    }
    #region ISingleInstanceApp Members

    /// <summary>Handles activation and bringing the window to top incase the user tries to start the program 
    /// when its already running</summary>
    /// <param name="args"></param>
    /// <returns></returns>
    bool ISingleInstanceApp.SignalExternalCommandLineArgs(IList<string> args)
    {
      // handle command line arguments of second instance
      MainWnd wnd = GetMainWnd();
      if(wnd != null)
      {
        if(wnd.IsVisible == false) wnd.Show();
        if(wnd.WindowState == WindowState.Minimized) wnd.WindowState = WindowState.Normal;
        wnd.Activate();
        // Turning Topmost on and then off raises the window above others without leaving it always
        // on top.
        wnd.Topmost = true;
        wnd.Topmost = false;
        wnd.Focus();
      }
      return true;
    }

    #endregion

    public void ApplyAppStngs(AppStngs a_Stngs)
    {
      MainWnd wnd = GetMainWnd();
      AppStngs.MainWndT mainWnd = a_Stngs.MainWnd;
      // Position is applied only when both values are positive, so a saved Top of 0 with a Left of
      // 300 keeps the default placement; size follows the same rule.
      if(mainWnd._Top > 0 && mainWnd._Left > 0)
      {
        wnd.Top = mainWnd._Top;
        wnd.Left = mainWnd._Left;
      }
      if(mainWnd._Width > 0 && mainWnd._Height > 0)
      {
        wnd.Width = mainWnd._Width;
        wnd.Height = mainWnd._Height;
      }
      wnd.cd_Tree.Width = new GridLength(mainWnd._TreeWidth);

      // Widths are restored only when the counts match; for example, 5 saved widths against 6
      // columns means none are applied.
      if(mainWnd._TestColWidths.Count == wnd._TestSeqUC.fg_TestSequences.Columns.Count)
        for(int i=0; i<mainWnd._TestColWidths.Count; i++)
        {
          wnd._TestSeqUC.fg_TestSequences.Columns[i].Width = new GridLength(mainWnd._TestColWidths[i]);
        }

      if(mainWnd._sWndState != null)
      {
        // Expects a WindowState name written by SaveAppStngs, such as "Maximized"; Enum.Parse
        // throws on any other text.
        wnd.WindowState = (WindowState)Enum.Parse(typeof(WindowState), mainWnd._sWndState);
      }

      wnd._TestSeqUC.SetColumnsVisibility(a_Stngs.ColumnsVis);
      
      if(mainWnd._DockCtrlTests != null)
      {
        // Existing panes are cleared and both header templates are taken from the window resources
        // before the saved layout loads; the chart dock mode is applied after loading.
        wnd.dockctrlTests.Items.Clear();
        wnd.dtiTests.HeaderTemplate = wnd.Resources["dtTests"] as DataTemplate;
        wnd.dtiChart.HeaderTemplate = wnd.Resources["dtChart"] as DataTemplate;
        wnd.dockctrlTests.Load(mainWnd._DockCtrlTests, true);
        wnd.SetChartDockMode(a_Stngs.ShowChart);
      }
    }

    private void Application_Startup(object sender, StartupEventArgs e)
    {
      // Registered before anything tries to load miscclr.
      AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
      ResourceDictionary theme =  new ResourceDictionary { Source = new Uri("/PresentationFramework.Aero;component/themes/Aero.NormalColor.xaml", UriKind.RelativeOrAbsolute) };
      Application.Current.Resources.MergedDictionaries.Add(theme);

      try
      {
          // There are three cases. A missing folder is created with permissions and marked. An
          // existing folder without the marker is migrated and then marked. A marked folder is
          // left as it is.
          if (!Directory.Exists(_sAppUserDataDir))
          {
              CreateDirectory(_sAppUserDataDir);
              CreateVersionFile();
          }
          else
          {
              if (!File.Exists(GetVersionPath()))
              {
                  UpdateDirectory();
                  CreateVersionFile();                  
              }
          }
      }
      catch (Exception)
      {
          // On failure the copy folder is removed only if both folders exist, and then shutdown is
          // requested.
          string copyPath = GetCopyDirectoryPath();
          if (Directory.Exists(copyPath) && Directory.Exists(_sAppUserDataDir))
          {
              Directory.Delete(copyPath, true);
          }
          Application.Current.Shutdown();
      }

      AppLog.Init(_sAppUserDataDir, true);
      _VALVIZOMngr = new VALVIZOMngr(_sAppUserDataDir, _sLangInfoPath, this);
    }


    private void Application_Exit(object sender, ExitEventArgs e)
    {
    }

    /// <summary>
    /// Makes sure only the first unhandled exception is logged; e.Handled is left false, so default
    /// handling still happens.
    /// </summary>
    private bool _bUnhandledExceptionProcessed = false;

    private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
    {
      if (_bUnhandledExceptionProcessed) 
        return;
      _bUnhandledExceptionProcessed = true;
     AppLog.Write("Unhandled exception: ", e.Exception.ToString());
    }

    /// <summary>Notifies when some property of an object becames changed</summary>
    /// <param name="propertyName"></param>
    private void RaisePropertyChanged(string propertyName)
    {
      // The handler is copied to a local so it cannot become null between the check and the call.
      PropertyChangedEventHandler handler = PropertyChanged;
      if(handler != null)
      {
        var e = new PropertyChangedEventArgs(propertyName);
        handler(this, e);
      }
    }

    private System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
    {
      // Turns a full name such as "miscclr, Version=..." into "miscclr.dll" and loads it from the
      // x64 or x86 subfolder of the application base, chosen by process bitness; any other name
      // returns null.
      string fullAssemblyName = new System.Reflection.AssemblyName(args.Name).Name + ".dll";
      if(fullAssemblyName.Equals("miscclr.dll"))  
      {
        return System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase,
                                                              Environment.Is64BitProcess ? "x64" : "x86",
                                                              fullAssemblyName));
      }
      return null;
    }

    private void CreateDirectory(string path)
    {
        DirectoryInfo di = Directory.CreateDirectory(path);
        try
        {
            DirectoryInfo dInfo = new DirectoryInfo(path);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            // Grants Everyone Modify rights, inherited by subfolders and files but only one level
            // down; an error while setting the ACL is ignored and the folder stays.
            dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dInfo.SetAccessControl(dSecurity);
        }
        catch(Exception)
        { 
        }
    }

    /// <summary>
    /// The database is copied into the new folder before the old folder is deleted, then the copy
    /// is renamed to the original path; other files in the old folder are not carried over.
    /// </summary>
    private void UpdateDirectory()
    {     
        string copyPath = GetCopyDirectoryPath();       
        CreateDirectory(copyPath);
        
        string dbFileName = "valvizo.sqlite3";
        File.Copy(_sAppUserDataDir + dbFileName, copyPath + dbFileName);
        Delete();
        Directory.Move(copyPath, _sAppUserDataDir);
    }


    internal bool IsRunAsAdmin()
    {
        WindowsIdentity id = WindowsIdentity.GetCurrent();
        WindowsPrincipal principal = new WindowsPrincipal(id);
        return principal.IsInRole(WindowsBuiltInRole.Administrator);
    }

    private void CreateVersionFile()
    {
        // Creates an empty file; only its existence is checked.
        using (File.Create(GetVersionPath()))
        {
        }
    }

    private string GetVersionPath()
    {
        return _sAppUserDataDir + "version";
    }

    private string GetCopyDirectoryPath()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + "VALVIZO-copy" + "\\";
    }

    private void Delete()
    {
        // When running as admin the folder is deleted directly; otherwise a helper program is
        // started elevated with "runas" and the code waits for it, since Directory.Move needs the
        // original folder to be gone.
        if (IsRunAsAdmin())
        {
            Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + "VALVIZO", true);
        }
        else
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("VALVIZO_DB_upgrade.exe");
            startInfo.Verb = "runas";
            Process process = Process.Start(startInfo);
            process.WaitForExit();
        }
    }
  }
}
