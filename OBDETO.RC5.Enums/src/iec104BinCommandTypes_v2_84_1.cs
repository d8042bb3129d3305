/*
 * Maps each binary command name of one interface release to an integer by declaration order,
 * starting at 0 for iec104Close. The EnumVersion attribute tags the list with a source enum name,
 * a version string and a header path. Inserting or reordering any member shifts the value of every
 * member after it.
 */
namespace OBDETO.RC5.Enums 
{
    [EnumVersion("", "iec104BinCommandTypes", "2.83.1", "mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum iec104BinCommandTypes_v2_84_1
    {
        iec104Close,
        iec104SetDummyOn,
        iec104SetProtOn,
        iec104SetARon,
        iec104SetEFon,
        iec104SetSEFon,
        iec104SetHLon,
        iec104SetABRon,
        iec104SetGroup1on,
        iec104SetGroup2on,
        iec104SetGroup3on,
        iec104SetGroup4on,
        iec104EraseProtCounters,
        iec104EraseEnergyMeters,
        iec104EraseLogs,
        iec104EraseTCIcounters,
		/// <summary>
		/// The twelve output commands take the values 16 to 27.
		/// </summary>
		iec104SetOutput1,
        iec104SetOutput2,
        iec104SetOutput3,
        iec104SetOutput4,
        iec104SetOutput5,
        iec104SetOutput6,
        iec104SetOutput7,
        iec104SetOutput8,
        iec104SetOutput9,
        iec104SetOutput10,
        iec104SetOutput11,
        iec104SetOutput12,
        /// <summary>
        /// The four reserved members hold the values 28 to 31, which keeps iec104CCVOn at 32.
        /// Removing them would shift every later command down by four.
        /// </summary>
        iec104RsrvdBinCommand1,
        iec104RsrvdBinCommand2,
        iec104RsrvdBinCommand3,
        iec104RsrvdBinCommand4,
        iec104CCVOn,
        iec104ResetFltFlags,
        iec104tRstFLVals,
        iec104SetUVOn,
        iec104SetOVOn,
        iec104SetVoltProtOn,
        iec104SetUFOn,
        iec104SetOFOn,
        iec104SetFreqProtOn,
        iec104SetVUOn,
        iec104SetCUOn,
        iec104SetBFOn,
        iec104SetLSOn,
        iec104SetNVSOn,
        iec104SetNAPOn,
        iec104SetNSOCOn,
        iec104SetROCOFOn,
        iec104tRstSCADAFltVals,
        iec104SetVVSOn,
        /// <summary>
        /// Sentinel with value 51, equal to the number of commands declared before it. Its value
        /// moves whenever a command is added.
        /// </summary>
        iec104BinCommandLast
    }
}
