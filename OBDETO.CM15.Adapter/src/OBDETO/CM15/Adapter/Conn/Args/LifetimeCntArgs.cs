/*
 * Request arguments that carry a 32-bit lifetime counter value beside the command and connection
 * id, and format all three as one readable line.
 */
using System;

namespace OBDETO.CM15.Adapter.Conn.Args
{
	class LifetimeCntArgs : RequestArgs
	{
		public readonly UInt32 Value;

		public LifetimeCntArgs(eCmd cmd, UInt32 val, UInt32 connectionId)
			: base(cmd, connectionId)
		{
			Value = val;
		}

		public override string ToString()
		{
			return String.Format(
				"Set lifetime counter: {0}, connId={1}, Value={2}",
				Command, ConnectionId, Value);
		}
	}
}
