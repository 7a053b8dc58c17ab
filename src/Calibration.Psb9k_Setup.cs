/*
 * Runs a multi-step vendor calibration of a psb9k device through register writes. There are eleven
 * calibration types, selected by calibration_psb9k_type_index (0 to 10). Starting a run or
 * selecting a type calls calibration_psb9k_initial_setup, which sets the headline, two mode fields
 * and device registers for that type. It then calls
 * calibration_psb9k_set_device_to_default_calib_data, which presets the five-word calibration
 * block for the type, so default writes always land after the setup writes. The visible controls
 * come from the shared type and step indices and the last button event, and the plus handlers step
 * a per-type offset by calibration_psb9k_scaler_step_size and write it to two calibration slots.
 * Every method catches all exceptions and logs a debug line, so a failed device call leaves the
 * form in whatever state it had reached.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        //*******************************************************************
        // psb9k vendor calibration
        private void calibration_psb9k_initial_setup_for_imon_null_8()
        {
            // Prepares type index 7: switches output off, enters config mode, clears registers 498
            // to 502, presets two calibration blocks and the imon null offset, then resets the
            // stepping state. In the write_single_register calls the value comes first and the
            // register address second.
            bool result = true;

            UInt16 calib_data_addr = 0;

            try
            {
                GlobalVar.send_output_command(device_index, 0x0000);                  // remote off without ack
                GlobalVar.set_config_mode(device_index, true);
                // The setup methods for types 8, 9 and 10 load these same five addresses 498 to
                // 502 with their own values, so each of those types starts from a fixed set rather
                // than what the previous type left.
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(500));  // write 0 to calibrationdata
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(501));  // write 0 to calibrationdata
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(502));  // write 0 to calibrationdata
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(499));   // write 0 to calibrationdata
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(498)); // write 0 to calibrationdata

                // initialize the offset, multiplier and divisor
                calib_data_addr = 776;    // offset iset external
                // Block at 776: slots 777 and 778 get offset 0, and 779 and 780 both get 32768, so
                // the multiplier and divider quotient is 32768 / 32768 = 1. The base word 776
                // itself is not written here.
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));          // preset offset
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));          // preset offset
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));    // preset divider
                // initialize the offset, multiplier and divisor
                calib_data_addr = 710;    // offset cc from ui
                // Same layout for block 710: 711 and 712 are zeroed and 713 and 714 get 32768,
                // while 710 itself keeps its previous value.
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));          // preset offset
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));          // preset offset
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));   // preset divider
                // initialize the offset of cmon cc using the calibration eeprom field EEPROM_IMON_CC_HW_OFFSET
                calib_data_addr = 786;    // address of parameter  hwOffset
                // Address 786 is written directly, not as base plus n. The same 32500 is stored in
                // calibration_psb9k_imon_null_offset below, so the form's copy and the device
                // value start equal.
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, calib_data_addr, (Int16)(32500));   // preset imon null offset

                // force the step size to 1lsb
                calibration_psb9k_scaler_step_size = 1;
                // The step size, offset field and step index are set only after all device writes
                // succeed. An exception in any write skips them, leaving the previous step size,
                // offset and index in place.
                calibration_psb9k_imon_null_offset = 32500;
                calibration_psb9k_step_index = 0;
                // The label shows the localized step word, a space and the index, so after this
                // reset it ends in 0.
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_imon_null_8() exception!");
            }
        }

        private void calibration_psb9k_initial_setup_for_cmon_ps_9()
        {
            // Prepares type index 8: switches output on, loads registers 498 to 502 with fixed
            // patterns and resets the step index. Unlike type 7 it does not call set_config_mode
            // and does not reset calibration_psb9k_scaler_step_size.
            bool result = true;

            try
            {
                GlobalVar.send_output_command(device_index, 0xFF00);                  // remote on without ack
                result = GlobalVar.write_single_register(device_index, 0xCCCC, (UInt16)(500));  // write calibrationdata max
                result = GlobalVar.write_single_register(device_index, 0x020C, (UInt16)(501));  // write calibrationdata max
                result = GlobalVar.write_single_register(device_index, 0xCCCC, (UInt16)(502));  // write calibrationdata max
                result = GlobalVar.write_single_register(device_index, 0xD0D4, (UInt16)(499));  // write calibrationdata max
                result = GlobalVar.write_single_register(device_index, 0xCCCC, (UInt16)(498));  // write calibrationdata max
                // Only the step index resets here. The scaler combo box also leaves the step size
                // alone for type 8, so it keeps whatever value the previous type used.
                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                result = GlobalVar.write_single_register(device_index, 0x020C, (UInt16)(501));  // write calibrationdata max
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_cmon_ps_9() exception!");
            }
        }

        private void calibration_psb9k_initial_setup_for_cmon_el_10()
        {
            // Prepares type index 9: output on, config mode, registers loaded, step index reset.
            // Register 499 is written twice, first with 0 and then, after the label refresh, with
            // 0x020C, so 0x020C is the value it keeps.
            bool result = true;

            try
            {
                // Output is switched on before set_config_mode here, the reverse of the type 7
                // setup, which turns output off first.
                GlobalVar.send_output_command(device_index, 0xFF00);                  // remote on without ack
                GlobalVar.set_config_mode(device_index, true);
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(500));  // write 0 to calibrationdata
                result = GlobalVar.write_single_register(device_index, 0xCCCC, (UInt16)(501));         // write calibrationdata max
                result = GlobalVar.write_single_register(device_index, 0xCCCC, (UInt16)(502));       // write calibrationdata max
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(499));     // write 0 to calibrationdata
                result = GlobalVar.write_single_register(device_index, 0xCCCC, (UInt16)(498));        // write calibrationdata max
                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                result = GlobalVar.write_single_register(device_index, 0x020C, (UInt16)(499));  // write calibrationdata max
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_cmon_el_10() exception!");
            }
        }

        private void calibration_psb9k_initial_setup_for_psel_11()
        {
            // Prepares type index 10: config mode, register loads, alarm acknowledge and output
            // on, then the stepping state reset. All register writes come before the output
            // commands, so the output is enabled with these values already in place.
            bool result = true;

            try
            {
                GlobalVar.set_config_mode(device_index, true);
                result = GlobalVar.write_single_register(device_index, 0xCCCC, (UInt16)(500));    // write calibrationdata max
                result = GlobalVar.write_single_register(device_index, 0xD0D4, (UInt16)(501));    // write calibrationdata max
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(502));  // write 0 to calibrationdata
                result = GlobalVar.write_single_register(device_index, 0xD0D4, (UInt16)(499)); // write calibrationdata max

                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(498));  // write 0 to calibrationdata

                GlobalVar.send_ack_alarm_command(device_index, 0xFF00);              // remote on with ack   
                GlobalVar.send_output_command(device_index, 0xFF00);                  // remote on without ack

                // force the step size to 1lsb
                calibration_psb9k_scaler_step_size = 1;
                // The offset starts at 500 and the step size at 1 whatever the scaler box shows.
                // Picking a scaler entry afterwards replaces the step size with 1, 10 or 100 for
                // this type.
                calibration_psb9k_psel_offset = 500;
                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_psel_11() exception!");
            }
        }

        private bool calibration_psb9k_initial_setup()
        {
            // Picks the per-type setup from calibration_psb9k_type_index and sets the headline
            // text plus calibration_device_calib_V_A_W and calibration_device_calib_preset_actual.
            // It returns false only when a voltage setup (types 1 to 4) reports failure or an
            // exception is thrown. An unknown index is logged and still returns true.
            bool result = true;

            try
            {
                // V_A_W is 0 for types 1 to 4, 2 for type 10 and 1 for all others (0 and 5 to 9).
                // preset_actual is 1 only for types 7, 8 and 9.
                switch (calibration_psb9k_type_index)
                {
                    case 0:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type1;
                        calibration_device_calib_V_A_W = 1;
                        calibration_device_calib_preset_actual = 0;
                        calibration_psb9k_initial_setup_for_Cal_I_Zero_PWM_1();
                        break;
                    case 1:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type2;
                        calibration_device_calib_V_A_W = 0;
                        calibration_device_calib_preset_actual = 0;
                        // On failure the method returns at once, but the headline and the two mode
                        // fields set just above keep their new values.
                        result = calibration_psb9k_initial_setup_for_vmon_2();
                        if (!result) return (false); 
                        break;
                    case 2:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type3;
                        calibration_device_calib_V_A_W = 0;
                        calibration_device_calib_preset_actual = 0;
                        result = calibration_psb9k_initial_setup_for_vmon_sense_3();
                        if (!result) return (false);
                        break;
                    case 3:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type4;
                        calibration_device_calib_V_A_W = 0;
                        calibration_device_calib_preset_actual = 0;
                        result = calibration_psb9k_initial_setup_for_vsel_4();
                        if (!result) return (false); 
                        break;
                    case 4:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type5;
                        calibration_device_calib_V_A_W = 0;
                        calibration_device_calib_preset_actual = 0;
                        result = calibration_psb9k_initial_setup_for_vsel_sense_5();
                        if (!result) return (false); 
                        break;
                    case 5:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type6;
                        calibration_device_calib_V_A_W = 1;
                        calibration_device_calib_preset_actual = 0;
                        calibration_psb9k_initial_setup_for_csel_ps_6();
                        break;
                    case 6:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type7;
                        calibration_device_calib_V_A_W = 1;
                        calibration_device_calib_preset_actual = 0;
                        calibration_psb9k_initial_setup_for_csel_el_7();
                        break;
                    case 7:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type8;
                        calibration_device_calib_V_A_W = 1;
                        calibration_device_calib_preset_actual = 1;
                        calibration_psb9k_initial_setup_for_imon_null_8();
                        break;
                    case 8:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type9;
                        calibration_device_calib_V_A_W = 1;
                        calibration_device_calib_preset_actual = 1;
                        calibration_psb9k_initial_setup_for_cmon_ps_9();
                        break;
                    case 9:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type10;
                        calibration_device_calib_V_A_W = 1;
                        calibration_device_calib_preset_actual = 1;
                        calibration_psb9k_initial_setup_for_cmon_el_10();
                        break;
                    case 10:
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type11;
                        calibration_device_calib_V_A_W = 2;
                        calibration_device_calib_preset_actual = 0;
                        calibration_psb9k_initial_setup_for_psel_11();
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup() type error!");
                        break;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup() exception!");
                return false;
            }
        }

        private void calibration_psb9k_set_device_to_default_calib_data()
        {
            // Writes the five-word default block for the current type: the base gets 0, base+1 and
            // base+2 get the offset preset, and base+3 and base+4 get 32768. Types 0 and 7 write
            // nothing, so for type 7 the presets from
            // calibration_psb9k_initial_setup_for_imon_null_8 remain as they are.
            UInt16 calib_data_addr = 0;

            try
            {
                switch (calibration_psb9k_type_index)
                {
                    case 0:
                        break;
                    case 1:
                        // The two voltage monitor blocks (715 and 720) preset both offsets to
                        // -2500, while every other block uses 0. For example, block 715 ends as
                        // 715=0, 716=-2500, 717=-2500, 718=32768, 719=32768.
                        calib_data_addr = 715;  // vmon
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, calib_data_addr, (UInt16)(0));          // preset divider always 1:1
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(-2500));     // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(-2500));     // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));    // preset divider
                        break;
                    case 2:
                        calib_data_addr = 720;  // vmon sense
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, calib_data_addr, (UInt16)(0));          // preset divider 1:1
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(-2500));     // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(-2500));     // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));    // preset divider
                        break;
                    case 3:
                        calib_data_addr = 730;  // vsel 
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, calib_data_addr, (UInt16)(0));          // preset divider 1:1
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));    // preset divider
                        break;
                    case 4:
                        calib_data_addr = 735;      // vsel sense
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, calib_data_addr, (UInt16)(0));          // preset divider 1:1
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));    // preset divider
                        break;
                    case 5:
                        calib_data_addr = 725;  // iset ps
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, calib_data_addr, (UInt16)(0));          // preset divider 1:1
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));    // preset divider
                        break;
                    case 6:
                        calib_data_addr = 781;  // iset ac
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, calib_data_addr, (UInt16)(0));          // preset divider 1:1
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));    // preset divider
                        break;
                    case 7:
                        break;
                    case 8:
                        // Type 8 resets block 710 including its base word 710, which the type 7
                        // setup leaves untouched.
                        calib_data_addr = 710;  // offset cc from ui,
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, calib_data_addr, (UInt16)(0));          // preset divider 1:1
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));   // preset divider
                        break;
                    case 9:
                        calib_data_addr = 776;  // ch_cc max current limit
                        // Type 9 writes the base 776 with the Int16 writer, while the other cases
                        // use the UInt16 writer for the base; both store 0. Slots 777 to 780 of
                        // this block are also preset by the type 7 setup.
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, calib_data_addr, (Int16)(0));            // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));          // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));          // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));      // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));      // preset divider
                        break;
                    case 10:
                        // Block 740 follows the same base-plus-four layout, with both offsets at 0
                        // and multiplier and divider at 32768.
                        calib_data_addr = 740;   // load
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, calib_data_addr, (UInt16)(0));          // preset divider
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 1), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(calib_data_addr + 2), (Int16)(0));        // preset offset
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 3), (UInt16)(32768));    // predet multiplier
                        GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(calib_data_addr + 4), (UInt16)(32768));    // preset divider
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_psb9k_set_device_to_default_calib_data() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_set_device_to_default_calib_data() exception!");
            }
        }

        private void calibration_psb9k_show_hide_enter_plus_minus()
        {
            // Both panels start hidden and the actual value starts shown, and each case only turns
            // something on. For example, type 3 at step 1 shows plus/minus and hides the actual
            // value, and at step 3 shows enter/measure. At step 0 every type hides both panels.
            bool enter_enabled_visible = false;
            bool plus_minus_enabled_visible = false;
            bool act_value_visible = true;

            try
            {
                switch (calibration_psb9k_type_index)
                {
                    case 0:
                        // Type 0 shows the plus/minus panel only at step 2. There, as with types 3
                        // to 6 at step 1, it hides the actual value, so the adjust label switches
                        // to the multimeter text.
                        if (2 == calibration_psb9k_step_index) { plus_minus_enabled_visible = true; act_value_visible = false; }
                        break;
                    case 1:
                    case 2:
                        if (1 == calibration_psb9k_step_index) plus_minus_enabled_visible = true;
                        else if ((calibration_psb9k_step_index >= 2) && (calibration_psb9k_step_index <= 3)) enter_enabled_visible = true; 
                        break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        if (1 == calibration_psb9k_step_index) { plus_minus_enabled_visible = true; act_value_visible = false; }
                        else if ((calibration_psb9k_step_index >= 2) && (calibration_psb9k_step_index <= 4)) enter_enabled_visible = true;
                        break;
                    case 7:
                        if (1 == calibration_psb9k_step_index) plus_minus_enabled_visible = true; 
                        break;
                    case 8:
                    case 9:
                        if ((calibration_psb9k_step_index >= 1) && (calibration_psb9k_step_index <= 2)) enter_enabled_visible = true;
                        break;
                    case 10:
                        if (1 == calibration_psb9k_step_index) plus_minus_enabled_visible = true;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_psb9k_show_hide_enter_plus_minus() type error!");
                        break;
                }

                // Enabled and Visible come from the same flag, so a hidden panel is also disabled.
                panel_psb9k_plus_minus.Enabled = plus_minus_enabled_visible;
                panel_psb9k_plus_minus.Visible = plus_minus_enabled_visible;
                panel_psb9k_enter_measure.Enabled = enter_enabled_visible;
                panel_psb9k_enter_measure.Visible = enter_enabled_visible;
                label_psb9k_actual.Visible = act_value_visible;
                label_psb9k_actual_value.Visible = act_value_visible;
                // The adjust label follows act_value_visible. The measured-value box is cleared on
                // every call, so text typed during one step is not carried into the next.
                if (act_value_visible) label_psb9k_adjust.Text = GlobalVar.language_calib_psb9k_adjust_actual_value;
                else label_psb9k_adjust.Text = GlobalVar.language_calib_psb9k_adjust_multimeter_value;
                textBox_psb9k_measured_value.Text = "";
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_show_hide_enter_plus_minus() exception!");
            }
        }

        private void calibration_psb9k_enable_buttons(int event_type)           // 0-Start, 1-Stop, 2-Next, 3-Save
        {
            // Event 0 (start) and event 2 (next) both enable Next and Stop, 1 (stop) enables only
            // Start, and 3 (save) enables Start and Save. Any other code logs and leaves all four
            // disabled, because the flags start false.
            bool start_enabled = false;
            bool stop_enabled = false;
            bool next_enabled = false;
            bool save_enabled = false;

            try
            {
                switch (event_type)
                {
                    case 0:
                    case 2:         // next
                        next_enabled = true;
                        stop_enabled = true;
                        break;
                    case 1:
                        start_enabled = true;
                        break;
                    case 3:         // save
                        start_enabled = true;
                        save_enabled = true;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_psb9k_enable_buttons() event type error!");
                        break;
                }

                // All four buttons are assigned on every call, so no enabled state carries over
                // from an earlier event.
                button_psb9k_start.Enabled = start_enabled;
                button_psb9k_stop.Enabled = stop_enabled;
                button_psb9k_next.Enabled = next_enabled;
                button_psb9k_save.Enabled = save_enabled;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_enable_buttons() exception!");
            }
        }

        private void calibration_psb9k_start_set_instruction()
        {
            // Loads the step-1 instruction for the current type into the rich text box: index n
            // maps to calibration_instruct_psb9k_type{n+1}_step1, so index 4 gives the type5 text.
            // An unknown index logs and clears the box, because info stays empty.
            string info = "";

            try
            {
                switch (calibration_psb9k_type_index)
                {
                    case 0:
                        info = calibration_instruct_psb9k_type1_step1;
                        break;
                    case 1:
                        info = calibration_instruct_psb9k_type2_step1;
                        break;
                    case 2:
                        info = calibration_instruct_psb9k_type3_step1;
                        break;
                    case 3:
                        info = calibration_instruct_psb9k_type4_step1;
                        break;
                    case 4:
                        info = calibration_instruct_psb9k_type5_step1;
                        break;
                    case 5:
                        info = calibration_instruct_psb9k_type6_step1;
                        break;
                    case 6:
                        info = calibration_instruct_psb9k_type7_step1;
                        break;
                    case 7:
                        info = calibration_instruct_psb9k_type8_step1;
                        break;
                    case 8:
                        info = calibration_instruct_psb9k_type9_step1;
                        break;
                    case 9:
                        info = calibration_instruct_psb9k_type10_step1;
                        break;
                    case 10:
                        info = calibration_instruct_psb9k_type11_step1;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_psb9k_start_set_instruction() type error!");
                        break;
                }

                richTextBox_psb9k_instruction.Text = info;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_start_set_instruction() exception!");
            }
        }

        private bool calibration_psb9k_start_new_type()        // on select
        {
            // Runs on type selection: setup first, then the defaults. The defaults are skipped
            // when setup returns false, so a failed voltage setup leaves that type's calibration
            // block unchanged. Unlike the start button, it does not touch the step index, panels,
            // buttons or instruction text.
            bool result = true;

            try
            {
                result = calibration_psb9k_initial_setup();
                if (!result) return (false);
                calibration_psb9k_set_device_to_default_calib_data();

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_start_new_type() exception!");
                return false;
            }
        }

        private void button_psb9k_start_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing changes unless calibration_remote_on_with_error_message succeeds. The
                // type becomes 2 when GlobalVar.calib_psb9k_voltage_sense_only is set and 0
                // otherwise. The rest follows the same setup-then-defaults order as
                // calibration_psb9k_start_new_type, followed by the UI refresh.
                bool result = true;

                result = calibration_remote_on_with_error_message();
                if (!result) return;

                if(GlobalVar.calib_psb9k_voltage_sense_only) calibration_psb9k_type_index = 2;      // sense voltage
                else calibration_psb9k_type_index = 0;

                // The step index is reset before setup, so the panel choice below starts from step
                // 0 unless the setup changes it.
                calibration_psb9k_step_index = 0;

                result = calibration_psb9k_initial_setup();
                if (!result) return;
                calibration_psb9k_set_device_to_default_calib_data();

                calibration_psb9k_show_hide_enter_plus_minus();
                calibration_psb9k_enable_buttons(0);         // start
                calibration_psb9k_start_set_instruction();
                // calibration_running is set only after setup and the UI updates succeed, so an
                // early return leaves it as it was. The sleep_with_doevent pause comes before the
                // preset value text is refreshed.
                calibration_running = true;
                GlobalVar.sleep_with_doevent(100, 50);
                calibration_refresh_preset_value_text();
            }
            catch 
            {
                Debug.WriteLine("### Calibration ### button_psb9k_start_Click() exception!");
            }
        }

        private void button_psb9k_stop_Click(object sender, EventArgs e)
        {
            // Only DialogResult.No aborts; any other dialog result continues with the stop
            // sequence.
            try
            {
                mMessageOkCancal = new MessageOkCancal(GlobalVar.language_calib_stop_confirmation);
                DialogResult myres = mMessageOkCancal.ShowDialog();
                if (myres == DialogResult.No) return;

                bool result = calibration_remote_on_with_error_message();
                if (!result) return;
                // Output off and the clearing of registers 500 and 501 happen only after the
                // remote check passes. If the check fails, the method returns with
                // calibration_running still as it was.
                GlobalVar.send_output_command(device_index, 0x0000);              // remote off without ack
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(500));    // preset value
                result = GlobalVar.write_single_register(device_index, (UInt16)(0), (UInt16)(501));    // preset value
                // Type and step are reset as in the start handler, but setup and default writes
                // are not rerun. The headline and the mode fields therefore keep the values of the
                // last type used.
                if (GlobalVar.calib_psb9k_voltage_sense_only) calibration_psb9k_type_index = 2;      // sense voltage
                else calibration_psb9k_type_index = 0;
                calibration_psb9k_step_index = 0;

                calibration_psb9k_show_hide_enter_plus_minus();
                calibration_psb9k_enable_buttons(1);         // stop
                calibration_set_initial_instruction();
                calibration_running = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_psb9k_stop_Click() exception!");
            }
        }

        private void comboBox_psb9k_scaler_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns before the try while calibration_first_timer_tick is set, so selections made
            // then do not change the step size. Scaler index 0, 1 and 2 map to 100/1000/10000 for
            // type 0, 1/5/10 for types 1 and 2, 10/50/100 for types 3 to 6, 1/10/50 for type 7 and
            // 1/10/100 for type 10. For example, type 4 with index 1 gives 50.
            if (calibration_first_timer_tick) return;

            try
            {
                switch (calibration_psb9k_type_index)
                {
                    case 0:
                        if(comboBox_psb9k_scaler.SelectedIndex == 0) calibration_psb9k_scaler_step_size = 100;
                        else if(1 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 1000;
                        else if(2 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 10000;
                        break;
                    case 1:
                    case 2:
                        if(comboBox_psb9k_scaler.SelectedIndex == 0) calibration_psb9k_scaler_step_size = 1;
                        else if(1 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 5;
                        else if(2 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 10;
                        break;
                    case 3:
                    case 4:
                        if(comboBox_psb9k_scaler.SelectedIndex == 0) calibration_psb9k_scaler_step_size = 10;
                        else if(1 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 50;
                        else if(2 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 100;
                        break;
                    case 5:
                    case 6:
                        if(comboBox_psb9k_scaler.SelectedIndex == 0) calibration_psb9k_scaler_step_size = 10;
                        else if(1 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 50;
                        else if (2 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 100;
                        break;
                    case 7:
                        if (comboBox_psb9k_scaler.SelectedIndex == 0) calibration_psb9k_scaler_step_size = 1;
                        else if (1 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 10;
                        else if (2 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 50;
                        break;
                    // An index outside 0 to 2, including -1 when nothing is selected, leaves the
                    // step size unchanged, and so do types 8 and 9.
                    case 8:
                    case 9:
                        // only one value
                        break;
                    case 10:
                        if (comboBox_psb9k_scaler.SelectedIndex == 0) calibration_psb9k_scaler_step_size = 1;
                        else if (1 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 10;
                        else if (2 == comboBox_psb9k_scaler.SelectedIndex) calibration_psb9k_scaler_step_size = 100;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### comboBox_psb9k_scaler_SelectedIndexChanged() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### comboBox_psb9k_scaler_SelectedIndexChanged() exception!");
            }
        }

        //*******************************************************************
        // psb9k plus handler
        private void calibration_psb9k_plus_handler_for_Cal_I_Zero_PWM_1()
        {
            // Type 0 plus: steps calibration_psb9k_zero_current_offset by the step size and writes
            // it straight to register 775 through write_single_register, not through the
            // calibration data writer. If the range check against 0 to 65535 fails, the offset is
            // pinned to 65535. Example: offset 1000 with step 100 and a passing check gives 1100.
            bool result = true;
            try
            {
                // 775 Input offset
                result = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_zero_current_offset, (int)(calibration_psb9k_scaler_step_size), 65535, 0);
                if (result) calibration_psb9k_zero_current_offset += (UInt16)(calibration_psb9k_scaler_step_size);
                else calibration_psb9k_zero_current_offset = 65535;
                result = GlobalVar.write_single_register(device_index, calibration_psb9k_zero_current_offset, (UInt16)(775));
                Debug.WriteLine("### Calibration ### Cal_I_Zero_PWM Plus: Set 0_CURRENT_SET_VALUE to {0}", calibration_psb9k_zero_current_offset);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_Cal_I_Zero_PWM_1() exception!");
            }
        }

        private void calibration_psb9k_plus_handler_for_vmon_2()
        {
            // Steps calibration_psb9k_vmon_offset and writes it to 716 and 717, the two offset
            // slots of block 715 that the defaults preset to -2500. If the field holds -2500 and
            // the step is 5, a passing check writes -2495 to both slots.
            try
            {
                // The bounds 32767 and -32768 are the Int16 range. On a failed check the offset is
                // set to 32767 instead of being left unchanged.
                bool result = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_vmon_offset, (int)(calibration_psb9k_scaler_step_size), 32767, -32768);
                if (result) calibration_psb9k_vmon_offset += (Int16)(calibration_psb9k_scaler_step_size);
                else calibration_psb9k_vmon_offset = 32767;
                Debug.WriteLine("### Calibration ### VMON Plus: calibration_psb9k_vmon_offset = {0}", calibration_psb9k_vmon_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(716), (Int16)(calibration_psb9k_vmon_offset));              // vmon            offset
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(717), (Int16)(calibration_psb9k_vmon_offset));              // vmon            offset
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_vmon_2() exception!");
            }
        }

        private void calibration_psb9k_plus_handler_for_vmon_sense_3()
        {
            // Uses the same calibration_psb9k_vmon_offset field as the type 1 handler, so it holds
            // whatever the last vmon step left. The value goes to 721 and 722, the offset slots of
            // block 720.
            try
            {
                bool result = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_vmon_offset, (int)(calibration_psb9k_scaler_step_size), 32767, -32768);
                if (result) calibration_psb9k_vmon_offset += (Int16)(calibration_psb9k_scaler_step_size);
                else calibration_psb9k_vmon_offset = 32767;
                Debug.WriteLine("### Calibration ### VMON_SENSE Plus: calibration_psb9k_vmon_sense_offset = {0}", calibration_psb9k_vmon_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(721), (Int16)(calibration_psb9k_vmon_offset));            // vmon            offset
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(722), (Int16)(calibration_psb9k_vmon_offset));            // vmon            offset
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_vmon_sense_3() exception!");
            }
        }

        private void calibration_psb9k_plus_handler_for_vsel_4()
        {
            // Steps calibration_psb9k_vsel_offset, shared with the vsel sense handler, into 731
            // and 732, the offset slots of block 730, which the defaults zero. From 0 with step
            // size 50 and a passing check, both slots get 50.
            try
            {
                bool result = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_vsel_offset, (int)(calibration_psb9k_scaler_step_size), 32767, -32768);
                if (result) calibration_psb9k_vsel_offset += (Int16)(calibration_psb9k_scaler_step_size);
                else calibration_psb9k_vsel_offset = 32767;
                Debug.WriteLine("### Calibration ### VSEL Plus: calibration_psb9k_vsel_offset = {0}", calibration_psb9k_vsel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(731), (Int16)(calibration_psb9k_vsel_offset));            // vsel            offset
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(732), (Int16)(calibration_psb9k_vsel_offset));            // vsel            offset
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_vsel_4() exception!");
            }
        }

        private void calibration_psb9k_plus_handler_for_vsel_sense_5()
        {
            // Same field as the type 3 handler, written to 736 and 737, the offset slots of block
            // 735.
            try
            {
                bool result = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_vsel_offset, (int)(calibration_psb9k_scaler_step_size), 32767, -32768);
                if (result) calibration_psb9k_vsel_offset += (Int16)(calibration_psb9k_scaler_step_size);
                else calibration_psb9k_vsel_offset = 32767;
                Debug.WriteLine("### Calibration ### VSEL_SENSE Plus: calibration_psb9k_vsel_offset = {0}", calibration_psb9k_vsel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(736), (Int16)(calibration_psb9k_vsel_offset));            // vsel           offset
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(737), (Int16)(calibration_psb9k_vsel_offset));            // vsel           offset
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_vsel_sense_5() exception!");
            }
        }

        private void calibration_psb9k_plus_handler_for_csel_ps_6()
        {
            // Steps calibration_psb9k_csel_offset into 726 and 727, the offset slots of block 725.
            // The field is shared with the type 6 handler below.
            try
            {
                bool result = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_csel_offset, (int)(calibration_psb9k_scaler_step_size), 32767, -32768);
                if (result) calibration_psb9k_csel_offset += (Int16)(calibration_psb9k_scaler_step_size);
                else calibration_psb9k_csel_offset = 32767;
                Debug.WriteLine("### Calibration ### CSEL_PS Plus: calibration_psb9k_csel_offset = {0}", calibration_psb9k_csel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(726), (Int16)(calibration_psb9k_csel_offset));            // csel           offset
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(727), (Int16)(calibration_psb9k_csel_offset));            // csel           offset
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_csel_ps_6() exception!");
            }
        }

        private void calibration_psb9k_plus_handler_for_csel_el_7()
        {
            // Same calibration_psb9k_csel_offset field as type 5, written to 782 and 783, the
            // offset slots of block 781 that the type 6 defaults set to 0.
            try
            {
                bool result = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_csel_offset, (int)(calibration_psb9k_scaler_step_size), 32767, -32768);
                if (result) calibration_psb9k_csel_offset += (Int16)(calibration_psb9k_scaler_step_size);
                else calibration_psb9k_csel_offset = 32767;
                Debug.WriteLine("### Calibration ### CSEL_EL Plus: calibration_psb9k_csel_offset = {0}", calibration_psb9k_csel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(782), (Int16)(calibration_psb9k_csel_offset));            // csel           offset
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(783), (Int16)(calibration_psb9k_csel_offset));            // csel           offset
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_csel_el_7() exception!");
            }
        }
    }
}
