/*
 * Declares the sequence and logging parameter keys and the log time-stamp formats. In
 * SeqLogParaType the Seq_ members occupy 0 to 13.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum SeqLogParaType
        {
            Seq_File_Name, Seq_Repeat, Seq_Endless_Loop, Seq_File_With_R, Seq_File_Check_Result,
            Seq_Stop_On_Error,
            Seq_Is_Running, Seq_Cmd_Error, Seq_Repeat_Number, Seq_Current_Repeat_Number, Seq_Current_Cmd_Index,
            Seq_File_Total_Cmd_Count, Seq_Remain_Time_Ms, Seq_Elapsed_Time,
            /// <summary>
            /// The Log_ members take 14 to 25, and Ini_File_Name ends the list at 26.
            /// </summary>
            Log_File_Name, Log_Folder_Name, Log_File_Overwrite, Log_Start_With_Seq, Log_Stop_With_Seq,
            Log_Stop_On_Error, Log_One_File_For_All, Log_Is_Running, Log_Interval, Log_Time_Stamp_Format,
            Log_Start_With_Fg, Log_Stop_With_Fg,
            Ini_File_Name
        };

        public enum LogTimeStampFormat { Default, Relative_Time, HH_MM_SS, HH_MM_SS_MS, Seconds };
    }
}
