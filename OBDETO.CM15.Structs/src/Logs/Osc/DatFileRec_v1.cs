using System;

namespace OBDETO.CM15.Structs.Logs.Osc
{
    /// <summary>
    /// One sample row of a version 1 oscillogram as the reader gathers it: the measurements of
    /// the STRUCTURE_OF_MEASUREMENTS record and the alarms of the AUXILIARY_DATA record after it.
    /// </summary>
    internal struct DatFileRec_v1
    {
        public uint SampleNo;
        public short[] ME;
        public byte[] Alarms;

        /// <param name="allocate">create the measurement and alarm arrays</param>
        public DatFileRec_v1(bool allocate)
        {
            SampleNo = 0;
            ME = allocate ? new short[OscME_v1.SIZE_Measurment] : null;
            Alarms = allocate ? new byte[OscAuxData_v1.SIZE_Alarms] : null;
        }
    }
}
