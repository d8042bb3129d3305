/*
 * Holds one upload step's operation, name, state and progress, with a creation time fixed at
 * construction and a modification time whose every assignment recomputes the elapsed span.
 */
using System;
using OBDETO.Data;

namespace OBDETO.Automation
{
    //Internal class to wrap information about steps of installation
    internal sealed class FwUploadStep
    {
        private DateTime _MDate;
        public FwUploadStep(Enum operation, string name, DateTime cdate, eCMTaskState state)
        {
            this.Operation = operation;
            this.Name = name;
            this.CDate = cdate;
            // Going through the property rather than the field sets Elapsed to zero at creation.
            this.MDate = this.CDate;
            this.State = state;
        }

        public DateTime CDate { get; private set; }
        public DateTime MDate
        {
            get { return _MDate; }
            set
            {
                _MDate = value;
                // For example, CDate 10:00 and MDate 10:05 give five minutes; an earlier MDate
                // gives a negative span.
                this.Elapsed = value.Subtract(this.CDate);
            }
        }
        public TimeSpan Elapsed { get; private set; }
        public Enum Operation { get; private set; }
        public string Name { get; set; }
        public int Percent { get; set; } //0..100
        public eCMTaskState State { get; set; }
    }
}
