using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Easy_Power.Properties;

namespace Easy_Power {
    public partial class MultiControl : Form {
        #region /* fg_arbitrary_read_sequence_setup_from_device_to_setupStructArray */
        private bool fg_arbitrary_read_sequence_setup_from_device_to_setupStructArray() {
            // Filled by create_modbus_read_command, which returns how many of its bytes form the
            // command, and then copied out trimmed to that length.
            byte[] byteArrayCommand = new byte[512];
            string[] stringCommandArray = new string[99];
            // Each 4-byte buffer receives one field of the current sequence and is overwritten on
            // every pass of the loop.
            byte[] startAmplitude_byte4_array = new byte[Marshal.SizeOf(typeof(Single))];            // %4f
            byte[] endAmplitude_byte4_array = new byte[Marshal.SizeOf(typeof(Single))];              // %4f
            byte[] startFrequency_byte4_array = new byte[Marshal.SizeOf(typeof(Single))];            // %4f
            byte[] endFrequency_byte4_array = new byte[Marshal.SizeOf(typeof(Single))];              // %4f
            byte[] phase_byte4_array = new byte[Marshal.SizeOf(typeof(Single))];                     // %4f
            byte[] startOffset_byte4_array = new byte[Marshal.SizeOf(typeof(Single))];               // %4f
            byte[] endOffset_byte4_array = new byte[Marshal.SizeOf(typeof(Single))];                 // %4f
            byte[] time_byte4_array = new byte[Marshal.SizeOf(typeof(Single))];                      // %4f

            // Raised by read_len before each read, so the first request uses address 900 rather
            // than 884.
            ushort baseAdr = 884;
            // 16 registers of 2 bytes each give the 32 bytes held in dataLength, which is eight
            // 4-byte floats per sequence.
            ushort read_len = 16;          // (ushort)(32 / 2); Amplitude(8)+offest(8)+frequency(8)+time(4)+phase(4)
            int dataLength = 32;
            byte[] arrayReplyData = new byte[dataLength];
            int command_len = 0;
            int j = 0;
            byte[] cmd_array = null;
            byte[] sendMOBUSCommand_reply = null;

            float temp_startAmplitude = 0f;
            float temp_endAmplitude = 0f;
            float temp_startFrequency = 0f;
            float temp_endFrequency = 0f;
            int temp_phase = 0;
            float temp_startOffset = 0f;
            float temp_endOffset = 0f;
            float temp_time = 0f;

            try {
                // A true coil value selects the voltage array; because arrays are reference types,
                // every later write through arrayArbSeqSetupStruct_temp lands in
                // arrayArbSeqSetupStruct_U or arrayArbSeqSetupStruct_I.
                bool read_mode_u = GlobalVar.read_coil_reg_uint16("00 01 03 53 00 01 0C 4E", selected_device_index);
                if (read_mode_u)
                    arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U;
                else
                    arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I;
                // Mode, sequence range and cycle count are kept only in element 0, alongside that
                // element's own segment values written in the loop.
                arrayArbSeqSetupStruct_temp[0].mode_u = read_mode_u;
                arrayArbSeqSetupStruct_temp[0].start_sequence_num = GlobalVar.read_holding_reg_uint16("00 03 03 5B 00 01 F4 4C", selected_device_index);
                arrayArbSeqSetupStruct_temp[0].end_sequence_num = GlobalVar.read_holding_reg_uint16("00 03 03 5C 00 01 45 8D", selected_device_index);
                arrayArbSeqSetupStruct_temp[0].cycles = GlobalVar.read_holding_reg_uint16("00 03 03 5D 00 01 14 4D", selected_device_index);

                // i indexes the struct array directly, so the chosen array must hold at least 99
                // elements or the catch ends the read with false.
                for (int i = 0; i < 99; i++) {
                    // Sequence i is read at 900 + 16 * i; for example, i = 98 reads at 2468.
                    baseAdr += read_len;                     // (ushort)(32 / 2) (get next sequence)
                    command_len = GlobalVar.create_modbus_read_command((byte)0x03, baseAdr, read_len, byteArrayCommand);
                    cmd_array = new byte[command_len];
                    Array.Copy(byteArrayCommand, 0, cmd_array, 0, command_len);
                    sendMOBUSCommand_reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, cmd_array);
                    // One bad reply aborts the whole read rather than skipping that sequence.
                    if ((sendMOBUSCommand_reply == null) || (sendMOBUSCommand_reply[1] > 0x10)) {
                        Debug.WriteLine("### Multi ### Arbitrary read sequence setup reply error! seq_index = {0}", i);
                        return false;
                    }

                    // The reply must contain at least 35 bytes; a shorter one throws, and the
                    // catch returns false.
                    for (int m = 0; m < dataLength; m++)
                        arrayReplyData[m] = sendMOBUSCommand_reply[3 + m];      // 3 数据起始偏移量，跳过数据头
                    // Register data arrives big-endian, while BitConverter uses the machine byte
                    // order, which is little-endian on x86 Windows. Reversing all 32 bytes fixes
                    // each float's byte order and also reverses the field order, so the fields
                    // that came last in the reply, such as time, are read first below.
                    Array.Reverse(arrayReplyData);
                    // j restarts at 0 for every sequence and advances by 4 for each of the eight
                    // fields, ending at 32.
                    j = 0;
                    // time 4-bytes
                    Array.Copy(arrayReplyData, j, time_byte4_array, 0, 4);
                    j += 4;

                    // phase 4-bytes
                    Array.Copy(arrayReplyData, j, phase_byte4_array, 0, 4);
                    j += 4;

                    // endOffset 4-bytes
                    Array.Copy(arrayReplyData, j, endOffset_byte4_array, 0, 4);
                    j += 4;

                    // startOffset 4-bytes
                    Array.Copy(arrayReplyData, j, startOffset_byte4_array, 0, 4);
                    j += 4;

                    // endFrequency 4-bytes
                    Array.Copy(arrayReplyData, j, endFrequency_byte4_array, 0, 4);
                    j += 4;

                    // startFrequency 4-bytes
                    Array.Copy(arrayReplyData, j, startFrequency_byte4_array, 0, 4);
                    j += 4;

                    // endAmplitude 4-bytes
                    Array.Copy(arrayReplyData, j, endAmplitude_byte4_array, 0, 4);
                    j += 4;

                    // startAmplitude 4-bytes
                    Array.Copy(arrayReplyData, j, startAmplitude_byte4_array, 0, 4);
                    j += 4;

                    // Reading the copied buffers in this order undoes the reversal, so the device
                    // sends start amplitude first and time last.
                    temp_startAmplitude = BitConverter.ToSingle(startAmplitude_byte4_array, 0);       //start_amp
                    temp_endAmplitude = BitConverter.ToSingle(endAmplitude_byte4_array, 0);
                    temp_startFrequency = BitConverter.ToSingle(startFrequency_byte4_array, 0);       // start_fre
                    temp_endFrequency = BitConverter.ToSingle(endFrequency_byte4_array, 0);
                    // Phase travels as a float and is truncated toward zero into an int; for
                    // example, 90.7 becomes 90.
                    temp_phase = ((Int32)BitConverter.ToSingle(phase_byte4_array, 0));
                    temp_startOffset = BitConverter.ToSingle(startOffset_byte4_array, 0);             // start_offset
                    temp_endOffset = BitConverter.ToSingle(endOffset_byte4_array, 0);
                    temp_time = BitConverter.ToSingle(time_byte4_array, 0);                           // segtime
                    temp_time /= 1000f;             // ms -> s
                    // Any smaller result, including zero, is raised to fg_minimum_time_ms before
                    // it is stored.
                    if (temp_time < fg_minimum_time_ms)
                        temp_time = fg_minimum_time_ms;

                    // The decoded values are written only after all eight fields have been
                    // converted, so a failing sequence leaves its element unchanged.
                    arrayArbSeqSetupStruct_temp[i].startAmplitude = temp_startAmplitude;
                    arrayArbSeqSetupStruct_temp[i].endAmplitude = temp_endAmplitude;
                    arrayArbSeqSetupStruct_temp[i].startFrequency = temp_startFrequency;
                    arrayArbSeqSetupStruct_temp[i].endFrequency = temp_endFrequency;
                    arrayArbSeqSetupStruct_temp[i].phase = temp_phase;
                    arrayArbSeqSetupStruct_temp[i].startOffset = temp_startOffset;
                    arrayArbSeqSetupStruct_temp[i].endOffset = temp_endOffset;
                    arrayArbSeqSetupStruct_temp[i].time = temp_time;
                }
                return true;
            } catch {
                // Index, cast or communication exceptions all end here with the same log line and
                // a false result.
                Debug.WriteLine("### Multi ### Multi_arbitrary_read_100_sequences_from_device_to_struct() exception!");
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Controls are enabled only while no run is active; in multi_access_mode 1 the load button
        /// stays disabled even when idle.
        /// </summary>
        private void fg_arbitrary_set_tabPage_button_textbox_enable() {
            bool fg_enable = !fg_is_running;
            radioBtn_arbitrary_mode_U.Enabled = fg_enable;
            radioBtn_arbitrary_mode_I.Enabled = fg_enable;
            textBox_arbitrary_startAmplitude.Enabled = fg_enable;
            textBox_arbitrary_endAmplitude.Enabled = fg_enable;
            textBox_arbitrary_startDcOffset.Enabled = fg_enable;
            textBox_arbitrary_endDcOffset.Enabled = fg_enable;
            textBox_arbitrary_startFrequency.Enabled = fg_enable;
            textBox_arbitrary_endFrequency.Enabled = fg_enable;
            textBox_arbitrary_phase.Enabled = fg_enable;
            textBox_arbitrary_time.Enabled = fg_enable;
            button_get_device_data.Enabled = fg_enable;
            button_load_from_file.Enabled = fg_enable;
            button_save_to_file.Enabled = fg_enable;
            textBox_arbitrary_cycle.Enabled = fg_enable;
            textBox_arbitrary_startSequence.Enabled = fg_enable;
            textBox_arbitrary_endSequence.Enabled = fg_enable;
            button_clear.Enabled = fg_enable;

            if (multi_access_mode == 1)
                button_arbitrary_load.Enabled = false;
            else
                button_arbitrary_load.Enabled = fg_enable;
        }

        #region /* radioBtn_mode_U_CheckedChanged */
        /// <summary>
        /// Ignored during the first timer tick, so programmatic radio changes made while the form
        /// initialises send nothing to devices.
        /// </summary>
        private void radioBtn_sin_mode_U_CheckedChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) {
                return;
            }

