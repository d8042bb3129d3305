/*
 * Tracks one step of a task against a retry budget. The constructor sets it Pending with Tries and
 * TotalTries equal, SetInProgress counts an attempt, SetSuccess ends it, and SetFailed spends one
 * try. Finished is true on success, or on failure once no tries remain, and TryNoMore forces that
 * end. Firmware, log and uploaded-settings properties are plain slots the step carries.
 */
using System.Collections.Generic;
using OBDETO.Automation;
using OBDETO.Data;

namespace Psi
{
    class Step
    {
        #region skipping

        int index=0;
        eStepType type;
        eCMTaskState state;
        int tries = 0;
        int tries_total = 0;
        int attempt = 0;
        FwAssembly fw;
        bool fw_new;
        bool logs_nullify;
        #endregion
        /// <summary>
        /// With the default of 3, three failures bring Tries to 0 and make the step Finished, while
        /// TotalTries keeps the starting budget of 3.
        /// </summary>
        public Step(eStepType type, int tries = 3)
        {
            Type = type;
            Tries = tries;
            TotalTries = tries;

            State = eCMTaskState.Pending;

            Uploaded = new List<SettingsType>();
        }
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public eStepType Type
        {
            get { return type; }
            private set { type = value; }
        }
        public eCMTaskState State
        {
            get { return state; }
            private set { state = value; }
        }
        public int Tries
        {
            get { return tries; }
            private set { tries = value; }
        }
        public int TotalTries
        {
            get { return tries_total; }
            private set { tries_total = value; }
        }
        public int Attempt
        {
            get { return attempt; }
            private set { attempt = value; }
        }
        public bool Success
        {
            get { return State == eCMTaskState.Success; }
        }
        public bool Failed
        {
            get { return State == eCMTaskState.Failed; }
        }
        /// <summary>
        /// A failed step that still has tries left is not finished, so a caller may start it again
        /// with SetInProgress.
        /// </summary>
        public bool Finished
        {
            get 
            {
                if (Success) return true;
                else if (Failed && Tries == 0) return true;
                else return false;
            }
        }
        public void SetInProgress()
        {
            // Attempt grows on every start, and nothing in this class resets it.
            Attempt += 1;
            State = eCMTaskState.InProgress;
        }
        public void SetSuccess()
        {
            State = eCMTaskState.Success;
        }
        public void SetFailed()
        {
            State = eCMTaskState.Failed;
            // The guard keeps Tries from going below zero, so a failure with Tries already at 0
            // only sets the state.
            if (Tries > 0) { Tries -= 1; }
        }
        public void TryNoMore()
        {
            // With zero tries the next failure is final, and a step already Failed becomes
            // Finished at once.
            Tries = 0;
        }
        #region skipping
        public FwAssembly FwAssembly
        {
            get { return fw; }
            set { fw = value; }
        }
        public bool FwUploaded
        {
            get { return fw_new; }
            set { fw_new = value; }
        }
        public bool LogsErased
        {
            get { return logs_nullify; }
            set { logs_nullify = value; }
        }
        /// <summary>
        /// The constructor creates this list empty, so it is not null after construction, and
        /// outside code can change only its contents.
        /// </summary>
        public List<SettingsType> Uploaded
        {
            get;
            private set;
        }
        #endregion
    }
}
