using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using App.Logging;
using Cinch;
using Localization;
using Microsoft.SqlServer.Types;
using MVVMToolkit.WPF;
using MvvmFoundation.Wpf;
using WpfSharedUI;

namespace VALVIZO
{
  /// <summary>
  /// Main view model: the sequence tree and the selected sequence, the tree and step commands,
  /// running a sequence on the simulator, the settings dialog and help. Edits reach it through the
  /// Mediator messages of AppMsgs; the current sequence is saved when another item is selected.
  /// </summary>
  public class RCTSGVM : ObservableObject, IRCTSGVM
  {
    public const string SettingsWndKey = "SettingsWnd";

    readonly AppStngs _AppStngs;
    readonly AppInterfaces _Ifs;
    readonly TestSeqTreeVM _TreeVM;
    readonly TSChartVM _TSChartVM;

    TestSeqTreeItemVM _CurItem;
    TestSeqTreeItemVM _CopiedItem;
    TestSeqTreeItemVM _ExecItem;
    bool _bTSChanged;
    bool _bCellEditing;
    bool _bLoading;

    public RCTSGVM(AppStngs a_AppStngs, AppInterfaces a_Ifs)
    {
      _AppStngs = a_AppStngs;
      _Ifs = a_Ifs;
      _TSChartVM = new TSChartVM();

      Mediator.Instance.RegisterHandler<Phasor>(AppMsgs.PhasorChanged, OnPhasorChanged);
      Mediator.Instance.RegisterHandler<object>(AppMsgs.UserChangedData, OnUserChangedData);
      Mediator.Instance.RegisterHandler<bool>(AppMsgs.CellEditingEnded, OnCellEditingEnded);

      if (App._UIVisualizer != null)
        App._UIVisualizer.Register(SettingsWndKey, typeof(SettingsWnd));

      _bLoading = true;
      try
      {
        _TreeVM = new TestSeqTreeVM(this);
      }
      finally
      {
        _bLoading = false;
      }
    }

    #region Properties

    public ITSDb _ITSDb { get { return _Ifs._ITSDb; } }
    IConnection Con { get { return _Ifs._ICon; } }

    public ObservableCollection<TreeViewItemBaseVM> TreeItems { get { return _TreeVM.Items; } }

    public TestSeqData TSData { get { return _CurItem == null ? null : _CurItem.TSData; } }
    public ICollectionView TestDatasCV { get { return _CurItem == null || _CurItem.IsFolder ? null : _CurItem.TestDatasCV; } }
    public bool IsTestSeqSelected { get { return _CurItem != null && !_CurItem.IsFolder; } }

    /// <summary>The selected item's name; setting it renames the item and saves it.</summary>
    public string CurName
    {
      get { return _CurItem == null ? null : _CurItem.TSData.Name; }
      set
      {
        if (_CurItem == null || _CurItem.Parent == null || string.IsNullOrWhiteSpace(value))
          return;
        _CurItem.TSData.Name = value;
        _CurItem.Header = value;
        _bTSChanged = true;
        SaveCurTestSeq();
        RaisePropertyChanged("CurName");
      }
    }

    public bool IsConnected { get { return Con != null && Con.RCConnected; } }
    public bool IsSimActive { get { return Con != null && Con.RCSimActive; } }

    #endregion

    #region IRCTSGVM

    public void LoadTestSeqData(TestSeqTreeItemVM a_itm)
    {
      if (a_itm != _CurItem)
        SaveCurTestSeq();
      _CurItem = a_itm;
      _bTSChanged = false;
      if (_CurItem != null && !_CurItem.IsFolder && _Ifs._ITestSeq != null)
        _Ifs._ITestSeq.SetColInReadOnly(_CurItem.TSData.CountedIn);
      RaisePropertyChanged("TSData");
      RaisePropertyChanged("TestDatasCV");
      RaisePropertyChanged("IsTestSeqSelected");
      RaisePropertyChanged("CurName");
      UpdateChart();
      if (_Ifs._ITestSeq != null && IsTestSeqSelected)
        _Ifs._ITestSeq.AutoSizeRows();
      TugView();
    }

    /// <summary>Writes the selected item when it changed since it was loaded or saved.</summary>
    public bool SaveCurTestSeq()
    {
      if (_CurItem == null || !_bTSChanged)
        return true;
      Exception ex;
      bool res = _ITSDb.SaveTS(_CurItem.TSData, out ex);
      if (res)
        _bTSChanged = false;
      else
        ReportDbErr("SaveCurTestSeq", ex);
      return res;
    }

