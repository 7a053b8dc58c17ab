/*
 * Loads function-generator waveform settings into the device over Modbus. Most waveform loaders
 * copy their segment array, one element per segment, into a reused FGArbitraryParameters. They
 * pass it to fg_send_sequence_setup_struct_to_device, which packs eight 4-byte values into a
 * 16-register write at 900 + 16 × segment index, and the loader stops at the first failed segment.
 * On the EL3000B model, triangle, rectangle and trapezoid instead write a fixed series: a select
 * coil, two static levels, four times T1 to T4, then an accept coil, recording the values in the
 * shared fg_static_* fields. The XY-table helpers pick the target array and nominal, scale float
 * points to 16-bit words and send them in blocks of REGS_PER_WRITE registers.
 */
using System;
using System.Linq;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Sends one segment as a single write-multiple-registers request. Returns true unless the
        /// reply is missing or is an exception reply, or something throws while the frame is built
        /// or sent.
        /// </summary>
        private bool fg_send_sequence_setup_struct_to_device(FGArbitraryParameters setup_struct, int sequence_index)
        {
            int start_index = 0;
            int obj_length = 4;
            float fg_start_amp = 0.0f;
            float fg_end_amp = 0.0f;
            float fg_start_freq = 0.0f;
            float fg_end_freq = 0.0f;
            int fg_phase = 0;
            float fg_start_offset = 0.0f;
            float fg_end_offset = 0.0f;
            float fg_time = 0.0f;
            try
            {
                fg_start_amp = setup_struct.startAmplitude;
                fg_end_amp = setup_struct.endAmplitude;
                fg_start_freq = setup_struct.startFrequency;
                fg_end_freq = setup_struct.endFrequency;
                fg_phase = setup_struct.phase;
                fg_start_offset = setup_struct.startOffset;
                fg_end_offset = setup_struct.endOffset;
                fg_time = setup_struct.time;
                // Time is multiplied by 1000 here, so callers pass the unscaled value: a time of
                // 0.25 is packed as 250.
                fg_time *= 1000;

                // Eight fields of 4 bytes fill these 32 bytes, so start_index walks 0, 4, … 28.
                // The register count of 16 below must stay equal to 32 / 2.
                byte[] fg_u8Data = new byte[32];
                fg_make_setup_data_buffer(fg_start_amp, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_end_amp, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_start_freq, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_end_freq, start_index, fg_u8Data);
                start_index += obj_length;
                // phase is an int, unlike the other fields, but it still takes one 4-byte slot at
                // offset 16 because start_index advances by obj_length regardless.
                fg_make_setup_data_buffer(fg_phase, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_start_offset, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_end_offset, start_index, fg_u8Data);
                start_index += obj_length;
                fg_make_setup_data_buffer(fg_time, start_index, fg_u8Data);
                start_index += obj_length;

                byte[] fg_CmdBytes = new byte[512];
                byte[] fg_CmdSendBytes = null;
                int index = 0;
                int regs_num = 16;
                // Each segment owns 16 registers from base 900: segment 0 starts at 900, segment 2
                // at 932, and segment 3 at 948 (0x03B4, sent as 0x03 then 0xB4).
                ushort tempH = (ushort)(sequence_index * 16);
                ushort tempM = (ushort)(900 + tempH);
                fg_CmdBytes[index++] = MOD_MACH_ADDR;
                fg_CmdBytes[index++] = MOD_CODE_WRITE_REGISTERS;
                fg_CmdBytes[index++] = (byte)(tempM >> 8);
                fg_CmdBytes[index++] = (byte)(tempM & 0xff);
                fg_CmdBytes[index++] = (byte)(regs_num >> 8);
                fg_CmdBytes[index++] = (byte)(regs_num & 0xff);
                // Byte count field: 16 registers × 2 = 32 data bytes follow.
                fg_CmdBytes[index++] = (byte)(regs_num * 2);//add bytes num for high byte
                for (int i = 0; i < 32; i++)
                    fg_CmdBytes[index++] = fg_u8Data[i];

                // The return value of modbus_crc16 is used as the full frame length, so only that
                // many bytes are copied out of the 512-byte scratch buffer.
                index = GlobalVar.modbus_crc16(fg_CmdBytes, index);
                fg_CmdSendBytes = new byte[index];
                Array.Copy(fg_CmdBytes, 0, fg_CmdSendBytes, 0, index);
                byte[] receive_bytes = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, fg_CmdSendBytes);
                // A Modbus exception reply sets the high bit of the function code, so any function
                // byte above MOD_CODE_WRITE_REGISTERS counts as a failure.
                if ((null == receive_bytes) || (receive_bytes[1] > MOD_CODE_WRITE_REGISTERS))
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_send_sequence_setup_struct_to_device() reply error!");
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_send_sequence_setup_struct_to_device() exception!");
                return false;
            }
        }
        /// <summary>
        /// Loads a sine as one segment at index 0. Its end amplitude, frequency and offset repeat
        /// the start values, so the segment does not sweep.
        /// </summary>
        private bool fg_sin_load_sequence_setup_to_device()
        {
            try
            {
                FGArbitraryParameters setup_struct = new FGArbitraryParameters();
                setup_struct.startAmplitude = SinSeqSetupStruct_temp.startAmplitude;
                setup_struct.endAmplitude = SinSeqSetupStruct_temp.startAmplitude;
                setup_struct.startFrequency = SinSeqSetupStruct_temp.startFrequency;
                setup_struct.endFrequency = SinSeqSetupStruct_temp.startFrequency;
                setup_struct.phase = 0;
                setup_struct.startOffset = SinSeqSetupStruct_temp.startOffset;
                setup_struct.endOffset = SinSeqSetupStruct_temp.startOffset;
                // 36,000,000 is multiplied by 1000 again in the sender, so 3.6e10 is the value
                // that gets packed.
                setup_struct.time = 1000 * 3600 * 10;

                // The result is passed straight through: false on a bad reply, true otherwise.
                bool flag = fg_send_sequence_setup_struct_to_device(setup_struct, 0);
                if (false == flag)
                    return false;

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_sin_load_sequence_setup_to_device() exception!");
                return false;
            }
        }
        private bool fg_triangle_load_setup_to_device_for_EL3000B()
        {
            float nominal = 0.0f;
            ushort offset = 0;
            ushort u16Data = 0;
            bool flag = true;
            try
            {
                // Element 0's mode_u picks both the nominal used for percent conversion and the
                // select coil written below, so the two always agree.
                if (TriangleSeqSetupStruct_temp[0].mode_u)
                    nominal = _NominalVoltage;
                else
                    nominal = _NominalCurrent;

                // Level 1 is the offset and level 2 is offset plus amplitude: offset 10 with
                // amplitude 5 gives levels 10 and 15. These are shared fields, so they keep the
                // last loaded values after the call returns.
                fg_static_level_1 = TriangleSeqSetupStruct_temp[0].startOffset;
                fg_static_level_2 = TriangleSeqSetupStruct_temp[0].startOffset + TriangleSeqSetupStruct_temp[0].startAmplitude;

                if (TriangleSeqSetupStruct_temp[0].mode_u)
                    offset = MOD_ADDR_FG_ARBITRARY_SEL_U;
                else
                    offset = MOD_ADDR_FG_ARBITRARY_SEL_I;
                // 0xFF00 is the Modbus value that turns a single coil on.
                u16Data = 0xFF00;
                flag = GlobalVar.write_single_coil(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B triangle sends MOD_ADDR_FG_ARBITRARY_SEL_U(I) reply error!");
                    return false;
                }

                offset = MOD_ADDR_FG_STATIC_LEVEL_1;
                // Levels are sent as RealValueToPercentValue of the real value against the nominal
                // chosen above, not as raw floats.
                u16Data = GlobalVar.RealValueToPercentValue(fg_static_level_1, nominal);
                flag = GlobalVar.write_single_register(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B triangle sends MOD_ADDR_FG_STATIC_LEVEL_1 reply error!");
                    return false;
                }

                offset = MOD_ADDR_FG_STATIC_LEVEL_2;
                u16Data = GlobalVar.RealValueToPercentValue(fg_static_level_2, nominal);
                flag = GlobalVar.write_single_register(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B triangle sends MOD_ADDR_FG_STATIC_LEVEL_1 reply error!");
                    return false;
                }

                // Rise time T1 comes from segment 0 and fall time T3 from segment 1, each
                // multiplied by 1000, while the holds T2 and T4 are fixed at 3. A segment time of
                // 0.5 gives T1 = 500.
                fg_static_micro_t1 = TriangleSeqSetupStruct_temp[0].time * 1000;
                uint temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t1);
                // Each time is converted with convert_float_to_uint32 and written as one 32-bit
                // value at its start register.
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_RISE_TIME_T1);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B triangle sends MOD_ADDR_FG_RISE_TIME_T1 reply error!");
                    return false;
                }

                fg_static_micro_t2 = 3;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t2);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_HOLD_TIME_T2);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B triangle sends MOD_ADDR_FG_HOLD_TIME_T2 reply error!");
                    return false;
                }

                fg_static_micro_t3 = TriangleSeqSetupStruct_temp[1].time * 1000;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t3);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_FALL_TIME_T3);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B triangle sends MOD_ADDR_FG_FALL_TIME_T3 reply error!");
                    return false;
                }

                fg_static_micro_t4 = 3;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t4);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_HOLD_TIME_T4);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B triangle sends MOD_ADDR_FG_HOLD_TIME_T4 reply error!");
                    return false;
                }

                // The accept coil comes after every level and time write. Because each failed
                // write returns early, it is sent only when all of them succeeded.
                offset = MOD_ADDR_FG_ACCEPT_NEW_VALUE;
                u16Data = 0xFF00;
                flag = GlobalVar.write_single_coil(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B triangle sends MOD_ADDR_FG_ACCEPT_NEW_VALUE reply error!");
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_triangle_load_setup_to_device_for_EL3000B() exception!");
                return false;
            }
        }
        /// <summary>
        /// Loads a two-segment triangle (indices 0 and 1). EL3000B takes the dedicated register
        /// series; every other model sends both segments through the generic 16-register path.
        /// </summary>
        private bool fg_triangle_load_multi_sequence_setup_to_device()
        {
            int start_num = 0;
            int end_num = 1;
            bool flag = true;
            try
            {
                if (GlobalVar.MODEL_EL3000B == _ClassID)
                {
                    flag = fg_triangle_load_setup_to_device_for_EL3000B();
                    if (false == flag)
                        return false;
                }
                else
                {
                    FGArbitraryParameters setup_struct = new FGArbitraryParameters();
                    // setup_struct is reused, but every field is overwritten on each pass, so
                    // nothing from segment 0 carries into segment 1.
                    for (int i = start_num; i <= end_num; i++)
                    {
                        setup_struct.startAmplitude = TriangleSeqSetupStruct_temp[i].startAmplitude;
                        setup_struct.endAmplitude = TriangleSeqSetupStruct_temp[i].endAmplitude;
                        setup_struct.startFrequency = TriangleSeqSetupStruct_temp[i].startFrequency;
                        setup_struct.endFrequency = TriangleSeqSetupStruct_temp[i].endFrequency;
                        setup_struct.phase = TriangleSeqSetupStruct_temp[i].phase;
                        setup_struct.startOffset = TriangleSeqSetupStruct_temp[i].startOffset;
                        setup_struct.endOffset = TriangleSeqSetupStruct_temp[i].endOffset;
                        setup_struct.time = TriangleSeqSetupStruct_temp[i].time;

                        // Segment index i sets the register block, so segment 1 lands at 916 right
                        // after segment 0.
                        flag = fg_send_sequence_setup_struct_to_device(setup_struct, i);
                        if (false == flag)
                            return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_triangle_load_multi_sequence_setup_to_device() exception!");
                return false;
            }
        }
        /// <summary>
        /// Same write order as the triangle variant, but the time roles swap. Rise T1 and fall T3
        /// are fixed at 3, while holds T2 and T4 come from segments 0 and 1, each multiplied by
        /// 1000.
        /// </summary>
        private bool fg_rectangle_load_setup_to_device_for_EL3000B()
        {
            float nominal = 0.0f;
            ushort offset = 0;
            ushort u16Data = 0;
            bool flag = true;
            try
            {
                if (RectangleSeqSetupStruct_temp[0].mode_u)
                    nominal = _NominalVoltage;
                else
                    nominal = _NominalCurrent;

                // Both levels take their offset from segment 1, and level 2 adds segment 0's
                // amplitude: offset 2 with amplitude 8 gives levels 2 and 10.
                fg_static_level_1 = RectangleSeqSetupStruct_temp[1].startOffset;
                fg_static_level_2 = RectangleSeqSetupStruct_temp[1].startOffset + RectangleSeqSetupStruct_temp[0].startAmplitude;

                if (RectangleSeqSetupStruct_temp[0].mode_u)
                    offset = MOD_ADDR_FG_ARBITRARY_SEL_U;
                else
                    offset = MOD_ADDR_FG_ARBITRARY_SEL_I;
                u16Data = 0xFF00;
                flag = GlobalVar.write_single_coil(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B rectangle sends MOD_ADDR_FG_ARBITRARY_SEL_U(I) reply error!");
                    return false;
                }

                offset = MOD_ADDR_FG_STATIC_LEVEL_1;
                u16Data = GlobalVar.RealValueToPercentValue(fg_static_level_1, nominal);
                flag = GlobalVar.write_single_register(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B rectangle sends MOD_ADDR_FG_STATIC_LEVEL_1 reply error!");
                    return false;
                }

                offset = MOD_ADDR_FG_STATIC_LEVEL_2;
                u16Data = GlobalVar.RealValueToPercentValue(fg_static_level_2, nominal);
                flag = GlobalVar.write_single_register(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B rectangle sends MOD_ADDR_FG_STATIC_LEVEL_1 reply error!");
                    return false;
                }

                fg_static_micro_t1 = 3;
                uint temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t1);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_RISE_TIME_T1);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B rectangle sends MOD_ADDR_FG_RISE_TIME_T1 reply error!");
                    return false;
                }

                // A segment 0 time of 1.2 gives a T2 hold of 1200.
                fg_static_micro_t2 = RectangleSeqSetupStruct_temp[0].time * 1000;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t2);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_HOLD_TIME_T2);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B rectangle sends MOD_ADDR_FG_HOLD_TIME_T2 reply error!");
                    return false;
                }

                fg_static_micro_t3 = 3;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t3);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_FALL_TIME_T3);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B rectangle sends MOD_ADDR_FG_FALL_TIME_T3 reply error!");
                    return false;
                }

                fg_static_micro_t4 = RectangleSeqSetupStruct_temp[1].time * 1000;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t4);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_HOLD_TIME_T4);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B rectangle sends MOD_ADDR_FG_HOLD_TIME_T4 reply error!");
                    return false;
                }

                offset = MOD_ADDR_FG_ACCEPT_NEW_VALUE;
                u16Data = 0xFF00;
                flag = GlobalVar.write_single_coil(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B rectangle sends MOD_ADDR_FG_ACCEPT_NEW_VALUE reply error!");
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_rectangle_load_setup_to_device_for_EL3000B() exception!");
                return false;
            }
        }
        /// <summary>
        /// Two-segment rectangle loader that branches on the model just like the triangle loader.
        /// </summary>
        private bool fg_rectangle_load_multi_sequence_setup_to_device()
        {
            int start_num = 0;
            int end_num = 1;
            bool flag = true;
            try
            {
                // _ClassID decides the path: only MODEL_EL3000B uses the single-register series,
                // and all other models use the 900-based segment blocks.
                if (GlobalVar.MODEL_EL3000B == _ClassID)
                {
                    flag = fg_rectangle_load_setup_to_device_for_EL3000B();
                    if (false == flag)
                        return false;
                }
                else
                {
                    FGArbitraryParameters setup_struct = new FGArbitraryParameters();
                    for (int i = start_num; i <= end_num; i++)
                    {
                        setup_struct.startAmplitude = RectangleSeqSetupStruct_temp[i].startAmplitude;
                        setup_struct.endAmplitude = RectangleSeqSetupStruct_temp[i].endAmplitude;
                        setup_struct.startFrequency = RectangleSeqSetupStruct_temp[i].startFrequency;
                        setup_struct.endFrequency = RectangleSeqSetupStruct_temp[i].endFrequency;
                        setup_struct.phase = RectangleSeqSetupStruct_temp[i].phase;
                        setup_struct.startOffset = RectangleSeqSetupStruct_temp[i].startOffset;
                        setup_struct.endOffset = RectangleSeqSetupStruct_temp[i].endOffset;
                        setup_struct.time = RectangleSeqSetupStruct_temp[i].time;

                        flag = fg_send_sequence_setup_struct_to_device(setup_struct, i);
                        if (false == flag)
                            return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_rectangle_load_multi_sequence_setup_to_device() exception!");
                return false;
            }
        }
        /// <summary>
        /// Trapezoid version of the EL3000B series. Both levels come from segment 0, and the four
        /// times are taken in order from segments 0 to 3, each multiplied by 1000.
        /// </summary>
        private bool fg_trapezoid_load_setup_to_device_for_EL3000B()
        {
            float nominal = 0.0f;
            ushort offset = 0;
            ushort u16Data = 0;
            bool flag = true;
            try
            {
                if (TrapezoidSeqSetupStruct_temp[0].mode_u)
                    nominal = _NominalVoltage;
                else
                    nominal = _NominalCurrent;

                fg_static_level_1 = TrapezoidSeqSetupStruct_temp[0].startOffset;
                // Offset 0 with amplitude 20 gives levels 0 and 20.
                fg_static_level_2 = TrapezoidSeqSetupStruct_temp[0].startOffset + TrapezoidSeqSetupStruct_temp[0].startAmplitude;

                if (TrapezoidSeqSetupStruct_temp[0].mode_u)
                    offset = MOD_ADDR_FG_ARBITRARY_SEL_U;
                else
                    offset = MOD_ADDR_FG_ARBITRARY_SEL_I;
                u16Data = 0xFF00;
                flag = GlobalVar.write_single_coil(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B trapezoid sends MOD_ADDR_FG_ARBITRARY_SEL_U(I) reply error!");
                    return false;
                }

                offset = MOD_ADDR_FG_STATIC_LEVEL_1;
                u16Data = GlobalVar.RealValueToPercentValue(fg_static_level_1, nominal);
                flag = GlobalVar.write_single_register(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B trapezoid sends MOD_ADDR_FG_STATIC_LEVEL_1 reply error!");
                    return false;
                }

                offset = MOD_ADDR_FG_STATIC_LEVEL_2;
                u16Data = GlobalVar.RealValueToPercentValue(fg_static_level_2, nominal);
                flag = GlobalVar.write_single_register(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B trapezoid sends MOD_ADDR_FG_STATIC_LEVEL_1 reply error!");
                    return false;
                }

                fg_static_micro_t1 = TrapezoidSeqSetupStruct_temp[0].time * 1000;
                uint temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t1);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_RISE_TIME_T1);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B trapezoid sends MOD_ADDR_FG_RISE_TIME_T1 reply error!");
                    return false;
                }

                // The segment index steps by one for each time register: segment 1 feeds T2,
                // segment 2 feeds T3, segment 3 feeds T4.
                fg_static_micro_t2 = TrapezoidSeqSetupStruct_temp[1].time * 1000;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t2);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_HOLD_TIME_T2);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B trapezoid sends MOD_ADDR_FG_HOLD_TIME_T2 reply error!");
                    return false;
                }

                fg_static_micro_t3 = TrapezoidSeqSetupStruct_temp[2].time * 1000;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t3);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_FALL_TIME_T3);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B trapezoid sends MOD_ADDR_FG_FALL_TIME_T3 reply error!");
                    return false;
                }

                fg_static_micro_t3 = TrapezoidSeqSetupStruct_temp[3].time * 1000;
                temp = GlobalVar.convert_float_to_uint32(fg_static_micro_t3);
                flag = GlobalVar.write_multiple_register_data_uint32(_index, temp, MOD_ADDR_FG_HOLD_TIME_T4);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B trapezoid sends MOD_ADDR_FG_HOLD_TIME_T4 reply error!");
                    return false;
                }

                offset = MOD_ADDR_FG_ACCEPT_NEW_VALUE;
                u16Data = 0xFF00;
                flag = GlobalVar.write_single_coil(_index, u16Data, offset);
                if (false == flag)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B trapezoid sends MOD_ADDR_FG_ACCEPT_NEW_VALUE reply error!");
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_trapezoid_load_setup_to_device_for_EL3000B() exception!");
                return false;
            }
        }
        /// <summary>
        /// Four-segment trapezoid loader (indices 0 to 3), using the EL3000B series on that model
        /// and the generic path otherwise.
        /// </summary>
        private bool fg_trapezoid_load_multi_sequence_setup_to_device()
        {
            int start_num = 0;
            int end_num = 3;
            bool flag = true;
            try
            {
                if (GlobalVar.MODEL_EL3000B == _ClassID)
                {
                    flag = fg_trapezoid_load_setup_to_device_for_EL3000B();
                    if (false == flag)
                        return false;
                }
                else
                {
                    FGArbitraryParameters setup_struct = new FGArbitraryParameters();
                    // Four segments take registers 900, 916, 932 and 948 in turn.
                    for (int i = start_num; i <= end_num; i++)
                    {
                        setup_struct.startAmplitude = TrapezoidSeqSetupStruct_temp[i].startAmplitude;
                        setup_struct.endAmplitude = TrapezoidSeqSetupStruct_temp[i].endAmplitude;
                        setup_struct.startFrequency = TrapezoidSeqSetupStruct_temp[i].startFrequency;
                        setup_struct.endFrequency = TrapezoidSeqSetupStruct_temp[i].endFrequency;
                        setup_struct.phase = TrapezoidSeqSetupStruct_temp[i].phase;
                        setup_struct.startOffset = TrapezoidSeqSetupStruct_temp[i].startOffset;
                        setup_struct.endOffset = TrapezoidSeqSetupStruct_temp[i].endOffset;
                        setup_struct.time = TrapezoidSeqSetupStruct_temp[i].time;

                        flag = fg_send_sequence_setup_struct_to_device(setup_struct, i);
                        if (false == flag)
                            return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_trapezoid_load_multi_sequence_setup_to_device() exception!");
                return false;
            }
        }
        /// <summary>
        /// Sends a three-segment ramp (indices 0 to 2) through the generic path for every model; it
        /// has no EL3000B branch.
        /// </summary>
        private bool fg_ramp_load_multi_sequence_setup_to_device()
        {
            int start_num = 0;
            int end_num = 2;
            bool flag = true;
            try
            {
                FGArbitraryParameters setup_struct = new FGArbitraryParameters();
                for (int i = start_num; i <= end_num; i++)
                {
                    setup_struct.startAmplitude = RampSeqSetupStruct_temp[i].startAmplitude;
                    setup_struct.endAmplitude = RampSeqSetupStruct_temp[i].endAmplitude;
                    setup_struct.startFrequency = RampSeqSetupStruct_temp[i].startFrequency;
                    setup_struct.endFrequency = RampSeqSetupStruct_temp[i].endFrequency;
                    setup_struct.phase = RampSeqSetupStruct_temp[i].phase;
                    setup_struct.startOffset = RampSeqSetupStruct_temp[i].startOffset;
                    setup_struct.endOffset = RampSeqSetupStruct_temp[i].endOffset;
                    setup_struct.time = RampSeqSetupStruct_temp[i].time;

                    flag = fg_send_sequence_setup_struct_to_device(setup_struct, i);
                    if (false == flag)
                        return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_ramp_load_multi_sequence_setup_to_device() exception!");
                return false;
            }
        }
        /// <summary>
        /// Sends six segments (indices 0 to 5). The first five go out as stored, and the last one
        /// is partly rebuilt.
        /// </summary>
        private bool fg_din_load_multi_sequence_setup_to_device()
        {
            int start_num = 0;
            int end_num = 5;
            bool flag = true;
            try
            {
                FGArbitraryParameters setup_struct = new FGArbitraryParameters();
                for (int i = start_num; i <= end_num; i++)
                {
                    setup_struct.startAmplitude = DinSeqSetupStruct_temp[i].startAmplitude;
                    setup_struct.endAmplitude = DinSeqSetupStruct_temp[i].endAmplitude;
                    setup_struct.startFrequency = DinSeqSetupStruct_temp[i].startFrequency;
                    setup_struct.endFrequency = DinSeqSetupStruct_temp[i].endFrequency;
                    setup_struct.phase = DinSeqSetupStruct_temp[i].phase;
                    setup_struct.startOffset = DinSeqSetupStruct_temp[i].startOffset;
                    setup_struct.endOffset = DinSeqSetupStruct_temp[i].endOffset;
                    setup_struct.time = DinSeqSetupStruct_temp[i].time;
                    // The final segment holds a flat level. Both offsets become segment 4's end
                    // offset, and its time comes from end_time on element 0. If segment 4 ends at
                    // offset 12, segment 5 stays at 12 for end_time. Amplitude, frequency and
                    // phase still come from element 5.
                    if (i == end_num) {
                        setup_struct.startOffset = DinSeqSetupStruct_temp[i - 1].endOffset;
                        setup_struct.endOffset = DinSeqSetupStruct_temp[i - 1].endOffset;
                        setup_struct.time = DinSeqSetupStruct_temp[0].end_time;
                    }
                    // Segment 5 is written to register 900 + 80 = 980.
                    flag = fg_send_sequence_setup_struct_to_device(setup_struct, i);
                    if (false == flag)
                        return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_din_load_multi_sequence_setup_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Sends the range of segments picked by the user. Element 0 stores the 1-based first and
        /// last numbers, so numbers 1 to 3 become indices 0 to 2 and registers 900, 916 and 932.
        /// </summary>
        private bool fg_arbitrary_load_multi_sequence_setup_to_device()
        {
            try
            {
                int start_num = ArbSeqSetupStruct_temp[0].start_sequence_num - 1;
                int end_num = ArbSeqSetupStruct_temp[0].end_sequence_num - 1;

                bool flag = true;
                FGArbitraryParameters setup_struct = new FGArbitraryParameters();
                // If the end comes before the start, the loop sends nothing and the method returns
                // true.
                for (int i = start_num; i <= end_num; i++)
                {
                    setup_struct.startAmplitude = ArbSeqSetupStruct_temp[i].startAmplitude;
                    setup_struct.endAmplitude = ArbSeqSetupStruct_temp[i].endAmplitude;
                    setup_struct.startFrequency = ArbSeqSetupStruct_temp[i].startFrequency;
                    setup_struct.endFrequency = ArbSeqSetupStruct_temp[i].endFrequency;
                    setup_struct.phase = ArbSeqSetupStruct_temp[i].phase;
                    setup_struct.startOffset = ArbSeqSetupStruct_temp[i].startOffset;
                    setup_struct.endOffset = ArbSeqSetupStruct_temp[i].endOffset;
                    setup_struct.time = ArbSeqSetupStruct_temp[i].time;

                    flag = fg_send_sequence_setup_struct_to_device(setup_struct, i);
                    if (false == flag)
                        return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_arbitrary_load_multi_sequence_setup_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Same range handling as the arbitrary loader, reading both the range and the segments
        /// from AutoSetupStruct_U.
        /// </summary>
        private bool fg_auto_load_multi_sequence_setup_to_device()
        {
            try
            {
                int start_num = AutoSetupStruct_U[0].start_sequence_num - 1;
                int end_num = AutoSetupStruct_U[0].end_sequence_num - 1;

                bool flag = true;
                FGArbitraryParameters setup_struct = new FGArbitraryParameters();
                for (int i = start_num; i <= end_num; i++)
                {
                    setup_struct.startAmplitude = AutoSetupStruct_U[i].startAmplitude;
                    setup_struct.endAmplitude = AutoSetupStruct_U[i].endAmplitude;
                    setup_struct.startFrequency = AutoSetupStruct_U[i].startFrequency;
                    setup_struct.endFrequency = AutoSetupStruct_U[i].endFrequency;
                    setup_struct.phase = AutoSetupStruct_U[i].phase;
                    setup_struct.startOffset = AutoSetupStruct_U[i].startOffset;
                    setup_struct.endOffset = AutoSetupStruct_U[i].endOffset;
                    setup_struct.time = AutoSetupStruct_U[i].time;

                    flag = fg_send_sequence_setup_struct_to_device(setup_struct, i);
                    if (false == flag)
                        return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_load_multi_sequence_setup_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Switches the device to the given XY mode. If _Operation_Mode is set, UIR is disabled
        /// first; then all modes are turned off, and only after that is the requested mode set.
        /// Exceptions are logged and not passed on.
        /// </summary>
        private void fg_set_one_mode_and_disable_the_others_xy_psb(GlobalVar.XyMode mode)
        {
            try
            {
                if (_Operation_Mode)
                    fg_set_UIR_enable(false);
                fg_set_all_mode_off();
                fg_set_op_mode_xy_psb(mode);
            }
            catch
            { System.Diagnostics.Debug.WriteLine("### Device ### fg_set_one_mode_and_disable_the_others_xy_psb() exception!"); }
        }

        /// <summary>
        /// Points fg_xyTable_data_temp at one of the two XY arrays and sets fg_nominal to match.
        /// The array reference is shared, not copied, so later writes through fg_xyTable_data_temp
        /// land in the chosen array.
        /// </summary>
        private void fg_xyTable_set_outputType_nominal_dataPointer()
        {
            // psb_negative forces the iu array with _NominalCurrent. Otherwise fg_xyTable_mode_ui
            // chooses the ui array with _NominalVoltage or the iu array with _NominalCurrent.
            if (device_support_struct.psb_negative)
            {
                fg_xyTable_data_temp = fg_xyTable_iu_data;
                fg_nominal = _NominalCurrent;
            }
            else
            {
                if (fg_xyTable_mode_ui)
                {
                    fg_xyTable_data_temp = fg_xyTable_ui_data;
                    fg_nominal = _NominalVoltage;
                }
                else
                {
                    fg_xyTable_data_temp = fg_xyTable_iu_data;
                    fg_nominal = _NominalCurrent;
                }
            }
        }

        /// <summary>
        /// Fills buffer with REGS_PER_WRITE 16-bit words, high byte first, taken from
        /// fg_xyTable_data_temp starting at reg_offset.
        /// fg_xyTable_set_outputType_nominal_dataPointer must run beforehand so the array and
        /// fg_nominal belong together.
        /// </summary>
        private void fg_xyTable_make_table_data_buffer(int reg_offset, byte[] buffer)
        {
            int len = 2;
            byte[] temp = new byte[2];
            ushort u16Data = 0;
            try
            {
                for (int i = 0; i < REGS_PER_WRITE; ++i)
                {
                    // Scales each point so that 125% of nominal maps to 32768. With nominal 100, a
                    // value of 50 gives 50 × 0.8 / 100 × 32768 = 13107.2, truncated to 13107
                    // (0x3333); a value of 100 gives 26214.
                    u16Data = (ushort)(fg_xyTable_data_temp[reg_offset + i] * 8.0f / 10.0f / fg_nominal * 32768);
                    temp[0] = (byte)(u16Data & 0xFF);
                    temp[1] = (byte)(u16Data >> 8);
                    // temp holds the low byte then the high byte, so reversing it sends the high
                    // byte first, as Modbus register data requires.
                    Array.Reverse(temp);
                    for (int j = 0; j < len; ++j)
                        buffer[j + i * 2] = temp[j];
                }
            }
            catch
            { System.Diagnostics.Debug.WriteLine("### Device ### fg_xyTable_make_table_data_buffer() exception!"); }
        }

        /// <summary>
        /// Writes the whole XY table as one request per block of REGS_PER_WRITE registers. Returns
        /// false on the first bad reply or any exception, and blocks sent before that remain
        /// written.
        /// </summary>
        private bool fg_xyTable_send_table_to_device()
        {
            // Sized for 16 registers. The frame below copies exactly 32 bytes, so REGS_PER_WRITE
            // must be 16 for the byte-count field to match the data.
            byte[] data = new byte[2 * 16];
            try
            {
                int i = 0;
                // i counts table entries and steps by a whole block, so it is both the source
                // offset and the register offset from the base.
                for (i = 0; i < FUNC_GEN_XYTABLE_DATA_SIZE; i += REGS_PER_WRITE)
                {
                    fg_xyTable_make_table_data_buffer(i, data);
                    byte[] CmdBytes = new byte[512];
                    byte[] CmdSendBytes = null;
                    int index = 0;
                    // Block i goes to register 2600 + i, or to 40960 + i when psb_negative is set
                    // and fg_xyTable_iu_source_sink is false. With REGS_PER_WRITE 16, blocks start
                    // at 2600, 2616, 2632 and so on.
                    ushort MOD_ADDR = (ushort)(2600 + i);
                    if (device_support_struct.psb_negative && (!fg_xyTable_iu_source_sink))
                        MOD_ADDR = (ushort)(40960 + i);
                    CmdBytes[index++] = MOD_MACH_ADDR; // Slave addresss
                    CmdBytes[index++] = MOD_CODE_WRITE_REGISTERS;
                    CmdBytes[index++] = (byte)(MOD_ADDR >> 8);
                    CmdBytes[index++] = (byte)(MOD_ADDR & 0xff);
                    CmdBytes[index++] = (byte)(REGS_PER_WRITE >> 8);
                    CmdBytes[index++] = (byte)(REGS_PER_WRITE & 0xff);
                    CmdBytes[index++] = (byte)(REGS_PER_WRITE * 2);//add bytes num for high byte
                    for (int j = 0; j < 32; j++)
                        CmdBytes[index++] = data[j];
                    // The return value of modbus_crc16 becomes the frame length used for the copy
                    // below.
                    index = GlobalVar.modbus_crc16(CmdBytes, index);
                    CmdSendBytes = new byte[index];
                    Array.Copy(CmdBytes, 0, CmdSendBytes, 0, index);
                    byte[] receive_bytes = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, CmdSendBytes);
                    // An exception reply has a function byte above MOD_CODE_WRITE_REGISTERS, and
                    // it aborts the remaining blocks.
                    if ((null == receive_bytes) || (receive_bytes[1] > MOD_CODE_WRITE_REGISTERS))
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_xyTable_send_table_to_device() reply error!");
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_xyTable_send_table_to_device() exception!");
                return false;
            }
        }
        #region do not check range
        /// <summary>
        /// Copies FUNC_GEN_XYTABLE_DATA_SIZE points from fg_xyTable_data into whichever array the
        /// selector picks. The selector runs first so the copy lands in the array for the current
        /// mode and fg_nominal is ready for scaling. The input must hold at least that many points;
        /// a shorter one throws partway, the catch logs it, and the points already copied stay.
        /// </summary>
        public void fg_copy_xy_table_to_device_level(float[] fg_xyTable_data)
        {
            try
            {
                fg_xyTable_set_outputType_nominal_dataPointer();
                for (int i = 0; i < FUNC_GEN_XYTABLE_DATA_SIZE; i++)
                    fg_xyTable_data_temp[i] = fg_xyTable_data[i];
            }
            catch
            { System.Diagnostics.Debug.WriteLine("### Device ### fg_copy_xy_table_to_device_level() exception!"); }
        }
        #endregion Do not check range
    }
}
