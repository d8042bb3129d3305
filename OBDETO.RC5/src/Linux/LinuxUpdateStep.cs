using System;
using OBDETO.Data;

namespace OBDETO.RC5.Linux
{
    /// <summary>
    /// One step of the Linux update with its state and the tries it has left. Each failed attempt
    /// uses up one try; Attempt counts the attempts started.
    /// </summary>
    internal class LinuxUpdateStep
    {
        public LinuxUpdateStep(eRC5LinuxUpdateStep type, int tries)
        {
            Type = type;
            Tries = tries;
            State = eCMTaskState.Assigned;
        }

        public eRC5LinuxUpdateStep Type { get; private set; }
        public eCMTaskState State { get; private set; }
        public int Tries { get; private set; }
        public int Attempt { get; private set; }

        public bool Success { get { return State == eCMTaskState.Success; } }
        public bool Failed { get { return State == eCMTaskState.Failed; } }

        public void SetInProgress()
        {
            Attempt++;
            State = eCMTaskState.InProgress;
        }

        public void SetSuccess()
        {
            State = eCMTaskState.Success;
        }

        /// <summary>
        /// A second failure reported for the same attempt does not use up another try.
        /// </summary>
        public void SetFailed()
        {
            if (State != eCMTaskState.Failed && Tries > 0)
                Tries--;
            State = eCMTaskState.Failed;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}, attempt {2}, {3} tries left", Type, State, Attempt, Tries);
        }
    }
}
