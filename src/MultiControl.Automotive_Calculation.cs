/*
 * Turns the automotive setup chosen in the form into a sequence from EAPC_IVI.CalculateSequence,
 * copies that sequence into arrayAutoSetupStruct_U and shows it in the form's controls.
 * fg_auto_do_calculation drives the flow: it maps stored index codes to library enums, calculates
 * into fg_auto_dll_output, then uses the return code to pick the arbitrary or the manual reader.
 * After a successful read it refreshes the text boxes and range labels, pushes the settings to the
 * driver level and switches control states. Element 0 of arrayAutoSetupStruct_U holds both the
 * first segment and the sequence-wide fields (cycles, start/end number, selected number, maximum,
 * result type), so every method here reads those fields from index 0. The readers rely on
 * CalculateSequence having filled fg_auto_dll_output first, and the UI refresh relies on
 * sequence_number having been set by a reader or by the spinner.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ElektroAutomatik.EA10000;

namespace Easy_Power
{
    /// <summary>
    /// This class is multi subForm
    /// </summary>
    public partial class MultiControl : Form
    {
        #region Device Menu: Device Info

        #region Auto function
        /* General auto setting notice */
        // 1. all three voltage and current have equal time
        // 2. auto mode is only run in TRIGGERED mode so we don't send trace command

        private void numericUpDown_auto_sequence_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // after first time tick the numericUpDown_... ValueChanged will mask auto triggered changed
                if (multi_timer_first_tick) return;
                // The chosen segment number goes into element 0, which holds the sequence-wide
                // fields. It is pushed as SEQUENCE_NUM, and the refresh then shows segment number
                // minus one. The refresh also writes this same number back into the spinner.
                arrayAutoSetupStruct_U[0].sequence_number = (int)numericUpDown_auto_sequence.Value;
                /* Send Sequence Num Max */
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);
                /* Refresh UI */
                fg_auto_refresh_ui_setting();
            }
            catch
            {
                // Any exception is swallowed here. Debug.WriteLine only emits in DEBUG builds, so
                // a release build gives no sign of the failure.
                Debug.WriteLine("### Multi ### numericUpDown_auto_sequence_ValueChanged() exception!");
            }
        }
        #endregion
        #endregion

        #region Auto

        /// <summary>
        /// do auto calculation to fill all auto data struct
        /// </summary>
        private void fg_auto_do_calculation()
        {
            // Builds the calculation input from element 0's mode, test and range codes and runs
            // CalculateSequence. It then uses the result code either to show an error or to load
            // the returned sequence, refresh the UI and sync the driver. A fresh EAPC_IVI is made
            // on each call; the only state carried between calls is fg_auto_dll_input,
            // fg_auto_dll_output and the setup array.
            EAPC_IVI devAuto = new EAPC_IVI();
            try
            {
                #region Auto Mode
                // Codes are positional and not ordered by speed: 0 is Slow, 1 is Both, 2 is Fast.
                // An unknown code only logs, so Mode keeps whatever value it had from an earlier
                // calculation.
                switch (arrayAutoSetupStruct_U[0].auto_mode)
                {
                    case 0: { fg_auto_dll_input.Mode = AutomotiveMode.Slow; break; }
                    case 1: { fg_auto_dll_input.Mode = AutomotiveMode.Both; break; }
                    case 2: { fg_auto_dll_input.Mode = AutomotiveMode.Fast; break; }
                    default: { Debug.WriteLine("### Multi ### fg_auto_mode error!"); break; }
                }
                #endregion

                #region Auto Test
                // The stored test code is an index into this fixed list. For example, 3 selects
                // RippleVoltage and 38 selects UserSequenceWithoutOffset. A code outside 0–38 logs
                // and leaves Test at its previous value, so the calculation still runs with the
                // old test.
                switch (arrayAutoSetupStruct_U[0].auto_test)
                {
                    case 0: { fg_auto_dll_input.Test = AutomotiveTest.UserSequence; break; }
                    case 1: { fg_auto_dll_input.Test = AutomotiveTest.TransientOvershoot; break; }
                    case 2: { fg_auto_dll_input.Test = AutomotiveTest.TransientUndershoot; break; }
                    case 3: { fg_auto_dll_input.Test = AutomotiveTest.RippleVoltage; break; }
                    case 4: { fg_auto_dll_input.Test = AutomotiveTest.RippleVoltageWithDC; break; }
                    case 5: { fg_auto_dll_input.Test = AutomotiveTest.RippleCurrent; break; }
                    case 6: { fg_auto_dll_input.Test = AutomotiveTest.RippleCurrentWithDC; break; }
                    case 7: { fg_auto_dll_input.Test = AutomotiveTest.RapidDecreaseIncrease; break; }
                    case 8: { fg_auto_dll_input.Test = AutomotiveTest.GradualDecreaseIncrease; break; }
                    case 9: { fg_auto_dll_input.Test = AutomotiveTest.TimingCheck; break; }
                    case 10: { fg_auto_dll_input.Test = AutomotiveTest.ShortCircuit; break; }
                    case 11: { fg_auto_dll_input.Test = AutomotiveTest.LoadDump; break; }
                    case 12: { fg_auto_dll_input.Test = AutomotiveTest.Cranking; break; }
                    case 13: { fg_auto_dll_input.Test = AutomotiveTest.BetweenCranking; break; }
                    case 14: { fg_auto_dll_input.Test = AutomotiveTest.Testpulse1; break; }
                    case 15: { fg_auto_dll_input.Test = AutomotiveTest.Testpulse2; break; }
                    case 16: { fg_auto_dll_input.Test = AutomotiveTest.Testpulse3A; break; }
                    case 17: { fg_auto_dll_input.Test = AutomotiveTest.OverCurrentProtection; break; }
                    case 18: { fg_auto_dll_input.Test = AutomotiveTest.OverPowerProtection; break; }
                    case 19: { fg_auto_dll_input.Test = AutomotiveTest.OverTemperatureProtection; break; }
                    case 20: { fg_auto_dll_input.Test = AutomotiveTest.OscillationTest; break; }
                    case 21: { fg_auto_dll_input.Test = AutomotiveTest.PowerFail1; break; }
                    case 22: { fg_auto_dll_input.Test = AutomotiveTest.PowerFail2; break; }
                    case 23: { fg_auto_dll_input.Test = AutomotiveTest.PowerFail3; break; }
                    case 24: { fg_auto_dll_input.Test = AutomotiveTest.UndervoltageDetection; break; }
                    case 25: { fg_auto_dll_input.Test = AutomotiveTest.OvervoltageDetection; break; }
                    case 26: { fg_auto_dll_input.Test = AutomotiveTest.UndercurrentDetection; break; }
                    case 27: { fg_auto_dll_input.Test = AutomotiveTest.OvercurrentDetection; break; }
                    case 28: { fg_auto_dll_input.Test = AutomotiveTest.OverpowerDetection; break; }
                    case 29: { fg_auto_dll_input.Test = AutomotiveTest.Undervoltage; break; }
                    case 30: { fg_auto_dll_input.Test = AutomotiveTest.NormalVoltage; break; }
                    case 31: { fg_auto_dll_input.Test = AutomotiveTest.ConstantPowerOscillation; break; }
                    case 32: { fg_auto_dll_input.Test = AutomotiveTest.OscillationMinimumPower; break; }
                    case 33: { fg_auto_dll_input.Test = AutomotiveTest.Neutral; break; }
                    case 34: { fg_auto_dll_input.Test = AutomotiveTest.Overvoltage; break; }
                    case 35: { fg_auto_dll_input.Test = AutomotiveTest.UserDefinition; break; }
                    case 36: { fg_auto_dll_input.Test = AutomotiveTest.EDecreaseIncrease; break; }
                    case 37: { fg_auto_dll_input.Test = AutomotiveTest.EGradualDecreaseIncrease; break; }
                    case 38: { fg_auto_dll_input.Test = AutomotiveTest.UserSequenceWithoutOffset; break; }
                    default: { Debug.WriteLine("### Multi ### fg_auto_test error!"); break; }
                }
                #endregion

                #region Auto Range
                // Range codes are not in voltage order: 0→12, 1→24, 2→48, 3→20. As with mode and
                // test, an unknown code keeps the previous Range.
                switch (arrayAutoSetupStruct_U[0].auto_v_range)
                {
                    case 0: { fg_auto_dll_input.Range = LV123VoltageRange.Nominal12; break; }
                    case 1: { fg_auto_dll_input.Range = LV123VoltageRange.Nominal24; break; }
                    case 2: { fg_auto_dll_input.Range = LV123VoltageRange.Nominal48; break; }
                    case 3: { fg_auto_dll_input.Range = LV123VoltageRange.Nominal20; break; }
                    default: { Debug.WriteLine("### Multi ### fg_auto_voltage_range error!"); break; }
                }
                #endregion

                #region Calculation => RetString()
                // save the return type flag
                arrayAutoSetupStruct_U[0].auto_seq_type = (int)devAuto.CalculateSequence(
                                                          ref fg_auto_dll_output,
                                                          ref fg_auto_dll_input,
                                                          false);
                // CalculateSequence fills fg_auto_dll_output through its ref parameter. Its return
                // value, cast to int, is kept in element 0's auto_seq_type.
                // fg_auto_disable_items_for_manual_mode reads it after this method, and the
                // AUTO_SEQ_TYPE sync sends it on.
                String message_str = "";
                // shoot marks the error codes 0–4. The matching text is shown once after the
                // switch, and the driver sync is then skipped.
                bool shoot = false;
                // Starts true, so a code that reaches the default branch (including 5, which has
                // no case) is neither reported nor read, yet still leads to the driver sync below.
                bool result_is_sequence = true;

                // Codes 0–4 are failures reported by the library, 6 is a calculated arbitrary
                // sequence and 7 is a manual user sequence.
                switch (arrayAutoSetupStruct_U[0].auto_seq_type)
                {
                    // 0. CalculationError
                    case 0:
                        {
                            Debug.WriteLine("### Multi ### fg_auto_result CalculationError!");
                            message_str = "Automotive calculation error!";
                            shoot = true;
                            break;
                        }
                    // 1. UnknowMode
                    case 1:
                        {
                            Debug.WriteLine("### Multi ### fg_auto_result UnknowMode!");
                            message_str = "Automotive unknown mode!";
                            shoot = true;
                            break;
                        }
                    // 2. UnknownTest
                    case 2:
                        {
                            Debug.WriteLine("### Multi ### fg_auto_result UnknownTest!");
                            message_str = "Automotive unknown test!";
                            shoot = true;
                            break;
                        }
                    // 3. MethodFault
                    case 3:
                        {
                            Debug.WriteLine("### Multi ### fg_auto_result MethodFault!");
                            message_str = "Automotive method error!";
                            shoot = true;
                            break;
                        }
                    // 4. UnknownRange
                    case 4:
                        {
                            Debug.WriteLine("### Multi ### fg_auto_result UnknownRange!");
                            message_str = "Automotive unknown range!";
                            shoot = true;
                            break;
                        }
                    // 6. ReturnArbitrarySequence
                    case 6:
                        {
                            Debug.WriteLine("### Multi ### fg_auto_result ReturnArbitrarySequence");

                            // Max 100=0;0-99
                            numericUpDown_auto_sequence.Maximum = 99;
                            // The reader returns false when a segment voltage is over the limit or
                            // when an exception occurs. In either case the text boxes are not
                            // refreshed, and result_is_sequence blocks the sync below.
                            result_is_sequence = fg_auto_read_arbitrary_to_data_struct();
                            // The refresh reads sequence_number, which the reader has just set
                            // from the library output, so the spinner lands on the last returned
                            // segment.
                            if (result_is_sequence) fg_auto_refresh_ui_setting();

                            break;
                        }
                    // 7. ReturnManualSequence
                    case 7:
                        {
                            Debug.WriteLine("### Multi ### fg_auto_result ReturnManualSequence");

                            // Manual sequences may use up to 4000 points, matching the 4000
                            // entries that fg_auto_clear_parameter_data_struct resets.
                            numericUpDown_auto_sequence.Maximum = 4000;
                            result_is_sequence = fg_auto_read_manual_to_data_struct();
                            if (result_is_sequence) fg_auto_refresh_ui_setting();
                            
                            break;
                        }
                    default:
                        {
                            Debug.WriteLine("### Multi ### fg_auto_result error!");
                            break;
                        }
                }

                // On an error the message box is modal, so the control update below waits until
                // the user closes it.
                if (shoot) MessageBox.Show(message_str);                
                else
                {
                    // Sync runs only for a non-error code whose read did not fail. An over-limit
                    // sequence is therefore never pushed to the driver level.
                    if (result_is_sequence)fg_auto_sync_settings_to_driver_level();
                }
                // This runs on both error and success paths. After an error, auto_seq_type holds
                // 0–4, which selects the calculation layout, not the manual one.
                fg_auto_disable_items_for_manual_mode();
                #endregion

                // Dropping the reference is all this does; EAPC_IVI is not disposed here.
                devAuto = null;
            }
            catch
            {
                // On an exception, controls are left as they were and no message is shown to the
                // user.
                Debug.WriteLine("### Multi ### fg_auto_do_calculation() exception!");
                devAuto = null;
            }
        }


        /// <summary>
        /// Toggles control states from the last result code. Code 7 (manual user sequence) locks
        /// the AC, end-DC, frequency and phase boxes and disables download and upload, but enables
        /// the start image. Any other code, including error codes, does the reverse. The start-DC,
        /// time, cycles and sequence range boxes are not touched here.
        /// </summary>
        private void fg_auto_disable_items_for_manual_mode()
        {
            try
            {
                if (7 == arrayAutoSetupStruct_U[0].auto_seq_type)
                {
                    // Manual Mode
                    button_auto_download.Enabled = false;
                    button_auto_upload.Enabled = false;

                    // Multi-User Sequence can trigger now
                    pictureBox_auto_start.Enabled = true;
                    // The green play image pairs with Enabled = true, just as the grey image below
                    // pairs with Enabled = false, so the picture shows whether a start is
                    // possible.
                    pictureBox_auto_start.Image = Properties.Resources.button_play_light_green_x48;
                    
                    // Setting of Multi-User Sequence
                    textBox_auto_end_dc.ReadOnly = true;
                    
                    textBox_auto_start_ac.ReadOnly = true;
                    textBox_auto_end_ac.ReadOnly = true;

                    textBox_auto_start_freq.ReadOnly = true;
                    textBox_auto_end_freq.ReadOnly = true;

                    textBox_auto_phase.ReadOnly = true;

                    button_auto_download.Enabled = false;
                }
                else
                {
                    // Calculation Mode
                    button_auto_download.Enabled = true;
                    // Upload is enabled here again after the reader may have set it. This method
                    // runs last in fg_auto_do_calculation, so this value is the one that stays.
                    button_auto_upload.Enabled = true;

                    // Multi-Sequence cannot trigger now
                    pictureBox_auto_start.Enabled = false;
                    pictureBox_auto_start.Image = Properties.Resources.button_play_grey_x48;

                    // Setting of Multi-Sequence
                    textBox_auto_end_dc.ReadOnly = false;

                    textBox_auto_start_ac.ReadOnly = false;
                    textBox_auto_end_ac.ReadOnly = false;

                    textBox_auto_start_freq.ReadOnly = false;
                    textBox_auto_end_freq.ReadOnly = false;

                    textBox_auto_phase.ReadOnly = false;

                    button_auto_download.Enabled = true;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_disable_items_for_manual_mode() exception!");
            }
        }

        /// <summary>
        /// Pushes six settings to the driver level in a fixed order: the five sequence-wide values
        /// from element 0 first, then the whole struct last. The calls share one try, so an
        /// exception in one call skips all later ones.
        /// </summary>
        private void fg_auto_sync_settings_to_driver_level()
        {
            try
            {
                // These 6 items are sent to driver level
                // SequenceNumber
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);
                // SequenceCycles
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.CYCLES);
                // SequenceStart
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
                // SequenceEnd
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
                // SequenceTestType
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.AUTO_SEQ_TYPE);
                // align struct
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.WHOLE_STRUCT);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_sync_settings_to_driver_level() exception!");
            }
        }

        /// <summary>
        /// Copies one segment and the sequence-wide fields into the text boxes. The segment shown
        /// is sequence_number minus one, with a number below 1 treated as 1. For example, a number
        /// of 0 shows index 0 and a number of 5 shows index 4. No upper bound is checked, so an
        /// index past the array throws and leaves the remaining boxes unchanged.
        /// </summary>
        private void fg_auto_refresh_ui_setting()
        {
            try
            {
                // shorten the code to have simple code
                Int32 sequence_num = arrayAutoSetupStruct_U[0].sequence_number;
                if (sequence_num < 1) sequence_num = 1;
                Int32 index = sequence_num - 1;

                // Assigning a Value above the spinner's Maximum throws
                // ArgumentOutOfRangeException. The catch below then stops the rest of the refresh.
                numericUpDown_auto_sequence.Value = (decimal)sequence_num;

                // Amplitude and offset text uses fg_auto_output_type and multi_nominal to choose
                // the number of decimal places. Frequency and phase below use plain ToString.
                String str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, multi_nominal,
                    arrayAutoSetupStruct_U[index].startAmplitude);
                textBox_auto_start_ac.Text = str;

                str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, multi_nominal,
                    arrayAutoSetupStruct_U[index].endAmplitude);
                textBox_auto_end_ac.Text = str;

                str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, multi_nominal,
                    arrayAutoSetupStruct_U[index].startOffset);
                textBox_auto_start_dc.Text = str;

                str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, multi_nominal,
                    arrayAutoSetupStruct_U[index].endOffset);
                textBox_auto_end_dc.Text = str;

                textBox_auto_start_freq.Text = arrayAutoSetupStruct_U[index].startFrequency.ToString();
                textBox_auto_end_freq.Text = arrayAutoSetupStruct_U[index].endFrequency.ToString();

                textBox_auto_phase.Text = arrayAutoSetupStruct_U[index].phase.ToString();

                String str_time = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time,
                    arrayAutoSetupStruct_U[index].time, 0f);
                // Time is held in seconds after the readers divide the library's milliseconds by
                // 1000.
                textBox_auto_time.Text = str_time;

                // Cycles and the start/end numbers come from element 0 regardless of which segment
                // is shown.
                textBox_auto_cycles.Text = arrayAutoSetupStruct_U[0].cycles.ToString();

                textBox_auto_start_seq.Text = arrayAutoSetupStruct_U[0].start_sequence_num.ToString();
                textBox_auto_end_seq.Text = arrayAutoSetupStruct_U[0].end_sequence_num.ToString();

                // Range labels depend on the offsets and amplitudes just shown, so they are
                // rebuilt after them. Max time is refreshed last.
                fg_auto_range_refresh();
                fg_show_max_time();
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_refresh_setting_with_data_struct() exception!");
            }

        }

        /// <summary>
        /// Builds the allowed-range labels for the shown segment from multi_nominal and that
        /// segment's offsets and amplitudes. The unit text written first is replaced by the range
        /// text on the normal path; it stays only if an exception stops the method partway.
        /// </summary>
        private void fg_auto_range_refresh()
        {
            try
            {
                // shorten the code to have simple code
                String str = "";
                float v_half = 0.0f;

                #region Basic Range Info
                // Only Voltage
                str = GlobalVar.language_general_v;

                label_auto_start_ac_range.Text = str;
                label_auto_end_ac_range.Text = str;

                label_auto_start_dc_range.Text = str;
                label_auto_end_dc_range.Text = str;
                #endregion

                #region Additional Range
                // half range
                v_half = multi_nominal / 2.0f;

                // temporary store
                float start_ac_limit_high = 0.0f;
                float end_ac_limit_high = 0.0f;

                float start_dc_limit_low = 0.0f;
                float start_dc_limit_high = 0.0f;

                float end_dc_limit_low = 0.0f;
                float end_dc_limit_high = 0.0f;

                float temp = 0.0f;

                Int32 sequence_num = arrayAutoSetupStruct_U[0].sequence_number;
                if (sequence_num < 1) sequence_num = 1;
                Int32 index = sequence_num - 1;

                // The AC upper limit is the headroom left above the offset, capped at half the
                // nominal. With a nominal of 60: offset 40 gives 20, which is below 30, so the
                // label reads (0 - 20). Offset 10 gives 50, which is capped to 30.
                temp = multi_nominal - arrayAutoSetupStruct_U[index].startOffset;
                if (temp >= v_half) start_ac_limit_high = v_half;
                else start_ac_limit_high = temp;

                temp = multi_nominal - arrayAutoSetupStruct_U[index].endOffset;
                if (temp >= v_half) end_ac_limit_high = v_half;
                else end_ac_limit_high = temp;

                // The DC range runs from the amplitude up to nominal minus the amplitude. For
                // example, amplitude 5 with a nominal of 60 gives (5 - 55), which keeps offset ±
                // amplitude within 0..nominal.
                start_dc_limit_low = arrayAutoSetupStruct_U[index].startAmplitude;
                start_dc_limit_high = multi_nominal - arrayAutoSetupStruct_U[index].startAmplitude;

                end_dc_limit_low = arrayAutoSetupStruct_U[index].endAmplitude;
                end_dc_limit_high = multi_nominal - arrayAutoSetupStruct_U[index].endAmplitude;

                // An offset above the nominal makes the headroom negative. For example, offset 70
                // with nominal 60 gives -10, which is shown as 0.
                if (start_ac_limit_high < 0.0f)
                {
                    Debug.WriteLine("### Multi ### fg_auto_range_refresh() start_ac_limit_high < 0 !");
                    start_ac_limit_high = 0.0f;
                }
                if (end_ac_limit_high < 0.0f)
                {
                    Debug.WriteLine("### Multi ### fg_auto_range_refresh() end_ac_limit_high < 0 !");
                    end_ac_limit_high = 0.0f;
                }

                // ToString uses the current culture, so the decimal separator in the labels
                // follows the system locale.
                label_auto_start_ac_range.Text = "(0 - " + start_ac_limit_high.ToString() + ")";

                label_auto_end_ac_range.Text = "(0 - " + end_ac_limit_high.ToString() + ")";

                label_auto_start_dc_range.Text = "(" + start_dc_limit_low.ToString() + " - " +
                    start_dc_limit_high.ToString() + ")";

                label_auto_end_dc_range.Text = "(" + end_dc_limit_low.ToString() + " - " +
                    end_dc_limit_high.ToString() + ")";
                #endregion
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_range_refresh() exception!");
            }
        }

        /// <summary>
        /// read data from arbitrary calculation result to fill auto setup struct
        /// </summary>
        /// <returns>true if all voltages are within nominal</returns>
        private bool fg_auto_read_arbitrary_to_data_struct()
        {
            try
            {
                // Copies a calculated arbitrary sequence from fg_auto_dll_output into
                // arrayAutoSetupStruct_U and checks each segment against
                // multi_nominal_voltage_102. It returns true only if every start and end sum is
                // within that limit and no exception occurred.
                float abc_added_v = 0.0f;
                float def_added_v = 0.0f;

                // The flag is reset first so that a previous calculation's over-limit result does
                // not block this one.
                fg_auto_voltage_greater_than_nominal = false;

                // Read Beginning Data (all data included in dll_setup)
                arrayAutoSetupStruct_U[0].cycles = (int)fg_auto_dll_output.SequenceCycles;
                arrayAutoSetupStruct_U[0].start_sequence_num = (int)fg_auto_dll_output.SequenceStart;
                arrayAutoSetupStruct_U[0].end_sequence_num = (int)fg_auto_dll_output.SequenceEnd;
                // sequence_number is set to the count, so the UI later shows the last segment. The
                // same count becomes the maximum below, which is sent before any segment data.
                arrayAutoSetupStruct_U[0].sequence_number = (int)fg_auto_dll_output.SequenceNumber;

                // get maximum first
                arrayAutoSetupStruct_U[0].sequence_number_max = (int)fg_auto_dll_output.SequenceNumber;
                // set max
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM_MAX);

                // A count of 0 is treated as 1, so the loop still reads element 0 of the library's
                // Sequence. If Sequence is shorter than the count, the index throws and this
                // method returns false.
                Int32 sequence_num = (int)fg_auto_dll_output.SequenceNumber;
                if (sequence_num < 1) sequence_num = 1;
                Int32 index = sequence_num - 1;

                arrayAutoSetupStruct_U[index].startAmplitude = (float)fg_auto_dll_output.Sequence[index].StartAmplitude;
                arrayAutoSetupStruct_U[index].startOffset = (float)fg_auto_dll_output.Sequence[index].StartOffset;
                arrayAutoSetupStruct_U[index].startFrequency = (float)fg_auto_dll_output.Sequence[index].StartFrequency;

                arrayAutoSetupStruct_U[index].endAmplitude = (float)fg_auto_dll_output.Sequence[index].EndAmplitude;
                arrayAutoSetupStruct_U[index].endOffset = (float)fg_auto_dll_output.Sequence[index].EndOffset;
                arrayAutoSetupStruct_U[index].endFrequency = (float)fg_auto_dll_output.Sequence[index].EndFrequency;

                // For example, 250 ms from the library becomes 0.25 here.
                arrayAutoSetupStruct_U[index].time = (float)fg_auto_dll_output.Sequence[index].Time / 1000.0f;

                // convert UInt16 to Int32
                arrayAutoSetupStruct_U[index].phase = (int)fg_auto_dll_output.Sequence[index].Phase;

                // parameter_data_clear
                fg_auto_clear_parameter_data_struct();

                // Refresh Parameter Data from 0 to sequence_num - 1
                for (int count = 0; count < sequence_num; count++)
                {
                    // read the sequence
                    arrayAutoSetupStruct_U[count].startAmplitude = (float)fg_auto_dll_output.Sequence[count].StartAmplitude;
                    // Each segment is copied field by field. This happens after the full clear, so
                    // entries beyond the count stay at their cleared defaults.
                    arrayAutoSetupStruct_U[count].startOffset = (float)fg_auto_dll_output.Sequence[count].StartOffset;
                    arrayAutoSetupStruct_U[count].startFrequency = (float)fg_auto_dll_output.Sequence[count].StartFrequency;

                    arrayAutoSetupStruct_U[count].endAmplitude = (float)fg_auto_dll_output.Sequence[count].EndAmplitude;
                    arrayAutoSetupStruct_U[count].endOffset = (float)fg_auto_dll_output.Sequence[count].EndOffset;
                    arrayAutoSetupStruct_U[count].endFrequency = (float)fg_auto_dll_output.Sequence[count].EndFrequency;

                    // SDK dimension is ms, dimension here is second
                    arrayAutoSetupStruct_U[count].time = (float)fg_auto_dll_output.Sequence[count].Time / 1000.0f;

                    // convert UInt16 to Int32
                    arrayAutoSetupStruct_U[count].phase = (int)fg_auto_dll_output.Sequence[count].Phase;


                    // startAmplitude + startOffset
                    abc_added_v = arrayAutoSetupStruct_U[count].startAmplitude + 
                                  arrayAutoSetupStruct_U[count].startOffset;

                    // endAmplitude + endOffset
                    def_added_v = arrayAutoSetupStruct_U[count].endAmplitude +
                                  arrayAutoSetupStruct_U[count].endOffset;

                    // any voltage out of nominal ?
                    if ((abc_added_v > multi_nominal_voltage_102) ||
                        (def_added_v > multi_nominal_voltage_102))
                    {
                        // A segment fails if amplitude plus offset exceeds the limit at either its
                        // start or its end. For example, amplitude 2 with offset 13.5 is checked
                        // as 15.5. One failing segment marks the whole sequence.
                        fg_auto_voltage_greater_than_nominal = true;
                    }
                }

                // alert Voltage out of Nominal
                if (fg_auto_voltage_greater_than_nominal)
                {
                    // reset setup setting
                    fg_auto_reset_setup_setting();

                    // alert
                    MessageBox.Show(GlobalVar.language_multi_automotive_calculation_out_of_range);
                    // On failure the setup is reset and the user is alerted. Upload is not changed
                    // on this path, and the caller skips both the refresh and the sync.
                    return false;
                }

                // upload enabled by voltages lower than nominal
                button_auto_upload.Enabled = !fg_auto_voltage_greater_than_nominal;

                // The flag is known to be false by this point, so upload has just been enabled.
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_read_arbitrary_to_data_struct() exception!");
                return false;
            }
        }

        /// <summary>
        /// read data from manual calculation result to fill auto setup struct in V
        /// </summary>
        /// <returns>true if all voltages are within nominal</returns>
        private bool fg_auto_read_manual_to_data_struct()
        {
            // Converts the manual user-sequence points in fg_auto_dll_output into flat segments in
            // arrayAutoSetupStruct_U. Each point has amplitude and frequency 0, equal start and
            // end offset, and time in seconds. Only the offset is checked against
            // multi_nominal_voltage_102. Unlike the arbitrary reader, an over-limit result here
            // shows a message without resetting the setup.
            try
            {
                float abc_added_v = 0.0f;

                fg_auto_voltage_greater_than_nominal = false;

                // Read Beginning Data
                arrayAutoSetupStruct_U[0].cycles = (int)fg_auto_dll_output.SequenceCycles;
                // A manual sequence always runs from point 1 to the last returned point.
                // UserSequenceCount fills the end number, the selected number and the maximum.
                arrayAutoSetupStruct_U[0].start_sequence_num = 1;
                arrayAutoSetupStruct_U[0].end_sequence_num = (int)fg_auto_dll_output.UserSequenceCount;
                // see comments below
                arrayAutoSetupStruct_U[0].sequence_number = (int)fg_auto_dll_output.UserSequenceCount;


                // get maximum UserSequenceCount first
                arrayAutoSetupStruct_U[0].sequence_number_max = (int)fg_auto_dll_output.UserSequenceCount;
                // set max
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM_MAX);

                // get graph max
                fg_auto_user_seq_count = (int)fg_auto_dll_output.UserSequenceCount;
                // fg_auto_user_seq_count is a form field, not a local. It keeps this count, raised
                // to at least 1, after the method returns.
                if (fg_auto_user_seq_count < 1) fg_auto_user_seq_count = 1;
                Int32 index = fg_auto_user_seq_count - 1;

                // User Sequence parameters of automotive
                arrayAutoSetupStruct_U[index].startAmplitude = 0.0f;
                arrayAutoSetupStruct_U[index].startOffset = (float)fg_auto_dll_output.UserSequence[index].PointValue;
                arrayAutoSetupStruct_U[index].startFrequency = 0.0f;

                arrayAutoSetupStruct_U[index].endAmplitude = 0.0f;
                arrayAutoSetupStruct_U[index].endOffset = (float)fg_auto_dll_output.UserSequence[index].PointValue;
                arrayAutoSetupStruct_U[index].endFrequency = 0.0f;

                // driver layer dimension millisecond must be set back to dimension second
                arrayAutoSetupStruct_U[index].time = (float)fg_auto_dll_output.UserSequence[index].PointTime / 1000.0f;

                arrayAutoSetupStruct_U[index].phase = 0;

                // parameter_data_clear
                fg_auto_clear_parameter_data_struct();


                //  I recored biggest value here, in fact, it does not matter,
                //  because DLL is required to return sequence number is
                //  same as requested number!!!

                // Refresh Parameter Data from 0 to sequence_num - 1
                for (int count = 0; count < fg_auto_user_seq_count; count++)
                {
                    // read the sequence
                    arrayAutoSetupStruct_U[count].startAmplitude = 0.0f;
                    // A point becomes a constant level: start and end offset both take PointValue.
                    // For example, PointValue 12 and PointTime 500 give a 12 V flat segment
                    // lasting 0.5 s.
                    arrayAutoSetupStruct_U[count].startOffset = (float)fg_auto_dll_output.UserSequence[count].PointValue;
                    arrayAutoSetupStruct_U[count].startFrequency = 0.0f;

                    arrayAutoSetupStruct_U[count].endAmplitude = 0.0f;
                    arrayAutoSetupStruct_U[count].endOffset = (float)fg_auto_dll_output.UserSequence[count].PointValue;
                    arrayAutoSetupStruct_U[count].endFrequency = 0.0f;

                    // driver layer dimension millisecond must be set back to dimension second
                    arrayAutoSetupStruct_U[count].time = (float)fg_auto_dll_output.UserSequence[count].PointTime / 1000.0f;

                    // Phase is fixed at 0 because a constant segment has no waveform to shift.
                    arrayAutoSetupStruct_U[count].phase = 0;

                    // here we actually check StartOffset of UserSequence
                    abc_added_v = arrayAutoSetupStruct_U[count].startOffset;

                    // voltage out fo nominal ?
                    if (abc_added_v > multi_nominal_voltage_102)
                        fg_auto_voltage_greater_than_nominal = true;
                }

                // alert Voltage out of Nominal for	'user  increment' 'user  decrement'
                if (fg_auto_voltage_greater_than_nominal)
                {
                    // This path returns false without calling fg_auto_reset_setup_setting, so the
                    // copied points stay in the array.
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                // upload enabled by voltages lower than nominal
                button_auto_upload.Enabled = !fg_auto_voltage_greater_than_nominal;

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_read_manual_to_data_struct() exception!");
                return false;
            }
        }

        /// <summary>
        /// Resets the first 4000 entries of arrayAutoSetupStruct_U to zero levels, with time set to
        /// fg_minimum_time_ms and phase 0. The sequence-wide fields in element 0 are not touched.
        /// If the array is shorter than 4000, the exception is caught after the entries before it
        /// have been cleared.
        /// </summary>
        private void fg_auto_clear_parameter_data_struct()
        {
            try
            {
                for (int count = 0; count < 4000; count++)
                {
                    arrayAutoSetupStruct_U[count].startAmplitude = 0.0f;
                    arrayAutoSetupStruct_U[count].startOffset = 0.0f;
                    arrayAutoSetupStruct_U[count].startFrequency = 0.0f;
                    arrayAutoSetupStruct_U[count].endAmplitude = 0.0f;
                    arrayAutoSetupStruct_U[count].endOffset = 0.0f;
                    arrayAutoSetupStruct_U[count].endFrequency = 0.0f;
                    arrayAutoSetupStruct_U[count].time = fg_minimum_time_ms;
                    arrayAutoSetupStruct_U[count].phase = 0;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_clear_parameter_data_struct() exception!");
            }
        }

        /// <summary>
        /// Resets the first 99 entries of both the voltage and the current arbitrary arrays in the
        /// same loop, using the same defaults as the automotive clear. Both arrays need at least 99
        /// entries; otherwise the clear stops at the first missing index.
        /// </summary>
        private void fg_arbitrary_clear_parameter_data_struct()
        {
            try
            {
                for (int count = 0; count < 99; count++)
                {
                    arrayArbSeqSetupStruct_U[count].startAmplitude = 0.0f;
                    arrayArbSeqSetupStruct_U[count].startOffset = 0.0f;
                    arrayArbSeqSetupStruct_U[count].startFrequency = 0.0f;
                    arrayArbSeqSetupStruct_U[count].endAmplitude = 0.0f;
                    arrayArbSeqSetupStruct_U[count].endOffset = 0.0f;
                    arrayArbSeqSetupStruct_U[count].endFrequency = 0.0f;
                    arrayArbSeqSetupStruct_U[count].time = fg_minimum_time_ms;
                    arrayArbSeqSetupStruct_U[count].phase = 0;

                    arrayArbSeqSetupStruct_I[count].startAmplitude = 0.0f;
                    arrayArbSeqSetupStruct_I[count].startOffset = 0.0f;
                    arrayArbSeqSetupStruct_I[count].startFrequency = 0.0f;
                    arrayArbSeqSetupStruct_I[count].endAmplitude = 0.0f;
                    arrayArbSeqSetupStruct_I[count].endOffset = 0.0f;
                    arrayArbSeqSetupStruct_I[count].endFrequency = 0.0f;
                    arrayArbSeqSetupStruct_I[count].time = fg_minimum_time_ms;
                    arrayArbSeqSetupStruct_I[count].phase = 0;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_arbitrary_clear_parameter_data_struct() exception!");
            }
        }
        #endregion // end of Auto
    }
}
