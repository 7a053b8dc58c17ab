/*
 * Keeps the calibration form in step with the device at device_index. It trims tab pages and
 * buttons by calibration_model and calibration_class_id. It copies register support flags into
 * fields and into control enable states. It refreshes actual and preset readouts from GlobalVar
 * and GlobalVar.mDeviceInfo, and switches the on/off and alarm look. Preset NumericUpDown controls
 * are only written while their ValueChanged handlers are detached, and
 * calibration_psb_negative_support picks one of two parallel control sets throughout. All but one
 * method wrap their body in try/catch and only write a debug line, so a failure stops that method
 * partway without reaching the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        #region -- VAR --

        //============================================================================
        private void calibration_check_all_string_replacement()
        //============================================================================
        {
            // Picks one instruction set by calibration_model, and for model 2 also by
            // calibration_device_10k_model_type, then passes every string of that set to
            // calibration_check_one_string_replacement. The bool it returns is discarded here.
            // What the user sees is the message box each failing string raises, so several strings
            // with leftover tokens mean several boxes in a row.
            try
            {
                // Model 0 covers setup, voltage, sense, current and power strings for both the elr
                // and psi variants. Model 1 walks the psb9k types, model 2 branches again by
                // device type, and model 3 or any unknown value only writes a debug line. The call
                // order only sets the order of any message boxes.
                switch (calibration_model)
                {
                    //------------------------------------------------------------------------
                    case 0: // basic
                    //------------------------------------------------------------------------
                        calibration_check_one_string_replacement(calibration_instruct_basic_setup_psi);
                        calibration_check_one_string_replacement(calibration_instruct_basic_setup_elr);
                        calibration_check_one_string_replacement(calibration_instruct_basic_vol_act_elr);
                        calibration_check_one_string_replacement(calibration_instruct_basic_vol_act_psi);
                        calibration_check_one_string_replacement(calibration_instruct_basic_vol_pre_elr);
                        calibration_check_one_string_replacement(calibration_instruct_basic_vol_pre_psi);
                        calibration_check_one_string_replacement(calibration_instruct_basic_vol_sense_act_elr);
                        calibration_check_one_string_replacement(calibration_instruct_basic_vol_sense_act_psi);
                        calibration_check_one_string_replacement(calibration_instruct_basic_vol_sense_pre_elr);
                        calibration_check_one_string_replacement(calibration_instruct_basic_vol_sense_pre_psi);
        
                        // Current strings come in actual and preset forms for both variants, with
                        // no sense forms as voltage has above.
                        calibration_check_one_string_replacement(calibration_instruct_basic_cur_act_elr);
                        calibration_check_one_string_replacement(calibration_instruct_basic_cur_act_psi);
                        calibration_check_one_string_replacement(calibration_instruct_basic_cur_pre_elr);
                        calibration_check_one_string_replacement(calibration_instruct_basic_cur_pre_psi);
                        
                        // Only preset power strings are checked in this set.
                        calibration_check_one_string_replacement(calibration_instruct_basic_pow_pre_elr);
                        calibration_check_one_string_replacement(calibration_instruct_basic_pow_pre_psi);
                        break;
                    //------------------------------------------------------------------------
                    case 1: // psb9k
                    //------------------------------------------------------------------------
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type1);
                        // Each type string is followed by its own step strings. Types 1 and 8 have
                        // one step, types 9 and 10 have two, types 2, 3 and 11 have three, and
                        // types 4 to 7 have four.
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type1_step1);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type2);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type2_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type2_step2);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type2_step3);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type3);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type3_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type3_step2);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type3_step3);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type4);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type4_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type4_step2);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type4_step3);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type4_step4);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type5);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type5_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type5_step2);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type5_step3);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type5_step4);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type6);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type6_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type6_step2);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type6_step3);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type6_step4);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type7);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type7_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type7_step2);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type7_step3);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type7_step4);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type8);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type8_step1);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type9);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type9_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type9_step2);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type10);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type10_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type10_step2);
                        
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type11);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type11_step1);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type11_step2);
                        calibration_check_one_string_replacement(calibration_instruct_psb9k_type11_step3);
                        break;
                    //------------------------------------------------------------------------
                    case 2: // device10k
                    //------------------------------------------------------------------------
                        switch (calibration_device_10k_model_type)
                        {
                            //------------------------------------------------------------------------
                            case 0: // PSB
                            //------------------------------------------------------------------------
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_initial);
                                
                                // On the PSB branch, mode 1 has two steps, mode 2 has a start_only
                                // string plus two steps, and mode 3 has six steps.
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_1_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_1_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_1_step2);
                                
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_2_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_2_start_only);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_2_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_2_step2);
                                
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_3_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_3_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_3_step2);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_3_step3);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_3_step4);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_3_step5);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSB_mode_3_step6);
                                
                                // The shared complete string is checked only on this PSB branch;
                                // the PSI and ELR branches do not pass it.
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_complete);
                                break;
                            //------------------------------------------------------------------------
                            case 1: // PSI
                            //------------------------------------------------------------------------
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_initial);
                                
                                // PSI follows the same mode 1 and mode 2 layout as PSB, but mode 3
                                // has three steps.
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_1_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_1_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_1_step2);
                                
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_2_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_2_start_only);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_2_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_2_step2);
                                
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_3_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_3_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_3_step2);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_PSI_mode_3_step3);
                                break;
                            //------------------------------------------------------------------------
                            case 2: // ELR
                            //------------------------------------------------------------------------
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_initial);
                                
                                // ELR also matches the mode 1 and mode 2 layout, with four steps
                                // in mode 3.
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_1_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_1_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_1_step2);
                                
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_2_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_2_start_only);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_2_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_2_step2);
                                
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_3_start);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_3_step1);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_3_step2);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_3_step3);
                                calibration_check_one_string_replacement(calibration_instruct_device_10k_ELR_mode_3_step4);
                                break;
                            //------------------------------------------------------------------------
                            default:
                            //------------------------------------------------------------------------
                                Debug.WriteLine("### Calibration ### calibration_check_all_string_replacement() calibration_device_10k_model_type error!");
                                // An unknown device type checks no string at all, then drops to
                                // the outer break.
                                break;
                        }
                        break;
                    //------------------------------------------------------------------------
                    case 3: // ps2000
                    //------------------------------------------------------------------------
                        Debug.WriteLine("### Calibration ### calibration_check_all_string_replacement() PS_2K ?");
                        // For model 3 no string is scanned, so no message box can appear.
                        break;
                    //------------------------------------------------------------------------
                    default:
                    //------------------------------------------------------------------------
                        Debug.WriteLine("### Calibration ### calibration_check_all_string_replacement() calibration_model error!");
                        break;
                    //------------------------------------------------------------------------
                }
            }
            catch
            {
                // The per-string helper catches its own exceptions, so a bad string does not end
                // the scan. Anything that does land here skips the rest of the chosen set.
                Debug.WriteLine("### Calibration ### calibration_check_all_string_replacement() exception!");
            }
        }
        
        //============================================================================
        private Boolean calibration_check_one_string_replacement(String input_string)
        //============================================================================
        {
            //------------------------------------------------------------------------
            // final string is naive test, not for check display:
            // some other display string depend on calibration value,
            // and the calibration value
            // is difficult to check by naive text replacement checking:
            // example:
            // "STEP 1: Set the output voltage to #U_v2 (now INACTIVE)."
            //------------------------------------------------------------------------
            Boolean ok = true;
            // Each of the four tokens is tested on its own and only clears ok, so a string with
            // several leftovers still produces a single message. String.Contains with a string
            // argument is ordinal and case-sensitive, so a lowercase '#u_' passes.
            try
            {
                
                // For example, 'STEP 1: Set the output voltage to #U_v2' contains '#U_' and sets
                // ok to false.
                if (input_string.Contains("#U_"))
                    ok = false;
                
                if (input_string.Contains("#I_"))
                    ok = false;
                
                if (input_string.Contains("#P_"))
                    ok = false;
                
                // '#Pnom' needs its own test because it does not contain '#P_' and would pass the
                // check above.
                if (input_string.Contains("#Pnom"))
                    ok = false;

                // Messagebox to notice the possible instruction error
                if (!ok)
                {
                    // The raw string goes into the message so the user sees exactly which
                    // instruction still holds a token.
                    var information_message = "Possible value display error in this instruction: " + Environment.NewLine + input_string;
                    Debug.WriteLine("### Calibration ### " + information_message);
                    // MessageBox.Show is modal, so the check stops until the user closes each box.
                    MessageBox.Show(information_message);
                }
            }
            catch
            {
                // A null input makes Contains throw, and the exception lands here. The method
                // still returns true, because ok was never cleared.
                Debug.WriteLine("### Calibration ### calibration_check_one_string_replacement() exception!");
            }

            return ok;
        }
        
        //============================================================================
        private String calibration_basic_get_proper_decimal_string(Single display_value)
        //============================================================================
        {
            // The format is picked by size. Values of 10 and above get no decimals and anything
            // lower gets one. For example, 12.34 gives '12' and 3.456 gives '3.5'.
            String dec_digit_string = "f1"; //default
            // Stays empty if formatting throws, so the caller gets an empty string instead of an
            // exception.
            String output = "";
            try
            {
                // Any value below 10, including 0 and negatives, takes 'f1', so -25 gives '-25.0'.
                if (display_value >= 10) // 10 ... 1000
                    dec_digit_string = "f0";
                else                     //  1 ... 10
                    dec_digit_string = "f1";
                // No format provider is passed, so the decimal separator follows the current
                // culture.
                output = display_value.ToString(dec_digit_string);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_get_proper_decimal_string() exception!");
            }
            return output;
        }
        
        //============================================================================
        private void calibration_init_ui_by_device_type()
        //============================================================================
        {
            // All four flags start false. update_production_mode turns every one on, and
            // calibration_oem_mode is only consulted when production mode is off.
            Boolean enable_manual_mode = false;
            Boolean enable_calibration_mode = false;
            bool enable_device_10k_mode = false;
            Boolean enable_error_remote_mode = false;
            // Holds the page index found by IndexOf before each RemoveAt below.
            int temp_index = 0;
            try
            {
                //------------------------------------------------------------------------
                // Enable manual tab if really needed
                //------------------------------------------------------------------------
                if (GlobalVar.update_production_mode)
                {
                    //------------------------------------------------------------------------
                    // any device in update production mode
                    //------------------------------------------------------------------------
                    enable_manual_mode = true;
                    enable_calibration_mode = true;
                    enable_device_10k_mode = true;
                    enable_error_remote_mode = true;
                }
                else
                {
                    // OEM mode sets only the manual and calibration flags. The device data page is
                    // therefore still removed, and the device10k error and remote panels stay
                    // hidden.
                    if (GlobalVar.calibration_oem_mode)
                    {
                        //------------------------------------------------------------------------
                        // oem device in update calibration mode
                        //------------------------------------------------------------------------
                        enable_manual_mode = true;
                        enable_calibration_mode = true;
                    }
                }
                
                // Nothing here hides the range-check checkbox when manual mode is off, so in that
                // case it keeps its designer state.
                if (enable_manual_mode)
                {
                    checkBox_basic_disable_range_check.Enabled = true;
                    checkBox_basic_disable_range_check.Visible = true;
                }
                
                // The device data page stays only in production mode, and the calibration data
                // page only in production or OEM mode.
                if (!enable_device_10k_mode)
                    tabControl_calibration.TabPages.Remove(tabPage_calibration_device_data);

                if (!enable_calibration_mode)
                    tabControl_calibration.TabPages.Remove(tabPage_calibration_data);

                //------------------------------------------------------------------------
                switch (calibration_model)
                //------------------------------------------------------------------------
                {
                    //------------------------------------------------------------------------
                    case 0: // basic
                    //------------------------------------------------------------------------
                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_device_10k);
                        // IndexOf returns -1 when the page is not in the collection, and
                        // RemoveAt(-1) then throws. The exception jumps to the outer catch and
                        // skips everything after it, including size capture, panel selection and
                        // the group box title. A second run of this method, after the pages are
                        // gone, would hit that case.
                        tabControl_calibration.TabPages.RemoveAt(temp_index);

                        // Model 0 keeps only the basic page out of the three model-specific pages.
                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_psb_9k);
                        tabControl_calibration.TabPages.RemoveAt(temp_index);

                        // HIDE sense - Calibration (only for PSI/EL 5000) ///
                        Boolean no_sense = false;
                        // Class ids 23, 29 and 41 hide and disable both sense buttons. Any other
                        // id leaves them as designed.
                        if (23 == calibration_class_id) no_sense = true;
                        if (29 == calibration_class_id) no_sense = true;
                        if (41 == calibration_class_id) no_sense = true;
                        if (no_sense)
                        {
                            button_basic_preset_voltage_sense.Enabled = false;
                            button_basic_actual_voltage_sense.Enabled = false;
                            button_basic_preset_voltage_sense.Visible = false;
                            button_basic_actual_voltage_sense.Visible = false;

                            Debug.WriteLine("### Calibration ### Hide sense calibration buttons for PS/PSI/EL 5000 devices.");
                        }

                        // The level is cast to an index. A value outside the combo box's item
                        // range throws, ending up in the catch and skipping the rest of this
                        // method.
                        comboBox_basic_level.SelectedIndex = (int)calibration_basic_point_level;
                        break;
                    //------------------------------------------------------------------------
                    case 1: // psb9k
                    //------------------------------------------------------------------------
                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_device_10k);
                        // Model 1 keeps only the psb_9k page out of the three model-specific
                        // pages.
                        tabControl_calibration.TabPages.RemoveAt(temp_index);

                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_basic);
                        tabControl_calibration.TabPages.RemoveAt(temp_index);

                        richTextBox_basic_instruction_before_start.Text = GlobalVar.language_calib_psb_detect;
                        // Index 0 preselects the first scaler entry, so the combo box never starts
                        // empty.
                        comboBox_psb9k_scaler.SelectedIndex = 0;
                        break;
                    //------------------------------------------------------------------------
                    case 2: // device10k
                    //------------------------------------------------------------------------
                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_psb_9k);
                        tabControl_calibration.TabPages.RemoveAt(temp_index);

                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_basic);
                        tabControl_calibration.TabPages.RemoveAt(temp_index);

                        // Both device10k panels follow enable_error_remote_mode, which only
                        // production mode sets, so they are shown and usable only there.
                        panel_device_10k_error_handle.Visible = enable_error_remote_mode;
                        panel_device_10k_error_handle.Enabled = enable_error_remote_mode;

                        panel_remote_output.Visible = enable_error_remote_mode;
                        panel_remote_output.Enabled = enable_error_remote_mode;
                        break;
                    //------------------------------------------------------------------------
                    case 3: // ps2000
                    //------------------------------------------------------------------------
                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_device_10k);
                        tabControl_calibration.TabPages.RemoveAt(temp_index);

                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_psb_9k);
                        tabControl_calibration.TabPages.RemoveAt(temp_index);

                        temp_index = tabControl_calibration.TabPages.IndexOf(tabPage_calibration_basic);
                        tabControl_calibration.TabPages.RemoveAt(temp_index);
                        break;
                    //------------------------------------------------------------------------
                    default:
                    //------------------------------------------------------------------------
                        Debug.WriteLine("### Calibration ### calibration_init_ui_by_device_type() calibration_model error!");
                        break;
                    //------------------------------------------------------------------------
                }

                // The sizes are captured after all model-specific removals, so the stored defaults
                // belong to the form as the user will see it.
                calibration_winform_height_default = this.Height;
                calibration_winform_width_default = this.Width;
                calibration_tabPage_height_default = tabControl_calibration.Size.Height;
                calibration_tabPage_width_default = tabControl_calibration.Size.Width;

                // BSMOD - [PSB_neg] - select different panel_set_actual
                panel_set_actual_psb.Visible = calibration_psb_negative_support;
                panel_set_actual_psb.Enabled = calibration_psb_negative_support;
                panel_set_actual.Visible = !calibration_psb_negative_support;
                panel_set_actual.Enabled = !calibration_psb_negative_support;

                //------------------------------------------------------------------------
                // FIX UPDATE - HIDE MEASURE TABS
                //------------------------------------------------------------------------
                if (!GlobalVar.boolDemoMode || !GlobalVar.update_production_mode)
                {
                    if (tabControl_calibration.TabPages.Contains(tabPage_calibration_analog))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_calibration_analog);
                    }

                    if (tabControl_calibration.TabPages.Contains(tabPage_variant_data))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_variant_data);
                    }

                    if (tabControl_calibration.TabPages.Contains(tabPage_debug))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_debug);
                    }

                    if (tabControl_calibration.TabPages.Contains(tabPage_setup))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_setup);
                    }

                    if (tabControl_calibration.TabPages.Contains(tabPage_state))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_state);
                    }

                    if (tabControl_calibration.TabPages.Contains(tabPage_Com))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_Com);
                    }
                }

                //FIX117, back to first tag page
                tabControl_calibration.SelectedIndex = 0;
                
                //------------------------------------------------------------------------
                // add device model type to device10k big instruction group box
                //------------------------------------------------------------------------
                String str = groupBox_device_10k_instruction.Text;
                // Appends the model type to whatever the title currently is, so every call adds
                // another suffix in brackets.
                groupBox_device_10k_instruction.Text = str + " (" + calibration_device_10k_model_type_string + ")";
            }
            catch
            {
                // A failure leaves the form partly set up: steps before the throw stay done and
                // later ones never run.
                Debug.WriteLine("### Calibration ### calibration_init_ui_by_device_type() exception!");
            }
        }

        //============================================================================
        private void calibration_set_register_support_flags()
        //============================================================================
        {
            try
            {
                // Reads the support flags for device_index once and copies all 14 into fields,
                // then mirrors them into control enable states. If the read throws, no field
                // changes. If a control assignment throws, the fields are already updated but
                // later controls keep their old state.
                CalibSupportFlag support_flag_struct = GlobalVar.mDeviceInfo.calib_get_support_struct(device_index);
                calibration_reg_support_710 = support_flag_struct.addr_710;
                calibration_reg_support_715 = support_flag_struct.addr_715;
                calibration_reg_support_720 = support_flag_struct.addr_720;
                calibration_reg_support_725 = support_flag_struct.addr_725;
                calibration_reg_support_730 = support_flag_struct.addr_730;
                calibration_reg_support_735 = support_flag_struct.addr_735;
                calibration_reg_support_740 = support_flag_struct.addr_740;
                calibration_reg_support_775 = support_flag_struct.addr_775;
                calibration_reg_support_776 = support_flag_struct.addr_776;
                calibration_reg_support_781 = support_flag_struct.addr_781;
                calibration_reg_support_786 = support_flag_struct.addr_786;
                calibration_reg_support_788 = support_flag_struct.addr_788;
                calibration_reg_support_793 = support_flag_struct.addr_793;
                calibration_reg_support_798 = support_flag_struct.addr_798;

                // Eleven of the flags each enable one panel.
                panel_current_monitor.Enabled = calibration_reg_support_710;
                panel_voltage_monitor.Enabled = calibration_reg_support_715;
                panel_voltage_monitor_se.Enabled = calibration_reg_support_720;
                panel_current_select.Enabled = calibration_reg_support_725;
                panel_voltage_select.Enabled = calibration_reg_support_730;
                panel_voltage_select_se.Enabled = calibration_reg_support_735;
                panel_power_select.Enabled = calibration_reg_support_740;
                panel_actual_current_dc.Enabled = calibration_reg_support_776;
                panel_preset_current_dc.Enabled = calibration_reg_support_781;
                panel_c_control_supply.Enabled = calibration_reg_support_788;
                panel_c_control_sink.Enabled = calibration_reg_support_793;

                // Registers 775, 786 and 798 each enable a single text box instead of a panel.
                textBox_calib_775.Enabled = calibration_reg_support_775;
                textBox_calib_786.Enabled = calibration_reg_support_786;
                textBox_calib_798.Enabled = calibration_reg_support_798;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_set_register_support_flags() exception!");
            }
        }
        
        //============================================================================
        private void calibration_refresh_value_text()
        //============================================================================
        {
            try
            {
                // Actual values refresh on every call. Presets follow only when remote is off, or
                // once after a left/right change on class id 24.
                calibration_refresh_actual_value_text();
                
                //----------------------------------------------------------------
                // refresh preset value only if remote is off,
                // use actual value as preset value the case remote is ON, otherwise the
                // numericUpDown won't have value to show
                //----------------------------------------------------------------
                if (!calibration_remote_on)
                {
                    calibration_refresh_preset_value_text();
                }
                else
                {
                    // With remote on, presets are normally left alone so the device does not
                    // overwrite values being typed into the fields. Class id 24 is the exception
                    // after a left/right output switch.
                    if (24 == calibration_class_id)
                    {
                        // update preset value while output left/right selection change
                        if (calibration_output_left_right_change)
                        {
                            // The flag is cleared before the refresh, so this update runs once per
                            // switch even if the refresh fails.
                            calibration_output_left_right_change = false;
                            calibration_refresh_preset_value_text();
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_refresh_value_text() exception!");
            }
        }
        
        //============================================================================
        private void calibration_refresh_value_text_without_checking_remote()
        //============================================================================
        {
            // Has no try/catch because both callees catch their own exceptions. Unlike
            // calibration_refresh_value_text, this overwrites presets even while remote is on.
            calibration_refresh_actual_value_text();
            calibration_refresh_preset_value_text();
        }
        
        //============================================================================
        private void calibration_refresh_actual_value_text()
        //============================================================================
        {
            try
            {
                // BSMOD - [PSB_neg] - fill in different actual value
                if (calibration_psb_negative_support)
                {
                    // Voltage uses the same getter in both branches. Only current and power use
                    // the PSB-specific getters.
                    labActualVoltage_psb.Text = GlobalVar.get_actual_voltage_string(device_index);
                    labActualCurrent_psb.Text = GlobalVar.get_actual_current_psb_string(device_index);
                    labActualPower_psb.Text = GlobalVar.get_actual_power_psb_string(device_index);
                }
                else
                {
                    labActualVoltage.Text = GlobalVar.get_actual_voltage_string(device_index);
                    labActualCurrent.Text = GlobalVar.get_actual_current_string(device_index);
                    labActualPower.Text = GlobalVar.get_actual_power_string(device_index);
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_refresh_actual_value_text() exception!");
            }
        }
        
        //============================================================================
        private void fg_numericupdown_event_disable()
        //============================================================================
        {
            try
            {
                if (calibration_psb_negative_support)
                {
                    // Removing with a fresh delegate works because delegate equality compares
                    // target and method, so it matches the one added in
                    // fg_numericupdown_event_enable. Removing a handler that is not attached does
                    // nothing. The set is chosen by calibration_psb_negative_support, so that flag
                    // must not change between disable and enable, or the other set gets touched.
                    numericUpDown_preset_voltage_psb.ValueChanged -= new System.EventHandler(numericUpDown_preset_voltage_psb_ValueChanged);
                    numericUpDown_preset_current_psb_source.ValueChanged -= new System.EventHandler(numericUpDown_preset_current_psb_source_ValueChanged);
                    numericUpDown_preset_current_psb_sink.ValueChanged -= new System.EventHandler(numericUpDown_preset_current_psb_sink_ValueChanged);
                    numericUpDown_preset_power_psb_source.ValueChanged -= new System.EventHandler(numericUpDown_preset_power_psb_source_ValueChanged);
                    numericUpDown_preset_power_psb_sink.ValueChanged -= new System.EventHandler(numericUpDown_preset_power_psb_sink_ValueChanged);
                }
                else
                {
                    numericUpDown_preset_voltage.ValueChanged -= new System.EventHandler(numericUpDown_preset_voltage_ValueChanged);
                    numericUpDown_preset_current.ValueChanged -= new System.EventHandler(numericUpDown_preset_current_ValueChanged);
                    numericUpDown_preset_power.ValueChanged -= new System.EventHandler(numericUpDown_preset_power_ValueChanged);
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### fg_numericupdown_event_disable() exception!");
            }
        }
        
        //============================================================================
        private void fg_numericupdown_event_enable()
        //============================================================================
        {
            try
            {
                if (calibration_psb_negative_support)
                {
                    // Each call adds one subscription per control. Calling enable twice without a
                    // disable in between attaches a handler twice, and it then runs twice for
                    // every value change.
                    numericUpDown_preset_voltage_psb.ValueChanged += new System.EventHandler(numericUpDown_preset_voltage_psb_ValueChanged);
                    numericUpDown_preset_current_psb_source.ValueChanged += new System.EventHandler(numericUpDown_preset_current_psb_source_ValueChanged);
                    numericUpDown_preset_current_psb_sink.ValueChanged += new System.EventHandler(numericUpDown_preset_current_psb_sink_ValueChanged);
                    numericUpDown_preset_power_psb_source.ValueChanged += new System.EventHandler(numericUpDown_preset_power_psb_source_ValueChanged);
                    numericUpDown_preset_power_psb_sink.ValueChanged += new System.EventHandler(numericUpDown_preset_power_psb_sink_ValueChanged);
                }
                else
                {
                    numericUpDown_preset_voltage.ValueChanged += new System.EventHandler(numericUpDown_preset_voltage_ValueChanged);
                    numericUpDown_preset_current.ValueChanged += new System.EventHandler(numericUpDown_preset_current_ValueChanged);
                    numericUpDown_preset_power.ValueChanged += new System.EventHandler(numericUpDown_preset_power_ValueChanged);
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### fg_numericupdown_event_enable() exception!");
            }
        }
        
        //============================================================================
        private void calibration_refresh_preset_value_text()
        //============================================================================
        {
            // Handlers are detached before the writes below, so setting Value from the device does
            // not fire ValueChanged and is not handled as user input. They are reattached
            // afterwards.
            try
            {
                // disable event handler to avoid race condition
                // while user input preset value
                fg_numericupdown_event_disable();

                // BSMOD - [PSB] - fill in different preset value
                if (calibration_psb_negative_support)
                {
                    // Setting a Value outside the control's Minimum to Maximum range throws
                    // ArgumentOutOfRangeException. Casting a NaN or infinite float to decimal
                    // throws OverflowException. Either one stops the writes midway, leaving
                    // earlier fields updated and later ones stale.
                    numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);

                    // current, set source/ sink twice
                    numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                    // Source and sink current come from separate getters, and so do source and
                    // sink power below.
                    numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);

                    numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                    numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                }
                else
                {
                    numericUpDown_preset_voltage.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                    numericUpDown_preset_current.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                    numericUpDown_preset_power.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                }

                // enable event handler to avoid race condition
                // while user input preset value
                fg_numericupdown_event_enable();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_refresh_preset_value_text() exception!");
                // Reattaching here stops the handlers from staying detached after a failed write.
                // Disable and enable choose their set by the same flag, so the pair stays
                // balanced.
                fg_numericupdown_event_enable(); // just fill it back
            }
        }
        
        //============================================================================
        private void calibration_set_input_mode_by_remote_and_status()
        //============================================================================
        {
            try
            {
                // Fields are editable only with remote on and no calibration running. For example,
                // remote on while running gives false, so all presets go read-only.
                Boolean enable = calibration_remote_on && !calibration_running;

                // BSMOD - [PSB_neg] - fill in different panel_set_actual
                button_remote.Enabled = !calibration_running;

                Color blue = Color.FromArgb(0, 77, 163);
                Color red  = Color.FromArgb(197, 0, 0);
                Color green = Color.FromArgb(0, 190, 66);
                Color fore = Color.White;
                
                // Read-only fields keep their blue, red or green background with white text.
                // Editable ones switch to a white background with black text, so the color alone
                // shows whether typing is possible.
                if (enable)
                {
                    blue = Color.White;
                    red  = Color.White;
                    green = Color.White;
                    fore = Color.Black;
                }
                
                if (calibration_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.ReadOnly = !enable;
                    numericUpDown_preset_current_psb_source.ReadOnly = !enable;
                    numericUpDown_preset_current_psb_sink.ReadOnly = !enable;
                    numericUpDown_preset_power_psb_source.ReadOnly = !enable;
                    numericUpDown_preset_power_psb_sink.ReadOnly = !enable;

                    // Controls[0] of a NumericUpDown is its spin-button part, so the arrows are
                    // shown only while editable. The control is then hidden and shown again so it
                    // redraws with the change.
                    numericUpDown_preset_voltage_psb.Controls[0].Visible = enable;
                    numericUpDown_preset_voltage_psb.Visible = false;
                    numericUpDown_preset_voltage_psb.Visible = true;

                    numericUpDown_preset_current_psb_source.Controls[0].Visible = enable;
                    numericUpDown_preset_current_psb_source.Visible = false;
                    numericUpDown_preset_current_psb_source.Visible = true;

                    numericUpDown_preset_current_psb_sink.Controls[0].Visible = enable;
                    numericUpDown_preset_current_psb_sink.Visible = false;
                    numericUpDown_preset_current_psb_sink.Visible = true;

                    numericUpDown_preset_power_psb_source.Controls[0].Visible = enable;
                    numericUpDown_preset_power_psb_source.Visible = false;
                    numericUpDown_preset_power_psb_source.Visible = true;

                    numericUpDown_preset_power_psb_sink.Controls[0].Visible = enable;
                    numericUpDown_preset_power_psb_sink.Visible = false;
                    numericUpDown_preset_power_psb_sink.Visible = true;

                    // The current source and sink fields share red, and the power source and sink
                    // fields share green.
                    numericUpDown_preset_voltage_psb.BackColor = blue;
                    numericUpDown_preset_current_psb_source.BackColor = red;
                    numericUpDown_preset_current_psb_sink.BackColor = red;
                    numericUpDown_preset_power_psb_source.BackColor = green;
                    numericUpDown_preset_power_psb_sink.BackColor = green;

                    numericUpDown_preset_voltage_psb.ForeColor = fore;
                    numericUpDown_preset_current_psb_source.ForeColor = fore;
                    numericUpDown_preset_current_psb_sink.ForeColor = fore;
                    numericUpDown_preset_power_psb_source.ForeColor = fore;
                    numericUpDown_preset_power_psb_sink.ForeColor = fore;
                }
                else
                {
                    numericUpDown_preset_voltage.ReadOnly = !enable;
                    numericUpDown_preset_current.ReadOnly = !enable;
                    numericUpDown_preset_power.ReadOnly = !enable;

                    // Same spin-button and redraw handling as the PSB set above, for the three
                    // single-direction fields.
                    numericUpDown_preset_voltage.Controls[0].Visible = enable;
                    numericUpDown_preset_voltage.Visible = false;
                    numericUpDown_preset_voltage.Visible = true;

                    numericUpDown_preset_current.Controls[0].Visible = enable;
                    numericUpDown_preset_current.Visible = false;
                    numericUpDown_preset_current.Visible = true;

                    numericUpDown_preset_power.Controls[0].Visible = enable;
                    numericUpDown_preset_power.Visible = false;
                    numericUpDown_preset_power.Visible = true;

                    numericUpDown_preset_voltage.BackColor = blue;
                    numericUpDown_preset_current.BackColor = red;
                    numericUpDown_preset_power.BackColor = green;

                    numericUpDown_preset_voltage.ForeColor = fore;
                    numericUpDown_preset_current.ForeColor = fore;
                    // The class id call after this block runs last. For class ids 24 and 16,
                    // anything it sets on the power field replaces the read-only state and colors
                    // set here.
                    numericUpDown_preset_power.ForeColor = fore;

                    // workaround for PS2000 bidirectional neg power display issue. 
                    // change colors to inactive, 
                    // so even if the value remains its last value, the user will not be able to see it
                    if (24 == calibration_class_id || 16 == calibration_class_id) // el3000 single direction
                        set_preset_power_as_remote_off_for_ps2000();
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_set_input_mode_by_remote_and_status() exception!");
            }
        }
        
        //============================================================================
        private void calibration_refresh_ui_by_status()
        //============================================================================
        {
            try
            {
                // The LED and on/off text are set first from the device mode, then the mode, error
                // and access labels.
                show_on_off_with_led();

                label_Mode.Text = GlobalVar.get_device_mode(device_index);
                label_Error.Text = GlobalVar.get_device_error(device_index);

                // The access mode is stored in a field and also drives the remote button state
                // below.
                calibration_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                label_Access.Text = GlobalVar.get_access_string(calibration_accessMode);

                // calibration_remote_on is refreshed here. calibration_refresh_value_text and
                // calibration_set_input_mode_by_remote_and_status read this field, so they see the
                // state from the last run of this method.
                calibration_remote_on = GlobalVar.get_remote_on(device_index);

                // The button names the action it will take, so with remote on it shows the remote
                // off text.
                if (calibration_remote_on)
                    button_remote.Text = GlobalVar.language_terminal_remote_off;
                else
                    button_remote.Text = GlobalVar.language_terminal_remote_on;

                // Access mode 1 disables the remote button. Any other value enables it, even
                // during a run, replacing what calibration_set_input_mode_by_remote_and_status set
                // if this runs after it.
                if (calibration_accessMode == 1)
                    button_remote.Enabled = false;
                else
                    button_remote.Enabled = true;

                // The on/off button and both LED pictures can be used only while remote is on.
                button_OnOff.Enabled = calibration_remote_on;
                pictureBox_on_green.Enabled = calibration_remote_on;
                pictureBox_off_red.Enabled = calibration_remote_on;

                // Presets are rewritten from the device here even with remote on, unlike the
                // periodic calibration_refresh_value_text.
                calibration_refresh_value_text_without_checking_remote();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_refresh_ui_by_status() exception!");
            }
        }

        //============================================================================
        private void show_on_off_with_led()
        //============================================================================
        {
            try
            {
                // Both LEDs are made visible again, undoing show_ack_alarm_without_led.
                pictureBox_on_green.Visible = true;
                pictureBox_off_red.Visible = true;

                Boolean on_off_status = true;
                int device_mode = GlobalVar.mDeviceInfo.getDeviceMode(device_index);

                // Modes 0 to 3 count as on and mode 4 as off. Any other value logs and keeps the
                // default true, so an invalid mode is shown as on.
                switch (device_mode)
                {
                    //------------------------------------------------------------------------
                    case 0: // DEVICE_MODE_CV
                    case 1: // DEVICE_MODE_CC
                    case 2: // DEVICE_MODE_CP
                    case 3: // DEVICE_MODE_CR
                    //------------------------------------------------------------------------
                        on_off_status = true;
                        break;
                    //------------------------------------------------------------------------
                    case 4: // DEVICE_MODE_OFF
                    //------------------------------------------------------------------------
                        on_off_status = false;
                        break;
                    //------------------------------------------------------------------------
                    default:
                    //------------------------------------------------------------------------
                        // DEVICE_MODE_INVALID = 5
                        Debug.WriteLine("### Calibration ### show_on_off_with_led() device_mode error!");
                        break;
                    //------------------------------------------------------------------------
                }
                
                // The button text names the action, so a device that is on shows the off label.
                // Only one LED gets a colored icon and the other gets the white one.
                if (on_off_status)
                {
                    button_OnOff.Text = GlobalVar.language_general_off;
                    pictureBox_off_red.Image = Easy_Power.Properties.Resources.White1_Light_Icon;
                    pictureBox_on_green.Image = Easy_Power.Properties.Resources.Green_Light_Icon;
                }
                else
                {
                    button_OnOff.Text = GlobalVar.language_general_on;
                    pictureBox_off_red.Image = Easy_Power.Properties.Resources.Red_Light_Icon;
                    pictureBox_on_green.Image = Easy_Power.Properties.Resources.White1_Light_Icon;
                }

                // Outside production mode this re-enables the tab control that
                // show_ack_alarm_without_led disables. In production mode the tab control's state
                // is left as it is.
                if (!GlobalVar.update_production_mode)
                    tabControl_calibration.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### show_on_off_with_led() exception!");
            }
        }

        //============================================================================
        private void show_ack_alarm_without_led()
        //============================================================================
        {
            try
            {
                // Turns the on/off button into an acknowledge button and hides both LEDs until
                // show_on_off_with_led shows them again.
                button_OnOff.Text = GlobalVar.language_terminal_ack_alarm;
                pictureBox_on_green.Visible = false;
                pictureBox_off_red.Visible = false;
                
                // Outside production mode the tabs are locked until the alarm is cleared. During a
                // running calibration a modal box then asks the user to acknowledge, and it blocks
                // until closed.
                if (!GlobalVar.update_production_mode)
                    tabControl_calibration.Enabled = false;

                // Update possble running message
                if(calibration_running)
                    MessageBox.Show(GlobalVar.language_calib_please_click_ack_alarm);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### show_ack_alarm_without_led() exception!");
            }
        }
        #endregion
    }
}
