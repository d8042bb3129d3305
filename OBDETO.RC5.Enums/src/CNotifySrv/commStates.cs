namespace OBDETO.RC5.Enums.CNotifySrv
{
	/// <summary>
	/// State of a comms channel, sent with notifyStateCommChannel (paramTypes.CHANNEL_STATE): free
	/// (closed), busy (open), too many clients, aborted. Numbered from 0 in that order.
	/// </summary>
	public enum channelStates
	{
		CHANNEL_FREE,
		CHANNEL_BUSY,
		CHANNEL_EXPIRE,
		CHANNEL_ABORTED
	}

	/// <summary>
	/// State of a TCP comms session, sent with notifyStateCommSession (paramTypes.SESSION_STATE).
	/// Numbered from 0.
	/// </summary>
	public enum sessionStates
	{
		SESSION_DISCONNECTED,
		SESSION_CONNECTED,
		SESSION_FAILED,
		SESSION_EXPIRE,
		SESSION_ABORTED,
		SESSION_CLOSED
	}

	/// <summary>
	/// State of a net channel, sent with notifyStateChangedNetChannel (paramTypes.NETCHANNEL_STATE).
	/// Numbered from 0.
	/// </summary>
	public enum netChannelStates
	{
		NETCHANNEL_DISCONNECTED,
		NETCHANNEL_CONNECTED,
		NETCHANNEL_CLOSED
	}
}
