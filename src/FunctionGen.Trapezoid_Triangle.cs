/*
 * Handles the trapezoid and triangle tabs of the function generator form. It parses amplitude,
 * offset and segment times typed into textboxes, range-checks them, keeps the working segment
 * array consistent and sends each accepted value to the device. Pressing Enter in a textbox, or
 * leaving it, calls fg_trapezoid_set_user_input or fg_triangle_set_user_input. That method
 * prepares the working array and nominal, parses the text and runs the GlobalVar checks. It then
 * writes the array through the *_set_struct_array_* helpers, redraws the limit labels and hands
 * the array to GlobalVar.mDeviceInfo. The methods share form state: the *_temp arrays, fg_nominal,
 * the amplitude and offset fields, and the start picture box, which is greyed whenever an accepted
 * value differs from the stored one.
 */
#define DEBUG   // for debug build only

using System;
using System.IO;                                                    // StreamReader
using System.Collections.Generic;                                   // List
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;                                         // SplitContainer

namespace Easy_Power
{
public partial class FunctionGen : Form
{

//==========================================================================================================================================
// Trapezoid - Set user input parameter
//==========================================================================================================================================
    private void fg_trapezoid_change_U_I_maximum_dispaly()
    {
        // Any exception, for example an empty or null working array, is only logged by the catch,
        // and labels written before the failure keep their new text.
        try
        {
            string unit = "";
            float capability_v = 0;
            float capability_a = 0;

            // The unit for both labels comes from element 0's mode_u alone. Voltage mode uses the
            // localized GlobalVar.language_general_v text and current mode uses a literal "A".
            if (arrayTrapezoidSeqSetupStruct_temp[0].mode_u == true)
                unit = GlobalVar.language_general_v;
            else
                unit = "A";

            label_trapezoid_amp_range.Text      = unit;
            label_trapezoid_offset_range.Text   = unit;

            // This branch is taken only when negative support is on and the working array is in
            // current mode. In that case the offset's lower limit becomes minus the nominal
            // instead of 0, and the amplitude range is built the same way in both branches.
            if (fg_psb_negative_support && !arrayTrapezoidSeqSetupStruct_temp[0].mode_u)   // for PSB3700/9700 support negative current
            {
                float neg_capability_a = 0;
                // The amplitude's upper limit is the nominal minus the offset, and the offset's
                // upper limit is the nominal minus the amplitude. With fg_nominal 80, startOffset
                // 10 and startAmplitude 30, the labels read "(0 - 70)" for amplitude and "(0 -
                // 50)" for offset.
                capability_a = fg_nominal - arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                capability_v = fg_nominal - arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude;
                // Continuing the example with nominal 80, the offset label becomes "(-80 - 50)".
                neg_capability_a = -1 * fg_nominal;
                label_trapezoid_amp_min_max.Text    = "(0 - " + capability_a.ToString() + ")";
                label_trapezoid_offset_min_max.Text = "(" + neg_capability_a.ToString() + " - " + capability_v.ToString() + ")";
            }
            else
            {
                capability_a = fg_nominal - arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                capability_v = fg_nominal - arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude;
                label_trapezoid_amp_min_max.Text    = "(0 - " + capability_a.ToString() + ")";
                label_trapezoid_offset_min_max.Text = "(0 - " + capability_v.ToString() + ")";
            }
        }
        catch
        {
            Debug.WriteLine("### FG ### fg_trapezoid_change_U_I_maximum_dispaly() exception!");
        }
    }

// since amp has changed, the endOffset and start of rising section have to be updated
    private void fg_trapezoid_set_struct_array_for_amplitude_change()
    {
        // The peak level is offset plus amplitude. With offset 10 and amplitude 30 it is 40. The
        // peak is written to the end of the rise (index 0), both ends of the top hold (index 1)
        // and the start of the fall (index 2). The fall's end and the bottom hold stay at the
        // offset, so they are not touched. Both fields are read here, so callers must assign them
        // before calling.
        try
        {
            arrayTrapezoidSeqSetupStruct_temp[0].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[1].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[1].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[2].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
        }
        catch
        {
            Debug.WriteLine("### FG ### fg_trapezoid_set_struct_array_for_amplitude_change() exception!");
        }
    }

