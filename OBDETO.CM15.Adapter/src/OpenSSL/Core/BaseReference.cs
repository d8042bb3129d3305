using System;
using System.Security.Permissions;
using OpenSSL.Crypto;
using OpenSSL.SSL;

namespace OpenSSL.Core
{
	/// <summary>
	/// Extends Base with an abstract AddRef for subclasses to implement, passing the pointer and
	/// ownership flag to Base unchanged.
	/// </summary>
	public abstract class BaseReference: Base
	{
		internal abstract void AddRef();

		internal BaseReference(IntPtr ptr, bool takeOwnership)
			: base(ptr, takeOwnership)
		{
		}
	}
}
