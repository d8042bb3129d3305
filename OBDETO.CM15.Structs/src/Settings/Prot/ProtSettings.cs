using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Settings.Prot
{
    /// <summary>
    /// One protection group, object version 1 (group 107). AROCSeq holds the reclose sequence
    /// packed into a dword; UserTCC the user time-current curve, 64 times then 64 currents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtGroup_v1 : IInitializable
    {
        [DataPoint(107, 1, eVT.u16, 1)]
        public UInt16 ProtOn;
        [DataPoint(107, 8, eVT.AROCSeq, 1)]
        public UInt32 AROCSeq;
        /// <summary>
        /// Selects the enum of the line code (DP 1): below 2 the code, else the connection.
        /// </summary>
        [DataPoint(107, 11, eVT.u16, 1)]
        public UInt16 LineCodeKind;
        /// <summary>
        /// Curve type of OC1 (data set 101), the firmware's eCM15TCCType code.
        /// </summary>
        [DataPoint(101, 1, eVT.enm, 1)]
        public UInt16 OC1_TCCType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        [DataPoint(107, 100, eVT.FloatArray, 1, ArrLen = 128)]
        public float[] UserTCC;
        /// <summary>
        /// Curve types of OC2, EF1, EF2 (data sets 102, 104, 105: eCM15TCCType codes, as OC1) and of SEF
        /// (data set 110 DP 8: SEF's own codes 0..2).
        /// </summary>
        [DataPoint(102, 1, eVT.enm, 1)]
        public UInt16 OC2_TCCType;
        [DataPoint(104, 1, eVT.enm, 1)]
        public UInt16 EF1_TCCType;
        [DataPoint(105, 1, eVT.enm, 1)]
        public UInt16 EF2_TCCType;
        [DataPoint(110, 8, eVT.enm, 1)]
        public UInt16 SEF_TCCType;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (AROCSeq == 0)
                AROCSeq = 0x2211; // F F D D: two fast trips, two delayed
            if (OC1_TCCType == 0)
                OC1_TCCType = (UInt16)eCM15TCCType.IEC_NI; // a fresh unit's curve
            if (OC2_TCCType == 0)
                OC2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF1_TCCType == 0)
                EF1_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF2_TCCType == 0)
                EF2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (UserTCC == null)
                UserTCC = new float[128];
            if (Reserved == null)
                Reserved = new byte[4];
        }
    }

    /// <summary>
    /// Protection settings, object version 1: the version word and the four groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtSettings_v1 : IBinaryProtSettings, IInitializable
    {
        public const int GROUP_COUNT = 4;

        UInt16 fObjVersion;
        UInt16 fReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = GROUP_COUNT)]
        ProtGroup_v1[] fGroups;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        /// <summary>
        /// groupNo is 1-based.
        /// </summary>
        public object GetGroup(int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v1[GROUP_COUNT];
            return fGroups[groupNo - 1];
        }

        public void SetGroup(object value, int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v1[GROUP_COUNT];
            fGroups[groupNo - 1] = (ProtGroup_v1)value;
        }

        public Type GetGroupStructType()
        {
            return typeof(ProtGroup_v1);
        }

        public void Init(eCM15RecloserType rcType)
        {
            fObjVersion = 1;
            if (fGroups == null)
                fGroups = new ProtGroup_v1[GROUP_COUNT];
            for (int i = 0; i < GROUP_COUNT; i++)
                fGroups[i].Init(rcType);
        }
    }

    /// <summary>
    /// One protection group, object version 2 (group 107). AROCSeq holds the reclose sequence
    /// packed into a dword; UserTCC the user time-current curve, 64 times then 64 currents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtGroup_v2 : IInitializable
    {
        [DataPoint(107, 1, eVT.u16, 1)]
        public UInt16 ProtOn;
        [DataPoint(107, 8, eVT.AROCSeq, 1)]
        public UInt32 AROCSeq;
        /// <summary>
        /// Selects the enum of the line code (DP 1): below 2 the code, else the connection.
        /// </summary>
        [DataPoint(107, 11, eVT.u16, 1)]
        public UInt16 LineCodeKind;
        /// <summary>
        /// Curve type of OC1 (data set 101), the firmware's eCM15TCCType code.
        /// </summary>
        [DataPoint(101, 1, eVT.enm, 1)]
        public UInt16 OC1_TCCType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        [DataPoint(107, 100, eVT.FloatArray, 1, ArrLen = 128)]
        public float[] UserTCC;
        /// <summary>
        /// Curve types of OC2, EF1, EF2 (data sets 102, 104, 105: eCM15TCCType codes, as OC1) and of SEF
        /// (data set 110 DP 8: SEF's own codes 0..2).
        /// </summary>
        [DataPoint(102, 1, eVT.enm, 1)]
        public UInt16 OC2_TCCType;
        [DataPoint(104, 1, eVT.enm, 1)]
        public UInt16 EF1_TCCType;
        [DataPoint(105, 1, eVT.enm, 1)]
        public UInt16 EF2_TCCType;
        [DataPoint(110, 8, eVT.enm, 1)]
        public UInt16 SEF_TCCType;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (AROCSeq == 0)
                AROCSeq = 0x2211; // F F D D: two fast trips, two delayed
            if (OC1_TCCType == 0)
                OC1_TCCType = (UInt16)eCM15TCCType.IEC_NI; // a fresh unit's curve
            if (OC2_TCCType == 0)
                OC2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF1_TCCType == 0)
                EF1_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF2_TCCType == 0)
                EF2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (UserTCC == null)
                UserTCC = new float[128];
            if (Reserved == null)
                Reserved = new byte[20];
        }
    }

    /// <summary>
    /// Protection settings, object version 2: the version word and the four groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtSettings_v2 : IBinaryProtSettings, IInitializable
    {
        public const int GROUP_COUNT = 4;

        UInt16 fObjVersion;
        UInt16 fReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = GROUP_COUNT)]
        ProtGroup_v2[] fGroups;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        /// <summary>
        /// groupNo is 1-based.
        /// </summary>
        public object GetGroup(int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v2[GROUP_COUNT];
            return fGroups[groupNo - 1];
        }

        public void SetGroup(object value, int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v2[GROUP_COUNT];
            fGroups[groupNo - 1] = (ProtGroup_v2)value;
        }

        public Type GetGroupStructType()
        {
            return typeof(ProtGroup_v2);
        }

        public void Init(eCM15RecloserType rcType)
        {
            fObjVersion = 2;
            if (fGroups == null)
                fGroups = new ProtGroup_v2[GROUP_COUNT];
            for (int i = 0; i < GROUP_COUNT; i++)
                fGroups[i].Init(rcType);
        }
    }

    /// <summary>
    /// One protection group, object version 3 (group 107). AROCSeq holds the reclose sequence
    /// packed into a dword; UserTCC the user time-current curve, 64 times then 64 currents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtGroup_v3 : IInitializable
    {
        [DataPoint(107, 1, eVT.u16, 1)]
        public UInt16 ProtOn;
        [DataPoint(107, 8, eVT.AROCSeq, 1)]
        public UInt32 AROCSeq;
        /// <summary>
        /// Selects the enum of the line code (DP 1): below 2 the code, else the connection.
        /// </summary>
        [DataPoint(107, 11, eVT.u16, 1)]
        public UInt16 LineCodeKind;
        /// <summary>
        /// Curve type of OC1 (data set 101), the firmware's eCM15TCCType code.
        /// </summary>
        [DataPoint(101, 1, eVT.enm, 1)]
        public UInt16 OC1_TCCType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        [DataPoint(107, 100, eVT.FloatArray, 1, ArrLen = 128)]
        public float[] UserTCC;
        /// <summary>
        /// Curve types of OC2, EF1, EF2 (data sets 102, 104, 105: eCM15TCCType codes, as OC1) and of SEF
        /// (data set 110 DP 8: SEF's own codes 0..2).
        /// </summary>
        [DataPoint(102, 1, eVT.enm, 1)]
        public UInt16 OC2_TCCType;
        [DataPoint(104, 1, eVT.enm, 1)]
        public UInt16 EF1_TCCType;
        [DataPoint(105, 1, eVT.enm, 1)]
        public UInt16 EF2_TCCType;
        [DataPoint(110, 8, eVT.enm, 1)]
        public UInt16 SEF_TCCType;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (AROCSeq == 0)
                AROCSeq = 0x2211; // F F D D: two fast trips, two delayed
            if (OC1_TCCType == 0)
                OC1_TCCType = (UInt16)eCM15TCCType.IEC_NI; // a fresh unit's curve
            if (OC2_TCCType == 0)
                OC2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF1_TCCType == 0)
                EF1_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF2_TCCType == 0)
                EF2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (UserTCC == null)
                UserTCC = new float[128];
            if (Reserved == null)
                Reserved = new byte[36];
        }
    }

    /// <summary>
    /// Protection settings, object version 3: the version word and the four groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtSettings_v3 : IBinaryProtSettings, IInitializable
    {
        public const int GROUP_COUNT = 4;

        UInt16 fObjVersion;
        UInt16 fReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = GROUP_COUNT)]
        ProtGroup_v3[] fGroups;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        /// <summary>
        /// groupNo is 1-based.
        /// </summary>
        public object GetGroup(int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v3[GROUP_COUNT];
            return fGroups[groupNo - 1];
        }

        public void SetGroup(object value, int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v3[GROUP_COUNT];
            fGroups[groupNo - 1] = (ProtGroup_v3)value;
        }

        public Type GetGroupStructType()
        {
            return typeof(ProtGroup_v3);
        }

        public void Init(eCM15RecloserType rcType)
        {
            fObjVersion = 3;
            if (fGroups == null)
                fGroups = new ProtGroup_v3[GROUP_COUNT];
            for (int i = 0; i < GROUP_COUNT; i++)
                fGroups[i].Init(rcType);
        }
    }

    /// <summary>
    /// One protection group, object version 4 (group 107). AROCSeq holds the reclose sequence
    /// packed into a dword; UserTCC the user time-current curve, 64 times then 64 currents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtGroup_v4 : IInitializable
    {
        [DataPoint(107, 1, eVT.u16, 1)]
        public UInt16 ProtOn;
        [DataPoint(107, 8, eVT.AROCSeq, 1)]
        public UInt32 AROCSeq;
        /// <summary>
        /// Selects the enum of the line code (DP 1): below 2 the code, else the connection.
        /// </summary>
        [DataPoint(107, 11, eVT.u16, 1)]
        public UInt16 LineCodeKind;
        /// <summary>
        /// Curve type of OC1 (data set 101), the firmware's eCM15TCCType code.
        /// </summary>
        [DataPoint(101, 1, eVT.enm, 1)]
        public UInt16 OC1_TCCType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        [DataPoint(107, 100, eVT.FloatArray, 1, ArrLen = 128)]
        public float[] UserTCC;
        /// <summary>
        /// Curve types of OC2, EF1, EF2 (data sets 102, 104, 105: eCM15TCCType codes, as OC1) and of SEF
        /// (data set 110 DP 8: SEF's own codes 0..2).
        /// </summary>
        [DataPoint(102, 1, eVT.enm, 1)]
        public UInt16 OC2_TCCType;
        [DataPoint(104, 1, eVT.enm, 1)]
        public UInt16 EF1_TCCType;
        [DataPoint(105, 1, eVT.enm, 1)]
        public UInt16 EF2_TCCType;
        [DataPoint(110, 8, eVT.enm, 1)]
        public UInt16 SEF_TCCType;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (AROCSeq == 0)
                AROCSeq = 0x2211; // F F D D: two fast trips, two delayed
            if (OC1_TCCType == 0)
                OC1_TCCType = (UInt16)eCM15TCCType.IEC_NI; // a fresh unit's curve
            if (OC2_TCCType == 0)
                OC2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF1_TCCType == 0)
                EF1_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF2_TCCType == 0)
                EF2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (UserTCC == null)
                UserTCC = new float[128];
            if (Reserved == null)
                Reserved = new byte[52];
        }
    }

    /// <summary>
    /// Protection settings, object version 4: the version word and the four groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtSettings_v4 : IBinaryProtSettings, IInitializable
    {
        public const int GROUP_COUNT = 4;

        UInt16 fObjVersion;
        UInt16 fReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = GROUP_COUNT)]
        ProtGroup_v4[] fGroups;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        /// <summary>
        /// groupNo is 1-based.
        /// </summary>
        public object GetGroup(int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v4[GROUP_COUNT];
            return fGroups[groupNo - 1];
        }

        public void SetGroup(object value, int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v4[GROUP_COUNT];
            fGroups[groupNo - 1] = (ProtGroup_v4)value;
        }

        public Type GetGroupStructType()
        {
            return typeof(ProtGroup_v4);
        }

        public void Init(eCM15RecloserType rcType)
        {
            fObjVersion = 4;
            if (fGroups == null)
                fGroups = new ProtGroup_v4[GROUP_COUNT];
            for (int i = 0; i < GROUP_COUNT; i++)
                fGroups[i].Init(rcType);
        }
    }

    /// <summary>
    /// One protection group, object version 5 (group 107). AROCSeq holds the reclose sequence
    /// packed into a dword; UserTCC the user time-current curve, 64 times then 64 currents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtGroup_v5 : IInitializable
    {
        [DataPoint(107, 1, eVT.u16, 1)]
        public UInt16 ProtOn;
        [DataPoint(107, 8, eVT.AROCSeq, 1)]
        public UInt32 AROCSeq;
        /// <summary>
        /// Selects the enum of the line code (DP 1): below 2 the code, else the connection.
        /// </summary>
        [DataPoint(107, 11, eVT.u16, 1)]
        public UInt16 LineCodeKind;
        /// <summary>
        /// Curve type of OC1 (data set 101), the firmware's eCM15TCCType code.
        /// </summary>
        [DataPoint(101, 1, eVT.enm, 1)]
        public UInt16 OC1_TCCType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        [DataPoint(107, 100, eVT.FloatArray, 1, ArrLen = 128)]
        public float[] UserTCC;
        /// <summary>
        /// Curve types of OC2, EF1, EF2 (data sets 102, 104, 105: eCM15TCCType codes, as OC1) and of SEF
        /// (data set 110 DP 8: SEF's own codes 0..2).
        /// </summary>
        [DataPoint(102, 1, eVT.enm, 1)]
        public UInt16 OC2_TCCType;
        [DataPoint(104, 1, eVT.enm, 1)]
        public UInt16 EF1_TCCType;
        [DataPoint(105, 1, eVT.enm, 1)]
        public UInt16 EF2_TCCType;
        [DataPoint(110, 8, eVT.enm, 1)]
        public UInt16 SEF_TCCType;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (AROCSeq == 0)
                AROCSeq = 0x2211; // F F D D: two fast trips, two delayed
            if (OC1_TCCType == 0)
                OC1_TCCType = (UInt16)eCM15TCCType.IEC_NI; // a fresh unit's curve
            if (OC2_TCCType == 0)
                OC2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF1_TCCType == 0)
                EF1_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF2_TCCType == 0)
                EF2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (UserTCC == null)
                UserTCC = new float[128];
            if (Reserved == null)
                Reserved = new byte[68];
        }
    }

    /// <summary>
    /// Protection settings, object version 5: the version word and the four groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtSettings_v5 : IBinaryProtSettings, IInitializable
    {
        public const int GROUP_COUNT = 4;

        UInt16 fObjVersion;
        UInt16 fReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = GROUP_COUNT)]
        ProtGroup_v5[] fGroups;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        /// <summary>
        /// groupNo is 1-based.
        /// </summary>
        public object GetGroup(int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v5[GROUP_COUNT];
            return fGroups[groupNo - 1];
        }

        public void SetGroup(object value, int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v5[GROUP_COUNT];
            fGroups[groupNo - 1] = (ProtGroup_v5)value;
        }

        public Type GetGroupStructType()
        {
            return typeof(ProtGroup_v5);
        }

        public void Init(eCM15RecloserType rcType)
        {
            fObjVersion = 5;
            if (fGroups == null)
                fGroups = new ProtGroup_v5[GROUP_COUNT];
            for (int i = 0; i < GROUP_COUNT; i++)
                fGroups[i].Init(rcType);
        }
    }

    /// <summary>
    /// One protection group, object version 6 (group 107). AROCSeq holds the reclose sequence
    /// packed into a dword; UserTCC the user time-current curve, 64 times then 64 currents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtGroup_v6 : IInitializable
    {
        [DataPoint(107, 1, eVT.u16, 1)]
        public UInt16 ProtOn;
        [DataPoint(107, 8, eVT.AROCSeq, 1)]
        public UInt32 AROCSeq;
        /// <summary>
        /// Selects the enum of the line code (DP 1): below 2 the code, else the connection.
        /// </summary>
        [DataPoint(107, 11, eVT.u16, 1)]
        public UInt16 LineCodeKind;
        [DataPoint(107, 136, eVT.AROCSeq, 6)]
        public UInt32 AROCSeq_Side2;
        [DataPoint(107, 129, eVT.u16, 6)]
        public UInt16 ProtOn_Side2;
        [DataPoint(107, 139, eVT.u16, 6)]
        public UInt16 LineCodeKind_Side2;
        /// <summary>
        /// Curve type of OC1 (data set 101), the firmware's eCM15TCCType code.
        /// </summary>
        [DataPoint(101, 1, eVT.enm, 1)]
        public UInt16 OC1_TCCType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        [DataPoint(107, 100, eVT.FloatArray, 1, ArrLen = 128)]
        public float[] UserTCC;
        /// <summary>
        /// Curve types of OC2, EF1, EF2 (data sets 102, 104, 105: eCM15TCCType codes, as OC1) and of SEF
        /// (data set 110 DP 8: SEF's own codes 0..2).
        /// </summary>
        [DataPoint(102, 1, eVT.enm, 1)]
        public UInt16 OC2_TCCType;
        [DataPoint(104, 1, eVT.enm, 1)]
        public UInt16 EF1_TCCType;
        [DataPoint(105, 1, eVT.enm, 1)]
        public UInt16 EF2_TCCType;
        [DataPoint(110, 8, eVT.enm, 1)]
        public UInt16 SEF_TCCType;
        /// <summary>
        /// Side 2's curve types, each 128 above its side 1 data point.
        /// </summary>
        [DataPoint(101, 129, eVT.enm, 6)]
        public UInt16 OC1_TCCType_Side2;
        [DataPoint(102, 129, eVT.enm, 6)]
        public UInt16 OC2_TCCType_Side2;
        [DataPoint(104, 129, eVT.enm, 6)]
        public UInt16 EF1_TCCType_Side2;
        [DataPoint(105, 129, eVT.enm, 6)]
        public UInt16 EF2_TCCType_Side2;
        [DataPoint(110, 136, eVT.enm, 6)]
        public UInt16 SEF_TCCType_Side2;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 70)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (AROCSeq == 0)
                AROCSeq = 0x2211; // F F D D: two fast trips, two delayed
            if (AROCSeq_Side2 == 0)
                AROCSeq_Side2 = 0x2211;
            if (OC1_TCCType == 0)
                OC1_TCCType = (UInt16)eCM15TCCType.IEC_NI; // a fresh unit's curve
            if (OC2_TCCType == 0)
                OC2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF1_TCCType == 0)
                EF1_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (EF2_TCCType == 0)
                EF2_TCCType = (UInt16)eCM15TCCType.IEC_NI;
            if (OC1_TCCType_Side2 == 0)
                OC1_TCCType_Side2 = (UInt16)eCM15TCCType.IEC_NI;
            if (OC2_TCCType_Side2 == 0)
                OC2_TCCType_Side2 = (UInt16)eCM15TCCType.IEC_NI;
            if (EF1_TCCType_Side2 == 0)
                EF1_TCCType_Side2 = (UInt16)eCM15TCCType.IEC_NI;
            if (EF2_TCCType_Side2 == 0)
                EF2_TCCType_Side2 = (UInt16)eCM15TCCType.IEC_NI;
            if (UserTCC == null)
                UserTCC = new float[128];
            if (Reserved == null)
                Reserved = new byte[70];
        }
    }

    /// <summary>
    /// Protection settings, object version 6: the version word and the four groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProtSettings_v6 : IBinaryProtSettings, IInitializable
    {
        public const int GROUP_COUNT = 4;

        UInt16 fObjVersion;
        UInt16 fReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = GROUP_COUNT)]
        ProtGroup_v6[] fGroups;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        /// <summary>
        /// groupNo is 1-based.
        /// </summary>
        public object GetGroup(int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v6[GROUP_COUNT];
            return fGroups[groupNo - 1];
        }

        public void SetGroup(object value, int groupNo)
        {
            if (fGroups == null)
                fGroups = new ProtGroup_v6[GROUP_COUNT];
            fGroups[groupNo - 1] = (ProtGroup_v6)value;
        }

        public Type GetGroupStructType()
        {
            return typeof(ProtGroup_v6);
        }

        public void Init(eCM15RecloserType rcType)
        {
            fObjVersion = 6;
            if (fGroups == null)
                fGroups = new ProtGroup_v6[GROUP_COUNT];
            for (int i = 0; i < GROUP_COUNT; i++)
                fGroups[i].Init(rcType);
        }
    }

}