    /// <summary>
    /// Rewrites every level in indexes 0 to 3 from the offset and amplitude fields. With offset 10
    /// and amplitude 30 the segments become: index 0 rises 10→40, index 1 holds 40→40, index 2
    /// falls 40→10, index 3 holds 10→10. If the array has fewer than four elements, the exception
    /// is logged and the writes made before it remain.
    /// </summary>
    private void fg_trapezoid_set_struct_array_for_offset_change()
    {
        try
        {
            arrayTrapezoidSeqSetupStruct_temp[0].startOffset = fg_trapezoid_offset;
            arrayTrapezoidSeqSetupStruct_temp[0].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[1].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[1].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[2].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
            arrayTrapezoidSeqSetupStruct_temp[2].endOffset = fg_trapezoid_offset;
            arrayTrapezoidSeqSetupStruct_temp[3].startOffset = fg_trapezoid_offset;
            arrayTrapezoidSeqSetupStruct_temp[3].endOffset = fg_trapezoid_offset;
        }
        catch
        {
            Debug.WriteLine("### FG ### fg_trapezoid_set_struct_array_for_offset_change() exception!");
        }
    }

    /// <summary>
    /// Commits one trapezoid textbox, chosen by type. It parses the text and validates it against
    /// the GlobalVar checks. If the value is accepted, it updates the fields and the working array,
    /// then redraws the textbox from the stored value, so a rejected entry reverts on screen.
    /// </summary>
    private void fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType type)
    {
        // range_ok gates both the start-button greying and the device send at the end. same_value
        // gates only the greying.
        bool range_ok       = true;
        bool same_value     = false;        // value is same as origin, do not reload array
        string temp_value   = "";
        string str          = "";
        float value_v;
        float value_t;
        double value_time;
        string output_str;

        try
        {
            // Runs before the switch reads arrayTrapezoidSeqSetupStruct_temp, fg_nominal or
            // fg_trapezoid_output_type, so every case below uses whatever state this call leaves.
            fg_trapezoid_set_outputType_nominal_structPointer();

            switch (type)
            {
                case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                    str = textBox_trapezoid_amplitude.Text;
                    temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);        // replace os decimal point
                    // If parsing fails, for example on empty text or letters, the stored amplitude
                    // is written back into the box. The method then returns before any check,
                    // button change or device call, and no message box is shown, unlike the time
                    // fields.
                    try
                    {
                        value_v = (float)Convert.ToDouble(temp_value);
                    }
                    catch
                    {
                        output_str = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, fg_nominal, fg_trapezoid_amplitude); 
                        textBox_trapezoid_amplitude.Text = output_str;
                        return;
                    }
                    
                    // The comparison is exact on floats. Retyping the current value, or the Leave
                    // that follows an Enter, sets same_value.
                    if (value_v == fg_trapezoid_amplitude)  same_value = true;

                    // check the amp, offset range. check the amp, time rising, time falling slope value range
                    range_ok = GlobalVar.fg_trapezoid_check_amplitude_offset(value_v, fg_trapezoid_offset, fg_nominal, fg_psb_negative_support, arrayTrapezoidSeqSetupStruct_temp[0].mode_u);
                    // After the amplitude/offset check passes, the new amplitude's slope is
                    // checked against the rise time (index 0) and then the fall time (index 2).
                    // Each check runs only if the previous one passed, so the first failure
                    // decides.
                    if (range_ok) range_ok = GlobalVar.fg_check_slope_start_end_with_time(value_v, 0, arrayTrapezoidSeqSetupStruct_temp[0].time, fg_nominal, device_index);
                    if (range_ok) range_ok = GlobalVar.fg_check_slope_start_end_with_time(value_v, 0, arrayTrapezoidSeqSetupStruct_temp[2].time, fg_nominal, device_index);

                    if (range_ok)
                    {
                        // The field must be set before the helper runs, because the helper builds
                        // the peak level from fg_trapezoid_amplitude and fg_trapezoid_offset.
                        fg_trapezoid_amplitude = value_v;
                        arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude = value_v;
                        fg_trapezoid_set_struct_array_for_amplitude_change();
                        fg_trapezoid_change_U_I_maximum_dispaly();
                    }
                    // display
                    output_str = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, fg_nominal, fg_trapezoid_amplitude);
                    textBox_trapezoid_amplitude.Text = output_str;

                    // Only an accepted amplitude refreshes the maximum-time display. The offset
                    // case below does not call fg_show_max_time.
                    if (range_ok)   fg_show_max_time();                    
                    break;

