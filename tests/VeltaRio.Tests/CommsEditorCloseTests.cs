using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using OBDETO.Data.Nodes;
using OBDETO.UI.Comms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The comms settings editor closed by the user while its background load still fills its grid.
    /// </summary>
    [Collection("ui")]
    public class CommsEditorCloseTests
    {
        [Fact] public void CommsEditorClosedWhileItsGridIsFilledClosesOnceTheLoadStops() { Ui.RunInOwnDomain(typeof(CommsEditorCloseTests), nameof(CloseWhileLoading)); }

        /// <summary>
        /// An RC5 recloser's comms editor opened from its board's row (after Create new) and closed as its
        /// close button closes it when the load reports that it makes the grid: the editor is disposed only
        /// once the load has stopped (the load fills the grid, and the editor's data, from its own thread),
        /// then it is gone and no error was shown.
        /// </summary>
        static void CloseWhileLoading()
        {
            RecloserNode r; object board;
            var f = SettingsGridTests.WithDefaults(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var link = (LinkLabel)((Control)Ui.Get(board, "ctrlSettingsCmds1")).Controls.Find("hlCommsStngs", true).Single();
                Ui.Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                var editor = Application.OpenForms.OfType<frmCommsEditor>().Single();
                // the load starts when the editor is shown; its first report is still to come
                var worker = (BackgroundWorker)Ui.Get(Ui.Get(editor, "ctrlComms1"), "worker");
                bool closed = false, loadingWhenDisposed = false;
                editor.Disposed += (s, e) => loadingWhenDisposed = worker.IsBusy;
                worker.ProgressChanged += (s, e) =>
                {
                    if (e.ProgressPercentage != 40 || closed)   // 40: "InitGView", the grid's columns and rows are made
                        return;
                    closed = true;
                    try { editor.Close(); }
                    catch (Exception x) { errors.Add(x.ToString()); }
                };
                Ui.WaitFor(() => closed, 60);
                Ui.WaitFor(() => editor.IsDisposed, 60);
                Ui.Pump(300);
                UiDialogs.Shot("comms-editor-closed-while-loading");
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.False(loadingWhenDisposed, "the editor was disposed while its load was still running");
                Assert.Empty(Application.OpenForms.OfType<frmCommsEditor>());
            }
            finally { Ui.Close(f); }
        }
    }
}
