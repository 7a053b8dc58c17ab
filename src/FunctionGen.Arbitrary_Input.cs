/*
 * Drives the arbitrary-waveform page of the function generator form. It shows the stored sequence
 * settings in text boxes, checks each edit, stores accepted values and sends them to the device
 * through GlobalVar.mDeviceInfo. All work goes through arrayArbSeqSetupStruct_temp, which
 * fg_arbitrary_set_outputType_nominal_structPointer points at either the voltage array or the
 * current array, chosen by the mode_u flag in element 0, and sets the matching nominal and output
 * type with it. Element 0 also holds the settings that apply across sequences (mode, selected
 * sequence, cycles, start and end sequence), while the selected sequence number minus one picks
 * the element with the per-sequence values. Every text box sends Enter and Leave into
 * fg_arbitrary_set_user_input; the radio button and sequence selector handlers do nothing while
 * timer1_first_tick is set.
 */
using Easy_Power.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;


namespace Easy_Power
{
    public partial class FunctionGen
    {

      
        #region Function


        /// <summary>
        /// Rewrites the unit labels and the allowed-range labels for amplitude and offset of the
        /// selected sequence. Every limit is derived from fg_nominal as last set by
        /// fg_arbitrary_set_outputType_nominal_structPointer, so a mode change has to go through
        /// that method first or the labels use the other mode's nominal.
        /// </summary>
        private void fg_arbitrary_change_U_I_maximum_dispaly()
        {
            try
            {
                string unit;
                float nominal_half;

                float this_max_a = 0f;
                float this_max_b = 0f;
               
                // The mode flag is read only from element 0; voltage shows the localized voltage
                // unit string and current shows A.
                if (arrayArbSeqSetupStruct_temp[0].mode_u)
                    unit = GlobalVar.language_general_v;
                else
                    unit = "A";


                // All four range unit labels show the same unit.
                label_arbitrary_start_ac_range.Text = unit;
                label_arbitrary_end_ac_range.Text = unit;
                          
                label_arbitrary_start_dc_range.Text = unit;
                label_arbitrary_end_dc_range.Text = unit;
                

                // Half of nominal is the amplitude ceiling in the positive-only branch; e.g.
                // nominal 200 gives 100.
                nominal_half = fg_nominal / 2;


                float setupStart_a = 0f;
                float setupStart_b = 0f;

                float setupEnd_a = 0f;
                float setupEnd_b = 0f;
                float temp = 0f;

                // The selected sequence is stored one-based in element 0; a value below 1 is
                // treated as 1. No upper clamp is applied, so a number past the array end throws
                // and ends up in the catch.
                int sequenceIndex = arrayArbSeqSetupStruct_temp[0].sequence_number; //default=1, range=1~3
                if (sequenceIndex < 1) //Go in here data is not first time init
                    sequenceIndex = 1; //force start index is start(index=0) for current sequnece setting date

                // Example: sequence_number 2 gives index 1; sequence_number 0 is forced to 1 and
                // gives index 0.
                int currentSequnceIndex = sequenceIndex - 1; //default=0, range=0~2

                // Negative-capable branch, taken only in current mode: the amplitude maximum is
                // nominal minus the size of the offset, and the offset range is symmetric about
                // zero, narrowed by the amplitude on both sides.
                if (fg_psb_negative_support && !arrayArbSeqSetupStruct_temp[0].mode_u)
                {
                    //Support negative start/end offset and start/end amplitude
                    if (arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset < 0)
                        this_max_a = fg_nominal + arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset; //eg:200.0+(-1.0) = 200.0-1.0
                    else
                        this_max_a = fg_nominal - arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset;

                    // Offset range is -(nominal - amplitude) to nominal - amplitude; e.g. nominal
                    // 200 with start amplitude 50 gives (-150 - 150).
                    setupStart_a = -fg_nominal + arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude;
                    setupStart_b = fg_nominal - arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude;

                    // Same rule for the end point, using the end offset and end amplitude.
                    if (arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset < 0)
                        this_max_b = fg_nominal + arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset;
                    else
                        this_max_b = fg_nominal - arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset;

                    setupEnd_a = -fg_nominal + arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude;
                    setupEnd_b = fg_nominal - arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude;
                }
                else
                {
                    //Only positive start/end offset and start/end amplitude

                    //Calculate start max string
                    temp = fg_nominal - arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset;
                    // Start amplitude maximum is the smaller of nominal minus start offset and
                    // half nominal. With nominal 200, offset 30 gives 170, capped to 100; offset
                    // 150 gives 50.
                    if (temp >= nominal_half)
                        this_max_a = nominal_half;
                    else
                        this_max_a = temp;

                    //Calculate end max string
                    temp = fg_nominal - arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset;
                    // End amplitude maximum follows the same cap, using the end offset.
                    if (temp >= nominal_half)
                        this_max_b = nominal_half;
                    else
                        this_max_b = temp;

                    // Positive-only offset range runs from the amplitude up to nominal minus the
                    // amplitude; e.g. nominal 200 with amplitude 40 gives (40 - 160).
                    // fg_arbitrary_set_user_input keeps the lower bound by raising an offset that
                    // falls below its amplitude.
                    setupStart_a = arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude; //Sync Start
                    setupStart_b = fg_nominal - arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude; //Sync min

                    setupEnd_a = arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude; //Sync End
                    setupEnd_b = fg_nominal - arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude; //Sync max
                }
                                              
                // Amplitude labels start at 0 in both branches; the maxima use default float
                // ToString, not the digit formatting applied to the text boxes.
                label_arb_startAmp_min_max.Text = "(0 - " + this_max_a.ToString() + ")";
                label_arb_endAmp_min_max.Text = "(0 - " + this_max_b.ToString() + ")";

                // Offset labels show the minimum and maximum computed above, for start and end.
                label_arb_startOffset_min_max.Text = "(" + setupStart_a.ToString() + " - " + setupStart_b.ToString() + ")";
                label_arb_endOffset_min_max.Text = "(" + setupEnd_a.ToString() + " - " + setupEnd_b.ToString() + ")";
            }
            catch
            {
                // Any exception, such as an out-of-range sequence index, only writes a debug line;
                // labels set before the failure keep their new text.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_arbitrary_change_U_I_maximum_dispaly() exception!");
            }
        }