                case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                    str = textBox_trapezoid_offset.Text;
                    temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);       // replace os decimal point
                    try
                    {
                        value_v = (float)Convert.ToDouble(temp_value);
                    }
                    catch
                    {
                        output_str = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, fg_nominal, fg_trapezoid_offset);
                        textBox_trapezoid_offset.Text = output_str;
                        return;
                    }
                    
                    if (value_v == fg_trapezoid_offset)     same_value = true;

                    // check the amp, offset range
                    range_ok = GlobalVar.fg_trapezoid_check_amplitude_offset(fg_trapezoid_amplitude, value_v, fg_nominal, fg_psb_negative_support, arrayTrapezoidSeqSetupStruct_temp[0].mode_u);
                    if (range_ok)
                    {
                        fg_trapezoid_offset = value_v;
                        arrayTrapezoidSeqSetupStruct_temp[0].startOffset = value_v;
                        // The offset field is assigned on the line above, because this helper
                        // rebuilds all four segments from it.
                        fg_trapezoid_set_struct_array_for_offset_change();
                        fg_trapezoid_change_U_I_maximum_dispaly();
                    }
                    // display
                    output_str = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, fg_nominal, fg_trapezoid_offset);
                    textBox_trapezoid_offset.Text = output_str;
                    break;

                case GlobalVar.ArbitraryUserInputType.TIME1:
                    str = textBox_trapezoid_time1.Text;
                    temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);       // replace os decimal point
                    try
                    {
                        // The same text is parsed twice. The float is what gets stored and
                        // compared, and the double is what the sequence check receives.
                        value_t = Convert.ToSingle(temp_value);
                        value_time = Convert.ToDouble(temp_value);                   
                    }
                    catch
                    {
                        // Unlike amplitude and offset, a bad time shows a message box. The box is
                        // then reset to segment 0's stored time.
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        value_time = (double)arrayTrapezoidSeqSetupStruct_temp[0].time;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                        textBox_trapezoid_time1.Text = output_str;
                        return;
                    }
                    
                    // Compared with index 0, the rising segment's time.
                    if (value_t == arrayTrapezoidSeqSetupStruct_temp[0].time)   same_value = true;                    

                    // The segment number passed to the check is 1-based (1 here, 4 in TIME4) and
                    // goes with the whole working array. Segment n's time lives at index n − 1.
                    range_ok = GlobalVar.fg_trapezoid_check_sequence_time(value_time, 1, fg_minimum_time_ms, 
                                                                          fg_nominal, device_index, arrayTrapezoidSeqSetupStruct_temp);
                    // The time is stored only if accepted. The display below reads it back from
                    // the array, so a rejected time reverts.
                    if (range_ok)   arrayTrapezoidSeqSetupStruct_temp[0].time = value_t;

                    // display
                    value_time = (double)arrayTrapezoidSeqSetupStruct_temp[0].time;
                    output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                    textBox_trapezoid_time1.Text = output_str;
                    break;

                case GlobalVar.ArbitraryUserInputType.TIME2:
                    str = textBox_trapezoid_time2.Text;
                    temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);       // replace os decimal point
                    try
                    {
                        value_t = Convert.ToSingle(temp_value);
                        value_time = Convert.ToDouble(temp_value);
                    }
                    catch
                    {
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        value_time = (double)arrayTrapezoidSeqSetupStruct_temp[1].time;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                        textBox_trapezoid_time2.Text = output_str;
                        return;
                    }

                    // TIME2 repeats TIME1 for segment number 2, which is index 1, the top hold.
                    if (value_t == arrayTrapezoidSeqSetupStruct_temp[1].time) same_value = true;

                    range_ok = GlobalVar.fg_trapezoid_check_sequence_time(value_time, 2, fg_minimum_time_ms,
                                                                          fg_nominal, device_index, arrayTrapezoidSeqSetupStruct_temp);
                    // Stored into index 1 only when the check with segment number 2 passes.
                    if (range_ok) arrayTrapezoidSeqSetupStruct_temp[1].time = value_t;

                    // display
                    value_time = (double)arrayTrapezoidSeqSetupStruct_temp[1].time;
                    output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                    textBox_trapezoid_time2.Text = output_str;
                    break;

                case GlobalVar.ArbitraryUserInputType.TIME3:
                    str = textBox_trapezoid_time3.Text;
                    temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);       // replace os decimal point
                    try
                    {
                        value_t = Convert.ToSingle(temp_value);
                        value_time = Convert.ToDouble(temp_value);
                    }
                    catch
                    {
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        value_time = (double)arrayTrapezoidSeqSetupStruct_temp[2].time;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                        textBox_trapezoid_time3.Text = output_str;
                        return;
                    }
                    
                    // TIME3 works on index 2, the falling segment, and passes segment number 3 to
                    // the check.
                    if (value_t == arrayTrapezoidSeqSetupStruct_temp[2].time) same_value = true;

                    range_ok = GlobalVar.fg_trapezoid_check_sequence_time(value_time, 3, fg_minimum_time_ms,
                                                                          fg_nominal, device_index, arrayTrapezoidSeqSetupStruct_temp);
                    if (range_ok) arrayTrapezoidSeqSetupStruct_temp[2].time = value_t;

                    // display
                    value_time = (double)arrayTrapezoidSeqSetupStruct_temp[2].time;
                    output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                    textBox_trapezoid_time3.Text = output_str;
                    break;

                case GlobalVar.ArbitraryUserInputType.TIME4:
                    str = textBox_trapezoid_time4.Text;
                    temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);       // replace os decimal point
                    try
                    {
                        value_t = Convert.ToSingle(temp_value);
                        value_time = Convert.ToDouble(temp_value);
                    }
                    catch
                    {
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        value_time = arrayTrapezoidSeqSetupStruct_temp[3].time;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                        textBox_trapezoid_time4.Text = output_str;
                        return;
                    }
                    
                    // TIME4 works on index 3, the bottom hold, and passes segment number 4.
                    if (value_t == arrayTrapezoidSeqSetupStruct_temp[3].time) same_value = true;

                    range_ok = GlobalVar.fg_trapezoid_check_sequence_time(value_time, 4, fg_minimum_time_ms,
                                                                          fg_nominal, device_index, arrayTrapezoidSeqSetupStruct_temp);
                    if (range_ok) arrayTrapezoidSeqSetupStruct_temp[3].time = value_t;

                    // display
                    value_time = (double)arrayTrapezoidSeqSetupStruct_temp[3].time;
                    output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                    textBox_trapezoid_time4.Text = output_str;
                    break;

                default:
                    Debug.WriteLine("### FG ### fg_trapezoid_set_user_input() error!");
                    break;
            }            

            // Greys and disables the start picture box only for an accepted value that differs
            // from the old one. This method only disables it and has no path here that enables it
            // again.
            if (range_ok && !same_value)
            {
                // disable pictureBox_start and change pictureBox_start image
                pictureBox_trapezoid_start.Enabled = false;
                pictureBox_trapezoid_start.Image = (Image)Easy_Power.Properties.Resources.button_play_grey_x48;
            }

            // Runs for every accepted value, including an unchanged one, so Enter followed by
            // Leave sends the same data twice. The input type, cast to int, tells the device call
            // which parameter changed.
            if (range_ok)
                GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(device_index, (int)type, arrayTrapezoidSeqSetupStruct_temp);
        }
        catch
        {
            Debug.WriteLine("### FG ### fg_trapezoid_set_user_input() exception!");
        }
    }

