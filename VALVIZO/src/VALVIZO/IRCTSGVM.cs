/*
 * Contract for a view model that loads and saves test sequences, reacts to network connection
 * state, data and errors, and exposes its database and sequence data.
 */
namespace VALVIZO
{
  public interface IRCTSGVM
  {
    void LoadTestSeqData(TestSeqTreeItemVM a_itm);
    bool SaveCurTestSeq();
    void NtfyNetConnState(bool a_bConnected);
    void SetTestInitialVal(TestData a_TD, string a_sType);
    bool IsItTrueToCloseApp();
    void ProcessNetReqExecErr(uint a_nErrCode);
    TSChartVM SetITSChartUC(ITSChartUC a_ITSChartUC);
    void ProcessNetConnData(SensorSimStngs.ModeT a_Mode, int a_nTestN);

    ITSDb _ITSDb { get; }
    TestSeqData TSData { get; }
  }
}
