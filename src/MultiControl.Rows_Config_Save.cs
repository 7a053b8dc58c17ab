#define DEBUG

using System;
using System.Collections;  //for using ArrayList
using System.IO;   //for File class
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        private void reset_multi_row_index()
        {
            int i = 1; // row index must be 1-base
            foreach( DataGridViewRow row in dataGridView_multi.Rows) {
                // A row with no Tag ends the numbering, so rows after it keep their old index.
                if( null == row.Tag ) break; // stop checking in advance
                row.Cells[1].Value = i;
                i++;
            }
        } // end of reset_multi_row_index()

        private void delete_disconnected_device_from_list()
        {
            // Walks backwards so removing a row does not shift the rows still to be checked.
            for (int i = dataGridView_multi.Rows.Count - 1; i >= 0; i--) {
                // Every row must carry an int Tag here; a null Tag throws, unlike the null checks
                // in the other row loops.
                int index = (int)dataGridView_multi.Rows[i].Tag;
                // Tag 9999 marks the blank display row, which is removed along with disconnected
                // devices.
                if (index == 9999) {
                    //this is blank row to be deleted.
                    dataGridView_multi.Rows.Remove(dataGridView_multi.Rows[i]);
                } else if ( GlobalVar.mDeviceInfo.getDisconnect(index) ) {
                    //this is a row with disconnected device
                    dataGridView_multi.Rows.Remove(dataGridView_multi.Rows[i]);
                } else {
                    ; // this is already connected device. Skip it!
                } // end of if
            } // end of for(...)
            // Renumbering runs after all removals so the shown indexes stay 1, 2, 3... with no
            // gaps.
            reset_multi_row_index();
        } // end of delete_disconnected_device_from_list()

        private void button_show_all_Click(object sender, System.EventArgs e)
        {
			// when demo mode always disable
			if(GlobalVar.boolDemoMode) return;

            // Stale rows are cleared before devices are added again, so the list is rebuilt rather
            // than duplicated.
            delete_disconnected_device_from_list();
            add_all_devices_to_list();
            timer1.Enabled = true;
        }

        private void button_config_save_Click(object sender, System.EventArgs e)
        {
            // Saving is ignored while a sequence runs, so the config is not written mid-sequence.
            sequence_is_running = multi_check_sequence_running();
            if (sequence_is_running) {//sequencing is running! Ignore it!
                Debug.WriteLine("### Multi ### Ignore this while sequencing is running!");
            } 
            else {

                try {
                    // With no saved path the dialog opens in the public documents folder; a path
                    // whose file is gone keeps only its folder.
                    if ("" == GlobalVar.multi_config_path) { // not set before
                        saveFileDialog_save_config.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                        saveFileDialog_save_config.FileName = "";
                    } else if (File.Exists(GlobalVar.multi_config_path)) {
                        saveFileDialog_save_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.multi_config_path);
                        saveFileDialog_save_config.FileName = Path.GetFileName(GlobalVar.multi_config_path);
                    } else {
                        saveFileDialog_save_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.multi_config_path);
                        saveFileDialog_save_config.FileName = "";
                    }

                    if (saveFileDialog_save_config.ShowDialog() == DialogResult.OK) {
                        Stream fs;
                        if ((fs = saveFileDialog_save_config.OpenFile()) != null)
                            fs.Close();
                        else
                            Debug.WriteLine("### Multi ### Creaet config file error!");

                        // The file is created from the chosen name before the path is stored, so
                        // cmd.ini and the config file always point at the same existing file; an
                        // exception here skips all later steps.
                        File.Create(saveFileDialog_save_config.FileName).Dispose(); // create this file
                        GlobalVar.multi_config_path = saveFileDialog_save_config.FileName;

                        // Same-setting mode copies the shared setting to every device before it is
                        // written to the file.
                        if (fg_sas_struct.same_setting)
                            multi_50530_sas_apply_same_setting_to_all_devices();

                        fg_write_config_path_to_cmd_ini();

                        fg_write_setting_to_config_file();
                    }

                }
                catch (Exception ex) {
                    Debug.WriteLine("### Multi ### button_config_save_Click() exception!");
                    MessageBox.Show(ex.Message);
                }

            } // end of if ( multi sequence is_running )
        } // end of button_config_save_Click()


        private void fg_write_config_path_to_cmd_ini()
        {
            try {
                INIHelper ini = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info" + "\\cmd.ini");
                ini.Write("MULTI", "CONFIG_PATH", GlobalVar.multi_config_path);
            } catch {
                Debug.WriteLine("### Multi ### fg_write_config_path_to_cmd_ini() exception!");
            }

        } // end of fg_write_config_path_to_cmd_ini()


        /// <summary>
        /// Counts rows that are neither the 9999 blank row nor disconnected; returns 0 for an empty
        /// list.
        /// </summary>
        private int get_valid_device_count_from_list()
        {
            int i = 0, index=0;
            foreach (DataGridViewRow row in dataGridView_multi.Rows) {
                if (null == row.Tag) break; // stop checking in advance
                index = (int)row.Tag;
                if (9999 == index) {
                    continue; // must skip the last display row!
                } else {
                    if (GlobalVar.mDeviceInfo.getDisconnect(index)) {
                        continue; // this devices is disconnected
                    } else {
                        i++; // this is valid devices. Count + 1
                    }
                } // end of if
            } // end of foreach(...)

            return i; // ruturn valid devices count
        } // end of get_valid_device_count_from_list()



    } // end of public partial class MultiControl : Form
} //end of namespace Easy_Power
