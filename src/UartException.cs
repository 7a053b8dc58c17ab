/*
 * Exception subclass, marked serializable, that Uart throws with a message from its table and the
 * original error as the inner exception.
 */
using System;

namespace Easy_Power
{
	[Serializable]
	public class UartException : Exception
	{
		public UartException()
		{
		}

		public UartException(string message) : base(message)
		{
		}

		public UartException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