// textBox_trapezoid_amplitude ///////////
private void textBox_trapezoid_amplitude_KeyDown(object sender, KeyEventArgs e)
{
	// Return commits the value. Handled and SuppressKeyPress stop the key from going on to the
	// textbox as a key press.
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
    }
}
/// <summary>
/// Leaving the box also commits. After an Enter commit this second pass finds same_value true, so
/// it sends the data again but does not grey the start button.
/// </summary>
private void textBox_trapezoid_amplitude_Leave(object sender, EventArgs e)
{
    fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
}
// textBox_trapezoid_offset //////////////
private void textBox_trapezoid_offset_KeyDown(object sender, KeyEventArgs e)
{
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
    }
}
private void textBox_trapezoid_offset_Leave(object sender, EventArgs e)
{
    fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
}
// textBox_trapezoid_time1 ///////////////
private void textBox_trapezoid_time1_KeyDown(object sender, KeyEventArgs e)
{
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
    }
}
private void textBox_trapezoid_time1_Leave(object sender, EventArgs e)
{
    fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
}
// textBox_trapezoid_time2 ///////////////
private void textBox_trapezoid_time2_KeyDown(object sender, KeyEventArgs e)
{
	if(e.KeyCode==Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
    }
}
private void textBox_trapezoid_time2_Leave(object sender, EventArgs e)
{
    fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
}
// textBox_trapezoid_time3 ///////////////
private void textBox_trapezoid_time3_KeyDown(object sender, KeyEventArgs e)
{
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME3);
    }
}
private void textBox_trapezoid_time3_Leave(object sender, EventArgs e)
{
    fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME3);
}
// textBox_trapezoid_time4 //////////////
private void textBox_trapezoid_time4_KeyDown(object sender, KeyEventArgs e)
{
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME4);
    }
}
private void textBox_trapezoid_time4_Leave(object sender, EventArgs e)
{
    fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME4);
}

