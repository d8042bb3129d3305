/*
 * Parses and builds one sector record of a CM-15: a section number, a reserved byte and 32
 * fixed-size device slots laid out by the packed BitDevices struct. The constructor reads the
 * slots from a BytesStream and keeps only populated devices, recording each one's slot index.
 * FillBytes does the reverse, putting devices back into their slots and marshalling the whole
 * struct into a new stream. Clone copies devices deeply, and Equals compares the number and the
 * devices in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using OBDETO.CM15.Structs;
using CYDENOR.Common;

namespace OBDETO.CM15.Adapter.Protocol {

    [Serializable]
    class Section {
        public const byte MAX_LOGICAL_NO = 32; //Максимальное кол-во устройств в секторе CM-15
        public readonly UInt16 No;

        byte _reserved;

        public Section(BytesStream stream) {
            
            // With Pack = 1 a BitDevice is 16 + 1 + 1 + 4 = 22 bytes and BitDevices is 2 + 1 + 32
            // * 22 = 707 bytes, so a shorter stream is rejected before any read.
            UInt16 streamLen = (UInt16)stream.Length;
            if(streamLen < Marshal.SizeOf(typeof(BitDevices))) {
                throw new ApplicationException();
            }

            // Reads follow the field order of BitDevices: section number, reserved byte, then the
            // slots.
            No = stream.WORD;
            _reserved = stream.BYTE;

            List<Device> devices = new List<Device>();
            for(byte bi = 0; bi < MAX_LOGICAL_NO; ++bi) {
                Device dv = null;
                IntPtr ptr = IntPtr.Zero;
                try {
                    // Each slot is copied into unmanaged memory of one BitDevice's size so it can
                    // be marshalled, and the finally block frees that memory whether or not
                    // parsing succeeds.
                    ptr = stream.ReadToIntPtr(Marshal.SizeOf(typeof(BitDevice)));
                    BitDevice bitDv = (BitDevice)Marshal.PtrToStructure(ptr, typeof(BitDevice));
                    string serialTxt = Helper.ToZeroTerminatedAsciiString(bitDv.SerialNumber, ' ');

                    // A type of RCL7 or RCL9 read from the slot is stored as RCL7_1 or RCL9_1.
                    eCM15RecloserType enBigInt = (eCM15RecloserType)bitDv.Type;
                    if(enBigInt == eCM15RecloserType.RCL7) {
                        enBigInt = eCM15RecloserType.RCL7_1;
                    } else if(enBigInt == eCM15RecloserType.RCL9) {
                        enBigInt = eCM15RecloserType.RCL9_1;
                    }

                    // The loop index bi becomes the device's logical number, so it survives
                    // skipped slots, and FillBytes writes the device back into the same slot.
                    dv = new Device(bi, bitDv.Mode, bitDv.State, enBigInt, serialTxt);
                } catch {
                } finally {
                    if(ptr != IntPtr.Zero) {
                        Marshal.FreeCoTaskMem(ptr);
                    }
                }

                // A slot is dropped when it failed to parse, has Mode 0 or has an empty DeviceId,
                // so Devices can hold anywhere from 0 to 32 entries.
                if(dv == null || dv.Mode == 0 || String.IsNullOrEmpty(dv.DeviceId)) {
                    continue;
                }

                devices.Add(dv);
            }

            Devices = devices.ToArray();
        }

        public Device[] Devices { get; private set; }

        /// <summary>
        /// Each device's DevLogicalNo indexes the 32-slot array, so it has to be in 0..31. Slots
        /// with no listed device keep default values, and Reserved is always written as 1, whatever
        /// the constructor read.
        /// </summary>
        public static BytesStream FillBytes(UInt16 section, Device[] devices) {
            BitDevices bitDevices = new BitDevices();
            bitDevices.Devices = new BitDevice[32];
            bitDevices.Section = section;
            bitDevices.Reserved = 1;

            foreach(var dv in devices) {
                bitDevices.Devices[dv.DevLogicalNo].Mode = dv.Mode;
                bitDevices.Devices[dv.DevLogicalNo].State = dv.State;
                bitDevices.Devices[dv.DevLogicalNo].Type = (uint)dv.Type;
                // A fresh 16-byte buffer per device keeps the marshalled SerialNumber at its fixed
                // size; an empty DeviceId leaves it all zero.
                bitDevices.Devices[dv.DevLogicalNo].SerialNumber = new byte[16];

                if(String.IsNullOrEmpty(dv.DeviceId)) {
                    continue;
                }

                try {
                    Encoding.ASCII.GetBytes(dv.DeviceId, 0, dv.DeviceId.Length, bitDevices.Devices[dv.DevLogicalNo].SerialNumber, 0);
                } catch { }
            }

            BytesStream result = null;
            IntPtr ptr = IntPtr.Zero;
            try {
                // The struct is marshalled into a buffer of exactly its 707-byte size and a
                // BytesStream is built from it. If marshalling throws, the method returns null.
                ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BitDevices)));
                Marshal.StructureToPtr(bitDevices, ptr, true);
                result = new BytesStream(ptr, Marshal.SizeOf(typeof(BitDevices)));
            } catch {

            } finally {
                if(ptr != IntPtr.Zero) {
                    Marshal.FreeCoTaskMem(ptr);
                }
            }
            return result;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct BitDevices {
            public UInt16 Section;
            public Byte Reserved;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public BitDevice[] Devices;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct BitDevice {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] SerialNumber;
            public Byte Mode;
            public Byte State;
            public UInt32 Type;
        };

        /// <summary>
        /// MemberwiseClone copies No and the reserved byte, then the device array is rebuilt with
        /// Device.Clone so the clone shares no Device objects.
        /// </summary>
        public Section Clone() {
            Section clone = (Section)MemberwiseClone();
            clone.Devices = new Device[Devices.Length];
            for(int i = 0; i < Devices.Length; ++i) {
                clone.Devices[i] = Devices[i].Clone();
            }
            return clone;
        }

        public override bool Equals(object obj) {
            Section otherSection = obj as Section;
            if(otherSection == null) {
                return false;
            }

            //Сравнение на идентичность ссылок
            if(Object.ReferenceEquals(this, obj)) {
                return true;
            }

            // The reserved byte is not compared. Devices must match pairwise in the same order, so
            // the same devices in a different order compare unequal.
            if(otherSection.No != this.No) {
                return false;
            }

            if(Devices.Length != otherSection.Devices.Length) {
                return false;
            }

            for(int i = 0; i < Devices.Length; ++i) {
                var myDevice = Devices[i];
                var otherDevice = otherSection.Devices[i];
                if(!myDevice.Equals(otherDevice)) {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("SectionNo:{0}", No);
            sb.AppendLine();

            for(int i = 0; i < Devices.Length; ++i) {
                Device device = Devices[i];
                sb.AppendFormat("{0}) DeviceId:[{1}], LogicalNo:[{2}], RСType:[{3}], Mode:[{4}], State:[{5}]"
                    , i
                    , device.DeviceId
                    , device.DevLogicalNo
                    , device.Type
                    , device.Mode
                    , device.State);
                sb.AppendLine();
            }

            return sb.ToString();
        }
    }
}
