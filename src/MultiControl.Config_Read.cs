/*
 * Loads a multi-device INI configuration into the MultiControl form and refreshes the related
 * controls, plus a few display helpers for the selected device. multi_config_load is the entry
 * point. It runs the front-panel reader first, then read_device_setting_from_config_file. That
 * method opens the shared iniReader_config, reads the raw-line values, the SEQUENCING, LOGGING and
 * GROUP sections, and GENERAL_INFO. It then fills one entry per DEVICEn section into many parallel
 * lists, all sharing the same index. The section readers all read through iniReader_config, so
 * they only work after read_device_setting_from_config_file has created it. The result flag,
 * multi_config_read_ok, decides whether the devices are displayed and pushed on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Management;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Easy_Power;
using System.Runtime.Remoting.Channels;
using System.Diagnostics.Eventing.Reader;
using System.Media;
using System.Reflection.Emit;
using static Easy_Power.GlobalVar;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        private void multi_config_load()
        {
            try
            {
                // In demo mode nothing is read, and multi_config_read_ok keeps whatever value it
                // already had.
                if (GlobalVar.boolDemoMode) return;
                if (File.Exists(GlobalVar.multi_config_path) == false)
                {
                    // A missing file is only logged; the form stays empty and no message box is
                    // shown.
                    Debug.WriteLine("### Multi ### config file does not exist!");
                    return;
                }
                multi_config_read_ok = read_fg_setting_from_config_file(GlobalVar.multi_config_path); //requires to display sequencing/logging/group part at least even without connection.
                // If the first reader fails, the device lists and the section-driven UI are left
                // untouched, and no error message is shown to the user.
                if (multi_config_read_ok==false)
                    return;
                // The flag is overwritten with the device-read result. It becomes true only when
                // TOTAL_COUNT passes its range checks and every DEVICE section parsed without
                // throwing.
                multi_config_read_ok = read_device_setting_from_config_file(GlobalVar.multi_config_path);
                if (multi_config_read_ok)
                {
                    // Display comes before fg_set_config_setting_to_device, and both run only on
                    // success. A partial read, which leaves some lists shorter than others, is
                    // therefore never shown or sent.
                    display_all_devices_in_config_file();
                    fg_set_config_setting_to_device();
                }
                else MessageBox.Show(GlobalVar.language_multi_config_file_ng);
            }
            catch{  Debug.WriteLine("### Multi ### multi_config_load() exception!");  }
        }

        /// <summary>
        /// Empties every per-device list, both basic and SAS, so that index i in each list refers
        /// to the same DEVICEi section after the load loop. Without this, a second load would
        /// append after the old entries and the lists would no longer line up with the sections.
        /// </summary>
        private void clear_multi_config_list()
        {
            list_multi_conf_serial.Clear();
            list_multi_conf_preset_V.Clear();
            list_multi_conf_preset_A.Clear();
            list_multi_conf_preset_W.Clear();
            list_multi_conf_preset_R.Clear();
            list_multi_conf_OVP.Clear();
            list_multi_conf_OCP.Clear();
            list_multi_conf_OPP.Clear();
            list_multi_conf_group_num.Clear();
            list_multi_conf_select.Clear();
            list_multi_conf_check.Clear();
            list_multi_conf_remote.Clear();
            list_multi_conf_row_id.Clear();
            list_multi_conf_class_id.Clear();
            list_multi_conf_device_icon_id.Clear();
            list_multi_conf_user_text.Clear();
            list_multi_conf_model_name.Clear();

            // The SAS static lists are cleared together with the basic lists because the load loop
            // adds to all of them in the same iteration.
            list_sas_static_pv_tech.Clear();
            list_sas_static_imp.Clear();
            list_sas_static_pmp.Clear();
            list_sas_static_ump_max.Clear();
            list_sas_static_ump_nom.Clear();
            list_sas_static_ump_min.Clear();
            list_sas_static_settling_time.Clear();
            list_sas_static_testing_time.Clear();
            list_sas_static_test_enable_ump_max.Clear();
            list_sas_static_test_enable_ump_nom.Clear();
            list_sas_static_test_enable_ump_min.Clear();
            list_sas_static_test_percentage_enable.Clear();
            list_sas_static_ffu.Clear();
            list_sas_static_ffi.Clear();
            list_sas_static_cu.Clear();
            list_sas_static_cr.Clear();
            list_sas_static_cg.Clear();
            list_sas_static_alpha.Clear();
            list_sas_static_beta.Clear();

            list_sas_dynamic_pv_tech.Clear();
            list_sas_dynamic_imp.Clear();
            list_sas_dynamic_ump.Clear();
            list_sas_dynamic_settling_time.Clear();
            list_sas_dynamic_ffu.Clear();
            list_sas_dynamic_ffi.Clear();
            list_sas_dynamic_cu.Clear();
            list_sas_dynamic_cr.Clear();
            list_sas_dynamic_cg.Clear();
            list_sas_dynamic_alpha.Clear();
            list_sas_dynamic_beta.Clear();
            list_sas_dynamic_test_enable.Clear();

            // The per-device SAS option flags are cleared here as well, keeping them the same
            // length as the rest.
            list_sas_stop_on_err.Clear();
            list_sas_save_raw_data.Clear();
            list_sas_same_settings.Clear();
            list_sas_run_static_ui_mode.Clear();
            list_sas_run_static_power_mode.Clear();
            
        }

        /// <summary>
        /// Reads the SEQUENCING section through iniReader_config, not from file_path_name, so
        /// iniReader_config must already point at the file. sequence_file_name is not read here; it
        /// comes from read_special_encoding_string_in_config, which has to run first.
        /// </summary>
        private void read_sequencing_config_setting(string file_path_name)
        {
            try
            {
                // Only the exact text "1" counts as true. "true", " 1" or a missing key all give
                // false.
                sequence_repeat = iniReader_config.Read("SEQUENCING", "SEQ_REPEAT").Equals("1");
                string temp = iniReader_config.Read("SEQUENCING", "SEQ_REPEAT_NUM");
                // int.Parse throws on an empty or non-numeric value. The catch below then skips
                // the remaining reads, the seqlog calls and the UI refresh, so those keep their
                // previous values.
                sequence_repeat_num = int.Parse(temp);
                sequence_endless_loop = iniReader_config.Read("SEQUENCING", "SEQ_ENDLESS").Equals("1");
                sequence_stop_on_err = iniReader_config.Read("SEQUENCING", "SEQ_STOP_ON_ERR").Equals("1");
                // The five parameters are forwarded one by one after all fields are assigned, so
                // each call sees the values just read, including the file name set earlier.
                seqlog_set_one_parameter(SeqLogParaType.Seq_File_Name);
                seqlog_set_one_parameter(SeqLogParaType.Seq_Repeat);
                seqlog_set_one_parameter(SeqLogParaType.Seq_Repeat_Number);
                seqlog_set_one_parameter(SeqLogParaType.Seq_Endless_Loop);
                seqlog_set_one_parameter(SeqLogParaType.Seq_Stop_On_Error);
                multi_sequencing_setting_ui_refresh();
            }
            catch { Debug.WriteLine("### Multi ### read_sequencing_config_setting() exception!"); }
        }

        /// <summary>
        /// Copies the sequencing fields into the controls. Setting numericUpDown_repeat.Value to a
        /// number outside the control's Minimum/Maximum throws ArgumentOutOfRangeException. The
        /// catch then leaves the endless-loop and stop-on-error checkboxes unchanged.
        /// </summary>
        private void multi_sequencing_setting_ui_refresh()
        {
            try
            {
                if (sequence_repeat) show_repeat_info(true);
                else show_repeat_info(false);
                label_seq_file_path.Text = sequence_file_name;
                checkBox_seq_repeat.Checked = sequence_repeat;
                numericUpDown_repeat.Value = sequence_repeat_num;
                checkBox_endless_loop.Checked = sequence_endless_loop;
                // Both the endless checkbox and the repeat count are editable only while repeat is
                // on. With repeat off, both are disabled whatever their checked state.
                checkBox_endless_loop.Enabled = sequence_repeat;
                numericUpDown_repeat.Enabled = sequence_repeat;
                // Endless looping overrides the count. For example, repeat=true and endless=true
                // leaves the count greyed out, while repeat=true and endless=false leaves it
                // enabled.
                if (checkBox_endless_loop.Enabled && checkBox_endless_loop.Checked)
                    numericUpDown_repeat.Enabled = false;
                checkBox_stop_seq_on_err.Checked = sequence_stop_on_err;
            }
            catch { Debug.WriteLine("### Multi ### multi_sequencing_setting_ui_refresh() exception!"); }
        }

        /// <summary>
        /// Reads the LOGGING section through the shared iniReader_config. logging_file_name is not
        /// read here; read_special_encoding_string_in_config sets it beforehand, and it drives the
        /// button state below.
        /// </summary>
        private void read_logging_config_setting(string file_path_name)
        {
            try
            {
                logging_one_file_for_all = iniReader_config.Read("LOGGING", "LOG_ONE_FILE").Equals("1");
                logging_start_with_seq = iniReader_config.Read("LOGGING", "LOG_START_WITH_SEQ").Equals("1");
                logging_stop_with_seq = iniReader_config.Read("LOGGING", "LOG_STOP_WITH_SEQ").Equals("1");
                logging_stop_on_error = iniReader_config.Read("LOGGING", "LOG_STOP_ON_ERR").Equals("1");
                logging_file_overwrite = iniReader_config.Read("LOGGING", "LOG_OVERWRITE").Equals("1");
                bool log_button_enable = false;
                // The start and view buttons are enabled only when a log path was found and that
                // file exists on disk right now. An empty path skips the File.Exists call
                // entirely.
                if ("" != logging_file_name && File.Exists(logging_file_name)) log_button_enable = true;
                button_start_log.Enabled = log_button_enable;
                button_view_log.Enabled = log_button_enable;
                string temp = iniReader_config.Read("LOGGING", "LOG_HOUR");
                // The interval parts are parsed in order. A bad value stops at that point, so the
                // buttons above are already set but logging_interval and the seqlog parameters are
                // not updated.
                logging_interval_hour = int.Parse(temp);
                temp = iniReader_config.Read("LOGGING", "LOG_MINUTE");
                logging_interval_min = int.Parse(temp);
                temp = iniReader_config.Read("LOGGING", "LOG_SECOND");
                logging_interval_sec = int.Parse(temp);
                temp = iniReader_config.Read("LOGGING", "LOG_MS");
                logging_interval_ms = int.Parse(temp);
                // The four parsed parts are combined by GlobalVar.calculate_time_in_ms, and its
                // result is what the Log_Interval parameter forwards.
                logging_interval = GlobalVar.calculate_time_in_ms(logging_interval_hour, logging_interval_min,
                    logging_interval_sec, logging_interval_ms);
                // Forwarding happens only after every LOGGING value parsed, so the receiver never
                // gets a mix of old and new interval parts.
                seqlog_set_one_parameter(SeqLogParaType.Log_File_Name);
                seqlog_set_one_parameter(SeqLogParaType.Log_One_File_For_All);
                seqlog_set_one_parameter(SeqLogParaType.Log_Start_With_Seq);
                seqlog_set_one_parameter(SeqLogParaType.Log_Stop_With_Seq);
                seqlog_set_one_parameter(SeqLogParaType.Log_Stop_On_Error);
                seqlog_set_one_parameter(SeqLogParaType.Log_File_Overwrite);
                seqlog_set_one_parameter(SeqLogParaType.Log_Interval);
                multi_logging_setting_ui_refresh();
            }
            catch { Debug.WriteLine("### Multi ### read_logging_config_setting() exception!"); }
        }

        /// <summary>
        /// Mirrors the logging fields into the controls. Each mutually exclusive pair
        /// (one-for-all/one-for-each, overwrite/attach) is set to complementary values, so exactly
        /// one box in each pair is checked.
        /// </summary>
        private void multi_logging_setting_ui_refresh()
        {
            try
            {
                checkBox_one_for_all.Checked = logging_one_file_for_all;
                checkBox_one_for_each.Checked = !logging_one_file_for_all;
                checkBox_log_overW.Checked = logging_file_overwrite;
                checkBox_log_attach.Checked = !logging_file_overwrite;
                checkBox_start_log_with_seq.Checked = logging_start_with_seq;
                checkBox_stop_log_with_seq.Checked = logging_stop_with_seq;
                checkBox_stop_log_on_error.Checked = logging_stop_on_error;
                // Each numericUpDown throws if its value is outside the control's range. The catch
                // then skips the remaining fields and logging_refresh_checkbox_button_filepath.
                numericUpDown_hour.Value = logging_interval_hour;
                numericUpDown_min.Value = logging_interval_min;
                numericUpDown_sec.Value = logging_interval_sec;
                numericUpDown_ms.Value = logging_interval_ms;
                logging_refresh_checkbox_button_filepath();
            }
            catch { Debug.WriteLine("### Multi ### multi_logging_setting_ui_refresh() exception!"); }
        }

        /*   FOR SOME SPECIAL ENCODING CHARACTERS  */
        private void read_special_encoding_string_in_config(string file_path_name)
        {
            // Values that must keep the file's own characters are taken from raw lines, not from
            // iniReader_config. StreamReader with only a path reads UTF-8 by default and honours a
            // byte-order mark.
            List<string> str_list = new List<string>();
            int i = 0;
            // If the file does not exist, the list stays empty and none of the textboxes or path
            // fields change.
            if (File.Exists(file_path_name))
            {
                string line;
                StreamReader sr = new StreamReader(file_path_name);
                while ((line = sr.ReadLine()) != null) str_list.Add(line);
                sr.Close();//关闭读取文件流
            }
            // Each line is matched with Contains, not by key position, so the key text may appear
            // anywhere on the line. If a key appears on several lines, the last one wins.
            for (i = 0; i < str_list.Count; i++)
            {
                // A NAME1 line is taken to be followed directly by the NAME2, NAME3 and NAME4
                // lines in that order. If fewer than three lines follow, the index throws, and
                // because this method has no handler, the caller's catch returns false.
                if (str_list[i].Contains("NAME1"))
                {
                    string test1 = str_list[i];
                    // The value is obtained by deleting the key text and every '=' on the line,
                    // and nothing is trimmed. For example, "SEQ_PATH=run1.csv" gives "run1.csv",
                    // while "SEQ_PATH = run1.csv" gives "  run1.csv" with both spaces kept.
                    test1 = test1.Replace("NAME1", "");
                    test1 = test1.Replace("=", "");
                    textBox_group1.Text = test1;
                    test1 = str_list[i + 1];
                    // Only the expected key is removed from each following line. If those lines
                    // are in a different order, their key text remains in the textbox.
                    test1 = test1.Replace("NAME2", "");
                    test1 = test1.Replace("=", "");
                    textBox_group2.Text = test1;
                    test1 = str_list[i + 2];
                    test1 = test1.Replace("NAME3", "");
                    test1 = test1.Replace("=", "");
                    textBox_group3.Text = test1;
                    test1 = str_list[i + 3];
                    test1 = test1.Replace("NAME4", "");
                    test1 = test1.Replace("=", "");
                    textBox_group4.Text = test1;
                }
                else if (str_list[i].Contains("SEQ_PATH"))
                {
                    // The extracted path is stored in sequence_file_name, which
                    // read_sequencing_config_setting later forwards and shows in
                    // label_seq_file_path.
                    string test1 = str_list[i];
                    test1 = test1.Replace("SEQ_PATH", "");
                    test1 = test1.Replace("=", "");
                    sequence_file_name = test1;
                }
                else if (str_list[i].Contains("LOG_PATH"))
                {
                    // LOG_PATH is checked before LOG_FOLDER_PATH. A LOG_FOLDER_PATH line does not
                    // contain the text "LOG_PATH", so it still reaches its own branch.
                    string test1 = str_list[i];
                    test1 = test1.Replace("LOG_PATH", "");
                    test1 = test1.Replace("=", "");
                    logging_file_name = test1;
                }
                else if (str_list[i].Contains("LOG_FOLDER_PATH"))
                {
                    // The folder path goes to logging_folder_name. It is assigned only from this
                    // line, and none of the readers shown use it.
                    string test1 = str_list[i];
                    test1 = test1.Replace("LOG_FOLDER_PATH", "");
                    test1 = test1.Replace("=", "");
                    logging_folder_name = test1;
                }
                else
                {
                    
                }
            }
        }

        /// <summary>
        /// Restores the four group buttons from the GROUP section. Any number of groups, from none
        /// to all four, can be selected at the same time.
        /// </summary>
        private void read_group_number_config_setting(string file_path_name)
        {
            try
            {
                // All four buttons are first reset to button_reset's colour, so a highlight from
                // an earlier load does not remain on a group that is no longer selected.
                button_group1.BackColor = button_reset.BackColor;
                button_group2.BackColor = button_reset.BackColor;
                button_group3.BackColor = button_reset.BackColor;
                button_group4.BackColor = button_reset.BackColor;
                multi_select_group_1 = iniReader_config.Read("GROUP", "SELECT1").Equals("1");
                multi_select_group_2 = iniReader_config.Read("GROUP", "SELECT2").Equals("1");
                multi_select_group_3 = iniReader_config.Read("GROUP", "SELECT3").Equals("1");
                multi_select_group_4 = iniReader_config.Read("GROUP", "SELECT4").Equals("1");
                if (multi_select_group_1)
                {
                    // Select is called for every selected group in turn, so focus ends on the
                    // highest-numbered selected button. The light-blue colour is the persistent
                    // marker.
                    button_group1.Select();
                    button_group1.BackColor = Color.LightBlue;
                }
                if (multi_select_group_2)
                {
                    button_group2.Select();
                    button_group2.BackColor = Color.LightBlue;
                }
                if (multi_select_group_3)
                {
                    button_group3.Select();
                    button_group3.BackColor = Color.LightBlue;
                }
                if (multi_select_group_4)
                {
                    button_group4.Select();
                    button_group4.BackColor = Color.LightBlue;
                }
            }
            catch { Debug.WriteLine("### Multi ### read_group_number_config_setting() exception!"); }
        }
    
        /// <summary>
        /// Returns true only when every step completes. The section readers it calls catch their
        /// own errors, except the raw-line reader, whose exceptions reach the catch below. On
        /// false, the lists may hold a partial set of entries.
        /// </summary>
        private bool read_device_setting_from_config_file(string file_path_name)
        {
            try
            {
                // A new INIHelper is created on every load. All later reads in this file,
                // including those in the section readers, go through this shared instance.
                iniReader_config = new INIHelper(file_path_name);
                // Runs before the sequencing and logging readers, which hand on the SEQ_PATH,
                // LOG_PATH and LOG_FOLDER_PATH read here as the file was written (UTF-8).
                read_special_encoding_string_in_config(file_path_name);
                // These readers update the UI before TOTAL_COUNT is checked, so their settings are
                // shown even when the device part is rejected.
                read_sequencing_config_setting(file_path_name);
                read_logging_config_setting(file_path_name);
                read_group_number_config_setting(file_path_name);

                String temp = iniReader_config.Read("GENERAL_INFO", "TOTAL_COUNT");
                // A missing or non-numeric TOTAL_COUNT rejects the file before the lists are
                // cleared, so the previous device lists stay intact.
                if (int.TryParse(temp, out multi_config_total_count) == false)
                {
                    Debug.WriteLine("### Multi ### Read total count error!");
                    return false;
                }
                // Zero devices is treated as a failed read. The caller then shows the config-file
                // error message instead of an empty table.
                if (multi_config_total_count == 0)
                {
                    Debug.WriteLine("### Multi ### Read total count = 0 !");
                    return false;
                }
                // The range check only rejects 0 and anything above 100. A negative count passes
                // both checks, the loop below runs zero times, and the method returns true with
                // empty lists.
                if (multi_config_total_count > 100) 
                {
                    Debug.WriteLine("### Multi ### multi_config_total_count > 100 !");
                    return false;
                }
                bool bTempVal = iniReader_config.Read("GENERAL_INFO", "HEADER_CHECK").Equals("1");
                // Setting Checked raises cbHeader_CheckedChanged when the value changes, which may
                // copy the header box into every grid row.
                cbHeader.Checked = bTempVal;
                // Lists are cleared only after the count is validated, just before the loop that
                // refills them.
                clear_multi_config_list();
                // These holders are reused in every iteration; each one is overwritten by a fresh
                // Read before it is used.
                string read_serial = "",read_preset_V = "",read_preset_A = "",read_basic_W = "";
                string read_power_pro_W = "",read_ovp = "",read_ocp = "",read_opp = "", read_group_num = "";
                bool read_select, read_check, read_remote;
                string read_row_id = "", read_class_id = "", read_device_icon_id = "", read_user_text = "", read_model_name = "";
                string sas_read_static_pv_tech = "", sas_read_static_imp = "", sas_read_static_pmp = "", sas_read_static_ump_max = "", sas_read_static_ump_nom = "", sas_read_static_ump_min = "",
                    sas_read_static_settling_time = "", sas_read_static_testing_time = "", sas_read_static_test_enable_max = "", sas_read_static_test_enable_nom = "", sas_read_static_test_enable_min = "", sas_read_static_test_percentage_enable = "",
                    sas_read_static_ffu = "", sas_read_static_ffi = "", sas_read_static_cu = "", sas_read_static_cr = "", sas_read_static_cg = "", sas_read_static_alpha = "", sas_read_static_beta = "";
                string sas_read_dynamic_pv_tech = "", sas_read_dynamic_imp = "", sas_read_dynamic_ump = "",
                    sas_read_dynamic_settling_time = "", sas_read_dynamic_ffu = "", sas_read_dynamic_ffi = "", sas_read_dynamic_cu = "", sas_read_dynamic_cr = "", sas_read_dynamic_cg = "", sas_read_dynamic_alpha = "", sas_read_dynamic_beta = "",
                    sas_read_dynamic_setting_file = "", sas_read_dynamic_test_enable = "";
                string sas_read_stop_on_err = "", sas_read_save_raw_data = "", sas_read_same_setting = "";
                string sas_read_run_static_ui_mode = "", sas_read_run_static_power_mode = "";
                // Sections are numbered from DEVICE0 to DEVICE(count-1). After a full pass, every
                // per-device list has exactly count entries, and index i corresponds to section
                // DEVICEi.
                for (int i = 0; i < multi_config_total_count; i++)
                {
                    // For example, count=3 reads DEVICE0, DEVICE1 and DEVICE2. A DEVICE3 section
                    // in the file is ignored.
                    string section_name_temp = "DEVICE" + i.ToString();

                    read_serial = iniReader_config.Read(section_name_temp, "SERIAL_NUM");
                    read_preset_V = iniReader_config.Read(section_name_temp, "PRESET_V");
                    read_preset_A = iniReader_config.Read(section_name_temp, "PRESET_A");
                    read_basic_W = iniReader_config.Read(section_name_temp, "PRESET_W");
                    read_power_pro_W = iniReader_config.Read(section_name_temp, "PRESET_R");
                    read_ovp = iniReader_config.Read(section_name_temp, "OVP");
                    read_ocp = iniReader_config.Read(section_name_temp, "OCP");
                    read_opp = iniReader_config.Read(section_name_temp, "OPP");
                    read_group_num = iniReader_config.Read(section_name_temp, "GROUP_ID");
                    // SELECT, CHECK and REMOTE are flags where only the exact text "1" is true, so
                    // a missing key reads as false rather than failing.
                    read_select = iniReader_config.Read(section_name_temp, "SELECT").Equals("1");
                    read_check = iniReader_config.Read(section_name_temp, "CHECK").Equals("1");
                    read_remote = iniReader_config.Read(section_name_temp, "REMOTE").Equals("1");
                    read_row_id = iniReader_config.Read(section_name_temp, "ROW_INDEX");

                    read_class_id = iniReader_config.Read(section_name_temp, "CLASS_ID");
                    read_device_icon_id = iniReader_config.Read(section_name_temp, "DEVICE_ICON_ID");
                    read_user_text = iniReader_config.Read(section_name_temp, "USER_TEXT");
                    read_model_name = iniReader_config.Read(section_name_temp, "MODEL_NAME");

                    // The serial is stored before any parsing. If a later parse in the same
                    // iteration throws, the serial list ends up one entry longer than the numeric
                    // lists.
                    list_multi_conf_serial.Add(read_serial);
                    // Each decimal value has GlobalVar.os_wrong_decimal_point swapped for
                    // os_right_decimal_point before float.Parse, which uses the current culture. A
                    // file written with the other separator, for example "12,5" where the system
                    // expects ".", still parses as 12.5.
                    read_preset_V = read_preset_V.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_preset_A = read_preset_A.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_basic_W = read_basic_W.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_power_pro_W = read_power_pro_W.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_ovp = read_ovp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_ocp = read_ocp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_opp = read_opp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    // float.Parse throws on an empty or malformed value, so every one of these
                    // keys must be present in each DEVICE section. Otherwise the whole load fails.
                    float convert_value = float.Parse(read_preset_V);
                    list_multi_conf_preset_V.Add(convert_value);
                    convert_value = float.Parse(read_preset_A);
                    list_multi_conf_preset_A.Add(convert_value);
                    convert_value = float.Parse(read_basic_W);
                    list_multi_conf_preset_W.Add(convert_value);
                    convert_value = float.Parse(read_power_pro_W);
                    list_multi_conf_preset_R.Add(convert_value);
                    convert_value = float.Parse(read_ovp);
                    list_multi_conf_OVP.Add(convert_value);
                    convert_value = float.Parse(read_ocp);
                    list_multi_conf_OCP.Add(convert_value);
                    convert_value = float.Parse(read_opp);
                    list_multi_conf_OPP.Add(convert_value);
                    // Integer keys such as GROUP_ID, ROW_INDEX, CLASS_ID and DEVICE_ICON_ID get no
                    // separator swap. A value such as "2.0" does not parse as an int and fails the
                    // load.
                    int int_temp = int.Parse(read_group_num);
                    list_multi_conf_group_num.Add(int_temp);
                    list_multi_conf_select.Add(read_select);
                    list_multi_conf_check.Add(read_check);
                    list_multi_conf_remote.Add(read_remote);
                    int_temp = int.Parse(read_row_id);
                    list_multi_conf_row_id.Add(int_temp);
                    int_temp = int.Parse(read_class_id);
                    list_multi_conf_class_id.Add(int_temp);
                    int_temp = int.Parse(read_device_icon_id);
                    list_multi_conf_device_icon_id.Add(int_temp);
                    // The user text and model name are stored exactly as INIHelper returns them,
                    // with no parsing.
                    list_multi_conf_user_text.Add(read_user_text);
                    list_multi_conf_model_name.Add(read_model_name);

                    // The SAS keys are read for every device. A device without SAS values still
                    // needs parseable numbers for these keys, or the load fails.
                    sas_read_static_pv_tech = iniReader_config.Read(section_name_temp, "SAS_Static_PV_Tech");
                    sas_read_static_imp = iniReader_config.Read(section_name_temp, "SAS_Static_Impp");
                    sas_read_static_pmp = iniReader_config.Read(section_name_temp, "SAS_Static_Pmpp");
                    sas_read_static_ump_max = iniReader_config.Read(section_name_temp, "SAS_Static_Umpp_Max");
                    sas_read_static_ump_nom = iniReader_config.Read(section_name_temp, "SAS_Static_Umpp_Nom");
                    sas_read_static_ump_min = iniReader_config.Read(section_name_temp, "SAS_Static_Umpp_Min");
                    sas_read_static_settling_time = iniReader_config.Read(section_name_temp, "SAS_Static_Settling_Time");
                    sas_read_static_testing_time = iniReader_config.Read(section_name_temp, "SAS_Static_Testing_Time");
                    sas_read_static_test_enable_max = iniReader_config.Read(section_name_temp, "SAS_Static_Test_Enable_Max");
                    sas_read_static_test_enable_nom = iniReader_config.Read(section_name_temp, "SAS_Static_Test_Enable_Nom");
                    sas_read_static_test_enable_min = iniReader_config.Read(section_name_temp, "SAS_Static_Test_Enable_Min");
                    sas_read_static_test_percentage_enable = iniReader_config.Read(section_name_temp, "SAS_Static_Percent_Enable");
                    sas_read_static_ffu = iniReader_config.Read(section_name_temp, "SAS_Static_Ffu");
                    sas_read_static_ffi = iniReader_config.Read(section_name_temp, "SAS_Static_Ffi");
                    sas_read_static_cu = iniReader_config.Read(section_name_temp, "SAS_Static_Cu");
                    sas_read_static_cr = iniReader_config.Read(section_name_temp, "SAS_Static_Cr");
                    sas_read_static_cg = iniReader_config.Read(section_name_temp, "SAS_Static_Cg");
                    sas_read_static_alpha = iniReader_config.Read(section_name_temp, "SAS_Static_Alpha");
                    sas_read_static_beta = iniReader_config.Read(section_name_temp, "SAS_Static_Beta");

                    sas_read_dynamic_pv_tech = iniReader_config.Read(section_name_temp, "SAS_Dynamic_PV_Tech");
                    sas_read_dynamic_imp = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Impp");
                    sas_read_dynamic_ump = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Umpp");
                    sas_read_dynamic_settling_time = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Settling_Time");
                    sas_read_dynamic_ffu = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Ffu");
                    sas_read_dynamic_ffi = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Ffi");
                    sas_read_dynamic_cu = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Cu");
                    sas_read_dynamic_cr = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Cr");
                    sas_read_dynamic_cg = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Cg");
                    sas_read_dynamic_alpha = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Alpha");
                    sas_read_dynamic_beta = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Beta");
                    sas_read_dynamic_setting_file = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Setting_File");
                    sas_read_dynamic_test_enable = iniReader_config.Read(section_name_temp, "SAS_Dynamic_Test_Enable");

                    sas_read_stop_on_err = iniReader_config.Read(section_name_temp, "SAS_Stop_On_Error");
                    sas_read_save_raw_data = iniReader_config.Read(section_name_temp, "SAS_Save_Raw_Data");
                    sas_read_same_setting = iniReader_config.Read(section_name_temp, "SAS_Same_Setting");
                    sas_read_run_static_ui_mode = iniReader_config.Read(section_name_temp, "SAS_Run_Static_UI_Mode");
                    sas_read_run_static_power_mode = iniReader_config.Read(section_name_temp, "SAS_Run_Static_Power_Mode");
                    // The separator swap is applied only to the values later parsed as float.
                    // PV_Tech and the settling and testing times are parsed as int and are left
                    // unchanged.
                    sas_read_static_imp = sas_read_static_imp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_pmp = sas_read_static_pmp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_ump_max = sas_read_static_ump_max.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_ump_nom = sas_read_static_ump_nom.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_ump_min = sas_read_static_ump_min.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_ffu = sas_read_static_ffu.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_ffi = sas_read_static_ffi.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_cu = sas_read_static_cu.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_cr = sas_read_static_cr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_cg = sas_read_static_cg.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_alpha = sas_read_static_alpha.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_static_beta = sas_read_static_beta.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    sas_read_dynamic_imp = sas_read_dynamic_imp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_dynamic_ump = sas_read_dynamic_ump.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_dynamic_ffu = sas_read_dynamic_ffu.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_dynamic_ffi = sas_read_dynamic_ffi.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_dynamic_cu = sas_read_dynamic_cu.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_dynamic_cr = sas_read_dynamic_cr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_dynamic_cg = sas_read_dynamic_cg.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_dynamic_alpha = sas_read_dynamic_alpha.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    sas_read_dynamic_beta = sas_read_dynamic_beta.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    // PV technology is stored as an int index, not as text.
                    int_temp = int.Parse(sas_read_static_pv_tech);
                    list_sas_static_pv_tech.Add(int_temp);
                    convert_value = float.Parse(sas_read_static_imp);
                    list_sas_static_imp.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_pmp);
                    list_sas_static_pmp.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_ump_max);
                    list_sas_static_ump_max.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_ump_nom);
                    list_sas_static_ump_nom.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_ump_min);
                    list_sas_static_ump_min.Add(convert_value);
                    int_temp = int.Parse(sas_read_static_settling_time);
                    list_sas_static_settling_time.Add(int_temp);
                    int_temp = int.Parse(sas_read_static_testing_time);
                    list_sas_static_testing_time.Add(int_temp);
                    // The same parsing pattern is used here: each enable flag is true only for
                    // "1", and the flags are collected into their own lists.
                    read_check = sas_read_static_test_enable_max.Equals("1");
                    list_sas_static_test_enable_ump_max.Add(read_check);
                    read_check = sas_read_static_test_enable_nom.Equals("1");
                    list_sas_static_test_enable_ump_nom.Add(read_check);
                    read_check = sas_read_static_test_enable_min.Equals("1");
                    list_sas_static_test_enable_ump_min.Add(read_check);
                    // The percentage-enable value is kept as a raw string, not converted to bool.
                    list_sas_static_test_percentage_enable.Add(sas_read_static_test_percentage_enable);
                    convert_value = float.Parse(sas_read_static_ffu);
                    list_sas_static_ffu.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_ffi);
                    list_sas_static_ffi.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_cu);
                    list_sas_static_cu.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_cr);
                    list_sas_static_cr.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_cg);
                    list_sas_static_cg.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_alpha);
                    list_sas_static_alpha.Add(convert_value);
                    convert_value = float.Parse(sas_read_static_beta);
                    list_sas_static_beta.Add(convert_value);

                    // The dynamic block follows the static block's order of parse and store, one
                    // entry per device.
                    int_temp = int.Parse(sas_read_dynamic_pv_tech);
                    list_sas_dynamic_pv_tech.Add(int_temp);
                    convert_value = float.Parse(sas_read_dynamic_imp);
                    list_sas_dynamic_imp.Add(convert_value);
                    convert_value = float.Parse(sas_read_dynamic_ump);
                    list_sas_dynamic_ump.Add(convert_value);
                    int_temp = int.Parse(sas_read_dynamic_settling_time);
                    list_sas_dynamic_settling_time.Add(int_temp);
                    convert_value = float.Parse(sas_read_dynamic_ffu);
                    list_sas_dynamic_ffu.Add(convert_value);
                    convert_value = float.Parse(sas_read_dynamic_ffi);
                    list_sas_dynamic_ffi.Add(convert_value);
                    convert_value = float.Parse(sas_read_dynamic_cu);
                    list_sas_dynamic_cu.Add(convert_value);
                    convert_value = float.Parse(sas_read_dynamic_cr);
                    list_sas_dynamic_cr.Add(convert_value);
                    convert_value = float.Parse(sas_read_dynamic_cg);
                    list_sas_dynamic_cg.Add(convert_value);
                    convert_value = float.Parse(sas_read_dynamic_alpha);
                    list_sas_dynamic_alpha.Add(convert_value);
                    convert_value = float.Parse(sas_read_dynamic_beta);
                    list_sas_dynamic_beta.Add(convert_value);
                    // This is a single field, not a list, so each iteration overwrites it. After
                    // the loop it holds the value from the last DEVICE section read.
                    fg_sas_struct.setting_file_name_dynamic = sas_read_dynamic_setting_file;
                    // The dynamic test-enable value is stored as a raw string, like the static
                    // percentage flag.
                    list_sas_dynamic_test_enable.Add(sas_read_dynamic_test_enable);

                    // These five option flags are stored per device; each is true only when its
                    // key reads exactly "1".
                    read_check = sas_read_stop_on_err.Equals("1");
                    list_sas_stop_on_err.Add(read_check);
                    read_check = sas_read_save_raw_data.Equals("1");
                    list_sas_save_raw_data.Add(read_check);
                    read_check = sas_read_same_setting.Equals("1");
                    list_sas_same_settings.Add(read_check);
                    read_check = sas_read_run_static_ui_mode.Equals("1");
                    list_sas_run_static_ui_mode.Add(read_check);
                    read_check = sas_read_run_static_power_mode.Equals("1");
                    list_sas_run_static_power_mode.Add(read_check);
                }
                return true;

            }catch
            {
                // Any parse or read exception from the loop or from the raw-line reader ends here.
                // The caller sees false and shows the config-file error message.
                Debug.WriteLine("### Multi #### read_device_setting_from_config_file() exception!");
                return false;
            }
        }

         /// <summary>
         /// Copies the header checkbox state into column 0 of every grid row. While
         /// multi_timer_first_tick is set the handler returns at once, so changes made during
         /// start-up are not pushed into the rows.
         /// </summary>
         private void cbHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            foreach (DataGridViewRow row in dataGridView_multi.Rows)
            {
                // The header box is located by the control name "checkboxHeader", searched through
                // all child controls of the grid. The first match is used for every row.
                row.Cells[0].Value = ((CheckBox)dataGridView_multi.Controls.Find("checkboxHeader", true)[0]).Checked;
            }
            // RefreshEdit makes a cell that is currently being edited show the newly assigned
            // value.
            dataGridView_multi.RefreshEdit();
        }

        /// <summary>
        /// Fills the protection textboxes for one device from GlobalVar.mDeviceInfo. Each value is
        /// formatted together with the matching nominal rating, using
        /// get_string_with_right_digit_point.
        /// </summary>
        private void refresh_protection_status(int device_index)
        {
            // Devices with negative (sink) support use a separate set of textboxes and also show
            // sink OCP and OPP, giving five fields instead of three.
            if (fg_psb_negative_support)
            {
                string temp_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                    GlobalVar.mDeviceInfo.getNominalVoltage(device_index), GlobalVar.mDeviceInfo.getOVP(device_index));//OVP (V)
                textBox_OVP_psb.Text = temp_value;
                temp_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                    GlobalVar.mDeviceInfo.getNominalCurrent(device_index), GlobalVar.mDeviceInfo.getOCP(device_index));//OCP 1.20A
                textBox_OCP_psb.Text = temp_value;
                temp_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                    GlobalVar.mDeviceInfo.getNominalPower(device_index), GlobalVar.mDeviceInfo.getOPP(device_index));//OPP 850W
                textBox_OPP_psb.Text = temp_value;
                temp_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                    GlobalVar.mDeviceInfo.getNominalCurrent(device_index), GlobalVar.mDeviceInfo.getOCP_sink(device_index));//OCP 1.20A
                textBox_OCP_psb_sink.Text = temp_value;
                temp_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                    GlobalVar.mDeviceInfo.getNominalPower(device_index), GlobalVar.mDeviceInfo.getOPP_sink(device_index));//OPP 850W
                textBox_OPP_psb_sink.Text = temp_value;
            }
            else
            {
                float selected_ovp = GlobalVar.mDeviceInfo.getOVP(device_index);
                // When the selected class equals BIT_POSI_UVD and multi_output_select is false,
                // OVP and OCP are taken from output 2. In every other case, output 1's values are
                // used.
                if (BIT_POSI_UVD == multi_class_id && false == multi_output_select) //for UVD
                    selected_ovp = GlobalVar.mDeviceInfo.getOvpOutput2(device_index);
                string temp_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                    GlobalVar.mDeviceInfo.getNominalVoltage(device_index), selected_ovp);//OVP (V)
                textBox_OVP.Text = temp_value;

                float selected_ocp = GlobalVar.mDeviceInfo.getOCP(device_index);
                if (BIT_POSI_UVD == multi_class_id && false == multi_output_select) //for UVD
                    selected_ocp = GlobalVar.mDeviceInfo.getOcpOutput2(device_index);
                temp_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                    GlobalVar.mDeviceInfo.getNominalCurrent(device_index), selected_ocp);//OCP 1.20A
                textBox_OCP.Text = temp_value;
                // OPP has no output-2 variant, so it always comes from getOPP, even in the UVD
                // output-2 case.
                temp_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                    GlobalVar.mDeviceInfo.getNominalPower(device_index), GlobalVar.mDeviceInfo.getOPP(device_index));//OPP 850W
                textBox_OPP.Text = temp_value;
            }
        }

        /// <summary>
        /// Replaces the on/off display with the acknowledge-alarm label and hides both LED
        /// pictures. show_on_off_with_led makes them visible again.
        /// </summary>
        private void show_ack_alarm_without_led()
        {
            button_OnOff.Text = GlobalVar.language_terminal_ack_alarm; //Ack Alarm
            pictureBox_on_green.Visible = false;
            pictureBox_off_red.Visible = false;
        }

        //Show on off text with two mercury LEDs
        private void show_on_off_with_led()
        {
            try
            {
                pictureBox_on_green.Visible = true;
                pictureBox_off_red.Visible = true;
                bool show_mode_off = true;
                // The LED state depends only on the device mode of selected_device_index. Modes 0
                // to 3 select the first display, and mode 4 selects the second.
                int device_mode = GlobalVar.mDeviceInfo.getDeviceMode(selected_device_index);
                switch (device_mode)
                {
                    case 0: //CVConstant Voltage mode
                    case 1: //CCConstant Current mode
                    case 2: //CPConstant Power mode
                    case 3: //CRConstant Resistance mode
                        show_mode_off = true; break;
                    case 4: show_mode_off = false; break;
                    // An unknown mode is logged, but show_mode_off stays true, so it is displayed
                    // the same way as modes 0 to 3.
                    default: Debug.WriteLine("### Multi ### show_on_off_with_led() device_mode error!"); break;
                }
                if (show_mode_off)
                {
                    // With modes 0 to 3, the button shows the "off" label, the green picture is
                    // lit and the red one is white.
                    button_OnOff.Text = GlobalVar.language_general_off;
                    pictureBox_off_red.Image = Easy_Power.Properties.Resources.White1_Light_Icon;
                    pictureBox_on_green.Image = Easy_Power.Properties.Resources.Green_Light_Icon;
                }
                else
                {
                    // With mode 4, the button shows the "on" label, the red picture is lit and the
                    // green one is white.
                    button_OnOff.Text = GlobalVar.language_general_on;
                    pictureBox_off_red.Image = Easy_Power.Properties.Resources.Red_Light_Icon;
                    pictureBox_on_green.Image = Easy_Power.Properties.Resources.White1_Light_Icon;
                }
            }
            catch { Debug.WriteLine("### Multi #### show_on_off_with_led() exception!"); }
        }


    }
}
