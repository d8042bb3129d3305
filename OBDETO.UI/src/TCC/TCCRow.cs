using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CYDENOR.Common;
using DevExpress.XtraCharts;
using MellaVan.Data;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.Prot;
using OBDETO.Data.TCC;
using SpreadsheetGear;

namespace OBDETO.UI.TCC
{
    /// <summary>
    /// One time-current characteristic of the protection settings: the cells of one controller
    /// under one TCC node (its curve type, library and the TD/TELA/TELI/Library parameter
    /// blocks), as a row of the TCC editor's grid and one series of its chart.
    /// </summary>
    public class TCCRow
    {
        /// <summary>Points of the curve above this current are not drawn (A).</summary>
        const double MAX_CURRENT = 12500;

        readonly IDT DT;
        /// <summary>Path of the TCC node: its type cell lies directly under it, its library cell there or in a block of it</summary>
        readonly string Path;
        readonly List<vEditCell> Cells;
        readonly vEditCell TypeCell;

        TCCRow(IDT dt, vCMInfo cm, vEditCell typeCell, List<vEditCell> cells, int seriesNo)
        {
            DT = dt;
            CMInfo = cm;
            TypeCell = typeCell;
            Path = typeCell.Node.Path;
            Cells = cells;
            ChartIsVisible = true;
            ChartSeriesName = "TCC" + seriesNo;

            IProtCell prot = typeCell as IProtCell;
            if (prot != null)
            {
                GroupNo = prot.GroupNo;
                SideNo = prot.SideNo;
                IsSide2 = prot.IsSide2;
            }

            vBlock block = dt.Blocks.FirstOrDefault(o => o.Id == typeCell.BlockId);
            BlockName = block != null ? block.Name : null;
            Name = cm.Recloser.Name;
        }

        /// <summary>
        /// The TCC rows of every controller of the table, in table order. The worker, when given,
        /// gets the progress in percent of the controllers done.
        /// </summary>
        public static List<TCCRow> Create(IDT dt, vEditCell invocationCell, BackgroundWorker wrk)
        {
            var rows = new List<TCCRow>();
            int cmNo = 0;
            foreach (vCMInfo cm in dt.CMs)
            {
                List<vEditCell> cmCells = dt.GetCMCells(cm.Id).OfType<vEditCell>().ToList();
                foreach (vEditCell typeCell in cmCells.Where(o => o.Node.IsTCCType))
                {
                    string path = typeCell.Node.Path;
                    var cells = cmCells.Where(o => o.Node.Path == path || (o.Node.Path != null && o.Node.Path.StartsWith(path + "."))).ToList();
                    rows.Add(new TCCRow(dt, cm, typeCell, cells, rows.Count + 1));
                }
                cmNo++;
                if (wrk != null && wrk.WorkerReportsProgress)
                    wrk.ReportProgress(cmNo * 100 / Math.Max(1, dt.CMs.Count));
            }
            return rows;
        }

        #region Columns of the grid

        public bool ChartIsVisible { get; set; }

        public string Name { get; private set; }

        public string BlockName { get; private set; }

        public int GroupNo { get; private set; }

        public int? SideNo { get; private set; }

        public bool IsSide2 { get; private set; }

        public vCMInfo CMInfo { get; private set; }

        public eTCCTypes TCCType
        {
            get { return TypeCell.ValueIsNull ? eTCCTypes.Undefined : (eTCCTypes)Convert.ToInt32(TypeCell.Value); }
            set { ((DTBase)DT).SetUserValEx(TypeCell, (int)value); }
        }

        /// <summary>The library the library cell names (by key, name or MMI name), or null</summary>
        public TCCLibrary Library
        {
            get
            {
                vEditCell cell = LibraryCell;
                string val = cell == null || cell.ValueIsNull ? null : cell.Value.ToString();
                if (Helper.IsEmpty(val))
                    return null;
                TCCLibrary lib;
                if (TCCLibraryManager.Cached.TryGetValue(val, out lib))
                    return lib;
                return TCCLibraryManager.Cached.Values.FirstOrDefault(o => o.Name == val || o.MMIName == val);
            }
            set
            {
                vEditCell cell = LibraryCell;
                if (cell != null && value != null)
                    ((DTBase)DT).SetUserValEx(cell, value.UniqueKey);
                else if (cell != null)
                    cell.SetValue(null, true);
            }
        }

