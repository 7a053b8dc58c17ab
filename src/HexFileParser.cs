/*
 * Reads an Intel HEX file line by line into a list of HexFileData. ParseFile loads every line and
 * requires more than one line, with the end-of-file record as the last. It then parses every other
 * line. A line that fails ValidateLine is still added as an error entry with the raw text and
 * reason, so Result has one entry per parsed line. Failures are logged through Debug rather than
 * thrown, and an exception stops parsing with whatever Result already holds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Easy_Power
{
	public class HexFileParser
	{
		public List<HexFileData> Result { get; } = new List<HexFileData>();

		/// <summary>
		/// Reason from the most recent failed ValidateLine call; ParseLine reads it right after
		/// that call, so the two must stay in this order.
		/// </summary>
		string _errorInfo = "";

		public void ParseFile(string file)
		{
			try
			{
				Result.Clear();
				var fileContent = LoadFile(file);
				// A file with one line or none is rejected, since the last line must be the end
				// record.
				if (fileContent != null && fileContent.Count > 1)
				{
					//file end
					if (ValidateEndLine(fileContent[fileContent.Count - 1]))
						for (int i = 0; i < fileContent.Count - 1; i++)
						{
							ParseLine(fileContent[i]);
						}
					else
						Debug.WriteLine("### Update TI ### Invalid file end");

				} else
				{
					Debug.WriteLine("### Update TI ### No file content");
				}
			} catch
			{
				Debug.WriteLine("### Update TI ### ParseFile() exception!");
			}
		}

		static List<string> LoadFile(string fileName)
		{
			List<string> fileContent = new List<string>();

			using (StreamReader sr = File.OpenText(fileName))
			{
				string s;
				while ((s = sr.ReadLine()) != null)
				{
					fileContent.Add(s);
				}
			}

			return fileContent;
		}

		private void ParseLine(string line)
		{
			Result.Add(ValidateLine(line) ?
				 GetSections(line)
				: new HexFileData(0, 0, 0, null, line, _errorInfo));
		}

		/// <summary>
		/// Fixed offsets after the ':': two hex digits of byte count, four of address, two of type,
		/// then 2·count digits of data and a two-digit checksum at the end. It is only called on
		/// lines that passed ValidateLine.
		/// </summary>
		private HexFileData GetSections(string line)
		{
			HexFileData section = new HexFileData();
			section.ByteCount = Convert.ToInt32(line.Substring(1, 2), 16);
			section.Address = Convert.ToUInt32(line.Substring(3, 4), 16);
			section.Type = Convert.ToInt32(line.Substring(7, 2), 16);
			section.Data = GetData(line.Substring(9, 2 * section.ByteCount));
			section.Checksum = line.Substring(line.Length - 2, 2);
			section.ErrorInfo = "";
			return section;
		}

		private List<byte> GetData(string dataSection)
		{
			List<byte> Data = new List<byte>();
			int len = dataSection.Length / 2;
			for (int i = 0; i < len; i++)
			{
				Data.Add(Convert.ToByte(dataSection.Substring(i * 2, 2), 16));
			}
			return Data;
		}

		bool ValidateEndLine(string line)
		{
			return line == ":00000001FF";
		}

		private bool ValidateLine(string line)
		{
			if (string.IsNullOrEmpty(line))
			{
				_errorInfo = "No content";
				Debug.WriteLine("### Update TI ### " + _errorInfo);
				return false;
			} else
			{
				// Thirteen characters is the length of a record with one data byte, so records
				// without data are rejected here. The end record is checked by ValidateEndLine
				// instead and never reaches this method.
				if (line.Length < 13)
				{
					_errorInfo = "Invalid string length, must greater than 12";
					Debug.WriteLine("### Update TI ### " + _errorInfo);
					return false;
				} else if (line.Contains(" "))
				{
					_errorInfo = "Space not allowed";
					Debug.WriteLine("### Update TI ### " + _errorInfo);
					return false;
				}
				else if (line.Substring(0, 1) != ":")
				{
					_errorInfo = "Invalid start character, must be ':'";
					Debug.WriteLine("### Update TI ### " + _errorInfo);
					return false;
				}
				else
				{
					int byteSize = Convert.ToInt32(line.Substring(1, 2), 16);

					// Colon, 2 count, 4 address, 2 type and 2 checksum characters make 11, plus
					// two per data byte; e.g. ":020000040000FA" has count 2 and must be 15 long.
					int expectedLength = 11 + byteSize * 2;

					if (expectedLength != line.Length)
					{
						_errorInfo = "Invalid the string length";
						Debug.WriteLine("### Update TI ### " + _errorInfo);
						return false;
					} else
					{
						// Everything between the ':' and the checksum is summed.
						var checksumArea = line.Substring(1, line.Length - 3);

						var checksum = Checksum(checksumArea);

						var originChecksum = line.Substring(line.Length - 2, 2);

						if (checksum != originChecksum)
						{
							_errorInfo = "Invalid checksum";
							Debug.WriteLine("### Update TI ### " + _errorInfo);
							return false;
						}
					}
				}
			}
			return true;
		}

        /// <summary>
        /// Two's complement of the byte sum modulo 256, as two uppercase hex digits. E.g. bytes
        /// 02+00+00+04+00+00 = 6 give 256 − 6 = 250 = "FA". Because the result is uppercase, a line
        /// with a lowercase checksum fails the comparison.
        /// </summary>
        private string Checksum(string data)
		{
			int Num = data.Length / 2;
			int Sum = 0;

			for (int i = 0; i < Num; i++)
			{
				Sum += Convert.ToInt32(data.Substring(i * 2, 2), 16);
			}

			return Sum % 256 == 0 ? "00" : (256 - Sum % 256).ToString("X2");
		}
	}
}