        #endregion Function


        #region Event

        /// <summary>
        /// Handles the voltage radio button. It writes the new mode into element 0 of both the
        /// voltage and the current array, so whichever array arrayArbSeqSetupStruct_temp points to,
        /// the refresh below reads the new mode and re-points to the right array.
        /// </summary>
        private void radioBtn_arbitrary_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is set the handler returns before touching the arrays, the
            // controls or the device.
            if (timer1_first_tick)
                return;
            
            //----- For share global data (arrayArbSeqSetupStruct_U & arrayArbSeqSetupStruct_I) -----
            arrayArbSeqSetupStruct_U[0].mode_u = radioBtn_arbitrary_mode_U.Checked;
            // Both arrays must be written: the pointer switch reads mode_u from the array
            // currently pointed to, which may be the one for the other mode.
            arrayArbSeqSetupStruct_I[0].mode_u = radioBtn_arbitrary_mode_U.Checked;
            //----------

            fg_mode_u = radioBtn_arbitrary_mode_U.Checked;
            // Keeps the current radio button opposite; setting Checked raises that button's
            // CheckedChanged only when the value actually changes, and its handler then finds the
            // voltage button already matching.
            radioBtn_arbitrary_mode_I.Checked = !(radioBtn_arbitrary_mode_U.Checked);

            //Reflash
            fg_arbitrary_refresh_sequence_setup_data_display();

            // Any mode change disables the start picture box and shows the grey play icon.
            pictureBox_arbitrary_start.Enabled = false;
            pictureBox_arbitrary_start.Image = Resources.button_play_grey_x48;

