/*
 * Exception subclass, marked serializable, adding only the three usual constructors.
 */
using System;

namespace Easy_Power
{
	[Serializable]
	public class HexFileParseException : Exception
	{
		public HexFileParseException()
		{
		}

		public HexFileParseException(string message) : base(message)
		{
		}

		public HexFileParseException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
