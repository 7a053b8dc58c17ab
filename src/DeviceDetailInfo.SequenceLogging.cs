/*
 * Validates a semicolon-separated sequence file row by row, then sends its commands to the device
 * on timers and records measurement rows to CSV logs alongside. check_sequence_file fills
 * device_seqlog_struct (file name, command count, whether rows carry resistance columns) and
 * sequence_file_error_list, and its integer result tells the caller whether the file may be run.
 * start_sequencing sends the first command and arms sequence_timer_precise. Each
 * timer_callback_sequence sends the next command, arms a new timer and eventually calls
 * stop_sequencing. Logging buffers rows in list_logging on its own timer and flushes them in
 * batches of 100, and again at stop, to a local file or to a shared per-device list in GlobalVar.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Linq;


namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        // used in sequence form
        public int check_sequence_file(string file_name)
        {
            // Returns 0 when every row passes, 1 when the file is missing, 2 when a PSB device
            // gets a row with fewer than 15 fields, 3 on a read or parse failure outside the
            // per-field checks, 4 when any field check fails, 6 when all rows pass but some wait
            // is under 200 ms, and 7 when the file is locked. Errors win over the short-wait
            // warning: a file with one bad voltage and one 150 ms row returns 4, not 6.
            bool error_flag = false;
            // S holds the last error message built and is only assigned when a check fails, so at
            // the end a non-empty S is what selects result 4.
            string S = String.Empty;

            // variables of seq list
            List<string> list_seqV = new List<string>();
            // The V, A, W, output mode and four time lists each get exactly one entry per accepted
            // data row, so index i in any of them is data row i + 1, the number used in error
            // messages.
            List<string> list_seqA = new List<string>();
            List<string> list_seqW = new List<string>();
            List<string> list_output_mode = new List<string>();
            List<string> list_hour = new List<string>();

            List<string> list_minute = new List<string>();
            List<string> list_second = new List<string>();
            List<string> list_millisecond = new List<string>();
            List<string> list_device_mode = new List<string>();
            // The R and R mode lists only grow for rows with at least 12 fields, so they can be
            // shorter than the lists above.
            List<string> list_seqR = new List<string>();
            List<string> list_seqR_mode = new List<string>();

            // variables for sink of psb
            List<string> list_seqA_sink = new List<string>();
            // The sink lists only grow on PSB devices, where every accepted row has at least 15
            // fields.
            List<string> list_seqW_sink = new List<string>();
            List<string> list_seqR_sink = new List<string>();

            // check if sequence file exists
            if (!File.Exists(file_name))
            {
                // Besides returning 1, a missing file clears the stored sequencing path in the INI
                // file, so that setting no longer points at it.
                Debug.WriteLine("### Device ### No sequencing file selected!");
                iniHelper_seqlog = new INIHelper(device_seqlog_struct.ini_file_name);
                iniHelper_seqlog.Write("Sequencing", "Sequencing_Path", "");
                return 1;
            }

            // The name is stored before any parsing, so it stays set even when the file later
            // fails with 2, 3, 4 or 7.
            device_seqlog_struct.seq_file_name = file_name;

            // Counts accepted data rows; it becomes seq_file_total_cmd_count and bounds every
            // check loop below.
            int total_line_number = 0;

           // read lines and parse

            try
            {
                System.IO.FileInfo fi_file = new System.IO.FileInfo(file_name);
                // A locked file returns 7 before anything is read, so the stored command count and
                // R flag keep their earlier values.
                if (GlobalVar.IsFileLocked(fi_file))
                {
                    return 7;
                }

                StreamReader file = new StreamReader(File.OpenRead(file_name));
                string line;

                // The first line is skipped as a header unconditionally; a file holding only that
                // line gives zero rows, every check loop runs zero times, and the result is 0.
                line = file.ReadLine(); // first line is comment line
                try
                {
                    while (!file.EndOfStream)
                    {
                        line = file.ReadLine();

                        // Reading stops at the first empty line, so rows after a blank line are
                        // ignored without error; a line of only spaces is not empty, has too few
                        // fields and ends in result 3.
                        if (line == "")
                        {
                            Debug.WriteLine("### Device ### Read empty line, break!");
                            break;
                        }

                        // Fields are split on ';' only; columns 0 and 1 are never read and values
                        // start at index 2. A row with fewer than 10 fields throws on the index
                        // access and the catch below turns it into result 3.
                        string[] line_list = line.Split(";".ToCharArray());

                        //++++++++++++++ PS2000B Compatibility Start ++++++++++++++
                        if (device_support_struct.psb_negative)
                        {
                            // On a PSB device every row must carry all 15 fields, up to the sink
                            // resistance column; the first short row aborts with 2.
                            if (line_list.Length < 15)
                            {
                                Debug.WriteLine("### Device ### Choose PSI sequence file for PSB device!");
                                file.Close();
                                return 2;
                            }
                        }
                        //++++++++++++++ PS2000B Compatibility End ++++++++++++++

                        // change decimal point in sequence file
                        line_list[2] = line_list[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        line_list[3] = line_list[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        line_list[4] = line_list[4].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        // Values are stored as text with the decimal separator already swapped
                        // from os_wrong_decimal_point to os_right_decimal_point; they are only
                        // parsed later, in the check loops.
                        list_seqV.Add(line_list[2]);
                        list_seqA.Add(line_list[3]);
                        list_seqW.Add(line_list[4]);
                        // Output mode and time fields are kept as they are, without separator
                        // replacement, since they are checked as exact text or as whole numbers.
                        list_output_mode.Add(line_list[5]);
                        list_hour.Add(line_list[6]);

                        list_minute.Add(line_list[7]);
                        list_second.Add(line_list[8]);
                        list_millisecond.Add(line_list[9]);


                        // it is not psi general device
                        if (!(line_list.Length < 12))
                        {
                            // seq_file_with_R is rewritten on every row, so the value left is that
                            // of the last row; a file mixing 10-field and 12-field rows is judged
                            // by its final row.
                            device_seqlog_struct.seq_file_with_R = true;
                            line_list[11] = line_list[11].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // Column 10 is the R mode text and column 11 the R value.
                            list_seqR_mode.Add(line_list[10]);
                            list_seqR.Add(line_list[11]);
                            /* Special for psb */
                            if (device_support_struct.psb_negative)
                            {
                                //add sink value
                                line_list[12] = line_list[12].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                line_list[13] = line_list[13].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                line_list[14] = line_list[14].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                // Columns 12, 13 and 14 hold sink current, sink power and sink
                                // resistance.
                                list_seqA_sink.Add(line_list[12]);
                                list_seqW_sink.Add(line_list[13]);
                                list_seqR_sink.Add(line_list[14]);
                            }
                        }
                        else
                        {
                            device_seqlog_struct.seq_file_with_R = false;
                        }

                        // Only rows that get this far are counted, so the count equals the length
                        // of the always-filled per-row lists.
                        total_line_number++;
                    } // end while
                }
                catch
                {
                    // Reaching here abandons the file with 3 even when some rows were read; the
                    // per-row lists are locals, so nothing partial is kept beyond seq_file_name
                    // and seq_file_with_R.
                    Debug.WriteLine("### Device ### list.Add() exception!");
                    file.Close();
                    return 3;
                }

                // timer_callback_sequence compares its command index against this stored count.
                device_seqlog_struct.seq_file_total_cmd_count = total_line_number;
                file.Close();

                // device_read_limit runs before the limit fields such as _Umin and _Umax are
                // copied below, so the checks use whatever values it leaves in them.
                device_read_limit();

            // begining to parse sequence as file 
            // error list
            List<string> list_error = new List<string>();

            // All limits default to 0, and every comparison against them sits inside a
            // device_support_struct.limit test, so these zeros never reject anything when limits
            // are off.
            float limited_umin = 0;
            float limited_umax = 0;
            float limited_imin = 0;
            float limited_imax = 0;
            float limited_pmax = 0;
            float limited_rmax = 0;
            float limited_imin_sink = 0;
            float limited_imax_sink = 0;
            float limited_pmax_sink = 0;
            float limited_rmax_sink = 0;
            if (device_support_struct.limit)
            {
                limited_umin = _Umin;
                limited_umax = _Umax;
                limited_imin = _Imin;
                limited_imax = _Imax;
                limited_pmax = _Pmax;
                // Without resistance support limited_rmax stays 0, which is harmless because the R
                // checks below only run for resistance devices.
                if (device_support_struct.resistance)
                    limited_rmax = _Rmax;
                // special for psb range
                if (device_support_struct.psb_negative)
                {
                    limited_imin_sink = _Imin_sink;
                    limited_imax_sink = _Imax_sink;
                    limited_pmax_sink = _Pmax_sink;
                    if (device_support_struct.resistance)
                        limited_rmax_sink = _Rmax_sink;
                }
            }

            // Demo mode replaces the upper limits, not the minimums, whatever
            // device_support_struct.limit says, but they still only take effect when that flag is
            // set.
            if (GlobalVar.boolDemoMode)
            {
                limited_umax = _Umax_Demo;
                limited_imax = _Imax_Demo;
                limited_pmax = _Pmax_Demo;
                limited_rmax = _Rmax_Demo;
                limited_imax_sink = _Imax_sink_Demo;
                limited_pmax_sink = _Pmax_sink_Demo;
                limited_rmax_sink = _Rmax_sink_Demo;
            }

            // nominal_range is reused: voltage first, then current and power, and again current
            // and power for the sink checks.
            float nominal_range = _NominalVoltage;
            float tmp = 0;

            #region // 1. Check U down or up overflow
            // Each check loop resets error_flag per row and adds at most one message per row and
            // field, so a row appears once for every field that fails.
            for (int i = 0; i < total_line_number; i++)
            {
                error_flag = false;
                try
                {
                    // An empty voltage field is allowed and skipped; a present value must lie from
                    // 0 to the nominal voltage and, with limits on, from _Umin to _Umax. Example:
                    // nominal 80, limit 60, value 70 passes the nominal check but fails the limit
                    // check.
                    if ("" != list_seqV[i])
                    {
                        // float.Parse without a format provider follows the current culture, so
                        // text with a different separator or stray characters throws and is
                        // reported as an error for this row.
                        tmp = float.Parse(list_seqV[i]);
                        if (tmp > nominal_range) error_flag = true;
                        if (tmp < 0) error_flag = true;
                        if (device_support_struct.limit)
                        {
                            if (tmp > limited_umax) error_flag = true;
                            if (tmp < limited_umin) error_flag = true;
                        }
                    }
                }
                catch
                {
                    error_flag = true;
                    Debug.WriteLine("### Device ### Parsing listV exception!");
                }
                if (error_flag)
                {
                    S = GlobalVar.make_an_error_message_limit(i + 1, "U set (V)");
                    list_error.Add(S);
                }
            }
            #endregion // 1. Check U down or up overflow
            #region // 2. Check I down or up overflow
            nominal_range = _NominalCurrent;
            for (int i = 0; i < total_line_number; i++)
            {
                error_flag = false;
                try
                {
                    // Current follows the voltage rule: empty is allowed, otherwise 0 to
                    // _NominalCurrent and, with limits, _Imin to _Imax.
                    if ("" != list_seqA[i])
                    {
                        tmp = float.Parse(list_seqA[i]);
                        if (tmp > nominal_range) error_flag = true;
                        if (tmp < 0) error_flag = true;
                        if (device_support_struct.limit)
                        {
                            if (tmp > limited_imax) error_flag = true;
                            if (tmp < limited_imin) error_flag = true;
                        }
                    }
                }
                catch
                {
                    error_flag = true;
                    Debug.WriteLine("### Device ### Parsing listA exception!");
                }
                if (error_flag)
                {
                    S = GlobalVar.make_an_error_message_limit(i + 1, "I set (A)");
                    list_error.Add(S);
                }
            }
            #endregion // 2. Check I down or up overflow
            // For class IDs 24 and 16 the power column is not checked at all, so any text there,
            // even a non-number, passes.
            if (24 == _ClassID || 16 == _ClassID)
            {
                // nothing for ELR!!! its power is limited by uset * iset, it has no real p setting
            }
            else
            {
                #region // 3. Check W down or up overflow
                nominal_range = _NominalPower;
                for (int i = 0; i < total_line_number; i++)
                {
                    error_flag = false;
                    try
                    {
                        // Power has no configurable minimum: 0 is the floor, the nominal power the
                        // ceiling, and _Pmax an extra ceiling when limits are on.
                        if ("" != list_seqW[i])
                        {
                            tmp = float.Parse(list_seqW[i]);
                            if (tmp > nominal_range) error_flag = true;
                            if (tmp < 0) error_flag = true;
                            if (device_support_struct.limit)
                            {
                                if (tmp > limited_pmax) error_flag = true;
                            }
                        }
                    }
                    catch
                    {
                        error_flag = true;
                        Debug.WriteLine("### Device ### Parsing listW exception!");
                    }
                    if (error_flag)
                    {
                        S = GlobalVar.make_an_error_message_limit(i + 1, "P set (W)");
                        list_error.Add(S);
                    }
                }
                #endregion // 3. Check W down or up overflow
            }
            #region // 4. psb device?
            // special for PSB device
            if (device_support_struct.psb_negative)
            {
                // Sink current uses the same nominal current as the source side but the separate
                // sink limits _Imin_sink and _Imax_sink.
                nominal_range = _NominalCurrent;
                for (int i = 0; i < total_line_number; i++)
                {
                    error_flag = false;
                    try
                    {
                        if ("" != list_seqA_sink[i])
                        {
                            tmp = float.Parse(list_seqA_sink[i]);
                            if (tmp > nominal_range) error_flag = true;
                            if (tmp < 0) error_flag = true;
                            if (device_support_struct.limit)
                            {
                                if (tmp > limited_imax_sink) error_flag = true;
                                if (tmp < limited_imin_sink) error_flag = true;
                            }
                        }
                    }
                    catch
                    {
                        error_flag = true;
                        Debug.WriteLine("### Device ### Parsing listA_sink exception!");
                    }
                    if (error_flag)
                    {
                        S = GlobalVar.make_an_error_message_limit(i + 1, "Sink current");
                        list_error.Add(S);
                    }
                }
                // Sink power likewise uses the source nominal power, with only the sink maximum as
                // limit.
                nominal_range = _NominalPower;
                for (int i = 0; i < total_line_number; i++)
                {
                    error_flag = false;
                    try
                    {
                        if ("" != list_seqW_sink[i])
                        {
                            tmp = float.Parse(list_seqW_sink[i]);
                            if (tmp > nominal_range) error_flag = true;
                            if (tmp < 0) error_flag = true;
                            if (device_support_struct.limit)
                            {
                                if (tmp > limited_pmax_sink) error_flag = true;
                            }
                        }
                    }
                    catch
                    {
                        error_flag = true;
                        Debug.WriteLine("### Device ### Parsing listW_sink exception!");
                    }
                    if (error_flag)
                    {
                        S = GlobalVar.make_an_error_message_limit(i + 1, "Sink power");
                        list_error.Add(S);
                    }
                }
            }
            #endregion // 4. psb device?

            #region // 5. Check output mode
            for (int i = 0; i < total_line_number; i++)
            {
                error_flag = false;
                // Output mode must be exactly "ON" or "OFF"; the comparison is case-sensitive and
                // untrimmed, so "on" or "ON " is an error.
                if ("ON" == list_output_mode[i]) { }
                else if ("OFF" == list_output_mode[i]) { }
                else error_flag = true;
                if (error_flag)
                {
                    S = GlobalVar.make_an_error_message(i + 1, "Output/Input");
                    list_error.Add(S);
                }
            }
            #endregion  // 5. Check output mode
            #region // 6. check hour overflow
            int tmp_int = 0;
            for (int i = 0; i < total_line_number; i++)
            {
                error_flag = false;
                try
                {
                    // Unlike the setpoints, an empty time field is an error; hours must be whole
                    // numbers from 0 to 99.
                    if ("" == list_hour[i]) error_flag = true;
                    else
                    {
                        tmp_int = int.Parse(list_hour[i]);
                        if (tmp_int > 99) error_flag = true;
                        if (tmp_int < 0) error_flag = true;
                    }
                }
                catch
                {
                    error_flag = true;
                    Debug.WriteLine("### Device ### Parsing listHour exception!");
                }
                if (error_flag)
                {
                    S = GlobalVar.make_an_error_message(i + 1, "Hour");
                    list_error.Add(S);
                }
            }
            #endregion  // 6. check hour overflow
            #region // 7. check minute overflow
            for (int i = 0; i < total_line_number; i++)
            {
                error_flag = false;
                try
                {
                    if ("" == list_minute[i]) error_flag = true;
                    else
                    {
                        tmp_int = int.Parse(list_minute[i]);
                        // Minutes here and seconds below share the range 0 to 59.
                        if (tmp_int > 59) error_flag = true;
                        if (tmp_int < 0) error_flag = true;
                    }
                }
                catch
                {
                    error_flag = true;
                    Debug.WriteLine("### Device ### Parsing listMin exception!");
                }
                if (error_flag)
                {
                    S = GlobalVar.make_an_error_message(i + 1, "Minute");
                    list_error.Add(S);
                }
            }

            #endregion  // 7. check minute overflow
            #region // 8. check second overflow
            for (int i = 0; i < total_line_number; i++)
            {
                error_flag = false;
                try
                {
                    if ("" == list_second[i]) error_flag = true;
                    else
                    {
                        tmp_int = int.Parse(list_second[i]);
                        if (tmp_int > 59) error_flag = true;
                        if (tmp_int < 0) error_flag = true;
                    }
                }
                catch
                {
                    error_flag = true;
                    Debug.WriteLine("### Device ### Parsing listSec exception!");
                }
                if (error_flag)
                {
                    S = GlobalVar.make_an_error_message(i + 1, "Second");
                    list_error.Add(S);
                }
            }
            #endregion  // 8. check second overflow
            #region // 9. check millisecond overflow
            for (int i = 0; i < total_line_number; i++)
            {
                error_flag = false;
                try
                {
                    if ("" == list_millisecond[i]) error_flag = true;
                    else
                    {
                        tmp_int = int.Parse(list_millisecond[i]);
                        // Milliseconds may only go up to 900, so 950 is rejected even though it is
                        // under one second.
                        if (tmp_int > 900) error_flag = true;
                        if (tmp_int < 0) error_flag = true;
                    }
                }
                catch
                {
                    error_flag = true;
                    Debug.WriteLine("### Device ### Parsing listMiliSec exception!");
                }
                if (error_flag)
                {
                    S = GlobalVar.make_an_error_message(i + 1, "Millisecond");
                    list_error.Add(S);
                }
            }
            #endregion  // 9. check millisecond overflow
            #region // 10. Check time minimum 

            // wait_time_too_small_flag is set by any row and never cleared, so one short row is
            // enough for the warning result.
            bool wait_time_too_small_flag = false;
            int tmp_hour = 0;
            int tmp_minute = 0;
            int tmp_second = 0;
            int tmp_millisecond = 0;

            for (int i = 0; i < total_line_number; i++)
            {
                error_flag = false;

                try
                {
                    // Rows with any empty time field are skipped here; the range checks above have
                    // already reported them.
                    if (
                    ("" != list_hour[i]) &&
                    ("" != list_minute[i]) &&
                    ("" != list_second[i]) &&
                    ("" != list_millisecond[i])
                    )
                    {
                        tmp_hour = int.Parse(list_hour[i]);
                        tmp_minute = int.Parse(list_minute[i]);
                        tmp_second = int.Parse(list_second[i]);
                        tmp_millisecond = int.Parse(list_millisecond[i]);

                        // Only pure millisecond waits are checked, with hour, minute and second
                        // all 0. Example: 0;0;0;5 is under 10 ms and is an error, 0;0;0;150 passes
                        // but sets the warning flag, 0;0;1;0 is never flagged.
                        if (tmp_hour == 0 && tmp_minute == 0 && tmp_second == 0)
                        {
                            if (tmp_millisecond < 10) error_flag = true;
                            if (tmp_millisecond < 200) wait_time_too_small_flag = true; // add special warning
                        }
                    }
                }
                catch
                {
                    error_flag = true;
                    Debug.WriteLine("### Device ### Parsing time minimum exception!");
                }

                if (error_flag)
                {
                    S = "- " + GlobalVar.language_seq_row + " " + (i + 1).ToString() + ": " + GlobalVar.language_seq_time_smaller_than_minimum;
                    list_error.Add(S);
                }
            }

            #endregion  // 10. Check time minimum
            #region // 11. Only for eload R part
            // The R section runs only when the device supports resistance and the last parsed row
            // carried the R columns.
            if (device_support_struct.resistance && device_seqlog_struct.seq_file_with_R)
            {
                // check R mode
                for (int i = 0; i < total_line_number; i++)
                {
                    error_flag = false;
                    // R mode follows the same exact "ON" or "OFF" rule as the output mode.
                    if ("ON" == list_seqR_mode[i]) { }
                    else if ("OFF" == list_seqR_mode[i]) { }
                    else error_flag = true;
                    if (error_flag)
                    {
                        S = GlobalVar.make_an_error_message(i + 1, "R mode");
                        list_error.Add(S);
                    }
                }

                // check overflow of range and limit
                float limited_rmax_for_here = _NominalResistanceMax;
                float limited_rmin_for_here = _NominalResistanceMin;
                tmp = 0;
                // An empty R field is skipped; a present one must lie inside the device's nominal
                // resistance range, be at least 0, and stay under _Rmax when limits are on.
                for (int i = 0; i < total_line_number; i++)
                {
                    error_flag = false;
                    try
                    {
                        if ("" != list_seqR[i])
                        {
                            tmp = float.Parse(list_seqR[i]);
                            if (tmp > limited_rmax_for_here) error_flag = true;
                            if (tmp < limited_rmin_for_here) error_flag = true;
                            if (tmp < 0) error_flag = true;
                            if (device_support_struct.limit)
                            {
                                if (tmp > limited_rmax) error_flag = true;
                            }
                        }
                    }
                    catch
                    {
                        error_flag = true;
                        Debug.WriteLine("### Device ### Parsing listR exception!");
                    }
                    if (error_flag)
                    {
                        S = GlobalVar.make_an_error_message(i + 1, "R set");
                        list_error.Add(S);
                    }
                }

                // psb device
                if (device_support_struct.psb_negative)
                {
                    // check overflow of range and limit
                    tmp = 0;
                    // Sink resistance uses the same nominal resistance range as the source side,
                    // with limited_rmax_sink as its limit.
                    for (int i = 0; i < total_line_number; i++)
                    {
                        error_flag = false;
                        try
                        {
                            if ("" != list_seqR_sink[i])
                            {
                                tmp = float.Parse(list_seqR_sink[i]);
                                if (tmp > limited_rmax_for_here) error_flag = true;
                                if (tmp < limited_rmin_for_here) error_flag = true;
                                if (tmp < 0) error_flag = true;
                                if (device_support_struct.limit)
                                {
                                    if (tmp > limited_rmax_sink) error_flag = true;
                                }
                            }
                        }
                        catch
                        {
                            error_flag = true;
                            Debug.WriteLine("### Device ### Parsing listR_sink exception!");
                        }
                        if (error_flag)
                        {
                            S = GlobalVar.make_an_error_message_limit(i + 1, "Sink resistance");
                            list_error.Add(S);
                        }
                    }
                }

            }
            #endregion  // 11. Only for eload R part

            #region // check total error list number
            // A non-empty S means at least one check failed; the messages are then published in
            // sequence_file_error_list and the short-wait warning is not considered.
            if ("" != S)
            {
                sequence_file_error_list.Clear();
                // A new list is built, so sequence_file_error_list does not share its list object
                // with list_error.
                sequence_file_error_list = list_error.Select(x => x).ToList(); // list deep copy
                return 4;
            }
            #endregion // check total error list number
            #region // 12. special for hour minute second milliseconds total time
            // The short-wait warning is only returned when no check failed.
            if (wait_time_too_small_flag) return 6;
            #endregion // special for hour minute second milliseconds total time
            return 0;
            }
            catch
            {
                // Exceptions outside the inner read loop, for example from opening the file or
                // from device_read_limit, end here with 3.
                Debug.WriteLine("### Device #### check_sequence_file() exception!");
                return 3;
            }
        }




        /// <summary>
        /// Returns true only when the remote command and the first sequence command are both sent.
        /// When the first command fails, no timer is created, logging is not started and
        /// seq_is_running is left as it was.
        /// </summary>
        public bool start_sequencing()
        {
            try
            {
                // Nothing in device_seqlog_struct is changed when this remote command fails.
                bool dev_boot = GlobalVar.send_remote_command(_index, 0xFF00);
                if (!dev_boot) return false;
                // A new stopwatch is made on every start, but it only runs in endless-loop mode,
                // where the callback turns it into seq_elapsed_time.
                sequence_stopWatch_elapsed = new Stopwatch();
                if (device_seqlog_struct.seq_endless_loop)
                    sequence_stopWatch_elapsed.Start();
                //  make sequence list
                make_sequence_cmd_list();
                // first device in quit without error
                device_seqlog_struct.seq_cmd_error = false;
                // change to start status, but not to run now
                device_seqlog_struct.seq_current_repeat_number = 0;
                // Index and repeat counter start at 0; the first command is sent right away below,
                // and the timer then measures the wait that follows it.
                device_seqlog_struct.seq_current_cmd_index = 0;
                // The remaining time is computed once here and refreshed by
                // sequence_refresh_remaining_time on each step.
                device_seqlog_struct.seq_remain_time_ms = get_total_sequencing_time_ms();

                // start timer
                My_Timer.ElapsedTimerDelegate deleg = this.timer_callback_sequence;
                bool cmd_flag = sequence_send_current_index_cmd();
                if (cmd_flag)
                {
                    // The wait after a command comes from its own entry in list_seq_interval_ms,
                    // so the interval at index i is the time between sending command i and the
                    // next one.
                    int next_transmit_time = list_seq_interval_ms[device_seqlog_struct.seq_current_cmd_index];
                    // greater than MaxIntervalMillions
                    timer_interval_left_ms = 0;
                    // A single timer run is capped at 600000 ms; the rest goes to
                    // timer_interval_left_ms and is spent in further runs by the callback before
                    // the next command. Example: 1500000 ms becomes 600000 now, then 600000 and
                    // 300000 in the callback.
                    if (next_transmit_time > 600000)
                    {
                        timer_interval_left_ms = next_transmit_time - 600000;
                        next_transmit_time = 600000;
                        Debug.WriteLine("### Device ### -------> start_sequencing() timer_interval_left_ms = {0}", timer_interval_left_ms);
                    }

                    // Every step builds a new My_Timer with the wanted interval and this callback
                    // rather than changing the interval of the old one.
                    sequence_timer_precise = new My_Timer(3, next_transmit_time, deleg);
                    sequence_timer_precise.Start(); // start in other threads continuously
                    // Logging is started only after the timer, and only if log_start_with_seq is
                    // set.
                    if (device_seqlog_struct.log_start_with_seq)
                        start_logging();
                    device_seqlog_struct.seq_is_running = true;
                }
                else Debug.WriteLine("### Device ### start_sequencing() send cmd error!");
                return cmd_flag;
            }
            catch
            {
                Debug.WriteLine("### Device ### start_sequencing() exception!");
                return false;
            }
        }

        /// <summary>
        /// While a long wait is still being split, this only arms the next chunk. Otherwise it
        /// checks for device errors, disconnection and earlier command errors, advances the command
        /// index with wrap-around for repeats, sends the command and arms a new timer for its wait,
        /// shortened by the time the send took.
        /// </summary>
        private void timer_callback_sequence()
        {
            try
            {
                int next_transmit_time = 0;

                // A pending remainder means the previous run was only one chunk of a wait longer
                // than 600000 ms; no command is sent until it reaches 0. Example: 300000 left
                // gives a last 300000 ms run and sets the remainder to 0.
                if(timer_interval_left_ms > 0)
                {
                    sequence_timer_precise.Stop();

                    // continue to count down
                    if(timer_interval_left_ms > 600000)
                    {
                        timer_interval_left_ms -= 600000;
                        next_transmit_time = 600000;
                    }
                    else
                    {
                        next_transmit_time = timer_interval_left_ms;
                        timer_interval_left_ms = 0;
                    }

                    My_Timer.ElapsedTimerDelegate deleg = this.timer_callback_sequence;
                    sequence_timer_precise = new My_Timer(3, next_transmit_time, deleg);
                    sequence_timer_precise.Start();
                    return;
                }


                bool stop_timer = false;

                // While search_with_open_function is set, the callback returns at once, leaving
                // the current timer and the command index as they are.
                if (GlobalVar.search_with_open_function) return;

                // stop count when start
                sequence_timer_precise.Stop();

                // The time taken by the checks and the send from here on is subtracted from the
                // next wait, so each command starts close to its planned time.
                sequence_milliseconds_start = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);

                // check if any device error
                if (GlobalVar.is_device_error(_index))
                {
                    // 检查是否已发报警，避免连续循环设备报错时的循环发送报警而堵塞整个软件
                    bool ret_tremble = GlobalVar.is_detection_error_without_alarm_set(_index);
                    // The error message is shown on its own thread so the timer callback does not
                    // wait for it; the device index is the thread argument.
                    System.Threading.ParameterizedThreadStart ts = new System.Threading.ParameterizedThreadStart(show_seq_log_error_message_thread);
                    System.Threading.Thread thread = new System.Threading.Thread(ts);
                    thread.Start(_index);

                    // Sequencing only stops here when is_detection_error_without_alarm_set returns
                    // false and seq_stop_on_error is set; otherwise the next command is still
                    // sent.
                    if (!ret_tremble)
                    {
                        if (device_seqlog_struct.seq_stop_on_error)
                        {
                            stop_sequencing();
                            Debug.WriteLine("### Device ### Stop sequencing for device error!");
                            return;
                        }
                    }
                }

                // if device is disconnected
                if (!(_Enable))
                {
                    // A disabled device always ends the sequence, regardless of seq_stop_on_error.
                    stop_sequencing();
                    Debug.WriteLine("### Device ### Stop sequencing for disconnection!");
                    return;
                }

                // start_sequencing clears seq_cmd_error; once anything sets it, the run stops at
                // the next step.
                if (device_seqlog_struct.seq_cmd_error)
                {
                    stop_sequencing();
                    Debug.WriteLine("### Device ### Stop sequencing for cmd error!");
                    return;
                }

                // update in timer
                if (device_seqlog_struct.seq_endless_loop)
                {
                    // Elapsed time is only formatted in endless-loop mode, the only mode in which
                    // the stopwatch runs; ts.Hours wraps at 24, so a run of 25 hours shows 01.
                    TimeSpan ts = sequence_stopWatch_elapsed.Elapsed;
                    device_seqlog_struct.seq_elapsed_time = String.Format("{0:00}:{1:00}:{2:00}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                }

                // refresh remaining time
                sequence_refresh_remaining_time();

                // The index moves on before the end check, so after the last command it equals
                // seq_file_total_cmd_count.
                device_seqlog_struct.seq_current_cmd_index++;

                if (device_seqlog_struct.seq_current_cmd_index >= device_seqlog_struct.seq_file_total_cmd_count)
                {
                    stop_timer = true;
                    // With seq_repeat, the file is replayed while seq_current_repeat_number is
                    // below seq_repeat_number, or forever in endless mode. Example:
                    // seq_repeat_number 2 gives passes with counters 0, 1 and 2, so the file runs
                    // three times in all.
                    if (device_seqlog_struct.seq_repeat)
                    {
                        if (device_seqlog_struct.seq_endless_loop ||
                            (device_seqlog_struct.seq_current_repeat_number < device_seqlog_struct.seq_repeat_number)
                            )
                        {
                            device_seqlog_struct.seq_current_repeat_number++;
                            device_seqlog_struct.seq_current_cmd_index = 0;
                            stop_timer = false;
                        }
                    }
                }

                // Without repeat, or after the last pass, the sequence ends here without sending
                // another command.
                if (stop_timer)
                {
                    stop_sequencing();
                    return;
                }

                bool cmd_flag = sequence_send_current_index_cmd();
                if (cmd_flag)
                {
                    sequence_milliseconds_stop = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);
                    // Example: an interval of 1000 ms and 35 ms spent since the timer fired give a
                    // next wait of 965 ms.
                    sequence_milliseconds_differ = (int)(sequence_milliseconds_stop - sequence_milliseconds_start);
                    next_transmit_time = list_seq_interval_ms[device_seqlog_struct.seq_current_cmd_index] - sequence_milliseconds_differ;
                    // If the checks and send took longer than the interval, the wait becomes 10 ms
                    // instead of 0 or a negative value.
                    if (next_transmit_time <= 0)
                    {
                        next_transmit_time = 10;
                    }

                    // Long waits are split in the same way as in start_sequencing.
                    if(next_transmit_time > 600000)
                    {
                        timer_interval_left_ms = next_transmit_time - 600000;
                        next_transmit_time = 600000;
                    }

                    // restart the timer
                    My_Timer.ElapsedTimerDelegate deleg = this.timer_callback_sequence;
                    sequence_timer_precise = new My_Timer(3, next_transmit_time, deleg);
                    sequence_timer_precise.Start();
                }
                else
                {
                    // A failed send ends the sequence at once.
                    Debug.WriteLine("### Device ### timer_callback_sequence() send cmd error!");
                    stop_sequencing();
                }
            }
            catch
            {
                // An exception is only written to debug output; if it comes after the timer was
                // stopped and before a new one is started, no further callbacks follow.
                Debug.WriteLine("### Device ### timer_callback_sequence() exception!");
            }
        }

        /// <summary>
        /// Stops the timer, sends the remote command with value 0, stops logging when
        /// log_stop_with_seq is set and clears seq_is_running. The command index and repeat counter
        /// are left as they are, since start_sequencing resets them.
        /// </summary>
        public void stop_sequencing()
        {
            try
            {
                // set timer stop
                sequence_timer_precise.Stop();
                // send cmd device go on sending cmds
                GlobalVar.send_remote_command(_index, 0);
                if (device_seqlog_struct.log_stop_with_seq)
                    stop_logging();
                device_seqlog_struct.seq_is_running = false;

                // The stopwatch is only reset in endless-loop mode, the only mode that starts it.
                if (device_seqlog_struct.seq_endless_loop) sequence_stopWatch_elapsed.Reset();
            }
            catch
            {
                Debug.WriteLine("### Device ### stop_sequencing() exception!");
            }
        }

        /// <summary>
        /// Returns false when logging already runs, when log_interval is under 100 ms, or on an
        /// exception. On success the log file exists, list_logging holds the header, unless all
        /// devices share one file, plus one record, and the timer is running.
        /// </summary>
        public bool start_logging()
        {
            try
            {

                if (device_seqlog_struct.log_is_running)
                {
                    Debug.WriteLine("### Device ### Logging is altready running!");
                    return false;
                }

                if (device_seqlog_struct.log_interval < 100)
                {
                    Debug.WriteLine("### Device ### Logging interval is smaller than minimum!");
                    return false;
                }

                // reset 
                logging_line_number_one_file_for_each = 0;
                // Both counters drive the file splitting in timer_callback_logging; resetting them
                // makes every new session write to the base file name again, not to the last part
                // file.
                logging_oversize_index = 0;

                list_logging.Clear();

                // Start resumes a stopped stopwatch from its current value; stop_logging resets
                // it, so a session after stop_logging starts from zero.
                stopWatch_logging.Start();

                // file_name uncheck further
                if (!File.Exists(device_seqlog_struct.log_file_name))
                    (File.Create(device_seqlog_struct.log_file_name)).Dispose();

                // empty file
                bool multi_all_logging = false;
                // one file for all is checked and ppy is in multi control
                if (GlobalVar.multi_control_open)
                {
                    // When multi control is open and all devices share one file, no header is
                    // added and the file is not emptied; this device's rows go to
                    // GlobalVar.multi_logging_onefile_list instead of being written here.
                    if (device_seqlog_struct.log_one_file_for_all)
                    {
                        multi_all_logging = true;
                    }
                }
                if (!multi_all_logging)
                {
                    // normal mode
                    if (device_seqlog_struct.log_file_overwrite)
                    {
                        // With overwrite off, a new session appends to the end of the existing
                        // file, header included.
                        File.WriteAllText(device_seqlog_struct.log_file_name, string.Empty);
                    }
                    String S = "";
                    // PSB devices get separate EL and PS set columns for current, power and
                    // resistance, giving 16 header columns instead of 13.
                    if (device_support_struct.psb_negative)
                        S = "U set;U actual" + ";I set (EL);I set (PS);I actual" + ";P set (EL);P set (PS);P actual" + ";R set (EL);R set (PS);R actual" + ";R mode" + ";Output/Input" + ";Device mode" + ";Error" + ";Time";
                    else
                        S = "U set;U actual" + ";I set;I actual" + ";P set;P actual" + ";R set;R actual" + ";R mode" + ";Output/Input" + ";Device mode" + ";Error" + ";Time";
                    // Only the header is converted to commas here; record lines are not touched by
                    // this step.
                    if (GlobalVar.config_separate_symbol == ",")
                        S = S.Replace(";", ",");
                    list_logging.Add(S);
                }
                // One record is taken at once, so the first data row exists before the first timer
                // tick.
                string str_tmp = make_a_logging_record_line();
                list_logging.Add(str_tmp);
                My_Timer.ElapsedTimerDelegate deleg = this.timer_callback_logging;
                // The timer fires every log_interval milliseconds, which the check above keeps at
                // 100 or more.
                logging_timer_precise = new My_Timer(3, device_seqlog_struct.log_interval, deleg);
                logging_timer_precise.Start();
                // log_is_running is set last, so an exception earlier leaves it false and a later
                // start_logging is not refused as already running.
                device_seqlog_struct.log_is_running = true;
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### start_logging() exception!");
                return false;
            }
        }

        /// <summary>
        /// Adds one record per tick and flushes list_logging once it holds 100 lines: to the shared
        /// per-device list when log_one_file_for_all is set, otherwise by appending to the current
        /// file and moving to a numbered part file when a file would pass 65000 lines.
        /// </summary>
        private void timer_callback_logging()
        {
            try
            {
                string local_filename = "";
                // While search_with_open_function is set, ticks are skipped and no record is
                // taken, leaving a gap in the log.
                if (GlobalVar.search_with_open_function) return;

                // check if any device error
                if (GlobalVar.is_device_error(_index))
                {
                    // 检查是否已发报警，避免连续循环设备报错时的循环发送报警而堵塞整个软件
                    bool ret_tremble = GlobalVar.is_detection_error_without_alarm_set(_index);
                    System.Threading.ParameterizedThreadStart ts = new System.Threading.ParameterizedThreadStart(show_seq_log_error_message_thread);
                    System.Threading.Thread thread = new System.Threading.Thread(ts);
                    thread.Start(_index);

                    // Logging only stops on a device error when the alarm check returns false and
                    // log_stop_on_error is set; otherwise this tick still records a row.
                    if (!ret_tremble)
                    {
                        if (device_seqlog_struct.log_stop_on_error)
                        {
                            Debug.WriteLine("### Device ### Stop logging for error!");
                            stop_logging();
                            return;
                        }
                    }
                }

                // if device is disconnected
                if (!(_Enable))
                {
                    // Disconnection always stops logging; stop_logging then flushes what is
                    // buffered.
                    Debug.WriteLine("### Device ### Stop logging for disconnection!");
                    stop_logging();
                    return;
                }

                // normal
                string S = make_a_logging_record_line();
                list_logging.Add(S);

                // write log to file if 100 records is reached
                if (list_logging.Count >= 100)
                {
                    // copy logging to global operation
                    if (device_seqlog_struct.log_one_file_for_all)
                    {
                        // This branch depends on log_one_file_for_all alone, while the header
                        // choice in start_logging also needs multi_control_open; the line counting
                        // and part files below do not apply here.
                        GlobalVar.multi_logging_onefile_list[_index].AddRange(list_logging);
                    }
                    else
                    {
                        local_filename = device_seqlog_struct.log_file_name;
                        // Oversize checking
                        logging_line_number_one_file_for_each += list_logging.Count;
                        // The count includes the batch about to be written. Example: after 650
                        // batches of 100 the count is 65000, which is not over; the next batch
                        // makes 65100, opens part 1 and restarts the count at 100.
                        if (logging_line_number_one_file_for_each > 65000)
                        {
                            logging_oversize_index++;
                            // The part number goes before the extension. For example, "log.csv"
                            // becomes "log_1.csv", then "log_2.csv". A name without ".csv" gets the
                            // part number and ".csv" appended at the end.
                            logging_filename_oversize_one_file_for_each = device_seqlog_struct.log_file_name.Replace(".csv", "_" + logging_oversize_index.ToString() + ".csv");
                            if (logging_filename_oversize_one_file_for_each == device_seqlog_struct.log_file_name)
                                logging_filename_oversize_one_file_for_each += "_" + logging_oversize_index.ToString() + ".csv";
                            if (!File.Exists(logging_filename_oversize_one_file_for_each))
                                (File.Create(logging_filename_oversize_one_file_for_each)).Dispose();
                            // Overwrite empties the part file too; without it, a part left by an
                            // earlier session is appended to.
                            if (device_seqlog_struct.log_file_overwrite)
                                File.WriteAllText(logging_filename_oversize_one_file_for_each, string.Empty);
                            // The count restarts at this batch's size, taken before the header is
                            // inserted, so the header line is not counted.
                            logging_line_number_one_file_for_each = list_logging.Count;

                            // new insert of first title line
                            String S1 = "";
                            if (device_support_struct.psb_negative)
                                S1 = "U set;U actual" + ";I set (EL);I set (PS);I actual" + ";P set (EL);P set (PS);P actual" + ";R set (EL);R set (PS);R actual" + ";R mode" + ";Output/Input" + ";Device mode" + ";Error" + ";Time";
                            else
                                S1 = "U set;U actual" + ";I set;I actual" + ";P set;P actual" + ";R set;R actual" + ";R mode" + ";Output/Input" + ";Device mode" + ";Error" + ";Time";
                            if (GlobalVar.config_separate_symbol == ",")
                                S1 = S1.Replace(";", ",");
                            // The header goes at the front of this batch, so it is the first line
                            // written to the new part.
                            list_logging.Insert(0, S1);

                        }
                        // Once any part has been opened, every later batch in this session goes to
                        // the newest part name.
                        if (logging_oversize_index > 0)
                        {
                            local_filename = logging_filename_oversize_one_file_for_each;
                        }
                        // write local
                        using (StreamWriter sw = File.AppendText(local_filename))
                        {
                            for (int i = 0; i < list_logging.Count; i++) sw.WriteLine(list_logging[i]);
                            sw.Close();
                        }
                    }
                    // The buffer is emptied after either kind of flush, so each line is written or
                    // handed over once.
                    list_logging.Clear();
                }//if (list_logging.Count >= 100)
            }
            catch
            {
                Debug.WriteLine("### Device ### timer_callback_logging() exception!");
            }
        }

        /// <summary>
        /// Does nothing when logging is not running; otherwise stops the timer, resets the
        /// stopwatch, clears log_is_running and flushes what is left in list_logging. The flush
        /// target follows log_one_file_for_all, the same test the tick uses.
        /// </summary>
        public void stop_logging()
        {
            try
            {
                if (!device_seqlog_struct.log_is_running)
                {
                    Debug.WriteLine("### Device ### Logging is altready stopped!");
                    return;
                }

                logging_timer_precise.Stop();

                stopWatch_logging.Reset();

                // log_is_running is cleared before the flush, so an exception while flushing still
                // leaves logging marked as stopped.
                device_seqlog_struct.log_is_running = false;
                // all devices write to global file
                if (device_seqlog_struct.log_one_file_for_all)
                    logging_write_log_to_global_file_when_stop();
                else logging_write_log_to_local_file_when_stop();

            }
            catch
            {
                Debug.WriteLine("### Device ### stop_logging() exception!");
            }
        }

        // for fendarex
        public bool start_logging_fendarex()
        {
            // Unlike start_logging, this does not check log_is_running, does not reset the
            // part-file counters or start stopWatch_logging, and writes only to log_file_name; the
            // header and first record are added after the timer has started.
            try
            {
                if (device_seqlog_struct.log_interval < 100)
                {
                    Debug.WriteLine("### Device ### FENDAREX: Logging interval is smaller than minimum!");
                    return false;
                }

                list_logging.Clear();

                // file_name uncheck further
                if (!File.Exists(device_seqlog_struct.log_file_name))
                    (File.Create(device_seqlog_struct.log_file_name)).Dispose();
                // Overwrite empties the file; otherwise new lines are appended after earlier
                // sessions.
                if (device_seqlog_struct.log_file_overwrite)
                {
                    File.WriteAllText(device_seqlog_struct.log_file_name, string.Empty);
                }

                My_Timer.ElapsedTimerDelegate deleg = this.timer_callback_logging_fendarex;
                logging_timer_precise = new My_Timer(3, device_seqlog_struct.log_interval, deleg);
                logging_timer_precise.Start();

                // The temperature column name follows temperature_unit_degree_c, and this header
                // keeps ';' separators whatever config_separate_symbol says.
                if (GlobalVar.temperature_unit_degree_c)
                    list_logging.Add("Battery voltage(V);Battery current(A);Battery power(W);SOC(%);SOH(%);Temperature(Celsius);Internal Resistance(micro Ohm);Output/Input;Device mode;Error;Time");
                else
                    list_logging.Add("Battery voltage(V);Battery current(A);Battery power(W);SOC(%);SOH(%);Temperature(Fahrenheit);Internal Resistance(micro Ohm);Output/Input;Device mode;Error;Time");
                string str_tmp = make_a_logging_record_line_fendarex();
                list_logging.Add(str_tmp);
                device_seqlog_struct.log_is_running = true;
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### start_logging_fendarex() exception!");
                return false;
            }
        }

        /// <summary>
        /// Same flow as timer_callback_logging, but with the battery record format, a single target
        /// file and no 65000-line split.
        /// </summary>
        private void timer_callback_logging_fendarex()
        {
            try
            {
                if (GlobalVar.search_with_open_function) return;

                // check if any device error
                if (GlobalVar.is_device_error(_index))
                {
                    // 检查是否已发报警，避免连续循环设备报错时的循环发送报警而堵塞整个软件
                    bool ret_tremble = GlobalVar.is_detection_error_without_alarm_set(_index);
                    System.Threading.ParameterizedThreadStart ts = new System.Threading.ParameterizedThreadStart(show_seq_log_error_message_thread);
                    System.Threading.Thread thread = new System.Threading.Thread(ts);
                    thread.Start(_index);

                    if (!ret_tremble)
                    {
                        if (device_seqlog_struct.log_stop_on_error)
                        {
                            Debug.WriteLine("### Device ### FENDAREX: Stop logging for error!");
                            // Errors and disconnection call stop_logging, not
                            // stop_logging_fendarex, so the final flush follows
                            // log_one_file_for_all and stopWatch_logging is reset.
                            stop_logging();
                            return;
                        }
                    }
                }


                // if device is disconnected
                if (!(_Enable))
                {
                    Debug.WriteLine("### Device ### FENDAREX: Stop logging for disconnection!");
                    stop_logging();
                    return;
                }

                // normal
                string S = make_a_logging_record_line_fendarex();
                list_logging.Add(S);

                // write log to file if 100 records is reached
                if (list_logging.Count >= 100)
                {
                    // Every batch of 100 is appended straight to log_file_name; there is no
                    // shared-file path here.
                    using (StreamWriter sw = File.AppendText(device_seqlog_struct.log_file_name))
                    {
                        for (int i = 0; i < list_logging.Count; i++) sw.WriteLine(list_logging[i]);
                        sw.Close();
                    }
                    list_logging.Clear();
                }//if (list_logging.Count >= 100)
            }
            catch
            {
                Debug.WriteLine("### Device ### timer_callback_logging_fendarex() exception!");
            }
        }

        /// <summary>
        /// Stops the timer and flushes the buffer to a local file without the log_is_running check
        /// that stop_logging makes.
        /// </summary>
        public void stop_logging_fendarex()
        {
            try
            {
                logging_timer_precise.Stop();
                device_seqlog_struct.log_is_running = false;

                // The flush always goes to a local file, even when log_one_file_for_all is set.
                logging_write_log_to_local_file_when_stop();
            }
            catch
            {
                Debug.WriteLine("### Device ### stop_logging_fendarex() exception!");
            }
        }

        // logging auxilary
        private void logging_write_log_to_global_file_when_stop()
        {
            // Hands the remaining buffer to this device's slot in
            // GlobalVar.multi_logging_onefile_list and empties it; no file is written here.
            try
            {
                GlobalVar.multi_logging_onefile_list[_index].AddRange(list_logging);
                list_logging.Clear();
            }
            catch
            {
                Debug.WriteLine("### Device ### logging_write_log_to_global_file_when_stop() exception!");
            }
        }

        private void logging_write_log_to_local_file_when_stop()
        {
            try
            {
                // The target is the newest part file once splitting has begun in this session,
                // otherwise the base log file.
                string local_filename = device_seqlog_struct.log_file_name;
                if (logging_oversize_index > 0)
                {
                    local_filename = logging_filename_oversize_one_file_for_each;
                }

                // write
                using (StreamWriter sw = File.AppendText(local_filename))
                {
                    // The buffer is written but not cleared here; start_logging and
                    // start_logging_fendarex clear it before the next session.
                    for (int i = 0; i < list_logging.Count; i++) sw.WriteLine(list_logging[i]);
                    sw.WriteLine(""); // there's another empty line
                    sw.Close();
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### logging_write_log_to_local_file_when_stop() exception!");
            }
        }
    }
}
