/*
 * Computes FNV-1a hashes, 32- and 64-bit, over strings or byte arrays: each step XORs one unit
 * into the hash, then multiplies by the prime. String forms mix whole UTF-16 chars, not bytes. An
 * earlier result passed as the seed continues that hash.
 */
using System;

namespace OBDETO.CM18.Mellerio
{
	// hash function (FNV1A)
	static class utils_hash
	{
		private const System.UInt32 val_32_const = 0x811c9dc5;
		private const System.UInt32 prime_32_const = 0x1000193;
		private const System.UInt64 val_64_const = 0xcbf29ce484222325;
		private const System.UInt64 prime_64_const = 0x100000001b3;

		public static System.UInt32 fnv1a_const(string str, System.UInt32 value = val_32_const)
		{
			// Recursion stops at the string's end or its first NUL char, so "ab\0c" hashes like
			// "ab"; an empty string returns the seed unchanged.
			if (str == "" || str[0] == 0)
				return value;
			else
				return fnv1a_const(str.Substring(1), ((value ^ str[0]) * prime_32_const));
		}

		public static System.UInt32 _sh(string str)
		{
			return fnv1a_const(str);
		}

		public static System.UInt64 fnv1a64_const(string str, System.UInt64 value = val_64_const)
		{
			if (str == "" || str[0] == 0)
				return value;
			else
				return fnv1a64_const(str.Substring(1), ((value ^ str[0]) * prime_64_const));
		}

		public static UInt32 fnv1a(byte[] data, UInt32 len, UInt32 hash = val_32_const)
		{
			// Only the first len bytes are read; a len beyond data.Length throws.
			for (UInt32 i = 0; i < len; i++)
			{
				hash ^= data[i];
				hash *= prime_32_const;
			}
			return hash;
		}

		public static UInt64 fnv1a64(byte[] key, UInt64 len)
		{
			var data = key;
			UInt64 hash = val_64_const;

			UInt64 i = 0;
			UInt64 prime_64 = 0x100000001b3;

			for (i = 0; i < len; i++)
			{
				byte value = data[i];
				hash = hash ^ value;
				hash *= prime_64;
			}
			return hash;
		}

		public static UInt32 fnv1a(string str, UInt32 hash = val_32_const)
		{
			var data = str;
			// Unlike fnv1a_const, NUL chars are hashed too, so results match only for strings
			// without them.
			foreach (var chr in data)
			{
				hash ^= chr;
				hash *= prime_32_const;
			}

			return hash;
		}
	}
}
