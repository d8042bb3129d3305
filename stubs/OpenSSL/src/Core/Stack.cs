// Stand-in for openssl-net OpenSSL.Core.Stack<T>: a native STACK_OF(T) read element by element.
// Elements are built through their (IStack, IntPtr) constructor, as X509Extension in 010 has one.
using System;
using System.Reflection;

namespace OpenSSL.Core
{
	public class Stack<T> : BaseValue, IStack
		where T : Base, IStackable
	{
		public Stack()
			: base(Native.ExpectNonNull(Native.OPENSSL_sk_new_null()), true)
		{
		}

		internal Stack(IntPtr ptr, bool owner)
			: base(ptr, owner)
		{
		}

		public int Count
		{
			get { return Native.OPENSSL_sk_num(ptr); }
		}

		/// <summary>Puts a copy of the item on the stack; the stack owns the copy.</summary>
		public void Add(T item)
		{
			var value = item as BaseValue;
			if (value == null)
				throw new NotSupportedException(typeof(T).Name + " cannot be put on a stack");
			IntPtr dup = Native.ExpectNonNull(value.DuplicateHandle());
			if (Native.OPENSSL_sk_push(ptr, dup) <= 0)
				throw new OpenSslException();
		}

		/// <summary>Takes the first element off the stack; the caller owns the returned wrapper.</summary>
		public T Shift()
		{
			IntPtr item = Native.OPENSSL_sk_shift(ptr);
			if (item == IntPtr.Zero)
				return null;
			return CreateItem(item);
		}

		private T CreateItem(IntPtr item)
		{
			return (T)Activator.CreateInstance(typeof(T),
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, new object[] { this, item }, null);
		}

		/// <summary>Frees the elements still on the stack (through their wrappers), then the stack.</summary>
		protected override void OnDispose()
		{
			while (Native.OPENSSL_sk_num(ptr) > 0)
			{
				using (CreateItem(Native.OPENSSL_sk_shift(ptr)))
				{
				}
			}
			Native.OPENSSL_sk_free(ptr);
		}
	}
}
