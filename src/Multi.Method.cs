/*
 * Keeps the battery test panel of the multi-device form in step with device state and user input.
 * fg_battery_test_set_start_pause_stop_buttons reads the running status for the selected device
 * and the current fg_bat_test_mode, then sets which tabs, step boxes and start, pause and stop
 * picture boxes are enabled and which images they show. Numeric up-downs and text boxes write
 * fields of the shared fg_bat_static_discharge_struct and fg_bat_dynamic_discharge_struct,
 * validate them, rewrite the text from the struct, and then push the changed parameter to every
 * connected, checked row of dataGridView_multi. Every handler here that tests
 * multi_timer_first_tick returns while it is set, and tab changes either snap back to the running
 * mode's tab or hand the newly chosen mode to the checked devices.
 */
#pragma warning disable 0168
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.IO.Ports;

namespace Easy_Power
{
	public partial class MultiControl : Form
	{
		/// <summary>
		/// Rebuilds the enabled state and images of the battery test controls from the device's
		/// reported status; the outer switch picks on status, and the inner switch picks on mode.
		/// </summary>
		private void fg_battery_test_set_start_pause_stop_buttons()
		{
			try
			{
				// If the status call throws or returns null, reading running_status throws, the
				// catch below logs it, and no control is touched.
				FGBatteryTestStatus bat_test_str = null;
				bat_test_str = GlobalVar.mDeviceInfo.fg_battery_test_get_status_structure(selected_device_index, fg_bat_test_mode);
				// Kept in a form field, so the status outlives this call and the rest of the form
				// can read it.
				fg_battery_test_running_status = bat_test_str.running_status;
				
                // Status 5 locks every step group box and step-3 panel of all four modes, whatever
                // fg_is_running says; for any other status they are editable only while
                // fg_is_running is false.
                if (5 == fg_battery_test_running_status)
                {
                    this.groupBox_bat_static_step1.Enabled = false;
                    this.groupBox_bat_static_step2.Enabled = false;
                    this.groupBox_bat_dynamic_step1.Enabled = false;
                    this.groupBox_bat_dynamic_step2.Enabled = false;
                    this.panel_bat_static_discharge_step3.Enabled = false;
                    this.panel_bat_dynamic_discharge_step3.Enabled = false;


                    this.groupBox_bat_static_charge_step1.Enabled = false;
                    this.groupBox_bat_static_charge_step2.Enabled = false;
                    this.groupBox_bat_static_charge_step3.Enabled = false;
                    this.groupBox_bat_dynamic_test_step1.Enabled = false;
                    this.groupBox_bat_dynamic_test_step2.Enabled = false;
                    this.groupBox_bat_dynamic_test_step3.Enabled = false;
                }
                else
                {
                    this.groupBox_bat_static_step1.Enabled = !fg_is_running;
                    this.groupBox_bat_static_step2.Enabled = !fg_is_running;
                    this.groupBox_bat_dynamic_step1.Enabled = !fg_is_running;
                    this.groupBox_bat_dynamic_step2.Enabled = !fg_is_running;
                    this.panel_bat_static_discharge_step3.Enabled = !fg_is_running;
                    this.panel_bat_dynamic_discharge_step3.Enabled = !fg_is_running;


                    this.groupBox_bat_static_charge_step1.Enabled = !fg_is_running;
                    this.groupBox_bat_static_charge_step2.Enabled = !fg_is_running;
                    this.groupBox_bat_static_charge_step3.Enabled = !fg_is_running;
                    this.groupBox_bat_dynamic_test_step1.Enabled = !fg_is_running;
                    this.groupBox_bat_dynamic_test_step2.Enabled = !fg_is_running;
                    this.groupBox_bat_dynamic_test_step3.Enabled = !fg_is_running;
                }

				// Only the idle, finished and running enum values change tabs and buttons; any
				// other status, including one that merely locked the step boxes above, reaches
				// default, logs, and leaves them as they were.
				switch (fg_battery_test_running_status)
				{
					// Idle first disables all four tabs, and then the inner switch re-enables only
					// the tab of the current mode, so exactly one tab, or none, stays usable.
					case (int)GlobalVar.FGBatteryTestRunningStatus.STATUS_IDLE:
						this.tabControl_battery.TabPages["tabPage_battery_static_discharge"].Enabled = false;
						this.tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"].Enabled = false;
						this.tabControl_battery.TabPages["tabPage_battery_static_charge"].Enabled = false;
						this.tabControl_battery.TabPages["tabPage_battery_dynamic_test"].Enabled = false;

						// In idle the start box is grey and disabled, while pause and stop are
						// enabled with their coloured images.
						switch (fg_bat_test_mode)
						{
							case (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_DISCHARGE:
								this.tabControl_battery.TabPages["tabPage_battery_static_discharge"].Enabled = true;
								this.pictureBox_bat_static_start.Enabled = false;
								this.pictureBox_bat_static_start.Image = Properties.Resources.button_play_grey_x48;
								this.pictureBox_bat_static_pause.Enabled = true;
								this.pictureBox_bat_static_pause.Image = Properties.Resources.button_pause_light_black_x48;
								this.pictureBox_bat_static_stop.Enabled = true;
								this.pictureBox_bat_static_stop.Image = Properties.Resources.button_stop_light_red_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_DISCHARGE:
								this.tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"].Enabled = true;
								this.pictureBox_bat_dynamic_start.Enabled = false;
								this.pictureBox_bat_dynamic_start.Image = Properties.Resources.button_play_grey_x48;
								this.pictureBox_bat_dynamic_pause.Enabled = true;
								this.pictureBox_bat_dynamic_pause.Image = Properties.Resources.button_pause_light_black_x48;
								this.pictureBox_bat_dynamic_stop.Enabled = true;
								this.pictureBox_bat_dynamic_stop.Image = Properties.Resources.button_stop_light_red_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_CHARGE:
								// Charge-side tabs are enabled only when fg_support_bat_supply is
								// true, so a device that can't supply keeps this tab disabled even
								// in its own mode.
								this.tabControl_battery.TabPages["tabPage_battery_static_charge"].Enabled = fg_support_bat_supply;
								this.pictureBox_bat_static_charge_start.Enabled = false;
								this.pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_grey_x48;
								this.pictureBox_bat_static_charge_pause.Enabled = true;
								this.pictureBox_bat_static_charge_pause.Image = Properties.Resources.button_pause_light_black_x48;
								this.pictureBox_bat_static_charge_stop.Enabled = true;
								this.pictureBox_bat_static_charge_stop.Image = Properties.Resources.button_stop_light_red_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_TEST:
								this.tabControl_battery.TabPages["tabPage_battery_dynamic_test"].Enabled = fg_support_bat_supply;
								this.pictureBox_bat_dynamic_test_start.Enabled = false;
								this.pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_grey_x48;
								this.pictureBox_bat_dynamic_test_pause.Enabled = true;
								this.pictureBox_bat_dynamic_test_pause.Image = Properties.Resources.button_pause_light_black_x48;
								this.pictureBox_bat_dynamic_test_stop.Enabled = true;
								this.pictureBox_bat_dynamic_test_stop.Image = Properties.Resources.button_stop_light_red_x48;
								break;
							default:
								Debug.WriteLine("### Multi ### Multi_battery_test_set_start_pause_stop_buttons() fg_bat_test_mode error 1!");
								break;
						}
						break;

					// Finished reopens the tabs by capability: the discharge tabs follow
					// fg_support_bat_load, and the charge and dynamic test tabs follow
					// fg_support_bat_supply.
					case (int)GlobalVar.FGBatteryTestRunningStatus.STATUS_FINISHED:
						this.tabControl_battery.TabPages["tabPage_battery_static_discharge"].Enabled = fg_support_bat_load;
						this.tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"].Enabled = fg_support_bat_load;
						this.tabControl_battery.TabPages["tabPage_battery_static_charge"].Enabled = fg_support_bat_supply;
						this.tabControl_battery.TabPages["tabPage_battery_dynamic_test"].Enabled = fg_support_bat_supply;
						switch (fg_bat_test_mode)
						{
							case (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_DISCHARGE:
								// With multi_access_mode equal to 1 the start box stays grey and
								// disabled after a finished run; with any other value it becomes
								// enabled and green, and pause and stop go grey and disabled.
								if (this.multi_access_mode == 1)
								{
									this.pictureBox_bat_static_start.Enabled = false;
									this.pictureBox_bat_static_start.Image = Properties.Resources.button_play_grey_x48;
								}
								else
								{
									this.pictureBox_bat_static_start.Enabled = true;
									this.pictureBox_bat_static_start.Image = Properties.Resources.button_play_light_green_x48;
								}									
								this.pictureBox_bat_static_pause.Enabled = false;
								this.pictureBox_bat_static_pause.Image = Properties.Resources.button_pause_grey_x48;
								this.pictureBox_bat_static_stop.Enabled = false;
								this.pictureBox_bat_static_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_DISCHARGE:
								if (this.multi_access_mode == 1)
								{
									this.pictureBox_bat_dynamic_start.Enabled = false;
									this.pictureBox_bat_dynamic_start.Image = Properties.Resources.button_play_grey_x48;
								}
								else
								{
									this.pictureBox_bat_dynamic_start.Enabled = true;
									this.pictureBox_bat_dynamic_start.Image = Properties.Resources.button_play_light_green_x48;
								}
								this.pictureBox_bat_dynamic_pause.Enabled = false;
								this.pictureBox_bat_dynamic_pause.Image = Properties.Resources.button_pause_grey_x48;
								this.pictureBox_bat_dynamic_stop.Enabled = false;
								this.pictureBox_bat_dynamic_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_CHARGE:
								if (this.multi_access_mode == 1)
								{
									this.pictureBox_bat_static_charge_start.Enabled = false;
									this.pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_grey_x48;
								}
								else
								{
									this.pictureBox_bat_static_charge_start.Enabled = true;
									this.pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_light_green_x48;
								}
								this.pictureBox_bat_static_charge_pause.Enabled = false;
								this.pictureBox_bat_static_charge_pause.Image = Properties.Resources.button_pause_grey_x48;
								this.pictureBox_bat_static_charge_stop.Enabled = false;
								this.pictureBox_bat_static_charge_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_TEST:
								if (this.multi_access_mode == 1)
								{
									this.pictureBox_bat_dynamic_test_start.Enabled = false;
									this.pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_grey_x48;
								}
								else
								{
									this.pictureBox_bat_dynamic_test_start.Enabled = true;
									this.pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_light_green_x48;
								}
								this.pictureBox_bat_dynamic_test_pause.Enabled = false;
								this.pictureBox_bat_dynamic_test_pause.Image = Properties.Resources.button_pause_grey_x48;
								this.pictureBox_bat_dynamic_test_stop.Enabled = false;
								this.pictureBox_bat_dynamic_test_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
								break;
							default:
								Debug.WriteLine("### Multi ### Multi_battery_test_set_start_pause_stop_buttons() fg_bat_test_mode error 2!");
								break;
						}
						// Runs after the mode switch, whatever the mode, and sets only the Image
						// of both charge-side start boxes from fg_support_bat_supply; their
						// Enabled keeps what the mode switch or an earlier call set.
						if (fg_support_bat_supply)
						{
							this.pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_light_green_x48;
							this.pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_light_green_x48;
						}
						else
						{
							this.pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_grey_x48;
							this.pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_grey_x48;
						}
						break;
					// In the running status, start is enabled and green while pause is grey and
					// disabled, so start is the control that resumes; stop stays enabled and red.
					case (int)GlobalVar.FGBatteryTestRunningStatus.STATUS_IS_RUNNING:
						switch (fg_bat_test_mode)
						{
							case (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_DISCHARGE:
								this.pictureBox_bat_static_start.Enabled = true;
								this.pictureBox_bat_static_start.Image = Properties.Resources.button_play_light_green_x48;
								this.pictureBox_bat_static_pause.Enabled = false;
								this.pictureBox_bat_static_pause.Image = Properties.Resources.button_pause_grey_x48;
								this.pictureBox_bat_static_stop.Enabled = true;
								this.pictureBox_bat_static_stop.Image = Properties.Resources.button_stop_light_red_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_DISCHARGE:
								this.pictureBox_bat_dynamic_start.Enabled = true;
								this.pictureBox_bat_dynamic_start.Image = Properties.Resources.button_play_light_green_x48;
								this.pictureBox_bat_dynamic_pause.Enabled = false;
								this.pictureBox_bat_dynamic_pause.Image = Properties.Resources.button_pause_grey_x48;
								this.pictureBox_bat_dynamic_stop.Enabled = true;
								this.pictureBox_bat_dynamic_stop.Image = Properties.Resources.button_stop_light_red_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_CHARGE:
								this.pictureBox_bat_static_charge_start.Enabled = true;
								this.pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_light_green_x48;
								this.pictureBox_bat_static_charge_pause.Enabled = false;
								this.pictureBox_bat_static_charge_pause.Image = Properties.Resources.button_pause_grey_x48;
								this.pictureBox_bat_static_charge_stop.Enabled = true;
								this.pictureBox_bat_static_charge_stop.Image = Properties.Resources.button_stop_light_red_x48;
								break;
							case (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_TEST:
								this.pictureBox_bat_dynamic_test_start.Enabled = true;
								this.pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_light_green_x48;
								this.pictureBox_bat_dynamic_test_pause.Enabled = false;
								this.pictureBox_bat_dynamic_test_pause.Image = Properties.Resources.button_pause_grey_x48;
								this.pictureBox_bat_dynamic_test_stop.Enabled = true;
								this.pictureBox_bat_dynamic_test_stop.Image = Properties.Resources.button_stop_light_red_x48;
								break;
							default:
								Debug.WriteLine("### Multi ### Multi_battery_test_set_start_pause_stop_buttons() fg_bat_test_mode error 3!");
								break;
						}
						// The state label shows the paused text for this status, not a running
						// text.
						this.label_func_gen_state.Text = GlobalVar.language_fg_paused;
						if (fg_support_bat_supply)
						{
							this.pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_light_green_x48;
							this.pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_light_green_x48;
						}
						else
						{
							this.pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_grey_x48;
							this.pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_grey_x48;
						}
						break;
					default:
						Debug.WriteLine("### Multi ### Multi_battery_test_set_start_pause_stop_buttons() fg_bat_test_mode error 4!");
						break;
				}
				// Reached only when nothing above threw, so the preset text is refreshed after the
				// buttons, not after a failed status read.
				this.fg_refresh_preset_value_text();
			}
			catch
			{
				Debug.WriteLine("### Multi ### Multi_battery_test_set_start_pause_stop_buttons() exception!");
			}
		}
		/// <summary>
		/// Recomputes the total from all three fields on every change, so editing any one of hour,
		/// minute or second gives a total that matches the other two, e.g. 1 h 30 min 15 s gives
		/// 3600 + 1800 + 15 = 5415 s.
		/// </summary>
		private void fg_battery_static_calculate_total_discharge_time()
		{
			int sec_temp = 0;
			sec_temp = fg_bat_static_discharge_struct.hour * 60 * 60;
			sec_temp += fg_bat_static_discharge_struct.minute * 60;
			sec_temp += fg_bat_static_discharge_struct.second;
			fg_bat_static_discharge_struct.time_total = sec_temp;
			// Sent only after time_total is written, so the struct passed on already holds the new
			// total.
			this.fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.DISCHARGE_TIME_TOTAL);
		}
		/// <summary>
		/// Every handler from here on returns while multi_timer_first_tick is set, so value changes
		/// during that phase neither write the struct nor send anything.
		/// </summary>
		private void numericUpDown_bat_static_hour_ValueChanged(object sender, EventArgs e)
		{
            if (this.multi_timer_first_tick)
                return;
			// The decimal Value is cast to int, so any fractional part is dropped before the total
			// is computed.
			fg_bat_static_discharge_struct.hour = (int)this.numericUpDown_bat_static_hour.Value;
            fg_battery_static_calculate_total_discharge_time();
		}
		private void numericUpDown_bat_static_min_ValueChanged(object sender, EventArgs e)
		{
            if (this.multi_timer_first_tick)
                return;
			fg_bat_static_discharge_struct.minute = (int)this.numericUpDown_bat_static_min.Value;
			fg_battery_static_calculate_total_discharge_time();
		}
		private void numericUpDown_bat_static_sec_ValueChanged(object sender, EventArgs e)
		{
            if (this.multi_timer_first_tick)
                return;
			fg_bat_static_discharge_struct.second = (int)this.numericUpDown_bat_static_sec.Value;
			this.fg_battery_static_calculate_total_discharge_time();
		}
		/// <summary>
		/// While a test runs this handler pulls the user back to the running mode's tab; otherwise
		/// the chosen tab sets the mode for every checked, connected device.
		/// </summary>
		private void tabControl_battery_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Holds each row's device index, read from the row Tag, while the loop below walks
            // dataGridView_multi.
            int device_index_temp = 0;

            if (this.multi_timer_first_tick)
                return;

			// Setting SelectedTab to a different tab raises this event again; on that nested call
			// the tab already matches the mode, so no further change happens and the handler
			// stops.
			if (this.fg_is_running)
			{
				switch (this.fg_bat_test_mode)
				{
					case (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_DISCHARGE:
						this.tabControl_battery.SelectedTab = this.tabControl_battery.TabPages["tabPage_battery_static_discharge"];
						break;
					case (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_DISCHARGE:
						this.tabControl_battery.SelectedTab = this.tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"];
						break;
					case (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_CHARGE:
						this.tabControl_battery.SelectedTab = this.tabControl_battery.TabPages["tabPage_battery_static_charge"];
						break;
					case (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_TEST:
						this.tabControl_battery.SelectedTab = this.tabControl_battery.TabPages["tabPage_battery_dynamic_test"];
						break;
					default:
						Debug.WriteLine("### Multi ### tabControl_battery_SelectedIndexChanged() fg_is_running mode error!");
						break;
				}
			}
			else
			{
				// A tab that matches none of the four names leaves fg_bat_test_mode as it was,
				// logs the case, and still sends that unchanged mode to the devices below.
				if (this.tabControl_battery.SelectedTab == this.tabControl_battery.TabPages["tabPage_battery_static_discharge"])
					this.fg_bat_test_mode = (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_DISCHARGE;
				else if (this.tabControl_battery.SelectedTab == this.tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"])
					this.fg_bat_test_mode = (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_DISCHARGE;
				else if (this.tabControl_battery.SelectedTab == this.tabControl_battery.TabPages["tabPage_battery_static_charge"])
					this.fg_bat_test_mode = (int)GlobalVar.FGBatteryTestMode.BAT_STATIC_CHARGE;
				else if (this.tabControl_battery.SelectedTab == this.tabControl_battery.TabPages["tabPage_battery_dynamic_test"])
					this.fg_bat_test_mode = (int)GlobalVar.FGBatteryTestMode.BAT_DYNAMIC_TEST;
				else
					Debug.WriteLine("### Multi ### tabControl_battery_SelectedIndexChanged() fg_bat_test_mode error!");

				// Rows are walked in order, and the first row with a null Tag ends the loop with
				// break, so rows after it are never visited.
				foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
				{
					if (row.Tag == null)
					{
						break;
					}
					device_index_temp = (int)row.Tag;
					// Rows tagged 9999 are skipped, as are devices that report as disconnected.
					if (device_index_temp == 9999)
					{
						continue;
					}
					if (GlobalVar.mDeviceInfo.getDisconnect(device_index_temp))
					{
						continue;
					}
					// Column 0 holds the row's check state; Convert.ToBoolean turns a null cell
					// into false, so an unset box counts as unchecked.
					if (Convert.ToBoolean(row.Cells[0].Value))
					{
						GlobalVar.mDeviceInfo.set_fg_bat_test_mode(device_index_temp, this.fg_bat_test_mode);
					}
				}
				// Called once after the mode has gone to all selected devices, not once for each
				// row.
				fg_disable_start_stop_button();
			}
		}
		/// <summary>
		/// Sends one field of the dynamic discharge struct, named by type, to each checked,
		/// connected device, using the same row filter as the tab handler; the whole struct goes
		/// with it.
		/// </summary>
		private void fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType type)
		{
			// An exception from any device call ends the loop, so rows after the failing one get
			// no update, and the catch only logs.
			try
			{
				int device_index_temp = 0;
				foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
				{
					if (row.Tag == null)
					{
						break;
					}
					device_index_temp = (int)row.Tag;
					if (device_index_temp == 9999)
					{
						continue;
					}
					if (GlobalVar.mDeviceInfo.getDisconnect(device_index_temp))
					{
						continue;
					}
					if (Convert.ToBoolean(row.Cells[0].Value))
					{
						GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index_temp, (int)type, this.fg_bat_dynamic_discharge_struct);
					}
				}
			}
			catch
			{
				Debug.WriteLine("### Multi ### fg_battery_dynamic_discharge_set_one_parameter() exception!");
			}
		}
		/// <summary>
		/// Commits one dynamic discharge text box: parse, compare, validate, store into
		/// fg_bat_dynamic_discharge_struct, rewrite the box from the struct, and send to devices
		/// only when the new value was accepted.
		/// </summary>
		private void fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType type)
		{
			string std_str = "";
			string buf = "";
			float value_temp = 0f;
			string value_string = "";
			// These buffers are not used in any branch below.
			byte[] send_buffer = new byte[512];
			// Starts true, so any branch that has no check of its own, such as capacity or
			// default, still reaches the final send.
			bool bResult = true;

			try
			{
				switch (type)
				{
					case GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1:
						buf = this.textBox_bat_dynamic_discharge_current1.Text;
						std_str = buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
						try
						{
							value_temp = (float)Convert.ToDouble(std_str);
						}
						catch
						{
							// When parsing fails, the box is reset to the stored current1, and the
							// method returns before the send, so the devices keep their value.
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.multi_nominal_current, this.fg_bat_dynamic_discharge_struct.current1);
							this.textBox_bat_dynamic_discharge_current1.Text = value_string;
							return;
						}
						// An exact float match counts as no change: the text is only reformatted,
						// e.g. "2" becomes the stored 2 in the usual digit format, and nothing is
						// sent again.
						if (value_temp == this.fg_bat_dynamic_discharge_struct.current1)
						{
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.multi_nominal_current, this.fg_bat_dynamic_discharge_struct.current1);
							this.textBox_bat_dynamic_discharge_current1.Text = value_string;
							return;
						}
						// The new current1 is checked together with the stored current2, so a
						// value can be rejected because of the other current.
						bResult = GlobalVar.fg_battery_dynamic_discharge_rectangle_check_current(value_temp, this.fg_bat_dynamic_discharge_struct.current2, this.multi_nominal_current);
						if (bResult)
						{
							this.fg_bat_dynamic_discharge_struct.current1 = value_temp;
							// The preset current is recomputed only when the value was accepted; a
							// rejected value leaves the struct and the presets unchanged.
							this.fg_battery_dynamic_discharge_set_preset_current();
						}
						// Always rewritten from the struct, so a rejected entry is replaced by the
						// last accepted current1.
						value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.multi_nominal_current, this.fg_bat_dynamic_discharge_struct.current1);
						this.textBox_bat_dynamic_discharge_current1.Text = value_string;
						break;
					case GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2:
						buf = this.textBox_bat_dynamic_discharge_current2.Text;
						std_str = buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
						try
						{
							value_temp = (float)Convert.ToDouble(std_str);
						}
						catch
						{
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.multi_nominal_current, this.fg_bat_dynamic_discharge_struct.current2);
							this.textBox_bat_dynamic_discharge_current2.Text = value_string;
							return;
						}
						if (value_temp == this.fg_bat_dynamic_discharge_struct.current2)
						{
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.multi_nominal_current, this.fg_bat_dynamic_discharge_struct.current2);
							this.textBox_bat_dynamic_discharge_current2.Text = value_string;
							return;
						}
						// Same as current1 but mirrored: the stored current1 is checked together
						// with the new current2.
						bResult = GlobalVar.fg_battery_dynamic_discharge_rectangle_check_current(this.fg_bat_dynamic_discharge_struct.current1, value_temp, this.multi_nominal_current);
						if (bResult)
						{
							this.fg_bat_dynamic_discharge_struct.current2 = value_temp;
							this.fg_battery_dynamic_discharge_set_preset_current();
						}
						value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.multi_nominal_current, this.fg_bat_dynamic_discharge_struct.current2);
						this.textBox_bat_dynamic_discharge_current2.Text = value_string;
						break;
					case GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT:
						buf = this.textBox_bat_dynamic_power_limit.Text;
						std_str = buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
						try
						{
							value_temp = (float)Convert.ToDouble(std_str);
						}
						catch
						{
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, this.multi_nominal_power, this.fg_bat_dynamic_discharge_struct.power_limit);
							this.textBox_bat_dynamic_power_limit.Text = value_string;
							return;
						}
						if (value_temp == this.fg_bat_dynamic_discharge_struct.power_limit)
						{
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, this.multi_nominal_power, this.fg_bat_dynamic_discharge_struct.power_limit);
							this.textBox_bat_dynamic_power_limit.Text = value_string;
							return;
						}
						// The power check also takes fg_psb_negative_support, so the accepted
						// range depends on whether the device supports that mode.
						bResult = GlobalVar.fg_battery_check_power(value_temp, this.multi_nominal_power, this.fg_psb_negative_support);
						if (bResult)
							this.fg_bat_dynamic_discharge_struct.power_limit = value_temp;
						value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, this.multi_nominal_power, this.fg_bat_dynamic_discharge_struct.power_limit);
						this.textBox_bat_dynamic_power_limit.Text = value_string;
						// The sink power preset is set from the stored power_limit even when the
						// check failed, so in that case it is rewritten with the old value.
						this.fg_set_preset_power_sink(this.fg_bat_dynamic_discharge_struct.power_limit);
						break;
					case GlobalVar.BatteryDynamicUserInputType.TIME1:
						buf = this.textBox_bat_dynamic_time1.Text;
						std_str = buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
						try
						{
							// Times are parsed with Convert.ToSingle, and unlike current, power
							// and voltage a parse failure also shows a message box.
							value_temp = Convert.ToSingle(std_str);
						}
						catch
						{
							MessageBox.Show(GlobalVar.language_fg_integerErr);
							// For time the struct value is passed as the second argument and 0f as
							// the third, the reverse of the current, power and voltage calls.
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, this.fg_bat_dynamic_discharge_struct.time1, 0f);
							this.textBox_bat_dynamic_time1.Text = value_string;
							return;
						}
						// An unchanged time returns at once, without rewriting the text, so the
						// box keeps whatever format the user typed.
						if (value_temp == this.fg_bat_dynamic_discharge_struct.time1)
							return;
						// The time is checked against the selected device and the whole struct,
						// with 1 marking time1, even though it is then sent to every checked
						// device.
						bResult = GlobalVar.fg_battery_dynamic_discharge_check_time(value_temp, 1, this.selected_device_index, this.fg_bat_dynamic_discharge_struct);
						if (bResult)
							this.fg_bat_dynamic_discharge_struct.time1 = value_temp;
						value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, this.fg_bat_dynamic_discharge_struct.time1, 0f);
						this.textBox_bat_dynamic_time1.Text = value_string;
						break;
					case GlobalVar.BatteryDynamicUserInputType.TIME2:
						buf = this.textBox_bat_dynamic_time2.Text;
						std_str = buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
						try
						{
							value_temp = Convert.ToSingle(std_str);
						}
						catch
						{
							MessageBox.Show(GlobalVar.language_fg_integerErr);
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, this.fg_bat_dynamic_discharge_struct.time2, 0f);
							this.textBox_bat_dynamic_time2.Text = value_string;
							return;

						}
						if (value_temp == this.fg_bat_dynamic_discharge_struct.time2)
							return;
						// Same as time1, with 2 telling the check that time2 is the field being
						// set.
						bResult = GlobalVar.fg_battery_dynamic_discharge_check_time(value_temp, 2, this.selected_device_index, this.fg_bat_dynamic_discharge_struct);
						if (bResult)
							this.fg_bat_dynamic_discharge_struct.time2 = value_temp;
						value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, this.fg_bat_dynamic_discharge_struct.time2, 0f);
						this.textBox_bat_dynamic_time2.Text = value_string;
						break;
					case GlobalVar.BatteryDynamicUserInputType.UDV:
						buf = this.textBox_bat_dynamic_UDV.Text;
						std_str = buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
						try
						{
							value_temp = (float)Convert.ToDouble(std_str);
						}
						catch
						{
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.multi_nominal_voltage, this.fg_bat_dynamic_discharge_struct.end_voltage);
							this.textBox_bat_dynamic_UDV.Text = value_string;
							return;
						}
						if (value_temp == this.fg_bat_dynamic_discharge_struct.end_voltage)
						{
							value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.multi_nominal_voltage, this.fg_bat_dynamic_discharge_struct.end_voltage);
							this.textBox_bat_dynamic_UDV.Text = value_string;
							return;
						}
						// The end voltage is checked only against multi_nominal_voltage, not
						// against the currents or times.
						bResult = GlobalVar.fg_battery_check_voltage(value_temp, this.multi_nominal_voltage);
						if (bResult)
							this.fg_bat_dynamic_discharge_struct.end_voltage = value_temp;
						value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.multi_nominal_voltage, this.fg_bat_dynamic_discharge_struct.end_voltage);
						this.textBox_bat_dynamic_UDV.Text = value_string;
						break;
					// Capacity has no range check and no unchanged test: any value that parses is
					// stored and, with bResult still true, always sent.
					case GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY:
						buf = this.textBox_bat_dynamic_discharge_capacity.Text;
						std_str = buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
						try
						{
							value_temp = (float)Convert.ToDouble(std_str);
						}
						catch
						{
							// On a parse failure the box shows the stored capacity with two
							// decimals, e.g. 2.5 becomes "2.50", and nothing is sent.
							this.textBox_bat_dynamic_discharge_capacity.Text = this.fg_bat_dynamic_discharge_struct.capacity.ToString("f2");
							return;
						}						
						this.fg_bat_dynamic_discharge_struct.capacity = value_temp;
						this.textBox_bat_dynamic_discharge_capacity.Text = this.fg_bat_dynamic_discharge_struct.capacity.ToString("f2");
						break;
					// An unknown type leaves bResult true, so the send below still runs with that
					// type.
					default:
						Debug.WriteLine("### Multi ### fg_battery_dynamic_discharge_set_user_input() error!");
						break;
				}
				// Reached only after a branch completes: failures and unchanged values return
				// earlier, and a rejected value sets bResult false, so rejected input never goes
				// to the devices.
				if (bResult)
					this.fg_battery_dynamic_discharge_set_one_parameter(type);
			}
			catch
			{
				Debug.WriteLine("### Multi ### fg_battery_dynamic_discharge_set_user_input() exception!");
			}
		}
		/// <summary>
		/// Sets the current preset from the larger of the two dynamic currents, e.g. current1 3.0
		/// and current2 5.0 give 5.0; when they are equal current1 is used.
		/// </summary>
		private void fg_battery_dynamic_discharge_set_preset_current()
		{
			try
			{
				float current_max = this.fg_bat_dynamic_discharge_struct.current1;
				if (this.fg_bat_dynamic_discharge_struct.current2 > this.fg_bat_dynamic_discharge_struct.current1)
					current_max = this.fg_bat_dynamic_discharge_struct.current2;
				// With negative support the source preset is set to 0 and the maximum goes to the
				// sink preset; without it the maximum becomes the source preset.
				if (this.fg_psb_negative_support)
				{
					this.fg_set_preset_current(0f);
					this.fg_set_preset_current_sink(current_max);
				}
				else
				{
					this.fg_set_preset_current(current_max);
				}
			}
			catch
			{
				Debug.WriteLine("### Multi ### fg_battery_discharge_set_preset_current() exception!");
			}
		}
		/// <summary>
		/// Return commits the value; Handled and SuppressKeyPress stop the key from reaching the
		/// text box as a KeyPress.
		/// </summary>
		private void textBox_bat_dynamic_discharge_current1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1);
			}
		}
		/// <summary>
		/// Leaving the box commits too; after Return, the value leaving sees is already stored, so
		/// that call only reformats and returns without sending again.
		/// </summary>
		private void textBox_bat_dynamic_discharge_current1_Leave(object sender, EventArgs e)
		{
			this.fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1);
		}
		/// <summary>
		/// Return handling for current2, with the same commit rules as current1.
		/// </summary>
		private void textBox_bat_dynamic_discharge_current2_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2);
			}
		}
		/// <summary>
		/// Leaving the current2 box commits it; a value already committed by Return is just
		/// reformatted.
		/// </summary>
		private void textBox_bat_dynamic_discharge_current2_Leave(object sender, EventArgs e)
		{
			this.fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2);
		}
		/// <summary>
		/// Return commits the power limit, which also rewrites the sink power preset.
		/// </summary>
		private void textBox_bat_dynamic_power_limit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT);
			}
		}
		/// <summary>
		/// Leaving the power limit box commits it; a value equal to the stored one returns before
		/// the preset write.
		/// </summary>
		private void textBox_bat_dynamic_power_limit_Leave(object sender, EventArgs e)
		{
			this.fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT);
		}
		/// <summary>
		/// Return commits time1; an unchanged time returns without touching the text.
		/// </summary>
		private void textBox_bat_dynamic_time1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME1);
			}
		}
	}
}
