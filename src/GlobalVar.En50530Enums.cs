/*
 * Declares the EN50530 input keys, the technology, input and simulation mode choices, the event
 * and state sets of the efficiency run, and the graph kinds. DinEn50530UserInputType is one flat
 * list numbered 0 to 49.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum DinEn50530UserInputType
        {
            Technology, Input_mode, Simulation_mode,
            FFu,FFi,Cu,Cr,Cg,
            Alpha,Beta,Input_umpp, Input_impp,Input_uoc,Input_isc,Input_umpp_up,Input_pmpp_up,
            Simulation_umpp, Simulation_impp, Simulation_e, Simulation_t, Simulation_up_percent,Simulation_up_percent_impp,Simulation_up_umpp,
            /// <summary>
            /// The day_ui, day_et and day_up groups each have seven members in the same order,
            /// starting at 23, 30 and 37. Matching fields therefore differ by 7, for example
            /// day_ui_time is 26 and day_et_time is 33. The time_unit_sec flags sit outside the
            /// groups at 47 to 49.
            /// </summary>
            Simulation_day_ui_index, Simulation_day_ui_u, Simulation_day_ui_i, Simulation_day_ui_time, Simulation_day_ui_upload_size,Simulation_day_ui_download_size,Simulation_day_ui_cycle,
            Simulation_day_et_index, Simulation_day_et_e, Simulation_day_et_t, Simulation_day_et_time, Simulation_day_et_upload_size,Simulation_day_et_download_size,Simulation_day_et_cycle,
            Simulation_day_up_index, Simulation_day_up_u, Simulation_day_up_p, Simulation_day_up_time, Simulation_day_up_upload_size, Simulation_day_up_download_size, Simulation_day_up_cycle,
            Enable_interpolation, Efficiency_time_total,Start_Stop_Efficiency_By_User,
            Simulation_day_ui_time_unit_sec,Simulation_day_et_time_unit_sec,Simulation_day_up_time_unit_sec
        }

        public enum EN50530_Technology_Mode { Manually, CSI, Thin_Film };
        public enum EN50530_Input_Mode { MPP, ULIK, MPP_UP };
        public enum EN50530_Simulation_Mode { ET, UI, DAY_ET, DAY_UI, UP, DAY_UP };
        public enum EventEn50530Efficiency { START_CALCULATION, DO_CALCULATION, STOP_CALCULATION };
        public enum StateEn50530Efficiency { RUNNING, STOPPED };
        public enum Graph50530Type { IV,PV,EFFI};
    }
}
