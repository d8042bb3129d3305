/*
 * Exceptions that carry extra data besides the message: the reason a connection failed, or the
 * timeout that expired, as thrown by WaitForCompletion in the firmware upload tracker.
 */
using System;
using OBDETO.AllDevices;
using OBDETO.Data;

namespace OBDETO.Automation.Exceptions
{
  public class ConnectionErrorException: Exception
  {
    public ConnectionErrorException(string message, eConnErrReason reason)
          : base(message)
            { Reason = reason; }

    public eConnErrReason Reason { get; private set; }
  }

  public class TimeoutExpiredException : Exception
  {
    public TimeoutExpiredException(string message, TimeSpan timeout)
          : base(message)
    { Timeout = timeout; }

    public TimeSpan Timeout { get; private set; }
  }
}
