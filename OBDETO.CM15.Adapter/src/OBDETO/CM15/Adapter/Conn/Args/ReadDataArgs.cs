/*
 * Carries one read-data request for a connection. The DSDP property builds a new pair on each
 * access, casting both ints to ushort, so values above 65535 lose their high bits.
 */
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Args
{
    internal class ReadDataArgs : RequestArgs
    {
        public readonly int DS;
        public readonly int DP;

        public ReadDataArgs(uint connectionId, int ds, int dp) : base(eCmd.ReadData, connectionId)
        {
            this.DS = ds;
            this.DP = dp;
        }

        public DSDP DSDP { get { return new DSDP((ushort)DS, (ushort)DP); } }

        public override string ToString() =>
            $"Read from {DS}:{DP}, connId={ConnectionId}";
    }
}
