/*
 * Handles the battery simulator form's user input and keeps its fields in step with the per-device
 * settings in GlobalVar.mDeviceInfo, always addressed by device_index. Text boxes commit their
 * value through battery_simu_set_user_input on Enter or on losing focus, and checkboxes copy their
 * state into a field and then into the device info. Type refresh and trial license import both
 * detect the dongle first and rebuild the UI only when the license flag is set. Each helper
 * catches its own exceptions and only writes a debug line, so the UI keeps running.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Battery_Simulator : System.Windows.Forms.Form
    {
    #region Internal Functions

        /// <summary>
        /// Converts the initial, ambient and DLL temperatures in place into the unit the global
        /// flag now selects, so it assumes all three still hold the other unit. Calling it twice
        /// without a unit change converts twice. If a conversion throws, the values converted
        /// before it stay converted.
        /// </summary>
        void battery_simu_temperature_conversion()
        {
            try
            {
                // Note, DLL always provides deg C!
                if (GlobalVar.temperature_unit_degree_c)
                {
                    battery_simu_initial_temp = GlobalVar.battery_simu_temperature_unit_convert_f_to_c(battery_simu_initial_temp);
                    battery_simu_ambient_temp = GlobalVar.battery_simu_temperature_unit_convert_f_to_c(battery_simu_ambient_temp);
                    battery_simu_temperature_from_dll = GlobalVar.battery_simu_temperature_unit_convert_f_to_c(battery_simu_temperature_from_dll);
                }
                else
                {
                    battery_simu_initial_temp = GlobalVar.battery_simu_temperature_unit_convert_c_to_f(battery_simu_initial_temp);
                    battery_simu_ambient_temp = GlobalVar.battery_simu_temperature_unit_convert_c_to_f(battery_simu_ambient_temp);
                    battery_simu_temperature_from_dll = GlobalVar.battery_simu_temperature_unit_convert_c_to_f(battery_simu_temperature_from_dll);
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_temperature_conversion() exception!");
            }
        }

    #endregion  // Internal Functions


    #region UI Event Handler


        private void button_type_refresh_new_Click(object sender, System.EventArgs e)
        {
            // Detection runs first so that the license check below reads the outcome of this
            // detection.
            battery_simu_detect_dongle_and_type();
            if (battery_simu_license_ok) battery_simu_refresh_ui_and_settings_when_type_switching();
        }


        private void textBox_battery_simu_initial_soh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handled plus SuppressKeyPress keep the Return key from reaching the text box, so
                // Enter only commits the value.
                e.Handled = true;
                e.SuppressKeyPress = true;
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Initial_soh);
            }
        }


        private void textBox_battery_simu_initial_soh_Leave(object sender, System.EventArgs e)
        {
            // Leaving the box commits as well, so Enter followed by a focus change applies the
            // same value twice.
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Initial_soh);
        }


        private void trialLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            License_trial_FENDAREX trial_fendarex = new License_trial_FENDAREX();
            DialogResult trial_fendarex_ret = trial_fendarex.ShowDialog();
            // The UI is rebuilt from the global import flag, not from the dialog's result.
            if (GlobalVar.trial_license_import_result)
            {
                battery_simu_detect_dongle_and_type();
                if (battery_simu_license_ok) battery_simu_refresh_ui_and_settings_when_type_switching();
            }
        }

        private void textBox_user_target_soc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.User_target_soc);
            }
        }


        private void textBox_user_target_soc_Leave(object sender, System.EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.User_target_soc);
        }


        private void checkBox_fast_simulation_CheckedChanged(object sender, System.EventArgs e)
        {
            // The field is updated before the device info, so the form and the device agree once
            // the handler returns.
            battery_simu_fast = checkBox_fast_simulation.Checked;
            GlobalVar.mDeviceInfo.setBatterySimuFast(device_index, battery_simu_fast);
        }

        private void checkBox_target_check_CheckedChanged(object sender, System.EventArgs e)
        {
            battery_target_check = checkBox_target_check.Checked;
            GlobalVar.mDeviceInfo.setBatterySimuTargetCheck(device_index, battery_target_check);
        }


        /// <summary>
        /// Puts one of four states on the mode label: N/A without advanced master/slave support,
        /// off when it is disabled, master, or slave followed by the master's address. For example,
        /// slave mode with master address 3 shows the slave text, then a space, then 3.
        /// </summary>
        void battery_simu_refresh_master_slave_status()
        {
            try
            {
                if (battery_simu_master_slave_adv_support)
                {
                    if (battery_simu_ms_enable)
                    {
                        if (battery_simu_ms_mode) label_MS_Mode.Text = GlobalVar.language_general_master;
                        else
                        {
                            // slave mode shows the master's address
                            int master_addr = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(device_index);
                            // Convert.ToString on an int gives plain decimal digits.
                            string str = System.Convert.ToString(master_addr);
                            label_MS_Mode.Text = GlobalVar.language_general_slave + " " + str;
                        }
                    }
                    else
                    {
                        label_MS_Mode.Text = GlobalVar.language_general_off;
                    }
                }
                else
                {
                    label_MS_Mode.Text = "N/A";
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_refresh_master_slave_status() exception!");
            }
        }
    #endregion UI Event Handler


    #region More Global Functions

        /// <summary>
        /// Copies one logging setting from its form field into seqlog_struct, then hands the whole
        /// struct and the type's integer value to the device info. An unknown type leaves the
        /// struct as it was but still sends it.
        /// </summary>
        void seqlog_set_one_parameter(GlobalVar.SeqLogParaType type)
        {
            try
            {
                // 1. Handle UI value locally
                switch(type)
                {
                    case GlobalVar.SeqLogParaType.Log_File_Name:
                        seqlog_struct.log_file_name = logging_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Log_File_Overwrite:
                        seqlog_struct.log_file_overwrite = logging_file_overwrite;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_On_Error:
                        seqlog_struct.log_stop_on_error = logging_stop_on_error;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Interval:
                        seqlog_struct.log_interval = logging_interval;
                        break;
                    default:
                        Debug.WriteLine("### Bat Simu ### seqlog_set_one_parameter() type error");
                        break;
                }

                // 2. Handle DLL value in API
                GlobalVar.mDeviceInfo.seqlog_set_one_parameter(device_index, System.Convert.ToInt32(type), seqlog_struct);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### seqlog_set_one_parameter() exception!");
            }
        }

    #endregion Global Functions

        /// <summary>
        /// Disposes of the resources (other than memory) used by the <see cref="T:System.Windows.Forms.Form"/>.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the form created no designer components, so it is
            // checked before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form is always disposed, whether or not components existed.
            base.Dispose(disposing);
        }
    }
}
