/*
 * Reports a request's progress as a percent for one connection, optionally with the DS, DP and
 * percent of a sub-request.
 */
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Result
{
	public class CM15ResultOfRequestState : CM15ResultBase
	{
		//--------------------------------------------------------
		#region Constructor

		internal CM15ResultOfRequestState(Connection conn, int requestId, int percent,
			DSDP? subReqDSDP = null, int? subReqPercent = null)
			: base(conn, requestId)
		{
			this.Percent = percent;

			// SubReqDS and SubReqDP stay null without a sub-request DSDP, while SubReqPercent is
			// set independently and can be present without them.
			if (subReqDSDP != null)
			{
				this.SubReqDS = (int)subReqDSDP.Value.DS;
				this.SubReqDP = (int)subReqDSDP.Value.DP;
			}
			this.SubReqPercent = subReqPercent;
		}

		#endregion

		//--------------------------------------------------------
		#region Properties

		public int Percent { get; private set; }

		public int? SubReqDS { get; private set; }
		public int? SubReqDP { get; private set; }
		public int? SubReqPercent { get; private set; }

		#endregion

		//--------------------------------------------------------
	}
}
