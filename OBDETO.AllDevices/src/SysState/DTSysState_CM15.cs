/*
 * Supplies the CM15 system-state grid, replacing the generic cell value for some nodes with one
 * computed here. GetCustomValInfo decides per node among selector positions derived from a switch
 * node, timestamps joined from two data points, scaled values, status names, and a hardware
 * revision found from the serial number; it returns null to leave the node to the base class.
 * CreateEditCell and UpdateEditCell call it for each cell and fall back to the base methods on
 * null. The constructor loads user-defined names from the first recloser-kind device when the edit
 * mode allows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.AllDevices.Base;
using OBDETO.CM15;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;

namespace OBDETO.AllDevices.SysState
{
    internal class DTSysState_CM15 : DTBase
    {
        public DTSysState_CM15(List<vCMInfo> cms, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(cms, meta, devMode, buildType, editMode)
        {
            // User-defined names are read only in default or recloser-compare mode, from the first
            // device whose data is of recloser kind, and only when that recloser has a database.
            if (cms.Count > 0 && editMode.In(default(eStngsEditMode), eStngsEditMode.RecloserCompare))
            {
                vCMInfo rc = cms.FirstOrDefault(o => o.Data != null && o.Data.Kind == eCMSettingsKinds.ReclRecloser);
                if (rc != null && rc.Recloser.Db != null)
                    UDNames = rc.Data.GetUDNames(rc.Recloser);
            }
        }

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.CM15; }
        }

        public override eSysStructs RootStructType
        {
            get { return eSysStructs.SysState_CM15; }
        }

        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.SysState_CM15; }
        }

        /// <summary>
        /// rcType is ignored: every recloser type shares the one preloaded system-state tree.
        /// </summary>
        public override StructTree GetProfileTree(int rcType)
        {
            return StructTreeCache.GetPreloded(eSysStructs.SysState_CM15, DevSeries);
        }

        /// <summary>
        /// Maps each virtual time DP to the pair of DPs whose values form it; in ToDateTime the low
        /// DP supplies seconds and the high DP microseconds, so DP 1005 is built from DPs 30 and
        /// 31.
        /// </summary>
        static readonly Dictionary<int, LoHiDPs> timeVirtDP_x_LowHiDPs = new Dictionary<int, LoHiDPs>
        {
            {1001, new LoHiDPs(21, 22)},
            {1002, new LoHiDPs(23, 24)},
            {1003, new LoHiDPs(25, 26)},
            {1004, new LoHiDPs(27, 28)},
            {1005, new LoHiDPs(30, 31)},
            {1011, new LoHiDPs(35, 36)},
            {1012, new LoHiDPs(37, 38)},
            {1013, new LoHiDPs(39, 40)},
            {1014, new LoHiDPs(46, 47)},
            {1015, new LoHiDPs(48, 49)},
            {1021, new LoHiDPs(53, 54)},
            {1022, new LoHiDPs(55, 56)},
            {1023, new LoHiDPs(57, 58)},
            {1024, new LoHiDPs(61, 62)},
            {1025, new LoHiDPs(63, 64)},
        };

        /// <summary>
        /// Turns a switch position into the value of a virtual selector DP: an index for 1001 and a
        /// flag for 1002 to 1004. For example, position 11 gives 5 for DP 1001, and position 9
        /// gives true for DP 1004. Unlisted positions give 0 for 1001 and false for the others; any
        /// other DP throws.
        /// </summary>
        static object GetSelectorValue(int dp, int selectorPosition)
        {
            switch (dp)
            {
                case 1001: // 001 Source Selector
                    switch (selectorPosition)
                    {
                        case 3: return 0;
                        case 4: return 1;
                        case 5: return 2;
                        case 6: return 3;
                        case 7: return 4;
                        case 11: return 5;
                        case 12: return 6;
                        case 13: return 7;
                        case 14: return 8;
                        case 15: return 9;
                        default: return 0;
                    }
                case 1002: // 002 PT on Bus Selector
                    return selectorPosition == 6;
                case 1003: // 003 Battery Check Selector
                    return selectorPosition == 5;
                case 1004: // 004 Control Power Selector
                    return (selectorPosition == 1)
                        || (selectorPosition >= 8 && selectorPosition <= 15);
            }
            throw new ArgumentException("Unknown virtual selector DP={0}".Fill(dp));
        }

        /// <summary>
        /// Seconds count from the Unix epoch in UTC. Microseconds are cut to whole milliseconds by
        /// integer division, so 1999 adds 1 ms. The result is returned in local time.
        /// </summary>
        static DateTime ToDateTime(uint secs, uint microsecs)
        {
            DateTime res = new DateTime(1970, 01, 01, 00, 00, 00, 00, DateTimeKind.Utc);
            res = res.AddSeconds(secs);
            res = res.AddMilliseconds(microsecs / 1000);
            res = res.ToLocalTime();
            return res;
        }

        /// <summary>
        /// Returns null when the node has no custom value, and initialValue is then null too.
        /// Otherwise initialValue is the computed value or, when the stored value is a pending
        /// change, that change's UI value, which for selectors is run through the same position
        /// mapping.
        /// </summary>
        internal static UIValInfo GetCustomValInfo(StructTreeNode n, ICMSettings settings, vCMInfo cm, Version fwVer, StructTree tree, Metabase meta, eLangs lang, out object initialValue)
        {
            UIValInfo valInfo = null;
            initialValue = null; // default как для usual val
            if (settings != null)
            {
                // Selector DPs 1001 to 1004 have no stored value of their own and are derived from
                // DP 21 of the same data source; if that node or its value is missing, null is
                // returned. Other DPs of this source go on to the generic checks below.
                if (n.iLastDS == 2002) { // SysState DataSource CM-15
                    if (n.iLastDP >= 1001 && n.iLastDP <= 1004)
                    {
                        var st = tree.Nodes.FirstOrDefault(o => o.iLastDS == 2002 && o.iLastDP == 21);
                        if (st != null)
                        {
                            var lastSwitch = settings.GetVal(st, fwVer);
                            if (lastSwitch != null)
                            {
                                valInfo = new UIValInfo(null, GetSelectorValue((int)n.iLastDP, lastSwitch.AsInt));
                                initialValue = valInfo.Value;
                                if (lastSwitch is ICMValChange)
                                {
                                    initialValue = GetSelectorValue((int)n.iLastDP, Convert.ToInt32((lastSwitch as ICMValChange).CMUIValue));
                                }
                            }
                        }
                        return valInfo;
                    }
                }
                else if (n.iLastDS == 2012
                    && n.iLastDP != null
                    && timeVirtDP_x_LowHiDPs.ContainsKey((int)n.iLastDP))
                {
                    LoHiDPs dps = timeVirtDP_x_LowHiDPs[(int)n.iLastDP];
                    var loVal = (settings as ICMSysState).GetVal((int)n.iLastDS, dps.loDP);
                    var hiVal = (settings as ICMSysState).GetVal((int)n.iLastDS, dps.hiDP);
                    if (loVal != null && hiVal != null)
                    {
                        DateTime val = ToDateTime(loVal.AsDword, hiVal.AsDword);
                        valInfo = new UIValInfo("G", val);
                        initialValue = valInfo.Value;
                    }
                    return valInfo;
                }

                ICMVal iVal = settings.GetVal(n, fwVer);
                if (iVal != null)
                {
                    if (n.iLastDS == 2016
                        && n.iLastDP != null
                        && n.iLastDP.Value.In(17, 18, 19, 20, 21, 22, 23,
                                                  38, 39, 40, 41, 42, 43, 44, 45,
                                                  46, 47, 48, 49))
                    {
                        // Raw values are scaled by 0.001 and rounded to four places, then shown
                        // with as many decimals as the node's scale, or none; for example, raw
                        // 1500 with scale 1 gives 1.5.
                        double val = Math.Round((double)iVal.AsDouble * 0.001, 4);
                        valInfo = new UIValInfo("F" + (n.GetScale(fwVer) ?? 0), val);
                    }
                    else if (n.iLastDS == 2002
                        && n.iLastDP != null
                        && n.iLastDP.Value.In(7, 8, 9))
                    {
                        EnumType statuses = meta.GetSysEnum(eDevSeries.CM15, eSysEnums.XST_CM_STATUSES);
                        string val = null;
                        // Values above 1 show the name of value 1 followed by the raw number in
                        // brackets, so 3 shows that name and (3); 0 and 1 show their own names.
                        if (iVal.AsInt > 1)
                            val = "{0}({1})".Fill(statuses.GetValueName(1, lang), iVal.AsInt);
                        else
                            val = statuses.GetValueName(iVal.AsInt, lang);
                        valInfo = new UIValInfo(null, val);
                    }
                    else if (n.iLastDS == 2009
                        && n.iLastDP != null && n.iLastDP == 4
                        && cm != null && cm.Recloser != null && cm.Recloser.iDeviceId != null)
                    {
                        UInt32 serialNumber = cm.Recloser.iDeviceId.Value;
                        // The revision comes from the serial-number range that the device id falls
                        // in; with no match the node gets no custom value.
                        eCM15Revision? revisionByBuildInfo = CM15_SN_Range.FindRevision(serialNumber);
                        if (revisionByBuildInfo != null)
                        {
                            int revision = (int) revisionByBuildInfo;
                            valInfo = new UIValInfo(null, revision);
                        }
                    }

                    if (valInfo != null)
                    {
                        initialValue = valInfo.Value;
                        if (iVal is ICMValChange)
                        {
                            initialValue = (iVal as ICMValChange).CMUIValue;
                        }
                    }
                }
            }

            return valInfo;
        }

        /// <summary>
        /// A custom value is written to the row and carried into a new cell along with its format;
        /// otherwise the base builds the cell.
        /// </summary>
        protected override vEditCell CreateEditCell(StructTreeNode n, DataRow row, string columnName, int blockId, ICMSettings settings, vCMInfo cm, Version fwVer, StructTree tree)
        {
            object initialValue;
            UIValInfo custom = GetCustomValInfo(n, settings, cm, fwVer, tree, Meta, Lang, out initialValue);
            if (custom != null)
            {
                row[columnName] = custom.Value;
                int rowId = (int)row["RowId"];
                return new vEditCell(rowId, cm.Id, blockId, cm.Recloser.RCType, fwVer, n, columnName, initialValue,
                    custom.Value, custom.Format, IsCMCellsNotEditable(cm));
            }
            return base.CreateEditCell(n, row, columnName, blockId, settings, cm, fwVer, tree);
        }

        protected override void UpdateEditCell(StructTreeNode n, DataRow row, string columnName, int blockId, ICMSettings settings, vCMInfo cm, Version fwVer, StructTree tree)
        {
            object initialValue;
            UIValInfo custom = GetCustomValInfo(n, settings, cm, fwVer, tree, Meta, Lang, out initialValue);
            if (custom != null)
            {
                row[columnName] = custom.Value;
                var cell = GetCell(columnName, row);
                // Only the cell already created for this column and row is refreshed; nothing new
                // is built.
                cell.Reinitialize(custom.Value, initialValue, true, IsCMCellsNotEditable(cm));
            }
            else
            {
                base.UpdateEditCell(n, row, columnName, blockId, settings, cm, fwVer, tree);
            }
        }

        struct LoHiDPs
        {
            public int loDP, hiDP;
            public LoHiDPs(int low, int hi) { loDP = low; hiDP = hi; }
        }
    }
}
