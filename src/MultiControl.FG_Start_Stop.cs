/*
 * Handles the start, stop and load controls on each function-generator tab of the multi-device
 * form, plus the battery test's start, stop and pause actions. Picture boxes act as buttons: a
 * click goes to the shared multi_start_handler or multi_stop_handler, and mouse hover and leave
 * swap between a solid and a light image. The fg_is_running flag gates these image swaps, so start
 * reacts to the mouse only while idle and stop only while running. Load buttons disable themselves
 * around multi_load_setup_to_all. The XY-table load and the battery handlers walk
 * dataGridView_multi, read each row's Tag as a device level, and act only on checked, connected
 * devices.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        #region ---------- Multi field global use functions ----------
        /// <summary>
        /// Sets the start/stop controls of the one tab chosen by fg_feature_type to disabled and
        /// grey. Three cases differ: BATTERY hands off to its own button routine, MPPT covers four
        /// start/stop pairs, and SAS leaves its start button enabled. A feature type with no
        /// matching case changes nothing and writes only a debug line.
        /// </summary>
        private void fg_disable_start_stop_button()
        {
            // Only the controls of the current feature type are touched. The other tabs keep
            // whatever Enabled state and image they already had.
            switch (fg_feature_type)
            {
                // Each simple case sets Enabled before Image for both buttons. The grey play and
                // grey stop images are shared resources used by every tab.
                case GlobalVar.FgFeatureType.SINE:
                    this.pictureBox_sin_start.Enabled = false;
                    this.pictureBox_sin_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_sin_stop.Enabled = false;
                    this.pictureBox_sin_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.TRIANGLE:
                    this.pictureBox_triangle_start.Enabled = false;
                    this.pictureBox_triangle_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_triangle_stop.Enabled = false;
                    this.pictureBox_triangle_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.RECTANGLE:
                    this.pictureBox_rectangle_start.Enabled = false;
                    this.pictureBox_rectangle_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_rectangle_stop.Enabled = false;
                    this.pictureBox_rectangle_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.TRAPEZOID:
                    this.pictureBox_trapezoid_start.Enabled = false;
                    this.pictureBox_trapezoid_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_trapezoid_stop.Enabled = false;
                    this.pictureBox_trapezoid_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.DIN40839:
                    this.pictureBox_din_start.Enabled = false;
                    this.pictureBox_din_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_din_stop.Enabled = false;
                    this.pictureBox_din_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.DIN_EN_50530:
                    this.pictureBox_din_en_50530_start.Enabled = false;
                    this.pictureBox_din_en_50530_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_din_en_50530_stop.Enabled = false;
                    this.pictureBox_din_en_50530_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.ARBITRARY:
                    this.pictureBox_arbitrary_start.Enabled = false;
                    this.pictureBox_arbitrary_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_arbitrary_stop.Enabled = false;
                    this.pictureBox_arbitrary_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.RAMP:
                    this.pictureBox_ramp_start.Enabled = false;
                    this.pictureBox_ramp_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_ramp_stop.Enabled = false;
                    this.pictureBox_ramp_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.XY_TABLE:
                    this.pictureBox_xyTable_start.Enabled = false;
                    this.pictureBox_xyTable_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_xyTable_stop.Enabled = false;
                    this.pictureBox_xyTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.PV_TABLE:
                    this.pictureBox_pvTable_start.Enabled = false;
                    this.pictureBox_pvTable_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_pvTable_stop.Enabled = false;
                    this.pictureBox_pvTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.SANDIA:
                    this.pictureBox_sandia_start.Enabled = false;
                    this.pictureBox_sandia_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_sandia_stop.Enabled = false;
                    this.pictureBox_sandia_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.FC_TABLE:
                    this.pictureBox_fcTable_start.Enabled = false;
                    this.pictureBox_fcTable_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_fcTable_stop.Enabled = false;
                    this.pictureBox_fcTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.BATTERY:
                    // The battery tab's buttons are not set here.
                    // fg_battery_test_set_start_pause_stop_buttons decides their state instead.
                    this.fg_battery_test_set_start_pause_stop_buttons();
                    break;
                case GlobalVar.FgFeatureType.SEQUENCE:
                    this.pictureBox_sequence_start.Enabled = false;
                    this.pictureBox_sequence_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_sequence_stop.Enabled = false;
                    this.pictureBox_sequence_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                // The MPPT tab has four independent start/stop pairs. All eight picture boxes are
                // disabled and greyed.
                case GlobalVar.FgFeatureType.MPPT:
                    this.pictureBox_mppt1_start.Enabled = false;
                    this.pictureBox_mppt1_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_mppt2_start.Enabled = false;
                    this.pictureBox_mppt2_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_mppt3_start.Enabled = false;
                    this.pictureBox_mppt3_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_mppt4_start.Enabled = false;
                    this.pictureBox_mppt4_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_mppt1_stop.Enabled = false;
                    this.pictureBox_mppt1_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    this.pictureBox_mppt2_stop.Enabled = false;
                    this.pictureBox_mppt2_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    this.pictureBox_mppt3_stop.Enabled = false;
                    this.pictureBox_mppt3_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    this.pictureBox_mppt4_stop.Enabled = false;
                    this.pictureBox_mppt4_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                // Here the start button is enabled and shown light green, not grey. Only the stop
                // button is disabled.
                case GlobalVar.FgFeatureType.SAS:
                    this.pictureBox_sas_start.Enabled = true;
                    this.pictureBox_sas_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
                    this.pictureBox_sas_stop.Enabled = false;
                    this.pictureBox_sas_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.AUTOMOTIVE:
                    this.pictureBox_auto_start.Enabled = false;
                    this.pictureBox_auto_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    this.pictureBox_auto_stop.Enabled = false;
                    this.pictureBox_auto_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                    break;
                // An unmatched value falls through to here. It is reported only on the debug
                // output, and no control or flag is changed.
                default:
                    System.Diagnostics.Debug.WriteLine("### Multi ### Multi_disable_start_stop_button() error");
                    break;
            }
        }
        #endregion

        #region ---------- version 4.0.0 Design ----------
        #region ---------- Sine Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The click goes straight to multi_start_handler with no fg_is_running check. Whether a
        /// click can arrive therefore depends on the picture box's Enabled state.
        /// </summary>
        private void pictureBox_sin_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// The hover highlight applies only while nothing is running. During a run the start image
        /// is left as it was set, so moving the mouse cannot repaint it.
        /// </summary>
        private void pictureBox_sin_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_sin_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Restores the light green idle image after a hover. It uses the same fg_is_running guard
        /// as the hover, so a run that starts in between leaves the image alone.
        /// </summary>
        private void pictureBox_sin_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_sin_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Stop goes to the shared multi_stop_handler, the same handler every tab's stop button
        /// calls.
        /// </summary>
        private void pictureBox_sin_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// The guard is the reverse of the start button's. Stop turns solid red only while
        /// fg_is_running is true, and an idle stop button keeps its image.
        /// </summary>
        private void pictureBox_sin_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_sin_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Returns the stop button to light red when the mouse leaves, but only during a run. This
        /// mirrors the hover guard.
        /// </summary>
        private void pictureBox_sin_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_sin_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion
        #region ---------- Sine Tab Load Button ----------
        /// <summary>
        /// The button stays disabled for the whole multi_load_setup_to_all call. It is enabled
        /// again afterwards whether the load reported success or not.
        /// </summary>
        private void button_sin_load_Click(object sender, EventArgs e)
        {
            this.button_sin_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            this.button_sin_load.Enabled = true;
        }

        /// <summary>
        /// The tooltip text comes from the current language string in GlobalVar. It is shown
        /// anchored to this load button through the shared tt_fg_load tooltip.
        /// </summary>
        private void button_sin_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_sin_load);
        }
        #endregion
        #endregion
        #region ---------- version 4.0.2 Design ----------
        #region ---------- Triangle Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// Same start path as the sine tab: it calls multi_start_handler and does no
        /// feature-specific work here.
        /// </summary>
        private void pictureBox_triangle_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Highlights solid green only when idle, for the same reason as the sine start button.
        /// </summary>
        private void pictureBox_triangle_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_triangle_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Puts back the light green idle image. While running it does nothing.
        /// </summary>
        private void pictureBox_triangle_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_triangle_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Routes to the shared stop handler.
        /// </summary>
        private void pictureBox_triangle_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Shows solid red only during a run. An idle stop button does not react to the mouse.
        /// </summary>
        private void pictureBox_triangle_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_triangle_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Restores light red on leave, but only while running.
        /// </summary>
        private void pictureBox_triangle_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_triangle_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- Triangle Tab Load Button ----------
        /// <summary>
        /// Loads the same way as the sine tab: the button is disabled, multi_load_setup_to_all
        /// runs, then the button is enabled again.
        /// </summary>
        private void button_triangle_load_Click(object sender, EventArgs e)
        {
            this.button_triangle_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            this.button_triangle_load.Enabled = true;
        }

        /// <summary>
        /// Uses the same upload tooltip text as the other tabs.
        /// </summary>
        private void button_triangle_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_triangle_load);
        }
        #endregion
        #endregion
        #region ---------- version 4.0.3 Design ----------
        #region ---------- Rectangle Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The rectangle start click follows the common path into multi_start_handler.
        /// </summary>
        private void pictureBox_rectangle_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Hover highlight, active only when fg_is_running is false.
        /// </summary>
        private void pictureBox_rectangle_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_rectangle_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Leave restores the idle light green image under the same guard.
        /// </summary>
        private void pictureBox_rectangle_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_rectangle_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Rectangle stop delegates to multi_stop_handler.
        /// </summary>
        private void pictureBox_rectangle_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Red highlight only while a run is active.
        /// </summary>
        private void pictureBox_rectangle_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_rectangle_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Light red restore on leave, guarded by fg_is_running.
        /// </summary>
        private void pictureBox_rectangle_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_rectangle_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- Rectangle Tab Load Button ----------
        /// <summary>
        /// The button is locked for the length of the load call and then unlocked.
        /// </summary>
        private void button_rectangle_load_Click(object sender, EventArgs e)
        {
            this.button_rectangle_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            this.button_rectangle_load.Enabled = true;
        }

        /// <summary>
        /// Shows the shared upload tooltip on this button.
        /// </summary>
        private void button_rectangle_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_rectangle_load);
        }
        #endregion
        #endregion
        #region ---------- version 4.0.6 Design ----------
        #region ---------- Trapezoid Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The trapezoid start click uses the common start handler.
        /// </summary>
        private void pictureBox_trapezoid_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Solid green on hover, skipped during a run.
        /// </summary>
        private void pictureBox_trapezoid_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }
            this.pictureBox_trapezoid_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Light green on leave, skipped during a run.
        /// </summary>
        private void pictureBox_trapezoid_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }
            this.pictureBox_trapezoid_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// The trapezoid stop click uses the common stop handler.
        /// </summary>
        private void pictureBox_trapezoid_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Solid red on hover, only while running.
        /// </summary>
        private void pictureBox_trapezoid_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }
            this.pictureBox_trapezoid_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Light red on leave, only while running.
        /// </summary>
        private void pictureBox_trapezoid_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }
            this.pictureBox_trapezoid_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- Trapezoid Tab Load Button ----------
        /// <summary>
        /// Disables this button around the load of all devices.
        /// </summary>
        private void button_trapezoid_load_Click(object sender, EventArgs e)
        {
            this.button_trapezoid_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            this.button_trapezoid_load.Enabled = true;
        }

        /// <summary>
        /// Same upload tooltip as the other load buttons.
        /// </summary>
        private void button_trapezoid_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_trapezoid_load);
        }
        #endregion
        #endregion
        #region ---------- version 4.0.8 Design ----------
        #region ---------- DIN Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The DIN tab's start click goes to multi_start_handler like every other tab's.
        /// </summary>
        private void pictureBox_din_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Idle-only green hover for the DIN start button.
        /// </summary>
        private void pictureBox_din_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_din_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Idle-only light green restore.
        /// </summary>
        private void pictureBox_din_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_din_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// DIN stop uses the shared stop handler.
        /// </summary>
        private void pictureBox_din_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Running-only red hover for the DIN stop button.
        /// </summary>
        private void pictureBox_din_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_din_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Running-only light red restore.
        /// </summary>
        private void pictureBox_din_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_din_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- DIN Tab Load Button ----------
        /// <summary>
        /// Plain load with no extra per-tab step before or after multi_load_setup_to_all.
        /// </summary>
        private void button_din_load_Click(object sender, EventArgs e)
        {
            this.button_din_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            this.button_din_load.Enabled = true;
        }

        /// <summary>
        /// Shared upload tooltip anchored to the DIN load button.
        /// </summary>
        private void button_din_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_din_load);
        }
        #endregion
        #endregion
        #region ---------- version 4.1.0 Design ----------
        #region ---------- Arbitrary Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The arbitrary tab's start goes to the shared start handler.
        /// </summary>
        private void pictureBox_arbitrary_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Green hover, skipped while fg_is_running is true.
        /// </summary>
        private void pictureBox_arbitrary_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_arbitrary_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Light green restore, skipped while running.
        /// </summary>
        private void pictureBox_arbitrary_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_arbitrary_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// The arbitrary tab's stop goes to the shared stop handler.
        /// </summary>
        private void pictureBox_arbitrary_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Red hover, shown only while running.
        /// </summary>
        private void pictureBox_arbitrary_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_arbitrary_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Light red restore, shown only while running.
        /// </summary>
        private void pictureBox_arbitrary_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_arbitrary_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- Arbitrary Tab Load Button ----------
        /// <summary>
        /// Plain load bracketed by disabling and re-enabling the button.
        /// </summary>
        private void button_arbitrary_load_Click(object sender, EventArgs e)
        {
            this.button_arbitrary_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            this.button_arbitrary_load.Enabled = true;
        }

        /// <summary>
        /// Shared upload tooltip.
        /// </summary>
        private void button_arbitrary_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_arbitrary_load);
        }
        #endregion
        #endregion
        #region ---------- version 4.1.2 Design ----------
        #region ---------- Ramp Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The ramp tab's start follows the common start path.
        /// </summary>
        private void pictureBox_ramp_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Green hover only when idle.
        /// </summary>
        private void pictureBox_ramp_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_ramp_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Light green restore only when idle.
        /// </summary>
        private void pictureBox_ramp_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_ramp_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// The ramp tab's stop follows the common stop path.
        /// </summary>
        private void pictureBox_ramp_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Red hover only during a run.
        /// </summary>
        private void pictureBox_ramp_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_ramp_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Light red restore only during a run.
        /// </summary>
        private void pictureBox_ramp_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_ramp_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- Ramp Tab Load Button ----------
        /// <summary>
        /// Plain load with the button locked during the call.
        /// </summary>
        private void button_ramp_load_Click(object sender, EventArgs e)
        {
            this.button_ramp_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            this.button_ramp_load.Enabled = true;
        }

        /// <summary>
        /// Shared upload tooltip for the ramp tab.
        /// </summary>
        private void button_ramp_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_ramp_load);
        }
        #endregion
        #endregion
        #region ---------- version 4.1.3 Design ----------
        #region ---------- XY Table Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The XY-table start click uses the shared start handler.
        /// </summary>
        private void pictureBox_xyTable_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Green hover, guarded by fg_is_running.
        /// </summary>
        private void pictureBox_xyTable_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_xyTable_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Light green restore, guarded by fg_is_running.
        /// </summary>
        private void pictureBox_xyTable_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_xyTable_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// The XY-table stop click uses the shared stop handler.
        /// </summary>
        private void pictureBox_xyTable_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Red hover only while running.
        /// </summary>
        private void pictureBox_xyTable_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_xyTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Light red restore only while running.
        /// </summary>
        private void pictureBox_xyTable_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_xyTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- XY Table Tab Load Button ----------
        /// <summary>
        /// Unlike the plain tabs, this first copies fg_xyTable_data_temp into the device info of
        /// every checked, connected device, and only then calls multi_load_setup_to_all. The copy
        /// step finishes for all rows before the load begins.
        /// </summary>
        private void button_xyTable_load_Click(object sender, EventArgs e)
        {
            this.button_xyTable_load.Enabled = false;

            // device_level holds the level of the current row. It is overwritten for each row and
            // is used only inside the loop.
            int device_level = 0;
            bool fg_is_process_ok;

            // Rows are visited in grid order. The same row filter is repeated in the battery
            // handlers below.
            foreach (DataGridViewRow dr in dataGridView_multi.Rows)
            {
                // The first row with no Tag ends the walk, so any tagged rows after it are never
                // visited. For example, if rows 0 and 1 are tagged, row 2 is not and row 3 is,
                // only rows 0 and 1 are handled.
                if (dr.Tag == null)
                {
                    break;
                }
                else
                {
                    // The Tag is unboxed straight to int. A Tag of any other type throws
                    // InvalidCastException, and nothing in this handler catches it.
                    device_level = (int)dr.Tag;
                }
                // Rows tagged with the LEV_9999 level are passed over and receive no table.
                if (device_level == (int)DeviceLevelType.LEV_9999)
                {
                    continue;
                }
                else if (GlobalVar.mDeviceInfo.getDisconnect(device_level))
                {
                    // Devices that getDisconnect reports as disconnected are skipped, even if
                    // their row is checked.
                    continue;
                }

                // Cell 0 is read as the row's selection flag. Convert.ToBoolean gives false for a
                // null value, so a never-touched checkbox counts as unchecked.
                if (Convert.ToBoolean(dr.Cells[0].Value))
                {
                    // Every checked device receives the same fg_xyTable_data_temp table.
                    GlobalVar.mDeviceInfo.fg_copy_xy_table_to_device_level(device_level, this.fg_xyTable_data_temp);
                }

            }
            // The load runs even when no row was checked and nothing was copied.
            fg_is_process_ok = this.multi_load_setup_to_all();

            this.button_xyTable_load.Enabled = true;
        }

        private void button_xyTable_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_xyTable_load);
        }
        #endregion
        #endregion
        #region ---------- PV Table Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The PV-table start click goes to multi_start_handler.
        /// </summary>
        private void pictureBox_pvTable_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Green hover, skipped during a run.
        /// </summary>
        private void pictureBox_pvTable_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_pvTable_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Light green restore, skipped during a run.
        /// </summary>
        private void pictureBox_pvTable_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_pvTable_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// The PV-table stop click goes to multi_stop_handler.
        /// </summary>
        private void pictureBox_pvTable_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Red hover only while fg_is_running is true.
        /// </summary>
        private void pictureBox_pvTable_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_pvTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Light red restore only while fg_is_running is true.
        /// </summary>
        private void pictureBox_pvTable_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_pvTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- PV Table Tab Load Button ----------
        /// <summary>
        /// After a successful load, the preset voltage is set to PvTableSeqSetupStruct.uoc. If
        /// multi_load_setup_to_all returns false, the preset is not sent.
        /// </summary>
        private void button_pvTable_load_Click(object sender, EventArgs e)
        {
            this.button_pvTable_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            // The preset step depends on the load's result, so it always runs after the load and
            // never when the load fails.
            if (fg_is_process_ok)
                this.fg_set_preset_voltage(PvTableSeqSetupStruct.uoc);
            this.button_pvTable_load.Enabled = true;
        }

        /// <summary>
        /// Shared upload tooltip for the PV-table tab.
        /// </summary>
        private void button_pvTable_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_pvTable_load);
        }
        #endregion
        #region ---------- FC Table Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The FC-table start click goes to the shared start handler.
        /// </summary>
        private void pictureBox_fcTable_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Green hover only when idle.
        /// </summary>
        private void pictureBox_fcTable_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_fcTable_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Light green restore only when idle.
        /// </summary>
        private void pictureBox_fcTable_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_fcTable_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// The FC-table stop click goes to the shared stop handler.
        /// </summary>
        private void pictureBox_fcTable_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Red hover only during a run.
        /// </summary>
        private void pictureBox_fcTable_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_fcTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Light red restore only during a run.
        /// </summary>
        private void pictureBox_fcTable_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_fcTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- FC Table Tab Load Button ----------
        /// <summary>
        /// Works the same way as the PV-table load, but the preset voltage comes from
        /// FcTableSeqSetupStruct.uoc. It is sent only when the load succeeded.
        /// </summary>
        private void button_fcTable_load_Click(object sender, EventArgs e)
        {
            this.button_fcTable_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            if(fg_is_process_ok)
                this.fg_set_preset_voltage(FcTableSeqSetupStruct.uoc);
            this.button_fcTable_load.Enabled = true;
        }

        /// <summary>
        /// Shared upload tooltip for the FC-table tab.
        /// </summary>
        private void button_fcTable_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_fcTable_load);
        }
        #endregion
        #region ---------- version 4.1.6 Design ----------
        #region ---------- Sequence Tab Control Start/Stop Event handler ----------
        /// <summary>
        /// The sequence tab's start goes to multi_start_handler.
        /// </summary>
        private void pictureBox_sequence_start_Click(object sender, EventArgs e)
        {
            this.multi_start_handler();
        }

        /// <summary>
        /// Green hover, guarded by fg_is_running.
        /// </summary>
        private void pictureBox_sequence_start_MouseHover(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_sequence_start.Image = global::Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Light green restore, guarded by fg_is_running.
        /// </summary>
        private void pictureBox_sequence_start_MouseLeave(object sender, EventArgs e)
        {
            if (this.fg_is_running)
            {
                return;
            }

            this.pictureBox_sequence_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// The sequence tab's stop goes to multi_stop_handler.
        /// </summary>
        private void pictureBox_sequence_stop_Click(object sender, EventArgs e)
        {
            this.multi_stop_handler();
        }

        /// <summary>
        /// Red hover only while running.
        /// </summary>
        private void pictureBox_sequence_stop_MouseHover(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_sequence_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Light red restore only while running.
        /// </summary>
        private void pictureBox_sequence_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!this.fg_is_running)
            {
                return;
            }

            this.pictureBox_sequence_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region ---------- Sequence Tab Load Button ----------
        /// <summary>
        /// Plain load with the button locked during the call.
        /// </summary>
        private void button_sequence_load_Click(object sender, EventArgs e)
        {
            this.button_sequence_load.Enabled = false;
            bool fg_is_process_ok = this.multi_load_setup_to_all();
            this.button_sequence_load.Enabled = true;
        }

        /// <summary>
        /// Shared upload tooltip for the sequence tab.
        /// </summary>
        private void button_sequence_load_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_sequence_load);
        }
        #endregion
        #endregion
        #region ---------- Battery Test Functions ----------
        #region ---------- Static discharge settings handler ----------
        /// <summary>
        /// Re-applies the static discharge inputs in a fixed order. Discharge current, power limit
        /// and UDV are always pushed. Capacity is pushed only when enable_ah_limit is set, and
        /// resistance only when enable_cr is set.
        /// </summary>
        private void refresh_bat_static_settings()
        {
            this.fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT);
            this.fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.POWER_LIMIT);
            this.fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.UDV);

            // When enable_ah_limit is false, the capacity input is not re-applied at all.
            if (this.fg_bat_static_discharge_struct.enable_ah_limit)
                this.fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY);
            
            // Resistance is pushed only in CR mode, as flagged by enable_cr.
            if (this.fg_bat_static_discharge_struct.enable_cr)
                this.fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST);
        }
        #endregion

        #region ---------- Start/Stop/Pause Handler ----------
        /// <summary>
        /// Starts the battery test on each checked, connected device, using the same row walk as
        /// the XY-table load. If any start returns false, one error message box appears after the
        /// loop. Any exception is swallowed and only logged to debug output, with no message shown.
        /// </summary>
        private void fg_battery_test_start_click_handler()
        {
            try
            {
                // start_status begins as true. When no row is checked, no start call is made and
                // no message appears.
                bool start_status = true;
                int device_level = 0;
                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    if (dr.Tag == null)
                    {
                        break;
                    }
                    else
                    {
                        device_level = (int)dr.Tag;
                    }
                    if (device_level == (int)DeviceLevelType.LEV_9999)
                    {
                        continue;
                    }
                    else if (GlobalVar.mDeviceInfo.getDisconnect(device_level))
                    {
                        continue;
                    }

                    if (Convert.ToBoolean(dr.Cells[0].Value))
                    {
                        // A failure from any checked device clears start_status and stays cleared,
                        // while every checked device is still started.
                        start_status &= GlobalVar.mDeviceInfo.fg_battery_test_start(device_level);
                    }
                }
                // This check runs once after all devices were tried, so there is at most one
                // message box however many starts failed.
                if (!start_status)
                    MessageBox.Show(GlobalVar.language_general_start_error);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_battery_test_start_click_handler() exception!");
            }
        }

        /// <summary>
        /// Sends a battery-test stop to each checked, connected device, using the same row filter:
        /// stop at the first untagged row, skip LEV_9999 and disconnected devices. No message is
        /// shown to the user, and exceptions are only logged.
        /// </summary>
        private void fg_battery_test_stop_click_handler()
        {
            try
            {
                bool stop_status = true;
                int device_level = 0;
                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    if (dr.Tag == null)
                    {
                        break;
                    }
                    else
                    {
                        device_level = (int)dr.Tag;
                    }
                    if (device_level == (int)DeviceLevelType.LEV_9999)
                    {
                        continue;
                    }
                    else if (GlobalVar.mDeviceInfo.getDisconnect(device_level))
                    {
                        continue;
                    }

                    if (Convert.ToBoolean(dr.Cells[0].Value))
                    {
                        // Each checked device is asked to stop in turn. One device returning false
                        // does not prevent the next from being asked.
                        stop_status = GlobalVar.mDeviceInfo.fg_battery_test_stop(device_level);
                    }
                }

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_battery_test_stop_click_handler() exception!");
            }
        }

        /// <summary>
        /// Sends a battery-test pause to each checked, connected device, filtered the same way as
        /// start and stop. Results are not shown to the user, and an exception ends the walk with
        /// only a debug log line.
        /// </summary>
        private void fg_battery_test_pause_click_handler()
        {
            try
            {
                bool pause_status = true;
                int device_level = 0;

                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    if (dr.Tag == null)
                    {
                        break;
                    }
                    else
                    {
                        device_level = (int)dr.Tag;
                    }
                    if (device_level == (int)DeviceLevelType.LEV_9999)
                    {
                        continue;
                    }
                    else if (GlobalVar.mDeviceInfo.getDisconnect(device_level))
                    {
                        continue;
                    }

                    if (Convert.ToBoolean(dr.Cells[0].Value))
                    {
                        // Every checked device gets its own pause call, in grid order.
                        pause_status = GlobalVar.mDeviceInfo.fg_battery_test_pause(device_level);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_battery_test_pause_click_handler() exception!");
            }
        }
        #endregion
        #endregion
    }
}
