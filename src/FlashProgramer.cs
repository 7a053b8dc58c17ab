/*
 * Updates firmware on a target through a serial bootloader protocol. SetPort and OpenPort come
 * first; OpenPort also starts a 1 ms timer, and its tick count drives every receive timeout.
 * DownloadBootloader syncs the baud rate with "a", sends the kernel bytes from a hex text file and
 * checks that the target echoes them unchanged. ProgramFirmware then parses a hex file, erases
 * flash and sends each section as 32-byte write commands. A flash command follows each part of at
 * most 4096 bytes. SendAndReceive stores the last sent and received strings in shared fields that
 * the reply checks and retries read.
 */
#define DEBUG

using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System;



namespace Easy_Power
{

	#region TI PORT HANDLER
	public class FlashProgramer
	{
		private PortWrapper _portWrapper;
		private string _command;
		private string _response;

		#region Command & Error handle bytes, readonly
		/// <summary>
		/// Command codes travel as the first byte of a request. The matching error codes set the
		/// high bit, so a failed write replies with 0x82.
		/// </summary>
		private const byte CMD_ERASE = 0x1;
		private const byte CMD_WRITE = 0x2;
		private const byte CMD_FLASH = 0x3;

		private const byte ERROR_ERASE = 0x80 | CMD_ERASE;
		private const byte ERROR_WRITE = 0x80 | CMD_WRITE;
		private const byte ERROR_FLASH = 0x80 | CMD_FLASH;
		#endregion

		public bool IsPortOpen
		{
			get { return _portWrapper.Port.IsOpen; }
		}

        public string PortName
        {
            get
            {
                if (_portWrapper.Port.IsOpen)
                    return _portWrapper.Port.PortName;
                else
                    return "";
            }
        }

        /// <summary>
        /// _tmrCount is advanced by the timer callback and is reset and read by TryReadAndGetRxd.
        /// It moves only while the timer started in OpenPort is running.
        /// </summary>
        ExactTimer _tmr = new ExactTimer();
        int _tmrCount = 0;
        HexFileParser _hexFileParser = new HexFileParser();
        FirmwareGetter _firmwareGetter = new FirmwareGetter();
        List<byte> _kernelData = new List<byte>();
        /// <summary>
        /// Results of the last DownloadBootloader and ProgramFirmware runs. Both start true and
        /// mean something only after the matching call.
        /// </summary>
        public bool download_booloader_ok = true;
        public bool program_fw_ok = true;
        /// <summary>
        /// Byte count of the part being flashed. It is set before each FlashFirmware call so that
        /// the flash reply check can compare the word count the target reports.
        /// </summary>
        private int flash_bytes_size = 0;

        public FlashProgramer()
        {
            _portWrapper = new PortWrapper();
            // Subscribing in the constructor means the delegate is already in place when
            // OpenPort's StartTimer hands it to the native timer.
            _tmr.TmrTick += OnTmrTick;
        }

        void OnTmrTick(uint id, uint msg, ref int userCtx, int rsv1, int rsv2)
        {
            _tmrCount++;
        }

        public void SetPort(string portName, int baudrate, Parity parity)
        {
            _portWrapper.Port.PortName = portName;
            _portWrapper.Port.BaudRate = baudrate;
            // The project's Parity value is cast to System.IO.Ports.Parity by its number, so both
            // enums must use the same numbering.
            _portWrapper.Port.Parity = (System.IO.Ports.Parity)parity;
        }

        public void OpenPort()
        {
            _portWrapper.Port.Open();
            // Starts the 1 ms tick that every timed read counts against; ClosePort stops it again.
            _tmr.StartTimer(1);
        }

        public void ClosePort()
        {
            _portWrapper.Port.Close();
            _tmr.StopTimer();
        }

        public List<string> EnumAvailablePorts()
        {
            try
            {
                return _portWrapper.Port.EnumAvailablePorts();
            }
            catch (Exception)
            {
                Debug.WriteLine("### Update TI ### EnumAvailablePorts() exception!");
                // Logs the failure and rethrows, so callers still see the original exception.
                throw;
            }
        }

