using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// New recloser from frmMain for RC5 and CM15 with each functionality and model the dialog
    /// offers and with Autodetect; its board opens and the dialog opens again.
    /// </summary>
    [Collection("ui")]
    public class NewRecloserTests
    {
        [Fact] public void NewRecloserWithEachFunctionalityAndModelOpensItsBoard() { Ui.RunInOwnDomain(typeof(NewRecloserTests), nameof(NewReclosers)); }

        static object[] Values(object combo)
        {
            return ((ImageComboBoxEdit)combo).Properties.Items.Cast<ImageComboBoxItem>().Select(o => o.Value).ToArray();
        }

        /// <summary>Opens New recloser and hands the open dialog to fill, then presses OK unless fill
        /// said Cancel; returns whether OK closed it.</summary>
        static bool New(frmMain f, Action<frmRecloserEditor> fill)
        {
            bool closed = false, opened = false;
            Ui.WhenOpen<frmRecloserEditor>(d =>
            {
                opened = true;
                fill(d);
                if (d.DialogResult != DialogResult.Cancel)
                    Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
                closed = d.DialogResult == DialogResult.OK;
                if (!closed)
                    d.Close();
            });
            var bs = (BindingSource)Ui.Get(f, "bsDBNodes");
            bs.Position = bs.IndexOf(((FeederTree)Ui.Get(f, "Tree")).GetAll<FeederNode>().Single());
            Ui.Invoke(f, "bbiNewRecloser_ItemClick");
            Assert.True(opened, "New recloser did not open");
            return closed;
        }

        static void NewReclosers()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            db.Nodes.Add(db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode()));
            db.Save();

            var f = Ui.StartMain(dir);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var tree = (FeederTree)Ui.Get(f, "Tree");
                var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
                var feeder = tree.GetAll<FeederNode>().Single();
                var id = 0;
                foreach (var series in new[] { eDevSeries.RC5, eDevSeries.CM15 })
                {
                    // every functionality the dialog offers (Autodetect first), each with every model it offers
                    object[] funcs = null;
                    New(f, d => { ((ImageComboBoxEdit)Ui.Get(d, "icbDevSeries")).EditValue = series; funcs = Values(Ui.Get(d, "icbFunctionality")); ((CheckEdit)Ui.Get(d, "ceAutodetectDeviceId")).Checked = true; });
                    foreach (var func in funcs)
                    {
                        object[] models = null;
                        New(f, d => { ((ImageComboBoxEdit)Ui.Get(d, "icbFunctionality")).EditValue = func; models = Values(Ui.Get(d, "icbModel")); d.DialogResult = DialogResult.Cancel; });
                        foreach (var model in models.Length == 0 || (eCMFunctionality)func == eCMFunctionality.Undefined ? new object[] { null } : models)
                        {
                            var deviceId = (++id).ToString();
                            Assert.True(New(f, d =>
                            {
                                ((ImageComboBoxEdit)Ui.Get(d, "icbFunctionality")).EditValue = func;
                                if (model != null) ((ImageComboBoxEdit)Ui.Get(d, "icbModel")).EditValue = model;
                                ((TextEdit)Ui.Get(d, "teDeviceID")).Text = deviceId;
                            }), series + " " + func + " " + model);
                            var rec = tree.GetReclosers().Single(o => o.DeviceId == deviceId);
                            Assert.Equal(RecloserHelper.GetRCType(series, (eCMFunctionality)func, (int?)model).ToInt(), rec.RCType);
                            // its board opens
                            tl.FocusedNode = tl.FindNodeByKeyID(rec.vId);
                            Ui.Pump(200);
                            Assert.Same(Ui.Get(f, series == eDevSeries.RC5 ? "pageRC5Recloser" : "pageCM15Recloser"), ((DevExpress.XtraTab.XtraTabControl)Ui.Get(f, "xtraTabControl1")).SelectedTabPage);
                        }
                    }
                }
                UiDialogs.Shot("new-recloser-board");
                // a CM15 model that does not match its numeric ID's range (CM_15_5 range) is refused on the model row
                string modelError = null;
                Assert.False(New(f, d =>
                {
                    ((ImageComboBoxEdit)Ui.Get(d, "icbFunctionality")).EditValue = eCMFunctionality.SCADA;
                    ((ImageComboBoxEdit)Ui.Get(d, "icbModel")).EditValue = (int)OBDETO.CM15.Structs.eCM15Type.CM15_4;
                    ((TextEdit)Ui.Get(d, "teDeviceID")).Text = "15500001";
                    Ui.Invoke(d, "ValidateFields");
                    modelError = ((DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)Ui.Get(d, "dxErrorProvider1")).GetError((Control)Ui.Get(d, "icbModel"));
                    UiDialogs.Shot("model-warning");
                }));
                Assert.False(string.IsNullOrEmpty(modelError));
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); }
        }
    }
}
