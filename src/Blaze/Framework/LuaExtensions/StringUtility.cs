/*
 * Static string helpers for script code: a containment test that treats a null input as false, an
 * estimated byte count, UTF-8 decoding, regex matching, and thin wrappers over string formatting
 * and substring. Apart from the two null checks shown, each method passes straight through to the
 * .NET string, Encoding or Regex call.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System;

namespace Blaze.Framework.LuaExtensions
{
	public static class StringUtility
	{
		public static bool Contains(string input, string find)
		{
			if (input == null) return false;
			return input.Contains(find);
		}

		public static string Format(string format, params object[] args)
		{
			return string.Format(format, args);
		}

		public static int GetByteCount(string input)
		{
			if (input == null) return 0;
			int len = 0;
			for (int i = 0; i < input.Length; ++i) {
				char ch = input[i];
				// Chars below 256 count as one byte and all others as two, so "a" followed by one
				// CJK char gives 1 + 2 = 3. A null input gives 0.
				if (ch < 256) {
					++len;
				} else {
					len += 2;
				}
			}
			return len;
		}

		public static int GetLength(string input)
		{
			return input.Length;
		}

		public static string GetString(byte[] array)
		{
			return System.Text.Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// The pattern comes first here, which is the reverse of the argument order of
		/// Regex.IsMatch.
		/// </summary>
		public static bool RegexMatch(string pattern, string input)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(input, pattern);
		}

		public static string Substring(string input, int startIndex)
		{
			return input.Substring(startIndex);
		}

		public static string Substring(string input, int startIndex, int length)
		{
			return input.Substring(startIndex, length);
		}
	}
}
