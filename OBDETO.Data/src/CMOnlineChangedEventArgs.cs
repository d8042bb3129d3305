using System;
using OBDETO.Data.Nodes;

namespace OBDETO.Data {
    /// <summary>
    /// Tells which recloser went online or offline.
    /// </summary>
    public class CMOnlineChangedEventArgs : EventArgs {
        public CMOnlineChangedEventArgs(RecloserNode sender, bool value) {
            Sender = sender;
            Value = value;
        }
        public RecloserNode Sender { get; private set; }
        /// <summary>New online state</summary>
        public bool Value { get; private set; }
    }
}
