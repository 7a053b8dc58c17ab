/*
 * Gives callers two services on a device list: per-device accessors that index into mDeviceDetail,
 * and builders that lay out Modbus command frames in a caller-supplied byte array. Each accessor
 * first compares index with mDeviceDetail.Count(). When the index is at or beyond that count, a
 * getter returns a fixed fallback (0, false, "", 0.0, or true for getError) and a setter or action
 * does nothing. Each builder writes the unit address, the function code and a big-endian 16-bit
 * register address, then its payload, advancing one shared write position through the assign_*
 * helpers. It then hands that position to GlobalVar.modbus_crc16 and returns the result as the
 * frame length. cmdbuf must already be large enough, because no builder allocates or resizes it.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;
using Microsoft.Win32;
using System.Management;

namespace Easy_Power
{
    public partial class DeviceInfo
    {

        /// <summary>
        /// Gives the mode reported by the device detail at index, or 0 when index is at or past the
        /// end of mDeviceDetail.
        /// </summary>
        public int getDeviceMode(int index)
        {

            // Count() is the LINQ extension from System.Linq, so the guard runs against whatever
            // mDeviceDetail holds at call time.
            if (index >= mDeviceDetail.Count())
                return 0;

            return this.mDeviceDetail[index].getDeviceMode();

        }

        /// <summary>
        /// Returns false without touching any device when index is out of range; otherwise the
        /// device detail's own success flag is passed through.
        /// </summary>
        public bool read_all_nominal_values(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            return this.mDeviceDetail[index].read_all_nominal_values();
        }

        /// <summary>
        /// Unlike the other boolean getters, an out-of-range index reports true here, so a caller
        /// asking about a device that is not in the list sees it as being in error.
        /// </summary>
        public bool getError(int index)
        {
            if (index >= mDeviceDetail.Count())
                return true;
            return mDeviceDetail[index].getError();
        }

        /// <summary>
        /// An out-of-range index is silently ignored, so the caller gets no sign that the
        /// remote-mode change was not applied.
        /// </summary>
        public void setRemoteMode(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setRemoteMode(b);
        }

        public bool getRemoteMode(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].getRemoteMode();
        }

        /// <summary>
        /// Setters in this group only forward the value to the selected device detail; any range
        /// check on the timeout value itself would have to live in that member.
        /// </summary>
        public void set_interface_monitor_timeout(int index, ushort ui16)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].set_interface_monitor_timeout(ui16);
        }

        /// <summary>
        /// Falls back to 0 for an unknown index, which a caller cannot tell apart from a real
        /// timeout of 0.
        /// </summary>
        public ushort get_interface_monitor_timeout(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0;
            }
            return mDeviceDetail[index].get_interface_monitor_timeout();
        }

        public void set_interface_monitor_activation(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].set_interface_monitor_activation(b);
        }

        public bool get_interface_monitor_activation(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].get_interface_monitor_activation();
        }

        public void set_interface_monitor_support(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].set_interface_monitor_support(b);
        }

        public bool get_interface_monitor_support(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].get_interface_monitor_support();
        }


        //用於ethernet develop

        public int createMOBUSCommand(byte addr, byte function_code, UInt16 Modbus_address, UInt16 data, byte[] cmdbuf)
        {


            // Builds a frame with the unit address, the function code, the register address and
            // one 16-bit value. For example, addr 1, function code 6, address 0x0102 and data
            // 0x0304 give 01 06 01 02 03 04, and position 6 then goes to the checksum step.
            int cmd_buf_point = 0;

            cmdbuf[cmd_buf_point] = addr;
            cmd_buf_point++;

            cmdbuf[cmd_buf_point] = function_code;
            cmd_buf_point++;

            // assign_UInt16 writes the high byte first and returns the position two bytes later,
            // so each call's result feeds the next write.
            cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +2

            cmd_buf_point = assign_UInt16(cmdbuf, data, cmd_buf_point);

            // The position after the last payload byte marks the end of the data that the checksum
            // routine works on; its return value is what callers receive as the frame length.
            cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);

            return cmd_buf_point;



        }


        /// <summary>
        /// Writes three 16-bit values back to back after the register address, with no register
        /// count or byte count field. For example, U=0x0010, I=0x0020 and P=0x0030 leave 10 bytes
        /// before the checksum: addr, function code, 2 address bytes, then 00 10 00 20 00 30.
        /// </summary>
        public int createMOBUSCommand_Preset_UIP(byte addr, byte function_code, UInt16 Modbus_address, UInt16 data_U, UInt16 data_I, UInt16 data_P, byte[] cmdbuf)
        {


            int cmd_buf_point = 0;

            cmdbuf[cmd_buf_point] = addr;
            cmd_buf_point++;

            cmdbuf[cmd_buf_point] = function_code;
            cmd_buf_point++;

            cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +2

            cmd_buf_point = assign_UInt16(cmdbuf, data_U, cmd_buf_point);

            cmd_buf_point = assign_UInt16(cmdbuf, data_I, cmd_buf_point);

            cmd_buf_point = assign_UInt16(cmdbuf, data_P, cmd_buf_point);

            cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);

            return cmd_buf_point;



        }


        // add for source 0x13 function code

        public int createMOBUSCommand_stringByte(byte addr, byte function_code, UInt16 Modbus_address, byte[] string_byte, byte[] cmdbuf, int reg_num)
        {
            // Copies reg_num*2 raw bytes from string_byte right after the register address, with
            // no count or byte-count field. For example, reg_num 3 copies 6 bytes, so 10 bytes
            // precede the checksum. There is no try block, so a string_byte or cmdbuf shorter than
            // needed throws IndexOutOfRangeException to the caller.
            int cmd_buf_point = 0;

            cmdbuf[cmd_buf_point] = addr;
            cmd_buf_point++;

            cmdbuf[cmd_buf_point] = function_code;
            cmd_buf_point++;

            cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

            for (int i = 0; i < reg_num * 2; i++)
            {
                cmdbuf[cmd_buf_point] = string_byte[i];
                cmd_buf_point++;
            }

            cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);

            return cmd_buf_point;
        }


        /// <summary>
        /// Builds a read request from the start register and the number of registers. For example,
        /// address 0x1000 and reg_len 2 give addr, function code, 10 00, 00 02.
        /// </summary>
        public int createModbusReadCommand(byte addr, byte function_code, UInt16 Modbus_address, UInt16 reg_len, byte[] cmdbuf)
        {
            int cmd_buf_point = 0;

            cmdbuf[cmd_buf_point] = addr;
            cmd_buf_point++;

            cmdbuf[cmd_buf_point] = function_code;
            cmd_buf_point++;

            cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

            cmd_buf_point = assign_UInt16(cmdbuf, reg_len, cmd_buf_point);

            cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);

            return cmd_buf_point;


        }

        //=====================================================================================


        // add for 0x06 by int16
        public int createMOBUSCommand_Int16_Data(byte addr, byte function_code, UInt16 Modbus_address, Int16 data, byte[] cmdbuf)
        {


            // Same layout as createMOBUSCommand, but the value is signed and goes through
            // assign_Int16, so -1 is sent as FF FF and -2 as FF FE.
            int cmd_buf_point = 0;

            cmdbuf[cmd_buf_point] = addr;
            cmd_buf_point++;

            cmdbuf[cmd_buf_point] = function_code;
            cmd_buf_point++;

            cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +2

            cmd_buf_point = assign_Int16(cmdbuf, data, cmd_buf_point);

            cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);

            return cmd_buf_point;



        }

        // add for 0x10 Function code with Register number 2 and data int32
        public int createMOBUSCommand_Int32_Data(byte addr, byte function_code, UInt16 Modbus_address, Int32 data, byte[] cmdbuf)
        {


            // Lays out a multi-register write that carries one 32-bit value: address, register
            // count 2, byte count 4, then the four value bytes, giving 11 bytes before the
            // checksum.
            int cmd_buf_point = 0;

            // Both counts are fixed because a 32-bit value always fills exactly two 16-bit
            // registers, which is four bytes.
            UInt16 register_num = 2;
            UInt16 input_length = 4;

            cmdbuf[cmd_buf_point] = addr;
            cmd_buf_point++;

            cmdbuf[cmd_buf_point] = function_code;
            cmd_buf_point++;

            cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +2

            cmd_buf_point = assign_UInt16(cmdbuf, register_num, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +1 

            cmdbuf[cmd_buf_point] = (byte)input_length;
            cmd_buf_point++;

            // Puts the most significant byte first, so 0x12345678 goes out as 12 34 56 78 and -2
            // as FF FF FF FE.
            cmd_buf_point = assign_Int32(cmdbuf, data, cmd_buf_point);

            cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);

            return cmd_buf_point;
        }
        // add for 0x10 Function code with Register number 2 and data UInt32
        public int createMOBUSCommand_UInt32_Data(byte addr, byte function_code, UInt16 Modbus_address, UInt32 data, byte[] cmdbuf)
        {


            // Identical frame to the Int32 variant, except that the value is unsigned and written
            // through assign_UInt32.
            int cmd_buf_point = 0;

            UInt16 register_num = 2;
            UInt16 input_length = 4;

            cmdbuf[cmd_buf_point] = addr;
            cmd_buf_point++;

            cmdbuf[cmd_buf_point] = function_code;
            cmd_buf_point++;

            cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +2

            cmd_buf_point = assign_UInt16(cmdbuf, register_num, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +1 

            cmdbuf[cmd_buf_point] = (byte)input_length;
            cmd_buf_point++;

            cmd_buf_point = assign_UInt32(cmdbuf, data, cmd_buf_point);

            cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);

            return cmd_buf_point;
        }

        // add for Other 0x10 Function code
        public int createMOBUSCommand_0x10(byte addr, byte function_code, UInt16 Modbus_address, int length, UInt16 reg_num, UInt32 data, byte[] cmdbuf)
        {
            // The register count and the byte count come from the caller as given, while exactly
            // four data bytes are always written. The byte count is cast to byte, so a length
            // above 255 keeps only its low 8 bits.
            int cmd_buf_point = 0;

            // Any exception, such as cmdbuf being too short, shows the localized data-entry
            // message. The method then returns whatever position had been reached, not 0.
            try
            {
                cmdbuf[cmd_buf_point] = addr;
                cmd_buf_point++;

                cmdbuf[cmd_buf_point] = function_code;
                cmd_buf_point++;

                cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

                cmd_buf_point = assign_UInt16(cmdbuf, reg_num, cmd_buf_point);

                cmdbuf[cmd_buf_point] = (byte)length;
                cmd_buf_point++;

                cmd_buf_point = assign_UInt32(cmdbuf, data, cmd_buf_point);

                cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);

            }

            return cmd_buf_point;
        }

        // add for Other 0x10 Function code for 8 uchar data
        public int createMOBUSCommand_0x10_U8(byte addr, byte function_code, UInt16 Modbus_address, UInt16 reg_num, byte[] data, byte[] cmdbuf)
        {
            // The byte count is derived as reg_num*2, and that many bytes are copied from data.
            // For example, reg_num 4 writes byte count 8 and 8 data bytes, so 15 bytes precede the
            // checksum.
            int cmd_buf_point = 0;

            try
            {
                cmdbuf[cmd_buf_point] = addr;
                cmd_buf_point++;

                cmdbuf[cmd_buf_point] = function_code;
                cmd_buf_point++;

                cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

                cmd_buf_point = assign_UInt16(cmdbuf, reg_num, cmd_buf_point);

                // Casting to byte means a reg_num above 127 produces a byte count that has
                // wrapped, while the loop below still copies the full reg_num*2 bytes.
                cmdbuf[cmd_buf_point] = (byte)(reg_num * 2);    //Byte count
                cmd_buf_point++;

                for (int i = 0; i < (reg_num * 2); i++)
                {
                    cmdbuf[cmd_buf_point] = data[i];
                    cmd_buf_point++;
                }


                cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);

            }

            return cmd_buf_point;
        }

        
        /// <summary>
        /// Builds a fixed frame: unit address 0, function code 0x10 and start register 12010 (bytes
        /// 2E EA). The payload is data_index, EorU, TorI and time, so the frame length before the
        /// checksum is 19.
        /// </summary>
        public int createMOBUSCommand_0x10_pv_day_trend(uint data_index, UInt16 EorU, UInt16 TorI, uint time, byte[] cmdbuf)
        {
            int cmd_buf_point = 0;
            // Six registers match the payload exactly: 4 bytes for data_index, 2 for EorU, 2 for
            // TorI and 4 for time, which is 12 bytes.
            ushort reg_num = 6;

            try
            {
                cmdbuf[cmd_buf_point] = 0;
                cmd_buf_point++;

                cmdbuf[cmd_buf_point] = 0x10;
                cmd_buf_point++;

                cmd_buf_point = assign_UInt16(cmdbuf, 12010, cmd_buf_point);

                cmd_buf_point = assign_UInt16(cmdbuf, reg_num, cmd_buf_point);

                cmdbuf[cmd_buf_point] = (byte)(reg_num * 2);    //Byte count
                cmd_buf_point++;

                cmd_buf_point = assign_UInt32(cmdbuf, data_index, cmd_buf_point);
                cmd_buf_point = assign_UInt16(cmdbuf, EorU, cmd_buf_point);
                cmd_buf_point = assign_UInt16(cmdbuf, TorI, cmd_buf_point);
                cmd_buf_point = assign_UInt32(cmdbuf, time, cmd_buf_point);

                cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);
            }
            catch
            {
                // On failure only a debug trace is written and 0 is returned, so callers can treat
                // a zero length as meaning no frame was built.
                Debug.WriteLine("### FuncGen ### createMOBUSCommand_0x10_pv_day_trend() exception!");
                return 0;
            }

            return cmd_buf_point;
        }

        // add for Other 0x10 Function code for data ascii mode
        public int createMOBUSCommand_0x10_ASCII(byte addr, byte function_code, UInt16 Modbus_address, int length, UInt16 reg_num, string data_str, byte[] cmdbuf)
        {
            // Text is sent as bytes in a fixed field of reg_num*2 bytes. Longer text is cut off
            // and shorter text is padded with zeros, so "ABC" with reg_num 2 becomes 41 42 43 00.
            int cmd_buf_point = 0;

            try
            {
                cmdbuf[cmd_buf_point] = addr;
                cmd_buf_point++;

                cmdbuf[cmd_buf_point] = function_code;
                cmd_buf_point++;

                cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

                cmd_buf_point = assign_UInt16(cmdbuf, reg_num, cmd_buf_point);

                // The byte count comes from the caller's length rather than from reg_num, so
                // keeping the two consistent is the caller's job.
                cmdbuf[cmd_buf_point] = (byte)length;
                cmd_buf_point++;

                byte[] buff = null;
                // Encoding.Default uses the platform's default encoding, so non-ASCII characters
                // may turn into more than one byte each.
                buff = System.Text.Encoding.Default.GetBytes(data_str);

                // 每個Register兩個char
                for (int i = 0; i < (reg_num * 2); i++)
                {
                    // 如果字串長度不足 補0
                    if (i < data_str.Length)
                        cmdbuf[cmd_buf_point] = buff[i];
                    else
                        cmdbuf[cmd_buf_point] = 0;

                    // The position advances for padding bytes as well as copied ones, so the frame
                    // always carries reg_num*2 data bytes.
                    cmd_buf_point++;
                }

                cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
            }

            return cmd_buf_point;
        }

        // add for Other 0x10 Function code for 16 UInt16 data
        public int createMOBUSCommand_0x10_U16(byte addr, byte function_code, UInt16 Modbus_address, int length, UInt16 reg_num, string data_str, byte[] cmdbuf)
        {
            // Reads data_str as a run of hexadecimal digits, four per register. For example,
            // "12AB34" splits into "12AB" and "34", giving registers 0x12AB and 0x0034. With
            // reg_num 3 the payload is 12 AB 00 34 00 00. Text that is not hex throws during
            // parsing, is caught below, and leads to a hex-format message and a return of 0.
            int cmd_buf_point = 0;

            try
            {



                int str_num = data_str.Length;

                // Gives one slot per four characters plus one, which is always enough for every
                // chunk, including a shorter last one.
                int str_len = (str_num / 4) + 1;

                string[] strs = new string[str_len];

                int i = 4;
                // 資料數量
                int str_arr_num = 0;

                // 4個char分成一組放進陣列裡面
                for (int str_idx = 0; str_idx < str_num; str_idx += i)
                {
                    // Shortens only the final chunk so that Substring never reads past the end of
                    // the string.
                    if ((str_idx + i) > str_num)
                        i = (str_num - str_idx);

                    strs[str_arr_num] = data_str.Substring(str_idx, i);

                    str_arr_num++;

                }

                // Registers beyond the parsed chunks stay zero, and chunks beyond reg_num are
                // never read.
                UInt16[] data = new UInt16[reg_num];

                // 對應到Register數量
                for (int idx = 0; idx < reg_num; idx++)
                {
					// 當length與reg_num小於data的數量  所以最後補0
					if (idx < str_arr_num)
						data[idx] = Convert.ToUInt16(strs[idx], 16);
					else
						data[idx] = 0;
                }

                cmdbuf[cmd_buf_point] = addr;
                cmd_buf_point++;

                cmdbuf[cmd_buf_point] = function_code;
                cmd_buf_point++;

                cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

                cmd_buf_point = assign_UInt16(cmdbuf, reg_num, cmd_buf_point);

                cmdbuf[cmd_buf_point] = (byte)length;
                cmd_buf_point++;

				// 對應到Register數量 一個UInt16是由兩個uchar組成
				// 用偏移運算 取得data的UInt8
				for (int i1 = 0; i1 < reg_num; i1++)
                {
                    // Each register goes out high byte first, matching assign_UInt16.
                    cmdbuf[cmd_buf_point] = (byte)(data[i1] >> 8);
                    cmd_buf_point++;

                    cmdbuf[cmd_buf_point] = (byte)data[i1];
                    cmd_buf_point++;
                }

                cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_terminal_data_type_hex_ng);
                return 0;
            }

            return cmd_buf_point;
        }

        // add for Other 0x10 Function code for max 8 float data
        public int createMOBUSCommand_0x10_Float(byte addr, byte function_code, UInt16 Modbus_address, int length, UInt16 reg_num, byte[] data_array, byte[] cmdbuf, int data_array_len)
        {
            // Copies data_array_len*4 bytes unchanged, four per float, so the byte order inside
            // each float is whatever the caller already put in data_array. The register count and
            // the byte count are taken as given. On any exception the method shows a message and
            // returns 0.
            int cmd_buf_point = 0;

            try
            {
                cmdbuf[cmd_buf_point] = addr;
                cmd_buf_point++;

                cmdbuf[cmd_buf_point] = function_code;
                cmd_buf_point++;

                 cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

                cmd_buf_point = assign_UInt16(cmdbuf, reg_num, cmd_buf_point);

                cmdbuf[cmd_buf_point] = (byte)length;
                cmd_buf_point++;


                for (int i = 0; i < (data_array_len*4); i++)
                {
                    cmdbuf[cmd_buf_point] =(byte)data_array[i];
                    cmd_buf_point++;
                }

                cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                return 0;
            }

            return cmd_buf_point;
        }

        //================================================================================================================================================

        // add for update firmware


        public int createMOBUSCommand_update_0x10(byte addr, byte function_code, UInt16 Modbus_address, UInt16 number, byte[] data, byte[] cmdbuf)
        {


            // Derives the byte count as number*2 and stores it as a byte. For example, number 64
            // gives 128 data bytes, but number 128 wraps to 0 and then no data is copied.
            int cmd_buf_point = 0;

            byte total_length = (byte)(number * 2);

            cmdbuf[cmd_buf_point] = addr;
            cmd_buf_point++;

            cmdbuf[cmd_buf_point] = function_code;
            cmd_buf_point++;

            cmd_buf_point = assign_UInt16(cmdbuf, Modbus_address, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +2

            cmd_buf_point = assign_UInt16(cmdbuf, number, cmd_buf_point);

            //cmdbuf_point有近來就會自動 +1

            cmdbuf[cmd_buf_point] = total_length;
            cmd_buf_point++;

            // The loop is bounded by the wrapped byte value, so the bytes copied always match the
            // byte-count field just written.
            for (int i = 0; i < total_length; i++)
            {
                cmdbuf[cmd_buf_point] = data[i];
                cmd_buf_point++;
            }

            // There is no try block here, so an undersized data or cmdbuf throws to the caller
            // instead of returning a length.
            cmd_buf_point = GlobalVar.modbus_crc16(cmdbuf, cmd_buf_point);

            return cmd_buf_point;



        }

        // bit shift方式把UInt16值塞進buffer裡面
		private int assign_UInt16(byte[] buf, UInt16 val, int pos)
        {
            // Writes the value big-endian, so 0x1234 becomes 12 34 at pos and pos+1; the caller
            // must make sure both positions exist.
            buf[pos] = (byte)(val >> 8);
            buf[pos + 1] = (byte)(val);
            return pos + 2;
        }


		// bit shift方式把Int16值塞進buffer裡面
		private int assign_Int16(byte[] buf, Int16 val, int pos)
        {
            // Shifting a signed value keeps its sign bits, but the byte cast keeps only the low 8
            // bits, so -2 still comes out as FF FE.
            buf[pos] = (byte)(val >> 8);
            buf[pos + 1] = (byte)(val);
            return pos + 2;
        }

		// bit shift方式把Int32值塞進buffer裡面
		private int assign_Int32(byte[] buf, Int32 val, int pos)
        {
            // Writes big-endian from the most significant byte. The arithmetic shift on a negative
            // value does not matter because each byte cast drops the extra bits.
            buf[pos] = (byte)(val >> 24);
            buf[pos + 1] = (byte)(val >> 16);
            buf[pos + 2] = (byte)(val >> 8);
            buf[pos + 3] = (byte)((val & 0xFF));

            return pos + 4;
        }



		// bit shift方式把UInt32值塞進buffer裡面
		private int assign_UInt32(byte[] buf, UInt32 val, int pos)
        {
            // Masking before each shift isolates one byte at a time, so 0xAABBCCDD becomes AA BB
            // CC DD.
            buf[pos] = (byte)((val & 0xFF000000)>>24);
            buf[pos + 1] = (byte)((val & 0x00FF0000) >>16);
            buf[pos + 2] = (byte)((val & 0x0000FF00)>>8);
            buf[pos + 3] = (byte)(val&0xFF);

            return pos + 4;



        }



        /// <summary>
        /// Starts a status read on the selected device; an out-of-range index does nothing and
        /// reports nothing.
        /// </summary>
        public void read_all_device_status(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].read_all_device_status();
        }

        /// <summary>
        /// Forwards to device_read_limit on the device detail, whose name differs from this
        /// wrapper's.
        /// </summary>
        public void read_device_limit(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].device_read_limit();
        }

        /// <summary>
        /// Out-of-range indexes give an empty string, as every string getter in this file does.
        /// </summary>
        public string getNetMask(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return "";
            }
            return this.mDeviceDetail[index].getNetMask();
        }

        public string getGateway(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return "";
            }
            // Forwards to the member getGatewat as it is spelled on the device detail.
            return mDeviceDetail[index].getGatewat();
        }

        public int getPort(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0;
            }
            return mDeviceDetail[index].getPort();
        }

        public bool getDHCP(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            // Forwards to the device detail's DHCP() member; out-of-range indexes report DHCP as
            // off.
            return mDeviceDetail[index].DHCP();
        }


        /// <summary>
        /// The *_internal getter and setter pairs that follow all forward to the same-named member
        /// of the selected device detail. Out of range, the getters give "", 0 or false and the
        /// setters do nothing.
        /// </summary>
        public string getIPAddr_internal(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return "";
            }
            return mDeviceDetail[index].getIPAddr_internal();
        }
        public void setIPAddr_internal(int index, string ip)
        {
            if(index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setIPAddr_internal(ip);
        }
        public string getNetMask_internal(int index)
        {
            if(index >= mDeviceDetail.Count())
            {
                return "";
            }
            return mDeviceDetail[index].getNetMask_internal();
        }
        public void setNetMask_internal(int index,string mask)
        {
            if(index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setNetMask_internal(mask);
        }
        public string getGateway_internal(int index)
        {
            if(index >= mDeviceDetail.Count())
            {
                return "";
            }
            return mDeviceDetail[index].getGateway_internal();
        }
        public void setGateway_internal(int index,string gate)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setGateway_internal(gate);
        }
        public bool getDHCP_internal(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
          
            return mDeviceDetail[index].getDHCP_internal();

        }
        public void setDHCP_internal(int index,bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setDHCP_internal(b);
        }
        public string getDNSAddr_internal(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return "";
            }
            return mDeviceDetail[index].getDNSAddr_internal();

        }
        public void setDNSAddr_internal(int index,string s)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setDNSAddr_internal(s);
        }
        public string getHostName_internal(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return ""; 
            }
            return mDeviceDetail[index].getHostName_internal();

        }
        public void setHostName_internal(int index,string s)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setHostName_internal(s);
        }
        public string getDomainName_internal(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return "";
            }
            return mDeviceDetail[index].getDomainName_internal();
        }
        public void setDomainName_internal(int index,string s)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setDomainName_internal(s);
        }
        public string getMAC_internal(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return "";
            }
            return mDeviceDetail[index].getMAC_internal();
        }
        public void setMAC_internal(int index,string s)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setMAC_internal(s);
        }
        public int getPort_internal(int index)
        { 
            if (index >= mDeviceDetail.Count())
            {
                return 0;
            }
            return mDeviceDetail[index].getPort_internal();
        }
        public void setPort_internal(int index,int i)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setPort_internal(i);
        }
        /// <summary>
        /// A timeout of 0 is also the out-of-range fallback, so 0 cannot be relied on to mean a
        /// real setting.
        /// </summary>
        public int getEthernet_connect_timeout_internal(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0;
            }
            return mDeviceDetail[index].getEthernet_connect_timeout_internal();
        }
        public void setEthernet_connect_timeout_internal(int index , int i)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setEthernet_connect_timeout_internal(i);
        }
        /// <summary>
        /// The running, graph, firmware-update, udv-error and MPPT flag pairs below store and read
        /// per-device flags through the device detail, guarded the same way.
        /// </summary>
        public bool getFgIsRunning(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].getFgIsRunning();
        }

        public void setFgIsRunning(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setFgIsRunning(b);
        }

        public bool get_graph_select(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].get_graph_select();
        }
        public void set_graph_select(int index , bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].set_graph_select(b);
        }

        public bool get_fw_update_select(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].get_fw_update_select();
        }
        public void set_fw_update_select(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].set_fw_update_select(b);
        }

        public bool get_fg_udv_error(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].get_fg_udv_error();
        }
        public void set_fg_udv_error(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].set_fg_udv_error(b);
        }

        public bool getFgMpptIsRunning(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].getFgMpptIsRunning();
        }
        public void setFgMpptIsRunning(int index , bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setFgMpptIsRunning(b);
        }

        /// <summary>
        /// Out-of-range indexes give 0.0 for the summed power and for the efficiency and MPPT
        /// values below, matching each getter's numeric type.
        /// </summary>
        public double get_fg_pv_sum_actual_power(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0.0;
            }
            return mDeviceDetail[index].get_fg_pv_sum_actual_power();
        }
        public void set_fg_pv_sum_actual_power(int index , double value)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].set_fg_pv_sum_actual_power(value);
        }
        public float get_fg_pv_efficiency(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0.0f;
            }
            return mDeviceDetail[index].get_fg_pv_efficiency();
        }

        public float getMpptUmpp(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0.0f;
            }
            return mDeviceDetail[index].getMpptUmpp();
        }

        public float getMpptImpp(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0.0f;
            }
            return mDeviceDetail[index].getMpptImpp();
        }

        public float getMpptPmpp(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0.0f;
            }
            return mDeviceDetail[index].getMpptPmpp();
        }

        /// <summary>
        /// Reports false for an unknown index, so a missing device appears not to be loading
        /// commands or reading records.
        /// </summary>
        public bool getFgIsLoadingCmd(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].getFgIsLoadingCmd();
        }

        public bool getFgIsReadingRecords(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].getFgIsReadingRecords();
        }
        public void setFgIsLoadingCmd(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setFgIsLoadingCmd(b);
        }
        /// <summary>
        /// Out-of-range indexes report the output as off.
        /// </summary>
        public bool getOutput(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].getOutput();
        }
        /// <summary>
        /// Out-of-range indexes report false here, although the device is not present in the list
        /// at all.
        /// </summary>
        public bool getDisconnect(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }
            return mDeviceDetail[index].getDisconnect();
        }
        public void setDisconnect(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            mDeviceDetail[index].setDisconnect(b);
        }
    }
}
