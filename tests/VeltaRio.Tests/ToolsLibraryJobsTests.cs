using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using OBDETO.Data.TCC;
using OBDETO.UI;
using OBDETO.UI.TCC;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The library editors of the Tools menu used as a new user does: a curve, a UDDG sample and a
    /// system-state preset made, saved and found again.
    /// </summary>
    [Collection("ui")]
    public class ToolsLibraryJobsTests
    {
        [Fact] public void TccEditor_FourthIecCurveSavedThenTypeSwitchedToTeliAndBack() { Ui.RunInOwnDomain(typeof(ToolsLibraryJobsTests), nameof(TccTypeSwitch)); }

        static List<string> errors;

        static T OpenTool<T>(frmMain f, string handler) where T : Form
        {
            Ui.Invoke(f, handler);
            Ui.Pump(500);
            return Application.OpenForms.OfType<T>().Single();
        }

        static void TccTypeSwitch()
        {
            var f = Ui.StartMain();
            errors = UiDialogs.CatchErrors();
            try
            {
                var tcc = OpenTool<frmTCCLibrary>(f, "bbiTCCLibraryEditor_ItemClick");
                Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(tcc, "worker")).IsBusy, 30);
                var type = (BarEditItem)Ui.Get(tcc, "beiTCCType");
                type.EditValue = eTCCTypes.UserDefinedIec;
                Ui.Pump(200);

                // A new IEC curve of its own (A differs from the three shipped ones), saved: it is
                // the 4th row and the focused one.
                ((BarItem)Ui.Get(tcc, "bbiCreate")).PerformClick();
                var iec = Ui.Get(tcc, "ctrlTCCParams_ANSI_IEC1");
                ((MySpinEdit)Ui.Get(iec, "mseA")).Value = 0.5m;
                ((SimpleButton)Ui.Get(tcc, "bSave")).PerformClick();
                Ui.Pump(300);
                Assert.Equal(4, tcc.Libraries().Count(o => o.Type == eTCCTypes.UserDefinedIec));
                Assert.Equal(0.5, ((TCCLibraryIEC)tcc.Library).A);
                UiDialogs.Shot("tcc-iec-4th-saved");

                type.EditValue = eTCCTypes.UserDefinedTELI;
                Ui.Pump(300);
                UiDialogs.Shot("tcc-teli");
                Assert.Equal(eTCCTypes.UserDefinedTELI, tcc.Library.Type);
                type.EditValue = eTCCTypes.UserDefinedIec;
                Ui.Pump(300);
                Assert.Equal(eTCCTypes.UserDefinedIec, tcc.Library.Type);
                tcc.Close();
                Ui.Pump(300);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.True(tcc.IsDisposed);
            }
            finally { Ui.Close(f); }
        }
    }

    static class ToolsLibraryJobsExt
    {
        public static List<TCCLibrary> Libraries(this frmTCCLibrary f) { return (List<TCCLibrary>)Ui.Get(f, "Libraries"); }
    }
}
