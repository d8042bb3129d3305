using System.Collections.Generic;
using OBDETO.UI;
using USBClassLibrary;

namespace VeltaRio.Forms
{
    public partial class frmMain : LocalizedForm
    {
        /// <summary>
        /// USB vendor ids under which an RC5 controller shows up (its own and the MVT one). The code
        /// that came with the program does not record their values, so these are left at 0 until
        /// the real ids are known; no device matches them.
        /// </summary>
        private const uint RC5USBDeviceVID = 0x0000;
        private const uint RC5USBDeviceVID_MVT = 0x0000;

        /// <summary>
        /// Watches USB devices coming and going; InitUSBControl makes the one it registers. WndProc
        /// hands it every window message, also those that come before InitUSBControl runs.
        /// </summary>
        private USBClass USBPort = new USBClass();

        /// <summary>
        /// Filled by USBClass.GetUSBDevice with the devices found on the last check.
        /// </summary>
        private List<USBClass.DeviceProperties> ListOfUSBDeviceProperties;

        /// <summary>
        /// Backing field of RC5USBDeviceConnected.
        /// </summary>
        private bool _RC5USBDeviceConnected;

        /// <summary>
        /// Number of reclosers marked for comparison, as counted by ActualizeComparision.
        /// </summary>
        private int fComparisionCount;

        /// <summary>
        /// Set while the disconnect-all pass started by closing the window runs.
        /// </summary>
        private volatile bool _disconnectAllInprogress;

        /// <summary>
        /// Set when the search box is cleared, so the tree state saved before the search is restored
        /// once the filter is lifted.
        /// </summary>
        private bool _restoreTreeAfterSearch;
    }
}
