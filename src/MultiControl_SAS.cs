/*
 * Drives the EN 50530 "day up" part of the multi-device form. It commits text-box edits, opens a
 * dialog for manual parameters, downloads a day profile from the selected device over MODBUS,
 * loads and saves that profile as a text file, and applies preset percentages. Download and file
 * load both fill array_fg_din_en_50530_simulation_day_up and
 * array_fg_din_en_50530_simulation_day_ui at the same 0-based positions and set the upload size in
 * fg_en50530_struct. fg_refresh_data_display_for_simulation_day_up and the save path then read
 * those arrays back. The download writes a 1-based record index to the device, reads the record,
 * checks the echoed index and retries. A cancel flag is polled between records.
 */
namespace Easy_Power
{
	#region Using Directives

	using System;
	using System.Windows.Forms;
	using System.IO;
	using System.Diagnostics;
	using System.Threading;

	#endregion

	public partial class MultiControl : Form
	{
		#region Ereignismethoden zur Behandlung von Button-Clicks (Event methods for button clicks)

        /// <summary>
        /// Shows the manual dialog modally, so the code below runs only after it closes. Only when
        /// technology is 0 are the seven parameters read back from the device info and pushed out
        /// again. Any exception is swallowed after a debug line.
        /// </summary>
        private void button_en50530_manual_Click(object sender, EventArgs e)
		{
			try
			{
                Multi_SAS_Manual tSAS_MANUAL = new Multi_SAS_Manual(selected_device_index, (int)fg_feature_type, fg_en50530_struct.technology);
				tSAS_MANUAL.ShowDialog();  
                if (fg_en50530_struct.technology == 0)
                {
                    // The whole parameter structure is fetched once and copied field by field into
                    // fg_en50530_struct before any field is sent.
                    FgEn50530Parameters tFgEn50530Parameters
                        = GlobalVar.mDeviceInfo.fg_en50530_get_parameter_structure(selected_device_index);
                    fg_en50530_struct.ffu = tFgEn50530Parameters.ffu;
                    fg_en50530_struct.ffi = tFgEn50530Parameters.ffi;
                    fg_en50530_struct.cu = tFgEn50530Parameters.cu;
                    fg_en50530_struct.cr = tFgEn50530Parameters.cr;
                    fg_en50530_struct.cg = tFgEn50530Parameters.cg;
                    fg_en50530_struct.alpha = tFgEn50530Parameters.alpha;
                    fg_en50530_struct.beta = tFgEn50530Parameters.beta;

                    // One call per field, made only after all seven copies, in the same order as
                    // the copies.
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.FFu);
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.FFi);
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Cu);
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Cr);
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Cg);
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Alpha);
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Beta);
                }
			}
			catch
			{
                Debug.WriteLine("### Multi ### button_sas_static_manual_Click() exception!");
			}
		}

        /// <summary>
        /// Enter and leaving the box both commit the same input type, so pressing Enter and then
        /// tabbing away commits the value twice.
        /// </summary>
        private void textBox_din_en_50530_input_umpp_up_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled and suppressing the key press keeps the Return from
                // being passed on as a character to the text box.
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_umpp_up);
            }
		}

        private void textBox_din_en_50530_input_umpp_up_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_umpp_up);
		}

        private void textBox_din_en_50530_input_pmpp_up_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_pmpp_up);
            }
		}

        private void textBox_din_en_50530_input_pmpp_up_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_pmpp_up);
		}

		/// <summary>
		/// Copies the record picked by the 1-based simulation_day_up_index into the struct and
		/// shows it. Index 1 reads element 0. An index of 0 or one past the array throws, which is
		/// caught here, so the boxes keep their old text.
		/// </summary>
		private void fg_refresh_data_display_for_simulation_day_up()
		{
			try
			{
				int i = fg_en50530_struct.simulation_day_up_index - 1;
				fg_en50530_struct.simulation_day_up_u = array_fg_din_en_50530_simulation_day_up[i].u;
				fg_en50530_struct.simulation_day_up_p = array_fg_din_en_50530_simulation_day_up[i].p;
				fg_en50530_struct.simulation_day_up_time = array_fg_din_en_50530_simulation_day_up[i].time;

				String tStr;
				// Voltage and power are formatted against the nominal voltage and power, while
				// time is formatted with 0 as its second argument.
				tStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_day_up_u);
				textBox_din_en_50530_simulation_day_up_u.Text = tStr;

				tStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.simulation_day_up_p);
				textBox_din_en_50530_simulation_day_up_p.Text = tStr;

				tStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time, 0);
				// With the seconds flag set, the stored time is divided by 1000 before formatting,
				// so 2500 becomes 2.5. Otherwise the first formatting of the raw value is kept.
				if (fg_en50530_struct.simulation_day_up_time_unit_sec)
					tStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time / 1000f, 0);
				textBox_din_en_50530_simulation_day_up_time.Text = tStr;
			}
			catch
			{
				Debug.WriteLine("### Multi ### fg_refresh_data_display_for_simulation_day_up() exception!");
			}
		}

        /// <summary>
        /// While multi_timer_first_tick is set the change is ignored. Otherwise the spinner value
        /// is stored, sent as one sequence parameter, and the shown record is refreshed to the new
        /// index.
        /// </summary>
        private void numericUpDown_din_en_50530_simulation_day_up_index_ValueChanged(object sender, EventArgs e)
		{
			// Skip the first timer call
			if (multi_timer_first_tick)
				return;

			fg_en50530_struct.simulation_day_up_index = (int)numericUpDown_din_en_50530_simulation_day_up_index.Value;
			fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_index);

			fg_refresh_data_display_for_simulation_day_up();
		}

        private void textBox_din_en_50530_simulation_day_up_data_upload_size_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_upload_size);
            }
		}

        private void textBox_din_en_50530_simulation_day_up_data_upload_size_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_upload_size);
		}

        private void textBox_din_en_50530_simulation_day_up_cycle_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_cycle);
            }
		}

        private void textBox_din_en_50530_simulation_day_up_cycle_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_cycle);
		}

        private void textBox_din_en_50530_simulation_day_et_cycle_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_cycle);
            }
		}

        private void textBox_din_en_50530_simulation_day_et_cycle_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_cycle);
		}

        private void textBox_din_en_50530_simulation_day_ui_cycle_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_cycle);
            }
		}

        private void textBox_din_en_50530_simulation_day_ui_cycle_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_cycle);
		}

        private void textBox_din_en_50530_simulation_day_up_u_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_u);
            }
		}

        private void textBox_din_en_50530_simulation_day_up_u_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_u);
		}

        private void textBox_din_en_50530_simulation_day_up_p_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_p);
            }
		}

        private void textBox_din_en_50530_simulation_day_up_p_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_p);
		}

        private void textBox_din_en_50530_simulation_day_up_time_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_time);
            }
		}

        private void textBox_din_en_50530_simulation_day_up_time_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_time);
		}

        /// <summary>
        /// Downloads the day profile from the selected device. In order, it switches remote on,
        /// reads the record count, clears the buffers, then fetches each record by writing its
        /// index and reading it back. It ends by setting the upload size to the number of records
        /// actually read.
        /// </summary>
        private void button_din_en_50530_simulation_day_up_download_Click(object sender, EventArgs e)
		{
			if (GlobalVar.boolDemoMode) return;		// Exit function in DEMO_MODE!

			byte[] SendBuf = null;
			byte[] RecBuf = null;
			byte[] ByteDataTemp = null;

			bool boolCmdSuccess = true;
			bool boolTimeout = false;
            uint index = 0;
            uint get_index = 0;
			ushort ushortCurrent = 0;
			ushort ushortVoltage = 0;
			double doubleCurrent = 0.0d;
            double doubleVoltage = 0.0d;
            float floatCurrent = 0.0f;
            float floatVoltage = 0.0f;
            uint time = 0;
			try
			{
				// Remote is switched on for every checked device, with argument 0xFF00. If that
				// fails, the method returns before any data is cleared.
				bool tSuccess = multi_remote_on_off_for_all_checked_devices(0xFF00);
				if (!tSuccess)
					return;

                Thread.Sleep(10);

                // Get the data count in device
                // 0003h, 2F17h, 0002h
                GlobalVar.set_pv_day_trend_mode_to_read(selected_device_index);
                // The count request is a fixed frame built from the hex string, which already
                // carries its check bytes.
                SendBuf = GlobalVar.ArabicNumStrToHexValue("00 03 2F 17 00 02 7D 0A");
                RecBuf = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, SendBuf);
                    // A missing reply, or a second byte above 16, is treated as an error reply.
                    // The method returns with the buffers untouched.
                    if ((RecBuf == null) || (RecBuf[1] > 16)) 
                    {
                        Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_up_download_Click(GET_FG_PV_DAY_DATA_COUNT) reply error!");
                        return;
                    }
                    // The four count bytes start at reply offset 3. They are reversed so that
                    // BitConverter on a little-endian host reads them big-endian: 00 00 01 2C
                    // gives 300.
                    ByteDataTemp = new byte[4];
                    for (int i = 0; i < 4; i++)
                        ByteDataTemp[i] = RecBuf[3 + i];
                    Array.Reverse(ByteDataTemp);
                    fg_din_en_50530_simulation_day_up_data_download_size = BitConverter.ToInt32(ByteDataTemp, 0);
                    // A count of 0 returns here, before the buffers are cleared or the loading
                    // window is shown.
                    if (fg_din_en_50530_simulation_day_up_data_download_size == 0)
                    {
                        Debug.WriteLine("### Multi ### DAY_UP There is no day UI data in device!");
                        return;
                    }



				// Clear buffer
                fg_din_en_50530_clear_day_data();

                //now start downloading -> set in loading process
                fg_din_en_50530_day_up_loading = true;
				// The loading index and the cancel flag are reset both in this form and in the
				// device info object before the window opens.
				fg_din_en_50530_day_up_data_loading_index = 0;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_up_data_loading_index(selected_device_index, fg_din_en_50530_day_up_data_loading_index);
				fg_din_en_50530_loading_cancel = false;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(selected_device_index, fg_din_en_50530_loading_cancel);

				fg_pv_show_loading_window(true, (uint)fg_din_en_50530_simulation_day_up_data_download_size);

				// Loop start
                for (uint i = 0; i < fg_din_en_50530_simulation_day_up_data_download_size; i++)
				{
                    // Each record waits 10 ms first. index is 1-based, so loop pass 0 fetches
                    // record 1, which is stored at array position 0.
                    Thread.Sleep(10);
                    index = i + 1;

					// Set index
					boolCmdSuccess = GlobalVar.write_multiple_register_data_uint32(selected_device_index, index, 12008);
					// A failed index write shows a message and breaks with boolCmdSuccess false,
					// which sends the code to the partial-result branch after the loop.
					if (!boolCmdSuccess)
					{
						Debug.WriteLine("### Multi ### DAY_UP Set MOD_ADDR_PV_DAY_TREND_INDEX error!");
						MessageBox.Show(GlobalVar.language_fg_err_set_index);
						break;
					}
					// The loading index is updated after each successful index write, both locally
					// and in the device info object.
					fg_din_en_50530_day_up_data_loading_index = (int)index;
					GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_up_data_loading_index(selected_device_index, fg_din_en_50530_day_up_data_loading_index);


					// DoEvents lets pending UI events run on this thread, so a cancel request can
					// set fg_din_en_50530_loading_cancel before it is checked just below.
					Application.DoEvents();
					if (fg_din_en_50530_loading_cancel)
					{
						// The message reports index - 1, the number of records completed before
						// this index was written.
						MessageBox.Show(GlobalVar.language_general_data_load_cancel + " " + (index - 1).ToString() + " " + GlobalVar.language_general_index_read + ".");
						break;
					}
                    // Get data
                    SendBuf = GlobalVar.ArabicNumStrToHexValue("00 03 2E DRASANEX 00 06 EC C5");
                    // The same fixed read frame is sent for every record. The device picks the
                    // record from the index written to register 12008 just above.
                    RecBuf = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, SendBuf);
                    // A second byte above 16 is treated as an error reply, as with the count
                    // request above. An error reply, or an echoed index other than the one just
                    // set, starts the retry loop, for up to 100 tries 10 ms apart.
                    if ((RecBuf == null) || (RecBuf[1] > 16)
                        || ((uint)((RecBuf[3] << 24) | (RecBuf[4] << 16) | (RecBuf[5] << 8) | RecBuf[6]) != index))
                    {
                        // retry for 1000ms: 100 * 10ms
                        for (int i_error = 0; i_error < 100; i_error++)
                        {
                            // Each retry resends the identical frame after 10 ms. Error replies
                            // just go to the next try.
                            Thread.Sleep(10);   // wait 10ms to retry send MODBUS
                            RecBuf = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, SendBuf);
                            if ((RecBuf == null) || (RecBuf[1] > 16))
                            {
                                Debug.WriteLine("### Multi ### day_up_download retry count = {0}!", i_error);
                                continue;
                            }
                            else // success
                            {
                                // The echoed index is taken from the reversed buffer at offset 8,
                                // which holds the same four reply bytes, 3 to 6, that the
                                // first-try test reads big-endian.
                                ByteDataTemp = new byte[4 * 3];
                                for (int j = 0; j < 4 * 3; j++)
                                    ByteDataTemp[j] = RecBuf[3 + j];
                                Array.Reverse(ByteDataTemp);
                                get_index = BitConverter.ToUInt32(ByteDataTemp, 8);
                                // A matching index leaves the retry loop with RecBuf holding the
                                // good reply, which is parsed again below.
                                if (index == get_index)
                                    break;
                                // A timeout is flagged only when the last try, number 99, returns
                                // a valid reply whose index still differs.
                                if (i_error == 99)
                                {
                                    boolTimeout = true;
                                    MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                                    break;
                                }
                            }
                        } // for (int i_error = 0; i_error < 100; i_error++)
                    } // if ((RecBuf == null) || (RecBuf[1] > 16))
                    // A timeout breaks out of the record loop, leading to the partial-result
                    // branch.
                    if (boolTimeout)
						break;

                    // On the retry path the bytes were already parsed once to check the index, and
                    // they are parsed again here from the same RecBuf. On the first-try path the
                    // echoed index was already compared in the test above.
                    ByteDataTemp = new byte[4 * 3];
                    // Reversing all 12 bytes turns the big-endian reply, whose first four bytes
                    // are the index, into a little-endian buffer. Time then sits at offset 0,
                    // current at 4, voltage at 6 and index at 8. Reply bytes 00 00 00 05 at
                    // offsets 3 to 6 become 05 00 00 00 at offset 8, which reads as 5.
                    for (int j = 0; j < 4 * 3; j++)
                        ByteDataTemp[j] = RecBuf[3 + j];
                    Array.Reverse(ByteDataTemp);

                    // Register|Data: Time(4)|Current(2)|Voltage(2)|Index(4)
                    time = BitConverter.ToUInt32(ByteDataTemp, 0);
                    ushortCurrent = BitConverter.ToUInt16(ByteDataTemp, 4);
                    ushortVoltage = BitConverter.ToUInt16(ByteDataTemp, 6);

                    // Raw register values are converted against the nominal voltage and current,
                    // then passed through the digit-point helper before they are stored.
                    doubleVoltage = GlobalVar.PercentValueToRealValue(ushortVoltage, multi_nominal_voltage);
                    floatVoltage = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, (float)doubleVoltage);

                    doubleCurrent = GlobalVar.PercentValueToRealValue(ushortCurrent, multi_nominal_current);
                    floatCurrent = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, (float)doubleCurrent);

                    get_index = BitConverter.ToUInt32(ByteDataTemp, 8);

                    // Copy data
                    array_fg_din_en_50530_simulation_day_up[index - 1].u = floatVoltage;
                    // Both arrays get the same voltage and time at position index - 1. The up
                    // array stores power as voltage times current, so 40 V and 2.5 A give 100. The
                    // ui array stores the current itself.
                    array_fg_din_en_50530_simulation_day_up[index - 1].p = floatVoltage * floatCurrent;
                    array_fg_din_en_50530_simulation_day_up[index - 1].time = (float)time;
                    array_fg_din_en_50530_simulation_day_ui[index - 1].u = floatVoltage;
                    array_fg_din_en_50530_simulation_day_ui[index - 1].i = floatCurrent;
                    array_fg_din_en_50530_simulation_day_ui[index - 1].time = (float)time;
                } // for (uint i = 0; i < fg_din_en_50530_simulation_day_up_data_download_size; i++)

				// The loading window is closed on success, cancel and failure alike. The catch
				// below closes it too.
				fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_up_data_download_size);

				// Full success needs no cancel, no failed index write and no timeout. In that case
				// index equals the record count, for example 300 after reading 300 records.
				if (!fg_din_en_50530_loading_cancel && boolCmdSuccess && !boolTimeout)
				{
					// The upload size and cycles are reset to the number of records read, and the
					// same count is passed to the copy step.
					fg_din_en_50530_reset_cycles_set_upload_size((int)index);

                    // Copy SAS up & et data to ui & et data when download
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)index);

					MessageBox.Show(GlobalVar.language_fg_download_data_success);
				}
				else
				{
					// On cancel or failure the current index was not read, so one is subtracted.
					// Cancelling right after writing index 5 keeps the 4 points already read.
					fg_din_en_50530_reset_cycles_set_upload_size((int)index - 1);

                    // Copy SAS up & et data to ui & et data when download
					fg_en50530_copy_day_setting_to_device_level_after_download((int)index - 1);
				}

				// The loading flag is cleared on both branches. If an exception occurs, the catch
				// clears it instead.
				fg_din_en_50530_day_up_loading = false;
			}
			catch
			{
				// Any exception shows the timeout message, closes the window and clears the flag.
				// The upload size and copy steps are skipped, so the arrays keep whatever was
				// filled before the failure.
				Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_up_download_Click() exception!");
				MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
				fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_up_data_download_size);
				fg_din_en_50530_day_up_loading = false;
			}
		}

		/// <summary>
		/// Loads a day profile from a text file. Each line gives one record: column 0 is ignored
		/// and columns 1 to 3 are parsed. The result combines the per-line checks with the final
		/// size and cycle check.
		/// </summary>
		private bool fg_din_en_50530_simulation_day_up_load_setup_from_file(string file_name)
		{
			float tVoltage = 0f;
			float tCurrent = 0f;
			float tPower = 0f;
			float tTime = 0f;
			string setup_string = "";
			string format_1st_parameter = "";

            // The upload size is reset and then incremented once per line read, so it counts
            // lines. Line n is stored at position n - 1.
            fg_en50530_struct.simulation_day_up_upload_size = 0;

			// The file is opened before the try, so a missing or locked file throws to the caller,
			// whose catch writes only a debug line.
			StreamReader reader = new StreamReader(File.OpenRead(file_name));
			try
			{
				fg_din_en_50530_clear_day_data();

				while (!reader.EndOfStream)
				{
					fg_en50530_struct.simulation_day_up_upload_size ++;
					setup_string = reader.ReadLine();
                    // The separator is chosen per line from that line's format, either comma or
                    // semicolon.
                    if (GlobalVar.get_config_file_format(setup_string))
						format_1st_parameter = ",";
					else
						format_1st_parameter = ";";
					// Each line needs at least four fields, otherwise indexing line_str[3] throws
					// into the catch below. Lines written by the save path end with a semicolon
					// and split into five fields.
					string[] line_str = setup_string.Split(format_1st_parameter.ToCharArray());
					// The OS decimal mark is normalised before float.Parse, so a file written with
					// the other mark still parses.
					line_str[1] = line_str[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
					line_str[2] = line_str[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
					line_str[3] = line_str[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

					tVoltage = float.Parse(line_str[1]);
					tCurrent = float.Parse(line_str[2]);
					tTime = float.Parse(line_str[3]);
					// The ui array's i field receives column 2 divided by column 1, or 0 when
					// either is 0. For example, 40 and 100 give 2.5.
					if ((0 == tVoltage) || (0 == tCurrent))
						tPower = 0.0f;
					else
						tPower = tCurrent / tVoltage;

					// Check load
					bool tLoad;
					// The range check runs on the raw parsed values, before time is raised to at
					// least 500. A failing line closes the file and returns false, leaving the
					// arrays partly filled.
					tLoad = GlobalVar.fg_din_en_50530_check_simulation_day_up_load(tVoltage, tCurrent, tTime, fg_en50530_struct, selected_device_index);
					if (tLoad == false)
                    {
                        reader.Close();
						return false;
                    }

					// Times under 500 are raised to 500, so 200 is stored as 500.
					if (tTime < 500f)
						tTime = 500f;

					// All the data are zero, but not the last line
					if (0.0f == tVoltage &&
						0.0f == tCurrent &&
						0.0f == tTime)
					{
						Debug.WriteLine("### Multi ### DAY_UP: All data are 0 in this setup line {0}!", fg_en50530_struct.simulation_day_up_upload_size);
					}
					else
					{
						// The up array stores the three parsed columns as they are. The ui array
						// shares the same voltage and time.
						array_fg_din_en_50530_simulation_day_up[fg_en50530_struct.simulation_day_up_upload_size - 1].u = tVoltage;
						array_fg_din_en_50530_simulation_day_up[fg_en50530_struct.simulation_day_up_upload_size - 1].p = tCurrent;
						array_fg_din_en_50530_simulation_day_up[fg_en50530_struct.simulation_day_up_upload_size - 1].time = tTime;

                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_up_upload_size - 1].u = tVoltage;
                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_up_upload_size - 1].i = tPower;
                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_up_upload_size - 1].time = tTime;
					}
				} // while (!reader.EndOfStream)
				reader.Close();

				// After every line passes, the result depends only on the final line count and the
				// configured cycle.
				bool tresult = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(fg_en50530_struct.simulation_day_up_upload_size, fg_en50530_struct.simulation_day_up_cycle);

				// The graph button is set from the line count whatever the size and cycle check
				// returned.
				fg_din_en_50530_check_data_size_enable_graph_button(fg_en50530_struct.simulation_day_up_upload_size);
				return tresult;
			}
			catch
			{
				// A parse or read failure shows the load error, closes the reader and returns
				// false.
				Debug.WriteLine("### Multi ### fg_din_en_50530_simulation_day_up_load_setup_from_file() exception!");
				MessageBox.Show(GlobalVar.language_fg_load_file_err);
				reader.Close();
				return false;
			}
		}

        /// <summary>
        /// Starts the open dialog in the public documents folder when no file is remembered. It
        /// uses the remembered file's folder and name when that file exists, and only its folder
        /// when it does not.
        /// </summary>
        private void button_din_en_50530_simulation_day_up_open_Click(object sender, EventArgs e)
		{
			try
			{
				if (("" == fg_din_en_50530_simulation_day_up_file_name))
				{
					openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
					openFileDialog_arbitrary.FileName = "";
				}
				else if (File.Exists(fg_din_en_50530_simulation_day_up_file_name))
				{
					openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_up_file_name);
					openFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_up_file_name);
				}
				else
				{
					openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_up_file_name);
					openFileDialog_arbitrary.FileName = "";
				}
				if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
				{
					// The file name and size are applied only when loading succeeded. A failed
					// load leaves the remembered name unchanged.
					bool result = fg_din_en_50530_simulation_day_up_load_setup_from_file(openFileDialog_arbitrary.FileName);

					if (result)
					{
						fg_refresh_data_display_for_simulation_day_up();

						fg_din_en_50530_simulation_day_up_file_name = openFileDialog_arbitrary.FileName;
						textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();
                        // The download size is set equal to the loaded size.
                        fg_en50530_struct.simulation_day_up_download_size = fg_en50530_struct.simulation_day_up_upload_size;

						// copy & send to device
						int device_index;
						// Sends the loaded profile to each checked and connected device in the
						// grid.
						foreach (DataGridViewRow r in dataGridView_multi.Rows)
						{
							// Scanning stops at the first row without a Tag. Rows tagged 9999 and
							// disconnected devices are skipped.
							if (r.Tag == null) break;

							device_index = (int)r.Tag;

							if (device_index == 9999) continue;

							if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                            // The first cell holds the check box. For checked rows, parameter 42
                            // is sent with the whole struct, and then the up array is copied to
                            // that device.
                            if (System.Convert.ToBoolean(r.Cells[0].Value))
                            {
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 42, fg_en50530_struct);
                                // Copy SAS up & et data to ui & et data when download
                                GlobalVar.mDeviceInfo.fg_en50530_copy_day_up_setting_to_device_level_when_download(device_index, array_fg_din_en_50530_simulation_day_up);
                            }
						}
					} // if (result)
				}
			}
			catch
			{
				Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_up_open_Click() exception!");
			}
		}

		/// <summary>
		/// Builds one semicolon-separated line per stored record, in the layout the loader reads
		/// back: row number, u, p, time, with a trailing semicolon. Row 1 with 40.5, 100 and 1000
		/// gives "1;40.5;100;1000;" once the decimal mark is the config one. The method returns
		/// false only if an exception occurs.
		/// </summary>
		private bool fg_din_en_50530_simulation_day_up_read_setupStructArray_to_string_array()
		{
			float tVoltage = 0f;
			float tCurrent = 0f;
			float tTime = 0f;
			string setup_string = "";

			try
			{
				// Only the first simulation_day_up_upload_size entries are converted. The string
				// array must be at least that long.
				for (int i = 0; i < fg_en50530_struct.simulation_day_up_upload_size; i++)
				{
					tVoltage = array_fg_din_en_50530_simulation_day_up[i].u;
					tCurrent = array_fg_din_en_50530_simulation_day_up[i].p;
					tTime = array_fg_din_en_50530_simulation_day_up[i].time;

                    string tNo = (i + 1).ToString();
                    string vVoltage = tVoltage.ToString();
                    string vCurrent = tCurrent.ToString();
                    string vTime = tTime.ToString();

                    // The decimal mark in each number is swapped to the config one, so the file
                    // does not depend on the current culture.
                    vVoltage = vVoltage.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    vCurrent = vCurrent.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    vTime = vTime.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    setup_string = tNo + ";" + vVoltage + ";" + vCurrent + ";" + vTime + ";";
                    array_din_en_50530_simulation_day_up_setup_string[i] = setup_string;
				}
			}
			catch
			{
				Debug.WriteLine("### Multi ### fg_din_en_50530_simulation_day_up_read_setupStructArray_to_string_array() exception!");
				return false;
			}
			return true;
		}

        /// <summary>
        /// Picks the save dialog's start folder and name in the same way as the open button. It
        /// then rebuilds the line strings and rewrites the chosen file with one line per record.
        /// </summary>
        private void button_din_en_50530_simulation_day_up_save_Click(object sender, EventArgs e)
		{
			try
			{
				if (("" == fg_din_en_50530_simulation_day_up_file_name))
				{
					saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
					saveFileDialog_arbitrary.FileName = "";
				}
				else if (File.Exists(fg_din_en_50530_simulation_day_up_file_name))
				{
					saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_up_file_name);
					saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_up_file_name);
				}
				else
				{
					saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_up_file_name);
					saveFileDialog_arbitrary.FileName = "";
				}
				if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
				{
					System.IO.Stream stream;
					// OpenFile creates the chosen file, and it is closed straight away. The path
					// is then remembered even if the stream was null.
					if ((stream = saveFileDialog_arbitrary.OpenFile()) != null)
						stream.Close();
					else
						Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_up_save_Click() error!");

					fg_din_en_50530_simulation_day_up_file_name = saveFileDialog_arbitrary.FileName;

					// Prepare data handled by user
					fg_din_en_50530_simulation_day_up_read_setupStructArray_to_string_array();

					// File.Create truncates the file before the writer opens it, so a longer
					// earlier file leaves no trailing lines.
					File.Create(saveFileDialog_arbitrary.FileName).Dispose();
					using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
					{
						// Exactly simulation_day_up_upload_size lines are written, taken from the
						// strings built just above.
						for (int i = 0; i < fg_en50530_struct.simulation_day_up_upload_size; i++)
							tw.WriteLine(array_din_en_50530_simulation_day_up_setup_string[i]);
						tw.Close();
					}
				}
			}
			catch
			{
				Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_up_save_Click() exception!");
			}
		}

        /// <summary>
        /// Each hover handler shows its localized hint in the shared tooltip, anchored to its own
        /// button.
        /// </summary>
        private void button_din_en_50530_simulation_day_up_download_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, this.button_din_en_50530_simulation_day_up_download);
        }

        private void button_din_en_50530_simulation_day_up_open_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, this.button_din_en_50530_simulation_day_up_open);
        }

        private void button_din_en_50530_simulation_day_up_save_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, this.button_din_en_50530_simulation_day_up_save);
        }

		/// <summary>
		/// Applies the percentage just stored in the struct. It shows the percentage, shows the
		/// scaled Pmpp, and derives Impp from Pmpp and Umpp. The value is sent to the device only
		/// while the function generator is not running.
		/// </summary>
		private void fg_din_en_50530_simulation_up_percent_radio_button_click_handeler()
		{
			try
			{
				string tStr;
				tStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_en50530_struct.simulation_up_percent);
				textBox_simulation_up_percent.Text = tStr;

				// The shown Pmpp is input_pmpp scaled by the percentage, so 200 W at 25 % shows 50
				// W.
				tStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp * fg_en50530_struct.simulation_up_percent / 100.0f);
				label_simulation_up_actual_pmpp_value.Text = tStr;

                // Impp is the scaled Pmpp divided by Umpp, so 200 W at 25 % and 40 V gives 1.25.
                // It is 0 when either Pmpp or Umpp is 0, which avoids dividing by zero.
                if (0.0f == fg_en50530_struct.input_umpp || 0.0f == fg_en50530_struct.input_pmpp)
                    fg_en50530_struct.simulation_up_percent_impp = 0.0f;
                else
                    fg_en50530_struct.simulation_up_percent_impp = fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100.0f) / fg_en50530_struct.input_umpp;

                // While running, the struct and display still change, but nothing is sent.
                if (!fg_is_running)
					fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
			}
			catch
			{
				Debug.WriteLine("### Multi ### fg_din_en_50530_simulation_up_percent_radio_button_click_handeler() exception!");
			}
		}

        /// <summary>
        /// Each preset radio button stores its own fixed percentage and then runs the shared
        /// handler above, which needs the value set first.
        /// </summary>
        private void radioButton_5_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 5f;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}

        private void radioButton_10_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 10f;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}

        private void radioButton_20_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 20f;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}

        private void radioButton_25_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 25f;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}

        private void radioButton_30_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 30f;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}

        private void radioButton_50_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 50f;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}

        private void radioButton_75_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 75f;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}

        private void radioButton_100_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 100f;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}

        #endregion
    }
}
