/*
 * Plain data holders with public fields and no behaviour, grouping the settings, live values and
 * results that the function-generator forms pass around: arbitrary and sequence steps, PV, Fc, EN
 * 50530 and Sandia parameters, the three day-simulation point types, battery tests, MPPT runs and
 * PV record results. Being classes, instances are shared by reference between whoever holds them.
 * Fields without an initializer start at 0, false or null.
 */
namespace Easy_Power
{
    /// <summary>
    /// Settings for one arbitrary-function step; valid starts false, mode_u false and file_name
    /// null until a caller assigns them.
    /// </summary>
    public class FGArbitraryParameters
    {
        public bool valid = false;
        public float startAmplitude = 0.0F;
        public float endAmplitude = 0.0F;
        public float startOffset = 0.0F;
        public float endOffset = 0.0F;
        public float startFrequency = 0.0F;
        public float endFrequency = 0.0F;
        /// <summary>
        /// phase is an int here, while FgArbitraryGraphPara keeps it as a double.
        /// </summary>
        public int phase = 0;
        public float time = 0.0F;
        public bool mode_u;
        /// <summary>
        /// sequence_number, sequence_number_max and start/end_sequence_num are plain ints; nothing
        /// in this class keeps them within range of each other.
        /// </summary>
        public int sequence_number = 0;
        public int sequence_number_max = 0;
        public int cycles = 0;
        public float end_time = 0.0F;
        public int start_sequence_num = 0;
        public int end_sequence_num = 0;
        public string file_name;
        public bool source_sink = false;
        public int auto_mode = 0;
        public int auto_test = 0;
        public int auto_v_range = 0;
        public int auto_seq_type = 0;
    }

    /// <summary>
    /// Four floats and an int, all 0 until set.
    /// </summary>
    public class FgPvParameters
    {
        public float uoc;
        public float isc;
        public float umpp;
        public float impp;
        public int irradiance;
    }

    public class FgFcParameters
    {
        public float uoc;
        public float u2;
        public float i2;
        public float u3;
        public float i3;
        public float isc;
    }

    /// <summary>
    /// One point of a day U/I simulation; FunctionGen_Index allocates arrays of this type with
    /// 100000 slots and hands them to FrmXYZoomScroll.
    /// </summary>
    public class FgSimulationDayUi
    {
        public float u;
        public float i;
        public float time;
    }

    /// <summary>
    /// Day U/P point with the same layout as FgSimulationDayUi, p taking the place of i.
    /// </summary>
    public class FgSimulationDayUp
    {
        public float u;
        public float p;
        public float time;
    }

    /// <summary>
    /// Day E/T point; e and t take the place of u and i.
    /// </summary>
    public class FgSimulationDayEt
    {
        public float e;
        public float t;
        public float time;
    }

    /// <summary>
    /// One sequence step of voltage, current, power and time; valid starts false.
    /// </summary>
    public class FGSequenceParameters
    {
        public bool valid = false;
        public float voltage = 0.0F;
        public float current = 0.0F;
        public float power = 0.0F;
        public float time = 0.0F;
        public int sequence_number = 0;
        public int cycles = 0;
        public int start_sequence_num = 0;
        public int end_sequence_num = 0;
    }

    // Arbitrary Graph
    public class FgArbitraryGraphPara
    {
        /// <summary>
        /// Amplitude, frequency, offset and phase as in FGArbitraryParameters, but held as doubles,
        /// plus sequence_u/i/p; the 0.0F literals widen exactly to 0.0.
        /// </summary>
        public double startAmplitude = 0;
        public double endAmplitude = 0;
        public double startFrequency = 0;
        public double endFrequency = 0;
        public double startOffset = 0;
        public double endOffset = 0;
        public double phase = 0;
        public double time = 0.0F;
        public double sequence_u = 0.0F;
        public double sequence_i = 0.0F;
        public double sequence_p = 0.0F;
    }
    // Arbitrary Graph End

    public class FGPvRecordData
    {
        /// <summary>
        /// index is unsigned, so it cannot go below 0; every float starts at 0.
        /// </summary>
        public uint index = 0;
        public float U_ist = 0.0F;
        public float I_ist = 0.0F;
        public float P_ist = 0.0F;
        public float U_mpp = 0.0F;
        public float I_mpp = 0.0F;
        public float P_mpp = 0.0F;
        public float measured_energy = 0.0F;
        public float calculated_energy = 0.0F;
        public float efficiency = 0.0F;
    }