        public bool IsChanged { get { return Cells.Any(o => o.IsChanged); } }

        public string Changes
        {
            get { return string.Join("; ", Cells.Where(o => o.IsChanged).Select(o => o.Node.Alias).ToArray()); }
        }

        public bool DifferFromCM { get { return Cells.Any(o => o.IsValueNotAsCM(o.Value)); } }

        public Color ChartSeriesColor { get; set; }

        #endregion

        public string ChartSeriesName { get; private set; }

        public string LegendName
        {
            get { return Helper.Fill("{0} {1}", Name, BlockName); }
        }

        /// <summary>Settings that the user cannot change</summary>
        public bool Readonly
        {
            get { return TypeCell.NotEditable || !TypeCell.Enable; }
        }

        /// <summary>The library cell: one level below the type, in a block of the TCC node (as 007 and 008 look for it)</summary>
        vEditCell LibraryCell
        {
            get { return Cells.FirstOrDefault(o => o.Node.IsTCCLibrary && o.Node.Path.LastIndexOf('.') == Path.Length); }
        }

        /// <summary>The curve comes from a library (a library cell exists and the type has no parameter block of its own)</summary>
        public bool IsLibrary
        {
            get { return LibraryCell != null && !Helper.In(TCCType, eTCCTypes.TD, eTCCTypes.TELA, eTCCTypes.TELI); }
        }

        /// <summary>Elements with a definite-time curve only (no curve type choice)</summary>
        public bool IsOC3EF3
        {
            get { return !TypeCell.CanShowEditor && TCCType == eTCCTypes.TD; }
        }

        /// <summary>Cell of the field under the block ("" - the TCC node itself), or null</summary>
        public vEditCell GetCell(string blockAlias, string fieldAlias)
        {
            string path = Helper.IsEmpty(blockAlias) ? Path : Path + "." + blockAlias;
            return Cells.FirstOrDefault(o => o.Node.Path == path && o.Node.Alias == fieldAlias);
        }

        /// <summary>Value of the field; a missing field throws when throwIfMissing, else gives null</summary>
        public object GetValue(string blockAlias, string fieldAlias, bool throwIfMissing)
        {
            vEditCell cell = GetCell(blockAlias, fieldAlias);
            if (cell == null)
            {
                if (throwIfMissing)
                    throw new Exception(Helper.Fill("Field {0}.{1} was not found in {2}", blockAlias, fieldAlias, Path));
                return null;
            }
            return cell.Value;
        }

        public void SetValue(string blockAlias, string fieldAlias, object value)
        {
            vEditCell cell = GetCell(blockAlias, fieldAlias);
            if (cell != null && !Equals(cell.Value, value))
                ((DTBase)DT).SetUserValEx(cell, value);
        }

        /// <summary>Copies the curve type, library and every parameter that both rows have</summary>
        public void CopyTo(TCCRow target)
        {
            target.TCCType = TCCType;
            foreach (vEditCell cell in Cells)
            {
                if (cell == TypeCell)
                    continue;
                string rel = cell.Node.Path == Path ? "" : cell.Node.Path.Substring(Path.Length + 1);
                target.SetValue(rel, cell.Node.Alias, cell.Value);
            }
        }

        #region Curve

        vCurveBase CreateCurve()
        {
            switch (TCCType)
            {
                case eTCCTypes.TD:
                    return new vCurve_TD(this);
                case eTCCTypes.TELA:
                    return new vCurve_TELA(this);
                case eTCCTypes.TELI:
                    return new vCurve_TELI(this);
            }
            return null;
        }

        /// <summary>Trip time at the current, +∞ when it does not trip or the curve is unknown</summary>
        public double GetTimeByI(double I)
        {
            try
            {
                if (IsLibrary)
                    return GetLibraryTimeByI(I);
                vCurveBase curve = CreateCurve();
                return curve == null ? double.PositiveInfinity : curve.GetTimeByI(I);
            }
            catch (Exception)
            {
                return double.PositiveInfinity;
            }
        }

        double Lib(string alias)
        {
            object val = GetValue("Library", alias, false);
            return val == null ? 0 : Convert.ToDouble(val);
        }

