/*
 * Assigns an int value to each measurement identifier in one enum, and tags every member with an
 * EnumItemVersion attribute. Values follow declaration order without gaps from In at 0 to
 * HarmIcTHD at 141, so a member without an initializer inserted anywhere in that run shifts all
 * the values after it. Two explicit initializers break the count: LastSagMinP = 147 leaves 142 to
 * 146 unused, and MaxI2DuringLastFlt = 150 leaves 149 unused. The last members count on from 150
 * to MaxdAdT at 154.
 */
using System.Xml.Serialization;

namespace OBDETO.RC5.Enums.Fixup
{
    public enum eDP_StateMtrngs
    {
        /// <summary>
        /// Measured data
        /// </summary>
        [EnumItemVersion("2.45.0")]
        In, //0

        /// <summary>
        /// Many quantities come as a block of P members followed by a matching block of M members,
        /// so each M member sits one block length after its P member: UaP is 4 and UaM is 7, UabP
        /// is 10 and UabM is 13.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        Ia,
        [EnumItemVersion("2.45.0")]
        Ib,
        [EnumItemVersion("2.45.0")]
        Ic,

        [EnumItemVersion("2.45.0")]
        UaP,
        [EnumItemVersion("2.45.0")]
        UbP,
        [EnumItemVersion("2.45.0")]
        UcP,

        [EnumItemVersion("2.45.0")]
        UaM,
        [EnumItemVersion("2.45.0")]
        UbM,
        [EnumItemVersion("2.45.0")]
        UcM,

        [EnumItemVersion("2.45.0")]
        UabP,
        [EnumItemVersion("2.45.0")]
        UbcP,
        [EnumItemVersion("2.45.0")]
        UcaP,

        [EnumItemVersion("2.45.0")]
        UabM,
        [EnumItemVersion("2.45.0")]
        UbcM,
        [EnumItemVersion("2.45.0")]
        UcaM, //15

        [EnumItemVersion("2.45.0")]
        FreqP,
        [EnumItemVersion("2.45.0")]
        FreqM,

        [EnumItemVersion("2.45.0")]
        U1P,
        [EnumItemVersion("2.45.0")]
        U2P,
        [EnumItemVersion("2.45.0")]
        U1M,
        [EnumItemVersion("2.45.0")]
        U2M,

        [EnumItemVersion("2.45.0")]
        I1,
        [EnumItemVersion("2.45.0")]
        I2,

        [EnumItemVersion("2.45.0")]
        U0P,
        [EnumItemVersion("2.45.0")]
        U0M, //25

        /// <summary>
        /// The PF block takes 26 to 29 and the P block 30 to 33, each ordered as a, b, c and then
        /// the 3ph member.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        PFa,
        [EnumItemVersion("2.45.0")]
        PFb,
        [EnumItemVersion("2.45.0")]
        PFc,
        [EnumItemVersion("2.45.0")]
        PF3ph,

        [EnumItemVersion("2.45.0")]
        Pa,
        [EnumItemVersion("2.45.0")]
        Pb,
        [EnumItemVersion("2.45.0")]
        Pc,
        [EnumItemVersion("2.45.0")]
        P3ph, //33


        [EnumItemVersion("2.45.0")]
        Qa,
        [EnumItemVersion("2.45.0")]
        Qb,
        [EnumItemVersion("2.45.0")]
        Qc,
        [EnumItemVersion("2.45.0")]
        Q3ph,

        [EnumItemVersion("2.45.0")]
        WaP,
        [EnumItemVersion("2.45.0")]
        WbP,
        [EnumItemVersion("2.45.0")]
        WcP,
        [EnumItemVersion("2.45.0")]
        W3phP, //41

        /// <summary>
        /// EnergyRolloverP (46) closes the nine-member P block that starts at WaP (38). The M block
        /// mirrors it, so WaM is 38 + 9 = 47 and EnergyRolloverM is 46 + 9 = 55.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        EaP,
        [EnumItemVersion("2.45.0")]
        EbP,
        [EnumItemVersion("2.45.0")]
        EcP,
        [EnumItemVersion("2.45.0")]
        E3phP,
        [EnumItemVersion("2.45.0")]
        EnergyRolloverP, //46

        [EnumItemVersion("2.45.0")]
        WaM,
        [EnumItemVersion("2.45.0")]
        WbM,
        [EnumItemVersion("2.45.0")]
        WcM,
        [EnumItemVersion("2.45.0")]
        W3phM,