    public void NtfyNetConnState(bool a_bConnected)
    {
      if (!a_bConnected)
        SetSimState(false, -1);
      RaisePropertyChanged("IsConnected");
      RaisePropertyChanged("IsSimActive");
      TugView();
    }

    /// <summary>Resets one value of a step (a_sType is its column, e.g. "Ia" or "Freq") to inherited.</summary>
    public void SetTestInitialVal(TestData a_TD, string a_sType)
    {
      if (a_TD == null || _CurItem == null || IsSimActive || !a_sType.IsEnum<TestData.Val>())
        return;
      a_TD.SetInitialVal(a_sType.ToEnum<TestData.Val>(), _CurItem.TSData.CountedIn);
      _CurItem.UpdateVals(null);
      _bTSChanged = true;
      UpdateChart();
    }

    /// <summary>
    /// A running simulation is stopped only if the user agrees; then the sequence is saved and the
    /// link closed.
    /// </summary>
    public bool IsItTrueToCloseApp()
    {
      if (IsSimActive)
      {
        string name = _ExecItem != null ? _ExecItem.TSData.Name : string.Empty;
        bool? res = AskWarning(string.Format(Utils.GetResourceString("Msg_TestIsInProcess_Break"), name));
        if (res != true)
          return false;
        StopTestSeq();
      }
      SaveCurTestSeq();
      if (Con != null && (Con.NetConnected || Con.ConnIsInProcess))
        Con.Disconnect(false);
      return true;
    }

    public void ProcessNetReqExecErr(uint a_nErrCode)
    {
      AppLog.Write("Request execution error: {0}", a_nErrCode);
      SetSimState(false, -1);
      TugView();
    }

    public TSChartVM SetITSChartUC(ITSChartUC a_ITSChartUC)
    {
      _TSChartVM.SetITSChartUC(a_ITSChartUC);
      return _TSChartVM;
    }

    /// <summary>The simulator's state: active flag of the mode, and the step it runs.</summary>
    public void ProcessNetConnData(SensorSimStngs.ModeT a_Mode, int a_nTestN)
    {
      SetSimState(a_Mode.Active > 0, a_nTestN);
      RaisePropertyChanged("IsConnected");
      TugView();
    }

    #endregion

    #region Tree

    /// <summary>Moves a_Src (already taken out of its old parent) to a_Trg at a_nPos.</summary>
    public void MoveItem(TreeViewItemBaseVM a_Src, TreeViewItemBaseVM a_Trg, int a_nPos)
    {
      SaveCurTestSeq();
      _TreeVM.InsertItem(a_Src, a_Trg, a_nPos);
    }

    /// <summary>Another item may be selected unless a sequence runs or a step is edited.</summary>
    public bool TakeNext(TestSeqTreeItemVM a_Itm)
    {
      if (IsSimActive && a_Itm != _CurItem)
        return false;
      return !_bCellEditing;
    }

    /// <summary>The folder new items go to: the selected folder, or the selected sequence's folder.</summary>
    TestSeqTreeItemVM GetTargetFolder()
    {
      TestSeqTreeItemVM itm = _CurItem ?? (_TreeVM.Items.Count > 0 ? _TreeVM.Items[0] as TestSeqTreeItemVM : null);
      if (itm == null)
        return null;
      return itm.IsFolder ? itm : itm.Parent as TestSeqTreeItemVM;
    }

    public TestSeqTreeItemVM AddItem(bool a_bFolder, string a_sName)
    {
      TestSeqTreeItemVM prnt = GetTargetFolder();
      if (prnt == null)
        return null;
      // Deselecting the current item saves it; the new item is selected below.
      if (_CurItem != null)
        _CurItem.IsSelected = false;
      SaveCurTestSeq();
      _bLoading = true;
      TestSeqTreeItemVM itm;
      try
      {
        _TreeVM._bSkipOnSelected = true;
        prnt.Expand(true);
        _TreeVM._bSkipOnSelected = false;
        SqlHierarchyId last = prnt.Children.Count > 0 ? ((TestSeqTreeItemVM)prnt.Children[prnt.Children.Count - 1]).TSData._Hid : SqlHierarchyId.Null;
        TestSeqData d = new TestSeqData();
        d._IsFolder = a_bFolder;
        d._Hid = prnt.TSData._Hid.GetDescendant(last, SqlHierarchyId.Null);
        d.Name = a_sName;
        d.Desc = string.Empty;
        itm = new TestSeqTreeItemVM(_TreeVM, a_bFolder, prnt, d);
        // A new sequence starts with one step holding the default values.
        if (!a_bFolder)
        {
          itm.AddNewTest(null);
          d.TestDatas[0]._Num = 1;
        }
        Exception ex;
        if (!_ITSDb.SaveTS(d, out ex))
        {
          ReportDbErr("AddItem", ex);
          return null;
        }
        prnt.Children.Add(itm);
      }
      finally
      {
        _bLoading = false;
      }
      itm.IsSelected = true;
      return itm;
    }

