// Stand-in for openssl-net OpenSSL.Core.BIO: a memory BIO filled from bytes or text.
using System;
using System.Text;

namespace OpenSSL.Core
{
	public class BIO : Base
	{
		/// <summary>Memory BIO holding a copy of the bytes (OpenSSL reads them from its own buffer).</summary>
		public BIO(byte[] buf)
			: base(Native.ExpectNonNull(Native.BIO_new(Native.BIO_s_mem())), true)
		{
			if (buf != null && buf.Length > 0)
				Native.ExpectSuccess(Native.BIO_write(ptr, buf, buf.Length));
		}

		public BIO(string str)
			: this(Encoding.ASCII.GetBytes(str ?? string.Empty))
		{
		}

		/// <summary>Bytes read from the BIO so far.</summary>
		public uint NumberRead
		{
			get { return (uint)Native.BIO_number_read(ptr); }
		}

		protected override void OnDispose()
		{
			Native.BIO_free(ptr);
		}
	}
}
