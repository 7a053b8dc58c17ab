/*
 * Runs a timer-driven test cycle on one device that alternates between two device MPPT phases, and
 * copies EN 50530 day profiles into device-level arrays. start_mppt_options arms
 * timer_mppt_options and queues START_TEST. On each tick, timer_mppt_options_event picks a handler
 * from the pair mppt_options_state and mppt_options_event, and each handler sets up the next tick
 * by rewriting those two fields. A cycle goes from the MPPT3 phase, timed by
 * mppt_options_stopWatch against step1_period, to the MPPT4 phase, which ends when the device
 * reports a stop; the result curve can then be read over Modbus and saved as CSV before MPPT3
 * starts again. Pause and resume fire on wall-clock hour and minute, stop_mppt_options queues
 * STOP_TEST for the next tick, and a separate efficiency timer counts down a long interval in
 * chunks that fit a timer's interval limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Timers;

namespace Easy_Power
{
	public partial class DeviceDetailInfo
	{
		#region ###  Variable  ###


		//### MPPT options ###
		private System.Timers.Timer timer_mppt_options;
		/// <summary>
		/// Measures time spent in the current MPPT3 phase; it is created in
		/// mppt_options_start_handler and restarted by the resume and MPPT4-stop handlers, so it is
		/// null until the first tick has run.
		/// </summary>
		private Stopwatch mppt_options_stopWatch;

		//### EN 50530 with efficiency ###
		private System.Timers.Timer en50530_efficiency_by_user_timer;

		//### MPPT ###

		//### Struct ###

		private List<float[]> list_fg_mppt4_user_curve_result_u;
		/// <summary>
		/// Each of the three lists holds at most one 100-element array after
		/// fg_mppt4_read_user_curve_result, which clears them first; the save step reads element 0
		/// of each.
		/// </summary>
		private List<float[]> list_fg_mppt4_user_curve_result_i;
		private List<float[]> list_fg_mppt4_user_curve_result_p;

		//### Struct_MPPT_Options ###
		private GlobalVar.StateMpptOptions mppt_options_state;
		/// <summary>
		/// Pending event consumed on the next tick; handlers and stop_mppt_options write it, and
		/// together with mppt_options_state it selects the handler in timer_mppt_options_event.
		/// </summary>
		private GlobalVar.EventMpptOptions mppt_options_event;
		/// <summary>
		/// Counts completed MPPT4 phases; reset to 0 by start_mppt_options and incremented in
		/// mppt_options_device_stop_mppt4_handler.
		/// </summary>
		private int fg_mppt_options_loop_count;
		/// <summary>
		/// Set when a pause stops sequence logging that was running, so the resume handler restarts
		/// logging and clears the flag.
		/// </summary>
		private bool fg_mppt_options_logging_again_when_start;

		//### Struct_EN50530 ###

		#endregion

		#region ###  Function  ###

		public void fg_en50530_copy_day_ui_setting_to_device_level_when_download(FgSimulationDayUi[] array_day_ui)
		{
			try
			{
				// Copies only the first simulation_day_ui_download_size entries, field by field,
				// into the existing device-level elements; if either array is shorter the
				// exception is caught and logged, leaving the entries copied so far in place.
				for (int i = 0; i < fg_en50530_struct.simulation_day_ui_download_size; i++)
				{
					array_fg_din_en_50530_simulation_day_ui[i].u = array_day_ui[i].u;
					array_fg_din_en_50530_simulation_day_ui[i].i = array_day_ui[i].i;
					array_fg_din_en_50530_simulation_day_ui[i].time = array_day_ui[i].time;
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### fg_en50530_copy_day_ui_setting_to_device_level_when_download() exception!");
			}
		}

		/// <summary>
		/// Same element-wise copy as the U/I variant, bounded by simulation_day_et_download_size,
		/// for the e, t and time fields.
		/// </summary>
		public void fg_en50530_copy_day_et_setting_to_device_level_when_download(FgSimulationDayEt[] array_day_et)
		{
			try
			{
				for (int i = 0; i < fg_en50530_struct.simulation_day_et_download_size; i++)
				{
					array_fg_din_en_50530_simulation_day_et[i].e = array_day_et[i].e;
					array_fg_din_en_50530_simulation_day_et[i].t = array_day_et[i].t;
					array_fg_din_en_50530_simulation_day_et[i].time = array_day_et[i].time;
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### fg_en50530_copy_day_et_setting_to_device_level_when_download() exception!");
			}
		}

		/// <summary>
		/// Same element-wise copy, bounded by simulation_day_up_download_size, for the u, p and
		/// time fields.
		/// </summary>
		public void fg_en50530_copy_day_up_setting_to_device_level_when_download(FgSimulationDayUp[] array_day_up)
		{
			try
			{
				for (int i = 0; i < fg_en50530_struct.simulation_day_up_download_size; i++)
				{
					array_fg_din_en_50530_simulation_day_up[i].u = array_day_up[i].u;
					array_fg_din_en_50530_simulation_day_up[i].p = array_day_up[i].p;
					array_fg_din_en_50530_simulation_day_up[i].time = array_day_up[i].time;
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### fg_en50530_copy_day_up_setting_to_device_level_when_download() exception!");
			}
		}

		// Specify what you want to happen when the Elapsed event is 
		// raised.
		private void en50530_efficiency_by_user_timer_event(object source, ElapsedEventArgs e)
		{
			// efficiency_timer_interval_left is multiplied by 1000 to get milliseconds, and the
			// timer is rebuilt for at most 2147483000 ms at a time, because a System.Timers.Timer
			// interval cannot exceed Int32.MaxValue milliseconds; when the remaining count is
			// already 0 on an elapse, the efficiency run is stopped.
			float milli_seconds = 0;

			try
			{
				// Disabling first keeps this timer from firing again while the next interval is
				// set up.
				if (null != en50530_efficiency_by_user_timer)
					en50530_efficiency_by_user_timer.Enabled = false;

				//### Timer inteval count down
				if (0 != fg_en50530_struct.efficiency_timer_interval_left)
				{
					milli_seconds = fg_en50530_struct.efficiency_timer_interval_left * 1000f;
					// Example: with 3000000 left, 3000000000 ms is over the cap, so this elapse
					// waits 2147483000 ms and leaves 852517; the next elapse waits 852517000 ms
					// and sets 0; the one after that reaches the stop branch.
					if (milli_seconds > 2147483000f)
					{
						milli_seconds = 2147483000f;
						fg_en50530_struct.efficiency_timer_interval_left = fg_en50530_struct.efficiency_timer_interval_left - 2147483;
						Debug.WriteLine("### Device ### -------> efficiency_timer_interval_left = {0}", fg_en50530_struct.efficiency_timer_interval_left);
					}
					else
					{
						fg_en50530_struct.efficiency_timer_interval_left = 0;
					}

					#region " Timer "
					//### Create new Timer object ###
					en50530_efficiency_by_user_timer.Enabled = false;
					// The old timer is disposed and a fresh one is built with the new interval and
					// the handler re-attached, so only one live timer carries this handler at a
					// time.
					en50530_efficiency_by_user_timer.Dispose();
					en50530_efficiency_by_user_timer = null;

					en50530_efficiency_by_user_timer = new System.Timers.Timer();
					en50530_efficiency_by_user_timer.Interval = (double)milli_seconds;
					en50530_efficiency_by_user_timer.Elapsed += new ElapsedEventHandler(en50530_efficiency_by_user_timer_event);
					en50530_efficiency_by_user_timer.Enabled = true;
					#endregion
				}
				else
				{
					device_stop_en50530_efficiency();
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### en50530_efficiency_by_user_timer_event() exception!");
			}
		}


		#region ### MPPT options ###

		/// <summary>
		/// Resets the loop count, creates a new tick timer and queues START_TEST in the STOPPED
		/// state; returns false and disables the timer if setup throws.
		/// </summary>
		public bool start_mppt_options()
		{
			try
			{
				Debug.WriteLine("### Device ### -------> start_mppt_options()");

				fg_mppt_options_loop_count = 0;

				//### Create Timer ###
				timer_mppt_options = new System.Timers.Timer();
				timer_mppt_options.Interval = GlobalVar.timer_mppt_options_interval;
				timer_mppt_options.Elapsed += new System.Timers.ElapsedEventHandler(timer_mppt_options_event);
				timer_mppt_options.Enabled = true;

				//### Start MPPT options ###
				mppt_options_state = GlobalVar.StateMpptOptions.STOPPED;
				// STOPPED with START_TEST means the first tick, not this call, sends the start
				// commands and creates the stopwatch.
				mppt_options_event = GlobalVar.EventMpptOptions.START_TEST;
				mppt_options_running = true;


				return true;
			}
			catch
			{
				Debug.WriteLine("### Device ### start_mppt_options() exception!");

				if (null != timer_mppt_options)
					timer_mppt_options.Enabled = false;

				return false;
			}
		}

		/// <summary>
		/// Only queues STOP_TEST; the timer disposal, device stop and state change happen on a
		/// later tick in mppt_options_stop_handler, which is reachable from both running states and
		/// PAUSED.
		/// </summary>
		public void stop_mppt_options()
		{
			try
			{
				mppt_options_event = GlobalVar.EventMpptOptions.STOP_TEST;
				mppt_options_stopWatch.Reset();
			}
			catch
			{
				Debug.WriteLine("### Device ### stop_mppt_options() exception!");

				if (null != timer_mppt_options)
					timer_mppt_options.Enabled = false;
			}
		}

		//### MPPT options start handler ###
		private void mppt_options_start_handler()
		{
			// Starts the MPPT3 phase on the device, then moves to RUNNING_MPPT3 with CHECK_STATUS;
			// the stopwatch is created after the command is sent, so step1_period counts from when
			// the device was told to start.
			try
			{
				mppt_options_send_start_mode1_mppt3_cmd();
				mppt_options_state = GlobalVar.StateMpptOptions.RUNNING_MPPT3;
				mppt_options_event = GlobalVar.EventMpptOptions.CHECK_STATUS;

				mppt_options_stopWatch = new System.Diagnostics.Stopwatch();
				mppt_options_stopWatch.Start();
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_start_handler() exception!");
			}
		}

		//### MPPT options check status handler ###
		private void mppt_options_check_status_handler()
		{
			// Runs on every CHECK_STATUS tick in the running and paused states and only queues a
			// new event; the state itself is changed later by the handler that the event selects.
			try
			{
				//### Check disconnect ###
				if (!_Enable)
				{
					Debug.WriteLine("### Device ### mppt_options_check_status_handler() detects disconnect!");
					// Queues STOP_TEST and skips the remaining checks for this tick.
					mppt_options_event = GlobalVar.EventMpptOptions.STOP_TEST;
					return;
				}

				#region ### Pause & resume logic ###

				// Pause and resume act only when pause_flow_control is set; times are compared on
				// the local clock's hour and minute, so a match can occur on any tick within that
				// minute, and the handler it triggers moves the state out of the branch that
				// matched.
				if (fg_mppt_options_struct.pause_flow_control)
				{
					int pause_at_h = GlobalVar.calculate_hour_from_minute(fg_mppt_options_struct.pause_at);
					int pause_at_m = GlobalVar.calculate_minute_from_minute(fg_mppt_options_struct.pause_at);
					int resume_at_h = GlobalVar.calculate_hour_from_minute(fg_mppt_options_struct.resume_at);
					int resume_at_m = GlobalVar.calculate_minute_from_minute(fg_mppt_options_struct.resume_at);
					TimeSpan cur_time = DateTime.Now.TimeOfDay;

					if ((mppt_options_state == GlobalVar.StateMpptOptions.RUNNING_MPPT3) || (GlobalVar.StateMpptOptions.RUNNING_MPPT4 == mppt_options_state))
					{
						if (cur_time.Hours == pause_at_h)
						{
							if (cur_time.Minutes == pause_at_m)
							{
								string pause_time = cur_time.ToString(@"hh\:mm");
								Debug.WriteLine("### Device ### mppt_options_check_status_handler() Pause at: " + pause_time);
								mppt_options_event = GlobalVar.EventMpptOptions.PAUSE_TEST;
								return;
							}
						}
					}
					else if (GlobalVar.StateMpptOptions.PAUSED == mppt_options_state)
					{
						if (cur_time.Hours == resume_at_h)
						{
							if (cur_time.Minutes == resume_at_m)
							{
								string resume_time = cur_time.ToString(@"hh\:mm");
								Debug.WriteLine("### Device ### mppt_options_check_status_handler() Resume at: " + resume_time);
								mppt_options_event = GlobalVar.EventMpptOptions.RESUME_TEST;
								return;
							}
						}
						// With pause flow control on, PAUSED always returns here, so the MPPT3
						// timer and MPPT4 status checks below run only for the running states.
						return;
					}
				}
				#endregion

				if (mppt_options_state == GlobalVar.StateMpptOptions.RUNNING_MPPT3)
				{
					//### Check counter of stop watch and execute corresponding jobs ###

					TimeSpan ts = mppt_options_stopWatch.Elapsed;
					// step1_period is in minutes; e.g. 5 gives 300 s, and a stopwatch reading of
					// 00:05:00 gives 300, which raises TIMEUP_MPPT3 on that tick.
					int step1_period_second = fg_mppt_options_struct.step1_period * 60;

					// Hours, minutes and seconds are combined into whole seconds; fractional
					// seconds are dropped.
					int current_timestamp_second = ts.Hours * 60 * 60 + ts.Minutes * 60 + ts.Seconds;
					if (current_timestamp_second >= step1_period_second)
					{
						Debug.WriteLine("### Device ### mppt_options_check_status_handler() Mode 1 MPPT3 timeup.");
						mppt_options_event = GlobalVar.EventMpptOptions.TIMEUP_MPPT3;
					}
				}
				else if (GlobalVar.StateMpptOptions.RUNNING_MPPT4 == mppt_options_state)
				{
					//### Check status of MPPt ###
					byte[] buf = new byte[512];
					byte[] total_buf = null;
					byte[] receive_buf = null;

					// Builds a request with address 11010 for this device; the reply bytes are
					// checked below.
					int cmd_len = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 1, 11010, 1, buf);
					total_buf = new byte[cmd_len];
					Array.Copy(buf, 0, total_buf, 0, cmd_len);
					receive_buf = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, total_buf);

					// A null reply or a second byte above 0x10 counts as a failed read and is only
					// logged, so the phase keeps running and is checked again on the next tick.
					if ((null == receive_buf) || (receive_buf[1] > 0x10))
					{
						Debug.WriteLine("### Device ### mppt_options_check_status_handler() read device status error!");
					}
					else
					{
						// Any value other than 0xFF in byte 3 of the reply is taken as the device
						// having ended MPPT4, which queues DEVICE_STOP_MPPT4.
						if (receive_buf[3] != 0xFF)
						{
							Debug.WriteLine("### Device ### Mode 2 MPPT4 detects device stop.");
							mppt_options_event = GlobalVar.EventMpptOptions.DEVICE_STOP_MPPT4;
						}
					}
				}
				else
				{
					Debug.WriteLine("### Device ### mppt_options_check_status_handler() state error!");
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_check_status_handler() exception!");
			}
		}

		//### MPPT options pause handler ###
		private void mppt_options_pause_handler()
		{
			// Stops the device MPPT, stops sequence logging if it is running and records that it
			// did, then enters PAUSED with CHECK_STATUS so later ticks look for the resume time;
			// the stopwatch keeps running because resume resets it.
			try
			{
				mppt_options_send_stop_mppt_cmd();

				// Logging is stopped only if it was running, so resume does not start logging that
				// was off before the pause.
				if (device_seqlog_struct.log_is_running)
				{
					stop_logging();
					fg_mppt_options_logging_again_when_start = true;
				}

				mppt_options_state = GlobalVar.StateMpptOptions.PAUSED;
				mppt_options_event = GlobalVar.EventMpptOptions.CHECK_STATUS;
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_pause_handler() exception!");
			}
		}

		//### MPPT options resume handler ###
		private void mppt_options_resume_handler()
		{
			// Always resumes with the MPPT3 phase and a reset stopwatch, even if the pause came
			// during MPPT4, so the full step1_period runs again; logging is restarted only if the
			// pause had stopped it.
			try
			{
				mppt_options_send_start_mode1_mppt3_cmd();
				mppt_options_state = GlobalVar.StateMpptOptions.RUNNING_MPPT3;
				mppt_options_event = GlobalVar.EventMpptOptions.CHECK_STATUS;

				mppt_options_stopWatch.Reset();
				mppt_options_stopWatch.Start();

				if (fg_mppt_options_logging_again_when_start)
				{
					fg_mppt_options_logging_again_when_start = false;
					start_logging();
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_resume_handler() exception!");
				// Clearing the flag on failure means a failed resume leaves no logging restart
				// pending.
				fg_mppt_options_logging_again_when_start = false;
			}
		}

		//### MPPT options timeup mppt3 handler ###
		private void mppt_options_timeup_mppt3_handler()
		{
			// Ends the MPPT3 phase and starts MPPT4 on a whole minute: after the stop command it
			// polls the clock every 500 ms until the seconds field is 0, which can block this tick
			// for up to about a minute; the tick timer stays disabled for the whole handler, so no
			// other tick overlaps the wait.
			try
			{
				Debug.WriteLine("### Device ### mppt_options_timeup_mppt3_handler() Stop MPPT 3");
				mppt_options_send_stop_mppt_cmd();

				// Wait till second equals 0
				TimeSpan cur_time = DateTime.Now.TimeOfDay;
				int cur_s = 0;
				while (true)
				{
					cur_time = DateTime.Now.TimeOfDay;
					cur_s = cur_time.Seconds;
					Debug.WriteLine("### Device ### Current second = {0}", cur_s);
					if (0 == cur_s)
					{
						break;
					}
					System.Threading.Thread.Sleep(500);
				}

				Debug.WriteLine("### Device ### mppt_options_timeup_mppt3_handler() Switch to MPPT4");
				mppt_options_send_start_mode2_mppt4_cmd();
				mppt_options_state = GlobalVar.StateMpptOptions.RUNNING_MPPT4;
				// stop_mppt_options may run on another thread during the wait, and a failed start
				// command also queues STOP_TEST, so CHECK_STATUS is set only if no stop is
				// pending.
				if (GlobalVar.EventMpptOptions.STOP_TEST != mppt_options_event)
					mppt_options_event = GlobalVar.EventMpptOptions.CHECK_STATUS;
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_timeup_mppt3_handler() exception!");
				// Any exception during the switch queues STOP_TEST, so the next tick runs the stop
				// handler.
				mppt_options_event = GlobalVar.EventMpptOptions.STOP_TEST;
			}
		}

		//### MPPT options device stop mppt4 handler ###
		private void mppt_options_device_stop_mppt4_handler()
		{
			// Ends one MPPT3/MPPT4 loop: counts it, optionally reads and saves the 100-point
			// result before sending the MPPT3 start command, then restarts the stopwatch; a
			// pending STOP_TEST is kept, as in the time-up handler.
			try
			{
				fg_mppt_options_loop_count++;

				if (fg_mppt_options_struct.mpp4_auto_save)
					fg_mppt_options_save_result_with_count_number();

				mppt_options_send_start_mode1_mppt3_cmd();
				mppt_options_state = GlobalVar.StateMpptOptions.RUNNING_MPPT3;
				if (GlobalVar.EventMpptOptions.STOP_TEST != mppt_options_event)
					mppt_options_event = GlobalVar.EventMpptOptions.CHECK_STATUS;

				mppt_options_stopWatch.Reset();
				mppt_options_stopWatch.Start();
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_device_stop_mppt4_handler() exception!");
			}
		}

		//### MPPT options stop handler ###
		private void mppt_options_stop_handler()
		{
			// Disposes the tick timer and sets the field to null, which ends the loop because
			// timer_mppt_options_event re-enables the timer only while the field is non-null; if
			// the timer is already null, it returns without sending the stop command.
			try
			{
				//### Disable the timer ###
				if (null == timer_mppt_options)
				{
					Debug.WriteLine("### Device ### mppt_options_stop_handler() null == timer_mppt_options!");
					return;
				}
				else
				{
					timer_mppt_options.Enabled = false;
					timer_mppt_options.Dispose();
					timer_mppt_options = null;
				}

				//### Stop Device MPPT ###
				mppt_options_send_stop_mppt_cmd();
				mppt_options_state = GlobalVar.StateMpptOptions.STOPPED;
				// mppt_options_running is cleared only here, after the device stop command, so it
				// stays true from start_mppt_options until a STOP_TEST is handled.
				mppt_options_running = false;
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_stop_handler() exception!");
			}
		}

		// Specify what you want to happen when the Elapsed event is 
		// raised.
		private void timer_mppt_options_event(object source, ElapsedEventArgs e)
		{
			// The timer is disabled while a handler runs, since handlers can sleep for retries or
			// for the whole-minute wait, then re-enabled at the end if the stop handler has not
			// disposed it; each tick runs at most one handler, and state-event pairs not listed
			// are only logged.
			try
			{
				timer_mppt_options.Enabled = false;

				//### Check disconnect ###
				if (!_Enable)
				{
					Debug.WriteLine("### Device ### timer_mppt_options_event() detects disconnect!");
					// Returning here skips the re-enable at the end, so ticks stop until the timer
					// is enabled again.
					return;
				}

				switch (mppt_options_state)
				{
					// START_TEST in STOPPED is queued only by start_mppt_options, and the stop
					// handler removes the timer when it sets STOPPED, so this branch runs once per
					// run.
					case GlobalVar.StateMpptOptions.STOPPED:	//### Run once only ###
						switch (mppt_options_event)
						{
							case GlobalVar.EventMpptOptions.START_TEST:
								mppt_options_start_handler();
								break;

							default:
								Debug.WriteLine("### Device ### STOPPED: timer_mppt_options_event error!");
								break;
						}
						break;

					case GlobalVar.StateMpptOptions.RUNNING_MPPT3:
						switch (mppt_options_event)
						{
							case GlobalVar.EventMpptOptions.CHECK_STATUS:
								mppt_options_check_status_handler();
								break;

							case GlobalVar.EventMpptOptions.TIMEUP_MPPT3:
								mppt_options_timeup_mppt3_handler();
								break;

							case GlobalVar.EventMpptOptions.PAUSE_TEST:
								mppt_options_pause_handler();
								break;

							case GlobalVar.EventMpptOptions.STOP_TEST:
								mppt_options_stop_handler();
								break;

							default:
								Debug.WriteLine("### Device ### RUNNING_MPPT3: timer_mppt_options_event error!");
								break;
						}
						break;

					case GlobalVar.StateMpptOptions.RUNNING_MPPT4:
						switch (mppt_options_event)
						{
							case GlobalVar.EventMpptOptions.CHECK_STATUS:
								mppt_options_check_status_handler();
								break;

							case GlobalVar.EventMpptOptions.DEVICE_STOP_MPPT4:
								mppt_options_device_stop_mppt4_handler();
								break;

							case GlobalVar.EventMpptOptions.PAUSE_TEST:
								mppt_options_pause_handler();
								break;

							case GlobalVar.EventMpptOptions.STOP_TEST:
								mppt_options_stop_handler();
								break;

							default:
								Debug.WriteLine("### Device ### RUNNING_MPPT4: timer_mppt_options_event error!");
								break;
						}
						break;

					case GlobalVar.StateMpptOptions.PAUSED:
						switch (mppt_options_event)
						{
							case GlobalVar.EventMpptOptions.RESUME_TEST:
								mppt_options_resume_handler();
								break;

							case GlobalVar.EventMpptOptions.CHECK_STATUS:
								mppt_options_check_status_handler();
								break;

							case GlobalVar.EventMpptOptions.STOP_TEST:
								mppt_options_stop_handler();
								break;

							default:
								Debug.WriteLine("### Device ### RUNNING_MPPT4: timer_mppt_options_event error!");
								break;
						}
						break;

					default:
						Debug.WriteLine("### Device ### mppt_options_state error!");
						break;
				}

				if (timer_mppt_options != null)
					timer_mppt_options.Enabled = true;
			}
			catch
			{
				Debug.WriteLine("### Device ### timer_mppt_options_event() exception!");
				timer_mppt_options.Enabled = false;
			}
		}

		/// <summary>
		/// Reads the 100-point user curve in ten Modbus reads of 30 registers, where each read
		/// holds 10 points of voltage, current and power, converts the raw values against the
		/// nominal ratings and stores one array of each in the result lists; returns false on a bad
		/// reply or exception, and because the lists are cleared first they stay empty on failure.
		/// </summary>
		private bool fg_mppt4_read_user_curve_result()
		{
			byte[] buf = new byte[512];
			int cmd_len = 0;
			int array_offset = 0;
			byte[] total_buf = null;
			byte[] receive_buf = null;
			UInt16 N_REGISTERS = 30;
			// addr starts one block below 11200 because it is advanced before each read, giving
			// reads at 11200, 11230 and so on up to 11470.
			UInt16 addr = (UInt16)(11200 - N_REGISTERS);
			int buf_size = (int)N_REGISTERS * 2;
			byte[] w_buf = new byte[buf_size];
			byte[] mppt_result_u = new byte[2];
			byte[] mppt_result_i = new byte[2];
			byte[] mppt_result_p = new byte[2];
			float real_voltage = (float)0;
			float real_current = (float)0;
			float real_power = (float)0;
			UInt16 read_percent = 0;
			double real_value = (double)0;

			try
			{
				list_fg_mppt4_user_curve_result_u.Clear();
				list_fg_mppt4_user_curve_result_i.Clear();
				list_fg_mppt4_user_curve_result_p.Clear();

				float[] array_user_curve_result_u = new float[100];
				float[] array_user_curve_result_i = new float[100];
				float[] array_user_curve_result_p = new float[100];

				#region ### for Round ###
				// Each round reads 10 points; round 20 fills array indices 20 to 29.
				for (int round = 0; round < 100; round += 10)
				{
					addr += N_REGISTERS;

					//### Read device ###
					cmd_len = GlobalVar.create_modbus_read_command(3, addr, N_REGISTERS, buf);
					total_buf = new byte[cmd_len];
					Array.Copy((Array)buf, 0, (Array)total_buf, 0, cmd_len);
					receive_buf = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, total_buf);

					// A bad reply in any round aborts the whole read, and the points from earlier
					// rounds are discarded.
					if ((null == receive_buf) || (receive_buf[1] > 0x10))
					{
						Debug.WriteLine("### Device ### fg_mppt4_read_user_curve_result() reply error!");
						return false;
					}
					#endregion

					//# Get buffer
					for (int index = 0; index < buf_size; index++)
						w_buf[index] = receive_buf[3 + index];

					// Reversing the 60 bytes turns each big-endian Modbus register into the byte
					// order BitConverter expects on a little-endian host, and also reverses the
					// register order, so the last point comes first with its fields in power,
					// current, voltage order.
					Array.Reverse(w_buf);
					array_offset = 0;

					// Because of the reversal, points are filled from index 9 down to 0 and each
					// takes six bytes; the first six bytes hold point 9's power, current and
					// voltage.
					for (int index = 9; index >= 0; index--)
					{
						Array.Copy(w_buf, array_offset, mppt_result_p, 0, 2);
						array_offset += 2;

						Array.Copy(w_buf, array_offset, mppt_result_i, 0, 2);
						array_offset += 2;

						Array.Copy(w_buf, array_offset, mppt_result_u, 0, 2);
						array_offset += 2;

						//# Calculate real Value
						read_percent = BitConverter.ToUInt16(mppt_result_p, 0);
						real_value = GlobalVar.PercentValueToRealValue((UInt16)read_percent, _NominalPower);
						real_power = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Power,
							_NominalPower, (float)real_value);

						read_percent = BitConverter.ToUInt16(mppt_result_i, 0);
						real_value = GlobalVar.PercentValueToRealValue((UInt16)read_percent, _NominalCurrent);
						real_current = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current,
							_NominalCurrent, (float)real_value);

						read_percent = BitConverter.ToUInt16(mppt_result_u, 0);
						real_value = GlobalVar.PercentValueToRealValue((UInt16)read_percent, _NominalVoltage);
						real_voltage = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage,
							_NominalVoltage, (float)real_value);

						// index + round maps point 9 of round 30 to element 39.
						array_user_curve_result_u[index + round] = real_voltage;
						array_user_curve_result_i[index + round] = real_current;
						array_user_curve_result_p[index + round] = real_power;
					}
				}

				// One array per list is added, which is why the save step reads element 0.
				list_fg_mppt4_user_curve_result_u.Add(array_user_curve_result_u);
				list_fg_mppt4_user_curve_result_i.Add(array_user_curve_result_i);
				list_fg_mppt4_user_curve_result_p.Add(array_user_curve_result_p);

				return true;
			}
			catch
			{
				Debug.WriteLine("### Device ### fg_mppt4_read_user_curve_result() exception!");
				return false;
			}
		}

		/// <summary>
		/// Builds the path as folder plus MPPT_4_result_ plus a yyyy-MM-dd_HH-mm-ss timestamp plus
		/// .csv from mpp4_result_folder and the current time; two calls within the same second give
		/// the same name.
		/// </summary>
		private String fg_mppt_optiions_get_result_file_name()
		{
			String file_fullname = "";

			try
			{
				int cnt = fg_mppt_options_loop_count;
				string timestamp = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
				string filename = "MPPT_4_result_" + timestamp + ".csv";
				string folder = fg_mppt_options_struct.mpp4_result_folder;

				file_fullname = folder + "\\" + filename;

				return file_fullname;
			}
			catch
			{
				Debug.WriteLine("### Device ### fg_mppt_optiions_get_result_file_name() exception!");
				return file_fullname;
			}
		}

		/// <summary>
		/// Writes element 0 of the three result lists as CSV: a date-time line, a blank line, a
		/// line with serial number and header text joined by the separator, then 100 rows of
		/// voltage, current and power; it needs a successful fg_mppt4_read_user_curve_result first,
		/// and an empty list throws and returns false.
		/// </summary>
		private bool fg_mppt_options_save_mppt4_result_to_file()
		{
			try
			{
				String line = "";
				string data_u = "";
				string data_i = "";
				string data_p = "";
				String file_fullname = fg_mppt_optiions_get_result_file_name();
				string unit_serial = "";
				int index_s = _index;
				int index_ui = 0;
				string V = "";
				string A = "";
				string W = "";
				String config_separate_symbol = GlobalVar.config_separate_symbol;
				string unit_alisa = "";

				// The file is created empty when missing; the StreamWriter below opens it in its
				// default overwrite mode, so an existing file with the same name is replaced.
				if (!File.Exists(file_fullname))
				{
					try
					{
						File.Create(file_fullname).Dispose();
					}
					catch
					{
						Debug.WriteLine("### Device ### Create file exception! File = " + file_fullname);
						return false;
					}
				}

				// Create a file to write to.
				unit_serial = GlobalVar.mDeviceInfo.getSerialNumber(index_s) + config_separate_symbol
					+ GlobalVar.get_user_text_for_app_header(index_s);

				using (TextWriter tw = new StreamWriter(file_fullname))
				{
					tw.WriteLine(GlobalVar.get_date_time());
					tw.WriteLine("");
					tw.WriteLine(unit_serial);

					for (int index_p = 0; index_p < 100; index_p++)
					{
						data_u = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
							_NominalVoltage, list_fg_mppt4_user_curve_result_u[index_ui][index_p]);
						data_i = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
							_NominalCurrent, list_fg_mppt4_user_curve_result_i[index_ui][index_p]);
						data_p = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
							_NominalPower, list_fg_mppt4_user_curve_result_p[index_ui][index_p]);

						V = "";
						A = "";
						W = "";

						// With config_unit_show set, each value is followed by its unit text;
						// every field, including the last, ends with the separator.
						if (GlobalVar.config_unit_show)
						{
							V = GlobalVar.language_general_v;
							A = "A";
							W = GlobalVar.language_general_w;
						}

						line = data_u + V + config_separate_symbol + data_i + A
							+ config_separate_symbol + data_p + W + config_separate_symbol;

						tw.WriteLine(line);
					}

					index_ui++;
					tw.Close();
				}

				return true;
			}
			catch
			{
				Debug.WriteLine("### Device ### fg_mppt_options_save_mppt4_result_to_file() exception!");
				return false;
			}
		}

		/// <summary>
		/// Sets _FgIsLoadingCmd and waits 30 ms before the read, clears the flag once the read
		/// succeeds and then writes the file; returns false if either the read or the write fails.
		/// </summary>
		private bool fg_mppt_options_save_result_with_count_number()
		{
			_FgIsLoadingCmd = true;
			Thread.Sleep(30);

			bool success = fg_mppt4_read_user_curve_result();

			if (!success)
				return false;
			else
			{
				_FgIsLoadingCmd = false;

				//### Save test result ###
				if (success)
				{
					success = fg_mppt_options_save_mppt4_result_to_file();
					if (!success) return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Sends two register writes, 3 with 11000 and then the MPPT3 interval with 11013, each
		/// tried twice 30 ms apart with a second failure only logged, then a coil write of 0xFF00
		/// with 11010; if every coil attempt fails, STOP_TEST is queued and the method returns.
		/// </summary>
		private void mppt_options_send_start_mode1_mppt3_cmd()
		{
			try
			{
				//### Set mode and interval ###
				bool ret = GlobalVar.write_single_register(_index, 3, 11000);
				if (!ret)
				{
					Thread.Sleep(30);
					ret = GlobalVar.write_single_register(_index, 3, 11000);

					if (!ret)
						Debug.WriteLine("### Device ### mppt_options_send_start_mode1_mppt3_cmd() Set mode error!");
				}

				Thread.Sleep(30);
				ret = GlobalVar.write_single_register(_index, (UInt16)fg_mppt3_struct.interval, 11013);
				if (!ret)
				{
					Thread.Sleep(30);
					ret = GlobalVar.write_single_register(_index, (UInt16)fg_mppt3_struct.interval, 11013);

					if (!ret)
						Debug.WriteLine("### Device ### mppt_options_send_start_mode1_mppt3_cmd() Set interval error!");
				}

				//### Start Device MPPT ###
				Thread.Sleep(30);
				UInt16 val = 0xFF00;
				ret = GlobalVar.write_single_coil(_index, val, 11010);

				int retry = 0;
				// Trace: the first call plus five retries make six attempts; after the sixth
				// failure retry is 5, and the check at the top of the loop ends it.
				while (!ret)
				{
					if (retry >= 5)
					{
						Debug.WriteLine("### Device ### mppt_options_send_start_mode1_mppt3_cmd() Start CMD error!");
						mppt_options_event = GlobalVar.EventMpptOptions.STOP_TEST;
						return;
					}

					Thread.Sleep(30);
					ret = GlobalVar.write_single_coil(_index, val, 11010);
					retry++;
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_send_start_mode1_mppt3_cmd() exception!");
			}
		}

		/// <summary>
		/// Same sequence as the MPPT3 start, with 4 in place of 3 and the MPPT4 interval; STOP_TEST
		/// is queued after six failed coil writes.
		/// </summary>
		private void mppt_options_send_start_mode2_mppt4_cmd()
		{
			try
			{
				//### Set mode and interval ###
				bool ret = GlobalVar.write_single_register(_index, 4, 11000);
				if (!ret)
				{
					Thread.Sleep(30);
					ret = GlobalVar.write_single_register(_index, 4, 11000);

					if (!ret)
						Debug.WriteLine("### Device ### mppt_options_send_start_mode2_mppt4_cmd() Set mode error!");
				}

				Thread.Sleep(30);
				ret = GlobalVar.write_single_register(_index, (UInt16)fg_mppt4_struct.interval, 11013);
				if (!ret)
				{
					Thread.Sleep(30);
					ret = GlobalVar.write_single_register(_index, (UInt16)fg_mppt4_struct.interval, 11013);

					if (!ret)
						Debug.WriteLine("### Device ### mppt_options_send_start_mode2_mppt4_cmd() Set interval error!");
				}

				//### Start Device MPPT ###
				Thread.Sleep(30);
				UInt16 val = 0xFF00;
				ret = GlobalVar.write_single_coil(_index, val, 11010);

				int retry = 0;
				while (!ret)
				{
					if (retry >= 5)
					{
						Debug.WriteLine("### Device ### mppt_options_send_start_mode2_mppt4_cmd() Start CMD error!");
						mppt_options_event = GlobalVar.EventMpptOptions.STOP_TEST;
						return;
					}

					Thread.Sleep(30);
					ret = GlobalVar.write_single_coil(_index, val, 11010);
					retry++;
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_send_start_mode2_mppt4_cmd() exception!");
			}
		}

		/// <summary>
		/// Writes 0x0000 with coil 11010, the value the start commands set to 0xFF00, using the
		/// same six-attempt retry; if all attempts fail, STOP_TEST is queued.
		/// </summary>
		private void mppt_options_send_stop_mppt_cmd()
		{
			try
			{
				UInt16 val = 0x0000;
				bool ret = GlobalVar.write_single_coil(_index, val, 11010);

				int retry = 0;
				while (!ret)
				{
					if (retry >= 5)
					{
						Debug.WriteLine("### Device ### mppt_options_send_stop_mppt_cmd() Start CMD error!");
						mppt_options_event = GlobalVar.EventMpptOptions.STOP_TEST;
						return;
					}

					Thread.Sleep(30);
					ret = GlobalVar.write_single_coil(_index, val, 11010);
					retry++;
				}
			}
			catch
			{
				Debug.WriteLine("### Device ### mppt_options_send_stop_mppt_cmd() exception!");
			}
		}

		#endregion


		#endregion
	}
}