    void DelItem()
    {
      TestSeqTreeItemVM itm = _CurItem;
      if (itm == null || itm.Parent == null)
        return;
      bool? res = AskWarning(string.Format(Utils.GetResourceString("Msg_ApplyToDeleteItem"), itm.TSData.Name));
      if (res != true)
        return;
      Exception ex;
      if (!_ITSDb.DelTSHier(itm.TSData._Hid, out ex))
      {
        ReportDbErr("DelItem", ex);
        return;
      }
      TestSeqTreeItemVM prnt = (TestSeqTreeItemVM)itm.Parent;
      if (_CopiedItem != null && (_CopiedItem == itm || itm.IsItParentOf(_CopiedItem)))
        _CopiedItem = null;
      // The deleted item is not saved when the selection moves to its folder.
      _bTSChanged = false;
      _CurItem = null;
      prnt.Children.Remove(itm);
      prnt.IsSelected = false;
      prnt.IsSelected = true;
    }

    void PasteItem()
    {
      TestSeqTreeItemVM trg = GetTargetFolder();
      if (_CopiedItem == null || trg == null)
        return;
      // A folder cannot be pasted into itself or its own subtree.
      if (_CopiedItem == trg || _CopiedItem.IsItParentOf(trg))
        return;
      SaveCurTestSeq();
      TestSeqTreeItemVM cl = (TestSeqTreeItemVM)_CopiedItem.Clone();
      _bLoading = true;
      try
      {
        _TreeVM._bSkipOnSelected = true;
        trg.Expand(true);
        _TreeVM._bSkipOnSelected = false;
        _TreeVM.InsertCopiedItem(cl, trg, trg.Children.Count);
      }
      finally
      {
        _bLoading = false;
      }
    }

    void MoveUpDown(bool a_bUp)
    {
      SaveCurTestSeq();
      _TreeVM.MoveItem(a_bUp);
    }

    bool CanMoveUpDown(bool a_bUp)
    {
      if (_CurItem == null || _CurItem.Parent == null || IsSimActive)
        return false;
      int n = _CurItem.GetPosition();
      return a_bUp ? n > 0 : n + 1 < _CurItem.Parent.Children.Count;
    }

    void ExportBranch()
    {
      if (_CurItem == null)
        return;
      SaveCurTestSeq();
      bool? res = ExportImport.ExportTestSequenceBranch(_CurItem);
      if (res == true)
        Messages.ShowSuccessMsg("MsgHdr_Successful", "Msg_ExportSuccessful");
      else if (res == false)
        Messages.ShowErrorMsg("Msg_ExportError");
    }

    void ImportBranch()
    {
      TestSeqTreeItemVM trg = GetTargetFolder();
      if (trg == null)
        return;
      SaveCurTestSeq();
      TestSeqTreeItemVM ts;
      _bLoading = true;
      try
      {
        bool? res = ExportImport.ImportTestSequenceBranch(_TreeVM, out ts);
        if (res == null)
          return;
        if (res == false)
        {
          Messages.ShowErrorMsg("Msg_ImportError");
          return;
        }
        _TreeVM._bSkipOnSelected = true;
        trg.Expand(true);
        _TreeVM._bSkipOnSelected = false;
        // Stored like a pasted copy: every item gets a new row under the target folder.
        _TreeVM.InsertCopiedItem(ts, trg, trg.Children.Count);
      }
      finally
      {
        _bLoading = false;
      }
    }

    #endregion

    #region Steps

