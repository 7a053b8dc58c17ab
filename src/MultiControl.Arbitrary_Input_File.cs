/*
 * Takes the arbitrary-generator sequence values a user types into the form's text boxes and
 * validates each one through a GlobalVar check. Accepted values are stored into the sequence setup
 * array for the active output mode and then passed on through
 * fg_arbitrary_set_one_sequence_parameter. Every text box has a Return-key handler and a Leave
 * handler, and both call fg_arbitrary_set_user_input with a tag naming the field. Before values
 * are read or written, fg_arbitrary_set_outputType_nominal_structPointer points
 * arrayArbSeqSetupStruct_temp at either the voltage or the current array and sets the output type
 * and nominal value that the checks and number formatting rely on. The same arrays can be turned
 * into a 99-line string array, and they can be loaded back from a file with that layout. On load,
 * each line is range- and slope-checked, and any errors are collected and shown together in a
 * dialog.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.IO;
using System.IO.Ports;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        //### Arbitrary
        //############################################################################################################################################

        //------------------------------------------------------
        private void fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            // Handles one edited field. It parses the box text, and if parsing fails it restores
            // the shown value and returns. Otherwise it asks the GlobalVar check for that field
            // whether the new value is allowed and stores it only if so. On every path past
            // parsing, the box is rewritten from the stored value, so a rejected entry snaps back
            // to the old one. Amplitude, offset, frequency, phase and time act on sequence q;
            // cycles and the start and end sequence numbers live only in element 0.
            string temp = "";
            string temp_chr = "";
            // Starts true so that the default branch, which only logs, still greys the play
            // button, refreshes the maximum time and calls the send step with the unrecognized
            // type.
            bool _recalculate = true;
            float amp = 0f;         //volt only
            float off = 0f;         //volt only
            float freq = 0f;        //volt only
            float phase = 0f;       //volt only
            double time = 0;
            int x = 0;
            // Set when the parsed input equals the stored value. It suppresses only the
            // play-button and maximum-time step at the end, not the send step.
            bool break_flag = false;
            string str = "";

            try
            {
                int seq_num = arrayArbSeqSetupStruct_temp[0].sequence_number;     //SequenceNum may be set to 0 via GPIB commands

                if (seq_num < 1)
                    seq_num = 1;

                //########################
                int q = seq_num - 1;

                // q is the zero-based index of the sequence being edited: sequence_number 5 gives
                // q = 4, and a sequence_number of 0 is first raised to 1, so q is never -1. These
                // snapshots are read before the array reference is switched below. They serve as
                // the baseline for spotting unchanged input, as the partner value in range checks,
                // and as the text restored after a parse failure.
                bool temp_mode_u = arrayArbSeqSetupStruct_temp[0].mode_u;
                float temp_startAmplitude = arrayArbSeqSetupStruct_temp[q].startAmplitude;
                float temp_endAmplitude = arrayArbSeqSetupStruct_temp[q].endAmplitude;
                float temp_startOffset = arrayArbSeqSetupStruct_temp[q].startOffset;
                float temp_endOffset = arrayArbSeqSetupStruct_temp[q].endOffset;
                float temp_startFrequency = arrayArbSeqSetupStruct_temp[q].startFrequency;
                float temp_endFrequency = arrayArbSeqSetupStruct_temp[q].endFrequency;
                int temp_phase = arrayArbSeqSetupStruct_temp[q].phase;
                float temp_time = arrayArbSeqSetupStruct_temp[q].time;
                //########################
                
                //select voltage or current nominal value and settings
                fg_arbitrary_set_outputType_nominal_structPointer();

                switch (type)
                {
                    case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                        temp_chr = textBox_arbitrary_startAmplitude.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            amp = (float)Convert.ToDouble(temp);
                        }
                        catch
                        {
                            // On a parse failure, such as the text "abc", the box is reset to the
                            // snapshot value formatted for the current output type and nominal,
                            // and nothing is stored or sent.
                            str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, temp_startAmplitude);
                            textBox_arbitrary_startAmplitude.Text = str;
                            return;
                        }

                        // Re-entering the same number still runs the check and may send the value
                        // again; only the play-button greying and maximum-time refresh are
                        // skipped.
                        if (amp == temp_startAmplitude)
                            break_flag = true;

                        // The new start amplitude is checked together with the stored end
                        // amplitude, the nominal value, the negative-support flag and the device
                        // index; the boolean argument is true here and false in the end-amplitude
                        // case. If the check returns false, the stored amplitude stays and the box
                        // below shows it again.
                        _recalculate = GlobalVar.fg_arbitrary_check_amplitude(amp, temp_endAmplitude, true, multi_nominal, fg_psb_negative_support, selected_device_index, arrayArbSeqSetupStruct_temp);

                        if (_recalculate)
                        {
                            arrayArbSeqSetupStruct_temp[q].startAmplitude = amp;
                            // The maximum display is refreshed only after a value has actually
                            // been stored.
                            fg_arbitrary_change_U_I_maximum_dispaly();
                        }

                        str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[q].startAmplitude);
                        textBox_arbitrary_startAmplitude.Text = str;

                        // Outside negative current mode the offset must be at least the amplitude.
                        // When the new amplitude exceeds it, the offset is raised to match and sent
                        // as its own parameter before the amplitude is sent.
                        if (!(fg_psb_negative_support && !arrayArbSeqSetupStruct_temp[0].mode_u) && arrayArbSeqSetupStruct_temp[q].startOffset < arrayArbSeqSetupStruct_temp[q].startAmplitude) //correct num of off
                        {
                            // Example: with start amplitude 10 and start offset 4, the offset
                            // becomes 10, is sent, and its box shows 10. The amplitude itself is
                            // sent afterwards by the final step of this method.
                            arrayArbSeqSetupStruct_temp[q].startOffset = arrayArbSeqSetupStruct_temp[q].startAmplitude;
                            fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);

                            fg_arbitrary_change_U_I_maximum_dispaly();
                            str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[q].startOffset);
                            textBox_arbitrary_startDcOffset.Text = str;
                        }
                        break;

                    case GlobalVar.ArbitraryUserInputType.END_AMPLITUDE:
                        temp_chr = textBox_arbitrary_endAmplitude.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            amp = (float)Convert.ToDouble(temp);
                        }
                        catch
                        {
                            str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, temp_endAmplitude);
                            textBox_arbitrary_endAmplitude.Text = str;
                            return;
                        }

                        if (amp == temp_endAmplitude)
                            break_flag = true;

                        // Mirrors the start case: the snapshot start amplitude is paired with the
                        // new end amplitude, so each check sees one new value and one stored
                        // value.
                        _recalculate = GlobalVar.fg_arbitrary_check_amplitude(temp_startAmplitude, amp, false, multi_nominal, fg_psb_negative_support, selected_device_index, arrayArbSeqSetupStruct_temp);

                        if (_recalculate)
                        {
                            arrayArbSeqSetupStruct_temp[q].endAmplitude = amp;
                            fg_arbitrary_change_U_I_maximum_dispaly();
                        }

                        str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[q].endAmplitude);
                        textBox_arbitrary_endAmplitude.Text = str;

                        // Applies the same offset-at-least-amplitude rule to the end values and
                        // keeps the end offset box in step with the raised value.
                        if (!(fg_psb_negative_support && !arrayArbSeqSetupStruct_temp[0].mode_u) && arrayArbSeqSetupStruct_temp[q].endOffset < arrayArbSeqSetupStruct_temp[q].endAmplitude) //correct num of off
                        {
                            arrayArbSeqSetupStruct_temp[q].endOffset = arrayArbSeqSetupStruct_temp[q].endAmplitude;
                            fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.END_OFFSET);

                            fg_arbitrary_change_U_I_maximum_dispaly();
                            str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[q].endOffset);
                            textBox_arbitrary_endDcOffset.Text = str;
                        }
                        break;

                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                        temp_chr = textBox_arbitrary_startDcOffset.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            off = (float)Convert.ToDouble(temp);
                        }
                        catch
                        {
                            str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, temp_startOffset);
                            textBox_arbitrary_startDcOffset.Text = str;
                            return;
                        }

                        if (off == temp_startOffset)
                            break_flag = true;

                        // Unlike the amplitude cases, an offset edit never adjusts the amplitude.
                        // Whether an offset below the amplitude is accepted is left entirely to
                        // the check.
                        _recalculate = GlobalVar.fg_arbitrary_check_offset(off, temp_endOffset, true, multi_nominal, fg_psb_negative_support, selected_device_index, arrayArbSeqSetupStruct_temp);

                        if (_recalculate)
                        {
                            arrayArbSeqSetupStruct_temp[q].startOffset = off;
                            fg_arbitrary_change_U_I_maximum_dispaly();
                        }

                        str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[q].startOffset);
                        textBox_arbitrary_startDcOffset.Text = str;
                        break;

                    case GlobalVar.ArbitraryUserInputType.END_OFFSET:
                        temp_chr = textBox_arbitrary_endDcOffset.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            off = (float)Convert.ToDouble(temp);
                        }
                        catch
                        {
                            str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, temp_endOffset);
                            textBox_arbitrary_endDcOffset.Text = str;
                            return;
                        }

                        if (off == temp_endOffset)
                            break_flag = true;

                        // The snapshot start offset is paired with the new end offset, mirroring
                        // the start-offset case.
                        _recalculate = GlobalVar.fg_arbitrary_check_offset(temp_startOffset, off, false, multi_nominal, fg_psb_negative_support, selected_device_index, arrayArbSeqSetupStruct_temp);

                        if (_recalculate)
                        {
                            arrayArbSeqSetupStruct_temp[q].endOffset = off;
                            fg_arbitrary_change_U_I_maximum_dispaly();
                        }

                        str = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[q].endOffset);
                        textBox_arbitrary_endDcOffset.Text = str;
                        break;

                    case GlobalVar.ArbitraryUserInputType.START_FREQUENCY:
                        float freq_temp = 0f;
                        temp_chr = textBox_arbitrary_startFrequency.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        // Frequencies must be whole numbers. "12.5" fails int.TryParse, shows the
                        // integer error and restores the snapshot. "12" passes and is then
                        // converted again to a float for comparison and storage.
                        if (!int.TryParse(temp, out x))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_startFrequency.Text = temp_startFrequency.ToString();     //set back to original value
                            return;
                        }

                        freq_temp = System.Convert.ToSingle(temp);

                        if (freq_temp == temp_startFrequency)
                            break_flag = true;

                        // The check receives both frequencies and the stored sequence time, so the
                        // accepted frequency range can depend on how long the sequence lasts.
                        _recalculate = GlobalVar.fg_arbitrary_check_sequence_frequency_time(freq_temp, temp_endFrequency, temp_time);

                        if (_recalculate)
                            arrayArbSeqSetupStruct_temp[q].startFrequency = freq_temp;

                        textBox_arbitrary_startFrequency.Text = arrayArbSeqSetupStruct_temp[q].startFrequency.ToString();
                        break;

                    case GlobalVar.ArbitraryUserInputType.END_FREQUENCY:
                        float freq_temp1 = 0f;
                        temp_chr = textBox_arbitrary_endFrequency.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        if (!int.TryParse(temp, out x))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_endFrequency.Text = temp_endFrequency.ToString();   //set back to original value
                            return;
                        }

                        freq_temp1 = System.Convert.ToSingle(temp);

                        if (freq_temp1 == temp_endFrequency)
                            break_flag = true;

                        // The end frequency is checked against the snapshot start frequency and
                        // the stored time.
                        _recalculate = GlobalVar.fg_arbitrary_check_sequence_frequency_time(temp_startFrequency, freq_temp1, temp_time);

                        if (_recalculate)
                            arrayArbSeqSetupStruct_temp[q].endFrequency = freq_temp1;

                        textBox_arbitrary_endFrequency.Text = arrayArbSeqSetupStruct_temp[q].endFrequency.ToString();
                        break;

                    case GlobalVar.ArbitraryUserInputType.PHASE:
                        temp_chr = textBox_arbitrary_phase.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        // Phase is accepted only as an integer and is stored as an int, so "45.5"
                        // is rejected rather than rounded.
                        if (!int.TryParse(temp, out x))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_phase.Text = temp_phase.ToString();   //set back to original value
                            return;
                        }

                        if (x == temp_phase)
                            break_flag = true;

                        // Whether a whole-number phase is in range is decided entirely by the
                        // GlobalVar check.
                        _recalculate = GlobalVar.fg_arbitrary_check_sequence_phase(x);

                        if (_recalculate)
                            arrayArbSeqSetupStruct_temp[q].phase = x;

                        textBox_arbitrary_phase.Text = arrayArbSeqSetupStruct_temp[q].phase.ToString();
                        break;

                    case GlobalVar.ArbitraryUserInputType.TIME:
                        float time_f = 0f;
                        temp_chr = textBox_arbitrary_time.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            // Time is parsed twice: as a float for comparison and storage, and as
                            // a double for the range check.
                            time_f = (float)Convert.ToSingle(temp);
                            time = Convert.ToDouble(temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            time = temp_time;
                            // On failure the time box is reformatted from the snapshot using the
                            // Time output type, with 0 passed in the nominal position.
                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, temp_time, 0f);
                            textBox_arbitrary_time.Text = str;   //set back to original value
                            return;
                        }

                        if (time_f == temp_time)
                            break_flag = true;

                        // The time check gets the minimum time, the nominal value and the whole
                        // array, not the other fields of this sequence.
                        _recalculate = GlobalVar.fg_arbitrary_check_sequence_time(time, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayArbSeqSetupStruct_temp);

                        if (_recalculate)
                            arrayArbSeqSetupStruct_temp[q].time = (float)time_f;

                        str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayArbSeqSetupStruct_temp[q].time, 0f);
                        textBox_arbitrary_time.Text = str;
                        break;

                    case GlobalVar.ArbitraryUserInputType.CYCLES:

                        int y;
                        temp_chr = textBox_arbitrary_cycle.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            // The cycle count is a single setting kept in element 0, independent
                            // of which sequence q is being edited.
                            y = Convert.ToInt32(temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_cycle.Text = arrayArbSeqSetupStruct_temp[0].cycles.ToString();
                            return;
                        }
                        if (y == arrayArbSeqSetupStruct_temp[0].cycles)
                            break_flag = true;

                        _recalculate = GlobalVar.fg_check_sequence_cycle_number(y);

                        if (_recalculate)
                            arrayArbSeqSetupStruct_temp[0].cycles = y;

                        textBox_arbitrary_cycle.Text = arrayArbSeqSetupStruct_temp[0].cycles.ToString();
                        break;

                    case GlobalVar.ArbitraryUserInputType.START_SEQUENCE:

                        int ss;
                        temp_chr = textBox_arbitrary_startSequence.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            ss = Convert.ToInt32(temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_startSequence.Text = arrayArbSeqSetupStruct_temp[0].start_sequence_num.ToString();
                            return;
                        }

                        if (ss == arrayArbSeqSetupStruct_temp[0].start_sequence_num)
                            break_flag = true;

                        // The new start sequence number is validated against the stored end
                        // sequence number, so the pair can only be changed one end at a time
                        // within what the check allows.
                        _recalculate = GlobalVar.fg_check_start_end_sequence_number_arbitrary(ss, arrayArbSeqSetupStruct_temp[0].end_sequence_num);

                        if (_recalculate)
                            arrayArbSeqSetupStruct_temp[0].start_sequence_num = ss;

                        textBox_arbitrary_startSequence.Text = arrayArbSeqSetupStruct_temp[0].start_sequence_num.ToString();
                        break;

                    case GlobalVar.ArbitraryUserInputType.END_SEQUENCE:

                        int es;
                        temp_chr = textBox_arbitrary_endSequence.Text;
                        temp = temp_chr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            es = Convert.ToInt32(temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_endSequence.Text = arrayArbSeqSetupStruct_temp[0].end_sequence_num.ToString();
                            return;
                        }
                        if (es == arrayArbSeqSetupStruct_temp[0].end_sequence_num)
                            break_flag = true;

                        // The stored start sequence number is paired with the new end sequence
                        // number.
                        _recalculate = GlobalVar.fg_check_start_end_sequence_number_arbitrary(arrayArbSeqSetupStruct_temp[0].start_sequence_num, es);

                        if (_recalculate)
                            arrayArbSeqSetupStruct_temp[0].end_sequence_num = es;

                        textBox_arbitrary_endSequence.Text = arrayArbSeqSetupStruct_temp[0].end_sequence_num.ToString();
                        break;

                    default:
                        Debug.WriteLine("### Multi ### Multi_arbitrary_set_user_input() error!");
                        break;
                }

                // Only an accepted and changed value greys and disables the play button and
                // recomputes the shown maximum time.
                if (_recalculate && !break_flag)
                {
                    pictureBox_arbitrary_start.Enabled = false;
                    pictureBox_arbitrary_start.Image = (System.Drawing.Image)Easy_Power.Properties.Resources.button_play_grey_x48;
                    fg_show_max_time();
                }

                // The field named by type is sent from the now-updated array. In the amplitude
                // cases this comes after any offset correction already sent above.
                if (_recalculate)
                    fg_arbitrary_set_one_sequence_parameter(type);
            }
            catch
            {
                // Any exception from the checks, UI updates or send step ends the edit with only a
                // debug line; values stored before the exception remain in the array.
                Debug.WriteLine("### Multi ### Multi_arbitrary_set_user_input() exception!");
            }
        }

        //------------------------------------------------------
        private void fg_arbitrary_set_outputType_nominal_structPointer()
        {
            // The choice is made from mode_u in element 0 of whichever array
            // arrayArbSeqSetupStruct_temp refers to on entry. Because arrays are references, later
            // writes through arrayArbSeqSetupStruct_temp land in the voltage or current array that
            // was selected here.
            if (arrayArbSeqSetupStruct_temp[0].mode_u)
            {
                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U; //voltage setups
                fg_arbitrary_output_type = GlobalVar.Output_Type.Voltage;
                multi_nominal = multi_nominal_voltage;
            }
            else
            {
                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I; //current setups
                fg_arbitrary_output_type = GlobalVar.Output_Type.Current;
                multi_nominal = multi_nominal_current;
            }
        }

        /// <summary>
        /// The Return-key handlers commit the entry without leaving the box; Handled and
        /// SuppressKeyPress stop the key from being processed further by the text box.
        /// </summary>
        private void textBox_arbitrary_startAmplitude_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }
        }
        /// <summary>
        /// Leaving the box commits the entry as well. After Return, this second call finds the
        /// value unchanged and only re-checks and re-sends it.
        /// </summary>
        private void textBox_arbitrary_startAmplitude_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
        }

        /// <summary>
        /// End amplitude handlers follow the same Return and Leave pattern as the start amplitude
        /// handlers.
        /// </summary>
        private void textBox_arbitrary_endAmplitude_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_AMPLITUDE);
            }
        }
        private void textBox_arbitrary_endAmplitude_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_AMPLITUDE);
        }

        /// <summary>
        /// Offset edits through these handlers never change the amplitude, unlike amplitude edits,
        /// which may raise the offset.
        /// </summary>
        private void textBox_arbitrary_startDcOffset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }
        private void textBox_arbitrary_startDcOffset_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }

        private void textBox_arbitrary_endDcOffset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
            }
        }
        private void textBox_arbitrary_endDcOffset_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
        }

        /// <summary>
        /// Frequency boxes accept only integer text; anything else shows the integer error message.
        /// </summary>
        private void textBox_arbitrary_startFrequency_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
            }
        }
        private void textBox_arbitrary_startFrequency_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
        }

        private void textBox_arbitrary_endFrequency_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_FREQUENCY);
            }
        }
        private void textBox_arbitrary_endFrequency_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_FREQUENCY);
        }

        /// <summary>
        /// Phase is committed on Return or on leaving the box and is accepted only as an integer.
        /// </summary>
        private void textBox_arbitrary_phase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.PHASE);
            }
        }
        private void textBox_arbitrary_phase_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.PHASE);
        }

        /// <summary>
        /// Time is entered as a decimal number and is subject to the minimum-time check.
        /// </summary>
        private void textBox_arbitrary_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
            }
        }
        private void textBox_arbitrary_time_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
        }

        /// <summary>
        /// Cycles, start sequence and end sequence boxes write to element 0 of the active array.
        /// </summary>
        private void textBox_arbitrary_cycle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
            }
        }
        private void textBox_arbitrary_cycle_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
        }

        private void textBox_arbitrary_startSequence_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
            }
        }
        private void textBox_arbitrary_startSequence_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
        }

        private void textBox_arbitrary_endSequence_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
            }
        }
        private void textBox_arbitrary_endSequence_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
        }

        private bool fg_arbitrary_read_setupStructArray_to_string_array()
        {
            // Serializes all 99 sequences of the active array into arrayArbSeqSetupString, one
            // entry per sequence. Each entry has eight fields, each followed by ';', in the order
            // start amplitude, end amplitude, start frequency, end frequency, phase, start offset,
            // end offset, time. This is the same column order the file loader reads. The method
            // always returns true.
            float _startAmplitude = 0f;
            float _endAmplitude = 0f;
            float _startFrequency = 0f;
            float _endFrequency = 0f;
            int _phase = 0;
            float _startOffset = 0f;
            float _endOffset = 0f;
            float _time = 0;
            string temp = "";

            // Selects the array in the same way as
            // fg_arbitrary_set_outputType_nominal_structPointer, but it leaves the output type and
            // nominal value unchanged.
            if (arrayArbSeqSetupStruct_temp[0].mode_u)
                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U; //voltage setups
            else
                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I; //current setups

            for (int g = 0; g < 99; g++)
            {
                _startAmplitude = arrayArbSeqSetupStruct_temp[g].startAmplitude;
                _endAmplitude = arrayArbSeqSetupStruct_temp[g].endAmplitude;

                _startFrequency = arrayArbSeqSetupStruct_temp[g].startFrequency;
                _endFrequency = arrayArbSeqSetupStruct_temp[g].endFrequency;

                _phase = arrayArbSeqSetupStruct_temp[g].phase;

                _startOffset = arrayArbSeqSetupStruct_temp[g].startOffset;
                _endOffset = arrayArbSeqSetupStruct_temp[g].endOffset;

                _time = arrayArbSeqSetupStruct_temp[g].time;

                // Example: a stored time of 0.25 becomes 250 for the text form; the loader divides
                // by 1000 to reverse this.
                _time = _time * 1000;  //seconds --> ms

                string _str1 = _startAmplitude.ToString();
                string _str2 = _endAmplitude.ToString();

                string _str3 = _startFrequency.ToString();
                string _str4 = _endFrequency.ToString();

                string _str5 = _phase.ToString();

                string _str6 = _startOffset.ToString();
                string _str7 = _endOffset.ToString();

                // The "0" format writes the time without decimals, so any fraction of a
                // millisecond is rounded away in the text.
                string _str8 = _time.ToString("0");

                // These use the config separator pair rather than the OS pair used for keyboard
                // input, so the text follows the file format's decimal convention.
                _str1 = _str1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                _str2 = _str2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                _str3 = _str3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                _str4 = _str4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                _str5 = _str5.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                _str6 = _str6.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                _str7 = _str7.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                _str8 = _str8.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                // Example entry: amplitudes 10 and 20, frequencies 50 and 50, phase 0, offsets 10
                // and 20, time 0.25 give "10;20;50;50;0;10;20;250;", with a trailing ';'.
                temp = _str1 + ";";
                temp = temp + _str2 + ";";
                temp = temp + _str3 + ";";
                temp = temp + _str4 + ";";
                temp = temp + _str5 + ";";
                temp = temp + _str6 + ";";
                temp = temp + _str7 + ";";
                temp = temp + _str8 + ";";

                // Entry g corresponds to sequence g + 1 as shown to the user.
                arrayArbSeqSetupString[g] = temp;
            }

            return true;
        }

        private bool fg_arbitrary_load_setup_from_file_to_setupStructArray(string file_name)
        {
            // Reads 99 lines from the file into the active array, validating each one, and returns
            // true only if no line produced an error. Any exception, such as a missing file, a
            // line with fewer than eight fields, a file with fewer than 99 lines (ReadLine then
            // returns null and Split throws), or an unparsable number, is caught; the load-error
            // message is shown and false is returned.
            float _startAmplitude = 0f;
            float _endAmplitude = 0f;
            float _startFrequency = 0f;
            float _endFrequency = 0f;
            int _phase = 0;
            float _startOffset = 0f;
            float _endOffset = 0f;
            float _time = 0;
            string str = "";
            string str1 = "";

            double _time_db = 0;

            bool _detec_csv = false;
            string _detec_char = "";
            float _phase_f = 0f;

            try
            {
                // One list collects errors from every line, so a single bad line blocks the
                // storing of all later lines as well.
                System.Collections.Generic.List<string> _error_list = new System.Collections.Generic.List<string>();
                _error_list.Clear();

                //select voltage or current nominal value and settings
                fg_arbitrary_set_outputType_nominal_structPointer();

                StreamReader _streamReader = new StreamReader(System.IO.File.OpenRead(file_name));

                for (int g = 0; g < 99; g++)
                {
                    str = _streamReader.ReadLine();

                    // The separator is decided once, from the first line only. If
                    // GlobalVar.get_config_file_format returns true, the separator is a comma;
                    // otherwise it is a semicolon. That choice is used for every line.
                    if (!_detec_csv)
                    {
                        _detec_csv = true;

                        if (GlobalVar.get_config_file_format(str))
                            _detec_char = ",";
                        else
                            _detec_char = ";";
                    }

                    string[] _parts_of_str = str.Split(_detec_char.ToCharArray());

                    // Decimal separators are normalized per field, after splitting, so a comma
                    // used as the field separator is never mistaken for a decimal point.
                    _parts_of_str[0] = _parts_of_str[0].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    _parts_of_str[1] = _parts_of_str[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    _parts_of_str[2] = _parts_of_str[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    _parts_of_str[3] = _parts_of_str[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    _parts_of_str[4] = _parts_of_str[4].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    _parts_of_str[5] = _parts_of_str[5].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    _parts_of_str[6] = _parts_of_str[6].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    _parts_of_str[7] = _parts_of_str[7].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    _startAmplitude = float.Parse(_parts_of_str[0]);
                    _endAmplitude = float.Parse(_parts_of_str[1]);

                    _startFrequency = float.Parse(_parts_of_str[2]);
                    _endFrequency = float.Parse(_parts_of_str[3]);

                    // Phase is parsed as a float and then truncated toward zero, so "45.9" becomes
                    // 45.
                    _phase_f = float.Parse(_parts_of_str[4]);
                    _phase = (int)_phase_f;

                    _startOffset = float.Parse(_parts_of_str[5]);
                    _endOffset = float.Parse(_parts_of_str[6]);

                    // The file stores time in milliseconds: "250" becomes 0.25 after the division.
                    _time_db = Convert.ToDouble(_parts_of_str[7]);  //ms
                    _time_db = _time_db / 1000;                     //s

                    _time = (float)_time_db;

                    // A time below the minimum is raised to it before any check, so the later
                    // minimum-time check only sees clamped values.
                    if (_time < fg_minimum_time_ms)
                        _time = fg_minimum_time_ms;
                                                
                    // A line in which every field is zero is skipped without an error, leaving
                    // that sequence's stored values as they were.
                    if (_startAmplitude == 0f && _endAmplitude == 0f && _startFrequency == 0f && _endFrequency == 0f && _phase == 0 && _startOffset == 0f && _endOffset == 0f && _time == 0f)                    
                    {
                        Debug.WriteLine("### Multi ### All data are 0 in this setup line {0}!", g);
                        continue;
                    }

                    //fill form list
                    if (_time > 36000000.0f)
                    {
                        // Times above 36000000 are reported as out of range. g + 1 turns the
                        // zero-based loop index into the 1-based line number shown in the message.
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_general_value_out_of_range);
                        _error_list.Add(str1);
                    }

                    if (_time < fg_minimum_time_ms)
                    {
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_general_value_out_of_range);
                        _error_list.Add(str1);
                    }

                    // The peak value must fit the nominal range: with nominal 80, amplitude 50 and
                    // offset 40, the sum 90 exceeds 80 and an error is added.
                    if (_startAmplitude + _startOffset > multi_nominal)
                    {
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_greaterErr_startAmpPlusOff_nom);
                        _error_list.Add(str1);
                    }

                    if (_endAmplitude + _endOffset > multi_nominal)
                    {
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                        _error_list.Add(str1);
                    }

                    // In current mode with negative support, the amplitude may exceed the offset.
                    // Otherwise, each amplitude must not exceed its offset, which is the same rule
                    // the editor enforces by raising the offset.
                    if (fg_psb_negative_support && GlobalVar.Output_Type.Current == fg_arbitrary_output_type)
                    {
                    }
                    else
                    {
                        if (_startAmplitude > _startOffset)
                        {
                            str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_greaterErr_startAmp_offset);
                            _error_list.Add(str1);
                        }

                        if (_endAmplitude > _endOffset)
                        {
                            str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_greaterErr_endAmp_offset);
                            _error_list.Add(str1);
                        }
                    }

                    // Phase above 359 is rejected; negative phases pass this check.
                    if (_phase > 359)
                    {
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_greaterErr_phase_359);
                        _error_list.Add(str1);
                    }

                    // A single message covers either frequency being above 10000.
                    if (_startFrequency > 10000f || _endFrequency > 10000f)
                    {
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_greaterErr_freq_10000);
                        _error_list.Add(str1);
                    }

                    // The amplitude and offset slope limit scales with the nominal value: nominal
                    // 80 gives 80 * 0.000725 = 0.058. _time_s is the clamped time divided by a
                    // further 1000.
                    float _maximum_U_I = multi_nominal / 2;
                    float _temp_difference = 0f;
                    float _max_slope_U_I = multi_nominal * 0.000725f;
                    float _slope_U_I = 0f;  //slope
                    float _time_s = (float)_time / 1000.0f;

                    if (_startAmplitude == _endAmplitude)
                        _temp_difference = 0;
                    else if (_startAmplitude > _endAmplitude)
                        _temp_difference = _startAmplitude - _endAmplitude;
                    else
                        _temp_difference = _endAmplitude - _startAmplitude;

                    // Example: amplitudes 10 and 20 with _time 2 give _time_s 0.002 and a slope of
                    // 10 / 0.002 = 5000. An error is added only when the values differ and the
                    // computed slope is below the limit; equal start and end values give a
                    // difference of 0 and never raise an error.
                    _slope_U_I = _temp_difference / _time_s;

                    if (_temp_difference > 0 && _slope_U_I < _max_slope_U_I)
                    {
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_slope_err_ac);
                        _error_list.Add(str1);
                    }                    

                    if (_startOffset == _endOffset)
                        _temp_difference = 0;
                    else if (_startOffset > _endOffset)
                        _temp_difference = _startOffset - _endOffset;
                    else
                        _temp_difference = _endOffset - _startOffset;

                    // The same slope test is applied to the offsets, with the DC message.
                    _slope_U_I = _temp_difference / _time_s;

                    if (_temp_difference > 0 && _slope_U_I < _max_slope_U_I)
                    {
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_slope_err_dc);
                        _error_list.Add(str1);
                    }

                    // The frequency slope limit is a fixed 9.3 that does not depend on the nominal
                    // value. Example: frequencies 10 and 50 with _time 2 give 40 / 0.002 = 20000.
                    float _max_slope_freq = 9.3f;
                    float _slope_freq = 0f;     //slope frequency

                    if (_startFrequency == _endFrequency)
                        _temp_difference = 0;
                    else if (_startFrequency > _endFrequency)
                        _temp_difference = _startFrequency - _endFrequency;
                    else
                        _temp_difference = _endFrequency - _startFrequency;

                    _slope_freq = _temp_difference / _time_s;

                    if (_temp_difference > 0 && _slope_freq < _max_slope_freq)
                    {
                        str1 = fg_make_an_error_message(g + 1, GlobalVar.language_fg_slope_err_freq);
                        _error_list.Add(str1);
                    }

                    // Because the list is shared across lines, lines read before the first error
                    // are already stored, while the failing line and all later lines are not. A
                    // failed load can therefore leave the array partly updated.
                    if (_error_list.Count == 0)
                    {
                        arrayArbSeqSetupStruct_temp[g].startAmplitude = _startAmplitude;
                        arrayArbSeqSetupStruct_temp[g].endAmplitude = _endAmplitude;
                        arrayArbSeqSetupStruct_temp[g].startFrequency = _startFrequency;
                        arrayArbSeqSetupStruct_temp[g].endFrequency = _endFrequency;
                        arrayArbSeqSetupStruct_temp[g].phase = _phase;
                        arrayArbSeqSetupStruct_temp[g].startOffset = _startOffset;
                        arrayArbSeqSetupStruct_temp[g].endOffset = _endOffset;
                        arrayArbSeqSetupStruct_temp[g].time = _time;
                    }
                }

                //check if error stack is not empty
                if (_error_list.Count > 0)
                {
                    // The modal dialog shows every collected message together with the file name
                    // and is disposed once closed; the caller then receives false.
                    Seq_File_Error _erri = new Seq_File_Error();
                    _erri.listError = _error_list;
                    _erri.error_file_name = file_name;
                    _erri.ShowDialog();
                    _erri.Dispose();
                    _streamReader.Close();
                    return false;
                }

                // Reaching here means no line produced an error, so every line that was not all
                // zeros has been stored.
                _streamReader.Close();
                return true;
            }
            catch
            {
                // Exceptions from opening, reading or parsing the file end here; lines stored
                // before the exception remain in the array.
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                return false;
            }
        }

        private string fg_make_an_error_message(int row_num, string type)
        {
            string _temp_all = "";
            string _temp_num = row_num.ToString();

            _temp_all = "- FG file error in line " + _temp_num + ": " + type;

            return _temp_all;
        }
    }
}
