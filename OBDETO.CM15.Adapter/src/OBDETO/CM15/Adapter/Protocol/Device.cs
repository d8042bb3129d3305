/*
 * Holds one device's logical number, mode, state, type and an id taken from its serial number.
 * Mode is the only field that can change after construction. Clone makes a memberwise copy, so
 * changing Mode on the copy leaves the original unchanged. Equals compares all five fields, with
 * DeviceId compared by ordinal string equality, so a Mode change alters the comparison result.
 */
using System;
using OBDETO.CM15.Structs;
// ReSharper disable UnusedMember.Global

namespace OBDETO.CM15.Adapter.Protocol
{
    [Serializable]
    internal class Device
    {
        public readonly string DeviceId;
        public readonly byte DevLogicalNo;
        public byte Mode;
        public readonly byte State;
        public readonly eCM15RecloserType Type;

        public Device(byte devLogicalNo, byte mode, byte state, eCM15RecloserType type, string serialNumber)
        {
            this.DevLogicalNo = devLogicalNo;
            this.Mode = mode;
            this.State = state;
            this.Type = type;

            this.DeviceId = serialNumber;
        }
        public Device Clone() => (Device)MemberwiseClone();


        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj)) return true;

            Device dev = obj as Device;
            if (dev == null)
                return false;

            if (this.DevLogicalNo != dev.DevLogicalNo ||
                this.Mode != dev.Mode ||
                this.DeviceId != dev.DeviceId ||
                this.State != dev.State ||
                this.Type != dev.Type)
                return false;

            return true;
        }
        public override int GetHashCode() => base.GetHashCode();
    }
}