    void AddTest()
    {
      if (!IsTestSeqSelected)
        return;
      _CurItem.AddNewTest(null);
      RenumberTests();
      _bTSChanged = true;
      UpdateChart();
      if (_Ifs._ITestSeq != null)
      {
        _Ifs._ITestSeq.AutoSizeRows();
        _Ifs._ITestSeq.ScrollIntoView(_CurItem.TSData.TestDatas.Count - 1);
      }
    }

    void DelTest()
    {
      TestData td = _CurItem == null ? null : _CurItem.SelectedTestDataItem;
      if (td == null)
        return;
      if (AskWarning(Utils.GetResourceString("Msg_ApplyToDeleteTest")) != true)
        return;
      _CurItem.TSData.TestDatas.Remove(td);
      AfterTestsRemoved();
    }

    void DelAllTests()
    {
      if (!IsTestSeqSelected || _CurItem.TSData.TestDatas.Count == 0)
        return;
      if (AskWarning(Utils.GetResourceString("Msg_ApplyToDeleteAllTests")) != true)
        return;
      _CurItem.TSData.TestDatas.Clear();
      AfterTestsRemoved();
    }

    void AfterTestsRemoved()
    {
      // The first step left keeps no predecessor, so its unset values fall back to the defaults.
      _CurItem.TSData.SetPrvTD();
      RenumberTests();
      _CurItem.UpdateVals(null);
      _bTSChanged = true;
      UpdateChart();
    }

    void RenumberTests()
    {
      ObservableCollection<TestData> tds = _CurItem.TSData.TestDatas;
      for (int i = 0; i < tds.Count; i++)
        tds[i]._Num = i + 1;
      foreach (TestData td in tds)
        td.UpdateOtherProp("Num");
    }

    #endregion

    #region Simulation

    void ConnectOrDisconnect()
    {
      if (Con == null)
        return;
      if (Con.NetConnected || Con.ConnIsInProcess)
      {
        if (IsSimActive)
          StopTestSeq();
        Con.Disconnect(false);
        NtfyNetConnState(false);
      }
      else
        Con.Connect();
      TugView();
    }

    /// <summary>Sends the selected sequence to the simulator and marks its first step running.</summary>
    void StartTestSeq()
    {
      if (!IsTestSeqSelected || Con == null || !Con.RCConnected)
        return;
      if (IsSimActive)
      {
        Messages.ShowErrorMsgByText(string.Format(Utils.GetResourceString("Msg_TestIsInProcess"),
          _ExecItem != null ? _ExecItem.TSData.Name : string.Empty));
        return;
      }
      SaveCurTestSeq();
      SensorSimStngs sim = new SensorSimStngs(_CurItem.TSData);
      Con.SendMsg(sim.Serialize());
      _ExecItem = _CurItem;
      SetSimState(true, _CurItem.TSData.RunTestN > 0 ? _CurItem.TSData.RunTestN - 1 : 0);
      TugView();
    }

    /// <summary>Sends a cleared, inactive block, which stops the simulator.</summary>
    void StopTestSeq()
    {
      if (Con == null)
        return;
      SensorSimStngs sim = new SensorSimStngs(new TestSeqData(), false);
      Con.SendMsg(sim.Serialize());
      SetSimState(false, -1);
      TugView();
    }

    void SetSimState(bool a_bActive, int a_nTestN)
    {
      if (Con != null)
        Con.RCSimActive = a_bActive;
      if (a_bActive && _ExecItem == null)
        _ExecItem = _CurItem;
      if (_ExecItem != null)
        _ExecItem.SetExecTest(a_nTestN, a_bActive);
      if (!a_bActive)
        _ExecItem = null;
      if (_Ifs._IMainWnd != null)
        _Ifs._IMainWnd.SetTreeHitTestVisibility(!a_bActive);
      if (_Ifs._ITestSeq != null && _CurItem != null && !_CurItem.IsFolder)
        _Ifs._ITestSeq.SetColInReadOnly(a_bActive || _CurItem.TSData.CountedIn);
      RaisePropertyChanged("IsSimActive");
    }

    #endregion

    #region Settings and help

    void ShowSettings()
    {
      AppStngsWndVM vm = new AppStngsWndVM(_AppStngs, Con != null && (Con.NetConnected || Con.ConnIsInProcess));
      App._UIVisualizer.ShowDialog(SettingsWndKey, vm);
      if (!vm._bDataWasApllied)
        return;
      ApplySettings(vm);
    }

