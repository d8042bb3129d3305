/*
 * Keeps the series list of a log chart, one shared time axis, and sets of range start indexes
 * keyed by recloser id. Series form a two-level tree: a group is a series flagged IsGroup whose
 * Alias is copied into the GroupAlias of each child, and Position orders roots and children.
 * GetSeriesUis saves groups, visible series and their order as UisLogSeries records, and ApplyUis
 * restores them onto series already added. SetTimes fills Times from a DataTable and can switch on
 * ShowSeconds and ShowMilliseconds, which GetXLabelText then uses to format axis labels. Clear
 * drops series, times and ranges together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using Devex=DevExpress;
using DevExpress.XtraCharts;

using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.UI.UIS;

namespace OBDETO.UI.Log
{
    //группа это фиктивная серия
    class GraphData
    {
        /// <summary>
        /// Maps a recloser id to the row indexes where ranges start. It stays null until the first
        /// AddRangeStartIndexes call, and Clear sets it back to null. Key -1 is used when no id is
        /// given.
        /// </summary>
        private Dictionary<int, HashSet<int>> _recloserId_x_RangeStartIdxs;
        
        private static long TICKS_PER_HOUR;

        private List<LogSeries> _series = new List<LogSeries>();

        static GraphData()
        {
            // DateTime.MinValue has 0 ticks, so this is the tick count of one hour,
            // 36,000,000,000. Scheme labels subtract it.
            TICKS_PER_HOUR = DateTime.MinValue.AddHours(1).Ticks;
        }

        public GraphData(eWellknownObjects logType)
        {
            LogType = logType;
        }

        public eWellknownObjects LogType { get; private set; }

        /// <summary>
        /// This is the merged time axis. It is null until SetTimes runs, is strictly increasing
        /// after it, and Clear nulls it.
        /// </summary>
        public DateTime[] Times { get; private set; }

        /// <summary>
        /// SetTimes only ever switches these flags on and never back off.
        /// </summary>
        public bool ShowSeconds { set; get; }
        public bool ShowMilliseconds { set; get; }

        public int SamplesCount
        {
            get
            {
                return Times != null ? Times.Length : 0;
            }
        }

        public IEnumerable<LogSeries> Series { get { return _series; } }
        public int SeriesCount { get { return _series.Count; } }
        public LogSeries[] VisibleRootSeries
        {//самого верхнего уровня 
            get
            {
                // Returns visible groups that have at least one visible non-group child, plus
                // visible ungrouped series that have points, sorted by Position.
                return _series.Where(o => o.Visible && (o.IsGroup && HasVisibleChildren(o) || o.PointCount > 0 && Helper.IsEmpty(o.GroupAlias))).OrderBy(o => o.Position).ToArray();
            }
        }
        public LogSeries FirstVisibleRootSeries { get { return VisibleRootSeries.FirstOrDefault(); } }
        
        public bool HasRanges
        {
            get {  return _recloserId_x_RangeStartIdxs != null && _recloserId_x_RangeStartIdxs.Count > 0; }
        }

        public LogSeries[] GetChildSeries(LogSeries parent)
        {
            // Throws for a series that is not a group, so callers must check IsGroup first.
            if (!parent.IsGroup) throw new Exception("Non group");
            return _series.Where(o => o.GroupAlias == parent.Alias).OrderBy(o => o.Position).ToArray();
        }

        public bool HasChildren(LogSeries parent)
        {
            // A null parent gives false. Any series naming this alias counts, visible or not.
            return parent != null ? _series.Any(o => o.GroupAlias == parent.Alias) : false;
        }

        public bool HasVisibleChildren(LogSeries parent)
        {
            // Unlike HasChildren, this counts only visible non-group children.
            return parent != null ? _series.Any(o => o.GroupAlias == parent.Alias && o.Visible && !o.IsGroup) : false;
        }

        /// <summary>
        /// Compares case-insensitively against existing group names. For example, if "Currents" is
        /// taken the result is "Currents (1)", then "Currents (2)". After maxTry - 1 checks, the
        /// last candidate is returned as is.
        /// </summary>
        private string GetGroupUniqueName(string namePattern, int maxTry = 100)
        {
            string newName = namePattern;
            string[] names = _series.Where(o => o.IsGroup).Select(o => o.Name.ToLower()).ToArray();

            for (int i = 1; i < maxTry; i++)
            {
                if (!names.Contains(newName.ToLower())) { break; }
                newName = namePattern + string.Format(" ({0})", i);
            }            

            return newName;
        }

        #region методы для работы с файлом конфигурации графиков (конфигурация XML)

        public void Add(LogSeries item)
        {
            if (item == null) return;
            // Initial order follows the field order of the source.
            item.Position = item.FieldIndex;
            _series.Add(item);
        }

        public LogSeries AddGroup(string name)
        {
            string[] aliases = _series.Where(o => o.IsGroup).Select(o => o.Alias).ToArray();
            string alias = null;
            // Takes the first alias from grp_1 to grp_999 that no group uses yet. If all are
            // taken, it returns null and adds nothing.
            for (int i = 1; i < 1000; i++)
            {
                alias = "grp_" + i.ToString();
                if (!aliases.Contains(alias)) { break; }
                else { alias = null; }
            }
            if (alias==null) return null;
            LogSeries item = LogSeries.CreateGroup(alias);            
            item.Name = GetGroupUniqueName(name);
            item.MinHeight = 300;
            item.Visible = true;
            // Places the group after every existing series. _series must not be empty, because Max
            // throws on an empty sequence.
            item.Position = _series.Max(o=>o.Position) + 1;
            _series.Add(item);
            return item;
        }

        public void AddToGroup(LogSeries group, LogSeries child)
        {
            if (group == null || child == null) return;            
            // GroupAlias is set first so GetChildSeries below already includes the child. This
            // makes Max never empty, and it includes the child's own old Position: with children
            // at 3 and 5 and a child at 9, the child gets 10.
            child.GroupAlias = group.Alias;
               
            LogSeries[] childs = GetChildSeries(group);
            // Recomputes the group's display Y range from all children, the new one included.
            group.SetMinMaxDisplayY(childs);
            child.Position = childs.Max(o => o.Position) + 1;
        }

        public void UnGroup(LogSeries child)
        {
            if (Helper.IsEmpty(child.GroupAlias)) return;

            LogSeries group = _series.FirstOrDefault(o => o.Alias == child.GroupAlias);
            
            child.GroupAlias = null;            
            // Restores the standalone height for each kind. Other kinds keep their current
            // MinHeight.
            switch (child.Kind)
            {
                case eSeriesKind.Enum:
                    child.MinHeight = 50;
                    break;
                case eSeriesKind.Binary:
                    child.MinHeight = 40;
                    break;
                case eSeriesKind.Float:
                    child.MinHeight = 100;
                    break;
            }
       
            if (group != null)
            {
                // The group's range is recomputed without the child, and the child gets its own
                // range back. This happens only if the group still exists.
                group.SetMinMaxDisplayY(GetChildSeries(group));
                child.SetMinMaxDisplayY();
            }
            
            //в конец списка
            child.Position = _series.Where(o=>o.IsRoot).Max(o => o.Position) + 1;
        }

        public void AddRange(IEnumerable<LogSeries> items)
        {
            foreach (LogSeries item in items)
            {
                this.Add(item);
            }
        }

        public void Remove(LogSeries item)
        {
            if (item == null) return;

            // Zeroing PointCount lets the series drop its points before it leaves the list.
            item.PointCount = 0;

            if (item.IsGroup)
            {
                // Children of a removed group become roots with their own Y range. They keep their
                // old Position values.
                LogSeries[] childs = GetChildSeries(item);
                foreach (LogSeries child in childs)
                {
                    child.GroupAlias = null;
                    child.SetMinMaxDisplayY();
                }
            }

            _series.Remove(item);
        }

        public void Clear()
        {         
            //очищаем массивы точек в старых СПИСОК СЕРИЙ
            foreach (LogSeries s in _series) { s.PointCount = 0; }           
            //очищаем СПИСОК СЕРИЙ
            _series.Clear();

            //очищаем объединенное время, т.к. объединенное время всегда связано с 
            //определенным набором точек, а они (ссылки на них) в старых сериях сейчас очищены (удалены)
            Times = null;
            // After this HasRanges is false until AddRangeStartIndexes runs again.
            if (_recloserId_x_RangeStartIdxs != null)
            {
                _recloserId_x_RangeStartIdxs.Clear();
                _recloserId_x_RangeStartIdxs = null;
            }
        }

        public UisLogSeries[] GetSeriesUis()
        {
            List<UisLogSeries> us = new List<UisLogSeries>(); 
            UisLogSeries u;
            // Only visible roots are stored, in Position order, and only the visible children of
            // each group.
            foreach (LogSeries s in _series.Where(o => o.IsRoot && o.Visible).OrderBy(o=>o.Position))
            {
                u = new UisLogSeries(s.Alias, s.MinHeight, s.Color);
                if (s.IsGroup)
                {
                    // A group is saved under its Name, not its grp_N alias. AddGroup makes fresh
                    // aliases on restore, and ApplyUis finds groups by Name.
                    u.Alias = s.Name;
                    u.Childs = GetChildSeries(s).Where(o=>o.Visible).Select(o => new UisLogSeries(o.Alias, o.MinHeight, o.Color)).ToArray();
                }
                us.Add(u);
            }
            return us.ToArray();
        }

        /// <summary>
        /// Expects the plain series to be added already. It runs in three passes: build groups,
        /// reorder the list, then renumber the roots.
        /// </summary>
        public void ApplyUis(UisLogSeries[] visibleSeries)
        {
            //создаем группы
            LogSeries g, s;
            foreach (UisLogSeries uGrp in visibleSeries.Where(o=>o.IsGroup))
            {
                // AddGroup can return null when no grp_N alias is free. That group and its
                // children are then skipped.
                g = this.AddGroup(uGrp.Alias);
                if (g != null)
                {
                    g.MinHeight = uGrp.MinHeight;
                    foreach (UisLogSeries uChild in uGrp.Childs)
                    {
                        s = _series.FirstOrDefault(o => o.Alias == uChild.Alias);
                        if (s != null)
                        {
                            s.Visible = true;
                            // Each child takes its group's height. A non-empty saved colour fixes
                            // the colour and turns off AutoColor.
                            s.MinHeight = uGrp.MinHeight;
                            if (!uChild.Color.IsEmpty) {
                                s.Color = uChild.Color;
                                s.AutoColor = false;
                            }
                            this.AddToGroup(g, s);
                        }
                    }
                }                
            }

            //перемещаем серии
            {
                // Starts at 1, so the item at index 0 is not displaced. Example: list [X, A, B]
                // with saved order [B, A]. B is removed and inserted at 1 to give [X, B, A]. A is
                // removed and inserted at 2, which leaves [X, B, A]. If pos passes the list length
                // the item is appended and pos stays unchanged.
                int pos = 1;
                LogSeries found;
                foreach (UisLogSeries uts in visibleSeries)
                {
                    found = null;
                    if (uts.IsGroup)
                        found = _series.FirstOrDefault(o => o.IsGroup && o.Name == uts.Alias);
                    else
                        found = _series.FirstOrDefault(o => !o.IsGroup && o.Alias == uts.Alias);

                    if (found != null) 
                    {
                        if (!uts.Color.IsEmpty)
                        {
                            found.Color = uts.Color;
                            found.AutoColor = false;
                        }

                        _series.Remove(found);
                        if (pos > _series.Count)
                            _series.Add(found);
                        else
                            _series.Insert(pos++, found);                                             
                    }
                }
            }

            //устанавливаем правильные позиции рутов серий
            {
                // Roots are numbered 1, 2, … in list order, so Position matches the order just
                // built. Children keep their Position.
                int pos = 1;
                foreach (LogSeries rs in _series)
                {
                    if (rs.IsRoot)
                        rs.Position = pos++;
                }
            }
        }
        #endregion

        #region методы для работы с рейнджами (серии - нормальные и гуппы)

        /// <summary>
        /// Replaces any earlier set for this id. Duplicate indexes collapse into one.
        /// </summary>
        public void AddRangeStartIndexes(int[] indexes, int recloserId = -1)
        {
            if (_recloserId_x_RangeStartIdxs == null) _recloserId_x_RangeStartIdxs = new Dictionary<int, HashSet<int>>();
            if (_recloserId_x_RangeStartIdxs.ContainsKey(recloserId))
            {
                _recloserId_x_RangeStartIdxs[recloserId] = new HashSet<int>(indexes);
            }
            else
            {
                _recloserId_x_RangeStartIdxs.Add(recloserId, new HashSet<int>(indexes));
            }
        }

        /// <summary>
        /// Returns the stored set itself, so changes made by the caller alter the stored data. It
        /// returns null if there are no ranges or no entry for the id.
        /// </summary>
        public HashSet<int> GetRangeStartIndexes(int recloserId = -1)
        {
            if (_recloserId_x_RangeStartIdxs != null)
            {
                HashSet<int> indexes = null;
                if (_recloserId_x_RangeStartIdxs.TryGetValue(recloserId, out indexes))
                {
                    return indexes;
                }
            }
            return null;
        }
        #endregion

        public static DateTime RemoveMs(DateTime time)
        {
            // Truncates to the whole second and keeps Kind. For example, 12:00:05.730 becomes
            // 12:00:05.000.
            return new DateTime(time.Ticks - (time.Ticks % TimeSpan.TicksPerSecond), time.Kind);
        }

        /// <summary>
        /// Reads rows from startRowIdx to the end. Each cell in timeColName must hold a DateTime,
        /// or the cast throws. A startRowIdx above the row count gives a negative array size and
        /// throws.
        /// </summary>
        public void SetTimes(DataTable table, int startRowIdx, string timeColName, bool ignoreMilliSeconds)
        {
            int i, j = 0;
            int count = table.Rows.Count;
            DateTime[] times = new DateTime[count-startRowIdx];
            DateTime previousTime = DateTime.MinValue;
            DateTime currentTime;
            for (i = startRowIdx; i < count; i++)
            {
                DataRow row = table.Rows[i];
                currentTime = (DateTime)row[timeColName];
                if (ignoreMilliSeconds)
                {
                    currentTime = RemoveMs(currentTime);
                }
                // Only times later than the last kept one are kept, so earlier times are dropped
                // too. For example, 10:00:01, 10:00:01, 10:00:00, 10:00:02 give [10:00:01,
                // 10:00:02]. With ignoreMilliSeconds, 01.200 and 01.700 both become 01, and only
                // the first is kept.
                if (currentTime > previousTime)
                {//если есть дублирование времени, то добавляем только самую первую строку как требуется для xy-графиков APP-1074
                    times[j++] = currentTime;
                    previousTime = currentTime;
                    if (!ShowSeconds && currentTime.Second > 0) ShowSeconds = true;
                    // The check uses the possibly truncated time, so with ignoreMilliSeconds this
                    // call never sets ShowMilliseconds.
                    if (!ShowMilliseconds && currentTime.Millisecond > 0) ShowMilliseconds = true;
                }
            }

            if (j < times.Length) { Array.Resize(ref times, j); }//обрезаем если были дубли
            Times = times;
        }
        
        internal void ActualizeGroupsMinMaxDisplayY()
        {
            // Only visible root groups are refreshed.
            foreach (LogSeries g in VisibleRootSeries.Where(o => o.IsGroup))
            {
                g.SetMinMaxDisplayY(GetChildSeries(g));
            }
        }

        /// <summary>
        /// Seconds with milliseconds give HH:mm:ss.fff. Seconds alone use the culture's long time
        /// pattern. Anything else, including milliseconds without seconds, gives short time. The
        /// date always goes on a second line.
        /// </summary>
        private static string GetXLabelText(DateTime time, bool withSec, bool withMillisec)
        {
            string text = "";
            if (withSec && withMillisec)
            {
                text += time.ToString("HH:mm:ss.fff");
            }
            else if (withSec)
            {
                text += time.ToString("T");
            }
            else
            {
                text += time.ToShortTimeString();
            }
            text += Environment.NewLine + time.ToShortDateString();
            return text;
        }

        internal string GetXLabelText(DateTime time)
        {
            if (LogType == eWellknownObjects.scheme)
            {
                // For scheme logs the time is an offset: one hour of ticks is removed, and the
                // rest is divided by 10,000,000 ticks per second. For example, MinValue plus 1 h
                // 2.5 s gives "2.5".
                return ((time.Ticks - TICKS_PER_HOUR)/1e+7).ToString();
            }

            return GetXLabelText(time, ShowSeconds, ShowMilliseconds);            
        }
    }
}
