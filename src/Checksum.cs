using System;
using System.Collections.Generic;


namespace Easy_Power
{
	public class Checksum
	{
		#region For uart protocol checksum calculations - - - - - -

		/// <summary>
		/// CRC-16/Modbus: starts at 0xFFFF with reflected polynomial 0xA001. crc[0] is the high
		/// byte and crc[1] the low byte. A byteNum larger than the array throws.
		/// </summary>
		public static byte[] GetCrc16(byte[] bytes, int byteNum)
		{
			// Grab the data
			byte[] crc = new byte[2];

			// Default
			ushort data = 0xFFFF;

			// Grab them data yah
			for (int i = 0; i < byteNum; i++)
			{
				data ^= System.Convert.ToUInt16(bytes[i]);
				// Calculate CRC
				for (int j = 0; j < 8; j++)
				{
					if ((data & 1) == 1)
					{
						data = (ushort)(data >> 1);
						data = (ushort)(data ^ 0xA001);
					}
					else
					{
						data = (ushort)(data >> 1);
					}
				}
			}

			crc[0] = Convert.ToByte((data & 0xFF00) >> 8);
			crc[1] = Convert.ToByte(data & 0x00FF);
			return crc;
		}

		public static byte[] GetCrc16(List<byte> bytes)
		{
			// Copy to byte array
			byte[] bytesToArr = bytes.ToArray();

			// Get byte array
			return GetCrc16(bytesToArr, bytes.Count);
		}

		public static string GetCrc16(string data)
		{
			// No string
			if (data.Length % 2 != 0 || data.Length == 0)
			{
				// Empty or odd-length hex gives null. A null byte array from parsing gives "".
				return null;
			}

			// Get byte array from hex string
			byte[] dataBytes = Utils.GetBytesFromHexString(data);

			// Use that byte array to get the checksum
			if (dataBytes != null)
			{
				byte[] csBytes = GetCrc16(dataBytes, dataBytes.Length);

				// Prepare it for return
				string cs = String.Format("{0:X2}", csBytes[1]) + String.Format("{0:X2}", csBytes[0]);
				return cs;
			}
			else
			{
				return "";
			}
		}

		public static bool CheckCrc16(byte[] bytesWithCrc16AtEnd)
		{
			// Grab the data
			int data_length = bytesWithCrc16AtEnd.Length;

			// Needs at least 2 data bytes plus 2 CRC bytes.
			if (data_length <= 3) return false;

			// Calculate crc and compare
			byte[] calculatedCrc = GetCrc16(bytesWithCrc16AtEnd, data_length - 2);

			// Expects the CRC's low byte, then its high byte, at the end.
			return (calculatedCrc[1] == bytesWithCrc16AtEnd[data_length - 2] && calculatedCrc[0] == bytesWithCrc16AtEnd[data_length - 1]);
		}
		#endregion - - - - - - - - - - - - - - - - - - - - - - - - -
	}
}
