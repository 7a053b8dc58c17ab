/*
 * Handles the DIN and Sequence tabs of the function generator form. Each text box commits its
 * value when Enter is pressed or when the box loses focus. The value is parsed, checked by a
 * GlobalVar range function, stored in the form's setup arrays (arrayDinSeqSetupStruct_temp and
 * arraySequenceSeqSetupStruct), written back to the box in its formatted form, and passed on to
 * GlobalVar.mDeviceInfo. Fields that apply to the whole table (the displayed sequence number,
 * cycles, end time and start/end sequence numbers) live only in element 0 of each array. Element
 * 0's sequence_number is the cursor that picks the row being edited. The Sequence table can also
 * be loaded from a 100-line file or turned into 100 text lines, and defining DEBUG keeps the
 * Debug.WriteLine calls below compiled in.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {

#region # TabPage_Din #

        /// <summary>
        /// Commits one DIN field, chosen by type, to the row selected by element 0's
        /// sequence_number. The flow is: parse the box text, compare it with the stored value, run
        /// the GlobalVar check, store it if the check passes, and always rewrite the box from the
        /// stored value. If the change was accepted and real, the start button is greyed out. After
        /// the switch the whole array is passed on; a parse failure returns early and skips all of
        /// that.
        /// </summary>
        private void fg_din_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            // Each branch that runs a check overwrites this with the check's result. A false
            // result leaves the stored value as it was and keeps the start button state.
            bool flag_return = true;        //check the results, if false then not execute
            // Set by an exact float or int comparison with the stored value. Re-entering the same
            // number therefore leaves the start button untouched.
            bool value_no_change = false;   //check if input value not change
            string inStr = "";              //the string be input to modified
            string text_box_string = "";    //the string in the textbox
            float tempfloat = 0.0F;         //some function should be input float value
            double tempDouble = 0;          //some function should be input double value
            string tempStr = "";            //some function should be input string value

            // This is read before the try below, so a failure here is not caught by this method. A
            // value below 1 is treated as sequence 1.
            int index = arrayDinSeqSetupStruct_temp[0].sequence_number;  //sequence number
            if (index < 1)
                index = 1;
            // Converts the one-based sequence number to an array slot, for example 0 or 1 gives
            // slot 0 and 3 gives slot 2. Nothing limits the upper end here; a slot past the array
            // throws inside the try and is only logged.
            int index_array = index - 1;

            // Any exception from the helpers, from indexing or from the final push ends up in the
            // outer catch, which only writes a debug line. The text box can then still show
            // unconverted text.
            try
            {
                //--- en. do basic functions ---
                fg_din_set_outputType_nominal_structPointer();

                //--- en. real processing: single char handle ---
                switch (type)
                {
                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                        // OffsetStart begin
                        text_box_string = textBox_din_offset_start.Text;
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Parsed as double, then narrowed to float, which is the type stored
                            // in the struct.
                            tempfloat = (float)Convert.ToDouble(inStr);
                        }
                        catch
                        {   //show original data
                            // On unparsable text the box shows the stored startOffset again, and
                            // the method returns before the button and push steps. The offset
                            // branches show no message box, unlike the time and cycle branches.
                            tempStr = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, fg_nominal, arrayDinSeqSetupStruct_temp[index_array].startOffset);
                            textBox_din_offset_start.Text = tempStr;
                            return;     //exit
                        }
                        // This is exact float equality, so a value that only looks different after
                        // formatting can still count as a change.
                        if (tempfloat == arrayDinSeqSetupStruct_temp[index_array].startOffset)
                            value_no_change = true;

                        // The new start is checked together with the stored end offset and time.
                        // Changing one of the three re-validates the whole combination against
                        // fg_nominal, fg_minimum_time_ms and the device.
                        flag_return = GlobalVar.fg_din_check_offset_time_slope(tempfloat,
                                arrayDinSeqSetupStruct_temp[index_array].endOffset, 
                                arrayDinSeqSetupStruct_temp[index_array].time, 
                                fg_nominal, fg_minimum_time_ms, device_index);
                        if (flag_return)
                        {
                            // The value is stored only after the check passes, and the U/I maximum
                            // labels are refreshed to match.
                            arrayDinSeqSetupStruct_temp[index_array].startOffset = tempfloat;
                            fg_din_change_U_I_maximum_dispaly();    //display U/I maximum
                        }
                        //--- en. force update textbox ---
                        tempStr = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, fg_nominal, arrayDinSeqSetupStruct_temp[index_array].startOffset);
                        textBox_din_offset_start.Text = tempStr;
                        break;

                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.ArbitraryUserInputType.END_OFFSET:
                        // OffsetEnd begin
                        text_box_string = textBox_din_offset_end.Text;
                        // Same decimal-mark normalisation as the start offset, before the
                        // culture-dependent parse.
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            tempfloat = (float)Convert.ToDouble(inStr);
                        }
                        catch
                        {   //show original data
                            // Restores the stored endOffset on bad text and leaves the method with
                            // nothing changed.
                            tempStr = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, fg_nominal, arrayDinSeqSetupStruct_temp[index_array].endOffset);
                            textBox_din_offset_end.Text = tempStr;
                            return;     //exit
                        }
                        if (tempfloat == arrayDinSeqSetupStruct_temp[index_array].endOffset)
                            value_no_change = true;

                        // The check gets the stored start, the new end and the stored time, so the
                        // offset pair and the time are judged as one.
                        flag_return = GlobalVar.fg_din_check_offset_time_slope(
                                arrayDinSeqSetupStruct_temp[index_array].startOffset,
                                tempfloat,
                                arrayDinSeqSetupStruct_temp[index_array].time,
                                fg_nominal, fg_minimum_time_ms, device_index);
                        if (flag_return)
                        {
                            // Stores the accepted end offset for the selected row.
                            arrayDinSeqSetupStruct_temp[index_array].endOffset = tempfloat;
                            //en. if index == 5(sequenceNumber5), must modify sequenceNumber6
                            if (index_array == 4)
                            {
                                // When row 5 (slot 4) gets a new end offset, slot 5 gets both its
                                // start and end set to the same number. For example, end offset
                                // 12.0 on row 5 gives slot 5 start = end = 12.0.
                                arrayDinSeqSetupStruct_temp[index_array + 1].startOffset = tempfloat;
                                arrayDinSeqSetupStruct_temp[index_array + 1].endOffset = tempfloat;
                            }
                            fg_din_change_U_I_maximum_dispaly();    //display U/I maximum
                        }
                        //--- en. force update textbox ---
                        tempStr = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, fg_nominal, arrayDinSeqSetupStruct_temp[index_array].endOffset);
                        textBox_din_offset_end.Text = tempStr;
                        break;

                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.ArbitraryUserInputType.TIME:
                        // time begin
                        text_box_string = textBox_din_time.Text;
                        // The time text gets the same decimal-mark swap as the offsets.
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Both the float and the double form are parsed, so text that fails
                            // either conversion goes to the catch. The float is what is compared
                            // and stored.
                            tempfloat = Convert.ToSingle(inStr);
                            tempDouble = Convert.ToDouble(inStr);
                        }
                        catch
                        {   //show original data
                            // Unlike the offset branches, bad time text shows
                            // language_fg_integerErr before the box is restored.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            tempDouble = arrayDinSeqSetupStruct_temp[index_array].time;
                            // Time boxes are formatted by passing the time as the second argument
                            // and 0 as the third. Every time box in this file uses the same call
                            // shape.
                            tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)tempDouble, 0);
                            textBox_din_time.Text = tempStr;
                            return;     //exit
                        }
                        if (tempfloat == arrayDinSeqSetupStruct_temp[index_array].time)
                            value_no_change = true;

                        // The new time is checked together with both stored offsets, because the
                        // same function judges offsets and time as a set.
                        flag_return = GlobalVar.fg_din_check_offset_time_slope(
                              arrayDinSeqSetupStruct_temp[index_array].startOffset,
                              arrayDinSeqSetupStruct_temp[index_array].endOffset, tempfloat,
                              fg_nominal, fg_minimum_time_ms, device_index);
                        if (flag_return)
                            arrayDinSeqSetupStruct_temp[index_array].time = tempfloat;
                        //--- en. force update textbox ---
                        tempDouble = arrayDinSeqSetupStruct_temp[index_array].time;
                        // The stored time goes through double and back to float, then is
                        // formatted, so the box always reflects the stored value.
                        tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)tempDouble, 0);
                        textBox_din_time.Text = tempStr;
                        break;

                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.ArbitraryUserInputType.CYCLES:
                        // cycles begin
                        int tempInt = 0;
                        // Cycles are read from their own box but stored only in element 0, so all
                        // DIN rows share one cycle count.
                        text_box_string = textBox_din_cycle.Text;
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Convert.ToInt32 on text such as "2.5" throws FormatException, and a
                            // number beyond int range throws OverflowException. Both end in the
                            // message box below.
                            tempInt = Convert.ToInt32(inStr);
                        }
                        catch
                        {   //show original data   
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            // Restores the shared cycle count from element 0 and leaves without
                            // pushing.
                            textBox_din_cycle.Text = arrayDinSeqSetupStruct_temp[0].cycles.ToString();
                            return;     //exit
                        }
                        if (tempInt == arrayDinSeqSetupStruct_temp[0].cycles)
                            value_no_change = true;

                        // Whether the count is in range is decided entirely by
                        // fg_check_sequence_cycle_number.
                        flag_return = GlobalVar.fg_check_sequence_cycle_number(tempInt);
                        if (flag_return)
                            arrayDinSeqSetupStruct_temp[0].cycles = tempInt;
                        //--- en. force update textbox ---
                        textBox_din_cycle.Text = arrayDinSeqSetupStruct_temp[0].cycles.ToString();
                        break;

                    // en. 5 sequences use the same endTime
                    case GlobalVar.ArbitraryUserInputType.END_TIME:
                        // end time begin
                        text_box_string = textBox_din_endTime.Text;
                        // The end time is one value shared by all rows and kept in element 0.
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The float is what gets stored; the double is what gets range-checked
                            // below.
                            tempfloat = Convert.ToSingle(inStr);    //disp with float
                            tempDouble = Convert.ToDouble(inStr);       //handle with double
                        }
                        catch
                        {   //show original data
                            // Shows the integer error text, restores element 0's end_time and
                            // returns.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            tempDouble = arrayDinSeqSetupStruct_temp[0].end_time;
                            tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)tempDouble, 0);
                            textBox_din_endTime.Text = tempStr;
                            return;     //exit
                        }
                        if (tempfloat == arrayDinSeqSetupStruct_temp[0].end_time)
                            value_no_change = true;

                        // en. check if out of range
                        flag_return = GlobalVar.fg_din_check_sequence_time_double(tempDouble, fg_minimum_time_ms);
                        if (flag_return)
                        {
                            // An accepted end time is written twice: to element 0's end_time and
                            // to slot 5's time. For example, entering 2000 sets both to 2000.
                            arrayDinSeqSetupStruct_temp[0].end_time = tempfloat;
                            arrayDinSeqSetupStruct_temp[0 + 5].time = tempfloat;
                        }
                        //--- en. force update textbox ---
                        tempDouble = arrayDinSeqSetupStruct_temp[0].end_time;
                        // The box is rebuilt from element 0's end_time, so a rejected entry shows
                        // the previous value.
                        tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)tempDouble, 0);
                        textBox_din_endTime.Text = tempStr;
                        break;

                    // --- some test ---
                    default:
                        // An unknown type only logs; flag_return and value_no_change keep their
                        // starting values.
                        Debug.WriteLine("### FG ### fg_din_set_user_input() error!");
                        break;
                }//switch()

                //en. disable/enable button
                if (flag_return && (!value_no_change))
                {
                    // The start button is disabled and shown grey only when the input passed its
                    // check and differs from the old value. Typing the same number, or a rejected
                    // one, leaves it alone.
                    pictureBox_din_start.Enabled = false;
                    pictureBox_din_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                    // Refreshes the total-time display after a real change. Right after this block
                    // the whole array is passed to mDeviceInfo with (int)type as the code, even
                    // when flag_return is false.
                    fg_show_max_time();     //show total time
                }

                //--- en. refresh the config array in GlobalVar.c ---
                GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(device_index, (int)type, this.arrayDinSeqSetupStruct_temp);
            }
            catch
            {
                // Exceptions are only written to the debug output; the user sees no message here.
                Debug.WriteLine("### FG ### fg_din_set_user_input() exception!");
            }
        }//fg_din_set_user_input()



        /// <summary>
        /// Enter commits the start offset. Handled and SuppressKeyPress keep the key from being
        /// processed further by the text box.
        /// </summary>
        private void textBox_din_offset_start_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }
        /// <summary>
        /// Leaving the box commits as well. Pressing Enter and then moving away runs the commit
        /// twice; the second run finds no change and leaves the button as it is.
        /// </summary>
        private void textBox_din_offset_start_Leave(object sender, System.EventArgs e)
        {
            this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }

        /// <summary>
        /// Same Enter-or-Leave commit pair as the start offset, but routed to END_OFFSET, which can
        /// also change slot 5.
        /// </summary>
        private void textBox_din_offset_end_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
            }
        }
        private void textBox_din_offset_end_Leave(object sender, System.EventArgs e)
        {
            this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
        }

        /// <summary>
        /// Enter commits the step time, which is then checked together with both offsets of the
        /// row.
        /// </summary>
        private void textBox_din_time_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
            }
        }
        private void textBox_din_time_Leave(object sender, System.EventArgs e)
        {
            this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
        }



        /// <summary>
        /// Enter commits the shared cycle count held in element 0.
        /// </summary>
        private void textBox_din_cycle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
            }
        }
        private void textBox_din_cycle_Leave(object sender, System.EventArgs e)
        {
            this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
        }

        /// <summary>
        /// Enter commits the shared end time, which is also copied into slot 5's time.
        /// </summary>
        private void textBox_din_endTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.END_TIME);
            }
        }
        private void textBox_din_endTime_Leave(object sender, System.EventArgs e)
        {
            this.fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.END_TIME);
        }

        /// <summary>
        /// Locks the DIN inputs while fg_is_running is true and unlocks them when it is false.
        /// </summary>
        private void fg_din_set_tabPage_button_textbox_enable()
        {
            bool thestate;              //for textbox 
            // The text boxes follow the inverse of the running flag.
            thestate = !fg_is_running;  //the textbox enable or not

            //en. disable/enable textbox
            textBox_din_offset_start.Enabled = thestate;
            textBox_din_offset_end.Enabled = thestate;
            textBox_din_time.Enabled = thestate;
            textBox_din_cycle.Enabled = thestate;
            // The load button follows the same rule, except when fg_access_mode is 1; then it
            // stays disabled even while stopped.
            textBox_din_endTime.Enabled = thestate;

            //en. disable/enable button
            if (fg_access_mode == 1)
                button_din_load.Enabled = false;
            else
                button_din_load.Enabled = thestate;
        }

#endregion # TabPage_Din #


#region # TabPage_Sequence #


        /// <summary>
        /// Shows the allowed ranges as "(0 - X)" using the _102 nominal values, for example "(0 -
        /// 80)" when fg_nominal_voltage_102 is 80. These are the same limits the file loader checks
        /// each row against. ToString follows the current culture.
        /// </summary>
        private void fg_sequence_change_U_I_maximum_dispaly()
        {
            //en. get text to display when changed
            label_sequence_V_min_max.Text = "(0 - " + fg_nominal_voltage_102.ToString() + ")";
            label_sequence_A_min_max.Text = "(0 - " + fg_nominal_current_102.ToString() + ")";
            label_sequence_W_min_max.Text = "(0 - " + fg_nominal_power_102.ToString() + ")";
        }


        /// <summary>
        /// Puts the row selected by element 0's sequence_number into the four Sequence boxes and
        /// refreshes the range labels. It changes no stored data.
        /// </summary>
        private void fg_sequence_refresh_sequence_setup_data_display()
        {
            try
            {
                int index = arraySequenceSeqSetupStruct[0].sequence_number;
                // Value is assigned the raw number before the clamp below. A number outside the
                // control's Minimum..Maximum throws ArgumentOutOfRangeException, which the catch
                // only logs, so the boxes are then not refreshed. Assigning a different number
                // also raises ValueChanged.
                numericUpDown_sequence_sequenceNum.Value = index;
                if (index < 1)
                    index = 1;
                // Same one-based to zero-based conversion as the DIN tab, with values below 1
                // treated as row 1.
                int index_array = index - 1;

                // en. get setup parameter of this sequence and display on form
                float tempFloat = 0;
                double tempDouble = 0;
                string tempString = "";

                tempFloat = arraySequenceSeqSetupStruct[index_array].voltage;
                // Voltage, current and power are formatted against the plain nominal values, while
                // the range labels use the _102 values.
                tempString = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, tempFloat);
                textBox_sequence_voltage.Text = tempString;

                tempFloat = arraySequenceSeqSetupStruct[index_array].current;
                tempString = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, tempFloat);
                textBox_sequence_current.Text = tempString;

                tempFloat = arraySequenceSeqSetupStruct[index_array].power;
                tempString = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, tempFloat);
                textBox_sequence_power.Text = tempString;

                tempFloat = arraySequenceSeqSetupStruct[index_array].time;
                tempDouble = tempFloat;
                // Time is formatted with the same second-argument call shape used for every time
                // box here.
                tempString = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)tempDouble, 0);
                textBox_sequence_time.Text = tempString;

                //---------- set maximum voltage, current and power display ------------ 
                fg_sequence_change_U_I_maximum_dispaly();
            }
            catch
            {
                // Any failure, including the Value assignment above, is only logged.
                Debug.WriteLine("### FG ### fg_sequence_refresh_sequence_setup_data_display() exception!");
            }

        }//fg_sequence_refresh_sequence_setup_data_display()


        //en. sequence number user input, num up/down
        private void numericUpDown_sequence_sequenceNum_ValueChanged(object sender, System.EventArgs e)
        {
            // While timer1 is doing its first tick, changes to the control come from code, and the
            // handler must not echo them back into the array.
            if (timer1_first_tick)
                return;     // run timer1 will change the uiSequenceNum, exit ValueChanged()

            // The control's number becomes the shared cursor in element 0, and the boxes are
            // refreshed from that row. The array is then pushed with code 7, the same code the
            // file loader uses after moving the cursor.
            arraySequenceSeqSetupStruct[0].sequence_number = (int)numericUpDown_sequence_sequenceNum.Value;
            fg_sequence_refresh_sequence_setup_data_display();


            //--- refresh the config array in GlobalVar.c ---
            GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index,
                7, this.arraySequenceSeqSetupStruct);

        }//numericUpDown_sequence_sequenceNum_ValueChanged()


        /// <summary>
        /// Commits one Sequence tab field, chosen by type. It follows the same parse, compare,
        /// check, store and reformat flow as the DIN version, but the array is pushed only when the
        /// check passed. Per-row values go to the slot chosen by element 0's sequence_number;
        /// cycles and start/end sequence numbers live in element 0.
        /// </summary>
        private void fg_sequence_set_user_input(GlobalVar.SequenceUserInputType type)
        {
            // Each branch that runs a check overwrites this. It controls both the greying of the
            // start button and whether the array is pushed at all.
            bool flag_return = true;        //check the results, if false then not execute
            bool value_no_change = false;   //check if input value not change
            string inStr = "";              //the string be input to modified
            string text_box_string = "";    //the string in the textbox
            float tempfloat = 0.0F;         //some function should be input float value
            double tempDouble = 0;          //some function should be input double value
            string tempStr = "";            //some function should be input string value

            try
            {
                // Here the cursor is read inside the try, so a bad value is caught and logged.
                int index = arraySequenceSeqSetupStruct[0].sequence_number;     //sequence number
                if (index < 1)
                    index = 1;
                // The cursor is converted to a zero-based slot, for example 1 → 0.
                int index_array = index - 1;

                //--- en. real processing: single char handle ---
                switch (type)
                {
                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.SequenceUserInputType.VOLTAGE:
                        // Voltage begin
                        text_box_string = textBox_sequence_voltage.Text;
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            tempfloat = (float)Convert.ToDouble(inStr);
                        }
                        catch
                        {   //show original data
                            // Bad voltage text silently restores the stored value and leaves
                            // without pushing anything.
                            tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, arraySequenceSeqSetupStruct[index_array].voltage);
                            textBox_sequence_voltage.Text = tempStr;
                            return;     //exit
                        }
                        // Exact float comparison with the stored voltage decides whether the
                        // button is greyed.
                        if (tempfloat == arraySequenceSeqSetupStruct[index_array].voltage)
                            value_no_change = true; 

                        // The new voltage is checked together with the row's stored current and
                        // power against the three nominal values. A combination the check refuses
                        // leaves the voltage unchanged.
                        flag_return = GlobalVar.fg_sequence_check_V_A_W(tempfloat, arraySequenceSeqSetupStruct[index_array].current, arraySequenceSeqSetupStruct[index_array].power,
                                    fg_nominal_voltage, fg_nominal_current, fg_nominal_power);
                        
                        if (flag_return)
                            arraySequenceSeqSetupStruct[index_array].voltage = tempfloat;
                        //--- en. force update textbox ---
                        tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, arraySequenceSeqSetupStruct[index_array].voltage);
                        // The box is rewritten from storage, so rejected input reverts.
                        textBox_sequence_voltage.Text = tempStr;
                        break;

                    //------------------------------------------------------------
                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.SequenceUserInputType.CURRENT:
                        // Current begin
                        text_box_string = textBox_sequence_current.Text;
                        // Current goes through the same normalisation and parse as voltage.
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            tempfloat = (float)Convert.ToDouble(inStr);
                        }
                        catch
                        {   //show original data
                            // Bad current text restores the stored current with no message and
                            // returns.
                            tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, arraySequenceSeqSetupStruct[index_array].current);
                            textBox_sequence_current.Text = tempStr;
                            return;     //exit
                        }
                        if (tempfloat == arraySequenceSeqSetupStruct[index_array].current)
                            value_no_change = true;

                        // The new current is checked against the stored voltage and power, so an
                        // edit can be refused because of the other two values.
                        flag_return = GlobalVar.fg_sequence_check_V_A_W(arraySequenceSeqSetupStruct[index_array].voltage, tempfloat, arraySequenceSeqSetupStruct[index_array].power,
                                    fg_nominal_voltage, fg_nominal_current, fg_nominal_power);
                        if (flag_return)
                            arraySequenceSeqSetupStruct[index_array].current = tempfloat;
                        //--- en. force update textbox ---
                        tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, arraySequenceSeqSetupStruct[index_array].current);
                        textBox_sequence_current.Text = tempStr;
                        break;

                    //------------------------------------------------------------
                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.SequenceUserInputType.POWER:
                        // Power begin
                        text_box_string = textBox_sequence_power.Text;
                        // Power goes through the same normalisation and parse as voltage.
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            tempfloat = (float)Convert.ToDouble(inStr);
                        }
                        catch
                        {   //show original data
                            // Bad power text restores the stored power with no message and
                            // returns.
                            tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, arraySequenceSeqSetupStruct[index_array].power);
                            textBox_sequence_power.Text = tempStr;
                            return;     //exit
                        }
                        if (tempfloat == arraySequenceSeqSetupStruct[index_array].power)
                            value_no_change = true;

                        // The new power is checked with the stored voltage and current through the
                        // same three-way check.
                        flag_return = GlobalVar.fg_sequence_check_V_A_W(arraySequenceSeqSetupStruct[index_array].voltage, arraySequenceSeqSetupStruct[index_array].current, tempfloat,
                                    fg_nominal_voltage, fg_nominal_current, fg_nominal_power);
                        if (flag_return)
                            arraySequenceSeqSetupStruct[index_array].power = tempfloat;
                        //--- en. force update textbox ---
                        tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, arraySequenceSeqSetupStruct[index_array].power);
                        textBox_sequence_power.Text = tempStr;
                        break;

                    //------------------------------------------------------------
                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.SequenceUserInputType.TIME:
                        // time begin
                        text_box_string = textBox_sequence_time.Text;
                        // Time text is normalised the same way before parsing.
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Both parses must succeed; the float is stored and the double is
                            // checked.
                            tempfloat = Convert.ToSingle(inStr);
                            tempDouble = Convert.ToDouble(inStr);
                        }
                        catch
                        {   //show original data
                            // Bad time text shows language_fg_integerErr, restores the stored time
                            // and returns.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            tempDouble = arraySequenceSeqSetupStruct[index_array].time;
                            tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)tempDouble, 0);
                            textBox_sequence_time.Text = tempStr;
                            return;     //exit
                        }
                        if (tempfloat == arraySequenceSeqSetupStruct[index_array].time)
                            value_no_change = true;

                        // Unlike the DIN time, this check receives only the double time, with no
                        // minimum-time or offset arguments.
                        flag_return = GlobalVar.fg_sequence_check_time(tempDouble);
                        if (flag_return)
                            arraySequenceSeqSetupStruct[index_array].time = tempfloat;
                        //--- en. force update textbox ---
                        tempDouble = arraySequenceSeqSetupStruct[index_array].time;
                        // Stored time goes back to the box through double, using the time
                        // formatting call shape.
                        tempStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)tempDouble, 0);
                        textBox_sequence_time.Text = tempStr;
                        break;

                    //------------------------------------------------------------
                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.SequenceUserInputType.CYCLES:
                        // cycles begin
                        int tempInt = 0;
                        // The cycle count is shared by all rows and stored in element 0.
                        text_box_string = textBox_sequence_cycle.Text;
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Fractional or out-of-range text throws in Convert.ToInt32 and goes
                            // to the message path.
                            tempInt = Convert.ToInt32(inStr);
                        }
                        catch
                        {   //show original data
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            // Restores the shared count and returns without pushing.
                            textBox_sequence_cycle.Text = arraySequenceSeqSetupStruct[0].cycles.ToString();
                            return;     //exit
                        }
                        if (tempInt == arraySequenceSeqSetupStruct[0].cycles)
                            value_no_change = true;

                        // The range comes entirely from fg_check_sequence_cycle_number.
                        flag_return = GlobalVar.fg_check_sequence_cycle_number(tempInt);
                        if (flag_return)
                            arraySequenceSeqSetupStruct[0].cycles = tempInt;
                        //--- en. force update textbox ---
                        textBox_sequence_cycle.Text = arraySequenceSeqSetupStruct[0].cycles.ToString();
                        break;

                    //------------------------------------------------------------
                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.SequenceUserInputType.START_SEQUENCE:
                        // start sequence begin
                        int tempInt2 = 0;
                        // The start sequence number is shared and stored in element 0.
                        text_box_string = textBox_sequence_startSequence.Text;
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Integer-only parse; text such as "3.0" is refused with the integer
                            // error message.
                            tempInt2 = Convert.ToInt32(inStr);
                        }
                        catch
                        {   //show original data
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            // Restores element 0's start_sequence_num after bad text.
                            textBox_sequence_startSequence.Text = arraySequenceSeqSetupStruct[0].start_sequence_num.ToString(); ;
                            return;     //exit
                        }
                        // The start and end numbers are judged as a pair. For example, typing 10
                        // while the end is 5 calls the check with (10, 5), and the stored start
                        // changes only if it passes.
                        if (tempInt2 == arraySequenceSeqSetupStruct[0].start_sequence_num)
                            value_no_change = true;
                        //en. have to check relevance with end_seqence_num
                        flag_return = GlobalVar.fg_check_start_end_sequence_number(tempInt2, arraySequenceSeqSetupStruct[0].end_sequence_num);
                        if (flag_return)
                            arraySequenceSeqSetupStruct[0].start_sequence_num = tempInt2;
                        //--- en. force update textbox ---
                        textBox_sequence_startSequence.Text = arraySequenceSeqSetupStruct[0].start_sequence_num.ToString();
                        break;

                    //------------------------------------------------------------
                    //en. c# handle all kind of double/float/decimal point
                    case GlobalVar.SequenceUserInputType.END_SEQUENCE:
                        // end sequence begin
                        int tempInt3 = 0;
                        // The end sequence number uses the same shared slot in element 0 and the
                        // same pair check as the start number.
                        text_box_string = textBox_sequence_endSequence.Text;
                        inStr = text_box_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            tempInt3 = Convert.ToInt32(inStr);
                        }
                        catch
                        {   //show original data
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            // Restores element 0's end_sequence_num after bad text.
                            textBox_sequence_endSequence.Text = arraySequenceSeqSetupStruct[0].end_sequence_num.ToString(); ;
                            return;     //exit
                        }
                        // The check receives the stored start and the new end, the mirror image of
                        // the start branch.
                        if (tempInt3 == arraySequenceSeqSetupStruct[0].end_sequence_num)
                            value_no_change = true;
                        //en. have to check relevance with start_seqence_num
                        flag_return = GlobalVar.fg_check_start_end_sequence_number(arraySequenceSeqSetupStruct[0].start_sequence_num, tempInt3);
                        if (flag_return)
                            arraySequenceSeqSetupStruct[0].end_sequence_num = tempInt3;
                        //--- en. force update textbox ---   
                        textBox_sequence_endSequence.Text = arraySequenceSeqSetupStruct[0].end_sequence_num.ToString();
                        break;

                    // --- some test ---
                    default:
                        // An unknown type is only logged.
                        Debug.WriteLine("### FG ### fg_sequence_set_user_input() error!");
                        break;
                }//switch()

                //en. disable/enable button
                if (flag_return && (!value_no_change))
                {
                    // The start button is greyed only for an accepted real change. Unlike the DIN
                    // tab, no total-time refresh follows.
                    pictureBox_sequence_start.Enabled = false;
                    // After this, the array is pushed with (int)type as the code only when
                    // flag_return is true, so a refused value never reaches mDeviceInfo.
                    pictureBox_sequence_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }

                //--- refresh the config array in GlobalVar.c ---
                if(flag_return)
                    GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, (int)type, this.arraySequenceSeqSetupStruct);

            }
            catch
            {
                // Exceptions are only logged; the box may keep the user's unconverted text.
                Debug.WriteLine("### FG ### fg_sequence_set_user_input() exception!");
            }
        }//fg_sequence_set_user_input()



        /// <summary>
        /// Enter commits the voltage through the shared V/A/W check; Handled and SuppressKeyPress
        /// stop further key handling.
        /// </summary>
        private void textBox_sequence_voltage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.VOLTAGE);
            }
        }
        /// <summary>
        /// Leaving the voltage box commits too; a second commit of the same value is treated as no
        /// change.
        /// </summary>
        private void textBox_sequence_voltage_Leave(object sender, System.EventArgs e)
        {
            this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.VOLTAGE);
        }

        private void textBox_sequence_current_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.CURRENT);
            }
        }
        private void textBox_sequence_current_Leave(object sender, System.EventArgs e)
        {
            this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.CURRENT);
        }

        private void textBox_sequence_power_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.POWER);
            }
        }
        private void textBox_sequence_power_Leave(object sender, System.EventArgs e)
        {
            this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.POWER);
        }

        /// <summary>
        /// Enter commits the step time of the selected row.
        /// </summary>
        private void textBox_sequence_time_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.TIME);
            }
        }
        private void textBox_sequence_time_Leave(object sender, System.EventArgs e)
        {
            this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.TIME);
        }


        private void textBox_sequence_cycle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.CYCLES);
            }
        }
        private void textBox_sequence_cycle_Leave(object sender, System.EventArgs e)
        {
            this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.CYCLES);
        }


        /// <summary>
        /// Enter commits the start sequence number, which is checked against the stored end number.
        /// </summary>
        private void textBox_sequence_startSequence_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.START_SEQUENCE);
            }
        }
        private void textBox_sequence_startSequence_Leave(object sender, System.EventArgs e)
        {
            this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.START_SEQUENCE);
        }


        /// <summary>
        /// Enter commits the end sequence number, which is checked against the stored start number.
        /// </summary>
        private void textBox_sequence_endSequence_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.END_SEQUENCE);
            }
        }
        private void textBox_sequence_endSequence_Leave(object sender, System.EventArgs e)
        {
            this.fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.END_SEQUENCE);
        }

        /// <summary>
        /// Reads exactly 100 lines of voltage, current, power and time into
        /// arraySequenceSeqSetupStruct. Each accepted row is pushed to mDeviceInfo as soon as it is
        /// stored. It returns true only when all 100 rows parsed and were within limits.
        /// </summary>
        private bool fg_sequence_load_setup_from_file_to_setupStructArray(string file_name)
        {
            float temp0 = 0;
            float temp1 = 0;
            float temp2 = 0;
            float temp3 = 0;
            string tempString = "";
            string error_string = "";
            double tempDouble = 0;

            // The field separator is decided once, from the first line, and every later line is
            // split with it.
            bool format_checked = false;
            string split_comma_semicolon = "";
            // Collects one message for each out-of-range value. As soon as it holds anything, no
            // further rows are stored, although checking continues to the end.
            List<string> listStr = new List<string>();
            listStr.Clear();

            // The file is opened before the try. If File.OpenRead fails on a missing or locked
            // file, the exception leaves this method instead of reaching the catch.
            StreamReader sr = new StreamReader(File.OpenRead(file_name));
            try
            {

                //en. get the sequence number in display currently
                int sequence_num_current = this.arraySequenceSeqSetupStruct[0].sequence_number;

                // The current cursor is saved before the loop and restored after it, because the
                // loop moves the cursor to each row. A file with fewer than 100 lines makes
                // ReadLine return null, and the failure that follows lands in the catch.
                for (int i = 0; i < 100; i++)
                {
                    string myString = sr.ReadLine();    //read one seq data

                    //------en. check config file format(en/de) ---------  
                    if (!format_checked)
                    {
                        format_checked = true;                            //set only one time
                        // get_config_file_format decides from the first line whether the file uses
                        // commas or semicolons.
                        if (GlobalVar.get_config_file_format(myString))
                            split_comma_semicolon = ",";                //config file format "en/US"
                        else
                            split_comma_semicolon = ";";                //config file format "de/DE"
                    }

                    //en. charge one line data
                    string[] stringValues = myString.Split(split_comma_semicolon.ToCharArray());
                    // Only the first four fields are used, so extra fields, such as the empty one
                    // after a trailing semicolon, are ignored. A line with fewer than four fields
                    // throws IndexOutOfRangeException into the catch.
                    stringValues[0] = stringValues[0].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    stringValues[1] = stringValues[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    stringValues[2] = stringValues[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    stringValues[3] = stringValues[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    // float.Parse follows the current culture, which is why the decimal mark is
                    // swapped first. Unparsable text goes to the catch.
                    temp0 = float.Parse(stringValues[0]);
                    temp1 = float.Parse(stringValues[1]);
                    temp2 = float.Parse(stringValues[2]);
                    temp3 = float.Parse(stringValues[3]);
                    tempDouble = Convert.ToDouble(stringValues[3]);

                    //en. time minimum 1ms
                    if (temp3 < 1)
                        temp3 = 1;
                    //en. time maximum 10 hours
                    if (temp3 > 36000000)
                    {
                        // Time was raised to at least 1 just above; here only a time over 36000000
                        // adds a message, numbered with the one-based row i + 1.
                        error_string = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                        listStr.Add(error_string);
                    }
                    //en. time check, if time=0 stop    
                    if (temp3 < 1)
                    {
                        error_string = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                        listStr.Add(error_string);
                    }
                    //Voltage, current, power check
                    if (temp0 > fg_nominal_voltage_102)
                    {
                        // Each limit adds its own message, so a row with both voltage and power
                        // too high reports the same row number twice. The limits are the _102
                        // values shown in the range labels.
                        error_string = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                        listStr.Add(error_string);
                    }
                    if (temp1 > fg_nominal_current_102)
                    {
                        error_string = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                        listStr.Add(error_string);
                    }
                    if (temp2 > fg_nominal_power_102)
                    {
                        error_string = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                        listStr.Add(error_string);
                    }

                    // Rows are stored only while no error has been seen. For example, an error in
                    // row 3 leaves rows 1–2 stored and pushed, while rows 3–100 are only checked.
                    if (listStr.Count == 0)
                    {
                        //--- save parameter from config file to device struct ---
                        arraySequenceSeqSetupStruct[i].voltage = temp0;
                        arraySequenceSeqSetupStruct[i].current = temp1;
                        arraySequenceSeqSetupStruct[i].power = temp2;
                        arraySequenceSeqSetupStruct[i].time = temp3;
                        // The cursor is set to this row before pushing, so code 7 and the
                        // following codes 0 to 3 (one push per field) are sent with the array
                        // pointing at row i + 1.
                        arraySequenceSeqSetupStruct[0].sequence_number = i + 1;         //only for display
                        GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, 7, this.arraySequenceSeqSetupStruct);

                        //--- send the command to device ---
                        GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, 0, this.arraySequenceSeqSetupStruct);
                        GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, 1, this.arraySequenceSeqSetupStruct);
                        GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, 2, this.arraySequenceSeqSetupStruct);
                        GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, 3, this.arraySequenceSeqSetupStruct);

                    }

                };//for()

                // Restores the cursor saved before the loop and pushes it with code 7, so the
                // display returns to the row shown before the load.
                arraySequenceSeqSetupStruct[0].sequence_number = sequence_num_current;
                GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, 7, this.arraySequenceSeqSetupStruct);

                if (listStr.Count > 0)
                {
                    // Lists every collected message together with the file name in a modal dialog,
                    // and disposes the dialog once it closes.
                    Seq_File_Error fm_test = new Seq_File_Error();

                    //send wrong Values to FM
                    fm_test.listError = listStr;
                    fm_test.error_file_name = file_name;
                    fm_test.ShowDialog();
                    fm_test.Dispose();

                    // The reader is closed explicitly on each return path, since there is no
                    // finally block.
                    sr.Close();
                    return false;
                }

                sr.Close();
                return true;

            }
            catch
            {
                // Rows stored before the failure stay stored and pushed. On this path the cursor
                // restore above is skipped, so sequence_number may keep the last stored row's
                // number.
                Debug.WriteLine("### FG ### fg_sequence_load_setup_from_file_to_setupStructArray() exception!");
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                sr.Close();
                return false;
            }
        }//fg_sequence_load_setup_from_file_to_setupStructArray()


        /// <summary>
        /// Turns each of the 100 rows into one text line of voltage, current, power and time,
        /// always separated by semicolons with a trailing one. For example, 12, 2, 24, 1000 gives
        /// "12;2;24;1000;". It returns false if anything throws.
        /// </summary>
        private bool fg_sequence_read_setupStructArray_to_string_array()
        {
            //------------------------for save------------------------
            try
            {
                float temp0 = 0;
                float temp1 = 0;
                float temp2 = 0;
                float temp3 = 0;
                string temp_string = "";

                for (int i = 0; i < 100; i++)
                {
                    //en. read data from struct
                    temp0 = this.arraySequenceSeqSetupStruct[i].voltage;
                    temp1 = this.arraySequenceSeqSetupStruct[i].current;
                    temp2 = this.arraySequenceSeqSetupStruct[i].power;
                    temp3 = this.arraySequenceSeqSetupStruct[i].time;

                    //en. charge one line data
                    string s0 = temp0.ToString();
                    string s1 = temp1.ToString();
                    string s2 = temp2.ToString();
                    string s3 = temp3.ToString();
                    //----------en. double will exchange to 0,2149765, so change , to . ----------
                    s0 = s0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s1 = s1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s2 = s2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    s3 = s3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    // Always joined with semicolons, whatever separator a loaded file used; the
                    // trailing one gives the loader a fifth, empty field that it ignores.
                    temp_string = s0 + ";";
                    temp_string = temp_string + s1 + ";";
                    temp_string = temp_string + s2 + ";";
                    temp_string = temp_string + s3 + ";";

                    //en. save sequence parameter to array, one data then save one time
                    this.arraySequenceSeqSetupString[i] = temp_string;

                }//for()

                // True means all 100 lines were written into arraySequenceSeqSetupString, which
                // must therefore hold at least 100 entries.
                return true;
            }
            catch
            {
                // Any failure, such as a string array shorter than 100 entries, is logged and
                // reported as false.
                Debug.WriteLine("### FG ### fg_sequence_read_setupStructArray_to_string_array() exception!");
                return false;
            }
        }//fg_sequence_read_setupStructArray_to_string_array()

#endregion # TabPage_Sequence #

    }
}
