/*
 * Rescales progress when one job runs as several sub-tasks, so that each sub-task's 0 to 100
 * percent fills its own share of one overall bar. OnDoWork clears the count at each start, so
 * SetSubTaskCount must be called from inside the DoWork handler.
 */
using System.ComponentModel;

namespace OBDETO.UI
{
  public class MyBackgroundWorker : BackgroundWorker
  {
    private int? _subTaskCount;

    private int _curSubTask;

    public MyBackgroundWorker() {}

    public void SetSubTaskCount(int value)
    {
      _subTaskCount = value;
      _curSubTask = 1;
    }

    public void StartSubTask(int subTaskNo)
    {
      _curSubTask = subTaskNo;
    }


    protected override void OnDoWork(DoWorkEventArgs e)
    {
      _subTaskCount = null;
      _curSubTask = 0;
      base.OnDoWork(e);
    }

    protected override void OnProgressChanged(ProgressChangedEventArgs e)
    {
      if (_subTaskCount != null && _subTaskCount>1)
      {
        // Example with 4 sub-tasks, sub-task 3 at 50 percent: ((3-1)*100+50)/4 = 62 after integer
        // division.
        int progress = (_curSubTask - 1) * 100 + e.ProgressPercentage;
        progress /= _subTaskCount.Value;
        base.OnProgressChanged(new ProgressChangedEventArgs(progress, e.UserState)); 
      }
      else
        base.OnProgressChanged(e);
    }
  }
}
