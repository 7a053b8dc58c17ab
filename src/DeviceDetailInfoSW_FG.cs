/*
 * Runs the device's FG-mode features over Modbus. A periodic status check decides whether a
 * running feature must be stopped, battery-test helpers write source setpoints, and a setter
 * copies automatic-sequence settings into AutoSetupStruct_U. The automatic manual sequence builds
 * voltage and interval lists from AutoSetupStruct_U and sends the first step. Each My_Timer
 * callback then advances the step index, wraps or stops by cycle count, sends the next voltage and
 * arms a new timer for the rest of the interval. The DIN EN 50530 efficiency run is a
 * STOPPED/RUNNING state machine stepped by a 10 ms System.Timers.Timer: start and stop only set
 * the event field, and the tick performs the change.
 */
#define DEBUG

using System;
using System.Threading;
using System.Windows.Forms;

using System.Diagnostics;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
#region Get the firmware's status of different device_feature in FG mode 
        #region timerFgForRunningStatus (:= fg_refresh_running_status)
        /// <summary>
        /// Timer handler that decides whether the active FG feature is still running and calls
        /// fg_stop when it is not. Each feature type takes its status from a different source: a
        /// device register, a status struct, the output flag or the sequence flag. running_status
        /// starts true, so a failed or null Modbus reply leaves the run going. Only an explicit
        /// non-255 status byte, a false flag or leaving remote mode stops it. The whole tick is
        /// skipped while _FgIsLoadingCmd is set.
        /// </summary>
        private void fg_refresh_running_status_event(Object source, System.Timers.ElapsedEventArgs e)
        {
            byte[] buffer = new byte[512];
            byte[] cmd = null;
            byte[] reply = null;
            ushort register_addr = 1;       // must be 1
            Boolean running_status = true;
            // Returns before the try block, so nothing is read or stopped while a command load is
            // in progress.
            if (_FgIsLoadingCmd) return;
            try
            {
                // On disconnection, any sequencing or logging is stopped first, then this status
                // timer, and the running flag is cleared so later ticks do nothing.
                if (!_Enable)
                {
                    if (device_seqlog_struct.seq_is_running)
                        stop_sequencing(); //timer is stopped in it
                    if (device_seqlog_struct.log_is_running)
                        stop_logging(); //timer is stopped in it
                    stop_fg_running_status_timer();
                    _FgIsRunning = false;
                    return;
                }
                if (_FgIsRunning)
                {
                    // Feature type 8 only keeps a running mean of _ActualPower and never changes
                    // running_status. For example, a sum of 300 over 3 ticks gives an average of
                    // 100.
                    if (8 == _fg_feature_type)
                    {
                        float Umax;
                        Umax = PvTableSeqSetupStruct.umpp * PvTableSeqSetupStruct.impp;
                        fg_pv_sum_actual_power += _ActualPower;
                        fg_pv_sum_data_count += 1;
                        fg_pv_avg_actual_power = (float)(fg_pv_sum_actual_power / fg_pv_sum_data_count);
                    }
                    else if (13 == _fg_feature_type)
                    {
                        //Get the firmware day index
                        read_fg_day_data_index_from_device();
                        // The same read pattern is used for registers 12000, 11010 and 850: build
                        // the command in the 512-byte scratch buffer, copy exactly length bytes
                        // into cmd, then send it.
                        int length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 1, 12000, register_addr, buffer);
                        cmd = new byte[length];
                        Array.Copy(buffer, 0, cmd, 0, length);
                        reply = sendMOBUSCommand(cmd);
                        // A null reply or a second byte above 16 counts as a failed read. It is
                        // only logged, and running_status keeps its true default.
                        if (null == reply || reply[1] > 16)
                        {
                            System.Diagnostics.Debug.WriteLine("### Device ### DIN EN 50530: Read running status reply error!");
                        }
                        else
                        {
                            // Only 255 in the fourth reply byte means running; any other value
                            // makes the feature stop below.
                            if (255 == reply[3])
                                running_status = true;
                            else
                                running_status = false;
                        }
                    }
                    else if (12 == _fg_feature_type)
                    {
                        // Enter the cmd buffer
                        int length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 1, 11010, register_addr, buffer);
                        cmd = new byte[length];
                        Array.Copy(buffer, 0, cmd, 0, length);
                        reply = sendMOBUSCommand(cmd);
                        if (null == reply || reply[1] > 16)
                        {
                            System.Diagnostics.Debug.WriteLine("### Device ### Timer read MPPT error!");
                        }
                        else
                        {
                            if (255 == reply[3])
                                running_status = true;
                            else
                            {
                                running_status = false;
                                // When the device reports not running, _FgMpptIsRunning is cleared
                                // except in MPPT mode 3. In that mode the flag is left as it was.
                                if (3 != fg_mppt_mode)
                                {
                                    _FgMpptIsRunning = false;
                                }
                            }
                        }
                    }

                    else if (15 == _fg_feature_type)
                    {
                        // Type 15 does not query the device; it uses the running flag kept in
                        // fg_sas_test_status_struct.
                        running_status = fg_sas_test_status_struct.running;
                    }
                    else if (GlobalVar.fg_is_it_on_off_function(_fg_feature_type, fg_bat_test_mode))
                    {
                        // For on/off features the output state is the running state. The battery
                        // dynamic test (type 10, mode 3) overrides it in states 1 and 3, so a test
                        // whose output is off during those states is not stopped.
                        running_status = _Output;
                        if (10 == _fg_feature_type)
                        {
                            if (3 == fg_bat_test_mode)
                            {
                                // Make sure the dynamic test will not be stopped for Measure_I or Measure_Q.
                                if (1 == fg_bat_dynamic_test_state)
                                    running_status = true;
                                else if (3 == fg_bat_dynamic_test_state)
                                    running_status = true;
                            }
                        }
                    }
                    else if (17 == _fg_feature_type && 7 ==
                        AutoSetupStruct_U[0].auto_seq_type)
                    {
                        // Type 17 with sequence type 7 is the automatic manual sequence, so its
                        // own seq_is_running flag decides.
                        running_status = fg_auto_manual_seqlog_struct.seq_is_running;
                    }
                    else
                    {
                        // Enter the cmd buffer
                        int length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 1, 850, register_addr, buffer);
                        cmd = new byte[length];
                        Array.Copy(buffer, 0, cmd, 0, length);
                        reply = sendMOBUSCommand(cmd);
                        if (null == reply || reply[1] > 16)
                        {
                            System.Diagnostics.Debug.WriteLine("### Device ### Arbitrary: Start sequence reply error!");
                        }
                        else
                        {
                            if (255 == reply[3])
                                running_status = true;
                            else
                                running_status = false;
                        }
                    }

                    // Demo mode forces running, and leaving remote mode forces a stop. The remote
                    // check comes second, so it wins even in demo mode.
                    if (GlobalVar.boolDemoMode)
                        running_status = true;
                    if (!_RemoteMode)
                        running_status = false;

                    // Every feature path reaches this single stop point; fg_stop is called on each
                    // tick that ends with running_status false.
                    if (!running_status)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Stop by device status");
                        fg_stop();
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_refresh_running_status() exception!");
            }
        }
        #endregion

        #region fg feature battery test function
        //fg feature battery test function
        private void fg_battery_test_set_voltage_current_for_discharging ()
        {
            // Writes zero to the three source setpoint registers, 500 for voltage, 501 for current
            // and 502 for power, each as a percentage of its nominal value. Every write is
            // attempted even if an earlier one failed; failures are only logged.
            try
            {
                ushort percentage_value = 0;
                byte[] buffer = new byte[512];
                ushort register_addr = 0;
                Boolean ret = true;
                // Set 2. Source parameter
                // 2.1. Voltage percentage value
                register_addr = 500;
                // RealValueToPercentValue turns a real value into the register value relative to
                // the nominal; the real value here is 0.
                percentage_value = GlobalVar.RealValueToPercentValue(0, _NominalVoltage);
                ret = GlobalVar.write_single_register(_index, percentage_value, register_addr);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_test_set_voltage_current_for_discharging() voltage reply error!");

                // 2.2. Current percentage value
                register_addr = 501;
                percentage_value = GlobalVar.RealValueToPercentValue(0, _NominalCurrent);
                ret = GlobalVar.write_single_register(_index, percentage_value, register_addr);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_test_set_voltage_current_for_discharging() current reply error!");

                // 2.3. Power percentage value
                register_addr = 502;
                percentage_value = GlobalVar.RealValueToPercentValue(0, _NominalPower);
                ret = GlobalVar.write_single_register(_index, percentage_value, register_addr);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_test_set_voltage_current_for_discharging() power reply error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_test_set_voltage_current_for_discharging() exception!");
            }
        }
        /// <summary>
        /// Writes the nominal power as the power setpoint (register 502), but only when
        /// _PresetPower is exactly 0.0. Any other preset leaves the register unchanged.
        /// </summary>
        private void fg_battery_test_set_power_for_charging()
        {
            try
            {
                ushort percentage_value = 0;
                byte[] buffer = new byte[512];
                ushort register_addr = 0;
                Boolean ret = true;
                if (0.0f == _PresetPower)
                {
                    // 2.3. Power percentage value
                    register_addr = 502;
                    percentage_value = GlobalVar.RealValueToPercentValue(_NominalPower, _NominalPower);
                    ret = GlobalVar.write_single_register(_index, percentage_value, register_addr);
                    if (!ret)
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_test_set_power_for_charging() power reply error!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_test_set_power_for_charging() exception!");
            }
        }
        #endregion
#endregion

#region Set one parameter for auto
        /// <summary>
        /// Copies one automatic-sequence setting, chosen by type, from auto_struct into
        /// AutoSetupStruct_U. Types 8 to 10, 12 and 18 to 23 set sequence-wide values kept in
        /// element 0. Type 22 copies all step fields for a run of steps. Types 0 to 7 copy one
        /// field of the current step only. An unknown type is logged and ignored; a too-short array
        /// throws, which is caught and logged.
        /// </summary>
        public void fg_auto_set_one_parameter(int type, FGArbitraryParameters[] auto_struct)
        {
            try
            {
                // The current step is the 1-based sequence_number, raised to at least 1 and turned
                // into a 0-based index. For example, sequence_number 3 gives i = 2, and 0 or a
                // negative value gives i = 0.
                int seq_number = AutoSetupStruct_U[0].sequence_number;
                if (seq_number < 1)
                    seq_number = 1;
                int i = seq_number - 1;
                switch (type)
                {
                    case 18:
                        AutoSetupStruct_U[0].auto_mode = auto_struct[0].auto_mode;
                        break;
                    case 19:
                        AutoSetupStruct_U[0].auto_test = auto_struct[0].auto_test;
                        break;
                    case 20:
                        AutoSetupStruct_U[0].auto_v_range = auto_struct[0].auto_v_range;
                        break;
                    case 21:
                        AutoSetupStruct_U[0].auto_seq_type = auto_struct[0].auto_seq_type;
                        break;

                    case 22:
                        // The step count comes from auto_struct[0], not from AutoSetupStruct_U, so
                        // both arrays must hold at least that many entries.
                        int number = auto_struct[0].sequence_number;
                        for (int j = 0; j < number; j++)
                        {
                            AutoSetupStruct_U[j].startAmplitude = auto_struct[j].startAmplitude;
                            AutoSetupStruct_U[j].endAmplitude = auto_struct[j].endAmplitude;
                            AutoSetupStruct_U[j].startOffset = auto_struct[j].startOffset;
                            AutoSetupStruct_U[j].endOffset = auto_struct[j].endOffset;
                            AutoSetupStruct_U[j].startFrequency = auto_struct[j].startFrequency;
                            AutoSetupStruct_U[j].endFrequency = auto_struct[j].endFrequency;
                            AutoSetupStruct_U[j].phase = auto_struct[j].phase;
                            AutoSetupStruct_U[j].time = auto_struct[j].time;
                        }
                        break;
                    case 12:
                        AutoSetupStruct_U[0].sequence_number = auto_struct[0].sequence_number;
                        break;
                    case 23:
                        AutoSetupStruct_U[0].sequence_number_max = auto_struct[0].sequence_number_max;
                        break;
                    case 8:
                        AutoSetupStruct_U[0].cycles = auto_struct[0].cycles;
                        break;
                    case 9:
                        AutoSetupStruct_U[0].start_sequence_num = auto_struct[0].start_sequence_num;
                        break;
                    case 10:
                        AutoSetupStruct_U[0].end_sequence_num = auto_struct[0].end_sequence_num;
                        break;
                    case 0:
                        AutoSetupStruct_U[i].startAmplitude = auto_struct[i].startAmplitude;
                        break;
                    case 1:
                        AutoSetupStruct_U[i].endAmplitude = auto_struct[i].endAmplitude;
                        break;
                    case 2:
                        AutoSetupStruct_U[i].startOffset = auto_struct[i].startOffset;
                        break;
                    case 3:
                        AutoSetupStruct_U[i].endOffset = auto_struct[i].endOffset;
                        break;
                    case 4:
                        AutoSetupStruct_U[i].startFrequency = auto_struct[i].startFrequency;
                        break;
                    case 5:
                        AutoSetupStruct_U[i].endFrequency = auto_struct[i].endFrequency;
                        break;
                    case 6:
                        AutoSetupStruct_U[i].phase = auto_struct[i].phase;
                        break;
                    case 7:
                        AutoSetupStruct_U[i].time = auto_struct[i].time;
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_set_one_parameter() type error");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_set_one_parameter() exception!");
            }
        }

        # region 自动：手动模式发生序列相关

        #region fg_auto_manual_make_sequence_cmd_list

        // NOTE 自动・手动（发生）
        private void fg_auto_manual_make_sequence_cmd_list()
        {
            try
            {
                // Rebuilds the two step lists from scratch so index k in both lists describes the
                // same step k. The voltage is taken from startOffset and the interval in ms from
                // time, cast to int, which drops any fraction.
                fg_auto_manual_list_seq_voltage.Clear();
                fg_auto_manual_list_seq_interval_ms.Clear();
                // The list length is sequence_number_max. A value of 0 or less leaves both lists
                // empty, and the index lookups in the start method then throw.
                for (int i = 0; i < AutoSetupStruct_U[0].sequence_number_max; i++)
                {
                    fg_auto_manual_list_seq_voltage.Add(AutoSetupStruct_U[i].startOffset);
                    fg_auto_manual_list_seq_interval_ms.Add((int)AutoSetupStruct_U[i].time);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_manual_make_sequence_cmd_list() readline exception!");
            }
        }
        #endregion

        #region fg_auto_manual_sequence_send_current_index_cmd
        /// <summary>
        /// Sends the voltage for the current step index. When the device is disconnected it stops
        /// the sequence and returns false instead. It returns the send result, which the callers
        /// use to decide whether to arm the next timer.
        /// </summary>
        private Boolean fg_auto_manual_sequence_send_current_index_cmd()
        {
            byte[] buffer = new byte[512];

            try
            {
                if (!_Enable)
                {
                    fg_auto_manual_stop_sequencing();
                    return false;
                }
                Boolean ret = fg_auto_manual_send_cmd_precise_timer();

                return ret;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_manual_sequence_send_current_index_cmd() exception!");
                return false;
            }
        }
        #endregion

        #region fg_auto_manual_send_cmd_precise_timer
        /// <summary>
        /// Writes the current step's voltage to the device as a percentage of the nominal voltage.
        /// It returns true when the write succeeded or was skipped as a repeat. A null or error
        /// reply sets fg_auto_manual_sequence_cmd_error and returns false.
        /// </summary>
        private Boolean fg_auto_manual_send_cmd_precise_timer()
        {
            ushort percentage_value = 0;
            ushort Register = 0;
            int length = 0;
            float Nominal_Amplitude = 0f;
            float Real_Value_Amplitude = 0f;

            byte[] buffer = new byte[512];
            byte[] cmd = null;
            byte[] reply = null;

            try
            {
                // The voltage setpoint register is 500, or 510 for class ID 24 when _output_select
                // is false.
                Register = 500;
                if (24 == _ClassID && !_output_select)
                    Register = 510;

                Nominal_Amplitude = _NominalVoltage;
                // The step voltage is read by the shared seq_current_cmd_index, so
                // fg_auto_manual_make_sequence_cmd_list must already have filled the list.
                Real_Value_Amplitude = (float)fg_auto_manual_list_seq_voltage[fg_auto_manual_seqlog_struct.seq_current_cmd_index];
                percentage_value = GlobalVar.RealValueToPercentValue(Real_Value_Amplitude, Nominal_Amplitude);
                // Enter the cmd buffer
                length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, Register, percentage_value, buffer);
                cmd = new byte[length];
                Array.Copy(buffer, 0, cmd, 0, length);
                // Get rid of the repeated command
                Boolean cmd_valid = false;
                // Step index 0 and the start step are always sent. A later step is sent only when its
                // voltage differs from the previous list entry, so a run of equal values costs one Modbus write.
                if (fg_auto_manual_seqlog_struct.seq_current_cmd_index < 1
                    || fg_auto_manual_seqlog_struct.seq_current_cmd_index == AutoSetupStruct_U[0].start_sequence_num - 1)
                {
                    reply = sendMOBUSCommand(cmd);
                    cmd_valid = true;
                }
                else
                {
                    float Real_Value_Amplitude_Pre = 0f;
                    Real_Value_Amplitude_Pre = (float)fg_auto_manual_list_seq_voltage[fg_auto_manual_seqlog_struct.seq_current_cmd_index - 1];
                    // The previous entry is compared by list position. The start step, reached
                    // again after a cycle wraps, never gets here.
                    if (Real_Value_Amplitude_Pre != Real_Value_Amplitude)
                    {
                        reply = sendMOBUSCommand(cmd);
                        cmd_valid = true;
                    }
                }

                // Reply checks apply only when a command was actually sent; a skipped repeat
                // counts as success.
                if (cmd_valid)
                {
                    if (null == reply)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_manual_sequence_send_cmd_thread() read null!");
                        // The error flag is set and the timer callback stops the sequence.
                        fg_auto_manual_sequence_cmd_error = true;
                        return false;
                    }
                    if (reply[1] > 16)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_manual_sequence_send_cmd_thread() read error!");
                        fg_auto_manual_sequence_cmd_error = true;
                        return false;
                    }
                }

                // In demo mode the preset voltage display is also updated with the real value,
                // whether or not a command was sent.
                if (GlobalVar.boolDemoMode)
                    setPresetVoltageDemo(Real_Value_Amplitude);

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_manual_send_cmd_precise_timer() exception!");
                return false;
            }
            return true;
        }
        #endregion

        #region fg_auto_manual_start_sequencing()
        /// <summary>
        /// Starts the automatic manual sequence. The order is: put the device in remote, switch all
        /// FG modes off, build the step lists, reset the error flag and repeat counter, and point
        /// the index at the start step. It then turns the output on, sends the first step and arms
        /// the first timer. It returns false without turning the output on if remote fails or the
        /// first step is shorter than 10 ms.
        /// </summary>
        public Boolean fg_auto_manual_start_sequencing()
        {
            try
            {
                Boolean ret = GlobalVar.send_remote_command(_index, 65280);
                if (!ret)
                {
                    return false;
                }
                fg_set_all_mode_off();

                fg_auto_manual_make_sequence_cmd_list();
                fg_auto_manual_sequence_cmd_error = false;
                fg_auto_manual_seqlog_struct.seq_current_repeat_number = 0;
                // Indicates the effective range of sequence.
                fg_auto_manual_seqlog_struct.seq_current_cmd_index = AutoSetupStruct_U[0].start_sequence_num - 1; 

                if (fg_auto_manual_list_seq_interval_ms[fg_auto_manual_seqlog_struct.seq_current_cmd_index] < 10)
                { 
                    return false;
                }
                // Waits 10 ms between switching the modes off and sending the output-on command.
                Thread.Sleep(10);
                
                ret = GlobalVar.send_output_command(_index, 65280);

                // The first step is sent here, not by the timer, so the first timer interval
                // measures how long that step is held.
                Boolean ret_val = fg_auto_manual_sequence_send_current_index_cmd(); 

                if (ret_val) // ----> fg_auto_manual_sequence_send_current_index_cmd()
                {
                    
                    My_Timer.ElapsedTimerDelegate timerDelegate = new My_Timer.ElapsedTimerDelegate(timer_callback_auto_manual);
                    // The sequence is marked running only after the timer is armed. When the first
                    // send fails, seq_is_running stays false and no timer exists.
                    auto_manual_timer_precise = new My_Timer(3,
                        fg_auto_manual_list_seq_interval_ms[fg_auto_manual_seqlog_struct.seq_current_cmd_index],
                        timerDelegate);
                    auto_manual_timer_precise.Start();
                    fg_auto_manual_seqlog_struct.seq_is_running = true;

                }
                else
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_manual_start_sequencing() cmd error!");
                return ret_val;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_manual_start_sequencing() exception!");
                // Stops any timer already created, so a failure after arming does not leave
                // callbacks running.
                if (null != auto_manual_timer_precise)
                    auto_manual_timer_precise.Stop();
                return false;
            }
        }
        #endregion

        #region timer_callback_auto_manual
        /// <summary>
        /// Runs when a step's interval expires. It stops the current My_Timer, checks device error,
        /// connection and command error, and advances the index, wrapping to the start step for
        /// another cycle or stopping at the end. It sends the new step and arms a new My_Timer for
        /// the interval minus the time this callback took. Each step therefore gets its own timer
        /// object.
        /// </summary>
        private void timer_callback_auto_manual()
        {
            Boolean repeated = false;
            try
            {
                // While search_with_open_function is set, the callback returns before stopping the
                // timer or advancing the step.
                if (GlobalVar.search_with_open_function)
                    return;
                auto_manual_timer_precise.Stop();

                // Start time in ms, so the time spent on checks and the Modbus write can be
                // subtracted from the next interval.
                fg_auto_manual_sequence_milliseconds_start = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                if (GlobalVar.is_device_error(_index))
                {
                    // A device error always starts a thread to show the error message. The
                    // sequence keeps running only when is_detection_error_without_alarm_set
                    // returns true; otherwise it is stopped.
                    Boolean get_out_of_dispose = GlobalVar.is_detection_error_without_alarm_set(_index);
                    ParameterizedThreadStart threadPara = new ParameterizedThreadStart(show_seq_log_error_message_thread); 
                    Thread oThread = new Thread(threadPara);
                    oThread.Start(_index);

                    if (!get_out_of_dispose)
                    {
                        fg_auto_manual_stop_sequencing();
                        System.Diagnostics.Debug.WriteLine("### Device ### Auto manual stop sequencing for device error!");
                        return;
                    }
                }

                if (!_Enable)
                {
                    fg_auto_manual_stop_sequencing();
                    System.Diagnostics.Debug.WriteLine("### Device ### Auto manual stop sequencing for disconnection!");
                    return;
                }
                // A failed write in the previous step sets this flag, and the sequence is stopped
                // here on the next tick.
                if (fg_auto_manual_sequence_cmd_error)
                {
                    fg_auto_manual_stop_sequencing();
                    System.Diagnostics.Debug.WriteLine("### Device ### Auto manual stop sequencing for cmd error!");
                    return;
                }

                //if last cmd , break
                fg_auto_manual_seqlog_struct.seq_current_cmd_index = fg_auto_manual_seqlog_struct.seq_current_cmd_index + 1;
                // end_sequence_num acts as an exclusive bound on the 0-based index, so start 2 and
                // end 4 run indexes 1, 2 and 3, which are steps 2 to 4.
                if (fg_auto_manual_seqlog_struct.seq_current_cmd_index >= AutoSetupStruct_U[0].end_sequence_num)
                {
                    // cycles 0 repeats without end. Otherwise the repeat counter runs from 0 to
                    // cycles - 1. For cycles = 3, the wraps happen at counters 0 and 1 and the
                    // stop at counter 2, giving three passes.
                    if (0==AutoSetupStruct_U[0].cycles
                        || fg_auto_manual_seqlog_struct.seq_current_repeat_number < AutoSetupStruct_U[0].cycles - 1)
                    {
                        // Check if the number of loops in the automatic process is full.
                        fg_auto_manual_seqlog_struct.seq_current_repeat_number = fg_auto_manual_seqlog_struct.seq_current_repeat_number + 1;
                        fg_auto_manual_seqlog_struct.seq_current_cmd_index =
                            AutoSetupStruct_U[0].start_sequence_num - 1;
                        repeated = true;
                    }

                    if (!repeated)
                    {
                        fg_auto_manual_stop_sequencing();

                        return;
                    }
                }
                

                //Check the previous and the current value。
                Boolean ret = fg_auto_manual_sequence_send_current_index_cmd();
                if (ret)
                {
                    // A step shorter than 10 ms stops the sequence without re-arming the timer.
                    if (fg_auto_manual_list_seq_interval_ms[fg_auto_manual_seqlog_struct.seq_current_cmd_index] < 10)
                    {
                        fg_auto_manual_stop_sequencing();
                        return;
                    }
                    int interval_next = 0;
                    fg_auto_manual_sequence_milliseconds_stop = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                    fg_auto_manual_sequence_milliseconds_differ = (int)(fg_auto_manual_sequence_milliseconds_stop - fg_auto_manual_sequence_milliseconds_start);
                    // Time left in this step. For example, a 500 ms step whose send took 30 ms
                    // gives 470 ms; if the send took 600 ms, the result is -100 and is raised to
                    // 10 ms.
                    interval_next = fg_auto_manual_list_seq_interval_ms[fg_auto_manual_seqlog_struct.seq_current_cmd_index] - fg_auto_manual_sequence_milliseconds_differ;//ms
                    if (interval_next <= 0)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Auto manual: interval_next <= 0! interval_next = {0}" ,interval_next);
                        interval_next = 10;
                    }
                    My_Timer.ElapsedTimerDelegate timerDelegate = new My_Timer.ElapsedTimerDelegate(timer_callback_auto_manual);
                    auto_manual_timer_precise = new My_Timer(3, interval_next, timerDelegate);
                    auto_manual_timer_precise.Start();
                    
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### timer_callback_auto_manual() sequencing cmd error!");
                    fg_auto_manual_stop_sequencing();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### timer_callback_auto_manual() exception!");
            }
        }
        #endregion

        #region fg_auto_manual_stop_sequencing
        /// <summary>
        /// Switches the output off, stops the current timer and clears seq_is_running. The catch
        /// block repeats the timer stop and flag reset, so the flag is cleared even when the output
        /// command throws.
        /// </summary>
        public void fg_auto_manual_stop_sequencing()
        {
            try
            {
                Boolean ret = GlobalVar.send_output_command(_index, 0);

                auto_manual_timer_precise.Stop();
                
                fg_auto_manual_seqlog_struct.seq_is_running = false; 
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_auto_manual_stop_sequencing() exception!");
                auto_manual_timer_precise.Stop();
                
                fg_auto_manual_seqlog_struct.seq_is_running = false; 
            }
        }
        #endregion
        # endregion
        #endregion

