/*
 * Pushes function-generator setups from this device object to the connected power unit as Modbus
 * frames. fg_load_setup_to_device is the entry point: it switches the unit to remote, raises
 * _FgIsLoadingCmd, turns the output off, then branches on _fg_feature_type to select an operating
 * mode and call a loader. The loaders include the 4096-register table upload, the MPPT
 * configuration writer and the EN 50530 chain, which sends technology, input mode, simulation mode
 * and interpolation in that order and stops at the first failed write. Writes are spaced by short
 * sleeps. Most failures are caught, written to the debug output and reported as false.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


namespace Easy_Power
{
    //***********************************************************
    public partial class DeviceDetailInfo
    {
        #region fg table 180730
        /// <summary>
        /// Uploads the whole point table in 256 frames of 16 registers each and returns true only
        /// if every frame gets a non-error reply. For feature types 8, 9 and 14 the matching
        /// calculation-done flag must be set first, otherwise nothing is sent. Any other type skips
        /// that check and uploads whatever the table builder produces.
        /// </summary>
        bool fg_send_table_to_device()
        {
            // Scratch buffer for one frame's payload: 16 registers of 2 bytes each.
            // fg_make_table_data_buffer refills it on every pass of the loop below.
            byte[] b_data_command = new byte[32];

            try
            {
                // Each branch refuses to send a table that has not been calculated, so a
                // half-built table never reaches the device.
                if (8 == _fg_feature_type)
                {
                    if (false == fg_table_calculate_OK_pv)
                    {
                        return false;
                    }
                }
                else if (9 == _fg_feature_type)
                {
                    if (false == fg_table_calculate_OK_fc)
                    {
                        return false;
                    }
                }
                else if (14 == _fg_feature_type)
                {
                    if (false == GlobalVar.fg_table_calculate_OK_sandia)
                    {
                        return false;
                    }
                }

                // write_cmd_num is the register offset inside the table: 0, 16, 32 … 4080, which
                // gives 256 passes and 4096 registers in total.
                for (int write_cmd_num = 0; write_cmd_num < 4096; write_cmd_num += 16)
                {
                    // Fills the 32 payload bytes for the 16 registers that start at write_cmd_num.
                    fg_make_table_data_buffer(write_cmd_num, b_data_command);

                    // Oversized work buffer for the frame. Only the first n_inx bytes are copied
                    // out and sent.
                    byte[] dataToDevice = new byte[512];

                    byte[] send_finalCmd_byte_array = null;

                    int n_inx = 0;

                    // Frame layout is that of a Modbus write-multiple-registers request: address
                    // byte 0x00, function code, 2-byte start register, 2-byte register count, byte
                    // count, then data, with the CRC appended afterwards.
                    dataToDevice[n_inx++] = 0x00;
                    dataToDevice[n_inx++] = GlobalVar.DATA_DEVICE_0x10;

                    // The start register moves with the offset. For example, write_cmd_num = 16
                    // gives func_code = 2616, sent as high byte 0x0A then low byte 0x38. The last
                    // frame starts at 6680.
                    UInt16 func_code = (UInt16)(2600 + write_cmd_num);

                    dataToDevice[n_inx++] = (byte)((func_code >> 8) & 0xFF);
                    dataToDevice[n_inx++] = (byte)(func_code & 0xFF);
                    // Register count 0x0010 = 16, followed by byte count 0x20 = 32, which matches
                    // the 32 bytes copied next.
                    dataToDevice[n_inx++] = 0x00;
                    dataToDevice[n_inx++] = 0x10;
                    dataToDevice[n_inx++] = 0x20;
                    for (int m = 0; m < 32; m++)
                        dataToDevice[n_inx++] = b_data_command[m];

                    // Appends the CRC and returns the new frame length, which sizes the
                    // exact-length copy below.
                    n_inx = GlobalVar.modbus_crc16(dataToDevice, n_inx);
                    send_finalCmd_byte_array = new Byte[n_inx];
                    Array.Copy(dataToDevice, 0, send_finalCmd_byte_array, 0, n_inx);
                    // Sends the frame to the device selected by _index and returns the reply
                    // bytes, or null when there is none.
                    byte[] rx_data = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, send_finalCmd_byte_array);

                    // In Modbus an exception reply sets the high bit of the function code, so a
                    // second byte above 0x10 marks a refused write. A null reply also aborts the
                    // rest of the upload, leaving the table only partly written.
                    if (rx_data == null || rx_data[1] > GlobalVar.DATA_DEVICE_0x10)
                    {
                        Debug.WriteLine("### Device ### fg_send_table_to_device() reply error!");
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                // Any exception, such as a short reply or an indexing error while building a
                // frame, ends the upload with false.
                Debug.WriteLine("### Device ### fg_send_table_to_device() exception!");
                return false;
            }
        }

        #endregion fg table


        //***********************************************************
        #region fg mppt 180730

        /// <summary>
        /// MPPT4 使用者自定義電壓的曲線分兩次上傳載入，待曲線為 b[]，
        /// 第一次要上傳 voltage interval: start_index = 0, the length of data = 20
        /// 第二次要上傳 voltage interval: start_index = 20, the length of data = 20
        /// 因為電壓為浮點數，而控制器的設定為電壓的整數百分比的 2 個 Byte 數值，
        /// 公式為控制器 cmd 0-65280, 1-65281, ... 100-65380, ..., 10000(最大值 65535) 
        /// 所以將電壓的百分比依公式代入轉換後，分別將 2 個 Byte 存放在 data_buf 陣列中。
        /// 接著將 data_buf 陣列塞入 modbus_cmd 中，再送出去。
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="dataBuffer"></param>
        void fg_mppt_fill_user_curve_data_buf(UInt16 offset, byte[] dataBuffer)
        {
            // Holds one converted 16-bit register value before it is split into two bytes.
            UInt16 temp = 0;

            try
            {
                // Fills exactly 40 bytes: 20 voltages taken from fg_mppt4_voltage[offset] through
                // fg_mppt4_voltage[offset + 19].
                for (int n = 0; n < 20; n++)
                {
                    // Converts the real voltage to the device's register scale relative to
                    // _NominalVoltage.
                    temp = GlobalVar.RealValueToPercentValue(fg_mppt4_voltage[offset + n], _NominalVoltage);

                    // Stores each value high byte first, the byte order the send routine copies
                    // straight into the frame. Point n lands at bytes 2n and 2n+1, so point 3 uses
                    // bytes 6 and 7.
                    dataBuffer[n*2] = (byte)((temp >> 8) & 0xFF);
                    dataBuffer[n * 2 + 1] = (byte)(temp & 0xFF);
                }
            }
            catch
            {
                // On an exception the buffer keeps whatever was written before the failure, plus
                // bytes left over from the previous chunk, and the caller is not told.
                Debug.WriteLine("### Device ### fg_mppt_fill_user_curve_data_buf() exception!");
            }
        }

        /// <summary>
        /// Writes reg_num registers, starting at reg_cmd_num, from the first reg_num * 2 bytes of
        /// dataBuffer in one write-multiple-registers frame. The caller must fill dataBuffer
        /// beforehand, as fg_mppt_fill_user_curve_data_buf does.
        /// </summary>
        void fg_mppt_send_user_curve_voltage(UInt16 reg_cmd_num, byte[] dataBuffer, int reg_num)
        {   
            byte[] dataToDevice = new byte[512];
            byte[] send_finalCmd_byte_array = null;
            int n_inx = 0;
            byte[] rx_data = null;

            try
            {
                // Same frame layout as the table upload, but the start register and register count
                // come from the arguments.
                dataToDevice[n_inx++] = 0x00;
                dataToDevice[n_inx++] = GlobalVar.DATA_DEVICE_0x10;
                dataToDevice[n_inx++] = (byte)((reg_cmd_num >> 8) & 0xFF);
                dataToDevice[n_inx++] = (byte)(reg_cmd_num & 0xFF);
                // The register count is sent as two bytes, high byte first. For reg_num = 20 that
                // is 0x00 0x14.
                dataToDevice[n_inx++] = (byte)((reg_num >> 8) & 0xFF);
                dataToDevice[n_inx++] = (byte)(reg_num & 0xFF);
                // The byte count fits in one byte, so reg_num must stay at 127 or below. For 20
                // registers it is 40 (0x28).
                dataToDevice[n_inx++] = (byte)(reg_num * 2);

                // dataBuffer must hold at least reg_num * 2 bytes, otherwise the copy throws and
                // is caught below.
                for (int n = 0; n < (reg_num * 2); n++)
                    dataToDevice[n_inx++] = dataBuffer[n];

                // Appends the CRC and gets the final frame length, which sizes the exact-length
                // copy.
                n_inx = GlobalVar.modbus_crc16(dataToDevice, n_inx);
                send_finalCmd_byte_array = new Byte[n_inx];
                Array.Copy(dataToDevice, 0, send_finalCmd_byte_array, 0, n_inx);

                // Sends the frame to the device selected by _index.
                rx_data = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, send_finalCmd_byte_array);
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_mppt_send_user_curve_voltage() exception!");
            }
        }

        /// <summary>
        /// GUI 上的數值為實際電壓值，所以要直接傳到 device level，
        /// 以供 MPPT4 的命令讀取設定時使用。
        /// </summary>
        /// <param name="mpp4_voltage_data"></param>
        public void fg_mppt4_copy_voltage_data_to_device_level(float[] mpp4_voltage_data)
        {
            // Copies the first 100 entries of the GUI voltage array into fg_mppt4_voltage, the
            // array that the MPPT4 curve upload reads from.
            try
            {
                for (int n = 0; n < 100; n++)
                    fg_mppt4_voltage[n] = mpp4_voltage_data[n];
            }
            catch
            {
                // A source array shorter than 100 throws partway through, leaving only the leading
                // entries copied.
                Debug.WriteLine("### Device ### fg_mppt4_copy_voltage_array_to_device_level() exception!");
            }
        }


        /// <summary>
        /// 720W 以上機種才有 MPPT function。
        /// 送出 MPPT 操作模式。
        /// 進入此副程式前，要先將 PSB 設到 OFF 模式。
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        bool fg_mppt_load_configuration(GlobalVar.MpptMode mode)
        {
            // Not used by the code below; each MPPT4 chunk is sent through
            // fg_mppt_send_user_curve_voltage, which builds its own frame.
            byte[] dataToDevice = new byte[512];
            // 40 bytes hold one 20-register chunk of the MPPT4 user curve. The buffer is reused
            // for all five chunks.
            byte[] reg_data = new byte[40];
            UInt16 temp = 0;

            bool b = true;

            try
            {
                // Raises the loading flag for the whole configuration sequence. Every exit path
                // below clears it again.
                _FgIsLoadingCmd = true;
                // Short pause after raising the flag and before the first command goes out.
                System.Threading.Thread.Sleep(100);

                // Puts the unit in remote control with the output off and all function-generator
                // modes cleared before any MPPT register changes.
                GlobalVar.send_remote_command(_index, GlobalVar.DATA_REMOTE_ON);
                GlobalVar.send_output_command(_index, GlobalVar.DATA_OUTPUT_OFF);
                fg_set_all_mode_off();
                //-------------------
                // mode
                temp = (UInt16)mode;
                // Writes the MPPT mode number. If this write fails, no parameter is sent and the
                // method returns false.
                b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_MODE_SELECT_11000);
                if (false == b)
                {
                    _FgIsLoadingCmd = false;
                    return false;
                }

                // Each mode sends only its own parameters. STANDARD sends none beyond the mode
                // register, and an unknown mode only logs a message and still returns true.
                switch (mode)
                {
                    case GlobalVar.MpptMode.STANDARD:
                        break;

                    case GlobalVar.MpptMode.MPPT1:
                        // Open-circuit voltage and short-circuit current are sent as values
                        // relative to nominal voltage and nominal current. The interval is sent as
                        // a plain integer cast.
                        temp = GlobalVar.RealValueToPercentValue(fg_mppt1_struct.uoc, _NominalVoltage);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_UOC_11001);

                        temp = GlobalVar.RealValueToPercentValue(fg_mppt1_struct.isc, _NominalCurrent);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_ISC_11002);

                        // The cast to UInt16 drops any fractional part and wraps values outside
                        // 0–65535.
                        temp = (UInt16)fg_mppt1_struct.interval;
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_INTERVAL_11013);
                        break;

                    case GlobalVar.MpptMode.MPPT2:
                        temp = GlobalVar.RealValueToPercentValue(fg_mppt2_struct.uoc, _NominalVoltage);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_UOC_11001);

                        temp = GlobalVar.RealValueToPercentValue(fg_mppt2_struct.isc, _NominalCurrent);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_ISC_11002);

                        temp = (UInt16)fg_mppt2_struct.interval;
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_INTERVAL_11013);

                        // Like MPPT1, but also sends the power step relative to _NominalPower.
                        temp = GlobalVar.RealValueToPercentValue(fg_mppt2_struct.delta_p, _NominalPower);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT2_DELTA_P_11006);
                        break;

                    case GlobalVar.MpptMode.MPPT3:
                        // MPPT3 adds the MPP voltage and MPP power to the open-circuit voltage,
                        // short-circuit current, interval and power step, all scaled to their
                        // nominal values.
                        temp = GlobalVar.RealValueToPercentValue(fg_mppt3_struct.uoc, _NominalVoltage);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_UOC_11001);

                        temp = GlobalVar.RealValueToPercentValue(fg_mppt3_struct.umpp, _NominalVoltage);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT3_UMPP_11003);

                        temp = GlobalVar.RealValueToPercentValue(fg_mppt3_struct.pmpp, _NominalPower);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT3_PMPP_11005);

                        temp = GlobalVar.RealValueToPercentValue(fg_mppt3_struct.isc, _NominalCurrent);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_ISC_11002);

                        temp = (UInt16)fg_mppt3_struct.interval;
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_INTERVAL_11013);

                        temp = GlobalVar.RealValueToPercentValue(fg_mppt3_struct.delta_p, _NominalPower);
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT2_DELTA_P_11006);
                        break;

                    case GlobalVar.MpptMode.MPPT4:
                        // MPPT4 sends interval, start, end and step repetition as plain integers,
                        // then uploads the user voltage curve.
                        temp = (UInt16)fg_mppt4_struct.interval;
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_INTERVAL_11013);

                        temp = (UInt16)fg_mppt4_struct.start;
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_START_11014);

                        temp = (UInt16)fg_mppt4_struct.end;
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_END_11015);

                        temp = (UInt16)fg_mppt4_struct.repeat;
                        b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_MPPT_STEP_REPETITION_11016);

                        //---------------------
                        // user define curve
                        UInt16 offset = 0;
                        // The curve is sent in five chunks of 20 points at offsets 0, 20, 40, 60
                        // and 80. That covers fg_mppt4_voltage[0..99] and registers base+0 through
                        // base+99. Each chunk must be filled into reg_data before it is sent,
                        // because the buffer is shared.
                        fg_mppt_fill_user_curve_data_buf(offset, reg_data); 
                        fg_mppt_send_user_curve_voltage((UInt16)(GlobalVar.DATA_WRITE_FG_MPPT_BASE_11100 + offset)
                            , reg_data, 20);

                        // Second chunk: points 20–39 go to register base+20.
                        offset = 20;
                        fg_mppt_fill_user_curve_data_buf(offset, reg_data); 
                        fg_mppt_send_user_curve_voltage((UInt16)(GlobalVar.DATA_WRITE_FG_MPPT_BASE_11100 + offset)
                            , reg_data, 20);

                        // Third chunk: points 40–59 go to register base+40.
                        offset = 40;
                        fg_mppt_fill_user_curve_data_buf(offset, reg_data); 
                        fg_mppt_send_user_curve_voltage((UInt16)(GlobalVar.DATA_WRITE_FG_MPPT_BASE_11100 + offset)
                            , reg_data, 20);

                        // Fourth chunk: points 60–79 go to register base+60.
                        offset = 60;
                        fg_mppt_fill_user_curve_data_buf(offset, reg_data); 
                        fg_mppt_send_user_curve_voltage((UInt16)(GlobalVar.DATA_WRITE_FG_MPPT_BASE_11100 + offset)
                            , reg_data, 20);

                        // Fifth chunk: points 80–99 go to register base+80.
                        offset = 80;
                        fg_mppt_fill_user_curve_data_buf(offset, reg_data); 
                        fg_mppt_send_user_curve_voltage((UInt16)(GlobalVar.DATA_WRITE_FG_MPPT_BASE_11100 + offset)
                            , reg_data, 20);
                        break;

                    default:
                        // An unknown mode is only logged. The mode register has already been
                        // written and the method still returns true.
                        Debug.WriteLine("### Device ### MPPT mode error!");
                        break;
                }

                // Clears the loading flag before returning, so the caller sees it lowered after
                // this method ends.
                _FgIsLoadingCmd = false;
                return true;
            }
            catch
            {
                // An exception anywhere in the sequence clears the loading flag and reports
                // failure. Registers written before the exception keep their new values.
                Debug.WriteLine("### Device ### fg_mppt_load_configuration() exception!");
                _FgIsLoadingCmd = false;
                return false;
            }
        }
        #endregion

        //***********************************************************
        #region fg pv day trend 180730

        bool fg_write_multiple_register_day_trend_index_data(UInt32 data_index, UInt16 EorU, UInt16 TorI, UInt32 time)
        {
            // Large scratch buffer into which the command builder writes one complete day-trend
            // frame.
            byte[] data30 = new byte[1024];
            int i, j;

            // Builds the frame for one day-trend row: its index, the two measured values (E/T or
            // U/I) and its time. Returns the frame length, or 0 when no frame could be built.
            int n_count = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_pv_day_trend(data_index
                , EorU, TorI, time, data30);

            // A zero length means there is nothing to send, so the row counts as failed.
            if (n_count == 0)
                return false;
            
            i = 0;
            {
                byte[] send_finalCmd_byte_array = new Byte[n_count];
                Array.Copy(data30, 0, send_finalCmd_byte_array, 0, n_count);
                // Sends the exact-length frame once. The retry logic below runs only if this first
                // attempt is refused or unanswered.
                byte[] rx_data = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, send_finalCmd_byte_array);
                // A null reply, or a second byte above the write function code (a Modbus exception
                // reply), starts the retry loop.
                if (rx_data == null || rx_data[1] > GlobalVar.DATA_DEVICE_0x10)
                {
                    Debug.WriteLine("### Device ### Write day trend reply error!");
                    
                    // Up to 100 further attempts, so at most 101 sends per row. i counts retries
                    // for the log message, and the first accepted reply returns true at once.
                    for (j = 0; j < 100; j++)
                    {
                        i++;
                        rx_data = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, send_finalCmd_byte_array);
                       
                        if (rx_data == null || rx_data[1] > GlobalVar.DATA_DEVICE_0x10)
                        {
                            Debug.WriteLine("### Device ### Write day trend retry count = {0}, data_index = {1}", i, data_index);
                            // Pauses 10 ms after each failed retry before trying again.
                            System.Threading.Thread.Sleep(10);
                            continue;
                        }

                        return true;
                    }

                    // All retries failed, so the caller stops the whole table upload.
                    return false;
                }
            }

            // Reached only when the first send was accepted.
            return true;
        }

        /// <summary>
        /// 將 et 送到 device level
        /// 設定等候時間 20ms
        /// </summary>
        /// <returns></returns>
        bool fg_send_available_day_et_data_to_device()
        {
            // Streams the E/T day-trend table to the device, repeating the same rows
            // simulation_day_et_cycle times with row indices that keep counting across cycles.
            // Cancelling from the UI stops the stream and still returns true.
            bool fg_success = true;
            
            UInt16 data_E = 0;
            UInt16 data_T = 0;
            UInt32 data_time = 0;
            // Reset before the upload. It stays at 0 when the size check fails, and otherwise
            // tracks the 1-based row index being written.
            fg_din_en_50530_day_et_data_loading_index = 0;

            try
            {
                // An empty table is a failure, not a no-op. A cycle count of 0 instead skips the
                // loops and returns true.
                if (0 == fg_en50530_struct.simulation_day_et_upload_size)
                {
                    Debug.WriteLine("### Device ### fg_din_en_50530_simulation_day_et_data_upload_size = 0!");
                    return false;
                }

                // The outer loop repeats the same table rows. Only the index sent to the device
                // changes between cycles.
                for (UInt32 n_cycle = 0; n_cycle < fg_en50530_struct.simulation_day_et_cycle; n_cycle++)
                {
                    for (UInt32 n = 0; n < fg_en50530_struct.simulation_day_et_upload_size; n++)
                    {
                        // Pumps the Windows message queue on each row so the UI stays responsive
                        // and a cancel click can set fg_din_en_50530_loading_cancel during a long
                        // upload.
                        Application.DoEvents();

                        // The flag is cleared here, so it does not also cancel the next upload.
                        if (fg_din_en_50530_loading_cancel)
                        {
                            fg_din_en_50530_loading_cancel = false;
                            return true;
                        }
                        // Row index = n + 1 + size × cycle. For example, with 50 rows, cycle 2 and
                        // n = 0 the index is 101. Rows are numbered from 1 and run on without gaps
                        // across cycles.
                        fg_din_en_50530_day_et_data_loading_index = (int)(n + 1 + (fg_en50530_struct.simulation_day_et_upload_size * n_cycle));
                        // E and T use their own 16-bit conversions instead of the
                        // nominal-percentage scaling used for U and I.
                        data_E = GlobalVar.RealValueToUint16_FG_PV_E(array_fg_din_en_50530_simulation_day_et[n].e);
                        data_T = GlobalVar.RealValueToUint16_FG_PV_T(array_fg_din_en_50530_simulation_day_et[n].t);
                        data_time = (UInt32)array_fg_din_en_50530_simulation_day_et[n].time;

                        // Each row goes through the retrying single-row writer. The first row that
                        // still fails aborts the whole upload with false.
                        fg_success = fg_write_multiple_register_day_trend_index_data(
                            (UInt32)fg_din_en_50530_day_et_data_loading_index, data_E, data_T, data_time);
                        if (false == fg_success)
                            return false;
                    }
                }

                // All cycles of all rows were accepted.
                return true;
            }
            catch
            {
                // Any exception, for example a table array shorter than
                // simulation_day_et_upload_size, ends the upload with false.
                Debug.WriteLine("### Device ### fg_send_available_day_et_data_to_device() exception!");
                return false;
            }

        }

        /// <summary>
        /// 將 ui 送到 device level
        /// 設定等候時間 20ms
        /// </summary>
        /// <returns></returns>
        bool fg_send_available_day_ui_data_to_device()
        {
            // Same streaming scheme as the E/T upload, but each row carries voltage and current
            // scaled against _NominalVoltage and _NominalCurrent.
            bool fg_success = true;

            UInt16 data_U = 0;
            UInt16 data_I = 0;
            UInt32 data_time = 0;
            // Reset before the upload. It later tracks the 1-based row index across cycles for
            // progress display.
            fg_din_en_50530_day_ui_data_loading_index = 0;
            
            try
            {
                // An empty U/I table is reported as a failure.
                if (0 == fg_en50530_struct.simulation_day_ui_upload_size)
                {
                    Debug.WriteLine("### Device ### fg_din_en_50530_simulation_day_ui_data_upload_size = 0!");
                    return false;
                }

                // Repeats the same rows simulation_day_ui_cycle times. The row index keeps
                // increasing across cycles.
                for (UInt32 n_cycle = 0; n_cycle < fg_en50530_struct.simulation_day_ui_cycle; n_cycle++)
                {
                    for (UInt32 n = 0; n < fg_en50530_struct.simulation_day_ui_upload_size; n++)
                    {
                        // Keeps the UI responsive and lets a cancel request arrive during the
                        // upload.
                        Application.DoEvents();

                        // A cancel is consumed here and treated as success.
                        if (fg_din_en_50530_loading_cancel)
                        {
                            fg_din_en_50530_loading_cancel = false;
                            return true;
                        }
                        // Row index = n + 1 + size × cycle. For example, 10 rows in cycle 1 gives
                        // indices 11 to 20.
                        fg_din_en_50530_day_ui_data_loading_index = (int)(n + 1 + (fg_en50530_struct.simulation_day_ui_upload_size * n_cycle));
                        // Both values are converted relative to the unit's nominal ratings before
                        // they are written.
                        data_U = GlobalVar.RealValueToPercentValue(array_fg_din_en_50530_simulation_day_ui[n].u, _NominalVoltage);
                        data_I = GlobalVar.RealValueToPercentValue(array_fg_din_en_50530_simulation_day_ui[n].i, _NominalCurrent);
                        data_time = (UInt32)array_fg_din_en_50530_simulation_day_ui[n].time;

                        // The first row that fails after all retries stops the upload.
                        fg_success = fg_write_multiple_register_day_trend_index_data(
                            (UInt32)fg_din_en_50530_day_ui_data_loading_index, data_U, data_I, data_time);
                        if (false == fg_success)
                            return false;
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_send_available_day_ui_data_to_device() exception!");
                return false;
            }

        }

        /// <summary>
        /// 將 up 轉換成 ui
        /// 再送到 device level
        /// 設定等候時間 20ms
        /// </summary>
        /// <returns></returns>
        bool fg_send_available_day_up_data_to_device()
        {
            // Streams the U/P table as U/I rows: each power value is turned into a current by I =
            // P / U before scaling. Cycling, indexing and cancel handling match the other
            // day-trend uploads.
            bool fg_success = true;

            UInt16 data_U = 0;
            UInt16 data_I = 0;
            UInt32 data_time = 0;
            // Reset before the upload. It later holds the 1-based row index used for both the
            // device write and progress display.
            fg_din_en_50530_day_up_data_loading_index = 0;
            float f_i = 0.0f;

            try
            {
                // An empty U/P table is reported as a failure.
                if (0 == fg_en50530_struct.simulation_day_up_upload_size)
                {
                    Debug.WriteLine("### Device ### fg_din_en_50530_simulation_day_up_data_upload_size = 0!");
                    return false;
                }

                // Repeats the same rows simulation_day_up_cycle times with continuing row indices.
                for (UInt32 n_cycle = 0; n_cycle < fg_en50530_struct.simulation_day_up_cycle; n_cycle++)
                {
                    for (UInt32 n = 0; n < fg_en50530_struct.simulation_day_up_upload_size; n++)
                    {
                        // Keeps the UI responsive and lets a cancel request arrive during the
                        // upload.
                        Application.DoEvents();

                        // A cancel is consumed here and treated as success.
                        if (fg_din_en_50530_loading_cancel)
                        {
                            fg_din_en_50530_loading_cancel = false;
                            return true;
                        }
                        fg_din_en_50530_day_up_data_loading_index = (int)(n + 1 + (fg_en50530_struct.simulation_day_up_upload_size * n_cycle));
                        // Current is derived from power and voltage, with zero power or zero
                        // voltage giving 0 A so there is no division by zero. Example: p = 300, u
                        // = 30 gives f_i = 10, which is then scaled against _NominalCurrent.
                        if ((0.0f == array_fg_din_en_50530_simulation_day_up[n].p)
                            || (0.0f == array_fg_din_en_50530_simulation_day_up[n].u))
                            f_i = 0.0f; 
                        else f_i = array_fg_din_en_50530_simulation_day_up[n].p / array_fg_din_en_50530_simulation_day_up[n].u;

                        // Voltage is scaled against nominal voltage, and the derived current
                        // against nominal current.
                        data_U = GlobalVar.RealValueToPercentValue(array_fg_din_en_50530_simulation_day_up[n].u, _NominalVoltage);
                        data_I = GlobalVar.RealValueToPercentValue(f_i, _NominalCurrent);
                        data_time = (UInt32)array_fg_din_en_50530_simulation_day_up[n].time;

                        // The first row that fails after all retries stops the upload.
                        fg_success = fg_write_multiple_register_day_trend_index_data(
                            (UInt32)fg_din_en_50530_day_up_data_loading_index, data_U, data_I, data_time);
                        if (false == fg_success)
                            return false;
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_send_available_day_up_data_to_device() exception!");
                return false;
            }

        }

        /// <summary>
        /// Writes the EN 50530 simulation mode register, then the parameters or day-trend table for
        /// that mode. Every write is followed by a 20 ms pause, and the first failed write returns
        /// false.
        /// </summary>
        bool fg_din_en_50530_send_cmd_by_simulation_mode()
        {
            bool b = true;
            UInt16 temp = 0;

            // The register value is the mode + 1, except that modes 4 and 5 are remapped. The
            // result is 0→1, 1→2, 2→3, 3→4, 4→2 and 5→4, so mode 4 is sent as mode 1's value and
            // mode 5 as mode 3's. The parameters written below still differ by the original mode.
            temp = (UInt16)(fg_en50530_struct.simulation_mode + 1);
            if (4 == fg_en50530_struct.simulation_mode)
                temp = 2;
            else if (5 == fg_en50530_struct.simulation_mode)
                temp = 4;

            b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_MODE_12001);
            if (false == b)
                return false;

            // 20 ms pause between consecutive writes, used after every write in this setup chain.
            System.Threading.Thread.Sleep(20);

            // Branches on the original mode number, not on the remapped register value.
            switch (fg_en50530_struct.simulation_mode)
            {
                // OFF sends a fixed T and E pair through the T/E conversions.
                case 0: // OFF
                    temp = GlobalVar.RealValueToUint16_FG_PV_T(fg_en50530_struct.simulation_t);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_OFF_T_12052);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);

                    temp = GlobalVar.RealValueToUint16_FG_PV_E(fg_en50530_struct.simulation_e);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_OFF_E_12053);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);
                    break;

                // MPP sends the MPP voltage and current, each scaled to nominal.
                case 1: // MPP
                    temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_umpp, _NominalVoltage);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_MPP_UMPP_12050);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);

                    temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_impp, _NominalCurrent);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_MPP_IMPP_12051);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);
                    break;

                // Up writes the same two registers as MPP. The voltage comes from the input-mode
                // MPP voltage and the current from simulation_up_percent_impp.
                case 4: // Up
                    temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.input_umpp, _NominalVoltage);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_MPP_UMPP_12050);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);

                    temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_up_percent_impp, _NominalCurrent);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_MPP_IMPP_12051);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);
                    break;

                // Day_et first writes a starting T/E pair to the OFF registers, then switches the
                // device to day-trend write mode and streams the table. The mode switch has to
                // come before the rows are sent.
                case 2: // Day_et
                    temp = GlobalVar.RealValueToUint16_FG_PV_T(fg_en50530_struct.simulation_day_et_t);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_OFF_T_12052);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);

                    temp = GlobalVar.RealValueToUint16_FG_PV_E(fg_en50530_struct.simulation_day_et_e);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_SIMULATION_OFF_E_12053);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);

                    // Puts the device into day-trend write mode so that the following row frames
                    // are accepted as table data.
                    GlobalVar.set_pv_day_trend_mode_to_write(_index);
                    b = fg_send_available_day_et_data_to_device();
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);
                    break;

                // Day_ui streams the U/I table with no preceding single-value writes.
                case 3: // Day_ui
                    GlobalVar.set_pv_day_trend_mode_to_write(_index);
                    b = fg_send_available_day_ui_data_to_device();
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);
                    break;

                // Day_up streams the U/P table, converted row by row to U/I.
                case 5: // Day_up
                    GlobalVar.set_pv_day_trend_mode_to_write(_index);
                    b = fg_send_available_day_up_data_to_device();
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);
                    break;

                // An unknown mode is only logged. The mode register has already been written and
                // the method still returns true.
                default:
                    Debug.WriteLine("### Device ### fg_din_en_50530_simulation_mode = OFF");
                    break;
            }


            return true;
        }

        /// <summary>
        /// 將 input mode 送到 device level
        /// 設定等候時間 20ms
        /// </summary>
        /// <returns></returns>
        bool fg_din_en_50530_send_cmd_by_input_mode()
        {
            // Sends the EN 50530 input mode: first a coil derived from the mode, then the
            // parameter pair for that mode. Every write is followed by a 20 ms pause, and the
            // first failed write returns false.
            bool b = true;
            UInt16 temp = 0;

            // Modes 0 and 2 write 0 to coil 12017, and every other mode writes DATA_OUTPUT_ON.
            if((0 == fg_en50530_struct.input_mode) || (2 == fg_en50530_struct.input_mode))
            {
                temp = 0;
            }
            else
            {
                temp = GlobalVar.DATA_OUTPUT_ON;
            }

            // This coil is written before the mode-specific registers. If it fails, no parameters
            // are sent.
            b = GlobalVar.write_single_coil(_index, temp, 12017);
            if (false == b)
                return false;

            System.Threading.Thread.Sleep(20);

            // Modes 0 and 2 share the MPP voltage/current pair, and mode 1 sends open-circuit
            // voltage and short-circuit current. All of these are scaled against nominal voltage
            // and current.
            switch (fg_en50530_struct.input_mode)
            {
                case 0: // MPP
                case 2: // Day_et
                    temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.input_umpp, _NominalVoltage);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_INPUT_UMPP_12050);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);

                    temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.input_impp, _NominalCurrent);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_INPUT_IMPP_12051);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);
                    break;

                // Uses registers 12048 and 12049, which sit just below the MPP pair that modes 0
                // and 2 write.
                case 1: // Uoc/Isc/P_MPP
                    temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.input_uoc, _NominalVoltage);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_INPUT_UOC_12048);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);

                    temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.input_isc, _NominalCurrent);
                    b = GlobalVar.write_single_register(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_INPUT_ISC_12049);
                    if (false == b)
                        return false;
                    System.Threading.Thread.Sleep(20);
                    break;

                // Mode 3 and unknown modes send nothing beyond the coil. They are logged and still
                // return true.
                case 3: // Day_up
                default:
                    Debug.WriteLine("### Device ### fg_din_en_50530_input_mode error!");
                    break;
            }

            return true;
        }

        /// <summary>
        /// 將 device mode 送到 device level
        /// 設定等候時間 20ms
        /// </summary>
        /// <returns></returns>
        bool fg_din_en_50530_send_cmd_by_technology_mode()
        {
            // Writes the EN 50530 technology selection, and for user-defined technology also the
            // seven model parameters. Each write is followed by a 20 ms pause, and the first
            // failure returns false.
            bool b = true;
            UInt32 temp_uint32 = 0;
            UInt16 temp_uint16 = 0;
            float f_ffu = 0.0f;
            float f_ffi = 0.0f;
            float f_cu = 0.0f;
            float f_cr = 0.0f;
            float f_cg = 0.0f;
            float f_a = 0.0f;
            float f_b = 0.0f;

            // Loads the seven model coefficients for the selected technology: from the manual
            // fields for 0, or from built-in constants for 1 and 2. An unknown technology is
            // logged and leaves all seven at 0.
            switch (fg_en50530_struct.technology)
            {
                case 0: // User define
                    f_ffu = fg_din_en_50530_ffu_manual;
                    f_ffi = fg_din_en_50530_ffi_manual;
                    f_cu = fg_din_en_50530_cu_manual;
                    f_cr = fg_din_en_50530_cr_manual;
                    f_cg = fg_din_en_50530_cg_manual;
                    f_a = fg_din_en_50530_alpha_manual;
                    f_b = fg_din_en_50530_beta_manual;
                    break;

                case 2: // Cs
                    f_ffu = 0.72f;
                    f_ffi = 0.8f;
                    f_cu = 0.08419f;
                    f_cr = 0.0001476f;
                    f_cg = 0.001252f;
                    f_a = 0.0002f;
                    f_b = -0.002f;
                    break;

                case 1: // Mc_Si
                    f_ffu = 0.8f;
                    f_ffi = 0.9f;
                    f_cu = 0.08593f;
                    f_cr = 0.0001088f;
                    f_cg = 0.002514f;
                    f_a = 0.0004f;
                    f_b = -0.004f;
                    break;

                default:
                    Debug.WriteLine("### Device ### fg_din_en_50530_technology_mode error!");
                    break;
            }

            // The technology number is written as-is to the selection register.
            temp_uint16 = (UInt16)(fg_en50530_struct.technology);
            b = GlobalVar.write_single_register(_index, temp_uint16, GlobalVar.DATA_WRITE_FG_EN50530_TECHNOLOGY_SELECT_12016);
            if (false == b)
                return false;
            System.Threading.Thread.Sleep(20);

            // Only user-defined technology uploads its coefficients. Each is converted to a 32-bit
            // value and written as a two-register pair at addresses 12034, 12036 … 12046, in the
            // order FFU, FFI, alpha, beta, Cu, Cr, Cg.
            if (0 == fg_en50530_struct.technology) // User define
            {
                // Converts the float to the device's 32-bit parameter encoding before the
                // two-register write.
                temp_uint32 = GlobalVar.en50530_sas_convert_float_to_uint32(f_ffu);
                b = GlobalVar.write_multiple_register_data_uint32(_index, temp_uint32, GlobalVar.DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_FFU_12034);
                if (false == b)
                    return false;
                System.Threading.Thread.Sleep(20);

                temp_uint32 = GlobalVar.en50530_sas_convert_float_to_uint32(f_ffi);
                b = GlobalVar.write_multiple_register_data_uint32(_index, temp_uint32, GlobalVar.DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_FFI_12036);
                if (false == b)
                    return false;
                System.Threading.Thread.Sleep(20);

                temp_uint32 = GlobalVar.en50530_sas_convert_float_to_uint32(f_a);
                b = GlobalVar.write_multiple_register_data_uint32(_index, temp_uint32, GlobalVar.DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_ALPHA_12038);
                if (false == b)
                    return false;
                System.Threading.Thread.Sleep(20);

                temp_uint32 = GlobalVar.en50530_sas_convert_float_to_uint32(f_b);
                b = GlobalVar.write_multiple_register_data_uint32(_index, temp_uint32, GlobalVar.DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_BETA_12040);
                if (false == b)
                    return false;
                System.Threading.Thread.Sleep(20);

                temp_uint32 = GlobalVar.en50530_sas_convert_float_to_uint32(f_cu);
                b = GlobalVar.write_multiple_register_data_uint32(_index, temp_uint32, GlobalVar.DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_Cu_12042);
                if (false == b)
                    return false;
                System.Threading.Thread.Sleep(20);

                temp_uint32 = GlobalVar.en50530_sas_convert_float_to_uint32(f_cr);
                b = GlobalVar.write_multiple_register_data_uint32(_index, temp_uint32, GlobalVar.DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_Cr_12044);
                if (false == b)
                    return false;
                System.Threading.Thread.Sleep(20);

                temp_uint32 = GlobalVar.en50530_sas_convert_float_to_uint32(f_cg);
                b = GlobalVar.write_multiple_register_data_uint32(_index, temp_uint32, GlobalVar.DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_Cg_12046);
                if (false == b)
                    return false;
                System.Threading.Thread.Sleep(20);
            }

            return true;
        }

        /// <summary>
        /// 將 static european 送到 device level
        /// 設定等候時間 20ms
        /// </summary>
        /// <returns></returns>
        bool fg_din_en_50530_load_setup_to_device()
        {
            // Runs the EN 50530 setup chain in order: technology, input mode, simulation mode,
            // then interpolation. The first failing step stops the chain, so later settings are
            // not sent.
            bool b = true;

            try
            {
                // Technology mode
                b = fg_din_en_50530_send_cmd_by_technology_mode();
                // Technology is sent first. If it fails, neither the input mode nor the simulation
                // mode reaches the device.
                if (false == b)
                    return false;

                // input mode
                b = fg_din_en_50530_send_cmd_by_input_mode();
                // Input mode is sent before simulation mode. The simulation Up mode reuses
                // input_umpp from the same setup structure.
                if (false == b)
                    return false;

                // simulation mode
                b = fg_din_en_50530_send_cmd_by_simulation_mode();
                // Simulation mode may stream a long day-trend table, so this step can take a long
                // time and can be cancelled from the UI.
                if (false == b)
                    return false;

                // interpolation enable
                UInt16 temp = 0;
                // The coil gets DATA_OUTPUT_ON when interpolation is enabled and stays 0 when it
                // is not.
                if(fg_en50530_struct.enable_interpolation)
                    temp = GlobalVar.DATA_OUTPUT_ON;
                b = GlobalVar.write_single_coil(_index, temp, GlobalVar.DATA_WRITE_FG_EN50530_INTERPOLATION_ENABLE_12005);
                if (false == b)
                    return false;
                System.Threading.Thread.Sleep(20);

                return true;
            }
            catch
            {
                // Exceptions from any step of the chain are caught here and reported as failure.
                Debug.WriteLine("### Device ### fg_din_en_50530_load_setup_to_device() exception!");
                return false;
            }
        }
        #endregion fg pv day trend




        //***********************************************************
        /// <summary>
        /// fg sequence load struct to device level for PC use.
        /// 將整個 struct 送到 device level，再依需求送出。
        /// </summary>
        /// <returns></returns>
        public bool fg_load_setup_to_device()
        {
            // Holds the loader result. Branches that send nothing, such as BMS and HARMONIC, leave
            // it true, so those types end with a preset read-back.
            bool b = true;

            try
            {
                // add for demo mode don't send command, but the _index will make PowerSetting.cs warning when update.
                bool fg_tmp = GlobalVar.send_remote_command(_index, GlobalVar.DATA_REMOTE_ON);
                // If the remote command fails, nothing else is sent and the loading flag is never
                // raised.
                if (false == fg_tmp)
                {
                    Debug.WriteLine("### Device ### fg_load_setup_to_device() DATA_REMOTE_ON error!");
                    return false;
                }
                // In demo mode the local remote state is set directly.
                if(GlobalVar.boolDemoMode)
                    setRemoteMode(true);
                //
                _FgIsLoadingCmd = true;
                // Raises the loading flag for the duration of the upload and pauses briefly before
                // the first setup command.
                System.Threading.Thread.Sleep(50);
          
                // Output is switched off before any mode or table changes. The result of this
                // command is not checked.
                GlobalVar.send_output_command(_index, GlobalVar.DATA_OUTPUT_OFF);
                // Each feature type selects its operating mode first, then sends any
                // sequence-cycle command, then calls its loader. Only the loader's result decides
                // b.
                switch (_fg_feature_type)
                {
                    // Sine runs as sequence 1 to 1 with cycle argument 0, in voltage or current
                    // arbitrary mode depending on mode_u.
                    case (byte)GlobalVar.FgType.SIN:
                        if (SinSeqSetupStruct_temp.mode_u)
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_U);
                        else
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_I);
                        // Arguments are start sequence, end sequence and cycle count, as the ARB
                        // branch shows with its explicit fields.
                        fg_send_sequence_cycle_cmd(1, 1, 0);
                        b = fg_sin_load_sequence_setup_to_device();
                        break;
                    case (byte)GlobalVar.FgType.TRIANGLE:
                        if (TriangleSeqSetupStruct_temp[0].mode_u)
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_U);
                        else
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_I);
                        // For _ClassID 55 the sequence-cycle command is skipped for triangle,
                        // rectangle and trapezoid. Those types otherwise use sequences 1–2, 1–2
                        // and 1–4 with cycle argument 0.
                        if (55 != _ClassID)
                            fg_send_sequence_cycle_cmd(1, 2, 0);
                        b = fg_triangle_load_multi_sequence_setup_to_device();
                        break;
                    case (byte)GlobalVar.FgType.RECTANGLE:
                        if (RectangleSeqSetupStruct_temp[0].mode_u)
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_U);
                        else
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_I);
                        if (55 != _ClassID)
                            fg_send_sequence_cycle_cmd(1, 2, 0);
                        b = fg_rectangle_load_multi_sequence_setup_to_device();
                        break;
                    case (byte)GlobalVar.FgType.TRAPEZOID:
                        if (TrapezoidSeqSetupStruct_temp[0].mode_u)
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_U);
                        else
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_I);
                        if (55 != _ClassID)
                            fg_send_sequence_cycle_cmd(1, 4, 0);
                        b = fg_trapezoid_load_multi_sequence_setup_to_device();
                        break;
                    // DIN uses sequences 1–6 and takes its cycle count from the first DIN setup
                    // entry.
                    case (byte)GlobalVar.FgType.DIN:
                        if (DinSeqSetupStruct_temp[0].mode_u)
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_U);
                        else
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_I);
                        fg_send_sequence_cycle_cmd(1, 6, DinSeqSetupStruct_temp[0].cycles);
                        b = fg_din_load_multi_sequence_setup_to_device();
                        break;

                    // Static European turns the UIR setting off when _Operation_Mode is set and
                    // clears all modes, then runs the EN 50530 chain. It selects no single mode
                    // here.
                    case (byte)GlobalVar.FgType.STATIC_EUROPEAN:
                        if (_Operation_Mode)
                            fg_set_UIR_enable(false);
                        fg_set_all_mode_off();
                        b = fg_din_en_50530_load_setup_to_device();
                        break;                       
                            
                    case (byte)GlobalVar.FgType.ARB:
                        if (ArbSeqSetupStruct_temp[0].mode_u)
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_U);
                        else
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_I);
                        // Arbitrary waveforms take the start sequence, end sequence and cycle
                        // count from the first setup entry.
                        fg_send_sequence_cycle_cmd(ArbSeqSetupStruct_temp[0].start_sequence_num,
                            ArbSeqSetupStruct_temp[0].end_sequence_num,
                            ArbSeqSetupStruct_temp[0].cycles);
                        b = fg_arbitrary_load_multi_sequence_setup_to_device();
                        break;
                    // Ramp uses sequences 1–3 with cycle count 1.
                    case (byte)GlobalVar.FgType.RAMP:
                        if (true == RampSeqSetupStruct_temp[0].mode_u)
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_U);
                        else
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_I);
                        fg_send_sequence_cycle_cmd(1, 3, 1);
                        b = fg_ramp_load_multi_sequence_setup_to_device();
                        break;
                    case (byte)GlobalVar.FgType.XY:
                        // Units with negative-range or 10k support use the separate XY mode
                        // selector (IU source or sink). Other units choose between the UI and IU
                        // table modes.
                        if (device_support_struct.psb_negative || device_support_struct.device_10k)
                        {
                            if (true == fg_xyTable_iu_source_sink)
                                fg_set_one_mode_and_disable_the_others_xy_psb(GlobalVar.XyMode.IU_SOURCE);
                            else fg_set_one_mode_and_disable_the_others_xy_psb(GlobalVar.XyMode.IU_SINK);
                        }
                        else
                        {
                            if (fg_xyTable_mode_ui)
                                fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.TABLE_UI);
                            else fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.TABLE_IU);
                        }
                        b = fg_xyTable_send_table_to_device();
                        break;
                    // PV selects the PV table mode and uploads the 4096-register table. The
                    // irradiance command is sent after the upload even if the upload failed, and b
                    // reflects only the table upload.
                    case (byte)GlobalVar.FgType.PV:
                        fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.TABLE_PV);

                        b = fg_send_table_to_device();
                        // Sent after the table so the irradiance setting follows the uploaded
                        // curve.
                        fg_pvTable_send_irradiance_cmd(); 
                        break;

                    // Sandia PV uses the same table mode and upload, gated in
                    // fg_send_table_to_device by the Sandia calculation flag, with no irradiance
                    // command.
                    case (byte)GlobalVar.FgType.PV_SANDIA:
                        fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.TABLE_PV);
                        b = fg_send_table_to_device();                        
                        break;

                    // Fuel cell selects its table mode by the same capability check as XY, then
                    // uploads the table gated by the fuel-cell calculation flag.
                    case (byte)GlobalVar.FgType.FUEL_CELL:
                        if (device_support_struct.psb_negative || device_support_struct.device_10k)
                        {
                            fg_set_one_mode_and_disable_the_others_xy_psb(GlobalVar.XyMode.FUEL_CELL);
                        }
                        else
                        {
                            fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.TABLE_UI);
                        }
                        b = fg_send_table_to_device();
                        break;

                    // BMS sends nothing beyond remote on and output off. b stays true, so the
                    // presets are still read back.
                    case (byte)GlobalVar.FgType.BMS:
                        break;

                    // DC sequence clears all modes, sends its cycle command from the first
                    // sequence entry, then uploads the sequences.
                    case (byte)GlobalVar.FgType.DCSEQUENCE:
                        fg_set_all_mode_off();
                        fg_send_sequence_cycle_cmd(SequenceSeqSetupStruct[0].start_sequence_num,
                            SequenceSeqSetupStruct[0].end_sequence_num,
                            SequenceSeqSetupStruct[0].cycles);
                        b = fg_sequence_load_multi_sequence_setup_to_device();
                        break;

                    // fg_mppt_mode values 1 to 4 map to MPPT1–MPPT4. Any other value is only
                    // logged and leaves b true. The MPPT loader raises and clears _FgIsLoadingCmd
                    // itself, so the flag is already false when it returns.
                    case (byte)GlobalVar.FgType.MPPT:
                        switch (fg_mppt_mode)
                        {
                            case 1:
                                b = fg_mppt_load_configuration(GlobalVar.MpptMode.MPPT1);
                                break;
                            case 2:
                                b = fg_mppt_load_configuration(GlobalVar.MpptMode.MPPT2);
                                break;
                            case 3:
                                b = fg_mppt_load_configuration(GlobalVar.MpptMode.MPPT3);
                                break;
                            case 4:
                                b = fg_mppt_load_configuration(GlobalVar.MpptMode.MPPT4);
                                break;
                            default:
                                Debug.WriteLine("### Device ### Set start button MPPT mode error!");
                                break;
                        }

                        break;

                    // HARMONIC sends nothing here, and b stays true.
                    case (byte)GlobalVar.FgType.HARMONIC:
                        break;

                    // Interharmonic runs in voltage arbitrary mode with the sequence range and
                    // cycles from the first voltage setup entry.
                    case (byte)GlobalVar.FgType.INTERHARMONIC:
                        fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode.ARB_U);
                        fg_send_sequence_cycle_cmd(AutoSetupStruct_U[0].start_sequence_num, AutoSetupStruct_U[0].end_sequence_num, AutoSetupStruct_U[0].cycles);
                        b = fg_auto_load_multi_sequence_setup_to_device();
                        break;

                    // An unknown type is only logged. b stays true and the presets are read back.
                    default:
                        Debug.WriteLine("### Device ### fg_load_setup_to_device() type error!");
                        break;
                }

                // The flag is lowered before the read-back so it is not raised during
                // read_device_preset.
                _FgIsLoadingCmd = false;
                // Presets are read back only after a successful load, so the object's stored
                // preset values follow what was sent.
                if (true == b)
                    read_device_preset();
                return b;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_load_setup_to_device() exception!");
                // Lowers the loading flag even when an exception interrupts the upload.
                _FgIsLoadingCmd = false;
                return false;
            }
        }
    }

    //***********************************************************
}
