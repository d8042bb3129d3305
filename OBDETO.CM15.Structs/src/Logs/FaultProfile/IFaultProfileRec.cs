/*
 * Declares two views of one fault profile record: a read-only interface that extends ILogRec, and
 * an editable one with setters that does not extend it. Both carry the same named float values, a
 * float array and a UInt32 array, and each array is paired with a length. The editable view also
 * adds Version, Gn, Ni and an iDTArray byte array.
 */
using System;

namespace OBDETO.CM15.Structs.Logs.FaultProfile
{
    interface IFaultProfileRec : ILogRec 
    {
        float IAs { get; }
        float IAc { get; }
        float IBs { get; }
        float IBc { get; }
        float ICs { get; }
        float ICc { get; }
        float UAs { get; }
        float UAc { get; }
        float UBs { get; }
        float UBc { get; }
        float UCs { get; }
        float UCc { get; }
        float URs { get; }
        float URc { get; }
        float USs { get; }
        float USc { get; }
        float UTs { get; }
        float UTc { get; }
        float I30s { get; }
        float I30c { get; }
        float U0s { get; }
        float U0c { get; }
        float Fplus { get; }
        float Fminus { get; }
        float[] MEArray { get; }
        int MEArrayLen { get; }
        UInt32[] States { get; }
        int StatesArrayLen {  get; }
    }

    interface IFaultProfileRecEditable
    {
        int Version { get; }
        UInt32 Gn { get; set; }
        UInt32 Ni { get; set; }
        byte[] iDTArray { get; set; }
        float IAs { get; set; }
        float IAc { get; set; }
        float IBs { get; set; }
        float IBc { get; set; }
        float ICs { get; set; }
        float ICc { get; set; }
        float UAs { get; set; }
        float UAc { get; set; }
        float UBs { get; set; }
        float UBc { get; set; }
        float UCs { get; set; }
        float UCc { get; set; }
        float URs { get; set; }
        float URc { get; set; }
        float USs { get; set; }
        float USc { get; set; }
        float UTs { get; set; }
        float UTc { get; set; }
        float I30s { get; set; }
        float I30c { get; set; }
        float U0s { get; set; }
        float U0c { get; set; }
        float Fplus { get; set; }
        float Fminus { get; set; }
        float[] MEArray { get; set; }
        /// <summary>
        /// Neither length has a setter while both arrays do, so this interface offers no way to set
        /// a length apart from its array.
        /// </summary>
        int MEArrayLen { get; }
        UInt32[] States { get; set; }
        int StatesArrayLen { get; }
    }
}
