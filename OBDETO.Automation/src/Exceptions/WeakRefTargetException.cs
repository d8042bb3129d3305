using System;

namespace OBDETO.Automation.Exceptions
{
    /// <summary>
    /// Thrown when an object held only through a weak reference (database, node, session,
    /// connector) has already been collected. The constructor takes the name of that object.
    /// </summary>
    public class WeakRefTargetException : Exception
    {
        public WeakRefTargetException(string targetName)
            : base(string.Format("{0} is no longer available (the object has been released)", targetName))
        {
            TargetName = targetName;
        }

        public string TargetName { get; private set; }
    }
}
