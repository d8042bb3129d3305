using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// Group 2016 record packed with no padding: items 1 to 33 are 4-byte floats, 34 to 37 are
    /// 4-byte unsigned energy counters, and 38 to 45 are floats again. That makes 45 fields of 4
    /// bytes, 180 bytes in all. Every field carries version tag 6. The mix of types matters:
    /// reading items 34 to 37 as floats, or moving them, would misread every value from that offset
    /// on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct SS_IPQ_v6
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
        /// <summary>
        /// Items 34 to 37 are unsigned integers while their neighbours are floats; the tag type u32
        /// and the field type must stay in agreement.
        /// </summary>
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
    }
}
