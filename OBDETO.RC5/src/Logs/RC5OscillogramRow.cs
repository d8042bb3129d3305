/*
 * Holds one sample of an oscillogram log: raw integer channels for three voltages and four
 * currents, a sample number and time, and 44 status flags, plus scaled float values derived from
 * the raw channels. LoadRecordsFromStorage reads a tab-separated file line by line, builds a row
 * for each line and keeps the rows whose first field matches the wanted oscillogram id. ToStorage
 * writes the same layout back. GetIntVals and GetBinVals fix the column order for writing, and the
 * private FromStorage reads the fields back in that order. The eDPBool and eDPMeas numbers map
 * structure-tree data points onto the same fields. The scaled values are filled only by
 * SetFloatValues, so it must run before ToVisualTableRow or GetFloat if their results are to be
 * nonzero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// One oscillogram sample. It holds the raw integer channels, the scaled values set by
    /// SetFloatValues, and 44 binary flags. It is stored as one tab-separated line.
    /// </summary>
    [Serializable]
    public class RC5OscillogramRow: RC5BaseLogRec, IOscillogramRow
    {
        /// <summary>
        /// Identifier of the oscillogram this sample belongs to. It is written as the first storage
        /// field, and LoadRecordsFromStorage compares it with the wanted id to keep only matching
        /// lines. It is left out of the XML form.
        /// </summary>
        [XmlIgnore]
        public uint OscId { get; set; }
      
        #region [Основные количественные параметры]

        /// <summary>
        /// Sample number within the oscillogram. It is the first of the nine integer storage
        /// columns and is also copied to the Number column of the visual table.
        /// </summary>
        [XmlAttribute("N")]
        public int Number { get; set; }
       
        /// <summary>
        /// Raw sample time. FromStorage derives both TimeMs and the display Time from it, so it
        /// must be set before either of them means anything.
        /// </summary>
        [XmlAttribute("SmTime")]
        public uint SampleTime { get; set; }
       
        /// <summary>
        /// Set only by FromStorage, as SampleTime divided by 1000. For example, 2500 gives 2.5.
        /// </summary>
        [XmlIgnore]
        public double TimeMs { get; private set; }

        /// <summary>
        /// Raw voltage of channel A as read from storage. SetFloatValues multiplies it by the
        /// caller's voltage factor to give Ua.
        /// </summary>
        [XmlAttribute("Ua")]
        public int iUa { get; set; }

        /// <summary>
        /// Scaled values stay 0 until SetFloatValues is called.
        /// </summary>
        [XmlIgnore]
        public float Ua { get; private set; }

        [XmlAttribute("Ub")]
        public int iUb { get; set; }

        [XmlIgnore]
        public float Ub { get; private set; }

        [XmlAttribute("Uc")]
        public int iUc { get; set; }

        [XmlIgnore]
        public float Uc { get; private set; }

        /// <summary>
        /// Raw current of channel A. SetFloatValues halves it, so a raw 7 gives Ia of 3.5.
        /// </summary>
        [XmlAttribute("Ia")]
        public int iIa { get; set; }

        [XmlIgnore]
        public float Ia { get; private set; }

        [XmlAttribute("Ib")]
        public int iIb { get; set; }

        [XmlIgnore]
        public float Ib { get; private set; }

        [XmlAttribute("Ic")]
        public int iIc { get; set; }

        [XmlIgnore]
        public float Ic { get; private set; }

        /// <summary>
        /// Raw In channel, the last of the nine stored integers, at field index 9 of a stored line.
        /// It is halved like the other currents.
        /// </summary>
        [XmlAttribute("In")]
        public int iIn { get; set; }

        [XmlIgnore]
        public float In { get; private set; }

        /// <summary>
        /// First flag. It is at position 0 in GetBinVals, is data point 1 in eDPBool, and sits at
        /// index 10 of a stored line.
        /// </summary>
        [XmlAttribute("Closed")]
        public bool Closed { get; set; }

        [XmlAttribute("Dummy")]
        public bool DummyOn { get; set; }

        [XmlAttribute("Remote")]
        public bool RemoteOn { get; set; }

        [XmlAttribute("Lockout")]
        public bool Lockout { get; set; }

        [XmlAttribute("ARInitiated")]
        public bool ARInitiated { get; set; }

        [XmlAttribute("ProtActive")]
        public bool ProtActive { get; set; }

        [XmlAttribute("RCDoorOpen")]
        public bool RCDoorOpen { get; set; }

        [XmlAttribute("RCMFault")]
        public bool CMFault { get; set; }

        [XmlAttribute("Malf")]
        public bool Malf { get; set; }

        [XmlAttribute("Warn")]
        public bool Warn { get; set; }

        [XmlAttribute("Prot")]
        public bool ProtOn { get; set; }

        [XmlAttribute("AR")]
        public bool AROn { get; set; }

        [XmlAttribute("EF")]
        public bool EFOn { get; set; }

        [XmlAttribute("SEF")]
        public bool SEFOn { get; set; }

        [XmlAttribute("LL")]
        public bool HLOn { get; set; }

        [XmlAttribute("ABR")]
        public bool ABROn { get; set; }

        [XmlAttribute("Grp1")]
        public bool Grp1On { get; set; }

        [XmlAttribute("Grp2")]
        public bool Grp2On { get; set; }

        [XmlAttribute("Grp3")]
        public bool Grp3On { get; set; }

        [XmlAttribute("Grp4")]
        public bool Grp4On { get; set; }

        [XmlAttribute("UD1")]
        public bool UD1On { get; set; }

        [XmlAttribute("UD2")]
        public bool UD2On { get; set; }

        [XmlAttribute("UD3")]
        public bool UD3On { get; set; }

        [XmlAttribute("UD4")]
        public bool UD4On { get; set; }

        [XmlAttribute("UD5")]
        public bool UD5On { get; set; }

        [XmlAttribute("UD6")]
        public bool UD6On { get; set; }

        [XmlAttribute("UD7")]
        public bool UD7On { get; set; }

        [XmlAttribute("UD8")]
        public bool UD8On { get; set; }

        [XmlAttribute("UD9")]
        public bool UD9On { get; set; }

        [XmlAttribute("UD10")]
        public bool UD10On { get; set; }

        [XmlAttribute("UD11")]
        public bool UD11On { get; set; }

        [XmlAttribute("UD12")]
        public bool UD12On { get; set; }

        [XmlAttribute("IOIInp1")]
        public bool IOIInp1On { get; set; }

        [XmlAttribute("IOIInp2")]
        public bool IOIInp2On { get; set; }

        [XmlAttribute("IOIInp3")]
        public bool IOIInp3On { get; set; }

        [XmlAttribute("IOIInp4")]
        public bool IOIInp4On { get; set; }

        [XmlAttribute("IOIInp5")]
        public bool IOIInp5On { get; set; }

        [XmlAttribute("IOIInp6")]
        public bool IOIInp6On { get; set; }

        [XmlAttribute("IOIInp7")]
        public bool IOIInp7On { get; set; }

        [XmlAttribute("IOIInp8")]
        public bool IOIInp8On { get; set; }

        [XmlAttribute("IOIInp9")]
        public bool IOIInp9On { get; set; }

        [XmlAttribute("IOIInp10")]
        public bool IOIInp10On { get; set; }

        [XmlAttribute("IOIInp11")]
        public bool IOIInp11On { get; set; }

        /// <summary>
        /// Last flag. It is at position 43 in GetBinVals, is data point 44 in eDPBool, and sits at
        /// index 53 of a stored line, which is why flags are read only from lines with at least 54
        /// fields.
        /// </summary>
        [XmlAttribute("IOIInp12")]
        public bool IOIInp12On { get; set; }

        #endregion

        protected override bool EnumColumnsAsInt => true;

        /// <summary>
        /// Selects the structure type whose tree describes this record's columns. GetRecTree passes
        /// it on to the cache lookup.
        /// </summary>
        protected override eSysStructs GetRecStructType() => eSysStructs.StructOscillRCU;                

        /// <summary>
        /// Looks up the tree through StructTreeCache for this structure type, with an unspecified
        /// device series and the given metabase.
        /// </summary>
        protected override StructTree GetRecTree(Metabase meta) =>
            StructTreeCache.Get(GetRecStructType(), eDevSeries.SeriesUnspecified, meta);

        /// <summary>
        /// Order is the storage column order after OscId: 9 values. FromStorage reads them back in
        /// the same order.
        /// </summary>
        private int[] GetIntVals()
        {
            // SampleTime is cast to int here so that all nine values fit one array. ToStorage
            // writes them as fields 1 to 9 in exactly this order.
            var ints = new int[]{
                Number, (int)SampleTime, iUa, iUb, iUc, iIa, iIb, iIc, iIn
            };

            return ints;
        }

        /// <summary>
        /// Order must match the FromStorage read sequence and eDPBool. Reordering shifts every
        /// stored flag.
        /// </summary>
        internal bool[] GetBinVals()
        {
            // Holds 44 entries. The entry at index k is data point k+1 in eDPBool and field k+10
            // of a stored line. For example, UD1On is at index 20, is data point 21, and is
            // written to field 30.
            var bools = new bool[]{
                Closed,
                DummyOn,
                RemoteOn,
                Lockout,
                ARInitiated,
                ProtActive,
                RCDoorOpen,
                CMFault,
                Malf,
                Warn,
                ProtOn,
                AROn,
                EFOn,
                SEFOn,
                HLOn,
                ABROn,
                Grp1On,
                Grp2On,
                Grp3On,
                Grp4On,
                UD1On,
                UD2On,
                UD3On,
                UD4On,
                UD5On,
                UD6On,
                UD7On,
                UD8On,
                UD9On,
                UD10On,
                UD11On,
                UD12On,
                IOIInp1On,
                IOIInp2On,
                IOIInp3On,
                IOIInp4On,
                IOIInp5On,
                IOIInp6On,
                IOIInp7On,
                IOIInp8On,
                IOIInp9On,
                IOIInp10On,
                IOIInp11On,
                IOIInp12On
            };

            return bools;
        }

        /// <summary>
        /// Line layout: OscId, 9 integers, then 44 flag fields, all tab-separated, giving 54 fields
        /// in total. A false flag is written as an empty field rather than "0". This keeps the line
        /// short, and FromStorage reads an empty field back as false.
        /// </summary>
        public override string ToStorage(string providerVer)
        {
            var sb = new StringBuilder();
            // The id goes first with no leading tab, so a stored line begins with the value that
            // FromStorage compares against the wanted oscillogram.
            sb.Append(OscId);
            var ints = GetIntVals();
            // Each integer is preceded by a tab, which places the nine integers at fields 1 to 9.
            for (int i = 0; i < ints.Length; i++)
            {
                sb.Append('\t');
                sb.Append(ints[i]);
            }

            var bools = GetBinVals();
            // A tab is written for every flag whether it is set or not, so the field count stays
            // at 54. A row with only Closed set ends in "1" followed by 43 tabs, and a row with no
            // flags set ends in 44 tabs.
            for (int i = 0; i < bools.Length; i++)
            {
                sb.Append('\t');
                if (bools[i])
                {
                    sb.Append(bools[i] ? "1" : "0");
                }
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// With emptyIsZero, an empty field means false. Otherwise any nonzero integer is true, and
        /// text that is not a number throws.
        /// </summary>
        static bool ParseBool(ref string str, bool emptyIsZero = false)
        {
            // Helper.IsEmpty is consulted only when emptyIsZero is set. Every call in FromStorage
            // passes true, so empty flag fields never reach int.Parse.
            if (emptyIsZero && Helper.IsEmpty(str))
                return false;

            // A field such as "1" or "-3" gives true, and "0" gives false. Text that is not an
            // integer makes int.Parse throw, and FromStorage wraps that exception with the line.
            return int.Parse(str) != 0;
        }
        
        /// <summary>
        /// Loads with no expected id, so OscId is taken from the first field.
        /// </summary>
        public override bool FromStorage(string str, bool withSysColumns, DateTime? dateFrom, DateTime? dateTo) =>
            FromStorage(str, null);

        /// <summary>
        /// The fields from startIdx on are one stored row line.
        /// </summary>
        protected override bool FromStorage(string[] parts, int startIdx) =>
            FromStorage(string.Join("\t", parts, startIdx, parts.Length - startIdx), null);

        /// <summary>
        /// Columns whose node has iLastDS 1 get a scaled measurement, and iLastDS 2 gets a flag.
        /// Any other value is left unset. An unknown DP gives DBNull. Any failure goes to
        /// HandleRowError rather than propagating.
        /// </summary>
        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            // The four fixed columns are set before the try block, so they stay filled even when a
            // data point lookup below fails.
            dr["OscId"] = OscId;
            dr["Number"] = Number;
            dr["TimeMs"] = TimeMs;
            // Time is the display timestamp that FromStorage builds from SampleTime.
            dr["DateTime"] = Time;
            try
            {
                // ColumnMembers maps each table column name to its structure-tree node, and that
                // node's iLastDS and iLastDP choose which field fills the column.
                foreach (var kv in cache.ColumnMembers)
                {
                    var settcol = kv.Value as StructTreeNode;
                    // GetFloat returns the scaled properties, not the raw integers, so these
                    // columns hold 0 unless SetFloatValues ran on this row first.
                    if (settcol.iLastDS == 1)
                    {
                        // iLastDP is read with .Value, so a node whose data point is null throws
                        // InvalidOperationException here, and the catch block below handles it.
                        dr[kv.Key] = GetFloat(settcol.iLastDP.Value) ?? (object)DBNull.Value;
                        continue;
                    }
                    // Data points 1 to 44 map to the flags in eDPBool order. For example, data
                    // point 11 gives ProtOn.
                    if (settcol.iLastDS == 2)
                    {
                        dr[kv.Key] = GetBool(settcol.iLastDP.Value) ?? (object)DBNull.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so the columns after the failing one keep whatever
                // values the row held before this call.
                HandleRowError(ex, dr, devMode);
            }
        }

        /// <summary>
        /// When oscId is given, a line whose first field holds another id is rejected before
        /// splitting. A line without a tab, or starting with one, skips this check. The first field
        /// is still skipped when reading.
        /// </summary>
        private bool FromStorage(string line, uint? oscId)
        {
            if (oscId.HasValue)
            {
                var tabIdx = line.IndexOf('\t');
                if(tabIdx > 0)
                {
                    // This parse is outside the try block below, so a first field that is not a
                    // number throws to the caller without the wrapping message.
                    var id = uint.Parse(line.Substring(0, tabIdx));
                    // If 5 is wanted and the line starts with "6" and a tab, the method returns
                    // false and leaves this row unchanged.
                    if (oscId != id)
                    {
                        return false;
                    }
                    // OscId is set here because the read below skips the first field whenever an
                    // id is expected.
                    OscId = id;
                }    
            }
            
            // Split keeps empty entries, so the empty fields of unset flags still count toward the
            // 54.
            var parts = line.Split('\t');
            // At least 10 fields are needed for OscId plus 9 integers. Shorter lines are rejected
            // without an exception.
            if (parts.Length >= 10)
            {
                // With an expected id, reading starts at index 1 so the id field is skipped.
                // Without one it starts at 0, and the OscId parse moves it to 1, so Number is read
                // from field 1 in both cases.
                var i = oscId.HasValue ? 1:0;
                try
                {
                    if(!oscId.HasValue)
                    {
                        OscId = uint.Parse(parts[i++]);
                    }
                    Number = int.Parse(parts[i++]);
                    // SampleTime must parse as an unsigned number. Text such as "-1" makes
                    // uint.Parse throw, and the catch below wraps the exception.
                    SampleTime = uint.Parse(parts[i++]);
                    // Dividing by 1000.0 keeps the fraction, so 1234 gives 1.234.
                    TimeMs = SampleTime / 1000.0;
                    // This gives a display timestamp from SampleTime read as milliseconds past
                    // DateTime.MinValue plus one hour. For example, 2500 gives 01:00:02.5 on day
                    // one.
                    Time = DateTime.MinValue.AddHours(1).AddMilliseconds(SampleTime);
                    // The seven channels follow in GetIntVals order, Ua through In, and occupy
                    // fields 3 to 9.
                    iUa = int.Parse(parts[i++]);
                    iUb = int.Parse(parts[i++]);
                    iUc = int.Parse(parts[i++]);
                    iIa = int.Parse(parts[i++]);
                    iIb = int.Parse(parts[i++]);
                    iIc = int.Parse(parts[i++]);
                    iIn = int.Parse(parts[i++]);
                    // Flags are read only from a full 54-field line. Shorter lines keep every flag
                    // false.
                    if(parts.Length >= 54) {
                        // Flags start at field 10 and are read in GetBinVals order. The index
                        // advances on every call, so each statement consumes exactly one field.
                        Closed = ParseBool(ref parts[i++], true);
                        DummyOn = ParseBool(ref parts[i++], true);
                        RemoteOn = ParseBool(ref parts[i++], true);
                        Lockout = ParseBool(ref parts[i++], true);
                        ARInitiated = ParseBool(ref parts[i++], true);
                        ProtActive = ParseBool(ref parts[i++], true);
                        RCDoorOpen = ParseBool(ref parts[i++], true);
                        CMFault = ParseBool(ref parts[i++], true);
                        Malf = ParseBool(ref parts[i++], true);
                        Warn = ParseBool(ref parts[i++], true);
                        ProtOn = ParseBool(ref parts[i++], true);
                        AROn = ParseBool(ref parts[i++], true);
                        EFOn = ParseBool(ref parts[i++], true);
                        SEFOn = ParseBool(ref parts[i++], true);
                        HLOn = ParseBool(ref parts[i++], true);
                        ABROn = ParseBool(ref parts[i++], true);
                        Grp1On = ParseBool(ref parts[i++], true);
                        Grp2On = ParseBool(ref parts[i++], true);
                        Grp3On = ParseBool(ref parts[i++], true);
                        Grp4On = ParseBool(ref parts[i++], true);
                        UD1On = ParseBool(ref parts[i++], true);
                        UD2On = ParseBool(ref parts[i++], true);
                        UD3On = ParseBool(ref parts[i++], true);
                        UD4On = ParseBool(ref parts[i++], true);
                        UD5On = ParseBool(ref parts[i++], true);
                        UD6On = ParseBool(ref parts[i++], true);
                        UD7On = ParseBool(ref parts[i++], true);
                        UD8On = ParseBool(ref parts[i++], true);
                        UD9On = ParseBool(ref parts[i++], true);
                        UD10On = ParseBool(ref parts[i++], true);
                        UD11On = ParseBool(ref parts[i++], true);
                        UD12On = ParseBool(ref parts[i++], true);
                        IOIInp1On = ParseBool(ref parts[i++], true);
                        IOIInp2On = ParseBool(ref parts[i++], true);
                        IOIInp3On = ParseBool(ref parts[i++], true);
                        IOIInp4On = ParseBool(ref parts[i++], true);
                        IOIInp5On = ParseBool(ref parts[i++], true);
                        IOIInp6On = ParseBool(ref parts[i++], true);
                        IOIInp7On = ParseBool(ref parts[i++], true);
                        IOIInp8On = ParseBool(ref parts[i++], true);
                        IOIInp9On = ParseBool(ref parts[i++], true);
                        IOIInp10On = ParseBool(ref parts[i++], true);
                        IOIInp11On = ParseBool(ref parts[i++], true);
                        IOIInp12On = ParseBool(ref parts[i++], true);
                    }
                }
                catch (Exception ex)
                {
                    // Any parse failure is wrapped with the offending line attached. One bad line
                    // aborts the whole load.
                    throw new Exception("Can't parse OscRow:" + line, ex);
                }
                
                // Returns true even when the line had 10 to 53 fields and its flags were left
                // unread.
                return true;
            }
            
            // A line with fewer than 10 fields gives false. A blank line, for example, splits into
            // one empty field.
            return false;
        }

        /// <summary>
        /// A missing file yields an empty list. Lines for other oscillograms are skipped. Progress
        /// is reported in percent of bytes read, sent at most every 10 steps. Position counts
        /// buffered bytes, so it can run ahead of the line actually being read.
        /// </summary>
        public static List<RC5OscillogramRow> LoadRecordsFromStorage(string path, BackgroundWorker worker, uint oscId)
        {
            // Records are kept in the order their lines appear in the file.
            var records = new List<RC5OscillogramRow>();
            if (!File.Exists(path))
                return records;
            // The using block disposes of the reader even when a parse exception leaves the loop.
            using (var sr = new StreamReader(path, Encoding.UTF8))
            {
                // The file length is read once before the loop, so the step used for progress is
                // fixed for the whole read.
                var flen = sr.BaseStream.Length;
                // Max keeps step at least 1, so a file under 100 bytes does not divide by zero.
                var step = Math.Max(flen / 100, 1);
                // lastIdx holds the value of progr at the last report. progr rises by one each
                // time the position enters a new step.
                var lastIdx = 0;
                var progr = 0;
                long lastPos = 0;
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Without a worker, progress is not tracked and only parsing runs.
                    if (worker != null)
                    {
                        // Dividing the byte position by step gives a step index. For a 5000-byte
                        // file the step is 50, so a position of 1024 gives index 20.
                        var currPos = sr.BaseStream.Position / step;
                        if (lastPos != currPos)
                        {
                            lastPos = currPos;
                            // A report is sent once progr has risen by 10 since the previous
                            // report, and it passes progr as the progress value.
                            if (++progr - lastIdx >= 10)
                            {
                                lastIdx = progr;
                                worker.ReportProgress(progr);
                            }
                        }
                    }
                    // A new row is created for each line, so values from one line never carry over
                    // into the next.
                    var ormvr = new RC5OscillogramRow();
                    try
                    {
                        // Because oscId is passed, FromStorage drops lines for other oscillograms
                        // and lines with fewer than 10 fields. A parse exception stops the whole
                        // load.
                        if (ormvr.FromStorage(line, oscId))
                        {
                            records.Add(ormvr);
                        }
                    }
                    catch (System.Exception)
                    {
                        throw;
                    }
                }
            }
            return records;
        }
                
        /// <summary>
        /// Voltages use the caller's multiplier. Currents always use 0.5, so a raw 200 becomes 100.
        /// </summary>
        public void SetFloatValues(float voltageMult)
            {
                // Voltages scale linearly, so with voltageMult 0.1 a raw 2300 gives 230.
                Ua = iUa * voltageMult;
                Ub = iUb * voltageMult;
                Uc = iUc * voltageMult;
                
                var currMult = 0.5f;
                Ia = iIa * currMult;
                Ib = iIb * currMult;
                Ic = iIc * currMult;
                In = iIn * currMult;
            }

        /// <summary>
        /// Values start at 1 and follow the GetBinVals order, because data point numbers from the
        /// structure tree are cast straight to this enum.
        /// </summary>
        private enum eDPBool
        {
            /// <summary>
            /// Each member's value is its position in GetBinVals plus one. For example, UD1On is
            /// 21, IOIInp1On is 33, and IOIInp12On is 44.
            /// </summary>
            Closed = 1,
            DummyOn,
            RemoteOn,
            Lockout,
            ARInitiated,
            ProtActive,
            RCDoorOpen,
            CMFault,
            Malf,
            Warn,
            ProtOn,
            AROn,
            EFOn,
            SEFOn,
            HLOn,
            ABROn,
            Grp1On,
            Grp2On,
            Grp3On,
            Grp4On,
            UD1On,
            UD2On,
            UD3On,
            UD4On,
            UD5On,
            UD6On,
            UD7On,
            UD8On,
            UD9On,
            UD10On,
            UD11On,
            UD12On,
            IOIInp1On,
            IOIInp2On,
            IOIInp3On,
            IOIInp4On,
            IOIInp5On,
            IOIInp6On,
            IOIInp7On,
            IOIInp8On,
            IOIInp9On,
            IOIInp10On,
            IOIInp11On,
            IOIInp12On
        }

        /// <summary>
        /// Data point numbers 1 to 7 for the measurements. Any other number makes GetFloat return
        /// null.
        /// </summary>
        private enum eDPMeas
        {
            /// <summary>
            /// Ua through In are numbered 1 to 7, the same order the raw channels take in
            /// GetIntVals after Number and SampleTime.
            /// </summary>
            Ua = 1,
            Ub,
            Uc,
            Ia,
            Ib,
            Ic,
            In
        }

        /// <summary>
        /// Each case returns the flag's current value. The nullable result lets ToVisualTableRow
        /// write DBNull for a data point that matches no case.
        /// </summary>
        private bool? GetBool(eDPBool dp)
        {
            switch (dp)
            {
                case eDPBool.Closed:
                    return Closed;
                case eDPBool.DummyOn:
                    return DummyOn;
                case eDPBool.RemoteOn:
                    return RemoteOn;
                case eDPBool.Lockout:
                    return Lockout;
                case eDPBool.ARInitiated:
                    return ARInitiated;
                case eDPBool.ProtActive:
                    return ProtActive;
                case eDPBool.RCDoorOpen:
                    return RCDoorOpen;
                case eDPBool.CMFault:
                    return CMFault;
                case eDPBool.Malf:
                    return Malf;
                case eDPBool.Warn:
                    return Warn;
                case eDPBool.ProtOn:
                    return ProtOn;
                case eDPBool.AROn:
                    return AROn;
                case eDPBool.EFOn:
                    return EFOn;
                case eDPBool.SEFOn:
                    return SEFOn;
                case eDPBool.HLOn:
                    return HLOn;
                case eDPBool.ABROn:
                    return ABROn;
                case eDPBool.Grp1On:
                    return Grp1On;
                case eDPBool.Grp2On:
                    return Grp2On;
                case eDPBool.Grp3On:
                    return Grp3On;
                case eDPBool.Grp4On:
                    return Grp4On;
                case eDPBool.UD1On:
                    return UD1On;
                case eDPBool.UD2On:
                    return UD2On;
                case eDPBool.UD3On:
                    return UD3On;
                case eDPBool.UD4On:
                    return UD4On;
                case eDPBool.UD5On:
                    return UD5On;
                case eDPBool.UD6On:
                    return UD6On;
                case eDPBool.UD7On:
                    return UD7On;
                case eDPBool.UD8On:
                    return UD8On;
                case eDPBool.UD9On:
                    return UD9On;
                case eDPBool.UD10On:
                    return UD10On;
                case eDPBool.UD11On:
                    return UD11On;
                case eDPBool.UD12On:
                    return UD12On;
                case eDPBool.IOIInp1On:
                    return IOIInp1On;
                case eDPBool.IOIInp2On:
                    return IOIInp2On;
                case eDPBool.IOIInp3On:
                    return IOIInp3On;
                case eDPBool.IOIInp4On:
                    return IOIInp4On;
                case eDPBool.IOIInp5On:
                    return IOIInp5On;
                case eDPBool.IOIInp6On:
                    return IOIInp6On;
                case eDPBool.IOIInp7On:
                    return IOIInp7On;
                case eDPBool.IOIInp8On:
                    return IOIInp8On;
                case eDPBool.IOIInp9On:
                    return IOIInp9On;
                case eDPBool.IOIInp10On:
                    return IOIInp10On;
                case eDPBool.IOIInp11On:
                    return IOIInp11On;
                case eDPBool.IOIInp12On:
                    return IOIInp12On;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Numbers outside 1 to 44 return null.
        /// </summary>
        public bool? GetBool(int dp) => GetBool((eDPBool)dp);

        private float? GetFloat(eDPMeas dp)
        {
            switch (dp)
            {
                // The cases are not listed in enum order, but each one returns the property its
                // member names, so their order has no effect on the result.
                case eDPMeas.Ia:
                    return Ia;
                case eDPMeas.Ib:
                    return Ib;
                case eDPMeas.Ic:
                    return Ic;
                case eDPMeas.In:
                    return In;
                case eDPMeas.Ua:
                    return Ua;
                case eDPMeas.Ub:
                    return Ub;
                case eDPMeas.Uc:
                    return Uc;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The int is cast without a range check. Any number that matches no member, such as 0 or
        /// 8, reaches the default case and gives null.
        /// </summary>
        public float? GetFloat(int dp) => GetFloat((eDPMeas)dp);
    }
}
