/*
 * Exception type that adds nothing beyond the message passed to the base Exception.
 */
using System;

namespace OBDETO.Automation.Exceptions
{
    public class NonUniqueNameException : Exception
    {
        public NonUniqueNameException(string message) : base(message)
        {
        }
    }
}