        double GetLibraryTimeByI(double I)
        {
            TCCLibrary lib = Library;
            if (lib is TCCLibraryANSI)
            {
                var a = (TCCLibraryANSI)lib;
                return TCCLibraryANSI.GetTimeByI(I, Lib("Ias"), Lib("Tm"), Lib("Tmin"), Lib("Tmax"), Lib("Ip"), Lib("Ta"), a.A, a.B, a.n);
            }
            if (lib is TCCLibraryIEC)
            {
                var c = (TCCLibraryIEC)lib;
                return TCCLibraryIEC.GetTimeByI(I, Lib("Ias"), Lib("Tm"), Lib("Tmin"), Lib("Tmax"), Lib("Ip"), Lib("Ta"), c.A, c.n);
            }
            if (lib is TCCLibraryTabular)
                return ((TCCLibraryTabular)lib).GetTimeByI(I, Lib("Ias"), Lib("Tm"), Lib("Tmin"), Lib("Tmax"), Lib("Ip"), Lib("Ta"));
            return double.PositiveInfinity;
        }

        /// <summary>Points of the curve: 60 points from the pickup current up for a library curve</summary>
        public List<TCCPoint> GetPoints()
        {
            if (!IsLibrary)
            {
                vCurveBase curve = CreateCurve();
                return curve == null ? new List<TCCPoint>() : curve.GetPoints();
            }
            var points = new List<TCCPoint>();
            if (Library == null)
                return points;
            double ip = Math.Max(Lib("Ip"), 1);
            for (int i = 0; i <= 60; i++)
            {
                double I = ip * Math.Pow(MAX_CURRENT / ip, i / 60.0);
                double t = GetLibraryTimeByI(I);
                if (!double.IsInfinity(t) && !double.IsNaN(t))
                    points.Add(new TCCPoint(I, t, i == 0, i == 0 ? "Ip" : null));
            }
            return points;
        }

        /// <summary>Spline tension: straight lines for a definite-time curve, smooth otherwise</summary>
        public int GetLineTensionPercent()
        {
            return TCCType == eTCCTypes.TD ? 0 : 80;
        }

        /// <summary>Recomputes the curve and puts its points into the row's series</summary>
        public void RecalcChartPoints(ChartControl chart)
        {
            AssignChartPoints(chart);
        }

        public void AssignChartPoints(ChartControl chart)
        {
            Series s = chart.Series[ChartSeriesName];
            if (s == null)
                return;
            s.Points.Clear();
            List<TCCPoint> points;
            try
            {
                points = GetPoints();
            }
            catch (Exception)
            {
                // Settings the curve cannot be computed from (a field missing or out of range)
                // leave the series empty.
                points = new List<TCCPoint>();
            }
            foreach (TCCPoint p in points)
            {
                if (p.I > MAX_CURRENT || p.T <= 0 || double.IsInfinity(p.T))
                    continue;
                SeriesPoint sp = new SeriesPoint(p.I, p.T);
                sp.Tag = p;
                s.Points.Add(sp);
            }
            s.Visible = ChartIsVisible;
        }

        #endregion

        /// <summary>
        /// A workbook with one sheet of the rows' curves: a header line per row (name, block,
        /// group, type) followed by its points (current, time).
        /// </summary>
        public static IWorkbook ExportToExcel(IEnumerable<TCCRow> rows, Metabase meta, eLangs lang, BackgroundWorker wrk)
        {
            IWorkbook wb = Factory.GetWorkbook();
            IWorksheet sheet = wb.Worksheets[0];
            sheet.Name = "TCC";
            int r = 0;
            foreach (TCCRow row in rows)
            {
                sheet.Cells[r, 0].Value = row.Name;
                sheet.Cells[r, 1].Value = row.BlockName;
                sheet.Cells[r, 2].Value = row.GroupNo;
                sheet.Cells[r, 3].Value = meta == null ? row.TCCType.ToString() : meta.GetTCCTypeValName((int)row.TCCType, lang) ?? row.TCCType.ToString();
                sheet.Cells[r, 0, r, 3].Font.Bold = true;
                r++;
                sheet.Cells[r, 0].Value = "I, A";
                sheet.Cells[r, 1].Value = "T, s";
                r++;
                foreach (TCCPoint p in row.GetPoints())
                {
                    sheet.Cells[r, 0].Value = p.I;
                    sheet.Cells[r, 1].Value = p.T;
                    r++;
                }
                r++;
            }
            return wb;
        }
    }
}
