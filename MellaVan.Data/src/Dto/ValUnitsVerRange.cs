/*
 * Pairs a time-span display configuration with a firmware version range and picks the range that
 * applies to a given version. GetRange returns the first matching range in the order given, so
 * overlapping ranges resolve by order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MellaVan.Data.DAL;
using CYDENOR.Common;

namespace MellaVan.Data.Dto
{
    sealed class ValUnitsVerRange : VerRangeBase
    {
        string fToString;

        public ValUnitsVerRange(TimeSpanEdit cfg, Version fwMin, Version fwMax) :
            base(fwMin, fwMax, true)
        {            
            Config = cfg;
        }

        internal TimeSpanEdit Config{ get; private set;}

        public static ValUnitsVerRange GetRange(Version fwVer, IEnumerable<ValUnitsVerRange> ranges)
        {
            foreach (var r in ranges)
            {
                if (fwVer == null)
                {
                    // A null firmware version matches only a range with no upper bound.
                    if (r.Max == null)
                        return r;                    
                }
                else
                if (r.Min == null || fwVer >= r.Min)
                {
                    // The minimum is inclusive and the maximum exclusive: version 2.0 misses [1.0;
                    // 2.0) and matches [2.0; null].
                    if (r.Max == null || fwVer < r.Max)
                        return r;
                }                
            }

            return null;
        }

        public override string ToString()
        {
            // The text is formatted on the first call and reused afterwards.
            if (fToString == null)
            {
                fToString = string.Format("[{0}; {1}] - {2} ({3})", this.Min, this.Max, Config.Format, Config.ValUnits);
            }

            return fToString;
        }
    }
}
