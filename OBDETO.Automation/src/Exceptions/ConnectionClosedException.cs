/*
 * Thrown by Connection when its session is no longer alive; carries only a message.
 */
using System;

namespace OBDETO.Automation.Exceptions
{
    public class ConnectionClosedException : Exception
    {
        public ConnectionClosedException(string message) : base(message)
        {
        }
    }
}