        /// <summary>
        /// 輪詢同步 baudrate
        /// </summary>
        /// <returns></returns>
        private bool SyncBaudrate(uint rxTimeoutInMs, uint rxingTimeoutInMs)
        {
            // Sends the autobaud character as text within the caller's windows (30 ms overall and
            // 2 ms between bytes from DownloadBootloader). The sync succeeds only if the reply
            // equals the transmitted string exactly.
            SendAndReceive("a", Uart.UartDataType.Char, rxTimeoutInMs, rxingTimeoutInMs);

            if (_response == _command)
            {
                return true;
            }
            else
            {
                Debug.WriteLine("### Update TI ### Autobaud...  FAILED. (-- RX: " + _response + ")");
                return false;
            }
        }

        /// <summary>
        /// 從檔案endcoding.txt讀內容，轉成UCF8並移除空白和換行符號
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private bool ReadBootloader(string file)
        {
            try
            {
                Debug.WriteLine("### Update TI ### ReadBootloader() from: " + file);
                // Only ASCII letters, digits, spaces and hyphens pass the filter, and then spaces
                // are dropped, so "0A 1B\r\n" becomes "0A1B" and yields 0x0A, 0x1B. An empty or
                // odd-length result fails. A pair that is not hex makes Convert.ToByte throw,
                // which the catch turns into false.
                var ucf8Text = Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(file));
                string result = Regex.Replace(ucf8Text, @"[^a-zA-Z0-9 -]", "");
                result = result.Replace(" ", "");

                // The previous kernel is cleared first, so a failed read leaves _kernelData empty
                // or only partly filled.
                _kernelData.Clear();

                if (result.Length > 0 && result.Length % 2 == 0)
                {
                    int byteCount = result.Length / 2;//get total bytes

                    for (int i = 0; i < byteCount; i++)
                    {
                        string sub = result.Substring(i * 2, 2);//每次掃兩個字元

                        byte b = Convert.ToByte(sub, 16);//轉成byte
                        _kernelData.Add(b);
                    }
                }
                else
                {
                    Debug.WriteLine("### Update TI ### ReadBootloader() FAIL!");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                Debug.WriteLine("### Update TI ### ReadBootloader() exception! " + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 不需等待回應的送資料
        /// </summary>
        private void WriteBootloader()
        {
            // Bytes go out one at a time with a busy-wait countdown between them. The first byte
            // is followed by a count of 0xFFFFFF and each later byte by 0xFFFFF, so the pacing
            // depends on CPU speed rather than a clock.
            int delay_time = 0xFFFFFF;
            Debug.WriteLine("### Update TI ### Bootloader downloading...");

            foreach (var b in _kernelData)
            {
                SendWithoutReceive(b); // 每次送1個byte
                while (delay_time > 0)
                {
                    delay_time--;
                }
				delay_time = 0xFFFFF;
            }
        }

        /// <summary>
        /// 檢查回應是否與預期相同
        /// </summary>
        /// <returns></returns>
        private bool CheckBootloader()
        {
            List<byte> recv_data = new List<byte>();
            // Reads once through Port.Read instead of the timed TryReadAndGetRxd loop, so the echo
            // has to be buffered by the time this runs.
            Receive(ref recv_data);

            if (recv_data.Count > 0 && recv_data.Count == _kernelData.Count)
            {
                for (int i = 0; i < _kernelData.Count; i++)
                {
                    if (recv_data[i] != _kernelData[i])
                    {
                        Debug.WriteLine("### Update TI ### CheckBootloader() fail!");
                        return false;
                    }
                }
            }

            // Success needs a non-empty echo of exactly the kernel's length with every byte equal.
            // A length mismatch fails without the compare loop running.
            return recv_data.Count > 0 && recv_data.Count == _kernelData.Count;
        }

        /// <summary>
        /// 下載bootloader
        /// </summary>
        public void DownloadBootloader(string file)
        {
            bool ok_status = true;

            // The baud sync must succeed before the kernel is read and sent, and the echo is
            // checked right after sending. Any failing step sets download_booloader_ok to false
            // and stops.
            if (SyncBaudrate(30, 2))//輪詢checksum
            {
                ok_status = ReadBootloader(file);//讀從TI gen software匯出的encoding.txt，去掉空白和換行符號
                if (false == ok_status)
                {
                    download_booloader_ok = false;
                    return;
                }

                WriteBootloader();//送資料
                ok_status = CheckBootloader();//檢查是否收到的和送的一樣

                if (false == ok_status)
                {
                    download_booloader_ok = false;
                    return;
                }
                else
                    download_booloader_ok = true;
            }
            else
            {
                Debug.WriteLine("### Update TI ### DownloadBootloader() SyncBaudrate error!");
                download_booloader_ok = false;
            }
        }

        public void SendWithoutReceive(char c)
        {
            // Queues one value and sends it at once without reading a reply; this is the path used
            // to stream the kernel.
            _portWrapper.Port.WriteBuffer(c);
            _portWrapper.Port.Send();
        }

        public void SendWithoutReceive(byte b)
        {
            _portWrapper.Port.WriteBuffer(b);
            _portWrapper.Port.Send();
        }

        public void Receive(ref List<byte> rxData)
        {
            _portWrapper.Port.Read(ref rxData);
        }

        /// <summary>
        /// Repeats the send and read of SendAndReceive but skips check_ack_command_bytes, so a
        /// retry never starts more retries. Exceptions are logged and swallowed, which leaves
        /// _command and _response as they were when the failure happened.
        /// </summary>
        private void SendAndReceiveAgain(string str, Uart.UartDataType type, uint rxTimeoutInMs, uint rxingTimeoutInMs)
        {
            try
            {
                _portWrapper.Port.ClearBuffers();
                _portWrapper.Port.WriteBuffer(str, type);
                _portWrapper.Port.Send();
                _command = _portWrapper.Port.TxdString;
                Debug.WriteLine("### Update TI ### TX again: " + _command);

                _response = TryReadAndGetRxd(type, rxTimeoutInMs, rxingTimeoutInMs);
                Debug.WriteLine("### Update TI ### RX again: " + _response);
            }
            catch
            {
                Debug.WriteLine("### Update TI ### SendAndReceiveAgain() exception!");
            }
        }

        private bool error_handle_for_wrong_reply(string str, Uart.UartDataType type, uint rxTimeoutInMs, uint rxingTimeoutInMs, int retry_count)
        {
            try
            {
                // Each pass resends and rechecks. A retry_count of 3 allows up to three resends,
                // and 0 returns false without sending anything.
                while (retry_count >= 1)
                {
                    retry_count--;
                    SendAndReceiveAgain(str, type, rxTimeoutInMs, rxingTimeoutInMs);

                    if (!is_checksum_or_reply_ok())
                    {
                        Debug.WriteLine("### Update TI ### SendAndReceiveAgain() retry error count = {0}", retry_count);
                    }
                    else
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                Debug.WriteLine("### Update TI ### error_handle_for_wrong_reply() exception!");
                return false;
            }
        }

        private bool is_checksum_or_reply_ok()
        {
            bool checker = true;
            byte[] compare_buf = new byte[1024];
            byte[] cmd = null;
            byte[] response = null;
            try
            {
                // Both strings are parsed back into bytes. An empty or short reply makes an index
                // below throw, and the catch turns that into false.
                cmd = GlobalVar.HexStringToByteArray(_command);
                response = GlobalVar.HexStringToByteArray(_response);

                //===================== error handle for WRITE =======================================
                //1800 AXXXXXXXYYYY
                //1801 XXXXXXXYYYY
                if (cmd[0] == 0x02)
                {
                    // For a write (0x02), the reply must not be a plain echo of the command, must
                    // not start with an error code from 0x81 to 0x83, and must repeat the
                    // command's first two bytes.
                    if (_command == _response)
                    {
                        Debug.WriteLine("### Update TI ### WRITE CMD: _command = _response error!");
                        return false;
                    }
                    if ((response[0] == 0x81) || (response[0] == 0x082) || (response[0] == 0x83))
                    {
                        Debug.WriteLine("### Update TI ### WRITE CMD error reply: 0x{0:X} ", response[0]);
                        return false;
                    }
                    if (cmd[0] != response[0]) checker = false;
                    if (cmd[1] != response[1]) checker = false;
                    if (checker == false)
                    {
                        Debug.WriteLine("### Update TI ### WRITE CMD fisrt 2 bytes are not equal in command[] and reply[]!");
                        return false;
                    }

                    //checksum error handle
                    byte[] checksum_data = new byte[response.Length];
                    for (int i = 0; i < response.Length - 2; i++) checksum_data[i] = response[i];
                    int recv_checksum = 0;
                    recv_checksum = GlobalVar.modbus_crc16(checksum_data, response.Length - 2);

                    if (response[response.Length - 1] != checksum_data[response.Length - 1]) checker = false;
                    if (response[response.Length - 2] != checksum_data[response.Length - 2]) checker = false;
                    if (checker == false)
                    {
                        Debug.WriteLine("### Update TI ### WRITE CMD checksum error!");
                        return false;
                    }
                }
                //========================= error handle for FLASH ================================
                else if (cmd[0] == 0x03)
                {
                    // For a flash (0x03), reply bytes 1 and 2 hold a big-endian word count that
                    // must equal half the bytes just written. For example, 4096 bytes expects
                    // 0x08, 0x00, which is 2048 words.
                    int recv_length = ((response[1] << 8) + response[2]);
                    int desire_length = flash_bytes_size / 2;

                    if (recv_length != desire_length)
                    {
                        Debug.WriteLine("### Update TI ### FLASH CMD reply length error!");
                        return false;
                    }

                    byte[] checksum_data = new byte[response.Length];
                    for (int i = 0; i < response.Length - 2; i++) checksum_data[i] = response[i];
                    int recv_checksum = 0;
                    recv_checksum = GlobalVar.modbus_crc16(checksum_data, response.Length - 2);

                    if (response[response.Length - 1] != checksum_data[response.Length - 1]) checker = false;
                    if (response[response.Length - 2] != checksum_data[response.Length - 2]) checker = false;
                    if (checker == false)
                    {
                        Debug.WriteLine("### Update TI ### FLASH CMD checksum error!");
                        return false;
                    }
                }

                // Commands other than write and flash, such as erase, pass here as long as both
                // strings parse and have a first byte.
                return true;
            }
            catch
            {
                Debug.WriteLine("### Update TI ### get_checksum_or_reply_error() exception!");
                return false;
            }
        }

        private bool check_ack_command_bytes(string str, Uart.UartDataType type, uint rxTimeoutInMs, uint rxingTimeoutInMs)
        {
            byte[] compare_buf = new byte[1024];
            int retry_count = 0;
            bool check_status = true;

            // The autobaud exchange is judged by SyncBaudrate's own echo comparison, so it skips
            // reply validation.
            if (_command == "a") return true;

            try
            {
                byte[] cmd = GlobalVar.HexStringToByteArray(_command);
                byte[] response = GlobalVar.HexStringToByteArray(_response);

                //錯誤處理 回應不存在或checksum有錯
                if (!is_checksum_or_reply_ok())
                {
                    // Resends allowed per command: three for a write, one for an erase or a flash,
                    // and none for anything else, so any other command fails at once on a bad
                    // reply.
                    if (cmd[0] == 0x02) retry_count = 3;//write
                    if ((cmd[0] == 0x01) || (cmd[0] == 0x03)) retry_count = 1;//erase flash and flash

                    check_status = error_handle_for_wrong_reply(str, type, rxTimeoutInMs, rxingTimeoutInMs, retry_count);

                    if (check_status == false) return false;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Update TI ### check_ack_command_bytes() exception!");
                return false;
            }
        }

        /// <summary>
        /// Sends str in the given encoding, stores the text actually transmitted in _command and
        /// the reply in _response, then validates and retries through check_ack_command_bytes.
        /// Buffers are cleared first so that stale bytes are not taken for the reply. A failed Send
        /// returns false before any read, and any exception also returns false.
        /// </summary>
        public bool SendAndReceive(string str, Uart.UartDataType type, uint rxTimeoutInMs, uint rxingTimeoutInMs)
        {
            bool ok_status = true;

            try
            {
                //送出
                _portWrapper.Port.ClearBuffers();
                _portWrapper.Port.WriteBuffer(str, type);
                ok_status = _portWrapper.Port.Send();
                if (!ok_status) return false;

                _command = _portWrapper.Port.TxdString;

                //讀回應
                _response = TryReadAndGetRxd(type, rxTimeoutInMs, rxingTimeoutInMs);

                ok_status = check_ack_command_bytes(str, type, rxTimeoutInMs, rxingTimeoutInMs);
                return ok_status;
            }
            catch (Exception e)
            {
                Debug.WriteLine("### Update TI ### SendAndReceive() exception: " + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Polls the port until rxTimeoutInMs ticks pass. Once data has started, it stops instead
        /// when more than rxingTimeoutInMs ticks have passed since the first chunk. Example: with
        /// 200 and 10, data first seen at tick 37 ends the loop after tick 47. Each chunk's
        /// RxdString is appended to the result, and nothing received gives an empty string.
        /// </summary>
        private string TryReadAndGetRxd(Uart.UartDataType type, uint rxTimeoutInMs, uint rxingTimeoutInMs)
        {
            List<byte> rxData = new List<byte>();
            List<byte> recv_data = new List<byte>();
            List<char> rxChars = new List<char>();
            List<char> recv_chars = new List<char>();
            string result = "";
            int rxCount = 0;
            int totalRxCount = 0;
            int rxingStartPointer = 0;

            // Resetting the shared tick counter starts this read's time window.
            _tmrCount = 0;

            do
            {
                if (type == Uart.UartDataType.Char)
                {
                    rxCount = _portWrapper.Port.Read(ref rxChars);
                }
                else
                {
                    rxCount = _portWrapper.Port.Read(ref rxData);
                }

                if (rxCount > 0)
                {
                    if (rxingStartPointer == 0)
                    {
                        // Records the tick at which data first arrived; zero also serves as the
                        // "nothing yet" marker.
                        rxingStartPointer = _tmrCount;
                    }

                    totalRxCount = totalRxCount + rxCount;

                    result = result + _portWrapper.Port.RxdString;

                    if (type == Uart.UartDataType.Char)
                    {
                        recv_chars.AddRange(rxChars);
                    }
                    else
                    {
                        recv_data.AddRange(rxData);
                    }
                }

                if (rxingStartPointer != 0)
                {
                    if (_tmrCount - rxingStartPointer > rxingTimeoutInMs)
                    {
                        break;
                    }
                }
            } while (_tmrCount < rxTimeoutInMs);

            if (totalRxCount != 0)
            {
                return result;
            }
            else
                return "";
        }

        #region Request & Response utility functions - - - - - - -
        private bool EraseFlash()
        {
            bool ok_status = true;
            // The erase gets an 8000 ms overall window but only 5 ms between bytes. Success is
            // judged by the reply string matching the sent command exactly.
            string cmd = CommProtocol.EraseCommand(0x0F);
            ok_status = SendAndReceive(cmd, Uart.UartDataType.Hex, 8000, 5);

            if (_response != cmd)
            {
                Debug.WriteLine("### Update TI ### Erasing flash FAIL.");
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Splits data into 32-byte write commands with a shorter final one. Example: 70 bytes give
        /// two full blocks and a 6-byte block taken from indexes 64 to 69. The first failing block
        /// aborts the whole transfer.
        /// </summary>
        private bool WriteFirmwareToBootloader(List<byte> data)
        {
            bool ok_status = true;

            int total_num_bytes = (data.Count / 32);//每筆32 byte
            int last_block_bytes = data.Count % 32; //剩下的bytes
            List<byte> block_data = new List<byte>();
            string cmd = "";

            if (last_block_bytes > 0)
            {
                total_num_bytes++;
            }

            for (int i = 0; i < total_num_bytes; i++)
            {
                if ((i == total_num_bytes - 1) && last_block_bytes > 0)//最後一個block
                {
                    block_data.Clear();
                    for (int j = 0; j < last_block_bytes; j++)
                    {
                        block_data.Add(data[i * 32 + j]);
                    }
                    cmd = CommProtocol.WriteCommand(block_data);
                    ok_status = SendAndReceive(cmd, Uart.UartDataType.Hex, 200, 10);
                    if (!ok_status) return false;
                }
                else
                {
                    block_data.Clear();
                    for (int j = 0; j < 32; j++)
                    {
                        block_data.Add(data[i * 32 + j]);
                    }
                    cmd = CommProtocol.WriteCommand(block_data);
                    ok_status = SendAndReceive(cmd, Uart.UartDataType.Hex, 200, 10);
                    if (!ok_status) return false;
                }
            }

            return true;
        }

        private bool FlashFirmware(uint startWordAddress)
        {
            bool ok_status = true;

            string cmd = CommProtocol.FlashCommand(startWordAddress);
            // The flash command carries the part's start word address. Its reply length is checked
            // against flash_bytes_size, so the caller must set that value first.
            ok_status = SendAndReceive(cmd, Uart.UartDataType.Hex, 2000, 10);
            return ok_status;
        }

        private void ClearBuff()
        {
            // Sends the buffer-clear command through the usual send, check and retry path.
            // WriteFirmware sends it before each part of a split section.
            string cmd = CommProtocol.ClearBuffCommand();
            SendAndReceive(cmd, Uart.UartDataType.Hex, 2000, 10);
        }
        #endregion - - - - - - - - - - - - - - - - - - - - - - - -

        /// <summary>
        /// 一次讀入整個hex, 解析後放到hexfileparser.result
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private bool ReadFirmware(string file)
        {
            try
            {
                // Parses the whole file first. Any record with a non-empty ErrorInfo stops the
                // read with false before any sections are built.
                _hexFileParser.ParseFile(file);

                bool ok_status = true;
                foreach (var result in _hexFileParser.Result)
                {
                    if (result.ErrorInfo == "")
                    {
                    }
                    else
                    {
                        ok_status = false;
                        Debug.WriteLine("### Update TI ### ReadFirmware() error");
                        return false;
                    }
                }

                if (ok_status)
                {
                }
                else
                {
                    Debug.WriteLine("### Update TI ### Firmware checking... FAILED.");
                }

                // FirmwareGetter then builds DataSections from the parsed records. Each section
                // carries Data and a StartWordAddress, and WriteFirmware consumes them.
                _firmwareGetter.GetFirmware(_hexFileParser.Result);

                //====================debug =========================
                foreach (var section in _firmwareGetter.DataSections)
                {
                    string msg2 = "";
                    foreach (byte data in section.Data)
                    {
                        msg2 += data.ToString("X2");
                    }
                }
                //==================================

                return true;
            }
            catch
            {
                Debug.WriteLine("### Update TI ### ReadFirmware() exception!");
                return false;
            }
        }

        /// <summary>
        /// 把firmware(_firmwareGetter.DataSections)寫入flash
        /// </summary>
        /// <returns></returns>
        private bool WriteFirmware()
        {
            try
            {
                bool ok_status = true;

                // Flash is erased once before anything else, and a failed erase aborts before any
                // data is sent.
                ok_status = EraseFlash();//自訂義的Erase cmd
                if (!ok_status) return false;

                Debug.WriteLine("### Update TI ### WriteFirmware() Programmming...");

                // Progress starts at 10%, and the remaining 90% follows the bytes sent. Example:
                // with 10000 bytes in total, a finished 4096-byte part gives 10 + 4096*90/10000 =
                // 46%. With no sections the write loop never runs, so a zero total is never
                // divided by.
                int section_index = 0;
                int total_size = 0;
                int total_sent_size = 0;
                int current_percentage = 0;

                //計算整個檔案的size
                foreach (var section in _firmwareGetter.DataSections)
                {
                    section_index++;
                    total_size += (section.Data.Count);
                    Debug.WriteLine("### Update TI ### section_index = {0}, section.Data.Count = {1}", section_index, section.Data.Count);
                }
                Debug.WriteLine("### Update TI ### total_size = {0}", total_size);

                //寫入
                foreach (var section in _firmwareGetter.DataSections)
                {
                    //===========================================
                    if (section.Data.Count <= 4096)
                    {
                        // A section of at most 4096 bytes is written and flashed in one pass at
                        // its own start address.
                        flash_bytes_size = section.Data.Count;

                        Debug.WriteLine("### Update TI ### ==> to flash {0} bytes at starting address 0x{1:X8}", section.Data.Count, section.StartWordAddress);

                        //寫入--send_data
                        ok_status = WriteFirmwareToBootloader(section.Data);
                        if (!ok_status) return false;

                        //flash--flashing cmd
                        ok_status = FlashFirmware(section.StartWordAddress);//自訂義的Write？
                        if (!ok_status) return false;

                        total_sent_size = total_sent_size + flash_bytes_size;
                        current_percentage = 10 + (total_sent_size * 90 / total_size);//90%為燒錄值，剩下10%為灌入倒TI keke

                        GlobalVar.up_progress = current_percentage.ToString() + "%";
                        Debug.WriteLine("### Update TI ### ==> total_sent_size = {0}, current_percentage = {1}", total_sent_size, current_percentage);
                    }

                    //===========================================
                    else//超過4K的腳本部分cut 4方
                    {
                        // Larger sections are cut into 4096-byte parts plus a remainder. Addresses
                        // count 16-bit words, so each part starts 2048 words after the one before.
                        // Example: 10000 bytes give parts of 4096, 4096 and 1808 bytes at start,
                        // start+2048 and start+4096.
                        int total_section_parts = section.Data.Count / 4096;
                        int last_part_size = section.Data.Count % 4096;

                        List<byte> part_data = new List<byte>();

                        if (last_part_size > 0)
                        {
                            total_section_parts++;
                        }

                        for (int i = 0; i < total_section_parts; i++)
                        {
                            if ((i == total_section_parts - 1) && (last_part_size > 0))// 最後一個part
                            {
                                part_data.Clear();
                                for (int j = 0; j < last_part_size; j++)
                                {
                                    part_data.Add(section.Data[i * 4096 + j]);
                                }
                                // flash_bytes_size follows each part's real size, so the flash
                                // reply check expects 904 words for a 1808-byte last part.
                                flash_bytes_size = part_data.Count;

                                Debug.WriteLine("### Update TI ### ==> to flash {0} bytes at starting address 0x{1:X8}", part_data.Count,
                                    section.StartWordAddress + (uint)i * 2048);

                                ClearBuff();//fix bug: 要送TI工具發過來相同的CMD 0x07給TI GO bootloader，否則最後一區段會有問題，所以不用"Erase"而改用"clear cmd"來代替

                                ok_status = WriteFirmwareToBootloader(part_data);
                                if (!ok_status) return false;

                                ok_status = FlashFirmware(section.StartWordAddress + (uint)i * 2048);
                                if (!ok_status) return false;
                            }
                            else
                            {
                                part_data.Clear();
                                for (int j = 0; j < 4096; j++)
                                {
                                    part_data.Add(section.Data[i * 4096 + j]);
                                }
                                flash_bytes_size = part_data.Count;

                                Debug.WriteLine("### Update TI ### ==> to flash {0} bytes at starting address 0x{1:X8}", part_data.Count,
                                                section.StartWordAddress + (uint)i * 2048);

                                // Every part, not only the last one, is preceded by the
                                // buffer-clear command.
                                ClearBuff(); //clear cmd

                                ok_status = WriteFirmwareToBootloader(part_data);
                                if (!ok_status) return false;

                                ok_status = FlashFirmware(section.StartWordAddress + (uint)i * 2048);
                                if (!ok_status) return false;
                            }

                            // Progress is updated after each part with the same rule: 10% plus a
                            // share of 90%.
                            total_sent_size = total_sent_size + flash_bytes_size;
                            current_percentage = 10 + (total_sent_size * 90 / total_size);

                            GlobalVar.up_progress = current_percentage.ToString() + "%";
                            Debug.WriteLine("### Update TI ### ==> total_sent_size = {0}, current_percentage = {1}", total_sent_size, current_percentage);
                        }
                    }
                    //===========================================
                }

                // Reached only after every section and every part has succeeded.
                GlobalVar.up_progress = "complete";

                return true;
            }
            catch
            {
                Debug.WriteLine("### Update TI ### WriteFirmware() exception!");
                return false;
            }
        }

        /// <summary>
        /// 下載firmware（用於MSP430）
        /// </summary>
        public void ProgramFirmware(string file)
        {
            bool ok_status = true;

            // Parsing must succeed before anything is erased, so this method sends nothing to the
            // target for a bad file.
            ok_status = ReadFirmware(file);
            if (!ok_status)
            {
                program_fw_ok = false;
                return;
            }

            // program_fw_ok mirrors the result of WriteFirmware, which has already set
            // GlobalVar.up_progress to "complete" on success.
            ok_status = WriteFirmware();
            if (!ok_status)
            {
                program_fw_ok = false;
                return;
            }
            else
                program_fw_ok = true;
        }

        /// <summary>
        /// 打印address & data出來看
        /// </summary>
        /// <param name="firmware"></param>
        private void GetFlashSectors(List<FirmwareData> firmware)
        {
            // Builds each section's bytes as two-digit hex in a local string, one string per
            // section.
            foreach (var section in firmware)
            {
                string msg2 = "";

                foreach (var data in section.Data)
                {
                    msg2 += data.ToString("X2");
                }
            }
        }
    }
    #endregion
}
