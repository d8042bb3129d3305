/*
 * Describes a write of a byte block to a DS:DP address on a connection, sent as eCmd.WriteData.
 */
using System;

namespace OBDETO.CM15.Adapter.Conn.Args {
    class WriteDataArgs : RequestArgs {
        public readonly int DS;
        public readonly int DP;
        public readonly byte[] Data;

        public WriteDataArgs(uint connectionId, int ds, int dp, byte[] data) : base(eCmd.WriteData, connectionId) {
            DS = ds;
            DP = dp;
            Data = data;
        }

        /// <summary>
        /// Both ints are cast to UInt16, so a value outside 0..65535 wraps; for example, DS = 65536
        /// gives 0.
        /// </summary>
        public Structs.DSDP DSDP { get { return new Structs.DSDP((UInt16)DS, (UInt16)DP); } }

        public override string ToString() {
            return String.Format("Write to {0}:{1}, connId={2}, bytes[{3}]", DS, DP, ConnectionId
                , Data == null ? 0 : Data.Length);
        }
    }
}