// trapezoid, enable radioButton, textBox
private void fg_trapezoid_set_tabPage_button_textbox_enable()
{
    bool boolOK;

    // While the generator is running, the mode buttons and every textbox are locked, and the load
    // button follows the same flag unless the access mode forces it off.
    boolOK = !fg_is_running;
    radioBtn_trapezoid_mode_U.Enabled = boolOK;
    radioBtn_trapezoid_mode_I.Enabled = boolOK;

    textBox_trapezoid_amplitude.Enabled = boolOK;
    textBox_trapezoid_offset.Enabled = boolOK;
    textBox_trapezoid_time1.Enabled = boolOK;
    textBox_trapezoid_time2.Enabled = boolOK;
    textBox_trapezoid_time3.Enabled = boolOK;
    textBox_trapezoid_time4.Enabled = boolOK;

    // view mode don't enter edit mode
    if (fg_access_mode == 1)
        button_trapezoid_load.Enabled = false;
    else
        button_trapezoid_load.Enabled = boolOK;
}

//==========================================================================================================================================
// Triangle - Set user input parameter
//==========================================================================================================================================

private void radioBtn_triangle_mode_U_CheckedChanged(object sender, EventArgs e)
{
    // While timer1_first_tick is true the handler returns before touching any array, field or
    // device, so changes to the radio buttons during that phase push nothing.
    if (timer1_first_tick == true)  return;

    // refresh U_struct and I_struct
    arrayTriangleSeqSetupStruct_U[0].mode_u = radioBtn_triangle_mode_U.Checked;
    arrayTriangleSeqSetupStruct_I[0].mode_u = radioBtn_triangle_mode_U.Checked;

    fg_mode_u = radioBtn_triangle_mode_U.Checked;
    radioBtn_triangle_mode_I.Checked = !(radioBtn_triangle_mode_U.Checked);

    // The refresh re-points the working array and nominal to the new mode before anything reads
    // them, then rewrites the textboxes and limit labels.
    fg_triangle_refresh_sequence_setup_data_display();

    // disable pictureBox_start and change pictureBox_start image
    pictureBox_triangle_start.Enabled = false;
    pictureBox_triangle_start.Image = (Image)Easy_Power.Properties.Resources.button_play_grey_x48;

    GlobalVar.mDeviceInfo.fg_triangle_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryParaType.MODE_U, arrayTriangleSeqSetupStruct_temp);
}

private void radioBtn_triangle_mode_I_CheckedChanged(object sender, EventArgs e)
{
    if (timer1_first_tick == true)  return;

    // This writes only into the array the working pointer holds at that moment. The U handler,
    // raised by the next line when U's state changes, writes the flag into both arrays.
    arrayTriangleSeqSetupStruct_temp[0].mode_u = !radioBtn_triangle_mode_I.Checked;
    radioBtn_triangle_mode_U.Checked = !radioBtn_triangle_mode_I.Checked;
}

private void fg_triangle_set_outputType_nominal_structPointer()
{
    // The decision reads element 0 of the current working array, so its mode_u flag must already
    // hold the wanted mode.
    if (arrayTriangleSeqSetupStruct_temp[0].mode_u == true)
    {
        arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_U;
        fg_triangle_output_type = GlobalVar.Output_Type.Voltage;
        fg_nominal = fg_nominal_voltage;
    }
    else
    {
        arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_I;
        fg_triangle_output_type = GlobalVar.Output_Type.Current;
        fg_nominal = fg_nominal_current;
    }
}

