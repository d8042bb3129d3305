// Stand-in for openssl-net OpenSSL.Core.Base / BaseValue: owner of one native OpenSSL handle.
// Written from the callers in 010 (Group, X509Extension, X509Chain, BaseReference).
using System;

namespace OpenSSL.Core
{
	/// <summary>
	/// Holds a native pointer; when owned, OnDispose frees it once (Dispose or finalizer).
	/// </summary>
	public abstract class Base : IDisposable
	{
		protected IntPtr ptr;
		protected bool owner;
		private bool isDisposed;

		protected Base(IntPtr ptr, bool takeOwnership)
		{
			this.ptr = ptr;
			this.owner = takeOwnership;
		}

		~Base()
		{
			Dispose(false);
		}

		public IntPtr Handle
		{
			get { return ptr; }
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (isDisposed)
				return;
			isDisposed = true;
			if (owner && ptr != IntPtr.Zero)
				OnDispose();
			ptr = IntPtr.Zero;
		}

		/// <summary>Frees the native object; called only for an owned, non-null handle.</summary>
		protected abstract void OnDispose();

		/// <summary>Writes a text form of the object to the BIO; nothing by default.</summary>
		public virtual void Print(BIO bio)
		{
		}
	}

	/// <summary>
	/// A native object that can be copied into a new handle of its own (used when it is put on a stack).
	/// </summary>
	public abstract class BaseValue : Base
	{
		internal BaseValue(IntPtr ptr, bool takeOwnership)
			: base(ptr, takeOwnership)
		{
		}

		internal virtual IntPtr DuplicateHandle()
		{
			throw new NotSupportedException(GetType().Name + " cannot be duplicated");
		}
	}

	/// <summary>Marks a native STACK_OF(...) wrapper.</summary>
	public interface IStack
	{
	}

	/// <summary>Marks a wrapper that can be an element of a native stack.</summary>
	public interface IStackable
	{
	}
}
