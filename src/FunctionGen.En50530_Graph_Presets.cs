/*
 * Turns user actions on this form into device writes for a battery dynamic test and a DIN EN 50530
 * PV simulation, and reads back results for display. Text boxes commit their input on Enter or
 * when focus leaves, by passing an input-type enum to shared set-user-input routines. Check boxes,
 * radio buttons and the day-index spinner first update fg_bat_dynamic_test_struct or
 * fg_en50530_struct, then push just the matching property through GlobalVar.mDeviceInfo. The
 * preset setters switch remote control on if needed, write one scaled register, then re-read the
 * presets and refresh the shown values. Measurement display is split into two steps: one method
 * copies the record result into fields, and a second formats those fields into labels.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

namespace Easy_Power
{
	public partial class FunctionGen : Form
	{
		/// <summary>
		/// Commits the rest-time-2 field when focus leaves by handing the REST_TIME2 input type to
		/// the shared battery dynamic test input routine.
		/// </summary>
		void textBox_bat_dynamic_test_rest_time2_Leave(object sender, EventArgs e)
		{
			fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME2);
		}
		
		void checkBox_bat_dynamic_test_discharge_cp_enable_CheckedChanged(object sender, EventArgs e)
		{
            // Returns without writing to the device while timer1_first_tick is set, so a Checked
            // change made during that phase only changes the control.
            if (timer1_first_tick) return;
            // The struct is updated before the send because
            // fg_battery_dynamic_test_set_one_parameter receives the whole struct and the property
            // index picks the field to send.
            fg_bat_dynamic_test_struct.discharge_enable_cp = checkBox_bat_dynamic_test_discharge_cp_enable.Checked;
            // The discharge power box can be edited only while constant-power discharge is
            // enabled.
            textBox_bat_dynamic_test_discharge_power.Enabled = checkBox_bat_dynamic_test_discharge_cp_enable.Checked;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestProperty.DISCHARGE_ENABLE_CP, fg_bat_dynamic_test_struct);
		}
		
		void checkBox_bat_dynamic_test_charge_cp_enable_CheckedChanged(object sender, EventArgs e)
		{
			// Mirrors the discharge handler: the guard, then the struct update, then the enable
			// state of the charge power box, then a single-property send.
			if (timer1_first_tick) return;
			fg_bat_dynamic_test_struct.charge_enable_cp = checkBox_bat_dynamic_test_charge_cp_enable.Checked;
			textBox_bat_dynamic_test_charge_power.Enabled = checkBox_bat_dynamic_test_charge_cp_enable.Checked;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestProperty.CHARGE_ENABLE_CP, fg_bat_dynamic_test_struct);
		}
		
		void textBox_bat_dynamic_test_charge_power_KeyDown(object sender, KeyEventArgs e)
		{
            // Enter commits the same way leaving the box does. Setting Handled and
            // SuppressKeyPress keeps the Return key from reaching the single-line box, so it adds
            // no character and no beep. If the user presses Enter and then leaves, the routine
            // runs twice with the same text.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_POWER);
            }
		}
		void textBox_bat_dynamic_test_charge_power_Leave(object sender, EventArgs e)
		{
			fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_POWER);
		}
		
		
		void textBox_bat_dynamic_test_discharge_power_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_POWER);
            }
		}
		void textBox_bat_dynamic_test_discharge_power_Leave(object sender, EventArgs e)
		{
			fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_POWER);
		}
		



		// Din En 50530 
		void checkBox_din_en_50530_enable_interpolation_CheckedChanged(object sender, EventArgs e)
		{
		    // Exceptions from any step below are caught and only logged, so the check box can end
		    // up out of step with the device.
		    try
		    {
		        // Same first-tick guard as the other CheckedChanged handlers.
		        if (timer1_first_tick) return;
		        fg_en50530_struct.enable_interpolation = checkBox_din_en_50530_enable_interpolation.Checked;
                // The stored parameter is updated before remote control is switched on. If
                // remote-on fails, the device parameter has already changed but the coil below is
                // never written.
                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530Property.ENABLE_INTERPOLATION, fg_en50530_struct);
                bool flag1 = fg_set_remote_on();
                if (flag1 == false)
                {
                    Debug.WriteLine("### FG ### checkBox_din_en_50530_enable_interpolation_CheckedChanged() remote On NG!");
					return;
                }
				
                // A 20 ms pause separates the remote-on command from the coil write. Another pause
                // follows that write so the device is not sent back-to-back commands.
                System.Threading.Thread.Sleep(20);
                ushort num_val = 0;
                // 0xFF00 is the standard on value for a single-coil write and 0 is off, so the
                // coil follows the check box state.
                if (fg_en50530_struct.enable_interpolation) num_val = 0xFF00;
                flag1 = GlobalVar.write_single_coil(device_index, num_val, 12005);
                if (flag1 == false) Debug.WriteLine("### FG ### checkBox_din_en_50530_enable_interpolation_CheckedChanged() send_result = false");
                
                System.Threading.Thread.Sleep(20);
                
            }
            catch 
            {
                Debug.WriteLine("### FG ### checkBox_din_en_50530_enable_interpolation_CheckedChanged() exception!");
            }
		}
		void button_din_en_50530_show_vi_Click(object sender, EventArgs e)
		{
			// The graph opens only when the MPP voltage and current pass GlobalVar's check. The VI
			// button passes graph type 0 and the PV button passes 1.
			bool check_uimpp = GlobalVar.fg_en50530_check_umpp_impp_for_graph(fg_en50530_struct);
			if (check_uimpp) fg_din_en_50530_show_graph(0);
		}
		void button_din_en_50530_show_pv_Click(object sender, EventArgs e)
		{
			bool check_uimpp = GlobalVar.fg_en50530_check_umpp_impp_for_graph(fg_en50530_struct);
			if (check_uimpp) fg_din_en_50530_show_graph(1);
		}
		
		/// <summary>
		/// Collects the curve coefficients and the MPP operating point, then opens a non-modal
		/// Graph_50530 window. Technology 0 takes every coefficient from fg_en50530_struct.
		/// Technologies 1 and 2 use the fixed sets below. Any other technology value leaves all
		/// coefficients at 0.
		/// </summary>
		void fg_din_en_50530_show_graph(int graph_type)
		{
			// These two locals end up holding the MPP current and voltage, which are handed to the
			// graph as impp and umpp.
			float isc_actual, uoc_actual;
			isc_actual = 0;
			uoc_actual = 0;
			
			float ffu, ffi, cu, cr, cg, alpha, beta;
			ffu = 0; 
			ffi = 0;
			cu = 0; 
			cr = 0; 
			cg = 0; 
			alpha = 0; 
			beta = 0;
			try
			{
				int pv_tech = fg_en50530_struct.technology;
				if (fg_en50530_struct.technology == 0)
				{
					ffu = fg_en50530_struct.ffu;
					ffi = fg_en50530_struct.ffi;
					cu = fg_en50530_struct.cu;
					cr = fg_en50530_struct.cr;
					cg = fg_en50530_struct.cg;
					alpha = fg_en50530_struct.alpha;
					beta = fg_en50530_struct.beta;
				}
				else if (1 == fg_en50530_struct.technology)
				{
					// These fixed values must match the ffu and ffi values hard-coded in
					// fg_din_en_50530_sync_uoc_umpp_isc_impp, or the graph and the synced MPP
					// fields will disagree.
					ffu = 0.8f;
					ffi = 0.9f;
					cu = 0.08593f;
					cr = 0.0001088f;
					cg = 0.002514f;
					alpha = 0.0004f;
					beta = -0.004f;
					
				}
				else if (2 == fg_en50530_struct.technology)
				{
					ffu = 0.72f;
					ffi = 0.8f;
					cu = 0.08419f;
					cr = 0.0001476f;
					cg = 0.001252f;
					alpha = 0.0002f;
					beta = -0.002f;
				}
				
				// Input modes 0 and 2 use the entered MPP values directly. Every other mode
				// derives them from open-circuit voltage and short-circuit current. Example: with
				// technology 1, uoc 50 and isc 10, the graph gets umpp 40 and impp 9.
				if (fg_en50530_struct.input_mode == 0 
				    ||  2 == fg_en50530_struct.input_mode)
				{
					isc_actual = fg_en50530_struct.input_impp;
					uoc_actual = fg_en50530_struct.input_umpp;
				}
				else
				{
					isc_actual = fg_en50530_struct.input_isc * ffi;
					uoc_actual = fg_en50530_struct.input_uoc * ffu;
				}
				
				
				// Simulation mode 4 replaces only the current, using the value computed in the
				// up-percent handler. The voltage keeps the value chosen above.
				if (4 == fg_en50530_struct.simulation_mode)
				{
					isc_actual = fg_en50530_struct.simulation_up_percent_impp;
				}
				
				
				SasGraphParameters graph_struct = new SasGraphParameters();
				graph_struct.device_index = this.device_index;
		        graph_struct.graph_type = graph_type;
		        graph_struct.pv_tech = pv_tech;
		        graph_struct.umpp = uoc_actual;
		        graph_struct.impp = isc_actual;
		        graph_struct.ffu = ffu;
		        graph_struct.ffi = ffi;
		        graph_struct.cu = cu;
		        graph_struct.cr = cr;
		        graph_struct.cg = cg;
		        graph_struct.alpha = alpha;
		        graph_struct.beta = beta;
		        // The graph always uses irradiation 1000 and temperature 25, whatever else is set
		        // in the struct.
		        graph_struct.irradiation = 1000;
		        graph_struct.temperature = 25;
				Graph_50530 Graph_50530_form = new Graph_50530(graph_struct);
				// Setting Owner keeps the graph window above this form and closes it together with
				// this form. Show does not block, so several graph windows can be open at once.
				Graph_50530_form.Owner = this;
				Graph_50530_form.Show();
			}
	        catch
			{
				Debug.WriteLine("### FG ### fg_din_en_50530_show_graph() exception!");
			}
		}

		/// <summary>
		/// Chooses the master/slave label text. It shows N/A when advanced master/slave is not
		/// supported, off when it is disabled, master when fg_ms_mode is true, and otherwise slave
		/// followed by the address read from the device info.
		/// </summary>
		void fg_refresh_master_slave_status()
		{
			try
			{
				if (fg_master_slave_adv_support)
				{
					if (fg_ms_enable)
					{
						if (fg_ms_mode) label_MS_Mode.Text = GlobalVar.language_general_master;
						else
						{
							int ms_addr = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(this.device_index);
							string ms_addr_str = ms_addr.ToString();
							label_MS_Mode.Text = GlobalVar.language_general_slave + " " + ms_addr_str ;
						}
					}
					else label_MS_Mode.Text = GlobalVar.language_general_off;
				}
				else
				{
					label_MS_Mode.Text = "N/A";
				}
			}
		    catch 
		    {
		         Debug.WriteLine("### FG ### fg_refresh_master_slave_status() exception!");
		    }
		}

		/// <summary>
		/// Writes a voltage preset to register 500 and shows the preset values read back from the
		/// device. Remote control is switched on only when fg_remote_on is false. Unlike the
		/// current and power setters, this one pauses 20 ms before the remote command and again
		/// before every write.
		/// </summary>
		void fg_set_preset_voltage(float uoc)
		{
			try
			{
				if (fg_remote_on == false)
				{
					System.Threading.Thread.Sleep(20); 
	                GlobalVar.send_remote_command(device_index, 0xFF00);
				}
				
				System.Threading.Thread.Sleep(20); 
				ushort preset_uoc_cmd = 500;
				// The real voltage is scaled against fg_nominal_voltage into the ushort the
				// register takes, so fg_nominal_voltage must already be known.
				ushort send_voltage = GlobalVar.RealValueToPercentValue(uoc, fg_nominal_voltage);
				bool send_result = GlobalVar.write_single_register(device_index, send_voltage, preset_uoc_cmd);
		        if (send_result == false)
		        {
		        	Debug.WriteLine("### FG ### fg_set_preset_voltage() reply error!");
		        }
		        else
		        {
		        	// Presets are read back only after a successful write, so the text boxes show
		        	// what the device reports rather than what was requested.
		        	GlobalVar.mDeviceInfo.read_device_preset(device_index);
		        	fg_refresh_preset_value_text();
		        }
			}
			catch 
			{
				Debug.WriteLine("### FG ### fg_set_preset_voltage() exception!");
			}
		}
		
		
		/// <summary>
		/// Same sequence as the voltage setter, using register 501 and scaling against
		/// fg_nominal_current. Here the 20 ms pause follows the remote command only.
		/// </summary>
		void fg_set_preset_current(float isc)
		{
			try
			{
				if (fg_remote_on == false)
				{
					GlobalVar.send_remote_command(device_index, 0xFF00);
					System.Threading.Thread.Sleep(20);
				}
				
				ushort preset_iin_limit_cmd = 501;
				ushort send_current = GlobalVar.RealValueToPercentValue(isc, fg_nominal_current);
				bool send_result = GlobalVar.write_single_register(device_index, send_current, preset_iin_limit_cmd);
		        if (send_result == false)
		        {
		        	Debug.WriteLine("### FG ### fg_set_preset_current() reply error!");
		        }
		        else
		        {
		        	GlobalVar.mDeviceInfo.read_device_preset(device_index);
		        	fg_refresh_preset_value_text();
		        }
				
			}
			catch 
			{
				Debug.WriteLine("### FG ### fg_set_preset_current() exception!");
			}
		}
		
		/// <summary>
		/// Same pattern as the other preset setters: register 499, with the value scaled against
		/// fg_nominal_current.
		/// </summary>
		void fg_set_preset_current_sink(float current)
		{
			try
			{
				if (fg_remote_on == false)
				{
					GlobalVar.send_remote_command(device_index, 0xFF00);
					System.Threading.Thread.Sleep(20);
				}
				ushort preset_i_limit_neg = 499;
				ushort send_current = GlobalVar.RealValueToPercentValue(current, fg_nominal_current);
				bool send_result = GlobalVar.write_single_register(device_index, send_current, preset_i_limit_neg);
		        if (send_result == false)
		        {
		        	Debug.WriteLine("### FG ### fg_set_preset_current_sink() reply error!");
		        }
		        else
		        {
		        	GlobalVar.mDeviceInfo.read_device_preset(device_index);
		        	fg_refresh_preset_value_text();
		        }
			}
			catch 
			{
				Debug.WriteLine("### FG ### fg_set_preset_current_sink() exception!");
			}
		}
		
		/// <summary>
		/// Same pattern as the other preset setters: register 498. The power value is scaled
		/// against fg_nominal_power.
		/// </summary>
		void fg_set_preset_power_sink(float power)
		{
			try
			{
				if (fg_remote_on == false)
				{
					GlobalVar.send_remote_command(device_index, 0xFF00);
					System.Threading.Thread.Sleep(20);
				}
				ushort preset_p_limit_neg = 498;
				ushort send_current = GlobalVar.RealValueToPercentValue(power, fg_nominal_power);
				bool send_result = GlobalVar.write_single_register(device_index, send_current, preset_p_limit_neg);
		        if (send_result == false)
		        {
		        	Debug.WriteLine("### FG ### fg_set_preset_power_sink() reply error!");
		        }
		        else
		        {
		        	GlobalVar.mDeviceInfo.read_device_preset(device_index);
		        	fg_refresh_preset_value_text();
		        }
			}
			catch 
			{
				Debug.WriteLine("### FG ### fg_set_preset_power_sink() exception!");
			}
		}
		
		/// <summary>
		/// Derives the MPP voltage from an entered open-circuit voltage, or the MPP current from an
		/// entered short-circuit current. It stores the result in the struct, passes it on to
		/// fg_din_en_50530_sync_umpp_impp together with the original input type, and shows it in
		/// the matching simulation text box. Any other input type is only logged.
		/// </summary>
		void fg_din_en_50530_sync_uoc_umpp_isc_impp(GlobalVar.DinEn50530UserInputType type, float value_f)
		{
			string str_display = "";
			float umpp_value = 0;
			float impp_value = 0;
			float ffu = 0;
			float ffi = 0;
			try
			{
				switch (type)
				{
					case GlobalVar.DinEn50530UserInputType.Input_uoc:
						// The fill factor follows the same technology choice as the graph. An
						// unknown technology leaves ffu at 0, so umpp becomes 0. Example: uoc 40
						// with technology 2 gives 40 × 0.72 = 28.8.
						if (fg_en50530_struct.technology == 0) ffu = fg_en50530_struct.ffu;
						else if (1 == fg_en50530_struct.technology) ffu = 0.8f;
						else if (2 == fg_en50530_struct.technology) ffu = 0.72f;
						umpp_value = value_f * ffu;
						fg_en50530_struct.simulation_umpp = umpp_value;
						
						fg_din_en_50530_sync_umpp_impp(type, umpp_value);
						
						str_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_umpp);
						this.textBox_din_en_50530_simulation_umpp.Text = str_display;
						break;
					case GlobalVar.DinEn50530UserInputType.Input_isc:
						// Technology 1 gives ffi 0.9 and technology 2 gives 0.8. Example: isc 10
						// with technology 1 gives impp 9. An unknown technology gives 0.
						if (fg_en50530_struct.technology == 0) ffi = fg_en50530_struct.ffi;
						else if (1 == fg_en50530_struct.technology) ffi = 0.9f;
						else if (2 == fg_en50530_struct.technology) ffi = 0.8f;
						impp_value = value_f * ffi;
						fg_en50530_struct.simulation_impp = impp_value;
						
						fg_din_en_50530_sync_umpp_impp(type, impp_value);
						
						str_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_impp);
						this.textBox_din_en_50530_simulation_impp.Text = str_display;
						break;
					default:
						Debug.WriteLine("### FG ### fg_din_en_50530_sync_uoc_umpp_isc_impp() type error!");
						break;
				}
			}
			catch
			{
				Debug.WriteLine("### FG ### fg_din_en_50530_sync_uoc_umpp_isc_impp() exception!");
			}
		}

		void button_en50530_manual_Click(object sender, EventArgs e)
		{
			try
			{
				// ShowDialog blocks until the manual dialog closes, so the copy below sees
				// whatever the dialog stored in the device info.
				Multi_SAS_Manual Multi_SAS_Manual_form = new Multi_SAS_Manual(this.device_index, (int)this.fg_feature_type,fg_en50530_struct.technology);
				Multi_SAS_Manual_form.ShowDialog();
				// Only technology 0 takes its coefficients from the struct, so only that case
				// needs the edited values copied back. Technologies 1 and 2 use fixed constants
				// elsewhere.
				if (fg_en50530_struct.technology == 0)
				{
					FgEn50530Parameters read_array = GlobalVar.mDeviceInfo.fg_en50530_get_parameter_structure(this.device_index);
					fg_en50530_struct.ffu = read_array.ffu;
					fg_en50530_struct.ffi = read_array.ffi;
					fg_en50530_struct.cu = read_array.cu;
					fg_en50530_struct.cr = read_array.cr;
					fg_en50530_struct.cg = read_array.cg;
					fg_en50530_struct.alpha = read_array.alpha;
					fg_en50530_struct.beta = read_array.beta;
				}
			}
			catch
			{
				Debug.WriteLine("### FG ### button_en50530_manual_Click() exception!");
			}
		}

		/// <summary>
		/// Copies the latest PV record result into the form's result fields and updates the counter
		/// labels. fg_en50530_refresh_device_measurements_ui formats these fields, so this method
		/// should run first for the labels to be current.
		/// </summary>
		void fg_en50530_refresh_device_measurements()
		{
			try
			{
				FgEn50530RecordResult resultStruct = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure(this.device_index);
				fg_50530_result_measure_voltage = resultStruct.u_ist;
	    		fg_50530_result_measure_current = resultStruct.i_ist;
	    		fg_50530_result_measure_power = resultStruct.p_ist;
	    		fg_50530_result_measure_energy = resultStruct.energy_ist;
	    		fg_50530_result_calculate_voltage = resultStruct.u_mpp;
	    		fg_50530_result_calculate_current = resultStruct.i_mpp;
	    		fg_50530_result_calculate_power = resultStruct.p_mpp;
	    		fg_50530_result_calculate_energy = resultStruct.energy_mpp;
	    		fg_50530_result_efficiency = resultStruct.efficiency;
	    		fg_pv_record_count_total = resultStruct.pv_record_read_ok_count_total;
	    		fg_pv_record_data_array = resultStruct.pv_record_data_array;
	    		fg_50530_efficiency_running = resultStruct.efficiency_running;
	    		
	    		// While a run is active, the eight voltage, current, power and energy values are
	    		// replaced with the figures from the _sw result. Efficiency, the record count, the
	    		// data array and the running flag still come from the first result.
	    		if (fg_is_running)
	    		{
	    		    FgEn50530RecordResult resultStruct2 = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure_sw(this.device_index);
	    		    fg_50530_result_measure_voltage = resultStruct2.u_ist;
                    fg_50530_result_measure_current = resultStruct2.i_ist;
                    fg_50530_result_measure_power = resultStruct2.p_ist;
                    fg_50530_result_measure_energy = resultStruct2.energy_ist;
                    fg_50530_result_calculate_voltage = resultStruct2.u_mpp;
                    fg_50530_result_calculate_current = resultStruct2.i_mpp;
                    fg_50530_result_calculate_power = resultStruct2.p_mpp;
                    fg_50530_result_calculate_energy = resultStruct2.energy_mpp;
	    		}
	    		
	    		this.label_record_counter_number.Text = this.fg_pv_record_count_total.ToString();
	    		// The per-device record counter is shown only in production mode.
	    		if (GlobalVar.update_production_mode)
	    		{
		    		this.label_device_counter_number.Text = resultStruct.pv_record_count_of_device.ToString();    		
	    		}
			}
			catch 
			{
		         Debug.WriteLine("### FG ### fg_en50530_refresh_device_measurements() exception!");
	    	}
		}

		/// <summary>
		/// Formats the result fields into labels, using each quantity's nominal value to choose the
		/// digits. Energy and efficiency are both formatted with the Energy type and a nominal of
		/// 0.
		/// </summary>
		void fg_en50530_refresh_device_measurements_ui()
		{
			try
			{
				this.label_en50530_measure_V_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Voltage, 
                                                    fg_nominal_voltage, 
                                                    fg_50530_result_measure_voltage);
    			this.label_en50530_measure_A_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Current, 
                                                    fg_nominal_current, 
                                                    fg_50530_result_measure_current);
    			this.label_en50530_measure_W_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Power, 
                                                    fg_nominal_power, 
                                                    fg_50530_result_measure_power);
    			this.label_en50530_measure_E_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Energy, 
                                                    0, 
                                                    fg_50530_result_measure_energy);
    			this.label_en50530_calculate_V_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Voltage, 
                                                    fg_nominal_voltage, 
                                                    fg_50530_result_calculate_voltage);
    			this.label_en50530_calculate_A_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Current, 
                                                    fg_nominal_current, 
                                                    fg_50530_result_calculate_current);
    			this.label_en50530_calculate_W_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Power, 
                                                    fg_nominal_power, 
                                                    fg_50530_result_calculate_power);
    			this.label_en50530_calculate_E_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Energy, 
                                                    0, 
                                                    fg_50530_result_calculate_energy);
    			this.label_en50530_efficiency_value.Text = GlobalVar.get_string_with_right_digit_point(
                                                    GlobalVar.Output_Type.Energy, 
                                                    0, 
                                                    fg_50530_result_efficiency);
			    // The efficiency controls are reconfigured only when the running flag has changed
			    // since the last call, not on every refresh.
			    if (fg_50530_efficiency_running != fg_50530_efficiency_running_previous)
			    {
			        // efficiency measure status change
			        fg_en50530_efficiency_set_item_enable_and_text();
			    }
	    		// Storing the current flag after the comparison means the next call compares
	    		// against this refresh.
	    		fg_50530_efficiency_running_previous = fg_50530_efficiency_running;

			}
			catch 
			{
		         Debug.WriteLine("### FG ### fg_en50530_refresh_device_measurements_ui() exception!");
	    	}
		}
		
		
		/// <summary>
		/// Enter and Leave both commit the up-MPP voltage through the shared EN 50530 input
		/// routine. The pmpp pair below does the same for the up-MPP power.
		/// </summary>
		void textBox_din_en_50530_input_umpp_up_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_umpp_up);
            }
		}
		void textBox_din_en_50530_input_umpp_up_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_umpp_up);
		}
		void textBox_din_en_50530_input_pmpp_up_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_pmpp_up);
            }
		}
		void textBox_din_en_50530_input_pmpp_up_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_pmpp_up);
		}
		
		/// <summary>
		/// Shared by every up-percent radio button. It shows the chosen percentage and the
		/// resulting power, and derives the current the graph uses in simulation mode 4. Example:
		/// pmpp 1000, umpp 500 and 100 percent show 1000 and give impp 1000 × 1 ÷ 500 = 2.
		/// </summary>
		void fg_din_en_50530_simulation_up_percent_radio_button_click_handeler()
		{
		    try
		    {
                // Formatting with the Temperature type and a nominal of 0 only picks the digit
                // layout for the percentage.
                string display_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent);
                this.textBox_simulation_up_percent.Text = display_string;
                
                display_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp * fg_en50530_struct.simulation_up_percent / 100);
                this.label_simulation_up_actual_pmpp_value.Text = display_string;
                
                // A zero MPP voltage or power forces the current to 0, which also avoids dividing
                // by zero.
                if (fg_en50530_struct.input_umpp == 0 || fg_en50530_struct.input_pmpp == 0) fg_en50530_struct.simulation_up_percent_impp = 0;
                else fg_en50530_struct.simulation_up_percent_impp = fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100) / fg_en50530_struct.input_umpp;

			    // The device is updated only while no run is active. During a run, only the local
			    // struct and the display change.
			    if (fg_is_running == false) GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530Property.SIMULATION_UP_PERCENT, fg_en50530_struct);
			    
			}
		    catch
			{
		         Debug.WriteLine("### FG ### fg_din_en_50530_simulation_up_percent_radio_button_click_handeler() exception!");
	    	}
		}
		/// <summary>
		/// Each radio button sets a fixed percentage, from 5 up to 100, and then runs the shared
		/// handler. The percentage must be stored first because the handler reads it from the
		/// struct.
		/// </summary>
		void radioButton_5_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 5;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}
		void radioButton_10_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 10;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}	
		void radioButton_20_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 20;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}		
		void radioButton_25_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 25;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}	
		void radioButton_30_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 30;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}	
		void radioButton_50_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 50;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}	
		void radioButton_75_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 75;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}	
		void radioButton_100_Click(object sender, EventArgs e)
		{
			fg_en50530_struct.simulation_up_percent = 100;
			fg_din_en_50530_simulation_up_percent_radio_button_click_handeler();
		}	
		
		/// <summary>
		/// The ui, et and up cycle boxes each commit on Enter or on Leave by passing their own
		/// input type to the shared routine.
		/// </summary>
		void textBox_din_en_50530_simulation_day_ui_cycle_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_cycle);
            }
		}
		void textBox_din_en_50530_simulation_day_ui_cycle_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_cycle);
		}
		void textBox_din_en_50530_simulation_day_et_cycle_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_cycle);
            }
		}
		void textBox_din_en_50530_simulation_day_et_cycle_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_cycle);
		}
		void textBox_din_en_50530_simulation_day_up_cycle_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_cycle);
            }
		}
		void textBox_din_en_50530_simulation_day_up_cycle_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_cycle);
		}
		
		void numericUpDown_din_en_50530_simulation_day_up_index_ValueChanged(object sender, EventArgs e)
		{
			// The spinner writes the day index to the device and then reloads the fields for that
			// entry. The first-tick guard keeps the initial load from sending anything.
			if (timer1_first_tick) return;
			fg_en50530_struct.simulation_day_up_index = (int)numericUpDown_din_en_50530_simulation_day_up_index.Value;
			GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530Property.SIMULATION_DAY_UP_INDEX, fg_en50530_struct);
			fg_refresh_data_display_for_simulation_day_up();
		}
		
		/// <summary>
		/// Loads voltage, power and time for the selected day-up entry from
		/// array_fg_din_en_50530_simulation_day_up into the struct, and shows them.
		/// </summary>
		void fg_refresh_data_display_for_simulation_day_up()
		{
			try
			{
				// The index is 1-based: index 1 reads array element 0. An index of 0 or one past
				// the array throws, and the exception is caught and logged.
				int item_index = fg_en50530_struct.simulation_day_up_index - 1;
				fg_en50530_struct.simulation_day_up_u = array_fg_din_en_50530_simulation_day_up[item_index].u;
				fg_en50530_struct.simulation_day_up_p = array_fg_din_en_50530_simulation_day_up[item_index].p;
				fg_en50530_struct.simulation_day_up_time = array_fg_din_en_50530_simulation_day_up[item_index].time;
				
				// display value
				string display_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_day_up_u);
				this.textBox_din_en_50530_simulation_day_up_u.Text = display_string;
				display_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.simulation_day_up_p);
				this.textBox_din_en_50530_simulation_day_up_p.Text = display_string;
				
				// Time is passed as the second argument with 0 as the value. When the seconds flag
				// is set, the stored time is divided by 1000 first, so 2500 is shown from 2.5.
				display_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time, 0);
				if (fg_en50530_struct.simulation_day_up_time_unit_sec) 
					display_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_en50530_struct.simulation_day_up_time/(float)1000, 0);
				this.textBox_din_en_50530_simulation_day_up_time.Text = display_string;
			}
			catch
			{
				Debug.WriteLine("### FG ### fg_refresh_data_display_for_simulation_day_up() exception!");
			}
		}
		
		
		/// <summary>
		/// Commits the upload size for the day-up data on Enter or Leave through the shared
		/// routine.
		/// </summary>
		void textBox_din_en_50530_simulation_day_up_data_upload_size_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_upload_size);
            }
		}
		void textBox_din_en_50530_simulation_day_up_data_upload_size_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_upload_size);
		}
		
		
		/// <summary>
		/// Edits to the selected entry's voltage, power and time are committed on Enter or Leave,
		/// each with its own input type.
		/// </summary>
		void textBox_din_en_50530_simulation_day_up_u_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_u);
            }
		}
		void textBox_din_en_50530_simulation_day_up_u_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_u);
		}
		void textBox_din_en_50530_simulation_day_up_p_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_p);
            }
		}
		void textBox_din_en_50530_simulation_day_up_p_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_p);
		}
		/// <summary>
		/// The time box uses the Simulation_day_up_time input type, separate from the voltage and
		/// power boxes above.
		/// </summary>
		void textBox_din_en_50530_simulation_day_up_time_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
				fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_time);
            }
		}
		void textBox_din_en_50530_simulation_day_up_time_Leave(object sender, EventArgs e)
		{
			fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_up_time);
		}
	}
	
}