private void fg_triangle_refresh_sequence_setup_data_display()
{
    try
    {
        string output_str = "";
        // The pointer and nominal are chosen first, because the derived amplitude, the formatting
        // and the limits below all depend on them.
        fg_triangle_set_outputType_nominal_structPointer();

        // in system, only startOffset is stored, endOffset = fg_triangle_offset + fg_triangle_amplitude
        arrayTriangleSeqSetupStruct_temp[0].startAmplitude = arrayTriangleSeqSetupStruct_temp[0].endOffset - arrayTriangleSeqSetupStruct_temp[0].startOffset;

        // The amplitude shown is the difference computed just above. With startOffset 10 and
        // endOffset 40 the box shows 30.
        output_str = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, fg_nominal, arrayTriangleSeqSetupStruct_temp[0].startAmplitude);
        textBox_triangle_amplitude.Text = output_str;

        output_str = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, fg_nominal, arrayTriangleSeqSetupStruct_temp[0].startOffset);
        textBox_triangle_offset.Text = output_str;

        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTriangleSeqSetupStruct_temp[0].time, 0);
        textBox_triangle_time1.Text = output_str;

        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTriangleSeqSetupStruct_temp[1].time, 0);
        textBox_triangle_time2.Text = output_str;

        // The limit labels are redrawn only after startAmplitude has been derived, because the
        // offset limit is computed from it.
        fg_triangle_change_U_I_maximum_dispaly();
        fg_show_max_time();
    }
    catch
    {
        Debug.WriteLine("### FG ### fg_triangle_refresh_sequence_setup_data_display() exception!");
    }
}

private void fg_triangle_change_U_I_maximum_dispaly()
{
    try
    {
        string unit = "";
        float capability_v = 0;
        float capability_a = 0;

        if (arrayTriangleSeqSetupStruct_temp[0].mode_u == true)
            unit = GlobalVar.language_general_v;
        else
            unit = "A";

        label_triangle_amp_range.Text = unit;
        label_triangle_offset_range.Text = unit;

        // Same limit rules as the trapezoid. With nominal 80, startOffset 10 and startAmplitude
        // 30, the amplitude label reads "(0 - 70)" and the offset label reads "(0 - 50)", or "(-80
        // - 50)" with negative current support.
        if (fg_psb_negative_support && !arrayTriangleSeqSetupStruct_temp[0].mode_u)   // for PSB3700/9700 support negative current
        {
            float neg_capability_a = 0;
            capability_a = fg_nominal - arrayTriangleSeqSetupStruct_temp[0].startOffset;
            capability_v = fg_nominal - arrayTriangleSeqSetupStruct_temp[0].startAmplitude;
            neg_capability_a = -1 * fg_nominal;
            label_triangle_amp_min_max.Text = "(0 - " + capability_a.ToString() + ")";
            label_triangle_offset_min_max.Text = "(" + neg_capability_a.ToString() + " - " + capability_v.ToString() + ")";
        }
        else
        {
            capability_a = fg_nominal - arrayTriangleSeqSetupStruct_temp[0].startOffset;
            capability_v = fg_nominal - arrayTriangleSeqSetupStruct_temp[0].startAmplitude;
            label_triangle_amp_min_max.Text = "(0 - " + capability_a.ToString() + ")";
            label_triangle_offset_min_max.Text = "(0 - " + capability_v.ToString() + ")";
        }
    }
    catch
    {
        Debug.WriteLine("### FG ### fg_triangle_change_U_I_maximum_dispaly() exception!");
    }
}

// since amp has changed, the endOffset and start of rising section have to be updated
private void fg_triangle_set_struct_array_for_amplitude_change()
{
    // The triangle has a single peak, shared by the end of the rise and the start of the fall, and
    // the fall's end stays at the offset. This helper has no try/catch, so exceptions reach the
    // caller's handler.
    arrayTriangleSeqSetupStruct_temp[0].endOffset    = fg_triangle_offset + fg_triangle_amplitude;
    arrayTriangleSeqSetupStruct_temp[1].startOffset  = fg_triangle_offset + fg_triangle_amplitude;
}

// since offset has changed, the endOffset of rising section have to be updated
private void fg_triangle_set_struct_array_for_offset_change()
{
    // With offset 10 and amplitude 30, index 0 rises 10→40 and index 1 falls 40→10. The amplitude
    // field must already hold its current value.
    arrayTriangleSeqSetupStruct_temp[0].startOffset = fg_triangle_offset;
    arrayTriangleSeqSetupStruct_temp[0].endOffset = fg_triangle_offset + fg_triangle_amplitude;
    arrayTriangleSeqSetupStruct_temp[1].startOffset = fg_triangle_offset + fg_triangle_amplitude;
    arrayTriangleSeqSetupStruct_temp[1].endOffset = fg_triangle_offset;
}

