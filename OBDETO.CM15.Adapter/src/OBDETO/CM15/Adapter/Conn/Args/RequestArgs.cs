/*
 * Carries a command code and target connection id for a request, with readable text for logs.
 */
using System;

namespace OBDETO.CM15.Adapter.Conn.Args
{
	class RequestArgs
	{
		public readonly eCmd Command;
		public readonly UInt32 ConnectionId;

		public RequestArgs(eCmd cmd, UInt32 connectionId)
		{
			this.Command = cmd;
			this.ConnectionId = connectionId;
		}
		/// <summary>
		/// A connection id of zero means broadcast.
		/// </summary>
		public bool IsBroadcast => this.ConnectionId == 0;
		public override string ToString()
		{
			return string.Format("{0}, connId={1}", Command, ConnectionId);
		}
	}
}
