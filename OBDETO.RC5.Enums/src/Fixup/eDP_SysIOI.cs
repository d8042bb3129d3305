/*
 * Defines named integer codes, each carrying an EnumItemVersion attribute with one or two strings,
 * which reflection can read per member next to its number. Names starting Inp hold 1 to 15, 100 to
 * 111, 170, 171, 174 and 175. Names starting Out hold 21 to 90, 112 to 123, 172, 173 and 176. Mode
 * is 0 and the VIOMUD names fill 124 to 163. Every number is given explicitly, and members are not
 * declared in numeric order.
 */
namespace OBDETO.RC5.Enums.Fixup
{
    /// <summary>
    /// No underlying type is given, so it is int, and default(eDP_SysIOI) is Mode. Since every
    /// member states its number, moving a line never changes a value, but renumbering a member
    /// changes what any int converted to this type means.
    /// </summary>
    public enum eDP_SysIOI
    {
        [EnumItemVersion("2.45.0")] Mode = 0,
        [EnumItemVersion("2.45.0")] InpOpen = 1,
        [EnumItemVersion("2.45.0")] InpClose = 2,
        [EnumItemVersion("2.45.0")] InpGrp1On = 3,
        [EnumItemVersion("2.45.0")] InpGrp2On = 4,
        [EnumItemVersion("2.45.0")] InpGrp3On = 5,
        [EnumItemVersion("2.45.0")] InpGrp4On = 6,
        [EnumItemVersion("2.45.0")] InpProtOn = 7,
        [EnumItemVersion("2.45.0")] InpEFon = 8,
        [EnumItemVersion("2.45.0")] InpSEFon = 9,
        [EnumItemVersion("2.45.0")] InpLLon = 10,
        [EnumItemVersion("2.45.0")] InpARon = 11,
        [EnumItemVersion("2.45.0")] InpABRon = 12,
        /// <summary>
        /// Numbers 16 to 20 have no name. Casting 16 to this type still succeeds, but
        /// Enum.IsDefined returns false and ToString gives "16". The same holds for the other gaps,
        /// 91 to 99 and 164 to 169.
        /// </summary>
        [EnumItemVersion("2.45.0")] OutRemoteOn = 21,
        [EnumItemVersion("2.45.0")] OutLockout = 22,
        [EnumItemVersion("2.45.0")] OutARinitiated = 23,
        [EnumItemVersion("2.45.0")] OutProtActive = 24,
        [EnumItemVersion("2.45.0")] OutClosed = 25,
        /// <summary>
        /// Inp and Out names with the same suffix sit no fixed distance apart. InpGrp1On 3 to
        /// OutGrp1On 26 is 23, InpRTUon 13 to OutRTUon 52 is 39, InpCCVOn 14 to OutCCVOn 90 is 76,
        /// and InpUVOn 100 to OutUVOn 112 is 12. Turning one into the other therefore needs a
        /// per-member mapping, not an added constant.
        /// </summary>
        [EnumItemVersion("2.45.0")] OutGrp1On = 26,
        [EnumItemVersion("2.45.0")] OutGrp2On = 27,
        [EnumItemVersion("2.45.0")] OutGrp3On = 28,
        [EnumItemVersion("2.45.0")] OutGrp4On = 29,
        [EnumItemVersion("2.45.0")] OutProtOn = 30,
        [EnumItemVersion("2.45.0")] OutEFon = 31,
        [EnumItemVersion("2.45.0")] OutSEFon = 32,
        [EnumItemVersion("2.45.0")] OutLLon = 33,
        [EnumItemVersion("2.45.0")] OutARon = 34,
        [EnumItemVersion("2.45.0")] OutABRon = 35,
        [EnumItemVersion("2.45.0")] OutDoorOpen = 36,
        [EnumItemVersion("2.45.0")] OutRCMflt = 37,
        [EnumItemVersion("2.45.0")] OutMalf = 38,
        [EnumItemVersion("2.45.0")] OutWarn = 39,
        [EnumItemVersion("2.45.0")] OutUD1 = 40,
        [EnumItemVersion("2.45.0")] OutUD2 = 41,
        [EnumItemVersion("2.45.0")] OutUD3 = 42,
        [EnumItemVersion("2.45.0")] OutUD4 = 43,
        [EnumItemVersion("2.45.0")] OutUD5 = 44,
        [EnumItemVersion("2.45.0")] OutUD6 = 45,
        [EnumItemVersion("2.45.0")] OutUD7 = 46,
        [EnumItemVersion("2.45.0")] OutUD8 = 47,
        [EnumItemVersion("2.45.0")] OutUD9 = 48,
        [EnumItemVersion("2.45.0")] OutUD10 = 49,
        [EnumItemVersion("2.45.0")] OutUD11 = 50,
        [EnumItemVersion("2.45.0")] OutUD12 = 51,
        /// <summary>
        /// This member is declared after OutUD12 (51) but numbered 13. Enum.GetValues and
        /// Enum.GetNames sort by value, so in their results it follows InpABRon (12), wherever it
        /// sits in the source.
        /// </summary>
        [EnumItemVersion("2.58.7")] InpRTUon = 13,
        [EnumItemVersion("2.58.7")] OutRTUon = 52,
        /// <summary>
        /// OutRTUon took 52, so the OutUD run shifts by one. OutUDn is n + 39 up to OutUD12 (51),
        /// and n + 40 from OutUD13 (53) to OutUD49 (89).
        /// </summary>
        [EnumItemVersion("2.66.0")] OutUD13 = 53,
        [EnumItemVersion("2.66.0")] OutUD14 = 54,
        [EnumItemVersion("2.66.0")] OutUD15 = 55,
        [EnumItemVersion("2.66.0")] OutUD16 = 56,
        [EnumItemVersion("2.66.0")] OutUD17 = 57,
        [EnumItemVersion("2.66.0")] OutUD18 = 58,
        [EnumItemVersion("2.66.0")] OutUD19 = 59,
        [EnumItemVersion("2.66.0")] OutUD20 = 60,
        [EnumItemVersion("2.66.0")] OutUD21 = 61,
        [EnumItemVersion("2.66.0")] OutUD22 = 62,
        [EnumItemVersion("2.66.0")] OutUD23 = 63,
        [EnumItemVersion("2.66.0")] OutUD24 = 64,
        [EnumItemVersion("2.66.0")] OutUD25 = 65,
        [EnumItemVersion("2.66.0")] OutUD26 = 66,
        [EnumItemVersion("2.66.0")] OutUD27 = 67,
        [EnumItemVersion("2.66.0")] OutUD28 = 68,
        [EnumItemVersion("2.66.0")] OutUD29 = 69,
        [EnumItemVersion("2.66.0")] OutUD30 = 70,
        [EnumItemVersion("2.66.0")] OutUD31 = 71,
        [EnumItemVersion("2.66.0")] OutUD32 = 72,
        [EnumItemVersion("2.66.0")] OutUD33 = 73,
        [EnumItemVersion("2.66.0")] OutUD34 = 74,
        [EnumItemVersion("2.66.0")] OutUD35 = 75,
        [EnumItemVersion("2.66.0")] OutUD36 = 76,
        [EnumItemVersion("2.66.0")] OutUD37 = 77,
        [EnumItemVersion("2.66.0")] OutUD38 = 78,
        [EnumItemVersion("2.66.0")] OutUD39 = 79,
        [EnumItemVersion("2.66.0")] OutUD40 = 80,
        [EnumItemVersion("2.66.0")] OutUD41 = 81,
        [EnumItemVersion("2.66.0")] OutUD42 = 82,
        [EnumItemVersion("2.66.0")] OutUD43 = 83,
        [EnumItemVersion("2.66.0")] OutUD44 = 84,
        [EnumItemVersion("2.66.0")] OutUD45 = 85,
        [EnumItemVersion("2.66.0")] OutUD46 = 86,
        [EnumItemVersion("2.66.0")] OutUD47 = 87,
        [EnumItemVersion("2.66.0")] OutUD48 = 88,
        [EnumItemVersion("2.66.0")] OutUD49 = 89,
        [EnumItemVersion("2.67.0")] OutCCVOn = 90,
        [EnumItemVersion("2.67.0")] InpCCVOn = 14,
        [EnumItemVersion("2.75.0")] InpRstFltFlags = 15,
        /// <summary>
        /// Twelve Inp names take 100 to 111, and twelve Out names with the same suffixes, in the
        /// same order, take 112 to 123. Inside this block alone, each Out value is its Inp value
        /// plus 12: InpUVOn 100 gives OutUVOn 112, and InpNAPOn 111 gives OutNAPOn 123.
        /// </summary>
        [EnumItemVersion("2.76.7")] InpUVOn = 100,
        [EnumItemVersion("2.76.7")] InpOVOn = 101,
        [EnumItemVersion("2.76.7")] InpVoltProtOn = 102,
        [EnumItemVersion("2.76.7")] InpUFOn = 103,
        [EnumItemVersion("2.76.7")] InpOFOn = 104,
        [EnumItemVersion("2.76.7")] InpFreqProtOn = 105,
        [EnumItemVersion("2.76.7")] InpVUOn = 106,
        [EnumItemVersion("2.76.7")] InpCUOn = 107,
        [EnumItemVersion("2.76.7")] InpBFOn = 108,
        [EnumItemVersion("2.76.7")] InpLSOn = 109,
        [EnumItemVersion("2.76.7")] InpNVSOn = 110,
        [EnumItemVersion("2.76.7")] InpNAPOn = 111,
        
