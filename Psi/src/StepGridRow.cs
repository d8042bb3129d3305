using System;
using System.Drawing;
using OBDETO.Data;

namespace Psi
{
    /// <summary>
    /// One row of the step grid in ctrlPsi (columns Name, Elapsed, StateImg, Percent).
    /// </summary>
    public class StepGridRow
    {
        static Image _imgRunning, _imgSuccess, _imgFailed;

        public StepGridRow(int id, string name, DateTime time, eCMTaskState state)
        {
            Id = id;
            Name = name;
            CDate = time;
            MDate = time;
            State = state;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Time the step began.
        /// </summary>
        public DateTime CDate { get; private set; }

        /// <summary>
        /// Time of the step's last change.
        /// </summary>
        public DateTime MDate { get; set; }

        public eCMTaskState State { get; set; }

        public int Percent { get; set; }

        public TimeSpan Elapsed
        {
            get { return MDate.Subtract(CDate); }
        }

        public Image StateImg
        {
            get
            {
                switch (State)
                {
                    case eCMTaskState.InProgress: return _imgRunning ?? (_imgRunning = Properties.Resources.gifloader_x16);
                    case eCMTaskState.Success: return _imgSuccess ?? (_imgSuccess = Properties.Resources.checked_simple_16);
                    case eCMTaskState.Failed: return _imgFailed ?? (_imgFailed = Properties.Resources.cancel_16);
                    default: return null;
                }
            }
        }
    }
}