    /// <summary>
    /// time_total and the hour/minute/second trio are separate fields, and this class does not keep
    /// them in step.
    /// </summary>
    public class FgBatteryStaticDischargeParameters
    {
        public float current;
        public float power_limit;
        public float resistance;
        /// <summary>
        /// enable_cr, enable_ah_limit and enable_time_limit have no initializer, so they start
        /// false.
        /// </summary>
        public bool enable_cr;
        public bool enable_log = false;
        public string log_filename;
        public bool log_over_write = false;
        /// <summary>
        /// log_interval starts at 0 and log_filename at null.
        /// </summary>
        public int log_interval = 0;
        public float end_voltage;
        public bool enable_ah_limit;
        public float capacity;
        public bool enable_time_limit;
        public int time_total;	// in seconds
        //	Not for device
        public int hour;
        public int minute;
        public int second;
    }

    /// <summary>
    /// Same logging and limit fields as the static discharge set, with two current/time pairs;
    /// time1 and time2 are float seconds while time_total is whole seconds.
    /// </summary>
    public class FgBatteryDynamicDischargeParameters
    {
        public float current1;
        public float current2;
        public float power_limit;
        public float time1;     //unit: sec.
        public float time2;     //unit: sec.
        public bool enable_log = false;
        public string log_filename;
        public bool log_over_write = false;
        public int log_interval = 0;
        public float end_voltage;
        public bool enable_ah_limit;
        public float capacity;
        public bool enable_time_limit;
        public int time_total;	// in seconds
        //	Not for device
        public int hour;
        public int minute;
        public int second;
    }

    /// <summary>
    /// Charge counterpart of the static discharge set: voltage, current and end_current replace the
    /// discharge values, with the same logging and limit fields.
    /// </summary>
    public class FgBatteryStaticChargeParameters
    {
        public float voltage;
        public float current;
        public float end_current;
        public bool enable_log = false;
        public string log_filename;
        public bool log_over_write = false;
        public int log_interval = 0;
        public bool enable_ah_limit;
        public float capacity;
        public bool enable_time_limit;
        public int time_total;	// in seconds
        //	Not for device
        public int hour;
        public int minute;
        public int second;
    }

    /// <summary>
    /// Holds a charge and a discharge group, each with current, time and an enable_cp/power pair,
    /// plus cycles, two rest times and the shared logging and limit fields.
    /// </summary>
    public class FgBatteryDynamicTestParameters
    {
        public float charge_end_current;
        public float charge_voltage;
        public float charge_current;
        public int charge_time;
        public bool charge_enable_cp;
        public float charge_power;
        public float discharge_end_voltage;
        public float discharge_current;
        public int discharge_time;
        public bool discharge_enable_cp;
        public float discharge_power;
        public int cycles;
        public int rest_time1;
        public int rest_time2;
        public bool enable_log = false;
        public string log_filename;
        public bool log_over_write = false;
        public int log_interval = 0;
        public bool enable_ah_limit;
        public float capacity;
        public bool enable_time_limit;
        public int time_total;	// in seconds
        public bool start_with_charge;
        //	Not for device
        public int hour;
        public int minute;
        public int second;
    }

    /// <summary>
    /// running_status and stop_event have no initializer and start at 0; elapsed_time and
    /// error_type start null.
    /// </summary>
    public class FGBatteryTestStatus
    {
        public float current_A_sum = 0.0F;
        public float current_Ah = 0.0F;
        public float current_W_sum = 0.0F;
        public float current_Wh = 0.0F;
        public string elapsed_time;	//hh:mm:ss
        public int cycle_complete = 0; //for FGBatteryTestDynamic only
        public int dynamic_test_state = 0;    //for FGBatteryTestDynamic only
        public int dynamic_test_event = 0;
        public int running_status;
        public int stop_event;
        public string error_type;
    }

    /// <summary>
    /// Flattened form of FgMppt1Parameters to FgMppt4Parameters under mpp1_ to mpp4_ prefixes;
    /// FgMppt4Parameters also has sequence_num, which has no counterpart here.
    /// </summary>
    public class FgMpptParameters
    {
        public float mpp1_uoc;
        public float mpp1_isc;
        public float mpp1_interval;
        public float mpp2_uoc;
        public float mpp2_isc;
        public float mpp2_interval;
        public float mpp2_delta_p;
        public float mpp3_uoc;
        public float mpp3_isc;
        public float mpp3_interval;
        public float mpp3_delta_p;
        public float mpp3_umpp;
        public float mpp3_pmpp;
        public float mpp4_voltage;
        public float mpp4_interval;
        public int mpp4_start_num;
        public int mpp4_end_num;
        public int mpp4_repeat_num;
    }

    /// <summary>
    /// Each of FgMppt1 to FgMppt3 adds fields to the one before: 2 adds delta_p, 3 adds umpp and
    /// pmpp.
    /// </summary>
    public class FgMppt1Parameters
    {
        public float uoc;
        public float isc;
        public float interval;
    }

    public class FgMppt2Parameters
    {
        public float uoc;
        public float isc;
        public float interval;
        public float delta_p;
    }

