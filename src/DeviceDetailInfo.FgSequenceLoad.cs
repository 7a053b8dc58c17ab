/*
 * Sends sequence steps to the device as Modbus write-multiple-registers frames, and packs blocks
 * of a 16-bit table into register bytes. fg_sequence_load_multi_sequence_setup_to_device walks the
 * chosen step range of SequenceSeqSetupStruct. For each step it sends voltage, current, power and
 * time as one 8-register block at 900 + 8 × index, stops at the first failure, and afterwards
 * turns on coil 862. fg_make_table_data_buffer turns one block of a feature-specific table into
 * high-byte-first data for a caller to send.
 */
using System;
using System.Linq;
using System.Text;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Returns true only when the frame is sent and a reply comes back that is not an exception
        /// reply. Any thrown exception is logged and reported as false.
        /// </summary>
        private bool fg_sequence_send_sequence_setup_struct_to_device(FGSequenceParameters setup_struct, int sequence_index)
        {
            int start_index = 0;
            int obj_length = 4;
            float fg_voltage = 0.0f;
            float fg_current = 0.0f;
            float fg_power = 0.0f;
            float fg_time = 0.0f;
            try
            {
                fg_voltage = setup_struct.voltage;
                fg_current = setup_struct.current;
                fg_power = setup_struct.power;
                fg_time = setup_struct.time;

                // Four 4-byte values fill these 16 bytes, which is why regs_num is 8.
                byte[] fg_u8Data = new byte[16];
                fg_make_setup_data_buffer(fg_voltage, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_current, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_power, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_time, start_index, fg_u8Data);
                start_index += obj_length;

                byte[] fg_CmdBytes = new byte[512];
                byte[] fg_CmdSendBytes = null;
                int index = 0;
                int regs_num = 8;
                // Each step owns 8 registers from base 900, so step 0 starts at 900 and step 2 at
                // 916 (0x0394, sent as 0x03 then 0x94).
                ushort tempH = (ushort)(sequence_index * 8);
                ushort tempM = (ushort)(900 + tempH);
                fg_CmdBytes[index++] = MOD_MACH_ADDR;
                fg_CmdBytes[index++] = MOD_CODE_WRITE_REGISTERS;
                fg_CmdBytes[index++] = (byte)(tempM >> 8);
                fg_CmdBytes[index++] = (byte)(tempM & 0xff);
                fg_CmdBytes[index++] = (byte)(regs_num >> 8);
                fg_CmdBytes[index++] = (byte)(regs_num & 0xff);
                fg_CmdBytes[index++] = (byte)(regs_num * 2);//add bytes num for high byte
                for (int i = 0; i < 16; i++)
                    fg_CmdBytes[index++] = fg_u8Data[i];

                // The return value of modbus_crc16 is taken as the frame length, so only that many
                // bytes leave the 512-byte scratch buffer.
                index = GlobalVar.modbus_crc16(fg_CmdBytes, index);
                fg_CmdSendBytes = new byte[index];
                Array.Copy(fg_CmdBytes, 0, fg_CmdSendBytes, 0, index);
                byte[] receive_bytes = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, fg_CmdSendBytes);
                // Modbus exception replies set the high bit of the function code, so any function
                // byte above MOD_CODE_WRITE_REGISTERS counts as a rejected write.
                if ((null == receive_bytes) || (receive_bytes[1] > MOD_CODE_WRITE_REGISTERS))
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_sequence_send_sequence_setup_struct_to_device() reply error!");
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_sequence_send_sequence_setup_struct_to_device() exception!");
                return false;
            }
        }
        private bool fg_sequence_load_multi_sequence_setup_to_device()
        {
            try
            {
                // Element 0 stores the 1-based first and last step numbers, so steps 1 to 4 become
                // indices 0 to 3.
                int start_num = SequenceSeqSetupStruct[0].start_sequence_num - 1;
                int end_num = SequenceSeqSetupStruct[0].end_sequence_num - 1;

                bool flag = true;
                if (null == SequenceSeqSetupStruct)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### null == SequenceSeqSetupStruct");
                    return false;
                }
                FGSequenceParameters setup_struct = new FGSequenceParameters();
                // The struct is reused, but all four fields are overwritten on each pass. An empty
                // range sends nothing and still goes on to the coil write.
                for (int i = start_num; i <= end_num; i++)
                {
                    setup_struct.voltage = SequenceSeqSetupStruct[i].voltage;
                    setup_struct.current = SequenceSeqSetupStruct[i].current;
                    setup_struct.power = SequenceSeqSetupStruct[i].power;
                    setup_struct.time = SequenceSeqSetupStruct[i].time;

                    flag = fg_sequence_send_sequence_setup_struct_to_device(setup_struct, i);
                    if (false == flag)
                        return false;
                }

                // 0xFF00 is the Modbus value that turns a coil on. Coil 862 is reached only after
                // every step in the range was sent.
                ushort u16Data = 0xFF00;
                flag = GlobalVar.write_single_coil(_index, u16Data, 862);
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_sequence_load_multi_sequence_setup_to_device() exception!");
                return false;
            }
        }
        #region do not check range
        /// <summary>
        /// Fills buffer with REGS_PER_WRITE words starting at reg_offset, taken from the table
        /// chosen by _fg_feature_type: pv, fc or the shared sandia table. No bounds are checked, so
        /// reg_offset + REGS_PER_WRITE must stay inside the table and buffer must hold 2 ×
        /// REGS_PER_WRITE bytes.
        /// </summary>
        private void fg_make_table_data_buffer(int reg_offset, byte[] buffer)
        {
            int len = 2;
            byte[] bytes = null;
            for (int i = 0; i < REGS_PER_WRITE; ++i)
            {
                if (FUNC_SETUP_SOURCE8_PV == _fg_feature_type)
                    bytes = BitConverter.GetBytes(u16Table_pv[reg_offset + i]);
                else if (FUNC_SETUP_SOURCE9_FC == _fg_feature_type)
                    bytes = BitConverter.GetBytes(u16Table_fc[reg_offset + i]);
                else if (FUNC_SETUP_SOURCE14_SANDIA == _fg_feature_type)
                    bytes = BitConverter.GetBytes(GlobalVar.u16Table_sandia[reg_offset + i]);
                else
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_make_table_data_buffer() error!");

                // BitConverter returns bytes in host order, which is low byte first on
                // little-endian machines. Reversing puts the high byte of a 16-bit entry first, as
                // Modbus register data expects.
                Array.Reverse(bytes);
                for (int j = 0; j < len; ++j)
                    buffer[j + i * 2] = bytes[j];
            }
        }
        #endregion Do not check range
    }
}