            SinSeqSetupStruct_U.mode_u = radioBtn_sin_mode_U.Checked;
            SinSeqSetupStruct_I.mode_u = radioBtn_sin_mode_U.Checked;
            fg_mode_u = SinSeqSetupStruct_temp.mode_u;

            radioBtn_sin_mode_I.Checked = !radioBtn_sin_mode_U.Checked;
            // Re-points the temp setup and nominal for the new mode before the values and range
            // labels are redrawn.
            fg_sin_refresh_sequence_setup_data_display();
            // The start button is disabled and shown with the grey image after every mode change.
            pictureBox_sin_start.Enabled = false;
            pictureBox_sin_start.Image = Resources.button_play_grey_x48;
            // Sends only the mode to each checked device; the amplitude, offset and frequency
            // already on the device are not re-sent here.
            fg_sin_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
        }

        /// <summary>
        /// Toggles the U radio only; the U handler then performs the refresh, the start-button
        /// reset and the device update.
        /// </summary>
        private void radioBtn_sin_mode_I_CheckedChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) {
                return;
            }

            SinSeqSetupStruct_temp.mode_u = !radioBtn_sin_mode_I.Checked;
            radioBtn_sin_mode_U.Checked = !radioBtn_sin_mode_I.Checked;
        }

        /// <summary>
        /// Multi_sin_refresh_sequence_setup_data_display() writes to data dislay
        /// </summary>
        private void fg_sin_refresh_sequence_setup_data_display() {
            // Re-points SinSeqSetupStruct_temp and multi_nominal first, so the digit formatting
            // and range labels use the nominal of the selected mode. Only the start values are
            // shown, with frequency in plain ToString form. Exceptions are logged and leave the
            // text boxes partly updated.
            try {
                fg_sin_set_outputType_nominal_structPointer();
                string stemp = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, multi_nominal, SinSeqSetupStruct_temp.startAmplitude);
                textBox_sin_amplitude.Text = stemp;
                stemp = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, multi_nominal, SinSeqSetupStruct_temp.startOffset);
                textBox_sin_offset.Text = stemp;
                textBox_sin_frequency.Text = SinSeqSetupStruct_temp.startFrequency.ToString();
                fg_sin_change_U_I_maximum_dispaly();
            } catch {
                Debug.WriteLine("### Multi ### Multi_sin_refresh_sequence_setup_data_display() exception!");
            }
        }

        /// <summary>
        /// Multi_sin_change_U_I_maximum_dispaly() shows the unit and the allowed ranges for U or I (based on whether U or I button selected)
        /// </summary>
        private void fg_sin_change_U_I_maximum_dispaly() {
            // The labels show plain float ToString output, so decimals follow the current culture.
            string str = "";
            float fg_temp = 0f;
            if (SinSeqSetupStruct_temp.mode_u)
                str = GlobalVar.language_general_v;
            else
                str = "A";
            label_sine_amp_range.Text = str;
            label_sine_offset_range.Text = str;
            // Half the nominal is the amplitude cap in voltage mode.
            fg_temp = multi_nominal / 2f;

            //restrict the range
            float min_value = 0;
            float max_value = 0;
            float sec_min_value = 0;
            float sec_max_value = 0;
            if (!(SinSeqSetupStruct_temp.mode_u)) // current mode
            {
                // In current mode the amplitude limit is nominal minus the offset's magnitude; for
                // example, with nominal 10 and offset 3 or -3 the label shows (0 - 7), and with
                // amplitude 2 the offset label shows (-8 - 8).
                if (SinSeqSetupStruct_temp.startOffset < 0)
                    max_value = multi_nominal + SinSeqSetupStruct_temp.startOffset;
                else
                    max_value = multi_nominal - SinSeqSetupStruct_temp.startOffset;
                sec_min_value = -multi_nominal + SinSeqSetupStruct_temp.startAmplitude;
                sec_max_value = multi_nominal - SinSeqSetupStruct_temp.startAmplitude;
            } else // voltage mode
              {
                float fg_temp2 = 0f;
                // In voltage mode the smaller of nominal/2 and nominal - offset wins; with nominal
                // 10, offset 3 gives 7 against 5, so the cap is 5, while offset 7 gives 3. With
                // amplitude 2 the offset label shows (2 - 8).
                fg_temp2 = multi_nominal - SinSeqSetupStruct_temp.startOffset;
                if (fg_temp2 >= fg_temp) {
                    max_value = fg_temp;
                } else {
                    max_value = fg_temp2;
                }
                sec_min_value = SinSeqSetupStruct_temp.startAmplitude;
                sec_max_value = multi_nominal - SinSeqSetupStruct_temp.startAmplitude;
            }
            label_sin_amp_min_max.Text = "(0 - " + max_value + ")";
            label_sin_offset_min_max.Text = "(" + sec_min_value + " - " + sec_max_value + ")";
        }

        /// <summary>
        /// Multi_sin_set_outputType_nominal_structPointer() sets SinSeqSetupStruct_temp as U or I
        /// </summary>
        private void fg_sin_set_outputType_nominal_structPointer() {
            // The choice is based on the current temp flag, so mode_u must be set on the current
            // temp before this is called. multi_nominal is shared with the trapezoid tab, so the
            // last tab refreshed decides its value.
            if (SinSeqSetupStruct_temp.mode_u) {
                SinSeqSetupStruct_temp = SinSeqSetupStruct_U;    // selected mode_u
                fg_sin_output_type = GlobalVar.Output_Type.Voltage;       // selected mode_u
                multi_nominal = multi_nominal_voltage;
            } else {
                SinSeqSetupStruct_temp = SinSeqSetupStruct_I;    // selected mode_i
                fg_sin_output_type = GlobalVar.Output_Type.Current;       // selected mode_i
                multi_nominal = multi_nominal_current;
            }
        }

        /// <summary>
        /// Multi_sin_set_one_sequence_parameter() sends the sine parameter to every checked device
        /// Here "SinSeq" denotes seuence as in "Sine sequence" (not "Seqeunce no.2")
        /// </summary>
        private void fg_sin_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType type) {
            // Walks the grid rows and stops at the first row without a Tag, so later rows are not
            // visited. Rows tagged 9999 and disconnected devices are skipped, and only rows whose
            // first cell converts to true receive the parameter; Convert.ToBoolean turns a null
            // cell into false. An exception stops the loop for all remaining rows and is only
            // logged.
            try {
                int deviceID = 0;
                foreach (DataGridViewRow item in dataGridView_multi.Rows) {
                    if (item.Tag == null) {
                        break;
                    }

                    // The Tag must be a boxed int; any other type throws here and ends the loop in
                    // the catch.
                    deviceID = (int)item.Tag;

                    // add psb into multi list
                    if (deviceID == 9999) continue;

                    // if psb is disconnected, continue processing
                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceID)) {
                        continue;
                    }

                    if (Convert.ToBoolean(item.Cells[0].Value)) {
                        GlobalVar.mDeviceInfo.fg_sin_set_one_sequence_parameter(deviceID, (int)type, SinSeqSetupStruct_temp);
                    }
                }
            } catch {
                Debug.WriteLine("### Multi ### fg_sin_set_one_sequence_parameter() exception!");
            }
        }

        /// <summary>
        /// (This is called when the user changes any of the input: start amplitude etc)
        /// </summary>
        private void fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType type) {
            // Commits one edited field. It parses the text, rejects unparseable input by restoring
            // the stored value, and validates the value through the GlobalVar check for that
            // field. An accepted value is stored in SinSeqSetupStruct_temp, the box is rewritten
            // from the stored value, and finally the change is sent to the devices.
            string stemp = "";
            string okstr = "";
            bool is_correct_num = true;
            float temp_amplitude = 0f;
            float temp_offset = 0f;
            float temp_frequency = 0f;
            int i_result = 0;
            bool same_input_value = false;
            string strOut = "";

            // Must run before any check, because the validators and formatting read multi_nominal
            // and the temp setup for the selected mode.
            fg_sin_set_outputType_nominal_structPointer();

            try {
                switch (type) {
                    case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                        okstr = textBox_sin_amplitude.Text;
                        stemp = okstr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try {
                            temp_amplitude = (float)(Convert.ToDouble(stemp));
                        } catch {
                            // if input some strange string, return.
                            strOut = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, multi_nominal, SinSeqSetupStruct_temp.startAmplitude);
                            textBox_sin_amplitude.Text = strOut;
                            return;
                        }
                        // Re-entering the current value leaves the start button as it is, although
                        // it is still sent below.
                        if (temp_amplitude == SinSeqSetupStruct_temp.startAmplitude) same_input_value = true;
                        is_correct_num = GlobalVar.fg_sine_check_amplitude(temp_amplitude, multi_nominal, fg_psb_negative_support, SinSeqSetupStruct_temp);
                        if (is_correct_num) {
                            SinSeqSetupStruct_temp.startAmplitude = temp_amplitude;
                            fg_sin_change_U_I_maximum_dispaly();
                        }
                        // The box is always refilled from the stored value, so a rejected input
                        // visibly reverts.
                        strOut = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, multi_nominal, SinSeqSetupStruct_temp.startAmplitude);
                        textBox_sin_amplitude.Text = strOut;
                        // An offset below the new amplitude is forced up: in current mode to
                        // nominal - amplitude (nominal 10, amplitude 4, offset 2 gives 6), in
                        // voltage mode to the amplitude itself (offset 2 becomes 4). This runs
                        // even when the amplitude was rejected.
                        if (SinSeqSetupStruct_temp.startOffset < SinSeqSetupStruct_temp.startAmplitude) {
                            if (!(SinSeqSetupStruct_temp.mode_u)) {
                                SinSeqSetupStruct_temp.startOffset = multi_nominal - SinSeqSetupStruct_temp.startAmplitude;
                            } else {
                                SinSeqSetupStruct_temp.startOffset = SinSeqSetupStruct_temp.startAmplitude;
                            }
                            // The corrected offset is sent at once, before the amplitude itself is
                            // sent at the end of this method.
                            fg_sin_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);
                            fg_sin_change_U_I_maximum_dispaly();
                            strOut = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, multi_nominal, SinSeqSetupStruct_temp.startOffset);
                            textBox_sin_offset.Text = strOut;
                        }
                        break;

                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                        okstr = textBox_sin_offset.Text;
                        stemp = okstr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try {
                            temp_offset = (float)(Convert.ToDouble(stemp));
                        } catch {
                            // if input some strange string, return.
                            strOut = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, multi_nominal, SinSeqSetupStruct_temp.startOffset);
                            textBox_sin_offset.Text = strOut;
                            return;
                        }
                        if (temp_offset == SinSeqSetupStruct_temp.startOffset) same_input_value = true;
                        // The offset validator receives the whole temp setup, so the check can
                        // depend on the current amplitude.
                        is_correct_num = GlobalVar.fg_sine_check_offset(temp_offset, multi_nominal, fg_psb_negative_support, SinSeqSetupStruct_temp);
                        if (is_correct_num) {
                            SinSeqSetupStruct_temp.startOffset = temp_offset;
                            fg_sin_change_U_I_maximum_dispaly();
                        }
                        strOut = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, multi_nominal, SinSeqSetupStruct_temp.startOffset);
                        textBox_sin_offset.Text = strOut;
                        break;

                    case GlobalVar.ArbitraryUserInputType.START_FREQUENCY:
                        okstr = textBox_sin_frequency.Text;
                        stemp = okstr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // Frequency must parse as an integer: "50" passes, while "50.5" shows the
                        // error and restores the stored value. The text is then converted a second
                        // time to a float.
                        if (!int.TryParse(stemp, out i_result)) {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_sin_frequency.Text = SinSeqSetupStruct_temp.startFrequency.ToString();
                            return;
                        }
                        temp_frequency = (float)Convert.ToSingle(stemp);
                        if (temp_frequency == SinSeqSetupStruct_temp.startFrequency) same_input_value = true;
                        // The frequency check takes only the value, so its range does not depend
                        // on the mode or the nominal.
                        is_correct_num = GlobalVar.fg_sine_check_frequency(temp_frequency);
                        if (is_correct_num)
                            SinSeqSetupStruct_temp.startFrequency = temp_frequency;
                        textBox_sin_frequency.Text = SinSeqSetupStruct_temp.startFrequency.ToString();
                        break;

                    default:
                        // For any other type nothing is parsed and is_correct_num stays true, so
                        // the code below still greys the start button and sends that type.
                        Debug.WriteLine("### Multi ### Multi_sin_set_user_input() error!");
                        break;
                }

                // Only a valid, changed value disables the start button.
                if (is_correct_num && !same_input_value) {
                    pictureBox_sin_start.Enabled = false;
                    pictureBox_sin_start.Image = Resources.button_play_grey_x48;
                }

                // A valid value is sent even when unchanged, so pressing Enter and then leaving
                // the box sends it twice, and the second pass sees the same value.
                if (is_correct_num)
                    fg_sin_set_one_sequence_parameter(type);
            } catch {
                Debug.WriteLine("### Multi ### Multi_sin_set_user_input() exception!");
            }

            return;
        }

        /// <summary>
        /// Enter commits the frequency without waiting for focus to leave the box.
        /// </summary>
        private void textBox_sin_frequency_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;                // do not call OK_button_Click()
                e.SuppressKeyPress = true;       // do not call OK_button_Click()
                fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
            }
        }

        /// <summary>
        /// Leaving the box also commits, so focus changes validate the value as well.
        /// </summary>
        private void textBox_sin_frequency_Leave(object sender, EventArgs e) {
            fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
        }

        /// <summary>
        /// Enter commits the amplitude, which can also move the offset as described in
        /// fg_sin_set_user_input.
        /// </summary>
        private void textBox_sin_amplitude_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;                // do not call OK_button_Click()
                e.SuppressKeyPress = true;       // do not call OK_button_Click()
                fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }
        }

        /// <summary>
        /// Losing focus commits the amplitude, with the same validation as Enter.
        /// </summary>
        private void textBox_sin_amplitude_Leave(object sender, EventArgs e) {
            fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
        }

        /// <summary>
        /// Enter commits the offset through the same validation path.
        /// </summary>
        private void textBox_sin_offset_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;                // do not call OK_button_Click()
                e.SuppressKeyPress = true;       // do not call OK_button_Click()
                fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }

        /// <summary>
        /// Losing focus commits the offset.
        /// </summary>
        private void textBox_sin_offset_Leave(object sender, EventArgs e) {
            fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }

        /// <summary>
        /// Multi_sine_set_tabPage_button_textbox_enable
        /// </summary>
        private void fg_sine_set_tabPage_button_textbox_enable() {
            // Same rule as the arbitrary tab: editable only while not running, with the load
            // button kept disabled in multi_access_mode 1.
            bool fg_enable = !fg_is_running;
            radioBtn_sin_mode_U.Enabled = fg_enable;
            radioBtn_sin_mode_I.Enabled = fg_enable;
            textBox_sin_frequency.Enabled = fg_enable;
            textBox_sin_amplitude.Enabled = fg_enable;
            textBox_sin_offset.Enabled = fg_enable;
            if (multi_access_mode == 1)
                button_sin_load.Enabled = false;
            else
                button_sin_load.Enabled = fg_enable;
        }
        #endregion

        #region /* radioBtn_mode_U_CheckedChanged trapezoid */
        /// <summary>
        /// Unlike the sine handler, fg_mode_u is taken straight from the radio. The flag goes into
        /// element 0 of both arrays, because the struct-pointer helper reads only element 0.
        /// </summary>
        private void radioBtn_trapezoid_mode_U_CheckedChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) {
                return;
            }

            arrayTrapezoidSeqSetupStruct_U[0].mode_u = radioBtn_trapezoid_mode_U.Checked;
            arrayTrapezoidSeqSetupStruct_I[0].mode_u = radioBtn_trapezoid_mode_U.Checked;
            fg_mode_u = radioBtn_trapezoid_mode_U.Checked;

            radioBtn_trapezoid_mode_I.Checked = !radioBtn_trapezoid_mode_U.Checked;
            fg_trapezoid_refresh_sequence_setup_data_display();
            pictureBox_trapezoid_start.Enabled = false;
            pictureBox_trapezoid_start.Image = Resources.button_play_grey_x48;
            fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
        }

        /// <summary>
        /// Flips the U radio only; the U handler then refreshes the display and sends the mode to
        /// the devices.
        /// </summary>
        private void radioBtn_trapezoid_mode_I_CheckedChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick)
                return;
            arrayTrapezoidSeqSetupStruct_temp[0].mode_u = !radioBtn_trapezoid_mode_I.Checked;
            radioBtn_trapezoid_mode_U.Checked = !radioBtn_trapezoid_mode_I.Checked;
        }

        /// <summary>
        /// Multi_trapezoid_set_outputType_nominal_structPointer()
        /// </summary>
        private void fg_trapezoid_set_outputType_nominal_structPointer() {
            if (arrayTrapezoidSeqSetupStruct_temp[0].mode_u) {
                arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_U;
                fg_trapezoid_output_type = GlobalVar.Output_Type.Voltage;
                multi_nominal = multi_nominal_voltage;
            } else {
                arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_I;
                fg_trapezoid_output_type = GlobalVar.Output_Type.Current;
                multi_nominal = multi_nominal_current;
            }
        }

        /// <summary>
        /// Multi_trapezoid_refresh_sequence_setup_data_display() for trapezoid tab
        /// </summary>
        private void fg_trapezoid_refresh_sequence_setup_data_display() {
            // Re-points the temp array, then derives the displayed amplitude as element 0's rise,
            // endOffset - startOffset; for example, 2 to 7 gives 5. That value is written back
            // into element 0. The four segment times come from elements 0 to 3, so the array needs
            // at least four elements. Exceptions are only logged.
            try {
                fg_trapezoid_set_outputType_nominal_structPointer();
                arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude = arrayTrapezoidSeqSetupStruct_temp[0].endOffset - arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                string okstr = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, multi_nominal, arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude);
                textBox_trapezoid_amplitude.Text = okstr;
                okstr = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, multi_nominal, arrayTrapezoidSeqSetupStruct_temp[0].startOffset);
                textBox_trapezoid_offset.Text = okstr;

                // changed on 2010.11.29
                okstr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[0].time, 0f);
                textBox_trapezoid_time1.Text = okstr;
                okstr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[1].time, 0f);
                textBox_trapezoid_time2.Text = okstr;
                okstr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[2].time, 0f);
                textBox_trapezoid_time3.Text = okstr;
                okstr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[3].time, 0f);
                textBox_trapezoid_time4.Text = okstr;
                // end changed on 2010.11.29
                fg_trapezoid_change_U_I_maximum_dispaly();

                // trapezoid add max time hint, add at 2015.2.28
                fg_show_max_time();
            } catch {
                Debug.WriteLine("### Multi ### Multi_trapezoid_refresh_sequence_setup_data_display() exception!");
            }
        }

        /// <summary>
        /// Multi_trapezoid_change_U_I_maximum_dispaly()
        /// </summary>
        private void fg_trapezoid_change_U_I_maximum_dispaly() {
            // The amplitude limit is nominal minus offset and the offset limit is nominal minus
            // amplitude; with nominal 10, offset 2 and amplitude 5 the labels read (0 - 8) and (0
            // - 5).
            string str = "";
            float temp_fg1 = 0f;
            float temp_fg2 = 0f;
            if (arrayTrapezoidSeqSetupStruct_temp[0].mode_u) {
                str = GlobalVar.language_general_v;
            } else {
                str = "A";
            }
            label_trapezoid_amp_range.Text = str;
            label_trapezoid_offset_range.Text = str;

            // With negative support in current mode the offset range starts at -nominal, so the
            // example above reads (-10 - 5).
            if (fg_psb_negative_support && !arrayTrapezoidSeqSetupStruct_temp[0].mode_u) {
                float temp_fg3 = 0f;
                temp_fg1 = multi_nominal - arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                temp_fg2 = multi_nominal - arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude;
                temp_fg3 = -multi_nominal;

                label_trapezoid_amp_min_max.Text = "(0 - " + temp_fg1 + ")";
                label_trapezoid_offset_min_max.Text = "(" + temp_fg3 + " - " + temp_fg2 + ")";
            } else {
                temp_fg1 = multi_nominal - arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                temp_fg2 = multi_nominal - arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude;

                label_trapezoid_amp_min_max.Text = "(0 - " + temp_fg1 + ")";
                label_trapezoid_offset_min_max.Text = "(0 - " + temp_fg2 + ")";
            }
        }

        /// <summary>
        /// Multi_trapezoid_set_struct_array_for_amplitude_change()
        /// </summary>
        private void fg_trapezoid_set_struct_array_for_amplitude_change() {
            // Segments 0 to 3 form a rise, a top hold, a fall and a bottom hold. An amplitude
            // change moves only the four top values; with offset 2 and amplitude 5 these become 7.
            // fg_trapezoid_offset and fg_trapezoid_amplitude must be set before this call.
            arrayTrapezoidSeqSetupStruct_temp[0].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[1].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[1].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[2].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
        }

        /// <summary>
        /// Multi_trapezoid_set_struct_array_for_offset_change()
        /// </summary>
        private void fg_trapezoid_set_struct_array_for_offset_change() {
            // An offset change rewrites all eight start and end values, giving a trapezoid such as
            // 2→7, 7→7, 7→2, 2→2 for offset 2 and amplitude 5.
            arrayTrapezoidSeqSetupStruct_temp[0].startOffset = fg_trapezoid_offset;
            arrayTrapezoidSeqSetupStruct_temp[0].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[1].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[1].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[2].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[2].endOffset = fg_trapezoid_offset;
            arrayTrapezoidSeqSetupStruct_temp[3].startOffset = fg_trapezoid_offset;
            arrayTrapezoidSeqSetupStruct_temp[3].endOffset = fg_trapezoid_offset;
        }

        /// <summary>
        /// Multi_trapezoid_set_one_sequence_parameter()
        /// </summary>
        private void fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType type) {
            // Same row walk as the sine version: it stops at the first row without a Tag and skips
            // 9999, disconnected and unchecked rows. It passes the whole temp array, so every
            // segment goes to each device whatever field changed.
            try {
                int deviceID = 0;
                foreach (DataGridViewRow item in dataGridView_multi.Rows) {
                    if (item.Tag == null) {
                        break;
                    }

                    deviceID = (int)item.Tag;

                    // add psb into multi list
                    if (deviceID == 9999) continue;

                    // if psb is disconnected, continue processing
                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceID)) {
                        continue;
                    }

                    if (Convert.ToBoolean(item.Cells[0].Value)) {
                        GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(deviceID, (int)type, arrayTrapezoidSeqSetupStruct_temp);
                    }
                }
            } catch {
                Debug.WriteLine("### Multi ### fg_trapezoid_set_one_sequence_parameter() exception!");
            }
        }
        #endregion
    }		// END OF PUBLIC CLASS
}		// END OF NAMESPACE
