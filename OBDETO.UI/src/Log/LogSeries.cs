/*
 * Turns the columns of a log DataTable into plottable series: one per supported column, or one per
 * column and recloser when reclosers are given. Create picks a kind (analog, enum or binary) from
 * each column's structure node, drops series whose cells are all DBNull and sets saved or default
 * visibility. It then fills points only for visible series that have none yet. Each point sits at
 * the row's index in GraphData.Times, and each series tracks its own min and max, which
 * FinalizePoints turns into a padded display range. Group series hold no points and take their
 * range from their visible children; DrawHeight must be set after the range so DrawOffsetY and
 * GetMultY map values to pixels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI.UIS;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.UI.Log
{
    /// <summary>
    /// One plotted curve, or a group of curves when Kind is Group. Its values are kept in a float
    /// array indexed like GraphData.Times, and float.MinValue marks a slot that no row of this
    /// series' recloser filled.
    /// </summary>
    public class LogSeries
    {
        /// <summary>
        /// Minimum heights per kind: Create passes the binary, enum and analog values to the
        /// constructor, which stores them in MinHeight.
        /// </summary>
        public const int GROUP_NAME_MAX_LEN = 15;
        public const int BINARY_SERIES_MIN_HEIGHT = 40;
        public const int ENUM_SERIES_MIN_HEIGHT = 50;
        public const int ANALOG_SERIES_MIN_HEIGHT = 100;
        public const int GROUP_MIN_HEIGHT = 300;

        /// <summary>
        /// Index of the last slot written by SetPoint, including slots filled from DBNull; -1 until
        /// the first write. SetPoint repeats the value at this index when it reads DBNull.
        /// </summary>
        int _lastNotEmptyPntIdx = -1;
        /// <summary>
        /// Numeric format used only for interpolated analog values, set in the constructor to one
        /// more decimal than the node's scale.
        /// </summary>
        readonly string _yFormat;
        float[] _points;
        int _pointCount;
        /// <summary>
        /// Display range: the data range widened by a margin, or a group's shared range. _dY is the
        /// signed span used for pixel scaling.
        /// </summary>
        float _minDisplayY;
        float _maxDisplayY;
        float _dY;
        /// <summary>
        /// Raw data range gathered by SetPoint. The PointCount setter resets it to
        /// MaxValue/MinValue so the first written value replaces both.
        /// </summary>
        float _minY;
        float _maxY;
        float _drawHeight;
        float _drawOffsetY;

        /// <summary>
        /// Base constructor, also used alone by CreateGroup. DrawHeight is assigned while DY is
        /// still 0, so the setter leaves _drawOffsetY at 0. FlipY is only set here, so every series
        /// is flipped.
        /// </summary>
        LogSeries(eSeriesKind kind, int minHeight = ANALOG_SERIES_MIN_HEIGHT)
        {
            Kind = kind;
            DrawWidth = 1;
            DrawHeight = 1;
            FlipY = true;
            _drawOffsetY = 0;
            MinHeight = minHeight;
        }

        /// <summary>
        /// Column-backed series. Alias is prefixed with the recloser id when a recloser is given,
        /// so one column yields distinct aliases per recloser. useLongAlias takes the column name
        /// instead of the node alias.
        /// </summary>
        LogSeries(StructTreeNode node, DataColumn col, eSeriesKind kind, int minHeight, RecloserNode recloser, bool showFeederName, eLangs lang, CMGridBand band, bool useLongAlias)
            : this(kind, minHeight)
        {
            Node = node;
            Recloser = recloser;
            Band = band;

            var tmpAlias = useLongAlias ? col.ColumnName : node.Alias;
            if (recloser != null)
            {
                Alias = "{0}.{1}".Fill(recloser.Id, tmpAlias);
                RecloserName = recloser.Name;
                if (showFeederName)
                {
                    var feederNode = recloser.GetFeeder();
                    if (feederNode != null)
                        FeederName = feederNode.Name;
                }
            }
            else
                Alias = tmpAlias;

            FieldName = col.ColumnName;
            FieldIndex = col.Ordinal;
            Color = Color.Empty;
            AutoColor = true;
            SetLang(lang);

            // Decimal scale comes from the node's last numeric editor, otherwise from
            // BaseNumScale, otherwise 0. For example, scale 2 gives format "F3".
            if (Kind == eSeriesKind.Analog)
            {
                var scale = 0;
                if (Node != null)
                {
                    if (Node.LastEditor != null && Node.LastEditor.NumericEditor != null)
                        scale = Node.LastEditor.NumericEditor.Scale;
                    else
                    {
                        var tmp = Node.BaseNumScale;
                        if (tmp.HasValue)
                            scale = Node.BaseNumScale.Value;
                    }
                }

                _yFormat = "F{0}".Fill(scale + 1);
            }
        }

        [Browsable(false)]
        internal StructTreeNode Node
        { get; private set; }

        [Browsable(false)]
        internal CMGridBand Band
        { get; private set; }

        [Browsable(false)]
        internal RecloserNode Recloser
        { get; private set; }

        public eSeriesKind Kind
        { get; private set; }

        public bool IsGroup
        {
            get { return Kind == eSeriesKind.Group; }
        }

        /// <summary>
        /// A series with an empty GroupAlias belongs to no group.
        /// </summary>
        public bool IsRoot
        {
            get { return GroupAlias.IsEmpty(); }
        }

        public int Position
        { get; set; }

        public string Alias
        { get; private set; }

        public string GroupAlias
        { get; set; }

        public string FieldName
        { get; private set; }

        public int FieldIndex
        { get; private set; }

        public string Name
        { get; set; }

        public string RecloserName
        { get; private set; }

        public string FeederName
        { get; private set; }

        public string BandName
        { get; private set; }

        public string YUnits
        { get; private set; }

        public Color Color
        { get; set; }

        public bool AutoColor
        { get; set; }

        public bool Visible
        { get; set; }

        public int MinHeight
        { get; internal set; }

        public bool FlipY
        { get; private set; }

        [Browsable(false)]
        internal Dictionary<string, int> YLabels
        {
            get; private set;
        }

        [Browsable(false)]
        internal float[] Y_vals
        { get { return _points; } }

        /// <summary>
        /// Assigning a count allocates a fresh zeroed array, or drops the array when the count is
        /// 0. It also resets the min, max and last-written index, so any previous points are lost
        /// even if the count is unchanged.
        /// </summary>
        internal int PointCount
        {
            get { return _pointCount; }
            set
            {
                _pointCount = value;
                if (value != 0)
                    _points = new float[value];
                else if (_points != null)
                    _points = null;
                _minY = float.MaxValue;
                _maxY = float.MinValue;
                _lastNotEmptyPntIdx = -1;
            }
        }

        internal float MinDisplayY
        { get { return _minDisplayY; } }

        internal float MaxDisplayY
        { get { return _maxDisplayY; } }

        internal float GridStepY
        { get; private set; }

        internal float DY
        { get { return _dY; } }

        public float GridOffsetY
        { get { return 0; } }

        /// <summary>
        /// The offset is recomputed only in this setter, so after the display range changes
        /// DrawHeight must be assigned again for DrawOffsetY to follow. While DY is 0 the old
        /// offset is kept.
        /// </summary>
        internal float DrawHeight
        {
            get { return _drawHeight; }
            set
            {
                _drawHeight = value;

                if (DY != 0)
                {
                    // With FlipY, a value v maps to (v - MaxDisplayY) * DrawHeight / DY, which
                    // puts the maximum at the top. Example: range 0..100, height 200: DY is -100,
                    // offset is 200, multiplier is -2, so 100 maps to 0 and 0 maps to 200.
                    _drawOffsetY = (FlipY ? -MaxDisplayY : -MinDisplayY) * value / DY;
                }
            }
        }

        internal float DrawWidth
        { get; set; }

        public float DrawOffsetY
        { get { return _drawOffsetY; } }

        internal RectangleF HotTrackedYBounds
        { get; set; }

        #region static

        /// <summary>
        /// Maps each enum label text to its Y value. With an editor, the values are the combobox
        /// item positions in position order. Otherwise they are sequential indexes over
        /// EnumType.Values. A repeated text keeps its first value and takes no index, so A, B, A, C
        /// gives A=0, B=1, C=2.
        /// </summary>
        static Dictionary<string, int> CreateEnumYlabels(StructTreeNode node, eLangs lang)
        {
            var result = new Dictionary<string, int>();
            if (node.LastEditor != null)
            {
                foreach (var o in node.LastEditor.ComboboxEditor.Items.OrderBy(o => o.Position))
                {
                    var name = o.EnumValue.Name.GetByLang(lang, false);
                    if (!result.ContainsKey(name))
                        result.Add(name, o.Position);
                }
            }
            else
            {
                foreach (var o in node.EnumType.Values)
                {
                    var name = o.Name.GetByLang(lang, false);
                    if (!result.ContainsKey(name))
                        result.Add(name, result.Count);
                }
            }

            return result;
        }
        #endregion

        #region methods

        /// <summary>
        /// Pixels per data unit, negative when flipped. It is only meaningful after
        /// SetMinMaxDisplayY has made DY non-zero.
        /// </summary>
        public float GetMultY()
        {
            return DrawHeight / DY;
        }

        /// <summary>
        /// Text for the value at a point, or null when the index is out of range. For an empty slot
        /// (float.MinValue) the nearest filled slots on both sides are found, and if either side
        /// has none the result is null.
        /// </summary>
        internal string GetYvalueText(int pointIdx)
        {
            if (pointIdx >= 0 && pointIdx < PointCount)
            {
                var val = Y_vals[pointIdx];
                if (val.Equals(float.MinValue))
                {
                    var left = float.MinValue;
                    int leftIdx;
                    for (leftIdx = pointIdx - 1; leftIdx >= 0; leftIdx--)
                    {
                        left = Y_vals[leftIdx];
                        if (!left.Equals(float.MinValue))
                            break;
                    }
                    var right = float.MinValue;
                    int rightIdx;
                    for (rightIdx = pointIdx + 1; rightIdx < PointCount; rightIdx++)
                    {
                        right = Y_vals[rightIdx];
                        if (!right.Equals(float.MinValue))
                            break;
                    }

                    if (!left.Equals(float.MinValue) && !right.Equals(float.MinValue))
                    {
                        // Discrete kinds take the nearer neighbour, and the left one on a tie:
                        // slot 5 with filled slots 3 and 7 takes slot 3.
                        if (Kind == eSeriesKind.Enum || Kind == eSeriesKind.Binary)
                        {
                            if ((pointIdx - leftIdx) <= (rightIdx - pointIdx))
                                val = left;
                            else
                                val = right;
                        }
                        else if (Kind == eSeriesKind.Analog)
                        {
                            // Linear interpolation between the two neighbours. Example: slot 5,
                            // left slot 3 = 10, right slot 7 = 20: (5-3)*(20-10)/(7-3)+10 = 15,
                            // formatted with _yFormat.
                            int x0 = pointIdx;
                            int x1 = leftIdx;
                            float y1 = left;
                            int x2 = rightIdx;
                            float y2 = right;
                            val = ((x0 - x1) * (y2 - y1)) / (x2 - x1) + y1;
                            return val.ToString(_yFormat);
                        }
                    }
                    else
                        return null;
                }

                // Stored analog values use the default float format, not _yFormat. Enum values are
                // matched to the label whose value equals the truncated point value; with no match
                // the method returns null.
                if (Kind == eSeriesKind.Analog)
                    return val.ToString();
                else if (Kind == eSeriesKind.Enum)
                {
                    foreach (var o in YLabels)
                    {
                        if ((int)val == o.Value)
                            return o.Key;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Compares the default-format text of the raw min and max and returns the longer one; on
        /// equal length it returns the max.
        /// </summary>
        internal string GetYLabelWithMaxLen()
        {
            var str_min = _minY.ToString();
            var str_max = _maxY.ToString();
            if (str_min.Length > str_max.Length)
                return str_min;
            return str_max;
        }

        /// <summary>
        /// Writes one row's value into slot pntIdx and widens the raw min/max. DBNull repeats the
        /// last written value, or 0 when nothing is written yet or pntIdx is 0.
        /// </summary>
        void SetPoint(DataRow dr, int pntIdx)
        {
            float tmpVal = 0;

            if (Kind == eSeriesKind.Analog)
            {
                var o = dr[FieldIndex];
                if (o is DBNull)
                {
                    if (pntIdx > 0 && _lastNotEmptyPntIdx >= 0)
                        tmpVal = Y_vals[_lastNotEmptyPntIdx];
                    else
                        tmpVal = 0;
                }
                else
                    tmpVal = Convert.ToSingle(o);
            }
            else if (Kind == eSeriesKind.Enum || Kind == eSeriesKind.Binary)
            {
                var o = dr[FieldIndex];
                if (o is DBNull)
                {
                    if (pntIdx > 0 && _lastNotEmptyPntIdx >= 0)
                        tmpVal = Y_vals[_lastNotEmptyPntIdx];
                    else
                        tmpVal = 0;
                }
                else if (o is string)
                {
                    // Text enum cells are looked up by label. An unknown label yields 0, because
                    // TryGetValue leaves the out value at default. Cells of a type not handled
                    // below also stay 0.
                    int tmp;
                    YLabels.TryGetValue((string)o, out tmp);
                    tmpVal = tmp;
                }
                else if (o is int)
                    tmpVal = (int)o;
                else if (o is bool)
                    tmpVal = ((bool)o) ? 1 : 0;
            }

            Y_vals[pntIdx] = tmpVal;
            if (_minY > tmpVal)
                _minY = tmpVal;
            if (_maxY < tmpVal)
                _maxY = tmpVal;

            // Updated after DBNull fills too, so a run of DBNull cells keeps repeating the same
            // value.
            _lastNotEmptyPntIdx = pntIdx;
        }

        /// <summary>
        /// Number of horizontal grid intervals that GridStepY divides the display span into.
        /// </summary>
        int GetHGridLinesCount()
        {
            if (IsGroup)
                return 4;
            if (Kind == eSeriesKind.Analog)
                return 4;
            else if (Kind == eSeriesKind.Binary)
                return 1;
            return 0;
        }

        /// <summary>
        /// With FlipY the span is min - max, so DY is negative for any non-empty range. GridStepY
        /// is the span divided by the interval count, truncated and at least 1: span 42 with 4
        /// intervals gives 10.
        /// </summary>
        void SetMinMaxDisplayY(float min, float max)
        {
            _minDisplayY = min;
            _maxDisplayY = max;

            _dY = FlipY ? (min - max) : (max - min);

            GridStepY = Math.Max(1, (int)((max - min) / GetHGridLinesCount()));
        }

        /// <summary>
        /// Lower display bound. For a flat series (min equals max) it is 0, or -1 when the value is
        /// 0. Otherwise it lies deltaPercent of the span below the minimum: 10..30 at 5% gives 9.
        /// </summary>
        static float CalcMinDisplayY(float minY, float maxY, int deltaPercent)
        {
            if (minY == maxY)
            {
                if (minY != 0)
                    return minY - minY;
                else
                    return -1;
            }

            float delta = (maxY - minY) / 100 * deltaPercent;
            return minY - delta;
        }

        /// <summary>
        /// Upper display bound. For a flat series it is twice the value, so a flat 7 displays
        /// 0..14; a flat 0 keeps 0, giving -1..0 with the lower bound. Otherwise it lies
        /// deltaPercent of the span above the maximum: 10..30 at 5% gives 31.
        /// </summary>
        static float CalcMaxDisplayY(float minY, float maxY, int deltaPercent)
        {
            if (minY == maxY)
            {
                if (minY != 0)
                    return minY + minY;
                else
                    return minY;
            }

            float delta = (maxY - minY) / 100 * deltaPercent;
            return maxY + delta;
        }

        /// <summary>
        /// Padding is 5% for analog and enum and 20% for binary; other kinds get none.
        /// </summary>
        internal void SetMinMaxDisplayY()
        {
            int deltaPercent = 0;

            if (Kind == eSeriesKind.Analog)
            {
                deltaPercent = 5;
            }
            else if (Kind == eSeriesKind.Enum)
            {
                deltaPercent = 5;
            }
            else if (Kind == eSeriesKind.Binary)
            {
                deltaPercent = 20;
            }

            float minDisplayY = CalcMinDisplayY(_minY, _maxY, deltaPercent);
            float maxDisplayY = CalcMaxDisplayY(_minY, _maxY, deltaPercent);
            SetMinMaxDisplayY(minDisplayY, maxDisplayY);

        }

        /// <summary>
        /// Group range: takes the raw min/max over visible children, or 0..0 when none are visible,
        /// pads it by 5% and pushes it to the children so they share one scale. When analog and
        /// discrete children are mixed, the discrete ones keep their own range so their steps stay
        /// readable.
        /// </summary>
        internal void SetMinMaxDisplayY(LogSeries[] childs)
        {
            childs = childs.Where(o => o.Visible).ToArray();
            _minY = childs.Length == 0 ? 0 : childs.Min(o => o._minY);
            _maxY = childs.Length == 0 ? 0 : childs.Max(o => o._maxY);

            float minDisplayY = CalcMinDisplayY(_minY, _maxY, 5);
            float maxDisplayY = CalcMaxDisplayY(_minY, _maxY, 5);
            SetMinMaxDisplayY(minDisplayY, maxDisplayY);

            var mixed = childs.Any(o => o.Kind == eSeriesKind.Analog) && childs.Any(o => o.Kind.In(eSeriesKind.Enum, eSeriesKind.Binary));
            foreach (var ls in childs)
            {
                if (mixed)
                {
                    if (ls.Kind.In(eSeriesKind.Enum, eSeriesKind.Binary))
                        continue;
                }

                ls.SetMinMaxDisplayY(minDisplayY, maxDisplayY);
            }
        }

        /// <summary>
        /// A _minY still at float.MinValue is recomputed while ignoring empty-slot markers. A _maxY
        /// still at float.MinValue means nothing was written, and it takes the array maximum. The
        /// display range is then derived from the raw range.
        /// </summary>
        void FinalizePoints()
        {
            if (_minY.Equals(float.MinValue))
                _minY = _points.Where(o => !o.Equals(float.MinValue)).Min();
            if (_maxY.Equals(float.MinValue))
                _maxY = _points.Max();

            SetMinMaxDisplayY();
        }
        #endregion

        #region parsers

        /// <summary>
        /// Drops every series' points so that the next pass rebuilds all visible ones, for example
        /// after startRowIdx changes.
        /// </summary>
        internal static void RecreatePoints(GraphData data, DataTable table, int startRowIdx, BackgroundWorker worker)
        {
            foreach (var ls in data.Series)
                ls.PointCount = 0;

            CreatePointsForVisibleSeriesIsNeeded(data, table, startRowIdx, worker);
        }

        /// <summary>
        /// Fills points only for visible, non-group series with no points yet, so series made
        /// visible later can be filled by a repeat call. Rows are mapped to time slots in one pass,
        /// and for two log types range start indexes are collected per recloser.
        /// </summary>
        internal static void CreatePointsForVisibleSeriesIsNeeded(GraphData data, DataTable table, int startRowIdx, BackgroundWorker worker)
        {
            var series = data.Series.Where(o => o.Visible && o.PointCount == 0 && !o.IsGroup).ToArray();
            if (series.Length == 0)
                return;

            // Sorted distinct ids of the reclosers these series belong to. When it is empty, rows
            // are not filtered and recId stays -1.
            var recloserIds = series.Where(o => o.Recloser != null).Select(o => o.Recloser.Id).Distinct().OrderBy(o => o).ToArray();

            // Load-profile times are compared with milliseconds removed, both when GraphData
            // builds Times and for each row below.
            var item_to_minute = data.LogType == eWellknownObjects._AlmLoadProfile;
            if (data.Times.IsEmpty())
                data.SetTimes(table, startRowIdx, "DateTime", item_to_minute);

            var samples = data.SamplesCount;

            var addRangeIndexes = false;
            const int RANGE_CAPACITY_DEFAULT = 10;
            var isMz50x = data.LogType == eWellknownObjects.MZ50xOsc;
            var isAlmLoadProfile = data.LogType == eWellknownObjects._AlmLoadProfile;
            Dictionary<int, tmpRange> rangeIndexes = null;
            // One range collector per recloser, keyed -1 when no series has a recloser. Each has
            // room for one start per time slot.
            if (isMz50x || isAlmLoadProfile)
            {
                rangeIndexes = new Dictionary<int, tmpRange>();
                var ids = recloserIds.IsEmpty() ? new int[] { -1 } : recloserIds;
                foreach (var reclId in ids)
                {
                    rangeIndexes.Add(reclId, new tmpRange(samples));
                }
                addRangeIndexes = true;
            }

            foreach (var ls in series)
            {
                ls.PointCount = samples;
                // Recloser series start with every slot marked empty, since rows of other
                // reclosers leave gaps. Series without a recloser start with zeros.
                if (ls.Recloser != null)
                    for (var i = 0; i < samples; i++)
                        ls.Y_vals[i] = float.MinValue;
            }

            const int progressUpdateStep = RANGE_CAPACITY_DEFAULT;
            int prevReportedProgress = 0;
            tmpRange rangeInfo;
            var rowsLen = table.Rows.Count;
            int recId = -1;
            int timesIdx = 0;
            for (var row = startRowIdx; row < rowsLen; row++)
            {
                var dr = table.Rows[row];
                var dt = (DateTime)dr["DateTime"];
                if (item_to_minute)
                    dt = GraphData.RemoveMs(dt);
                // Rows normally walk Times in step. A row whose time differs is searched only
                // forward from the current slot, so a row older than the current slot is skipped.
                if (!dt.Equals(data.Times[timesIdx]))
                {
                    //Possible unordered rows, find a dt then
                    var idx = Array.IndexOf(data.Times, dt, timesIdx);
                    if (idx < 0)//не получилось найти вовремя
                        continue;
                    timesIdx = idx;
                }

                if (worker != null)
                {
                    // Percent complete, using ANALOG_SERIES_MIN_HEIGHT (100) as the scale. It is
                    // reported only after a rise of more than 10: with 500 samples, slot 60 gives
                    // 12 and is reported, and the next report needs 23 or more.
                    var progress = (timesIdx * ANALOG_SERIES_MIN_HEIGHT) / samples;
                    if (progress - prevReportedProgress > progressUpdateStep)
                    {
                        prevReportedProgress = progress;
                        worker.ReportProgress(progress);
                    }
                }

                if (recloserIds.Length > 0)
                {
                    // Rows of reclosers without a series are skipped; recId also picks the
                    // matching range collector and series below.
                    recId = (int)dr["CMId"];
                    if (!recloserIds.Contains(recId))
                        continue;
                }

                if (addRangeIndexes)
                {
                    if (isMz50x)
                    {
                        // An oscillogram range starts wherever the Gn value changes. Non-uint Gn
                        // cells are ignored.
                        var gn_obj = dr["Gn"];
                        if (gn_obj is uint)
                            rangeIndexes[recId].AddIfNeeded((uint)gn_obj, timesIdx);
                    }
                    else if (isAlmLoadProfile)
                    {
                        rangeIndexes[recId].AddIfNeeded(dt, timesIdx);
                    }
                }

                foreach (var ls in series)
                {
                    // A recloser series takes only rows of its own recloser; a series without a
                    // recloser takes every row that passed the filter.
                    if (ls.Recloser == null || ls.Recloser.Id == recId)
                        ls.SetPoint(dr, timesIdx);
                }
            }

            // Trimmed range lists are handed to GraphData per recloser key, and empty ones are
            // dropped.
            if (addRangeIndexes)
            {
                foreach (var recIdkvp in rangeIndexes)
                {
                    rangeInfo = recIdkvp.Value;
                    rangeInfo.Finalize();
                    if (!rangeInfo.RangeIndexes.IsEmpty())
                        data.AddRangeStartIndexes(rangeInfo.RangeIndexes, recIdkvp.Key);
                }
            }

            foreach (var ls in series)
                ls.FinalizePoints();

            // Called last, after every child series has its raw min/max.
            data.ActualizeGroupsMinMaxDisplayY();
        }

        /// <summary>
        /// Collects the point indexes where a new range starts, either on a change of Gn value or
        /// on a time gap. The buffer is sized to the sample count and trimmed by Finalize.
        /// </summary>
        class tmpRange
        {
            int[] _rangeIndexes;
            int _idx;
            uint _prevGn;
            DateTime _prevTime;
            TimeSpan _prevDelta;

            public tmpRange(int capacity)
            {
                _rangeIndexes = new int[capacity];
                // _prevGn starts at 0, so the first non-zero Gn always opens a range.
                _prevGn = 0;
                _idx = 0;
            }

            public int[] RangeIndexes
            {
                get { return _rangeIndexes; }
            }

            public bool AddIfNeeded(uint gn, int pntIdx)
            {
                if (gn != _prevGn)
                {
                    _rangeIndexes[_idx++] = pntIdx;
                    _prevGn = gn;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// The first time always opens a range. A later time opens one only when its step from
            /// the previous time is at least twice the step that opened the last range. Example:
            /// minutes 0, 1, 2, 10: 0 opens, 1 opens and sets the step to 1 minute, 2 does not, and
            /// 10 (step 8 ≥ 2) opens and sets the step to 8.
            /// </summary>
            public bool AddIfNeeded(DateTime time, int pntIdx)
            {
                if (_idx == 0 || time != _prevTime)
                {
                    if (_idx > 0)
                    {
                        var delta = time.Subtract(_prevTime);
                        if (_prevDelta.Ticks > 0)
                        {
                            var d = _prevDelta.Ticks * 2;
                            if (delta.Ticks < d)
                            {
                                // The reference step is not updated here, only the previous time,
                                // so a slow drift does not reset gap detection.
                                _prevTime = time;
                                return false;
                            }
                        }
                        _prevDelta = delta;
                    }

                    _rangeIndexes[_idx++] = pntIdx;
                    _prevTime = time;
                    return true;
                }
                return false;
            }

            public void Finalize()
            {
                Array.Resize(ref _rangeIndexes, _idx);
            }
        }

        /// <summary>
        /// Builds a GraphData of series for a log table. It keeps only reclosers whose ids appear
        /// in the CMId column, makes one series per node-backed visible column per recloser,
        /// removes all-null series, applies visibility, then fills points.
        /// </summary>
        internal static GraphData Create(eWellknownObjects logType, DataTable table, string[] visibleColumns, UisLogSeries[] visibleSeries, RecloserNode[] reclosers, int startRowIdx, bool showFeederName, eLangs lang, BackgroundWorker worker)
        {
            var data = new GraphData(logType);

            //оставим только те реклоузеры, которые есть в логе
            if (reclosers != null)
            {
                var dataRecloserIds = new List<int>();
                foreach (DataRow dr in table.Rows)
                {
                    var cmId = (int)dr["CMId"];
                    if (!dataRecloserIds.Contains(cmId))
                        dataRecloserIds.Add(cmId);
                }
                reclosers = reclosers.Where(o => dataRecloserIds.Contains(o.Id)).ToArray();
            }

            var bands = table.GetBands();
            var useLongAlias = logType.In(eWellknownObjects.MZ50xNewOsc, eWellknownObjects.MZ50xOldOsc);
            foreach (DataColumn col in table.Columns)
            {
                if (visibleColumns == null || visibleColumns.Contains(col.ColumnName))
                {
                    var node = col.GetStructMember() as StructTreeNode;
                    if (node != null)
                    {
                        // With no reclosers, a single null entry makes one series per column that
                        // is not tied to any recloser.
                        var _reclosers = reclosers ?? new RecloserNode[1];
                        foreach (var recloser in _reclosers)
                        {
                            LogSeries ls = null;
                            var band = bands == null ? null : bands.FirstOrDefault(o => o.Columns.Any(o1 => o1.FieldName == col.ColumnName));

                            var tmp = node.EditorTypeId;
                            // An enum with a boolean type becomes Binary; other enums become Enum
                            // with labels. The BOOLEAN/INT checks below do not match an ENUM
                            // editor, so they leave that series as set here.
                            if (tmp.GetValueOrDefault() == eEditorTypes.ENUM && tmp.HasValue && node.EnumType != null)
                            {
                                if (node.EnumType.IsBoolean)
                                    ls = new LogSeries(node, col, eSeriesKind.Binary, BINARY_SERIES_MIN_HEIGHT, recloser, showFeederName, lang, band, useLongAlias);
                                else
                                {
                                    ls = new LogSeries(node, col, eSeriesKind.Enum, ENUM_SERIES_MIN_HEIGHT, recloser, showFeederName, lang, band, useLongAlias);
                                    ls.YLabels = CreateEnumYlabels(node, lang);
                                }
                            }

                            tmp = node.EditorTypeId;
                            if (tmp.GetValueOrDefault() == eEditorTypes.BOOLEAN && tmp.HasValue)
                            {
                                ls = new LogSeries(node, col, eSeriesKind.Binary, BINARY_SERIES_MIN_HEIGHT, recloser, showFeederName, lang, band, useLongAlias);
                            }
                            else
                            {
                                tmp = node.EditorTypeId;
                                if (tmp.GetValueOrDefault() == eEditorTypes.INT && tmp.HasValue)
                                {
                                    if (logType == eWellknownObjects.ARM_AlarmRelays_Osc)
                                    {
                                        // For this log type these aliases are skipped; continue
                                        // moves on to the next recloser of the same column.
                                        if (node.Alias.In("TimeMs", "OscId", "Number")) //отсечем системные поля
                                            continue;
                                    }
                                    ls = new LogSeries(node, col, eSeriesKind.Analog, ANALOG_SERIES_MIN_HEIGHT, recloser, showFeederName, lang, band, useLongAlias);
                                }
                            }

                            if (ls != null)
                            {
                                ls.Name = node.Name.GetByLang(lang, false);
                                // With saved settings, a series is visible when its alias matches
                                // a saved plain series or a child of a saved group; otherwise
                                // Visible stays false.
                                if (!visibleSeries.IsEmpty())
                                    ls.Visible = visibleSeries.Any(o => (!o.IsGroup && o.Alias == ls.Alias) || (o.IsGroup && o.Childs.Any(ch => ch.Alias == ls.Alias)));
                                data.Add(ls);
                            }
                        }
                    }
                }
            }

            // Series are dropped from the candidate list as soon as any of their recloser's rows
            // has a non-null cell. Whatever remains after all rows has only DBNull values and is
            // removed from the data.
            var currentSeries = data.Series.ToList();
            var skipped = new List<LogSeries>();
            foreach (DataRow dr in table.Rows)
            {
                var recId = reclosers == null ? -1 : (int)dr["CMId"];

                foreach (var c in currentSeries)
                {
                    if (c.Recloser == null || c.Recloser.Id == recId)
                    {
                        if (!(dr[c.FieldIndex] is DBNull))
                            skipped.Add(c);
                    }
                }

                if (skipped.Count > 0)
                {
                    foreach (var c in skipped)
                    {
                        currentSeries.Remove(c);
                    }
                    skipped.Clear();
                }
            }

            if (currentSeries.Count > 0)
            {
                foreach (var c in currentSeries)
                    data.Remove(c);
            }

            // применяем сохраненные параметры
            if (visibleSeries.IsEmpty() || !data.Series.Any(o => o.Visible))
            {
                foreach (var c in data.Series.Where(o => o.Kind == eSeriesKind.Analog).Take(2))
                    c.Visible = true;
            }
            else
            {
                data.ApplyUis(visibleSeries);
            }

            CreatePointsForVisibleSeriesIsNeeded(data, table, startRowIdx, worker);

            return data;
        }

        /// <summary>
        /// A group series carries no node, column or points; its range comes from
        /// SetMinMaxDisplayY(childs).
        /// </summary>
        internal static LogSeries CreateGroup(string alias)
        {
            return new LogSeries(eSeriesKind.Group, ANALOG_SERIES_MIN_HEIGHT)
            {
                Alias = alias
            };
        }

        #endregion

        #region localization

        /// <summary>
        /// Fills the localized name, the unit text (analog only; otherwise empty) and the band
        /// caption with its designation in parentheses, as in "Caption (D)".
        /// </summary>
        void SetLang(eLangs lang)
        {
            if (Node != null)
                Name = Node.Name.GetByLang(lang, false);

            if (Kind == eSeriesKind.Analog && Node.Units != null)
                YUnits = Node.Units.Name.GetByLang(lang, false);
            else
                YUnits = string.Empty;

            if (Band != null && Band.Caption != null)
            {
                BandName = Band.Caption.GetByLang(lang, false);
                if (!Band.Designation.IsEmpty())
                    BandName += " ({0})".Fill(Band.Designation);
            }
        }
        #endregion

        /// <summary>
        /// Alias is the display text, which includes the recloser prefix where there is one.
        /// </summary>
        public override string ToString()
        {
            return Alias;
        }
    }


}
