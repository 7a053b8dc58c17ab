/*
 * Moves function-generator sequence setups between the form's arrays, text files, the device and
 * the UI for three tabs: arbitrary, sine and trapezoid. For the arbitrary tab, a 99-row setup
 * array can be turned into semicolon-separated strings, filled from a file after per-row range and
 * slope checks, or filled from the device by one 32-byte Modbus read per row.
 * arrayArbSeqSetupStruct_temp points at either the voltage or the current copy of that array. The
 * sine and trapezoid parts handle the U/I radio buttons, pick the matching setup and nominal
 * value, refresh textboxes and range labels, and send edited values to the device. Each tab's
 * enable method locks its inputs while fg_is_running is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        // Set the string array to the content of the arbitrary struct array.
        private bool fg_arbitrary_read_setupStructArray_to_string_array()
        {
            // Per-row working copies of the eight fields; they are overwritten on every pass of
            // the loop below.
            float _startAmplitude = 0, _endAmplitude = 0;
            float _startFrequency = 0, _endFrequency = 0;
            int _phase = 0;
            float _startOffset = 0, _endOffset = 0;
            float _time = 0;

            string str_t = "";

            try
            {

                if (arrayArbSeqSetupStruct_temp[0].mode_u) arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U; else arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I;
 
                // Every one of the 99 rows is converted, including rows left at zero, so
                // arrayArbSeqSetupString must have room for at least 99 entries.
                for (int i = 0; i < 99; i++)
                {
                    _startAmplitude = arrayArbSeqSetupStruct_temp[i].startAmplitude;
                    _endAmplitude = arrayArbSeqSetupStruct_temp[i].endAmplitude;
                    _startFrequency = arrayArbSeqSetupStruct_temp[i].startFrequency;
                    _endFrequency = arrayArbSeqSetupStruct_temp[i].endFrequency;
                    _phase = arrayArbSeqSetupStruct_temp[i].phase;
                    _startOffset = arrayArbSeqSetupStruct_temp[i].startOffset;
                    _endOffset = arrayArbSeqSetupStruct_temp[i].endOffset;
                    _time = arrayArbSeqSetupStruct_temp[i].time;

                    // The time is scaled by 1000 for output. The load method divides the file
                    // value by 1000 again, so the two stay symmetric.
                    _time *= 1000;

                    string s1 = _startAmplitude.ToString();
                    string s2 = _endAmplitude.ToString();
                    string s3 = _startFrequency.ToString();
                    string s4 = _endFrequency.ToString();
                    string s5 = _phase.ToString();
                    string s6 = _startOffset.ToString();
                    string s7 = _endOffset.ToString();
                    // The format "0" rounds the scaled time to a whole number. For example, a
                    // stored time of 2.0004 becomes 2000.4 and is written as "2000".
                    string s8 = _time.ToString("0");

                    // The configured decimal-point replacement is applied to every field, so the
                    // written file uses the configured mark rather than whatever ToString produced
                    // for the current culture.
                    s1 = s1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s2 = s2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s3 = s3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s4 = s4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s5 = s5.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s6 = s6.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s7 = s7.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s8 = s8.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // Eight fields are joined with ';'. For example, amplitudes 1.5 and 2,
                    // frequencies 50 and 50, phase 90, offsets 3 and 3, and time 0.5 give
                    // "1.5;2;50;50;90;3;3;500" when '.' is the decimal mark.
                    str_t = s1 + ";";
                    str_t = str_t + s2 + ";";
                    str_t = str_t + s3 + ";";
                    str_t = str_t + s4 + ";";
                    str_t = str_t + s5 + ";";
                    str_t = str_t + s6 + ";";
                    str_t = str_t + s7 + ";";
                    str_t = str_t + s8;

                    arrayArbSeqSetupString[i] = str_t;
                }

                return true;
            }
            catch
            {
                // Any exception during the loop leaves the rows converted so far in
                // arrayArbSeqSetupString and reports failure with false.
                Debug.WriteLine("### FG ### fg_arbitrary_read_setupStructArray_to_string_array() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reads 99 lines from a file, checks each row, and writes rows into
        /// arrayArbSeqSetupStruct_temp only while no error has been collected. It returns true when
        /// the file is accepted. It returns false after showing either the error-list dialog or a
        /// load-error message box.
        /// </summary>
        private bool fg_arbitrary_load_setup_from_file_to_setupStructArray(string file_name)
        {
            float _startAmplitude = 0, _endAmplitude = 0;
            float _startFrequency = 0, _endFrequency = 0;
            int _phase = 0;
            float _phase_f = 0;
            float _startOffset = 0, _endOffset = 0;
            float _time = 0;

            string line = "", err_message = "";
            double d_temp = 0;
            bool found_separator = false;
            string separator = "";

            try
            {
                // Collects one message per failed check across all rows; a single row can add
                // several.
                List<string> ListString = new List<string>();
                ListString.Clear();

                // Called before anything is read. The checks below use fg_nominal, and the rows
                // are stored through arrayArbSeqSetupStruct_temp, so both must reflect the present
                // mode by this point.
                fg_arbitrary_set_outputType_nominal_structPointer();

                System.IO.StreamReader sr = new System.IO.StreamReader(System.IO.File.OpenRead(file_name));

                // Exactly 99 lines are read. A shorter file makes ReadLine return null, and the
                // Split call below then throws, which lands in the catch block.
                for (int i = 0; i < 99; i++)
                {
                    line = sr.ReadLine();

                    // Only the first line decides the separator, and that choice is used for all
                    // following lines.
                    if (!found_separator)
                    {
                        found_separator = true;
                        // When GlobalVar.get_config_file_format accepts the first line, fields are
                        // split on ','; otherwise they are split on ';'.
                        if (GlobalVar.get_config_file_format(line)) separator = ","; else separator = ";";
                    }

                    // A row with fewer than eight fields makes the index accesses below throw, and
                    // the whole load then fails through the catch block.
                    string[] single_data = line.Split(separator.ToCharArray());
                    // The OS decimal-point replacement is applied so that float.Parse, which
                    // follows the current culture, can read the numbers.
                    single_data[0] = single_data[0].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    single_data[1] = single_data[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    single_data[2] = single_data[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    single_data[3] = single_data[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    single_data[4] = single_data[4].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    single_data[5] = single_data[5].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    single_data[6] = single_data[6].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    single_data[7] = single_data[7].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    _startAmplitude = float.Parse(single_data[0]);
                    _endAmplitude = float.Parse(single_data[1]);
                    _startFrequency = float.Parse(single_data[2]);
                    _endFrequency = float.Parse(single_data[3]);

                    // Phase is parsed as a float and then truncated toward zero to an int, so
                    // "89.7" becomes 89.
                    _phase_f = float.Parse(single_data[4]);
                    _phase = (int)_phase_f;

                    _startOffset = float.Parse(single_data[5]);
                    _endOffset = float.Parse(single_data[6]);
                    // The file value is divided by 1000 to get the stored time. For example,
                    // "2500" becomes 2.5. Values below fg_minimum_time_ms are raised to it.
                    d_temp = Convert.ToDouble(single_data[7]);
                    d_temp /= 1000;
                    _time = (float)d_temp;
                    if (_time < fg_minimum_time_ms) _time = fg_minimum_time_ms;

                    // A row with every field equal to zero is skipped without any checks. Its
                    // struct entry keeps whatever it held before.
                    if ((_startAmplitude == 0) && (_endAmplitude == 0) && (_startFrequency == 0) && (_endFrequency == 0) && (_phase == 0) && (_startOffset == 0) && (_endOffset == 0) && (_time == 0))
                    {
                        Debug.WriteLine("### FG ### All data are 0 in this setup line {0}!", i);
                        continue;
                    }

                    if (_time > 36000000.0f)     // only allow up to 36,000,000 ms
                    {
                        // Error messages use 1-based row numbers (i + 1), matching the line number
                        // in the file.
                        err_message = fg_make_an_error_message((i + 1), GlobalVar.language_general_value_out_of_range);
                        ListString.Add(err_message);
                    }
                    if (_time < fg_minimum_time_ms)     // only allow the minimum time
                    {
                        err_message = fg_make_an_error_message((i + 1), GlobalVar.language_general_value_out_of_range);
                        ListString.Add(err_message);
                    }
                    // Amplitude plus offset may not exceed the nominal value, checked separately
                    // for the start and end of the row.
                    if ((_startAmplitude + _startOffset) > fg_nominal)
                    {
                        err_message = fg_make_an_error_message((i+1), GlobalVar.language_fg_greaterErr_startAmpPlusOff_nom);
                        ListString.Add(err_message);
                    }
                    if ((_endAmplitude + _endOffset) > fg_nominal)
                    {
                        err_message = fg_make_an_error_message((i+1), GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                        ListString.Add(err_message);
                    }
                    // The amplitude-versus-offset checks are skipped only when negative output is
                    // supported and the arbitrary tab's output type is current. In every other
                    // case each amplitude must not exceed its offset.
                    if (fg_psb_negative_support && (GlobalVar.Output_Type.Current == fg_arbitrary_output_type))
                    {
                        //do nothing
                    }
                    else
                    {
                        if (_startAmplitude > _startOffset)
                        {
                            err_message = fg_make_an_error_message((i + 1), GlobalVar.language_fg_greaterErr_startAmp_offset);
                            ListString.Add(err_message);
                        }
                        if (_endAmplitude > _endOffset)
                        {
                            err_message = fg_make_an_error_message((i + 1), GlobalVar.language_fg_greaterErr_endAmp_offset);
                            ListString.Add(err_message);
                        }
                    }
                    if (_phase > 359)
                    {
                        err_message = fg_make_an_error_message((i + 1), GlobalVar.language_fg_greaterErr_phase_359);
                        ListString.Add(err_message);
                    }
                    // Both the start and end frequency must be at most 10000. Only the first of
                    // the two error messages is added when either one is over.
                    if ((_startFrequency > 10000) || (_endFrequency > 10000))
                    {
                        err_message = fg_make_an_error_message((i + 1), GlobalVar.language_fg_greaterErr_freq_10000);
                        ListString.Add(err_message);
                    }

                    float half_nominal = fg_nominal / 2;
                    float delta_value = 0;
                    // The smallest accepted rate of change is 0.000725 of nominal per second. For
                    // example, with a nominal of 80 this gives 0.058 per second.
                    float delta_slope = fg_nominal * 0.000725f;
                    float delta_slope_per_second = 0;
                    // The stored time is divided by 1000 to get seconds, so a time of 1000 gives 1
                    // second.
                    float time_second = _time / 1000;

                    // Takes the absolute amplitude change. A row with equal start and end
                    // amplitude skips the slope check, because delta_value is then 0.
                    if (_startAmplitude == _endAmplitude) delta_value = 0; 
                    else if (_startAmplitude > _endAmplitude) delta_value = _startAmplitude - _endAmplitude; 
                    else delta_value = _endAmplitude - _startAmplitude;
                    delta_slope_per_second = delta_value / time_second;
                    // A nonzero change that is too slow is rejected. For example, with a nominal
                    // of 80, moving from 10 to 10.05 over 1 second gives 0.05 per second, which is
                    // below 0.058 and so is an error.
                    if ((delta_value > 0) && (delta_slope_per_second < delta_slope))
                    {
                        err_message = fg_make_an_error_message((i + 1), GlobalVar.language_fg_slope_err_ac);
                        ListString.Add(err_message);
                    }

                    // The same slope rule is applied to the offset change. It reports the DC slope
                    // message instead of the AC one.
                    if (_startOffset == _endOffset) delta_value = 0;
                    else if (_startOffset > _endOffset) delta_value = _startOffset - _endOffset;
                    else delta_value = _endOffset - _startOffset;
                    delta_slope_per_second = delta_value / time_second;
                    if ((delta_value > 0) && (delta_slope_per_second < delta_slope))
                    {
                        err_message = fg_make_an_error_message((i + 1), GlobalVar.language_fg_slope_err_dc);
                        ListString.Add(err_message);
                    }
                    float delta_slope_freq = 0;
                    if (_startFrequency == _endFrequency) delta_value = 0; 
                    else if (_startFrequency > _endFrequency) delta_value = _startFrequency - _endFrequency; 
                    else delta_value = _endFrequency - _startFrequency;
                    // For example, a frequency change from 50 to 55 over 1 second gives 5. That is
                    // below the 9.3 limit, so the row is rejected.
                    delta_slope_freq = delta_value / time_second;
                    float max_freq_difference_per_10ms = 9.3f;
                    if ((delta_value > 0) && (delta_slope_freq < max_freq_difference_per_10ms))
                    {
                        err_message = fg_make_an_error_message((i + 1), GlobalVar.language_fg_slope_err_freq);
                        ListString.Add(err_message);
                    }


                    // Rows are stored only while the error list is still empty. Once any row
                    // fails, later rows are still checked for messages, but none of them are
                    // written into the array.
                    if (ListString.Count == 0)
                    {
                        arrayArbSeqSetupStruct_temp[i].startAmplitude = _startAmplitude;
                        arrayArbSeqSetupStruct_temp[i].endAmplitude = _endAmplitude;
                        arrayArbSeqSetupStruct_temp[i].startFrequency = _startFrequency;
                        arrayArbSeqSetupStruct_temp[i].endFrequency = _endFrequency;
                        arrayArbSeqSetupStruct_temp[i].phase = _phase;
                        arrayArbSeqSetupStruct_temp[i].startOffset = _startOffset;
                        arrayArbSeqSetupStruct_temp[i].endOffset = _endOffset;
                        arrayArbSeqSetupStruct_temp[i].time = _time;
                    }
                }

                // On any error the dialog shows every collected message and the file name. The
                // array may already hold the rows that were accepted before the first error.
                if (ListString.Count > 0)
                {
                    Seq_File_Error f = new Seq_File_Error();
                    f.listError = ListString;
                    f.error_file_name = file_name;
                    f.ShowDialog();
                    f.Dispose();
                    sr.Close();
                    return false;
                }

                sr.Close();
                return true;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_arbitrary_load_setup_from_file_to_setupStructArray() exception!");
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                return false;
            }
        }

        private string fg_make_an_error_message(int row_num, string type)
        {
            string ret = "";
            string str_row = row_num.ToString();
            ret = "- FG file error in line " + str_row + ": " + type; 

            return ret;
        }

        // Read out all sequences from a device and put content into an arraySetupStructArray.
        private bool fg_arbitrary_read_sequence_setup_from_device_to_setupStructArray()
        {
            byte[] write_buff = new byte[512];
            string[] strzwrite_buff = new string[99];
            byte[] byte_read_start_amp = new byte[4];
            byte[] byte_read_end_amp = new byte[4];
            byte[] byte_read_start_freq = new byte[4];
            byte[] byte_read_end_freq = new byte[4];
            byte[] byte_read_phase = new byte[4];
            byte[] byte_read_start_offset = new byte[4];
            byte[] byte_read_end_offset = new byte[4];
            byte[] byte_read_time = new byte[4];
            // The loop adds inquantity before each read, so the first sequence is read from 884 +
            // 16 = 900, where the load writes sequence 1.
            ushort inregister = 884;        // seq1 offset = 0x0374 = 884
            ushort inquantity = 16;         // 1 seq = 32 Bytes = 16 UInt16
            int read_byte_amount = 32;
            byte[] byte_array = new byte[read_byte_amount];
            int readtime = 0;           
            int array_index = 0;
            byte[] receive_data = null;
            byte[] cmdarray = null;
            float start_amp = 0, end_amp = 0;
            float start_freq = 0, end_freq = 0;
            int phase = 0;
            float start_offset = 0, end_offset = 0;
            float time = 0;
            int start_seq_num = 0, end_seq_num = 0, cycles = 0;


            try
            {
                // The start sequence, end sequence and cycle count come from holding registers,
                // and the U/I mode comes from a coil. All of them are stored only in element 0 of
                // the chosen array.
                start_seq_num = GlobalVar.read_holding_reg_uint16("00 03 03 5B 00 01 F4 4C", device_index);
                end_seq_num = GlobalVar.read_holding_reg_uint16("00 03 03 5C 00 01 45 8D", device_index);
                cycles = GlobalVar.read_holding_reg_uint16("00 03 03 5D 00 01 14 4D", device_index);
                bool device_mode_u = GlobalVar.read_coil_reg_uint16("00 01 03 53 00 01 0C 4E", device_index);
                
                // The mode reported by the device, not the UI, decides whether the voltage or the
                // current array is filled.
                if (device_mode_u) arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U; else arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I;

                arrayArbSeqSetupStruct_temp[0].mode_u = device_mode_u;
                arrayArbSeqSetupStruct_temp[0].start_sequence_num = start_seq_num;
                arrayArbSeqSetupStruct_temp[0].end_sequence_num = end_seq_num;
                arrayArbSeqSetupStruct_temp[0].cycles = cycles;

         
                for (int i = 0; i < 99; i++)
                {
                    // The register advances by 16 before each read. Row i is therefore read from
                    // 884 + 16 × (i + 1), so the last row (i = 98) starts at 2468.
                    inregister += inquantity;
                    // The command builder writes a frame into write_buff and returns its length.
                    // Only that many bytes are copied into cmdarray and sent.
                    readtime = GlobalVar.create_modbus_read_command(0x0003, inregister, inquantity, write_buff);
                    cmdarray = new byte[readtime];
                    System.Array.Copy(write_buff, 0, cmdarray, 0, readtime);
                    receive_data = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmdarray);

                    // The loop stops on the first missing reply or on a reply whose second byte is
                    // above 0x10. Rows before it keep the values just read, and the rest keep
                    // their old content.
                    if ((receive_data == null) || (receive_data[1] > 0x10))
                    {
                        Debug.WriteLine("### FG ### Arbitrary read sequence setup reply error! seq_index = {0}", i);
                        return false;
                    }

                    //fill data in buffer array
                    for (int k = 0; k < read_byte_amount; k++) byte_array[k] = receive_data[k + 3];

                    // Reversing the whole 32-byte block flips the byte order of each 4-byte float
                    // for BitConverter. It also reverses the order of the eight fields, which is
                    // why they are taken out from time back to start amplitude.
                    System.Array.Reverse(byte_array);

                    //data preparation
                    array_index = 0;    //start
                    System.Array.Copy(byte_array, array_index, byte_read_time, 0, 4);
                    array_index += 4;
                    System.Array.Copy(byte_array, array_index, byte_read_end_offset, 0, 4);
                    array_index += 4;
                    System.Array.Copy(byte_array, array_index, byte_read_start_offset, 0, 4);
                    array_index += 4;
                    System.Array.Copy(byte_array, array_index, byte_read_phase, 0, 4);
                    array_index += 4;
                    System.Array.Copy(byte_array, array_index, byte_read_end_freq, 0, 4);
                    array_index += 4;
                    System.Array.Copy(byte_array, array_index, byte_read_start_freq, 0, 4);
                    array_index += 4;
                    System.Array.Copy(byte_array, array_index, byte_read_end_amp, 0, 4);
                    array_index += 4;
                    System.Array.Copy(byte_array, array_index, byte_read_start_amp, 0, 4);
                    array_index += 4;           // last

                    start_amp = BitConverter.ToSingle(byte_read_start_amp, 0);
                    end_amp = BitConverter.ToSingle(byte_read_end_amp, 0);
                    start_freq = BitConverter.ToSingle(byte_read_start_freq, 0);
                    end_freq = BitConverter.ToSingle(byte_read_end_freq, 0);
                    // Phase arrives as a float and is truncated to an int, as in the file loader.
                    phase = (int)BitConverter.ToSingle(byte_read_phase, 0);
                    start_offset = BitConverter.ToSingle(byte_read_start_offset, 0);
                    end_offset = BitConverter.ToSingle(byte_read_end_offset, 0);
                    time = BitConverter.ToSingle(byte_read_time, 0);
                    // The raw device time is divided by 1000, the same scale the file loader uses,
                    // and is then raised to the minimum time if it is lower.
                    time /= 1000;   //to ms
                    if (time < fg_minimum_time_ms) time = fg_minimum_time_ms;
                    
                    arrayArbSeqSetupStruct_temp[i].startAmplitude = start_amp;
                    arrayArbSeqSetupStruct_temp[i].endAmplitude = end_amp;
                    arrayArbSeqSetupStruct_temp[i].startFrequency = start_freq;
                    arrayArbSeqSetupStruct_temp[i].endFrequency = end_freq;
                    arrayArbSeqSetupStruct_temp[i].phase = phase;
                    arrayArbSeqSetupStruct_temp[i].startOffset = start_offset;
                    arrayArbSeqSetupStruct_temp[i].endOffset = end_offset;
                    arrayArbSeqSetupStruct_temp[i].time = time;
                }


                return true;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_arbitrary_read_100_sequences_from_device_to_struct() exception!");
                return false;
            }

        }

        private void fg_arbitrary_set_tabPage_button_textbox_enable()
        {
            bool enable;
            // Every control below is enabled only while the generator is not running.
            if (fg_is_running) enable = false; else enable = true;

            radioBtn_arbitrary_mode_U.Enabled = enable;
            radioBtn_arbitrary_mode_I.Enabled = enable;

            textBox_arbitrary_startAmplitude.Enabled = enable;
            textBox_arbitrary_endAmplitude.Enabled = enable;

            textBox_arbitrary_startDcOffset.Enabled = enable;
            textBox_arbitrary_endDcOffset.Enabled = enable;

            textBox_arbitrary_startFrequency.Enabled = enable;
            textBox_arbitrary_endFrequency.Enabled = enable;

            textBox_arbitrary_phase.Enabled = enable;
            textBox_arbitrary_time.Enabled = enable;

            button_get_device_data.Enabled = enable;
            button_load_from_file.Enabled = enable;
            button_save_to_file.Enabled = enable;
            button_clear.Enabled = enable;

            textBox_arbitrary_cycle.Enabled = enable;
            textBox_arbitrary_startSequence.Enabled = enable;
            textBox_arbitrary_endSequence.Enabled = enable;

            // With fg_access_mode 1 the load button stays disabled even when the generator is
            // stopped; otherwise it follows the common enable flag.
            if (fg_access_mode == 1) button_arbitrary_load.Enabled = false; else button_arbitrary_load.Enabled = enable;    // no load

        }

        // mode select.
        private void radioBtn_sin_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is set, nothing below runs, so changing the button state at
            // that time neither updates the setups nor writes to the device.
            if (timer1_first_tick) return;

            SinSeqSetupStruct_U.mode_u = radioBtn_sin_mode_U.Checked;
            SinSeqSetupStruct_I.mode_u = radioBtn_sin_mode_U.Checked;
            fg_mode_u  = radioBtn_sin_mode_U.Checked;
            radioBtn_sin_mode_I.Checked = !radioBtn_sin_mode_U.Checked;

            // The display refresh re-selects the current setup and nominal value from the new mode
            // before filling the textboxes.
            fg_sin_refresh_sequence_setup_data_display();

            // The start button is greyed out and disabled after a mode change.
            pictureBox_sin_start.Enabled = false;
            pictureBox_sin_start.Image = Properties.Resources.button_play_grey_x48;

            // The complete sine setup for the new mode is sent to the device as one ALL update.
            GlobalVar.mDeviceInfo.fg_sin_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.ALL, SinSeqSetupStruct_temp);
        }


        private void radioBtn_sin_mode_I_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;

            // This handler only records the mode and mirrors it onto the U button. Any U change
            // then triggers the U handler, which does the refresh and the device write.
            SinSeqSetupStruct_temp.mode_u = !radioBtn_sin_mode_I.Checked;
            radioBtn_sin_mode_U.Checked = !radioBtn_sin_mode_I.Checked;
        }


        // Refresh the sine imput filed and label shown in the sine sequence tab page.
        private void fg_sin_refresh_sequence_setup_data_display()
        {
            try
            {
                // Must run first, because the formatting below depends on the output type and
                // fg_nominal that it sets.
                fg_sin_set_outputType_nominal_structPointer();

                string s_amplitude = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, fg_nominal, SinSeqSetupStruct_temp.startAmplitude);
                textBox_sin_amplitude.Text = s_amplitude;
                string s_offset = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, fg_nominal, SinSeqSetupStruct_temp.startOffset);
                textBox_sin_offset.Text = s_offset;
                // Frequency is shown with plain ToString, unlike amplitude and offset, which go
                // through the digit-point formatter.
                string  s_f = SinSeqSetupStruct_temp.startFrequency.ToString();
                textBox_sin_frequency.Text = s_f;

                fg_sin_change_U_I_maximum_dispaly();
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_sin_refresh_sequence_setup_data_display() exception!");
            }
        }

        // Refresh the U or I unit and maximum value shown on the UI, according to the status of sine sequennce "mode" check-box.
        private void fg_sin_change_U_I_maximum_dispaly()
        {
            try
            {
                string unit = "";
                float half = 0;
                // The unit text is the language string for volts in U mode and "A" otherwise.
                if (SinSeqSetupStruct_temp.mode_u) unit = GlobalVar.language_general_v; else unit = "A";

                label_sine_amp_range.Text = unit;
                label_sine_offset_range.Text = unit;

                half = fg_nominal / 2;
                float offset_min = 0, offset_max = 0, amplitude_min = 0, amplitude_max = 0;

                if (!SinSeqSetupStruct_temp.mode_u)     // I is selected
                {
                    if (SinSeqSetupStruct_temp.startOffset < 0) offset_min = (fg_nominal + SinSeqSetupStruct_temp.startOffset); else offset_min = (fg_nominal - SinSeqSetupStruct_temp.startOffset);
                    // For example, with a nominal of 10 and an amplitude of 4, offset_max is -6
                    // and amplitude_max is 6.
                    offset_max = -fg_nominal + SinSeqSetupStruct_temp.startAmplitude;
                    amplitude_max = fg_nominal - SinSeqSetupStruct_temp.startAmplitude;
                }
                else     // U is selected
                {
                    float diff = fg_nominal - SinSeqSetupStruct_temp.startOffset;
                    // In U mode offset_min is the smaller of half the nominal and nominal minus
                    // offset. For example, with a nominal of 60 and an offset of 20, the
                    // difference is 40, so the value is capped at 30.
                    if (diff >= half) offset_min = half; else offset_min = diff;
                    offset_max = SinSeqSetupStruct_temp.startAmplitude;
                    amplitude_max = fg_nominal - SinSeqSetupStruct_temp.startAmplitude;    
                }

                // The amplitude label shows offset_min as its upper bound. The offset label shows
                // the range from offset_max to amplitude_max. For example, in U mode with a
                // nominal of 60 and an amplitude of 5, it shows "(5 - 55)".
                label_sin_amp_min_max.Text = "(0 - " + offset_min.ToString() + ")";
                label_sin_offset_min_max.Text = "(" + offset_max.ToString() + " - " + amplitude_max.ToString() + ")";
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_sin_change_U_I_maximum_dispaly() exception!");
            }
        }


        // Set data output type and nominal value according to the present selection.
        private void fg_sin_set_outputType_nominal_structPointer()
        {
            // The choice is driven by the mode flag of the current setup. The I/U radio handlers
            // keep that flag equal in both setups.
            if (SinSeqSetupStruct_temp.mode_u)
            {
                SinSeqSetupStruct_temp = SinSeqSetupStruct_U;           
                fg_sin_output_type = GlobalVar.Output_Type.Voltage;
                // fg_nominal is shared with the arbitrary and trapezoid code and is overwritten
                // here on every call.
                fg_nominal = fg_nominal_voltage;
            }
            else
            {
                SinSeqSetupStruct_temp = SinSeqSetupStruct_I;
                fg_sin_output_type = GlobalVar.Output_Type.Current;
                fg_nominal = fg_nominal_current;
            }

        }

        // user interface set sine start (frequency, amplitude or offset).
        private void fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {

            bool succeed = true;
            bool value_no_change = false;
            string sTemp = "", sTemp1 = "";
            float vTemp = 0, fTemp = 0, oTemp = 0;
            int iTemp = 0;
            string temp = "";

            // Selects the setup and nominal value before parsing, so the checks and formatting
            // below use the current mode.
            fg_sin_set_outputType_nominal_structPointer();

            try
            {

                switch (type)
                {
                    case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:

                        sTemp1 = textBox_sin_amplitude.Text;
                        sTemp = sTemp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try{  vTemp = (float)Convert.ToDouble(sTemp);   }
                        catch 
                        {
                            temp = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, fg_nominal, SinSeqSetupStruct_temp.startAmplitude);
                            textBox_sin_amplitude.Text = temp;
                            return; 
                        }

                        // value_no_change only decides whether the start button is greyed out
                        // later; an unchanged value is still checked and sent.
                        if (vTemp == SinSeqSetupStruct_temp.startAmplitude) value_no_change = true;

                        // Validation is left to GlobalVar.fg_sine_check_amplitude. On failure the
                        // stored amplitude is kept and written back into the textbox below.
                        succeed = GlobalVar.fg_sine_check_amplitude(vTemp, fg_nominal, fg_psb_negative_support, SinSeqSetupStruct_temp);

                        if (succeed)
                        {
                            SinSeqSetupStruct_temp.startAmplitude = vTemp;
                            fg_sin_change_U_I_maximum_dispaly();
                        }
                        temp = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, fg_nominal, SinSeqSetupStruct_temp.startAmplitude);
                        textBox_sin_amplitude.Text = temp;

                        if (SinSeqSetupStruct_temp.startOffset < SinSeqSetupStruct_temp.startAmplitude)
                        {
                            if (!SinSeqSetupStruct_temp.mode_u)
                            {
                                SinSeqSetupStruct_temp.startOffset = fg_nominal - SinSeqSetupStruct_temp.startAmplitude;
                            }
                            else
                            {
                                SinSeqSetupStruct_temp.startOffset = SinSeqSetupStruct_temp.startAmplitude;
                            }
                            //send_offset into device, becauseit has be changed
                            GlobalVar.mDeviceInfo.fg_sin_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.START_OFFSET, SinSeqSetupStruct_temp);
                            fg_sin_change_U_I_maximum_dispaly();
                            temp = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, fg_nominal, SinSeqSetupStruct_temp.startOffset);
                            textBox_sin_offset.Text = temp;
                        }
                        break;

                    // Follows the same parse, restore-on-error and check pattern as amplitude,
                    // using GlobalVar.fg_sine_check_offset.
                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                        sTemp1 = textBox_sin_offset.Text;
                        sTemp = sTemp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try { oTemp = (float)Convert.ToDouble(sTemp); } 
                        catch 
                        {
                            temp = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, fg_nominal, SinSeqSetupStruct_temp.startOffset);
                            textBox_sin_offset.Text = temp; 
                            return; 
                        }

                        if (oTemp == SinSeqSetupStruct_temp.startOffset) value_no_change = true;

                        succeed = GlobalVar.fg_sine_check_offset(oTemp, fg_nominal, fg_psb_negative_support, SinSeqSetupStruct_temp);
                        if (succeed) 
                        { 
                            SinSeqSetupStruct_temp.startOffset = oTemp; 
                            fg_sin_change_U_I_maximum_dispaly(); 
                        }
                        temp = GlobalVar.get_string_with_right_digit_point(fg_sin_output_type, fg_nominal, SinSeqSetupStruct_temp.startOffset);
                        textBox_sin_offset.Text = temp;

                        break;

                    case GlobalVar.ArbitraryUserInputType.START_FREQUENCY:

                        sTemp1 = textBox_sin_frequency.Text;
                        sTemp = sTemp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        // Frequency must parse as an int. Otherwise a message box is shown, the
                        // stored value is restored, and nothing is sent.
                        if (!int.TryParse(sTemp, out iTemp))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_sin_frequency.Text = SinSeqSetupStruct_temp.startFrequency.ToString();
                            return;
                        }
            
                        // Converted again as a float from the same text, so a value that passed
                        // the int check, such as "50", becomes 50.0.
                        fTemp = Convert.ToSingle(sTemp);
                        if (fTemp == SinSeqSetupStruct_temp.startFrequency) value_no_change = true;

                        succeed = GlobalVar.fg_sine_check_frequency(fTemp);
                        if (succeed) SinSeqSetupStruct_temp.startFrequency = fTemp;
                        textBox_sin_frequency.Text = SinSeqSetupStruct_temp.startFrequency.ToString();

                        break;

                    default:
                        Debug.WriteLine("### FG ### fg_sin_set_user_input() error!");
                        break;
                }

                // The start button is greyed out only when an accepted value actually differs from
                // the stored one.
                if (succeed && !value_no_change)
                {
                    pictureBox_sin_start.Enabled = false;
                    pictureBox_sin_start.Image = Properties.Resources.button_play_grey_x48;
                }

                // The device is updated for every accepted value, including an unchanged one,
                // using the edited field's input type.
                if (succeed) GlobalVar.mDeviceInfo.fg_sin_set_one_sequence_parameter(device_index, (int)type, SinSeqSetupStruct_temp);

            }
            catch
            {
                Debug.WriteLine("### FG ### fg_sin_set_user_input() exception!");
            };
 
        }

        private void textBox_sin_frequency_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Setting Handled and SuppressKeyPress together keeps the Return key from reaching
                // the textbox.
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
 
            }
        }

        private void textBox_sin_frequency_Leave(object sender, EventArgs e)
        {

            // Return followed by leaving the box calls the setter twice. The second call finds the
            // value unchanged, so it leaves the start button alone, but it still sends the value
            // when the check passes.
            fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
        }

        private void textBox_sin_amplitude_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }
        }

        private void textBox_sin_amplitude_Leave(object sender, EventArgs e)
        {
            fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
        }

        private void textBox_sin_offset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }

        private void textBox_sin_offset_Leave(object sender, EventArgs e)
        {
            fg_sin_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }


        // Set sine tab page button and textbox to disable or enable according to the status of "fg_is_running".
        private void fg_sine_set_tabPage_button_textbox_enable()
        {
            bool enable;
            // Locks the sine inputs while the generator is running, as the arbitrary tab does.
            if (fg_is_running) enable = false; else enable = true;

            radioBtn_sin_mode_U.Enabled = enable;
            radioBtn_sin_mode_I.Enabled = enable;

            textBox_sin_frequency.Enabled = enable;
            textBox_sin_amplitude.Enabled = enable;
            textBox_sin_offset.Enabled = enable;

            // With fg_access_mode 1 the sine load button is always disabled.
            if (fg_access_mode == 1) button_sin_load.Enabled = false; else button_sin_load.Enabled = enable;    // no load


        }


        // mode select.
        private void radioBtn_trapezoid_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            // Like the sine handler, it returns early during the first timer tick.
            if (timer1_first_tick) return;
 
            arrayTrapezoidSeqSetupStruct_U[0].mode_u = radioBtn_trapezoid_mode_U.Checked;
            arrayTrapezoidSeqSetupStruct_I[0].mode_u = radioBtn_trapezoid_mode_U.Checked;

            fg_mode_u = radioBtn_trapezoid_mode_U.Checked;

            radioBtn_trapezoid_mode_I.Checked = !radioBtn_trapezoid_mode_U.Checked;

            fg_trapezoid_refresh_sequence_setup_data_display();

            pictureBox_trapezoid_start.Enabled = false;
            pictureBox_trapezoid_start.Image = Properties.Resources.button_play_grey_x48;

            // The whole trapezoid array for the new mode is sent to the device as one ALL update.
            GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.ALL, arrayTrapezoidSeqSetupStruct_temp);

        }


        private void radioBtn_trapezoid_mode_I_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;

            // Records the mode in element 0 of the current array and mirrors it onto the U button,
            // whose handler does the rest.
            arrayTrapezoidSeqSetupStruct_temp[0].mode_u = !radioBtn_trapezoid_mode_I.Checked;
            radioBtn_trapezoid_mode_U.Checked = !radioBtn_trapezoid_mode_I.Checked;
        }


        // Set data output type and nominal value according to the present selection.
        private void fg_trapezoid_set_outputType_nominal_structPointer()
        {
            // Element 0's mode flag decides which array temp points to. Because arrays are
            // references, later writes through temp change that array.
            if (arrayTrapezoidSeqSetupStruct_temp[0].mode_u)
            {
                arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_U;
                fg_trapezoid_output_type = GlobalVar.Output_Type.Voltage;
                fg_nominal = fg_nominal_voltage;
            }
            else
            {
                arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_I;
                fg_trapezoid_output_type = GlobalVar.Output_Type.Current;
                fg_nominal = fg_nominal_current;
            }

        }

        // Refresh the trapezoid imput filed and label shown in the trapezoid sequence tab page.
        private void fg_trapezoid_refresh_sequence_setup_data_display()
        {
            try
            {
                fg_trapezoid_set_outputType_nominal_structPointer();

                // Amplitude is recalculated as end offset minus start offset before it is shown.
                // For example, offsets 2 and 10 give 8, and this value is stored back into element
                // 0.
                arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude = arrayTrapezoidSeqSetupStruct_temp[0].endOffset - arrayTrapezoidSeqSetupStruct_temp[0].startOffset;

                string s_amplitude = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, fg_nominal, arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude);
                textBox_trapezoid_amplitude.Text = s_amplitude;
                string s_offset = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, fg_nominal, arrayTrapezoidSeqSetupStruct_temp[0].startOffset);
                textBox_trapezoid_offset.Text = s_offset;
                // The four time textboxes show the time of elements 0 to 3 of the current array,
                // formatted with the Time output type.
                string s_time1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[0].time, 0);
                textBox_trapezoid_time1.Text = s_time1;
                string s_time2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[1].time, 0);
                textBox_trapezoid_time2.Text = s_time2;
                string s_time3 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[2].time, 0);
                textBox_trapezoid_time3.Text = s_time3;
                string s_time4 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[3].time, 0);
                textBox_trapezoid_time4.Text = s_time4;

                // The range labels and the maximum-time display are refreshed after the textboxes
                // have been filled.
                fg_trapezoid_change_U_I_maximum_dispaly();
                fg_show_max_time();
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_trapezoid_refresh_sequence_setup_data_display() exception!");
            }
        }
    }
}
