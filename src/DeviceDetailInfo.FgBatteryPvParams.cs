/*
 * Keeps device-side parameter sets for battery charge, discharge and test runs, the four MPPT
 * modes and their options, and a DIN EN 50530 PV simulation, and updates them one field at a time.
 * Each *_set_one_parameter method takes an integer index and a full parameter object, and copies
 * only the field that index selects into the matching device-level structure. Unknown indexes and
 * exceptions are only written to the debug output. For the EN 50530 set, many indexes also trigger
 * follow-up work: factor fields follow the technology selection, MPP voltage, current and power
 * are mirrored between input and simulation fields and recalculated, and day-curve table rows are
 * patched at the one-based index stored in the structure. The copy_*_when_upload methods fill the
 * device-level day tables by repeating an uploaded block once per cycle, so the cycle and
 * upload-size fields must be set first.
 */
using System;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {





        


        /// <summary>
        /// Working EN 50530 parameter set that fg_en50530_set_one_parameter updates field by field
        /// and fg_en50530_get_parameter_structure returns; the sync and refresh helpers below read
        /// and rewrite its MPP fields in place.
        /// </summary>
        private FgEn50530Parameters fg_en50530_struct;

        /// <summary>
        /// Receives the theoretical MPP voltage, current and power at the end of each
        /// fg_din_en_50530_sync_umpp_impp call, after the MPP calculation has run.
        /// </summary>
        private FgEn50530RecordResult fg_en50530_record_result_struct_sw;


        /// <summary>
        /// User-entered factors from indexes 3 to 9 are saved here as well as in fg_en50530_struct,
        /// so selecting technology 0 can restore them after technology 1 or 2 overwrote the
        /// structure with fixed values; ffu and ffi are also read directly by
        /// fg_din_en_50530_sync_uoc_umpp_isc_impp.
        /// </summary>
        private float fg_din_en_50530_ffu_manual;
        private float fg_din_en_50530_ffi_manual;
        private float fg_din_en_50530_cu_manual;
        private float fg_din_en_50530_cr_manual;
        private float fg_din_en_50530_cg_manual;
        private float fg_din_en_50530_alpha_manual;
        private float fg_din_en_50530_beta_manual;

        //Private variable defination
        private float throretical_mpp_u;
        /// <summary>
        /// Together with throretical_mpp_u and throretical_mpp_p, these are only read in this code,
        /// by fg_din_en_50530_sync_umpp_impp, which copies them into the record result right after
        /// the MPP calculation calls.
        /// </summary>
        private float throretical_mpp_i;
        private float throretical_mpp_p;

        /// <summary>
        /// *************** (case 0 to 13) for battery dynamic discharge *********
        /// </summary>
        /// 
        public void fg_battery_dynamic_discharge_set_one_parameter(Int32 type, FgBatteryDynamicDischargeParameters dynamic_discharge_struct)
        {
            // Copies exactly one field, chosen by type (0 to 13), from dynamic_discharge_struct
            // into fg_bat_dynamic_discharge_struct; every other field of the argument is ignored,
            // so a caller changing several values must call once per index. Any exception is
            // caught and only logged, so the caller gets no signal whether the value was applied.
            try
            {
                switch (type)
                {
                    case 0:
                        fg_bat_dynamic_discharge_struct.current1 = dynamic_discharge_struct.current1;
                        break;
                    case 1:
                        fg_bat_dynamic_discharge_struct.current2 = dynamic_discharge_struct.current2;
                        break;
                    case 2:
                        fg_bat_dynamic_discharge_struct.power_limit = dynamic_discharge_struct.power_limit;
                        break;
                    case 3:
                        fg_bat_dynamic_discharge_struct.time1 = dynamic_discharge_struct.time1;
                        break;
                    case 4:
                        fg_bat_dynamic_discharge_struct.time2 = dynamic_discharge_struct.time2;
                        break;
                    case 5:
                        fg_bat_dynamic_discharge_struct.end_voltage = dynamic_discharge_struct.end_voltage;
                        break;
                    case 6:
                        fg_bat_dynamic_discharge_struct.capacity = dynamic_discharge_struct.capacity;
                        break;
                    case 7:
                        fg_bat_dynamic_discharge_struct.enable_log = dynamic_discharge_struct.enable_log;
                        break;
                    case 8:
                        fg_bat_dynamic_discharge_struct.log_filename = dynamic_discharge_struct.log_filename;
                        break;
                    case 9:
                        fg_bat_dynamic_discharge_struct.log_over_write = dynamic_discharge_struct.log_over_write;
                        break;
                    case 10:
                        fg_bat_dynamic_discharge_struct.log_interval = dynamic_discharge_struct.log_interval;
                        break;
                    case 11:
                        fg_bat_dynamic_discharge_struct.enable_ah_limit = dynamic_discharge_struct.enable_ah_limit;
                        break;
                    case 12:
                        fg_bat_dynamic_discharge_struct.enable_time_limit = dynamic_discharge_struct.enable_time_limit;
                        break;
                    case 13:
                        // time_total is index 13 here but 10 for static charge and 20 for dynamic
                        // test, so the index numbers belong to each parameter set and are not
                        // shared between methods.
                        fg_bat_dynamic_discharge_struct.time_total = dynamic_discharge_struct.time_total;
                        break;

                    // A negative or too-large index changes nothing and is only reported on the
                    // debug output.
                    default:
                        Debug.WriteLine("### Device ### fg_battery_dynamic_discharge_set_one_parameter() error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_dynamic_discharge_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// *************** (case 0 to 10) for battery static charge *********
        /// </summary>
        /// 
        public void fg_battery_static_charge_set_one_parameter(Int32 type, FgBatteryStaticChargeParameters static_charge_struct)
        {
            // Same one-field copy as the dynamic-discharge setter, but with its own mapping 0 to
            // 10 into fg_bat_static_charge_struct; exceptions are swallowed after being logged.
            try
            {
                switch (type)
                {
                    case 0:
                        // Voltage, current and end_current occupy indexes 0 to 2 here, while the
                        // logging options start at 4 rather than at 7 as in the discharge setter.
                        fg_bat_static_charge_struct.voltage = static_charge_struct.voltage;
                        break;
                    case 1:
                        fg_bat_static_charge_struct.current = static_charge_struct.current;
                        break;
                    case 2:
                        fg_bat_static_charge_struct.end_current = static_charge_struct.end_current;
                        break;
                    case 3:
                        fg_bat_static_charge_struct.capacity = static_charge_struct.capacity;
                        break;
                    case 4:
                        fg_bat_static_charge_struct.enable_log = static_charge_struct.enable_log;
                        break;
                    case 5:
                        fg_bat_static_charge_struct.log_filename = static_charge_struct.log_filename;
                        break;
                    case 6:
                        fg_bat_static_charge_struct.log_over_write = static_charge_struct.log_over_write;
                        break;
                    case 7:
                        fg_bat_static_charge_struct.log_interval = static_charge_struct.log_interval;
                        break;
                    case 8:
                        fg_bat_static_charge_struct.enable_ah_limit = static_charge_struct.enable_ah_limit;
                        break;
                    case 9:
                        fg_bat_static_charge_struct.enable_time_limit = static_charge_struct.enable_time_limit;
                        break;
                    case 10:
                        fg_bat_static_charge_struct.time_total = static_charge_struct.time_total;
                        break;

                    // Indexes outside 0 to 10 leave fg_bat_static_charge_struct untouched.
                    default:
                        Debug.WriteLine("### Device ### fg_battery_static_charge_set_one_parameter() error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_static_charge_set_one_parameter() exception!");
            }
        }


        /// <summary>
        /// *************** (case 0 to 22) for battery dynamic test *********
        /// </summary>
        /// 
        public void fg_battery_dynamic_test_set_one_parameter(Int32 type, FgBatteryDynamicTestParameters dynamic_test_struct)
        {
            // Copies the field selected by type (0 to 22) into fg_bat_dynamic_test_struct; charge
            // settings take 0 to 5, discharge settings 6 to 10, and cycle, rest, logging and limit
            // settings the rest.
            try
            {
                switch (type)
                {
                    case 0:
                        fg_bat_dynamic_test_struct.charge_end_current = dynamic_test_struct.charge_end_current;
                        break;
                    case 1:
                        fg_bat_dynamic_test_struct.charge_voltage = dynamic_test_struct.charge_voltage;
                        break;
                    case 2:
                        fg_bat_dynamic_test_struct.charge_current = dynamic_test_struct.charge_current;
                        break;
                    case 3:
                        fg_bat_dynamic_test_struct.charge_time = dynamic_test_struct.charge_time;
                        break;
                    case 4:
                        fg_bat_dynamic_test_struct.charge_power = dynamic_test_struct.charge_power;
                        break;
                    case 5:
                        fg_bat_dynamic_test_struct.charge_enable_cp = dynamic_test_struct.charge_enable_cp;
                        break;
                    case 6:
                        fg_bat_dynamic_test_struct.discharge_end_voltage = dynamic_test_struct.discharge_end_voltage;
                        break;
                    case 7:
                        fg_bat_dynamic_test_struct.discharge_current = dynamic_test_struct.discharge_current;
                        break;
                    case 8:
                        fg_bat_dynamic_test_struct.discharge_time = dynamic_test_struct.discharge_time;
                        break;
                    case 9:
                        fg_bat_dynamic_test_struct.discharge_power = dynamic_test_struct.discharge_power;
                        break;
                    case 10:
                        fg_bat_dynamic_test_struct.discharge_enable_cp = dynamic_test_struct.discharge_enable_cp;
                        break;
                    case 11:
                        // cycles is copied as given; this setter applies no range or sign check to
                        // it or any other value.
                        fg_bat_dynamic_test_struct.cycles = dynamic_test_struct.cycles;
                        break;
                    case 12:
                        fg_bat_dynamic_test_struct.rest_time1 = dynamic_test_struct.rest_time1;
                        break;
                    case 13:
                        fg_bat_dynamic_test_struct.rest_time2 = dynamic_test_struct.rest_time2;
                        break;
                    case 14:
                        fg_bat_dynamic_test_struct.enable_log = dynamic_test_struct.enable_log;
                        break;
                    case 15:
                        fg_bat_dynamic_test_struct.log_filename = dynamic_test_struct.log_filename;
                        break;
                    case 16:
                        fg_bat_dynamic_test_struct.log_over_write = dynamic_test_struct.log_over_write;
                        break;
                    case 17:
                        fg_bat_dynamic_test_struct.log_interval = dynamic_test_struct.log_interval;
                        break;
                    case 18:
                        fg_bat_dynamic_test_struct.enable_ah_limit = dynamic_test_struct.enable_ah_limit;
                        break;
                    case 19:
                        fg_bat_dynamic_test_struct.enable_time_limit = dynamic_test_struct.enable_time_limit;
                        break;
                    case 20:
                        fg_bat_dynamic_test_struct.time_total = dynamic_test_struct.time_total;
                        break;
                    case 21:
                        fg_bat_dynamic_test_struct.capacity = dynamic_test_struct.capacity;
                        break;
                    case 22:
                        // start_with_charge is the last index, 22; any higher value reaches the
                        // default branch.
                        fg_bat_dynamic_test_struct.start_with_charge = dynamic_test_struct.start_with_charge;
                        break;

                    // An unknown index is logged and the structure stays as it was.
                    default:
                        Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_one_parameter() error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// *************** (case 0 to 2) for mppt 1 mode *********
        /// </summary>
        /// 
        public void fg_mppt1_set_one_parameter(Int32 type, FgMppt1Parameters mppt1_struct)
        {
            // Index 0 copies uoc, 1 copies isc and 2 copies interval into fg_mppt1_struct; nothing
            // is derived from them here.
            try
            {
                switch (type)
                {
                    case 0:
                        fg_mppt1_struct.uoc = mppt1_struct.uoc;
                        break;
                    case 1:
                        fg_mppt1_struct.isc = mppt1_struct.isc;
                        break;
                    case 2:
                        fg_mppt1_struct.interval = mppt1_struct.interval;
                        break;
                   

                    // Any other index is only logged.
                    default:
                        Debug.WriteLine("### Device ### fg_mppt1_set_one_parameter() type error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_mppt1_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// *************** (case 0 to 3) for mppt 2 mode *********
        /// </summary>
        /// 
        public void fg_mppt2_set_one_parameter(Int32 type, FgMppt2Parameters mppt2_struct)
        {
            // Same mapping as MPPT 1 for indexes 0 to 2, plus delta_p at index 3, copied into
            // fg_mppt2_struct.
            try
            {
                switch (type)
                {
                    case 0:
                        fg_mppt2_struct.uoc = mppt2_struct.uoc;
                        break;
                    case 1:
                        fg_mppt2_struct.isc = mppt2_struct.isc;
                        break;
                    case 2:
                        fg_mppt2_struct.interval = mppt2_struct.interval;
                        break;
                    case 3:
                        fg_mppt2_struct.delta_p = mppt2_struct.delta_p;
                        break;
                         
                         // Unknown indexes, including 4 and above, change nothing.
                         default:
                        Debug.WriteLine("### Device ### fg_mppt2_set_one_parameter() type error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_mppt2_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// *************** (case 0 to 5) for mppt 3 mode *********
        /// </summary>
        /// 
        public void fg_mppt3_set_one_parameter(Int32 type, FgMppt3Parameters mppt3_struct)
        {
            try
            {
                // The case labels are not in numeric order; the mapping is 0 uoc, 1 umpp, 2 pmpp,
                // 3 isc, 4 interval, 5 delta_p, so isc and interval sit at different indexes than
                // in the MPPT 1 and 2 setters.
                switch (type)
                {
                    case 0:
                        fg_mppt3_struct.uoc = mppt3_struct.uoc;
                        break;
                    case 3:
                        fg_mppt3_struct.isc = mppt3_struct.isc;
                        break;
                    case 4:
                        fg_mppt3_struct.interval = mppt3_struct.interval;
                        break;
                    case 5:
                        fg_mppt3_struct.delta_p = mppt3_struct.delta_p;
                        break;
                    case 1:
                        fg_mppt3_struct.umpp = mppt3_struct.umpp;
                        break;
                    case 2:
                        fg_mppt3_struct.pmpp = mppt3_struct.pmpp;
                        break;
                   

                    // Unknown indexes are only logged.
                    default:
                        Debug.WriteLine("### Device ### fg_mppt3_set_one_parameter() type error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_mppt3_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// *************** (case 0 to 5) for mppt 4 mode*********
        /// </summary>
        /// 
        public void fg_mppt4_set_one_parameter(Int32 type, FgMppt4Parameters mppt4_struct)
        {
            try
            {
                // Mapping is 0 voltage, 1 interval, 2 start, 3 end, 4 repeat, 5 sequence_num; case
                // 5 is listed first, but the order of case labels does not affect which one runs.
                switch (type)
                {
                    case 5:
                        fg_mppt4_struct.sequence_num = mppt4_struct.sequence_num;
                        break;

                    case 0:
                        fg_mppt4_struct.voltage = mppt4_struct.voltage;
                        break;
                    case 1:
                        fg_mppt4_struct.interval = mppt4_struct.interval;
                        break;
                    case 2:
                        fg_mppt4_struct.start = mppt4_struct.start;
                        break;
                    case 3:
                        fg_mppt4_struct.end = mppt4_struct.end;
                        break;
                    case 4:
                        fg_mppt4_struct.repeat = mppt4_struct.repeat;
                        break;


                    // Any other index leaves fg_mppt4_struct unchanged.
                    default:
                        Debug.WriteLine("### Device ### fg_mppt4_set_one_parameter() type error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_mppt4_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// *************** (case 0 to 10) for mppt options *********
        /// </summary>
        /// 
         public void fg_mppt_options_set_one_parameter(Int32 type, FgMpptOptionsParameters mppt_options_struct)
        {
            try
            {
                // Copies one MPPT option (0 to 10) into fg_mppt_options_struct; flow control and
                // step settings come first, then pause, logging and result-folder settings.
                switch (type)
                {

                    case 0:
                        fg_mppt_options_struct.flow_control = mppt_options_struct.flow_control;
                        break;

                    case 1:
                        fg_mppt_options_struct.step1 = mppt_options_struct.step1;
                        break;
                    case 2:
                        fg_mppt_options_struct.step2 = mppt_options_struct.step2;
                        break;
                    case 3:
                        fg_mppt_options_struct.step1_period = mppt_options_struct.step1_period;
                        break;
                    case 4:
                        fg_mppt_options_struct.pause_flow_control = mppt_options_struct.pause_flow_control;
                        break;
                    case 5:
                        fg_mppt_options_struct.pause_at = mppt_options_struct.pause_at;
                        break;
                    case 6:
                        fg_mppt_options_struct.resume_at = mppt_options_struct.resume_at;
                        break;
                    case 7:
                        fg_mppt_options_struct.disable_log_mpp4 = mppt_options_struct.disable_log_mpp4;
                        break;
                    case 8:
                        fg_mppt_options_struct.delay_before_log = mppt_options_struct.delay_before_log;
                        break;
                    case 9:
                        fg_mppt_options_struct.mpp4_auto_save = mppt_options_struct.mpp4_auto_save;
                        break;
                    case 10:
                        // The folder value is copied as given; no path check is made here.
                        fg_mppt_options_struct.mpp4_result_folder = mppt_options_struct.mpp4_result_folder;
                        break;
                  

                    // Unknown indexes are logged and nothing is written.
                    default:
                        Debug.WriteLine("### Device ### fg_mppt_options_set_one_parameter() type error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_mppt_options_set_one_parameter() exception!");
            }
        }

        #region DIN_EN_50530

        /// <summary>
        /// Mirrors one MPP value between the input and simulation fields according to the
        /// fg_en50530_set_one_parameter index it is called for, then reruns the PV MPP calculation
        /// and stores the theoretical values in the record result. For indexes 15 and 20 value_f is
        /// ignored and the result is derived from fields already in fg_en50530_struct, so the
        /// caller must store the new value there first, as fg_en50530_set_one_parameter does.
        /// </summary>
        private void fg_din_en_50530_sync_umpp_impp(Int32 type,float value_f)
        {
            try
            {
                switch (type)
                {
                    // Input MPP voltage (10) and UP-mode input voltage (14) both set the
                    // simulation MPP voltage to the same value.
                    case 10:
                    case 14:
                        fg_en50530_struct.simulation_umpp = value_f;
                        break;
                    case 11:
                        fg_en50530_struct.simulation_impp = value_f;
                        break;
                    // Example: input_pmpp_up 200 and input_umpp_up 40 give simulation_impp 5; an
                    // exact zero in either gives 0, so the float division never yields infinity or
                    // NaN.
                    case 15:
                        if ((0 == fg_en50530_struct.input_umpp_up) || (0 == fg_en50530_struct.input_pmpp_up))
                            fg_en50530_struct.simulation_impp = 0;
                        else fg_en50530_struct.simulation_impp = fg_en50530_struct.input_pmpp_up / fg_en50530_struct.input_umpp_up;
                        break;
                    case 16:
                        fg_en50530_struct.input_umpp = value_f;
                        break;
                    // Keeps input power constant while the voltage changes: with input_pmpp 300
                    // and a new voltage of 25, input_impp becomes 12, and the caller's later
                    // refresh recomputes input_pmpp as 25 × 12 = 300.
                    case 22:
                        fg_en50530_struct.input_umpp = value_f;
                        if ((0 == fg_en50530_struct.input_umpp) || (0 == fg_en50530_struct.input_pmpp))
                            fg_en50530_struct.input_impp = 0;
                        else fg_en50530_struct.input_impp = fg_en50530_struct.input_pmpp / fg_en50530_struct.input_umpp;
                        break;
                    case 17:
                        fg_en50530_struct.input_impp = value_f;
                        break;
                    // Example: input_pmpp 300, input_umpp 30 and simulation_up_percent 100 give
                    // 300 × 1 / 30 = 10.
                    case 20:
                        if ((0 == fg_en50530_struct.input_umpp) || (0 == fg_en50530_struct.input_pmpp))
                            fg_en50530_struct.simulation_up_percent_impp = 0;
                        else fg_en50530_struct.simulation_up_percent_impp = fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100) / fg_en50530_struct.input_umpp;
                        break;
                    // An unknown index is logged, but control still leaves the switch normally, so
                    // the MPP recalculation and the record update below run anyway.
                    default:
                        Debug.WriteLine("### Device ### fg_din_en_50530_sync_umpp_impp() type error!");
                        break;

                }
                //call mpp_uip_calculation function again.
                fg_pv_set_parameter_for_mpp_uip_calculation();
                // Runs after the switch, so the calculation sees the values just mirrored, and
                // before the copy below, so the record receives whatever theoretical values are
                // present once it returns.
                fg_pv_mpp_uip_calculation();

                // The record result is overwritten on every call, even when only one of the
                // mirrored values changed.
                fg_en50530_record_result_struct_sw.u_mpp = throretical_mpp_u;
                fg_en50530_record_result_struct_sw.i_mpp = throretical_mpp_i;
                fg_en50530_record_result_struct_sw.p_mpp = throretical_mpp_p;
            }
            catch
            {
                // An exception inside either calculation call skips the record copy, so the record
                // keeps its previous values while the mirrored fields above have already changed.
                Debug.WriteLine("### Device ### fg_din_en_50530_sync_umpp_impp() exception!");
            }


        }

        /// <summary>
        /// Derives the simulation MPP voltage (index 12, from input_uoc) or current (index 13, from
        /// input_isc) by multiplying with a factor chosen from fg_en50530_struct.technology: the
        /// manual value for 0 and fixed values for 1 and 2. For any other technology the factor
        /// stays 0f, so the simulation value becomes 0. Unlike fg_din_en_50530_sync_umpp_impp, it
        /// neither reruns the MPP calculation nor updates the record result.
        /// </summary>
        private void fg_din_en_50530_sync_uoc_umpp_isc_impp(Int32 type ,float value_f)
        {
            float ffu_value=0f;
            float ffi_value=0f;
            try
            {

                switch (type)
                {
                    case 12:
                        // These factors equal the ones fg_en50530_set_ffu_ffi_by_technology_mode
                        // writes, but they are read here locally, not from fg_en50530_struct.ffu.
                        if (fg_en50530_struct.technology == 0) ffu_value = fg_din_en_50530_ffu_manual;
                        else if (1 == fg_en50530_struct.technology) ffu_value = 0.8f;
                        else if (2 == fg_en50530_struct.technology) ffu_value = 0.72f;
                        // Example: input_uoc 50 with technology 1 gives simulation_umpp 50 × 0.8 =
                        // 40.
                        fg_en50530_struct.simulation_umpp = value_f * ffu_value;
                        break;
                    case 13:
                        if (fg_en50530_struct.technology == 0) ffi_value = fg_din_en_50530_ffi_manual;
                        else if (1 == fg_en50530_struct.technology) ffi_value = 0.9f;
                        else if (2 == fg_en50530_struct.technology) ffi_value = 0.8f;
                        // Example: input_isc 10 with technology 2 gives simulation_impp 10 × 0.8 =
                        // 8.
                        fg_en50530_struct.simulation_impp = value_f * ffi_value;
                        break;
                    default:
                        Debug.WriteLine("### Device ### fg_din_en_50530_sync_uoc_umpp_isc_impp() type error!");
                        break;
                }
                
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_din_en_50530_sync_uoc_umpp_isc_impp() exception!");
            }


        }
        

        /// <summary>
        /// Returns the EN 50530 parameter set in its current state, including the values derived by
        /// the sync and refresh helpers.
        /// </summary>
        public FgEn50530Parameters fg_en50530_get_parameter_structure()
        {


            return fg_en50530_struct;
        }

        /// <summary>
        /// Rebuilds the UP-mode fields from the input MPP pair: input_pmpp = input_umpp ×
        /// input_impp, then the percentage current from that power, then simulation_up_umpp from
        /// input_umpp. Example: voltage 30 and current 10 give power 300; at percent 100 the
        /// current is 300 × 1 / 30 = 10. An exact zero voltage or power sets that current to 0.
        /// </summary>
        private void fg_din_en_50530_calculate_refresh_up_mode_setting()
        {
            try
            {
                fg_en50530_struct.input_pmpp = fg_en50530_struct.input_umpp * fg_en50530_struct.input_impp;
                if ((0 == fg_en50530_struct.input_umpp) || (0 == fg_en50530_struct.input_pmpp))
                    fg_en50530_struct.simulation_up_percent_impp = 0;
                else fg_en50530_struct.simulation_up_percent_impp = fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent/100) / fg_en50530_struct.input_umpp;

                fg_en50530_struct.simulation_up_umpp = fg_en50530_struct.input_umpp;

            }
            catch
            {
                Debug.WriteLine("### Device ### fg_din_en_50530_calculate_refresh_up_mode_setting() exception!");
            }

        }

        /// <summary>
        /// Loads all seven factors (ffu, ffi, cu, cr, cg, alpha, beta) into fg_en50530_struct for
        /// the selected technology: 0 restores the saved *_manual values, while 1 and 2 write fixed
        /// constants. Any other technology is logged and leaves all seven fields as they were.
        /// </summary>
        private void fg_en50530_set_ffu_ffi_by_technology_mode()
        {

            try
            {
                switch(fg_en50530_struct.technology)
                {
                    case 0:
                        fg_en50530_struct.ffu=fg_din_en_50530_ffu_manual;
                        fg_en50530_struct.ffi=fg_din_en_50530_ffi_manual;
                        fg_en50530_struct.cu=fg_din_en_50530_cu_manual;
                        fg_en50530_struct.cr=fg_din_en_50530_cr_manual;
                        fg_en50530_struct.cg=fg_din_en_50530_cg_manual;
                        fg_en50530_struct.alpha=fg_din_en_50530_alpha_manual;
                        fg_en50530_struct.beta=fg_din_en_50530_beta_manual;
                        break;
                    case 2:
                        fg_en50530_struct.ffu=0.72f;
                        fg_en50530_struct.ffi=0.8f;
                        fg_en50530_struct.cu=0.08419f;
                        fg_en50530_struct.cr=0.0001476f;
                        fg_en50530_struct.cg=0.001252f;
                        fg_en50530_struct.alpha=0.0002f;
                        fg_en50530_struct.beta=-0.002f;
                        break;
                    case 1:
                        fg_en50530_struct.ffu=0.8f;
                        fg_en50530_struct.ffi=0.9f;
                        fg_en50530_struct.cu=0.08593f;
                        fg_en50530_struct.cr=0.0001088f;
                        fg_en50530_struct.cg=0.002514f;
                        fg_en50530_struct.alpha=0.0004f;
                        fg_en50530_struct.beta=-0.004f;
                        break;
                    default:
                         Debug.WriteLine("### Device ### fg_en50530_set_ffu_ffi_by_technology_mode() error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_en50530_set_ffu_ffi_by_technology_mode() exception!");
            }




        }
        /// <summary>
        /// //type	
        /// 0:  technology;	1: input_mode;		2: simulation_mode;	3: ffu;		4: ffi;		5: cu;		6: cr;		7: cg;		8: alpha;		9: beta; 
        /// 10: input_umpp;	11: input_impp;	12: input_uoc;	13: input_isc;	14: input_umpp_up;	15: input_pmpp_up;
        /// 16: simulation_umpp;17: simulation_impp;18:simulation_e;19: simulation_t;20: simulation_up_percent;21: simulation_up_percent_impp; 
        /// 22: simulation_up_umpp;	23: simulation_day_ui_index;	24: simulation_day_ui_u;	25: simulation_day_ui_i;	26: simulation_day_ui_time;
        /// 27: simulation_day_ui_upload_size;	28: simulation_day_ui_download_size;	29: simulation_day_ui_cycle;
        /// 30: simulation_day_et_index;	31: simulation_day_et_e;	32: simulation_day_et_t;	33: simulation_day_et_time;
        /// 34: simulation_day_et_upload_size;	35: simulation_day_et_download_size;	36: simulation_day_et_cycle;
        /// 37: simulation_day_up_index;	38: simulation_day_up_u;	39: simulation_day_up_p;	40: simulation_day_up_time;
        /// 41: simulation_day_up_upload_size;	42: simulation_day_up_download_size;	43: simulation_day_up_cycle;
        /// 44: enable_interpolation;45: efficiency_time_total;46: start_stop_efficiency_by_user;
        /// 47: simulation_day_ui_time_unit_sec;48: simulation_day_et_time_unit_sec;49:simulation_day_up_time_unit_sec
        /// </summary>
        public void fg_en50530_set_one_parameter(Int32 type, FgEn50530Parameters en50530_struct)
        {
            // Copies the field selected by type into fg_en50530_struct, and many indexes then run
            // follow-up updates to keep linked fields consistent. Any exception, including a bad
            // table row, is caught and logged after the earlier steps of that case have already
            // taken effect.
            try
            {
                // Zero-based table row derived from the one-based *_index fields; a stored index
                // of 0 gives -1, and the table write then throws into the catch.
                Int32 j = 0;//line_num_of_table
                switch (type)
                {
                    //static
                    case 0:
                        fg_en50530_struct.technology = en50530_struct.technology;
                        // Selecting technology reloads all seven factor fields at once; choosing 1
                        // or 2 replaces any manual values in the structure, which stay saved in
                        // the *_manual fields for a later switch back to 0.
                        fg_en50530_set_ffu_ffi_by_technology_mode();
                        break;
                    case 1:
                        fg_en50530_struct.input_mode = en50530_struct.input_mode;
                        break;
                    case 2:
                        fg_en50530_struct.simulation_mode = en50530_struct.simulation_mode;
                        break;
                       
                    case 3:
                        // Each factor index from 3 to 9 saves the value as the manual value and
                        // writes it into the structure straight away, whatever the current
                        // technology; the next selection of technology 1 or 2 replaces it again.
                        fg_din_en_50530_ffu_manual = en50530_struct.ffu;
                        fg_en50530_struct.ffu = fg_din_en_50530_ffu_manual;
                        break;

                    case 4:
                        fg_din_en_50530_ffi_manual = en50530_struct.ffi;
                        fg_en50530_struct.ffi = fg_din_en_50530_ffi_manual ;
                        break;

                    case 5:
                        fg_din_en_50530_cu_manual = en50530_struct.cu;
                        fg_en50530_struct.cu = fg_din_en_50530_cu_manual ;
                        break;
                    case 6:
                        fg_din_en_50530_cr_manual = en50530_struct.cr;
                        fg_en50530_struct.cr = fg_din_en_50530_cr_manual ;
                        break;
                    case 7:
                        fg_din_en_50530_cg_manual = en50530_struct.cg;
                        fg_en50530_struct.cg = fg_din_en_50530_cg_manual ;
                        break;
                    case 8:
                        fg_din_en_50530_alpha_manual = en50530_struct.alpha;
                        fg_en50530_struct.alpha = fg_din_en_50530_alpha_manual ;
                        break;
                    case 9:
                        fg_din_en_50530_beta_manual = en50530_struct.beta;
                        fg_en50530_struct.beta = fg_din_en_50530_beta_manual ;
                        break;
                    //fg_en50530_struct
                    case 10:
                        // Setting the input MPP voltage mirrors it into simulation_umpp, reruns
                        // the MPP calculation, then refreshes input_pmpp and the UP-mode fields
                        // from the new voltage and the existing input_impp.
                        fg_en50530_struct.input_umpp = en50530_struct.input_umpp;
                        fg_din_en_50530_sync_umpp_impp(type, en50530_struct.input_umpp);//mpp u and i
                        fg_din_en_50530_calculate_refresh_up_mode_setting();
                        break;
                    case 11:
                        // Same chain for the input current: simulation_impp follows, and the
                        // refresh recomputes input_pmpp from input_umpp and the new current.
                        fg_en50530_struct.input_impp = en50530_struct.input_impp;
                        fg_din_en_50530_sync_umpp_impp(type, en50530_struct.input_impp);//mpp u and i
                        fg_din_en_50530_calculate_refresh_up_mode_setting();
                        break;
                    case 12:
                        // input_uoc and input_isc only recompute the simulation voltage or current
                        // through the technology factor; input_pmpp and the UP-mode fields are not
                        // refreshed.
                        fg_en50530_struct.input_uoc = en50530_struct.input_uoc;
                        fg_din_en_50530_sync_uoc_umpp_isc_impp(type, en50530_struct.input_uoc);//mpp u and i
                        break;
                    case 13:
                        fg_en50530_struct.input_isc = en50530_struct.input_isc;
                        fg_din_en_50530_sync_uoc_umpp_isc_impp(type, en50530_struct.input_isc);//mpp u and i
                        break;
                    case 14:
                        //sync till input_umpp
                        fg_en50530_struct.input_umpp = en50530_struct.input_umpp_up;
                        fg_en50530_struct.input_umpp_up = en50530_struct.input_umpp_up;
                        fg_din_en_50530_sync_umpp_impp(type, en50530_struct.input_umpp_up);//mpp u and i
                        fg_din_en_50530_calculate_refresh_up_mode_setting();
                        break;
                    case 15:
                        // Power entered in UP mode sets input_impp = input_pmpp_up / input_umpp_up
                        // (for example 200 / 40 = 5), or 0 if either is exactly zero. The sync
                        // call sets simulation_impp to the same ratio, and the refresh rebuilds
                        // input_pmpp from input_umpp and this current. Set index 14 first, because
                        // the division uses the stored input_umpp_up.
                        fg_en50530_struct.input_pmpp_up = en50530_struct.input_pmpp_up;
                        //always calculate input_impp
                        if ((0 == fg_en50530_struct.input_umpp_up) || (0 == fg_en50530_struct.input_pmpp_up))
                            fg_en50530_struct.input_impp = 0;
                        else fg_en50530_struct.input_impp = fg_en50530_struct.input_pmpp_up / fg_en50530_struct.input_umpp_up;

                        fg_din_en_50530_sync_umpp_impp(type, en50530_struct.input_pmpp_up);//mpp u and i
                        fg_din_en_50530_calculate_refresh_up_mode_setting();
                        break;
                    case 16:
                        // The simulation voltage and current are mirrored back into input_umpp or
                        // input_impp and the MPP calculation reruns, but the UP-mode refresh is
                        // not called, so input_pmpp keeps its old value until another index
                        // triggers it.
                        fg_en50530_struct.simulation_umpp = en50530_struct.simulation_umpp;
                        fg_din_en_50530_sync_umpp_impp(type, en50530_struct.simulation_umpp);//mpp u and i
                        break;
                    case 17:
                        fg_en50530_struct.simulation_impp = en50530_struct.simulation_impp;
                        fg_din_en_50530_sync_umpp_impp(type, en50530_struct.simulation_impp);//mpp u and i
                        break;
                    case 18:
                        fg_en50530_struct.simulation_e = en50530_struct.simulation_e;
                        break;
                    case 19:
                        fg_en50530_struct.simulation_t = en50530_struct.simulation_t;
                        break;
                    case 20:
                        // Changing the percentage recomputes simulation_up_percent_impp from the
                        // stored input_pmpp and input_umpp; the sync helper ignores the value
                        // passed here.
                        fg_en50530_struct.simulation_up_percent = en50530_struct.simulation_up_percent;
                        fg_din_en_50530_sync_umpp_impp(type, en50530_struct.simulation_up_percent);
                        break;
                    case 21:
                        // The value stored here is replaced whenever index 10, 11, 14, 15, 20 or
                        // 22 recomputes this current.
                        fg_en50530_struct.simulation_up_percent_impp = en50530_struct.simulation_up_percent_impp;
                        break;
                    case 22:
                        // simulation_up_umpp is mirrored into input_umpp, with input_impp rescaled
                        // so input_pmpp stays the same (300 W at 25 V gives 12 A). The refresh
                        // then writes input_umpp back into simulation_up_umpp, so both fields end
                        // up equal.
                        fg_en50530_struct.simulation_up_umpp = en50530_struct.simulation_up_umpp;
                        fg_din_en_50530_sync_umpp_impp(type, en50530_struct.simulation_up_umpp);//mpp u and i
                        fg_din_en_50530_calculate_refresh_up_mode_setting();
                        break;
                    //day ui
                    case 23:
                        // The one-based row number used by index 26; set it before the time so the
                        // time is written to the intended row.
                        fg_en50530_struct.simulation_day_ui_index = en50530_struct.simulation_day_ui_index;
                        break;
                    case 24:
                        fg_en50530_struct.simulation_day_ui_u = en50530_struct.simulation_day_ui_u;
                        break;
                    case 25:
                        fg_en50530_struct.simulation_day_ui_i = en50530_struct.simulation_day_ui_i;
                        break;
                    case 26:
                        // Only the time is written into the UI table row; the u and i values set
                        // through indexes 24 and 25 stay in the structure fields and are not
                        // copied to the table here.
                        fg_en50530_struct.simulation_day_ui_time = en50530_struct.simulation_day_ui_time;
                        j = fg_en50530_struct.simulation_day_ui_index - 1;
                        //sync UI curve
                        array_fg_din_en_50530_simulation_day_ui[j].time = fg_en50530_struct.simulation_day_ui_time;
                        break;
                    case 27:
                        fg_en50530_struct.simulation_day_ui_upload_size = en50530_struct.simulation_day_ui_upload_size;
                        break;
                    case 28:
                        fg_en50530_struct.simulation_day_ui_download_size = en50530_struct.simulation_day_ui_download_size;
                        break;
                    case 29:
                        fg_en50530_struct.simulation_day_ui_cycle = en50530_struct.simulation_day_ui_cycle;
                        break;

                    //day et
                    case 30:
                        // The one-based row number for index 33, with the same set-index-first
                        // rule as the UI curve.
                        fg_en50530_struct.simulation_day_et_index = en50530_struct.simulation_day_et_index;
                        break;
                    case 31:
                        fg_en50530_struct.simulation_day_et_e = en50530_struct.simulation_day_et_e;
                        break;
                    case 32:
                        fg_en50530_struct.simulation_day_et_t = en50530_struct.simulation_day_et_t;
                        break;
                    case 33:
                        // Only the time reaches the ET table row; e and t from indexes 31 and 32
                        // are not written to the table here.
                        fg_en50530_struct.simulation_day_et_time = en50530_struct.simulation_day_et_time;
                        j = fg_en50530_struct.simulation_day_et_index - 1;
                        //sync ET curve
                        array_fg_din_en_50530_simulation_day_et[j].time = fg_en50530_struct.simulation_day_et_time;
                        break;
                    case 34:
                        fg_en50530_struct.simulation_day_et_upload_size = en50530_struct.simulation_day_et_upload_size;
                        break;
                    case 35:
                        fg_en50530_struct.simulation_day_et_download_size = en50530_struct.simulation_day_et_download_size;
                        break;
                    case 36:
                        fg_en50530_struct.simulation_day_et_cycle = en50530_struct.simulation_day_et_cycle;
                        break;

                    //day up
                    case 37:
                        // This index also addresses the UI table in indexes 38 and 39, so UP and
                        // UI rows with the same number are updated as a pair.
                        fg_en50530_struct.simulation_day_up_index = en50530_struct.simulation_day_up_index;
                        break;
                    case 38:
                        // The voltage goes to both the UP and UI structure fields and to row j of
                        // both tables, so the UI curve shares the UP curve's voltages.
                        fg_en50530_struct.simulation_day_up_u = en50530_struct.simulation_day_up_u;
                        fg_en50530_struct.simulation_day_ui_u = en50530_struct.simulation_day_up_u;
                        j=fg_en50530_struct.simulation_day_up_index - 1;
                        //sync UP curve
                        array_fg_din_en_50530_simulation_day_up[j].u = en50530_struct.simulation_day_up_u;
                        array_fg_din_en_50530_simulation_day_ui[j].u = en50530_struct.simulation_day_up_u;
                        break;
                    case 39:
                        // The UI current is p / u using the voltage already stored by index 38;
                        // for example p 200 and u 40 give 5, and an exact zero in either gives 0.
                        // Set index 38 before 39 for each row, because a later voltage change does
                        // not recompute this current.
                        fg_en50530_struct.simulation_day_up_p = en50530_struct.simulation_day_up_p;
                        if((0 == fg_en50530_struct.simulation_day_up_u)||(0 == fg_en50530_struct.simulation_day_up_p))
                            fg_en50530_struct.simulation_day_ui_i=0;
                        else fg_en50530_struct.simulation_day_ui_i = fg_en50530_struct.simulation_day_up_p / fg_en50530_struct.simulation_day_up_u;
                        //sync UP curve
                        j = fg_en50530_struct.simulation_day_up_index - 1;
                        // The power goes only to the UP table, while the derived current goes to
                        // the UI table row with the same number.
                        array_fg_din_en_50530_simulation_day_up[j].p = en50530_struct.simulation_day_up_p;
                        array_fg_din_en_50530_simulation_day_ui[j].i=fg_en50530_struct.simulation_day_ui_i;
                        break;
                    case 40:
                        // Unlike voltage and power, the time is written only to the UP table row,
                        // not to the UI row.
                        fg_en50530_struct.simulation_day_up_time = en50530_struct.simulation_day_up_time;
                        //sync UP curve
                        j=fg_en50530_struct.simulation_day_up_index - 1;
                        array_fg_din_en_50530_simulation_day_up[j].time = en50530_struct.simulation_day_up_time;
                        break;
                    case 41:
                        fg_en50530_struct.simulation_day_up_upload_size = en50530_struct.simulation_day_up_upload_size;
                        break;
                    case 42:
                        fg_en50530_struct.simulation_day_up_download_size = en50530_struct.simulation_day_up_download_size;
                        break;
                    case 43:
                        fg_en50530_struct.simulation_day_up_cycle = en50530_struct.simulation_day_up_cycle;
                        break;

                    case 44:
                        fg_en50530_struct.enable_interpolation = en50530_struct.enable_interpolation;
                        break;
                    case 45:
                        fg_en50530_struct.efficiency_time_total = en50530_struct.efficiency_time_total;
                        // The new total is echoed to the debug output each time it is set.
                        Debug.WriteLine("### Device ### Set fg_en50530_struct.efficiency_time_total to {0}", fg_en50530_struct.efficiency_time_total);
                        break;
                    case 46:
                        fg_en50530_struct.start_stop_efficiency_by_user = en50530_struct.start_stop_efficiency_by_user;
                        break;
                    case 47:
                        fg_en50530_struct.simulation_day_ui_time_unit_sec = en50530_struct.simulation_day_ui_time_unit_sec;
                        break;
                    case 48:
                        fg_en50530_struct.simulation_day_et_time_unit_sec = en50530_struct.simulation_day_et_time_unit_sec;
                        break;
                    case 49:
                        fg_en50530_struct.simulation_day_up_time_unit_sec = en50530_struct.simulation_day_up_time_unit_sec;
                        break;



                    // Any index outside 0 to 49 is logged and nothing is written.
                    default:
                        Debug.WriteLine("### Device ### fg_en50530_set_one_parameter() type error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_en50530_set_one_parameter() exception!");
            }
        }

        #region DIN EN 50530 EL EA EK


        /// <summary>
        /// Fills the device-level UI table by repeating the first simulation_day_ui_upload_size
        /// entries of array_day_ui once per cycle, at row k = cycle × size + j. Example: size 3 and
        /// cycle 2 write rows 0 to 5, with rows 3 to 5 repeating rows 0 to 2. The cycle and upload
        /// size (indexes 29 and 27) must be set beforehand; a zero or negative value for either
        /// copies nothing.
        /// </summary>
        public void fg_en50530_copy_day_ui_setting_to_device_level_when_upload(FgSimulationDayUi[] array_day_ui)
        {
            try
            {
                Int32 k = 0;
                for (int i = 0; i < fg_en50530_struct.simulation_day_ui_cycle; i++)
                {
                    for (int j = 0; j < fg_en50530_struct.simulation_day_ui_upload_size; j++)
                    {
                        // An argument shorter than the upload size, or a table with fewer than
                        // cycle × size rows, throws here; the catch logs it and leaves the rows
                        // already written in place.
                        k = i * fg_en50530_struct.simulation_day_ui_upload_size + j;
                        array_fg_din_en_50530_simulation_day_ui[k].u = array_day_ui[j].u;
                        array_fg_din_en_50530_simulation_day_ui[k].i = array_day_ui[j].i;
                        array_fg_din_en_50530_simulation_day_ui[k].time = array_day_ui[j].time;
                    }
                }

                
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_en50530_copy_day_ui_setting_to_device_level_when_upload() exception!");
            }


        }

        /// <summary>
        /// Same repeat-per-cycle copy for the ET table, driven by simulation_day_et_cycle and
        /// simulation_day_et_upload_size (indexes 36 and 34); for example size 4 and cycle 3 fill
        /// rows 0 to 11.
        /// </summary>
        public void fg_en50530_copy_day_et_setting_to_device_level_when_upload(FgSimulationDayEt[] array_day_et)
        {
            try
            {
                Int32 k = 0;
                for (int i = 0; i < fg_en50530_struct.simulation_day_et_cycle; i++)
                {
                    for (int j = 0; j < fg_en50530_struct.simulation_day_et_upload_size; j++)
                    {
                        // Row k advances by the upload size per cycle, so each cycle gets its own
                        // block of rows; a short argument or table throws into the catch after a
                        // partial copy.
                        k = i * fg_en50530_struct.simulation_day_et_upload_size + j;
                        array_fg_din_en_50530_simulation_day_et[k].e = array_day_et[j].e;
                        array_fg_din_en_50530_simulation_day_et[k].t = array_day_et[j].t;
                        array_fg_din_en_50530_simulation_day_et[k].time = array_day_et[j].time;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_en50530_copy_day_et_setting_to_device_level_when_upload() exception!");
            }


        }

        /// <summary>
        /// Same repeat-per-cycle copy for the UP table, driven by simulation_day_up_cycle and
        /// simulation_day_up_upload_size (indexes 43 and 41); only u, p and time are copied, and
        /// the UI table is not touched here.
        /// </summary>
        public void fg_en50530_copy_day_up_setting_to_device_level_when_upload(FgSimulationDayUp[] array_day_up)
        {
            try
            {
                Int32 k = 0;
                for (int i = 0; i < fg_en50530_struct.simulation_day_up_cycle; i++)
                {
                    for (int j = 0; j < fg_en50530_struct.simulation_day_up_upload_size; j++)
                    {
                        // Example: size 2 and cycle 3 write rows 0 to 5 as three copies of the two
                        // uploaded entries; a size or cycle of 0 leaves the table unchanged.
                        k = i * fg_en50530_struct.simulation_day_up_upload_size + j;
                        array_fg_din_en_50530_simulation_day_up[k].u = array_day_up[j].u;
                        array_fg_din_en_50530_simulation_day_up[k].p = array_day_up[j].p;
                        array_fg_din_en_50530_simulation_day_up[k].time = array_day_up[j].time;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### fg_en50530_copy_day_up_setting_to_device_level_when_upload() exception!");
            }


        }

          #endregion
        #endregion

    }
}
