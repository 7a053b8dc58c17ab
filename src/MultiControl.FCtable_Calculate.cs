/*
 * Backs the FC table page in multi-device mode. The calculate button runs the table calculation on
 * each checked, connected device with the shared u16Table_fc and dTable_fc arrays. On success it
 * presets full power on the selected device and reloads that device's preset values. The save
 * button writes the 4096 entries of dTable_fc to a text file, remembering the path in
 * fg_fcTable_file_name for the next save. The enable helper locks the page's inputs while
 * fg_is_running is set.
 */
using System;
using System.Collections.Generic; //List<>
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

//-----------------Multi_fc_table----for protocol B------------------------------

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        //--------------Multi_feed_control_table-------------------------
        private void btn_fcTable_calculate_table_Click(object sender, EventArgs e)
        {
            // The save, show and load controls stay disabled for the whole calculation and are
            // re-enabled on both the normal and the exception path.
            try
            {
                //-----------fg_table_calculate_btn_en_save-------------
                fg_fcTable_enable_save_show_load(false);
                //-----Multi--------------

                int dev_index = 0;

                // The walk ends at the first untagged row, and rows tagged 9999, disconnected
                // devices and unchecked rows are skipped.
                foreach (DataGridViewRow item in dataGridView_multi.Rows)
                {
                    if (item.Tag == null)
                    {
                        break;
                    }

                    dev_index = (int)item.Tag;

                    if (dev_index == 9999)
                    {
                        //Group_that_cannot_set_checkbox
                    }
                    else
                    {
                        //-------If device is disconnected------------
                        if (GlobalVar.mDeviceInfo.getDisconnect(dev_index))
                        {
                            continue;
                        }
                        //-------------End_check----------------------

                        if (Convert.ToBoolean(item.Cells[0].Value) == true)
                        {
                            // The result goes into the field fg_table_calculate_OK_fc; if no row
                            // is checked the loop never assigns it, and the value left from an
                            // earlier calculation decides the outcome below.
                            fg_table_calculate_OK_fc = GlobalVar.mDeviceInfo.fg_fc_table_do_calculation(dev_index, u16Table_fc, dTable_fc);
                            if (!fg_table_calculate_OK_fc)
                            {
                                // The first failing device ends the loop, so later devices are not
                                // calculated and the error message is shown.
                                break;
                            }
                        }
                    }
                }

                if (fg_table_calculate_OK_fc)
                {
                    // Remote is requested only on the selected device, and only when
                    // multi_remote_on is false.
                    if (multi_remote_on == false)
                    {
                        GlobalVar.send_remote_command(selected_device_index, 65280);

                        //---When remote register is set from manual to remote, a delay is needed for the devices------
                        System.Threading.Thread.Sleep(20);
                    }

                    // Register 502 gets nominal power converted by RealValueToPercentValue, so the
                    // preset equals the full rated power; only the selected device receives this
                    // write.
                    ushort u16Reg_address = 502;
                    ushort u16Preset_temp = GlobalVar.RealValueToPercentValue(multi_nominal_power, multi_nominal_power);

                    //-------------------------------
                    bool fg_cmd_OK = GlobalVar.write_single_register(selected_device_index, u16Preset_temp, u16Reg_address);
                    if (!fg_cmd_OK)
                        Debug.WriteLine("### Multi ### btn_fcTable_calculate_table_Click() MOD_ADDR_SET_POW reply error!");
                    //-------------------------------

                    System.Threading.Thread.Sleep(20);

                    // The preset is read back after a second 20 ms pause, so the refreshed text
                    // reflects what the device holds.
                    GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);

                    fg_refresh_preset_value_text();

                    MessageBox.Show(GlobalVar.language_fg_table_calculate_success);
                }
                else
                    MessageBox.Show(GlobalVar.language_fg_table_calculate_err);

                //-----------Multi_fg_table_calculate_btn_en_save-------------
                fg_fcTable_enable_save_show_load(true);
            }
            catch
            {
                // If an exception occurs, the buttons disabled at the start are re-enabled here.
                Debug.WriteLine("### Multi ### btn_fcTable_calculate_table_Click() exception!");
                fg_fcTable_enable_save_show_load(true);
                MessageBox.Show(GlobalVar.language_fg_table_calculate_err);
            }
        }

        //********************************
        private void btn_fcTable_save_to_file_Click(object sender, EventArgs e)
        {
            try
            {
                string set_str = "";
                Stream fileStream;

                //-------------100814-------------------------
                if ("" == fg_fcTable_file_name)
                {
                    // With no earlier file the dialog opens in the public documents folder with an
                    // empty name.
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_fcTable_file_name))
                {
                    // An earlier file that still exists is offered again by folder and name, so a
                    // plain OK overwrites it.
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_fcTable_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_fcTable_file_name);
                }
                else
                {
                    // If the earlier file no longer exists, only its folder is reused.
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_fcTable_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // Opening through the dialog creates the file; the stream is closed at once
                    // because the contents are written through a StreamWriter on the file name.
                    if ((fileStream = (Stream)saveFileDialog_arbitrary.OpenFile()) != null)
                    {
                        fileStream.Close();
                    }
                    else
                    {
                        Debug.WriteLine("### Multi ### FC table save file error!");
                    }

                    // The chosen path is remembered so the next save dialog starts from it.
                    fg_fcTable_file_name = saveFileDialog_arbitrary.FileName;

                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();

                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Exactly 4096 lines are written, one per entry, each formatted as a
                        // voltage against multi_nominal_voltage; dTable_fc must hold at least 4096
                        // values.
                        for (int k = 0; k < 4096; k++)
                        {
                            set_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, (float)dTable_fc[k]);
                            tw.WriteLine(set_str);
                        }
                        tw.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("### Multi ### btn_fcTable_save_to_file_Click() exception!");
                // Any error during the save is shown to the user with the exception message.
                MessageBox.Show(ex.Message);
            }
        }

        //--------------------------------------------
        private void fg_fcTable_set_tabPage_button_textbox_enable()
        {
            // Every input and button on the page is enabled only while no function is running.
            bool fg_table_ok = !fg_is_running;

            textBox_fcTable_UOC.Enabled = fg_table_ok;
            textBox_fcTable_U2.Enabled = fg_table_ok;
            textBox_fcTable_I2.Enabled = fg_table_ok;
            textBox_fcTable_U3.Enabled = fg_table_ok;
            textBox_fcTable_I3.Enabled = fg_table_ok;
            textBox_fcTable_ISC.Enabled = fg_table_ok;

            btn_fcTable_calculate_table.Enabled = fg_table_ok;
            btn_fcTable_save_to_file.Enabled = fg_table_ok;
            btn_fcTable_show.Enabled = fg_table_ok;

            // With multi_access_mode 1 the load button stays disabled whatever the running state.
            if (multi_access_mode == 1)
                button_fcTable_load.Enabled = false;
            else
                button_fcTable_load.Enabled = fg_table_ok;
        }

    }
}
