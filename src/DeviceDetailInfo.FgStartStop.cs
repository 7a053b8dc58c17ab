/*
 * Starts, pauses and stops a battery test and the function-generator output of one device, and
 * updates the sine, triangle and rectangle waveform setup. The public calls fg_battery_test_start,
 * fg_battery_test_stop and fg_battery_test_pause set fg_battery_test_event and call
 * fg_battery_test_event_handler. That handler acts on fg_battery_test_running_status (STOPPED,
 * RUNNING, PAUSED) and calls the start, pause or stop handler. The start handler checks the log
 * file, sends setup for the current mode, calls fg_start, and then starts a 50 ms battery timer
 * and, if logging is on, a logging timer. Pause and stop call fg_stop and stop those timers.
 * fg_start and fg_stop branch on _fg_feature_type to send the matching coil, register or output
 * command.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Logging timer callback. It does nothing while GlobalVar.search_with_open_function is
        /// set. If the device is no longer enabled, it turns the timer off and stops logging with
        /// STOP_WITH_DEVICE as the cause. If the device reports an error, it stops logging.
        /// Otherwise it starts a new thread on each tick to run battery_test_logging_write_thread,
        /// passing _index as the thread argument, so the file write does not run on the timer
        /// thread.
        /// </summary>
        private void timer_battery_logging_event(System.Object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (GlobalVar.search_with_open_function) return;
                // The device was disconnected. Disabling the timer first means no further ticks
                // fire while logging is shut down.
                if (!_Enable)
                {
                    timer_battery_logging.Enabled = false;
                    // Records device loss as the stop cause of the battery test.
                    fg_battery_test_event = GlobalVar.TestEventBat.STOP_WITH_DEVICE;
                    fg_battery_test_stop_logging();//device disconnect
                    Debug.WriteLine("### Device ### battery test stops logging by disconnect");
                    return;
                }
                // This error path stops logging but does not touch timer_battery_logging.Enabled
                // here.
                if (GlobalVar.is_device_error(_index))
                {
                    fg_battery_test_stop_logging();
                    Debug.WriteLine("### Device ### Stop battery log static on error!");
                }
                else
                {
                    // ParameterizedThreadStart takes an object, so _index is boxed and passed
                    // through Start.
                    ParameterizedThreadStart threadStartJob = new ParameterizedThreadStart(battery_test_logging_write_thread);      //Create a thread
                    System.Threading.Thread thread = new System.Threading.Thread(threadStartJob);
                    thread.Start(_index);
                }
            }
            catch
            {
                // Every exception raised by the tick is swallowed, and only this debug line
                // reports it.
                Debug.WriteLine("### Device ### timer_battery_logging_event() exception!");
            }
        }



        /// <summary>
        /// Builds a new logging timer and takes its interval in milliseconds from the log_interval
        /// of the active mode's settings struct. An interval below 100 returns early, so the timer
        /// is created with its handler attached but is never enabled and no logging ticks occur.
        /// For example, a log_interval of 50 gives no logging, and 1000 gives one write thread per
        /// second.
        /// </summary>
        private void fg_battery_test_logging_start()
        {
            try
            {
                timer_battery_logging = new System.Timers.Timer();
                timer_battery_logging.Elapsed += timer_battery_logging_event;
                switch (fg_bat_test_mode)
                {
                    case GlobalVar.BatCapMode.CAPACITY_STATIC:
                        // 100 ms is the minimum accepted interval. The same check repeats in each
                        // mode case below.
                        if (fg_bat_static_discharge_struct.log_interval < 100)
                        {
                            Debug.WriteLine("### Device ### Battery static log interval is smaller than minimum!");
                            return;
                        }
                        else
                            timer_battery_logging.Interval = fg_bat_static_discharge_struct.log_interval;
                        break;
                    case GlobalVar.BatCapMode.CAPACITY_DYNAMIC:
                        if (fg_bat_dynamic_discharge_struct.log_interval < 100)
                        {
                            Debug.WriteLine("### Device ### Battery dynamic log interval is smaller than minimum!");
                            return;
                        }
                        else
                            timer_battery_logging.Interval = fg_bat_dynamic_discharge_struct.log_interval;
                        break;
                    case GlobalVar.BatCapMode.CHARGE_STATIC:
                        if (fg_bat_static_charge_struct.log_interval < 100)
                        {
                            Debug.WriteLine("### Device ### Battery static charge log interval is smaller than minimum!");
                            return;
                        }
                        else
                            timer_battery_logging.Interval = fg_bat_static_charge_struct.log_interval;
                        break;
                    case GlobalVar.BatCapMode.DYNAMIC_TEST:
                        if (fg_bat_dynamic_test_struct.log_interval < 100)
                        {
                            Debug.WriteLine("### Device ### Battery dynamic test log interval is smaller than minimum!");
                            return;
                        }
                        else
                            timer_battery_logging.Interval = fg_bat_dynamic_test_struct.log_interval;
                        break;
                    // An unknown mode only logs the error and breaks. The timer below is still
                    // enabled, at the default interval of System.Timers.Timer, which is 100 ms.
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_logging_start() fg_bat_test_mode error!");
                        break;
                }
                // This line is reached only from a case that accepted its interval, or from the
                // default case.
                timer_battery_logging.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_logging_start() exception!");
            }
        }



        /// <summary>
        /// Zeroes the tick count, elapsed seconds and the A, Ah, W and Wh accumulators of the
        /// current test mode only. The other modes keep their values. DYNAMIC_TEST also sets its
        /// state machine and the pre-pause state to IDLE, clears the rest and cycle counters, and
        /// copies the state into its status struct. It is called from the stop handler, so a later
        /// start begins from zero.
        /// </summary>
        private void fg_battery_test_clear_parameters()
        {
            switch (fg_bat_test_mode)
            {
                case GlobalVar.BatCapMode.CAPACITY_STATIC:
                    fg_battery_static_discharge_timer_tick_count = 0;
                    fg_battery_static_discharge_stopwatch_total_sec = 0;
                    fg_battery_static_current_A_sum = 0;
                    fg_battery_static_current_Ah = 0;
                    fg_battery_static_current_W_sum = 0;
                    fg_battery_static_current_Wh = 0;
                    break;
                case GlobalVar.BatCapMode.CAPACITY_DYNAMIC:
                    fg_battery_dynamic_discharge_timer_tick_count = 0;
                    fg_battery_dynamic_discharge_stopwatch_total_sec = 0;
                    fg_battery_dynamic_current_A_sum = 0;
                    fg_battery_dynamic_current_Ah = 0;
                    fg_battery_dynamic_current_W_sum = 0;
                    fg_battery_dynamic_current_Wh = 0;
                    break;
                case GlobalVar.BatCapMode.CHARGE_STATIC:
                    fg_battery_static_charge_timer_tick_count = 0;
                    fg_battery_static_charge_stopwatch_total_sec = 0;
                    fg_battery_static_charge_current_A_sum = 0;
                    fg_battery_static_charge_current_Ah = 0;
                    fg_battery_static_charge_current_W_sum = 0;
                    fg_battery_static_charge_current_Wh = 0;
                    break;
                case GlobalVar.BatCapMode.DYNAMIC_TEST:
                    fg_battery_dynamic_test_timer_tick_count = 0;
                    fg_battery_dynamic_test_charging_discharging_accumulated_sec = 0;
                    fg_battery_dynamic_test_current_A_sum = 0;
                    fg_battery_dynamic_test_current_Ah = 0;
                    fg_battery_dynamic_test_current_W_sum = 0;
                    fg_battery_dynamic_test_current_Wh = 0;
                    fg_bat_dynamic_test_state = GlobalVar.DynamicTestState.IDLE;
                    fg_bat_dynamic_test_state_before_pause = GlobalVar.DynamicTestState.IDLE;
                    fg_battery_dynamic_test_rest_complete_count = 0;
                    fg_battery_dynamic_test_cycle_complete_count = 0;
                    battery_dynamic_test_status.dynamic_test_state = fg_bat_dynamic_test_state;
                    break;
                default:
                    Debug.WriteLine("### Device ### fg_battery_test_clear_parameters() fg_bat_test_mode error!");
                    break;
            }
            // Cleared in every case, so a start that follows a stop is not treated as a resume
            // from pause.
            fg_battery_test_from_pause_to_running = false;
        }



        /// <summary>
        /// Pauses the dynamic test state machine. It saves the current state, moves to PAUSED, sets
        /// the LOG_PAUSE event and stops the dynamic-test stopwatch. The output is switched off
        /// only when the pause interrupted a discharge phase.
        /// </summary>
        private void fg_battery_dynamic_test_pause_event_handler()
        {
            try
            {
                // Must run before the next line. If the order were swapped, the saved pre-pause
                // state would always be PAUSED.
                fg_bat_dynamic_test_state_before_pause = fg_bat_dynamic_test_state;
                fg_bat_dynamic_test_state = GlobalVar.DynamicTestState.PAUSED;

                fg_bat_dynamic_test_event = GlobalVar.TestEventBatDynamic.LOG_PAUSE;
                battery_dynamic_test_status.dynamic_test_state = fg_bat_dynamic_test_state;
                // Stop keeps the elapsed time, unlike Reset, so the phase time carries on after a
                // resume.
                stopWatch_battery_dynamic_test.Stop();



                // Example: paused during CAP_DIS or W_DIS, the output gets an extra off command
                // (0). Paused in any other state, no command is sent here.
                bool dis_state = false;
                if (fg_bat_dynamic_test_state_before_pause == GlobalVar.DynamicTestState.CAP_DIS) dis_state = true;
                if (fg_bat_dynamic_test_state_before_pause == GlobalVar.DynamicTestState.W_DIS) dis_state = true;
                if (dis_state)
                    GlobalVar.send_output_command(_index, 0);// set "OFF"
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_dynamic_test_pause_event_handler() exception!");
            }
        }



        /// <summary>
        /// Pause transition. It calls fg_stop and carries on even if that fails. It freezes the
        /// test stopwatch, disables timer_battery without disposing it, and sets PAUSED in all four
        /// status structs. It then stops logging if the active mode has logging on. DYNAMIC_TEST
        /// also pauses its own state machine.
        /// </summary>
        private void fg_battery_test_pause_handler()
        {
            try
            {
                bool b = fg_stop();
                // A failed fg_stop is only logged; the pause steps below still run.
                if (!b) Debug.WriteLine("### Device ### pictureBox_bat_static_pause_Click() error!!!");


                // Stop rather than Reset, so the elapsed test time survives the pause and keeps
                // counting after the next start.
                stopWatch_battery_test.Stop();
                timer_battery.Enabled = false;

                // PAUSED is copied into every status struct, whichever mode is active.
                fg_battery_test_running_status = GlobalVar.RunningStatusBat.PAUSED;
                battery_static_discharge_status.running_status = fg_battery_test_running_status;
                battery_dynamic_discharge_status.running_status = fg_battery_test_running_status;
                battery_static_charge_status.running_status = fg_battery_test_running_status;
                battery_dynamic_test_status.running_status = fg_battery_test_running_status;


                switch (fg_bat_test_mode)
                {
                    case GlobalVar.BatCapMode.CAPACITY_STATIC:
                        if (fg_bat_static_discharge_struct.enable_log) fg_battery_test_stop_logging();
                        break;
                    case GlobalVar.BatCapMode.CAPACITY_DYNAMIC:
                        if (fg_bat_dynamic_discharge_struct.enable_log) fg_battery_test_stop_logging();
                        break;
                    case GlobalVar.BatCapMode.CHARGE_STATIC:
                        if (fg_bat_static_charge_struct.enable_log) fg_battery_test_stop_logging();
                        break;
                    case GlobalVar.BatCapMode.DYNAMIC_TEST:
                        // Logging stops before the dynamic pause handler changes the state and may
                        // switch the output off.
                        if (fg_bat_dynamic_test_struct.enable_log) fg_battery_test_stop_logging();
                        fg_battery_dynamic_test_pause_event_handler();
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_pause_handler() fg_bat_test_mode error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_pause_handler() exception!");
            }
        }



        /// <summary>
        /// Stop transition. It stops the generator, zeroes the test stopwatch, and disposes
        /// timer_battery and sets it to null. It resets the accumulators of the current mode, sets
        /// STOPPED in all four status structs, and stops logging if it is on. DYNAMIC_TEST also
        /// runs its stop handler. This path is reached from both RUNNING and PAUSED.
        /// </summary>
        private void fg_battery_test_stop_handler()
        {
            try
            {
                bool b = fg_stop();
                if (!b) Debug.WriteLine("### Device ### fg_battery_test_stop_handler() error!!!");


                // Reset zeroes the elapsed time, so the next run does not continue from this one,
                // unlike after a pause.
                stopWatch_battery_test.Reset();
                // The null check lets this run even when no battery timer exists, for example
                // after an earlier stop already set it to null.
                if (timer_battery != null)
                {
                    timer_battery.Enabled = false;
                    timer_battery.Dispose();
                    timer_battery = null;
                }

                // Clearing happens before the status changes, so the STOPPED status sits next to
                // zeroed totals.
                fg_battery_test_clear_parameters();
                fg_battery_test_running_status = GlobalVar.RunningStatusBat.STOPPED;
                battery_static_discharge_status.running_status = fg_battery_test_running_status;
                battery_dynamic_discharge_status.running_status = fg_battery_test_running_status;
                battery_static_charge_status.running_status = fg_battery_test_running_status;
                battery_dynamic_test_status.running_status = fg_battery_test_running_status;



                switch (fg_bat_test_mode)
                {
                    case GlobalVar.BatCapMode.CAPACITY_STATIC:
                        if (fg_bat_static_discharge_struct.enable_log) fg_battery_test_stop_logging();
                        break;
                    case GlobalVar.BatCapMode.CAPACITY_DYNAMIC:
                        if (fg_bat_dynamic_discharge_struct.enable_log) fg_battery_test_stop_logging();
                        break;
                    case GlobalVar.BatCapMode.CHARGE_STATIC:
                        if (fg_bat_static_charge_struct.enable_log) fg_battery_test_stop_logging();
                        break;
                    case GlobalVar.BatCapMode.DYNAMIC_TEST:
                        if (fg_bat_dynamic_test_struct.enable_log) fg_battery_test_stop_logging();
                        fg_battery_dynamic_test_stop_event_handler();
                        // Only a TIMESET_STOP event is copied into stop_event. For any other
                        // cause, stop_event keeps the value set earlier, such as LOG_START from
                        // fg_battery_test_start.
                        if (GlobalVar.TestEventBatDynamic.TIMESET_STOP == fg_bat_dynamic_test_event)
                        {
                            battery_dynamic_test_status.stop_event = fg_bat_dynamic_test_event;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_stop_handler() fg_bat_test_mode error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_stop_handler() exception!");
            }
        }



        /// <summary>
        /// Start or resume transition, in order. First it reads the log flag and file name of the
        /// active mode. It then asks GlobalVar to check or open the log file and aborts if that
        /// fails. Next it sends setup for the mode and calls fg_start. It then starts the stopwatch
        /// and a 50 ms battery timer, writes the log header and starts the logging timer if logging
        /// is on, and finally sets RUNNING. Every early return leaves the running status as it was,
        /// STOPPED or PAUSED.
        /// </summary>
        private void fg_battery_test_start_handler()
        {
            try
            {
                bool ret = true;
                bool b = true;

                // For an unknown mode, logfilename stays empty and enable_log stays true when
                // passed to the file check.
                String logfilename = "";
                bool enable_log = true;

                switch (fg_bat_test_mode)
                {
                    case GlobalVar.BatCapMode.CAPACITY_STATIC:
                        {
                            enable_log = fg_bat_static_discharge_struct.enable_log;
                            logfilename = fg_bat_static_discharge_struct.log_filename;
                            break;
                        }
                    case GlobalVar.BatCapMode.CAPACITY_DYNAMIC:
                        {
                            enable_log = fg_bat_dynamic_discharge_struct.enable_log;
                            logfilename = fg_bat_dynamic_discharge_struct.log_filename;
                            break;
                        }
                    case GlobalVar.BatCapMode.CHARGE_STATIC:
                        {
                            enable_log = fg_bat_static_charge_struct.enable_log;
                            logfilename = fg_bat_static_charge_struct.log_filename;
                            break;
                        }
                    case GlobalVar.BatCapMode.DYNAMIC_TEST:
                        {
                            enable_log = fg_bat_dynamic_test_struct.enable_log;
                            logfilename = fg_bat_dynamic_test_struct.log_filename;
                            break;
                        }
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_start_handler() fg_bat_test_mode error!");
                        break;
                }


                bool log_ready = true;
                log_ready = GlobalVar.fg_battery_test_logging_check_file_exist_open(logfilename, enable_log);
                // A failed log check returns before any device command is sent, so the output is
                // not started.
                if (false == log_ready) return;



                switch (fg_bat_test_mode)
                {
                    case GlobalVar.BatCapMode.CAPACITY_STATIC:
                        fg_battery_test_set_voltage_current_for_discharging();
                        fg_battery_static_send_parameter_cmd();


                        // Both branches pass the same value as enable_cr itself: true turns UIR
                        // on, and false turns it off.
                        if (fg_bat_static_discharge_struct.enable_cr)
                            fg_set_UIR_enable(fg_bat_static_discharge_struct.enable_cr);
                        else
                            fg_set_UIR_enable(false);
                        break;
                    case GlobalVar.BatCapMode.CAPACITY_DYNAMIC:
                        fg_battery_test_set_voltage_current_for_discharging();


                        fg_battery_dynamic_send_parameter_cmd();
                        // UIR is forced off only when getOperation_Mode reports true for this
                        // device.
                        b = GlobalVar.mDeviceInfo.getOperation_Mode(_index);
                        if (b) fg_set_UIR_enable(false);
                        // If the rectangle load settings are rejected, start aborts before
                        // fg_start, and the status stays unchanged.
                        ret = fg_battery_dynamic_load_rectangle_settings();
                        if (false == ret)
                        {
                            return;
                        }
                        // Together with the shared sleep below, dynamic discharge waits 100 ms
                        // before fg_start. The other modes wait 50 ms.
                        System.Threading.Thread.Sleep(50);
                        break;
                    case GlobalVar.BatCapMode.CHARGE_STATIC:
                        fg_battery_test_set_power_for_charging();
                        fg_battery_static_charge_send_parameter_cmd();
                        break;
                    case GlobalVar.BatCapMode.DYNAMIC_TEST:
                        // The dynamic test sends no setup here; it only arms its own event as
                        // LOG_START.
                        fg_bat_dynamic_test_event = GlobalVar.TestEventBatDynamic.LOG_START;
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_start_handler() fg_bat_test_mode error 1!");
                        break;
                }
                System.Threading.Thread.Sleep(50);
                // If fg_start fails, the handler returns before the stopwatch and timers start,
                // and the status stays unchanged.
                bool clavier = fg_start();
                if (!clavier) return;


                // After a pause this resumes from the saved elapsed time. After a stop, Reset has
                // already zeroed it.
                stopWatch_battery_test.Start();

                // A new 50 ms timer drives timer_battery_event for each start or resume.
                timer_battery = new System.Timers.Timer();
                timer_battery.Interval = 50;
                timer_battery.Elapsed += new System.Timers.ElapsedEventHandler(timer_battery_event);
                timer_battery.Enabled = true;

                // Checks enable_log again for the active mode. For the four known modes this gives
                // the same answer as the first switch.
                bool enable_log_only = false;
                switch (fg_bat_test_mode)
                {
                    case GlobalVar.BatCapMode.CAPACITY_STATIC:
                        if (fg_bat_static_discharge_struct.enable_log) enable_log_only = true;
                        break;
                    case GlobalVar.BatCapMode.CAPACITY_DYNAMIC:
                        if (fg_bat_dynamic_discharge_struct.enable_log) enable_log_only = true;
                        break;
                    case GlobalVar.BatCapMode.CHARGE_STATIC:
                        if (fg_bat_static_charge_struct.enable_log) enable_log_only = true;
                        break;
                    case GlobalVar.BatCapMode.DYNAMIC_TEST:
                        if (fg_bat_dynamic_test_struct.enable_log) enable_log_only = true;
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_start_handler() fg_bat_test_mode error 2!");
                        break;
                }

                if (enable_log_only)
                {
                    // The header is written before the logging timer starts any write threads.
                    fg_battery_test_logging_write_header();
                    fg_battery_test_logging_start();
                }
                //------------------------------------------
                fg_battery_test_running_status = GlobalVar.RunningStatusBat.RUNNING;
                // RUNNING is copied into all four status structs, whichever mode is active.
                battery_static_discharge_status.running_status = fg_battery_test_running_status;
                battery_dynamic_discharge_status.running_status = fg_battery_test_running_status;
                battery_static_charge_status.running_status = fg_battery_test_running_status;
                battery_dynamic_test_status.running_status = fg_battery_test_running_status;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_start_handler() exception!");
            }
        }



        /// <summary>
        /// The single dispatcher for battery test events, keyed on the current running status.
        /// STOPPED accepts only LOG_START, which starts the test. RUNNING accepts LOG_PAUSE, which
        /// pauses it, and any of the listed stop causes, which stop it. PAUSED accepts LOG_START,
        /// which resumes the test, and LOG_STOP, which stops it. Any other pairing is only written
        /// to debug output. In demo mode it returns before doing anything.
        /// </summary>
        private void fg_battery_test_event_handler()
        {
            try
            {
                if (GlobalVar.boolDemoMode) return;

                // _FgIsLoadingCmd stays true while a transition sends its commands. It is reset at
                // the end of a pass that throws no exception.
                _FgIsLoadingCmd = true;
                Thread.Sleep(20);

                switch (fg_battery_test_running_status)
                {
                    case GlobalVar.RunningStatusBat.STOPPED:
                        switch (fg_battery_test_event)
                        {
                            case GlobalVar.TestEventBat.LOG_START:
                                fg_battery_test_start_handler();
                                break;
                            default:
                                Debug.WriteLine("### Device ### Battery test state STOPPED event error! fg_battery_test_event = {0}", fg_battery_test_event);
                                break;
                        }
                        break;
                    case GlobalVar.RunningStatusBat.RUNNING:
                        switch (fg_battery_test_event)
                        {
                            case GlobalVar.TestEventBat.LOG_PAUSE:
                                fg_battery_test_pause_handler();
                                break;
                            case GlobalVar.TestEventBat.LOG_STOP:
                            // Every limit, time and device-loss cause leads to the same stop
                            // handler. Which cause fired stays in fg_battery_test_event.
                            case GlobalVar.TestEventBat.BAT_CAP_1:
                            case GlobalVar.TestEventBat.BAT_V:
                            case GlobalVar.TestEventBat.BAT_I:
                            case GlobalVar.TestEventBat.BAT_TIME:
                            case GlobalVar.TestEventBat.TIMESET_STOP:
                            case GlobalVar.TestEventBat.BAT_DYNAMIC_CAP:
                            case GlobalVar.TestEventBat.BAT_DYNAMIC_W:
                            case GlobalVar.TestEventBat.IDLE_STOP:
                            case GlobalVar.TestEventBat.STOP_WITH_DEVICE:
                            case GlobalVar.TestEventBat.BAT_DYNAMIC_3_CAP:
                                fg_battery_test_stop_handler();
                                break;
                            default:
                                Debug.WriteLine("### Device ### Battery test state RUNNING event error! fg_battery_test_event = {0}", fg_battery_test_event);
                                break;
                        }
                        break;
                    case GlobalVar.RunningStatusBat.PAUSED:
                        switch (fg_battery_test_event)
                        {
                            case GlobalVar.TestEventBat.LOG_START:
                                // Setting the flag before the start handler marks this start as a
                                // resume. fg_battery_test_clear_parameters clears it again on
                                // stop.
                                fg_battery_test_from_pause_to_running = true;
                                fg_battery_test_start_handler();
                                break;
                            case GlobalVar.TestEventBat.LOG_STOP:
                                fg_battery_test_stop_handler();
                                break;
                            default:
                                Debug.WriteLine("### Device ### Battery test state PAUSED event error! fg_battery_test_event = {0}", fg_battery_test_event);
                                break;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Device ### Battery test state error!");
                        break;
                }


                _FgIsLoadingCmd = false;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_event_handler() exception!");
            }
        }



        /// <summary>
        /// Public start. It puts the device in remote mode (0xFF00), and if that command fails it
        /// returns false at once. It then switches the output off and turns all generator modes
        /// off. It records LOG_START as the event and as the stop_event of the active mode's status
        /// struct, and then runs the dispatcher. It returns true even if the dispatcher ignored the
        /// event or the start handler aborted, because neither reports a result.
        /// </summary>
        public bool fg_battery_test_start()
        {
            try
            {
                if (GlobalVar.boolDemoMode)
                {
                    setRemoteMode(true);
                }

                bool b = GlobalVar.send_remote_command(_index, 0xFF00);
                if (!b) return false;

                // The result of the output-off command is not checked before the next steps.
                b = GlobalVar.send_output_command(_index, 0);

                fg_set_all_mode_off();


                fg_battery_test_event = GlobalVar.TestEventBat.LOG_START;
                // Overwrites any stop cause left over from the previous run in the status struct
                // of the current mode.
                fg_battery_test_get_status_structure(fg_bat_test_mode).stop_event = fg_battery_test_event;
                fg_battery_test_event_handler();

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_start() exception!");
                return false;
            }
        }



        /// <summary>
        /// Public stop. LOG_STOP is acted on only in RUNNING and PAUSED; in STOPPED it is only
        /// logged. It returns true unless an exception escapes.
        /// </summary>
        public bool fg_battery_test_stop()
        {
            try
            {
                fg_battery_test_event = GlobalVar.TestEventBat.LOG_STOP;
                fg_battery_test_event_handler();

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_stop() exception!");
                return false;
            }
        }



        /// <summary>
        /// Public pause. Only the RUNNING status acts on LOG_PAUSE, so a pause while STOPPED or
        /// PAUSED is only logged.
        /// </summary>
        public bool fg_battery_test_pause()
        {
            try
            {
                fg_battery_test_event = GlobalVar.TestEventBat.LOG_PAUSE;
                fg_battery_test_event_handler();

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_pause() exception!");
                return false;
            }
        }



        /// <summary>
        /// Starts the generator output for the current feature type. It sets remote mode and waits
        /// 50 ms. Then the first matching branch sends its start command: EN50530, MPPT,
        /// SAS_EN50530, on/off functions, two-channel sequencing, or the arbitrary start coil.
        /// After a successful branch it waits 100 ms, reads the actual status, sets _FgIsRunning,
        /// starts the status timer, and starts sequence logging if configured. A false return
        /// leaves _FgIsRunning unchanged, and an exception clears it.
        /// </summary>
        public bool fg_start()
        {
            bool bl_ret = true;
            UInt16 cmd = 0;
            try
            {
                if (GlobalVar.boolDemoMode) setRemoteMode(true);

                // 0xFF00 is the on value used for remote, coil and output commands here, and 0 is
                // off. This matches the Modbus single-coil convention.
                UInt16 flag = 0xFF00;
                bool b = GlobalVar.send_remote_command(_index, flag);
                if (!b) return false;
                System.Threading.Thread.Sleep(50);

                if ((int)GlobalVar.FgFeatureType.EN50530 == _fg_feature_type)
                {
                    cmd = 0xFF00;
                    // Coil 12000 set to on starts the PV test. fg_stop writes 0 to the same
                    // address.
                    bl_ret = GlobalVar.write_single_coil(_index, cmd, 12000);
                    if (!bl_ret)
                    {
                        Debug.WriteLine("### Device ### MOD_ADDR_PV_START reply error!");
                        return false;
                    }


                    //-----------------------------------------------
                    if (2 == fg_en50530_struct.simulation_mode)
                    {
                        // Simulation modes 2, 3 and 5 each open a FunctionGen_Index window for
                        // their day array, but only when its upload size is non-zero. Other modes
                        // open nothing.
                        if (0 == fg_en50530_struct.simulation_day_et_upload_size)
                            Debug.WriteLine("### Device ### et upload size = 0!");
                        else
                        {
                            // The window gets the device index, the array and the upload size cast
                            // to uint.
                            FunctionGen_Index fgIndex = new FunctionGen_Index(_index, array_fg_din_en_50530_simulation_day_et, (uint)fg_en50530_struct.simulation_day_et_upload_size);
                            fgIndex.Show();
                        }
                    }
                    else if (3 == fg_en50530_struct.simulation_mode)
                    {
                        if (0 == fg_en50530_struct.simulation_day_ui_upload_size)
                            Debug.WriteLine("### Device ### ui upload size = 0!");
                        else
                        {
                            FunctionGen_Index fgIndex = new FunctionGen_Index(_index, array_fg_din_en_50530_simulation_day_ui, (uint)fg_en50530_struct.simulation_day_ui_upload_size);
                            fgIndex.Show();
                        }
                    }
                    else if (5 == fg_en50530_struct.simulation_mode)
                    {
                        if (0 == fg_en50530_struct.simulation_day_up_upload_size)
                            Debug.WriteLine("### Device ### up upload size = 0!");
                        else
                        {
                            FunctionGen_Index fgIndex = new FunctionGen_Index(_index, array_fg_din_en_50530_simulation_day_up, (uint)fg_en50530_struct.simulation_day_up_upload_size);
                            fgIndex.Show();
                        }
                    }



                    // All seven PV coefficients start at 0. If technology is not 0, 1 or 2, those
                    // zeros are what get written into the struct.
                    float ffu = 0, ffi = 0, cu = 0, cr = 0, cg = 0, alpha = 0, beta = 0;

                    // Technology 0 takes the manual coefficients from fields. Values 1 and 2 load
                    // the fixed presets labelled below.
                    if (0 == fg_en50530_struct.technology)
                    {
                        ffu = fg_din_en_50530_ffu_manual;
                        ffi = fg_din_en_50530_ffi_manual;
                        cu = fg_din_en_50530_cu_manual;
                        cr = fg_din_en_50530_cr_manual;
                        cg = fg_din_en_50530_cg_manual;
                        alpha = fg_din_en_50530_alpha_manual;
                        beta = fg_din_en_50530_beta_manual;
                    }
                    else if (1 == fg_en50530_struct.technology)
                    {//monocrystalline
                        ffu = 0.8f;
                        ffi = 0.9f;
                        cu = 0.08593f;
                        cr = 0.0001088f;
                        cg = 0.002514f;
                        alpha = 0.0004f;
                        beta = -0.004f;
                    }
                    else if (2 == fg_en50530_struct.technology)
                    {//multicrystalline
                        ffu = 0.72f;
                        ffi = 0.8f;
                        cu = 0.08419f;
                        cr = 0.0001476f;
                        cg = 0.001252f;
                        alpha = 0.0002f;
                        beta = -0.002f;
                    }

                    // The chosen coefficients are stored in fg_en50530_struct before the MPP
                    // parameters are set and calculated.
                    fg_en50530_struct.ffu = ffu;
                    fg_en50530_struct.ffi = ffi;
                    fg_en50530_struct.cu = cu;
                    fg_en50530_struct.cr = cr;
                    fg_en50530_struct.cg = cg;
                    fg_en50530_struct.alpha = alpha;
                    fg_en50530_struct.beta = beta;


                    // The parameters are set before the calculation runs. The results in
                    // throretical_mpp_u, _i and _p are then copied into the software result
                    // struct.
                    fg_pv_set_parameter_for_mpp_uip_calculation();
                    fg_pv_mpp_uip_calculation();
                    fg_en50530_record_result_struct_sw.u_mpp = throretical_mpp_u;
                    fg_en50530_record_result_struct_sw.i_mpp = throretical_mpp_i;
                    fg_en50530_record_result_struct_sw.p_mpp = throretical_mpp_p;

                    // The efficiency measurement is started here only when the user does not start
                    // and stop it manually.
                    if (!fg_en50530_struct.start_stop_efficiency_by_user)   //call dll
                        device_start_en50530_efficiency();
                }
                else if ((int)GlobalVar.FgFeatureType.MPPT == _fg_feature_type)
                {//Send MPPT start cmd
                    // All modes are turned off before MPPT is configured.
                    fg_set_all_mode_off();

                    // In parallel (flow control) mode, start_mppt_options handles starting, and
                    // coil 11010 is not written here.
                    if (fg_mppt_options_struct.flow_control)
                    {   //Parallel mode
                        start_mppt_options();
                    }
                    else
                    {   //Normal mode
                        switch (fg_mppt_mode)
                        {
                            case GlobalVar.FgMpptMode.MPPT1:
                                // Each MPPT case writes its mode number (1 to 4) to
                                // MOD_ADDR_MPPT_MODE, then the interval of its own struct, cast to
                                // UInt16, to register 11013. For example, MPPT2 writes 2, then
                                // fg_mppt2_struct.interval. Either write failing aborts the start.
                                bl_ret = GlobalVar.write_single_register(_index, 1, (UInt16)GlobalVar.RegAddrMpptMode.MOD_ADDR_MPPT_MODE);
                                if (!bl_ret)
                                {
                                    Debug.WriteLine("### Device ### Set MPPT1 mode error!");
                                    return false;
                                }
                                bl_ret = GlobalVar.write_single_register(_index, (UInt16)fg_mppt1_struct.interval, 11013);
                                if (!bl_ret)
                                {
                                    Debug.WriteLine("### Device ### Set MPPT1 interval error!");
                                    return false;
                                }
                                break;
                            case GlobalVar.FgMpptMode.MPPT2:
                                bl_ret = GlobalVar.write_single_register(_index, 2, (UInt16)GlobalVar.RegAddrMpptMode.MOD_ADDR_MPPT_MODE);
                                if (!bl_ret)
                                {
                                    Debug.WriteLine("### Device ### Set MPPT2 mode error!");
                                    return false;
                                }
                                bl_ret = GlobalVar.write_single_register(_index, (UInt16)fg_mppt2_struct.interval, 11013);
                                if (!bl_ret)
                                {
                                    Debug.WriteLine("### Device ### Set MPPT2 interval error!");
                                    return false;
                                }
                                break;
                            case GlobalVar.FgMpptMode.MPPT3:
                                bl_ret = GlobalVar.write_single_register(_index, 3, (UInt16)GlobalVar.RegAddrMpptMode.MOD_ADDR_MPPT_MODE);
                                if (!bl_ret)
                                {
                                    Debug.WriteLine("### Device ### Set MPPT3 mode error!");
                                    return false;
                                }
                                bl_ret = GlobalVar.write_single_register(_index, (UInt16)fg_mppt3_struct.interval, 11013);
                                if (!bl_ret)
                                {
                                    Debug.WriteLine("### Device ### Set MPPT3 interval error!");
                                    return false;
                                }
                                break;
                            case GlobalVar.FgMpptMode.MPPT4:
                                bl_ret = GlobalVar.write_single_register(_index, 4, (UInt16)GlobalVar.RegAddrMpptMode.MOD_ADDR_MPPT_MODE);
                                if (!bl_ret)
                                {
                                    Debug.WriteLine("### Device ### Set MPPT4 mode error!");
                                    return false;
                                }
                                bl_ret = GlobalVar.write_single_register(_index, (UInt16)fg_mppt4_struct.interval, 11013);
                                if (!bl_ret)
                                {
                                    Debug.WriteLine("### Device ### Set MPPT4 interval error!");
                                    return false;
                                }
                                break;
                            // An unknown MPPT mode is only logged. Execution still goes on to send
                            // the start coil.
                            default:
                                Debug.WriteLine("### Device ### Send MPPT mode cmd & Interval time MPPT mode error!");
                                break;
                        }

                        cmd = 0xFF00;
                        // Coil 11010 set to on starts MPPT. fg_stop writes 0 to it.
                        bl_ret = GlobalVar.write_single_coil(_index, cmd, 11010);
                        if (!bl_ret)
                        {
                            Debug.WriteLine("### Device ### fg_start() send MPPT START cmd reply error!");
                            return false;
                        }
                    }

                    // The running flag is set for every MPPT mode except MPPT3, in both parallel
                    // and normal mode.
                    if (GlobalVar.FgMpptMode.MPPT3 != fg_mppt_mode)
                        _FgMpptIsRunning = true;
                }
                else if ((int)GlobalVar.FgFeatureType.SAS_EN50530 == _fg_feature_type)
                {
                    // The result of Start_SAS is not checked, so this branch always goes on to the
                    // common tail.
                    Start_SAS();
                }
                else if (GlobalVar.fg_is_it_on_off_function(_fg_feature_type, fg_bat_test_mode))
                {//Send DC_OUTPUT_ON cmd
                    // Set "ON" to start battery test
                    bl_ret = GlobalVar.send_output_command(_index, 0xFF00);
                    // An output-on command that fails gets one retry after 50 ms. A second failure
                    // aborts the start.
                    if (!bl_ret)
                    {
                        System.Threading.Thread.Sleep(50);
                        bl_ret = GlobalVar.send_output_command(_index, 0xFF00);
                        if (!bl_ret)
                        {
                            Debug.WriteLine("### Device ### fg_start() send DC_OUTPUT_ON cmd reply error!");
                            return false;
                        }
                    }

                    // Only PV current measurement resets its power averaging and efficiency
                    // accumulators when the output turns on.
                    if ((int)GlobalVar.FgFeatureType.PV_CURRENT_MEASUREMENT == _fg_feature_type)
                    {
                        fg_pv_sum_data_count = 0;
                        fg_pv_sum_actual_power = 0;
                        fg_pv_avg_actual_power = 0;
                        fg_pv_efficiency = 0;
                    }
                }
                else if ((int)GlobalVar.FgFeatureType.TWO_CHANNEL == _fg_feature_type && (int)GlobalVar.AutoSeqType.SEQUENCING == AutoSetupStruct_U[0].auto_seq_type)
                {
                    // Sequencing is chosen by the auto_seq_type of AutoSetupStruct_U[0] only.
                    bl_ret = fg_auto_manual_start_sequencing();
                    if (!bl_ret)
                    {
                        Debug.WriteLine("### Device ### fg_auto_manual_start_sequencing() error!");
                        return false;
                    }
                }
                else
                {
                    cmd = 0xFF00;

                    // The fallback for all other feature types: coil 850 set to on starts the
                    // arbitrary waveform.
                    bl_ret = GlobalVar.write_single_coil(_index, cmd, 850);
                    if (!bl_ret)
                    {
                        Debug.WriteLine("### Device ### fg_start() send ARBITRARY START cmd reply error!");
                        return false;
                    }
                }


                // Waits 100 ms so the device settles before the actual status is read back.
                System.Threading.Thread.Sleep(100);
                device_read_status_actual();


                // Set only after the start command succeeded. The status timer starts after this.
                _FgIsRunning = true;
                start_fg_running_status_timer();



                if (device_seqlog_struct.log_start_with_fg)
                {
                    // An empty log file name skips sequence logging with a debug message and does
                    // not fail the start.
                    if ("" == device_seqlog_struct.log_file_name)
                    {
                        Debug.WriteLine("### Device ### log_file_name is empty!");
                    }
                    else
                    {
                        // A missing file is created empty. Dispose closes the stream that
                        // File.Create returns, so the file is not left open.
                        if (!File.Exists(device_seqlog_struct.log_file_name))
                            File.Create(device_seqlog_struct.log_file_name).Dispose();
                        
                        start_logging();
                    }
                }


                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_start() exception!");
                _FgIsRunning = false;
                return false;
            }
        }



        /// <summary>
        /// Stops the generator output for the current feature type. The branches mirror those in
        /// fg_start. A failed command is only logged, so the method returns true unless an
        /// exception occurs. It always stops the status timer first, then waits 100 ms, reads the
        /// status and clears _FgIsRunning.
        /// </summary>
        public bool fg_stop()
        {
            bool bl_ret = true;
            try
            {
                stop_fg_running_status_timer();




                if ((int)GlobalVar.FgFeatureType.EN50530 == _fg_feature_type)
                {
                    // The efficiency measurement stops first, and 50 ms later the PV start coil
                    // 12000 is cleared.
                    device_stop_en50530_efficiency();
                    System.Threading.Thread.Sleep(50);
                    UInt16 cmd = 0;
                    bl_ret = GlobalVar.write_single_coil(_index, cmd, 12000);
                    if (!bl_ret)
                    {
                        Debug.WriteLine("### Device ### fg_stop() send MOD_ADDR_PV_START cmd reply error!");
                    }
                }
                else if ((int)GlobalVar.FgFeatureType.MPPT == _fg_feature_type)
                {
                    // In parallel mode, stop_mppt_options handles stopping. Only normal mode
                    // writes coil 11010 and clears _FgMpptIsRunning.
                    if (fg_mppt_options_struct.flow_control)
                        stop_mppt_options();
                    else
                    {
                        UInt16 cmd = 0;
                        bl_ret = GlobalVar.write_single_coil(_index, cmd, 11010);
                        if (!bl_ret)
                        {
                            Debug.WriteLine("### Device ### fg_stop() send MPPT STOP cmd reply error!");
                        }

                        if (GlobalVar.FgMpptMode.MPPT3 != fg_mppt_mode)
                            _FgMpptIsRunning = false;
                    }
                }
                else if ((int)GlobalVar.FgFeatureType.SAS_EN50530 == _fg_feature_type)
                {
                    // SAS is stopped by sending the STOP_TEST event to its state machine, with
                    // RUNNING as the current state.
                    en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.STOP_TEST);
                }
                else if (GlobalVar.fg_is_it_on_off_function(_fg_feature_type, fg_bat_test_mode))
                {
                    // Waits 50 ms, then sends output off, with one retry after another 50 ms. A
                    // second failure is only logged.
                    System.Threading.Thread.Sleep(50);
                    // Set "off" to stop battery test
                    bl_ret = GlobalVar.send_output_command(_index, 0);
                    if (!bl_ret)
                    {
                        System.Threading.Thread.Sleep(50);
                        bl_ret = GlobalVar.send_output_command(_index, 0);
                        if (!bl_ret) Debug.WriteLine("### Device ### fg_stop() send Off cmd reply error!");
                    }
                }
                else if ((int)GlobalVar.FgFeatureType.TWO_CHANNEL == _fg_feature_type && (int)GlobalVar.AutoSeqType.SEQUENCING == AutoSetupStruct_U[0].auto_seq_type)
                {
                    fg_auto_manual_stop_sequencing();
                }
                else
                {
                    UInt16 cmd = 0;
                    bl_ret = GlobalVar.write_single_coil(_index, cmd, 850);
                    if (!bl_ret) Debug.WriteLine("### Device ### fg_stop() send STOP cmd reply error!");
                }



                // A battery test in CAPACITY_DYNAMIC mode always gets an extra output-off command
                // after the branch above, whichever branch ran.
                if ((int)GlobalVar.FgFeatureType.BATTERY_TEST == _fg_feature_type && GlobalVar.BatCapMode.CAPACITY_DYNAMIC == fg_bat_test_mode)
                {
                    bl_ret = GlobalVar.send_output_command(_index, 0);
                }



                // Waits 100 ms so the device settles before the actual status is read back, as in
                // fg_start.
                System.Threading.Thread.Sleep(100);
                device_read_status_actual();

                _FgIsRunning = false;

                // Sequence logging is stopped here only when it is set to stop together with the
                // generator.
                if (device_seqlog_struct.log_stop_with_fg)
                    stop_logging();

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_stop() exception!");
                _FgIsRunning = false;
                return false;
            }
        }



        public void fg_sin_set_one_sequence_parameter(int type, FGArbitraryParameters sin_struct)
        {
            try
            {
                switch (type)
                {
                    case 11: // U or I
                        fg_mode_u = sin_struct.mode_u;
                        if (sin_struct.mode_u)   // U Mode, U
                        {
                            SinSeqSetupStruct_temp = SinSeqSetupStruct_U;
                            fg_nominal = _NominalVoltage;
                        }
                        else // I Mode, I
                        {
                            SinSeqSetupStruct_temp = SinSeqSetupStruct_I;
                            fg_nominal = _NominalCurrent;
                        }
                        SinSeqSetupStruct_temp.mode_u = sin_struct.mode_u;
                        break;
                    case 0: // amplitude
                        SinSeqSetupStruct_temp.startAmplitude = sin_struct.startAmplitude;
                        break;
                    case 2: // offset
                        SinSeqSetupStruct_temp.startOffset = sin_struct.startOffset;
                        break;
                    case 4: // frequency
                        SinSeqSetupStruct_temp.startFrequency = sin_struct.startFrequency;
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_sin_set_one_sequence_parameter() error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_sin_set_one_sequence_parameter() exception!");
            }
        }



        /// <summary>
        /// After an amplitude change, the triangle peak (offset + amplitude) becomes the end of the
        /// rising segment [0] and the start of the falling segment [1]. Example: offset 2 and
        /// amplitude 3 give a peak of 5. It reads the stored fg_triangle_offset, so that field must
        /// already be current.
        /// </summary>
        private void fg_triangle_set_struct_array_for_amplitude_change()
        {
            try
            {
                TriangleSeqSetupStruct_temp[0].endOffset = fg_triangle_offset + fg_triangle_amplitude;
                TriangleSeqSetupStruct_temp[1].startOffset = fg_triangle_offset + fg_triangle_amplitude;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_triangle_set_struct_array_for_amplitude_change() exception!");
            }
        }



        /// <summary>
        /// After an offset change, all four ends are rewritten: segment [0] rises from offset to
        /// offset + amplitude, and segment [1] falls back. Example: offset 1 and amplitude 4 give
        /// [0] going 1 to 5 and [1] going 5 to 1.
        /// </summary>
        private void fg_triangle_set_struct_array_for_offset_change()
        {
            try
            {
                TriangleSeqSetupStruct_temp[0].startOffset = fg_triangle_offset;
                TriangleSeqSetupStruct_temp[0].endOffset = fg_triangle_offset + fg_triangle_amplitude;
                TriangleSeqSetupStruct_temp[1].startOffset = fg_triangle_offset + fg_triangle_amplitude;
                TriangleSeqSetupStruct_temp[1].endOffset = fg_triangle_offset;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_triangle_set_struct_array_for_offset_change() exception!");
            }
        }



        public void fg_triangle_set_one_sequence_parameter(int type, FGArbitraryParameters[] triangle_struct)
        {
            try
            {
                switch (type)
                {
                    case 11: // U or I
                        fg_mode_u = triangle_struct[0].mode_u;
                        if (triangle_struct[0].mode_u)  // U Mode, U
                        {
                            TriangleSeqSetupStruct_temp = TriangleSeqSetupStruct_U;
                            fg_nominal = _NominalVoltage;
                        }
                        else // I Mode, I
                        {
                            TriangleSeqSetupStruct_temp = TriangleSeqSetupStruct_I;
                            fg_nominal = _NominalCurrent;
                        }
                        // The mode flag is stored only in element [0] of the selected array.
                        TriangleSeqSetupStruct_temp[0].mode_u = triangle_struct[0].mode_u;
                        break;
                    case 0: // amplitude
                        // The amplitude is stored in the field first, because the helper reads
                        // fg_triangle_amplitude and fg_triangle_offset, not the argument.
                        fg_triangle_amplitude = triangle_struct[0].startAmplitude;
                        fg_triangle_set_struct_array_for_amplitude_change();
                        break;
                    case 2: // offset
                        fg_triangle_offset = triangle_struct[0].startOffset;
                        fg_triangle_set_struct_array_for_offset_change();
                        break;
                    case 13: // up period
                        TriangleSeqSetupStruct_temp[0].time = triangle_struct[0].time;
                        break;
                    case 14: // down period
                        // The down period is read from element [1] of the argument, so the
                        // caller's array needs at least two elements for code 14.
                        TriangleSeqSetupStruct_temp[1].time = triangle_struct[1].time;
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_triangle_set_one_sequence_parameter() error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_triangle_set_one_sequence_parameter() exception!");
            }
        }



        /// <summary>
        /// After an amplitude change, only the high segment [0] moves, to offset + amplitude at
        /// both ends. The low segment [1] stays at the offset. Example: offset 1 and amplitude 2
        /// put [0] at 3.
        /// </summary>
        private void fg_rectangle_set_struct_array_for_amplitude_change()
        {
            try
            {
                RectangleSeqSetupStruct_temp[0].startOffset = fg_rectangle_offset + fg_rectangle_amplitude;
                RectangleSeqSetupStruct_temp[0].endOffset = fg_rectangle_offset + fg_rectangle_amplitude;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_rectangle_set_struct_array_for_amplitude_change() exception!");
            }
        }



        /// <summary>
        /// After an offset change, both levels are rewritten: the high segment [0] at offset +
        /// amplitude, and the low segment [1] at the offset. Example: offset 1 and amplitude 2 give
        /// [0] = 3 and [1] = 1.
        /// </summary>
        private void fg_rectangle_set_struct_array_for_offset_change()
        {
            try
            {
                RectangleSeqSetupStruct_temp[0].startOffset = fg_rectangle_offset + fg_rectangle_amplitude;
                RectangleSeqSetupStruct_temp[0].endOffset = fg_rectangle_offset + fg_rectangle_amplitude;
                RectangleSeqSetupStruct_temp[1].startOffset = fg_rectangle_offset;
                RectangleSeqSetupStruct_temp[1].endOffset = fg_rectangle_offset;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_rectangle_set_struct_array_for_offset_change() exception!");
            }
        }
    }  // DeviceDetailInfo Class
}
