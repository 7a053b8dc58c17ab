namespace Easy_Power
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

	public partial class MultiControl : System.Windows.Forms.Form
	{
        private void numericUpDown_hour_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_hour.Value > numericUpDown_hour.Maximum)
                numericUpDown_hour.Value = numericUpDown_hour.Maximum;
        }

        private void numericUpDown_min_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_min.Value > numericUpDown_min.Maximum)
                numericUpDown_min.Value = numericUpDown_min.Maximum;
        }

        private void numericUpDown_sec_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_sec.Value > numericUpDown_sec.Maximum)
                numericUpDown_sec.Value = numericUpDown_sec.Maximum;
        }

        private void numericUpDown_ms_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_ms.Value > numericUpDown_ms.Maximum)
                numericUpDown_ms.Value = numericUpDown_ms.Maximum;
        }

        private void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            logging_interval_hour = (int)numericUpDown_hour.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_min_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            logging_interval_min = (int)numericUpDown_min.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_sec_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            logging_interval_sec = (int)numericUpDown_sec.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_ms_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            logging_interval_ms = (int)numericUpDown_ms.Value;
            check_milisec_minimum();
        }

        private void check_milisec_minimum()
        {
            try
            {
                if (logging_interval_ms % 100 != 0)
                {
                    Debug.WriteLine("### Multi ### Set it N x 100 ms!");
                    logging_interval_ms = ((logging_interval_ms + 50) / 100) * 100;
                    numericUpDown_ms.Value = logging_interval_ms;
                }
                if (logging_interval_hour == 0
                    && logging_interval_min == 0
                    && logging_interval_sec == 0)
                {
                    if (logging_interval_ms < 100)
                    {
                        numericUpDown_ms.Value = 100;
                        logging_interval_ms = 100;
                    }
                }
                logging_interval = GlobalVar.calculate_time_in_ms(
                    logging_interval_hour,
                    logging_interval_min,
                    logging_interval_sec,
                    logging_interval_ms
                    );

                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
            }
            catch
            {
                Debug.WriteLine("### Multi ### check_milisec_minimum() exception!");
            }
        }

        private void checkBox_one_for_all_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            checkBox_one_for_each.Checked = !checkBox_one_for_all.Checked;

            logging_one_file_for_all = checkBox_one_for_all.Checked;
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_One_File_For_All);
            logging_refresh_checkbox_button_filepath();
        }

        private void checkBox_one_for_each_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            checkBox_one_for_all.Checked = !checkBox_one_for_each.Checked;

            logging_one_file_for_all = checkBox_one_for_all.Checked;
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_One_File_For_All);
            logging_refresh_checkbox_button_filepath();
        }

        private void logging_refresh_checkbox_button_filepath()
        {
            try
            {
                if (logging_one_file_for_all)
                {
                    button_view_log.Enabled = true;
                    label_log_file_name.Enabled = true;
                    label_log_file_path.Text = logging_file_name;
                }
                else
                {
                    button_view_log.Enabled = false;
                    label_log_file_name.Enabled = false;
                    label_log_file_path.Text = logging_folder_name;
                }
                label_log_file_name.Text = System.IO.Path.GetFileName(logging_file_name);
            }
            catch
            {
                Debug.WriteLine("### Multi ### logging_refresh_checkbox_button_filepath() exception!");
            }
        }

        private void checkBox_stop_seq_on_err_MouseHover(object sender, EventArgs e)
        {
            tt_stop_seq.Show("If not checked, sequencing will keep running for normal devices.", checkBox_stop_seq_on_err);
        }

        private void checkBox_stop_seq_on_err_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                sequence_stop_on_err = checkBox_stop_seq_on_err.Checked;
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Stop_On_Error);
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_stop_seq_on_err_CheckedChanged() exception!");
            }
        }

        private void textBox_Cmd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)  //// Key Enter
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  //// need to handle windows beep too.

                //Send command of cmd textbox
                send_user_command();
            }
        }

        private void listBox_SCPI_DoubleClick(object sender, EventArgs e)
        {
            send_user_command();
        }

        private void listBox_ModBus_DoubleClick(object sender, EventArgs e)
        {
            send_user_command();
        }
	}
}
