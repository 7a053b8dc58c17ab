/*
 * Plain holder classes with public fields and no methods: one groups the settings for a static
 * run, a dynamic run and run-wide flags, and the other groups counters, timers and result arrays
 * filled while tests run. Nothing here checks ranges or call order, so any code writing these
 * fields must keep its indexes within the fixed array lengths set at construction.
 */
using Easy_Power;

namespace Easy_Power
{
    public class FgSasParameters
    {
        public bool user_select_static; 
        public int pv_tech_static;
        /// <summary>
        /// Eight entries, one per row of the first dimension of
        /// static_test_result_efficiency_array.
        /// </summary>
        public  bool[] enable_percent_static = new bool[8];
        public  float ffu_static ;
        public  float ffi_static ;
        public  float cu_static ;
        public  float cr_static ;
        public  float cg_static ;
        public  float alpha_static;
        public  float beta_static;
        public  float impp_static;
        public  float pmpp_static;
        public  float umpp_static;
        public  float umpp_max_static;
        public  float umpp_nom_static;
        public  float umpp_min_static;
        public  int settle_time_static;
        public  int test_time_static;
        public  bool enable_umpp_all_static;
        public  bool enable_umpp_max_static;
        public  bool enable_umpp_nom_static;
        public  bool enable_umpp_min_static;
        public int pv_tech_dynamic;
        /// <summary>
        /// These three arrays share one 50-slot index, so position i in each describes the same
        /// dynamic test row, matching the dynamic result arrays.
        /// </summary>
        public  bool[] enable_test_dynamic = new bool[50];
        public  float[] test_from_dynamic = new float[50];
        public  float[] test_duration_dynamic = new float[50];
        public  float ffu_dynamic;
        public  float ffi_dynamic;
        public  float cu_dynamic;
        public  float cr_dynamic;
        public  float cg_dynamic;
        public  float alpha_dynamic;
        public  float beta_dynamic;
        public  float impp_dynamic;
        public  float umpp_dynamic;
        public  int settle_time_dynamic;
        public string setting_file_name_dynamic;
        public  bool select_all_dynamic;
        public bool stop_test_by_error;
        public bool save_raw_data;
        public bool same_setting;
        public bool run_static_in_ui_mode;
        public bool run_static_in_power_mode;
        public bool output_always_on_during_static;
    }
    
    public class FgSasTestStatus
    {
        /// <summary>
        /// Fixed at 57601 entries, indexed 0 to 57600; writing past that throws
        /// IndexOutOfRangeException.
        /// </summary>
        public float[] energy_every_sec_array= new float[57601];
        public float[] efficiency_every_sec_array= new float[57601];
        /// <summary>
        /// Eight rows by three columns, so each row lines up with one enable_percent_static flag.
        /// </summary>
        public float[,] static_test_result_efficiency_array= new float[8,3];
        public float[] dynamic_test_result_efficiency_array= new float[50]; 
        public float[] dynamic_test_result_energy_array=new float[50]; 
      
        public float irradiation;
        public float temperature;
        /// <summary>
        /// Plain ints with no clamping: nothing here keeps progress or the elapsed counters within
        /// their estimates.
        /// </summary>
        public  int dynamic_test_row_number_list_index;
        public  int estimated_seconds_for_current_test;
        public  int elapsed_seconds_for_current_test;
        public  int progress;
        public  int estimated_seconds_for_all_tests;
        public  int elapsed_seconds_for_all_tests;
        public  int pv_record_count;
        public  int efficiency_every_sec_count;
        public bool is_stopped_by_error;
        public bool running;
    }
    

}
