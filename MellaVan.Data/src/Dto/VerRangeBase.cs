/*
 * Holds one version interval with an inclusive lower bound and an upper bound whose inclusiveness
 * is a flag; null means no limit on that side. IsSupported tests a version against the interval.
 * ToString writes it in the same bracket syntax that FwRanges parses.
 */
using System;
using System.Linq;
using System.Text;
using CYDENOR.Common;

namespace MellaVan.Data.Dto {
    public class VerRangeBase {
        public VerRangeBase(Version min, Version max, bool maxInclusive = true) {
            Min = min;
            Max = max;
            MaxInclusive = maxInclusive;
        }

        public Version Min { get; private set; }

        public Version Max { get; private set; }

        /// <summary>
        /// В Max входит или нет
        /// </summary>
        public bool MaxInclusive { get; private set; }

        public static bool IsSupported(Version fwVer, Version min, Version max, bool maxInclusive) {
            // An unknown version passes only when nothing caps it from above.
            if (fwVer == null) {
                return max == null;                
            }

            bool res = true;
            if (min != null) {
                res &= fwVer >= min;
            }
            if (max != null) {
                // Version compares component by component, so with an inclusive max of 2.0,
                // version 2.0.1 still fails.
                if(maxInclusive) {
                    res &= fwVer <= max;
                } else {
                    res &= fwVer < max;
                }
            }
            return res;
        }

        public bool IsSupported(Version fwVer) {
            return IsSupported(fwVer, Min, Max, MaxInclusive);
        }


        /// <summary>
        /// A null bound prints as ∞ with '(' or ')', as in "(∞; 2.0]", which FwRanges accepts back.
        /// </summary>
        public static string ToString(Version min, Version max, bool maxInclusive) {
            var res = new StringBuilder();
            if (min == null) {
                res.Append("(∞");
            } else {
                res.AppendFormat("[{0}", min);
            }
            res.Append("; ");
            if (max == null) {
                res.Append("∞)");
            } else {                
                res.AppendFormat("{0}{1}", max, maxInclusive ? ']' : ')');
            }            
            return res.ToString();
        }

        public override string ToString() {
            return ToString(Min, Max, MaxInclusive);
        }
    }
}
