using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.Data;
using OBDETO.AllDevices.FuncConf;
using OBDETO.UI.FuncConf;
using Xunit;

namespace OBDETO.UI.Tests
{
    [Collection("ui")]
    public class FuncConfExportTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "obdeto_ui19_" + Guid.NewGuid().ToString("N"));

        static Metabase Meta
        {
            get
            {
                if (!PathService.IsInitialized)
                    PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(FuncConfExportTests).Assembly.Location), "OBDETO.exe"));
                // the shipped Metabase and the structure trees built from it (another test may have built them from its own)
                StructTreeCache.Clear();
                return PathService.LoadMetabase(null, eLangs.EN, loadCache: true);
            }
        }

        public FuncConfExportTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        // A CM18 preset exported from the preset library as the firmware archive (fwcfg.zip): the
        // device configuration, the MMI menu and the MMI templates in one zip.
        [Fact]
        public void Cm18Preset_ExportedWithItsMmiMenu()
        {
            var meta = Meta;
            var templates = Path.Combine(dir, "mmi_templates.zip");
            using (var z = new Ionic.Zip.ZipFile())
            {
                z.AddEntry("mmi/template.txt", "MMI template");
                z.Save(templates);
            }
            var preset = new CMFuncConfPreset(new CMFuncConf { Name = "Feeder A", sVersion = "1", ProtConf = new[]
            {
                new CMVal { DS = "Prot.Conf.OC", DP = "switchOn", Atom = eAtomTypes.atLong, Val = "1" },
                new CMVal { DS = "Prot.Conf.OC", DP = "dirMode", Atom = eAtomTypes.atLong, Val = "3075" },
            } }, eDevSeries.CM18);
            var lib = Path.Combine(dir, "lib.xml");
            new CMFuncConfTree(eLangs.EN).Save(lib);
            var path = Path.Combine(dir, "FeederA.fwcfg.zip");

            using (var frm = new frmCMFuncConfPresetLibrary(lib, Path.Combine(dir, "user.xml"), templates, meta, eLangs.EN, false))
            {
                // as the library's export does once the file is chosen
                var export = typeof(frmCMFuncConfPresetLibrary).GetMethod("Export", BindingFlags.Instance | BindingFlags.NonPublic);
                try { export.Invoke(frm, new object[] { preset, path }); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }

            using (var z = Ionic.Zip.ZipFile.Read(path))
            {
                var names = z.Entries.Select(o => o.FileName).ToArray();
                Assert.Contains("cfg/cm18_cfg.xml", names);
                Assert.Contains("mmi/template.txt", names);
                Assert.True(names.Length > 2, string.Join(", ", names));
            }
        }
    }
}
