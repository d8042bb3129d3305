using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// Same as SS_IPQ_v7 through item 67, plus two single bytes tagged version 9, giving 284 bytes
    /// with Pack = 1. Items 1 to 67 must keep their v7 offsets so data shared between versions
    /// reads alike. Later additions belong after AccntType, tagged with the version that adds them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct SS_IPQ_v9
    {
        [DataPoint(2016, 1, eVT.f32, 6)]
        public float dF; // outlet frequency deviation d(f)
        [DataPoint(2016, 2, eVT.f32, 6)]
        public float dUab; // outlet voltage deviation d(Uab)
        [DataPoint(2016, 3, eVT.f32, 6)]
        public float dUbc; // outlet voltage deviation d(Ubc)
        [DataPoint(2016, 4, eVT.f32, 6)]
        public float dUca; // outlet voltage deviation d(Uca)
        [DataPoint(2016, 5, eVT.f32, 6)]
        public float dUab_M; // deviation of instantaneous voltage d(Uab)
        [DataPoint(2016, 6, eVT.f32, 6)]
        public float dUbc_M; // deviation of instantaneous voltage d(Ubc)
        [DataPoint(2016, 7, eVT.f32, 6)]
        public float dUca_M; // deviation of instantaneous voltage d(Uca)
        [DataPoint(2016, 8, eVT.f32, 6)]
        public float dUd;
        [DataPoint(2016, 9, eVT.f32, 6)]
        public float dtd;
        [DataPoint(2016, 10, eVT.f32, 6)]
        public float KoverU;
        [DataPoint(2016, 11, eVT.f32, 6)]
        public float toverU;
        [DataPoint(2016, 12, eVT.f32, 6)]
        public float Fav;
        [DataPoint(2016, 13, eVT.f32, 6)]
        public float I1av;
        [DataPoint(2016, 14, eVT.f32, 6)]
        public float Iaav; // phase A current
        [DataPoint(2016, 15, eVT.f32, 6)]
        public float Ibav; // phase B current
        [DataPoint(2016, 16, eVT.f32, 6)]
        public float Icav; // phase C current
        [DataPoint(2016, 17, eVT.f32, 6)]
        public float U1av;
        [DataPoint(2016, 18, eVT.f32, 6)]
        public float Uaav;  // phase A voltage
        [DataPoint(2016, 19, eVT.f32, 6)]
        public float Ubav;  // phase B voltage
        [DataPoint(2016, 20, eVT.f32, 6)]
        public float Ucav; // phase C voltage
        [DataPoint(2016, 21, eVT.f32, 6)]
        public float Uabav; // AB line voltage
        [DataPoint(2016, 22, eVT.f32, 6)]
        public float Ubcav; // BC line voltage
        [DataPoint(2016, 23, eVT.f32, 6)]
        public float Ucaav; // CA line voltage
        [DataPoint(2016, 24, eVT.f32, 6)]
        public float cosFaav;  // phase A cos(f), active power
        [DataPoint(2016, 25, eVT.f32, 6)]
        public float cosFbav; // phase B cos(f), active power
        [DataPoint(2016, 26, eVT.f32, 6)]
        public float cosFcav; // phase C cos(f), active power
        [DataPoint(2016, 27, eVT.f32, 6)]
        public float cosFav; // cos(f), active power
        [DataPoint(2016, 28, eVT.f32, 6)]
        public float tanFaav;  // phase A tg(f)
        [DataPoint(2016, 29, eVT.f32, 6)]
        public float tanFbav; // phase B tg(f)
        [DataPoint(2016, 30, eVT.f32, 6)]
        public float tanFcav; // phase C tg(f)
        [DataPoint(2016, 31, eVT.f32, 6)]
        public float tanFav; // tg(f)
        [DataPoint(2016, 32, eVT.f32, 6)]
        public float _3I0;
        [DataPoint(2016, 33, eVT.f32, 6)]
        public float CU3I0;
        [DataPoint(2016, 34, eVT.u32, 6)]
        public uint Wp; // active energy +
        [DataPoint(2016, 35, eVT.u32, 6)]
        public uint Wp_M; // active energy + (inst.)
        [DataPoint(2016, 36, eVT.u32, 6)]
        public uint Wq; // reactive energy +
        [DataPoint(2016, 37, eVT.u32, 6)]
        public uint Wq_M; // instantaneous reactive energy +
        [DataPoint(2016, 38, eVT.f32, 6)]
        public float Paav; // phase A active power (+/-)
        [DataPoint(2016, 39, eVT.f32, 6)]
        public float Pbav; // phase B active power (+/-)
        [DataPoint(2016, 40, eVT.f32, 6)]
        public float Pcav; // phase C active power (+/-)
        [DataPoint(2016, 41, eVT.f32, 6)]
        public float Qaav; // phase A reactive power (0,+/-)
        [DataPoint(2016, 42, eVT.f32, 6)]
        public float Qbav; // phase B reactive power (0,+/-)
        [DataPoint(2016, 43, eVT.f32, 6)]
        public float Qcav; // phase C reactive power (0,+/-)
        [DataPoint(2016, 44, eVT.f32, 6)]
        public float Pav; // active power (+/-)
        [DataPoint(2016, 45, eVT.f32, 6)]
        public float Qav; // reactive power (0,+/-)
        [DataPoint(2016, 46, eVT.f32, 7)]
        public float Saav;
        [DataPoint(2016, 47, eVT.f32, 7)]
        public float Sbav;
        [DataPoint(2016, 48, eVT.f32, 7)]
        public float Sacv;
        [DataPoint(2016, 49, eVT.f32, 7)]
        public float Sav;
        /// <summary>
        /// Inline 10-byte array; SizeConst and ArrLen must match, and an array built in code must
        /// be exactly 10 bytes before it is marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        [DataPoint(2016, 50, eVT.str, 7, ArrLen = 10, Desc = "Дата провала напряжения")]
        public byte[] DateD;
        /// <summary>
        /// Inline 12-byte array; its length differs from the date fields and must match in both
        /// attributes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        [DataPoint(2016, 51, eVT.str, 7, ArrLen = 12, Desc = "Время провала напряжения")]
        public byte[] timeD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        [DataPoint(2016, 52, eVT.str, 7, ArrLen = 10, Desc = "Дата перенапряжения")]
        public byte[] DateO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        [DataPoint(2016, 53, eVT.str, 7, ArrLen = 12, Desc = "время перенапряжения")]
        public byte[] timeO;
        [DataPoint(2016, 54, eVT.u08, 7)]
        public byte EM_mode;
        /// <summary>
        /// 16-bit field at an odd offset; it is placed correctly only because the struct is packed.
        /// </summary>
        [DataPoint(2016, 55, eVT.u16, 7, Desc = "Статус качества сети(журнал качества сети) Объект 0.0.96.5.4.255 ")]
        public UInt16 SPQ;
        [DataPoint(2016, 56, eVT.u08, 7, Desc = "Статус качества сети (профиль суточных показаний) Объект 0.0.96.5.1.255")]
        public byte SPQD;
        [DataPoint(2016, 57, eVT.u08, 7, Desc = "Voltage deviation flags Статус качества")]
        public byte SPQU;
        /// <summary>
        /// Float at an offset that is not 4-aligned after the preceding byte fields; it relies on
        /// Pack = 1.
        /// </summary>
        [DataPoint(2016, 58, eVT.f32, 7, Desc = "Voltage deviation time")]
        public float VDT;
        /// Overall active electric energy Tariff 1(+) in Wh
        [DataPoint(2016, 59, eVT.u32, 7, Desc = "3 ph. active energy.Tariff 1 (+)")]
        public UInt32 Wmnf_T1;
        /// Overall active electric energy Tariff 1(-) in Wh
        [DataPoint(2016, 60, eVT.u32, 7, Desc = "3 ph. active energy.Tariff 1 (-)")]
        public UInt32 Wmnf_T1_;
        /// Overall active electric energy Tariff 2(+) in Wh
        [DataPoint(2016, 61, eVT.u32, 7, Desc = "3 ph. active energy.Tariff 2 (+)")]
        public UInt32 Wmnf_T2;
        /// Overall active electric energy Tariff 2(-) in Wh
        [DataPoint(2016, 62, eVT.u32, 7, Desc = "3 ph. active energy.Tariff 2 (-)")]
        public UInt32 Wmnf_T2_;
        /// Overall active electric energy Tariff 3(+) in Wh
        [DataPoint(2016, 63, eVT.u32, 7, Desc = "3 ph. active energy.Tariff 3 (+)")]
        public UInt32 Wmnf_T3;
        /// Overall active electric energy Tariff 3(-) in Wh
        [DataPoint(2016, 64, eVT.u32, 7, Desc = "3 ph. active energy.Tariff 3 (-)")]
        public UInt32 Wmnf_T3_;
        /// Overall active electric energy Tariff 4(+) in Wh
        [DataPoint(2016, 65, eVT.u32, 7, Desc = "3 ph. active energy.Tariff 4 (+)")]
        public UInt32 Wmnf_T4;
        /// Overall active electric energy Tariff 4(-) in Wh
        [DataPoint(2016, 66, eVT.u32, 7, Desc = "3 ph. active energy.Tariff 4 (-)")]
        public UInt32 Wmnf_T4_;
        /// Overall energy resets
        [DataPoint(2016, 67, eVT.u08, 7, Desc = "Overall energy resets")]
        public byte Resets;     // Overall energy resets
        /// <summary>
        /// Version 9 additions begin here, directly after Resets.
        /// </summary>
        [DataPoint(2016, 68, eVT.u08, 9, Desc = "Show EM")]
        public byte ShowEM;
        [DataPoint(2016, 69, eVT.u08, 9, Desc = "Тип реализуемой функции учёта")]
        public byte AccntType;

    }
}
