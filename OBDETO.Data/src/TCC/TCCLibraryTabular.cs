/*
 * Describes a time-current curve as a table of (I, T) points, kept in Points as current multiples
 * and times, and evaluates it to get a trip time for an actual current. Points arrive from a
 * two-column array, from XML, or from text parsed by CreateFromString or PointsFromString, and
 * PointsToString writes the text form. GetTimeByI finds the table segment that holds the scaled
 * current, interpolates linearly between its two points, then applies the time multiplier, offset
 * and limits. GetPoints runs that evaluation once for each table point to produce a curve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Data.TCC
{
    public class TCCLibraryTabular : TCCLibrary
    {
        /// <summary>
        /// Shared registry of tabular libraries; it starts as an empty array, not null.
        /// </summary>
        public static TCCLibraryTabular[] Libraries = new TCCLibraryTabular[] { };

        /// <summary>
        /// Caps how many points GetTimeByI reads: with 63 entries only segments between points 0
        /// and 62 are ever searched.
        /// </summary>
        public const int TCC_MPM_TABLE_SIZE = 63;

        #region .ctors

        public TCCLibraryTabular()
            : base()
        { }

        public TCCLibraryTabular(string name, string description = null, double[,] points = null)
            : base(name, description, null)
        {
            var list = new List<TCCPoint>();

            if (points != null)
            {
                #region Convert Table - double[,] -> TCCPoint
                for (int i = 0; i <= points.GetUpperBound(0); i++)
                {
                    var p = new TCCPoint(points[i, 0], points[i, 1], false);
                    list.Add(p);
                }

                Points = list.ToList();
                #endregion
            }
        }

        #endregion

        #region Properties
        public override eTCCTypes Type
        {
            get { return eTCCTypes.Tabular; }
        }

        /// <summary>
        /// In XML the list is written as a Points element holding one p element per point.
        /// </summary>
        [XmlArray("Points"), XmlArrayItem("p")]
        public List<TCCPoint> Points { get; set; }
        #endregion

        #region Methods
        public static string PointsToString(IEnumerable<TCCPoint> points)
        {
            var sb = new StringBuilder();

            // Null or empty input yields an empty string, with no header.
            if (points != null && points.Count() > 0)
            {
                sb.AppendLine("PointCount=" + points.Count());
                sb.AppendLine("[Points]");

                foreach (var p in points)
                {
                    sb.AppendLine("I=" + ToStr(p.I, 3) + ";T=" + ToStr(p.T, 3));
                }
            }

            return sb.ToString();
        }

        public override string ParamsToString(bool withType)
        {
            var sb = new StringBuilder();

            if (withType)
                AddTypeString(sb);

            var pstr = PointsToString(Points);
            if (!pstr.IsEmpty())
                sb.Append(pstr);

            return sb.ToString();
        }

        /// <summary>
        /// Returns null if no "[Points]" row is found, if a point row has the wrong keys, or if a
        /// number fails to parse. Rows without exactly one ';', such as the PointCount header, are
        /// skipped.
        /// </summary>
        public static TCCLibraryTabular CreateFromString(string paramsString, string libName)
        {
            TCCLibraryTabular result = null;

            var rows = paramsString.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var row in rows)
            {
                // The list starts at the marker row, so a second marker starts a new library and
                // drops the points read so far.
                if (row == "[Points]")
                {
                    result = new TCCLibraryTabular();
                    result.Name = libName;
                    result.Points = new List<TCCPoint>();
                }
                else
                {
                    var pt = row.Split(';');
                    if (pt.Length == 2)
                    {
                        var itext = pt[0].Split('=');
                        var ttext = pt[1].Split('=');

                        if (itext.Length == 2 && itext[0] == "I" && ttext.Length == 2 && ttext[0] == "T")
                        {
                            double I = -1;
                            double T = -1;

                            if (
                                !double.TryParse(itext[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out I) ||
                                !double.TryParse(ttext[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out T)
                            )
                                return null;

                            result.Points.Add(new TCCPoint(I, T, false));

                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }

            return result;
        }

        public static TCCPoint[] PointsFromString(string str)
        {
            var result = new List<TCCPoint>();

            // Unlike CreateFromString, malformed rows here are skipped instead of failing the
            // whole parse, and thousands separators are accepted.
            var pointTexts = str.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries); // PointsToString ends its lines with Environment.NewLine

            foreach (var pointText in pointTexts)
            {
                if (!pointText.IsEmpty() && pointText.StartsWith("I="))
                {
                    //I=100;T=500

                    var elements = pointText.Split(';');
                    if (elements.Length == 2)
                    {
                        var strI = Helper.RemovePrefix(elements[0], "I=");
                        var strT = Helper.RemovePrefix(elements[1], "T=");

                        double I;
                        double T;

                        if (double.TryParse(strI, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out I) && 
                            double.TryParse(strT, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out T))
                        {
                            var pt = new TCCPoint(I, T, false);
                            result.Add(pt);
                        }
                    }
                }
            }

            return result.ToArray();
        }

        public override object Clone()
        {
            var clone = (TCCLibraryTabular)base.Clone();

            // The point list is rebuilt from per-point clones, so editing the clone's points
            // leaves this object's points unchanged.
            clone.Points = Points.Select(o => o.Clone()).ToList();

            return clone;
        }


        public static double GetTimeByI(List<TCCPoint> points, double I, double Ias, double Tm, double Tmin, double Tmax, double Ip, double Ta)
        {
            double T = double.NegativeInfinity;


            if (I <= 6000d)
            {
                T = double.PositiveInfinity;

                int size = points.Count;
                if (size == 0)
                    return T;

                double minI = points[0].I;
                double minT = points[0].T;
                double maxI, maxT;


                #region ищем последний (максимальный) ток
                if (size == 1)
                {
                    maxT = minT;
                }
                else
                {
                    maxI = points[1].I;
                    maxT = points[1].T;

                    double lastI = minI;
                    for (int i = 2; i < size && maxI > lastI; i++)
                    {
                        lastI = maxI;
                        maxI = points[i].I;
                        if (maxI > lastI)
                            maxT = points[i].T;
                    }
                }
                #endregion

                // сколько умножать - или на Ias - уставка МТЗ, или на Ip - уставка ИО
                // нам к нужно сравнивать I по модели с Ip от уставки ИО - всегда умножаем на рабочую уставку
                double workingSetPoint = Math.Max(Ias, Ip);


                // minI still holds the first table point, so the curve starts at that multiple of
                // Ias.
                if (I >= workingSetPoint && I >= minI * Ias) //если ограничение по току менбше модельного - работаем по модели
                {
                    T = maxT; //по умолчанию - максимальное время


                    for (int i = 0; i < size - 1; i++)
                    {
                        if (i < TCCLibraryTabular.TCC_MPM_TABLE_SIZE && i + 1 < TCCLibraryTabular.TCC_MPM_TABLE_SIZE)
                        {
                            minI = points[i].I;
                            minT = points[i].T;
                            maxI = points[i + 1].I;
                            maxT = points[i + 1].T;

                            // максимально возможный входной I = 5004*1.25 = 6000
                            minI = minI * Ias;
                            maxI = maxI * Ias;

                            // A segment whose current does not rise ends the table, and the time
                            // of its first point is used.
                            if (minI >= maxI)
                            {
                                T = minT;
                                break;
                            }
                            else if (minI <= I && I <= maxI)
                            {
                                // Worked example: points (1, 10) and (2, 4) with Ias = 100 and I =
                                // 150 give minI = 100, maxI = 200, x = 0.5 and T = 10 + (4 - 10) *
                                // 0.5 = 7.
                                double x = maxI == minI ? 0 : (double)(I - minI) / (maxI - minI);
                                T = (double)(minT + (maxT - minT) * x);
                                break;
                            }
                        }
                    }

                    #region Добавили смещение и масштабирование

                    // Continuing the example, Tm = 0.5 and Ta = 0.1 give 7 * 0.5 + 0.1 = 3.6, then
                    // clamped to the range from Tmin to Tmax. If Tmin is greater than Tmax, the
                    // result is Tmax.
                    T = T * Tm + Ta;
                    T = Math.Min(Math.Max(T, Tmin), Tmax);

                    #endregion
                }

            }


            return T;
        }

        /// <summary>
        /// Each table point is evaluated at its own current, p.I * Ias. With forLib set, the output
        /// keeps the table multiple p.I; otherwise it holds the absolute current.
        /// </summary>
        public static List<TCCPoint> GetPoints(bool forLib, List<TCCPoint> points, double Ias, double Tm, double Tmin, double Tmax, double Ip, double Ta)
        {
            var result = new List<TCCPoint>();

            foreach (var p in points)
            {
                double nI = p.I * Ias;
                double nT = GetTimeByI(points, nI, Ias, Tm, Tmin, Tmax, Ip, Ta);

                // A point below pickup (positive infinity) becomes Tmax, and a current above the
                // 6000 cap (negative infinity) becomes Tmin, so the resulting curve holds only
                // finite times.
                if (nT == double.PositiveInfinity)
                    nT = Tmax;
                else if (nT == double.NegativeInfinity)
                    nT = Tmin;
                var np = new TCCPoint(forLib?p.I:nI, nT, false);
                result.Add(np);
            }

            return result;
        }

        public double GetTimeByI(double I, double Ias, double Tm, double Tmin, double Tmax, double Ip, double Ta)
        {
            return GetTimeByI(this.Points, I, Ias, Tm, Tmin, Tmax, Ip, Ta);
        }

        /// <summary>
        /// Always keeps the table multiples, because forLib is passed as true.
        /// </summary>
        public List<TCCPoint> GetPoints(double Ias, double Tm, double Tmin, double Tmax, double Ip, double Ta)
        {
            return GetPoints(true, this.Points, Ias, Tm, Tmin, Tmax, Ip, Ta);
        }
        #endregion
    }
}
