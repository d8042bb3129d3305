using System;



namespace OBDETO.CM15.Settings
{
    /// <summary>
    /// Point set codes shared by several protocols. Aliases reuse the same numeric value, so the
    /// enum cannot tell, for example, a Coil from a SingleBinCmd.
    /// </summary>
    public enum eCM15ScadaPointSet
    {
        Unknown = -1,

        // Modbus, DNP3
        BinInput = 0,
        BinOutput = 1,
        BinCounter = 2,
        AnalogInput = 3,
        /// <summary>
        /// Code 5 is used both as String and, for the IEC protocols, as DoubleBinStatus.
        /// </summary>
        String = 5,

        /// <summary>
        /// Greater than every defined code; any new code must stay below it.
        /// </summary>
        Last = 8,

        // Modbus extra
        Coil = BinOutput,
        DiscreteInput = BinInput,
        /// <summary>
        /// HoldingReg and iec101ParameterCmd share the value 4.
        /// </summary>
        HoldingReg = 4,
        InputReg = AnalogInput,

        // IEC104, IEC101
        SingleBinStatus = BinInput,
        DoubleBinStatus = String,
        SingleBinCmd = BinOutput,
        DoubleBinCmd = 6,
        Measurement = AnalogInput,
        IntegratedTotal = BinCounter,
        iec101ParameterCmd = 4,
        iec101SetPntCmd = 7,
    };

    public enum eCM15ScadaProtocol
    {
        /// <summary>
        /// Unknown is 0, the default value of an uninitialised field.
        /// </summary>
        Unknown,
        Modbus,
        DNP3,
        IEC104,
        /// <summary>
        /// IEC101 is fixed at 10 rather than following on from 3, so its value does not depend on
        /// declaration order.
        /// </summary>
        IEC101 = 10,
        /// <summary>
        /// Not a TCI point path.
        /// </summary>
        Invalid = -1,

        // Other spellings of the callers
        ProTocol1 = Modbus,
        ProTocol2 = DNP3,
        ProTocol3 = IEC104,
        iec101 = IEC101,
        /// <summary>
        /// The IEC point table of comms object version 8 and later.
        /// </summary>
        IEC104_V7 = IEC104,
    }
}
