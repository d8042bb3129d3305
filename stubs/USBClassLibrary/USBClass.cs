// Stand-in for USBClassLibrary.USBClass (USB device enumeration over SetupAPI and WM_DEVICECHANGE
// notifications). This machine has no such device layer: no device is present and no arrival or
// removal is reported, unless a test puts devices into USBClass.Devices.
using System;
using System.Collections.Generic;

namespace USBClassLibrary
{
    public class USBClass
    {
        /// <summary>
        /// Device-manager problem codes (CM_PROB_*) a device can report.
        /// </summary>
        public enum eCM_Problems : uint
        {
            NONE = 0,
            NOT_CONFIGURED = 1,
            DEVLOADER_FAILED = 2,
            OUT_OF_MEMORY = 3,
            WRONG_TYPE = 4,
            LACKED_ARBITRATOR = 5,
            BOOT_CONFIG_CONFLICT = 6,
            FAILED_FILTER = 7,
            DEVLOADER_NOT_FOUND = 8,
            INVALID_DATA = 9,
            FAILED_START = 10,
            FAILED_ADD = 31,
            DISABLED = 22,
            FAILED_INSTALL = 28,
            DRIVER_FAILED_LOAD = 38,
        }

        /// <summary>
        /// What is known of one USB device.
        /// </summary>
        public class DeviceProperties
        {
            public uint VID { get; set; }
            public uint PID { get; set; }
            public string FriendlyName { get; set; }
            public string DeviceDescription { get; set; }
            public string COMPort { get; set; }
            public uint ProblemCode { get; set; }
        }

        public class USBDeviceEventArgs : EventArgs
        {
            public bool Cancel { get; set; }
            public bool HookQueryRemove { get; set; }
        }

        public delegate void USBDeviceEventHandler(object sender, USBDeviceEventArgs e);

        public event USBDeviceEventHandler USBDeviceAttached;
        public event USBDeviceEventHandler USBDeviceRemoved;
        public event USBDeviceEventHandler USBDeviceQueryRemove;
        public event USBDeviceEventHandler USBDeviceListChanged;

        /// <summary>
        /// The devices this stand-in reports as plugged in; empty on this machine.
        /// </summary>
        public static List<DeviceProperties> Devices { get; } = new List<DeviceProperties>();

        /// <summary>
        /// Fills the list with the present devices of the vendor id and returns whether any was
        /// found. The product id 1 and the COM-port flag are taken as given.
        /// </summary>
        public static bool GetUSBDevice(uint VID, uint PID, ref List<DeviceProperties> ListOfDP, bool GetCOMPort)
        {
            if (ListOfDP == null)
                ListOfDP = new List<DeviceProperties>();
            ListOfDP.Clear();
            lock (Devices)
                ListOfDP.AddRange(Devices.FindAll(o => o.VID == VID));
            return ListOfDP.Count > 0;
        }

        /// <summary>
        /// Registers the window for device-change messages; nothing to register with here.
        /// </summary>
        public bool RegisterForDeviceChange(bool Register, IntPtr WindowsHandle)
        {
            return true;
        }

        /// <summary>
        /// Handles a window message; no device-change message arrives here, so nothing is raised.
        /// </summary>
        public void ProcessWindowsMessage(int Msg, IntPtr WParam, IntPtr LParam, ref bool handled)
        {
        }
    }
}
