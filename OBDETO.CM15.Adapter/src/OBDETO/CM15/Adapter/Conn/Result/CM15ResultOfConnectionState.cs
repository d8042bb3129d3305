/*
 * Carries a connection state, with an optional exception, as a result for one connection; it
 * passes null to the base where CM15ResultOfRequestState passes a request id.
 */
using System;
using System.Text;

namespace OBDETO.CM15.Adapter.Conn.Result
{
	public sealed class CM15ResultOfConnectionState : CM15ResultBase
	{
		//--------------------------------------------------------
		#region Fields

		public readonly eCM15ConnectionState State;
		public readonly Exception Error;

		#endregion

		//--------------------------------------------------------
		#region Constructor

		internal CM15ResultOfConnectionState(Connection conn,
			eCM15ConnectionState state, Exception error = null)
			: base(conn, null)
		{
			this.State = state;
			this.Error = error;
		}

		#endregion

		//--------------------------------------------------------
		#region Public methods

		public override string ToString()
		{
			// Appends State after the base text, and Error only when it is set, each on its own
			// line.
			StringBuilder buff = new StringBuilder(base.ToString());
			buff.AppendLine("State=" + this.State.ToString());

			if (this.Error != null)
				buff.AppendLine("Error=" + this.Error.ToString());

			return buff.ToString();
		}

		#endregion

		//--------------------------------------------------------
	}
}
