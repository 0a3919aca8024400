/*
 * Converts Unity value types to and from comma-separated text, taking components by position. Each
 * Get method returns zeros for null or empty text. Otherwise every part must parse and too few
 * parts throw, while parts past the needed ones are parsed and then ignored.
 */
using System;
using System.Globalization;
using System.Linq;

using UnityEngine;

namespace Blaze.Framework.Serialization
{
	/// <summary>
	/// Comma-separated text forms. Vector3(1,2,3) becomes "1,2,3", and a Rect becomes
	/// "x,y,width,height". Values are parsed and formatted with the invariant culture, so the
	/// decimal separator is always '.'.
	/// </summary>
	public static class DataConverter
	{
		#region Public Methods
		public static Color32 GetColor32(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				// All four channels are zero, so an empty string yields fully transparent black.
				return new Color32();
			}

			// Parts are read with byte.Parse, so each must be an integer from 0 to 255.
			byte[] values = text.Split(',').Select(byte.Parse).ToArray();
			return new Color32(
				values[0],
				values[1],
				values[2],
				values[3]
				);
		}

		public static Rect GetRect(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return new Rect();
			}

			float[] values = text.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
			return new Rect(
				values[0],
				values[1],
				values[2],
				values[3]);
		}

		public static string GetString(Vector3 val)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", val.x, val.y, val.z);
		}

		public static string GetString(Vector2 val)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0},{1}", val.x, val.y);
		}

		public static string GetString(Color32 val)
		{
			return string.Format("{0},{1},{2},{3}", val.r, val.g, val.b, val.a);
		}

		public static string GetString(Rect val)
		{
			// Written in the x, y, width, height order that the Rect constructor in GetRect takes,
			// since xMin equals x.
			return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", val.xMin, val.yMin, val.width, val.height);
		}

		public static Vector2 GetVector2(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return Vector2.zero;
			}

			float[] values = text.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
			return new Vector2(
				values[0],
				values[1]);
		}

		public static Vector3 GetVector3(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return Vector3.zero;
			}

			float[] values = text.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(
				values[0],
				values[1],
				values[2]);
		}
		#endregion
	}
}
