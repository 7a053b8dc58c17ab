/*
 * Extends SerialPort with queued sends, whole-buffer reads and a trace of the last data sent and
 * received. WriteBuffer queues data into either a byte queue or a char queue, and Send writes
 * whichever queue holds data; the two kinds cannot go in one message. When IsTraceable is set,
 * each write and read replaces TxdString or RxdString: bytes as uppercase hex, chars as text. A
 * port counts as available only if the Windows CreateFile call can open it exclusively.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace Easy_Power
{
	public class Uart : SerialPort
	{
		/// <summary>
		/// Queues filled by WriteBuffer and emptied by Send; at most one of them may hold data when
		/// Send is called.
		/// </summary>
		private List<byte> _txByteBuf = new List<byte>();

		private List<char> _txCharBuf = new List<char>();

		public bool IsTraceable = true;

        /// <summary>
        /// Trace of the last sent message only; each trace call clears it first.
        /// </summary>
        private StringBuilder _txString = new StringBuilder();
        private StringBuilder _rxdString = new StringBuilder();

        public int TxdByteNum { get; private set; }
		public string TxdString => _txString.ToString();

		public int RxdByteNum { get; private set; }
		public string RxdString => _rxdString.ToString();

		public enum UartDataType
		{
			Char = 0,
			Hex = 1
		}

		[DllImport("kernel32.dll", EntryPoint = "CreateFile", CharSet = CharSet.Auto, SetLastError = true)]
		static extern SafeFileHandle CreateFile(string lpFileName, int dwDesiredAccess, int dwShareMode,
			IntPtr securityAttrs, int dwCreationDisposition, int dwFlagsAndAttributes, IntPtr hTemplateFile);

		/// <summary>
		/// Messages for UartException, picked by index: 0 for a failed open, 3 for lower-level
		/// failures.
		/// </summary>
		private static readonly string[] UartExceptionInfo =
		{
            "Invalid port",
            "Both TX byte buffer and TX char buffer have data",
            "Neither TX byte buffer nor TX char buffer has data",
            "Lower error",
            "Invalid hex string"
        };

		/// <summary>
		/// Initialize Serial Port
		/// </summary>
		public void Open(string portName, int baudRate, Parity parity)
		{
			try
			{
				// A port that is not listed or is held elsewhere is skipped without error and
				// stays closed; settings are applied only when it passes.
				if (IsPortValid(portName))
				{
					PortName = portName;
					BaudRate = baudRate;
					Parity = (System.IO.Ports.Parity)parity;

					if (!IsOpen)
						Open();
				}
			} catch (Exception e)
			{
				// Any exception comes back as UartException with the "Invalid port" message and
				// the original as the inner exception.
				throw new UartException(UartExceptionInfo[0], e);
			}
		}

		public void Close()
		{
			try
			{
				Dispose();
				base.Close();
			} catch (Exception e)
			{
				throw new UartException(UartExceptionInfo[3], e);
			}
		}

		/// <summary>
		/// Resets the counters, trace strings and driver buffers in both directions; items queued
		/// by WriteBuffer but not yet sent are kept.
		/// </summary>
		public void ClearBuffers()
		{
			RxdByteNum = 0;
			_rxdString.Clear();
			DiscardInBuffer();

			TxdByteNum = 0;
			_txString.Clear();
			DiscardOutBuffer();
		}

		public void WriteBuffer(byte b)
		{
			_txByteBuf.Add(b);
		}

		public void WriteBuffer(char c)
		{
			_txCharBuf.Add(c);
		}

		/// <summary>
		/// Char mode queues each character. Hex mode queues one byte per two digits, e.g. "0A1B"
		/// gives 0x0A and 0x1B. An invalid hex string is logged and nothing is queued.
		/// </summary>
		public void WriteBuffer(string str, UartDataType type)
		{
			if (type == UartDataType.Char)
				foreach (var c in str)
				{
					WriteBuffer(c);
				}
			else if (type == UartDataType.Hex)
			{
				if (Utils.IsHexStringInByteWidth(str))
				{
					var hexByteLength = str.Length / 2;
					for (var i = 0; i < hexByteLength; i++)
					{
						WriteBuffer(Convert.ToByte(str.Substring(i * 2, 2), 16));
					}
				} else
				{
					Debug.WriteLine("### Update TI ### WriteBuffer() HexStringInvalid.");
				}
			}
		}

		/// <summary>
		/// 串口发送字节型数组
		/// </summary>
		private bool Send(byte[] data)
		{
			try
			{
                Write(data, 0, data.Length);
				if (IsTraceable)
				{
					TraceTxData(data);
				}
				return true;
			} catch
			{
				Debug.WriteLine("### Update TI ### Send() exception! LowerError 1!");
				return false;
			}
		}

		/// <summary>
		/// 串口发送字符数组
		/// </summary>
		private void Send(char[] data)
		{
			try
			{
				Write(data, 0, data.Length);
                if (IsTraceable)
				{
					TraceTxData(data);
				}
			} catch
			{
				Debug.WriteLine("### Update TI ### Send() exception! LowerError 2!");
			}
		}

		/// <summary>
		/// 串口发送报文
		/// </summary>
		public bool Send()
		{
			try
			{
				// Mixed byte and char data is refused, and both queues are left as they are.
				if (_txByteBuf.Count > 0 && _txCharBuf.Count > 0)
				{
					return false;
				}

				if (_txByteBuf.Count > 0)
				{
					// The buffer is cleared only after a successful send, so a failed private
					// send keeps the data.
					if (!Send(_txByteBuf.ToArray()))
						return false;
					_txByteBuf.Clear();
					return true;
				}

				if (_txCharBuf.Count > 0)
				{
					Send(_txCharBuf.ToArray());
					_txCharBuf.Clear();
					return true;
				}

				// Nothing queued: returns false without writing.
				return false;
			} catch
			{
				Debug.WriteLine("### Update TI ### Send() exception!");
				return false;
			}
		}

		/// <summary>
		/// 截获发出的数据
		/// </summary>
		/// <param name="data">发出的数据</param>
		private void TraceTxData(byte[] data)
		{
			// Records the count and the bytes as uppercase hex, e.g. {0x01, 0xAB} gives "01AB".
			TxdByteNum = data.Length;
			_txString.Clear();

			for (var i = 0; i < TxdByteNum; i++)
			{
				_txString.Append(string.Format("{0:X2}", Convert.ToInt32(data[i])));
			}
		}

		private void TraceTxData(char[] data)
		{
			TxdByteNum = data.Length;
			_txString.Clear();
			for (var i = 0; i < TxdByteNum; i++)
			{
				_txString.Append(string.Format("{0}", data[i]));
			}
		}

		private int Read(byte[] rxdBytes)
		{
			try
			{
				RxdByteNum = BytesToRead;
				if (BytesToRead > 0)
				{
					rxdBytes = new byte[RxdByteNum];
					Read(rxdBytes, 0, RxdByteNum);
					if (IsTraceable)
					{
						TraceRxData(rxdBytes);
					}

				}
				return RxdByteNum;
			} catch (Exception error)
			{
				Debug.WriteLine("### Update TI ### Read() exception 1!");
				throw new UartException(UartExceptionInfo[3], error);
			}
		}

		/// <summary>
		/// Reads everything the driver holds at this moment in one call. With nothing pending the
		/// list is left unchanged and 0 is returned, so the count, not the list, tells whether data
		/// arrived.
		/// </summary>
		public int Read(ref List<byte> rxd)
		{
			try
			{
				RxdByteNum = BytesToRead;
				if (BytesToRead > 0)
				{
					var rxdArray = new byte[RxdByteNum];
					Read(rxdArray, 0, RxdByteNum);
					rxd = rxdArray.ToList();
					if (IsTraceable)
					{
						TraceRxData(rxdArray);
					}
				}
				return RxdByteNum;
			} catch (Exception error)
			{
				Debug.WriteLine("### Update TI ### Read() exception 2!");
				throw new UartException(UartExceptionInfo[3], error);
			}
		}

		private  int Read(char[] rxdChars)
		{
			try
			{
				RxdByteNum = BytesToRead;
				if (RxdByteNum > 0)
				{
					rxdChars = new char[RxdByteNum];
					Read(rxdChars, 0, RxdByteNum);
					if (IsTraceable)
					{
						TraceRxData(rxdChars);
					}
				}
				return RxdByteNum;
			} catch (Exception error)
			{
				Debug.WriteLine("### Update TI ### Read() exception 3!");
				throw new UartException(UartExceptionInfo[3], error);
			}
		}

		/// <summary>
		/// Same as the byte version, but reads characters into the list and traces them as text.
		/// </summary>
		public int Read(ref List<char> rxd)
		{
			try
			{
				RxdByteNum = BytesToRead;
				if (RxdByteNum > 0)
				{
					var rxdArray = new char[RxdByteNum];
					Read(rxdArray, 0, RxdByteNum);
					rxd = rxdArray.ToList();
					if (IsTraceable)
					{
						TraceRxData(rxdArray);
					}
				}
				return RxdByteNum;
			} catch (Exception error)
			{
				Debug.WriteLine("### Update TI ### Read() exception 4!");
				throw new UartException(UartExceptionInfo[3], error);
			}
		}

		private void TraceRxData(byte[] rxdBytes)
		{
			_rxdString.Clear();
			foreach (var b in rxdBytes)
			{
				_rxdString.Append(string.Format("{0:X2}", b));
			}
		}

		private void TraceRxData(char[] rxdBytes)
		{
			_rxdString.Clear();

			foreach (var c in rxdBytes)
			{
				_rxdString.Append(c);
			}
		}

		/// <summary>
		/// A port must be listed by the system and free to open.
		/// </summary>
		private bool IsPortValid(string port)
		{
			return GetPortNames().ToList().Contains(port) && IsPortFree(port);
		}

		/// <summary>
		/// Lists only ports that can be opened exclusively right now; a Win32 error is wrapped in
		/// UartException with the "Lower error" message.
		/// </summary>
		public virtual List<string> EnumAvailablePorts()
		{
			List<string> result = new List<string>();

			try
			{
				var ports = GetPortNames();

				foreach (string port in ports)
				{
					if (IsPortFree(port))
						result.Add(port);
				}
			} catch (Win32Exception e)
			{
				throw new UartException(UartExceptionInfo[3], e);
			}

			return result;
		}

		/// <summary>
		/// Share mode 0 asks for exclusive access, so the open fails while another handle is open
		/// on the port. The handle is closed at once, so the check itself leaves the port free. The
		/// \\.\ device prefix lets names such as COM10 be opened.
		/// </summary>
		private static bool IsPortFree(string port)
		{
			const int GENERIC_READ = unchecked((int)0x80000000);
			const int GENERIC_WRITE = 0x40000000;
			const int OPEN_EXISTING = 3;
			const int FILE_FLAG_OVERLAPPED = 0x40000000;

			var result = CreateFile(@"\\.\" + port, GENERIC_READ | GENERIC_WRITE, 0,
				IntPtr.Zero, OPEN_EXISTING, FILE_FLAG_OVERLAPPED, IntPtr.Zero);

			var validity = !result.IsInvalid;
			result.Close();

			return validity;
		}

    }
}
