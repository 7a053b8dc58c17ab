/*
 * Saves the MultiControl form's state to the text file at GlobalVar.multi_config_path as bracketed
 * sections of KEY=value lines, each section closed by an empty line. The single method first
 * formats the general, sequencing, logging and group settings into local strings. It then opens
 * the file and writes them, followed by one [DEVICEn] block per connected, tagged row of
 * dataGridView_multi, and then one section per waveform, photovoltaic, battery, MPPT or automotive
 * mode, read from the form's fields. Flags are written as 1 or 0, many numeric lines pass through
 * a decimal-separator swap, and any exception ends the save with a message box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Easy_Power
{
    public partial class MultiControl : System.Windows.Forms.Form
    {
        //Write settings to config file
        private void fg_write_setting_to_config_file()
        {
            // remote_mode is reassigned from getRemoteMode for each saved device before REMOTE is
            // formatted, so its initial true value does not reach the file. Outside the device
            // loop the variable is not read.
            bool remote_mode = true;
            // device_id keeps the value 0 through the [GENERAL_INFO] block, so the top-level
            // PRESET_* lines are read from device 0 through GlobalVar.mDeviceInfo. The device loop
            // later overwrites it with each row's Tag. The general presets therefore have to be
            // read before the loop runs; moved after it, they would come from the last device the
            // loop handled.
            int device_id = 0;
            // number holds the arbitrary sequence count after it has been raised to at least 1,
            // and it is read only in the [Arbitrary] section.
            int number = 0;
            // Holds the feature type as an int so that it can be formatted for the
            // SELECTED_TABPAGE line.
            int temp_tab_page_value = 0;
            // print_count serves two unrelated purposes. In the [Arbitrary] section it is the
            // zero-based array index of the chosen sequence step. After the file is closed it
            // holds the grid's row count for the disconnected-device check. Each use assigns it
            // first, so the earlier value never carries into the later one.
            int print_count = 0;

            // Everything from the first device getter to the last write sits in one try block. An
            // exception at any point skips every later section and the disconnected-device
            // message, and control goes straight to the catch. Such an exception can come from a
            // failed cast of a row Tag, an index past the end of a setup array or a file that
            // cannot be opened.
            try
            {
                #region + General info
                // Section headers are written in square brackets, and each following line is a
                // KEY=value pair. Keys repeat across sections (Logging_Enable, Power_Limit, UOC,
                // Irradiance and others), so a value in the file is identified by its section
                // together with its key, not by the key alone.
                String buf_general_info = "[GENERAL_INFO]";
                // The feature type is stored as its integer value, not as a name. For example, if
                // the cast yields 2, the line becomes SELECTED_TABPAGE=2.
                temp_tab_page_value = (int)fg_feature_type;
                String buf_selected_tab = "SELECTED_TABPAGE=" + temp_tab_page_value.ToString();
                // The general presets come from GlobalVar.mDeviceInfo for device_id 0. Voltage has
                // a single key, while current, power and resistance each get a source key ending
                // in _PS and a sink key ending in _EL.
                float v_value = GlobalVar.mDeviceInfo.getPresetVoltage(device_id);
                float a_value = GlobalVar.mDeviceInfo.getPresetCurrent(device_id);
                // The three sink values start at 0.0f and are filled only when
                // fg_psb_negative_support is true. Without that support, PRESET_A_EL, PRESET_W_EL
                // and PRESET_R_EL are still written, each carrying 0, so the general section has
                // the same set of keys in both cases.
                float a_neg_value = 0.0f;
                float w_value = GlobalVar.mDeviceInfo.getPresetPower(device_id);
                float w_neg_value = 0.0f;
                float r_value = GlobalVar.mDeviceInfo.getPresetResistance(device_id);
                float r_neg_value = 0.0f;
                if (fg_psb_negative_support)
                {
                    // The _sink getters are called only under negative support. Their results feed
                    // the _EL keys, while the plain getters above feed the _PS keys.
                    a_neg_value = GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_id);
                    w_neg_value = GlobalVar.mDeviceInfo.getPresetPower_sink(device_id);
                    r_neg_value = GlobalVar.mDeviceInfo.getPresetResistance_sink(device_id);
                }
                // These general presets are formatted with float.ToString() with no arguments,
                // which uses the current thread culture. The text therefore follows the machine's
                // regional settings, for example 12,5 rather than 12.5 under a culture that uses a
                // comma. The lines are written exactly as formatted here.
                String buf_preset_v = "PRESET_V=" + v_value.ToString();
                String buf_preset_a = "PRESET_A_PS=" + a_value.ToString();
                String buf_preset_a_neg = "PRESET_A_EL=" + a_neg_value.ToString();
                String buf_preset_w = "PRESET_W_PS=" + w_value.ToString();
                String buf_preset_w_neg = "PRESET_W_EL=" + w_neg_value.ToString();
                String buf_preset_r = "PRESET_R_PS=" + r_value.ToString();
                String buf_preset_r_neg = "PRESET_R_EL=" + r_neg_value.ToString();
                // TOTAL_COUNT comes from get_valid_device_count_from_list and is fixed here,
                // before the file is opened. The device loop numbers its own sections with
                // number_of_device. total_device is compared again with the grid's row count after
                // writing, to decide whether to warn about devices that were not saved.
                int total_device = get_valid_device_count_from_list();
                String buf_total_device = "TOTAL_COUNT=" + total_device.ToString();
                // The header flag defaults to "0" and becomes "1" only when cbHeader is checked at
                // the moment of saving.
                String buf_header_check = "0";

                // cbHeader, the group text boxes, dataGridView_multi and the message boxes are
                // Windows Forms objects. Under the Windows Forms threading rule, the method has to
                // run on the thread that created the form, normally the UI thread, and not on a
                // worker thread.
                if (cbHeader.Checked)
                    buf_header_check = "1";
                String buf_header_check2 = "HEADER_CHECK=" + buf_header_check;
                #endregion

                #region + Sequencing
                // The [SEQUENCING] section stores the sequence file path and four repeat settings:
                // a repeat flag, a repeat count, an endless-loop flag and a stop-on-error flag.
                String buf_seq_info = "[SEQUENCING]";
                // sequence_file_name is appended without quoting or escaping. Whatever the string
                // contains becomes the value after the equals sign, and a line break inside it
                // would split the entry across two lines.
                String buf_seq_path = "SEQ_PATH=" + sequence_file_name;
                // buf_repeat_seq is a scratch string shared by most of the method. It receives "1"
                // or "0" for one flag, is concatenated into a KEY=value line right away, and is
                // then reassigned for the next flag. Later it also carries the two SAS helper
                // strings. Every read follows a fresh assignment, so new code placed between an
                // assignment and its use would pick up the wrong flag.
                String buf_repeat_seq = "";
                if (sequence_repeat)
                    buf_repeat_seq = "1";
                else
                    buf_repeat_seq = "0";
                String buf_seq_repeat = "SEQ_REPEAT=" + buf_repeat_seq;
                // The repeat count is formatted with ToString and written without any separator
                // handling.
                String buf_seq_repeat_num = "SEQ_REPEAT_NUM=" + sequence_repeat_num.ToString();
                // SEQ_ENDLESS and SEQ_REPEAT are separate keys. Both flags and the repeat count
                // are written as the form holds them at save time, regardless of each other's
                // values.
                if (sequence_endless_loop)
                    buf_repeat_seq = "1";
                else
                    buf_repeat_seq = "0";
                String buf_seq_repeat_endless = "SEQ_ENDLESS=" + buf_repeat_seq;
                // SEQ_STOP_ON_ERR is the last flag in this section to borrow buf_repeat_seq; its
                // digit is consumed by the concatenation on the next statement.
                if (sequence_stop_on_err)
                    buf_repeat_seq = "1";
                else
                    buf_repeat_seq = "0";
                String buf_seq_stop_on_err = "SEQ_STOP_ON_ERR=" + buf_repeat_seq;
                #endregion

                #region + Logging
                // [LOGGING] records the log file path, the log folder, five behaviour flags and
                // the logging interval split into hours, minutes, seconds and milliseconds.
                String buf_log_info = "[LOGGING]";
                // LOG_PATH and LOG_FOLDER_PATH are separate keys, and both strings go into the
                // file exactly as held, with no quoting or escaping.
                String buf_log_path = "LOG_PATH=" + logging_file_name;
                String buf_log_folder_path = "LOG_FOLDER_PATH=" + logging_folder_name;
                String buf_log_one_file = "";
                if (logging_one_file_for_all)
                    buf_log_one_file = "1";
                else
                    buf_log_one_file = "0";
                // Each logging flag is built in two steps in one variable: it first holds "1" or
                // "0", then this line replaces it with the full KEY=value text. If the
                // concatenation were moved above the if/else, the branch would overwrite the key
                // prefix, and only the bare digit would be written.
                buf_log_one_file = "LOG_ONE_FILE=" + buf_log_one_file;
                String buf_log_start_with_seq = "";
                if (logging_start_with_seq)
                    buf_log_start_with_seq = "1";
                else
                    buf_log_start_with_seq = "0";
                // Same two-step pattern for LOG_START_WITH_SEQ: the digit from the if/else is
                // wrapped with its key here.
                buf_log_start_with_seq = "LOG_START_WITH_SEQ=" + buf_log_start_with_seq;
                String buf_log_stop_with_seq = "";
                if (logging_stop_with_seq)
                    buf_log_stop_with_seq = "1";
                else
                    buf_log_stop_with_seq = "0";
                // LOG_STOP_WITH_SEQ follows the same pattern; the variable ends up holding the
                // full line that is written further down.
                buf_log_stop_with_seq = "LOG_STOP_WITH_SEQ=" + buf_log_stop_with_seq;
                String buf_log_stop_on_error = "";
                if (logging_stop_on_error)
                    buf_log_stop_on_error = "1";
                else
                    buf_log_stop_on_error = "0";
                // LOG_STOP_ON_ERR is a separate flag from SEQ_STOP_ON_ERR in the sequencing
                // section; each is taken from its own field.
                buf_log_stop_on_error = "LOG_STOP_ON_ERR=" + buf_log_stop_on_error;
                String buf_log_overwrite = "";
                if (logging_file_overwrite)
                    buf_log_overwrite = "1";
                else
                    buf_log_overwrite = "0";
                // LOG_OVERWRITE is the last of the five logging flags; they are written in the
                // same order in which they are built here.
                buf_log_overwrite = "LOG_OVERWRITE=" + buf_log_overwrite;
                // The interval is stored as four separate values rather than one duration. For an
                // interval of 0 h 1 min 30 s 500 ms, the file gets LOG_HOUR=0, LOG_MINUTE=1,
                // LOG_SECOND=30 and LOG_MS=500. No carrying between fields happens here, so a
                // seconds value of 75 is written as 75.
                String buf_log_h = "LOG_HOUR=" + logging_interval_hour.ToString();
                String buf_log_m = "LOG_MINUTE=" + logging_interval_min.ToString();
                String buf_log_s = "LOG_SECOND=" + logging_interval_sec.ToString();
                String buf_log_ms = "LOG_MS=" + logging_interval_ms.ToString();
                #endregion

                #region + Multi group
                // [GROUP] holds four selection flags and four group names, numbered 1 to 4 in both
                // key sets.
                String buf_multi_grp = "[GROUP]";
                // The four group flags default to "0" and are raised to "1" independently. Any
                // combination can therefore be saved, from no group selected to all four.
                String buf_grp1 = "0";
                String buf_grp2 = "0";
                String buf_grp3 = "0";
                String buf_grp4 = "0";

                if (multi_select_group_1)
                    buf_grp1 = "1";
                if (multi_select_group_2)
                    buf_grp2 = "1";
                if (multi_select_group_3)
                    buf_grp3 = "1";
                if (multi_select_group_4)
                    buf_grp4 = "1";

                String buf_select_1 = "SELECT1=" + buf_grp1;
                String buf_select_2 = "SELECT2=" + buf_grp2;
                String buf_select_3 = "SELECT3=" + buf_grp3;
                String buf_select_4 = "SELECT4=" + buf_grp4;
                // Group names are taken directly from the four text boxes. Whatever the user
                // typed, including an equals sign, follows the key unchanged.
                String buf_name_1 = "NAME1=" + textBox_group1.Text;
                String buf_name_2 = "NAME2=" + textBox_group2.Text;
                String buf_name_3 = "NAME3=" + textBox_group3.Text;
                String buf_name_4 = "NAME4=" + textBox_group4.Text;
                #endregion

                // StreamWriter with a path overwrites any existing file at
                // GlobalVar.multi_config_path, using UTF-8 without a byte-order mark. If an
                // exception occurs partway through, the file stays truncated: the catch below
                // shows the error.
                using (TextWriter tw = new StreamWriter(GlobalVar.multi_config_path))
                {
                    #region + Write all to config file
                    // Nothing is written until every string for the first four sections has been
                    // built. A getter that throws while these strings are being built therefore
                    // leaves the existing file untouched, because the StreamWriter has not been
                    // created yet. Within [GENERAL_INFO], TOTAL_COUNT, HEADER_CHECK and
                    // SELECTED_TABPAGE come before the presets, which is not the order in which
                    // they were built.
                    tw.WriteLine(buf_general_info);
                    tw.WriteLine(buf_total_device);
                    tw.WriteLine(buf_header_check2);
                    tw.WriteLine(buf_selected_tab);
                    tw.WriteLine(buf_preset_v);
                    tw.WriteLine(buf_preset_a);
                    tw.WriteLine(buf_preset_a_neg);
                    tw.WriteLine(buf_preset_w);
                    tw.WriteLine(buf_preset_w_neg);
                    tw.WriteLine(buf_preset_r);
                    tw.WriteLine(buf_preset_r_neg);
                    // This empty WriteLine closes [GENERAL_INFO]. Every later section, including
                    // each device block, is closed the same way.
                    tw.WriteLine("");
                    tw.WriteLine(buf_seq_info);
                    // The sequencing lines are written in build order: path, repeat flag, repeat
                    // count, endless flag, stop-on-error flag.
                    tw.WriteLine(buf_seq_path);
                    tw.WriteLine(buf_seq_repeat);
                    tw.WriteLine(buf_seq_repeat_num);
                    tw.WriteLine(buf_seq_repeat_endless);
                    tw.WriteLine(buf_seq_stop_on_err);
                    tw.WriteLine("");
                    tw.WriteLine(buf_log_info);
                    // The logging lines are written as path, folder, the five flags, then hour,
                    // minute, second and millisecond.
                    tw.WriteLine(buf_log_path);
                    tw.WriteLine(buf_log_folder_path);
                    tw.WriteLine(buf_log_one_file);
                    tw.WriteLine(buf_log_start_with_seq);
                    tw.WriteLine(buf_log_stop_with_seq);
                    tw.WriteLine(buf_log_stop_on_error);
                    tw.WriteLine(buf_log_overwrite);
                    tw.WriteLine(buf_log_h);
                    tw.WriteLine(buf_log_m);
                    tw.WriteLine(buf_log_s);
                    tw.WriteLine(buf_log_ms);
                    tw.WriteLine("");
                    tw.WriteLine(buf_multi_grp);
                    // All four SELECTn lines come before the four NAMEn lines.
                    tw.WriteLine(buf_select_1);
                    tw.WriteLine(buf_select_2);
                    tw.WriteLine(buf_select_3);
                    tw.WriteLine(buf_select_4);
                    tw.WriteLine(buf_name_1);
                    tw.WriteLine(buf_name_2);
                    tw.WriteLine(buf_name_3);
                    tw.WriteLine(buf_name_4);
                    tw.WriteLine("");

                    // number_of_device counts only the device sections actually written and
                    // supplies the n in [DEVICEn], starting at 0.
                    int number_of_device = 0;
                    #region [Device information]
                    // Rows are visited in the order of dataGridView_multi.Rows. Each row's Tag
                    // holds the device id used with GlobalVar.mDeviceInfo, and almost every
                    // per-device value below is looked up through that id. Only the selection
                    // state, the first cell's check state and the row index come from the grid
                    // itself.
                    foreach (DataGridViewRow row in dataGridView_multi.Rows)
                    {
                        //Check if this is the blank row
                        if (row.Tag == null)
                            break;
                        // The cast unboxes the Tag. A Tag that is not a boxed int throws
                        // InvalidCastException and abandons the rest of the file through the
                        // catch. The null test above runs before this cast, so a row without a Tag
                        // ends the loop, and no row after it is visited.
                        device_id = (int)row.Tag;
                        // Rows tagged 9999, and rows whose device reports disconnected, are
                        // skipped with continue. They get no section and do not advance
                        // number_of_device. For rows tagged 3, 9999, 5 (disconnected) and 7, the
                        // file gets [DEVICE0] for device 3 and [DEVICE1] for device 7.
                        if (device_id == 9999)
                            continue;
                        else if (GlobalVar.mDeviceInfo.getDisconnect(device_id))
                            continue;    //device is disconnected, we do not save info

                        // The tag is built from number_of_device before the increment, so
                        // numbering starts at zero and has no gaps even when rows were skipped:
                        // the first saved device is [DEVICE0], the second [DEVICE1], and so on.
                        String buf_tag = "[DEVICE" + number_of_device.ToString() + "]";
                        number_of_device++;
                        // SERIAL_NUM is written as getSerialNumber returns it. It is text and goes
                        // through no separator handling.
                        String buf_serial_number = "SERIAL_NUM=" + GlobalVar.mDeviceInfo.getSerialNumber(device_id);
                        // The four per-device presets and the OVP, OCP and OPP limits are floats.
                        // Their lines pass through the decimal-separator Replace further down
                        // before they are written.
                        float preset_v = GlobalVar.mDeviceInfo.getPresetVoltage(device_id);
                        float preset_a = GlobalVar.mDeviceInfo.getPresetCurrent(device_id);
                        float preset_w = GlobalVar.mDeviceInfo.getPresetPower(device_id);
                        float preset_r = GlobalVar.mDeviceInfo.getPresetResistance(device_id);

                        float ovp = GlobalVar.mDeviceInfo.getOVP(device_id);
                        float ocp = GlobalVar.mDeviceInfo.getOCP(device_id);
                        float opp = GlobalVar.mDeviceInfo.getOPP(device_id);
                        // GROUP_ID is the device's group number from the device info. It is stored
                        // independently of the four SELECTn flags in [GROUP].
                        int buf_group_number = GlobalVar.mDeviceInfo.getMultiGroupNumber(device_id);
                        // SELECT records whether the grid row was selected at save time, and CHECK
                        // whether its first cell is ticked. Both are read from the grid, not from
                        // GlobalVar.mDeviceInfo.
                        bool is_selected = row.Selected;
                        // Convert.ToBoolean(object) returns false for a null cell value and parses
                        // text such as "True". A value it cannot convert throws and sends control
                        // to the catch, which leaves the file ending partway through this device.
                        bool table_checked = Convert.ToBoolean(row.Cells[0].Value);
                        // ROW_INDEX is the row's position in the grid, which can differ from the n
                        // of [DEVICEn]. If the row at index 1 is skipped, the device at index 2 is
                        // written as [DEVICE1] with ROW_INDEX=2.
                        int row_index = row.Index;
                        // CLASS_ID, DEVICE_ICON_ID, USER_TEXT and MODEL_NAME are copied from the
                        // device info. The two integers are written as formatted, and the two
                        // strings go in unchanged.
                        int class_id = GlobalVar.mDeviceInfo.getClassID(device_id);
                        int device_icon_index = GlobalVar.mDeviceInfo.getMultiDeviceIconIndex(device_id);
                        String buf_user_text = GlobalVar.mDeviceInfo.getUserText(device_id);
                        String buf_device_name = GlobalVar.mDeviceInfo.getModelName(device_id);
                        // This reads the remote flag for device_id, so each device block records
                        // its own REMOTE value.
                        remote_mode = GlobalVar.mDeviceInfo.getRemoteMode(device_id);

                        // The device preset keys have no _PS or _EL suffix and no sink variants,
                        // unlike the general presets in [GENERAL_INFO].
                        String buf_preset_v_out = "PRESET_V=" + preset_v.ToString();
                        String buf_preset_a_out = "PRESET_A=" + preset_a.ToString();
                        String buf_preset_w_out = "PRESET_W=" + preset_w.ToString();
                        String buf_preset_r_out = "PRESET_R=" + preset_r.ToString();
                        String buf_ovp = "OVP=" + ovp.ToString();
                        String buf_ocp = "OCP=" + ocp.ToString();
                        String buf_opp = "OPP=" + opp.ToString();
                        String buf_group_id = "GROUP_ID=" + buf_group_number.ToString();
                        // SELECT, CHECK and REMOTE each borrow buf_repeat_seq for their digit.
                        // Each digit is used by the concatenation right after its if/else, before
                        // the next flag overwrites it.
                        String buf_selected = "";
                        if (is_selected)
                            buf_repeat_seq = "1";
                        else
                            buf_repeat_seq = "0";
                        buf_selected = "SELECT=" + buf_repeat_seq;
                        String buf_checked = "";
                        if (table_checked)
                            buf_repeat_seq = "1";
                        else
                            buf_repeat_seq = "0";
                        buf_checked = "CHECK=" + buf_repeat_seq;
                        String buf_remote = "";
                        if (remote_mode)
                            buf_repeat_seq = "1";
                        else
                            buf_repeat_seq = "0";
                        buf_remote = "REMOTE=" + buf_repeat_seq;
                        String buf_row_index = "ROW_INDEX=" + row_index.ToString();
                        String buf_class_id = "CLASS_ID=" + class_id.ToString();
                        String buf_device_icon_id = "DEVICE_ICON_ID=" + device_icon_index.ToString();
                        String buf_device_user_text = "USER_TEXT=" + buf_user_text;
                        String buf_model_name = "MODEL_NAME=" + buf_device_name;

                        #region SAS (PRO only)
                        //For SAS panel 50530 simulation (static)
                        FgSasParameters temp_structure = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(device_id);
                        // The static SAS parameters are copied field by field from the structure
                        // that fg_sas_get_parameter_structure returns for this device. Their
                        // KEY=value lines are built below and written after the base device lines,
                        // inside the same [DEVICEn] section.
                        int temp_pv_tech_static = temp_structure.pv_tech_static;
                        float temp_ffu_static = temp_structure.ffu_static;
                        float temp_ffi_static = temp_structure.ffi_static;
                        float temp_cu_static = temp_structure.cu_static;
                        float temp_cr_static = temp_structure.cr_static;
                        float temp_cg_static = temp_structure.cg_static;
                        float temp_alpha_static = temp_structure.alpha_static;
                        float temp_beta_static = temp_structure.beta_static;
                        float temp_impp_static = temp_structure.impp_static;
                        float temp_pmpp_static = temp_structure.pmpp_static;
                        float temp_umpp_max_static = temp_structure.umpp_max_static;
                        float temp_umpp_min_static = temp_structure.umpp_min_static;
                        float temp_umpp_nom_static = temp_structure.umpp_nom_static;
                        int temp_settle_time_static = temp_structure.settle_time_static;
                        int temp_test_time_static = temp_structure.test_time_static;
                        bool temp_enable_umpp_max_static = temp_structure.enable_umpp_max_static;
                        bool temp_enable_umpp_nom_static = temp_structure.enable_umpp_nom_static;
                        bool temp_enable_umpp_min_static = temp_structure.enable_umpp_min_static;
                        bool[] temp_enable_percent_static = new bool[8];
                        for (int i = 0; i < 8; i++)
                            temp_enable_percent_static[i] = temp_structure.enable_percent_static[i];

                        //For SAS panel 50530 simulation (dynamic)
                        int temp_pv_tech_dynamic = temp_structure.pv_tech_dynamic;
                        // The dynamic SAS parameters have their own fill factors, coefficients,
                        // Impp, Umpp and settling time, held separately from the static ones.
                        float temp_ffu_dynamic = temp_structure.ffu_dynamic;
                        float temp_ffi_dynamic = temp_structure.ffi_dynamic;
                        float temp_cu_dynamic = temp_structure.cu_dynamic;
                        float temp_cr_dynamic = temp_structure.cr_dynamic;
                        float temp_cg_dynamic = temp_structure.cg_dynamic;
                        float temp_alpha_dynamic = temp_structure.alpha_dynamic;
                        float temp_beta_dynamic = temp_structure.beta_dynamic;
                        float temp_impp_dynamic = temp_structure.impp_dynamic;
                        float temp_umpp_dynamic = temp_structure.umpp_dynamic;
                        int temp_settle_time_dynamic = temp_structure.settle_time_dynamic;
                        // When its line is built, .ToString() is called on
                        // setting_file_name_dynamic. A null value therefore throws
                        // NullReferenceException, and the save ends in the catch.
                        String temp_setting_file_name_dynamic = temp_structure.setting_file_name_dynamic;
                        bool[] temp_enable_test_dynamic = new bool[50];
                        for (int i = 0; i < 50; i++)
                            temp_enable_test_dynamic[i] = temp_structure.enable_test_dynamic[i];

                        //For SAS panel general
                        bool temp_stop_test_by_error = temp_structure.stop_test_by_error;
                        // These flags apply to the SAS runs as a whole. They are written after
                        // both the static and the dynamic parameter blocks, as the last lines of
                        // the device section.
                        bool temp_save_raw_data = temp_structure.save_raw_data;
                        bool temp_same_setting = temp_structure.same_setting;
                        bool temp_run_static_in_ui_mode = temp_structure.run_static_in_ui_mode;
                        bool temp_run_static_in_power_mode = temp_structure.run_static_in_power_mode;

                        //For SAS panel 50530 simulation (static)
                        String buf_sas_static_pv_tech = "SAS_Static_PV_Tech=" + temp_pv_tech_static.ToString();
                        // The static line values are formatted here with the current culture. The
                        // float lines among them get the separator swap further down, and the
                        // technology value is written as formatted.
                        String buf_sas_static_impp = "SAS_Static_Impp=" + temp_impp_static.ToString();
                        String buf_sas_static_pmpp = "SAS_Static_Pmpp=" + temp_pmpp_static.ToString();
                        String buf_sas_static_umpp_max = "SAS_Static_Umpp_Max=" + temp_umpp_max_static.ToString();
                        String buf_sas_static_umpp_nom = "SAS_Static_Umpp_Nom=" + temp_umpp_nom_static.ToString();
                        String buf_sas_static_umpp_min = "SAS_Static_Umpp_Min=" + temp_umpp_min_static.ToString();
                        String buf_sas_static_settle_time = "SAS_Static_Settling_Time=" + temp_settle_time_static.ToString();
                        String buf_sas_static_test_time = "SAS_Static_Testing_Time=" + temp_test_time_static.ToString();
                        // The Umpp max, nominal and min enable flags use the same two-step
                        // pattern, each in its own variable: a digit first, then the full
                        // KEY=value line.
                        String buf_sas_static_test_enable_umpp_max = "";
                        if (temp_enable_umpp_max_static)
                            buf_sas_static_test_enable_umpp_max = "1";
                        else
                            buf_sas_static_test_enable_umpp_max = "0";
                        buf_sas_static_test_enable_umpp_max = "SAS_Static_Test_Enable_Max=" + buf_sas_static_test_enable_umpp_max;
                        String buf_sas_static_test_enable_umpp_nom = "";
                        if (temp_enable_umpp_nom_static)
                            buf_sas_static_test_enable_umpp_nom = "1";
                        else
                            buf_sas_static_test_enable_umpp_nom = "0";
                        buf_sas_static_test_enable_umpp_nom = "SAS_Static_Test_Enable_Nom=" + buf_sas_static_test_enable_umpp_nom;
                        String buf_sas_static_test_enable_umpp_min = "";
                        if (temp_enable_umpp_min_static)
                            buf_sas_static_test_enable_umpp_min = "1";
                        else
                            buf_sas_static_test_enable_umpp_min = "0";
                        buf_sas_static_test_enable_umpp_min = "SAS_Static_Test_Enable_Min=" + buf_sas_static_test_enable_umpp_min;
                        // The percent-enable line is produced by
                        // multi_50530_sas_static_get_percent_enable_string for this device id and
                        // is written exactly as the helper returns it. buf_repeat_seq holds the
                        // helper's text until the dynamic helper's result replaces it.
                        buf_repeat_seq = multi_50530_sas_static_get_percent_enable_string(device_id);
                        String buf_sas_static_percent_enable = "SAS_Static_Percent_Enable=" + buf_repeat_seq;
                        // The seven static coefficient lines, Ffu through Beta, are written after
                        // the enable flags and the percent string.
                        String buf_sas_static_ffu = "SAS_Static_Ffu=" + temp_ffu_static.ToString();
                        String buf_sas_static_ffi = "SAS_Static_Ffi=" + temp_ffi_static.ToString();
                        String buf_sas_static_cu = "SAS_Static_Cu=" + temp_cu_static.ToString();
                        String buf_sas_static_cr = "SAS_Static_Cr=" + temp_cr_static.ToString();
                        String buf_sas_static_cg = "SAS_Static_Cg=" + temp_cg_static.ToString();
                        String buf_sas_static_alpha = "SAS_Static_Alpha=" + temp_alpha_static.ToString();
                        String buf_sas_static_beta = "SAS_Static_Beta=" + temp_beta_static.ToString();

                        //For SAS panel 50530 simulation (dynamic)
                        String buf_sas_dynamic_pv_tech = "SAS_Dynamic_PV_Tech=" + temp_pv_tech_dynamic.ToString();
                        // The dynamic lines are built in the same KEY=value form, with an
                        // SAS_Dynamic_ prefix that keeps them apart from the static keys.
                        String buf_sas_dynamic_impp = "SAS_Dynamic_Impp=" + temp_impp_dynamic.ToString();
                        String buf_sas_dynamic_umpp = "SAS_Dynamic_Umpp=" + temp_umpp_dynamic.ToString();
                        String buf_sas_dynamic_settle_time = "SAS_Dynamic_Settling_Time=" + temp_settle_time_dynamic.ToString();
                        String buf_sas_dynamic_ffu = "SAS_Dynamic_Ffu=" + temp_ffu_dynamic.ToString();
                        String buf_sas_dynamic_ffi = "SAS_Dynamic_Ffi=" + temp_ffi_dynamic.ToString();
                        String buf_sas_dynamic_cu = "SAS_Dynamic_Cu=" + temp_cu_dynamic.ToString();
                        String buf_sas_dynamic_cr = "SAS_Dynamic_Cr=" + temp_cr_dynamic.ToString();
                        String buf_sas_dynamic_cg = "SAS_Dynamic_Cg=" + temp_cg_dynamic.ToString();
                        String buf_sas_dynamic_alpha = "SAS_Dynamic_Alpha=" + temp_alpha_dynamic.ToString();
                        String buf_sas_dynamic_beta = "SAS_Dynamic_Beta=" + temp_beta_dynamic.ToString();
                        // Calling ToString on a string returns the same string.
                        String buf_sas_dynamic_setting_file = "SAS_Dynamic_Setting_File=" + temp_setting_file_name_dynamic.ToString();
                        // The dynamic test-enable string comes from
                        // multi_50530_sas_dynamic_get_test_enable_string for this device and, like
                        // the static percent string, is written unchanged.
                        buf_repeat_seq = multi_50530_sas_dynamic_get_test_enable_string(device_id);
                        String buf_sas_dynamic_test_enable = "SAS_Dynamic_Test_Enable=" + buf_repeat_seq;

                        //For SAS panel general
                        String buf_sas_static_dynamic_stop_on_error = "";
                        // The five shared SAS flags use the same 1/0 pattern as the rest of the
                        // method, each in its own variable.
                        if (temp_stop_test_by_error)
                            buf_sas_static_dynamic_stop_on_error = "1";
                        else
                            buf_sas_static_dynamic_stop_on_error = "0";
                        buf_sas_static_dynamic_stop_on_error = "SAS_Stop_On_Error=" + buf_sas_static_dynamic_stop_on_error;
                        String buf_sas_static_dynamic_save_raw_data = "";
                        if (temp_save_raw_data)
                            buf_sas_static_dynamic_save_raw_data = "1";
                        else
                            buf_sas_static_dynamic_save_raw_data = "0";
                        buf_sas_static_dynamic_save_raw_data = "SAS_Save_Raw_Data=" + buf_sas_static_dynamic_save_raw_data;
                        String buf_sas_static_dynamic_same_setting = "";
                        if (temp_same_setting)
                            buf_sas_static_dynamic_same_setting = "1";
                        else
                            buf_sas_static_dynamic_same_setting = "0";
                        buf_sas_static_dynamic_same_setting = "SAS_Same_Setting=" + buf_sas_static_dynamic_same_setting;
                        String buf_sas_static_run_static_in_ui_mode = "";
                        if (temp_run_static_in_ui_mode)
                            buf_sas_static_run_static_in_ui_mode = "1";
                        else
                            buf_sas_static_run_static_in_ui_mode = "0";
                        buf_sas_static_run_static_in_ui_mode = "SAS_Run_Static_UI_Mode=" + buf_sas_static_run_static_in_ui_mode;
                        String buf_sas_static_run_static_in_power_mode = "";
                        if (temp_run_static_in_power_mode)
                            buf_sas_static_run_static_in_power_mode = "1";
                        else
                            buf_sas_static_run_static_in_power_mode = "0";
                        buf_sas_static_run_static_in_power_mode = "SAS_Run_Static_Power_Mode=" + buf_sas_static_run_static_in_power_mode;
                        #endregion

                        // float.ToString() with no arguments formats with the current thread
                        // culture, so the separator in a line such as PRESET_V=12.5 depends on
                        // regional settings. Each Replace swaps every occurrence of
                        // GlobalVar.config_wrong_decimal_point in the whole line for
                        // GlobalVar.config_right_decimal_point. Because the swap runs on the
                        // finished KEY=value text, the key part is searched as well as the number.
                        buf_preset_v_out = buf_preset_v_out.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_preset_a_out = buf_preset_a_out.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_preset_w_out = buf_preset_w_out.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_preset_r_out = buf_preset_r_out.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_ovp = buf_ovp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_ocp = buf_ocp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_opp = buf_opp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Each device block opens with 18 base lines in a fixed order: the tag,
                        // serial number, four presets, three protection limits, group id, select,
                        // check, remote, row index, class id, icon id, user text and model name.
                        // The SAS lines follow inside the same section, before its closing empty
                        // line.
                        tw.WriteLine(buf_tag);
                        tw.WriteLine(buf_serial_number);
                        tw.WriteLine(buf_preset_v_out);
                        tw.WriteLine(buf_preset_a_out);
                        tw.WriteLine(buf_preset_w_out);
                        tw.WriteLine(buf_preset_r_out);
                        tw.WriteLine(buf_ovp);
                        tw.WriteLine(buf_ocp);
                        tw.WriteLine(buf_opp);
                        tw.WriteLine(buf_group_id);
                        tw.WriteLine(buf_selected);
                        tw.WriteLine(buf_checked);
                        tw.WriteLine(buf_remote);
                        tw.WriteLine(buf_row_index);
                        tw.WriteLine(buf_class_id);
                        tw.WriteLine(buf_device_icon_id);
                        // USER_TEXT carries the user's free text unchanged, so an equals sign or
                        // other characters in it appear verbatim after the key.
                        tw.WriteLine(buf_device_user_text);
                        tw.WriteLine(buf_model_name);

                        #region SAS (PRO only)
                        //Writing SAS stuff for static test
                        buf_sas_static_impp = buf_sas_static_impp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // Static SAS floats go through the same separator swap before writing. The
                        // technology line is not passed to Replace.
                        buf_sas_static_pmpp = buf_sas_static_pmpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_umpp_max = buf_sas_static_umpp_max.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_umpp_nom = buf_sas_static_umpp_nom.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_umpp_min = buf_sas_static_umpp_min.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // The settle and test times are ints. Replace runs on their lines the same
                        // way as on the float lines, but their digits contain no decimal
                        // separator.
                        buf_sas_static_settle_time = buf_sas_static_settle_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_test_time = buf_sas_static_test_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_ffu = buf_sas_static_ffu.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_ffi = buf_sas_static_ffi.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_cu = buf_sas_static_cu.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_cr = buf_sas_static_cr.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_cg = buf_sas_static_cg.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_alpha = buf_sas_static_alpha.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_static_beta = buf_sas_static_beta.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Static SAS lines are written as technology, Impp, Pmpp, Umpp
                        // max/nom/min, settle time, test time, the three enable flags, the percent
                        // string, then Ffu, Ffi, Cu, Cr, Cg, Alpha and Beta.
                        tw.WriteLine(buf_sas_static_pv_tech);
                        tw.WriteLine(buf_sas_static_impp);
                        tw.WriteLine(buf_sas_static_pmpp);
                        tw.WriteLine(buf_sas_static_umpp_max);
                        tw.WriteLine(buf_sas_static_umpp_nom);
                        tw.WriteLine(buf_sas_static_umpp_min);
                        tw.WriteLine(buf_sas_static_settle_time);
                        tw.WriteLine(buf_sas_static_test_time);
                        tw.WriteLine(buf_sas_static_test_enable_umpp_max);
                        tw.WriteLine(buf_sas_static_test_enable_umpp_nom);
                        tw.WriteLine(buf_sas_static_test_enable_umpp_min);
                        tw.WriteLine(buf_sas_static_percent_enable);
                        tw.WriteLine(buf_sas_static_ffu);
                        tw.WriteLine(buf_sas_static_ffi);
                        tw.WriteLine(buf_sas_static_cu);
                        tw.WriteLine(buf_sas_static_cr);
                        tw.WriteLine(buf_sas_static_cg);
                        tw.WriteLine(buf_sas_static_alpha);
                        tw.WriteLine(buf_sas_static_beta);

                        //Writing SAS stuff for dynamic test
                        buf_sas_dynamic_impp = buf_sas_dynamic_impp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // Dynamic SAS floats are swapped the same way. The technology line, the
                        // settings-file path and the test-enable string are written as built.
                        buf_sas_dynamic_umpp = buf_sas_dynamic_umpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_dynamic_settle_time = buf_sas_dynamic_settle_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_dynamic_ffu = buf_sas_dynamic_ffu.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_dynamic_ffi = buf_sas_dynamic_ffi.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_dynamic_cu = buf_sas_dynamic_cu.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_dynamic_cr = buf_sas_dynamic_cr.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_dynamic_cg = buf_sas_dynamic_cg.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_dynamic_alpha = buf_sas_dynamic_alpha.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        buf_sas_dynamic_beta = buf_sas_dynamic_beta.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Dynamic SAS lines go out as technology, Impp, Umpp, settling time, the
                        // five coefficients and the two fill factors, then the settings file and
                        // the test-enable string.
                        tw.WriteLine(buf_sas_dynamic_pv_tech);
                        tw.WriteLine(buf_sas_dynamic_impp);
                        tw.WriteLine(buf_sas_dynamic_umpp);
                        tw.WriteLine(buf_sas_dynamic_settle_time);
                        tw.WriteLine(buf_sas_dynamic_ffu);
                        tw.WriteLine(buf_sas_dynamic_ffi);
                        tw.WriteLine(buf_sas_dynamic_cu);
                        tw.WriteLine(buf_sas_dynamic_cr);
                        tw.WriteLine(buf_sas_dynamic_cg);
                        tw.WriteLine(buf_sas_dynamic_alpha);
                        tw.WriteLine(buf_sas_dynamic_beta);
                        tw.WriteLine(buf_sas_dynamic_setting_file);
                        tw.WriteLine(buf_sas_dynamic_test_enable);

                        //Writing SAS stuff for testing
                        tw.WriteLine(buf_sas_static_dynamic_stop_on_error);
                        // The shared SAS flags close each device section, just before the empty
                        // line, in the order stop-on-error, save raw data, same setting, run
                        // static in UI mode, run static in power mode.
                        tw.WriteLine(buf_sas_static_dynamic_save_raw_data);
                        tw.WriteLine(buf_sas_static_dynamic_same_setting);
                        tw.WriteLine(buf_sas_static_run_static_in_ui_mode);
                        tw.WriteLine(buf_sas_static_run_static_in_power_mode);
                        #endregion

                        // The empty line ends this device's section. The loop then moves to the
                        // next row or finishes, and the mode sections below are written once,
                        // whatever the number of devices.
                        tw.WriteLine("");
                    }
                    #endregion

                    #region [Sine]
                    // The [Sine] section takes its mode flag from SinSeqSetupStruct_temp, but its
                    // frequency, amplitude and offset come from SinSeqSetupStruct_U and
                    // SinSeqSetupStruct_I, one set for each quantity. Only the start values of
                    // each are saved.
                    String buf_sine_tag = "[Sine]";
                    if (SinSeqSetupStruct_temp.mode_u)
                        buf_repeat_seq = "1";
                    else
                        buf_repeat_seq = "0";
                    String buf_sine_mode_u = "Sine_Mode_U=" + buf_repeat_seq;
                    String buf_sine_u_frequency = "Sine_U_Frequency=" + SinSeqSetupStruct_U.startFrequency.ToString();
                    String buf_sine_u_amplitude = "Sine_U_Amplitude=" + SinSeqSetupStruct_U.startAmplitude.ToString();
                    String buf_sine_u_offset = "Sine_U_Offset=" + SinSeqSetupStruct_U.startOffset.ToString();
                    String buf_sine_i_frequency = "Sine_I_Frequency=" + SinSeqSetupStruct_I.startFrequency.ToString();
                    String buf_sine_i_amplitude = "Sine_I_Amplitude=" + SinSeqSetupStruct_I.startAmplitude.ToString();
                    String buf_sine_i_offset = "Sine_I_Offset=" + SinSeqSetupStruct_I.startOffset.ToString();
                    // All six sine values go through the separator swap. The mode flag is a digit
                    // and is left as built.
                    buf_sine_u_frequency = buf_sine_u_frequency.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sine_u_amplitude = buf_sine_u_amplitude.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sine_u_offset = buf_sine_u_offset.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sine_i_frequency = buf_sine_i_frequency.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sine_i_amplitude = buf_sine_i_amplitude.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sine_i_offset = buf_sine_i_offset.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_sine_tag);
                    tw.WriteLine(buf_sine_mode_u);
                    tw.WriteLine(buf_sine_u_frequency);
                    tw.WriteLine(buf_sine_u_amplitude);
                    tw.WriteLine(buf_sine_u_offset);
                    tw.WriteLine(buf_sine_i_frequency);
                    tw.WriteLine(buf_sine_i_amplitude);
                    tw.WriteLine(buf_sine_i_offset);
                    tw.WriteLine("");
                    #endregion

                    #region [Triangle]
                    // [Triangle] and the three sections after it store each waveform as one mode
                    // flag plus derived voltage (U) and current (I) parameters, not as the raw
                    // segment arrays.
                    String buf_triangle_tag = "[Triangle]";
                    // The triangle mode flag is read from element 0 of the _temp array, while the
                    // parameters below come from the separate _U and _I arrays.
                    if (arrayTriangleSeqSetupStruct_temp[0].mode_u)
                        buf_repeat_seq = "1";
                    else
                        buf_repeat_seq = "0";
                    String buf_triangle_mode_u = "Triangle_Mode_U=" + buf_repeat_seq;

                    float triangle_offset = 0.0f;
                    float triangle_amplitude = 0.0f;
                    float triangle_time1 = 0.0f;
                    float triangle_time2 = 0.0f;
                    // The triangle offset is segment 0's start offset, and the amplitude is
                    // segment 0's end offset minus that start. With startOffset 2 and endOffset 5,
                    // the file gets Triangle_U_Offset=2 and Triangle_U_Amplitude=3. Time1 and
                    // Time2 come from segments 0 and 1, so the U array needs at least two
                    // elements.
                    triangle_offset = arrayTriangleSeqSetupStruct_U[0].startOffset;
                    triangle_amplitude = arrayTriangleSeqSetupStruct_U[0].endOffset - triangle_offset;
                    triangle_time1 = arrayTriangleSeqSetupStruct_U[0].time;
                    triangle_time2 = arrayTriangleSeqSetupStruct_U[1].time;
                    String buf_triangle_u_amplitude = "Triangle_U_Amplitude=" + triangle_amplitude.ToString();
                    String buf_triangle_u_offset = "Triangle_U_Offset=" + triangle_offset.ToString();
                    String buf_triangle_u_time1 = "Triangle_U_Time1=" + triangle_time1.ToString();
                    String buf_triangle_u_time2 = "Triangle_U_Time2=" + triangle_time2.ToString();

                    // The current curve uses the same derivation on arrayTriangleSeqSetupStruct_I.
                    // The four locals are reused because the U values were already formatted into
                    // strings, and reassigning the floats does not change those strings.
                    triangle_offset = arrayTriangleSeqSetupStruct_I[0].startOffset;
                    triangle_amplitude = arrayTriangleSeqSetupStruct_I[0].endOffset - triangle_offset;
                    triangle_time1 = arrayTriangleSeqSetupStruct_I[0].time;
                    triangle_time2 = arrayTriangleSeqSetupStruct_I[1].time;
                    String buf_triangle_i_amplitude = "Triangle_I_Amplitude=" + triangle_amplitude.ToString();
                    String buf_triangle_i_offset = "Triangle_I_Offset=" + triangle_offset.ToString();
                    String buf_triangle_i_time1 = "Triangle_I_Time1=" + triangle_time1.ToString();
                    String buf_triangle_i_time2 = "Triangle_I_Time2=" + triangle_time2.ToString();
                    buf_triangle_u_amplitude = buf_triangle_u_amplitude.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_triangle_u_offset = buf_triangle_u_offset.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_triangle_u_time1 = buf_triangle_u_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_triangle_u_time2 = buf_triangle_u_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_triangle_i_amplitude = buf_triangle_i_amplitude.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_triangle_i_offset = buf_triangle_i_offset.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_triangle_i_time1 = buf_triangle_i_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_triangle_i_time2 = buf_triangle_i_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_triangle_tag);
                    tw.WriteLine(buf_triangle_mode_u);
                    tw.WriteLine(buf_triangle_u_amplitude);
                    tw.WriteLine(buf_triangle_u_offset);
                    tw.WriteLine(buf_triangle_u_time1);
                    tw.WriteLine(buf_triangle_u_time2);
                    tw.WriteLine(buf_triangle_i_amplitude);
                    tw.WriteLine(buf_triangle_i_offset);
                    tw.WriteLine(buf_triangle_i_time1);
                    tw.WriteLine(buf_triangle_i_time2);
                    tw.WriteLine("");
                    #endregion

                    #region [Rectangle]
                    String buf_rectangle_tag = "[Rectangle]";
                    // The rectangle mode flag is read from element 0 of
                    // arrayRectangleSeqSetupStruct_temp.
                    if (arrayRectangleSeqSetupStruct_temp[0].mode_u)
                        buf_repeat_seq = "1";
                    else
                        buf_repeat_seq = "0";
                    String buf_rectangle_mode_u = "Rectangle_Mode_U=" + buf_repeat_seq;

                    float rectangle_offset = 0.0f;
                    float rectangle_amplitude = 0.0f;
                    float rectangle_time1 = 0.0f;
                    float rectangle_time2 = 0.0f;
                    // For the rectangle, the offset is segment 1's start offset, and the amplitude
                    // is segment 0's end offset minus that offset. With segment 1 starting at 1
                    // and segment 0 ending at 4, the file gets Rectangle_U_Offset=1 and
                    // Rectangle_U_Amplitude=3. Both arrays need at least two elements.
                    rectangle_offset = arrayRectangleSeqSetupStruct_U[1].startOffset;
                    rectangle_amplitude = arrayRectangleSeqSetupStruct_U[0].endOffset - rectangle_offset;
                    rectangle_time1 = arrayRectangleSeqSetupStruct_U[0].time;
                    rectangle_time2 = arrayRectangleSeqSetupStruct_U[1].time;
                    String buf_rectangle_u_amplitude = "Rectangle_U_Amplitude=" + rectangle_amplitude.ToString();
                    String buf_rectangle_u_offset = "Rectangle_U_Offset=" + rectangle_offset.ToString();
                    String buf_rectangle_u_time1 = "Rectangle_U_Time1=" + rectangle_time1.ToString();
                    String buf_rectangle_u_time2 = "Rectangle_U_Time2=" + rectangle_time2.ToString();

                    // The rectangle current parameters use the same segment choices on
                    // arrayRectangleSeqSetupStruct_I, after the U strings have been built.
                    rectangle_offset = arrayRectangleSeqSetupStruct_I[1].startOffset;
                    rectangle_amplitude = arrayRectangleSeqSetupStruct_I[0].endOffset - rectangle_offset;
                    rectangle_time1 = arrayRectangleSeqSetupStruct_I[0].time;
                    rectangle_time2 = arrayRectangleSeqSetupStruct_I[1].time;
                    String buf_rectangle_i_amplitude = "Rectangle_I_Amplitude=" + rectangle_amplitude.ToString();
                    String buf_rectangle_i_offset = "Rectangle_I_Offset=" + rectangle_offset.ToString();
                    String buf_rectangle_i_time1 = "Rectangle_I_Time1=" + rectangle_time1.ToString();
                    String buf_rectangle_i_time2 = "Rectangle_I_Time2=" + rectangle_time2.ToString();
                    buf_rectangle_u_amplitude = buf_rectangle_u_amplitude.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_rectangle_u_offset = buf_rectangle_u_offset.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_rectangle_u_time1 = buf_rectangle_u_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_rectangle_u_time2 = buf_rectangle_u_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_rectangle_i_amplitude = buf_rectangle_i_amplitude.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_rectangle_i_offset = buf_rectangle_i_offset.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_rectangle_i_time1 = buf_rectangle_i_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_rectangle_i_time2 = buf_rectangle_i_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_rectangle_tag);
                    tw.WriteLine(buf_rectangle_mode_u);
                    tw.WriteLine(buf_rectangle_u_amplitude);
                    tw.WriteLine(buf_rectangle_u_offset);
                    tw.WriteLine(buf_rectangle_u_time1);
                    tw.WriteLine(buf_rectangle_u_time2);
                    tw.WriteLine(buf_rectangle_i_amplitude);
                    tw.WriteLine(buf_rectangle_i_offset);
                    tw.WriteLine(buf_rectangle_i_time1);
                    tw.WriteLine(buf_rectangle_i_time2);
                    tw.WriteLine("");
                    #endregion

                    #region [Trapezoid]
                    String buf_trapezoid_tag = "[Trapezoid]";
                    // The trapezoid mode flag is read from element 0 of
                    // arrayTrapezoidSeqSetupStruct_temp.
                    if (arrayTrapezoidSeqSetupStruct_temp[0].mode_u)
                        buf_repeat_seq = "1";
                    else
                        buf_repeat_seq = "0";
                    String buf_trapezoid_mode_u = "Trapezoid_Mode_U=" + buf_repeat_seq;

                    float trapezoid_offset = 0.0f;
                    float trapezoid_amplitude = 0.0f;
                    float trapezoid_time1 = 0.0f;
                    float trapezoid_time2 = 0.0f;
                    float trapezoid_time3 = 0.0f;
                    float trapezoid_time4 = 0.0f;
                    // The trapezoid offset and amplitude follow the triangle rule on segment 0,
                    // with amplitude equal to end offset minus start offset; a start of 1 and an
                    // end of 6 give Trapezoid_U_Amplitude=5. Four times are read from segments 0
                    // to 3, so each trapezoid array needs at least four elements.
                    trapezoid_offset = arrayTrapezoidSeqSetupStruct_U[0].startOffset;
                    trapezoid_amplitude = arrayTrapezoidSeqSetupStruct_U[0].endOffset - trapezoid_offset;
                    trapezoid_time1 = arrayTrapezoidSeqSetupStruct_U[0].time;
                    trapezoid_time2 = arrayTrapezoidSeqSetupStruct_U[1].time;
                    trapezoid_time3 = arrayTrapezoidSeqSetupStruct_U[2].time;
                    trapezoid_time4 = arrayTrapezoidSeqSetupStruct_U[3].time;
                    String buf_trapezoid_u_amplitude = "Trapezoid_U_Amplitude=" + trapezoid_amplitude.ToString();
                    String buf_trapezoid_u_offset = "Trapezoid_U_Offset=" + trapezoid_offset.ToString();
                    String buf_trapezoid_u_time1 = "Trapezoid_U_Time1=" + trapezoid_time1.ToString();
                    String buf_trapezoid_u_time2 = "Trapezoid_U_Time2=" + trapezoid_time2.ToString();
                    String buf_trapezoid_u_time3 = "Trapezoid_U_Time3=" + trapezoid_time3.ToString();
                    String buf_trapezoid_u_time4 = "Trapezoid_U_Time4=" + trapezoid_time4.ToString();

                    // The current side repeats the derivation on arrayTrapezoidSeqSetupStruct_I,
                    // reusing the six locals after the U lines have been formatted.
                    trapezoid_offset = arrayTrapezoidSeqSetupStruct_I[0].startOffset;
                    trapezoid_amplitude = arrayTrapezoidSeqSetupStruct_I[0].endOffset - trapezoid_offset;
                    trapezoid_time1 = arrayTrapezoidSeqSetupStruct_I[0].time;
                    trapezoid_time2 = arrayTrapezoidSeqSetupStruct_I[1].time;
                    trapezoid_time3 = arrayTrapezoidSeqSetupStruct_I[2].time;
                    trapezoid_time4 = arrayTrapezoidSeqSetupStruct_I[3].time;
                    String buf_trapezoid_i_amplitude = "Trapezoid_I_Amplitude=" + trapezoid_amplitude.ToString();
                    String buf_trapezoid_i_offset = "Trapezoid_I_Offset=" + trapezoid_offset.ToString();
                    String buf_trapezoid_i_time1 = "Trapezoid_I_Time1=" + trapezoid_time1.ToString();
                    String buf_trapezoid_i_time2 = "Trapezoid_I_Time2=" + trapezoid_time2.ToString();
                    String buf_trapezoid_i_time3 = "Trapezoid_I_Time3=" + trapezoid_time3.ToString();
                    String buf_trapezoid_i_time4 = "Trapezoid_I_Time4=" + trapezoid_time4.ToString();
                    buf_trapezoid_u_amplitude = buf_trapezoid_u_amplitude.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_u_offset = buf_trapezoid_u_offset.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_u_time1 = buf_trapezoid_u_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_u_time2 = buf_trapezoid_u_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_u_time3 = buf_trapezoid_u_time3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_u_time4 = buf_trapezoid_u_time4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_i_amplitude = buf_trapezoid_i_amplitude.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_i_offset = buf_trapezoid_i_offset.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_i_time1 = buf_trapezoid_i_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_i_time2 = buf_trapezoid_i_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_i_time3 = buf_trapezoid_i_time3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_trapezoid_i_time4 = buf_trapezoid_i_time4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_trapezoid_tag);
                    tw.WriteLine(buf_trapezoid_mode_u);
                    tw.WriteLine(buf_trapezoid_u_amplitude);
                    tw.WriteLine(buf_trapezoid_u_offset);
                    tw.WriteLine(buf_trapezoid_u_time1);
                    tw.WriteLine(buf_trapezoid_u_time2);
                    tw.WriteLine(buf_trapezoid_u_time3);
                    tw.WriteLine(buf_trapezoid_u_time4);
                    tw.WriteLine(buf_trapezoid_i_amplitude);
                    tw.WriteLine(buf_trapezoid_i_offset);
                    tw.WriteLine(buf_trapezoid_i_time1);
                    tw.WriteLine(buf_trapezoid_i_time2);
                    tw.WriteLine(buf_trapezoid_i_time3);
                    tw.WriteLine(buf_trapezoid_i_time4);
                    tw.WriteLine("");
                    #endregion

                    #region [DIN]
                    // The [DIN] section stores one sequence number, a cycle count, an end time and
                    // five voltage segments.
                    String buf_din_tag = "[DIN]";
                    // Sequence number, cycle count and end time come from
                    // arrayDinSeqSetupStruct_temp[0]. Of these three, only the end time passes
                    // through the separator swap below.
                    String buf_din_sequence = "DIN_U_Sequence=" + arrayDinSeqSetupStruct_temp[0].sequence_number.ToString();
                    String buf_din_cycle = "DIN_U_Cycle=" + arrayDinSeqSetupStruct_temp[0].cycles.ToString();
                    String buf_din_endtime = "DIN_U_EndTime=" + arrayDinSeqSetupStruct_temp[0].end_time.ToString();

                    float din_offset = 0.0f;
                    float din_end = 0.0f;
                    float din_time = 0.0f;
                    // Each of the five DIN voltage segments is saved as start, end and time, taken
                    // directly from arrayDinSeqSetupStruct_U[0] to [4] under the keys DIN_SEQ1 to
                    // DIN_SEQ5. No amplitude is derived here, and the array needs at least five
                    // elements.
                    din_offset = arrayDinSeqSetupStruct_U[0].startOffset;
                    din_end = arrayDinSeqSetupStruct_U[0].endOffset;
                    din_time = arrayDinSeqSetupStruct_U[0].time;
                    String buf_din_start1 = "DIN_SEQ1_U_Start=" + din_offset.ToString();
                    String buf_din_end1 = "DIN_SEQ1_U_End=" + din_end.ToString();
                    String buf_din_time1 = "DIN_SEQ1_U_Time=" + din_time.ToString();

                    // The three locals are overwritten for each segment only after the previous
                    // segment's strings have been built, so every line keeps its own segment's
                    // values.
                    din_offset = arrayDinSeqSetupStruct_U[1].startOffset;
                    din_end = arrayDinSeqSetupStruct_U[1].endOffset;
                    din_time = arrayDinSeqSetupStruct_U[1].time;
                    String buf_din_start2 = "DIN_SEQ2_U_Start=" + din_offset.ToString();
                    String buf_din_end2 = "DIN_SEQ2_U_End=" + din_end.ToString();
                    String buf_din_time2 = "DIN_SEQ2_U_Time=" + din_time.ToString();

                    din_offset = arrayDinSeqSetupStruct_U[2].startOffset;
                    din_end = arrayDinSeqSetupStruct_U[2].endOffset;
                    din_time = arrayDinSeqSetupStruct_U[2].time;
                    String buf_din_start3 = "DIN_SEQ3_U_Start=" + din_offset.ToString();
                    String buf_din_end3 = "DIN_SEQ3_U_End=" + din_end.ToString();
                    String buf_din_time3 = "DIN_SEQ3_U_Time=" + din_time.ToString();

                    din_offset = arrayDinSeqSetupStruct_U[3].startOffset;
                    din_end = arrayDinSeqSetupStruct_U[3].endOffset;
                    din_time = arrayDinSeqSetupStruct_U[3].time;
                    String buf_din_start4 = "DIN_SEQ4_U_Start=" + din_offset.ToString();
                    String buf_din_end4 = "DIN_SEQ4_U_End=" + din_end.ToString();
                    String buf_din_time4 = "DIN_SEQ4_U_Time=" + din_time.ToString();

                    din_offset = arrayDinSeqSetupStruct_U[4].startOffset;
                    din_end = arrayDinSeqSetupStruct_U[4].endOffset;
                    din_time = arrayDinSeqSetupStruct_U[4].time;
                    String buf_din_start5 = "DIN_SEQ5_U_Start=" + din_offset.ToString();
                    String buf_din_end5 = "DIN_SEQ5_U_End=" + din_end.ToString();
                    String buf_din_time5 = "DIN_SEQ5_U_Time=" + din_time.ToString();
                    buf_din_endtime = buf_din_endtime.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_start1 = buf_din_start1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_end1 = buf_din_end1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_time1 = buf_din_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_start2 = buf_din_start2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_end2 = buf_din_end2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_time2 = buf_din_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_start3 = buf_din_start3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_end3 = buf_din_end3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_time3 = buf_din_time3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_start4 = buf_din_start4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_end4 = buf_din_end4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_time4 = buf_din_time4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_start5 = buf_din_start5.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_end5 = buf_din_end5.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_time5 = buf_din_time5.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // DIN lines go out as sequence, cycle and end time, then start/end/time
                    // triples for segments 1 to 5.
                    tw.WriteLine(buf_din_tag);
                    tw.WriteLine(buf_din_sequence);
                    tw.WriteLine(buf_din_cycle);
                    tw.WriteLine(buf_din_endtime);
                    tw.WriteLine(buf_din_start1);
                    tw.WriteLine(buf_din_end1);
                    tw.WriteLine(buf_din_time1);
                    tw.WriteLine(buf_din_start2);
                    tw.WriteLine(buf_din_end2);
                    tw.WriteLine(buf_din_time2);
                    tw.WriteLine(buf_din_start3);
                    tw.WriteLine(buf_din_end3);
                    tw.WriteLine(buf_din_time3);
                    tw.WriteLine(buf_din_start4);
                    tw.WriteLine(buf_din_end4);
                    tw.WriteLine(buf_din_time4);
                    tw.WriteLine(buf_din_start5);
                    tw.WriteLine(buf_din_end5);
                    tw.WriteLine(buf_din_time5);
                    tw.WriteLine("");
                    #endregion

                    #region [DIN EN50530]
                    // [DIN_EN_50530] starts with the three mode values and two flags. Recording
                    // comes from fg_din_en_50530_enable_record, while interpolation comes from
                    // fg_en50530_struct.
                    String buf_din_en50530_tag = "[DIN_EN_50530]";
                    String buf_din_en50530_techology = "Technology_Mode=" + fg_en50530_struct.technology.ToString();
                    String buf_din_en50530_input = "Input_Mode=" + fg_en50530_struct.input_mode.ToString();
                    String buf_din_en50530_simulation = "Simulation_Mode=" + fg_en50530_struct.simulation_mode.ToString();
                    String buf_din_en50530_enable_rec = "";
                    if (fg_din_en_50530_enable_record)
                        buf_din_en50530_enable_rec = "1";
                    else
                        buf_din_en50530_enable_rec = "0";
                    buf_din_en50530_enable_rec = "Enable_Recording=" + buf_din_en50530_enable_rec;
                    String buf_din_en50530_enable_inter = "";
                    if (fg_en50530_struct.enable_interpolation)
                        buf_din_en50530_enable_inter = "1";
                    else
                        buf_din_en50530_enable_inter = "0";
                    buf_din_en50530_enable_inter = "Enable_Interpolation=" + buf_din_en50530_enable_inter;

                    // These first five lines are written at once. The file paths built just below
                    // are held back and written near the end of the section.
                    tw.WriteLine(buf_din_en50530_tag);
                    tw.WriteLine(buf_din_en50530_techology);
                    tw.WriteLine(buf_din_en50530_input);
                    tw.WriteLine(buf_din_en50530_simulation);
                    tw.WriteLine(buf_din_en50530_enable_rec);
                    tw.WriteLine(buf_din_en50530_enable_inter);

                    //Some UI and file names
                    String buf_din_en50530_day_ui_name = "Simulation_Day_UI_File_Path=" + fg_din_en_50530_simulation_day_ui_file_name;
                    // The three day-simulation file paths and the save path are built here but
                    // written after the time-unit flags, near the end of the section, with their
                    // text unchanged.
                    String buf_din_en50530_day_et_name = "Simulation_Day_ET_File_Path=" + fg_din_en_50530_simulation_day_et_file_name;
                    String buf_din_en50530_day_up_name = "Simulation_Day_UP_File_Path=" + fg_din_en_50530_simulation_day_up_file_name;
                    String buf_din_en50530_save_file_name = "Save_File_Path=" + fg_din_en_50530_save_file_name;
                    // The seven model coefficients (FFu, FFi, Cu, Cr, Cg, Alpha, Beta) get the
                    // separator swap and are written straight after the mode lines.
                    String buf_din_en50530_ffu = "FFu=" + fg_en50530_struct.ffu.ToString();
                    String buf_din_en50530_ffi = "FFi=" + fg_en50530_struct.ffi.ToString();
                    String buf_din_en50530_cu = "Cu=" + fg_en50530_struct.cu.ToString();
                    String buf_din_en50530_cr = "Cr=" + fg_en50530_struct.cr.ToString();
                    String buf_din_en50530_cg = "Cg=" + fg_en50530_struct.cg.ToString();
                    String buf_din_en50530_alpha = "Alpha=" + fg_en50530_struct.alpha.ToString();
                    String buf_din_en50530_beta = "Beta=" + fg_en50530_struct.beta.ToString();
                    buf_din_en50530_ffu = buf_din_en50530_ffu.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_ffi = buf_din_en50530_ffi.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_cu = buf_din_en50530_cu.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_cr = buf_din_en50530_cr.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_cg = buf_din_en50530_cg.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_alpha = buf_din_en50530_alpha.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_beta = buf_din_en50530_beta.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    tw.WriteLine(buf_din_en50530_ffu);
                    tw.WriteLine(buf_din_en50530_ffi);
                    tw.WriteLine(buf_din_en50530_cu);
                    tw.WriteLine(buf_din_en50530_cr);
                    tw.WriteLine(buf_din_en50530_cg);
                    tw.WriteLine(buf_din_en50530_alpha);
                    tw.WriteLine(buf_din_en50530_beta);
                    //EN50530, input part
                    String buf_din_en50530_input1_umpp = "Input_Umpp=" + fg_en50530_struct.input_umpp.ToString();
                    // Input_Impp is formatted through a local float. The resulting line is handled
                    // like the other five input values and passes through the separator swap.
                    float temp_buffer_for_float = fg_en50530_struct.input_impp;
                    String buf_din_en50530_input2_impp = "Input_Impp=" + temp_buffer_for_float.ToString();
                    String buf_din_en50530_input3_uoc = "Input_Uoc=" + fg_en50530_struct.input_uoc.ToString();
                    String buf_din_en50530_input4_isc = "Input_Isc=" + fg_en50530_struct.input_isc.ToString();
                    String buf_din_en50530_input5_umpp_up = "Input_Umpp_Up=" + fg_en50530_struct.input_umpp_up.ToString();
                    String buf_din_en50530_input6_pmpp_up = "Input_Pmpp_Up=" + fg_en50530_struct.input_pmpp_up.ToString();
                    buf_din_en50530_input1_umpp = buf_din_en50530_input1_umpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_input2_impp = buf_din_en50530_input2_impp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_input3_uoc = buf_din_en50530_input3_uoc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_input4_isc = buf_din_en50530_input4_isc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_input5_umpp_up = buf_din_en50530_input5_umpp_up.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_input6_pmpp_up = buf_din_en50530_input6_pmpp_up.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    // The six input lines are written in the order Umpp, Impp, Uoc, Isc, Umpp_Up,
                    // Pmpp_Up.
                    tw.WriteLine(buf_din_en50530_input1_umpp);
                    tw.WriteLine(buf_din_en50530_input2_impp);
                    tw.WriteLine(buf_din_en50530_input3_uoc);
                    tw.WriteLine(buf_din_en50530_input4_isc);
                    tw.WriteLine(buf_din_en50530_input5_umpp_up);
                    tw.WriteLine(buf_din_en50530_input6_pmpp_up);
                    //EN50530, simulation part
                    String buf_din_en50530_simu1_umpp = "Simulation_Umpp=" + fg_en50530_struct.simulation_umpp.ToString();
                    // The simulation part covers fixed Umpp/Impp, irradiance and temperature
                    // values, a percentage mode and three day simulations (UI, ET and UP), each
                    // with values, a time and a cycle count.
                    String buf_din_en50530_simu2_impp = "Simulation_Impp=" + fg_en50530_struct.simulation_impp.ToString();
                    String buf_din_en50530_simu3_e = "Simulation_E=" + fg_en50530_struct.simulation_e.ToString();
                    String buf_din_en50530_simu4_t = "Simulation_T=" + fg_en50530_struct.simulation_t.ToString();
                    String buf_din_en50530_simu5_up_percent = "Simulation_UP_PERCENT=" + fg_en50530_struct.simulation_up_percent.ToString();
                    String buf_din_en50530_simu6_up_umpp = "Simulation_UP_Umpp=" + fg_en50530_struct.simulation_up_umpp.ToString();
                    String buf_din_en50530_simu7_day_ui_u = "Simulation_Day_UI_U=" + fg_en50530_struct.simulation_day_ui_u.ToString();
                    String buf_din_en50530_simu8_day_ui_i = "Simulation_Day_UI_I=" + fg_en50530_struct.simulation_day_ui_i.ToString();
                    String buf_din_en50530_simu9_day_ui_time = "Simulation_Day_UI_TIME=" + fg_en50530_struct.simulation_day_ui_time.ToString();
                    // The three day-cycle counts and the efficiency total time are not passed to
                    // Replace, so they are written as ToString produced them.
                    String buf_din_en50530_simu10_day_ui_cycles = "Simulation_Day_UI_CYCLES=" + fg_en50530_struct.simulation_day_ui_cycle.ToString();
                    String buf_din_en50530_simu11_day_et_e = "Simulation_Day_ET_E=" + fg_en50530_struct.simulation_day_et_e.ToString();
                    String buf_din_en50530_simu12_day_et_t = "Simulation_Day_ET_T=" + fg_en50530_struct.simulation_day_et_t.ToString();
                    String buf_din_en50530_simu13_day_et_time = "Simulation_Day_ET_TIME=" + fg_en50530_struct.simulation_day_et_time.ToString();
                    String buf_din_en50530_simu14_day_et_cycles = "Simulation_Day_ET_CYCLES=" + fg_en50530_struct.simulation_day_et_cycle.ToString();
                    String buf_din_en50530_simu15_day_up_u = "Simulation_Day_UP_U=" + fg_en50530_struct.simulation_day_up_u.ToString();
                    String buf_din_en50530_simu16_day_up_p = "Simulation_Day_UP_P=" + fg_en50530_struct.simulation_day_up_p.ToString();
                    String buf_din_en50530_simu17_day_up_time = "Simulation_Day_UP_TIME=" + fg_en50530_struct.simulation_day_up_time.ToString();
                    String buf_din_en50530_simu18_day_up_cycles = "Simulation_Day_UP_CYCLES=" + fg_en50530_struct.simulation_day_up_cycle.ToString();
                    // Efficiency_Time_Total and Efficiency_Start_By_User are built here, but they
                    // are the last two lines of the section, after the file paths.
                    String buf_din_en50530_simu19_eff_time = "Efficiency_Time_Total=" + fg_en50530_struct.efficiency_time_total.ToString();
                    String buf_din_en50530_simu20_eff_start = "";
                    if (fg_en50530_struct.start_stop_efficiency_by_user)
                        buf_din_en50530_simu20_eff_start = "1";
                    else
                        buf_din_en50530_simu20_eff_start = "0";
                    buf_din_en50530_simu20_eff_start = "Efficiency_Start_By_User=" + buf_din_en50530_simu20_eff_start;
                    buf_din_en50530_simu1_umpp = buf_din_en50530_simu1_umpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu2_impp = buf_din_en50530_simu2_impp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu3_e = buf_din_en50530_simu3_e.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu4_t = buf_din_en50530_simu4_t.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu5_up_percent = buf_din_en50530_simu5_up_percent.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu6_up_umpp = buf_din_en50530_simu6_up_umpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu7_day_ui_u = buf_din_en50530_simu7_day_ui_u.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu8_day_ui_i = buf_din_en50530_simu8_day_ui_i.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu9_day_ui_time = buf_din_en50530_simu9_day_ui_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu11_day_et_e = buf_din_en50530_simu11_day_et_e.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu12_day_et_t = buf_din_en50530_simu12_day_et_t.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu13_day_et_time = buf_din_en50530_simu13_day_et_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu15_day_up_u = buf_din_en50530_simu15_day_up_u.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu16_day_up_p = buf_din_en50530_simu16_day_up_p.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_din_en50530_simu17_day_up_time = buf_din_en50530_simu17_day_up_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    //Day simulation hour/sec settings
                    String buf_din_en50530_simu21_hour_sec1 = "";
                    // Each day simulation (UI, ET, UP) has its own time-unit flag, written as 1
                    // when the struct's _time_unit_sec field is true.
                    if (fg_en50530_struct.simulation_day_ui_time_unit_sec)
                        buf_din_en50530_simu21_hour_sec1 = "1";
                    else
                        buf_din_en50530_simu21_hour_sec1 = "0";
                    buf_din_en50530_simu21_hour_sec1 = "Simulation_Day_UI_Time_Unit_Sec=" + buf_din_en50530_simu21_hour_sec1;
                    String buf_din_en50530_simu22_hour_sec2 = "";
                    if (fg_en50530_struct.simulation_day_et_time_unit_sec)
                        buf_din_en50530_simu22_hour_sec2 = "1";
                    else
                        buf_din_en50530_simu22_hour_sec2 = "0";
                    buf_din_en50530_simu22_hour_sec2 = "Simulation_Day_Et_Time_Unit_Sec=" + buf_din_en50530_simu22_hour_sec2;
                    String buf_din_en50530_simu23_hour_sec3 = "";
                    if (fg_en50530_struct.simulation_day_up_time_unit_sec)
                        buf_din_en50530_simu23_hour_sec3 = "1";
                    else
                        buf_din_en50530_simu23_hour_sec3 = "0";
                    buf_din_en50530_simu23_hour_sec3 = "Simulation_Day_Up_Time_Unit_Sec=" + buf_din_en50530_simu23_hour_sec3;

                    // The section continues with the simulation values and cycle counts, then the
                    // three time-unit flags, the four file paths and finally the two efficiency
                    // lines.
                    tw.WriteLine(buf_din_en50530_simu1_umpp);
                    tw.WriteLine(buf_din_en50530_simu2_impp);
                    tw.WriteLine(buf_din_en50530_simu3_e);
                    tw.WriteLine(buf_din_en50530_simu4_t);
                    tw.WriteLine(buf_din_en50530_simu5_up_percent);
                    tw.WriteLine(buf_din_en50530_simu6_up_umpp);
                    tw.WriteLine(buf_din_en50530_simu7_day_ui_u);
                    tw.WriteLine(buf_din_en50530_simu8_day_ui_i);
                    tw.WriteLine(buf_din_en50530_simu9_day_ui_time);
                    tw.WriteLine(buf_din_en50530_simu10_day_ui_cycles);
                    tw.WriteLine(buf_din_en50530_simu11_day_et_e);
                    tw.WriteLine(buf_din_en50530_simu12_day_et_t);
                    tw.WriteLine(buf_din_en50530_simu13_day_et_time);
                    tw.WriteLine(buf_din_en50530_simu14_day_et_cycles);
                    tw.WriteLine(buf_din_en50530_simu15_day_up_u);
                    tw.WriteLine(buf_din_en50530_simu16_day_up_p);
                    tw.WriteLine(buf_din_en50530_simu17_day_up_time);
                    tw.WriteLine(buf_din_en50530_simu18_day_up_cycles);
                    tw.WriteLine(buf_din_en50530_simu21_hour_sec1);
                    tw.WriteLine(buf_din_en50530_simu22_hour_sec2);
                    tw.WriteLine(buf_din_en50530_simu23_hour_sec3);
                    tw.WriteLine(buf_din_en50530_day_ui_name);
                    tw.WriteLine(buf_din_en50530_day_et_name);
                    tw.WriteLine(buf_din_en50530_day_up_name);
                    tw.WriteLine(buf_din_en50530_save_file_name);
                    tw.WriteLine(buf_din_en50530_simu19_eff_time);
                    tw.WriteLine(buf_din_en50530_simu20_eff_start);
                    tw.WriteLine("");
                    #endregion

                    #region [Arbitrary]P
                    // [Arbitrary] saves one selected sequence step plus the shared cycle and range
                    // settings and the arbitrary file path.
                    String buf_arb_tag = "[Arbitrary]";
                    // The mode flag comes from element 0 of arrayArbSeqSetupStruct_temp, the same
                    // array that holds the steps.
                    if (arrayArbSeqSetupStruct_temp[0].mode_u)
                        buf_repeat_seq = "1";
                    else
                        buf_repeat_seq = "0";
                    String buf_arb_mode_u = "Arbitrary_Mode_U=" + buf_repeat_seq;
                    // The saved step is chosen by sequence_number in element 0. The count is
                    // raised to at least 1, and print_count = number - 1 indexes the array. With
                    // sequence_number 0 or negative, number becomes 1 and step 0 is saved. With 5,
                    // step index 4 is saved and Arbitrary_Sequence_Number=5 is written. A count
                    // beyond the array length throws, and the save ends in the catch.
                    number = arrayArbSeqSetupStruct_temp[0].sequence_number;
                    if (number < 1)
                        number = 1;
                    print_count = number - 1;
                    String buf_arb_num = "Arbitrary_Sequence_Number=" + number.ToString();
                    // Only the chosen step's start/end amplitude, start/end offset, start/end
                    // frequency, phase and time are saved; the other steps are not written.
                    String buf_arb_start_ac = "Arbitrary_Start_AC=" + arrayArbSeqSetupStruct_temp[print_count].startAmplitude.ToString();
                    String buf_arb_end_ac = "Arbitrary_End_AC=" + arrayArbSeqSetupStruct_temp[print_count].endAmplitude.ToString();
                    String buf_arb_start_dc = "Arbitrary_Start_DC=" + arrayArbSeqSetupStruct_temp[print_count].startOffset.ToString();
                    String buf_arb_end_dc = "Arbitrary_End_DC=" + arrayArbSeqSetupStruct_temp[print_count].endOffset.ToString();
                    String buf_arb_start_freq = "Arbitrary_Start_Freq=" + arrayArbSeqSetupStruct_temp[print_count].startFrequency.ToString();
                    String buf_arb_end_freq = "Arbitrary_End_Freq=" + arrayArbSeqSetupStruct_temp[print_count].endFrequency.ToString();
                    String buf_arb_phase = "Arbitrary_Phase=" + arrayArbSeqSetupStruct_temp[print_count].phase.ToString();
                    String buf_arb_time = "Arbitrary_Time=" + arrayArbSeqSetupStruct_temp[print_count].time.ToString();
                    // Cycles and the start and end sequence numbers are read from element 0,
                    // whichever step was chosen above.
                    String buf_arb_cycles = "Arbitrary_CYCLES=" + arrayArbSeqSetupStruct_temp[0].cycles.ToString();
                    String buf_arb_start_seq = "Arbitrary_Start_Seq=" + arrayArbSeqSetupStruct_temp[0].start_sequence_num.ToString();
                    String buf_arb_end_seq = "Arbitrary_End_Seq=" + arrayArbSeqSetupStruct_temp[0].end_sequence_num.ToString();
                    // The arbitrary file path is written unchanged, after the cycle and range
                    // lines.
                    String buf_arbitrary_file_name = "Arbitrary_File_Path=" + fg_arbitrary_file_name;
                    buf_arb_start_ac = buf_arb_start_ac.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_arb_end_ac = buf_arb_end_ac.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_arb_start_dc = buf_arb_start_dc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_arb_end_dc = buf_arb_end_dc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_arb_start_freq = buf_arb_start_freq.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_arb_end_freq = buf_arb_end_freq.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_arb_phase = buf_arb_phase.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_arb_time = buf_arb_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_arb_tag);
                    tw.WriteLine(buf_arb_mode_u);
                    tw.WriteLine(buf_arb_num);
                    tw.WriteLine(buf_arb_start_ac);
                    tw.WriteLine(buf_arb_end_ac);
                    tw.WriteLine(buf_arb_start_dc);
                    tw.WriteLine(buf_arb_end_dc);
                    tw.WriteLine(buf_arb_start_freq);
                    tw.WriteLine(buf_arb_end_freq);
                    tw.WriteLine(buf_arb_phase);
                    tw.WriteLine(buf_arb_time);
                    tw.WriteLine(buf_arb_cycles);
                    tw.WriteLine(buf_arb_start_seq);
                    tw.WriteLine(buf_arb_end_seq);
                    tw.WriteLine(buf_arbitrary_file_name);
                    tw.WriteLine("");
                    #endregion

                    #region [Ramp]
                    // [Ramp] stores the mode flag and, for both voltage and current, a DC start, a
                    // DC end and two times.
                    String buf_ramp_tag = "[Ramp]";
                    if (arrayRampSeqSetupStruct_temp[0].mode_u)
                        buf_repeat_seq = "1";
                    else
                        buf_repeat_seq = "0";
                    String buf_ramp_mode_u = "Ramp_Mode_U=" + buf_repeat_seq;
                    float ramp_start_dc = 0.0f;
                    float ramp_end_dc = 0.0f;
                    float ramp_time1 = 0.0f;
                    float ramp_time2 = 0.0f;
                    // Ramp start and end DC values come from segment 1 of each array, while Time1
                    // and Time2 come from segments 0 and 1. For a U array whose segment 1 runs
                    // from 0 to 10, with times 2 and 5, the lines are Ramp_U_DC_Start=0,
                    // Ramp_U_DC_End=10, Ramp_U_Time1=2 and Ramp_U_Time2=5.
                    ramp_start_dc = arrayRampSeqSetupStruct_U[1].startOffset;
                    ramp_end_dc = arrayRampSeqSetupStruct_U[1].endOffset;
                    ramp_time1 = arrayRampSeqSetupStruct_U[0].time;
                    ramp_time2 = arrayRampSeqSetupStruct_U[1].time;
                    String buf_ramp_u_dc_start = "Ramp_U_DC_Start=" + ramp_start_dc.ToString();
                    String buf_ramp_u_dc_end = "Ramp_U_DC_End=" + ramp_end_dc.ToString();
                    String buf_ramp_u_time1 = "Ramp_U_Time1=" + ramp_time1.ToString();
                    String buf_ramp_u_time2 = "Ramp_U_Time2=" + ramp_time2.ToString();

                    // The current side applies the same segment choices to
                    // arrayRampSeqSetupStruct_I, reusing the locals after the U strings have been
                    // built.
                    ramp_start_dc = arrayRampSeqSetupStruct_I[1].startOffset;
                    ramp_end_dc = arrayRampSeqSetupStruct_I[1].endOffset;
                    ramp_time1 = arrayRampSeqSetupStruct_I[0].time;
                    ramp_time2 = arrayRampSeqSetupStruct_I[1].time;
                    String buf_ramp_i_dc_start = "Ramp_I_DC_Start=" + ramp_start_dc.ToString();
                    String buf_ramp_i_dc_end = "Ramp_I_DC_End=" + ramp_end_dc.ToString();
                    String buf_ramp_i_time1 = "Ramp_I_Time1=" + ramp_time1.ToString();
                    String buf_ramp_i_time2 = "Ramp_I_Time2=" + ramp_time2.ToString();
                    buf_ramp_u_dc_start = buf_ramp_u_dc_start.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_ramp_u_dc_end = buf_ramp_u_dc_end.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_ramp_u_time1 = buf_ramp_u_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_ramp_u_time2 = buf_ramp_u_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_ramp_i_dc_start = buf_ramp_i_dc_start.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_ramp_i_dc_end = buf_ramp_i_dc_end.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_ramp_i_time1 = buf_ramp_i_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_ramp_i_time2 = buf_ramp_i_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_ramp_tag);
                    tw.WriteLine(buf_ramp_mode_u);
                    tw.WriteLine(buf_ramp_u_dc_start);
                    tw.WriteLine(buf_ramp_u_dc_end);
                    tw.WriteLine(buf_ramp_u_time1);
                    tw.WriteLine(buf_ramp_u_time2);
                    tw.WriteLine(buf_ramp_i_dc_start);
                    tw.WriteLine(buf_ramp_i_dc_end);
                    tw.WriteLine(buf_ramp_i_time1);
                    tw.WriteLine(buf_ramp_i_time2);
                    tw.WriteLine("");
                    #endregion

                    #region [XYTable]
                    // [XYtable] stores a single mode flag and the table file path.
                    String buf_xy_tag = "[XYtable]";
                    // The single key XYtable_Mode_U is filled from a different form field
                    // depending on fg_psb_negative_support: fg_xyTable_iu_source_sink with
                    // negative support, fg_xyTable_mode_ui without it. A file therefore carries
                    // only one of the two fields, and which one depends on the device type at save
                    // time.
                    if (fg_psb_negative_support)
                    {
                        //EL has one toggle switch for U, I, =, +-. So we need separate this variable
                        if (fg_xyTable_iu_source_sink)
                            buf_repeat_seq = "1";
                        else
                            buf_repeat_seq = "0";
                    }
                    else
                    {
                        if (fg_xyTable_mode_ui)
                            buf_repeat_seq = "1";
                        else
                            buf_repeat_seq = "0";
                    }

                    String buf_xy_mode_u = "XYtable_Mode_U=" + buf_repeat_seq;
                    // The XY table path is written unchanged.
                    String buf_xy_file_name = "XYtable_File_Path=" + fg_xyTable_file_name;

                    tw.WriteLine(buf_xy_tag);
                    tw.WriteLine(buf_xy_mode_u);
                    tw.WriteLine(buf_xy_file_name);
                    tw.WriteLine("");
                    #endregion

                    #region [PV Table]
                    // [PVtable] stores open-circuit voltage, short-circuit current, the maximum
                    // power point, irradiance and a table file path.
                    String buf_pvtable_tag = "[PVtable]";
                    String buf_pvtable_uoc = "UOC=" + PvTableSeqSetupStruct.uoc.ToString();
                    String buf_pvtable_isc = "ISC=" + PvTableSeqSetupStruct.isc.ToString();
                    String buf_pvtable_umpp = "UMPP=" + PvTableSeqSetupStruct.umpp.ToString();
                    String buf_pvtable_impp = "IMPP=" + PvTableSeqSetupStruct.impp.ToString();
                    // Irradiance is not passed to Replace. UOC, ISC, UMPP and IMPP pass through
                    // it.
                    String buf_pvtable_irradiance = "Irradiance=" + PvTableSeqSetupStruct.irradiance.ToString();
                    String buf_pvtable_file_name = "PVtable_File_Path=" + fg_pvTable_file_name;
                    buf_pvtable_uoc = buf_pvtable_uoc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_pvtable_isc = buf_pvtable_isc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_pvtable_umpp = buf_pvtable_umpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_pvtable_impp = buf_pvtable_impp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_pvtable_tag);
                    tw.WriteLine(buf_pvtable_uoc);
                    tw.WriteLine(buf_pvtable_isc);
                    tw.WriteLine(buf_pvtable_umpp);
                    tw.WriteLine(buf_pvtable_impp);
                    tw.WriteLine(buf_pvtable_irradiance);
                    tw.WriteLine(buf_pvtable_file_name);
                    tw.WriteLine("");
                    #endregion

                    #region [Sandia]
                    // [Sandia] holds the model's electrical parameters, fill factor and beta, the
                    // operating and reference irradiance and temperature, the use-Ff flag and a
                    // CSV path.
                    String buf_sandia_tag = "[Sandia]";
                    String buf_sandia_umpp = "Umpp=" + fg_sandia_struct.umpp.ToString();
                    String buf_sandia_impp = "Impp=" + fg_sandia_struct.impp.ToString();
                    String buf_sandia_uoc = "Uoc=" + fg_sandia_struct.uoc.ToString();
                    String buf_sandia_isc = "Isc=" + fg_sandia_struct.isc.ToString();
                    String buf_sandia_ff = "Ff=" + fg_sandia_struct.ff.ToString();
                    String buf_sandia_beta = "Beta=" + fg_sandia_struct.beta.ToString();
                    // Irradiance, temperature and their two reference values are written as
                    // formatted. Umpp, Impp, Uoc, Isc, Ff and Beta pass through the separator
                    // swap.
                    String buf_sandia_irradiance = "Irradiance=" + fg_sandia_struct.irradiance.ToString();
                    String buf_sandia_temperature = "Temperature=" + fg_sandia_struct.temperature.ToString();
                    String buf_sandia_irradiance_ref = "Irradiance_Ref=" + fg_sandia_struct.irradiance_ref.ToString();
                    String buf_sandia_temperature_ref = "Temperature_Ref=" + fg_sandia_struct.temperature_ref.ToString();
                    String buf_sandia_use_ff = "";
                    if (fg_sandia_struct.use_ff)
                        buf_sandia_use_ff = "1";
                    else
                        buf_sandia_use_ff = "0";
                    buf_sandia_use_ff = "Use_Ff=" + buf_sandia_use_ff;
                    String buf_sandia_enable_adv = "";
                    if (fg_sandia_struct.enable_advanced)
                        buf_sandia_enable_adv = "1";
                    else
                        buf_sandia_enable_adv = "0";
                    buf_sandia_enable_adv = "Enable_Advanced=" + buf_sandia_enable_adv;
                    String buf_sandia_csv_name = "Sandia_File_Path=" + fg_sandia_user_save_csv_file_name;
                    buf_sandia_umpp = buf_sandia_umpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sandia_impp = buf_sandia_impp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sandia_uoc = buf_sandia_uoc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sandia_isc = buf_sandia_isc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sandia_ff = buf_sandia_ff.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_sandia_beta = buf_sandia_beta.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // Sandia lines go out as the six electrical values, the irradiance and
                    // temperature with their references, the Use_Ff flag and the CSV path.
                    tw.WriteLine(buf_sandia_tag);
                    tw.WriteLine(buf_sandia_umpp);
                    tw.WriteLine(buf_sandia_impp);
                    tw.WriteLine(buf_sandia_uoc);
                    tw.WriteLine(buf_sandia_isc);
                    tw.WriteLine(buf_sandia_ff);
                    tw.WriteLine(buf_sandia_beta);
                    tw.WriteLine(buf_sandia_irradiance);
                    tw.WriteLine(buf_sandia_temperature);
                    tw.WriteLine(buf_sandia_irradiance_ref);
                    tw.WriteLine(buf_sandia_temperature_ref);
                    tw.WriteLine(buf_sandia_use_ff);
                    tw.WriteLine(buf_sandia_csv_name);
                    tw.WriteLine("");
                    #endregion

                    #region [FCTable]
                    // [FCtable] stores UOC, ISC, two further voltage/current points (U2/I2 and
                    // U3/I3) and a table file path.
                    String buf_fc_tag = "[FCtable]";
                    String buf_fc_uoc = "UOC=" + FcTableSeqSetupStruct.uoc.ToString();
                    String buf_fc_isc = "ISC=" + FcTableSeqSetupStruct.isc.ToString();
                    String buf_fc_u2 = "U2=" + FcTableSeqSetupStruct.u2.ToString();
                    String buf_fc_i2 = "I2=" + FcTableSeqSetupStruct.i2.ToString();
                    String buf_fc_u3 = "U3=" + FcTableSeqSetupStruct.u3.ToString();
                    String buf_fc_i3 = "I3=" + FcTableSeqSetupStruct.i3.ToString();
                    String buf_fc_file_name = "FCtable_File_Path=" + fg_fcTable_file_name;
                    buf_fc_uoc = buf_fc_uoc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_fc_isc = buf_fc_isc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_fc_u2 = buf_fc_u2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_fc_i2 = buf_fc_i2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_fc_u3 = buf_fc_u3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_fc_i3 = buf_fc_i3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // The write order differs from the build order: UOC first, then U2, I2, U3 and
                    // I3, and ISC last before the file path.
                    tw.WriteLine(buf_fc_tag);
                    tw.WriteLine(buf_fc_uoc);
                    tw.WriteLine(buf_fc_u2);
                    tw.WriteLine(buf_fc_i2);
                    tw.WriteLine(buf_fc_u3);
                    tw.WriteLine(buf_fc_i3);
                    tw.WriteLine(buf_fc_isc);
                    tw.WriteLine(buf_fc_file_name);
                    tw.WriteLine("");
                    #endregion

                    #region [BatteryStatic]
                    // [BatteryStatic] holds a constant-current discharge with an optional
                    // constant-resistance mode, a power limit, an end voltage and optional Ah and
                    // time limits.
                    String buf_bat_s_tag = "[BatteryStatic]";
                    String buf_bat_s_current = "Discharge_Current=" + fg_bat_static_discharge_struct.current.ToString();
                    String buf_bat_s_power_limit = "Power_Limit=" + fg_bat_static_discharge_struct.power_limit.ToString();
                    String buf_bat_s_enable_cr = "";
                    if (fg_bat_static_discharge_struct.enable_cr)
                        buf_bat_s_enable_cr = "1";
                    else
                        buf_bat_s_enable_cr = "0";
                    buf_bat_s_enable_cr = "CR_Enable=" + buf_bat_s_enable_cr;
                    String buf_bat_s_resistance = "Discharge_Resistance=" + fg_bat_static_discharge_struct.resistance.ToString();
                    String buf_bat_s_enable_log = "";
                    if (fg_bat_static_discharge_struct.enable_log)
                        buf_bat_s_enable_log = "1";
                    else
                        buf_bat_s_enable_log = "0";
                    buf_bat_s_enable_log = "Logging_Enable=" + buf_bat_s_enable_log;
                    String buf_bat_s_end_voltage = "U-DV=" + fg_bat_static_discharge_struct.end_voltage.ToString();
                    String buf_bat_s_enable_ah = "";
                    if (fg_bat_static_discharge_struct.enable_ah_limit)
                        buf_bat_s_enable_ah = "1";
                    else
                        buf_bat_s_enable_ah = "0";
                    buf_bat_s_enable_ah = "Ah_Limit_Enable=" + buf_bat_s_enable_ah;
                    String buf_bat_s_capacity = "Discharge_Capacity=" + fg_bat_static_discharge_struct.capacity.ToString();
                    String buf_bat_s_enable_time = "";
                    if (fg_bat_static_discharge_struct.enable_time_limit)
                        buf_bat_s_enable_time = "1";
                    else
                        buf_bat_s_enable_time = "0";
                    buf_bat_s_enable_time = "Time_Limit_Enable=" + buf_bat_s_enable_time;
                    // The time limit is stored as separate hour, minute and second fields, each
                    // written as formatted.
                    String buf_bat_s_hour = "Time_Limit_Hour=" + fg_bat_static_discharge_struct.hour.ToString();
                    String buf_bat_s_minute = "Time_Limit_Min=" + fg_bat_static_discharge_struct.minute.ToString();
                    String buf_bat_s_second = "Time_Limit_Sec=" + fg_bat_static_discharge_struct.second.ToString();
                    // Only U-DV passes through the separator swap in this section. Current, power
                    // limit, resistance and capacity are written as ToString produced them.
                    buf_bat_s_end_voltage = buf_bat_s_end_voltage.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // Written as current, power limit, CR flag, resistance, logging flag, end
                    // voltage, Ah flag, capacity, time flag and the three time fields.
                    tw.WriteLine(buf_bat_s_tag);
                    tw.WriteLine(buf_bat_s_current);
                    tw.WriteLine(buf_bat_s_power_limit);
                    tw.WriteLine(buf_bat_s_enable_cr);
                    tw.WriteLine(buf_bat_s_resistance);
                    tw.WriteLine(buf_bat_s_enable_log);
                    tw.WriteLine(buf_bat_s_end_voltage);
                    tw.WriteLine(buf_bat_s_enable_ah);
                    tw.WriteLine(buf_bat_s_capacity);
                    tw.WriteLine(buf_bat_s_enable_time);
                    tw.WriteLine(buf_bat_s_hour);
                    tw.WriteLine(buf_bat_s_minute);
                    tw.WriteLine(buf_bat_s_second);
                    tw.WriteLine("");
                    #endregion

                    #region [BatteryDynamic]
                    // [BatteryDynamic] alternates two discharge currents, each held for its own
                    // time, with a power limit, an end voltage and optional limits.
                    String buf_bat_d_tag = "[BatteryDynamic]";
                    String buf_bat_d_current1 = "Discharge_Current1=" + fg_bat_dynamic_discharge_struct.current1.ToString();
                    String buf_bat_d_current2 = "Discharge_Current2=" + fg_bat_dynamic_discharge_struct.current2.ToString();
                    String buf_bat_d_power_limit = "Power_Limit=" + fg_bat_dynamic_discharge_struct.power_limit.ToString();
                    String buf_bat_d_time1 = "Time1=" + fg_bat_dynamic_discharge_struct.time1.ToString();
                    String buf_bat_d_time2 = "Time2=" + fg_bat_dynamic_discharge_struct.time2.ToString();
                    String buf_bat_d_enable_log = "";
                    if (fg_bat_dynamic_discharge_struct.enable_log)
                        buf_bat_d_enable_log = "1";
                    else
                        buf_bat_d_enable_log = "0";
                    buf_bat_d_enable_log = "Logging_Enable=" + buf_bat_d_enable_log;
                    String buf_bat_d_end_voltage = "U-DV=" + fg_bat_dynamic_discharge_struct.end_voltage.ToString();
                    String buf_bat_d_enable_ah = "";
                    if (fg_bat_dynamic_discharge_struct.enable_ah_limit)
                        buf_bat_d_enable_ah = "1";
                    else
                        buf_bat_d_enable_ah = "0";
                    buf_bat_d_enable_ah = "Ah_Limit_Enable=" + buf_bat_d_enable_ah;
                    String buf_bat_d_capacity = "Discharge_Capacity=" + fg_bat_dynamic_discharge_struct.capacity.ToString();
                    String buf_bat_d_enable_time = "";
                    if (fg_bat_dynamic_discharge_struct.enable_time_limit)
                        buf_bat_d_enable_time = "1";
                    else
                        buf_bat_d_enable_time = "0";
                    buf_bat_d_enable_time = "Time_Limit_Enable=" + buf_bat_d_enable_time;
                    String buf_bat_d_hour = "Time_Limit_Hour=" + fg_bat_dynamic_discharge_struct.hour.ToString();
                    String buf_bat_d_minute = "Time_Limit_Min=" + fg_bat_dynamic_discharge_struct.minute.ToString();
                    String buf_bat_d_second = "Time_Limit_Sec=" + fg_bat_dynamic_discharge_struct.second.ToString();
                    // Both currents, the power limit, both times and the end voltage get the
                    // separator swap. Capacity and the time-limit fields do not.
                    buf_bat_d_current1 = buf_bat_d_current1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_d_current2 = buf_bat_d_current2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_d_power_limit = buf_bat_d_power_limit.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_d_time1 = buf_bat_d_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_d_time2 = buf_bat_d_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_d_end_voltage = buf_bat_d_end_voltage.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_bat_d_tag);
                    tw.WriteLine(buf_bat_d_current1);
                    tw.WriteLine(buf_bat_d_current2);
                    tw.WriteLine(buf_bat_d_power_limit);
                    tw.WriteLine(buf_bat_d_time1);
                    tw.WriteLine(buf_bat_d_time2);
                    tw.WriteLine(buf_bat_d_enable_log);
                    tw.WriteLine(buf_bat_d_end_voltage);
                    tw.WriteLine(buf_bat_d_enable_ah);
                    tw.WriteLine(buf_bat_d_capacity);
                    tw.WriteLine(buf_bat_d_enable_time);
                    tw.WriteLine(buf_bat_d_hour);
                    tw.WriteLine(buf_bat_d_minute);
                    tw.WriteLine(buf_bat_d_second);
                    tw.WriteLine("");
                    #endregion

                    #region [BatteryStaticCharge]
                    // [BatteryStaticCharge] writes charge voltage, current and end current with
                    // the swap. The logging, Ah-limit and time-limit flags follow, with capacity
                    // and the hour/minute/second limit written as formatted.
                    String buf_bat_sc_tag = "[BatteryStaticCharge]";
                    String buf_bat_sc_voltage = "Charge_Voltage=" + fg_bat_static_charge_struct.voltage.ToString();
                    String buf_bat_sc_current = "Charge_Current=" + fg_bat_static_charge_struct.current.ToString();
                    String buf_bat_sc_end_current = "Charge_End_Current=" + fg_bat_static_charge_struct.end_current.ToString();
                    String buf_bat_sc_enable_log = "";
                    if (fg_bat_static_charge_struct.enable_log)
                        buf_bat_sc_enable_log = "1";
                    else
                        buf_bat_sc_enable_log = "0";
                    buf_bat_sc_enable_log = "Logging_Enable=" + buf_bat_sc_enable_log;
                    String buf_bat_sc_enable_ah = "";
                    if (fg_bat_static_charge_struct.enable_ah_limit)
                        buf_bat_sc_enable_ah = "1";
                    else
                        buf_bat_sc_enable_ah = "0";
                    buf_bat_sc_enable_ah = "Ah_Limit_Enable=" + buf_bat_sc_enable_ah;
                    String buf_bat_sc_capacity = "Charge_Capacity=" + fg_bat_static_charge_struct.capacity.ToString();
                    String buf_bat_sc_enable_time = "";
                    if (fg_bat_static_charge_struct.enable_time_limit)
                        buf_bat_sc_enable_time = "1";
                    else
                        buf_bat_sc_enable_time = "0";
                    buf_bat_sc_enable_time = "Time_Limit_Enable=" + buf_bat_sc_enable_time;
                    String buf_bat_sc_hour = "Time_Limit_Hour=" + fg_bat_static_charge_struct.hour.ToString();
                    String buf_bat_sc_minute = "Time_Limit_Min=" + fg_bat_static_charge_struct.minute.ToString();
                    String buf_bat_sc_second = "Time_Limit_Sec=" + fg_bat_static_charge_struct.second.ToString();
                    buf_bat_sc_voltage = buf_bat_sc_voltage.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_sc_current = buf_bat_sc_current.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_sc_end_current = buf_bat_sc_end_current.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    tw.WriteLine(buf_bat_sc_tag);
                    tw.WriteLine(buf_bat_sc_voltage);
                    tw.WriteLine(buf_bat_sc_current);
                    tw.WriteLine(buf_bat_sc_end_current);
                    tw.WriteLine(buf_bat_sc_enable_log);
                    tw.WriteLine(buf_bat_sc_enable_ah);
                    tw.WriteLine(buf_bat_sc_capacity);
                    tw.WriteLine(buf_bat_sc_enable_time);
                    tw.WriteLine(buf_bat_sc_hour);
                    tw.WriteLine(buf_bat_sc_minute);
                    tw.WriteLine(buf_bat_sc_second);
                    tw.WriteLine("");
                    #endregion

                    #region [BatteryDynamicTest]
                    // [BatteryDynamicTest] stores a charge phase (end current, voltage, current,
                    // time), a discharge phase (end voltage, current, time), a cycle count, two
                    // rest times and the run options.
                    String buf_bat_dd_tag = "[BatteryDynamicTest]";
                    String buf_bat_dd_end_current = "Charge_End_Current=" + fg_bat_dynamic_test_struct.charge_end_current.ToString();
                    String buf_bat_dd_voltage = "Charge_Voltage=" + fg_bat_dynamic_test_struct.charge_voltage.ToString();
                    String buf_bat_dd_current = "Charge_Current=" + fg_bat_dynamic_test_struct.charge_current.ToString();
                    // The keys Charge_Time1 and Discharge_Time2 are filled from charge_time and
                    // discharge_time, so the numbers in the key names mark the phase, not an array
                    // index.
                    String buf_bat_dd_time1 = "Charge_Time1=" + fg_bat_dynamic_test_struct.charge_time.ToString();
                    String buf_bat_dd_end_voltage = "Discharge_End_Voltage=" + fg_bat_dynamic_test_struct.discharge_end_voltage.ToString();
                    String buf_bat_dd_discharge_current = "Discharge_Current=" + fg_bat_dynamic_test_struct.discharge_current.ToString();
                    String buf_bat_dd_time2 = "Discharge_Time2=" + fg_bat_dynamic_test_struct.discharge_time.ToString();
                    // The cycle count, capacity, the time-limit fields and the two power values
                    // are written as formatted. The other numeric lines in this section get the
                    // separator swap below.
                    String buf_bat_dd_cycles = "Test_Cycles=" + fg_bat_dynamic_test_struct.cycles.ToString();
                    String buf_bat_dd_rest1 = "Rest_Time1=" + fg_bat_dynamic_test_struct.rest_time1.ToString();
                    String buf_bat_dd_rest2 = "Rest_Time2=" + fg_bat_dynamic_test_struct.rest_time2.ToString();
                    String buf_bat_dd_start_charge = "";
                    if (fg_bat_dynamic_test_struct.start_with_charge)
                        buf_bat_dd_start_charge = "1";
                    else
                        buf_bat_dd_start_charge = "0";
                    buf_bat_dd_start_charge = "Start_With_Charge=" + buf_bat_dd_start_charge;
                    String buf_bat_dd_enable_log = "";
                    if (fg_bat_dynamic_test_struct.enable_log)
                        buf_bat_dd_enable_log = "1";
                    else
                        buf_bat_dd_enable_log = "0";
                    buf_bat_dd_enable_log = "Logging_Enable=" + buf_bat_dd_enable_log;
                    String buf_bat_dd_enable_ah = "";
                    if (fg_bat_dynamic_test_struct.enable_ah_limit)
                        buf_bat_dd_enable_ah = "1";
                    else
                        buf_bat_dd_enable_ah = "0";
                    buf_bat_dd_enable_ah = "Ah_Limit_Enable=" + buf_bat_dd_enable_ah;
                    String buf_bat_dd_capacity = "Capacity=" + fg_bat_dynamic_test_struct.capacity.ToString();
                    String buf_bat_dd_enable_time = "";
                    if (fg_bat_dynamic_test_struct.enable_time_limit)
                        buf_bat_dd_enable_time = "1";
                    else
                        buf_bat_dd_enable_time = "0";
                    buf_bat_dd_enable_time = "Time_Limit_Enable=" + buf_bat_dd_enable_time;
                    String buf_bat_dd_hour = "Time_Limit_Hour=" + fg_bat_dynamic_test_struct.hour.ToString();
                    String buf_bat_dd_minute = "Time_Limit_Min=" + fg_bat_dynamic_test_struct.minute.ToString();
                    String buf_bat_dd_second = "Time_Limit_Sec=" + fg_bat_dynamic_test_struct.second.ToString();
                    String buf_bat_dd_enable_ch_cp = "";
                    if (fg_bat_dynamic_test_struct.charge_enable_cp)
                        buf_bat_dd_enable_ch_cp = "1";
                    else
                        buf_bat_dd_enable_ch_cp = "0";
                    buf_bat_dd_enable_ch_cp = "CHARGE_CP_Enable=" + buf_bat_dd_enable_ch_cp;
                    String buf_bat_dd_enable_dch_cp = "";
                    if (fg_bat_dynamic_test_struct.discharge_enable_cp)
                        buf_bat_dd_enable_dch_cp = "1";
                    else
                        buf_bat_dd_enable_dch_cp = "0";
                    buf_bat_dd_enable_dch_cp = "DISCHARGE_CP_Enable=" + buf_bat_dd_enable_dch_cp;
                    // The charge and discharge power values go with the two CP enable flags and
                    // are written right after their flags.
                    String buf_bat_dd_power_ch = "CHARGE_Power=" + fg_bat_dynamic_test_struct.charge_power.ToString();
                    String buf_bat_dd_power_dch = "DISCHARGE_Power=" + fg_bat_dynamic_test_struct.discharge_power.ToString();
                    buf_bat_dd_end_current = buf_bat_dd_end_current.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_dd_voltage = buf_bat_dd_voltage.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_dd_current = buf_bat_dd_current.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_dd_time1 = buf_bat_dd_time1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_dd_end_voltage = buf_bat_dd_end_voltage.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_dd_discharge_current = buf_bat_dd_discharge_current.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_dd_time2 = buf_bat_dd_time2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_dd_rest1 = buf_bat_dd_rest1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_bat_dd_rest2 = buf_bat_dd_rest2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // Each CP enable flag is written directly before its power value, so the last
                    // four lines of the section pair up as flag/power for charge and then for
                    // discharge.
                    tw.WriteLine(buf_bat_dd_tag);
                    tw.WriteLine(buf_bat_dd_end_current);
                    tw.WriteLine(buf_bat_dd_voltage);
                    tw.WriteLine(buf_bat_dd_current);
                    tw.WriteLine(buf_bat_dd_time1);
                    tw.WriteLine(buf_bat_dd_end_voltage);
                    tw.WriteLine(buf_bat_dd_discharge_current);
                    tw.WriteLine(buf_bat_dd_time2);
                    tw.WriteLine(buf_bat_dd_cycles);
                    tw.WriteLine(buf_bat_dd_rest1);
                    tw.WriteLine(buf_bat_dd_rest2);
                    tw.WriteLine(buf_bat_dd_start_charge);
                    tw.WriteLine(buf_bat_dd_enable_log);
                    tw.WriteLine(buf_bat_dd_enable_ah);
                    tw.WriteLine(buf_bat_dd_capacity);
                    tw.WriteLine(buf_bat_dd_enable_time);
                    tw.WriteLine(buf_bat_dd_hour);
                    tw.WriteLine(buf_bat_dd_minute);
                    tw.WriteLine(buf_bat_dd_second);
                    tw.WriteLine(buf_bat_dd_enable_ch_cp);
                    tw.WriteLine(buf_bat_dd_power_ch);
                    tw.WriteLine(buf_bat_dd_enable_dch_cp);
                    tw.WriteLine(buf_bat_dd_power_dch);
                    tw.WriteLine("");
                    #endregion

                    #region [Sequence]
                    // [Sequence] reads its cycles and its start and end sequence numbers from
                    // element 0 of arraySequenceSeqSetupStruct, which has no _temp counterpart
                    // here, and adds the sequence file path.
                    String buf_seq_tag = "[Sequence]";
                    String buf_seq_cycles = "Sequence_Cycles=" + arraySequenceSeqSetupStruct[0].cycles.ToString();
                    String buf_seq_start_seq = "Sequence_Start_Seq=" + arraySequenceSeqSetupStruct[0].start_sequence_num.ToString();
                    String buf_seq_end_seq = "Sequence_End_Seq=" + arraySequenceSeqSetupStruct[0].end_sequence_num.ToString();
                    String buf_seq_file_name = "Sequence_File_Path=" + fg_sequence_file_name;

                    tw.WriteLine(buf_seq_tag);
                    tw.WriteLine(buf_seq_cycles);
                    tw.WriteLine(buf_seq_start_seq);
                    tw.WriteLine(buf_seq_end_seq);
                    tw.WriteLine(buf_seq_file_name);
                    tw.WriteLine("");
                    #endregion

                    #region [MPPT]
                    // [MPPT] holds four tracking parameter sets and a shared options block.
                    String buf_mppt_tag = "[MPPT]";

                    // The four parameter sets differ in their keys. MPPT1 has Uoc, Isc and
                    // interval. MPPT2 adds delta P. MPPT3 adds Umpp and Pmpp. MPPT4 uses interval,
                    // start, end, repetition and two file paths.
                    String buf_mppt1_uoc = "Mppt1_Uoc=" + fg_mppt1_struct.uoc.ToString();
                    String buf_mppt1_isc = "Mppt1_Isc=" + fg_mppt1_struct.isc.ToString();
                    String buf_mppt1_interval = "Mppt1_Interval=" + fg_mppt1_struct.interval.ToString();

                    String buf_mppt2_uoc = "Mppt2_Uoc=" + fg_mppt2_struct.uoc.ToString();
                    String buf_mppt2_isc = "Mppt2_Isc=" + fg_mppt2_struct.isc.ToString();
                    String buf_mppt2_interval = "Mppt2_Interval=" + fg_mppt2_struct.interval.ToString();
                    String buf_mppt2_delta_p = "Mppt2_Delta_P=" + fg_mppt2_struct.delta_p.ToString();

                    String buf_mppt3_uoc = "Mppt3_Uoc=" + fg_mppt3_struct.uoc.ToString();
                    String buf_mppt3_umpp = "Mppt3_Umpp=" + fg_mppt3_struct.umpp.ToString();
                    String buf_mppt3_pmpp = "Mppt3_Pmpp=" + fg_mppt3_struct.pmpp.ToString();
                    String buf_mppt3_isc = "Mppt3_Isc=" + fg_mppt3_struct.isc.ToString();
                    String buf_mppt3_interval = "Mppt3_Interval=" + fg_mppt3_struct.interval.ToString();
                    String buf_mppt3_delta_p = "Mppt3_Delta_P=" + fg_mppt3_struct.delta_p.ToString();

                    String buf_mppt4_interval = "Mppt4_Interval=" + fg_mppt4_struct.interval.ToString();
                    String buf_mppt4_start = "Mppt4_Start=" + fg_mppt4_struct.start.ToString();
                    String buf_mppt4_end = "Mppt4_End=" + fg_mppt4_struct.end.ToString();
                    String buf_mppt4_repetition = "Mppt4_Repetition=" + fg_mppt4_struct.repeat.ToString();
                    String buf_mppt4_result_file = "Mppt4_Result_File_Path=" + fg_mppt4_user_curve_result_file_name;
                    String buf_mppt4_voltage_file = "Mppt4_Voltage_Value_File_Path=" + fg_mppt4_user_curve_voltage_value_file_name;

                    // The options include flow control, disabling the MPPT4 log, auto-saving MPPT4
                    // results, the two step modes with a period, a result folder, a delay before
                    // logging, and a pause/resume window given in minutes.
                    String buf_mppt_options_flow_enable = "";
                    if (fg_mppt_options_struct.flow_control)
                        buf_mppt_options_flow_enable = "1";
                    else
                        buf_mppt_options_flow_enable = "0";
                    buf_mppt_options_flow_enable = "Options_Enable_Flow=" + buf_mppt_options_flow_enable;
                    String buf_mppt_options_disable_log = "";
                    if (fg_mppt_options_struct.disable_log_mpp4)
                        buf_mppt_options_disable_log = "1";
                    else
                        buf_mppt_options_disable_log = "0";
                    buf_mppt_options_disable_log = "Options_Disable_Log=" + buf_mppt_options_disable_log;
                    String buf_mppt_options_auto_save = "";
                    if (fg_mppt_options_struct.mpp4_auto_save)
                        buf_mppt_options_auto_save = "1";
                    else
                        buf_mppt_options_auto_save = "0";
                    buf_mppt_options_auto_save = "Options_Save_Mppt4=" + buf_mppt_options_auto_save;
                    String buf_mppt_option_mode1 = "Options_Mode_1=" + fg_mppt_options_struct.step1.ToString();
                    String buf_mppt_option_mode2 = "Options_Mode_2=" + fg_mppt_options_struct.step2.ToString();
                    String buf_mppt_options_mode1_period = "Options_Mode_1_Period_Minute=" + fg_mppt_options_struct.step1_period.ToString();
                    // The MPPT4 result folder is written unchanged.
                    String buf_mppt_options_mpp4_path = "Options_Mppt4_Result_Path=" + fg_mppt_options_struct.mpp4_result_folder;
                    String buf_mppt_options_delay_before_log = "Options_Delay_Before_Log=" + fg_mppt_options_struct.delay_before_log.ToString();
                    String buf_mppt_options_pause_flow = "";
                    if (fg_mppt_options_struct.pause_flow_control)
                        buf_mppt_options_pause_flow = "1";
                    else
                        buf_mppt_options_pause_flow = "0";
                    buf_mppt_options_pause_flow = "Options_Enable_Night_Shift=" + buf_mppt_options_pause_flow;
                    // The resume and pause times are stored as minute values under keys ending in
                    // _Minute, and are written as formatted.
                    String buf_mppt_options_resume_at = "Options_Resume_At_Minute=" + fg_mppt_options_struct.resume_at.ToString();
                    String buf_mppt_options_pause_at = "Options_Pause_At_Minute=" + fg_mppt_options_struct.pause_at.ToString();
                    // Only the Uoc and Isc of MPPT1 and MPPT2, MPPT2's delta P, and MPPT3's Uoc,
                    // Umpp, Pmpp and Isc pass through the swap. Intervals, MPPT3's delta P, the
                    // MPPT4 values and the option numbers are written as formatted.
                    buf_mppt1_uoc = buf_mppt1_uoc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_mppt1_isc = buf_mppt1_isc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_mppt2_uoc = buf_mppt2_uoc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_mppt2_isc = buf_mppt2_isc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_mppt3_uoc = buf_mppt3_uoc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_mppt3_umpp = buf_mppt3_umpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_mppt3_pmpp = buf_mppt3_pmpp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_mppt3_isc = buf_mppt3_isc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    buf_mppt2_delta_p = buf_mppt2_delta_p.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // In the options block, Options_Enable_Night_Shift is written before
                    // Options_Mode_1_Period_Minute, so the write order differs from the build
                    // order.
                    tw.WriteLine(buf_mppt_tag);
                    tw.WriteLine(buf_mppt1_uoc);
                    tw.WriteLine(buf_mppt1_isc);
                    tw.WriteLine(buf_mppt1_interval);
                    tw.WriteLine(buf_mppt2_uoc);
                    tw.WriteLine(buf_mppt2_isc);
                    tw.WriteLine(buf_mppt2_interval);
                    tw.WriteLine(buf_mppt2_delta_p);
                    tw.WriteLine(buf_mppt3_uoc);
                    tw.WriteLine(buf_mppt3_umpp);
                    tw.WriteLine(buf_mppt3_pmpp);
                    tw.WriteLine(buf_mppt3_isc);
                    tw.WriteLine(buf_mppt3_interval);
                    tw.WriteLine(buf_mppt3_delta_p);
                    tw.WriteLine(buf_mppt4_interval);
                    tw.WriteLine(buf_mppt4_start);
                    tw.WriteLine(buf_mppt4_end);
                    tw.WriteLine(buf_mppt4_repetition);
                    tw.WriteLine(buf_mppt4_result_file);
                    tw.WriteLine(buf_mppt4_voltage_file);
                    tw.WriteLine(buf_mppt_options_flow_enable);
                    tw.WriteLine(buf_mppt_options_disable_log);
                    tw.WriteLine(buf_mppt_options_auto_save);
                    tw.WriteLine(buf_mppt_option_mode1);
                    tw.WriteLine(buf_mppt_option_mode2);
                    tw.WriteLine(buf_mppt_options_mpp4_path);
                    tw.WriteLine(buf_mppt_options_delay_before_log);
                    tw.WriteLine(buf_mppt_options_pause_flow);
                    tw.WriteLine(buf_mppt_options_mode1_period);
                    tw.WriteLine(buf_mppt_options_resume_at);
                    tw.WriteLine(buf_mppt_options_pause_at);
                    tw.WriteLine("");
                    #endregion

                    #region + Automotive
                    // [Automotive] stores mode, test, voltage range, sequence number, cycles,
                    // start and end sequence numbers and a file path.
                    String buf_auto_tag = "[Automotive]";
                    // All seven automotive values come from arrayAutoSetupStruct_U[0] and are
                    // written as formatted, without separator handling.
                    String buf_auto_mode = "Automotive_Mode=" + arrayAutoSetupStruct_U[0].auto_mode.ToString();
                    String buf_auto_test = "Automotive_Test=" + arrayAutoSetupStruct_U[0].auto_test.ToString();
                    String buf_auto_v_range = "Automotive_V_Range=" + arrayAutoSetupStruct_U[0].auto_v_range.ToString();
                    String buf_auto_sequence_num = "Automotive_Sequence_Number=" + arrayAutoSetupStruct_U[0].sequence_number.ToString();
                    String buf_auto_cycles = "Automotive_CYCLES=" + arrayAutoSetupStruct_U[0].cycles.ToString();
                    String buf_auto_start_seq = "Automotive_Start_Seq=" + arrayAutoSetupStruct_U[0].start_sequence_num.ToString();
                    String buf_auto_end_seq = "Automotive_End_Seq=" + arrayAutoSetupStruct_U[0].end_sequence_num.ToString();
                    String buf_auto_file_name = "Automotive_File_Path=" + fg_auto_file_name;

                    tw.WriteLine(buf_auto_tag);
                    tw.WriteLine(buf_auto_mode);
                    tw.WriteLine(buf_auto_test);
                    tw.WriteLine(buf_auto_v_range);
                    tw.WriteLine(buf_auto_sequence_num);
                    tw.WriteLine(buf_auto_cycles);
                    tw.WriteLine(buf_auto_start_seq);
                    tw.WriteLine(buf_auto_end_seq);
                    tw.WriteLine(buf_auto_file_name);
                    tw.WriteLine("");
                    #endregion

                    // Close flushes the writer and releases the file here. The Dispose that the
                    // using block calls at its closing brace then finds the writer already closed
                    // and has nothing left to do.
                    tw.Close();
                    #endregion
                }

                // print_count is reused here for the grid's row count, which includes rows that
                // were skipped or never visited by the loop.
                print_count = dataGridView_multi.Rows.Count;
                // The warning GlobalVar.language_multi_disconnected_not_save appears when the grid
                // holds more rows than total_device; with 4 rows and a total of 3, it is shown. It
                // is reached only after a complete write, because an exception jumps past it.
                if (total_device < print_count)
                    MessageBox.Show(GlobalVar.language_multi_disconnected_not_save);
            }
            catch (Exception ex)
            {
                // Any failure while building or writing is shown to the user. A partly written
                // file may remain.
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_write_setting_to_config_file() exception!");
                // Only ex.Message is shown, with nothing saying which section was being written.
                // The Debug.WriteLine above produces output only in builds with DEBUG defined,
                // since Debug methods are conditional on that symbol.
                MessageBox.Show(ex.Message);
                // The method returns void, so a caller cannot tell a failed save from a successful
                // one; the message box is the only report of the failure.
                return;
            }
        }
    }
}