#region Get the calculation of different device_feature in FG mode
        // ・FG中止ボタン
        private void buttonCancel_Click(Object sender, EventArgs e)
        {
            // Only sets the cancel flag; nothing in this handler stops a load itself.
            fg_din_en_50530_loading_cancel = true;
        }

        # region DIN EN-50530
        /// <summary>
        /// Starts a DIN EN 50530 efficiency run. It zeroes the SAS and record result fields, resets
        /// the record read and calculate indexes to 1, and fills the record array with fresh
        /// entries. It then writes 65280 to coil 12018 and starts the 10 ms state-machine timer.
        /// When the user set a total time, it also starts a timer that fires after that time. It
        /// returns false if the coil write fails or anything throws.
        /// </summary>
        public Boolean device_start_en50530_efficiency()
        {
            float ms;
            try
            {
                //SAS
                en50530_sas_result_measure_energy = 0.0f;
                en50530_sas_result_calculate_energy = 0.0f;
                en50530_sas_result_efficiency = 0.0f;

                fg_en50530_record_result_struct.energy_ist = 0.0f;
                fg_en50530_record_result_struct.energy_mpp = 0.0f;
                fg_en50530_record_result_struct.efficiency = 0.0f;
                fg_en50530_record_result_struct_sw.energy_ist = 0.0f;
                fg_en50530_record_result_struct_sw.energy_mpp = 0.0f;
                fg_en50530_record_result_struct_sw.efficiency = 0.0f;
                en50530_sas_efficiency_every_sec_count = 0;
                fg_sas_test_status_struct.efficiency_every_sec_count = en50530_sas_efficiency_every_sec_count;

                en50530_sas_pv_record_read_start_index = 1;
                en50530_sas_pv_record_read_end_index = 1;
                en50530_sas_pv_record_calculate_start_index = 1;
                en50530_sas_pv_record_calculate_end_index = 1;
                fg_en50530_record_result_struct.pv_record_read_ok_count_device = 0;
                fg_en50530_record_result_struct.pv_record_read_ok_count_total = 0;
                fg_en50530_record_result_struct.pv_record_count_of_device = 0;
                fg_en50530_record_result_struct.pv_record_count_of_device_previous = 0;
                fg_en50530_record_result_struct.pv_record_reset_number = 0;
                // 相当の行数を記録対象とする
                for (uint i = 0; i < 576000; i++)
                {
                    en50530_sas_pv_record_data_array[i] = new FGPvRecordData();
                    en50530_sas_pv_record_data_array[i].index = i + 1;
                }

                //启动设备记录
                ushort addrHp = 65280;
                ushort regAddr = 12018;
                Boolean ret;

                ret = GlobalVar.write_single_coil(_index, addrHp, regAddr);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ###device_start_en50530_efficiency()  MOD_ADDR_PV_ACTIVATE_RECORD reply error!");
                    return false;
                }

                // The wait happens after the coil write and before the tick timer starts, so the
                // first tick comes at least 200 ms after the device was told to record.
                GlobalVar.sleep_with_doevent(200, 50);
                // Timer starten, 10 msec interval
                timer_en50530_efficiency = new System.Timers.Timer();
                timer_en50530_efficiency.Interval = 10;
                timer_en50530_efficiency.Elapsed += new System.Timers.ElapsedEventHandler(device_en50530_efficiency_timer_event);
                timer_en50530_efficiency.Enabled = true;

                stopWatch_elapsed = new System.Diagnostics.Stopwatch();

                // The machine starts in STOPPED with the START_CALCULATION event, so the first
                // tick moves it to RUNNING.
                en50530_efficiency_state = GlobalVar.StateEn50530Efficiency.STOPPED;
                en50530_efficiency_event = GlobalVar.EventEn50530Efficiency.START_CALCULATION;
                fg_en50530_record_result_struct.efficiency_running = true;
                
                // NOTE: 24,855 days
                if (fg_en50530_struct.start_stop_efficiency_by_user && (0 != fg_en50530_struct.efficiency_time_total))
                {
                    // System.Timers.Timer takes the interval in ms and caps it at Int32.MaxValue,
                    // so the delay is limited to 2147483000 ms and the rest is kept in seconds.
                    // For 3,000,000 s, ms becomes 2147483000 and efficiency_timer_interval_left
                    // becomes 3,000,000 - 2,147,483 = 852,517.
                    ms = fg_en50530_struct.efficiency_time_total * 1000.0f;
                    if (ms > 2147483000f)
                    {
                        ms = 2147483000f;
                        fg_en50530_struct.efficiency_timer_interval_left = fg_en50530_struct.efficiency_time_total - 2147483;
                        System.Diagnostics.Debug.WriteLine("### Device ### -------> efficiency_timer_interval_left = {0}", fg_en50530_struct.efficiency_timer_interval_left);
                    }
                    else
                        fg_en50530_struct.efficiency_timer_interval_left = 0;
                    en50530_efficiency_by_user_timer = new System.Timers.Timer();
                    en50530_efficiency_by_user_timer.Interval = ms;
                    en50530_efficiency_by_user_timer.Elapsed += new System.Timers.ElapsedEventHandler(en50530_efficiency_by_user_timer_event);
                    en50530_efficiency_by_user_timer.Enabled = true;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### device_start_en50530_efficiency() exception!");
                if (null != timer_en50530_efficiency)
                    timer_en50530_efficiency.Enabled = false;

                return false;
            }
        }

        /// <summary>
        /// Only posts STOP_CALCULATION and clears efficiency_running. Timer disposal and the final
        /// calculation happen on the next tick in en50530_efficiency_stop_handler, so they happen
        /// only while timer_en50530_efficiency exists and the device is enabled.
        /// </summary>
        public void device_stop_en50530_efficiency()
        {
            try
            {
                // Nach unten kaskadiert, durch Ereignis
                en50530_efficiency_event = GlobalVar.EventEn50530Efficiency.STOP_CALCULATION;
                fg_en50530_record_result_struct.efficiency_running = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### device_stop_en50530_efficiency() exception!");
                if (null != timer_en50530_efficiency)
                    timer_en50530_efficiency.Enabled = false;
            }
        }

        private void en50530_efficiency_start_handler()
        {
        /************************************************
        *   Tätigkeit beim Beginn
        *   完成开始
        ************************************************/	
            try
            {
                // Moves the machine to RUNNING and sets DO_CALCULATION, so each later tick runs a
                // periodic calculation until a stop is posted.
                en50530_efficiency_state = GlobalVar.StateEn50530Efficiency.RUNNING;
                en50530_efficiency_event = GlobalVar.EventEn50530Efficiency.DO_CALCULATION;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_start_test_handler() exception!");
            }
        }

        /// <summary>
        /// Ends the run on a tick. It disposes the user-time timer (under the same condition used
        /// to create it) and the tick timer, then runs the final calculation and returns to
        /// STOPPED. The tick timer is set to null, so the tick handler does not enable it again.
        /// </summary>
        private void en50530_efficiency_stop_handler()
        {
            try
            {
                if (null == timer_en50530_efficiency)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### en50530_efficiency_stop_handler() null == timer_en50530_efficiency!");
                    return;
                }

                if (fg_en50530_struct.start_stop_efficiency_by_user && (0 != fg_en50530_struct.efficiency_time_total))
                {
                    en50530_efficiency_by_user_timer.Enabled = false;
                    en50530_efficiency_by_user_timer.Dispose();
                    en50530_efficiency_by_user_timer = null;
                }

                timer_en50530_efficiency.Enabled = false;
                timer_en50530_efficiency.Dispose();
                timer_en50530_efficiency = null;

                // The final calculation runs after both timers are gone, so no further tick can
                // overlap it.
                device_en50530_efficiency_calculation(true);
                en50530_efficiency_state = GlobalVar.StateEn50530Efficiency.STOPPED;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_efficiency_stop_handler() exception!");
            }
        }

        private void en50530_efficiency_do_handler()
        {
            // Periodic calculation on each RUNNING tick, with false marking it as not the final
            // one.
            device_en50530_efficiency_calculation(false);
        }


        /// <summary>
        /// Tick of the efficiency state machine. The timer is disabled while the handler works, so
        /// slow Modbus or calculation work cannot lead to overlapping ticks. It is enabled again at
        /// the end only if the stop handler has not disposed of it.
        /// </summary>
        private void device_en50530_efficiency_timer_event(Object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (null == timer_en50530_efficiency)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### device_en50530_efficiency_timer_event() null == timer_en50530_efficiency!");
                    return;
                }
                timer_en50530_efficiency.Enabled = false;
                // A disconnection returns with the timer still disabled, so the machine halts here
                // until something enables the timer again.
                if (!_Enable)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### device_en50530_efficiency_timer_event() detects disconnect!");                    
                    return;
                }
                switch (en50530_efficiency_state)
                {
                    // Only two state/event pairs act in STOPPED: START_CALCULATION starts the run
                    // and STOP_CALCULATION tears it down. Any other combination is logged and the
                    // timer keeps ticking.
                    case GlobalVar.StateEn50530Efficiency.STOPPED:
                        switch (en50530_efficiency_event)
                        {
                            case GlobalVar.EventEn50530Efficiency.START_CALCULATION:
                                // 完成每个状态的开始
                                en50530_efficiency_start_handler();
                                break;
                            case GlobalVar.EventEn50530Efficiency.STOP_CALCULATION:
                                // 完成每个状态的终结
                                en50530_efficiency_stop_handler();
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Device ### STOPPED: device_en50530_efficiency_timer_event error!");
                                break;
                        }
                        break;
                    case GlobalVar.StateEn50530Efficiency.RUNNING:
                        switch (en50530_efficiency_event)
                        {
                            case GlobalVar.EventEn50530Efficiency.DO_CALCULATION:
                                // 完成定时
                                en50530_efficiency_do_handler();
                                break;
                            case GlobalVar.EventEn50530Efficiency.STOP_CALCULATION:
                                en50530_efficiency_stop_handler();
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Device ### RUNNING: device_en50530_efficiency_timer_event error!");
                                break;
                        }
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Device ### en50530_efficiency_state error!");
                        break;
                }
                // Skipped after the stop handler, which sets the field to null; this ends the tick
                // loop.
                if (null != timer_en50530_efficiency)
                    timer_en50530_efficiency.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### device_en50530_efficiency_timer_event() exception!");
            }
        }
        #endregion
#endregion
    }
}
