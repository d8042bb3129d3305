/*
 * Wraps a byte array with one cursor shared by reads and writes. Each typed property or Read call
 * first checks that the needed bytes fit between the cursor and the array end, and then moves the
 * cursor past them. Multi-byte values use BitConverter, so byte order follows the running machine.
 * Read copies a slice into a new stream, and ReadToIntPtr copies it into unmanaged COM task
 * memory. The constructors, SetSize, SetBytes and Clear all replace the buffer and reset the
 * cursor to 0.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Adapter
{
    /// <summary>
    /// This class is used to write datastream to an array of bytes. 
    /// Provides read and write functionality as well as seeking within given range.
    /// </summary>
    internal class BytesStream
    {
        /// <summary>
        /// Starts as a zero-length buffer, so any read or write throws until SetSize or SetBytes
        /// gives it room.
        /// </summary>
        public BytesStream()
            : this(0)
        {
        }
        /// <summary>
        /// Keeps the caller's array without copying it, so writes through this stream change that
        /// array.
        /// </summary>
        public BytesStream(byte[] body)
        {
            _body = body;
            _offset = 0;
        }
        public BytesStream(int length)
        {
            SetSize(length);
        }
        /// <summary>
        /// Copies the unmanaged bytes right away, so the stream no longer depends on the pointer
        /// after this.
        /// </summary>
        public BytesStream(IntPtr pointer, int length)
        {
            _body = new byte[length];
            Marshal.Copy(pointer, _body, 0, length);
            _offset = 0;
        }
        public void Seek(int offset)
        {
            CheckUpRange(0);
            _offset = offset;
        }
        public void Clear()
        {
            _body = new byte[0];
            _offset = 0;
        }
        public void SetSize(int length)
        {
            _body = new byte[length];
            _offset = 0;
        }
        public void SetBytes(byte[] buf, int len)
        {
            SetSize(len);
            // Array.Copy throws if buf holds fewer than len bytes.
            Array.Copy(buf, _body, len);
        }
        public void SetBytes(byte[] buf)
        {
            // A null buf is ignored, which leaves the current buffer and cursor as they were.
            if (buf != null)
            {
                SetBytes(buf, buf.Length);
            }
        }
        public BytesStream Read(int size)
        {
            CheckUpRange(size);
            // For example, at offset 3 in a 10-byte body, Read(4) copies bytes 3 to 6 and leaves
            // the cursor at 7.
            byte[] buffer = new byte[size];
            Array.Copy(_body, _offset, buffer, 0, size);
            _offset += size;
            return new BytesStream(buffer);
        }

        /// <summary>
        /// Creates a buffer of the given size and copies written data in to that buffer.
        /// Since that memory buffer is unsafe for CLR, pointer to that buffer should be released twice. 
        /// Once here and once by creator of that pointer.
        /// </summary>
        /// <param name="size">Size of the buffer being created.</param>
        /// <returns>Unsafe buffer pointer.</returns>
        public IntPtr ReadToIntPtr(int size)
        {
            CheckUpRange(size);
            // Memory from AllocCoTaskMem is not managed by the GC and is freed with
            // Marshal.FreeCoTaskMem.
            IntPtr buffer = Marshal.AllocCoTaskMem(size);
            Marshal.Copy(_body, _offset, buffer, size);
            _offset += size;
            return buffer;
        }

        public override string ToString()
        {
            // Prints the whole body whatever the cursor is, two uppercase hex digits per byte,
            // e.g. {0x0A, 0xFF} gives "0AFF".
            string content = string.Empty;
            for (int i = 0; i < _body.Length; ++i)
            {
                content += string.Format("{0:X2}", _body[i]);
            }
            return content;
        }

        #region --- Private Methods ---
        private void CheckUpRange(int incrementOffset)
        {
            // An access that ends exactly at the array end passes, e.g. offset 8 plus 2 on 10
            // bytes.
            if (_body == null || _offset + incrementOffset > _body.Length)
            {
                throw new ArgumentOutOfRangeException("Parameter offset is out of range.");
            }
        }
        #endregion
        #region --- Properties ---
        public byte BYTE
        {
            get
            {
                CheckUpRange(1);
                // The cursor moves first, so the byte returned is the one at offset - 1.
                _offset++;
                return _body[_offset - 1];
            }
            set
            {
                CheckUpRange(1);
                _body[_offset] = value;
                _offset++;
            }
        }
        public ushort WORD
        {
            get
            {
                CheckUpRange(2);
                _offset += 2;
                return BitConverter.ToUInt16(new byte[] { _body[_offset - 2], _body[_offset - 1] }, 0);
            }
            set
            {
                CheckUpRange(2);
                Array.Copy(BitConverter.GetBytes(value), 0, _body, _offset, 2);
                _offset += 2;
            }
        }
        public short INT16
        {
            get
            {
                CheckUpRange(2);
                _offset += 2;
                return BitConverter.ToInt16(new byte[] { _body[_offset - 2], _body[_offset - 1] }, 0);
            }
            set
            {
                CheckUpRange(2);
                Array.Copy(BitConverter.GetBytes(value), 0, _body, _offset, 2);
                _offset += 2;
            }
        }
        public uint DWORD
        {
            get
            {
                CheckUpRange(4);
                _offset += 4;
                return BitConverter.ToUInt32(new byte[] { _body[_offset - 4], _body[_offset - 3], _body[_offset - 2], _body[_offset - 1] }, 0);
            }
            set
            {
                CheckUpRange(4);
                Array.Copy(BitConverter.GetBytes(value), 0, _body, _offset, 4);
                _offset += 4;
            }
        }
        public byte[] Bytes
        {
            // Returns the whole underlying array, not just the bytes from the cursor on, and does
            // not move the cursor.
            get { return _body; }
            set
            {
                // The setter writes at the cursor instead of replacing the buffer, and an empty
                // array does nothing.
                if (value.Length > 0)
                {
                    CheckUpRange(value.Length);
                    Array.Copy(value, 0, _body, _offset, value.Length);
                    _offset += value.Length;
                }
            }
        }
        /// <summary>
        /// Returns the number of bytes in the stream.
        /// </summary>
        public int Length
        {
            get { return _body.Length; }
        }
        #endregion

        byte[] _body;
        /// <summary>
        /// Position of the next byte to read or write.
        /// </summary>
        int _offset;
    }
}
