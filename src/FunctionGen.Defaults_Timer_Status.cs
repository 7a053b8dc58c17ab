/*
 * Fills the function generator's default parameter tables, polls device status on a timer to keep
 * the form in step with the device, and handles closing the form. On its first run, timer1_Tick
 * shows an optional warning and prepares the UI. It then forces the V, A and W presets to safe
 * values when the access mode allows it, and loads either the config file or the device's stored
 * settings. On every run the tick reads remote, running, access, operating-mode and state flags
 * from GlobalVar.mDeviceInfo. fg_refresh_ui_by_status_change compares them with the *_previous
 * fields and updates only what changed, and the tick then copies the current values into those
 * fields. fg_refresh_ui_by_status redraws everything without comparing, and
 * FunctionGen_FormClosing refuses to close during a run before saving, stopping logging and
 * releasing the device.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;


namespace Easy_Power
{
    public partial class FunctionGen : Form
    {

        /// <summary>
        /// Builds the default setup for every sequence type: sine, triangle, rectangle, trapezoid,
        /// ramp, arbitrary, DIN, EN 50530 day tables, sequence, MPPT, Sandia, battery and auto.
        /// Each loop allocates a new parameter object per slot, so slots that no loop reaches keep
        /// whatever the arrays held before. The whole body sits in one try block. An exception at
        /// any step skips every default after it, and the exception is only written to the debug
        /// output.
        /// </summary>
        private void fg_init_sequence_setup_struct()
        {
            try
            {
                // The device-side setup for this device index runs first. The local tables below
                // are then filled on top of it.
                GlobalVar.mDeviceInfo.fg_init_sequence_setup_struct(device_index);
                SinSeqSetupStruct_U.time = fg_minimum_time_ms; // Initial sequence time.
                SinSeqSetupStruct_I.time = fg_minimum_time_ms; // Initial sequence time.
                SinSeqSetupStruct_U.startFrequency = 1; // Avoid freq=0 at start!
                SinSeqSetupStruct_I.startFrequency = 1;

                SinSeqSetupStruct_temp = SinSeqSetupStruct_U;
                SinSeqSetupStruct_temp.mode_u = true;


                for (int x = 0; x < 2; x++) // Two for or-off packets
                {
                    arrayTriangleSeqSetupStruct_U[x] = new FGArbitraryParameters();
                    arrayTriangleSeqSetupStruct_U[x].time = fg_minimum_time_ms; // Initial sequence time.

                    arrayTriangleSeqSetupStruct_I[x] = new FGArbitraryParameters();
                    arrayTriangleSeqSetupStruct_I[x].time = fg_minimum_time_ms; // Initial sequence time.
                }
                // Arrays are reference types, so _temp and _U now share one array. Setting mode_u
                // on _temp[0] also sets it on _U[0]. The same sharing applies to the rectangle,
                // trapezoid, ramp, arbitrary and auto tables below.
                arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_U;
                arrayTriangleSeqSetupStruct_temp[0].mode_u = true; // Default mode = U

                for (int x = 0; x < 2; x++) // Two for or-off packets
                {
                    arrayRectangleSeqSetupStruct_U[x] = new FGArbitraryParameters();
                    arrayRectangleSeqSetupStruct_U[x].time = fg_minimum_time_ms; // Initial sequence time.
                                         
                    arrayRectangleSeqSetupStruct_I[x] = new FGArbitraryParameters();
                    arrayRectangleSeqSetupStruct_I[x].time = fg_minimum_time_ms; // Initial sequence time.
                }
                arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_U;
                arrayRectangleSeqSetupStruct_temp[0].mode_u = true; // Default mode = U

                for (int x = 0; x < 4; x++) // for-off packets
                {
                    arrayTrapezoidSeqSetupStruct_U[x] = new FGArbitraryParameters();
                    arrayTrapezoidSeqSetupStruct_U[x].time = fg_minimum_time_ms; // Initial sequence time.

                    arrayTrapezoidSeqSetupStruct_I[x] = new FGArbitraryParameters();
                    arrayTrapezoidSeqSetupStruct_I[x].time = fg_minimum_time_ms; // Initial sequence time.
                }
                arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_U;
                arrayTrapezoidSeqSetupStruct_temp[0].mode_u = true; // Default mode = U


                // The ramp uses three entries. Entries 0 and 1 keep the minimum time, and entry 2
                // is overwritten as the hold segment.
                for (int x = 0; x < 3; x++)
                {
                    arrayRampSeqSetupStruct_U[x] = new FGArbitraryParameters();
                    arrayRampSeqSetupStruct_U[x].time = fg_minimum_time_ms; // Initial sequence time.

                    arrayRampSeqSetupStruct_I[x] = new FGArbitraryParameters();
                    arrayRampSeqSetupStruct_I[x].time = fg_minimum_time_ms; // Initial sequence time.

                    if (2 == x) // For hold time
                    {
                        arrayRampSeqSetupStruct_U[x].time = 36000000; // Means infinit
                        arrayRampSeqSetupStruct_I[x].time = 36000000;
                    }
                }
                arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_U;
                arrayRampSeqSetupStruct_temp[0].mode_u = true; // Default mode = U


                // Fills the first 99 arbitrary entries for both U and I. Only entry 0 receives the
                // sequence range 1 to 1, so by default a single point is defined.
                for (int x = 0; x < 99; x++)
                {
                    arrayArbSeqSetupStruct_U[x] = new FGArbitraryParameters();
                    arrayArbSeqSetupStruct_U[x].time = fg_minimum_time_ms; // Initial sequence time.

                    arrayArbSeqSetupStruct_I[x] = new FGArbitraryParameters();
                    arrayArbSeqSetupStruct_I[x].time = fg_minimum_time_ms; // Initial sequence time.
                }
                arrayArbSeqSetupStruct_U[0].sequence_number = 1;
                arrayArbSeqSetupStruct_U[0].start_sequence_num = 1;
                arrayArbSeqSetupStruct_U[0].end_sequence_num = 1;

                arrayArbSeqSetupStruct_I[0].sequence_number = 1;
                arrayArbSeqSetupStruct_I[0].start_sequence_num = 1;
                arrayArbSeqSetupStruct_I[0].end_sequence_num = 1;

                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U;
                arrayArbSeqSetupStruct_temp[0].mode_u = true; // Default mode = U



                // Only the U table gets DIN entries. Each segment's endOffset equals the next
                // segment's startOffset: 12→4.5, 4.5→4.5, 4.5→6, 6→6, 6→12, 12→12. The profile
                // therefore has no step between segments, and it ends at the 12 it started from.
                for (int x = 0; x < 6; x++) // for-slope packets
                    arrayDinSeqSetupStruct_U[x] = new FGArbitraryParameters(); // Dynamic allocation of struct object! Please be careful!

                // 6 sequences for a DIN test.
                // P=12%, Ca=4.5%, t=5ms
                arrayDinSeqSetupStruct_U[0].startOffset = 12.0f;
                arrayDinSeqSetupStruct_U[0].endOffset = 4.5f;
                arrayDinSeqSetupStruct_U[0].time = 5;

                // P=4.5%, t=15ms
                arrayDinSeqSetupStruct_U[1].startOffset = 4.5f;
                arrayDinSeqSetupStruct_U[1].endOffset = 4.5f;
                arrayDinSeqSetupStruct_U[1].time = 15;

                // P=4.5%, Re=6%, t=5ms
                arrayDinSeqSetupStruct_U[2].startOffset = 4.5f;
                arrayDinSeqSetupStruct_U[2].endOffset = 6.0f;
                arrayDinSeqSetupStruct_U[2].time = 5;

                // P=6%, t=125ms  (75% from 12% to 4.5%+10ms, 25% from 4.5% to 6% + 115ms)
                arrayDinSeqSetupStruct_U[3].startOffset = 6.0f;
                arrayDinSeqSetupStruct_U[3].endOffset = 6.0f;
                arrayDinSeqSetupStruct_U[3].time = 125; // 75% from 12% to 4.5%+10ms, 25% from 4.5% to 6% + 115ms

                // P=6%, Re=12%, t=10ms
                arrayDinSeqSetupStruct_U[4].startOffset = 6.0f;
                arrayDinSeqSetupStruct_U[4].endOffset = 12.0f;
                arrayDinSeqSetupStruct_U[4].time = 10;

                // P=12%, t=100ms
                arrayDinSeqSetupStruct_U[5].startOffset = 12.0f;
                arrayDinSeqSetupStruct_U[5].endOffset = 12.0f;
                arrayDinSeqSetupStruct_U[5].time = 0.1f;

                // Shares the DIN array with _U, as with the other _temp assignments.
                arrayDinSeqSetupStruct_temp = arrayDinSeqSetupStruct_U;

                // Fills 100000 entries in each of the three day-simulation tables (UI, ET, UP)
                // with time 500. That matches the simulation_day_*_time value of 500 set below, so
                // table entries and the struct default agree.
                for (int x = 0; x < 100000; x++) // Initialize the struct array.
                {
                    array_fg_din_en_50530_simulation_day_ui[x] = new FgSimulationDayUi();
                    array_fg_din_en_50530_simulation_day_ui[x].time = 500;

                    array_fg_din_en_50530_simulation_day_et[x] = new FgSimulationDayEt();
                    array_fg_din_en_50530_simulation_day_et[x].time = 500;

                    array_fg_din_en_50530_simulation_day_up[x] = new FgSimulationDayUp();
                    array_fg_din_en_50530_simulation_day_up[x].time = 500;
                }


                // EN 50530 defaults. ffu is used again in timer1_Tick, where the preset voltage is
                // computed as input_umpp / ffu. The 0.8 default therefore turns an Umpp of 40 into
                // a preset of 50.
                fg_en50530_struct.enable_interpolation = false;
                fg_en50530_struct.technology = 1;
                fg_en50530_struct.input_mode = 0; // UI

                fg_en50530_struct.simulation_mode = 1; // Manual
                fg_en50530_struct.ffu = 0.8f;
                fg_en50530_struct.ffi = 0.9f;
                fg_en50530_struct.cu = 0.08593f; // 8.593%/K
                fg_en50530_struct.cr = 0.0001088f; // 0.01088%/K
                fg_en50530_struct.cg = 0.002514f; // 0.2514%/K
                fg_en50530_struct.alpha = 0.0004f; // 0.04%/W/sqm
                fg_en50530_struct.beta = -0.004f; // -0.4%/K
                fg_en50530_struct.simulation_e = 1000; // W/sqm
                fg_en50530_struct.simulation_t = 25; // Deg. C
                fg_en50530_struct.simulation_up_percent = 100; // 100%

                // Each of the three day tables starts with cycle, index and upload size of 1 and a
                // time of 500. Together with the *_time_unit_sec flags set false below, this
                // describes a one-entry table.
                fg_en50530_struct.simulation_day_ui_cycle = 1;
                fg_en50530_struct.simulation_day_ui_index = 1;
                fg_en50530_struct.simulation_day_ui_upload_size = 1;
                fg_en50530_struct.simulation_day_ui_time = 500;

                fg_en50530_struct.simulation_day_et_cycle = 1;
                fg_en50530_struct.simulation_day_et_index = 1;
                fg_en50530_struct.simulation_day_et_upload_size = 1;
                fg_en50530_struct.simulation_day_et_time = 500;

                fg_en50530_struct.simulation_day_up_cycle = 1;
                fg_en50530_struct.simulation_day_up_index = 1;
                fg_en50530_struct.simulation_day_up_upload_size = 1;
                fg_en50530_struct.simulation_day_up_time = 500;


                fg_en50530_struct.start_stop_efficiency_by_user = false;


                fg_en50530_struct.simulation_day_ui_time_unit_sec = false;
                fg_en50530_struct.simulation_day_et_time_unit_sec = false;
                fg_en50530_struct.simulation_day_up_time_unit_sec = false;



                // The sequence table gets 100 entries with time 1, unlike the other tables, which
                // use fg_minimum_time_ms. Entry 0 carries the range 1 to 100 and zero cycles.
                for (int x = 0; x < 100; x++) // For-off packets
                {
                    arraySequenceSeqSetupStruct[x] = new FGSequenceParameters();
                    arraySequenceSeqSetupStruct[x].time = 1; // Initial sequence time.
                }

                arraySequenceSeqSetupStruct[0].cycles = 0; // Initial value
                arraySequenceSeqSetupStruct[0].start_sequence_num = 1;
                arraySequenceSeqSetupStruct[0].end_sequence_num = 100;
                arraySequenceSeqSetupStruct[0].sequence_number = 1;

                // Copies the form's current XY-table mode, source/sink choice and file name into
                // the setup struct. Later changes to those fields are not reflected here until
                // they are copied again.
                XyTableSeqSetupStruct.mode_u = fg_xyTable_mode_ui;
                XyTableSeqSetupStruct.source_sink = fg_xyTable_iu_source_sink;
                XyTableSeqSetupStruct.file_name = fg_xyTable_file_name;
                PvTableSeqSetupStruct.irradiance = 100; // Initial setting is 100%

                // The discharge power limit takes fg_nominal_power as it stands when this runs.
                // Both discharge structs therefore depend on the nominal power having been read
                // first.
                fg_bat_static_discharge_struct.power_limit = fg_nominal_power; // Use W limit only.
                fg_bat_static_discharge_struct.capacity = 99999;
                fg_bat_static_discharge_struct.log_interval = 500; // ms
                
                fg_bat_dynamic_discharge_struct.power_limit = fg_nominal_power;
                fg_bat_dynamic_discharge_struct.capacity = 99999;
                fg_bat_dynamic_discharge_struct.log_interval = 500; // ms

                fg_bat_static_charge_struct.capacity = 99999;
                fg_bat_static_charge_struct.log_interval = 500; // ms

                fg_bat_dynamic_test_struct.capacity = 99999;
                fg_bat_dynamic_test_struct.log_interval = 500; // ms
                fg_bat_dynamic_test_struct.cycles = 1;

                // All four MPPT structs get a 5-second interval. Only the fourth also gets a
                // sequence range (1 to 100) and a starting sequence number.
                fg_mppt1_struct.interval = 5; // In seconds.
                fg_mppt2_struct.interval = 5; // In seconds.
                fg_mppt3_struct.interval = 5; // In seconds.
                fg_mppt4_struct.interval = 5; // In seconds.
                fg_mppt4_struct.start = 1;
                fg_mppt4_struct.end = 100;
                fg_mppt4_struct.sequence_num = 1;

                // Sandia defaults start with the fill factor and the advanced options disabled.
                // Reference and actual irradiance and temperature are equal, so no correction
                // applies until the user changes them.
                fg_sandia_struct.use_ff = false;
                fg_sandia_struct.enable_advanced = false;
                fg_sandia_struct.ff = 0.78f; // 78%
                fg_sandia_struct.beta = -0.38f; // -38%
                fg_sandia_struct.irradiance_ref = 1000; // W/sqm
                fg_sandia_struct.irradiance = 1000; // W/sqm
                fg_sandia_struct.temperature_ref = 25; // Deg. C
                fg_sandia_struct.temperature = 25; // Deg. C


                for (int x = 0; x < 4000; x++) // For-off packets
                {
                    arrayAutoSetupStruct_U[x] = new FGArbitraryParameters();
                    arrayAutoSetupStruct_U[x].time = fg_minimum_time_ms; // Initial sequence time.
                }

                arrayAutoSetupStruct_U[0].mode_u = true; // Initial profile is U
                arrayAutoSetupStruct_U[0].start_sequence_num = 1; // Initial value
                arrayAutoSetupStruct_U[0].end_sequence_num = 1; // Initial value
                arrayAutoSetupStruct_U[0].sequence_number = 1;
                arrayAutoSetupStruct_U[0].auto_mode = 0; // Initial is adjust
                arrayAutoSetupStruct_U[0].auto_test = 0;
                arrayAutoSetupStruct_U[0].auto_v_range = 0; // Initial is low range
                arrayAutoSetupStruct_U[0].auto_seq_type = 6; // Initial is triangle
            }
            catch
            {
                // Swallowing the exception leaves the tables partly initialised. Any slot not yet
                // allocated keeps its prior content.
                Debug.WriteLine("### FG ### fg_init_sequence_setup_struct() exception!");
            }
        }





        /// <summary>
        /// Decides whether the form may close and, if so, shuts the session down in a fixed order.
        /// It first refuses during a run, then may switch the output off, saves config, confirms
        /// stopping the log, and finally releases the device and chart. Setting e.Cancel at either
        /// refusal keeps the form open. An exception is logged and does not cancel, so the form
        /// still closes.
        /// </summary>
        private void FunctionGen_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                // Closing is refused outright while the generator runs. The user must stop the run
                // first, and no device commands are sent in this case.
                if (fg_is_running)
                {
                    MessageBox.Show(GlobalVar.language_fg_stop_then_close);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // A disconnected device gets no commands here. Sending them would only fail,
                    // and the rest of the close sequence still runs.
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                    {
                        Debug.WriteLine("### FG ### Device is disconnected when closing winform!");
                    }
                    else
                    {
                        // If remote off, remote status will always set after reconnection
                        if(fg_access_mode == 0 || fg_access_mode == 1)
                        {
                            // nothing to do.
                        }
                        else
                        {
                            // Close the output.
                            GlobalVar.send_remote_command(device_index, 0xFF00);
                            // The remote command is sent first, followed by a 10 ms pause, before
                            // the output-off command. Output is then switched off, and every FG
                            // mode is cleared, only when the access mode is neither 0 nor 1.
                            Thread.Sleep(10);
                            GlobalVar.send_output_command(device_index, 0);
                            fg_set_all_mode_off();
                        } 
                    }
                }

                // Config is saved only when the config file already exists and loading at start is
                // enabled. Both the save and the output shutdown happen before the logging prompt
                // below, so cancelling there leaves them in effect.
                if (File.Exists(GlobalVar.fg_config_path) && GlobalVar.load_config_when_start_fg)
                {
                    fg_write_config_path_to_cmd_ini();
                    fg_write_setting_to_config_file();           
                }


                // Force stop logging and save file path and interval time.
                SeqLogParameter tempStruct = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                // Refreshes the local flag from the device's log structure, because logging may
                // have started or stopped outside this form.
                logging_is_running = tempStruct.log_is_running;
                if (logging_is_running)
                {
                    // Answering No cancels the close, which leaves logging running. Yes stops
                    // logging and lets the close proceed.
                    if (MessageBox.Show(GlobalVar.language_fg_logging_close_or_not, "", MessageBoxButtons.YesNo) ==
                            System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        if(logging_is_running)
                            stop_logging();
                    }
                }


                // The device is marked as not shown before closeDevice runs. The chart form is
                // closed afterwards, and the global open flag is cleared last.
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                GlobalVar.mDeviceInfo.closeDevice(device_index);

                if (my_Graph_Dynamic != null)
                    my_Graph_Dynamic.Close(); // Close chart form, and thread will be aborted.

                GlobalVar.function_generator_open = false;              
            }
            catch
            {
                // Any exception skips the remaining cleanup steps. Because e.Cancel is not set on
                // this path, the form still closes.
                Debug.WriteLine("### FG ### FunctionGen_FormClosing() exception!");
            }
        }







        /// <summary>
        /// Writes safe presets to the device. Voltage and current are set to 0 and power to its
        /// full nominal value. Each target goes through GlobalVar.RealValueToPercentValue with the
        /// matching nominal value and write_single_register at a fixed address. A failed write is
        /// retried once, and the retry result is not checked. The method finishes by reading the
        /// presets back and showing them.
        /// </summary>
        private void fg_set_V_A_W_for_safety()
        {
            try
            {
                byte[] tempPassword = new byte[512];
                float temp = 0;
                UInt16 value = 0; // For the start/stop command
                float temp_set_real = 0;
                UInt16 temp_set_percent = 0;

                bool isOk = false;

                // For PCR 32P @2019-09-16, support negative output. Set V to 0 after UIR changed.
                temp_set_real = 0;
                // The second argument to RealValueToPercentValue is the nominal voltage the real
                // value is scaled against. Address 500 is the target, as the debug message for a
                // failed V write shows.
                temp = fg_nominal_voltage;
                value = 500; // When output start/stop or remote on changed.
                temp_set_percent = GlobalVar.RealValueToPercentValue(temp_set_real, temp);
                isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                // Only one resend is made. Its result is not checked, so the sequence moves on
                // even if both attempts failed.
                if (false == isOk)
                {
                    // Resend
                    Debug.WriteLine("### FG ### Can not set V to 0! Resend!");
                    isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                }

                temp_set_real = 0;
                temp = fg_nominal_current;
                value = 501;
                temp_set_percent = GlobalVar.RealValueToPercentValue(temp_set_real, temp);
                isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                if (false == isOk)
                {
                    // Resend
                    Debug.WriteLine("### FG ### Can not set A to 0! Resend!");
                    isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                }


                // Power is written as nominal over nominal rather than 0. That leaves the power
                // limit at its maximum, while V and A stay at zero.
                temp_set_real = fg_nominal_power;
                temp = fg_nominal_power;
                value = 502;
                temp_set_percent = GlobalVar.RealValueToPercentValue(temp_set_real, temp);
                isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                if (false == isOk)
                {
                    // Resend
                    Debug.WriteLine("### FG ### Can not set W to maximum! Resend!");
                    isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                }


                // Only devices with negative support get the sink registers 499 (current, 0) and
                // 498 (power, nominal). These use the same single-retry pattern.
                if (fg_psb_negative_support)
                {
                    temp_set_real = 0;
                    temp = fg_nominal_current;
                    value = 499;
                    temp_set_percent = GlobalVar.RealValueToPercentValue(temp_set_real, temp);
                    isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                    if (false == isOk)
                    {
                        // Resend
                        Debug.WriteLine("### FG ### Can not set A sink to 0! Resend!");
                        isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                    }


                    temp_set_real = fg_nominal_power;
                    temp = fg_nominal_power;
                    value = 498;
                    temp_set_percent = GlobalVar.RealValueToPercentValue(temp_set_real, temp);
                    isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                    if (false == isOk)
                    {
                        // Resend
                        Debug.WriteLine("### FG ### Can not set W sink to maximum! Resend!");
                        isOk = GlobalVar.write_single_register(device_index, temp_set_percent, value);
                    }
                }



                // Read preset status and show it.
                GlobalVar.mDeviceInfo.read_device_preset(device_index);
                // The presets are read back from the device after writing, so the textboxes show
                // what the device holds, not what was sent.
                fg_refresh_preset_value_text();
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_set_V_A_W_for_safety() exception!");
            }
        }







        /// <summary>
        /// Periodic handler that does one-time startup work on its first tick and status polling on
        /// every tick. The timer is switched off while the handler works and switched back on at
        /// the end, so ticks never overlap. This matters because the handler can block in
        /// ShowDialog, MessageBox and Thread.Sleep. The exception path also switches the timer back
        /// on, so polling continues after a failure.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool isOK = true;
            try
            {
                // Returns before touching the timer, so it keeps ticking and checks again next
                // time. Nothing else runs while the search is active.
                if (GlobalVar.search_with_open_function)
                    return;

                if (true == timer1_first_tick)
                {
                    // The timer is disabled for the whole first-tick setup. Without this, the
                    // modal warning dialog and the sleeps below would let further ticks queue up
                    // or re-enter.
                    timer1.Enabled = false;

                    if (GlobalVar.show_fg_warning_load)
                    {
                        mFunctionGen_Warning_Load = new FunctionGen_Warning_Load();
                        mFunctionGen_Warning_Load.ShowDialog(); // Blocking function until dialog closed.
                    }

                    fg_set_UIR_enable(false);
                    labDevice.Focus();

                    // Loads the master/slave state into both the current and previous fields. The
                    // first status comparison then sees no change and does not refresh
                    // master/slave needlessly.
                    if (fg_master_slave_adv_support)
                    {
                        fg_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                        fg_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                        fg_ms_enable_previous = fg_ms_enable;
                        fg_ms_mode_previous = fg_ms_mode;
                    }


                    fg_init_ui();
                    // The access mode read here decides below whether safe presets may be written.
                    fg_access_mode = GlobalVar.mDeviceInfo.getAccessMode(device_index);

                    // Set V,A,W value for safety.
                    if ((false == fg_config_read_ok) && (1 != fg_access_mode))
                    {

                        // This block runs only when no config was read and the access mode isn't
                        // 1. If remote is already on, the presets are written directly when the
                        // mode permits. Otherwise remote is requested first.
                        fg_remote_on = GlobalVar.get_remote_on(device_index);
                        if (fg_remote_on)
                        {
                            // The access modes that allow writing differ by connection: mode 3 for
                            // connect type 1, and modes 6 and 18 to 23 for every other connect
                            // type.
                            if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 1) // Hard Com -----------
                            {
                                if (3 == fg_access_mode)
                                    fg_set_V_A_W_for_safety();
                            }
                            else // USB or LXI
                            {
                                switch (fg_access_mode)
                                {
                                    case 6:
                                    case 18:
                                    case 19:
                                    case 20:
                                    case 21:
                                    case 22:
                                    case 23:
                                        fg_set_V_A_W_for_safety();
                                        break;
                                    default:
                                        break;
                                }
                            }
                           
                        }
                        else // Local!
                        {
                            // Write W,V,A. Wait for respond
                            // Then Remote ON. Wait for respond
                            // Then Read Status until sucess
                            for (int i = 0; i < 3; i++)
                            {
                                // Enable Remote
                                isOK = GlobalVar.send_remote_command(device_index, 0xFF00);
                                // After each remote request there is a 100 ms pause, so the device
                                // can take the command before its access mode is read again.
                                Thread.Sleep(100);
                                fg_access_mode = GlobalVar.mDeviceInfo.getAccessMode(device_index);

                                if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 1) // Hard Com -----------
                                {
                                    // For connect type 1, reaching mode 3 writes the presets and
                                    // leaves the loop. If mode 3 never appears, all three attempts
                                    // are made and no presets are written.
                                    if (3 == fg_access_mode) // Hard local, jump out!
                                    {
                                        fg_set_V_A_W_for_safety();
                                        break;
                                    }
                                }
                                else // USB or LXI
                                {
                                    // Here the break exits only the switch, not the for loop. On
                                    // these connections all three attempts always run, and the
                                    // safety presets are written on every attempt whose mode
                                    // matches.
                                    switch (fg_access_mode)
                                    {
                                        case 6:
                                        case 18:
                                        case 19:
                                        case 20:
                                        case 21:
                                        case 22:
                                        case 23:
                                            fg_set_V_A_W_for_safety();
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                
                            }


                            
                        }


                    }


                    // Read preset resistance for Battery test.
                    fg_bat_static_discharge_struct.resistance = GlobalVar.mDeviceInfo.getPresetResistance(device_index);

                    // Load CMD.txt
                    checkBox_fg_load_config.Checked = GlobalVar.load_config_when_start_fg;
                    // Either the config file is loaded or settings come from the device data
                    // structure, never both. The checkbox is synced first so the UI shows the
                    // setting in use.
                    if (GlobalVar.fg_config_path != "" && (GlobalVar.load_config_when_start_fg == true))
                    {
                        fg_config_load();
                    }
                    else
                    {
                        fg_read_setting_from_device_data_structure(); // Read from Device Data structure
                    }
                    // The sequence data is displayed after the settings source has filled it.
                    fg_init_sequence_setup_data_display();


                    // Preset voltage for EN 50530 from Umpp and FFu.
                    if (0 != fg_en50530_struct.input_umpp)
                    {
                        // Example: input_umpp 40 with the default ffu 0.8 gives a preset of 50. A
                        // zero Umpp skips this step and leaves the preset voltage unchanged.
                        float temp_voltage = fg_en50530_struct.input_umpp / fg_en50530_struct.ffu;
                        fg_set_preset_voltage(temp_voltage); // Set and refresh value in textbox.
                    }


                    // Cleared only at the end, so an exception during setup makes the next tick
                    // repeat the whole first-tick sequence.
                    timer1_first_tick = false;
                }




                // Also disables the timer on ordinary ticks, so the status reads and UI refresh
                // below cannot overlap with another tick.
                timer1.Enabled = false; // Disable timer when use thread read.

                // While the device is loading a command, the tick skips polling and only switches
                // the timer back on.
                if (GlobalVar.mDeviceInfo.getFgIsLoadingCmd(device_index))
                {
                    timer1.Enabled = true;
                    return;
                }

                // All status flags are read together before any UI work. The refresh method then
                // compares this snapshot with the *_previous fields.
                fg_remote_on = GlobalVar.get_remote_on(device_index);
                fg_is_running = GlobalVar.mDeviceInfo.getFgIsRunning(device_index);
                fg_access_mode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                fg_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                fg_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                if (fg_device_10000_support)
                {
                    fg_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    fg_semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                }

                if (fg_master_slave_adv_support)
                {
                    fg_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                    fg_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                }

                // Runs before the disconnect check, so logging status is updated on every tick.
                fg_logging_update_button_and_status(); // Update logging status and stop logging if disconnect.

                // On disconnect, logging and the running generator are stopped, and the UI shows
                // the disconnected state. The handler then returns without switching timer1 back
                // on or updating the previous fields, so polling stops from this point.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    if (logging_is_running)
                    {
                        Debug.WriteLine("### FG ### Stop logging for disconnection!");
                        stop_logging();
                    }

                    if (fg_is_running)
                    {
                        Debug.WriteLine("### FG ### Stop fg for disconnection!");
                        fg_stop_handler();
                    }

                    fg_refresh_ui_by_status_change();
                    return;
                }

                // The refresh must run before the copies below. It needs the previous values from
                // the last tick to detect changes, and copying first would make every comparison
                // equal.
                fg_refresh_ui_by_status_change();

                fg_access_mode_previous = fg_access_mode;
                fg_remote_on_previous = fg_remote_on;
                fg_op_mode_previous = fg_op_mode;
                fg_device_state_previous = fg_device_state;
                fg_is_running_previous = fg_is_running;
                fg_ms_enable_previous = fg_ms_enable;
                fg_ms_mode_previous = fg_ms_mode;
                if (fg_device_10000_support)
                {
                    fg_device_state_2_previous = fg_device_state_2;
                    fg_semi_f47_active_previous = fg_semi_f47_active;
                }

                // Polling resumes only after the refresh and the snapshot copy are complete.
                timer1.Enabled = true;
            }
            catch
            {
                // The timer is switched back on here too. A single failing tick then does not stop
                // polling for good.
                System.Diagnostics.Debug.WriteLine("### FG Timer ### timer1_Tick() exception!");
                timer1.Enabled = true;
            }
        }








        /// <summary>
        /// Updates the form from the status snapshot taken in timer1_Tick. Most blocks run only
        /// when a field differs from its *_previous value. The preset text, the animated running
        /// label and the per-feature refresh run on every call. It relies on the caller updating
        /// the previous fields afterwards. If it didn't, each change would be handled again on
        /// every tick.
        /// </summary>
        private void fg_refresh_ui_by_status_change()
        {
            try
            {
                // The disconnect case updates controls and shows a message box, then returns, so
                // none of the change checks below run.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    fg_enable_ui_items_by_fg_and_remote_status();
                    fg_set_input_mode_by_remote_and_status();
                    label_Mode.Text = GlobalVar.language_general_off;
                    MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                    return;
                }



                fg_access_mode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                label_Access.Text = GlobalVar.get_access_string(fg_access_mode);


                if (fg_master_slave_adv_support)
                {
                    // A change in slave count means the device's nominal values have changed. They
                    // are re-read and the flag is cleared, so the spec header is rebuilt only once
                    // per change.
                    bool isChange_nominal_value = GlobalVar.mDeviceInfo.getSlaveCountChange(device_index);
                    if (true == isChange_nominal_value)
                    {
                        GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);

                        // Cancel change flag
                        GlobalVar.mDeviceInfo.setSlaveCountChange(device_index, false);

                        // Refresh
                        labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                    }

                    // A change in master/slave enable or mode triggers this refresh of the status
                    // row. The same comparison is made again further down for the device reads.
                    if (fg_ms_enable != fg_ms_enable_previous || fg_ms_mode != fg_ms_mode_previous)
                    {
                        // Refresh
                        fg_refresh_master_slave_status();
                    }
                }
                else
                    label_MS_Mode.Text = "N/A";






                // The remote button shows the opposite action: Remote off while remote is on. The
                // on/off buttons and the input fields follow the new remote state.
                if(fg_remote_on_previous != fg_remote_on)
                {
                    // Refresh remote status.
                    if(fg_remote_on)
                        button_remote.Text = GlobalVar.language_terminal_remote_off;
                    else
                        button_remote.Text = GlobalVar.language_terminal_remote_on;

                    fg_set_button_on_off_enable(); // Set On/Off button enable or not

                    
                    fg_enable_ui_items_by_fg_and_remote_status();
                    fg_set_input_mode_by_remote_and_status();
                }


                // A true fg_op_mode shows UIR, and the R-mode button then offers Off. A false
                // value shows UIP, and the button offers On.
                if(fg_op_mode_previous != fg_op_mode)
                {
                    if (fg_op_mode)
                        label_OP_Mode.Text = GlobalVar.language_general_uir;
                    else
                        label_OP_Mode.Text = GlobalVar.language_general_uip;

                    // Refresh UI
                    fg_set_input_mode_by_remote_and_status();
                    if (fg_op_mode)
                        button_Rmode_onoff.Text = GlobalVar.language_general_off;
                    else
                        button_Rmode_onoff.Text = GlobalVar.language_general_on;
                }

                if ((fg_device_state_previous != fg_device_state))
                {
                    // A state value with any bit inside mask 0x3FFF8000 set uses the
                    // acknowledge-alarm display when alarm detection is set for this device.
                    // Otherwise the plain on/off LED display is used.
                    if ((fg_device_state & 0x3FFF8000u) > 0)
                    {
                        if (GlobalVar.is_alarm_set_for_detection(device_index))
                            show_ack_alarm_without_led();
                        else
                            show_on_off_with_led();
                    }
                    else
                    {
                        show_on_off_with_led();
                    }

                    label_Mode.Text = GlobalVar.get_device_mode(device_index);
                    label_Error.Text = GlobalVar.get_device_error(device_index);
                }


                if (fg_device_10000_support)
                {
                    if ((fg_device_state_2_previous != fg_device_state_2))
                    {
                        // The XOR is true when the F47 flag differs from the last tick. For
                        // example, true ^ false = true, while true ^ true = false. This check runs
                        // only when state 2 itself changed.
                        if ((fg_device_state_2 & 0x03) > 0 || (fg_semi_f47_active ^ fg_semi_f47_active_previous))
                        {
                            if (GlobalVar.is_alarm_set_for_detection(device_index))
                                show_ack_alarm_without_led();
                            else
                                show_on_off_with_led();
                        }
                        else
                        {
                            show_on_off_with_led();
                        }

                        label_Mode.Text = GlobalVar.get_device_mode(device_index);
                        label_Error.Text = GlobalVar.get_device_error(device_index);
                    }

                    // A change of the F47 flag, in either direction, re-reads the nominal values
                    // and warns that the power rating changed.
                    if (fg_semi_f47_active_previous != fg_semi_f47_active)
                    {
                        GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);

                        MessageBox.Show(GlobalVar.language_general_warning_semi_power_rating_change);
                    }
                }

                // Access modes 0 and 1 both disable the start button. Leaving mode 1 enables the
                // remote button again, which fg_refresh_ui_by_status disables while in mode 1.
                if (fg_access_mode_previous != fg_access_mode)
                {
                    if (1 == fg_access_mode) // Disable remote button
                        fg_disable_start_button();
                    if(0==fg_access_mode) // Not allow access.
                        fg_disable_start_button();
                    if (1 == fg_access_mode_previous)
                        button_remote.Enabled = true;

                    fg_refresh_master_slave_status(); // Last row under menu bar.
                    label_Access.Text = GlobalVar.get_access_string(fg_access_mode);
                }




                // Preset
                fg_refresh_value_text();





                if (fg_master_slave_adv_support)
                {
                    // The earlier block already cleared this flag in the same call. This branch
                    // therefore acts only if the flag was set again in between.
                    bool isChange = GlobalVar.mDeviceInfo.getSlaveCountChange(device_index);
                    if (true == isChange)
                    {
                        // Read all nominal values!
                        GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);

                        // Cancel change flag
                        GlobalVar.mDeviceInfo.setSlaveCountChange(device_index, false);

                        // Refresh
                        labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                    }

                    if (fg_ms_enable != fg_ms_enable_previous || fg_ms_mode != fg_ms_mode_previous)
                    {
                        // The master-ready check runs only when the device is enabled as master.
                        // Status, presets and nominal-related values are then re-read, so limits
                        // and ranges match the new configuration.
                        if(fg_ms_enable&&fg_ms_mode)
                            GlobalVar.check_master_init_ready(device_index);
                        GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                        GlobalVar.mDeviceInfo.read_all_device_status(device_index);

                        // Refresh
                        labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                        fg_refresh_nominal_related_value(); // Update V, A, W, high range, low range ...

                        fg_refresh_master_slave_status();
                    }
                }
                else
                    label_MS_Mode.Text = "N/A";





                // Only a start or stop changes which controls are enabled and which button image
                // is shown.
                if(fg_is_running_previous != fg_is_running)
                {
                    fg_enable_ui_items_by_fg_and_remote_status();
                    fg_set_button_enable_and_image();
                }



                if(fg_is_running)
                {
                    // The counter cycles 0, 1, 2, with 2 wrapping to 0. Each tick therefore picks
                    // the next of three DotsArray entries, which animates the running label.
                    counter++;
                    if (3 == counter) counter = 0;
                    label_func_gen_state.Text = GlobalVar.language_fg_running + DotsArray[(int)counter] + "";

                    GlobalVar.FgFeatureType temp_feature;
                    temp_feature = fg_feature_type;
                    // While logging is the active feature, the feature that was chosen before
                    // logging decides which status is refreshed.
                    if (GlobalVar.FgFeatureType.LOGGING == fg_feature_type)
                        temp_feature = fg_feature_type_before_logging;

                    // Presets are hidden once, on the first tick that sees the run start.
                    if (false == fg_is_running_previous)
                    {
                        fg_hide_preset_for_specific_feature_while_running();
                    }


                    switch (temp_feature)
                    {
                        case GlobalVar.FgFeatureType.PV_TABLE:
                            // Nothing to do.
                            break;

                        case GlobalVar.FgFeatureType.MPPT:
                            fg_mppt_refresh_xmpp_status();
                            break;

                        case GlobalVar.FgFeatureType.DIN_EN_50530:
                            fg_en50530_refresh_device_measurements(); // To refresh U, I, Pin, Pac and Efficiency in struct buffer.
                            fg_en50530_refresh_device_measurements_ui(); // To refresh them on UI.
                            TimeSpan ts = stopWatch_en_50530.Elapsed;
                            // The format drops days. For example, 1 h 2 min 3 s 45 ms shows as
                            // 01:02:03.045.
                            string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                            label_en50530_elapsed_time_value.Text = elapsedTime;

                            bool can_push_values = false;
                            // The apply button shows during a run only in simulation modes 0, 1
                            // and 4. Every other mode hides it.
                            if (1 == fg_en50530_struct.simulation_mode)
                                can_push_values = true;
                            else if (0 == fg_en50530_struct.simulation_mode)
                                can_push_values = true;
                            else if (4 == fg_en50530_struct.simulation_mode)
                                can_push_values = true;
                            button_din_en_50530_simulation_apply.Enabled = can_push_values; // Can changed while test in running.
                            button_din_en_50530_simulation_apply.Visible = can_push_values; // Can changed while test in running.

                            bool can_show_index = false;
                            bool in_form = false;
                            // In modes 3, 2 and 5 (UI, ET and UP day tables), the show-index
                            // button appears only while that table's index form is closed. The
                            // button therefore can't open a second copy.
                            if (3 == fg_en50530_struct.simulation_mode)
                            {
                                in_form = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_ui_index_form_open(device_index);
                                if (false == in_form)
                                    can_show_index = true;
                            }
                            else if (2 == fg_en50530_struct.simulation_mode)
                            {
                                in_form = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_et_index_form_open(device_index);
                                if (false == in_form)
                                    can_show_index = true;
                            }
                            else if (5 == fg_en50530_struct.simulation_mode)
                            {
                                in_form = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_up_index_form_open(device_index);
                                if (false == in_form)
                                    can_show_index = true;
                            }
                            button_din_en_50530_simulation_show_day_index.Enabled = can_show_index; // Can changed while test in running.
                            button_din_en_50530_simulation_show_day_index.Visible = can_show_index; // Can changed while test in running.

                            break;

                        case GlobalVar.FgFeatureType.BATTERY:
                            fg_battery_test_refresh_status(); // Just refresh output.
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // This branch runs once, on the first tick after a run stops. It restores the
                    // presets and clears state for the feature that just ran.
                    if(fg_is_running_previous)
                    {
                        fg_show_preset_when_stop_running();

                        if (GlobalVar.FgFeatureType.MPPT == fg_feature_type)
                        {
                            // Only MPPT mode 4 refreshes the Xmpp status after stopping. All MPPT
                            // modes re-read and show the presets.
                            if (4 == fg_mppt_mode) // The only Xmpp feature.
                                fg_mppt_refresh_xmpp_status();

                            GlobalVar.mDeviceInfo.read_device_preset(device_index);
                            fg_refresh_preset_value_text();
                        }
                        else if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                        {
                            button_din_en_50530_simulation_apply.Enabled = false; // Can changed while test in running.
                            button_din_en_50530_simulation_apply.Visible = false; // Can changed while test in running.
                            button_din_en_50530_simulation_show_day_index.Enabled = false; // Can changed while test in running.
                            button_din_en_50530_simulation_show_day_index.Visible = false; // Can changed while test in running.

                            // The EN 50530 stopwatch is reset, so the next run's elapsed time
                            // starts from zero.
                            stopWatch_en_50530.Reset();
                        }
                        else if (GlobalVar.FgFeatureType.BATTERY == fg_feature_type)
                        {
                            fg_battery_test_refresh_status();
                        }
                    }

                    // The completion flag is cleared before the measurements are refreshed, so
                    // each completed efficiency test updates the UI once.
                    if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                    {
                        bool is_complete = GlobalVar.mDeviceInfo.fg_get_en50530_efficiency_complete(device_index);
                        if (is_complete)
                        {
                            GlobalVar.mDeviceInfo.fg_set_en50530_efficiency_complete(device_index, false); // Clear.
                            fg_en50530_refresh_device_measurements(); // To refresh U, I, Pin, Pac and Efficiency in struct buffer.
                            fg_en50530_refresh_device_measurements_ui(); // To refresh them on UI.
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_refresh_ui_by_status_change() exception!");
            }
        }








        /// <summary>
        /// Redraws every status element without comparing with previous values: master/slave row,
        /// operating mode, output LED, mode, error, access, remote button, on/off buttons, input
        /// fields and values. Access mode and remote state are re-read from the device here rather
        /// than taken from the tick's snapshot.
        /// </summary>
        private void fg_refresh_ui_by_status()
        {
            try
            {
                fg_refresh_master_slave_status();


                // Refresh UIR status and button index
                if (fg_op_mode)
                    label_OP_Mode.Text = GlobalVar.language_general_uir;
                else
                    label_OP_Mode.Text = GlobalVar.language_general_uip;

                if (fg_op_mode)
                    button_Rmode_onoff.Text = GlobalVar.language_general_off;
                else
                    button_Rmode_onoff.Text = GlobalVar.language_general_on;


                // Output status or error
                show_on_off_with_led();

                label_Mode.Text = GlobalVar.get_device_mode(device_index);
                label_Error.Text = GlobalVar.get_device_error(device_index);
                fg_access_mode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                label_Access.Text = GlobalVar.get_access_string(fg_access_mode);

                // Remote
                fg_remote_on = GlobalVar.get_remote_on(device_index);
                // The remote button text names the action it will perform. Access mode 1 disables
                // the button entirely.
                if (fg_remote_on)
                    button_remote.Text = GlobalVar.language_terminal_remote_off;
                else
                    button_remote.Text = GlobalVar.language_terminal_remote_on;
                // Check enable condition
                if (1 == fg_access_mode)
                    button_remote.Enabled = false;
                else
                    button_remote.Enabled = true;


                fg_set_button_on_off_enable(); // Set On/Off button enable or not


                // Set in UI or not
                fg_set_input_mode_by_remote_and_status();



                // This preset and value refresh does not check remote state, unlike
                // fg_refresh_value_text used during polling.
                fg_refresh_value_text_without_checking_remote();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_refresh_ui_by_status() exception!");
            }
        }





        /// <summary>
        /// The on/off button and both LED pictures are enabled exactly while remote is on. Callers
        /// must update fg_remote_on before calling this.
        /// </summary>
        private void fg_set_button_on_off_enable()
        {
            button_OnOff.Enabled = fg_remote_on;
            pictureBox_on_green.Enabled = fg_remote_on;
            pictureBox_off_red.Enabled = fg_remote_on;
        }

    }
}