/// <summary>
/// Works like the trapezoid version with two segments: index 0 is the rise and index 1 is the fall.
/// </summary>
private void fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType type)
{
    bool range_ok       = true;
    bool same_value     = false;        // value is same as origin, do not reload array
    string temp_value   = "";
    string str          = "";
    float value_v;
    float value_t;
    double value_time;
    string output_str;

    try
    {
        fg_triangle_set_outputType_nominal_structPointer();

        switch (type)
        {
            case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                str = textBox_triangle_amplitude.Text;
                temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);        // replace os decimal point
                try
                {
                    value_v = (float)Convert.ToDouble(temp_value);
                }
                catch
                {
                    output_str = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, fg_nominal, fg_triangle_amplitude);
                    textBox_triangle_amplitude.Text = output_str;
                    return;
                }

                // The amplitude/offset check below takes the offset from element 0's startOffset,
                // not from fg_triangle_offset as the offset case does.
                if (value_v == fg_triangle_amplitude)   same_value = true;

                // check the amp, offset range amd update the value
                range_ok = GlobalVar.fg_triangle_check_amplitude_offset(value_v, arrayTriangleSeqSetupStruct_temp[0].startOffset, fg_nominal, fg_psb_negative_support, arrayTriangleSeqSetupStruct_temp[0].mode_u);
                // The new amplitude's slope is checked against the rise time (index 0) and then
                // the fall time (index 1). A failure skips the remaining checks.
                if (range_ok) range_ok = GlobalVar.fg_check_slope_start_end_with_time(value_v, 0, arrayTriangleSeqSetupStruct_temp[0].time, fg_nominal, device_index);
                if (range_ok) range_ok = GlobalVar.fg_check_slope_start_end_with_time(value_v, 0, arrayTriangleSeqSetupStruct_temp[1].time, fg_nominal, device_index);

                if (range_ok)
                {
                    // The field is set first because
                    // fg_triangle_set_struct_array_for_amplitude_change builds the peak from it.
                    fg_triangle_amplitude = value_v;
                    arrayTriangleSeqSetupStruct_temp[0].startAmplitude = value_v;
                    fg_triangle_set_struct_array_for_amplitude_change();

                    fg_triangle_change_U_I_maximum_dispaly();
                }                
                // display
                output_str = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, fg_nominal, fg_triangle_amplitude);
                textBox_triangle_amplitude.Text = output_str;

                if (range_ok)   fg_show_max_time();                     
                break;

            case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                str = textBox_triangle_offset.Text;
                temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);       // replace os decimal point
                try
                {
                    value_v = (float)Convert.ToDouble(temp_value);
                }
                catch
                {
                    output_str = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, fg_nominal, fg_triangle_offset);
                    textBox_triangle_offset.Text = output_str;
                    return;
                }
                
                // Exact float comparison with the stored offset field.
                if (value_v == fg_triangle_offset)  same_value = true;

                // check the amp, offset range amd update the value
                range_ok = GlobalVar.fg_triangle_check_amplitude_offset(fg_triangle_amplitude, value_v, fg_nominal, fg_psb_negative_support, arrayTriangleSeqSetupStruct_temp[0].mode_u);
                if (range_ok)
                {
                    fg_triangle_offset = value_v;
                    arrayTriangleSeqSetupStruct_temp[0].startOffset = value_v;   
                    fg_triangle_set_struct_array_for_offset_change();
                    fg_triangle_change_U_I_maximum_dispaly();
                }
                // display
                output_str = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, fg_nominal, fg_triangle_offset);
                textBox_triangle_offset.Text = output_str;                
                break;

            case GlobalVar.ArbitraryUserInputType.TIME1:
                str = textBox_triangle_time1.Text;
                temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);       // replace os decimal point
                try
                {
                    // Parses once as double and narrows to float, so value_t and the stored time
                    // are the double rounded to float precision.
                    value_time = Convert.ToDouble(temp_value);
                    value_t = (float)value_time;
                }
                catch
                {
                    // A bad time shows a message box, and the box is reset to the stored rise time
                    // before returning.
                    MessageBox.Show(GlobalVar.language_fg_integerErr);
                    value_time = arrayTriangleSeqSetupStruct_temp[0].time;
                    output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                    textBox_triangle_time1.Text = output_str;
                    return;
                }
                
                if (value_t == arrayTriangleSeqSetupStruct_temp[0].time)    same_value = true;

                // check the amp, time slope value range amd update the value
                range_ok = GlobalVar.fg_triangle_check_sequence_time(value_time, 1, fg_nominal, fg_minimum_time_ms, device_index, arrayTriangleSeqSetupStruct_temp);
                // Stored into index 0, the rise, only when the check passes for segment number 1.
                // The display below reads the stored value back.
                if (range_ok)   arrayTriangleSeqSetupStruct_temp[0].time = (float)value_time;

                // display
                value_time = (double)arrayTriangleSeqSetupStruct_temp[0].time;
                output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                textBox_triangle_time1.Text = output_str;
                break;

            case GlobalVar.ArbitraryUserInputType.TIME2:
                str = textBox_triangle_time2.Text;
                temp_value = str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);       // replace os decimal point
                try
                {
                    // TIME2 parses the text twice instead of narrowing the double as TIME1 does.
                    value_t = Convert.ToSingle(temp_value);
                    value_time = Convert.ToDouble(temp_value);
                }
                catch
                {
                    MessageBox.Show(GlobalVar.language_fg_integerErr);
                    value_time = arrayTriangleSeqSetupStruct_temp[1].time;
                    output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                    textBox_triangle_time2.Text = output_str;
                    return;
                }

                if (value_t == arrayTriangleSeqSetupStruct_temp[1].time)    same_value = true;

                // check the amp, time slope value range amd update the value
                range_ok = GlobalVar.fg_triangle_check_sequence_time(value_time, 2, fg_nominal, fg_minimum_time_ms, device_index, arrayTriangleSeqSetupStruct_temp);
                // Segment number 2 maps to index 1, the falling segment.
                if (range_ok)   arrayTriangleSeqSetupStruct_temp[1].time = value_t;

                // display
                value_time = (double)arrayTriangleSeqSetupStruct_temp[1].time;
                output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)value_time, 0);
                textBox_triangle_time2.Text = output_str;
                break;

            default:
                Debug.WriteLine("### FG ### fg_triangle_set_user_input() error!");
                break;
        }

        // Greys the start button only when an accepted value actually changed.
        if (range_ok && !same_value)
        {
            // disable pictureBox_start and change pictureBox_start image
            pictureBox_triangle_start.Enabled = false;
            pictureBox_triangle_start.Image = (Image)Easy_Power.Properties.Resources.button_play_grey_x48;
        }

        // An accepted value is sent even when it is unchanged, so a Leave after an Enter repeats
        // the send.
        if (range_ok)
            GlobalVar.mDeviceInfo.fg_triangle_set_one_sequence_parameter(device_index, (int)type, arrayTriangleSeqSetupStruct_temp);
    }
    catch
    {
        Debug.WriteLine("### FG ### fg_triangle_set_user_input() exception!");
    }
}