        [EnumItemVersion("2.76.7")] OutUVOn = 112,
        [EnumItemVersion("2.76.7")] OutOVOn = 113,
        [EnumItemVersion("2.76.7")] OutVoltProtOn = 114,
        [EnumItemVersion("2.76.7")] OutUFOn = 115,
        [EnumItemVersion("2.76.7")] OutOFOn = 116,
        [EnumItemVersion("2.76.7")] OutFreqProtOn = 117,
        [EnumItemVersion("2.76.7")] OutVUOn = 118,
        [EnumItemVersion("2.76.7")] OutCUOn = 119,
        [EnumItemVersion("2.76.7")] OutBFOn = 120,
        [EnumItemVersion("2.76.7")] OutLSOn = 121,
        [EnumItemVersion("2.76.7")] OutNVSOn = 122,
        [EnumItemVersion("2.76.7")] OutNAPOn = 123,
        

        /// <summary>
        /// VIOMUDn is n + 123, so VIOMUD1 is 124 and VIOMUD40 is 163. From here the attribute
        /// carries a second string, "2.76.44", which the four members that follow also carry. The
        /// last three members go back to one string.
        /// </summary>
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD1 = 124,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD2 = 125,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD3 = 126,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD4 = 127,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD5 = 128,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD6 = 129,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD7 = 130,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD8 = 131,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD9 = 132,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD10 = 133,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD11 = 134,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD12 = 135,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD13 = 136,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD14 = 137,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD15 = 138,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD16 = 139,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD17 = 140,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD18 = 141,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD19 = 142,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD20 = 143,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD21 = 144,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD22 = 145,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD23 = 146,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD24 = 147,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD25 = 148,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD26 = 149,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD27 = 150,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD28 = 151,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD29 = 152,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD30 = 153,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD31 = 154,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD32 = 155,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD33 = 156,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD34 = 157,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD35 = 158,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD36 = 159,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD37 = 160,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD38 = 161,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD39 = 162,
        [EnumItemVersion("2.76.35", "2.76.44")] VIOMUD40 = 163,

        /// <summary>
        /// Numbers 164 to 169 stay unnamed. Both pairs here put each Out value 2 above its Inp
        /// value, as in InpNSOCOn 170 and OutNSOCOn 172.
        /// </summary>
        [EnumItemVersion("2.76.40", "2.76.44")] InpNSOCOn = 170,
        [EnumItemVersion("2.76.40", "2.76.44")] InpROCOFOn = 171,
        [EnumItemVersion("2.76.40", "2.76.44")] OutNSOCOn = 172,
        [EnumItemVersion("2.76.40", "2.76.44")] OutROCOFOn = 173,

        [EnumItemVersion("2.79.7")] InpRstScadaFltVals = 174,

        /// <summary>
        /// These two are adjacent, so OutVVSOn is InpVVSOn plus 1, the smallest Inp/Out distance in
        /// the type.
        /// </summary>
        [EnumItemVersion("2.83.1")] InpVVSOn = 175,
        [EnumItemVersion("2.83.1")] OutVVSOn = 176
    }
}
