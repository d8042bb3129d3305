/*
 * Describes a TCC curve by the four parameters A, B, D and n and converts it to and from
 * "key=value" text. GetTimeByI computes a time from current with such constants. Libraries holds
 * preset curves built with the same constructor.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using System.Xml;
using System.Linq;
using System.Text;

using OBDETO.Data.TCC_Calc.Att;

namespace OBDETO.Data.TCC
{
    /// <summary>
    /// Библиотека ANSI.
    /// </summary>
    public class TCCLibraryANSI : TCCLibrary
    {
        #region ======================================== Constructors ========================================

        /// <summary>
        /// Создает библиотеку ANSI по умолчанию.
        /// </summary>
        public TCCLibraryANSI()
        {
        }

        /// <summary>
        /// name, description and standart go to the base library, and the four doubles become the
        /// curve parameters unchanged.
        /// </summary>
        public TCCLibraryANSI(string name, string description, string standart, double _A, double _B, double _D, double _n)
            : base(name, description, standart)
        {
            A = _A;
            B = _B;
            D = _D;
            n = _n;
        }

        #endregion

        #region ======================================== Type, A, B, D, n ========================================

        public override eTCCTypes Type { get { return eTCCTypes.ANSI; } }

        [XmlAttribute]
        public double A { get; set; }

        [XmlAttribute]
        public double B { get; set; }

        [XmlAttribute]
        public double D { get; set; }

        [XmlAttribute]
        public double n { get; set; }

        #endregion

        #region ======================================== ToString ========================================

        /// <summary>
        /// Writes one "key=value" line per parameter, each through ToStr with 4, after whatever
        /// AddTypeString adds when withType is set. AppendLine ends each line with
        /// Environment.NewLine, the separator that CreateFromString splits on.
        /// </summary>
        public override string ParamsToString(bool withType)
        {
            StringBuilder bld = new StringBuilder();

            if (withType)
                AddTypeString(bld);

            bld.AppendLine("A=" + ToStr(A, 4));
            bld.AppendLine("B=" + ToStr(B, 4));
            bld.AppendLine("D=" + ToStr(D, 4));
            bld.AppendLine("n=" + ToStr(n, 4));

            return bld.ToString();
        }

        #endregion

        #region ======================================== CreateFromString ========================================

        /// <summary>
        /// Expects lines of the form "key=value" in invariant culture. Any line without exactly one
        /// '=' returns null, and so does a parse failure. All four parameters must end up at
        /// zero or above, since -1 marks a value never set.
        /// </summary>
        public static TCCLibraryANSI CreateFromString(string paramsString, string libName)
        {
            double A = -1, B = -1, D = -1, n = -1;

            // Only Environment.NewLine splits lines, so text with other line breaks arrives as one
            // line with several '=' and returns null. Keys other than A, B, D and n are ignored.
            string[] strparams = paramsString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var kvstr in strparams)
            {
                string[] kvpair = kvstr.Split('=');
                if (kvpair.Length == 2)
                {
                    var k = kvpair[0];
                    var v = kvpair[1];
                    if (k == "A") { if (false == double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out A)) return null; }
                    else if (k == "B") { if (false == double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out B)) return null; }
                    else if (k == "D") { if (false == double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out D)) return null; }
                    else if (k == "n") { if (false == double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return null; }
                }
                else
                    return null;
            }

            if (A >= 0 && B >= 0 && D >= 0 && n >= 0)
                return new TCCLibraryANSI(libName, null, null, A, B, D, n);

            return null;
        }

        #endregion

        /// <summary>
        /// Above 6000 the result is negative infinity, below the pickup Ip it is positive infinity,
        /// and up to Ias it is Tmax. Otherwise T = Tm*(B + A/((I/Ias)^n - 1)) + Ta, capped at Tmax,
        /// raised to at least Tmin, then capped at 120. Example: A=28.2, B=0.1217, n=2, Tm=1, Ta=0
        /// and I/Ias=2 give 28.2/3 + 0.1217 = 9.5217 before clamping.
        /// </summary>
        public static double GetTimeByI(double I, double Ias, double Tm, double Tmin, double Tmax, double Ip, double Ta, double A, double B, double n)
        {
            double T = Double.NegativeInfinity;
            if (I <= 6000)
            {
                T = Double.PositiveInfinity;
                if (I >= Ip)
                {
                    if (I <= Ias)
                        T = Tmax;
                    else
                    {
                        T = Tm * (B + A / (Math.Pow(I / Ias, n) - 1d)) + Ta;
                        T = Math.Min(Tmax, T);
                        T = Math.Max(Tmin, T);
                        T = Math.Min(T, 120);
                    }
                }
            }

            return T;
        }

        /// <summary>
        /// Each preset gives name, description, standard string, then A, B, D and n. Names such as
        /// VI and EI appear twice with different constants and standard strings, so a name alone
        /// does not pick one preset.
        /// </summary>
        public static TCCLibraryANSI[] Libraries = new TCCLibraryANSI[]{
            new TCCLibraryANSI("EI", "Extremely Inverse", "Obsolete", 6.407, 0.025, 3, 2),
            new TCCLibraryANSI("VI", "Very Inverse", "Obsolete", 2.855, 0.0712, 1.346, 2),
            new TCCLibraryANSI("I", "Inverse", "Obsolete", 0.0086, 0.0185, 0.46, 0.02),
            new TCCLibraryANSI("STI", "Short Time Inverse", "Obsolete", 0.00172, 0.0037, 0.092, 0.02),
            new TCCLibraryANSI("STEI", "Short Time Extremely Inverse", "Obsolete", 1.281, 0.005, 0.6, 2),
            new TCCLibraryANSI("LTEI", "Long Time Extremely Inverse", "Obsolete", 64.07, 0.25, 30, 2),
            new TCCLibraryANSI("LTVI", "Long Time Very Inverse", "Obsolete", 28.55, 0.712, 13.46, 2),
            new TCCLibraryANSI("LTI", "Long Time Inverse", "Obsolete", 0.086, 0.185, 4.6, 0.02),
            new TCCLibraryANSI("MI", "Moderately Inverse", "IEEE Std C37.112-1996", 0.0515, 0.114, 4.85, 0.02),
            new TCCLibraryANSI("VI", "Very Inverse", "IEEE Std C37.112-1996", 19.61, 0.491, 21.6, 2),
            new TCCLibraryANSI("EI", "Extremely Inverse", "IEEE Std C37.112-1996", 28.2, 0.1217, 29.1, 2)
        };

    }
}
