/*
 * Carries an optional state object and a nullable result to event handlers.
 */
using System;

namespace JulMar.Windows.Interfaces
{
    public class UICompletedEventArgs : EventArgs
    {
        public object State { get; set; }
        public bool? Result { get; set; }
    }
}