// textBox_triangle_amplitude ////////////
private void textBox_triangle_amplitude_KeyDown(object sender, KeyEventArgs e)
{
	// Return commits the value without passing the key on to the textbox.
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
    }
}
/// <summary>
/// Leaving the box commits again. After an Enter this second pass sees same_value and leaves the
/// button state alone.
/// </summary>
private void textBox_triangle_amplitude_Leave(object sender, EventArgs e)
{
    fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
}
// textBox_triangle_offset ///////////////
private void textBox_triangle_offset_KeyDown(object sender, KeyEventArgs e)
{
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
    }
}
private void textBox_triangle_offset_Leave(object sender, EventArgs e)
{
    fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
}
// textBox_triangle_time1 ///////////////
private void textBox_triangle_time1_KeyDown(object sender, KeyEventArgs e)
{
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
    }
}
private void textBox_triangle_time1_Leave(object sender, EventArgs e)
{
    fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
}
// textBox_triangle_time2 ///////////////
private void textBox_triangle_time2_KeyDown(object sender, KeyEventArgs e)
{
	if (e.KeyCode == Keys.Return)
	{
        e.Handled = true;
        e.SuppressKeyPress = true;
        fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
    }
}
private void textBox_triangle_time2_Leave(object sender, EventArgs e)
{
    fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
}

// triangle, enable radioButton, textBox
private void fg_triangle_set_tabPage_button_textbox_enable()
{
    bool boolOK;

    // The triangle tab follows the same running lock as the trapezoid tab, covering its two time
    // boxes.
    boolOK = !fg_is_running;
    radioBtn_triangle_mode_U.Enabled = boolOK;
    radioBtn_triangle_mode_I.Enabled = boolOK;

    textBox_triangle_amplitude.Enabled = boolOK;
    textBox_triangle_offset.Enabled = boolOK;
    textBox_triangle_time1.Enabled = boolOK;
    textBox_triangle_time2.Enabled = boolOK;

    // view mode don't enter edit mode
    if (fg_access_mode == 1)
        button_triangle_load.Enabled = false;
    else
        button_triangle_load.Enabled = boolOK;
}

}
}
