/*
 * Collects the names OpenSSL has registered for one object-name type by walking them with
 * OBJ_NAME_do_all or its sorted variant. The native walk calls OnObjectName once per entry while
 * the constructor runs, and each call appends the entry's name to the list that Result exposes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OpenSSL.Core
{
	class NameCollector
	{
		public List<string> Result
		{
			get { return list; }
		}
		List<string> list = new List<string>();

		public NameCollector(int type, bool isSorted)
		{
			if (isSorted)
				Native.OBJ_NAME_do_all_sorted(type, new Native.ObjectNameHandler(OnObjectName), IntPtr.Zero);
			else
				Native.OBJ_NAME_do_all(type, new Native.ObjectNameHandler(OnObjectName), IntPtr.Zero);
		}

		void OnObjectName(IntPtr ptr, IntPtr arg)
		{
			OBJ_NAME data = (OBJ_NAME)Marshal.PtrToStructure(ptr, typeof(OBJ_NAME));
			string alias = Native.PtrToStringAnsi(data.name, false);
			list.Add(alias);
		}

		/// <summary>
		/// Mirrors the native OBJ_NAME layout so the pointer handed to the callback can be
		/// marshalled field by field.
		/// </summary>
		struct OBJ_NAME
		{
			public int type;
			public int alias;
			public IntPtr name;
			public IntPtr data;
		}
	}
}
