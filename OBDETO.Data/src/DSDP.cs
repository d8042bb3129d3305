/*
 * Pairs a DS and a DP string with an optional data type, all set only by the constructors. The int
 * overload stores their decimal text and, like the two-string overload, leaves DataType null.
 */
using System;

namespace OBDETO.Data
{
    public sealed class DSDP
    {
        public DSDP(string ds, string dp, Type dataType) {
            DS = ds;
            DP = dp;
            DataType = dataType;
        }

        public DSDP(string ds, string dp) : this(ds, dp, null){}

        public DSDP(int ds, int dp) : this(ds.ToString(), dp.ToString(), null) { }

        public string DS { get; private set; }

        public string DP { get; private set; }

        public Type DataType { get; private set; }

    }
}
