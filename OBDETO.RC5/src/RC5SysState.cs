/*
 * Holds one device system-state snapshot read from XML: a flat array of values keyed by bucket
 * (DS) and element (DP), plus the device time and a platform flag. GetVal looks up one value and,
 * for some keys, derives or replaces it. Missing sensor-simulator entries in bucket 3 are computed
 * from the packed word at 3/12, and port-line states 8/95..100 without a string are decoded from
 * 8/32. A debug-only path counts zero items from 12/42, and three range checks swap raw readings
 * for int.MinValue. The string overload parses both keys and delegates, and Clone rebuilds the
 * array from per-item clones.
 */
#region using

using System;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;

#endregion

namespace OBDETO.RC5
{

    #region SysState ---------------------------------------------------------

    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public class RC5SysState : RC5ResponseBase, ICMSysState
    {
        /// <summary>
        /// Shared by the XmlRoot attribute below, so the root element name is defined in one place.
        /// </summary>
        public const string ROOT_TAG = "SysState";

        #region Public Methods

        /// <summary>
        /// 	Выдает последовательности данных состояния измерителя.
        /// </summary>
        /// <param name = "ds">Номер бакета состояния прибора.</param>
        /// <param name = "dp">Номер элемента состояния (состав сессии зависит от бакета состояния, задается в файле параметров x510.par.)</param>
        /// <param name="buildType"> </param>
        public ICMVal GetVal(int ds, int dp, eBuildTypes buildType)
        {
            RC5Val res = null;
            // Only the first item with a matching DS/DP pair is used; later duplicates are
            // ignored.
            var valtmp = Values.FirstOrDefault(o => o.DS == ds && o.DP == dp);

            if (valtmp == null)
            {
                #region Номер теста сенсора-симулятора

                // Derivation happens only when no stored item exists for the key. Dp 2012 and 2013
                // fall to the default branch and yield 0.
                if (ds == 3 && dp >= 2000 && dp <= 2013)
                {
                    var ssmode = Values.FirstOrDefault(o => o.DS == 3 && o.DP == 12);
                    if (ssmode != null)
                    {
                        // The low 16 bits are the mode flags and bits 23..16 the timeout, e.g.
                        // 0x00051234 gives mode 0x1234 and timeout 5.
                        var modes = new OBDETO.RC5.Settings.RC5SensorSimSettings.tagMode()
                                    {Data = (ushort) (ssmode.AsDword & 0x0000ffff)};
                        //bit 15..0 = wMode
                        var timeOut = (ushort) ((ssmode.AsDword >> 0x10) & 0xff);
                        // bit 23..16 = nTimeOut (die s)

                        int value = 0;
                        switch (dp)
                        {
                            case 2000:
                                value = modes.NumTests + 1;
                                break;
                            case 2001:
                                value = modes.CurrZero ? 1 : 0;
                                break;
                            case 2002:
                                value = modes.UabcZero ? 1 : 0;
                                break;
                            case 2003:
                                value = modes.UrstZero ? 1 : 0;
                                break;
                            case 2004:
                                value = modes.SimDriver ? 1 : 0;
                                break;
                            case 2005:
                                value = modes.CountedIn ? 1 : 0;
                                break;
                            case 2006:
                                value = modes.RunTestN ? 1 : 0;
                                break;
                            case 2007:
                                value = modes.Active ? 1 : 0;
                                break;
                            case 2008:
                                value = modes.ChangeMode ? 1 : 0;
                                break;
                            case 2009:
                                value = modes.UseTimeCt ? 1 : 0;
                                break;
                            case 2010:
                                value = modes.SimEvents ? 1 : 0;
                                break;
                            case 2011:
                                // Reports the timeout plus one while active, so timeout 5 gives 6,
                                // and 0 when inactive.
                                value = modes.Active ? timeOut + 1 : 0;
                                break;
                            default:
                                break;
                        }
                        // The derived value is returned fresh and is not added to Values.
                        return new RC5Val(ds, dp, value);
                    }
                }

                #endregion

                // Null is returned when the key is absent and either 3/12 is missing or the key is
                // outside the simulator range.
                return null;
            }

            #region Состояния портов-дискретов

            // Decoding applies only when the stored item exists and carries no string; an item
            // with a string goes on to the checks below unchanged.
            if (ds == 8 && dp >= 95 && dp <= 100 && valtmp.AsString == null)
            {
                var val = Values.FirstOrDefault(o => o.DS == 8 && o.DP == 32);
                if (val != null)
                {
                    var lines = new tagPortLines {Data = val.AsDword};
                    uint value = 0;
                    switch (dp)
                    {
                        case 95:
                            value = lines.DTR;
                            break;
                        case 96:
                            value = lines.RTS;
                            break;
                        case 97:
                            value = lines.DSR;
                            break;
                        case 98:
                            value = lines.CTS;
                            break;
                        case 99:
                            value = lines.DCD;
                            break;
                        case 100:
                            value = lines.RI;
                            break;
                        default:
                            break;
                    }
                    // The line state is read as uint and handed back as int.
                    return new RC5Val(ds, dp, (int) value);
                }
                // Null here even though an item for 8/95..100 exists, because the packed line word
                // 8/32 is absent.
                return null;
            }

            #endregion

            // Annulate measurement state.
            if (buildType == eBuildTypes.Debug && valtmp.DS == 12 && valtmp.DP == 42)
            {
                // Each consecutive zero item from 12/42 adds one. If 42 and 43 are zero and 44 is
                // 5, state goes 2, then 3, stops at 44 and returns 3. A nonzero 42 returns 1.
                int state = 1;
                while (valtmp != null && valtmp.AsDword == 0)
                {
                    state++;
                    // Stops at DP 46. If 42 through 46 are all zero, state reaches 6 and null is
                    // returned.
                    if (valtmp.DP > 45)
                        break;

                    // The walk also ends when the next DP has no item, since valtmp becomes null.
                    valtmp = Values.Where(
                        o =>
                        o.DS == valtmp.DS
                        && o.DP == valtmp.DP + 1).
                        FirstOrDefault();
                }
                // A state of 2..4 means that many minus one leading zero items; larger counts
                // yield null. This result is returned directly.
                res = state <= 4 ? new RC5Val(state) : null;
                return res;
            }
            // Out-of-range sentinel checks: a matching reading is replaced by a value carrying
            // int.MinValue instead of the raw reading. They run only when the debug lookup did
            // not apply.
            if (valtmp.DS == 6 && valtmp.DP == 20) // if nNogoCur(U) set to MinValue
            {
                unchecked
                {
                    // Read as unsigned, so any reading above 100 is replaced.
                    uint vt = valtmp.AsDword;
                    if (vt < 0 || vt > 100)
                        return new RC5Val(int.MinValue);
                }
            }
            else
                if (valtmp.DS == 2 && valtmp.DP == 68) // if Осредн. начальное время между тактами генератора tclk вывода tRST to MinValue
                {
                    unchecked
                    {
                        uint vt = valtmp.AsDword;
                        // Only the exact value 0xb4 is replaced; every other reading passes
                        // through.
                        if (vt == 0xb4)
                            return new RC5Val(int.MinValue);
                    }
                }
                else
                    if (valtmp.DS == 2 && valtmp.DP == 69) // if Осредн. временной интервал между срабатываяим схем compv и tRST to MinValue
                    {
                        unchecked
                        {
                            // Read as signed: readings from -255 to 254 pass, while 255 or -256
                            // are replaced.
                            int vt = valtmp.AsInt;
                            if (vt >= 0xff || vt < -0xff)
                                return new RC5Val(int.MinValue);
                        }
                    }

            // The stored item itself is returned, so changes to it affect this snapshot.
            res = valtmp;

            return res;
        }

        public ICMVal GetVal(string ds, string dp, eBuildTypes buildType)
        {
            // Both keys must be decimal integers; int.Parse throws on anything else.
            return GetVal(int.Parse(ds), int.Parse(dp), buildType);
        }

        public RC5SysState Clone()
        {
            // MemberwiseClone copies DevTime and IsLinux, and at first shares the Values array
            // reference.
            var res = (RC5SysState)MemberwiseClone();
            // A null Values array stays null in the clone; otherwise the clone gets a new array of
            // per-item clones.
            if (Values != null)
                res.Values = Values.Select(o => o.Clone()).ToArray();
            return res;
        }

        #endregion

        #region Serializable fields

        /// <summary>
        /// 	Item returned at request of SysState
        /// </summary>
        [XmlAttribute("SysTime")]
        public DateTime DevTime { get; set; }

        /// <summary>
        /// 	Platform. false - Windows, true - Linux.
        /// </summary>
        [XmlAttribute("Linux")]
        public bool IsLinux { get; set; }

        /// <summary>
        /// Serialized as a Values element with one "i" child per item.
        /// </summary>
        [XmlArray("Values")]
        [XmlArrayItem("i")]
        public RC5Val[] Values { get; set; }
        #endregion
    }

    #endregion
}
