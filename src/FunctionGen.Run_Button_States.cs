/*
 * Keeps the start and stop picture-box buttons of the function-generator form in step with the run
 * state for whichever feature mode is active. fg_set_button_enable_and_image reads fg_feature_type
 * and fg_is_running (and fg_mppt_mode for MPPT), then enables one button of the mode's pair and
 * greys the other. fg_disable_start_stop_button greys both buttons regardless of the run state.
 * The per-mode Click handlers all forward to the shared fg_start_handler and fg_stop_handler. The
 * MouseHover and MouseLeave handlers swap between light and solid images, checking the same
 * fg_is_running flag so they never recolour a greyed button. Each mode's load button disables
 * itself while fg_load_setup_to_device runs for device_index, then hands the result to
 * fg_refresh_ui_after_loading.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region GUI private function
        /// <summary>
        /// Sets the enabled state and image of the active mode's pair from fg_is_running. When
        /// running, start is disabled and grey, and stop is enabled and light red. When idle, start
        /// is enabled and light green, and stop is disabled and solid grey. Only the pair matching
        /// fg_feature_type is touched, so pairs of other modes keep their last state. The fields
        /// are read once at call time, so the images only reflect the state at the moment of the
        /// call.
        /// </summary>
        private void fg_set_button_enable_and_image()
        {
            // Any exception from control or resource access is caught below and only written to
            // debug output. Buttons already changed before the exception keep their new state.
            try
            {
                // Each case maps one feature mode to its own start/stop picture-box pair. A mode
                // value with no case falls to default, which changes no control and only logs.
                switch (fg_feature_type)
                {
                    // SINE uses the pictureBox_sin pair. The running and idle branches are mirror
                    // images, so exactly one of the two buttons ends up enabled.
                    case GlobalVar.FgFeatureType.SINE:
                        // fg_is_running is the same flag the hover and leave handlers test, which
                        // keeps their image swaps consistent with what is set here.
                        if (fg_is_running)
                        {
                            pictureBox_sin_start.Enabled = false;
                            // The grey play image marks start as unusable.
                            // pictureBox_sin_start_MouseHover leaves it unchanged because it also
                            // checks fg_is_running.
                            pictureBox_sin_start.Image = Properties.Resources.button_play_grey_x48;


                            pictureBox_sin_stop.Enabled = true;
                            // Light red is the resting stop image while running. The stop hover
                            // handler switches it to solid red, and MouseLeave puts light red
                            // back.
                            pictureBox_sin_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_sin_start.Enabled = true;
                            // Light green is the resting start image while idle. The start hover
                            // handler replaces it with solid green until the mouse leaves.
                            pictureBox_sin_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_sin_stop.Enabled = false;
                            // Solid grey marks stop as unusable while idle. The stop hover handler
                            // skips it because fg_is_running is false.
                            pictureBox_sin_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // TRIANGLE repeats the SINE logic on the pictureBox_triangle pair.
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        if (fg_is_running)
                        {
                            pictureBox_triangle_start.Enabled = false;
                            pictureBox_triangle_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_triangle_stop.Enabled = true;
                            pictureBox_triangle_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_triangle_start.Enabled = true;
                            pictureBox_triangle_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_triangle_stop.Enabled = false;
                            pictureBox_triangle_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // RECTANGLE repeats the same two-state logic on the pictureBox_rectangle pair.
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        if (fg_is_running)
                        {
                            pictureBox_rectangle_start.Enabled = false;
                            pictureBox_rectangle_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_rectangle_stop.Enabled = true;
                            pictureBox_rectangle_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_rectangle_start.Enabled = true;
                            pictureBox_rectangle_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_rectangle_stop.Enabled = false;
                            pictureBox_rectangle_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // TRAPEZOID uses the pictureBox_trapezoid pair with the same enabled/image
                    // rules.
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        if (fg_is_running)
                        {
                            pictureBox_trapezoid_start.Enabled = false;
                            pictureBox_trapezoid_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_trapezoid_stop.Enabled = true;
                            pictureBox_trapezoid_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_trapezoid_start.Enabled = true;
                            pictureBox_trapezoid_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_trapezoid_stop.Enabled = false;
                            pictureBox_trapezoid_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // DIN40839 drives the pictureBox_din pair, which is a separate pair from the
                    // pictureBox_din_en_50530 pair of the next case.
                    case GlobalVar.FgFeatureType.DIN40839:
                        if (fg_is_running)
                        {
                            pictureBox_din_start.Enabled = false;
                            pictureBox_din_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_din_stop.Enabled = true;
                            pictureBox_din_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_din_start.Enabled = true;
                            pictureBox_din_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_din_stop.Enabled = false;
                            pictureBox_din_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // DIN_EN_50530 sets its pair like the other modes, then does extra work after
                    // the if/else.
                    case GlobalVar.FgFeatureType.DIN_EN_50530:
                        if (fg_is_running)
                        {
                            pictureBox_din_en_50530_start.Enabled = false;
                            pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_din_en_50530_stop.Enabled = true;
                            pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_din_en_50530_start.Enabled = true;
                            pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_din_en_50530_stop.Enabled = false;
                            pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        // The show and save buttons are enabled in both the running and idle
                        // branches, since this code runs after the if/else for either value of
                        // fg_is_running.
                        button_din_en_50530_show.Enabled = true;
                        button_din_en_50530_save.Enabled = true;
                        // fg_en50530_efficiency_set_item_enable_and_text runs last, after the pair
                        // and the show/save buttons have been set.
                        fg_en50530_efficiency_set_item_enable_and_text();

                        break;
                    // ARBITRARY follows the standard pattern on the pictureBox_arbitrary pair.
                    case GlobalVar.FgFeatureType.ARBITRARY:
                        if (fg_is_running)
                        {
                            pictureBox_arbitrary_start.Enabled = false;
                            pictureBox_arbitrary_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_arbitrary_stop.Enabled = true;
                            pictureBox_arbitrary_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_arbitrary_start.Enabled = true;
                            pictureBox_arbitrary_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_arbitrary_stop.Enabled = false;
                            pictureBox_arbitrary_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // RAMP follows the standard pattern on the pictureBox_ramp pair.
                    case GlobalVar.FgFeatureType.RAMP:
                        if (fg_is_running)
                        {
                            pictureBox_ramp_start.Enabled = false;
                            pictureBox_ramp_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_ramp_stop.Enabled = true;
                            pictureBox_ramp_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_ramp_start.Enabled = true;
                            pictureBox_ramp_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_ramp_stop.Enabled = false;
                            pictureBox_ramp_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // XY_TABLE follows the standard pattern on the pictureBox_xyTable pair.
                    case GlobalVar.FgFeatureType.XY_TABLE:
                        if (fg_is_running)
                        {
                            pictureBox_xyTable_start.Enabled = false;
                            pictureBox_xyTable_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_xyTable_stop.Enabled = true;
                            pictureBox_xyTable_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_xyTable_start.Enabled = true;
                            pictureBox_xyTable_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_xyTable_stop.Enabled = false;
                            pictureBox_xyTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // PV_TABLE follows the standard pattern on the pictureBox_pvTable pair.
                    case GlobalVar.FgFeatureType.PV_TABLE:
                        if (fg_is_running)
                        {
                            pictureBox_pvTable_start.Enabled = false;
                            pictureBox_pvTable_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_pvTable_stop.Enabled = true;
                            pictureBox_pvTable_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_pvTable_start.Enabled = true;
                            pictureBox_pvTable_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_pvTable_stop.Enabled = false;
                            pictureBox_pvTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // SANDIA follows the standard pattern on the pictureBox_sandia pair.
                    case GlobalVar.FgFeatureType.SANDIA:
                        if (fg_is_running)
                        {
                            pictureBox_sandia_start.Enabled = false;
                            pictureBox_sandia_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_sandia_stop.Enabled = true;
                            pictureBox_sandia_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_sandia_start.Enabled = true;
                            pictureBox_sandia_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_sandia_stop.Enabled = false;
                            pictureBox_sandia_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // FC_TABLE follows the standard pattern on the pictureBox_fcTable pair.
                    case GlobalVar.FgFeatureType.FC_TABLE:
                        if (fg_is_running)
                        {
                            pictureBox_fcTable_start.Enabled = false;
                            pictureBox_fcTable_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_fcTable_stop.Enabled = true;
                            pictureBox_fcTable_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_fcTable_start.Enabled = true;
                            pictureBox_fcTable_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_fcTable_stop.Enabled = false;
                            pictureBox_fcTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // BATTERY does not test fg_is_running here. Its buttons are laid out entirely
                    // by fg_battery_test_set_start_pause_stop_buttons, whose name shows it handles
                    // a pause button as well.
                    case GlobalVar.FgFeatureType.BATTERY:
                        fg_battery_test_set_start_pause_stop_buttons();
                        break;
                    // SEQUENCE follows the standard pattern on the pictureBox_sequence pair.
                    case GlobalVar.FgFeatureType.SEQUENCE:
                        if (fg_is_running)
                        {
                            pictureBox_sequence_start.Enabled = false;
                            pictureBox_sequence_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_sequence_stop.Enabled = true;
                            pictureBox_sequence_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_sequence_start.Enabled = true;
                            pictureBox_sequence_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_sequence_stop.Enabled = false;
                            pictureBox_sequence_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // MPPT owns four start/stop pairs, and fg_mppt_mode chooses which one reflects
                    // the run state. For example, fg_mppt_mode = 3 updates only
                    // pictureBox_mppt3_start and pictureBox_mppt3_stop, leaving pairs 1, 2 and 4
                    // as they were.
                    case GlobalVar.FgFeatureType.MPPT:
                        switch (fg_mppt_mode)
                        {
                            // Mode 1 drives the pictureBox_mppt1 pair with the same running/idle
                            // rules as the single-pair modes.
                            case 1:
                                if (fg_is_running)
                                {
                                    pictureBox_mppt1_start.Enabled = false;
                                    pictureBox_mppt1_start.Image = Properties.Resources.button_play_grey_x48;

                                    pictureBox_mppt1_stop.Enabled = true;
                                    pictureBox_mppt1_stop.Image = Properties.Resources.button_stop_light_red_x48;
                                }
                                else
                                {
                                    pictureBox_mppt1_start.Enabled = true;
                                    pictureBox_mppt1_start.Image = Properties.Resources.button_play_light_green_x48;

                                    pictureBox_mppt1_stop.Enabled = false;
                                    pictureBox_mppt1_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                                }
                                break;
                            // Mode 2 drives the pictureBox_mppt2 pair.
                            case 2:
                                if (fg_is_running)
                                {
                                    pictureBox_mppt2_start.Enabled = false;
                                    pictureBox_mppt2_start.Image = Properties.Resources.button_play_grey_x48;

                                    pictureBox_mppt2_stop.Enabled = true;
                                    pictureBox_mppt2_stop.Image = Properties.Resources.button_stop_light_red_x48;
                                }
                                else
                                {
                                    pictureBox_mppt2_start.Enabled = true;
                                    pictureBox_mppt2_start.Image = Properties.Resources.button_play_light_green_x48;

                                    pictureBox_mppt2_stop.Enabled = false;
                                    pictureBox_mppt2_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                                }
                                break;

                            // Mode 3 drives the pictureBox_mppt3 pair.
                            case 3:
                                if (fg_is_running)
                                {
                                    pictureBox_mppt3_start.Enabled = false;
                                    pictureBox_mppt3_start.Image = Properties.Resources.button_play_grey_x48;

                                    pictureBox_mppt3_stop.Enabled = true;
                                    pictureBox_mppt3_stop.Image = Properties.Resources.button_stop_light_red_x48;
                                }
                                else
                                {
                                    pictureBox_mppt3_start.Enabled = true;
                                    pictureBox_mppt3_start.Image = Properties.Resources.button_play_light_green_x48;

                                    pictureBox_mppt3_stop.Enabled = false;
                                    pictureBox_mppt3_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                                }
                                break;

                            // Mode 4 drives the pictureBox_mppt4 pair.
                            case 4:
                                if (fg_is_running)
                                {
                                    pictureBox_mppt4_start.Enabled = false;
                                    pictureBox_mppt4_start.Image = Properties.Resources.button_play_grey_x48;

                                    pictureBox_mppt4_stop.Enabled = true;
                                    pictureBox_mppt4_stop.Image = Properties.Resources.button_stop_light_red_x48;
                                }
                                else
                                {
                                    pictureBox_mppt4_start.Enabled = true;
                                    pictureBox_mppt4_start.Image = Properties.Resources.button_play_light_green_x48;

                                    pictureBox_mppt4_stop.Enabled = false;
                                    pictureBox_mppt4_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                                }
                                break;

                            // Any fg_mppt_mode outside 1 to 4, such as 0, leaves every MPPT button
                            // unchanged and only writes a debug line.
                            default:
                                Debug.WriteLine("### FG ### Set start button MPPT mode error!");
                                break;
                        }
                        break;
                    // LOGGING has no start/stop pair handled here, so no control changes.
                    case GlobalVar.FgFeatureType.LOGGING:
                        Debug.WriteLine("### FG ### fg_set_button_enable_and_image() logging do nothing.");
                        break;
                    // AUTOMOTIVE follows the standard pattern on the pictureBox_auto pair.
                    case GlobalVar.FgFeatureType.AUTOMOTIVE:
                        if (fg_is_running)
                        {
                            pictureBox_auto_start.Enabled = false;
                            pictureBox_auto_start.Image = Properties.Resources.button_play_grey_x48;

                            pictureBox_auto_stop.Enabled = true;
                            pictureBox_auto_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_auto_start.Enabled = true;
                            pictureBox_auto_start.Image = Properties.Resources.button_play_light_green_x48;

                            pictureBox_auto_stop.Enabled = false;
                            pictureBox_auto_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }
                        break;
                    // An unrecognised fg_feature_type changes nothing and is only reported through
                    // debug output.
                    default:
                        Debug.WriteLine("### FG ### fg_set_button_enable_and_image() fg_feature_type error");
                        break;
                }
            }
            catch
            {
                // The bare catch takes every exception type. Since the method returns void, the
                // caller gets no signal that the update stopped partway.
                Debug.WriteLine("### FG ### fg_set_button_enable_and_image() exception!");
            }
        }

        /// <summary>
        /// Unlike fg_set_button_enable_and_image, this ignores fg_is_running and greys and disables
        /// both buttons of the current mode. Neither can be clicked until
        /// fg_set_button_enable_and_image runs again and re-applies the run state. It uses the same
        /// fg_feature_type dispatch, so only the active mode's controls are affected.
        /// </summary>
        private void fg_disable_start_stop_button()
        {
            try
            {
                switch (fg_feature_type)
                {
                    // Both SINE buttons get their grey images: grey play for start and solid grey
                    // for stop, the same images the idle or running branches use for a disabled
                    // button.
                    case GlobalVar.FgFeatureType.SINE:
                        pictureBox_sin_start.Enabled = false;
                        pictureBox_sin_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_sin_stop.Enabled = false;
                        pictureBox_sin_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        pictureBox_triangle_start.Enabled = false;
                        pictureBox_triangle_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_triangle_stop.Enabled = false;
                        pictureBox_triangle_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        pictureBox_rectangle_start.Enabled = false;
                        pictureBox_rectangle_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_rectangle_stop.Enabled = false;
                        pictureBox_rectangle_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        pictureBox_trapezoid_start.Enabled = false;
                        pictureBox_trapezoid_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_trapezoid_stop.Enabled = false;
                        pictureBox_trapezoid_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.DIN40839:
                        pictureBox_din_start.Enabled = false;
                        pictureBox_din_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_din_stop.Enabled = false;
                        pictureBox_din_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    // Only the DIN_EN_50530 pair is greyed here. The show and save buttons and the
                    // efficiency controls that fg_set_button_enable_and_image touches are left as
                    // they are.
                    case GlobalVar.FgFeatureType.DIN_EN_50530:
                        pictureBox_din_en_50530_start.Enabled = false;
                        pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_din_en_50530_stop.Enabled = false;
                        pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.ARBITRARY:
                        pictureBox_arbitrary_start.Enabled = false;
                        pictureBox_arbitrary_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_arbitrary_stop.Enabled = false;
                        pictureBox_arbitrary_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.RAMP:
                        pictureBox_ramp_start.Enabled = false;
                        pictureBox_ramp_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_ramp_stop.Enabled = false;
                        pictureBox_ramp_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.XY_TABLE:
                        pictureBox_xyTable_start.Enabled = false;
                        pictureBox_xyTable_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_xyTable_stop.Enabled = false;
                        pictureBox_xyTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.PV_TABLE:
                        pictureBox_pvTable_start.Enabled = false;
                        pictureBox_pvTable_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_pvTable_stop.Enabled = false;
                        pictureBox_pvTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.SANDIA:
                        pictureBox_sandia_start.Enabled = false;
                        pictureBox_sandia_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_sandia_stop.Enabled = false;
                        pictureBox_sandia_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    case GlobalVar.FgFeatureType.FC_TABLE:
                        pictureBox_fcTable_start.Enabled = false;
                        pictureBox_fcTable_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_fcTable_stop.Enabled = false;
                        pictureBox_fcTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    // BATTERY calls the same helper as fg_set_button_enable_and_image, so this
                    // method does not force the battery buttons grey itself. Their state depends
                    // on that helper.
                    case GlobalVar.FgFeatureType.BATTERY:
                        fg_battery_test_set_start_pause_stop_buttons();
                        break;
                    case GlobalVar.FgFeatureType.SEQUENCE:
                        pictureBox_sequence_start.Enabled = false;
                        pictureBox_sequence_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_sequence_stop.Enabled = false;
                        pictureBox_sequence_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    // All four MPPT pairs are greyed, not just the one chosen by fg_mppt_mode, so
                    // no MPPT button stays clickable whichever mode is set.
                    case GlobalVar.FgFeatureType.MPPT:
                        pictureBox_mppt1_start.Enabled = false;
                        pictureBox_mppt1_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_mppt2_start.Enabled = false;
                        pictureBox_mppt2_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_mppt3_start.Enabled = false;
                        pictureBox_mppt3_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_mppt4_start.Enabled = false;
                        pictureBox_mppt4_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_mppt1_stop.Enabled = false;
                        pictureBox_mppt1_stop.Image = Properties.Resources.button_stop_solid_grey_x48;

                        pictureBox_mppt2_stop.Enabled = false;
                        pictureBox_mppt2_stop.Image = Properties.Resources.button_stop_solid_grey_x48;

                        pictureBox_mppt3_stop.Enabled = false;
                        pictureBox_mppt3_stop.Image = Properties.Resources.button_stop_solid_grey_x48;

                        pictureBox_mppt4_stop.Enabled = false;
                        pictureBox_mppt4_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;

                    // LOGGING again changes no control and only logs.
                    case GlobalVar.FgFeatureType.LOGGING:
                        Debug.WriteLine("### FG ### fg_disable_start_stop_button() logging do nothing.");
                        break;
                    case GlobalVar.FgFeatureType.AUTOMOTIVE:
                        pictureBox_auto_start.Enabled = false;
                        pictureBox_auto_start.Image = Properties.Resources.button_play_grey_x48;

                        pictureBox_auto_stop.Enabled = false;
                        pictureBox_auto_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        break;
                    // An unrecognised mode leaves every button as it was.
                    default:
                        Debug.WriteLine("### FG ### fg_disable_start_stop_button() fg_feature_type error");
                        break;
                }
            }
            catch
            {
                // As in the enable method, exceptions are swallowed and only reported to debug
                // output.
                Debug.WriteLine("### FG ### fg_disable_start_stop_button() exception!");
            }
        }
        #endregion

        #region Sine mode functions

        /// <summary>
        /// The sender is ignored. Every mode's start picture box calls the same fg_start_handler,
        /// so the work depends on that handler and the form's state, not on which box was clicked.
        /// </summary>
        private void pictureBox_sin_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        /// <summary>
        /// While running, the start button is disabled and grey, so the empty branch keeps the grey
        /// image instead of showing solid green. When idle, hovering shows the solid green
        /// highlight.
        /// </summary>
        private void pictureBox_sin_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else
                pictureBox_sin_start.Image = Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Restores light green, the idle resting image set by fg_set_button_enable_and_image, so
        /// hover and leave toggle between the two greens only while idle.
        /// </summary>
        private void pictureBox_sin_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else
                pictureBox_sin_start.Image = Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Stop clicks from every mode share fg_stop_handler, just as start clicks share
        /// fg_start_handler.
        /// </summary>
        private void pictureBox_sin_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        /// <summary>
        /// The test is inverted compared with the start handlers: stop is highlighted in solid red
        /// only while running, when it is the enabled button.
        /// </summary>
        private void pictureBox_sin_stop_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running) { }
            else
                pictureBox_sin_stop.Image = Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Puts back the light red resting image after a hover. While idle the solid grey image is
        /// left untouched.
        /// </summary>
        private void pictureBox_sin_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running) { }
            else
                pictureBox_sin_stop.Image = Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// The load button is disabled for the duration of the synchronous device call, so it
        /// cannot be clicked again before the result is processed. It is re-enabled only after the
        /// UI refresh finishes.
        /// </summary>
        private void button_sin_load_Click(object sender, EventArgs e)
        {
            button_sin_load.Enabled = false;
            // device_index selects which device receives the setup. The returned flag tells
            // fg_refresh_ui_after_loading whether the load succeeded.
            bool is_read_success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(is_read_success);
            button_sin_load.Enabled = true;
        }

        /// <summary>
        /// The shared tt_fg_load tooltip shows the localized text from
        /// GlobalVar.language_fg_upload_data_to_device, anchored to this mode's load button.
        /// </summary>
        private void button_sin_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_sin_load);
        }
        #endregion

        #region Triangle mode
        /// <summary>
        /// Same routing as the sine start box: the sender is ignored and fg_start_handler does the
        /// work.
        /// </summary>
        private void pictureBox_triangle_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        /// <summary>
        /// Solid green appears only while idle, when the triangle start button is the enabled one.
        /// </summary>
        private void pictureBox_triangle_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else
                pictureBox_triangle_start.Image = Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Returns the triangle start image to light green after hovering, again only while idle.
        /// </summary>
        private void pictureBox_triangle_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else
                pictureBox_triangle_start.Image = Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Forwards to the shared fg_stop_handler.
        /// </summary>
        private void pictureBox_triangle_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        /// <summary>
        /// Solid red highlight only while running, matching the light red resting image set while
        /// running.
        /// </summary>
        private void pictureBox_triangle_stop_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running) { }
            else
                pictureBox_triangle_stop.Image = Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Restores light red when the mouse leaves, but only while running. Otherwise the grey
        /// image stays.
        /// </summary>
        private void pictureBox_triangle_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running) { }
            else
                pictureBox_triangle_stop.Image = Properties.Resources.button_stop_light_red_x48;
        }
        /// <summary>
        /// Same disable/load/refresh/re-enable sequence as the sine load button, applied to
        /// button_triangle_load.
        /// </summary>
        private void button_triangle_load_Click(object sender, EventArgs e)
        {
            button_triangle_load.Enabled = false;
            bool is_read_success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(is_read_success);
            button_triangle_load.Enabled = true;
        }

        /// <summary>
        /// Reuses tt_fg_load with the same localized text, anchored to the triangle load button.
        /// </summary>
        private void button_triangle_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_triangle_load);
        }
        #endregion

        #region Rectangle mode
        /// <summary>
        /// Rectangle start also routes to the shared fg_start_handler.
        /// </summary>
        private void pictureBox_rectangle_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        /// <summary>
        /// Shows solid green only when not running, so the grey disabled image is never replaced.
        /// </summary>
        private void pictureBox_rectangle_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else
                pictureBox_rectangle_start.Image = Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Restores the idle light green image after a hover.
        /// </summary>
        private void pictureBox_rectangle_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else
                pictureBox_rectangle_start.Image = Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Rectangle stop routes to the shared fg_stop_handler.
        /// </summary>
        private void pictureBox_rectangle_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        /// <summary>
        /// Highlights in solid red only while running.
        /// </summary>
        private void pictureBox_rectangle_stop_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running) { }
            else
                pictureBox_rectangle_stop.Image = Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Restores light red after a hover while running.
        /// </summary>
        private void pictureBox_rectangle_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running) { }
            else
                pictureBox_rectangle_stop.Image = Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// Disables button_rectangle_load around the device load and UI refresh, then enables it
        /// again.
        /// </summary>
        private void button_rectangle_load_Click(object sender, EventArgs e)
        {
            button_rectangle_load.Enabled = false;
            bool is_read_success = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(is_read_success);
            button_rectangle_load.Enabled = true;
        }

        /// <summary>
        /// Shows the shared load tooltip on the rectangle load button.
        /// </summary>
        private void button_rectangle_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_rectangle_load);
        }

        #endregion

        #region Trapezoid mode
        /// <summary>
        /// Trapezoid start routes to fg_start_handler like every other mode's start box.
        /// </summary>
        private void pictureBox_trapezoid_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        /// <summary>
        /// Solid green hover highlight only while idle, matching the light green image
        /// fg_set_button_enable_and_image sets in that state.
        /// </summary>
        private void pictureBox_trapezoid_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else
                pictureBox_trapezoid_start.Image = Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Restores light green after hovering while idle. The running grey image is never
        /// overwritten.
        /// </summary>
        private void pictureBox_trapezoid_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) { }
            else
                pictureBox_trapezoid_start.Image = Properties.Resources.button_play_light_green_x48;
        }
        #endregion
    }
}
