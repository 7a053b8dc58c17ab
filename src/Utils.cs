/*
 * Static helpers that format numbers as fixed-width uppercase hex and that check and convert hex
 * strings, as Uart does for hex input.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Easy_Power
{
	public static class Utils
	{
		/// <summary>
		/// Pads to two, four or eight digits by type; e.g. byte 0x0A gives "0A" and ushort 0x1F
		/// gives "001F".
		/// </summary>
		public static string GetHexString(byte u8)
		{
			return $"{u8:X2}";
		}

		public static string GetHexString(ushort u16)
		{
			return $"{u16:X4}";
		}

		public static string GetHexString(uint u32)
		{
			return $"{u32:X8}";
		}

		/// <summary>
		/// Returns null rather than throwing when the string fails IsHexStringInByteWidth; e.g.
		/// "0A1B" gives {0x0A, 0x1B}.
		/// </summary>
		public static byte[] GetBytesFromHexString(string s)
		{
			if (IsHexStringInByteWidth(s))
			{
				var buf = new List<byte>();

				for (int i = 0; i < s.Length / 2; i++)
				{
					buf.Add(Convert.ToByte(s.Substring(i*2, 2), 16));
				}

				return buf.ToArray();
			}
			
			return null;
		}

		/// <summary>
		/// Non-empty, an even number of characters, and hex digits only, so the string splits into
		/// whole bytes.
		/// </summary>
		public static bool IsHexStringInByteWidth(string s)
		{
			return (s.Length != 0) && (s.Length % 2 == 0) && OnlyHexInString(s);
		}

		// matches only hexadecimal input
		public static bool OnlyHexInString(string s)
		{
			return Regex.IsMatch(s, @"\A\b[0-9a-fA-F]+\b\Z");
		}
	}
}
