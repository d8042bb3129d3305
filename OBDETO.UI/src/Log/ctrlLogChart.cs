using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.UI.UIS;

namespace OBDETO.UI.Log
{
    /// <summary>
    /// Chart of a log over time: every visible root series (a column of the log, or a group of them)
    /// gets its own horizontal pane, stacked top to bottom, with the samples drawn as a line (analog)
    /// or as steps (enumerations, binary signals). The series and their points live in
    /// <see cref="GraphData"/>; this control only keeps it and draws it.
    /// </summary>
    public class ctrlLogChart : UserControl, ISupportInitialize
    {
        private const int LeftMargin = 120;
        private const int PaneGap = 6;

        private GraphData Data;
        private DataTable Table;
        private eLangs Lang = eLangs.EN;

        public ctrlLogChart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            ResizeRedraw = true;
        }

        /// <summary>All series, groups included; empty before <see cref="CreateSeries"/>.</summary>
        public IEnumerable<LogSeries> Series
        {
            get { return Data == null ? new LogSeries[0] : Data.Series; }
        }

        public IEnumerable<LogSeries> Groups
        {
            get { return Series.Where(o => o.IsGroup); }
        }

        public LogSeries[] NonGroupSeries
        {
            get { return Series.Where(o => !o.IsGroup).ToArray(); }
        }

        /// <summary>Draws the value under the mouse next to each series name.</summary>
        public bool ShowHotTrackedY { get; set; }

        /// <summary>Leaves out the time spans without samples between the log's ranges.</summary>
        public bool ShowRangeBreaks { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Builds the series of a log table; runs in the loading worker.</summary>
        public void CreateSeries(eWellknownObjects logType, DataTable table, string[] visibleColumns, UisLogSeries[] visibleSeries,
            BaseNode invocationNode, RecloserNode[] reclosers, BackgroundWorker worker)
        {
            Table = table;
            Data = LogSeries.Create(logType, table, visibleColumns, visibleSeries, reclosers, 0, !(invocationNode is RecloserNode), Lang, worker);
            // Series without a saved colour take the next one of the palette.
            var k = 0;
            foreach (var s in Data.Series.Where(o => !o.IsGroup && o.AutoColor))
                s.Color = Palette[k++ % Palette.Length];
        }

        private static readonly Color[] Palette = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

        /// <summary>Reads the points of series made visible since the last call.</summary>
        public void CreatePointsForVisibleSeriesIsNeeded(BackgroundWorker worker)
        {
            if (Data != null && Table != null)
                LogSeries.CreatePointsForVisibleSeriesIsNeeded(Data, Table, 0, worker);
        }

        public void ActualizeGroupsMinMaxDisplayY()
        {
            if (Data != null)
                Data.ActualizeGroupsMinMaxDisplayY();
        }

        /// <summary>Redraws after series were shown, hidden, grouped or moved.</summary>
        public void Actualize()
        {
            Invalidate();
        }

        public LogSeries AddGroup(string name)
        {
            return Data == null ? null : Data.AddGroup(name);
        }

        public void AddToGroup(LogSeries group, LogSeries child)
        {
            Data.AddToGroup(group, child);
        }

        public void UnGroup(LogSeries child)
        {
            Data.UnGroup(child);
        }

        /// <summary>Moves the group's series back to the top level and removes the group.</summary>
        public void DeleteGroup(LogSeries group)
        {
            foreach (var child in Data.GetChildSeries(group))
                Data.UnGroup(child);
            Data.Remove(group);
        }

        public UisLogSeries[] GetSeriesUis()
        {
            return Data == null ? null : Data.GetSeriesUis();
        }

        public void SetLang(eLangs lang)
        {
            Lang = lang;
            Invalidate();
        }

        public void SaveAsImage(string fileName)
        {
            using (var bmp = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                var ext = (System.IO.Path.GetExtension(fileName) ?? "").ToLowerInvariant();
                var format = ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png;
                bmp.Save(fileName, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Data == null || Data.SamplesCount == 0)
                return;

            var panes = Data.VisibleRootSeries;
            if (panes.Length == 0)
                return;

            var g = e.Graphics;
            float paneHeight = Math.Max(20f, (Height - PaneGap * (panes.Length + 1)) / (float)panes.Length);
            float plotWidth = Math.Max(10f, Width - LeftMargin - 10);
            float y0 = PaneGap;

            foreach (var pane in panes)
            {
                var rect = new RectangleF(LeftMargin, y0, plotWidth, paneHeight);
                g.DrawRectangle(Pens.LightGray, rect.X, rect.Y, rect.Width, rect.Height);
                g.DrawString(pane.Name ?? pane.Alias, Font, Brushes.Black, new RectangleF(2, y0, LeftMargin - 4, paneHeight));

                var members = pane.IsGroup ? Data.GetChildSeries(pane).Where(o => o.Visible).ToArray() : new[] { pane };
                foreach (var s in members)
                    DrawSeries(g, s, rect);

                y0 += paneHeight + PaneGap;
            }
        }

        private void DrawSeries(Graphics g, LogSeries s, RectangleF rect)
        {
            var vals = s.Y_vals;
            int n = Math.Min(s.PointCount, vals == null ? 0 : vals.Length);
            if (n == 0)
                return;

            var finite = vals.Take(n).Where(v => !float.IsNaN(v) && !float.IsInfinity(v)).ToArray();
            if (finite.Length == 0)
                return;
            float min = finite.Min(), max = finite.Max();
            if (max - min < 1e-6f) { min -= 1; max += 1; }

            bool steps = s.Kind != eSeriesKind.Analog && s.Kind != eSeriesKind.Float;
            var pts = new List<PointF>();
            using (var pen = new Pen(s.Color.IsEmpty ? Color.Blue : s.Color))
            {
                for (int i = 0; i < n; i++)
                {
                    float v = vals[i];
                    if (float.IsNaN(v) || float.IsInfinity(v))
                        continue;
                    float x = rect.X + (n == 1 ? 0 : rect.Width * i / (n - 1));
                    float y = rect.Bottom - 2 - (rect.Height - 4) * (v - min) / (max - min);
                    if (steps && pts.Count > 0)
                        pts.Add(new PointF(x, pts[pts.Count - 1].Y));
                    pts.Add(new PointF(x, y));
                }
                if (pts.Count > 1)
                    g.DrawLines(pen, pts.ToArray());
            }
        }
    }
}
