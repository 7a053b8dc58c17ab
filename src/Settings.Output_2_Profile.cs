/*
 * Validates and stores second-output limits, protection thresholds, CAN cyclic read times and port
 * numbers typed into the Settings form, and saves or loads device profiles. Each validated text
 * box has a KeyDown handler for Return and a Leave handler, and both call the same check method,
 * so either action validates the box. The output-2 checks pass a value code to
 * textbox_set_device_value, read the value back from GlobalVar.mDeviceInfo for device_index,
 * colour the box red or white, and rewrite its text in the device's number format. Limits come
 * from the shared settings_nominal_* fields. The reset button uses the *_default fields that
 * setting_set_limit_default fills in.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace Easy_Power
{
    public partial class Settings : Form
    {
        /// <summary>
        /// Return runs the same Imax check as leaving the box does, so the value is checked without
        /// moving focus.
        /// </summary>
        private void textBox_Imax_right_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled and suppressing the key press keeps the Return key out
                // of the text box.
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops 'Ding' from being generated

                check_user_input_Imax_right();
            }
        }

        private void textBox_Imax_right_Leave(object sender, EventArgs e)
        {
            check_user_input_Imax_right();
        }

        /// <summary>
        /// Checks the output-2 voltage limit. It is valid from the preset voltage up to 102% of
        /// nominal; for example, a nominal of 80 V with a 60 V preset gives a green range of 60 to
        /// 81.6 V.
        /// </summary>
        private void check_user_input_Umax_right()
        {
            try
            {
                float Umax_output_2_limit = settings_nominal_voltage;
                float nomimal_V_102 = Umax_output_2_limit * 102.0f / 100.0f;

                float cur_Umax_Output_2 = 0.0f;
                float cur_preset_V = 0.0f;

                // Code 23 is passed before the getter runs, so the check and the redisplay use the
                // value that getUmaxOutput2 returns afterwards, not the raw text.
                textbox_set_device_value(23);   // Umax_output_2
                cur_Umax_Output_2 = GlobalVar.mDeviceInfo.getUmaxOutput2(device_index);

                cur_preset_V = GlobalVar.mDeviceInfo.getPresetVoltage(device_index);

                // A value below the preset or above 102% of nominal is only marked red. It is not
                // rejected, and it is still written back to the box below.
                if ((cur_Umax_Output_2 < cur_preset_V) || (cur_Umax_Output_2 > nomimal_V_102))
                {
                    System.Diagnostics.Debug.WriteLine("### Settings ### User enter wrong UmaxOutput_2 value! cur_Umax_Output_2 = {0}, cur_preset_V = {1}, nomimal_V_102 = {2}", cur_Umax_Output_2, cur_preset_V, nomimal_V_102);

                    textBox_Umax_right.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    textBox_Umax_right.BackColor = System.Drawing.Color.White;
                }
                // The box is reformatted with the device's digit layout for the nominal voltage in
                // both the red and the white case.
                textBox_Umax_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, settings_nominal_voltage, cur_Umax_Output_2);

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### check_user_input_Umax_right() exception!");
            }

        }


        /// <summary>
        /// Same scheme as the voltage check, for current. The range runs from the preset current up
        /// to 102% of nominal, so a nominal of 10 A allows up to 10.2 A.
        /// </summary>
        private void check_user_input_Imax_right()
        {
            try
            {
                float Imax_output_2_limit = settings_nominal_current;
                float nomimal_C_102 = Imax_output_2_limit * 102.0f / 100.0f;
                
                float cur_Imax_output_2 = 0.0f;
                float cur_preset_C = 0.0f;

                // Code 24 is passed before the read-back, so the checked value is the one
                // getImaxOutput2 returns afterwards.
                textbox_set_device_value(24);   // Imax_Output_2
                cur_Imax_output_2 = GlobalVar.mDeviceInfo.getImaxOutput2(device_index);

                cur_preset_C = GlobalVar.mDeviceInfo.getPresetCurrent(device_index);

                if ((cur_Imax_output_2 < cur_preset_C) || (cur_Imax_output_2 > nomimal_C_102))
                {
                    System.Diagnostics.Debug.WriteLine("### Settings ### User enter wrong Imax value! cur_Imax_output_2 = {0}, cur_preset_C = {1}, nomimal_C_102 = {2}", cur_Imax_output_2, cur_preset_C, nomimal_C_102);

                    textBox_Imax_right.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    textBox_Imax_right.BackColor = System.Drawing.Color.White;
                }
                textBox_Imax_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, settings_nominal_current, cur_Imax_output_2);
                
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### check_user_input_Imax_right() exception!");
            }

        }

        /// <summary>
        /// Return runs the output-2 OVP check in place of leaving the box.
        /// </summary>
        private void textBox_OVP_right_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops 'Ding' from being generated

                check_user_input_OVP_right();
            }
        }

        private void textBox_OVP_right_Leave(object sender, EventArgs e)
        {
            check_user_input_OVP_right();
        }
        
        /// <summary>
        /// Return runs the output-2 OCP check in place of leaving the box.
        /// </summary>
        private void textBox_OCP_right_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops 'Ding' from being generated

                check_user_input_OCP_right();
            }
        }

        private void textBox_OCP_right_Leave(object sender, EventArgs e)
        {
            check_user_input_OCP_right();
        }

        /// <summary>
        /// OVP for output 2 has only an upper bound, with no lower check against a preset. The
        /// bound depends on settings_ovp_103_support.
        /// </summary>
        private void check_user_input_OVP_right()
        {
            try
            {
                // Here the value is handed over with code 25 before the limits are computed, and
                // the same value is read back by getOvpOutput2.
                textbox_set_device_value(25);   // OVP_output_2
                
                float OVP_output_2_limit = settings_nominal_voltage;
                float nomimal_V_110 = OVP_output_2_limit * 110.0f / 100.0f;
                float cur_OVP_output_2 = GlobalVar.mDeviceInfo.getOvpOutput2(device_index);
                float this_OVP_output_2_limit = 0.0f;
                // With 103% support a nominal of 80 V allows up to 82.4 V. Without it the bound is
                // 110%, that is 88 V.
                if (settings_ovp_103_support)
                {
                    this_OVP_output_2_limit = OVP_output_2_limit * 103.0f / 100.0f;
                }
                else
                {
                    this_OVP_output_2_limit = nomimal_V_110;
                }
                
                if (cur_OVP_output_2 > this_OVP_output_2_limit)
                {
                    System.Diagnostics.Debug.WriteLine("### Settings ### User enter wrong OVP_output_2 value! cur_OVP_output_2 = {0},  this_OVP_output_2_limit = {1}", cur_OVP_output_2, this_OVP_output_2_limit);

                    textBox_OVP_right.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    textBox_OVP_right.BackColor = System.Drawing.Color.White;
                }
                textBox_OVP_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, settings_nominal_voltage, cur_OVP_output_2);
                
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### check_user_input_OVP_right() exception!");
            }
        }

        /// <summary>
        /// OCP for output 2 is bounded only above, at 110% of nominal current; for example, 10 A
        /// nominal gives 11 A. Code 26 is handed over first, then the value is read back with
        /// getOcpOutput2.
        /// </summary>
        private void check_user_input_OCP_right()
        {
            try
            {
                textbox_set_device_value(26);   // OCP_output_2

                float OCP_output_2_limit = settings_nominal_current;
                float nomimal_C_110 = OCP_output_2_limit * 110.0f / 100.0f;
                float cur_OCP_output_2 = GlobalVar.mDeviceInfo.getOcpOutput2(device_index);

                if (cur_OCP_output_2 > nomimal_C_110)
                {
                    System.Diagnostics.Debug.WriteLine("### Settings ### User enter wrong OCP_output_2 value! cur_OCP_output_2 = {0},  nomimal_C_110 = {1}", cur_OCP_output_2, nomimal_C_110);

                    textBox_OCP_right.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    textBox_OCP_right.BackColor = System.Drawing.Color.White;
                }
                textBox_OCP_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, settings_nominal_current, cur_OCP_output_2);

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### check_user_input_OCP_right() exception!");
            }
        }

        /// <summary>
        /// Return runs the CAN cyclic read time (set, sink) check in place of leaving the box.
        /// </summary>
        private void textBox_can_cyclic_read_time_set_sink_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops 'Ding' from being generated

                check_user_input_can_cyclic_read_time_set_sink();
            }
        }

        private void textBox_can_cyclic_read_time_set_sink_Leave(object sender, EventArgs e)
        {
            check_user_input_can_cyclic_read_time_set_sink();
        }

        /// <summary>
        /// Parses the box as an unsigned 16-bit number and stores it before checking it. Zero is
        /// accepted as white, and any other value must lie from 20 to 5000 to stay white.
        /// </summary>
        private void check_user_input_can_cyclic_read_time_set_sink()
        {
            try
            {
                // Text that is empty, not numeric, negative or above 65535 makes Convert.ToUInt16
                // throw. In that case nothing is stored and the box colour is left unchanged.
                ushort can_cyclic_read_time_set_sink = Convert.ToUInt16(textBox_can_cyclic_read_time_set_sink.Text);

                // The value is stored even when it is then coloured red, so an out-of-range time
                // such as 10 still reaches the device info.
                GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeSetSink(device_index, can_cyclic_read_time_set_sink);
                
                // Zero is handled apart from the 20 to 5000 range and is never marked red.
                if (can_cyclic_read_time_set_sink != 0)
                {
                    if ((can_cyclic_read_time_set_sink > 5000) || (can_cyclic_read_time_set_sink < 20))
                    {
                        textBox_can_cyclic_read_time_set_sink.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        textBox_can_cyclic_read_time_set_sink.BackColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    textBox_can_cyclic_read_time_set_sink.BackColor = System.Drawing.Color.White;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### check_user_input_can_cyclic_read_time_set_sink() exception!");
            }
        }

        /// <summary>
        /// Return runs the CAN cyclic read time (limit3, sink) check in place of leaving the box.
        /// </summary>
        private void textBox_can_cyclic_read_time_limit3_sink_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops 'Ding' from being generated

                check_user_input_can_cyclic_read_time_limit3_sink();
            }
        }

        private void textBox_can_cyclic_read_time_limit3_sink_Leave(object sender, EventArgs e)
        {
            check_user_input_can_cyclic_read_time_limit3_sink();
        }

        /// <summary>
        /// Works the same way as the set-sink check. The value is parsed, stored with
        /// setAnyBusCanCyclicReadTimeLimit3Sink, and marked red only when it is nonzero and outside
        /// 20 to 5000.
        /// </summary>
        private void check_user_input_can_cyclic_read_time_limit3_sink()
        {
            try
            {
                ushort can_cyclic_read_time_limit3_sink = Convert.ToUInt16(textBox_can_cyclic_read_time_limit3_sink.Text);

                GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeLimit3Sink(device_index, can_cyclic_read_time_limit3_sink);
                
                if (can_cyclic_read_time_limit3_sink != 0)
                {
                    if ((can_cyclic_read_time_limit3_sink > 5000) || (can_cyclic_read_time_limit3_sink < 20))
                    {
                        textBox_can_cyclic_read_time_limit3_sink.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        textBox_can_cyclic_read_time_limit3_sink.BackColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    textBox_can_cyclic_read_time_limit3_sink.BackColor = System.Drawing.Color.White;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### check_user_input_can_cyclic_read_time_limit3_sink() exception!");
            }
        }


        /// <summary>
        /// The activation flag always follows the checkbox, but the timeout box is enabled or
        /// disabled only when interface_monitor_support is set.
        /// </summary>
        private void checkBox_interface_monitor_activation_CheckedChanged(object sender, EventArgs e)
        {
            interface_monitor_activation = checkBox_interface_monitor_activation.Checked;

            if (interface_monitor_support)
            {
                textBox_interface_monitor_timeout.Enabled = interface_monitor_activation;
            }
        }


        /// <summary>
        /// Return validates the external port number with the same check that Leave uses.
        /// </summary>
        private void txtPort_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops 'Ding' from being generated

                settings_check_port_number(true);
            }
        }

        private void txtPort_Leave(object sender, EventArgs e)
        {
            settings_check_port_number(true);
        }

        
        /// <summary>
        /// Return validates the internal port number with the same check that Leave uses.
        /// </summary>
        private void textBox_port_internal_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;  // Stops 'Ding' from being generated

				settings_check_port_number(false);
			}
		}

		private void textBox_port_internal_Leave(object sender, EventArgs e)
		{
			settings_check_port_number(false);
		}
        

        /// <summary>
        /// Validates either the external port box (true) or the internal port box (false) through
        /// GlobalVar.settings_check_port_number. On a rejected number it puts back the original
        /// port for that box.
        /// </summary>
        private void settings_check_port_number(bool port_external)
		{
			string port_number_text = "";
			string port_number_text_OK_format = "";
			bool port_trans_OK = true;
			
			try
			{

                if (port_external)
                {
                    port_number_text = txtPort.Text;
                }
                else
                {
                    port_number_text = textBox_port_internal.Text;
                }

				int my_port;

				// Decimal point characters are swapped before conversion. A port containing a
				// point, such as "80.5", still fails Convert.ToInt32 and goes to the catch.
				port_number_text_OK_format = port_number_text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

				my_port = Convert.ToInt32(port_number_text_OK_format);
				
				port_trans_OK = GlobalVar.settings_check_port_number(my_port);

                // Only a number that parses and is then refused restores the original value. Text
                // that fails to parse stays in the box, because the exception skips this step.
                if (!port_trans_OK)
                {
                    if (port_external)
                    {
                        txtPort.Text = PortNumber_original.ToString();
                    }
                    else
                    {
                        textBox_port_internal.Text = PortNumber_internal_original.ToString();
                    }
                }

			} catch {
                System.Diagnostics.Debug.WriteLine("### Settings ### settings_check_port_number() exception!");
            }
		}



        /// <summary>
        /// Fills the *_default fields used by the reset button. Every minimum is 0 and every
        /// maximum is 102% of its nominal value; for example, a nominal of 200 W gives a Pmax
        /// default of 204 W.
        /// </summary>
        private void setting_set_limit_default()
        {
            try
            {
                float Umin = 0.0f;
                float Umax = settings_nominal_voltage * 102.0f / 100.0f;
                float Imin = 0.0f;
                float Imax = settings_nominal_current * 102.0f / 100.0f;
                float Pmax = settings_nominal_power * 102.0f / 100.0f;
                float Rmax = settings_nominal_resistance_max * 102.0f / 100.0f;

                float Imin_sink = 0.0f;
                // The sink current, power and resistance maxima use the same nominal values and
                // the same 102% factor as the source maxima.
                float Imax_sink = settings_nominal_current * 102.0f / 100.0f;
                float Pmax_sink = settings_nominal_power * 102.0f / 100.0f;
                float Rmax_sink = settings_nominal_resistance_max * 102.0f / 100.0f;

                // The output-2 defaults match the upper bounds that the output-2 Umax and Imax
                // checks accept.
                float Umax_output_2 = settings_nominal_voltage * 102.0f / 100.0f;
                float Imax_output_2 = settings_nominal_current * 102.0f / 100.0f;

                Umin_default = Umin;
                Umax_default = Umax;
                Imin_default = Imin;
                Imax_default = Imax;
                Pmax_default = Pmax;
                Rmax_default = Rmax;
                Imin_sink_default = Imin_sink;
                Imax_sink_default = Imax_sink;
                Pmax_sink_default = Pmax_sink;
                Rmax_sink_default = Rmax_sink;

                Umax_output_2_default = Umax_output_2;
                Imax_output_2_default = Imax_output_2;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### setting_set_limit_default() exception!");
            }

        }

        /// <summary>
        /// Writes the stored defaults back into the limit boxes. This only happens when limits are
        /// supported, and only into the boxes the device's support flags enable. It changes box
        /// text only and runs no check method.
        /// </summary>
        private void button_reset_limit_Click(object sender, EventArgs e)
        {
            try
            {
                if (settings_limit_support)
                {
                    textBox_Umin.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, settings_nominal_voltage, Umin_default);
                    textBox_Umax.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, settings_nominal_voltage, Umax_default);
                    textBox_Imin.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, settings_nominal_current, Imin_default);
                    textBox_Imax.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, settings_nominal_current, Imax_default);
                    textBox_Pmax.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, settings_nominal_power, Pmax_default);
                    
                    // Rmax is reset only for devices with resistance support. The sink block below
                    // tests the same flag for Rmax_sink.
                    if (settings_resistance_support)
                    {
                        textBox_Rmax.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, settings_nominal_resistance_max, Rmax_default);
                    }
                    
                    if (settings_psb_negative_support)
                    {
                        textBox_Imin_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, settings_nominal_current, Imin_sink_default);
                        textBox_Imax_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, settings_nominal_current, Imax_sink_default);
                        textBox_Pmax_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, settings_nominal_power, Pmax_sink_default);

                        if (settings_resistance_support)
                        {
                            textBox_Rmax_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, settings_nominal_resistance_max, Rmax_sink_default);
                        }
                    }

                    // The output-2 boxes are reset only when settings_class_id is 24.
                    if (24 == settings_class_id)
                    {
                        textBox_Umax_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, settings_nominal_voltage, Umax_output_2_default);
                        textBox_Imax_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, settings_nominal_current, Imax_output_2_default);
                    }

                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### button_reset_limit_Click() exception!");
            }
        }




        /// <summary>
        /// Chooses the dialog's start folder from the last profile path. With no path it starts in
        /// the public documents folder. With an existing file it starts in that file's folder and
        /// preselects the file. With a missing file it uses the folder but no file name.
        /// </summary>
        private void button_profile_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (profile_file_name == "")
                {
                    saveFileDialog_profile.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_profile.FileName = "";
                }
                else if (File.Exists(profile_file_name))
                {
                    saveFileDialog_profile.InitialDirectory = Path.GetDirectoryName(profile_file_name);
                    saveFileDialog_profile.FileName = Path.GetFileName(profile_file_name);
                }
                else
                {
                    saveFileDialog_profile.InitialDirectory = Path.GetDirectoryName(profile_file_name);
                    saveFileDialog_profile.FileName = "";
                }
                if (saveFileDialog_profile.ShowDialog() == DialogResult.OK)
                {
                    Stream myStream;
                    // OpenFile creates or truncates the chosen file, and the stream is closed at
                    // once. The content is written later by the device info call.
                    if ((myStream = saveFileDialog_profile.OpenFile()) != null)
                    {
                        myStream.Close();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### button_profile_save_Click() error!");
                    }

                    profile_file_name = saveFileDialog_profile.FileName;
                    // File.Create empties the file again. Dispose releases its handle before
                    // save_settings_to_profile_file opens the same path.
                    File.Create(saveFileDialog_profile.FileName).Dispose();
                    
                    // A false result and an exception both show the same "could not be saved"
                    // message.
                    bool save_ok = GlobalVar.mDeviceInfo.save_settings_to_profile_file(device_index, saveFileDialog_profile.FileName);
                    if (!save_ok)
                    {
                        MessageBox.Show("The profile could not be saved.");
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### button_profile_save_Click() exception!");
                MessageBox.Show("The profile could not be saved.");
            }
        }

        

        /// <summary>
        /// The start folder is chosen the same way as in the save handler. The file is checked
        /// before the device is opened, so a bad file never opens the device.
        /// </summary>
        private void button_profile_load_Click(object sender, EventArgs e)
        {
            try
            {
                if (profile_file_name == "")
                {
                    openFileDialog_profile.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_profile.FileName = "";
                }
                else if (File.Exists(profile_file_name))
                {
                    openFileDialog_profile.InitialDirectory = Path.GetDirectoryName(profile_file_name);
                    openFileDialog_profile.FileName = Path.GetFileName(profile_file_name);
                }
                else
                {
                    openFileDialog_profile.InitialDirectory = Path.GetDirectoryName(profile_file_name);
                    openFileDialog_profile.FileName = "";
                }
                if (openFileDialog_profile.ShowDialog() == DialogResult.OK)
                {                    
                    bool profile_load_OK = GlobalVar.mDeviceInfo.check_profile_settings(device_index, openFileDialog_profile.FileName);

                    if (profile_load_OK)
                    {
                        // The path is remembered only after the file passes
                        // check_profile_settings. A file with a bad format leaves the previous
                        // path in place.
                        profile_file_name = openFileDialog_profile.FileName;
                        
                        // If the device cannot be opened, it is closed again and the handler
                        // returns. The form stays open and the settings are not applied.
                        if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                        {
                            GlobalVar.mDeviceInfo.closeDevice(device_index);

                            System.Diagnostics.Debug.WriteLine("### Settings ### button_profile_load_Click() Can not open device!");
                            MessageBox.Show(GlobalVar.language_multi_can_not_connect);
                            return;
                        }

                        profile_load_OK = GlobalVar.mDeviceInfo.apply_profile_settings(device_index, openFileDialog_profile.FileName);
                                                
                        // The device is closed again after the profile is applied, and the form
                        // then closes.
                        GlobalVar.mDeviceInfo.closeDevice(device_index);

                        // set ask_save_or_not to false, so do not ask the user again
                        ask_save_or_not = false;
                                                
                        // close the form
                        Close();                        
                    }
                    else
                    {
                        MessageBox.Show(GlobalVar.language_general_file_format_not_correct);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### button_profile_load_Click() exception!");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on the explicit disposing path and only if the
            // container exists. The base Form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