    void ApplySettings(AppStngsWndVM a_Vm)
    {
      _AppStngs.Connection = a_Vm.Connection.Clone();
      if (Con != null)
        Con.ChangeSettings(_AppStngs.Connection);

      _AppStngs.ColumnsVis = a_Vm.ColumnsChecked.Clone();
      if (_Ifs._ITestSeq != null)
        _Ifs._ITestSeq.SetColumnsVisibility(_AppStngs.ColumnsVis);

      if (a_Vm.CurLanguage != null && a_Vm.CurLanguage.Id != _AppStngs._CurLanguage.Id)
      {
        _AppStngs._CurLanguage = AppLocalization.SwitchIFaceLanguage(a_Vm.CurLanguage.Clone());
        if (_Ifs._IMainWnd != null)
          _Ifs._IMainWnd.SetLanguage(_AppStngs._CurLanguage);
        _TSChartVM.UpdateAxesTitles();
      }

      _AppStngs.ShowChart = a_Vm.ShowChart;
      if (_Ifs._IMainWnd != null)
        _Ifs._IMainWnd.SetChartDockMode(_AppStngs.ShowChart);

      IApp app = Application.Current as IApp;
      if (app != null)
        app.SaveAppStngs();
    }

    /// <summary>
    /// Opens the help file next to the program: VALVIZO_&lt;language code&gt;.chm, else VALVIZO.chm.
    /// </summary>
    public void CmdShowHelp_Executed()
    {
      string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      string code = _AppStngs._CurLanguage != null ? _AppStngs._CurLanguage.Code : "ru";
      string path = new[] { "VALVIZO_" + code + ".chm", "VALVIZO.chm" }.Select(f => Path.Combine(dir, f)).FirstOrDefault(File.Exists);
      if (path == null)
      {
        AppLog.Write("Help file not found in {0}", dir);
        return;
      }
      try
      {
        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
      }
      catch (Exception ex)
      {
        AppLog.Write("CmdShowHelp_Executed(). ", ex.Message);
      }
    }

    #endregion

    #region Commands

    DelegateCommand _CmdAddFolder, _CmdAddTestSeq, _CmdDelItem, _CmdCopyItem, _CmdPasteItem, _CmdMoveUp, _CmdMoveDown,
      _CmdExport, _CmdImport, _CmdAddTest, _CmdDelTest, _CmdDelAllTests, _CmdConnect, _CmdStartTestSeq, _CmdStopTestSeq,
      _CmdSettings, _CmdShowHelp;

    bool CanEditTree() { return _CurItem != null && !IsSimActive; }

    public ICommand CmdAddFolder { get { return _CmdAddFolder ?? (_CmdAddFolder = new DelegateCommand(() => AddItem(true, "New folder"), CanEditTree)); } }
    public ICommand CmdAddTestSeq { get { return _CmdAddTestSeq ?? (_CmdAddTestSeq = new DelegateCommand(() => AddItem(false, "New test sequence"), CanEditTree)); } }
    public ICommand CmdDelItem { get { return _CmdDelItem ?? (_CmdDelItem = new DelegateCommand(DelItem, () => CanEditTree() && _CurItem.Parent != null)); } }
    public ICommand CmdCopyItem { get { return _CmdCopyItem ?? (_CmdCopyItem = new DelegateCommand(() => _CopiedItem = _CurItem, () => _CurItem != null && _CurItem.Parent != null)); } }
    public ICommand CmdPasteItem { get { return _CmdPasteItem ?? (_CmdPasteItem = new DelegateCommand(PasteItem, () => CanEditTree() && _CopiedItem != null)); } }
    public ICommand CmdMoveUp { get { return _CmdMoveUp ?? (_CmdMoveUp = new DelegateCommand(() => MoveUpDown(true), () => CanMoveUpDown(true))); } }
    public ICommand CmdMoveDown { get { return _CmdMoveDown ?? (_CmdMoveDown = new DelegateCommand(() => MoveUpDown(false), () => CanMoveUpDown(false))); } }
    public ICommand CmdExport { get { return _CmdExport ?? (_CmdExport = new DelegateCommand(ExportBranch, () => _CurItem != null)); } }
    public ICommand CmdImport { get { return _CmdImport ?? (_CmdImport = new DelegateCommand(ImportBranch, CanEditTree)); } }
    public ICommand CmdAddTest { get { return _CmdAddTest ?? (_CmdAddTest = new DelegateCommand(AddTest, () => IsTestSeqSelected && !IsSimActive)); } }
    public ICommand CmdDelTest { get { return _CmdDelTest ?? (_CmdDelTest = new DelegateCommand(DelTest, () => IsTestSeqSelected && !IsSimActive && _CurItem.SelectedTestDataItem != null)); } }
    public ICommand CmdDelAllTests { get { return _CmdDelAllTests ?? (_CmdDelAllTests = new DelegateCommand(DelAllTests, () => IsTestSeqSelected && !IsSimActive)); } }
    public ICommand CmdConnect { get { return _CmdConnect ?? (_CmdConnect = new DelegateCommand(ConnectOrDisconnect)); } }
    public ICommand CmdStartTestSeq { get { return _CmdStartTestSeq ?? (_CmdStartTestSeq = new DelegateCommand(StartTestSeq, () => IsTestSeqSelected && IsConnected && !IsSimActive)); } }
    public ICommand CmdStopTestSeq { get { return _CmdStopTestSeq ?? (_CmdStopTestSeq = new DelegateCommand(StopTestSeq, () => IsSimActive)); } }
    public ICommand CmdSettings { get { return _CmdSettings ?? (_CmdSettings = new DelegateCommand(ShowSettings, () => !IsSimActive)); } }
    public ICommand CmdShowHelp { get { return _CmdShowHelp ?? (_CmdShowHelp = new DelegateCommand(CmdShowHelp_Executed)); } }

