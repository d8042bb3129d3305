using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// Log filling block, group 2007: index of the last record written to each log. A log that
    /// holds no record yet reports 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_LogFilling_v1 : ILogFilling
    {
        [DataPoint(2007, 1, eVT.u32, 1)]
        public UInt32 EventLogLastRecord;
        [DataPoint(2007, 2, eVT.u32, 1)]
        public UInt32 FaultProfileLastRecord;
        [DataPoint(2007, 3, eVT.u32, 1)]
        public UInt32 MalfunctionLogLastRecord;
        [DataPoint(2007, 4, eVT.u32, 1)]
        public UInt32 LoadProfileLastRecord;
        [DataPoint(2007, 5, eVT.u32, 1)]
        public UInt32 ChangeMessagesLastRecord;
        [DataPoint(2007, 6, eVT.u32, 1)]
        public UInt32 CommsLogLastRecord;
        [DataPoint(2007, 7, eVT.u32, 1)]
        public UInt32 OscillogramLastRecord;

        public int EventLogLastRecordIdx { get { return (int)EventLogLastRecord; } }
        public int FaultProfileLastRecordIdx { get { return (int)FaultProfileLastRecord; } }
        public int MalfunctionLogLastRecordIdx { get { return (int)MalfunctionLogLastRecord; } }
        public int LoadProfileLastRecordIdx { get { return (int)LoadProfileLastRecord; } }
        public int ChangeMessagesLastRecordIdx { get { return (int)ChangeMessagesLastRecord; } }
        public int CommsLogLastRecordIdx { get { return (int)CommsLogLastRecord; } }
        public int OscillogramLastRecordIdx { get { return (int)OscillogramLastRecord; } }
    }

    /// <summary>
    /// System status, object version 1: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v1 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v1));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v1 Coils;
        [StructDataPoint]
        public SS_Prot_v1 Prot;
        [StructDataPoint]
        public SS_IOI_v1 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v1 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v1 Ident;
        [StructDataPoint]
        public SS_ME_v1 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v1 IEC;
        [StructDataPoint]
        public SS_Soft_v1 Soft;
        [StructDataPoint]
        public SS_PSE_v1 PSE;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

    /// <summary>
    /// System status, object version 2: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v2 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v2));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v1 Coils;
        [StructDataPoint]
        public SS_Prot_v1 Prot;
        [StructDataPoint]
        public SS_IOI_v2 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v1 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v1 Ident;
        [StructDataPoint]
        public SS_ME_v1 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v1 IEC;
        [StructDataPoint]
        public SS_Soft_v1 Soft;
        [StructDataPoint]
        public SS_PSE_v1 PSE;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

    /// <summary>
    /// System status, object version 3: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 3.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v3 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v3));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v1 Coils;
        [StructDataPoint]
        public SS_Prot_v1 Prot;
        [StructDataPoint]
        public SS_IOI_v2 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v3 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v1 Ident;
        [StructDataPoint]
        public SS_ME_v1 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v3 IEC;
        [StructDataPoint]
        public SS_Soft_v1 Soft;
        [StructDataPoint]
        public SS_PSE_v1 PSE;
        [StructDataPoint]
        public SS_RIOI_v3 RIOI;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

    /// <summary>
    /// System status, object version 4: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v4 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v4));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v4 Coils;
        [StructDataPoint]
        public SS_Prot_v4 Prot;
        [StructDataPoint]
        public SS_IOI_v2 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v4 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v4 Ident;
        [StructDataPoint]
        public SS_ME_v1 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v3 IEC;
        [StructDataPoint]
        public SS_Soft_v1 Soft;
        [StructDataPoint]
        public SS_PSE_v1 PSE;
        [StructDataPoint]
        public SS_RIOI_v3 RIOI;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

    /// <summary>
    /// System status, object version 5: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 5.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v5 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v5));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v5 Coils;
        [StructDataPoint]
        public SS_Prot_v4 Prot;
        [StructDataPoint]
        public SS_IOI_v2 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v5 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v4 Ident;
        [StructDataPoint]
        public SS_ME_v1 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v3 IEC;
        [StructDataPoint]
        public SS_Soft_v1 Soft;
        [StructDataPoint]
        public SS_PSE_v5 PSE;
        [StructDataPoint]
        public SS_RIOI_v3 RIOI;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

    /// <summary>
    /// System status, object version 6: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v6 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v6));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v6 Coils;
        [StructDataPoint]
        public SS_Prot_v6 Prot;
        [StructDataPoint]
        public SS_IOI_v2 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v6 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v4 Ident;
        [StructDataPoint]
        public SS_ME_v6 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v3 IEC;
        [StructDataPoint]
        public SS_Soft_v1 Soft;
        [StructDataPoint]
        public SS_PSE_v5 PSE;
        [StructDataPoint]
        public SS_RIOI_v3 RIOI;
        [StructDataPoint]
        public SS_IPQ_v6 IPQ;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

    /// <summary>
    /// System status, object version 7: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v7 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v7));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v6 Coils;
        [StructDataPoint]
        public SS_Prot_v6 Prot;
        [StructDataPoint]
        public SS_IOI_v2 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v6 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v4 Ident;
        [StructDataPoint]
        public SS_ME_v6 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v3 IEC;
        [StructDataPoint]
        public SS_Soft_v7 Soft;
        [StructDataPoint]
        public SS_PSE_v5 PSE;
        [StructDataPoint]
        public SS_RIOI_v3 RIOI;
        [StructDataPoint]
        public SS_IPQ_v7 IPQ;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

    /// <summary>
    /// System status, object version 9: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v9 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v9));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v6 Coils;
        [StructDataPoint]
        public SS_Prot_v6 Prot;
        [StructDataPoint]
        public SS_IOI_v2 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v6 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v4 Ident;
        [StructDataPoint]
        public SS_ME_v6 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v3 IEC;
        [StructDataPoint]
        public SS_Soft_v7 Soft;
        [StructDataPoint]
        public SS_PSE_v5 PSE;
        [StructDataPoint]
        public SS_RIOI_v3 RIOI;
        [StructDataPoint]
        public SS_IPQ_v9 IPQ;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

    /// <summary>
    /// System status, object version 10: the status groups 2000 to 2016 back to back in group
    /// order (Pack = 1), each block in the newest layout not newer than version 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysState_v10 : ISysState
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysState_v10));
                }
                return fSIZE;
            }
        }

        [StructDataPoint]
        public SS_Common_v1 Common;
        [StructDataPoint]
        public SS_Coils_v6 Coils;
        [StructDataPoint]
        public SS_Prot_v10 Prot;
        [StructDataPoint]
        public SS_IOI_v2 IOI;
        [StructDataPoint]
        public SS_UR_v1 UR;
        [StructDataPoint]
        public SS_UDsignals_v1 UDsignals;
        [StructDataPoint]
        public SS_ProtCounters_v6 ProtCounters;
        [StructDataPoint]
        public SS_LogFilling_v1 LogFill;
        [StructDataPoint]
        public SS_UDcounters_v1 UDcounters;
        [StructDataPoint]
        public SS_Ident_v4 Ident;
        [StructDataPoint]
        public SS_ME_v6 ME;
        [StructDataPoint]
        public SS_Time_v1 Time;
        [StructDataPoint]
        public SS_TCI_v1 TCI;
        [StructDataPoint]
        public SS_Modbus_v1 Modbus;
        [StructDataPoint]
        public SS_DNP3_v1 DNP3;
        [StructDataPoint]
        public SS_IEC_v3 IEC;
        [StructDataPoint]
        public SS_Soft_v7 Soft;
        [StructDataPoint]
        public SS_PSE_v5 PSE;
        [StructDataPoint]
        public SS_RIOI_v3 RIOI;
        [StructDataPoint]
        public SS_IPQ_v9 IPQ;

        public ILogFilling LogFilling { get { return LogFill; } }
    }

}
