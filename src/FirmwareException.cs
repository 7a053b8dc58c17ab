/*
 * Exception for firmware errors, with the usual message and inner-exception constructors.
 */
using System;


namespace Easy_Power
{

	#region FirmwareException

	[Serializable]
	public class FirmwareException : Exception
	{
		public FirmwareException() { }
		public FirmwareException(string message) : base(message) { }
		public FirmwareException(string message, Exception inner) : base(message, inner) { }
	}
	#endregion
}
