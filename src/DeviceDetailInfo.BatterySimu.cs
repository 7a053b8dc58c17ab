/*
 * Builds per-device CSV log rows, writes a default sequencing and logging ini file, and runs the
 * battery simulation loop for one DeviceDetailInfo. make_a_logging_record_line reads preset and
 * actual values through GlobalVar, normalizes units, decimal points and status words, and joins
 * them with the configured separator. The battery simulation is a timer-driven state machine:
 * Start_Battery_Simu starts the timer and posts START_TEST, each tick dispatches on the stored
 * state and event pair, and the monitor handler feeds the measured current into
 * battery_simulation_calculate and writes the resulting voltage back to the device. Stop requests,
 * whether from the UI, a reached target SOC or an error, only post an event that the next tick
 * acts on.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        // 紀錄parameters log for CSV檔
        private String make_a_logging_record_line()
        {
            // Accumulates the row field by field into this string. On any exception the catch only
            // logs, so the caller gets whatever was appended before the failure, which may be an
            // empty string.
            String tempString = "";
            try
            {
                // The s* strings are the columns written for a normal device. Suffix 0 holds the
                // preset value and suffix 1 the actual value, as the getters below show.
                String sV0,
                   sV1,
                   sC0,
                   sC1,
                   sP0,
                   sP1,
                   sR0,
                   sR1,
                   sOper,
                   sOutput,
                   sStatus,
                   sError;
                // The psb_* strings are filled and written only when psb_negative is set.
                // Otherwise they stay empty and never reach the row.
                String psb_sV0 = "", psb_sV1 = "",
                        psb_sC0 = "", psb_sC1 = "", psb_sC_sink = "",
                        psb_sP0 = "", psb_sP1 = "", psb_sP_sink = "",
                        psb_sR0 = "", psb_sR1 = "", psb_sR_sink = "";

                // The device is only queried for its operation mode when resistance is supported.
                // The result is cached in _Operation_Mode and later becomes the sOper column.
                if (device_support_struct.resistance)
                {
                    byte[] mobus_msg = null;
                    byte[] mobus_reply_msg = null;
                    mobus_msg = GlobalVar.ArabicNumStrToHexValue("00 01 01 99 00 01 2D C8"); // Get OPERATION_MODE
                    mobus_reply_msg = sendMOBUSCommand(mobus_msg);
                    // A null reply, or a reply whose second byte is above 0x10, counts as a
                    // failure. _Operation_Mode then keeps its previous value.
                    if (null == mobus_reply_msg || mobus_reply_msg[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### make_a_logging_record_line(GET_OPERATION_MODE) error!");
                    }
                    else
                    {
                        /* 伏安法: 0xFF = ON; 0x00 = OFF */
                        if (0xFF == mobus_reply_msg[3]) _Operation_Mode = true;
                        else _Operation_Mode = false;
                    }
                }

                // Read preset value for parameter
                sV0 = GlobalVar.get_preset_voltage_string(this._index) + GlobalVar.language_general_v;
                sV1 = GlobalVar.get_actual_voltage_string(this._index) + GlobalVar.language_general_v;
                sC0 = GlobalVar.get_preset_current_string(this._index) + "A";
                sC1 = GlobalVar.get_actual_current_string(this._index) + "A";
                sP0 = GlobalVar.get_preset_power_string(this._index) + GlobalVar.language_general_w;
                sP1 = GlobalVar.get_actual_power_string(this._index) + GlobalVar.language_general_w;
                sR0 = GlobalVar.get_preset_resistance_string(this._index) + "Ω";
                // Actual resistance stays "N/A" unless the device reports it (resistance_actual).
                sR1 = "N/A";
                if (device_support_struct.resistance_actual)
                    sR1 = GlobalVar.get_actual_resistance_string(this._index) + "Ω";

                // Collapses any value containing INF, such as "INFΩ", to the bare "INF" before any
                // further processing.
                if (sR1.Contains("INF"))
                    sR1 = "INF";

                // In the PSB branch, voltage and the current and power presets use the same
                // getters as the normal branch. Actual current and power come from the psb
                // getters, and sink presets are added. Resistance columns start as "N/A" and are
                // filled only when the resistance flags allow it.
                if (device_support_struct.psb_negative)
                {
                    psb_sV0 = GlobalVar.get_preset_voltage_string(this._index) + GlobalVar.language_general_v;
                    psb_sV1 = GlobalVar.get_actual_voltage_string(this._index) + GlobalVar.language_general_v;

                    psb_sC0 = GlobalVar.get_preset_current_string(this._index) + "A";
                    psb_sC1 = GlobalVar.get_actual_current_psb_string(this._index) + "A";

                    psb_sP0 = GlobalVar.get_preset_power_string(this._index) + GlobalVar.language_general_w;
                    psb_sP1 = GlobalVar.get_actual_power_psb_string(this._index) + GlobalVar.language_general_w;

                    psb_sR0 = "N/A";
                    psb_sR1 = "N/A";

                    psb_sC_sink = GlobalVar.get_preset_current_psb_sink_string(this._index) + "A";
                    psb_sP_sink = GlobalVar.get_preset_power_psb_sink_string(this._index) + GlobalVar.language_general_w;
                    psb_sR_sink = "N/A";

                    if (device_support_struct.resistance)
                        psb_sR0 = GlobalVar.get_preset_resistance_string(this._index) + "Ω"; // IMPT!!

                    if (device_support_struct.resistance)
                        psb_sR_sink = GlobalVar.get_preset_resistance_psb_sink_string(this._index) + "Ω"; // IMPT!!

                    if (device_support_struct.resistance_actual)
                        psb_sR1 = GlobalVar.get_actual_resistance_psb_string(this._index) + "Ω";

                    // If a getter returns N/A text, the unit appended above yields something like
                    // "N/AΩ". This trims it back to plain "N/A".
                    if (psb_sR0.Contains("N/A"))
                        psb_sR0 = "N/A";

                    if (psb_sR1.Contains("N/A"))
                        psb_sR1 = "N/A";

                    if (psb_sR_sink.Contains("N/A"))
                        psb_sR_sink = "N/A";
                }

                // When units are hidden, suffixes are stripped only from the set that will be
                // written (psb or normal). Because this runs before the Ω-to-R step, a hidden-unit
                // row carries no R suffix.
                if (!GlobalVar.config_unit_show)
                {
                    if (device_support_struct.psb_negative)
                    {
                        psb_sV0 = psb_sV0.Replace(GlobalVar.language_general_v, "");
                        psb_sV1 = psb_sV1.Replace(GlobalVar.language_general_v, "");

                        psb_sC0 = psb_sC0.Replace("A", "");
                        psb_sC1 = psb_sC1.Replace("A", "");

                        psb_sP0 = psb_sP0.Replace(GlobalVar.language_general_w, "");
                        psb_sP1 = psb_sP1.Replace(GlobalVar.language_general_w, "");

                        psb_sR0 = psb_sR0.Replace("Ω", "");
                        psb_sR1 = psb_sR1.Replace("Ω", "");

                        psb_sC_sink = psb_sC_sink.Replace("A", "");
                        psb_sP_sink = psb_sP_sink.Replace(GlobalVar.language_general_w, "");
                        psb_sR_sink = psb_sR_sink.Replace("Ω", "");
                    }
                    else
                    {
                        sV0 = sV0.Replace(GlobalVar.language_general_v, "");
                        sV1 = sV1.Replace(GlobalVar.language_general_v, "");

                        sC0 = sC0.Replace("A", "");
                        sC1 = sC1.Replace("A", "");

                        sP0 = sP0.Replace(GlobalVar.language_general_w, "");
                        sP1 = sP1.Replace(GlobalVar.language_general_w, "");

                        sR0 = sR0.Replace("Ω", "");
                        sR1 = sR1.Replace("Ω", "");
                    }
                }

                // Convert wrong decimal point into right decimal point
                if (device_support_struct.psb_negative)
                {
                    // Swaps the decimal separator in every PSB field. For example, if the wrong
                    // point is "," and the right one ".", then "12,50V" becomes "12.50V".
                    psb_sV0 = psb_sV0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    psb_sV1 = psb_sV1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    psb_sC0 = psb_sC0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    psb_sC1 = psb_sC1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    psb_sP0 = psb_sP0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    psb_sP1 = psb_sP1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    psb_sR0 = psb_sR0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    psb_sR1 = psb_sR1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    psb_sC_sink = psb_sC_sink.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    psb_sP_sink = psb_sP_sink.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    psb_sR_sink = psb_sR_sink.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // The Ω sign is replaced by the letter R in the output, so "12.5Ω" becomes
                    // "12.5R".
                    psb_sR0 = psb_sR0.Replace("Ω", "R");
                    psb_sR1 = psb_sR1.Replace("Ω", "R");
                    psb_sR_sink = psb_sR_sink.Replace("Ω", "R");
                   
                    // Normalizes again after the R replacement, so "N/AR" returns to "N/A" and any
                    // value containing INF becomes "INF".
                    if (psb_sR0.Contains("N/A"))
                        psb_sR0 = "N/A";

                    if (psb_sR1.Contains("N/A"))
                        psb_sR1 = "N/A";

                    if (psb_sR_sink.Contains("N/A"))
                        psb_sR_sink = "N/A";

                    if (psb_sR1.Contains("INF"))
                        psb_sR1 = "INF";
                }
                else
                {
                    // Same decimal-point swap as the PSB branch, applied to the eight normal
                    // fields.
                    sV0 = sV0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    sV1 = sV1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    sC0 = sC0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    sC1 = sC1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    sP0 = sP0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    sP1 = sP1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    sR0 = sR0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    sR1 = sR1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
           
                    // Same Ω-to-R replacement and N/A/INF normalization as the PSB branch.
                    sR0 = sR0.Replace("Ω", "R");
                    sR1 = sR1.Replace("Ω", "R");

                    if (sR0.Contains("N/A"))
                        sR0 = "N/A";

                    if (sR1.Contains("N/A"))
                        sR1 = "N/A";

                    if (sR1.Contains("INF"))
                        sR1 = "INF";
                }
                // Read status
                sStatus = GlobalVar.get_device_mode(_index);
                sError = GlobalVar.get_device_error(_index);

                // The localized off, alarm and none words are mapped to fixed English words so the
                // log does not depend on the UI language. Any other value passes through exactly
                // as returned.
                if (GlobalVar.language_general_off == sStatus) sStatus = "Off";
                if (GlobalVar.language_general_alarm == sError) sError = "Alarm";
                if (GlobalVar.language_general_none == sError) sError = "None";

                // The output column comes from the cached _Output field and is not re-read here.
                if (_Output) sOutput = "On"; else sOutput = "Off";

                // The Oper column is "On" or "Off" from _Operation_Mode only when resistance is
                // supported, and "N/A" otherwise.
                if (device_support_struct.resistance)
                {
                    if (_Operation_Mode) sOper = "On"; else sOper = "Off";
                }
                else sOper = "N/A";

                // Make a logging line
                if (device_support_struct.psb_negative)
                {
                    tempString += psb_sV0 + ";";
                    tempString += psb_sV1 + ";";
                    tempString += psb_sC_sink + ";";
                    tempString += psb_sC0 + ";";
                    // Actual current
                    tempString += psb_sC1 + ";";
                    tempString += psb_sP_sink + ";";
                    tempString += psb_sP0 + ";";
                    tempString += psb_sP1 + ";";
                    tempString += psb_sR_sink + ";";
                    tempString += psb_sR0 + ";";
                    tempString += psb_sR1 + ";";
                }
                else
                {
                    tempString += sV0 + ";";
                    tempString += sV1 + ";";
                    tempString += sC0 + ";";
                    tempString += sC1 + ";";
                    tempString += sP0 + ";";
                    tempString += sP1 + ";";
                    tempString += sR0 + ";";
                    tempString += sR1 + ";";
                }

                // Four common columns follow in both branches, each with a trailing separator. The
                // timestamp after them has none unless the serial and header fields are added.
                tempString += sOper + ";";
                tempString += sOutput + ";";
                tempString += sStatus + ";";
                tempString += sError + ";";

                // The timestamp is the elapsed time of stopWatch_logging, formatted with the
                // configured format. It is also stored in device_seqlog_struct.log_time_stamp so
                // the latest stamp can be read elsewhere.
                TimeSpan ts = this.stopWatch_logging.Elapsed;
                String sTimeStamp = GlobalVar.get_log_time_stamp(device_seqlog_struct.log_time_stamp_format, ts);
                device_seqlog_struct.log_time_stamp = sTimeStamp;
                
                tempString += sTimeStamp;

                // 加上裝置SN與設定的header
                if (device_seqlog_struct.log_one_file_for_all)
                {
                    // When all devices share one log file, the serial number and the user header
                    // text are appended so rows from different devices can be told apart.
                    tempString += ";" + this._SerialNumber;
                    tempString += ";" + GlobalVar.get_user_text_for_app_header(_index);
                }

                // The separator swap runs over the whole finished row, including the header text,
                // so any ";" inside that text also becomes ",".
                if (GlobalVar.config_separate_symbol == ",")
                    tempString = tempString.Replace(";", ",");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### make_a_logging_record_line() exception!");
            }
            return tempString;
        }

        // 設定預設 Sequence.ini內容
        public bool create_ini_with_default_setting(String file_path_name)
        {
            // Writes a fresh ini with [Sequencing] and [Logging] sections built from
            // device_seqlog_struct. It returns false if the ini folder cannot be made or the file
            // cannot be written. The sequencing path points to an example CSV, choosing the psb
            // variant by flag.
            String sSequencing_Path;
            if (device_support_struct.psb_negative)
                sSequencing_Path = GlobalVar.USER_PUBLIC_DOC + @"\seqlog\Example_sequence_file_psb.csv";
            else
                sSequencing_Path = GlobalVar.USER_PUBLIC_DOC + @"\seqlog\Example_sequence_file.csv";
            
            String sTitle_Sequence = "[Sequencing]";
            String sSequencing_Path_Line = "Sequencing_Path=" + sSequencing_Path;
            String sFile_Creating_Time_Line = "File_Creating_Time=" + GlobalVar.get_time();
            String sFile_Creating_Date_Line = "File_Creating_Date=" + GlobalVar.get_date();
            // Each boolean is written as "0" or "1". Each line is built as the value first and
            // then prefixed with its key.
            String sSequencing_Repetition_Line = "0"; // On or off
            if (device_seqlog_struct.seq_repeat)
                sSequencing_Repetition_Line = "1";
            sSequencing_Repetition_Line = "Sequencing_Repetition=" + sSequencing_Repetition_Line;
            String sNumber_Of_Repetition = device_seqlog_struct.seq_repeat_number.ToString(); // No. of repetitions
            sNumber_Of_Repetition = "Number_Of_Repetition=" + sNumber_Of_Repetition;
            String sSequencing_Endless_Loop = "0"; // On or off
            if (device_seqlog_struct.seq_endless_loop)
                sSequencing_Endless_Loop = "1";
            sSequencing_Endless_Loop = "Sequencing_Endless_Loop=" + sSequencing_Endless_Loop;

            String sTitle_Logging = "[Logging]";
            // Logging_Path is written with an empty value.
            String sLogging_Path = "Logging_Path="; // No specified path
            String sLogging_Interval_MS = device_seqlog_struct.log_interval.ToString();
            sLogging_Interval_MS = "Logging_Interval_MS=" + sLogging_Interval_MS;
            String sLogging_File_Overwrite = "0"; // On or off
            if (device_seqlog_struct.log_file_overwrite)
                sLogging_File_Overwrite = "1";
            sLogging_File_Overwrite = "Logging_File_Overwrite=" + sLogging_File_Overwrite;
            String sStart_Log_With_Seq = "0"; // On or off
            if (device_seqlog_struct.log_start_with_seq)
                sStart_Log_With_Seq = "1";
            sStart_Log_With_Seq = "Start_Log_With_Seq=" + sStart_Log_With_Seq;
            String sStop_Log_With_Seq = "0"; // On or off
            if (device_seqlog_struct.log_stop_with_seq)
                sStop_Log_With_Seq = "1";
            sStop_Log_With_Seq = "Stop_Log_With_Seq=" + sStop_Log_With_Seq;
            String sStop_Log_On_Error = "0"; // On or off
            if (device_seqlog_struct.log_stop_on_error)
                sStop_Log_On_Error = "1";
            sStop_Log_On_Error = "Stop_Log_On_Error=" + sStop_Log_On_Error;
            String sStart_Log_With_Fg = "0"; // On or off
            if (device_seqlog_struct.log_start_with_fg)
                sStart_Log_With_Fg = "1";
            sStart_Log_With_Fg = "Start_Log_With_Fg=" + sStart_Log_With_Fg;
            String sStop_Log_With_Fg = "0"; // On or off
            if (device_seqlog_struct.log_stop_with_fg)
                sStop_Log_With_Fg = "1";
            sStop_Log_With_Fg = "Stop_Log_With_Fg=" + sStop_Log_With_Fg;
            // The time stamp format is written as the ToString of the stored value.
            String sLogging_Time_Stamp_Format = device_seqlog_struct.log_time_stamp_format.ToString(); // 0, 1
            sLogging_Time_Stamp_Format = "Logging_Time_Stamp_Format=" + sLogging_Time_Stamp_Format;

            // #################
            try
            {
                // The seqlog\ini folder under the public documents path is always ensured,
                // whatever folder file_path_name itself points to.
                string ini_folder_path = GlobalVar.USER_PUBLIC_DOC + @"\seqlog\ini";

                if (Directory.Exists(ini_folder_path))
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### That ini folder exists already.");
                }
                else
                {
                    DirectoryInfo di = Directory.CreateDirectory(ini_folder_path);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### Device ### ini_folder_path exception! {0}", ex.ToString());
                return false;
            }
            // #################

            try
            {
                // Create ini file with feed back file name
                File.Create(file_path_name).Dispose(); // Create an empty file and immediately closes it, so we have to call Dispose!!!

                // Declare to write file
                using (TextWriter outFile = new StreamWriter(file_path_name))
                {
                    // Keys are written in a fixed order, with a blank line after each section.
                    outFile.WriteLine(sTitle_Sequence);
                    outFile.WriteLine(sSequencing_Path_Line);
                    outFile.WriteLine(sFile_Creating_Time_Line);
                    outFile.WriteLine(sFile_Creating_Date_Line);
                    outFile.WriteLine(sSequencing_Repetition_Line);
                    outFile.WriteLine(sNumber_Of_Repetition);
                    outFile.WriteLine(sSequencing_Endless_Loop);
                    outFile.WriteLine("");
                    outFile.WriteLine(sTitle_Logging);
                    outFile.WriteLine(sLogging_Path);
                    outFile.WriteLine(sLogging_Interval_MS);
                    outFile.WriteLine(sLogging_File_Overwrite);
                    outFile.WriteLine(sStart_Log_With_Seq);
                    outFile.WriteLine(sStop_Log_With_Seq);
                    outFile.WriteLine(sStop_Log_On_Error);
                    outFile.WriteLine(sStart_Log_With_Fg);
                    outFile.WriteLine(sStop_Log_With_Fg);
                    outFile.WriteLine(sLogging_Time_Stamp_Format);
                    outFile.WriteLine("");

                    outFile.Close();
                }
            }
            catch
            {
                // Any write failure returns false. The file created just before may then be left
                // empty or partly written.
                System.Diagnostics.Debug.WriteLine("### Device ### create_ini_with_default_setting() exception!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds device_battery_simu_data from the configured fields via data_t.create, scaling
        /// capacity by 1000 (2.5 becomes 2500). It then runs battery_simulation_calculate with true
        /// and stores the outcome in device_battery_simu_init_ok. On exception it returns false and
        /// leaves init_ok unchanged.
        /// </summary>
        public bool battery_simu_init()
        {
            try
            {
                device_battery_simu_data = data_t.create(this.device_battery_simu_time,
                                                        this.device_battery_simu_capacity_en,
                                                        this.device_battery_simu_capacity * 1000,
                                                        this.device_battery_simu_parallel_number,
                                                        this.device_battery_simu_series_number,
                                                        this.device_battery_simu_initial_temp,
                                                        this.device_battery_simu_soc,
                                                        this.device_battery_simu_type,
                                                        this.device_battery_simu_internal_resistance_en,
                                                        this.device_battery_simu_internal_resistance,
                                                        this.device_battery_simu_soh);

                // This is the only call in the file that passes true. Every later call passes
                // false and reuses the data object built here.
                this.device_battery_simu_init_ok = battery_simulation_calculate(true, ref this.device_battery_simu_data, this.device_battery_simu_results);

                return this.device_battery_simu_init_ok;
            }
            catch
            {
                Debug.WriteLine("### Device ### battery_simu_init() exception!");

                return false;
            }
        }

        /// <summary>
        /// Runs one calculation step with whatever inputs device_battery_simu_data currently holds
        /// and copies the four results into the *_from_dll fields. It returns the voltage, or 0 on
        /// exception.
        /// </summary>
        public float battery_simu_device_get_first_voltage()
        {
            try
            {
                bool ret = battery_simulation_calculate(false, ref this.device_battery_simu_data, this.device_battery_simu_results);

                // Update local data
                this.device_battery_simu_soc_from_dll = (float)this.device_battery_simu_results[0];
                this.device_battery_simu_voltage_from_dll = (float)this.device_battery_simu_results[1];
                this.device_battery_simu_temperature_from_dll = (float)this.device_battery_simu_results[2];
                this.device_battery_simu_internal_resistance_from_dll = (float)this.device_battery_simu_results[3];

                return device_battery_simu_voltage_from_dll;
            }
            catch
            {
                Debug.WriteLine("### Device ### battery_simu_device_get_first_voltage() exception!");
                return 0;
            }
        }

        /// <summary>
        /// Only switches the pair to RUNNING with DEVICE_MONITOR. Because the event is not cleared,
        /// every following tick runs the monitor handler until another event is posted.
        /// </summary>
        private void battery_simu_start_test_handler()
        {
            try
            {
                battery_simu_set_state_event(GlobalVar.StateBatterySimu.RUNNING, GlobalVar.EventBatterySimu.DEVICE_MONITOR);
            }
            catch
            {
                Debug.WriteLine("### Device ### battery_simu_start_test_handler() exception!");
            }
        }

        /// <summary>
        /// Stops the timer first, then records STOPPED, with the event naming the reason.
        /// </summary>
        private void battery_simu_stop_handler()
        {
            try
            {
                device_stop_battery_simu();

                battery_simu_set_state_event(GlobalVar.StateBatterySimu.STOPPED, GlobalVar.EventBatterySimu.STOP_TEST);
            }
            catch
            {
                Debug.WriteLine("### Device ### battery_simu_stop_handler() exception!");
            }
        }

        /// <summary>
        /// Same as the normal stop, but records STOP_BY_ERROR as the reason.
        /// </summary>
        private void battery_simu_stop_by_error_handler()
        {
            try
            {
                device_stop_battery_simu();

                battery_simu_set_state_event(GlobalVar.StateBatterySimu.STOPPED, GlobalVar.EventBatterySimu.STOP_BY_ERROR);
            }
            catch
            {
                Debug.WriteLine("### Device ### battery_simu_stop_by_error_handler() exception!");
            }
        }

        /// <summary>
        /// Performs one simulation step per timer tick: read the device, compute, and write the new
        /// voltage.
        /// </summary>
        private void battery_simu_device_monitor_handler()
        {
            try
            {
                // On disconnect it posts STOP_BY_ERROR while still RUNNING, so the next tick runs
                // the error-stop handler. Nothing else is done this tick.
                if (false == this._Enable)
                {
                    battery_simu_set_state_event(GlobalVar.StateBatterySimu.RUNNING, GlobalVar.EventBatterySimu.STOP_BY_ERROR);

                    Debug.WriteLine("### Device ### battery_simu_device_monitor_handler() detects disconnect!");

                    return;
                }

                // Refreshes actual readings before _ActualCurrent and _Output are used below.
                device_read_status_actual();

                float fCur = 0;
                // The simulation treats positive current as charging. EL models and PSB in sink
                // mode use the reading unchanged, and every other case negates it. For example, a
                // reading of 2.0 on a non-EL, non-PSB device becomes -2.0, which counts as
                // discharging.
                if (_ModelName.Contains("EL"))
                    fCur = this._ActualCurrent;
                else
                {
                    // Sink current mode & PSB
                    if (this.device_support_struct.psb_negative)
                    {
                        if (this._Operation_Mode_sink)
                            fCur = this._ActualCurrent; // sink current
                        else
                            fCur = -this._ActualCurrent; // normal source current
                    }
                    else
                        fCur = -this._ActualCurrent;
                }

                // ###### Test mode ######
                if (GlobalVar.battery_simu_test_mode)
                {
                    // Test mode replaces the measured current with the user current, so device
                    // readings do not affect the step.
                    fCur = this.device_battery_simu_user_current;
                }

                // Do simulation calculation
                this.device_battery_simu_data.inputs.current = fCur;

                this.device_battery_simu_data.inputs.ambient_temperature = this.device_battery_simu_ambient_temp;

                // Zero current counts as charging.
                if (fCur >= 0)
                    this.device_battery_simu_charging = true;
                else
                    this.device_battery_simu_charging = false;

                // Advances the simulation one step using the current and ambient temperature just
                // set.
                bool ret = battery_simulation_calculate(false, ref this.device_battery_simu_data, this.device_battery_simu_results);

                // Update local data
                this.device_battery_simu_soc_from_dll = (float)this.device_battery_simu_results[0];
                this.device_battery_simu_voltage_from_dll = (float)this.device_battery_simu_results[1];
                this.device_battery_simu_temperature_from_dll = (float)this.device_battery_simu_results[2];
                this.device_battery_simu_internal_resistance_from_dll = (float)this.device_battery_simu_results[3];

                // Tick count used by device_stop_battery_simu to compute the total run time.
                this.device_battery_simu_calculation_counter++;

                // ###### Test mode ######
                if (GlobalVar.battery_simu_test_mode)
                {
                    this.device_battery_simu_calculation_counter_test_mode++;

                    bool closed_flag = false;
                    string reason_string = "";

                    if (this.device_battery_simu_target_check)
                    {
                        // SOC is multiplied by 100 to compare with the target. For example, 0.805
                        // gives 80.5, which is at or above a target of 80 while charging, so the
                        // test stops. Discharging stops at or below the target.
                        if ((this.device_battery_simu_soc_from_dll * 100 >= this.device_battery_simu_user_target_soc) &&
                            this.device_battery_simu_charging)
                        {
                            // Do close
                            closed_flag = true;
                            reason_string = " Charging reaches target SOC!";
                        }
                        else if (((this.device_battery_simu_soc_from_dll * 100) <= this.device_battery_simu_user_target_soc) &&
                            (false == this.device_battery_simu_charging))
                        {
                            // Do close
                            closed_flag = true;
                            reason_string = " Discharging reaches target SOC!";
                        }
                        
                        if (closed_flag)
                        {
                            // Posts STOP_TEST, and the return skips this tick's voltage write.
                            battery_simu_set_state_event(GlobalVar.StateBatterySimu.RUNNING, GlobalVar.EventBatterySimu.STOP_TEST);

                            Debug.WriteLine("### Device ### " + GlobalVar.language_bs_stop_by_soc + reason_string);

                            return;
                        }
                    }
                }
                // Do re-set voltage
                byte[] MOBUS_Data = new byte[512];
                UInt16 Address = 0;
                UInt16 Data = 0;

                // Converts the simulated voltage against _NominalVoltage and sends it as command
                // 0x06 to address 0x01F4. The message is built into a 512-byte buffer.
                Address = (UInt16)0x01F4;
                Data = GlobalVar.RealValueToPercentValue(this.device_battery_simu_voltage_from_dll, this._NominalVoltage);

                int MOBUS_Length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 0x06, Address, Data, MOBUS_Data);

                // Copies only the bytes createMOBUSCommand reported into an array of that length
                // before sending.
                byte[] c_array = new byte[MOBUS_Length];

                Array.Copy(MOBUS_Data, 0, c_array, 0, MOBUS_Length);

                byte[] response = GlobalVar.mDeviceInfo.sendMOBUSCommand(this._index, c_array);
                // A failed reply is only logged. The loop continues, and the next tick writes a
                // fresh voltage.
                if ((null == response) || (response[1] > 0x10))
                    Debug.WriteLine("### Device ### Battery simu set new voltage reply error!");

                // Output state is checked after the write, using the _Output value refreshed by
                // device_read_status_actual. If output is off, the run ends with an error stop.
                bool is_output_on = true;
                
                if (this._Output)
                    is_output_on = true;
                else
                    is_output_on = false;

                if (false == is_output_on)
                {
                    battery_simu_set_state_event(GlobalVar.StateBatterySimu.RUNNING, GlobalVar.EventBatterySimu.STOP_BY_ERROR);

                    Debug.WriteLine("### Device ### battery_simu_device_monitor_handler() detect output off!");
                    return;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### battery_simu_device_monitor_handler() exception!");

                // Any exception during a step posts an error stop for the next tick.
                battery_simu_set_state_event(GlobalVar.StateBatterySimu.RUNNING, GlobalVar.EventBatterySimu.STOP_BY_ERROR);
            }
        }

        // State machine ----START----------------------------------------------------------------------------------------------------------
        private void battery_simu_set_state_event(GlobalVar.StateBatterySimu new_state, GlobalVar.EventBatterySimu new_event)
        {
            // Only stores the pair. No action is taken until the next timer tick reads it.
            this.battery_simu_start_stop_state = new_state;
            this.battery_simu_start_stop_event = new_event;
        }

        /// <summary>
        /// STOPPED accepts only START_TEST. RUNNING accepts STOP_TEST, STOP_BY_ERROR and
        /// DEVICE_MONITOR. Any other combination is just logged, including ticks that arrive after
        /// a stop handler has set STOPPED with a stop event.
        /// </summary>
        private void timer_battery_simu_callback()
        {
            try
            {
                // State machine
                switch (this.battery_simu_start_stop_state)
                {
                    case GlobalVar.StateBatterySimu.STOPPED:
                        switch (this.battery_simu_start_stop_event)
                        {
                            case GlobalVar.EventBatterySimu.START_TEST:
                                battery_simu_start_test_handler(); break;
                            default:
                                Debug.WriteLine("### Device ### State STOPPED event error!"); break;
                        }
                        break;
                    case GlobalVar.StateBatterySimu.RUNNING:
                        switch (this.battery_simu_start_stop_event)
                        {
                            case GlobalVar.EventBatterySimu.STOP_TEST:
                                battery_simu_stop_handler(); break;
                            case GlobalVar.EventBatterySimu.STOP_BY_ERROR:
                                battery_simu_stop_by_error_handler(); break;
                            case GlobalVar.EventBatterySimu.DEVICE_MONITOR:
                                battery_simu_device_monitor_handler(); break;
                            default:
                                Debug.WriteLine("### Device ### State RUNNING event error!"); break;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Device ### battery_simu_start_stop_state error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### timer_battery_simu_callback() exception!");
            }
        }

        // Start must be called under "stop"!!
        public bool Start_Battery_Simu()
        {
            try
            {
                // Counters are reset so the totals cover only this run.
                this.device_battery_simu_calculation_counter = 0;                
                this.device_battery_simu_calculation_total_ms = 0;
                this.device_battery_simu_calculation_counter_test_mode = 0;
                this.device_battery_simu_calculation_total_ms_test_mode = 0;

                My_Timer.ElapsedTimerDelegate fcallback = new My_Timer.ElapsedTimerDelegate(timer_battery_simu_callback);

                // Fast test mode runs the timer with an interval of 10 instead of
                // device_battery_simu_time.
                if (GlobalVar.battery_simu_test_mode && device_battery_simu_fast)
                {
                    timer_battery_simu = new My_Timer(3,
                                            10,
                                            fcallback);
                }
                else
                {
                    timer_battery_simu = new My_Timer(3,
                                                device_battery_simu_time,
                                                fcallback);
                }

                // A new My_Timer is created on every call. It is started before the START_TEST
                // pair is posted below.
                timer_battery_simu.Start();

                this.battery_simu_status_running = true;

                // The first tick that sees this pair runs the start handler, which moves the
                // machine to RUNNING.
                battery_simu_set_state_event(GlobalVar.StateBatterySimu.STOPPED, GlobalVar.EventBatterySimu.START_TEST);

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### Start_Battery_Simu() exception!");

                // On failure, the timer is stopped if it was created, and the running flag is
                // cleared.
                if (null != timer_battery_simu)
                    timer_battery_simu.Stop();

                this.battery_simu_status_running = false;

                return false;
            }
        }

        private void device_stop_battery_simu()
        {
            try
            {
                // Total is the interval times the tick count, so 1000 × 60 gives 60000. It uses
                // device_battery_simu_time even when fast test mode ran the timer at 10.
                this.device_battery_simu_calculation_total_ms = this.device_battery_simu_time * this.device_battery_simu_calculation_counter;

                // Test mode
                if (GlobalVar.battery_simu_test_mode)
                {
                    // The test-mode counter counts only the ticks taken while test mode was on.
                    this.device_battery_simu_calculation_total_ms_test_mode = this.device_battery_simu_time * this.device_battery_simu_calculation_counter_test_mode;

                    String sTime = GlobalVar.convert_ms_to_time_string(this.device_battery_simu_calculation_total_ms_test_mode);
                }

                // With no timer, it returns early and leaves battery_simu_status_running as it
                // was.
                if (null == this.timer_battery_simu)
                {
                    Debug.WriteLine("### Device ### device_stop_battery_simu() null == Timer_Battery_Simu!!");

                    return;
                }
                this.timer_battery_simu.Stop();
                this.battery_simu_status_running = false;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_stop_battery_simu() exception!");

                if (null != timer_battery_simu)
                    timer_battery_simu.Stop();

                this.battery_simu_status_running = false;
            }
        }

        // Enable user to stop the test
        public void device_stop_battery_simu_from_ui()
        {
            try
            {
                // Only posts STOP_TEST. The stop handler runs on the next tick, which stops the
                // timer and sets STOPPED.
                battery_simu_set_state_event(GlobalVar.StateBatterySimu.RUNNING, GlobalVar.EventBatterySimu.STOP_TEST);
            }
            catch
            {
                Debug.WriteLine("### Device ### device_stop_battery_simu_from_ui() exception!");
            }
        }
        // State machine ----END----------------------------------------------------------------------------------------------------------

        public void pi_config_calculate_max_min_default()
        {
            try
            {
                // 特性值讀取 (PI)
                // For Power mode
                this.pi_config_p_value_uint = this.pi_config_p_default_uint;

                // Both operands are cast to float first to avoid integer division, so 5 over 2
                // gives 2.5 rather than 2.
                this.pi_config_p_max_f = (float)(this.pi_config_p_max_uint) / (float)(this.pi_config_p_scale_uint);
                this.pi_config_p_min_f = (float)(this.pi_config_p_min_uint) / (float)(this.pi_config_p_scale_uint);
                this.pi_config_p_default_f = (float)(this.pi_config_p_default_uint) / (float)(this.pi_config_p_scale_uint);

                // For Current mode
                this.pi_config_i_value_uint = this.pi_config_i_default_uint;

                this.pi_config_i_max_f = (float)(this.pi_config_i_max_uint) / (float)(this.pi_config_i_scale_uint);
                this.pi_config_i_min_f = (float)(this.pi_config_i_min_uint) / (float)(this.pi_config_i_scale_uint);
                this.pi_config_i_default_f = (float)(this.pi_config_i_default_uint) / (float)(this.pi_config_i_scale_uint);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### pi_config_calculate_max_min_default() exception!");
            }
        }
    }
}
