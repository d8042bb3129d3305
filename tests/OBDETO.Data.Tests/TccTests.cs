using System;
using System.IO;
using System.Linq;
using OBDETO.Data.TCC;
using OBDETO.Data.TCC_Calc;
using OBDETO.Data.TCC_Calc.Curve.Types;
using OBDETO.Data.TCC_Calc.Enum;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator.Error;
using Xunit;

namespace OBDETO.Data.Tests
{
    [Collection("TCC library cache")]
    public class TccTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_tcc_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            TCCLibraryManager.Clear();
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        private static ITCCCurve Curve(string type, string subType)
        {
            ITCCCurve curve;
            switch (type)
            {
                case "Iec": curve = new Iec(); break;
                case "Ansi": curve = new Ansi(); break;
                default: curve = new CydenorI(); break;
            }
            curve.SubType = subType;
            return curve;
        }

        [Theory]
        [InlineData("Iec", "Iec_VI", eTabulators.Fractal_v1_StandardCurves)]
        [InlineData("Ansi", "Ansi_EI", eTabulators.Fractal_v1_StandardCurves)]
        [InlineData("TelI", "Tel_I_3s", eTabulators.Fractal_v1_CydenorI)]
        public void TabulatedPointsLieOnTheCurve(string type, string subType, eTabulators tabulator)
        {
            ITCCCurve curve = Curve(type, subType);

            TCCPoint[] points = TabulationFactory.Tabulate(curve, tabulator);

            Assert.InRange(points.Length, 4, 64);
            for (int i = 1; i < points.Length; i++)
            {
                Assert.True(points[i].I > points[i - 1].I, "currents rise");
                Assert.True(points[i].T <= points[i - 1].T, "times fall");
            }
            Assert.Equal(curve.Ip, points.First().I, 6);
            Assert.Equal(curve.Imax, points.Last().I, 6);
            foreach (var p in points)
            {
                // The CydenorI tabulator takes the raw curve, the standard one clamps it into [Tmin, Tmax].
                double t = curve is CydenorI ? curve.FunctionTcc_t(p.I) : Math.Max(Math.Min(curve.FunctionTcc_t(p.I), curve.Tmax), curve.Tmin);
                Assert.Equal(t, p.T, 6);
            }
        }

        [Fact]
        public void StandardCurveTableFollowsTheCurveBetweenKnots()
        {
            ITCCCurve curve = Curve("Iec", "Iec_EI");
            TCCPoint[] points = TabulationFactory.Tabulate(curve, eTabulators.Fractal_v1_StandardCurves);

            // Midway between neighbouring knots (in log current) the straight line stays close to the curve.
            for (int i = 1; i < points.Length; i++)
            {
                double iMid = Math.Sqrt(points[i - 1].I * points[i].I);
                double tLine = points[i - 1].T + (iMid - points[i - 1].I) * (points[i].T - points[i - 1].T) / (points[i].I - points[i - 1].I);
                double t = Math.Max(Math.Min(curve.FunctionTcc_t(iMid), curve.Tmax), curve.Tmin);
                Assert.True(Math.Abs(tLine - t) <= 0.05 * t + 0.05, $"I={iMid}: line {tLine}, curve {t}");
            }
        }

        [Fact]
        public void MethodDescentTabulatesACurveThatNeedsNoClamping()
        {
            // With Ias 10 A and Tmin 0 the times at Ip and Imax lie inside [Tmin, Tmax].
            ITCCCurve curve = Curve("Iec", "Iec_EI");
            curve[(int)Iec.Setting.Ias] = 10;
            curve[(int)Iec.Setting.Tmin] = 0;

            TCCPoint[] points = TabulationFactory.Tabulate(curve, eTabulators.MethodDescent);

            Assert.Equal(curve.Ip, points.First().I, 6);
            Assert.Equal(curve.Imax, points.Last().I, 6);
        }

        [Fact]
        public void HalvingErrorSearchReportsTheLargestErrorOfASegment()
        {
            // One segment of an EI curve from 20 A to 40 A, all inside [Tmin, Tmax].
            ITCCCurve curve = Curve("Iec", "Iec_EI");
            curve[(int)Iec.Setting.Ias] = 10;
            curve[(int)Iec.Setting.Tmin] = 0;
            var tcc = new[] { new Point(curve.FunctionTcc_t(20), 20), new Point(curve.FunctionTcc_t(40), 40) };

            PointError found = new TabulatorErrors(ErrorOption.ErrorMaxHalving_Abs).ErrorCalc(curve, tcc, 0, 0).Single();

            // The largest distance of the curve from the chord, scanned in 1 mA steps.
            double max = 0;
            for (double i = 20; i <= 40; i += 0.001)
                max = Math.Max(max, Math.Abs(curve.FunctionTcc_t(i) - (tcc[0].T + (i - 20) * (tcc[1].T - tcc[0].T) / 20)));
            Assert.Equal(max, found.Abs, 6);
        }

        [Fact]
        public void StandardCurveHasItsFixedKeyOnEveryPlatform()
        {
            // The standard curves are picked out of a library by these keys (hashes of CRLF text).
            Assert.Equal(TCCLibrary.KEY_IEC_VI, new TCCLibraryIEC("VI", null, null, 13.5, 1).UniqueKey);
        }

        [Fact]
        public void TabularTimePastTheLastPointIsTheLastPointsTime()
        {
            var points = new[] { new TCCPoint(1, 10), new TCCPoint(2, 5), new TCCPoint(3, 2), new TCCPoint(4, 1) }.ToList();

            // Ias 100 puts the last point at 400 A; 500 A lies past it.
            Assert.Equal(1, TCCLibraryTabular.GetTimeByI(points, 500, 100, 1, 0, 100, 100, 0));
        }

        [Fact]
        public void TabularPointsExportedToCsvLoadBackUnderACommaDecimalCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try
            {
                // As the tabular curve editor exports and imports its points.
                string csv = MellaVan.Data.CSVHelper.Save(new[] { new TCCPoint(1.5, 0.25) }, ';', false, false, true);
                TCCPoint back = MellaVan.Data.CSVHelper.Load<TCCPoint>(ref csv, ';').Single();

                Assert.Equal(1.5, back.I);
                Assert.Equal(0.25, back.T);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ShippedSystemLibraryLoadsAndUserLibrarySavesAndReloads()
        {
            string system = Path.Combine(Path.GetDirectoryName(typeof(TccTests).Assembly.Location), "System.tcclib");
            string user = Path.Combine(_dir, "User.tcclib");

            TCCLibraryManager.Init(system, user);

            var libs = TCCLibraryManager.GetLibraries();
            Assert.Equal(7, libs.Length);
            Assert.All(libs, o => Assert.Equal(eTCCStorages.System, o.StorageType));
            Assert.Equal(3, libs.OfType<TCCLibraryIEC>().Count());
            var teli = libs.OfType<TCCLibraryTELI>().Single();
            Assert.Equal(3, teli.NumberOfSections);

            var own = new TCCLibraryIEC("Mine", "user curve", null, 1.5, 0.5) { StorageType = eTCCStorages.User };
            TCCLibraryManager.Save(libs.Concat(new[] { own }));
            TCCLibraryManager.Init(system, user);

            Assert.Equal(8, TCCLibraryManager.Cached.Count);
            TCCLibrary reloaded = TCCLibraryManager.Cached[own.UniqueKey];
            Assert.Equal("Mine", reloaded.Name);
            Assert.Equal(eTCCStorages.User, reloaded.StorageType);
            // Only user libraries go to the user file.
            Assert.Single(TCCLibraryManager.Load(user));
        }
    }
}
