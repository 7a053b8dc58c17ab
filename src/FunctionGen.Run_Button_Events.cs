/*
 * Connects the start, stop and load controls of the function generator tabs to shared routines.
 * Every start picture box calls fg_start_handler and every stop picture box calls fg_stop_handler,
 * so a tab differs from the others only in which controls it updates. The hover and leave handlers
 * swap each icon between its solid and light image, depending on fg_is_running: start icons react
 * only while idle, and stop icons only while running. Each load button sends the setup for
 * device_index through GlobalVar.mDeviceInfo and passes the boolean result to
 * fg_refresh_ui_after_loading. The XY, P-V and F-C tabs add one step before or after that call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region TRAPEZOID
        /// <summary>
        /// Calls the shared stop routine and passes no tab identifier, so nothing specific to the
        /// trapezoid tab is stopped or reset here.
        /// </summary>
        private void pictureBox_trapezoid_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        /// <summary>
        /// The stop icon turns solid only while fg_is_running is true. When the generator is idle
        /// this handler does nothing and leaves the current image in place.
        /// </summary>
        private void pictureBox_trapezoid_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_trapezoid_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Uses the same fg_is_running condition as the hover handler, so the light image comes
        /// back only while running.
        /// </summary>
        private void pictureBox_trapezoid_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_trapezoid_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        private void button_trapezoid_load_Click(object sender, EventArgs e)
        {
            button_rectangle_load.Enabled = false;

            // fg_load_setup_to_device returns true or false and does not throw to signal failure
            // here. Both outcomes go straight to fg_refresh_ui_after_loading, so the UI reaction
            // to a failed load happens there and not in this handler.
            bool success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(success);

            button_rectangle_load.Enabled = true;
        }

        /// <summary>
        /// Shows the localized upload hint from GlobalVar, anchored to this button, through the
        /// tooltip shared by all load buttons.
        /// </summary>
        private void button_trapezoid_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_trapezoid_load);
        }
        #endregion

        #region DIN

        #region Start & Stop
        /// <summary>
        /// Like every start box in this file, this passes no mode to fg_start_handler. What gets
        /// started depends on the form state that routine reads, not on which tab's button was
        /// clicked.
        /// </summary>
        private void pictureBox_din_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        private void pictureBox_din_start_MouseHover(object sender, EventArgs e)
        {
            // The empty branch is intentional: while running, hovering leaves the start icon
            // unchanged, and only an idle generator shows the solid green play image.
            if (fg_is_running) { }
            else pictureBox_din_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_din_start_MouseLeave(object sender, EventArgs e)
        {
            // Restores the light green play image on leave, under the same idle-only condition as
            // the hover, so the two handlers stay paired.
            if (fg_is_running) { }
            else pictureBox_din_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_din_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        private void pictureBox_din_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_din_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_din_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_din_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region Load
        private void button_din_load_Click(object sender, EventArgs e)
        {
            // The button is disabled for the duration of the synchronous upload and enabled again
            // after fg_refresh_ui_after_loading returns, whether the load succeeded or not.
            button_din_load.Enabled = false;

            bool success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(success);

            button_din_load.Enabled = true;
        }

        private void button_din_load_MouseHover(object sender, EventArgs e)
        {
            // Same localized upload hint as the other load buttons, shown next to the DIN load
            // button.
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_din_load);
        }
        #endregion
        #endregion //DIN

        #region ARBITRARY
        private void pictureBox_arbitrary_start_Click(object sender, EventArgs e)
        {
            // The arbitrary tab uses the same shared start routine; the sequence setup is not
            // passed along here.
            fg_start_handler();
        }

        private void pictureBox_arbitrary_start_MouseHover(object sender, EventArgs e)
        {
            // Start icon highlighting applies only when fg_is_running is false.
            if (fg_is_running) { }
            else pictureBox_arbitrary_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_arbitrary_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_arbitrary_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_arbitrary_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        private void pictureBox_arbitrary_stop_MouseHover(object sender, EventArgs e)
        {
            // The braces change nothing: as on the other tabs, the solid red stop image is shown
            // only while running.
            if (fg_is_running) { pictureBox_arbitrary_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48; }
        }

        private void pictureBox_arbitrary_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { pictureBox_arbitrary_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48; }
        }

        private void button_arbitrary_load_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the upload call blocks the UI thread, then is
            // enabled again regardless of the result.
            button_arbitrary_load.Enabled = false;

            bool success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(success);

            button_arbitrary_load.Enabled = true;
        }

        private void button_arbitrary_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_arbitrary_load);
        }
        #endregion //ARBITRARY

        #region RAMP
        #region RAMP START & STOP
        private void pictureBox_ramp_start_Click(object sender, EventArgs e)
        {
            // The ramp start box calls the shared start routine with no ramp-specific argument.
            fg_start_handler();
        }

        private void pictureBox_ramp_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_ramp_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_ramp_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_ramp_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }


        private void pictureBox_ramp_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        private void pictureBox_ramp_stop_MouseHover(object sender, EventArgs e)
        {
            // The ramp stop icon highlights only while fg_is_running is true.
            if (fg_is_running) pictureBox_ramp_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_ramp_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_ramp_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region RAMP LOAD
        private void button_ramp_load_Click(object sender, EventArgs e)
        {
            // Same load pattern as the other tabs: disable, upload, refresh the UI with the
            // result, then enable again.
            button_ramp_load.Enabled = false;

            bool success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(success);

            button_ramp_load.Enabled = true;
        }

        private void button_ramp_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_ramp_load);
        }
        #endregion

        #endregion //RAMP

        #region XY TABLE
        private void pictureBox_xyTable_start_Click(object sender, EventArgs e)
        {
            // The XY table start box also calls the shared start routine.
            fg_start_handler();
        }

        private void pictureBox_xyTable_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_xyTable_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_xyTable_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_xyTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_xyTable_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        private void pictureBox_xyTable_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_xyTable_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_xyTable_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_xyTable_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        private void button_xyTable_load_Click(object sender, EventArgs e)
        {
            button_xyTable_load.Enabled = false;

            // Before the upload, the edited table held in fg_xyTable_data_temp is copied into the
            // per-device data. This call comes first so the edits are in place when
            // fg_load_setup_to_device runs; the other tabs have no such step.
            GlobalVar.mDeviceInfo.fg_copy_xy_table_to_device_level(device_index, fg_xyTable_data_temp);

            bool success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            // The UI refresh gets only the load result; the outcome of the table copy above is not
            // checked here.
            fg_refresh_ui_after_loading(success);

            button_xyTable_load.Enabled = true;
        }

        private void button_xyTable_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_xyTable_load);
        }
        #endregion

        #region P-V TABLE
        private void pictureBox_pvTable_start_Click(object sender, EventArgs e)
        {
            // The P-V table start box calls the shared start routine.
            fg_start_handler();
        }

        private void pictureBox_pvTable_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_pvTable_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_pvTable_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_pvTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_pvTable_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        private void pictureBox_pvTable_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_pvTable_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_pvTable_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_pvTable_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        private void button_pvTable_load_Click(object sender, EventArgs e)
        {
            button_pvTable_load.Enabled = false;

            bool success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(success);

            // The preset voltage is set from PvTableSeqSetupStruct.uoc only after a successful
            // load. A failed load leaves the preset untouched.
            if (success) fg_set_preset_voltage(PvTableSeqSetupStruct.uoc);

            button_pvTable_load.Enabled = true;
        }

        private void button_pvTable_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_pvTable_load);
        }
        #endregion

        #region F-C TABLE
        private void pictureBox_fcTable_start_Click(object sender, EventArgs e)
        {
            // The F-C table start box calls the shared start routine.
            fg_start_handler();
        }

        private void pictureBox_fcTable_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_fcTable_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_fcTable_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_fcTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_fcTable_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        private void pictureBox_fcTable_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_fcTable_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_fcTable_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_fcTable_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        private void button_fcTable_load_Click(object sender, EventArgs e)
        {
            button_fcTable_load.Enabled = false;

            bool success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(success);

            // Same rule as the P-V tab, except that the preset value comes from
            // FcTableSeqSetupStruct.uoc.
            if (success) fg_set_preset_voltage(FcTableSeqSetupStruct.uoc);

            button_fcTable_load.Enabled = true;
        }

        private void button_fcTable_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_fcTable_load);
        }
        #endregion //F-C TABLE

        #region SEQUENCE
        private void pictureBox_sequence_start_Click(object sender, EventArgs e)
        {
            // The sequence start box calls the shared start routine.
            fg_start_handler();
        }

        private void pictureBox_sequence_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_sequence_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_sequence_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else pictureBox_sequence_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_sequence_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        private void pictureBox_sequence_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_sequence_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_sequence_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) pictureBox_sequence_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        private void button_sequence_load_Click(object sender, EventArgs e)
        {
            button_sequence_load.Enabled = false;

            // The sequence load has no extra step before or after the upload, unlike the XY, P-V
            // and F-C tabs.
            bool success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(success);

            button_sequence_load.Enabled = true;
        }

        private void button_sequence_load_MouseHover(object sender, EventArgs e)
        {
            // Shows the same localized upload tooltip on the sequence load button.
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_sequence_load);
        }
        #endregion //Sequence
    }
}
