using System;

namespace OBDETO.Automation.Exceptions
{
    /// <summary>
    /// No command block with the requested alias or settings object exists for the recloser.
    /// </summary>
    public class CommandNotFoundException : Exception
    {
        public CommandNotFoundException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The command exists but the recloser cannot run it: its functionality, firmware version or
    /// the build type rule it out.
    /// </summary>
    public class CommandNotSupportedException : Exception
    {
        public CommandNotSupportedException(string message) : base(message)
        {
        }
    }
}
