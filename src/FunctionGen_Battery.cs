/*
 * Runs the battery test pages, both static and dynamic, through the device object in
 * GlobalVar.mDeviceInfo. A start click first applies each user input type with a refresh_bat_*
 * method and then calls the shared start handler; pause and stop clicks go straight to their
 * shared handlers. Every device call is wrapped in a catch that only writes a debug line, so an
 * exception leaves the form unchanged and shows the user nothing. The one exception is a start
 * call that returns false, which shows a message box. The icon hover logic matches the function
 * generator tabs, except that the stop icons also react to one battery status value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region STATIC
        private void refresh_bat_static_settings()
        {
            // Discharge current, power limit and UDV are applied on every start.
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT);
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.POWER_LIMIT);
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.UDV);

            // Discharge capacity and resistance are applied only when enable_ah_limit and
            // enable_cr are set in fg_bat_static_discharge_struct. Otherwise those inputs are not
            // applied before the start.
            if (fg_bat_static_discharge_struct.enable_ah_limit) fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY);
            if (fg_bat_static_discharge_struct.enable_cr) fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST);
        }

        private void fg_battery_test_start_click_handler()
        {
            try
            {
                // A false return means the device refused the start, and the user sees the
                // localized start error. An exception shows no message and only writes to the
                // debug output.
                bool temp = GlobalVar.mDeviceInfo.fg_battery_test_start(device_index);

                if (!temp) MessageBox.Show(GlobalVar.language_general_start_error);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_start_click_handler() exception!");
            }
        }

        private void fg_battery_test_stop_click_handler()
        {
            try
            {
                // No result is checked here; only an exception is noticed, and it is logged to the
                // debug output.
                GlobalVar.mDeviceInfo.fg_battery_test_stop(device_index);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_stop_click_handler() exception!");
            }
        }

        private void fg_battery_test_pause_click_handler()
        {
            try
            {
                // The pause is sent without checking a result. Exceptions are logged and otherwise
                // ignored.
                GlobalVar.mDeviceInfo.fg_battery_test_pause(device_index);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_pause_click_handler() exception!");
            }
        }

        private void pictureBox_bat_static_start_Click(object sender, EventArgs e)
        {
            // Settings are applied before the start, so the test begins with the current inputs.
            // Swapping these two calls would start with whatever inputs were applied last.
            refresh_bat_static_settings();
            fg_battery_test_start_click_handler();
        }

        private void pictureBox_bat_static_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_bat_static_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_bat_static_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_bat_static_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_bat_static_pause_Click(object sender, EventArgs e)
        {
            fg_battery_test_pause_click_handler();
        }

        private void pictureBox_bat_static_pause_MouseHover(object sender, EventArgs e)
        {
            // Pause icons switch between the black and light black images only while fg_is_running
            // is true.
            if (fg_is_running) pictureBox_bat_static_pause.Image = Easy_Power.Properties.Resources.button_pause_black_x48;
        }

        private void pictureBox_bat_static_pause_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_bat_static_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
        }

        private void pictureBox_bat_static_stop_Click(object sender, EventArgs e)
        {
            fg_battery_test_stop_click_handler();
        }

        private void pictureBox_bat_static_stop_MouseHover(object sender, EventArgs e)
        {
            // The stop icon also highlights when fg_battery_test_running_status equals 5, so it
            // responds in that status even when fg_is_running is false.
            if (fg_is_running || 5 == fg_battery_test_running_status) pictureBox_bat_static_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_bat_static_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running || 5 == fg_battery_test_running_status) pictureBox_bat_static_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion //BATTERY SIMULATION - STATIC

        #region DYNAMIC
        private void refresh_bat_dynamic_settings()
        {
            // Unlike the static page, every dynamic input is applied with no enable flag check,
            // including discharge capacity.
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME1);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME2);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.UDV);

            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY);
        }

        private void pictureBox_bat_dynamic_start_Click(object sender, EventArgs e)
        {
            // As on the static page, the inputs are applied before the shared start handler runs.
            refresh_bat_dynamic_settings();
            fg_battery_test_start_click_handler();
        }

        private void pictureBox_bat_dynamic_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_bat_dynamic_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_bat_dynamic_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_bat_dynamic_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_bat_dynamic_pause_Click(object sender, EventArgs e)
        {
            // Both battery pages use the same pause handler, so the call does not depend on which
            // page was clicked.
            fg_battery_test_pause_click_handler();
        }

        private void pictureBox_bat_dynamic_pause_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_bat_dynamic_pause.Image = Easy_Power.Properties.Resources.button_pause_black_x48;
        }

        private void pictureBox_bat_dynamic_pause_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_bat_dynamic_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
        }

        private void pictureBox_bat_dynamic_stop_Click(object sender, EventArgs e)
        {
            fg_battery_test_stop_click_handler();
        }

        private void pictureBox_bat_dynamic_stop_MouseHover(object sender, EventArgs e)
        {
            // Uses the same stop-icon condition as the static page: running, or a battery status
            // equal to 5.
            if (fg_is_running || 5 == fg_battery_test_running_status) pictureBox_bat_dynamic_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_bat_dynamic_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running || 5 == fg_battery_test_running_status) pictureBox_bat_dynamic_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion //BATTERY SIMULATION - DYNAMIC
    }
}