            // Sent after the refresh, so arrayArbSeqSetupStruct_temp already points at the array
            // for the new mode when it is passed to the device.
            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 11, arrayArbSeqSetupStruct_temp); //Only set mode_u
        }


        /// <summary>
        /// Handles the current radio button. It only updates mode_u in the array pointed to now and
        /// flips the voltage button; when that flip changes the voltage button's value, its handler
        /// does the write to both arrays, the refresh and the device write.
        /// </summary>
        private void radioBtn_arbitrary_mode_I_CheckedChanged(object sender, EventArgs e)
        {                      
            // Same early return as the voltage handler while timer1_first_tick is set.
            if (timer1_first_tick)
                return;
            
            //----- For share global data (arrayArbSeqSetupStruct_U & arrayArbSeqSetupStruct_I) -----
            arrayArbSeqSetupStruct_temp[0].mode_u = !(radioBtn_arbitrary_mode_I.Checked);
            //----------
            
            radioBtn_arbitrary_mode_U.Checked = !(radioBtn_arbitrary_mode_I.Checked);            
         
            //-> Not control by click I mode to reflash display
                    
        }


        /// <summary>
        /// Handles the sequence selector. The new number goes into element 0, the refresh then
        /// shows that sequence's values, and the number is sent to the device before the limit
        /// labels and maximum time are recomputed.
        /// </summary>
        private void numericUpDown_arbitrary_sequence_ValueChanged(object sender, EventArgs e)
        {

            if (timer1_first_tick)
                return;

            //----- For share global data (arrayArbSeqSetupStruct_U & arrayArbSeqSetupStruct_I) -----
            arrayArbSeqSetupStruct_temp[0].sequence_number = (int)numericUpDown_arbitrary_sequence.Value;
            //----------

            //Reflash
            fg_arbitrary_refresh_sequence_setup_data_display();

            // The start picture box is left as it is here, unlike the mode change and the
            // parameter edits.
            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 12, arrayArbSeqSetupStruct_temp); //Only set sequence                
                      
            //No care pictureBox_arbitrary_start display

            //Call from here to change maximum string
            fg_arbitrary_change_U_I_maximum_dispaly(); 
            // Recomputed after the device write; the refresh above had already called both once
            // from the stored values.
            fg_show_max_time();
        }

        #endregion Event


        #region ARBITRARY FUNCTION
        /// <summary>
        /// Re-points arrayArbSeqSetupStruct_temp for the current mode and fills every arbitrary
        /// control from it: per-sequence values from the selected element, settings shared across
        /// sequences from element 0, plus the limit labels and maximum time.
        /// </summary>
        private void fg_arbitrary_refresh_sequence_setup_data_display()
        {
            try
            {
                // Must run first: it selects the array, fg_nominal and fg_arbitrary_output_type
                // that all the formatting below depends on.
                fg_arbitrary_set_outputType_nominal_structPointer();

                // Same one-based to zero-based mapping as in the limit method: values below 1
                // select element 0.
                int sequenceIndex = arrayArbSeqSetupStruct_temp[0].sequence_number; //default=1, range=1~3
                if (sequenceIndex < 1) //Go in here data is not first time init
                    sequenceIndex = 1; //force start index is start(index=0) for current sequnece setting date


                int currentSequnceIndex = sequenceIndex - 1; //default=0, range=0~2


                string temp;
                
                // Amplitudes and offsets go through GlobalVar.get_string_with_right_digit_point
                // with the mode's output type and nominal, so their digits follow the active
                // voltage or current setting.
                temp = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude);
                textBox_arbitrary_startAmplitude.Text = temp;

                temp = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude);
                textBox_arbitrary_endAmplitude.Text = temp;

                temp = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset);
                textBox_arbitrary_startDcOffset.Text = temp;

                temp = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset);
                textBox_arbitrary_endDcOffset.Text = temp;

                // Frequencies and phase use plain ToString, the same form
                // fg_arbitrary_set_user_input writes back after an edit.
                textBox_arbitrary_startFrequency.Text = arrayArbSeqSetupStruct_temp[currentSequnceIndex].startFrequency.ToString();
                textBox_arbitrary_endFrequency.Text = arrayArbSeqSetupStruct_temp[currentSequnceIndex].endFrequency.ToString();
                textBox_arbitrary_phase.Text = arrayArbSeqSetupStruct_temp[currentSequnceIndex].phase.ToString();


                // Time is formatted as Output_Type.Time, with the time value passed in the nominal
                // argument and 0 as the value argument, the same call pattern used when time is
                // entered.
                double temp_double = arrayArbSeqSetupStruct_temp[currentSequnceIndex].time;
                temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)temp_double, 0);
                textBox_arbitrary_time.Text = temp;


                //Call from here to change maximum string
                fg_arbitrary_change_U_I_maximum_dispaly();
                fg_show_max_time();


                // Setting these controls from the stored state raises their change handlers only
                // where a value differs from what the control already shows.
                radioBtn_arbitrary_mode_U.Checked = arrayArbSeqSetupStruct_temp[0].mode_u;
                radioBtn_arbitrary_mode_I.Checked = !(arrayArbSeqSetupStruct_temp[0].mode_u);
                
                // Setting Value outside the NumericUpDown's Minimum and Maximum throws
                // ArgumentOutOfRangeException; the catch then leaves the cycle and start/end
                // sequence boxes below unrefreshed.
                numericUpDown_arbitrary_sequence.Value = arrayArbSeqSetupStruct_temp[0].sequence_number;
                
                // Cycles and the start and end sequence numbers are stored once in element 0, not
                // per sequence.
                textBox_arbitrary_cycle.Text = arrayArbSeqSetupStruct_temp[0].cycles.ToString();

                textBox_arbitrary_startSequence.Text = arrayArbSeqSetupStruct_temp[0].start_sequence_num.ToString();
                textBox_arbitrary_endSequence.Text = arrayArbSeqSetupStruct_temp[0].end_sequence_num.ToString();
            }
            catch
            {
                // Failures are only written to debug output; controls filled before the failure
                // keep their new text.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_arbitrary_refresh_sequence_setup_data_display() exception!");
            }
        }

        /// <summary>
        /// Writes this_data into buffer as 4 bytes starting at current_index, most significant byte
        /// first.
        /// </summary>
        private void fg_make_setup_data_buffer(float this_data, int current_index, byte[] buffer)
        {

            int setup_data_length = 4; //4 bytes

            byte[] setup_data_buffer = BitConverter.GetBytes((float)this_data);
            // BitConverter returns the host's byte order; on a little-endian host the reverse
            // gives big-endian, e.g. 1.0f goes from 00 00 80 3F to 3F 80 00 00.
            Array.Reverse(setup_data_buffer);

            // Overwrites buffer[current_index] through buffer[current_index + 3]; buffer must hold
            // at least current_index + 4 bytes or this throws IndexOutOfRangeException.
            for (int i = 0; i < setup_data_length; i++)
                buffer[i + current_index] = setup_data_buffer[i];
            
        }


        /// <summary>
        /// Applies the text box edit for one field. Each case reads its box, swaps the decimal
        /// separator, parses, compares with the stored value, validates with a GlobalVar check,
        /// stores the value if accepted and rewrites the box from the stored value, so rejected
        /// input reverts on screen. An accepted value is then sent to the device with (int)type as
        /// the parameter code, so renumbering ArbitraryUserInputType changes what is sent.
        /// </summary>
        private void fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            // Starts true and is replaced by each case's validator result; a parse failure returns
            // before it is read.
            bool goodInput = true;
            // Set when the parsed value equals the stored one; it skips only the start button
            // reset and fg_show_max_time, not the device write.
            bool isInputEqualCurrent = false;

            string input;
            string tempString;

            float temp_f;
            float setting_a = 0f;
            float setting_offset = 0f;

            double set_double = 0;
            int temp_integer = 0;

            string input_together;
            
            float temp_time = 0f;

            try
            {
                //Make setup temp global struct re-flash
                int sequenceIndex = arrayArbSeqSetupStruct_temp[0].sequence_number; //default=1, range=1~3
                // Sequence numbers below 1 select element 0, as elsewhere in this class.
                if (sequenceIndex < 1) //Go in here data is not first time init
                    sequenceIndex = 1; //force start index is start(index=0) for current sequnece setting date

                int currentSequnceIndex = sequenceIndex - 1; //default=0, range=0~2


                bool currentSetupMode_U = arrayArbSeqSetupStruct_temp[0].mode_u;


                // Snapshot taken before the pointer refresh below; these values are the fallback
                // text when parsing fails and the other end of each start/end range check.
                float currentSetting_startAmplitude = arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude;
                float currentSetting_endAmplitude = arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude;
                float currentSetting_startOffset = arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset;
                float currentSetting_endOffset = arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset;          
                float currentSetting_startFrequency = arrayArbSeqSetupStruct_temp[currentSequnceIndex].startFrequency;
                float currentSetting_endFrequency = arrayArbSeqSetupStruct_temp[currentSequnceIndex].endFrequency;
                float currentSetting_phase = arrayArbSeqSetupStruct_temp[currentSequnceIndex].phase;
                float currentSetting_time = arrayArbSeqSetupStruct_temp[currentSequnceIndex].time;

                //End of reflash


                fg_arbitrary_set_outputType_nominal_structPointer();


                // Dispatches on the field whose text box raised the event.
                switch (type)
                {
                    #region START_AMPLIUTUDE
                    case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                        input = textBox_arbitrary_startAmplitude.Text;
                        // Replaces GlobalVar.os_wrong_decimal_point with
                        // GlobalVar.os_right_decimal_point before parsing, so text typed with
                        // either separator reaches Convert in one form.
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        try
                        {
                            setting_a = (float)System.Convert.ToDouble(input_together);
                        }
                        catch
                        {
                            //Wrong control : 1) 9.x.x 2) 9x. 3) .9x 4) 9x 5) abc...
                            tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, currentSetting_startAmplitude);
                            textBox_arbitrary_startAmplitude.Text = tempString;
                            return;
                        }

                        // Exact float comparison; entering the same number again, e.g. Enter
                        // followed by Leave, counts as no change.
                        if (setting_a == currentSetting_startAmplitude)
                            isInputEqualCurrent = true;

                        // The start candidate is checked together with the stored end amplitude;
                        // the true flag marks it as the start value.
                        goodInput = GlobalVar.fg_arbitrary_check_amplitude(setting_a, currentSetting_endAmplitude, true, fg_nominal, fg_psb_negative_support, device_index, arrayArbSeqSetupStruct_temp);
                        if (goodInput)
                        {
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude = setting_a; //store data
                            // The limits are refreshed right after storing, so the offset range
                            // label follows the new amplitude.
                            fg_arbitrary_change_U_I_maximum_dispaly(); //Dynamic change start/end offset maximum string
                        }

                        // The box always shows the stored value: the new one if accepted, the old
                        // one if rejected.
                        tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude);
                        textBox_arbitrary_startAmplitude.Text = tempString;

                        //Special case, check start offset and auto change for real output data check
                        if (!(fg_psb_negative_support && !arrayArbSeqSetupStruct_temp[0].mode_u) && arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset < arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude)
                        {
                            // Outside negative-capable current mode an offset below its amplitude
                            // is raised to match it; e.g. amplitude 50 with offset 20 sets the
                            // offset to 50. This runs whether or not the new amplitude was
                            // accepted.
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset = arrayArbSeqSetupStruct_temp[currentSequnceIndex].startAmplitude;
                            // The raised offset goes to the device at once with its own parameter
                            // code, before the amplitude write at the end of the method.
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 2, arrayArbSeqSetupStruct_temp);
                            fg_arbitrary_change_U_I_maximum_dispaly(); //Dynamic change start/end offset maximum string
                            tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset);
                            textBox_arbitrary_startDcOffset.Text = tempString;
                        }
                        break;
                    #endregion

                    #region END_AMPLITUDE
                    // Mirror of the start amplitude case: the end candidate is checked against the
                    // stored start amplitude with the flag false.
                    case GlobalVar.ArbitraryUserInputType.END_AMPLITUDE:

                        input = textBox_arbitrary_endAmplitude.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        try
                        {
                            setting_a = (float)System.Convert.ToDouble(input_together);
                        }
                        catch
                        {
                            tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, currentSetting_endAmplitude);
                            textBox_arbitrary_endAmplitude.Text = tempString;
                            return;
                        }

                        if (setting_a == currentSetting_endAmplitude)
                            isInputEqualCurrent = true;

                        goodInput = GlobalVar.fg_arbitrary_check_amplitude(currentSetting_startAmplitude, setting_a, false, fg_nominal, fg_psb_negative_support, device_index, arrayArbSeqSetupStruct_temp);
                        if (goodInput)
                        {
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude = setting_a; //store data
                            fg_arbitrary_change_U_I_maximum_dispaly(); //Dynamic change start/end offset maximum string
                        }

                        tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude);
                        textBox_arbitrary_endAmplitude.Text = tempString;

                        //Special case, check end offset and auto change for real output data check
                        if (!(fg_psb_negative_support && !arrayArbSeqSetupStruct_temp[0].mode_u) && arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset < arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude)
                        {
                            // Same raise for the end offset when it falls below the end amplitude,
                            // sent with its own parameter code.
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset = arrayArbSeqSetupStruct_temp[currentSequnceIndex].endAmplitude;
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 3, arrayArbSeqSetupStruct_temp);
                            fg_arbitrary_change_U_I_maximum_dispaly(); //Dynamic change start/end offset maximum string
                            tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset);
                            textBox_arbitrary_endDcOffset.Text = tempString;
                        }
                        break;
                    #endregion

                    #region START_OFFSET
                    // Offsets follow the amplitude pattern but use fg_arbitrary_check_offset and
                    // make no follow-up change to the amplitude.
                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:

                        input = textBox_arbitrary_startDcOffset.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        try
                        {
                            setting_offset = (float)System.Convert.ToDouble(input_together);
                        }
                        catch
                        {
                            tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, currentSetting_startOffset);
                            textBox_arbitrary_startDcOffset.Text = tempString;
                            return;
                        }

                        if (setting_offset == currentSetting_startOffset)
                            isInputEqualCurrent = true;

                        // The start candidate is validated alongside the stored end offset, with
                        // the flag true for start.
                        goodInput = GlobalVar.fg_arbitrary_check_offset(setting_offset, currentSetting_endOffset, true, fg_nominal, fg_psb_negative_support, device_index, arrayArbSeqSetupStruct_temp);
                        if (goodInput)
                        {
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset = setting_offset; //store data
                            // Refreshing the limits updates the amplitude maximum, which depends
                            // on the offset.
                            fg_arbitrary_change_U_I_maximum_dispaly(); //Dynamic change start/end offset maximum string
                        }

                        tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].startOffset);
                        textBox_arbitrary_startDcOffset.Text = tempString;
                        break;
                    #endregion

                    #region END_OFFSET
                    case GlobalVar.ArbitraryUserInputType.END_OFFSET:

                        input = textBox_arbitrary_endDcOffset.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        try
                        {
                            setting_offset = (float)System.Convert.ToDouble(input_together);
                        }
                        catch
                        {
                            tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, currentSetting_endOffset);
                            textBox_arbitrary_endDcOffset.Text = tempString;
                            return;
                        }

                        if (setting_offset == currentSetting_endOffset)
                            isInputEqualCurrent = true;

                        // The end offset is validated with the stored start offset and the flag
                        // false.
                        goodInput = GlobalVar.fg_arbitrary_check_offset(currentSetting_startOffset, setting_offset, false, fg_nominal, fg_psb_negative_support, device_index, arrayArbSeqSetupStruct_temp);
                        if (goodInput)
                        {
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset = setting_offset; //store data
                            fg_arbitrary_change_U_I_maximum_dispaly(); //Dynamic change start/end offset maximum string
                        }

                        tempString = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, fg_nominal, arrayArbSeqSetupStruct_temp[currentSequnceIndex].endOffset);
                        textBox_arbitrary_endDcOffset.Text = tempString;
                        break;
                    #endregion
                    
                    #region START/END_FREQUENCY
                    // Frequency must be a whole number: int.TryParse rejects text such as 1.5,
                    // shows language_fg_integerErr and restores the stored value.
                    case GlobalVar.ArbitraryUserInputType.START_FREQUENCY:
                        input = textBox_arbitrary_startFrequency.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        if (!int.TryParse(input_together, out temp_integer))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_startFrequency.Text = currentSetting_startFrequency.ToString();
                            return;
                        }

                        // After the integer check the same text is parsed again as a float, the
                        // type that is stored and compared.
                        temp_f = System.Convert.ToSingle(input_together);

                        if (temp_f == currentSetting_startFrequency)
                            isInputEqualCurrent = true;
                       
                        // Start and end frequency are validated together with this sequence's
                        // stored time.
                        goodInput = GlobalVar.fg_arbitrary_check_sequence_frequency_time(temp_f, currentSetting_endFrequency, currentSetting_time);
                        if (goodInput)
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].startFrequency = temp_f;

                        textBox_arbitrary_startFrequency.Text = arrayArbSeqSetupStruct_temp[currentSequnceIndex].startFrequency.ToString();
                        break;

                    // Same steps for the end frequency, validated against the stored start
                    // frequency.
                    case GlobalVar.ArbitraryUserInputType.END_FREQUENCY:
                        input = textBox_arbitrary_endFrequency.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        if (!int.TryParse(input_together, out temp_integer))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_endFrequency.Text = currentSetting_endFrequency.ToString();
                            return;
                        }

                        temp_f = System.Convert.ToSingle(input_together);

                        if (temp_f == currentSetting_endFrequency)
                            isInputEqualCurrent = true;
                        
                        goodInput = GlobalVar.fg_arbitrary_check_sequence_frequency_time(currentSetting_startFrequency, temp_f, currentSetting_time);
                       if (goodInput)
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].endFrequency = temp_f;

                        textBox_arbitrary_endFrequency.Text = arrayArbSeqSetupStruct_temp[currentSequnceIndex].endFrequency.ToString();
                        break;
                    #endregion

                    #region PHASE
                    // Phase accepts only integers; the int is compared with and stored into the
                    // phase field directly.
                    case GlobalVar.ArbitraryUserInputType.PHASE:
                        input = textBox_arbitrary_phase.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        if (!int.TryParse(input_together, out temp_integer))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_phase.Text = currentSetting_phase.ToString(); ;
                            return;
                        }

                        if (temp_integer == currentSetting_phase)
                            isInputEqualCurrent = true;
                        
                        // The phase range check is left to
                        // GlobalVar.fg_arbitrary_check_sequence_phase.
                        goodInput = GlobalVar.fg_arbitrary_check_sequence_phase(temp_integer);
                        if (goodInput)
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].phase = temp_integer;

                        textBox_arbitrary_phase.Text = arrayArbSeqSetupStruct_temp[currentSequnceIndex].phase.ToString();
                        break;
                    #endregion

                    #region TIME                     
                    // Time accepts fractions; it is parsed as float for storage and the equality
                    // test, and as double for validation.
                    case GlobalVar.ArbitraryUserInputType.TIME:

                        input = textBox_arbitrary_time.Text;
                            input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        
                        try
                        {
                            temp_time = (float)System.Convert.ToSingle(input_together);
                            set_double = System.Convert.ToDouble(input_together);
                        }
                        catch
                        {
                            // On a parse error the message is shown and the box is refilled from
                            // the stored time with the Time formatting.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            set_double = currentSetting_time;
                            tempString = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)set_double, 0);
                            textBox_arbitrary_time.Text = tempString;
                            return;
                        }

                        if (temp_time == currentSetting_time)
                            isInputEqualCurrent = true;

                        // Validated with fg_minimum_time_ms and the mode's nominal; the device
                        // index and the whole array are passed in as well.
                        goodInput = GlobalVar.fg_arbitrary_check_sequence_time(set_double, fg_minimum_time_ms, fg_nominal, device_index, arrayArbSeqSetupStruct_temp);
                        if (goodInput)
                            arrayArbSeqSetupStruct_temp[currentSequnceIndex].time = (float)temp_time;

                        

                        //Fix inputdata display and keep for check error to real data
                        set_double = arrayArbSeqSetupStruct_temp[currentSequnceIndex].time;
                        // Redisplayed from the stored time, so rejected input reverts and accepted
                        // input appears in the standard time format.
                        tempString = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)set_double, 0);
                        textBox_arbitrary_time.Text = tempString;

                        break;
                    #endregion
                    
                    #region CYCLES  
                    // Cycles are a single setting in element 0 for all sequences.
                    case GlobalVar.ArbitraryUserInputType.CYCLES:

                        int setting_cycles = 0;

                        input = textBox_arbitrary_cycle.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"

                        try
                        {
                            // Convert.ToInt32 throws FormatException on text like 2.5 and
                            // OverflowException beyond Int32 range; both end in the catch, which
                            // shows the error and restores the stored count.
                            setting_cycles = (int)System.Convert.ToInt32(input_together);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_cycle.Text = arrayArbSeqSetupStruct_temp[0].cycles.ToString();
                            return;
                        }

                        if (setting_cycles == arrayArbSeqSetupStruct_temp[0].cycles)
                            isInputEqualCurrent = true;

                        // A rejected count leaves element 0 unchanged, and the box below then
                        // shows the old value.
                        goodInput = GlobalVar.fg_check_sequence_cycle_number(setting_cycles);
                        if (goodInput)
                            arrayArbSeqSetupStruct_temp[0].cycles = setting_cycles;

                        textBox_arbitrary_cycle.Text = arrayArbSeqSetupStruct_temp[0].cycles.ToString();
                        break;
                    #endregion

                    #region START/END_SEQUENCE
                    // The start sequence is checked as a pair with the stored end sequence by
                    // fg_check_start_end_sequence_number_arbitrary.
                    case GlobalVar.ArbitraryUserInputType.START_SEQUENCE:

                        int startSeq = 0;

                        input = textBox_arbitrary_startSequence.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"

                        try
                        {
                            startSeq = (int)System.Convert.ToInt32(input_together);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_startSequence.Text = arrayArbSeqSetupStruct_temp[0].start_sequence_num.ToString();
                            return;
                        }

                        if (startSeq == arrayArbSeqSetupStruct_temp[0].start_sequence_num)
                            isInputEqualCurrent = true;
                        
                        goodInput = GlobalVar.fg_check_start_end_sequence_number_arbitrary(startSeq, arrayArbSeqSetupStruct_temp[0].end_sequence_num);
                        if (goodInput)
                            arrayArbSeqSetupStruct_temp[0].start_sequence_num = startSeq;

                        textBox_arbitrary_startSequence.Text = arrayArbSeqSetupStruct_temp[0].start_sequence_num.ToString();
                        break;

                    // Same as the start sequence case, with the stored start sequence as the other
                    // bound.
                    case GlobalVar.ArbitraryUserInputType.END_SEQUENCE:

                        int endSeq = 0;

                        input = textBox_arbitrary_endSequence.Text;
                        input_together = input.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //EX:".5"->"0.5", microsoft=","->"." ,"0,5"->"0.5"
                        try
                        {
                            endSeq = (int)System.Convert.ToInt32(input_together);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_arbitrary_endSequence.Text = arrayArbSeqSetupStruct_temp[0].end_sequence_num.ToString();
                            return;
                        }

                        if (endSeq == arrayArbSeqSetupStruct_temp[0].end_sequence_num)
                            isInputEqualCurrent = true;

                        goodInput = GlobalVar.fg_check_start_end_sequence_number_arbitrary(arrayArbSeqSetupStruct_temp[0].start_sequence_num, endSeq);
                        if (goodInput)
                            arrayArbSeqSetupStruct_temp[0].end_sequence_num = endSeq;
                          
                        textBox_arbitrary_endSequence.Text = arrayArbSeqSetupStruct_temp[0].end_sequence_num.ToString();
                        break;
                    #endregion

                    default:
                        // An unknown type only writes a debug line here.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_arbitrary_set_user_input() error!");
                        break;
                }

                // An accepted change to a different value disables the start picture box, shows
                // the grey play icon and recomputes the maximum time display.
                if (goodInput && !isInputEqualCurrent)
                {                    
                    pictureBox_arbitrary_start.Enabled = false;
                    pictureBox_arbitrary_start.Image = Resources.button_play_grey_x48;
                    fg_show_max_time();
                }

                //Set one parameter from here
                if (goodInput)
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)type, arrayArbSeqSetupStruct_temp);
            }
            catch
            {
                // Exceptions outside the per-case parse handling are only logged; values stored or
                // sent before the failure remain.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_arbitrary_set_user_input() exception!");
            }
        }
        
        /// <summary>
        /// Points arrayArbSeqSetupStruct_temp at the voltage or current array and sets the matching
        /// output type and nominal. Arrays are reference types, so later writes through
        /// arrayArbSeqSetupStruct_temp change the selected array itself.
        /// </summary>
        private void fg_arbitrary_set_outputType_nominal_structPointer()
        {
            // The test reads element 0 of the array pointed to now, so a mode change must reach
            // that array first; the voltage radio handler ensures this by writing both arrays.
            if (arrayArbSeqSetupStruct_temp[0].mode_u)
            {
                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U;
                fg_arbitrary_output_type = GlobalVar.Output_Type.Voltage;
                fg_nominal = fg_nominal_voltage;                  
            }
            else
            {
                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I;
                fg_arbitrary_output_type = GlobalVar.Output_Type.Current;
                fg_nominal = fg_nominal_current;            
            }
        }
        #endregion ARBITRARY FUNCTION


        #region ARBITRARY EVENT LISTENER

        /* Arbitrary amplitude */
        private void textBox_arbitrary_startAmplitude_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the start amplitude; Handled and SuppressKeyPress keep the key from
            // reaching the text box.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }

        }

        /// <summary>
        /// Leaving the box applies the same edit, so Enter followed by Leave runs it twice; the
        /// second pass sees an unchanged value and leaves the start button alone, though an
        /// accepted value is still sent again.
        /// </summary>
        private void textBox_arbitrary_startAmplitude_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
        }


        /// <summary>
        /// Enter on the end amplitude box applies the edit and swallows the key.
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

        /// <summary>
        /// Leave applies the end amplitude edit as well.
        /// </summary>
        private void textBox_arbitrary_endAmplitude_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_AMPLITUDE);
        }

        /* Arbitrary start dc offset */
        private void textBox_arbitrary_startDcOffset_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the start offset box applies the edit and swallows the key.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }

        /// <summary>
        /// Leave applies the start offset edit too.
        /// </summary>
        private void textBox_arbitrary_startDcOffset_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }



        /* Arbitrary end dc offset */
        private void textBox_arbitrary_endDcOffset_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the end offset box applies the edit and swallows the key.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
            }
        }

        /// <summary>
        /// Leave applies the end offset edit too.
        /// </summary>
        private void textBox_arbitrary_endDcOffset_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
        }



        /* Arbitrary start frequency */
        private void textBox_arbitrary_startFrequency_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the start frequency box; a non-integer shows the error message box.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
            }
        }

        /// <summary>
        /// Leave applies the start frequency too, so leaving with a non-integer also brings up the
        /// message box.
        /// </summary>
        private void textBox_arbitrary_startFrequency_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
        }



        /* Arbitrary end frequency */
        private void textBox_arbitrary_endFrequency_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the end frequency box applies the edit and swallows the key.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_FREQUENCY);
            }
        }

        /// <summary>
        /// Leave applies the end frequency edit too.
        /// </summary>
        private void textBox_arbitrary_endFrequency_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_FREQUENCY);
        }



        /* Arbitrary phase offset */
        private void textBox_arbitrary_phase_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the phase box applies the edit and swallows the key.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.PHASE);
            }
        }

        /// <summary>
        /// Leave applies the phase edit too.
        /// </summary>
        private void textBox_arbitrary_phase_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.PHASE);
        }



        /* Arbitrary time */       
        private void textBox_arbitrary_time_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the time box applies the edit and swallows the key.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
            }
        }

        /// <summary>
        /// Leave applies the time edit too.
        /// </summary>
        private void textBox_arbitrary_time_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
        }


        /* Arbitrary cycles */
        private void textBox_arbitrary_cycle_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the cycle box applies the edit to element 0 and swallows the key.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
            }
        }

        /// <summary>
        /// Leave applies the cycle edit too.
        /// </summary>
        private void textBox_arbitrary_cycle_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
        }

     
       
        /* Arbitrary Start Sequence */
        private void textBox_arbitrary_startSequence_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the start sequence box applies the edit and swallows the key.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
            }
        }

        /// <summary>
        /// Leave applies the start sequence edit too.
        /// </summary>
        private void textBox_arbitrary_startSequence_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
        }



        /* Arbitrary End Sequence */
        private void textBox_arbitrary_endSequence_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the end sequence box applies the edit and swallows the key.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
            }
        }

        /// <summary>
        /// Leave applies the end sequence edit too.
        /// </summary>
        private void textBox_arbitrary_endSequence_Leave(object sender, EventArgs e)
        {
            fg_arbitrary_set_user_input(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
        }


        #endregion ARBITRARY EVENT LISTENER

    }

}
