/*
 * Models a time-current curve of up to three sections, defined by current and time pairs and one
 * Ias value per section. The properties are stored as XML attributes. ParamsToString writes the
 * same eleven names that CreateFromString reads back. GetPoints builds a TELICalcset from the
 * parameters and samples currents with GetIArray. It evaluates each sampled current through
 * GetTimeByI and puts two fixed points at Ip in front of the result. The instance GetPoints feeds
 * its own properties into the static overloads, so the static methods need no object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Text;
using System.Globalization;
using System.IO;

using CYDENOR.Common;

namespace OBDETO.Data.TCC
{
    public class TCCLibraryTELI : TCCLibrary
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild instances from their
        /// attributes.
        /// </summary>
        public TCCLibraryTELI() { }
        public TCCLibraryTELI(string name, string description = null)
            : base(name, description, null)
        {
        }

        #region Prop
        public override eTCCTypes Type { get { return eTCCTypes.TELI_Custom; } }
        /// <summary>
        /// In XML this value is stored under the shorter name NumOfSects.
        /// </summary>
        [XmlAttribute("NumOfSects")]
        public int NumberOfSections { get; set; }
        [XmlAttribute]
        public double Ip { get; set; }
        [XmlAttribute]
        public double Tmax { get; set; }
        [XmlAttribute]
        public double I1 { get; set; }
        [XmlAttribute]
        public double T1 { get; set; }
        [XmlAttribute]
        public double I2 { get; set; }
        [XmlAttribute]
        public double T2 { get; set; }
        [XmlAttribute]
        public double Imax { get; set; }
        [XmlAttribute]
        public double Tmin { get; set; }
        [XmlAttribute]
        public double Ias1 { get; set; }
        [XmlAttribute]
        public double Ias2 { get; set; }
        [XmlAttribute]
        public double Ias3 { get; set; }
        #endregion Prop

        /// <summary>
        /// NumberOfSections is not written, and CreateFromString always sets it to 3 when it reads
        /// the text back.
        /// </summary>
        public override string ParamsToString(bool withType)
        {
            StringBuilder sb = new StringBuilder();
            if (withType) AddTypeString(sb);
            sb.AppendLine("Ip=" + ToStr(Ip, 4));
            sb.AppendLine("Tmax=" + ToStr(Tmax, 4));
            sb.AppendLine("I1=" + ToStr(I1, 4));
            sb.AppendLine("T1=" + ToStr(T1, 4));
            sb.AppendLine("I2=" + ToStr(I2, 4));
            sb.AppendLine("T2=" + ToStr(T2, 4));
            sb.AppendLine("Imax=" + ToStr(Imax, 4));
            sb.AppendLine("Tmin=" + ToStr(Tmin, 4));
            sb.AppendLine("Ias1=" + ToStr(Ias1, 4));
            sb.AppendLine("Ias2=" + ToStr(Ias2, 4));
            sb.AppendLine("Ias3=" + ToStr(Ias3, 4));
            return sb.ToString();
        }

        /// <summary>
        /// Parses "Name=value" lines in invariant culture. Any line without exactly one "=" rejects
        /// the input, and unknown names are ignored.
        /// </summary>
        public static new TCCLibraryTELI CreateFromString(string paramsString, string libName)
        {
            // The -1 start value marks a name as unset. Because the check below needs values of 0
            // or more, a negative Ip or Ias1 in the input is treated as missing.
            Dictionary<string, double> dict = new Dictionary<string, double>
            {
                { "Ip", -1 },
                { "Tmax", -1 },
                { "I1" , -1 },
                { "T1" , -1 },
                { "I2" , -1 },
                { "T2" , -1 },
                { "Imax", -1 },
                { "Tmin", -1 },
                { "Ias1", -1 },
                { "Ias2", -1 },
                { "Ias3", -1 }
            };
            // Lines are split on Environment.NewLine, and blank entries are dropped before
            // parsing.
            string[] lines = paramsString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                // A line such as "Ip=2=3" splits into three parts, so the whole input is rejected.
                string[] pair = line.Split('=');
                if (pair.Length != 2) // неправильный формат данных в строке
                {
                    return null;
                }
                string param = pair[0];
                if (dict.ContainsKey(param))
                {
                    // A value that cannot be parsed ends the loop, so the lines after it are not
                    // read but the values read before it stay.
                    if (!double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double val))
                        break;
                    dict[param] = val;
                }
            }
            // Only Ip and Ias1 are required. Other missing fields stay -1, and the section count
            // is always 3.
            if ((dict["Ip"] >= 0) && (dict["Ias1"] >= 0))
            {
                TCCLibraryTELI lib = new TCCLibraryTELI(libName, null)
                {
                    NumberOfSections = 3,
                    Ip = dict["Ip"],
                    Tmax = dict["Tmax"],
                    I1 = dict["I1"],
                    T1 = dict["T1"],
                    I2 = dict["I2"],
                    T2 = dict["T2"],
                    Imax = dict["Imax"],
                    Tmin = dict["Tmin"],
                    Ias1 = dict["Ias1"],
                    Ias2 = dict["Ias2"],
                    Ias3 = dict["Ias3"]
                };
                return lib;
            }
            return null;
        }

        /// <summary>
        /// Sample currents: Ias of the first section, about step equal intervals across each
        /// section, each section end, and 6000. Values are deduplicated and sorted.
        /// </summary>
        private static double[] GetIArray(TELICalcset calcset)
        {
            List<double> list = new List<double>();
            list.Add(calcset.fIas[0]);
            int step = 15;
            // More sections get fewer steps each, so 1, 2 or 3 sections give about 60, 58 or 57
            // samples in total.
            if (calcset.iNumSections == 1) step = 60;
            else if (calcset.iNumSections == 2) step = 29;
            else if (calcset.iNumSections == 3) step = 19;
            // Sections are walked from the highest down, and each one reads fI[i + 1], so fI needs
            // iNumSections + 1 entries. If a section's end is not above its start, only its end is
            // added.
            for (int i = calcset.iNumSections - 1; i >= 0; i--)
            {
                double fII = calcset.fI[i];
                double fIf = calcset.fI[i + 1];
                double fIas = calcset.fIas[i];
                double dStep = (fIf - fII) / step;
                // For a section from 50 to 100 with step 19, dStep is about 2.63, so the loop adds
                // 50, 52.63 and so on up to just below 100. Rounding in the repeated addition can
                // add or drop one sample.
                for (double fI = fII; fI < fIf; fI += dStep)
                {
                    list.Add(fI);
                }
                list.Add(fIf);
            }
            list.Add(6000d);
            // The loop ran from high sections to low, so sorting puts the currents in ascending
            // order. Distinct removes the shared section ends.
            var q = (from o in list.Distinct() orderby o select o).ToArray();
            return q;
        }

        /// <summary>
        /// Uses the highest section whose start is at or below I. Above 6000 the result is negative
        /// infinity, and below every section start it is positive infinity; callers skip both.
        /// </summary>
        public static double GetTimeByI(double I, double Tmin, double Tmax, TELICalcset teli)
        {
            double res = double.NegativeInfinity;
            if (I <= 6000)
            {
                res = double.PositiveInfinity;
                for (int i = teli.iNumSections - 1; i >= 0; i--)
                {
                    double t1 = teli.fT[i];
                    double i1 = teli.fI[i];
                    double t2 = teli.fT[i + 1];
                    double i2 = teli.fI[i + 1];
                    double ias = teli.fIas[i],
                        tm = teli.fTm[i],
                        n = teli.fN[i];
                    if (I >= i1)
                    {
                        if (((I > i1) && (i1 == ias)) || (i1 == i2))
                        {
                            res = t2;
                        }
                        else if (I == i1)
                        {
                            res = t1;
                        }
                        else if (I > i2)
                        {
                            res = t2;
                        }
                        else
                            res = tm / Math.Pow(I / ias - 1, n) + t2 * ias / i1;
                        // Math.Min and Math.Max pass NaN through, and NaN is not below zero, so a
                        // NaN result reaches the caller instead of the exception.
                        res = Math.Min(Tmax, res);
                        res = Math.Max(Tmin, res);
                        // The time is capped at 120 after clamping to Tmin and Tmax.
                        res = Math.Min(res, 120);
                        // After clamping, a negative result is only possible when Tmin is itself
                        // negative.
                        if (res < 0)
                            throw new Exception(Helper.Fill("Incorrect T value {0} for Current = {1}", res, I));
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// The calcset is returned through out so that callers can reuse the computed sections.
        /// Markers are always set for Ip and Imax, for I1 with two or more sections, and for I2
        /// with three.
        /// </summary>
        public static List<TCCPoint> GetPoints(bool forLib, int numOfSects, double Ip, double Tmax, double I1, double T1,
            double I2, double T2, double Imax, double Tmin, double Ias1, double Ias2, double Ias3,
            out TELICalcset calcset)
        {
            calcset = TELICalcset.Create(numOfSects, Ip, Tmax, I1, T1, I2, T2, Imax, Tmin, Ias1, Ias2, Ias3);
            List<TCCPoint> list = new List<TCCPoint>();
            List<double> marked = new List<double>() { Ip, Imax };
            if (numOfSects >= 2) marked.Add(I1);
            if (numOfSects == 3) marked.Add(I2);
            var ar = GetIArray(calcset);
            double x_;

            x_ = Ip;
            // For library curves the current is expressed as a multiple of Ias1.
            if (forLib) x_ = x_ / Ias1;
            // Two points at Ip, one at 120 and one just above Tmax, give a vertical start before
            // the sampled curve.
            list.Add(new TCCPoint(x_, 120.0, false));
            // The Min keeps the second point from going above 120 when Tmax is near or above it.
            list.Add(new TCCPoint(x_, Math.Min(Tmax + 0.1, 120.0), false));
            foreach (double _x in ar)
            {
                double x = _x;
                // The time is computed from the raw current, and only the stored x coordinate is
                // scaled by Ias1.
                double y = GetTimeByI(x, Tmin, Tmax, calcset);
                if ((y != double.PositiveInfinity) && (y != double.NegativeInfinity))
                {
                    // NaN from Pow, for example a negative base with a fractional exponent, is
                    // drawn at Tmin.
                    if (double.IsNaN(y)) y = Tmin;

                    x_ = x;
                    if (forLib) x_ = x / Ias1;
                    bool marker = false;
                    string comment = null;
                    // Markers depend on exact floating-point equality with the sampled currents; a
                    // later match overwrites an earlier comment.
                    if (marked.Contains(x))
                    {
                        marker = true;
                        if (x == Ip) comment = "Ip,Tmax";
                        if (x == I1) comment = "I1,T1";
                        if (x == I2) comment = "I2,T2";
                        if (x == Imax) comment = "Imax,Tmin";
                    }
                    var p = new TCCPoint(x_, y, marker, comment);
                    list.Add(p);
                }
            }
            return list;
        }
        /// <summary>
        /// Same as the overload above, but the computed calcset is thrown away.
        /// </summary>
        public static List<TCCPoint> GetPoints(bool forLib, int numOfSects, double Ip, double Tmax, double I1, double T1,
            double I2, double T2, double Imax, double Tmin, double Ias1, double Ias2, double Ias3)
        {
            TELICalcset calcset = null;
            return GetPoints(forLib, numOfSects, Ip, Tmax, I1, T1, I2, T2, Imax, Tmin, Ias1, Ias2, Ias3, out calcset);
        }
        /// <summary>
        /// forLib is true here, so every x coordinate is a multiple of Ias1.
        /// </summary>
        public List<TCCPoint> GetPoints()
        {
            return GetPoints(true, NumberOfSections, Ip, Tmax, I1, T1, I2, T2, Imax, Tmin, Ias1, Ias2, Ias3);
        }
        /// <summary>
        /// Preset curves held in a public static array. Its entries are shared instances, so
        /// changing a property on one is seen by every user of the array.
        /// </summary>
        public static TCCLibraryTELI[] Libraries = new TCCLibraryTELI[]
        {
            new TCCLibraryTELI("Default", null)
            {
                // With three sections, every preset gets a marker at Ip, I1, I2 and Imax, provided
                // the sampled currents hit those values exactly.
                NumberOfSections = 3,
                Ip = 2,
                Tmax = 10,
                I1 = 50,
                T1 = 3,
                I2 = 100,
                T2 = 0.25,
                Imax = 300,
                Tmin = 0.05,
                Ias1 = 1,
                Ias2 = 1,
                Ias3 = 1
            },
            new TCCLibraryTELI("test", null)
            {
                NumberOfSections = 3,
                Ip = 2,
                Tmax = 10,
                I1 = 50,
                T1 = 3,
                I2 = 100,
                T2 = 0.27,
                Imax = 300,
                Tmin = 0.05,
                Ias1 = 1,
                Ias2 = 1,
                Ias3 = 1
            },
        };

    }
}
