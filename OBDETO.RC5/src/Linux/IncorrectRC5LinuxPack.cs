/*
 * An exception type that carries a caller-supplied message through to the base Exception class.
 */
#region Using

using System;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace OBDETO.RC5.Linux
{
    public class IncorrectRC5LinuxPack : Exception
    {
        public IncorrectRC5LinuxPack(string message) : base(message) { }
    }
}
