using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using USBClassLibrary;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>With an RC5 unit on USB, the hint at the top of the main window is closed by its button and the status bar's USB button shows it again.</summary>
    [Collection("ui")]
    public class USBHintTests
    {
        [Fact] public void USBHintClosedByItsButtonComesBackFromTheStatusBar() { Ui.RunInOwnDomain(typeof(USBHintTests), nameof(Hint)); }

        static void Hint()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            lock (USBClass.Devices) USBClass.Devices.Add(new USBClass.DeviceProperties { VID = 0, PID = 1, FriendlyName = "RC5 USB", COMPort = "COM3" }); // frmMain.Fields: the RC5 vendor ids are 0 here
            var f = Ui.StartMain(dir);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var hint = (LayoutControlItem)Ui.Get(f, "lciUSBConnectionRC5");
                var show = (BarItem)Ui.Get(f, "bbiShowUSB");
                Assert.Equal(LayoutVisibility.Always, hint.Visibility);
                var close = SettingsGridTests.Controls((Control)Ui.Get(f, "hlUSBConnectRC5")).OfType<Button>().Single();
                UiDialogs.Shot("usb-hint");
                CM15BoardCommandsTests.MouseClick(close, new Point(close.Width / 2, close.Height / 2));
                Assert.Equal(LayoutVisibility.Never, hint.Visibility);
                Assert.Equal(BarItemVisibility.Always, show.Visibility);

                // the status bar's USB button
                var item = SettingsGridTests.Controls(f).OfType<ToolStrip>().SelectMany(o => o.Items.Cast<ToolStripItem>()).Single(o => (o.Tag as BarItemLink)?.Item == show);
                UiDialogs.Shot("usb-hint-closed");
                CM15BoardCommandsTests.MouseClick(item.Owner, new Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2));
                Assert.Equal(LayoutVisibility.Always, hint.Visibility);
                Assert.Equal(BarItemVisibility.Never, show.Visibility);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { lock (USBClass.Devices) USBClass.Devices.Clear(); Ui.Close(f); }
        }
    }
}
