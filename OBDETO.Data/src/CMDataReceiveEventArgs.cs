/*
 * Event arguments naming the recloser node that raised a settings data event, the well-known
 * object involved and the settings kind; the empty constructor leaves all three at their defaults.
 */
using System;
using CYDENOR.Common;
using OBDETO.Data.Nodes;

namespace OBDETO.Data {
    public class CMDataReceiveEventArgs : EventArgs {
        public CMDataReceiveEventArgs() {

        }
        public CMDataReceiveEventArgs(RecloserNode sender, eWellknownObjects wko, eCMSettingsKinds kind) {
            Sender = sender;
            Wko = wko;
            Kind = kind;
        }
        public eWellknownObjects Wko { get; private set; }
        public eCMSettingsKinds Kind { get; private set; }
        public RecloserNode Sender { get; private set; }
    }
}
