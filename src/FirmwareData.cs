/*
 * Holds one contiguous block of firmware bytes and the word address where that block starts in
 * flash.
 */
using System.Collections.Generic;


namespace Easy_Power
{
	#region FirmwareGetter
	public class FirmwareData
	{
		public uint StartWordAddress;
		public List<byte> Data;

		public FirmwareData() { Data = new List<byte>(); }
		public FirmwareData(uint startWordAddress, List<byte> data)
		{
			StartWordAddress = startWordAddress;
			Data = data;
		}
	}
	#endregion
}
