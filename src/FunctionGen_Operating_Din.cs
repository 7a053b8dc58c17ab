/*
 * Fills the sequence text boxes from the entry of arrayDinSeqSetupStruct_temp picked by the
 * sequence number kept in entry 0, and shows 0-to-nominal range labels. When the sequence spinner
 * changes, the new number is stored in entry 0, the boxes are refilled and the whole array is sent
 * to the device. fg_din_set_outputType_nominal_structPointer always selects the voltage array,
 * voltage output type and voltage nominal, which the refresh then reads.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        //-------------------------------- Start Din40129 ---------------------------------
        private void fg_din_change_U_I_maximum_dispaly()
        {
            // Both labels show 0 up to the current nominal; for example, fg_nominal 80 gives "(0 -
            // 80)".
            float temp_offset_max = fg_nominal;
            float end_value = fg_nominal;
            label_din_start.Text = "(0 - " + temp_offset_max.ToString() + ")";
            label_din_end.Text = "(0 - " + end_value.ToString() + ")";
        }
        private void fg_din_refresh_sequence_setup_data_display()
        {
            try
            {
                // Entry 0 holds the selected sequence number, cycle count and end time for the
                // whole array. The spinner gets the raw number, and only the index is clamped, so
                // a stored 0 shows as 0 while entry 0 is displayed; sequence 3 reads entry 2.
                int sequence_number = arrayDinSeqSetupStruct_temp[0].sequence_number;
                numericUpDown_din_sequence.Value = sequence_number;
                if (sequence_number < 1)    sequence_number = 1;
                int index = sequence_number - 1;
                String temp_str = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, fg_nominal, arrayDinSeqSetupStruct_temp[index].startOffset);
                textBox_din_offset_start.Text = temp_str;
                temp_str = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, fg_nominal, arrayDinSeqSetupStruct_temp[index].endOffset);
                    textBox_din_offset_end.Text = temp_str;
                temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayDinSeqSetupStruct_temp[index].time, 0);
                textBox_din_time.Text = temp_str;
                textBox_din_cycle.Text = arrayDinSeqSetupStruct_temp[0].cycles.ToString();
                temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayDinSeqSetupStruct_temp[0].end_time, 0);
                textBox_din_endTime.Text = temp_str;
                fg_din_change_U_I_maximum_dispaly();
                fg_show_max_time();
            }
            catch
            {
                // Any exception, such as an index past the array end, is only written to debug
                // output, and the boxes filled before it keep their new text.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_din_refresh_sequence_setup_data_display() exception!");
            }
        }

        private void numericUpDown_din_sequence_ValueChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is set, this handler does nothing, so setting the spinner
            // then neither writes back nor sends.
            if (timer1_first_tick)      return;
            arrayDinSeqSetupStruct_temp[0].sequence_number = (int)numericUpDown_din_sequence.Value;
            fg_din_refresh_sequence_setup_data_display();
            fg_show_max_time();
            // The fixed code 12 goes in the slot where the ramp and rectangle editors pass their
            // input type.
            GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(device_index, 12, arrayDinSeqSetupStruct_temp);
        }   
        private void fg_din_set_outputType_nominal_structPointer()
        {
            arrayDinSeqSetupStruct_temp = arrayDinSeqSetupStruct_U;
            fg_din_output_type = GlobalVar.Output_Type.Voltage;
            fg_nominal = fg_nominal_voltage;
        }
        //---------------------------------- End Din40129 ---------------------------------
    }
}
