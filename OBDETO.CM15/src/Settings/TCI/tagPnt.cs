/*
 * Packs eight bit fields into one 32-bit raw word; sequential layout with Pack 1 keeps the struct
 * exactly that 4-byte word. Getters mask raw and shift down; setters clear the field's bits and OR
 * in the value shifted into place and masked to the field width, so too-large values are cut to
 * their low bits. Bits run LogN 0-15, Class 16-17, Enable 18, PntType 19, Group 20-24, Spontaneous
 * 25, RequireSelect 26, PntType2 27-28; no property touches bits 29-31.
 */
using System;
using System.Runtime.InteropServices;
using CYDENOR.Common;

namespace OBDETO.CM15.Settings.TCI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagPnt
    {
        private const int sz0 = 16;
        private const int loc0 = 0;
        const int mask0 = 0xffff << loc0;

        private const int sz1 = 2;
        private const int loc1 = 16;
        const int mask1 = 0x3 << loc1;

        private const int sz2 = 1;
        private const int loc2 = 18;
        const int mask2 = 0x1 << loc2;

        private const int sz3 = 1;
        private const int loc3 = 19;
        const int mask3 = 0x1 << loc3;

        private const int sz4 = 5;
        private const int loc4 = 20;
        const int mask4 = 0x1F << loc4;

        private const int sz5 = 1;
        private const int loc5 = 25;
        const int mask5 = 0x1 << loc5;

        private const int sz6 = 1;
        private const int loc6 = 26;
        const int mask6 = 0x1 << loc6;

        private const int sz7 = 2;
        private const int loc7 = 27;
        const int mask7 = 0x3 << loc7;

        /// <summary>
        /// Sole field and the only stored state; the properties only read and write its bits.
        /// </summary>
        public UInt32 raw;

        UInt32 GetVal(int mask, int loc)
        {
            // A uint combined with an int mask is evaluated as long, so the result is cast back to
            // 32 bits.
            return (UInt32)(raw & mask) >> loc;
        }
        void SetVal(UInt32 value, int mask, int loc)
        {
            // Example: writing 40 into Group (5 bits at 20): 40 shifted left by 20 and masked
            // keeps its low 5 bits, so Group reads back as 8, while the other bits of raw stay
            // unchanged.
            this.raw = (UInt32)((this.raw & ~mask) | ((value << loc) & mask));
        }

        Boolean GetBoolVal(int mask, int loc)
        {
            // Any set bit in the field reads as true; the bool setter writes 1 or 0.
            return ((raw & mask) >> loc) != 0;
        }
        void SetBoolVal(Boolean value, int mask, int loc)
        {
            UInt32 v = (UInt32)(value ? 1 : 0);
            this.raw = (UInt32)((this.raw & ~mask) | ((v << loc) & mask));
        }

        Byte GetByteVal(int mask, int loc)
        {
            return (Byte)((UInt32)(raw & mask) >> loc);
        }
        void SetByteVal(Byte value, int mask, int loc)
        {
            UInt32 v = value;
            this.raw = (UInt32)((this.raw & ~mask) | ((v << loc) & mask));
        }

        /// <summary>
        /// LogN takes 16 bits, so setting 70000 stores 70000 &amp; 0xFFFF, which is 4464.
        /// </summary>
        public UInt32 LogN { get { return GetVal(mask0, loc0); } set { SetVal(value, mask0, loc0); } }
        public Byte Class { get { return GetByteVal(mask1, loc1); } set { SetByteVal(value, mask1, loc1); } }
        public Boolean Enable { get { return GetBoolVal(mask2, loc2); } set { SetBoolVal(value, mask2, loc2); } }
        public Byte PntType { get { return GetByteVal(mask3, loc3); } set { SetByteVal(value, mask3, loc3); } }
        public Byte Group { get { return GetByteVal(mask4, loc4); } set { SetByteVal(value, mask4, loc4); } }
        public Boolean Spontaneous { get { return GetBoolVal(mask5, loc5); } set { SetBoolVal(value, mask5, loc5); } }
        public Boolean RequireSelect { get { return GetBoolVal(mask6, loc6); } set { SetBoolVal(value, mask6, loc6); } }
        public Byte PntType2 { get { return GetByteVal(mask7, loc7); } set { SetByteVal(value, mask7, loc7); } }
    }
}
