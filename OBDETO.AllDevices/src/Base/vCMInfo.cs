/*
 * Holds what the settings views know about one device: its Id, recloser node, current settings
 * data, firmware version and function configuration. It also builds the device's column caption.
 * For settings read from the device in Default mode, the caption is the age of the data; otherwise
 * it is the recloser's name, with the feeder added in recloser-compare mode. The export variant
 * stands for imported settings instead of a device and always shows one fixed caption. BlockCounts
 * sums change, difference and error tallies over blocks and can merge other counters.
 */
using System;
using System.Collections.Generic;
using MellaVan.Data.Dto;
using OBDETO.Data.Nodes;
using CYDENOR.Common;
using OBDETO.Localization;
using MellaVan.Data;
using OBDETO.Data;

namespace OBDETO.AllDevices.Base
{
    public class vCMInfo
    {
        #region Constructors
        public vCMInfo(int id, RecloserNode recloser, ICMSettings data, Version fwVersion, CMFuncConf funcConf)
        {
            Id = id;
            Recloser = recloser;
            fData = data;
            FwVersion = fwVersion;
            FuncConf = funcConf;
        }
        #endregion

        #region Properties
        public int Id { get; private set; }
        public RecloserNode Recloser { get; private set; }
        ICMSettings fData;
        public virtual ICMSettings Data { get { return fData; } }
        public void SetData(ICMSettings data)
        {
            fData = data;
        }
        public Version FwVersion { get; protected set; }
        public CMFuncConf FuncConf { get; private set; }
        #endregion
        /// <summary>
        /// The timestamp path runs only for device-read data in Default mode, and when that data
        /// has no time for wko the result stays empty. Otherwise asHtml picks the markup form and
        /// plain mode uses the recloser's string.
        /// </summary>
        public virtual string GetCMCaption(eWellknownObjects wko, eLangs lang, bool asHtml, eStngsEditMode editMode)
        {
            string result = "";
            if (Data != null && Data.Kind == eCMSettingsKinds.From_CM && editMode == eStngsEditMode.Default)
            {
                DateTime? tm = Data.GetTime(wko);
                if (tm != null)
                {
                    TimeSpan? tz = Recloser.GetTimeZoneUtcOffset();
                    if(tm.Value.Kind == DateTimeKind.Utc)
                        tm = tm.Value.ToLocalTime(tz);

                    string str = asHtml ? T.html_0_1_ago.Get(lang) : T._0_1_ago.Get(lang);
                    // Elapsed time is measured against the recloser's clock: UTC now shifted by
                    // its offset, or the local clock when no offset is known. Only the largest
                    // nonzero unit is shown, so 1 day 3 hours gives 1 with the days text and
                    // 0:45:10 gives 45 minutes. A time in the future has negative parts and falls
                    // through to the seconds branch.
                    TimeSpan ts = (tz.HasValue ? DateTime.UtcNow.Add(tz.Value) : DateTime.Now).Subtract(tm.Value);
                    string strts = "";
                    if (ts.Days > 0)
                        strts = ((string)str).Fill(ts.Days, T.days.Get(lang));
                    else if (ts.Hours > 0)
                        strts = ((string)str).Fill(ts.Hours, T.hrs_.Get(lang));
                    else if (ts.Minutes > 0)
                        strts = ((string)str).Fill(ts.Minutes, T.min_.Get(lang));
                    else
                        strts = ((string)str).Fill(ts.Seconds, T.sec_.Get(lang));

                    // An online recloser shows only the age. An offline one shows the short time
                    // plus the age when the data is under a day old, and the full timestamp once a
                    // day or more has passed.
                    if (Recloser.Online)
                        result = strts;
                    else if (ts.Days == 0)
                        result = "{0} ({1})".Fill(tm.Value.ToShortTimeString(), strts);
                    else
                        result = tm.Value.ToString();
                }
            }
            else if (asHtml)
            {
                if (editMode == eStngsEditMode.Default)
                    result = "<size=+1><b>{0}</b></size>".Fill(Recloser);
                else
                    result = "<size=+1>{0}</size>".Fill(Recloser);
            }
            else
                result = Recloser.ToString();
            // This runs after any branch above, so in compare mode the feeder name in parentheses
            // follows the recloser name; it requires the recloser to have a database.
            if (editMode == eStngsEditMode.RecloserCompare && Recloser != null && Recloser.Db != null)
            {
                FeederNode feeder = Recloser.GetFeeder();
                result += " ({0})".Fill(feeder.Name);
            }
            return result;
        }
    }

    /// <summary>
    /// The base receives a dummy recloser built from the export, plus null data. Data is overridden
    /// so that it returns the export itself.
    /// </summary>
    class vCMExportInfo : vCMInfo
    {
        public readonly CMExport ExportData;

        public vCMExportInfo(int id, CMExport expData) : base(id, expData.CreateDummyRecloser(), null, expData.FirmwareVer, expData.FuncConf)
        {
            ExportData = expData;
        }

        public int RecloserType { get { return ExportData.RecloserType; } }
        public bool NodeExists(StructTreeNode node, bool skipPathFirstPart = true)
        {
            return ExportData.NodeExists(node, true, skipPathFirstPart);
        }
        public override ICMSettings Data { get { return ExportData; } }

        /// <summary>
        /// Ignores wko and editMode, so every imported column gets the same caption in lang, bold
        /// and enlarged for HTML.
        /// </summary>
        public override string GetCMCaption(eWellknownObjects wko, eLangs lang, bool asHtml, eStngsEditMode editMode)
        {
            string result = (asHtml ? "<size=+1><b>{0}</b></size>" : "{0}").Fill(T.Import.Get(lang));
            return result;
        }
    }

    /// <summary>
    /// Running totals: each CalcCounts or Add call adds to the current values and nothing resets
    /// them, so a fresh count needs a new instance.
    /// </summary>
    public sealed class BlockCounts
    {
        public int Changes { get; private set; }
        public int DifferFromCM { get; private set; }
        public int Errors { get; private set; }
        public int NotEditableErrors { get; private set; }

        public void CalcCounts(vBlock block, IEnumerable<vCell> cells)
        {
            int errCnt, neErrCnt;
            int chgCnt, diffCnt;
            block.CalcChangesAndDifferFromCM(cells, out chgCnt, out diffCnt);
            block.CalcErrorsCount(cells, out errCnt, out neErrCnt);
            Changes += chgCnt;
            DifferFromCM += diffCnt;
            Errors += errCnt;
            NotEditableErrors += neErrCnt;
        }

        /// <summary>
        /// Each key gets a counter the first time it is seen and then accumulates, so repeated
        /// calls for several blocks sum per key into counts.
        /// </summary>
        public static void CalcCounts(vBlock block, Dictionary<int, List<vCell>> dict, Dictionary<int, BlockCounts> counts)
        {
            foreach (var kvp in dict)
            {
                if (!counts.ContainsKey(kvp.Key))
                    counts.Add(kvp.Key, new BlockCounts());
                counts[kvp.Key].CalcCounts(block, kvp.Value);
            }
        }

        public void Add(BlockCounts cnts)
        {
            // A null counter adds nothing.
            if (cnts == null) return;
            Changes += cnts.Changes;
            DifferFromCM += cnts.DifferFromCM;
            Errors += cnts.Errors;
            NotEditableErrors += cnts.NotEditableErrors;
        }
    }
}
