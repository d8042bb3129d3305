/*
 * Immutable pair of a protocol action (eDo) and the DS:DP address it applies to, read back through
 * two getters.
 */
using OBDETO.CM15.Structs;
using OBDETO.CM15.Adapter.Protocol;

namespace OBDETO.CM15.Adapter.Conn {
    internal struct DoDSDP {
        private eDo _do;
        private DSDP _dsdp;

        public DoDSDP(eDo @do, DSDP dsdp){
            _do = @do;
            _dsdp = dsdp;
        }

        public eDo Do { get { return _do; } }
        public DSDP DsDp { get { return _dsdp; } }
    }
}
