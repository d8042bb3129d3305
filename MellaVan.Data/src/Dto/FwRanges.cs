/*
 * Parses a comma-separated list of firmware version ranges, such as "[1.0; 2.0), (min; 0.5]", into
 * VerRangeBase items and tells whether a version falls into any of them. Each range is "lower;
 * upper". The lower side opens with '[' and a version, or with '(' and min or ∞. The upper side
 * ends with ']' or ')' after a version, or with ')' after max or ∞. Any malformed piece makes the
 * constructor throw. FwMin and FwMax sum the bounds up into one pair for callers that keep only a
 * min and a max.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;

namespace MellaVan.Data.Dto {
    public class FwRanges {
        /// <summary>
        /// Built on the first ToString call and kept; Ranges cannot change after construction, so
        /// the cached text stays valid.
        /// </summary>
        string _toString;
        
        public FwRanges(string str){
            if (str == null) {
                throw new ArgumentNullException("str");
            }
            var mrs = str.Split(',');
            var ls = new List<VerRangeBase>();
            foreach (var mr in mrs) {
                // Each piece must contain exactly one ';'.
                var mrn = mr.Trim().Split(';');
                if (mrn.Length != 2) {
                    throw new FwRangeFormatException(Helper.Fill("{0}", mr));
                }
                Version min = null, max = null;
                var tMaxInclusive = false;
                var minstr = mrn[0].Trim();
                char minc = minstr.Length > 0 ? minstr[0] : '\0';
                if (minstr.Length == 0 || (minc != '[' && minc != '(')) {
                    throw new FwRangeFormatException(Helper.Fill("{0}, only '[', '(' parentheses allowed", minstr));
                }
                minstr = minstr.Substring(1).Trim();
                if (Helper.IsEmpty(minstr)) {
                    throw new FwRangeFormatException(Helper.Fill("min version is blank, '{0}' (must be set to 'min' or '∞')", mr));
                } else if (Helper.StrCmpI(minstr, "min") || minstr == "∞") {
                    if (minc != '(') {
                        throw new FwRangeFormatException(Helper.Fill("min version is infinity, only '(' parentheses allowed, '{0}'", mr));
                    }
                } else {
                    if (minc != '[') {
                        throw new FwRangeFormatException(Helper.Fill("min version is set, only '[' parentheses allowed, '{0}'", mr));
                    }
                    // A finite lower bound is always inclusive. FwMin keeps the smallest one met
                    // so far, so "[1.0; 2.0), [0.8; 1.0]" ends with FwMin 0.8.
                    min = new Version(minstr);
                    if (this.FwMin == null || this.FwMin > min) {
                        FwMin = min;
                    }
                }

                var maxstr = mrn[1].Trim();
                char maxc = maxstr.Length > 0 ? maxstr[maxstr.Length - 1] : '\0';
                if (maxc != ']' && maxc != ')') {
                    throw new FwRangeFormatException(Helper.Fill("{0}, only ']', ')' parentheses allowed", maxstr));
                }
                maxstr = maxstr.Substring(0, maxstr.Length - 1).Trim();
                if (Helper.IsEmpty(maxstr)) {
                    throw new FwRangeFormatException(Helper.Fill("max version is blank, '{0}' (must be set to 'max' or '∞')", mr));
                } else if (Helper.StrCmpI(maxstr, "max") || maxstr == "∞") {                    
                    //Верхняя граница ∞         
                    if (maxc != ')') {
                        throw new FwRangeFormatException(Helper.Fill("max version is infinity, only ')' parentheses allowed, '{0}'", mr));
                    }
                    // An open upper bound clears FwMax.
                    FwMax = null;
                } else {
                    max = new Version(maxstr);
                    // Only a finite upper bound can be inclusive; an open one leaves tMaxInclusive
                    // false.
                    tMaxInclusive = maxc == ']';
                    // For "[1.0; 2.0), (min; 0.5]", FwMax becomes 2.0 and stays there because 0.5
                    // is smaller. FwMin is 1.0, since the second range has no lower bound.
                    if(FwMax == null || FwMax < max){
                        FwMax = max;
                    }
                }

                //Если обе границы заданы, то upper должен быть >= lower
                if (min != null && max != null && min > max) {
                    throw new FwRangeFormatException(Helper.Fill("min > max  '{0}'", mr));
                }

                //Обе рамки не являются ∞
                if (min == null && max == null) {
                    // A range unbounded on both sides is rejected, so every item limits something.
                    throw new FwRangeFormatException(Helper.Fill("infinity range '{0}'", mr));
                }
                // For example, "[1.0; 2.0)" becomes VerRangeBase(1.0, 2.0, false).
                ls.Add(new VerRangeBase(min, max, tMaxInclusive));
            }
            Ranges = ls.ToArray();

            //Пустой fw range - это ошибка
            if (Ranges.Length == 0){
                throw new Exception(Helper.Fill("FwRange is empty '{0}'", str));
            }
        }

        public VerRangeBase[] Ranges { get; private set; }

        public Version FwMin { get; private set; }

        public Version FwMax { get; private set; }

        /// <summary>
        /// True when at least one range accepts fwVer.
        /// </summary>
        public bool IsSupported(Version fwVer) {
            return this.Ranges.FirstOrDefault(o => o.IsSupported(fwVer)) != null;
        }

        public override string ToString() {
            if(_toString == null){
                if(Helper.IsEmpty(Ranges)){
                    _toString = "Empty";
                }else {
                    _toString = Helper.Join(Ranges.Select(o => o.ToString()).ToArray(), ", ");
                }
            }
            return _toString;
        }


        /// <summary>
        /// Private nested type, so outside code can catch it only as Exception; its message gets a
        /// fixed prefix.
        /// </summary>
        class FwRangeFormatException : Exception {
            public FwRangeFormatException(string msg)
                : base("FwRange format error: " + msg) {
            }
        }
    }
}