        [EnumItemVersion("2.45.0")]
        EaM,
        [EnumItemVersion("2.45.0")]
        EbM,
        [EnumItemVersion("2.45.0")]
        EcM,
        [EnumItemVersion("2.45.0")]
        E3phM,
        [EnumItemVersion("2.45.0")]
        EnergyRolloverM, //55

        /// <summary>
        /// Last Fault Location - Maxima
        /// </summary>
        [EnumItemVersion("2.45.0")]
        FltLoc1, //56

        /// <summary>
        /// FltLoc1 to FltLoc12 take 56 to 67, so FltLocN has the value 55 + N; for example, FltLoc7
        /// is 62.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        FltLoc2,
        [EnumItemVersion("2.45.0")]
        FltLoc3,
        [EnumItemVersion("2.45.0")]
        FltLoc4,
        [EnumItemVersion("2.45.0")]
        FltLoc5,
        [EnumItemVersion("2.45.0")]
        FltLoc6,
        [EnumItemVersion("2.45.0")]
        FltLoc7,
        [EnumItemVersion("2.45.0")]
        FltLoc8,
        [EnumItemVersion("2.45.0")]
        FltLoc9,
        [EnumItemVersion("2.45.0")]
        FltLoc10,
        [EnumItemVersion("2.45.0")]
        FltLoc11,
        [EnumItemVersion("2.45.0")]
        FltLoc12, //67

        /// <summary>
        /// PhAngleDiffU1 (68) and PhAngleDiffU0I0 (69) carry different version strings but still
        /// take consecutive values, because neither has an initializer.
        /// </summary>
        [EnumItemVersion("2.67.0")]
        PhAngleDiffU1, //68

        [EnumItemVersion("2.68.0")] 
        PhAngleDiffU0I0, //69

        /// <summary>
        /// The four MaxI…DuringLastFlt members take 70 to 73, XfPickup to XfOpt take 74 to 76, and
        /// X0_Fault and X1_Fault take 77 and 78.
        /// </summary>
        [EnumItemVersion("2.75.0")]
        MaxIaDuringLastFlt,    //70
        [EnumItemVersion("2.75.0")]
        MaxIbDuringLastFlt,
        [EnumItemVersion("2.75.0")]
        MaxIcDuringLastFlt,
        [EnumItemVersion("2.75.0")]
        MaxInDuringLastFlt,
        [EnumItemVersion("2.75.0")]
        XfPickup,
        [EnumItemVersion("2.75.0")]
        XfTripReq,
        [EnumItemVersion("2.75.0")]
        XfOpt,
        [EnumItemVersion("2.75.0")]
        X0_Fault,
        [EnumItemVersion("2.75.0")]
        X1_Fault,

        /// <summary>
        /// Each R member is followed by its X member: Rab to Xca take 79 to 84, and Rag to Xcg take
        /// 85 to 90.
        /// </summary>
        [EnumItemVersion("2.75.0")]        
        Rab,
        [EnumItemVersion("2.75.0")]
        Xab,
        [EnumItemVersion("2.75.0")]
        Rbc,
        [EnumItemVersion("2.75.0")]
        Xbc,
        [EnumItemVersion("2.75.0")]
        Rca,
        [EnumItemVersion("2.75.0")]
        Xca, //84

        [EnumItemVersion("2.75.0")]
        Rag,
        [EnumItemVersion("2.75.0")]
        Xag,
        [EnumItemVersion("2.75.0")]
        Rbg,
        [EnumItemVersion("2.75.0")]
        Xbg,
        [EnumItemVersion("2.75.0")]
        Rcg,
        [EnumItemVersion("2.75.0")]
        Xcg, //90

        /// <summary>
        /// Latitude is 91 and Longitude is 92; the S members that follow take 93 to 96.
        /// </summary>
        [EnumItemVersion("2.76.7")]
        Latitude,
        [EnumItemVersion("2.76.7")]
        Longitude,

