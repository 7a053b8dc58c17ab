/*
 * Copies the function generator settings held in GlobalVar.mDeviceInfo for device_index into this
 * form's per-waveform setup fields. It also drives the EN 50530 efficiency controls: the
 * start/stop button, its time panel, the hour/minute/second inputs and the user-control checkbox.
 * fg_read_setting_from_device_data_structure pulls data from the device store into the form. The
 * event handlers do the reverse: they write the edited value into fg_en50530_struct and push that
 * struct back with fg_en50530_set_one_parameter. fg_en50530_efficiency_set_item_enable_and_text
 * re-reads the efficiency running flag from the device record result, so the button and panel
 * follow the device state after each toggle or option change.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Refreshes the form's setup fields from the device data store, one block per waveform
        /// page whose fg_show_tabpage_* flag is set. Pages that are not shown are left untouched.
        /// It returns true when every enabled block finished. It returns false if any block throws;
        /// blocks that ran before the failure keep the values they already wrote.
        /// </summary>
        private bool fg_read_setting_from_device_data_structure()
        {
            try
            {
                // temp_mode, num and index are reused by several blocks; each block sets them
                // again before it uses them.
                bool temp_mode = true;
                int num = 0;
                int index = 0;

                // The sine page holds one parameter set, not an array, so only start amplitude,
                // frequency and offset are copied.
                if (fg_show_tabpage_sine)
                {
                    FGArbitraryParameters para_temp = GlobalVar.mDeviceInfo.fg_get_sine_parameter_data_struct(device_index);

                    // mode_u from the device selects which of the two setup sets (_U or _I) the
                    // _temp field is pointed at, so the copies below land in the set for the
                    // active mode.
                    temp_mode = para_temp.mode_u;
                    if (temp_mode) SinSeqSetupStruct_temp = SinSeqSetupStruct_U;
                    else SinSeqSetupStruct_temp = SinSeqSetupStruct_I;

                    SinSeqSetupStruct_temp.mode_u = temp_mode;
                    SinSeqSetupStruct_temp.startAmplitude = para_temp.startAmplitude;
                    SinSeqSetupStruct_temp.startFrequency = para_temp.startFrequency;
                    SinSeqSetupStruct_temp.startOffset = para_temp.startOffset;
                }

                // For array-based pages, assigning the _U or _I array to the _temp field makes
                // both names refer to the same array. Element writes through _temp therefore
                // change the chosen mode's array.
                if (fg_show_tabpage_triangle)
                {
                    FGArbitraryParameters[] para_temp = GlobalVar.mDeviceInfo.fg_get_triangle_parameter_data_struct(device_index);

                    // Only element 0 of the device array carries the mode flag and the offsets;
                    // element 1 supplies just the second time value.
                    temp_mode = para_temp[0].mode_u;
                    if (temp_mode) arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_U;
                    else arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_I;

                    arrayTriangleSeqSetupStruct_temp[0].mode_u = temp_mode;
                    arrayTriangleSeqSetupStruct_temp[0].startOffset = para_temp[0].startOffset;
                    arrayTriangleSeqSetupStruct_temp[0].endOffset = para_temp[0].endOffset;
                    arrayTriangleSeqSetupStruct_temp[0].time = para_temp[0].time;
                    arrayTriangleSeqSetupStruct_temp[1].time = para_temp[1].time;
                    // The amplitude is not read from the device; it is derived as the offset span.
                    // For example, startOffset 2 and endOffset 10 give startAmplitude 8. A falling
                    // edge, with end below start, gives a negative amplitude.
                    arrayTriangleSeqSetupStruct_temp[0].startAmplitude = para_temp[0].endOffset - para_temp[0].startOffset;
                }

                // The rectangle takes its low level from element 1 and its high level from element
                // 0, unlike the triangle and trapezoid, which read both offsets from element 0.
                if (fg_show_tabpage_rectangle)
                {
                    FGArbitraryParameters[] para_temp = GlobalVar.mDeviceInfo.fg_get_rectangle_parameter_data_struct(device_index);

                    temp_mode = para_temp[0].mode_u;
                    if (temp_mode) arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_U;
                    else arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_I;

                    arrayRectangleSeqSetupStruct_temp[0].mode_u = temp_mode;
                    arrayRectangleSeqSetupStruct_temp[1].startOffset = para_temp[1].startOffset;
                    arrayRectangleSeqSetupStruct_temp[0].endOffset = para_temp[0].endOffset;
                    arrayRectangleSeqSetupStruct_temp[0].time = para_temp[0].time;
                    arrayRectangleSeqSetupStruct_temp[1].time = para_temp[1].time;
                    // The amplitude is the high level minus the low level taken from the two
                    // different elements. For example, element 0 endOffset 5 and element 1
                    // startOffset 1 give 4.
                    arrayRectangleSeqSetupStruct_temp[0].startAmplitude = para_temp[0].endOffset - para_temp[1].startOffset;
                }

                // The trapezoid keeps four time segments (elements 0 to 3), while its offsets and
                // amplitude come only from element 0.
                if (fg_show_tabpage_trapezoid)
                {
                    FGArbitraryParameters[] para_temp = GlobalVar.mDeviceInfo.fg_get_trapezoid_parameter_data_struct(device_index);

                    temp_mode = para_temp[0].mode_u;
                    if (temp_mode) arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_U;
                    else arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_I;

                    arrayTrapezoidSeqSetupStruct_temp[0].mode_u = temp_mode;
                    arrayTrapezoidSeqSetupStruct_temp[0].startOffset = para_temp[0].startOffset;
                    arrayTrapezoidSeqSetupStruct_temp[0].endOffset = para_temp[0].endOffset;
                    arrayTrapezoidSeqSetupStruct_temp[0].time = para_temp[0].time;
                    arrayTrapezoidSeqSetupStruct_temp[1].time = para_temp[1].time;
                    arrayTrapezoidSeqSetupStruct_temp[2].time = para_temp[2].time;
                    arrayTrapezoidSeqSetupStruct_temp[3].time = para_temp[3].time;
                    // Derived in the same way as the triangle: endOffset minus startOffset of
                    // element 0.
                    arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude = para_temp[0].endOffset - para_temp[0].startOffset;
                }

                // The DIN page has no voltage/current switch here and always writes into the _U
                // array. The device array is expected to have at least five entries (indices 0 to
                // 4).
                if (fg_show_tabpage_din_40839)
                {
                    FGArbitraryParameters[] para_temp = GlobalVar.mDeviceInfo.fg_get_din_parameter_data_struct(device_index);

                    // Sequence count, cycle count and end time are stored only on element 0 of the
                    // setup array.
                    arrayDinSeqSetupStruct_U[0].sequence_number = para_temp[0].sequence_number;
                    arrayDinSeqSetupStruct_U[0].cycles = para_temp[0].cycles;
                    arrayDinSeqSetupStruct_U[0].end_time = para_temp[0].end_time;

                    arrayDinSeqSetupStruct_U[0].startOffset = para_temp[0].startOffset;
                    arrayDinSeqSetupStruct_U[0].endOffset = para_temp[0].endOffset;
                    arrayDinSeqSetupStruct_U[0].time = para_temp[0].time;

                    arrayDinSeqSetupStruct_U[1].startOffset = para_temp[1].startOffset;
                    arrayDinSeqSetupStruct_U[1].endOffset = para_temp[1].endOffset;
                    arrayDinSeqSetupStruct_U[1].time = para_temp[1].time;

                    arrayDinSeqSetupStruct_U[2].startOffset = para_temp[2].startOffset;
                    arrayDinSeqSetupStruct_U[2].endOffset = para_temp[2].endOffset;
                    arrayDinSeqSetupStruct_U[2].time = para_temp[2].time;

                    arrayDinSeqSetupStruct_U[3].startOffset = para_temp[3].startOffset;
                    arrayDinSeqSetupStruct_U[3].endOffset = para_temp[3].endOffset;
                    arrayDinSeqSetupStruct_U[3].time = para_temp[3].time;

                    arrayDinSeqSetupStruct_U[4].startOffset = para_temp[4].startOffset;
                    arrayDinSeqSetupStruct_U[4].endOffset = para_temp[4].endOffset;
                    arrayDinSeqSetupStruct_U[4].time = para_temp[4].time;

                    // Entry 5 is not read from the device. It is built as a flat segment that
                    // holds the level reached at the end of entry 4, with start and end both equal
                    // to entry 4's endOffset.
                    arrayDinSeqSetupStruct_U[5].startOffset = arrayDinSeqSetupStruct_U[4].endOffset;
                    arrayDinSeqSetupStruct_U[5].endOffset = arrayDinSeqSetupStruct_U[4].endOffset;

                    // The flat tail's duration is the end_time value that the device reports on
                    // element 0.
                    arrayDinSeqSetupStruct_U[5].time = para_temp[0].end_time;
                }

                // The EN 50530 parameters arrive as one structure and are copied field by field
                // into fg_en50530_struct. The handlers below later send that same struct back to
                // the device.
                if (fg_show_tabpage_din_en_50530)
                {
                    FgEn50530Parameters para_temp = GlobalVar.mDeviceInfo.fg_en50530_get_parameter_structure(device_index);

                    fg_en50530_struct.technology = para_temp.technology;
                    fg_en50530_struct.input_mode = para_temp.input_mode;
                    fg_en50530_struct.simulation_mode = para_temp.simulation_mode;

                    fg_en50530_struct.ffu = para_temp.ffu;
                    fg_en50530_struct.ffi = para_temp.ffi;

                    fg_en50530_struct.cu = para_temp.cu;
                    fg_en50530_struct.cr = para_temp.cr;
                    fg_en50530_struct.cg = para_temp.cg;

                    fg_en50530_struct.alpha = para_temp.alpha;
                    fg_en50530_struct.beta = para_temp.beta;

                    fg_en50530_struct.input_umpp = para_temp.input_umpp;
                    fg_en50530_struct.input_impp = para_temp.input_impp;
                    fg_en50530_struct.input_uoc = para_temp.input_uoc;
                    fg_en50530_struct.input_isc = para_temp.input_isc;
                    fg_en50530_struct.input_umpp_up = para_temp.input_umpp_up;
                    fg_en50530_struct.input_pmpp_up = para_temp.input_pmpp_up;

                    fg_en50530_struct.simulation_umpp = para_temp.simulation_umpp;
                    fg_en50530_struct.simulation_impp = para_temp.simulation_impp;
                    fg_en50530_struct.simulation_e = para_temp.simulation_e;
                    fg_en50530_struct.simulation_t = para_temp.simulation_t;

                    fg_en50530_struct.simulation_up_percent = para_temp.simulation_up_percent;
                    fg_en50530_struct.simulation_up_umpp = para_temp.simulation_up_umpp;

                    fg_en50530_struct.simulation_day_ui_u = para_temp.simulation_day_ui_u;
                    fg_en50530_struct.simulation_day_ui_i = para_temp.simulation_day_ui_i;
                    fg_en50530_struct.simulation_day_ui_time = para_temp.simulation_day_ui_time;
                    fg_en50530_struct.simulation_day_ui_cycle = para_temp.simulation_day_ui_cycle;
                    fg_en50530_struct.simulation_day_ui_upload_size = para_temp.simulation_day_ui_upload_size;
                    fg_en50530_struct.simulation_day_ui_index = para_temp.simulation_day_ui_index;

                    fg_en50530_struct.simulation_day_et_e = para_temp.simulation_day_et_e;
                    fg_en50530_struct.simulation_day_et_t = para_temp.simulation_day_et_t;
                    fg_en50530_struct.simulation_day_et_time = para_temp.simulation_day_et_time;
                    fg_en50530_struct.simulation_day_et_cycle = para_temp.simulation_day_et_cycle;
                    fg_en50530_struct.simulation_day_et_upload_size = para_temp.simulation_day_et_upload_size;
                    fg_en50530_struct.simulation_day_et_index = para_temp.simulation_day_et_index;

                    fg_en50530_struct.simulation_day_up_u = para_temp.simulation_day_up_u;
                    fg_en50530_struct.simulation_day_up_p = para_temp.simulation_day_up_p;
                    fg_en50530_struct.simulation_day_up_time = para_temp.simulation_day_up_time;
                    fg_en50530_struct.simulation_day_up_cycle = para_temp.simulation_day_up_cycle;
                    fg_en50530_struct.simulation_day_up_upload_size = para_temp.simulation_day_up_upload_size;
                    fg_en50530_struct.simulation_day_up_index = para_temp.simulation_day_up_index;

                    fg_en50530_struct.simulation_day_ui_time_unit_sec = para_temp.simulation_day_ui_time_unit_sec;
                    fg_en50530_struct.simulation_day_et_time_unit_sec = para_temp.simulation_day_et_time_unit_sec;
                    fg_en50530_struct.simulation_day_up_time_unit_sec = para_temp.simulation_day_up_time_unit_sec;

                    fg_en50530_struct.enable_interpolation = para_temp.enable_interpolation;


                    // The efficiency time is stored as a total in seconds and also split into
                    // three fields via GlobalVar helpers. fg_50530_efficiency_calculate_total_time
                    // rebuilds a total from those fields as hour*3600 + min*60 + sec.
                    fg_en50530_struct.efficiency_time_total = para_temp.efficiency_time_total;
                    fg_50530_efficiency_hour = GlobalVar.calculate_hour_from_sec(para_temp.efficiency_time_total);
                    fg_50530_efficiency_min = GlobalVar.calculate_minute_from_sec(para_temp.efficiency_time_total);
                    fg_50530_efficiency_sec = GlobalVar.calculate_second_from_sec(para_temp.efficiency_time_total);


                    // This flag decides in fg_en50530_efficiency_set_item_enable_and_text whether
                    // the user may start or stop the efficiency run.
                    fg_en50530_struct.start_stop_efficiency_by_user = para_temp.start_stop_efficiency_by_user;
                }

                // The arbitrary page copies the global sequence settings from element 0. It copies
                // the waveform values for only one step, the one selected by sequence_number.
                if (fg_show_tabpage_arbitrary)
                {
                    FGArbitraryParameters[] para_temp = GlobalVar.mDeviceInfo.fg_get_arbitrary_parameter_data_struct(device_index);

                    temp_mode = para_temp[0].mode_u;
                    if (temp_mode) arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U;
                    else arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I;

                    arrayArbSeqSetupStruct_temp[0].mode_u = temp_mode;
                    arrayArbSeqSetupStruct_temp[0].cycles = para_temp[0].cycles;
                    arrayArbSeqSetupStruct_temp[0].sequence_number = para_temp[0].sequence_number;
                    arrayArbSeqSetupStruct_temp[0].start_sequence_num = para_temp[0].start_sequence_num;
                    arrayArbSeqSetupStruct_temp[0].end_sequence_num = para_temp[0].end_sequence_num;

                    // The step number is 1-based; values below 1 are clamped to 1 so the index
                    // never goes negative. For example, sequence_number 3 gives index 2, and 0 or
                    // -5 gives index 0.
                    num = para_temp[0].sequence_number;
                    if (num < 1) num = 1;
                    index = num - 1;

                    // Only the entry at index is refreshed; the other steps keep whatever values
                    // the form already held.
                    arrayArbSeqSetupStruct_temp[index].startAmplitude = para_temp[index].startAmplitude;
                    arrayArbSeqSetupStruct_temp[index].endAmplitude = para_temp[index].endAmplitude;
                    arrayArbSeqSetupStruct_temp[index].startOffset = para_temp[index].startOffset;
                    arrayArbSeqSetupStruct_temp[index].endOffset = para_temp[index].endOffset;
                    arrayArbSeqSetupStruct_temp[index].startFrequency = para_temp[index].startFrequency;
                    arrayArbSeqSetupStruct_temp[index].endFrequency = para_temp[index].endFrequency;
                    arrayArbSeqSetupStruct_temp[index].phase = para_temp[index].phase;
                    arrayArbSeqSetupStruct_temp[index].time = para_temp[index].time;
                }

                // The ramp reads its start level from element 0 and its end level from element 1,
                // along with one time for each element.
                if (fg_show_tabpage_ramp)
                {
                    FGArbitraryParameters[] para_temp = GlobalVar.mDeviceInfo.fg_get_ramp_parameter_data_struct(device_index);

                    temp_mode = para_temp[0].mode_u;
                    if (temp_mode) arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_U;
                    else arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_I;

                    arrayRampSeqSetupStruct_temp[0].mode_u = para_temp[0].mode_u;
                    arrayRampSeqSetupStruct_temp[0].startOffset = para_temp[0].startOffset;
                    arrayRampSeqSetupStruct_temp[1].endOffset = para_temp[1].endOffset;
                    arrayRampSeqSetupStruct_temp[0].time = para_temp[0].time;
                    arrayRampSeqSetupStruct_temp[1].time = para_temp[1].time;
                }

                if (fg_show_tabpage_xy_table)
                {

                }

                // The PV table page fills two structures from separate device calls: the simple PV
                // table values and the Sandia model values.
                if (fg_show_tabpage_pv_table)
                {
                    FgPvParameters para_temp = GlobalVar.mDeviceInfo.fg_get_pv_parameter_data_struct(device_index);

                    PvTableSeqSetupStruct.uoc = para_temp.uoc;
                    PvTableSeqSetupStruct.isc = para_temp.isc;
                    PvTableSeqSetupStruct.umpp = para_temp.umpp;
                    PvTableSeqSetupStruct.impp = para_temp.impp;
                    PvTableSeqSetupStruct.irradiance = para_temp.irradiance;

                    FgSandiaParameters para_temp_sandia = GlobalVar.mDeviceInfo.fg_get_sandia_parameter_data_struct(device_index);

                    fg_sandia_struct.umpp = para_temp_sandia.umpp;
                    fg_sandia_struct.impp = para_temp_sandia.impp;
                    fg_sandia_struct.uoc = para_temp_sandia.uoc;
                    fg_sandia_struct.isc = para_temp_sandia.isc;
                    fg_sandia_struct.ff = para_temp_sandia.ff;
                    fg_sandia_struct.beta = para_temp_sandia.beta;
                    fg_sandia_struct.irradiance = para_temp_sandia.irradiance;
                    fg_sandia_struct.temperature = para_temp_sandia.temperature;
                    fg_sandia_struct.irradiance_ref = para_temp_sandia.irradiance_ref;
                    fg_sandia_struct.temperature_ref = para_temp_sandia.temperature_ref;
                    fg_sandia_struct.use_ff = para_temp_sandia.use_ff;
                    fg_sandia_struct.enable_advanced = para_temp_sandia.enable_advanced;

                    // The calculated_* values are copied as the device store holds them; nothing
                    // is recomputed here.
                    fg_sandia_struct.calculated_uoc = para_temp_sandia.calculated_uoc;
                    fg_sandia_struct.calculated_isc = para_temp_sandia.calculated_isc;
                    fg_sandia_struct.calculated_umpp = para_temp_sandia.calculated_umpp;
                    fg_sandia_struct.calculated_impp = para_temp_sandia.calculated_impp;
                    fg_sandia_struct.calculated_pmpp = para_temp_sandia.calculated_pmpp;
                    fg_sandia_struct.calculated_ff = para_temp_sandia.calculated_ff;
                }

                // Fuel cell table: the open-circuit and short-circuit values plus two further
                // voltage/current points (u2/i2, u3/i3).
                if (fg_show_tabpage_fc_table)
                {
                    FgFcParameters para_temp = GlobalVar.mDeviceInfo.fg_get_fc_parameter_data_struct(device_index);

                    FcTableSeqSetupStruct.uoc = para_temp.uoc;
                    FcTableSeqSetupStruct.isc = para_temp.isc;
                    FcTableSeqSetupStruct.u2 = para_temp.u2;
                    FcTableSeqSetupStruct.i2 = para_temp.i2;
                    FcTableSeqSetupStruct.u3 = para_temp.u3;
                    FcTableSeqSetupStruct.i3 = para_temp.i3;
                }

                // The static and dynamic discharge settings are always loaded for the battery
                // page. The charge-related sets are loaded only when fg_support_bat_supply is set.
                if (fg_show_tabpage_battery)
                {
                    FgBatteryStaticDischargeParameters static_discharge_para_temp = GlobalVar.mDeviceInfo.fg_get_bat_static_discharge_parameter_data_struct(device_index);

                    fg_bat_static_discharge_struct.current = static_discharge_para_temp.current;
                    fg_bat_static_discharge_struct.power_limit = static_discharge_para_temp.power_limit;
                    fg_bat_static_discharge_struct.enable_cr = static_discharge_para_temp.enable_cr;
                    fg_bat_static_discharge_struct.resistance = static_discharge_para_temp.resistance;
                    fg_bat_static_discharge_struct.enable_log = static_discharge_para_temp.enable_log;
                    fg_bat_static_discharge_struct.end_voltage = static_discharge_para_temp.end_voltage;
                    fg_bat_static_discharge_struct.enable_ah_limit = static_discharge_para_temp.enable_ah_limit;
                    fg_bat_static_discharge_struct.capacity = static_discharge_para_temp.capacity;
                    fg_bat_static_discharge_struct.enable_time_limit = static_discharge_para_temp.enable_time_limit;
                    // Each battery set follows the same pattern: keep time_total in seconds and
                    // also fill hour, minute and second from it through the GlobalVar helpers.
                    int time_total = static_discharge_para_temp.time_total;
                    fg_bat_static_discharge_struct.time_total = static_discharge_para_temp.time_total;
                    fg_bat_static_discharge_struct.hour = GlobalVar.calculate_hour_from_sec(time_total);
                    fg_bat_static_discharge_struct.minute = GlobalVar.calculate_minute_from_sec(time_total);
                    fg_bat_static_discharge_struct.second = GlobalVar.calculate_second_from_sec(time_total);


                    FgBatteryDynamicDischargeParameters dynamic_discharge_para_temp = GlobalVar.mDeviceInfo.fg_get_bat_dynamic_discharge_parameter_data_struct(device_index);

                    fg_bat_dynamic_discharge_struct.current1 = dynamic_discharge_para_temp.current1;
                    fg_bat_dynamic_discharge_struct.current2 = dynamic_discharge_para_temp.current2;
                    fg_bat_dynamic_discharge_struct.power_limit = dynamic_discharge_para_temp.power_limit;
                    fg_bat_dynamic_discharge_struct.time1 = dynamic_discharge_para_temp.time1;
                    fg_bat_dynamic_discharge_struct.time2 = dynamic_discharge_para_temp.time2;
                    fg_bat_dynamic_discharge_struct.enable_log = dynamic_discharge_para_temp.enable_log;
                    fg_bat_dynamic_discharge_struct.end_voltage = dynamic_discharge_para_temp.end_voltage;
                    fg_bat_dynamic_discharge_struct.enable_ah_limit = dynamic_discharge_para_temp.enable_ah_limit;
                    fg_bat_dynamic_discharge_struct.capacity = dynamic_discharge_para_temp.capacity;
                    fg_bat_dynamic_discharge_struct.enable_time_limit = dynamic_discharge_para_temp.enable_time_limit;
                    int time_total1 = dynamic_discharge_para_temp.time_total;
                    fg_bat_dynamic_discharge_struct.time_total = dynamic_discharge_para_temp.time_total;
                    fg_bat_dynamic_discharge_struct.hour = GlobalVar.calculate_hour_from_sec(time_total1);
                    fg_bat_dynamic_discharge_struct.minute = GlobalVar.calculate_minute_from_sec(time_total1);
                    fg_bat_dynamic_discharge_struct.second = GlobalVar.calculate_second_from_sec(time_total1);


                    // The static charge and dynamic test settings are skipped entirely when the
                    // device does not support battery supply, so their fields keep their previous
                    // values.
                    if (fg_support_bat_supply)
                    {
                        FgBatteryStaticChargeParameters static_charge_para_temp = GlobalVar.mDeviceInfo.fg_get_bat_static_charge_parameter_data_struct(device_index);

                        fg_bat_static_charge_struct.voltage = static_charge_para_temp.voltage;
                        fg_bat_static_charge_struct.current = static_charge_para_temp.current;
                        fg_bat_static_charge_struct.end_current = static_charge_para_temp.end_current;
                        fg_bat_static_charge_struct.enable_log = static_charge_para_temp.enable_log;
                        fg_bat_static_charge_struct.enable_ah_limit = static_charge_para_temp.enable_ah_limit;
                        fg_bat_static_charge_struct.capacity = static_charge_para_temp.capacity;
                        fg_bat_static_charge_struct.enable_time_limit = static_charge_para_temp.enable_time_limit;
                        int time_total2 = static_charge_para_temp.time_total;
                        fg_bat_static_charge_struct.time_total = static_charge_para_temp.time_total;
                        fg_bat_static_charge_struct.hour = GlobalVar.calculate_hour_from_sec(time_total2);
                        fg_bat_static_charge_struct.minute = GlobalVar.calculate_minute_from_sec(time_total2);
                        fg_bat_static_charge_struct.second = GlobalVar.calculate_second_from_sec(time_total2);


                        // The dynamic test covers both a charge and a discharge phase, with
                        // separate rest times, a cycle count and a flag for which phase comes
                        // first.
                        FgBatteryDynamicTestParameters dynamic_test_para_temp = GlobalVar.mDeviceInfo.fg_get_bat_dynamic_test_parameter_data_struct(device_index);

                        fg_bat_dynamic_test_struct.charge_end_current = dynamic_test_para_temp.charge_end_current;
                        fg_bat_dynamic_test_struct.charge_voltage = dynamic_test_para_temp.charge_voltage;
                        fg_bat_dynamic_test_struct.charge_current = dynamic_test_para_temp.charge_current;
                        fg_bat_dynamic_test_struct.charge_time = dynamic_test_para_temp.charge_time;

                        fg_bat_dynamic_test_struct.discharge_end_voltage = dynamic_test_para_temp.discharge_end_voltage;
                        fg_bat_dynamic_test_struct.discharge_current = dynamic_test_para_temp.discharge_current;
                        fg_bat_dynamic_test_struct.discharge_time = dynamic_test_para_temp.discharge_time;

                        fg_bat_dynamic_test_struct.cycles = dynamic_test_para_temp.cycles;

                        fg_bat_dynamic_test_struct.rest_time1 = dynamic_test_para_temp.rest_time1;
                        fg_bat_dynamic_test_struct.rest_time2 = dynamic_test_para_temp.rest_time2;

                        fg_bat_dynamic_test_struct.start_with_charge = dynamic_test_para_temp.start_with_charge;
                        fg_bat_dynamic_test_struct.enable_log = dynamic_test_para_temp.enable_log;
                        fg_bat_dynamic_test_struct.enable_ah_limit = dynamic_test_para_temp.enable_ah_limit;
                        fg_bat_dynamic_test_struct.capacity = dynamic_test_para_temp.capacity;
                        fg_bat_dynamic_test_struct.enable_time_limit = dynamic_test_para_temp.enable_time_limit;
                        fg_bat_dynamic_test_struct.charge_enable_cp = dynamic_test_para_temp.charge_enable_cp;
                        fg_bat_dynamic_test_struct.discharge_enable_cp = dynamic_test_para_temp.discharge_enable_cp;
                        fg_bat_dynamic_test_struct.charge_power = dynamic_test_para_temp.charge_power;
                        fg_bat_dynamic_test_struct.discharge_power = dynamic_test_para_temp.discharge_power;

                        // Split in the same way as the other battery time totals.
                        int time_total3 = dynamic_test_para_temp.time_total;
                        fg_bat_dynamic_test_struct.time_total = dynamic_test_para_temp.time_total;
                        fg_bat_dynamic_test_struct.hour = GlobalVar.calculate_hour_from_sec(time_total3);
                        fg_bat_dynamic_test_struct.minute = GlobalVar.calculate_minute_from_sec(time_total3);
                        fg_bat_dynamic_test_struct.second = GlobalVar.calculate_second_from_sec(time_total3);
                    }
                }

                // As with the arbitrary page, the header comes from element 0 and only the step
                // selected by sequence_number is refreshed.
                if (fg_show_tabpage_sequence)
                {
                    FGSequenceParameters[] para_temp = GlobalVar.mDeviceInfo.fg_get_sequence_parameter_data_struct(device_index);

                    arraySequenceSeqSetupStruct[0].cycles = para_temp[0].cycles;
                    arraySequenceSeqSetupStruct[0].start_sequence_num = para_temp[0].start_sequence_num;
                    arraySequenceSeqSetupStruct[0].end_sequence_num = para_temp[0].end_sequence_num;
                    arraySequenceSeqSetupStruct[0].sequence_number = para_temp[0].sequence_number;

                    // Same clamp as the arbitrary page: a sequence_number below 1 maps to index 0.
                    num = para_temp[0].sequence_number;
                    if (num < 1) num = 1;
                    index = num - 1;

                    arraySequenceSeqSetupStruct[index].voltage = para_temp[index].voltage;
                    arraySequenceSeqSetupStruct[index].current = para_temp[index].current;
                    arraySequenceSeqSetupStruct[index].power = para_temp[index].power;
                    arraySequenceSeqSetupStruct[index].time = para_temp[index].time;
                }

                // The MPPT page loads four separate parameter sets, one from each device call;
                // each set has its own fields.
                if (fg_show_tabpage_mppt)
                {
                    FgMppt1Parameters para_temp_mppt1 = GlobalVar.mDeviceInfo.fg_get_mppt1_parameter_data_struct(device_index);

                    fg_mppt1_struct.uoc = para_temp_mppt1.uoc;
                    fg_mppt1_struct.isc = para_temp_mppt1.isc;
                    fg_mppt1_struct.interval = para_temp_mppt1.interval;


                    FgMppt2Parameters para_temp_mppt2 = GlobalVar.mDeviceInfo.fg_get_mppt2_parameter_data_struct(device_index);

                    fg_mppt2_struct.uoc = para_temp_mppt2.uoc;
                    fg_mppt2_struct.isc = para_temp_mppt2.isc;
                    fg_mppt2_struct.interval = para_temp_mppt2.interval;
                    fg_mppt2_struct.delta_p = para_temp_mppt2.delta_p;


                    FgMppt3Parameters para_temp_mppt3 = GlobalVar.mDeviceInfo.fg_get_mppt3_parameter_data_struct(device_index);

                    fg_mppt3_struct.uoc = para_temp_mppt3.uoc;
                    fg_mppt3_struct.umpp = para_temp_mppt3.umpp;
                    fg_mppt3_struct.pmpp = para_temp_mppt3.pmpp;
                    fg_mppt3_struct.isc = para_temp_mppt3.isc;
                    fg_mppt3_struct.interval = para_temp_mppt3.interval;
                    fg_mppt3_struct.delta_p = para_temp_mppt3.delta_p;


                    // MPPT4 reports one voltage together with the sequence number it belongs to,
                    // rather than a whole table.
                    FgMppt4Parameters para_temp_mppt4 = GlobalVar.mDeviceInfo.fg_get_mppt4_parameter_data_struct(device_index);

                    fg_mppt4_struct.interval = para_temp_mppt4.interval;
                    fg_mppt4_struct.start = para_temp_mppt4.start;
                    fg_mppt4_struct.end = para_temp_mppt4.end;
                    fg_mppt4_struct.repeat = para_temp_mppt4.repeat;
                    fg_mppt4_struct.voltage = para_temp_mppt4.voltage;
                    fg_mppt4_struct.sequence_num = para_temp_mppt4.sequence_num;

                    // The 1-based sequence_num is clamped to at least 1 and converted to an index,
                    // so sequence_num 4 stores into fg_mppt4_voltage[3].
                    num = para_temp_mppt4.sequence_num;
                    if (num < 1) num = 1;
                    index = num - 1;
                    // Only that one slot of fg_mppt4_voltage changes; the other slots keep their
                    // earlier values.
                    fg_mppt4_voltage[index] = para_temp_mppt4.voltage;
                }

                // The automotive page writes only into the _U array and copies just the header
                // fields of element 0: cycles, sequence range, mode, test and voltage range.
                if (fg_show_tabpage_automotive)
                {
                    FGArbitraryParameters[] para_temp = GlobalVar.mDeviceInfo.fg_get_automotive_parameter_data_struct(device_index);

                    arrayAutoSetupStruct_U[0].cycles = para_temp[0].cycles;
                    arrayAutoSetupStruct_U[0].sequence_number = para_temp[0].sequence_number;
                    arrayAutoSetupStruct_U[0].start_sequence_num = para_temp[0].start_sequence_num;
                    arrayAutoSetupStruct_U[0].end_sequence_num = para_temp[0].end_sequence_num;

                    arrayAutoSetupStruct_U[0].auto_mode = para_temp[0].auto_mode;
                    arrayAutoSetupStruct_U[0].auto_test = para_temp[0].auto_test;
                    arrayAutoSetupStruct_U[0].auto_v_range = para_temp[0].auto_v_range;
                }

                // Reached only when no block threw.
                return true;
            }

            catch
            {
                // Any exception in any block ends up here; the caller sees false and gets no
                // detail beyond this debug line.
                Debug.WriteLine("### FG #### fg_read_setting_from_device_data_structure() exception!");
                return false;
            }
        }

        /// <summary>
        /// Sets the efficiency button's text and enabled state and the time panel's enabled state.
        /// It first refreshes fg_50530_efficiency_running from the device record result, so callers
        /// do not need to read it themselves.
        /// </summary>
        private void fg_en50530_efficiency_set_item_enable_and_text()
        {
            try
            {
                // These defaults (Start text, button disabled, panel disabled) stay in effect
                // whenever start_stop_efficiency_by_user is false, so without user control both
                // controls are disabled.
                string text = GlobalVar.language_general_start;
                bool button_enable = false;
                bool panel_enable = false;

                FgEn50530RecordResult temp = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure(device_index);
                fg_50530_efficiency_running = temp.efficiency_running;
                // With user control on: the button is usable only while the generator runs, and
                // the time panel is editable only while no efficiency run is active.
                if (fg_en50530_struct.start_stop_efficiency_by_user)
                {
                    button_enable = fg_is_running;
                    panel_enable = (!fg_50530_efficiency_running);

                    // The button shows Stop only when the generator and the efficiency run are
                    // both running; every other combination shows Start.
                    if (fg_is_running)
                    {
                        if (fg_50530_efficiency_running) text = GlobalVar.language_general_stop;
                        else text = GlobalVar.language_general_start;
                    }
                    else text = GlobalVar.language_general_start;

                }

                // The click handler compares this text with the Start string, so the text set here
                // also decides whether a click is blocked during record reading.
                button_din_en_50530_start_eff.Text = text;
                button_din_en_50530_start_eff.Enabled = button_enable;
                panel_en50530_efficiency_time.Enabled = panel_enable;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_en50530_efficiency_set_item_enable_and_text() exception!");
            }
        }

        /// <summary>
        /// The three ValueChanged handlers share one pattern: ignore the change while
        /// timer1_first_tick is set, store the part in its field, then recompute and send the
        /// total.
        /// </summary>
        private void numericUpDown_50530_efficiency_hour_ValueChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is set, the change does not update the field or reach the
            // device.
            if (timer1_first_tick) return;
            fg_50530_efficiency_hour = (int)numericUpDown_50530_efficiency_hour.Value;
            fg_50530_efficiency_calculate_total_time();
        }

        private void numericUpDown_50530_efficiency_min_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_50530_efficiency_min = (int)numericUpDown_50530_efficiency_min.Value;
            fg_50530_efficiency_calculate_total_time();
        }

        private void numericUpDown_50530_efficiency_sec_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_50530_efficiency_sec = (int)numericUpDown_50530_efficiency_sec.Value;
            fg_50530_efficiency_calculate_total_time();
        }

        /// <summary>
        /// Builds the efficiency time in seconds from the three part fields and sends it to the
        /// device. For example, 1 h, 2 min and 3 s give 3600 + 120 + 3 = 3723.
        /// </summary>
        private void fg_50530_efficiency_calculate_total_time()
        {
            try
            {
                int total_seconds = 0;

                // The three fields are combined as they stand, whatever each handler last stored,
                // so all three must be current before this runs.
                total_seconds = fg_50530_efficiency_hour * 60 * 60;
                total_seconds += fg_50530_efficiency_min * 60;
                total_seconds += fg_50530_efficiency_sec;

                // The total is stored in fg_en50530_struct before the send because the device call
                // receives the whole struct.
                fg_en50530_struct.efficiency_time_total = total_seconds;
                // 45 is the selector passed with this field; the neighbouring handlers pass 46 to
                // 49 for their fields, each with the same struct.
                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 45, fg_en50530_struct);
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_50530_efficiency_calculate_total_time() exception!");
            }
        }

        /// <summary>
        /// Toggles the EN 50530 efficiency run on the device and then refreshes the button and
        /// panel. It does nothing in demo mode.
        /// </summary>
        private void button_din_en_50530_start_eff_Click(object sender, EventArgs e)
        {
            if (GlobalVar.boolDemoMode) return;

            try
            {
                // While the device is reading records, a start request is refused with a message.
                // A stop request, shown by the button not reading Start, still goes through.
                bool is_read_records = GlobalVar.mDeviceInfo.getFgIsReadingRecords(device_index);
                if (is_read_records)
                {
                    if (GlobalVar.language_general_start == button_din_en_50530_start_eff.Text)
                    {
                        MessageBox.Show(GlobalVar.language_fg_read_records_start_later);
                        return;
                    }
                }

                // The running flag is read again from the device rather than from the button text,
                // so the toggle follows the device state even if the button text is stale.
                FgEn50530RecordResult temp = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure(device_index);
                fg_50530_efficiency_running = temp.efficiency_running;
                if (fg_50530_efficiency_running) GlobalVar.mDeviceInfo.device_stop_en50530_efficiency(device_index);
                else GlobalVar.mDeviceInfo.device_start_en50530_efficiency(device_index);
                // Called after the start or stop request so the button text and enabled states
                // reflect the device's reported state.
                fg_en50530_efficiency_set_item_enable_and_text();
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### button_din_en_50530_start_eff_Click() exception!");
            }
        }

        /// <summary>
        /// Saves the user-control option to the device and then re-evaluates the efficiency button
        /// and panel, since the option decides whether they can be enabled at all.
        /// </summary>
        private void checkBox_start_stop_efficiency_by_user_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while timer1_first_tick is set, so the checkbox change is neither saved
                // nor sent.
                if (timer1_first_tick) return;
                fg_en50530_struct.start_stop_efficiency_by_user = checkBox_start_stop_efficiency_by_user.Checked;
                // Sent with selector 46 along with the full struct, which also carries any earlier
                // unsent edits held in it.
                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 46, fg_en50530_struct);
                fg_en50530_efficiency_set_item_enable_and_text();
            }
            catch
            {
                Debug.WriteLine("### FG ### checkBox_start_stop_efficiency_by_user_CheckedChanged() exception!");
            }
        }

        /// <summary>
        /// The three day time unit checkboxes each store their own flag, send it with their own
        /// selector (47, 48 or 49), and then call fg_en50530_simulation_refresh_day_time_unit.
        /// </summary>
        private void checkBox_day_ui_time_unit_sec_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_en50530_struct.simulation_day_ui_time_unit_sec = checkBox_day_ui_time_unit_sec.Checked;
            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 47, fg_en50530_struct);
            // The refresh runs after the flag is stored in fg_en50530_struct, so it sees the new
            // unit setting.
            fg_en50530_simulation_refresh_day_time_unit();
        }

        /// <summary>
        /// Same pattern as the UI time unit box, for the day ET time unit, sent with selector 48.
        /// </summary>
        private void checkBox_day_et_time_unit_sec_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_en50530_struct.simulation_day_et_time_unit_sec = checkBox_day_et_time_unit_sec.Checked;
            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 48, fg_en50530_struct);
            fg_en50530_simulation_refresh_day_time_unit();
        }

        /// <summary>
        /// Same pattern again, for the day UP time unit, sent with selector 49.
        /// </summary>
        private void checkBox_day_up_time_unit_sec_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_en50530_struct.simulation_day_up_time_unit_sec = checkBox_day_up_time_unit_sec.Checked;
            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 49, fg_en50530_struct);
            fg_en50530_simulation_refresh_day_time_unit();
        }
    }
}
