/*
 * One parsed hex line. A valid line holds its record fields. An invalid line holds zeros, null
 * Data, the raw text in Checksum and the reason in ErrorInfo.
 */
using System.Collections.Generic;

namespace Easy_Power
{
	public class HexFileData
	{
		public int ByteCount;
		public uint Address;
		public int Type;
		public List<byte> Data;
		public string Checksum;
		public string ErrorInfo;

		/// <summary>
		/// For an invalid line Checksum holds the whole line, which this returns.
		/// </summary>
		public string LineContent => Checksum;

		public HexFileData(int byteCount, uint address, int type, List<byte> data, string checksum, string errorInfo)
		{
			ByteCount = byteCount;
			Address = address;
			Type = type;
			Data = data;
			Checksum = checksum;
			ErrorInfo = errorInfo;
		}

		public HexFileData()
		{
		}
	}
}
