// Stand-in for openssl-net OpenSSL.Core.OpenSslError / OpenSslException: one OpenSSL error code
// with its text, and the exception thrown when a native call fails.
using System;
using System.Collections.Generic;
using System.Text;

namespace OpenSSL.Core
{
	public class OpenSslError
	{
		public OpenSslError(uint err)
		{
			ErrorCode = err;
		}

		public uint ErrorCode { get; private set; }

		public int Library { get { return Native.ERR_GET_LIB(ErrorCode); } }

		public int Reason { get { return Native.ERR_GET_REASON(ErrorCode); } }

		/// <summary>OpenSSL's own text, e.g. "error:0A000412:SSL routines::sslv3 alert bad certificate".</summary>
		public string Message
		{
			get
			{
				var buf = new byte[256];
				Native.ERR_error_string_n(ErrorCode, buf, (UIntPtr)buf.Length);
				int n = Array.IndexOf<byte>(buf, 0);
				return Encoding.ASCII.GetString(buf, 0, n < 0 ? buf.Length : n);
			}
		}

		public override string ToString()
		{
			return Message;
		}
	}

	/// <summary>
	/// Thrown when a native call fails; takes (and so clears) the errors queued by OpenSSL.
	/// </summary>
	public class OpenSslException : Exception
	{
		public OpenSslException()
			: this(GetCurrentErrors())
		{
		}

		private OpenSslException(List<OpenSslError> errors)
			: base(BuildMessage(errors))
		{
			Errors = errors;
		}

		public List<OpenSslError> Errors { get; private set; }

		private static List<OpenSslError> GetCurrentErrors()
		{
			var errors = new List<OpenSslError>();
			uint err;
			while ((err = Native.ERR_get_error()) != 0)
				errors.Add(new OpenSslError(err));
			return errors;
		}

		private static string BuildMessage(List<OpenSslError> errors)
		{
			var sb = new StringBuilder();
			foreach (var e in errors)
				sb.AppendLine(e.Message);
			return sb.Length == 0 ? "OpenSSL call failed" : sb.ToString().TrimEnd();
		}
	}
}
