/*
 * Holds protection configuration values for a CM18 object as a serializable settings document. The
 * constructors chain: the parameterless one stamps the current time and creates an empty value
 * list, the next sets the firmware version, and the last copies every ProtConf entry of a function
 * configuration and computes HasSide2. IsPathMatch and NodeFilter select protection entries by
 * path, and Clone gives the copy its own value list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM18.Settings
{
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public sealed class CM18ProtConfSettings : CM18BaseSettings
    {
        public const string ROOT_TAG = "CM18ProtConfSettings";
        private const string PATH_PREFIX = "ProtConf.";
        private const string PATHMARKER = ".ProtConf.";

        public CM18ProtConfSettings()
        {
            Time = DateTime.Now;
            Values = new List<CM18Val>();
        }

        public CM18ProtConfSettings(string fwVer)
            : this()
        {
            SetFwVer(fwVer);
        }

        /// <summary>
        /// The current time from the chained constructor is replaced by the source time, and each
        /// entry's Atom becomes VT. A null ProtConf throws.
        /// </summary>
        public CM18ProtConfSettings(OBDETO.Data.CMFuncConf funcConf, string fwVer)
            : this(fwVer)
        {
            SetTime(funcConf.Time);

            if (funcConf.ProtConf != null)
            {
                CM18Val cv;
                foreach (var rcv in funcConf.ProtConf)
                {
                    cv = new CM18Val()
                    {
                        DS = rcv.DS,
                        DP = rcv.DP,
                        VT = rcv.Atom,
                        Val = rcv.Val,
                    };
                    Values.Add(cv);
                }

                CalcHasSide2();
            }
            else
                throw new Exception("ProtConf is empty");
        }

        [XmlAttribute("HasSide2")]
        public bool HasSide2 { get; set; }

        /// <summary>
        /// XmlSerializer finds this method by naming convention and writes HasSide2 only when it is
        /// true.
        /// </summary>
        public bool ShouldSerializeHasSide2()
        {
            return HasSide2;
        }

        /// <summary>
        /// Wko == wkoMEASBREAKERCM18
        /// </summary>
        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.wkoMEASBREAKERCM18; }
        }

        public override string NodeFilter
        {
            get { return PATHMARKER; }
        }

        /// <summary>
        /// Используется для фильтра ProtConf значений из данных GetDataGpDs
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsPathMatch(string path)
        {
            // Returns true when the marker appears anywhere or the path begins with the prefix:
            // "A.ProtConf.x" and "ProtConf.x" match, while "XProtConf.x" and null do not.
            if (path != null && (path.Contains(PATHMARKER) || path.StartsWith(PATH_PREFIX)))
                return true;
            return false;
        }

        /// <summary>
        /// Sets HasSide2 when a value whose DP is dirMode has integer value 3075 and another value
        /// in the same DS, with a DP ending in switchOn, reads as true. The first such pair stops
        /// the scan, and a null list yields false.
        /// </summary>
        internal void CalcHasSide2()
        {
            if (this.Values != null)
            {
                foreach (var rcv in this.Values)
                {
                    if (Helper.StrCmpI(rcv.DP, "dirMode") && rcv.AsInt == 3075)
                    {
                        if (this.Values.Where(o => o.DS == rcv.DS && Helper.EndsWithI(o.DP, "switchOn")).Any(o => o.AsBool))
                        {
                            this.HasSide2 = true;
                            return;
                        }
                    }
                }
            }
            this.HasSide2 = false;
        }

        /// <summary>
        /// Creates a copy of this <see cref="CM18ProtConfSettings"/> instance
        /// </summary>
        /// <returns><see cref="CM18ProtConfSettings"/></returns>
        public CM18ProtConfSettings Clone()
        {
            // Values is replaced by CloneValues so the copy does not share its list with this
            // instance.
            var clone = (CM18ProtConfSettings)this.MemberwiseClone();
            clone.Values = this.CloneValues();
            return clone;
        }
        protected override CM18BaseSettings CloneInternal()
        {
            return this.Clone();
        }
    }
}
