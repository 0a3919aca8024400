/*
 * Gathers static helpers used by the platform code: timestamp conversion against a fixed base
 * time, MD5 hex digests, IP formatting, emoji stripping, zlib decompression of a received stream,
 * hex-to-text parsing and a call into Android Java code for the install channel.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using InOutStream;
using Ionic.Zlib;
using UnityEngine;

namespace Fenralia.Platform
{
	public static class Utility
	{
		public static long ConvertToTimestamp(DateTime dateTime)
		{
			// Whole seconds since mTimeStampBeginTime, truncated by the cast; ParseTimestamp
			// reverses it, so 90 gives the base time plus 1 minute 30 seconds.
			return (long)(dateTime - mTimeStampBeginTime).TotalSeconds;
		}

		public static string Md5(string input, Encoding encoding)
		{
			var md5 = System.Security.Cryptography.MD5.Create();
			var data = md5.ComputeHash(encoding.GetBytes(input));

			var sb = new StringBuilder();
			for (var i = 0; i < data.Length; ++i)
			{
				// Two lowercase hex digits per hash byte give a 32-character digest.
				sb.AppendFormat("{0:x2}", data[i]);
			}

			return sb.ToString();
		}

		public static DateTime ParseDateTime( string input, string format )
		{
			DateTime result;
			// On failure TryParseExact leaves result at DateTime.MinValue, which is then returned.
			if (DateTime.TryParseExact(input, format, null, DateTimeStyles.None, out result))
				return result;

			return result;
		}

		public static string ParseIp(uint ip)
		{
			var p0 = ( ip & 0xFF000000 ) >> 24;
			var p1 = ( ip & 0x00FF0000 ) >> 16;
			var p2 = ( ip & 0x0000FF00 ) >> 8;
			var p3 = ( ip & 0x000000FF );
			return String.Format( "{0}.{1}.{2}.{3}", p0, p1, p2, p3 );
		}

		public static DateTime ParseTimestamp(long ts)
		{
			return mTimeStampBeginTime + TimeSpan.FromSeconds(ts);
		}

		public static string StripEmojiCharacters(string input)
		{
			if (input == null) return null;
			return mEmojiStrippingRegex.Replace(input, string.Empty);
		}

		public static OutStream ZlibDecompress(InStream input)
		{
			// Decompression always starts at offset 4, skipping the first four bytes of the input
			// whatever Position was.
			input.Position = 4;
			using (var inputStream = new ZlibStream(input, CompressionMode.Decompress))
			{
				var output = new OutStream();
				streamCopy(inputStream, output, inputStream.BufferSize);
				output.Position = 0;
				return output;
			}
		}


        /// <summary>
		/// 将内容复制到新的内存缓冲区中。
		/// </summary>
		/// <param name="source">源缓冲区</param>
		/// <param name="dest">目标缓冲区</param>
		/// <param name="bufferSize">复制的块的大小</param>
		private static void streamCopy(System.IO.Stream source, System.IO.Stream dest, int bufferSize)
		{
			var readBuff = new byte[bufferSize];

			while (true)
			{
				var iReadSize = source.Read(readBuff, 0, readBuff.Length);
                if (iReadSize <= 0) break;
				dest.Write(readBuff, 0, iReadSize);
			}
		}

		/// <summary>
		/// 获取当前投放渠道号
		/// </summary>
		/// <returns></returns>
		public static string GetOcpc()
		{
			try
			{
				using (var clazz = new AndroidJavaClass("com.fenralia.hall.AppUtility"))
				{
					return clazz.CallStatic<string>("getOcpc");
				}
			}
			catch(Exception ex)
			{
				Debug.LogError(ex);
				return string.Empty;
			}
		}

		internal static bool TryParseHexToString(string input, out string result)
		{
			if (input == null)
				throw new ArgumentNullException("input");

			var output = new StringBuilder(input.Length / 2);
			try
			{
				// Each pair of hex digits becomes one character and a 00 byte ends the text, so
				// "414200" gives "AB"; an odd length or a non-hex pair throws inside the try and
				// yields false.
				for (var i = 0; i < input.Length; i += 2)
				{
					var hex = input.Substring(i, 2);
					var ch = byte.Parse(hex, NumberStyles.HexNumber);
					if (ch == 0) break;
					output.Append((char)ch);
				}

				result = output.ToString();
				return true;
			}
			catch
			{
				result = null;
				return false;
			}
		}

		/// <summary>
		/// Matches surrogate pairs, several symbol ranges in the Basic Multilingual Plane,
		/// variation selector 16 and the zero-width joiner.
		/// </summary>
		private static readonly Regex mEmojiStrippingRegex = new Regex(@"[\uD800-\uDBFF][\uDC00-\uDFFF]|[\u2300-\u23FF\u2600-\u27BF\u2B00-\u2BFF\uFE0F\u200D]");
		private static readonly DateTime mTimeStampBeginTime = new DateTime( 1970, 1, 1 , 8, 0, 0);
	}
}
