/*
 * Runs a device's sequence playback and builds its log records. make_sequence_cmd_list reads a
 * semicolon-separated sequence file into parallel lists, keeping each cell as a string and as a
 * parsed value, after clearing them through clear_sequence_cmd_list. The lists are indexed by
 * device_seqlog_struct.seq_current_cmd_index, so the loader must run before the timing or send
 * methods read them. For each step, sequence_send_current_index_cmd checks the enable flag and
 * then calls sequence_send_cmd_precise_timer. That method writes each setpoint over MODBUS, but
 * only on the first step or when the value differs from the previous step; a failed reply sets
 * seq_cmd_error. make_a_logging_record_line_fendarex turns the live readings and the battery
 * simulation values into one CSV record.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;   // Dynamic Array, list<>

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        #region INSTANCE METHODS

        // Logging - composes the logfile for the export in CSV-format //
        private String make_a_logging_record_line_fendarex()
        {

            // Builds one CSV record from the readings of device _index. The fields are voltage,
            // current, power, SOC, SOH, temperature, Rdc, output, mode, error and a date-time
            // stamp. Each value passes through unit stripping and decimal-point fixing before it
            // is appended. Every local starts as an empty string, so a value that is never fetched
            // still leaves its slot in the record, only empty.
            String log_line = "";
            String log_voltage_sink = "";
            String log_current_sink = "";
            String log_power_sink = "";
            String log_voltage = "";
            String log_current = "";
            String log_power = "";
            String log_soc = "";
            String log_soh = "";
            String log_temp = "";
            String log_Rdc = "";

            String log_out = "";
            String log_mode = "";
            String log_error = "";
            String log_separate_symbol = "";

            String log_time = "";


            try
            {

                // The separator is read first because the record is built with ';' and converted
                // to ',' at the end only when this setting equals ",".
                log_separate_symbol = GlobalVar.config_separate_symbol;
                log_time = GlobalVar.get_time();

                // Mode and error text come back in the UI language, so the three checks that
                // follow rewrite the off, alarm and none words into fixed English tokens; any
                // other text stays as it is.
                log_mode = GlobalVar.get_device_mode(_index);
                log_error = GlobalVar.get_device_error(_index);
                               
                if (GlobalVar.language_general_off == log_mode) log_mode = "Off";
                if (GlobalVar.language_general_alarm == log_error) log_error = "Alarm";
                if (GlobalVar.language_general_none == log_error) log_error = "None";

                // The output column keeps the localized on/off word, unlike mode and error, which
                // are normalized to English.
                Boolean is_output_on = GlobalVar.mDeviceInfo.getOutput(_index);
                if (is_output_on) log_out = GlobalVar.language_general_on;
                else log_out = GlobalVar.language_general_off;

                // Devices with psb_negative read current and power through the PSB getters into
                // the log_voltage/log_current/log_power variables, and other devices use the plain
                // getters into the *_sink variables; the appending branch below must choose the
                // same set.
                if(device_support_struct.psb_negative)
                {
                    log_voltage = GlobalVar.get_actual_voltage_string(_index);
                    log_current = GlobalVar.get_actual_current_psb_string(_index);
                    log_power = GlobalVar.get_actual_power_psb_string(_index);
                }
                else
                {
                    log_voltage_sink = GlobalVar.get_actual_voltage_string(_index);
                    log_current_sink = GlobalVar.get_actual_current_string(_index);
                    log_power_sink = GlobalVar.get_actual_power_string(_index);
                }
                
                // When units are hidden, the unit text is removed from each value string, for
                // example a reading shown with a trailing V or A becomes just the number, leaving
                // a purely numeric column.
                if (!GlobalVar.config_unit_show)
                {
                    if(device_support_struct.psb_negative)
                    {
                        log_voltage = log_voltage.Replace(GlobalVar.language_general_v, "");
                        // The current unit is removed as the literal "A", while voltage and power
                        // use the language-dependent unit strings.
                        log_current = log_current.Replace("A", "");
                        log_power = log_power.Replace(GlobalVar.language_general_w, "");
                    }
                    else
                    {
                        log_voltage_sink = log_voltage_sink.Replace(GlobalVar.language_general_v, "");
                        log_current_sink = log_current_sink.Replace("A", "");
                        log_power_sink = log_power_sink.Replace(GlobalVar.language_general_w, "");
                    }
                }

                // ### Wrong Decimal Point ###
                if(device_support_struct.psb_negative)
                {
                    // Replaces config_wrong_decimal_point with config_right_decimal_point so that
                    // the decimal mark does not clash with the chosen column separator.
                    log_voltage = log_voltage.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    log_current = log_current.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    log_power = log_power.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                }
                else
                {
                    log_voltage_sink = log_voltage_sink.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    log_current_sink = log_current_sink.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    log_power_sink = log_power_sink.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                }

                // The simulated SOC is scaled by 100 before formatting, so a DLL value of 0.5 is
                // logged as 50 in the Capacity output format; SOH on the next call uses the same
                // scaling.
                String temp_str_value = GlobalVar.get_string_with_right_digit_point(
                        GlobalVar.Output_Type.Capacity, (float)0.0, (float)(device_battery_simu_soc_from_dll * 100.0) );
                log_soc = temp_str_value;
                log_soc = log_soc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                temp_str_value = GlobalVar.get_string_with_right_digit_point(
                        GlobalVar.Output_Type.Capacity, (float)0.0, (float)(device_battery_simu_soh * 100.0));
                log_soh = temp_str_value;
                log_soh = log_soh.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                // Temperature is formatted unscaled with the Temperature output type and gets the
                // same decimal-point fix.
                temp_str_value = GlobalVar.get_string_with_right_digit_point(
                        GlobalVar.Output_Type.Temperature, (float)0.0, (float)device_battery_simu_temperature_from_dll);
                log_temp = temp_str_value;
                log_temp = log_temp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                // ### For Int value ###
                log_Rdc = ((int)device_battery_simu_internal_resistance_from_dll).ToString();


                // ### Append the items into one long string ###
                if(device_support_struct.psb_negative)
                {
                    // Field order is fixed here. The readings come first, followed by SOC, SOH,
                    // temperature, Rdc, output, mode and error, and each field ends with ';'. A
                    // reader of the export depends on this order.
                    log_line = log_line + log_voltage + ";";
                    log_line = log_line + log_current + ";";
                    log_line = log_line + log_power + ";";
                }
                else
                {
                    log_line = log_line + log_voltage_sink + ";";
                    log_line = log_line + log_current_sink + ";";
                    log_line = log_line + log_power_sink + ";";
                }

                log_line = log_line + log_soc + ";";
                log_line = log_line + log_soh + ";";
                log_line = log_line + log_temp + ";";

                // Rdc is cast to int, which truncates toward zero: an internal resistance of 12.9
                // is logged as "12", with no decimal part to fix.
                log_line = log_line + log_Rdc + ";";

                log_line = log_line + log_out + ";";
                log_line = log_line + log_mode + ";";
                log_line = log_line + log_error + ";";
                // Date and time form the last field, joined by a space and with no trailing
                // separator.
                log_line = log_line + GlobalVar.get_date() + " " + log_time;


                // ### Separate_symbol = , ###
                if (log_separate_symbol == ",")
                    log_line = log_line.Replace(";", ",");



                return log_line;
            }
            catch
            {
                // On any exception, the record built so far is returned, which is an empty string
                // if the failure came before the appending section.
                Debug.WriteLine("### Device ### make_a_logging_record_line_fendarex() exception!");

                return log_line;
            }
        }

        // ### calculate all sequencing time ###
        public int get_total_sequencing_time_ms()
        {
            // Sums the per-step intervals from list_seq_interval_ms to get one pass of the
            // sequence in milliseconds. When repeat is on, the sum is multiplied by repeat count +
            // 1, because the first pass is not counted as a repeat.
            int total_time_ms = 0;
            int total_time_ms_2 = 0;


            try
            {
                for (int i = 0; i < list_seq_interval_ms.Count; i++)
                {
                    total_time_ms_2 = total_time_ms_2 + list_seq_interval_ms[i];
                }

                // Example: intervals 1000 and 2500 give 3500 ms; with seq_repeat set and
                // seq_repeat_number 2, the result is 3500 * 3 = 10500 ms. An empty list gives 0.
                total_time_ms = total_time_ms_2;

                // repeat //
                if (device_seqlog_struct.seq_repeat == true)
                    total_time_ms = total_time_ms_2 * (device_seqlog_struct.seq_repeat_number + 1);

                return total_time_ms;
            }
            catch
            {
                Debug.WriteLine("### Device ### get_total_sequencing_time_ms() exception!");


                // If an exception occurs, whatever total_time_ms held at that point is returned,
                // which is 0 if it happened before the single-pass sum was stored.
                return total_time_ms;
            }
        }
        
        // To refresh remain time //
        public void sequence_refresh_remaining_time()
        {
            // Subtracts the current step's interval from seq_remain_time_ms, so it is meant to run
            // once per executed step after make_sequence_cmd_list has filled list_seq_interval_ms.
            try
            {
                // ### to avoid remaining time become negative ###
                if (device_seqlog_struct.seq_current_cmd_index >=
                    device_seqlog_struct.seq_file_total_cmd_count)
                {
                    // When the index has reached seq_file_total_cmd_count, the subtraction is done
                    // without the clamp at zero that the other branch applies.
                    device_seqlog_struct.seq_remain_time_ms =
                        device_seqlog_struct.seq_remain_time_ms -
                        list_seq_interval_ms[device_seqlog_struct.seq_current_cmd_index];

                }
                else
                {
                    // Normal step: for example, remaining 1500 ms minus a 2000 ms interval gives
                    // -500, which the check below raises to 0.
                    device_seqlog_struct.seq_remain_time_ms =
                        device_seqlog_struct.seq_remain_time_ms -
                        list_seq_interval_ms[device_seqlog_struct.seq_current_cmd_index];

                    if (device_seqlog_struct.seq_remain_time_ms < 0)
                        device_seqlog_struct.seq_remain_time_ms = 0;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### sequence_refresh_remaining_time() exception!");
            }
        }

        // Show Sequence Error message BOX //
        private void show_seq_log_error_message_thread(Object info)
        {
            // Takes an Object so it matches the ParameterizedThreadStart signature; info must be a
            // boxed Int32, or the unboxing cast throws InvalidCastException.
            Int32 error_code = (Int32)info;
            GlobalVar.show_seq_log_error_message(error_code);

        }

        // Checks the reply to a sequence write. A missing or exception reply sets seq_cmd_error.
        private Boolean sequence_reply_ok(Byte[] reply)
        {
            // A null reply or a byte 1 above 0x10 counts as failure and sets seq_cmd_error. The
            // writes in this document use function codes 5 and 6, and a MODBUS exception reply
            // sets the 0x80 bit of that byte, so it lands above 0x10.
            if ((null == reply) || (reply[1] > 0x10))
            {
                device_seqlog_struct.seq_cmd_error = true;
                return false;
            }
            return true;
        }

        // Set voltage/current/power and relay CMD ENTRY  - main program //
        private Boolean sequence_send_current_index_cmd()
        {
            Byte[] response_buffer = new Byte[512];


            try
            {
                // A disabled device stops the running sequence and reports failure instead of
                // sending anything for this step.
                if (_Enable == false)
                {
                    stop_sequencing();

                    return false;
                }


                // The outcome of the step is simply the outcome of the setpoint writes; a false
                // here can also come from a failed reply that set seq_cmd_error.
                if (true == sequence_send_cmd_precise_timer())
                    return true;


                return false;
            }
            catch
            {
                Debug.WriteLine("### Device ### sequencing_send_current_index_cmd() exception!");

                return false;
            }
        }

        // ====================================================
        // sequence parallel send command to ONE device
        // ====================================================
        private Boolean sequence_send_cmd_precise_timer()
        {
            // Sends every setpoint of the current step: voltage, current, power, sink values,
            // output and the optional resistance. Each value goes through the same path: skip an
            // empty cell, convert to percent of nominal, build a function-6 write, and send only
            // on step 0 or on a change. In demo mode, the setPreset*Demo calls mirror set_value
            // into the demo model after each section.
            UInt16 ValueInPercent = 0;
            UInt16 MODBUS_ADDR_SET = 0;
            Int32 send_cmd_length = 0;
            float Nominal_Value = (float)0.0;
            float set_value = 0;
            Byte[] MODBUS_command_buffer = new Byte[512];
            Byte[] MODBUS_command = null;
            Byte[] response_buffer = null;

            try
            {

                #region ### Voltage ###

                // -- Set Voltage --
                if ("" == list_seq_voltage_str[device_seqlog_struct.seq_current_cmd_index])
                {
                    // An empty cell in the file means "leave this quantity unchanged"; no write is
                    // made for this step.
                    Debug.WriteLine("### Device ### sequencing_send_current_index_cmd() ignore this voltage CMD.");
                }
                else
                {
                    // Voltage goes to register 500, but class 24 devices with _output_select false
                    // use register 510 instead; current below follows the same rule with 501 and
                    // 511.
                    MODBUS_ADDR_SET = 500;
                    if ((24 == _ClassID) && (false == _output_select))
                        MODBUS_ADDR_SET = 510;

                    Nominal_Value = _NominalVoltage;
                    set_value = (float)this.list_seq_voltage[device_seqlog_struct.seq_current_cmd_index];
                    // The register carries a percentage of the nominal value rather than the real
                    // value, so the conversion uses _NominalVoltage for this device.
                    ValueInPercent = GlobalVar.RealValueToPercentValue(set_value, Nominal_Value);
                    // Function code 6 is the MODBUS write-single-register request; the command is
                    // built into the 512-byte scratch buffer and its real length is returned.
                    send_cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(
                        0, 6, MODBUS_ADDR_SET, ValueInPercent, MODBUS_command_buffer);
                    // Copies only the used bytes into an array of exact length, because
                    // sendMOBUSCommand receives the whole array.
                    MODBUS_command = new Byte[send_cmd_length];
                    Array.Copy(MODBUS_command_buffer, 0, MODBUS_command, 0, send_cmd_length);

                    Boolean IsSetBTNPressed = false;
                    // Writes are skipped when the value equals the previous step's value. Example:
                    // voltages 10, 10, 12 cause writes at steps 0 and 2 only. An empty cell is
                    // stored as 0.0, so it counts as 0 in this comparison.
                    if (0 < device_seqlog_struct.seq_current_cmd_index)
                    {
                        float Previous_set_value = (float)this.list_seq_voltage[device_seqlog_struct.seq_current_cmd_index - 1];
                        if(Previous_set_value != set_value)
                        {
                            response_buffer = sendMOBUSCommand(MODBUS_command);
                            IsSetBTNPressed = true;
                        }
                    }
                    else
                    {
                        response_buffer = sendMOBUSCommand(MODBUS_command);
                        IsSetBTNPressed = true;
                    }

                    if (true == IsSetBTNPressed)
                    {
                        // For voltage, the reply check is written out inline; it applies the same
                        // null and byte-1 rules that sequence_reply_ok applies to the later
                        // writes.
                        if (null == response_buffer)
                        {
                            Debug.WriteLine("### Device ### sequence_send_cmd_precise_timer() MOD_ADDR_SET_VOL reply null!");

                            device_seqlog_struct.seq_cmd_error = true;
                            return false;
                        }
                        else
                        {
                            // A byte-1 value above 0x10 is treated as a device error reply, which
                            // ends the step with seq_cmd_error set.
                            if (response_buffer[1] > 0x10)
                            {
                                Debug.WriteLine("### Device ### sequence_send_cmd_precise_timer() MOD_ADDR_SET_VOL reply error!");

                                device_seqlog_struct.seq_cmd_error = true;
                                return false;
                            }
                        }
                    }
                }

                // ### important: renew variable ###
                if (true == GlobalVar.boolDemoMode)
                    setPresetVoltageDemo((float)set_value);

                #endregion ### Voltage ###

                #region ### Current ###

                // -- Set Current --
                if ("" == list_seq_current_str[device_seqlog_struct.seq_current_cmd_index])
                {
                    Debug.WriteLine("### Device ### Sequence ignore current CMD.");
                }
                else
                {
                    // Current goes to register 501, or 511 for class 24 with _output_select false,
                    // scaled against _NominalCurrent.
                    MODBUS_ADDR_SET = 501;
                    if ((24 == _ClassID) && (false == _output_select))
                        MODBUS_ADDR_SET = 511;

                    Nominal_Value = _NominalCurrent;
                    set_value = (float)this.list_seq_current[device_seqlog_struct.seq_current_cmd_index];
                    ValueInPercent = GlobalVar.RealValueToPercentValue(set_value, Nominal_Value);
                    send_cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(
                        0, 6, MODBUS_ADDR_SET, ValueInPercent, MODBUS_command_buffer);
                    MODBUS_command = new Byte[send_cmd_length];
                    Array.Copy(MODBUS_command_buffer, 0, MODBUS_command, 0, send_cmd_length);
                    if (0 < device_seqlog_struct.seq_current_cmd_index)
                    {
                        float Previous_set_value = (float)this.list_seq_current[device_seqlog_struct.seq_current_cmd_index - 1];
                        if (Previous_set_value != set_value)
                        {
                            response_buffer = sendMOBUSCommand(MODBUS_command);
                            // sequence_reply_ok sets seq_cmd_error itself, so returning false here
                            // is enough to abort the remaining writes of this step.
                            if (false == sequence_reply_ok(response_buffer)) return false;
                        }
                    }
                    else
                    {
                        response_buffer = sendMOBUSCommand(MODBUS_command);
                        if (false == sequence_reply_ok(response_buffer)) return false;
                    }
                }

                // ### important: renew variable ###
                if (true == GlobalVar.boolDemoMode)
                    setPresetCurrentDemo((float)set_value);

                #endregion ### Current ###

                #region ### Power ###

                // -- Set Power --
                if ((24 == _ClassID) || (16 == _ClassID))
                {
                    // power is not set for these device classes
                }
                else
                {
                    // Power is written only for classes other than 24 and 16; for those two, the
                    // power cell is ignored entirely.
                    if ("" == list_seq_power_str[device_seqlog_struct.seq_current_cmd_index])
                        Debug.WriteLine("### Device ### Sequence ignore power CMD.");
                    else
                    {
                        Nominal_Value = _NominalPower;
                        set_value = (float)this.list_seq_power[device_seqlog_struct.seq_current_cmd_index];
                        ValueInPercent = GlobalVar.RealValueToPercentValue(set_value, Nominal_Value);
                        // Power always uses register 502, with no alternate register for the
                        // output selection.
                        send_cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(
                            0, 6, 502, ValueInPercent, MODBUS_command_buffer);
                        MODBUS_command = new Byte[send_cmd_length];
                        Array.Copy(MODBUS_command_buffer, 0, MODBUS_command, 0, send_cmd_length);
                        if (0 < device_seqlog_struct.seq_current_cmd_index)
                        {
                            float Previous_set_value = (float)this.list_seq_power[device_seqlog_struct.seq_current_cmd_index - 1];
                            if (Previous_set_value != set_value)
                            {
                                response_buffer = sendMOBUSCommand(MODBUS_command);
                                if (false == sequence_reply_ok(response_buffer)) return false;
                            }
                        }
                        else
                        {
                            response_buffer = sendMOBUSCommand(MODBUS_command);
                            if (false == sequence_reply_ok(response_buffer)) return false;
                        }
                    }
                }

                // ### important: renew variable ###
                if (true == GlobalVar.boolDemoMode)

                    setPresetPowerDemo((float)set_value);

                #endregion ### Power ###

                #region ### Negative Device ###

                // Every setpoint write checks its reply. A failed write ends the step with
                // seq_cmd_error set.
                if(device_support_struct.psb_negative)
                {
                    // -- Sink Current --
                    if ("" == list_seq_current_str_sink[device_seqlog_struct.seq_current_cmd_index])
                    {
                        Debug.WriteLine("### Device ### Sequence ignore current sink CMD.");
                    }
                    else
                    {
                        // Sink current is scaled against the same _NominalCurrent as the source
                        // current but written to register 499.
                        Nominal_Value = _NominalCurrent;
                        set_value = (float)this.list_seq_current_sink[device_seqlog_struct.seq_current_cmd_index];
                        ValueInPercent = GlobalVar.RealValueToPercentValue(set_value, Nominal_Value);
                        send_cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(
                            0, 6, 499, ValueInPercent, MODBUS_command_buffer);
                        MODBUS_command = new Byte[send_cmd_length];
                        Array.Copy(MODBUS_command_buffer, 0, MODBUS_command, 0, send_cmd_length);
                        if (0 < device_seqlog_struct.seq_current_cmd_index)
                        {
                            float Previous_set_value = (float)this.list_seq_current_sink[device_seqlog_struct.seq_current_cmd_index - 1];
                            if(Previous_set_value != set_value)
                            {
                                response_buffer = sendMOBUSCommand(MODBUS_command);
                                if (false == sequence_reply_ok(response_buffer)) return false;
                            }
                        }
                        else
                        {
                            response_buffer = sendMOBUSCommand(MODBUS_command);
                            if (false == sequence_reply_ok(response_buffer)) return false;
                        }

                      }

                      // ### important: renew variable ###
                      if (true == GlobalVar.boolDemoMode)
                        setPresetCurrentSinkDemo((float)set_value);

                      // -- Sink Power --
                      if ("" == list_seq_power_str_sink[device_seqlog_struct.seq_current_cmd_index])
                      {
                        Debug.WriteLine("### Device ### Sequence ignore power sink CMD.");
                      }
                      else
                      {
                        // Sink power uses _NominalPower and register 498.
                        Nominal_Value = _NominalPower;
                        set_value = (float)this.list_seq_power_sink[device_seqlog_struct.seq_current_cmd_index];
                        ValueInPercent = GlobalVar.RealValueToPercentValue(set_value, Nominal_Value);
                        send_cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(
                            0, 6, 498, ValueInPercent, MODBUS_command_buffer);
                        MODBUS_command = new Byte[send_cmd_length];
                        Array.Copy(MODBUS_command_buffer, 0, MODBUS_command, 0, send_cmd_length);
                        if (0 < device_seqlog_struct.seq_current_cmd_index)
                        {
                            float Previous_set_value = (float)this.list_seq_power_sink[device_seqlog_struct.seq_current_cmd_index - 1];
                            if(Previous_set_value != set_value)
                            {
                                response_buffer = sendMOBUSCommand(MODBUS_command);
                                if (false == sequence_reply_ok(response_buffer)) return false;
                            }
                        }
                        else
                        {
                            response_buffer = sendMOBUSCommand(MODBUS_command);
                            if (false == sequence_reply_ok(response_buffer)) return false;
                        }
                      }

                      // ### important: renew variable ###
                      if (true == GlobalVar.boolDemoMode)
                        setPresetPowerSinkDemo((float)set_value);

                      // --  R sink -- 
                      if(device_support_struct.resistance)
                        {
                            // Sink resistance is written only when the device supports resistance
                            // and the file was loaded with R columns, because
                            // list_seq_resistance_str_sink is filled only in that case.
                            if (true == device_seqlog_struct.seq_file_with_R)
                            {
                                if ("" == list_seq_resistance_str_sink[device_seqlog_struct.seq_current_cmd_index])
                                {
                                    Debug.WriteLine("### Device ### Sequence ignore R sink CMD.");
                                }
                                else
                                {

                                    // Resistance values are scaled against _NominalResistanceMax
                                    // and written to register 504 for the sink side.
                                    Nominal_Value = _NominalResistanceMax;
                                    set_value = (float)this.list_seq_resistance_sink[device_seqlog_struct.seq_current_cmd_index];
                                    ValueInPercent = GlobalVar.RealValueToPercentValue(set_value, Nominal_Value);
                                    send_cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(
                                        0, 6, 504, ValueInPercent, MODBUS_command_buffer);
                                    MODBUS_command = new Byte[send_cmd_length];
                                    Array.Copy(MODBUS_command_buffer, 0, MODBUS_command, 0, send_cmd_length);
                                    if (0 < device_seqlog_struct.seq_current_cmd_index)
                                    {
                                        float Previous_set_value = (float)this.list_seq_resistance_sink[device_seqlog_struct.seq_current_cmd_index - 1];
                                        if(Previous_set_value != set_value)
                                        {
                                            response_buffer = sendMOBUSCommand(MODBUS_command);
                                            if (false == sequence_reply_ok(response_buffer)) return false;
                                        }
                                    }
                                    else
                                    {
                                        response_buffer = sendMOBUSCommand(MODBUS_command);
                                        if (false == sequence_reply_ok(response_buffer)) return false;
                                    }

                                }

                                // ### important: renew variable ###
                                if (true == GlobalVar.boolDemoMode)
                                    setPresetResistanceSinkDemo((float)set_value);
                            }
                        }
                    }

                    #endregion ### Negative Device ###

                    #region ### Output ###

                    // -- Output -> Command -> Relay --
                    if (0 < device_seqlog_struct.seq_current_cmd_index)
                    {
                      // The output is switched through GlobalVar.send_output_command with the
                      // MODBUS coil values 0xFF00 for on and 0x0000 for off. It is switched only
                      // when the state differs from the previous step, and its result is not
                      // checked.
                      Boolean NowOutput = list_seq_output[device_seqlog_struct.seq_current_cmd_index];
                      Boolean PreviousOutput = list_seq_output[device_seqlog_struct.seq_current_cmd_index - 1];
                      if(NowOutput != PreviousOutput)
                      {
                        if (list_seq_output[device_seqlog_struct.seq_current_cmd_index])
                          GlobalVar.send_output_command(_index, 0xFF00);
                        else
                          GlobalVar.send_output_command(_index, 0x0000);
                      }
                    }
                    else
                    {
                      // On the first step, the output state is always sent, so the device starts
                      // in the state the file gives for step 0.
                      if (list_seq_output[device_seqlog_struct.seq_current_cmd_index])
                        GlobalVar.send_output_command(_index, 0xFF00);
                      else
                        GlobalVar.send_output_command(_index, 0x0000);
                    }

                }
                catch
                {
                    // An exception in this block is only logged. Execution then continues into the
                    // resistance section, so the step can still return true.
                    Debug.WriteLine("### Device ### sequence_send_cmd_precise_timer() exception: with general CMD!");
                }

                #endregion ### Output ###

                #region ### Internal Resistance ###

                try
                {
                    // This section runs in its own try and needs both resistance support and a
                    // file loaded with R columns, since list_seq_output_R and list_seq_resistance
                    // are only filled then.
                    if(device_support_struct.resistance)
                    {
                        if (true == device_seqlog_struct.seq_file_with_R)
                        {
                            UInt16 relay_value_for_seq = 0;

                            // The R relay state becomes a coil value: 0xFF00 turns it on and
                            // 0x0000 turns it off.
                            if (true == list_seq_output_R[device_seqlog_struct.seq_current_cmd_index])
                                relay_value_for_seq = 0xFF00;
                            else
                                relay_value_for_seq = 0x0000;

                            // Function code 5 is the MODBUS write-single-coil request, sent to
                            // coil 409. Like the output, it is sent only on step 0 or when the
                            // relay state changes from the previous step.
                            send_cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(
                                0, 5, 409, relay_value_for_seq, MODBUS_command_buffer);
                            MODBUS_command = new Byte[send_cmd_length];
                            Array.Copy(MODBUS_command_buffer, 0, MODBUS_command, 0, send_cmd_length);
                            if (0 < device_seqlog_struct.seq_current_cmd_index)
                            {
                                Boolean NowOutput_R = list_seq_output_R[device_seqlog_struct.seq_current_cmd_index];
                                Boolean PreviousOutput_R = list_seq_output_R[device_seqlog_struct.seq_current_cmd_index - 1];
                                if(NowOutput_R != PreviousOutput_R)
                                {
                                    response_buffer = sendMOBUSCommand(MODBUS_command);
                                    if (false == sequence_reply_ok(response_buffer)) return false;
                                }
                            }
                            else
                            {
                                response_buffer = sendMOBUSCommand(MODBUS_command);
                                if (false == sequence_reply_ok(response_buffer)) return false;
                            }

                            // The R setpoint goes to register 503 under the same empty-cell and
                            // change-only rules, after the relay write.
                            if ("" == list_seq_resistance_str[device_seqlog_struct.seq_current_cmd_index])
                            {
                                Debug.WriteLine("### Device ### Sequence ignore R CMD.");
                            }
                            else
                            {
                                Nominal_Value = _NominalResistanceMax;
                                set_value = (float)this.list_seq_resistance[device_seqlog_struct.seq_current_cmd_index];
                                ValueInPercent = GlobalVar.RealValueToPercentValue(set_value, Nominal_Value);
                                send_cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(
                                    0, 6, 503, ValueInPercent, MODBUS_command_buffer);
                                MODBUS_command = new Byte[send_cmd_length];
                                Array.Copy(MODBUS_command_buffer, 0, MODBUS_command, 0, send_cmd_length);
                                if (0 < device_seqlog_struct.seq_current_cmd_index)
                                {
                                    float Previous_set_value = (float)this.list_seq_resistance[device_seqlog_struct.seq_current_cmd_index - 1];
                                    if (Previous_set_value != set_value)
                                    {
                                        response_buffer = sendMOBUSCommand(MODBUS_command);
                                        if (false == sequence_reply_ok(response_buffer)) return false;
                                    }
                                }
                                else
                                {
                                    response_buffer = sendMOBUSCommand(MODBUS_command);
                                    if (false == sequence_reply_ok(response_buffer)) return false;
                                }
                            }

                            // ### important: renew variable ###
                            if (true == GlobalVar.boolDemoMode)
                                setPresetResistanceDemo((float)set_value);

                        }
                    }

                    // Reaching this point means every write that was attempted for this step got a
                    // good reply.
                    return true;
                }
                catch
                {
                    Debug.WriteLine("### Device ### sequence_send_cmd_precise_timer() exception!");

                    // An exception in the resistance section makes the step fail; unlike the
                    // earlier block, it does not continue.
                    return false;
                }

                #endregion ### Internal Resistance ###
            }

        // ### Make Sequence CMD and load to a command list var ###
        private void make_sequence_cmd_list()
        {
            // Loads the sequence file named in device_seqlog_struct.seq_file_name into the
            // parallel lists. Cells are first kept as strings, then parsed into floats, booleans
            // and millisecond intervals, and num counts the accepted lines. Every list the send
            // methods read must have at least as many entries as the highest step index used.
            int num = 0;

            // params to calculate the time
            int th, tm, ts, tms;

            try
            {
                // Starts from empty lists so that a reload does not append to the previous
                // sequence.
                clear_sequence_cmd_list();

                // original strings
                List<string> str_list_h = new List<string>();
                List<string> str_list_m = new List<string>();
                List<string> str_list_s = new List<string>();
                List<string> str_list_ms = new List<string>();

                // ### READ the file data in ###
                FileStream f_rd;
                StreamReader s_rd;
                String temp_line_str = "";
                String[] templine;
                // File.OpenRead throws if the file is missing. The outer catch then logs the error
                // and returns with the lists still empty.
                f_rd = File.OpenRead(device_seqlog_struct.seq_file_name);
                s_rd = new StreamReader(f_rd);
                // The first line is read and discarded as the header row.
                temp_line_str = s_rd.ReadLine();

                // ### READ ###
                while (!s_rd.EndOfStream)
                {
                    temp_line_str = s_rd.ReadLine();
                    // Reading stops at the first empty line, so any rows after a blank line are
                    // never loaded.
                    if (temp_line_str == "")
                    {
                        Debug.WriteLine("### Device ### make_sequence_cmd_list() Read empty line, break!");
                        break;
                    }

                    // Column 0 is not used. Columns 1 to 9 hold the description, voltage, current,
                    // power, output and h/m/s/ms. Columns 10 and 11 hold the R relay and R value,
                    // and columns 12 to 14 hold the sink current, sink power and sink R.
                    templine = temp_line_str.Split(';');

                    // Decimal marks are normalized with the os_ pair, not the config_ pair used
                    // for logging, so that float.Parse below accepts them.
                    templine[2] = templine[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    templine[3] = templine[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    templine[4] = templine[4].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    this.list_seq_descript_str.Add(templine[1]);
                    this.list_seq_voltage_str.Add(templine[2]);
                    this.list_seq_current_str.Add(templine[3]);
                    this.list_seq_power_str.Add(templine[4]);
                    this.list_seq_output_str.Add(templine[5]);
                    // The display time has the form h:m:s,ms, for example 0:1:30,500; the parts
                    // are also kept separately for the millisecond calculation.
                    String interval_time_str = templine[6] + ":" + templine[7] + ":" + templine[8] + "," + templine[9];
                    this.list_seq_time_str.Add(interval_time_str);

                    // original strings
                    str_list_h.Add(templine[6]);       // hours
                    str_list_m.Add(templine[7]);       // minute
                    str_list_s.Add(templine[8]);       // second
                    str_list_ms.Add(templine[9]);      // ms

                    // The R columns are read only for files flagged with R, so shorter files
                    // without them do not fail on column 10 or 11.
                    if (true == device_seqlog_struct.seq_file_with_R)
                    {
                        templine[11] = templine[11].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        list_seq_output_R_str.Add(templine[10]);
                        list_seq_resistance_str.Add(templine[11]);
                    }

                    // On psb_negative devices, columns 12 to 14 must exist even when the file has
                    // no R, because column 14 is decimal-fixed unconditionally; it is stored only
                    // when R is present.
                    if(this.device_support_struct.psb_negative)
                    {
                        templine[12] = templine[12].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        templine[13] = templine[13].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        templine[14] = templine[14].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        list_seq_current_str_sink.Add(templine[12]);
                        list_seq_power_str_sink.Add(templine[13]);
                        if (true == device_seqlog_struct.seq_file_with_R)
                            list_seq_resistance_str_sink.Add(templine[14]);
                    }

                    num++;
                }

                // Closes the reader after the loop; the conversion passes below work only on the
                // stored strings.
                s_rd.Close();

                // ### Covert string to value -> voltage / current / power ###
                float reading_value = (float)0.0;
                // Each string list is converted index by index up to num, and an empty cell
                // becomes 0.0, so the value lists stay aligned with the string lists.
                for (int i = 0; i < num; i++)
                {
                    #region Voltage_Current_Power
                    if ("" == list_seq_voltage_str[i])
                    {
                        reading_value = (float)0.0;
                        list_seq_voltage.Add(reading_value);
                    }
                    else
                    {
                        // float.Parse uses the current culture, which is why the decimal mark was
                        // normalized while reading. A malformed number throws and reaches the
                        // outer catch, leaving the lists partly filled.
                        reading_value = float.Parse(list_seq_voltage_str[i]);
                        list_seq_voltage.Add(reading_value);
                    }

                    if ("" == list_seq_current_str[i])
                    {
                        reading_value = (float)0.0;
                        list_seq_current.Add(reading_value);
                    }
                    else
                    {
                        reading_value = float.Parse(list_seq_current_str[i]);
                        list_seq_current.Add(reading_value);
                    }

                    if ("" == list_seq_power_str[i])
                    {
                        reading_value = (float)0.0;
                        list_seq_power.Add(reading_value);
                    }
                    else
                    {
                        reading_value = float.Parse(list_seq_power_str[i]);
                        list_seq_power.Add(reading_value);
                    }
                    #endregion

                    #region R
                    if (true == device_seqlog_struct.seq_file_with_R)
                    {
                        if ("" == list_seq_resistance_str[i])
                        {
                            reading_value = (float)0.0;
                            list_seq_resistance.Add(reading_value);
                        }
                        else
                        {
                            reading_value = float.Parse(list_seq_resistance_str[i]);
                            list_seq_resistance.Add(reading_value);
                        }
                    }
                    #endregion

                    #region NEGATIVE sink

                    if (this.device_support_struct.psb_negative)
                    {
                        #region Current sink

                        if ("" == list_seq_current_str_sink[i])
                        {
                            reading_value = (float)0.0;
                            list_seq_current_sink.Add(reading_value);
                        }
                        else
                        {
                            reading_value = float.Parse(list_seq_current_str_sink[i]);
                            list_seq_current_sink.Add(reading_value);
                        }
                        #endregion


                        #region power sink

                        if ("" == list_seq_power_str_sink[i])
                        {
                            reading_value = (float)0.0;
                            list_seq_power_sink.Add(reading_value);
                        }
                        else
                        {
                            reading_value = float.Parse(list_seq_power_str_sink[i]);
                            list_seq_power_sink.Add(reading_value);
                        }
                        #endregion
                        #region R

                        if (true == device_seqlog_struct.seq_file_with_R)
                        {
                            if ("" == list_seq_resistance_str_sink[i])
                            {
                                reading_value = (float)0.0;
                                list_seq_resistance_sink.Add(reading_value);
                            }
                            else
                            {
                                reading_value = float.Parse(list_seq_resistance_str_sink[i]);
                                list_seq_resistance_sink.Add(reading_value);
                            }
                        }
                        #endregion

                    }
                    #endregion
                }

                // ### Output ### -> re-arrange output command
                for (int i = 0; i < num; i++)
                {
                    Boolean temp_out = false;

                    // Only the exact text "ON" turns the output on; "on", "On" or an empty cell
                    // all become false.
                    if ("ON" == list_seq_output_str[i])
                        temp_out = true;
                    else
                        temp_out = false;

                    this.list_seq_output.Add(temp_out);
                }

                // ### Optional RElay
                if (true == device_seqlog_struct.seq_file_with_R)
                {
                    for (int i = 0; i < num; i++)
                    {
                        Boolean temp_out_R = false;

                        if ("ON" == list_seq_output_R_str[i])
                            temp_out_R = true;
                        else
                            temp_out_R = false;

                        this.list_seq_output_R.Add(temp_out_R);
                    }
                }

                // ### Convert to ms format -> Count total time and Queue ###               
                th = 0; tm = 0; ts = 0; tms = 0;

                // Each step's interval comes from hours, minutes, seconds and milliseconds through
                // GlobalVar.calculate_time_in_ms and is appended to list_seq_interval_ms.
                for (int i = 0; i < num; i++)
                {
                    try
                    {
                        th = int.Parse(str_list_h[i]);
                        tm = int.Parse(str_list_m[i]);
                        ts = int.Parse(str_list_s[i]);
                        tms = int.Parse(str_list_ms[i]);

                        Int32 time_interval_ms = GlobalVar.calculate_time_in_ms(th, tm, ts, tms);
                        this.list_seq_interval_ms.Add(time_interval_ms);
                    }
                    catch
                    {
                        // A time cell that fails to parse ends the load here, so
                        // list_seq_interval_ms holds fewer entries than the other lists.
                        Debug.WriteLine("### Device ### make_sequence_cmd_list() interval ms exception!");

                        return;
                    }
                }
            }
            catch
            {
                // Errors such as a short row (IndexOutOfRangeException on a missing column) or a
                // bad number end up here; whatever was added before the failure stays in the
                // lists.
                Debug.WriteLine("### Device ### make_sequence_cmd_list() readline exception!");
            }
        }

        // ### clear the cmd list for initial condition ###
        private void clear_sequence_cmd_list()
        {
            try
            {
                // Empties both the parsed value lists and the raw string lists, which keep the
                // file's text for saving; the R lists are cleared even when the file has no R
                // columns.
                this.list_seq_voltage.Clear();
                this.list_seq_current.Clear();
                this.list_seq_power.Clear();
                this.list_seq_output.Clear();

                this.list_seq_interval_ms.Clear();

                this.list_seq_resistance.Clear();
                this.list_seq_output_R.Clear();

                

                //For parameter saving
                this.list_seq_descript_str.Clear();
                this.list_seq_voltage_str.Clear();
                this.list_seq_current_str.Clear();
                this.list_seq_power_str.Clear();
                this.list_seq_output_str.Clear();
                this.list_seq_time_str.Clear();

                this.list_seq_resistance_str.Clear();
                this.list_seq_output_R_str.Clear();

                // The six sink lists are cleared only for psb_negative devices, the same condition
                // under which make_sequence_cmd_list fills them.
                if(this.device_support_struct.psb_negative)
                {
                    this.list_seq_current_str_sink.Clear();
                    this.list_seq_power_str_sink.Clear();
                    this.list_seq_resistance_str_sink.Clear();

                    this.list_seq_current_sink.Clear();
                    this.list_seq_power_sink.Clear();
                    this.list_seq_resistance_sink.Clear();
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### clear_sequence_cmd_list() exception!");
            }
        }

        #endregion // INSTANCE METHODS
    }
}
