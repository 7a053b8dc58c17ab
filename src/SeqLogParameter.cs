/*
 * Groups sequence and logging settings together with run state as public fields with no logic, so
 * any code holding an instance reads and writes them directly.
 */
using System;

namespace Easy_Power
{
    /// <summary>
    /// Used to reference sequence and logging parameters.
    /// </summary>
    public class SeqLogParameter
    {
        public String seq_file_name;
        public Boolean seq_repeat;
        public Boolean seq_endless_loop;
        public Boolean seq_file_with_R;
        public Boolean seq_file_check_result;
        public Boolean seq_stop_on_error;
        public Boolean seq_is_running;
        public Boolean seq_cmd_error;
        public Int32 seq_repeat_number;
        public Int32 seq_current_repeat_number;
        public Int32 seq_current_cmd_index;
        public Int32 seq_file_total_cmd_count;
        /// <summary>
        /// Remaining time is kept in milliseconds as an integer, while elapsed time below is stored
        /// as a string.
        /// </summary>
        public Int32 seq_remain_time_ms;
        public string seq_elapsed_time;
        public String log_file_name;
        public String log_folder_name;
        public Boolean log_file_overwrite;
        public Boolean log_start_with_seq;
        public Boolean log_stop_with_seq;
        public Boolean log_stop_on_error;
        public Boolean log_one_file_for_all;
        public Boolean log_is_running;
        public Int32 log_interval;
        public String ini_file_name;
        public Boolean log_start_with_fg;
        public Boolean log_stop_with_fg;

        /// <summary>
        /// The time-stamp format is an integer code kept apart from the time-stamp text, and
        /// nothing here keeps the two consistent.
        /// </summary>
        public Int32 log_time_stamp_format;
        public String log_time_stamp;
    }
}