        [EnumItemVersion("2.76.69")]
        Sa,         //93
        [EnumItemVersion("2.76.69")]
        Sb,
        [EnumItemVersion("2.76.69")]
        Sc,
        [EnumItemVersion("2.76.69")]
        S3ph,
        /// <summary>
        /// The harmonic members form nine groups of five, each ordered 3h, 5h, 7h, 9h, THD, in the
        /// group order UaP, UbP, UcP, UaM, UbM, UcM, Ia, Ib, Ic. Group k (from 0) and slot j (from
        /// 0) therefore have the value 97 + 5k + j; for example, HarmIcTHD is 97 + 5·8 + 4 = 141.
        /// </summary>
        [EnumItemVersion("2.76.69")]
        HarmUaP3h,
        [EnumItemVersion("2.76.69")]
        HarmUaP5h,
        [EnumItemVersion("2.76.69")]
        HarmUaP7h,
        [EnumItemVersion("2.76.69")]
        HarmUaP9h,
        [EnumItemVersion("2.76.69")]
        HarmUaPTHD,  //101
        [EnumItemVersion("2.76.69")]
        HarmUbP3h,
        [EnumItemVersion("2.76.69")]
        HarmUbP5h,
        [EnumItemVersion("2.76.69")]
        HarmUbP7h,
        [EnumItemVersion("2.76.69")]
        HarmUbP9h,
        [EnumItemVersion("2.76.69")]
        HarmUbPTHD,  //106
        [EnumItemVersion("2.76.69")]
        HarmUcP3h,
        [EnumItemVersion("2.76.69")]
        HarmUcP5h,
        [EnumItemVersion("2.76.69")]
        HarmUcP7h,
        [EnumItemVersion("2.76.69")]
        HarmUcP9h,
        [EnumItemVersion("2.76.69")]
        HarmUcPTHD,  //111

        [EnumItemVersion("2.76.69")]
        HarmUaM3h,
        [EnumItemVersion("2.76.69")]
        HarmUaM5h,
        [EnumItemVersion("2.76.69")]
        HarmUaM7h,
        [EnumItemVersion("2.76.69")]
        HarmUaM9h,
        [EnumItemVersion("2.76.69")]
        HarmUaMTHD,

        [EnumItemVersion("2.76.69")]
        HarmUbM3h,
        [EnumItemVersion("2.76.69")]
        HarmUbM5h,
        [EnumItemVersion("2.76.69")]
        HarmUbM7h,
        [EnumItemVersion("2.76.69")]
        HarmUbM9h,
        [EnumItemVersion("2.76.69")]
        HarmUbMTHD,

        [EnumItemVersion("2.76.69")]
        HarmUcM3h,
        [EnumItemVersion("2.76.69")]
        HarmUcM5h,
        [EnumItemVersion("2.76.69")]
        HarmUcM7h,
        [EnumItemVersion("2.76.69")]
        HarmUcM9h,
        [EnumItemVersion("2.76.69")]
        HarmUcMTHD,

        [EnumItemVersion("2.76.69")]
        HarmIa3h,
        [EnumItemVersion("2.76.69")]
        HarmIa5h,
        [EnumItemVersion("2.76.69")]
        HarmIa7h,
        [EnumItemVersion("2.76.69")]
        HarmIa9h,
        [EnumItemVersion("2.76.69")]
        HarmIaTHD,

        [EnumItemVersion("2.76.69")]
        HarmIb3h,
        [EnumItemVersion("2.76.69")]
        HarmIb5h,
        [EnumItemVersion("2.76.69")]
        HarmIb7h,
        [EnumItemVersion("2.76.69")]
        HarmIb9h,
        [EnumItemVersion("2.76.69")]
        HarmIbTHD,

        [EnumItemVersion("2.76.69")]
        HarmIc3h,
        [EnumItemVersion("2.76.69")]
        HarmIc5h,
        [EnumItemVersion("2.76.69")]
        HarmIc7h,
        [EnumItemVersion("2.76.69")]
        HarmIc9h,
        [EnumItemVersion("2.76.69")]
        HarmIcTHD,

        /// <summary>
        /// The explicit 147 leaves 142 to 146 with no member; LastSwellMaxP counts on to 148.
        /// </summary>
        [EnumItemVersion("2.76.69")]
        LastSagMinP = 147,
        [EnumItemVersion("2.76.69")]
        LastSwellMaxP,

        /// <summary>
        /// Setting 150 skips 149. The attribute here gets a single string written as two version
        /// intervals instead of one or two plain version strings.
        /// </summary>
        [EnumItemVersion("[2.76.40, 2.76.69), [2.77.42, )")]
        MaxI2DuringLastFlt = 150,

        /// <summary>
        /// MaxdFdtDuringLastFlt counts on from 150 to 151.
        /// </summary>
        [EnumItemVersion("2.77.3")]
        MaxdFdtDuringLastFlt,   //151

        /// <summary>
        /// LastSagMinM (152) and LastSwellMaxM (153) do not sit next to their P counterparts at 147
        /// and 148, so the fixed P-to-M distance used earlier does not hold here.
        /// </summary>
        [EnumItemVersion("2.77.42")]
        LastSagMinM,
        [EnumItemVersion("2.77.42")]
        LastSwellMaxM,

        /// <summary>
        /// MaxdAdT is 154, the largest value in this enum.
        /// </summary>
        [EnumItemVersion("2.83.1")]
        MaxdAdT
    }
}
