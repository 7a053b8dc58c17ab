/*
 * Drives the battery tests of a device from a periodic timer and writes their log files. On each
 * tick, timer_battery_event reads the test stopwatch and updates the running Ah and Wh totals for
 * the active fg_bat_test_mode (0 static discharge, 1 dynamic discharge, 2 static charge, 3 dynamic
 * test). It then copies those totals into the matching status structure and checks time, capacity,
 * end current, end voltage and device alarm bits. A limit is reported by storing an event code in
 * fg_battery_test_event and then calling fg_battery_test_event_handler, which takes no argument,
 * so the field must be set before each call. In mode 3 the tick first runs the dynamic test state
 * machine, which dispatches fg_bat_dynamic_test_event by fg_bat_dynamic_test_state to the phase
 * handlers. Each log file gets a header block from fg_battery_test_logging_write_header, one row
 * per call of battery_test_logging_write_thread, and a closing reason line from
 * fg_battery_test_stop_logging.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

namespace Easy_Power
{
    /// <summary>
    /// A structure for detailed information about the device.
    /// </summary>
    public partial class DeviceDetailInfo
    {
        /// Dynamic test state machine.
        private void fg_battery_dynamic_test_event_handler()
        {
            // Routes the pending event in fg_bat_dynamic_test_event to one handler, chosen by the
            // current phase in fg_bat_dynamic_test_state; the numbers follow the comments beside
            // each case. This method never assigns the phase itself, so only the handlers it calls
            // can move the test on. An event that is not listed for a phase only writes a debug
            // line and leaves everything as it was. Any exception is caught and logged here, so a
            // failing phase handler does not escape into the timer tick that calls this.
            try
            {
                // The dynamic test state machine is set in this routine.
                switch (fg_bat_dynamic_test_state)
                {
                    // 0 - STATE_CHARGING
                    case 0:
                        // In the charging phase, completion by time (3) or by current (4) ends
                        // charging. The stop reasons 1, 7, 8 and 9 end the whole test, and the
                        // tick event 11 advances the charging timer.
                        switch (fg_bat_dynamic_test_event)
                        {
                            // BAT_EVENT_CHARGING_COMPLETE_BY_TIME          3
                            case 3:
                            // BAT_EVENT_CHARGING_COMPLETE_BY_CURRENT       4
                            case 4:
                                fg_battery_dynamic_test_charging_complete_event_handler();
                                break;
                            // BAT_EVENT_STOP_BY_PUSH_STOP_BUTTON           1
                            case 1:
                            // BAT_EVENT_STOP_BY_AH_LIMIT                   7
                            case 7:
                            // BAT_EVENT_STOP_BY_TIME_LIMIT                 8
                            case 8:
                            // BAT_EVENT_STOP_BY_TEST_CYCLES                  9
                            case 9:
                                // All four stop reasons share one handler whatever the cause; the
                                // code that caused the stop is still held in
                                // fg_bat_dynamic_test_event for whoever reads it next.
                                fg_battery_dynamic_test_stop_event_handler();
                                break;
                            // BAT_EVENT_CHARGING_TIMER_TICK                 11
                            case 11:
                                fg_battery_dynamic_test_charging_timer_tick_event_handler();
                                break;
                            // BAT_EVENT_PAUSE_BY_PUSH_PAUSE_BUTTON          2
                            case 2:
                                // A pause event (2) is accepted in a running phase but calls
                                // nothing here. That is why it gives no debug line, unlike an
                                // unlisted code.
                                break;
                            // Any other event code lands here and changes nothing. For example, 5
                            // or 6 belong to discharging and are unlisted for this phase.
                            default:
                                Debug.WriteLine("### Device ### Battery dynamic test state (CHARGING) event error!");
                                break;
                        }
                        break;
                    // 1 - STATE_REST_TIME_UP
                    case 1:
                        // In the rest phase after charging, only event 10 ends the rest. The Ah
                        // limit 7 is not among the stop reasons here, so an Ah-limit event in this
                        // phase falls to the default debug line.
                        switch (fg_bat_dynamic_test_event)
                        {
                            // BAT_EVENT_REST_COMPLETE                       10
                            case 10:
                                fg_battery_dynamic_test_charging_rest_time_up_event_handler();
                                break;
                            // BAT_EVENT_STOP_BY_PUSH_STOP_BUTTON             1
                            case 1:
                            // BAT_EVENT_STOP_BY_TIME_LIMIT                  8
                            case 8:
                            // BAT_EVENT_STOP_BY_TEST_CYCLES                 9
                            case 9:
                                fg_battery_dynamic_test_stop_event_handler();
                                break;
                            // The tick event 11 drives the charging rest timer while the rest
                            // phase lasts.
                            case 11:
                                fg_battery_dynamic_test_charging_rest_timer_tick_event_handler();
                                break;
                            // BAT_EVENT_PAUSE_BY_PUSH_PAUSE_BUTTON          2
                            case 2:
                                break;
                            default:
                                Debug.WriteLine("### Device ### Battery dynamic test state (REST_TIME_UP) event error!");
                                break;
                        }
                        break;
                    // 2 - STATE_DISCHARGING
                    case 2:
                        // The discharging phase mirrors the charging phase, with completion by
                        // time (5) or by voltage (6) in place of 3 and 4. It also has its own tick
                        // handler for event 11.
                        switch (fg_bat_dynamic_test_event)
                        {
                            // BAT_EVENT_DISCHARGING_COMPLETE_BY_TIME        5
                            case 5:
                            // BAT_EVENT_DISCHARGING_COMPLETE_BY_VOLTAGE     6
                            case 6:
                                fg_battery_dynamic_test_discharging_complete_event_handler();
                                break;
                            // BAT_EVENT_STOP_BY_PUSH_STOP_BUTTON             1
                            case 1:
                            // BAT_EVENT_STOP_BY_AH_LIMIT                    7
                            case 7:
                            // BAT_EVENT_STOP_BY_TIME_LIMIT                  8
                            case 8:
                            // BAT_EVENT_STOP_BY_TEST_CYCLES                 9
                            case 9:
                                fg_battery_dynamic_test_stop_event_handler();
                                break;
                            // BAT_EVENT_DISCHARGING_TIMER_TICK              11
                            case 11:
                                fg_battery_dynamic_test_discharging_timer_tick_event_handler();
                                break;
                            // BAT_EVENT_PAUSE_BY_PUSH_PAUSE_BUTTON          2
                            case 2:
                                break;
                            default:
                                Debug.WriteLine("### Device ### Battery dynamic test state (DISCHARGING) event error!");
                                break;
                        }
                        break;
                    // 3 - STATE_DISCHARGING_REST
                    case 3:
                        // In the rest phase after discharging, event 10 ends the rest through the
                        // discharging rest handler rather than the charging one. As in the first
                        // rest phase, the Ah limit 7 is not a stop reason here.
                        switch (fg_bat_dynamic_test_event)
                        {
                            // BAT_EVENT_REST_CHENCK_COMPLETE               10
                            case 10:
                                fg_battery_dynamic_test_discharging_rest_time_up_evevt_handler();
                                break;
                            // BAT_EVENT_STOP_BY_PUSH_STOP_BUTTON            1
                            case 1:
                            // BAT_EVENT_STOP_BY_TIME_LIMIT                  8
                            case 8:
                            // BAT_EVENT_STOP_BY_TEST_CYCLES                 9
                            case 9:
                                fg_battery_dynamic_test_stop_event_handler();
                                break;
                            // BAT_EVENT_TIMER_TICK                          11
                            case 11:
                                fg_battery_dynamic_test_discharging_rest_timer_tick_event_handler();
                                break;
                            // BAT_EVENT_PAUSE_BY_PUSH_PAUSE_BUTTON          2
                            case 2:
                                break;
                            default:
                                Debug.WriteLine("### Device ### Battery dynamic test state (DISCHARGING_REST) event error!");
                                break;
                        }
                        break;
                    // 5 - STATE_PAUSED
                    case 5:
                        // In the paused phase, a start event (0) resumes through the same start
                        // handler used from the stopped phase, and a stop event (1) ends the test.
                        switch (fg_bat_dynamic_test_event)
                        {
                            // BAT_EVENT_START_BY_PUSH_START_BUTTON          0
                            case 0:
                                fg_battery_dynamic_test_start_evevt_handler();
                                break;
                            // BAT_EVENT_STOP_BY_PUSH_STOP_BUTTON            1
                            case 1:
                                fg_battery_dynamic_test_stop_event_handler();
                                break;
                            // BAT_EVENT_NO_EVENT                            11
                            case 11:
                                // A tick while paused does nothing, so no phase timer moves and no
                                // debug line is written.
                                break;
                            default:
                                Debug.WriteLine("### Device ### Battery dynamic test state (PAUSED) event error!");
                                break;
                        }
                        break;
                    // 6 - STATE_STOPPED
                    case 6:
                        // In the stopped phase only a start event (0) acts. A stop event (1) is
                        // not listed here and gives the debug line.
                        switch (fg_bat_dynamic_test_event)
                        {
                            // BAT_EVENT_START_BY_PUSH_START_BUTTON          0
                            case 0:
                                fg_battery_dynamic_test_start_evevt_handler();
                                break;
                            // BAT_EVENT_NO_EVENT                            11
                            case 11:
                                break;
                            default:
                                Debug.WriteLine("### Device ### Battery dynamic test state (STOPPED) event error!");
                                break;
                        }
                        break;
                    // A phase value without a case, such as 4 or anything above 6, only writes
                    // this debug line.
                    default:
                        Debug.WriteLine("### Device ### fg_battery_dynamic_test_event_handler() state error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_dynamic_test_event_handler() exception!");
            }
        }

        /// <summary>
        /// Callback function for the timer which measures the battery test elapsed time
        /// </summary>
        /// <param name="source">timer_battery</param>
        /// <param name="e">Elapsed Event Args</param>
        private void timer_battery_event(Object source, ElapsedEventArgs e)
        {
            // Runs one tick of a running battery test. The stopwatch is read once, so every figure
            // and limit check in this tick uses the same elapsed time. The tick then updates the
            // totals of the active mode and raises any limit events. Last, it checks the device
            // alarm bits or, when none are set, the end voltage. System.Timers callbacks can
            // overlap when a tick takes longer than the interval, which the busy flag below guards
            // against.
            try
            {
                // A tick that arrives while another is still running returns at once and leaves
                // the flag alone. Every other exit below clears the flag again; a path that left
                // it true would make every later tick skip all its work.
                if (timer_battery_event_busy == true)
                {
                    Debug.WriteLine("### Device ### timer_battery_event() busy ...");
                    return;
                }
                else
                    timer_battery_event_busy = true;

                // While this global is set the tick does no work at all, but it still clears the
                // busy flag before returning.
                if (GlobalVar.search_with_open_function == true)
                {
                    timer_battery_event_busy = false;
                    return;
                }

                // Stop the test due to the device is disconnected!!
                if (_Enable == false)
                {
                    // Disable the timer.
                    timer_battery.Enabled = false;

                    // Set the BAT_EVENT_STOP_BY_DEVICE_ERROR
                    fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_DEVICE_ERROR;

                    // The timer is disabled first so no further ticks arrive. The device-error
                    // code is stored just before the call because the handler has no parameter and
                    // acts on whatever fg_battery_test_event holds.
                    fg_battery_test_event_handler();

                    Debug.WriteLine("### Device ### battery test stops by disconnect");

                    timer_battery_event_busy = false;
                    return;
                }

                // Elapsed is read once; the whole-seconds count and the display text below are
                // both derived from this single snapshot.
                TimeSpan ts = stopWatch_battery_test.Elapsed;

                int time_elapsed_sec;

                // The whole hours include the days, so a test longer than 24 h keeps counting.
                // Time limits and the Ah/Wh totals depend on this value.
                time_elapsed_sec = (int)ts.TotalHours * 60 * 60;

                // Worked example for an elapsed time of 1 day 2 h 3 min 4.567 s. TotalHours is
                // about 26.05 and is cast to 26, giving 93600 s. The minutes add 180 and the
                // seconds add 4, so time_elapsed_sec is 93784; the milliseconds are dropped.
                time_elapsed_sec += ts.Minutes * 60;

                time_elapsed_sec += ts.Seconds;

                // Format and display the TimeSpan value.
                String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:000}", (int)ts.TotalHours, ts.Minutes, ts.Seconds, ts.Milliseconds);

                // The same snapshot is shown as 26:03:04.567 in elapsedTime. Hours are not wrapped
                // at 24 and widen to three digits after 99 h.
                switch (fg_bat_test_mode)
                {
                    case 0:             // 0: static discharger
                        // The counter is raised before the divisions below, so the divisor is at
                        // least 1 from the first tick on.
                        fg_battery_static_discharge_timer_tick_count++;

                        // The stored seconds are replaced each tick, not added to, so they track
                        // the stopwatch exactly.
                        fg_battery_static_discharge_stopwatch_total_sec = time_elapsed_sec;

                        // Each tick adds one current sample, so the sum divided by the tick count
                        // is the mean current since the start.
                        fg_battery_static_current_A_sum += _ActualCurrent;

                        // Ah is the mean current times the elapsed hours, evaluated left to right
                        // as sum * seconds / ticks / 3600. For example, after 4 ticks with 2.0,
                        // 2.0, 2.1 and 1.9 A the sum is 8.0. At 3600 s this gives 8.0 * 3600 / 4 /
                        // 3600 = 2.0 Ah. Every sample weighs the same, whatever the gap before it
                        // was.
                        fg_battery_static_current_Ah = fg_battery_static_current_A_sum * fg_battery_static_discharge_stopwatch_total_sec / fg_battery_static_discharge_timer_tick_count / 3600;

                        // The value is cut, not rounded, to two decimals: 2.3456 becomes 234.56,
                        // is truncated to 234 and ends as 2.34. The Ah limit check below compares
                        // this cut value.
                        fg_battery_static_current_Ah = Math.Truncate(100 * fg_battery_static_current_Ah) / 100;

                        // In Wh
                        fg_battery_static_current_W_sum += _ActualPower;

                        // Wh follows the same mean-times-hours rule, using the power samples
                        // summed just above.
                        fg_battery_static_current_Wh = fg_battery_static_current_W_sum * fg_battery_static_discharge_stopwatch_total_sec / fg_battery_static_discharge_timer_tick_count / 3600;

                        fg_battery_static_current_Wh = Math.Truncate(100 * fg_battery_static_current_Wh) / 100;

                        // Write data to structure.
                        battery_static_discharge_status.elapsed_time = elapsedTime;

                        // The status structure receives float copies. The next tick continues from
                        // the accumulating fields, not from these copies.
                        battery_static_discharge_status.current_Ah = (float)fg_battery_static_current_Ah;

                        battery_static_discharge_status.current_Wh = (float)fg_battery_static_current_Wh;

                        // Check the time limit.
                        if (fg_bat_static_discharge_struct.enable_time_limit == true)
                        {
                            // The event fires once the whole elapsed seconds reach time_total.
                            // With time_total 3600 the tick at 3600 s raises it; the tick at 3599
                            // s does not.
                            if (fg_battery_static_discharge_stopwatch_total_sec >= fg_bat_static_discharge_struct.time_total)
                            {
                                fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_TIME_LIMIT;

                                fg_battery_test_event_handler();

                                // stop_event is copied after the handler returns, so it records
                                // whatever fg_battery_test_event holds at that moment.
                                battery_static_discharge_status.stop_event = fg_battery_test_event;
                            }
                        }

                        // Check the capacity limit.
                        if (fg_bat_static_discharge_struct.enable_ah_limit == true)
                        {
                            // If both limits are met in one tick, the time event is raised first
                            // and the Ah event second, each with its own handler call, and
                            // stop_event ends with the later code. Because the value is cut first,
                            // a capacity of 10 is not reached by 9.999 Ah, which counts as 9.99.
                            if (fg_battery_static_current_Ah >= fg_bat_static_discharge_struct.capacity)
                            {
                                fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_AH_LIMIT;

                                fg_battery_test_event_handler();

                                battery_static_discharge_status.stop_event = fg_battery_test_event;                                
                            }
                        }
                        break;
                    // Dynamic discharge keeps its own counter, sums and totals. It fetches
                    // readings through GlobalVar.mDeviceInfo by _index, where mode 0 uses the
                    // _ActualCurrent and _ActualPower fields. The Ah, Wh and limit logic is the
                    // same as mode 0.
                    case 1:             // 1: dynamic discharger
                        fg_battery_dynamic_discharge_timer_tick_count++;

                        fg_battery_dynamic_discharge_stopwatch_total_sec = time_elapsed_sec;

                        fg_battery_dynamic_current_A_sum += GlobalVar.mDeviceInfo.getActualCurrent(_index);

                        fg_battery_dynamic_current_Ah = fg_battery_dynamic_current_A_sum * fg_battery_dynamic_discharge_stopwatch_total_sec / fg_battery_dynamic_discharge_timer_tick_count / 3600;

                        fg_battery_dynamic_current_Ah = Math.Truncate(100 * fg_battery_dynamic_current_Ah) / 100;

                        // In Wh
                        fg_battery_dynamic_current_W_sum += GlobalVar.mDeviceInfo.getActualPower(_index);

                        fg_battery_dynamic_current_Wh = fg_battery_dynamic_current_W_sum * fg_battery_dynamic_discharge_stopwatch_total_sec / fg_battery_dynamic_discharge_timer_tick_count / 3600;

                        fg_battery_dynamic_current_Wh = Math.Truncate(100 * fg_battery_dynamic_current_Wh) / 100;

                        // Write data to structure.
                        battery_dynamic_discharge_status.elapsed_time = elapsedTime;

                        battery_dynamic_discharge_status.current_Ah = (float)fg_battery_dynamic_current_Ah;

                        battery_dynamic_discharge_status.current_Wh = (float)fg_battery_dynamic_current_Wh;

                        // Check the time limit.
                        if (fg_bat_dynamic_discharge_struct.enable_time_limit == true)
                        {
                            if (fg_battery_dynamic_discharge_stopwatch_total_sec >= fg_bat_dynamic_discharge_struct.time_total)
                            {
                                fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_TIME_LIMIT;

                                fg_battery_test_event_handler();

                                battery_dynamic_discharge_status.stop_event = fg_battery_test_event;
                            }
                        }

                        // Check the capacity limit.
                        if (fg_bat_dynamic_discharge_struct.enable_ah_limit == true)
                        {
                            if (fg_battery_dynamic_current_Ah >= fg_bat_dynamic_discharge_struct.capacity)
                            {
                                fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_AH_LIMIT;

                                fg_battery_test_event_handler();

                                battery_dynamic_discharge_status.stop_event = fg_battery_test_event;
                            }
                        }
                        break;
                    // Static charge repeats the accumulation with its own fields. Its checks run
                    // in the order end current, Ah limit, then time limit, so in one tick several
                    // handler calls can follow each other.
                    case 2:             // 2: static charger
                        fg_battery_static_charge_timer_tick_count++;

                        fg_battery_static_charge_stopwatch_total_sec = time_elapsed_sec;

                        fg_battery_static_charge_current_A_sum += GlobalVar.mDeviceInfo.getActualCurrent(_index);

                        fg_battery_static_charge_current_Ah = fg_battery_static_charge_current_A_sum * fg_battery_static_charge_stopwatch_total_sec / fg_battery_static_charge_timer_tick_count / 3600;

                        fg_battery_static_charge_current_Ah = Math.Truncate(100 * fg_battery_static_charge_current_Ah) / 100;

                        // In Wh
                        fg_battery_static_charge_current_W_sum += GlobalVar.mDeviceInfo.getActualPower(_index);

                        fg_battery_static_charge_current_Wh = fg_battery_static_charge_current_W_sum * fg_battery_static_charge_stopwatch_total_sec / fg_battery_static_charge_timer_tick_count / 3600;

                        fg_battery_static_charge_current_Wh = Math.Truncate(100 * fg_battery_static_charge_current_Wh) / 100;

                        // Write data to structure.
                        battery_static_charge_status.elapsed_time = elapsedTime;

                        battery_static_charge_status.current_Ah = (float)fg_battery_static_charge_current_Ah;

                        battery_static_charge_status.current_Wh = (float)fg_battery_static_charge_current_Wh;

                        // Check the finish current.
                        float current_temp = GlobalVar.mDeviceInfo.getActualCurrent(_index);
                        // The end-current check reads the current again rather than reusing the
                        // sample summed above. Example with end_current 0.5 A: a reading of 0.3 A
                        // at 2 s is ignored, but the same reading at 3 s raises charging complete
                        // by current.
                        if (current_temp < fg_bat_static_charge_struct.end_current)
                        {
                            // To prevent from an unentended event which happens within 2 seconds of the test start
                            if (time_elapsed_sec > 2)
                            {
                                fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_CHARGING_COMPLETE_BY_CURRENT;
                                fg_battery_test_event_handler();
                                battery_static_charge_status.stop_event = fg_battery_test_event;
                            }
                        }

                        // Check the capacity limit.
                        if (fg_bat_static_charge_struct.enable_ah_limit == true)
                        {
                            if (fg_battery_static_charge_current_Ah >= fg_bat_static_charge_struct.capacity)
                            {
                                fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_AH_LIMIT;

                                fg_battery_test_event_handler();

                                battery_static_charge_status.stop_event = fg_battery_test_event;
                            }
                        }

                        // Check the time limit.
                        if (fg_bat_static_charge_struct.enable_time_limit == true)
                        {
                            if (fg_battery_static_charge_stopwatch_total_sec >= fg_bat_static_charge_struct.time_total)
                            {
                                fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_TIME_LIMIT;

                                fg_battery_test_event_handler();

                                battery_static_charge_status.stop_event = fg_battery_test_event;
                            }
                        }

                        break;
                    // Mode 3 keeps no Ah or Wh totals in this tick. It runs the state machine
                    // first, so the elapsed time and phase copied below show the state after this
                    // tick's event.
                    case 3:             // 3:dynamic test
                        fg_battery_dynamic_test_event_handler();

                        battery_dynamic_test_status.elapsed_time = elapsedTime;

                        battery_dynamic_test_status.dynamic_test_state = fg_bat_dynamic_test_state;

                        // Check the time limit.
                        if (fg_bat_dynamic_test_struct.enable_time_limit == true)
                        {
                            // The overall time limit uses the shared elapsed seconds, so it counts
                            // charge, rest and discharge phases together.
                            if (time_elapsed_sec >= fg_bat_dynamic_test_struct.time_total)
                            {
                                fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_TIME_LIMIT;

                                fg_battery_test_event_handler();

                                battery_dynamic_test_status.stop_event = fg_battery_test_event;
                            }
                        }

                        // Check the test state.
                        if ((int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_STOPPED == fg_bat_dynamic_test_state)
                        {
                            // Disable the timer.
                            if (timer_battery != null) timer_battery.Enabled = false;
                            // Once the state machine sits in the stopped phase, the timer is
                            // turned off and the event that stopped it is handed to the general
                            // handler. The general handler thus acts on the same reason code the
                            // state machine saw.
                            fg_battery_test_event = fg_bat_dynamic_test_event;
                            fg_battery_test_event_handler();
                        }

                        break;
                    default:
                        // An unknown mode updates nothing here but still goes on to the device
                        // state check below.
                        Debug.WriteLine("### Device ### timer_battery_Tick() fg_bat_test_mode error 1!");
                        break;
                }

                // Check device state.
                if ((_DeviceState & 0x3FFF8000u) != 0x00)
                {
                    // Any bit inside the mask counts as an alarm. The label comes from the first
                    // matching test in the order shown, so with both the OVP and OCP bits set it
                    // is OVP. A masked bit that none of the tests names keeps the starting label
                    // UVD.
                    string error = "UVD";
                    if ((_DeviceState & 0x10000u) != 0x00)
                        error = "OVP";
                    else if ((_DeviceState & 0x20000u) != 0x00)
                        error = "OCP";
                    else if ((_DeviceState & 0x40000u) != 0x00)
                        error = "OPP";
                    else if ((_DeviceState & 0x1000000u) != 0x00)
                        error = "UVD";
                    else if ((_DeviceState & 0x2000000u) != 0x00)
                        error = "OVD";
                    else if ((_DeviceState & 0x4000000u) != 0x00)
                        error = "UCD";
                    else if ((_DeviceState & 0x8000000u) != 0x00)
                        error = "OCD";
                    else if ((_DeviceState & 0x10000000u) != 0x00)
                        error = "OPD";

                    // Only the UVD label becomes an under-voltage stop, renamed U-DV for the
                    // status text. Every other label becomes a device-error stop and keeps its
                    // name; for example, OCP gives BAT_EVENT_STOP_BY_DEVICE_ERROR with error_type
                    // OCP.
                    if ("UVD" == error)
                    {
                        // Set the BAT_EVENT_STOP_BY_UDV event.
                        fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_UDV;
                        error = "U-DV";
                    }
                    else
                    {
                        // Set the BAT_EVENT_STOP_BY_DEVICE_ERROR event.
                        fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_DEVICE_ERROR;
                    }

                    // The handler runs before the alarm is acknowledged and before the status
                    // structures receive stop_event and error_type.
                    fg_battery_test_event_handler();

                    battery_static_discharge_status.elapsed_time = elapsedTime;

                    // Acknowledge the device alarms.
                    GlobalVar.send_ack_alarm_command(_index, 0xFF00);

                    // Only the structure of the active mode receives the reason code and the label
                    // chosen above.
                    switch (fg_bat_test_mode)
                    {
                        case 0:     // 0: static discharger
                            battery_static_discharge_status.stop_event = fg_battery_test_event;
                            battery_static_discharge_status.error_type = error;
                            break;
                        case 1:     // 1: dynamic discharger
                            battery_dynamic_discharge_status.stop_event = fg_battery_test_event;
                            battery_dynamic_discharge_status.error_type = error;
                            break;
                        case 2:     // 2: static charger
                            battery_static_charge_status.stop_event = fg_battery_test_event;
                            battery_static_charge_status.error_type = error;
                            break;
                        case 3:     // 3: dynamic test
                            battery_dynamic_test_status.stop_event = fg_battery_test_event;
                            battery_dynamic_test_status.error_type = error;
                            break;
                        default:
                            Debug.WriteLine("### Device ### timer_battery_Tick() fg_bat_test_mode error 2!");
                            break;
                    }
                }
                else
                {

                    // Check the end voltage.
                    bool any_stop_test_event = false;
                    // The end-voltage check runs only when no alarm bit is set, and only the two
                    // discharge modes have one; the charge and dynamic test modes pass straight
                    // through. The flag gathers the result so the handler is called once, after
                    // the switch.
                    switch (fg_bat_test_mode)
                    {
                        case 0:     // 0: static discharger
                            // The comparison is strictly less than, so with end_voltage 10.5 V a
                            // reading of 10.4 V stops the test and 10.5 V does not. Here
                            // stop_event is set before the handler runs, the reverse of the limit
                            // checks above.
                            if (_ActualVoltage < fg_bat_static_discharge_struct.end_voltage)
                            {
                                battery_static_discharge_status.stop_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_UDV;
                                any_stop_test_event = true;
                            }
                            break;
                        case 1:     // 1: dynamic discharger
                            if (_ActualVoltage < fg_bat_dynamic_discharge_struct.end_voltage)
                            {
                                battery_dynamic_discharge_status.stop_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_UDV;
                                any_stop_test_event = true;
                            }
                            break;
                        case 2:     // 2: static charger
                            break;
                        case 3:     // 3: dynamic test
                            break;
                        default:
                            Debug.WriteLine("### Device ### timer_battery_Tick() fg_bat_test_mode error 3!");
                            break;
                    }

                    if (any_stop_test_event)
                    {
                        // Set the BAT_EVENT_STOP_BY_UDV event.
                        fg_battery_test_event = (int)BatteryTestEvent.BAT_EVENT_STOP_BY_UDV;
                        fg_battery_test_event_handler();
                    }

                }

                // Every normal path through the tick reaches this point, including those that
                // called handlers above.
                timer_battery_event_busy = false;
            }
            catch
            {
                // An exception anywhere in the tick is logged and the busy flag is cleared, so the
                // next tick runs normally. Events already raised before the exception are not
                // undone.
                Debug.WriteLine("### Device ### timer_battery_event() exception!");

                timer_battery_event_busy = false;
            }
        }

        /// <summary>
        /// Write the battery log header.
        /// </summary>
        private void fg_battery_test_logging_write_header()
        {
            // Writes the block that opens a test in its log file. The block has a title row naming
            // 18 settings, a row with those settings for the active mode, a blank line, and the
            // column row for the measurement lines appended later. Settings the mode does not use
            // stay N/A, so the settings row lines up with the title row. Any failure is caught and
            // only written to debug output, and the test goes on without a header.
            try
            {
                // These scratch values are reused for each time field; mode 3 fills them twice,
                // once for the charge time and once for the discharge time.
                int hour = 0;

                int minute = 0;

                int second = 0;

                // The name stays empty for an unknown mode. File.Exists then returns false and
                // File.Create throws on the empty path, which ends the method in the catch block.
                string fileName = "";            

                string date = GlobalVar.get_date();

                string mode       = "N/A";

                string cVoltage   = "N/A";

                string cCurrent   = "N/A";

                string cEndCurrent = "N/A";

                string dynTime1   = "N/A";

                string dynTime2   = "N/A";

                string dEndVoltage = "N/A";

                string dCurrent1   = "N/A";

                string dCurrent2   = "N/A";

                string cPower = "N/A";

                string dPower = "N/A";

                string dResistance = "N/A";

                string cTestTime = "N/A";

                string dTestTime = "N/A";

                string restTime1 = "N/A";

                string resTime2 = "N/A";

                string testCycles = "N/A";

                // Get all information of the log file.
                switch (fg_bat_test_mode)
                {
                    // Static discharge fills only discharge columns from its own settings
                    // structure, which also supplies the file name. The resistance column is
                    // filled only when enable_cr is set.
                    case 0:     // Static discharger
                        fileName = fg_bat_static_discharge_struct.log_filename;
                        mode = "static discharge";
                        dEndVoltage = fg_bat_static_discharge_struct.end_voltage.ToString() + "V";
                        dCurrent1 = fg_bat_static_discharge_struct.current.ToString() + "A";
                        dPower = fg_bat_static_discharge_struct.power_limit.ToString() + "W";
                        if (fg_bat_static_discharge_struct.enable_cr == true)
                            dResistance = fg_bat_static_discharge_struct.resistance.ToString() + "R";
                        // time_total, in seconds, is split by GlobalVar helpers and printed with
                        // at least two digits per part. For example, helper results of 1, 2 and 5
                        // give 01:02:05.
                        hour = GlobalVar.calculate_hour_from_sec(fg_bat_static_discharge_struct.time_total);
                        minute = GlobalVar.calculate_minute_from_sec(fg_bat_static_discharge_struct.time_total);
                        second = GlobalVar.calculate_second_from_sec(fg_bat_static_discharge_struct.time_total);
                        dTestTime = String.Format("{0:00}:{1:00}:{2:00}", hour, minute, second);
                        break;
                    // Dynamic discharge adds the two alternating currents and their durations, the
                    // durations printed with an s suffix.
                    case 1:     // Dynamic discharger
                        fileName = fg_bat_dynamic_discharge_struct.log_filename;
                        mode = "dynamic discharge";
                        dynTime1 = fg_bat_dynamic_discharge_struct.time1.ToString() + "s";
                        dynTime2 = fg_bat_dynamic_discharge_struct.time2.ToString() + "s";
                        dEndVoltage = fg_bat_dynamic_discharge_struct.end_voltage.ToString() + "V";
                        dCurrent1 = fg_bat_dynamic_discharge_struct.current1.ToString() + "A";
                        dCurrent2 = fg_bat_dynamic_discharge_struct.current2.ToString() + "A";
                        dPower = fg_bat_dynamic_discharge_struct.power_limit.ToString() + "W";
                        hour = GlobalVar.calculate_hour_from_sec(fg_bat_dynamic_discharge_struct.time_total);
                        minute = GlobalVar.calculate_minute_from_sec(fg_bat_dynamic_discharge_struct.time_total);
                        second = GlobalVar.calculate_second_from_sec(fg_bat_dynamic_discharge_struct.time_total);
                        dTestTime = String.Format("{0:00}:{1:00}:{2:00}", hour, minute, second);
                        break;
                    // Static charge fills only the charging columns, its time limit going into the
                    // charging time column.
                    case 2:     // Static charger
                        fileName = fg_bat_static_charge_struct.log_filename;
                        mode = "static charge";
                        cVoltage = fg_bat_static_charge_struct.voltage.ToString() + "V";
                        cCurrent = fg_bat_static_charge_struct.current.ToString() + "A";
                        cEndCurrent = fg_bat_static_charge_struct.end_current.ToString() + "A";
                        hour = GlobalVar.calculate_hour_from_sec(fg_bat_static_charge_struct.time_total);
                        minute = GlobalVar.calculate_minute_from_sec(fg_bat_static_charge_struct.time_total);
                        second = GlobalVar.calculate_second_from_sec(fg_bat_static_charge_struct.time_total);
                        cTestTime = String.Format("{0:00}:{1:00}:{2:00}", hour, minute, second);
                        break;
                    // The dynamic test fills both charging and discharging columns. It adds power
                    // columns only when the matching constant-power option is enabled, and it is
                    // the only mode that sets the rest times and the cycle count.
                    case 3:     // Dynamic test
                        fileName = fg_bat_dynamic_test_struct.log_filename;
                        mode = "dynamic test";
                        cVoltage = fg_bat_dynamic_test_struct.charge_voltage.ToString() + "V";
                        cCurrent = fg_bat_dynamic_test_struct.charge_current.ToString() + "A";
                        cEndCurrent = fg_bat_dynamic_test_struct.charge_end_current.ToString() + "A";
                        dEndVoltage = fg_bat_dynamic_test_struct.discharge_end_voltage.ToString() + "V";
                        dCurrent1 = fg_bat_dynamic_test_struct.discharge_current.ToString() + "A";
                        if (fg_bat_dynamic_test_struct.charge_enable_cp == true)
                            cPower = fg_bat_dynamic_test_struct.charge_power.ToString() + "W";
                        if (fg_bat_dynamic_test_struct.discharge_enable_cp == true)
                            dPower = fg_bat_dynamic_test_struct.discharge_power.ToString() + "W";
                        hour = GlobalVar.calculate_hour_from_sec(fg_bat_dynamic_test_struct.charge_time);
                        minute = GlobalVar.calculate_minute_from_sec(fg_bat_dynamic_test_struct.charge_time);
                        second = GlobalVar.calculate_second_from_sec(fg_bat_dynamic_test_struct.charge_time);
                        cTestTime = String.Format("{0:00}:{1:00}:{2:00}", hour, minute, second);
                        hour = GlobalVar.calculate_hour_from_sec(fg_bat_dynamic_test_struct.discharge_time);
                        minute = GlobalVar.calculate_minute_from_sec(fg_bat_dynamic_test_struct.discharge_time);
                        second = GlobalVar.calculate_second_from_sec(fg_bat_dynamic_test_struct.discharge_time);
                        dTestTime = String.Format("{0:00}:{1:00}:{2:00}", hour, minute, second);
                        restTime1 = fg_bat_dynamic_test_struct.rest_time1.ToString() + "s";
                        resTime2 = fg_bat_dynamic_test_struct.rest_time2.ToString() + "s";
                        testCycles = fg_bat_dynamic_test_struct.cycles.ToString();
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_logging_write_header() fg_bat_test_mode error 1!");
                        break;
                }

                // Combine and write to log.
                string strTitle = "Date;Mode;Charging voltage;Charging current;Charging end current;" +
                                 "Dynamic discharging t1;Dynamic discharging t2;Discharging end voltage;" +
                                 "Discharging current 1;Discharging current 2;Charging power;Discharging power;" +
                                 "Discharging resistance;Charging time;Discharging time;Rest time1;Rest time2;Test cycles";

                // Values are joined in the same order as the titles. Adding or moving a column
                // needs both strings changed together, or the columns shift against their names.
                string strBat = date + ";" +
                                 mode + ";" +
                                 cVoltage + ";" +
                                 cCurrent + ";" +
                                 cEndCurrent + ";" +
                                 dynTime1 + ";" +
                                 dynTime2 + ";" +
                                 dEndVoltage + ";" +
                                 dCurrent1 + ";" +
                                 dCurrent2 + ";" +
                                 cPower + ";" +
                                 dPower + ";" +
                                 dResistance + ";" +
                                 cTestTime + ";" +
                                 dTestTime + ";" +
                                 restTime1 + ";" +
                                 resTime2 + ";" +
                                 testCycles;

      
                // Only a comma setting changes the separator; any other setting keeps semicolons.
                // The file is then created if missing, and the stream that File.Create returns is
                // disposed at once so the writers below can open the file.
                if (GlobalVar.config_separate_symbol == ",")
                {
                    strTitle = strTitle.Replace(";", ",");
                    strBat = strBat.Replace(";", ",");
                }

                // Check the file exist or not.
                if (File.Exists(fileName) == false)
                {
                    // Create the file .
                    File.Create(fileName).Dispose();
                }

                // A test resumed from pause never overwrites, so the data already logged is kept.
                bool over_write_existing_log = false;
                // The active mode's log_over_write setting decides. An unknown mode leaves the
                // value false, so it appends.
                switch (fg_bat_test_mode)
                {
                    case 0:     // Static discharger
                        if (fg_bat_static_discharge_struct.log_over_write == true
                            && fg_battery_test_from_pause_to_running == false)
                        {
                            over_write_existing_log = true;
                        }
                        break;
                    case 1:     // Dynamic discharger
                        if (fg_bat_dynamic_discharge_struct.log_over_write == true
                            && fg_battery_test_from_pause_to_running == false)
                        {
                            over_write_existing_log = true;
                        }
                        break;
                    case 2:     // Static charger
                        if (fg_bat_static_charge_struct.log_over_write == true
                            && fg_battery_test_from_pause_to_running == false)
                        {
                            over_write_existing_log = true;
                        }
                        break;
                    case 3:     // Dynamic test
                        if (fg_bat_dynamic_test_struct.log_over_write == true
                            && fg_battery_test_from_pause_to_running == false)
                        {
                            over_write_existing_log = true;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_logging_write_header() fg_bat_test_mode error 2!");
                        break;
                }

                // This is the column row for the measurement lines. Its ten names match, in order,
                // the ten values that battery_test_logging_write_thread joins, so the two must
                // change together.
                string log_voltage_A_W_0_1000R = "U battery;I battery;P battery;R actual;Ah;Wh;" +
                                                "Regulation mode;Alarm;Time;Phase";
                if (GlobalVar.config_separate_symbol == ",")
                    log_voltage_A_W_0_1000R = log_voltage_A_W_0_1000R.Replace(";", ",");


                // new StreamWriter on a path replaces the file's contents, so an overwrite starts
                // the file with this block. The append branch instead writes an empty line first,
                // which parts a new header block from the tests already in the file.
                if (over_write_existing_log == true)
                {
                    // Write the information 
                    using (TextWriter tw = new StreamWriter(fileName))
                    {
                        tw.WriteLine(strTitle);
                        tw.WriteLine(strBat);
                        tw.WriteLine("");
                        tw.WriteLine(log_voltage_A_W_0_1000R);
                        tw.Close();
                    }
                }
                else
                {
                    // Open the file
                    using (var fs = File.AppendText(fileName))
                    {
                        fs.WriteLine("");
                        fs.WriteLine(strTitle);
                        fs.WriteLine(strBat);
                        fs.WriteLine("");
                        fs.WriteLine(log_voltage_A_W_0_1000R);
                        fs.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_logging_write_header() exception!");
            }
        }

        /// <summary>
        /// Battery logger routine.
        /// </summary>
        /// <param name="message">The line to write to the log.</param>
        private void fg_battery_test_write_a_line_to_log(string message)
        {
            try
            {
                // The log file is chosen by the active mode, the same way the header writer does
                // it. An unknown mode leaves the name empty; AppendText then throws and the catch
                // writes only a debug line.
                string file_name = "";
                switch (fg_bat_test_mode)
                {
                    case (int)BatteryTestMode.BAT_STATIC_DISCHARGER:     // static discharger
                        file_name = fg_bat_static_discharge_struct.log_filename;
                        break;
                    case (int)BatteryTestMode.BAT_DYNAMIC_DISCHARGER:     // dynamic discharger
                        file_name = fg_bat_dynamic_discharge_struct.log_filename;
                        break;
                    case (int)BatteryTestMode.BAT_STATIC_CHARGER:     // static charger
                        file_name = fg_bat_static_charge_struct.log_filename;
                        break;
                    case (int)BatteryTestMode.BAT_DYNAMIC_TEST:     // dynamic test
                        file_name = fg_bat_dynamic_test_struct.log_filename;
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_write_a_line_to_log() fg_is_running mode error!");
                        break;
                }
                // Open the file
                using (var fs = File.AppendText(file_name))
                {
                    // The message gets a blank line before and after, so a stop or pause note
                    // stands apart from the measurement rows around it.
                    fs.WriteLine("");
                    fs.WriteLine(message);
                    fs.WriteLine("");
                    fs.Close();
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### battery_write_a_line_to_log() exception!");
            }
        }

        /// <summary>
        /// Stop battery logger routine.
        /// </summary>
        private void fg_battery_test_stop_logging()
        {
            // Disable battery logger timer.
            timer_battery_logging.Enabled = false;

            // Write data.
            switch (fg_battery_test_event)
            {
                // Ends logging for a test by turning off the logging timer, then appending one
                // reason line chosen from fg_battery_test_event, so callers set that field first.
                // A pause uses the same path and writes a paused note.
                // battery_test_logging_write_thread checks the timer's Enabled just before
                // appending, so a row built after the timer is turned off is dropped. An event
                // without a case writes no reason line, only a debug message.
                case ((int)BatteryTestEvent.BAT_EVENT_STOP_BY_PUSH_STOP_BUTTON):     // BAT_EVENT_STOP_BY_PUSH_STOP_BUTTON
                    fg_battery_test_write_a_line_to_log("*** Stopped by user ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_PAUSE_BY_PUSH_PAUSE_BUTTON):     // BAT_EVENT_PAUSE_BY_PUSH_PAUSE_BUTTON
                    fg_battery_test_write_a_line_to_log("*** Paused by user ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_STOP_BY_TIME_LIMIT):     // BAT_EVENT_STOP_BY_TIME_LIMIT
                    fg_battery_test_write_a_line_to_log("*** Stopped by Time-Limit ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_STOP_BY_AH_LIMIT):     // BAT_EVENT_STOP_BY_AH_LIMIT
                    fg_battery_test_write_a_line_to_log("*** Stopped by Ah-Limit ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_STOP_BY_DEVICE_ERROR):     // BAT_EVENT_STOP_BY_DEVICE_ERROR
                    fg_battery_test_write_a_line_to_log("*** Stopped after an alarm ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_CHARGING_COMPLETE_BY_CURRENT):     // BAT_EVENT_CHARGING_COMPLETE_BY_CURRENT
                    fg_battery_test_write_a_line_to_log("*** Battery test is stopped because charging is completed. ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_STOP_BY_DEVICE_DISCONNECT):     // BAT_EVENT_STOP_BY_DEVICE_DISCONNECT
                    fg_battery_test_write_a_line_to_log("*** Stopped by device itself ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_STOP_BY_TEST_CYCLES):     // BAT_EVENT_STOP_BY_TEST_CYCLES
                    fg_battery_test_write_a_line_to_log("*** Stopped by reaching test cycles ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_CHARGING_COMPLETE_BY_TIME):     // BAT_EVENT_CHARGING_COMPLETE_BY_TIME
                    fg_battery_test_write_a_line_to_log("*** Stopped by reaching end current ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_STOP_BY_UDV):     // BAT_EVENT_STOP_BY_UDV
                    fg_battery_test_write_a_line_to_log("*** Stopped by error UDV ***");
                    break;
                case ((int)BatteryTestEvent.BAT_EVENT_STOP_BY_END_VOLTAGE):     // BAT_EVENT_STOP_BY_END_VOLTAGE
                    fg_battery_test_write_a_line_to_log("*** Stopped by reaching end voltage ***");
                    break;
                default:
                    Debug.WriteLine("### Device ### Battery test state RUNNING event error!");
                    break;
            }
        }

        /// <summary>
        /// Battery log write thread.
        /// </summary>
        /// <param name="info">A structure for the device detail information.</param>
        private void battery_test_logging_write_thread(Object info)
        {
            // Builds one measurement row and appends it to the active mode's log file. The row
            // holds the actual voltage, current, power and resistance strings from GlobalVar, the
            // mode's Ah and Wh totals, the regulation mode, the alarm text, the wall-clock time
            // and a phase word. Its order matches the column row written by the header. All errors
            // are caught and only written to debug output.
            try
            {
                string LogSeparateStr = "";
                string result = "";
                string filename = "";
                string capacity = "";
                string energy = "";
                string current = "";
                string power = "";
                string temp = "";
                // The time stamp is taken at the start, before the 200 ms wait below, so it can
                // lead the readings by about that much.
                string time = DateTime.Now.ToString("HH:mm:ss.fff");
                // The localised off, alarm and none texts are replaced by fixed English words, so
                // those three values are written in English. Any other mode or alarm text is kept
                // as returned.
                string alarm = GlobalVar.get_device_error(_index);
                string test_status = fg_battery_test_get_status();
                string mode = GlobalVar.get_device_mode(_index);
                if (GlobalVar.language_general_off == mode)
                    mode = "Off";
                if (GlobalVar.language_general_alarm == alarm)
                    alarm = "Alarm";
                if (GlobalVar.language_general_none == alarm)
                    alarm = "None";

                // Static modes map to a fixed phase, discharging or charging, so only the dynamic
                // test can be in a rest phase and reach the check below.
                int dynamic_test_state = (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_STOPPED;
                switch (fg_bat_test_mode)
                {
                    case 0:     // static discharger
                        dynamic_test_state = (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_DISCHARGING;    // state_discharging
                        break;
                    case 1:     // dynamic discharger
                        dynamic_test_state = (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_DISCHARGING;    // state_discharging
                        break;
                    case 2:     // static charger
                        dynamic_test_state = (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_CHARGING;       // state_charging
                        break;
                    case 3:     // dynamic test
                        dynamic_test_state = fg_bat_dynamic_test_state;
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_logging_write_header() fg_bat_test_mode error 2!");
                        break;
                }

                // In a rest phase only the first call writes a row. For example, when the phase
                // moves from discharging to discharging rest, the first call sees a different
                // previous phase, waits 200 ms, reads the mode again and logs. Later calls find
                // the previous phase equal to the rest phase and return before reading anything,
                // until the phase changes.
                if ((int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_REST_TIME_UP == dynamic_test_state
                    || (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_DISCHARGING_REST == dynamic_test_state)
                {
                    if (battery_test_status_previous == dynamic_test_state)
                    {
                        // Not need read actual information!
                        return;
                    }
                    else
                    {
                        // Prevent variations in case when switching device output and reading the device attributes.
                        Thread.Sleep(200);
                        // The mode is read again after the wait, and the voltage, current and
                        // other readings follow it, so the whole row reflects the state after the
                        // switch.
                        mode = GlobalVar.get_device_mode(_index);
                        if (GlobalVar.language_general_off == mode)
                            mode = "Off";
                    }
                }
                // The phase is stored before the readings, so a call that fails later in the
                // method still counts this phase as already logged.
                battery_test_status_previous = dynamic_test_state;

                // Format voltage, current, power and resistance.
                result = GlobalVar.get_actual_voltage_string(_index);

                current = GlobalVar.get_actual_current_string(_index);

                power = GlobalVar.get_actual_power_string(_index);

                temp = GlobalVar.get_actual_resistance_string(_index);

                // Ah and Wh come from the active mode's totals and pass through the same
                // formatting helper with identical arguments. The file name is picked here too; it
                // stays empty for an unknown mode, and the append below then throws into the
                // catch.
                switch (fg_bat_test_mode)
                {
                    case ((int)BatteryTestMode.BAT_STATIC_DISCHARGER):    // static discharger
                        capacity = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_current_Ah);
                        energy = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_current_Wh);
                        filename = fg_bat_static_discharge_struct.log_filename;
                        break;
                    case ((int)BatteryTestMode.BAT_DYNAMIC_DISCHARGER):    // dynamic discharger
                        capacity = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_current_Ah);
                        energy = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_current_Wh);
                        filename = fg_bat_dynamic_discharge_struct.log_filename;
                        break;
                    case ((int)BatteryTestMode.BAT_STATIC_CHARGER):    // static charger
                        capacity = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_charge_current_Ah);
                        energy = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_charge_current_Wh);
                        filename = fg_bat_static_charge_struct.log_filename;
                        break;
                    case ((int)BatteryTestMode.BAT_DYNAMIC_TEST):   // dynamic test
                        capacity = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_test_current_Ah);
                        energy = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_test_current_Wh);
                        filename = fg_bat_dynamic_test_struct.log_filename;
                        break;
                    default:
                        Debug.WriteLine("### Device ### battery_test_logging_write_thread() fg_bat_test_mode error!");
                        break;
                }

                // Units are appended only when unit display is on. A resistance of N/A gets no
                // unit. A value containing INF collapses to just INF, so both INF and INFR end as
                // INF.
                if (GlobalVar.config_unit_show == true)
                {
                    result += GlobalVar.language_general_v;
                    current += "A";
                    power += GlobalVar.language_general_w;
                    if (temp != "N/A")
                        temp += "R";
                    if (temp.Contains("INF") == true)
                        temp = "INF";
                }

                // The decimal point swap runs on the finished strings, units included, and applies
                // to every figure in the row.
                result = result.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                current = current.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                power = power.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                temp = temp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                capacity = capacity.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                energy = energy.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);


                // Combine and write to log.
                LogSeparateStr = LogSeparateStr + result;
                // Fields follow the header's column order: voltage, current, power, resistance,
                // Ah, Wh, mode, alarm, time and phase. A separator also follows the last field, so
                // each row ends with one.
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + current;
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + power;
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + temp;
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + capacity;
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + energy;
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + mode;
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + alarm;
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + time;
                LogSeparateStr = LogSeparateStr + ";";
                LogSeparateStr = LogSeparateStr + test_status;
                LogSeparateStr = LogSeparateStr + ";";
                // As in the header, only a comma setting replaces the semicolons.
                if (GlobalVar.config_separate_symbol == ",")
                    LogSeparateStr = LogSeparateStr.Replace(";", ",");

                // This is checked after the row is built. If fg_battery_test_stop_logging has
                // disabled the logging timer in the meantime, the row is discarded rather than
                // written after the reason line.
                if (timer_battery_logging.Enabled == false)
                {
                    // Stop and not log.
                    return;
                }
                else
                {
                    // Open the file.
                    using (var fs = File.AppendText(filename))
                    {
                        fs.WriteLine(LogSeparateStr);
                        fs.Close();
                    }
                }  
            }
            catch
            {
                Debug.WriteLine("### Device ### battery_test_logging_write_thread() exception!");
            }
        }

        /// <summary>
        /// Get battery test mode status
        /// </summary>
        /// <returns>string: Charging, Discharging, Resting</returns>
        private string fg_battery_test_get_status()
        {
            // Maps the active mode to a phase and names it. Static discharge and dynamic discharge
            // give Discharging, static charge gives Charging, and the dynamic test gives its
            // current phase. Rest, paused, stopped and any unknown phase or mode all read Resting.
            // Resting is also the result if an exception occurs, since the starting value is
            // returned from the catch.
            string str_errmsg = "Resting";             // Resting!
            try
            {
                int dynamic_test_state = (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_STOPPED;
                switch (fg_bat_test_mode)
                {
                    case ((int)BatteryTestMode.BAT_STATIC_DISCHARGER):     // Static discharger
                        dynamic_test_state = (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_DISCHARGING;    // state_discharging
                        break;
                    case ((int)BatteryTestMode.BAT_DYNAMIC_DISCHARGER):     // Dynamic discharger
                        dynamic_test_state = (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_DISCHARGING;    // state_discharging
                        break;
                    case ((int)BatteryTestMode.BAT_STATIC_CHARGER):     // Static charger
                        dynamic_test_state = (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_CHARGING;       // state_charging
                        break;
                    case ((int)BatteryTestMode.BAT_DYNAMIC_TEST):     // Dynamic test
                        dynamic_test_state = fg_bat_dynamic_test_state;
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_battery_test_logging_write_header() fg_bat_test_mode error 2!");
                        break;
                }
                switch (dynamic_test_state)
                {
                    case (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_CHARGING:     // Charging
                        str_errmsg = "Charging";
                        break;
                    case (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_DISCHARGING:     // Discharging
                        str_errmsg = "Discharging";
                        break;
                    case (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_REST_TIME_UP:     // Rest_time_up
                    case (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_DISCHARGING_REST:     // Discharging_rest
                    case (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_PAUSED:     // Paused
                    case (int)GlobalVar.DynamicTestState.DYNAMIC_TEST_STATE_STOPPED:     // Stopped
                        str_errmsg = "Resting";
                        break;
                    default:
                        str_errmsg = "Resting";
                        break;
                }
                
                return str_errmsg;
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_test_get_status() exception!");
                return str_errmsg;
            }
        }
    }
}