    public class FgMppt3Parameters
    {
        public float uoc;
        public float isc;
        public float interval;
        public float delta_p;
        public float umpp;
        public float pmpp;
    }

    public class FgMppt4Parameters
    {
        public float voltage;
        public float interval;
        public int start;
        public int end;
        public int repeat;
        public int sequence_num;
    }

    /// <summary>
    /// The bool options start false, the ints 0, and mpp4_result_folder null.
    /// </summary>
    public class FgMpptOptionsParameters
    {
        public bool flow_control;
        public int step1;
        public int step2;
        public int step1_period;
        public bool pause_flow_control;
        public int pause_at;
        public int resume_at;
        public bool disable_log_mpp4;
        public int delay_before_log;
        public bool mpp4_auto_save;
        public string mpp4_result_folder;
    }

    /// <summary>
    /// One instance carries fields for all four simulation modes side by side, with a parallel
    /// block of seven fields for each day kind.
    /// </summary>
    public class FgEn50530Parameters
    {
        public int technology;
        public int input_mode;      // 0: Umpp, Uoc, Isc, Impp; 1: Umpp_up
        public int simulation_mode; // 0: Profile; 1: Day U/I; 2: Day E/T; 3: Day U/P

        //	Charging Battery
        public float ffu;
        public float ffi;

        //	Discharging Battery
        public float cu;
        public float cr;
        public float cg;
        public float alpha;
        public float beta;

        //	PV
        public float input_umpp;
        public float input_impp;
        public float input_uoc;
        public float input_isc;
        public float input_umpp_up;
        public float input_pmpp_up;
        public float input_pmpp;
        public float simulation_umpp;
        public float simulation_impp;
        public float simulation_e;
        public float simulation_t;
        public float simulation_up_percent;
        public float simulation_up_percent_impp;
        public float simulation_up_umpp;

        //	Simulation Day U/I
        public int simulation_day_ui_index;
        public float simulation_day_ui_u;
        public float simulation_day_ui_i;
        public float simulation_day_ui_time;
        /// <summary>
        /// Upload and download sizes are ints here, while FunctionGen_Index takes its data count as
        /// uint.
        /// </summary>
        public int simulation_day_ui_upload_size;
        public int simulation_day_ui_download_size;
        public int simulation_day_ui_cycle;

        //	Simulation Day E/T
        public int simulation_day_et_index;
        public float simulation_day_et_e;
        public float simulation_day_et_t;
        public float simulation_day_et_time;
        public int simulation_day_et_upload_size;
        public int simulation_day_et_download_size;
        public int simulation_day_et_cycle;

        //	Simulation Day U/P
        public int simulation_day_up_index;
        public float simulation_day_up_u;
        public float simulation_day_up_p;
        public float simulation_day_up_time;
        public int simulation_day_up_upload_size;
        public int simulation_day_up_download_size;
        public int simulation_day_up_cycle;

        //	Efficiency
        public bool enable_interpolation;
        public int efficiency_time_total;

        public bool start_stop_efficiency_by_user;
        public int efficiency_timer_interval_left;

        /// <summary>
        /// One flag per day kind, each starting false.
        /// </summary>
        public bool simulation_day_ui_time_unit_sec;
        public bool simulation_day_et_time_unit_sec;
        public bool simulation_day_up_time_unit_sec;
    }

    /// <summary>
    /// Input values, reference conditions and a calculated_* set of the same quantities;
    /// enable_advanced and use_ff start false.
    /// </summary>
    public class FgSandiaParameters
    {
        public float umpp;
        public float impp;
        public float uoc;
        public float isc;
        public float ff;
        public float beta;
        public float irradiance;
        public float temperature;
        public float irradiance_ref;
        public float temperature_ref;
        public float calculated_uoc;
        public float calculated_isc;
        public float calculated_umpp;
        public float calculated_impp;
        public float calculated_pmpp;
        public float calculated_ff;
        public bool enable_advanced;
        public bool use_ff;
    }

    /// <summary>
    /// Combines live readings, energies and efficiency with record counters; pv_record_data_array
    /// starts null and no size is fixed here.
    /// </summary>
    public class FgEn50530RecordResult
    {
        public float u_ist;
        public float i_ist;
        public float p_ist;
        public float energy_ist;
        public float u_mpp;
        public float i_mpp;
        public float p_mpp;
        public float energy_mpp;
        public float efficiency;
        public uint pv_record_read_ok_count_device;
        public uint pv_record_read_ok_count_total;
        public uint pv_record_count_of_device;
        public uint pv_record_count_of_device_previous;
        public uint pv_record_reset_number;
        public FGPvRecordData[] pv_record_data_array;
        public bool efficiency_running;
    }
}
