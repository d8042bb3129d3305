/*
 * Maps recloser controller types to CM functionality, CM hardware type and board features, and
 * holds the tables that turn switching-module types into firmware codes and sensor settings. A
 * recloser type usually goes first through GetFunctionality or GetCMtype. The result then feeds
 * checks such as HasSide2, GetIOMNumbers, HasIOM, HasPSM, HasComms and HasWifi. sm_types gives
 * each recloser type an ordered list of switching-module types; Convert_SMTypeToFw and
 * Convert_SMTypeFromFw use a type's position in that list as its firmware code. GetSensInfo reads
 * SMType_x_Sens. All tables are static, built once when the class is first used, and shared by
 * every caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs {
    public static class CM15Helper {

        /// <summary>
        /// Factory defaults for the network interfaces: each interface gets its own subnet under
        /// DEFAULT_Netmask, and DEFAULT_Gateway lies in the Ethernet subnet.
        /// </summary>
        public const string DEFAULT_EthernetIP = "192.168.102.11";
        public const string DEFAULT_WifiIP = "192.168.100.11";
        public const string DEFAULT_UsbIP = "192.168.101.11";
        public const string DEFAULT_WifiSSID = "Recloser";
        public const string DEFAULT_Netmask = "255.255.255.0";
        public const string DEFAULT_Gateway = "192.168.102.1";
        public const int DEFAULT_Port = 9001;
        public const int MinCommsObjVer_IEC104 = 8;

        private const float _d10 = 10f;
        private const float _d13 = 13.33f;
        private const float _d50 = 50f;
        private const float _d67 = 6.67f;
        private const float _d57 = 5.71f;
        private const float _R20 = 2f;
        private const float _R19 = 1.95f;
        private const float _R04 = 0.45f;

        #region class SMxME

        /// <summary>
        /// The four sensor enums below are stored in SensCfg records of SMType_x_Sens; in that
        /// table every entry uses eSensI.Rog for SensI.
        /// </summary>
        internal enum eSens3I0 {
            CT,
            Rog,
        }
        internal enum eSensI {
            Manual,
            CT,
            Rog,
        }
        internal enum eSensU {
            Manual,
            C_R,
            C_C,
            R_R,
        }
        internal enum eSrc3I0 {
            Sensor,
            Auto,
            Math,
        }
        
        /// <summary>
        /// CoeffUX is a struct, so it is copied on every assignment and property read. UX_min and
        /// UX_max fall back to 1 and 100 when omitted, but every entry in SMType_x_Sens passes all
        /// four values.
        /// </summary>
        internal struct CoeffUX
        {
            public CoeffUX(float ux123, float ux456, float ux_min = 1.00f, float ux_max = 100f)
            { UX123 = ux123; UX456 = ux456; UX_min = ux_min; UX_max = ux_max; }
            public float UX123;
            public float UX456;
            public float UX_min;
            public float UX_max;
        }
        /// <summary>
        /// Sensor selection for one switching-module type; the setters are private and only the
        /// constructor assigns them, so a record never changes after it is built.
        /// </summary>
        internal class SensCfg
        {
            public SensCfg(eSensU sensUabc, eSensU sensUrst, eSensI sensI, eSens3I0 sens3I0, eSrc3I0 source3I0)
            { SensUabc = sensUabc; SensUrst = sensUrst; SensI = sensI; Sens3I0 = sens3I0; Source3I0 = source3I0; }
            public eSensU SensUabc { get; private set; }
            public eSensU SensUrst { get; private set; }
            public eSensI SensI { get; private set; }
            public eSens3I0 Sens3I0 { get; private set; }
            public eSrc3I0 Source3I0 { get; private set; }
        }
        /// <summary>
        /// Each correction factor defaults to 1 when its argument is omitted.
        /// </summary>
        internal class CorrKfcU
        {
            public CorrKfcU(float ku1 = 1.00f, float ku2 = 1.00f, float ku3 = 1.00f, float ku4 = 1.00f, float ku5 = 1.00f, float ku6 = 1.00f)
            { KU1 = ku1; KU2 = ku2; KU3 = ku3; KU4 = ku4; KU5 = ku5; KU6 = ku6; }
            public float KU1 { get; private set; }
            public float KU2 { get; private set; }
            public float KU3 { get; private set; }
            public float KU4 { get; private set; }
            public float KU5 { get; private set; }
            public float KU6 { get; private set; }
        }
        /// <summary>
        /// The constructor arguments are positional in the order ix123, inX, ikX123; swapping them
        /// in a table entry compiles without error because all three are floats.
        /// </summary>
        internal class CoeffIX
        { 
            public CoeffIX(float ix123, float inX, float ikX123)
            { IX123 = ix123; InX = inX; IkX123 = ikX123; }
            public float IX123 { get; private set; }
            public float InX { get; private set; }
            public float IkX123 { get; private set; }
        }
        /// <summary>
        /// Groups a sensor configuration, voltage and current coefficients, ECTT and the EM_sens
        /// flag for one switching-module type; every property has a private setter that only the
        /// constructor assigns.
        /// </summary>
        internal class SMxME
        {
            public SMxME(SensCfg sensCfg, CoeffUX kfcUX, CoeffIX kfcIX, UInt32 ectt, bool emSens = false)
            { 
                // CorrKU is never taken from a caller: every SMxME starts with all six correction
                // factors at 1.
                Cfg = sensCfg; KfcUX = kfcUX; CorrKU = new CorrKfcU(1,1,1,1,1,1); 
                KfcIX = kfcIX; ECTT = ectt; EM_sens = emSens; 
            }
            public SensCfg Cfg { get; private set; }
            /// <summary>
            /// Because CoeffUX is a struct, reading KfcUX yields a copy, so changing the copy's
            /// fields does not alter the stored table entry.
            /// </summary>
            public CoeffUX KfcUX { get; private set; }
            public CorrKfcU CorrKU { get; private set; }
            public CoeffIX KfcIX { get; private set; }
            public UInt32 ECTT { get; private set; }
            public bool EM_sens { get; private set; }
        }
        /// <summary>
        /// Keyed by switching-module type and read through GetSensInfo. A duplicate key here would
        /// make the collection initializer throw during static initialization, so CM15Helper as a
        /// whole would fail to load. emSens is true only on entries that pass emSens: true
        /// explicitly; the rest keep the constructor default of false.
        /// </summary>
        internal static Dictionary<eSMType, SMxME> SMType_x_Sens = new Dictionary<eSMType, SMxME>(){
            { eSMType.Shell_1 , new SMxME( new SensCfg(eSensU.C_R, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Sensor)
                                                        , new CoeffUX( 22.60f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 2.8f, 13.33f, 3f )
                                                        , 20   ) }
            , { eSMType.Shell_2 , new SMxME( new SensCfg(eSensU.C_R, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Sensor)
                                                        , new CoeffUX( 22.60f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 1.4f, 13.33f, 3f )
                                                        , 20   ) }
            , { eSMType.OSM35_Smart1 , new SMxME( new SensCfg(eSensU.C_R, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 22.60f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 1.4f, 10f, 3f )
                                                        , 20   ) }
            , { eSMType.ISM15_Mono1 , new SMxME( new SensCfg(eSensU.C_R, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 22.60f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 2.8f, 13.33f, 3f )
                                                        , 20   ) }
            , { eSMType.ISM15_LD1 , new SMxME( new SensCfg(eSensU.C_R, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 22.60f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 2.80f, 13.33f, 3f )
                                                        , 40   ) }
            , { eSMType.ISM25_LD1 , new SMxME( new SensCfg(eSensU.C_R, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 22.60f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 2.80f, 13.33f, 3f )
                                                        , 40   ) }
            , { eSMType.OSM15_Al1 , new SMxME( new SensCfg(eSensU.C_C, eSensU.C_C, eSensI.Rog, eSens3I0.Rog, eSrc3I0.Sensor)
                                                        , new CoeffUX( 120.00f, 120.00f, 1.00f, 200f )
                                                        , new CoeffIX( 2f, 2f, 3f )
                                                        , 40   ) }
            , { eSMType.OSM25_Al1 , new SMxME( new SensCfg(eSensU.C_C, eSensU.C_C, eSensI.Rog, eSens3I0.Rog, eSrc3I0.Sensor)
                                                        , new CoeffUX( 120.00f, 120.00f, 1.00f, 200f )
                                                        , new CoeffIX( 2f, 2f, 3f )
                                                        , 40   ) }
            , { eSMType.ISM15_LD8 , new SMxME( new SensCfg(eSensU.C_R, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 22.60f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 2.80f, 13.33f, 3f )
                                                        , 20   ) }
            , { eSMType.ISM15_LD8_S , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 32f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 6.67f, 3f )
                                                        , 20  , emSens: true ) }
            , { eSMType.OSM15_Smart1 , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 32f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 6.67f, 3f )
                                                        , 20 , emSens: true ) }
            , { eSMType.OSM15_Smart1_W , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.Rog, eSrc3I0.Sensor)
                                                        , new CoeffUX( 32f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 0.45f, 3f )
                                                        , 20 , emSens: false ) }
            , { eSMType.ISM15_Mono2 , new SMxME( new SensCfg(eSensU.C_R, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 22.60f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 1.4f, 13.33f, 3f )
                                                        , 20 , emSens: false ) }
            , { eSMType.OSM25_Smart1 , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 32f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 6.67f, 3f )
                                                        , 20 , emSens: true ) }
            , { eSMType.OSM25_Smart1_W , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.Rog, eSrc3I0.Sensor)
                                                        , new CoeffUX( 32f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 0.45f, 3f )
                                                        , 20  , emSens: false ) }
            , { eSMType.ISM15_LD8_CP , new SMxME( new SensCfg(eSensU.C_C, eSensU.C_C, eSensI.Rog, eSens3I0.Rog, eSrc3I0.Math)
                                                        , new CoeffUX( 51f, 51.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 0.45f, 3f )
                                                        , 20 , emSens: false ) }
            , { eSMType.ISM15_LD1_CP , new SMxME( new SensCfg(eSensU.C_C, eSensU.C_C, eSensI.Rog, eSens3I0.Rog, eSrc3I0.Math)
                                                        , new CoeffUX( 51f, 51.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 0.45f, 3f )
                                                        , 40 , emSens: false ) }
            , { eSMType.ISM25_LD1_CP , new SMxME( new SensCfg(eSensU.C_C, eSensU.C_C, eSensI.Rog, eSens3I0.Rog, eSrc3I0.Math)
                                                        , new CoeffUX( 51f, 51.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 0.45f, 3f )
                                                        , 40 , emSens: false ) }
            , { eSMType.OSM15_Smart2 , new SMxME( new SensCfg(eSensU.C_C, eSensU.C_C, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 32f, 20.00f, 1.00f, 100.00f )
                                                        , new CoeffIX( 0.45f, 6.67f, 3f )
                                                        , 20 , emSens: true ) }
            , { eSMType.ISM15_Shell2 , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 52.00f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 5.71f, 2.85f )
                                                        , 20 , emSens: true ) }
            , { eSMType.ISM15_LD8_S2 , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 52f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 5.71f, 2.85f )
                                                        , 20 , emSens: true ) }
            , { eSMType.ISM15_Mono2_S , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 22.6f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 5.71f, 2.7f )
                                                        , 20 , emSens: true ) }
            , { eSMType.OSM35_Smart5 , new SMxME( new SensCfg(eSensU.C_C, eSensU.C_C, eSensI.Rog, eSens3I0.Rog, eSrc3I0.Auto)
                                                        , new CoeffUX( 75f, 75f, 1.00f, 110.00f )
                                                        , new CoeffIX( 1.95f, 1.95f, 3f )
                                                        , 20 , emSens: false ) }
            , { eSMType.ISM15_Mono1_S , new SMxME( new SensCfg(eSensU.C_C, eSensU.R_R, eSensI.Rog, eSens3I0.CT, eSrc3I0.Auto)
                                                        , new CoeffUX( 52f, 20.00f, 1.00f, 110.00f )
                                                        , new CoeffIX( 0.45f, 5.71f, 2.85f )
                                                        , 20 , emSens: true ) } 
        };
        #endregion class SMxME

        #region STATIC

        /// <summary>
        /// Position in this array is the firmware code for recloser types mapped to it. For
        /// example, ISM15_LD1 is 0, ISM15_LD8 is 4 and OSM35_Smart5 is 14. Appending keeps existing
        /// codes, while inserting or reordering shifts every later code.
        /// </summary>
        private static eSMType[] sm_t_rec = new eSMType[] { eSMType.ISM15_LD1, eSMType.ISM25_LD1,
            eSMType.OSM15_Al1, eSMType.OSM25_Al1,
            eSMType.ISM15_LD8,
            eSMType.ISM15_LD8_S, eSMType.OSM15_Smart1, eSMType.OSM25_Smart1,
            eSMType.ISM15_LD8_CP, eSMType.ISM15_LD1_CP, eSMType.ISM25_LD1_CP,
            eSMType.OSM15_Smart2,
            eSMType.ISM15_Shell2, eSMType.ISM15_LD8_S2, eSMType.OSM35_Smart5
        };
        /// <summary>
        /// Firmware codes for section-type controllers: ISM15_Mono1 is 0, ISM15_Mono2 is 1,
        /// ISM15_Mono2_S is 2 and ISM15_Mono1_S is 3.
        /// </summary>
        private static eSMType[] sm_t_section = new eSMType[] { eSMType.ISM15_Mono1, eSMType.ISM15_Mono2,
            eSMType.ISM15_Mono2_S, eSMType.ISM15_Mono1_S
        };

        /// <summary>
        /// A single entry, so OSM35_Smart1 is code 0 and any other code is out of range.
        /// </summary>
        private static eSMType[] sm_t_rec6 = new eSMType[] { eSMType.OSM35_Smart1 };

        /// <summary>
        /// All eighteen entries are OSM15_Smart1. Convert_SMTypeToFw therefore returns 0 for it,
        /// and Convert_SMTypeFromFw turns any code from 0 to 17 into OSM15_Smart1. The array length
        /// sets which codes are accepted.
        /// </summary>
        private static eSMType[] sm_t_smts = new eSMType[] {
            eSMType.OSM15_Smart1, eSMType.OSM15_Smart1,  eSMType.OSM15_Smart1,
            eSMType.OSM15_Smart1, eSMType.OSM15_Smart1,  eSMType.OSM15_Smart1,
            eSMType.OSM15_Smart1, eSMType.OSM15_Smart1,  eSMType.OSM15_Smart1,
            eSMType.OSM15_Smart1, eSMType.OSM15_Smart1,  eSMType.OSM15_Smart1,
            eSMType.OSM15_Smart1, eSMType.OSM15_Smart1,  eSMType.OSM15_Smart1,
            eSMType.OSM15_Smart1, eSMType.OSM15_Smart1,  eSMType.OSM15_Smart1
        };

        /// <summary>
        /// Static field initializers run in textual order, so the sm_t_* arrays must stay declared
        /// above this dictionary or these entries would hold null. Several keys share the same
        /// array instance. A recloser type with no key here, such as OF4 or Undefined, makes both
        /// converters return null.
        /// </summary>
        private static Dictionary<eCM15RecloserType, eSMType[]> sm_types = new Dictionary<eCM15RecloserType, eSMType[]>() {
            {eCM15RecloserType.RRE6 ,       sm_t_rec6 },
            {eCM15RecloserType.RLE6 ,       sm_t_rec6 },
            {eCM15RecloserType.RLE5 ,       sm_t_rec },
            {eCM15RecloserType.RLE4 ,       sm_t_rec },

            {eCM15RecloserType.OF2 ,        sm_t_section },

            {eCM15RecloserType.MI3 ,        sm_t_section },

            {eCM15RecloserType.RI2 ,        sm_t_section },

            {eCM15RecloserType.FMI3 ,       sm_t_section },
            {eCM15RecloserType.MT ,         sm_t_section },
            {eCM15RecloserType.TF ,         sm_t_section },


            {eCM15RecloserType.RRE4 ,       sm_t_rec },
            {eCM15RecloserType.EP ,         sm_t_rec },

            {eCM15RecloserType.RRE5 ,       sm_t_rec },

            {eCM15RecloserType.REN4 ,       sm_t_rec },
            {eCM15RecloserType.REN5 ,       sm_t_rec },

            {eCM15RecloserType.CP2 ,        sm_t_rec },
            {eCM15RecloserType.CP3 ,        sm_t_rec },
            {eCM15RecloserType.CP4 ,        sm_t_rec },
            {eCM15RecloserType.CP5 ,        sm_t_rec },
            {eCM15RecloserType.CP6 ,        sm_t_rec6 },

            {eCM15RecloserType.SRMU ,       sm_t_section },

            {eCM15RecloserType.SSC ,        sm_t_rec },
            {eCM15RecloserType.OF5 ,        sm_t_section },

            {eCM15RecloserType.MI5 ,        sm_t_section },

            {eCM15RecloserType.RI5 ,        sm_t_section },

            {eCM15RecloserType.FMI5 ,       sm_t_section },
            {eCM15RecloserType.SMTS ,       sm_t_smts },

            {eCM15RecloserType.OF3_I ,      sm_t_section },
            {eCM15RecloserType.MI3_I ,      sm_t_section },
            {eCM15RecloserType.RI3_I ,      sm_t_section },
            {eCM15RecloserType.OF3 ,        sm_t_section },
            {eCM15RecloserType.RI3 ,        sm_t_section }

        };
        #endregion STATIC

        /// <summary>
        /// Goes through GetFunctionality, so RI3_I and OF3_I count, while FMI3 and FMI5, which fall
        /// to NOT_SUPPORTED there, do not.
        /// </summary>
        public static bool IsRI_OF(this eCM15RecloserType type) {
            return GetFunctionality(type).In(eCMFunctionality.RI, eCMFunctionality.OF);
        }
        public static bool IsMI(this eCM15RecloserType type) { return GetFunctionality(type) == eCMFunctionality.MI; }
        public static bool IsMI_RI_OF(this eCM15RecloserType type) { return IsMI(type) || IsRI_OF(type); }
        /// <summary>
        /// Uses its own explicit list instead of GetFunctionality. CP3 to CP6 are standalone but
        /// CP2 is not, and EP and SSC are not.
        /// </summary>
        public static bool IsStandalone(this eCM15RecloserType type) {
            return
                type == eCM15RecloserType.RLE4 || type == eCM15RecloserType.RLE5 || type == eCM15RecloserType.RLE6 ||
                type == eCM15RecloserType.RRE4 || type == eCM15RecloserType.RRE5 || type == eCM15RecloserType.RRE6 ||
                type == eCM15RecloserType.REN4 || type == eCM15RecloserType.REN5 ||
                type == eCM15RecloserType.CP3 || type == eCM15RecloserType.CP4 || type == eCM15RecloserType.CP5 || type == eCM15RecloserType.CP6 ||
                type == eCM15RecloserType.SMTS
            ;
        }
        public static bool IsCASupported(eCM15RecloserType type) {
            return true;
        }

        /// <summary>
        /// General function. Get CM functionality for given recloser type.
        /// </summary>
        /// <param name="type">Recloser type.</param>
        /// <returns>Functionality.</returns>
        public static eCMFunctionality GetFunctionality(this eCM15RecloserType type) {
            // Types without a case, such as OF4, FMI3, SRMU, MT and TF, give NOT_SUPPORTED.
            // GetCMtype still maps OF4, FMI3 and FMI5 to a CM type. No type yet (autodetect, or -1
            // of a node whose type is not known) is no functionality yet.
            switch (type) {
                case eCM15RecloserType.Undefined:
                case eCM15RecloserType._Template:
                    return eCMFunctionality.Undefined;
                case eCM15RecloserType.RRE4:
                case eCM15RecloserType.RRE5:
                case eCM15RecloserType.RRE6:
                    return eCMFunctionality.RR;
                case eCM15RecloserType.RLE4:
                case eCM15RecloserType.RLE5:
                case eCM15RecloserType.RLE6:
                    return eCMFunctionality.LBS;
                case eCM15RecloserType.OF2:
                case eCM15RecloserType.OF3:
                case eCM15RecloserType.OF5:
                case eCM15RecloserType.OF3_I:
                    return eCMFunctionality.OF;
                case eCM15RecloserType.MI3:
                case eCM15RecloserType.MI5:
                case eCM15RecloserType.MI3_I:
                    return eCMFunctionality.MI;
                case eCM15RecloserType.RI2:
                case eCM15RecloserType.RI3:
                case eCM15RecloserType.RI5:
                case eCM15RecloserType.RI3_I:
                    return eCMFunctionality.RI;
                case eCM15RecloserType.REN4:
                case eCM15RecloserType.REN5:
                case eCM15RecloserType.SMTS:
                    return eCMFunctionality.ENC;
                case eCM15RecloserType.CP2:
                case eCM15RecloserType.CP3:
                case eCM15RecloserType.CP4:
                case eCM15RecloserType.CP5:
                case eCM15RecloserType.CP6:
                    return eCMFunctionality.CP;
                default:
                    return eCMFunctionality.NOT_SUPPORTED;
            }
        }

        /// <summary>
        /// Check if the given CM functionality has subfunctionality.
        /// </summary>
        /// <param name="functionality">CM functionality.</param>
        /// <returns>Availability status.</returns>
        public static bool HasSubfunctionality(eCMFunctionality functionality) {
            // False for Undefined, NOT_SUPPORTED and any functionality not listed, so passing
            // GetFunctionality of an unmapped recloser type gives false.
            return functionality.In(eCMFunctionality.CP, eCMFunctionality.ENC, eCMFunctionality.LBS, eCMFunctionality.RR, eCMFunctionality.MI, eCMFunctionality.RI, eCMFunctionality.OF);
        }

        /// <summary>
        /// Convert CM15 type to proper CM15_x value.
        /// </summary>
        /// <param name="type">Recloser type.</param>
        /// <returns>CMxx value.</returns>
        /// <exception cref="System.Exception">thrown when Unknown recloser type received</exception>
        public static eCM15Type GetCMtype(this eCM15RecloserType type, bool throwExp) {
            // Several recloser types share one CM type: for example, RRE4, RLE4, OF4, REN4 and CP4
            // all give CM_15_4. Types without a case, such as SMTS, EP, SSC, SRMU, MT, TF and
            // Undefined, fall to the default branch.
            switch (type) {
                case eCM15RecloserType.RRE4:
                    return eCM15Type.CM_15_4;
                case eCM15RecloserType.RRE5:
                    return eCM15Type.CM_15_5;
                case eCM15RecloserType.RRE6:
                    return eCM15Type.CM_15_6;
                case eCM15RecloserType.RLE4:
                    return eCM15Type.CM_15_4;
                case eCM15RecloserType.RLE5:
                    return eCM15Type.CM_15_5;
                case eCM15RecloserType.RLE6:
                    return eCM15Type.CM_15_6;
                case eCM15RecloserType.MI3:
                    return eCM15Type.CM_15_3;
                case eCM15RecloserType.MI5:
                    return eCM15Type.CM_15_5;
                case eCM15RecloserType.MI3_I:
                    return eCM15Type.CM_15_3I;
                case eCM15RecloserType.RI2:
                    return eCM15Type.CM_15_2;
                case eCM15RecloserType.RI3:
                    return eCM15Type.CM_15_3;
                case eCM15RecloserType.RI5:
                    return eCM15Type.CM_15_5;
                case eCM15RecloserType.RI3_I:
                    return eCM15Type.CM_15_3I;
                case eCM15RecloserType.OF2:
                    return eCM15Type.CM_15_2;
                case eCM15RecloserType.OF3:
                    return eCM15Type.CM_15_3;
                case eCM15RecloserType.OF3_I:
                    return eCM15Type.CM_15_3I;
                case eCM15RecloserType.OF4:
                    return eCM15Type.CM_15_4;
                case eCM15RecloserType.OF5:
                    return eCM15Type.CM_15_5;
                case eCM15RecloserType.REN4:
                    return eCM15Type.CM_15_4;
                case eCM15RecloserType.REN5:
                    return eCM15Type.CM_15_5;
                case eCM15RecloserType.CP2:
                    return eCM15Type.CM_15_2;
                case eCM15RecloserType.CP3:
                    return eCM15Type.CM_15_3;
                case eCM15RecloserType.CP4:
                    return eCM15Type.CM_15_4;
                case eCM15RecloserType.CP5:
                    return eCM15Type.CM_15_5;
                case eCM15RecloserType.CP6:
                    return eCM15Type.CM_15_6;
                case eCM15RecloserType.FMI3:
                    return eCM15Type.CM_15_3;
                case eCM15RecloserType.FMI5:
                    return eCM15Type.CM_15_5;
                default:
                    // Without throwExp the result is -1 cast to eCM15Type; callers such as
                    // GetIOMNumbers must handle that value, which there falls to the default of 6.
                    if (throwExp) throw new Exception(string.Format("Unknown CMType for {0}", type));
                    return (eCM15Type)(-1);
            }
        }

        /// <summary>
        /// Counts by CM type: CM_15_2, CM_15_3 and CM_15_4 give 2, CM_15_6 gives 6, CM_15_5,
        /// CM_15_2I and CM_15_3I give 8, and CM_15_7 gives 10.
        /// </summary>
        public static int GetIOMNumbers(eCM15Type cmtype) {
            switch (cmtype) {
                case eCM15Type.CM_15_2:
                case eCM15Type.CM_15_3:
                case eCM15Type.CM_15_4:
                    return 2;
                case eCM15Type.CM_15_6:
                    return 6;
                case eCM15Type.CM_15_5:
                case eCM15Type.CM_15_2I:
                case eCM15Type.CM_15_3I:
                    return 8;
                case eCM15Type.CM_15_7:
                    return 10;
                // Any other value, including the -1 from GetCMtype, gives 6.
                default: return 6;
            }
        }
        /// <summary>
        /// Never throws on an unknown type, because GetCMtype is called with throwExp false. For
        /// example, RI2 maps to CM_15_2 and gives 2, while SMTS maps to -1 and gives 6.
        /// </summary>
        public static int GetIOMNumbers(eCM15RecloserType recloserType) {
            return GetIOMNumbers(GetCMtype(recloserType, false));
        }

        /// <summary>
        /// Check if side 2 is supported in current CM.
        /// </summary>
        /// <param name="functionality">CM functionality.</param>
        /// <param name="fwVer">CM firmware version.</param>
        /// <returns>Availability status.</returns>
        public static bool HasSide2(eCMFunctionality functionality, Version fwVer) {
            // LBS always has side 2, whatever the firmware version, including null.
            if (functionality == eCMFunctionality.LBS) return true;
            if (functionality.In(eCMFunctionality.MI, eCMFunctionality.RI, eCMFunctionality.OF)) {
                // A null version counts as new enough. For example, an MI controller with version
                // 12.9 gives false and one with 13.0 gives true.
                if (fwVer == null || fwVer.Major >= 13) return true;
            }
            // RR, CP, ENC, Undefined and NOT_SUPPORTED reach here and give false.
            return false;
        }
        /// <summary>
        /// Check if side 2 is supported in current CM.
        /// </summary>
        /// <param name="rcType">Recloser controller type.</param>
        /// <param name="fwVer">CM firmware version.</param>
        /// <returns>Availability status.</returns>
        public static bool HasSide2(eCM15RecloserType rcType, Version fwVer) { return HasSide2(CM15Helper.GetFunctionality(rcType), fwVer); }

        /// <summary>
        /// Check if IOM board is supported on this CM15 model. PSM should be supported either (i.e. CM15-5 or CM15-5I).
        /// </summary>
        /// <param name="cmtype">CM type.</param>
        /// <returns>eCM15Type.CM_15_5, eCM15Type.CM_15_2I, eCM15Type.CM_15_3I.</returns>
        public static bool HasIOM(eCM15Type cmtype) {
            // CM_15_5 appears in the IOM, PSM and comms lists alike, while CM_15_2 appears in none
            // of them.
            return (cmtype.In(eCM15Type.CM_15_5, eCM15Type.CM_15_2I, eCM15Type.CM_15_3I));
        }
        /// <summary>
        /// Check if PSM board is supported on this CM15 model.
        /// </summary>
        /// <param name="cmtype">CM type.</param>
        /// <returns>eCM15Type.CM_15_4, eCM15Type.CM_15_5, eCM15Type.CM_15_6, eCM15Type.CM_15_7.</returns>
        public static bool HasPSM(eCM15Type cmtype) {
            // CM_15_2I and CM_15_3I have IOM but are not listed here, so this gives false for
            // them.
            return (cmtype.In(eCM15Type.CM_15_4, eCM15Type.CM_15_5, eCM15Type.CM_15_6, eCM15Type.CM_15_7));
        }
        /// <summary>
        /// Check if onboard comms are supported in this CM15 model / revision combination.
        /// </summary>
        /// <param name="cmtype">CM type.</param>
        /// <returns>eCM15Type.CM_15_3, eCM15Type.CM_15_4, eCM15Type.CM_15_5, eCM15Type.CM_15_6, eCM15Type.CM_15_3I.</returns>
        public static bool HasComms(eCM15Type cmtype) {
            // CM_15_2, CM_15_2I and CM_15_7 are not listed and give false.
            return (cmtype.In(eCM15Type.CM_15_3, eCM15Type.CM_15_4, eCM15Type.CM_15_5, eCM15Type.CM_15_6, eCM15Type.CM_15_3I));
        }
        /// <summary>
        /// Check if comms supported in this CM15 model / revision combination.
        /// </summary>
        /// <param name="cmtype">CM type.</param>
        /// <param name="revision">CM revision.</param>
        /// <returns>Availability status.</returns>
        public static bool HasWifi(eCM15Type cmtype, eCM15Revision revision) {
            // Revision lists differ by type: CM_15_3 and CM_15_6 also accept
            // default(eCM15Revision), CM_15_4 does not, and CM_15_5 accepts neither the default
            // nor _220_4. Any other CM type skips the switch and returns false.
            switch (cmtype) {
                case eCM15Type.CM_15_3:
                    return (revision.In(default(eCM15Revision), eCM15Revision._220_1, eCM15Revision._220_2, eCM15Revision._220_3, eCM15Revision._220_4, eCM15Revision._220_5));
                case eCM15Type.CM_15_4:
                    return (revision.In(eCM15Revision._220_1, eCM15Revision._220_2, eCM15Revision._220_3, eCM15Revision._220_4, eCM15Revision._220_5));
                case eCM15Type.CM_15_5:
                    return (revision.In(eCM15Revision._220_1, eCM15Revision._220_2, eCM15Revision._220_3, eCM15Revision._220_5));
                case eCM15Type.CM_15_6:
                    return (revision.In(default(eCM15Revision), eCM15Revision._220_1, eCM15Revision._220_2, eCM15Revision._220_3, eCM15Revision._220_4, eCM15Revision._220_5));
            }
            return false;
        }

        public static Version ComposeFwVer(string fwAssemblyVer, eWellknownObjects objType, int objVer) {
            if (!Helper.IsEmpty(fwAssemblyVer)) {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < fwAssemblyVer.Length; i++) {
                    char c = fwAssemblyVer[i];
                    // Dropping every other character can merge digits from a suffix into the last
                    // part: "1.2.3-rc4" becomes "1.2.34", so the build is read as 34.
                    if (char.IsDigit(c) || c == '.') {
                        sb.Append(c);
                    }
                }
                string[] vers = Helper.Split(sb.ToString(), ".");
                // Exactly three parts are required; two or four parts fall through to the null
                // return.
                if (vers.Length == 3) {
                    int verMajor = 0, verMinor = 0, verBuild = 0;
                    if (int.TryParse(vers[0], out verMajor) && int.TryParse(vers[1], out verMinor) && int.TryParse(vers[2], out verBuild)) {
                        // The three parsed numbers are combined with the comms object version by
                        // CM15ObjVersions.ComposeFwVer, not by this method.
                        int verCommsObj = CM15ObjVersions.GetCommsObjVer(objType, objVer);
                        return CM15ObjVersions.ComposeFwVer(verCommsObj, verMajor, verMinor, verBuild);
                    }
                }
            }
            // Reached for an empty input, a part count other than three, or any part that
            // int.TryParse rejects.
            return null;
        }
        public static Version GetFwVer(string fwVerStr) {
            if (Helper.IsNotEmpty(fwVerStr)) {
                // Unlike ComposeFwVer, a malformed string makes the Version constructor throw
                // instead of returning null.
                return new Version(Helper.RemovePrefix(fwVerStr, "S"));
            }
            return null;
        }
        /// <summary>
        /// Null maps to null, so a missing version passes through unchanged between GetFwVer and
        /// this method.
        /// </summary>
        public static string FwVerToString(Version ver) {
            if (ver == null) return null;
            return ver.ToString();
        }

        /// <summary>
        /// Returns the index of the first match in the recloser type's list, which is the code
        /// firmware uses. For example, RLE5 with ISM15_LD8 gives 4. It returns null when the
        /// recloser type has no list or the switching-module type is not in it.
        /// </summary>
        internal static int? Convert_SMTypeToFw(eSMType smType, eCM15RecloserType recloserType) {
            eSMType[] smTypesCompat = null;
            if (CM15Helper.sm_types.TryGetValue(recloserType, out smTypesCompat)) {
                for (int i = 0; i < smTypesCompat.Length; i++) {
                    if (smTypesCompat[i] == smType) return i;
                }
            }
            return null;
        }
        /// <summary>
        /// The bounds check makes a negative or too-large code return null instead of throwing. For
        /// example, code 15 for an sm_t_rec type is null, since that list holds 15 entries numbered
        /// 0 to 14.
        /// </summary>
        internal static eSMType? Convert_SMTypeFromFw(int smTypeFw, eCM15RecloserType recloserType) {
            eSMType[] smTypesCompat = null;
            if (CM15Helper.sm_types.TryGetValue(recloserType, out smTypesCompat) && smTypeFw >= 0 && smTypeFw < smTypesCompat.Length) {
                return smTypesCompat[smTypeFw];
            }
            return null;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a type with no entry, and the
        /// returned SMxME is the shared table instance, not a copy.
        /// </summary>
        internal static SMxME GetSensInfo(eSMType smType) { return CM15Helper.SMType_x_Sens[smType]; }
    }
}