    #endregion

    #region Messages

    void OnPhasorChanged(Phasor a_Ph)
    {
      if (_bLoading || _CurItem == null || _CurItem.IsFolder)
        return;
      _CurItem.UpdateVals(a_Ph);
      _bTSChanged = true;
      if (!_bCellEditing)
        UpdateChart();
    }

    /// <summary>
    /// Any edit marks the sequence changed. "CountedIn:1/0" makes In derived (read-only) or
    /// entered; a chart flag (TestSeqData.Bool) shows or hides its series.
    /// </summary>
    void OnUserChangedData(object a_Data)
    {
      if (_bLoading || _CurItem == null)
        return;
      _bTSChanged = true;
      string s = a_Data as string;
      if (s != null && s.StartsWith("CountedIn:"))
      {
        if (_Ifs._ITestSeq != null)
          _Ifs._ITestSeq.SetColInReadOnly(s.EndsWith("1"));
        _CurItem.UpdateVals(null);
      }
      TestSeqData.Bool b = a_Data as TestSeqData.Bool;
      if (b != null)
      {
        string key = _CurItem.TSData.ChartEns.Where(kv => kv.Value == b).Select(kv => kv.Key).FirstOrDefault();
        if (key != null && key.IsEnum<TestData.Val>())
          _TSChartVM.SetChartSeriesParams(key.ToEnum<TestData.Val>(), b._bEn);
        return;
      }
      if (!_bCellEditing)
        UpdateChart();
    }

    void OnCellEditingEnded(bool a_bEnded)
    {
      _bCellEditing = !a_bEnded;
      if (!a_bEnded)
        return;
      UpdateChart();
      if (_Ifs._ITestSeq != null)
        _Ifs._ITestSeq.AutoSizeRows();
    }

    #endregion

    void UpdateChart()
    {
      if (_CurItem != null && !_CurItem.IsFolder)
      {
        _TSChartVM.SetChartEnabled(true);
        _TSChartVM.Update(_CurItem.TSData);
      }
      else
        _TSChartVM.SetChartEnabled(false);
    }

    void TugView()
    {
      if (_Ifs._IMainWnd != null)
        _Ifs._IMainWnd.TugView();
    }

    static bool? AskWarning(string a_sText)
    {
      bool? res = null;
      bool wait = true;
      VALVIZO.Common.C1MessageBoxFocused.Show(a_sText, Utils.GetResourceString("MsgHdr_Warning"),
        C1.WPF.C1MessageBoxButton.YesNo, C1.WPF.C1MessageBoxIcon.Warning,
        r => { res = r == MessageBoxResult.Yes; wait = false; });
      Utils.WaitAndUpdate(ref wait, 20);
      return res;
    }

    static void ReportDbErr(string a_sWhere, Exception a_Ex)
    {
      AppLog.Write(a_sWhere + "(). ", a_Ex != null ? a_Ex.Message : "database error");
      Messages.ShowErrorMsgByText(Utils.GetResourceString("MsgHdr_DBError") + (a_Ex != null ? ": " + a_Ex.Message : string.Empty));
    }
  }
}
