/*
 * Tracks the progress of one step of an operation for a bound view, raising PropertyChanged when a
 * shown value changes. Setting MDate recomputes Elapsed against the fixed CDate, and setting State
 * picks the icon exposed through StateImg. Only Elapsed, Name, Percent and StateImg raise
 * notifications; MDate and State do not notify under their own names.
 */
namespace VeltaRio
{
    using System.ComponentModel;

    public class FwUploadStep : INotifyPropertyChanged
    {
        private System.DateTime _MDate;
        private System.TimeSpan _elapsed;
        private string _name;
        private int _percent;
        private OBDETO.Data.eCMTaskState _state;
        private System.Drawing.Image _stateImg;

        public FwUploadStep(System.Enum operation, string name, System.DateTime cdate, OBDETO.Data.eCMTaskState state)
        {
            // CDate is assigned before MDate because the MDate setter subtracts CDate, so Elapsed
            // starts at zero and raises nothing.
            this.Operation = operation;
            this.Name = name;
            this.CDate = cdate;
            this.MDate = this.CDate;
            // If state equals the enum's default value, the setter sees no change and StateImg
            // stays null.
            this.State = state;
        }

        public System.DateTime CDate { get; private set; }

        public System.DateTime MDate
        {
            get => this._MDate;

            // No equality check here: every assignment recomputes Elapsed, e.g. CDate 10:00:00 and
            // MDate 10:00:05 give 5 seconds. An MDate earlier than CDate gives a negative span.
            set
            {
                this._MDate = value;
                this.Elapsed = value.Subtract(this.CDate);
            }
        }

        public System.TimeSpan Elapsed
        {
            get => this._elapsed;

            private set
            {
                // Compares spans by value, so rewriting the same MDate raises no second event.
                if (this._elapsed != value)
                {
                    this._elapsed = value;
                    this.RaisePropertyChanged("Elapsed");
                }
            }
        }

        public System.Enum Operation { get; private set; }

        public string Name
        {
            get => this._name;

            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        public int Percent
        {
            get => this._percent;

            set
            {
                if (this._percent != value)
                {
                    this._percent = value;
                    this.RaisePropertyChanged("Percent");
                }
            }
        }

        private static System.Drawing.Image GetStateImage(OBDETO.Data.eCMTaskState state)
        {
            // Suspended and running share the loader image. Any state not listed gets no icon.
            switch (state)
            {
                case OBDETO.Data.eCMTaskState.CM_TASK_STATE_ERROR:
                    return Properties.Resources.error_16;

                case OBDETO.Data.eCMTaskState.CM_TASK_STATE_SUSPENDED:
                case OBDETO.Data.eCMTaskState.CM_TASK_STATE_RUNNING:
                    return Properties.Resources.gifloader_x12;

                case OBDETO.Data.eCMTaskState.CM_TASK_STATE_SUCCESS:
                    return Properties.Resources.checkmark_16;

                case OBDETO.Data.eCMTaskState.CM_TASK_STATE_CANCELLED:
                    return Properties.Resources.Cancel_12;

            }
            return null;
        }

        public OBDETO.Data.eCMTaskState State
        {
            get => this._state;

            set
            {
                // Listeners learn of a state change only through the StateImg notification, and
                // only when the state maps to a different image.
                if (this._state != value)
                {
                    this._state = value;
                    this.StateImg = GetStateImage(value);
                }
            }
        }

        public System.Drawing.Image StateImg
        {
            get => this._stateImg;

            set
            {
                // Images are compared by reference. The two states that share the loader image
                // therefore raise no event when switching between them.
                if (this._stateImg != value)
                {
                    this._stateImg = value;
                    this.RaisePropertyChanged("StateImg");
                }
            }
        }

        private void RaisePropertyChanged(string propName)
        {
            // With no subscribers, nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
