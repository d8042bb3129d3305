using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5.Enums;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// Create new (default settings) on the boards of an RC5 and a CM15 recloser never connected:
    /// the wizard's settings hold system, protection and comms values; an Autodetect RC5 recloser
    /// (no type yet) is told it can't have settings.
    /// </summary>
    [Collection("ui")]
    public class DefaultSettingsTests
    {
        [Fact] public void CreateNewOnNeverConnectedReclosersSavesProtectionAndCommsValues() { Ui.RunInOwnDomain(typeof(DefaultSettingsTests), nameof(CreateNew)); }

        static void CreateNew()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            db.Nodes.Add(db.NewRecloser(new RecloserNode("RC5", eDevSeries.RC5, (int)eRC5RecloserType.Radial) { DeviceId = "1" }, feeder));
            db.Nodes.Add(db.NewRecloser(new RecloserNode("CM15", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = "2" }, feeder));
            db.Nodes.Add(db.NewRecloser(new RecloserNode("Auto", eDevSeries.RC5, (int)eRCTypes.Unknown), feeder));
            db.Save();

            var f = Ui.StartMain(dir);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
                foreach (var r in ((FeederTree)Ui.Get(f, "Tree")).GetReclosers())
                {
                    tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
                    var board = Ui.Get(f, r.Series == eDevSeries.RC5 ? "ctrlRC5Board1" : "ctrlCM15Board1");
                    string box = null;
                    if (r.RCType < 0)
                        UiDialogs.WhenMessageBox(DialogResult.OK, m => box = m);
                    else
                        Ui.WhenOpen<frmDefaultSettingsWizard>(d => { UiDialogs.Shot("default-settings-" + r.Name); Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty); });
                    Ui.Invoke(board, "ctrlSettingsCmds1_OnCreateDefaultProfile", null, EventArgs.Empty);
                    Ui.Pump(300);
                    if (r.RCType < 0)
                    {
                        Assert.Equal(OBDETO.Localization.T.UnableCreateSettings.Get(eLangs.EN), box);
                        continue;
                    }
                    UiDialogs.Shot("default-settings-saved-" + r.Name);
                    foreach (var wko in new[] { eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs })
                        Assert.True(r.LoadSettings(eCMSettingsKinds.Current, wko).Exists(wko), r.Name + " " + wko);
                }
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); }
        }
    }
}
