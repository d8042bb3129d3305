using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.AllDevices;
using OBDETO.AllDevices.FuncConf;
using OBDETO.CM18;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI.FuncConf;
using Xunit;

namespace OBDETO.UI.Tests
{
    /// <summary>
    /// The function-configuration preset selector on a recloser of a feeder database. CM18 is the
    /// series whose settings take a function configuration (RecloserNode keeps one for CM18 only,
    /// and the selector previews CM18 protection only). Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class FuncConfPresetSelectorTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "obdeto_ui_fc_" + Guid.NewGuid().ToString("N"));
        readonly FeederDatabase db;
        readonly FeederNode feeder;

        static Metabase meta;
        static Metabase Meta
        {
            get
            {
                if (!PathService.IsInitialized)
                    PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(FuncConfPresetSelectorTests).Assembly.Location), "OBDETO.exe"));
                if (meta == null)
                {
                    try { meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true); }
                    catch (Exception ex) when (ex.Message.Contains("already initialized")) { meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: false); }
                }
                return meta;
            }
        }

        public FuncConfPresetSelectorTests()
        {
            FeederDatabase.CreateEmptyAndSave(dir);
            db = FeederDatabase.Load(dir);
            feeder = db.NewFeeder(new FeederNode { Name = "F" }, db.GetRootNode());
            db.Nodes.Add(feeder);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>A function configuration that switches the overcurrent function on or off.</summary>
        static CMFuncConf FuncConf(string name, string ocOn)
        {
            return new CMFuncConf { Name = name, ProtConf = new[] { new CMVal { DS = "Prot.Conf.OC", DP = "switchOn", Atom = eAtomTypes.atLong, Val = ocOn } } };
        }

        /// <summary>
        /// A preset of the library, chosen in the selector (shown modally, the preset focused in
        /// its tree, OK pressed), becomes the recloser's function configuration, and the
        /// recloser's settings, loaded as the settings editor loads them, carry its values.
        /// </summary>
        [Fact]
        public void PresetChosenInTheSelector_IsCarriedByTheRecloserSettings()
        {
            Assert.NotNull(Meta);
            var rec = db.NewRecloser(new RecloserNode("R1", eDevSeries.CM18, 0) { FirmwareVersion = "2.0" }, feeder);
            db.Nodes.Add(rec);
            var own = FuncConf("Own", "0");
            rec.SaveCMFuncConf(own, eCMSettingsKinds.Settings);
            new CM18Settings(50, 10.0, "2.0", Meta, own, eCMSettingsKinds.Settings).Save(rec, "2.0");

            var tree = new CMFuncConfTree(eLangs.EN);
            tree.AddNode(tree.NewFuncConf(new CMFuncConfPreset(FuncConf("Feeder A", "1"), eDevSeries.CM18), tree.GetMyCircuitsFolder(true)));
            var lib = PathService.SystemFuncConfLibraryPath;
            Assert.False(File.Exists(lib));
            tree.Save(lib);
            try
            {
                using (var watch = new ModalWatch())
                using (var frm = new frmCMFuncConfPresetSelector(rec.Series, rec.GetFwVer(), Meta, eLangs.EN, false))
                using (var t = new Timer { Interval = 200 })
                {
                    t.Tick += (s, e) =>
                    {
                        var tl = (TreeList)frm.Controls.Find("tlNodes", true).Single();
                        TreeListNode preset = null;
                        tl.NodesIterator.DoOperation(n => { if (tl.GetDataRecordByNode(n) is CMFuncConfPreset) preset = n; });
                        if (preset == null) return;
                        t.Stop();
                        tl.FocusedNode = preset;
                        ((Button)frm.Controls.Find("bOK", true).Single()).PerformClick();
                    };
                    t.Start();
                    Assert.Equal(DialogResult.OK, frm.ShowDialog());
                    Assert.Empty(watch.Seen);
                    rec.SaveCMFuncConf(frm.Result.FuncConf, eCMSettingsKinds.Settings);
                }
            }
            finally { File.Delete(lib); }

            var settings = RecloserHelper.LoadSettings(rec, eCMSettingsKinds.Settings, eWellknownObjects.FuncConf);
            var ocOn = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18).Nodes.Single(o => o.FullPath.EndsWith(".ProtConf.OC.switchOn"));
            Assert.Equal(1, settings.GetVal(ocOn, rec.GetFwVer()).AsInt);
        }
    }
}
