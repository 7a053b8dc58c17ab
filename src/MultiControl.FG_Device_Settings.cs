/*
 * Copies the function-generator settings that GlobalVar.mDeviceInfo keeps for the selected device
 * into the form's own setup structures, and handles the EN 50530 checkboxes and the displays that
 * depend on them. fg_read_setting_from_device_data_structure fetches the waveform, battery, PV,
 * fuel-cell, MPPT, SAS and automotive parameter blocks for selected_device_index and copies them
 * field by field. Each waveform block's mode_u flag decides whether its values go into the voltage
 * (_U) or current (_I) set. Each checkbox handler writes one flag into fg_en50530_struct, passes
 * the matching input type to fg_din_en_50530_set_one_sequence_parameter and then redraws the
 * affected controls. None of the handlers act while multi_timer_first_tick is true.
 */
using System;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the blocks in a fixed order and returns true only after the last one is copied.
        /// Any exception is caught, written to Debug and turned into false; an example is an index
        /// past the end of a returned array. Blocks copied before the throw keep their new values,
        /// and no later block is copied.
        /// </summary>
        private bool fg_read_setting_from_device_data_structure()
        {
            try
            {
                // r carries the mode_u flag of whichever block is being copied; it is overwritten
                // at the start of each waveform block.
                bool r = true;
                // i holds a one-based sequence number read from a block, and j is the zero-based
                // index derived from it.
                int i = 0, j = 0;
                // The sine settings come back as a single parameter set, not an array, so no index
                // is involved here.
                FGArbitraryParameters temp = GlobalVar.mDeviceInfo.fg_get_sine_parameter_data_struct(this.selected_device_index);
                r = temp.mode_u;
                // True makes the voltage set the target of the following writes and false makes
                // the current set the target; the flag itself is then stored into the chosen set
                // as well.
                if (r == true)
                    SinSeqSetupStruct_temp = SinSeqSetupStruct_U;
                else
                    SinSeqSetupStruct_temp = SinSeqSetupStruct_I;
                // Only mode, start amplitude, start frequency and start offset are taken over from
                // the device block; any other sine fields keep their previous values.
                SinSeqSetupStruct_temp.mode_u = r;
                SinSeqSetupStruct_temp.startAmplitude = temp.startAmplitude;
                SinSeqSetupStruct_temp.startFrequency = temp.startFrequency;
                SinSeqSetupStruct_temp.startOffset = temp.startOffset;
                // The triangle block uses two elements: element 0 supplies the mode, both offsets
                // and the first time, and element 1 supplies only the second time.
                FGArbitraryParameters[] tempArray = GlobalVar.mDeviceInfo.fg_get_triangle_parameter_data_struct(this.selected_device_index);
                // The voltage/current choice for the whole triangle set is taken from element 0
                // alone.
                r = tempArray[0].mode_u;
                if (r == true)
                    arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_U;
                else
                    arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_I;
                arrayTriangleSeqSetupStruct_temp[0].mode_u = r;
                arrayTriangleSeqSetupStruct_temp[0].startOffset = tempArray[0].startOffset;
                arrayTriangleSeqSetupStruct_temp[0].endOffset = tempArray[0].endOffset;
                arrayTriangleSeqSetupStruct_temp[0].time = tempArray[0].time;
                arrayTriangleSeqSetupStruct_temp[1].time = tempArray[1].time;
                // The amplitude is derived rather than read, as end offset minus start offset. For
                // example, a start offset of 2 and an end offset of 10 give an amplitude of 8; if
                // the end offset is lower, the amplitude comes out negative.
                arrayTriangleSeqSetupStruct_temp[0].startAmplitude = tempArray[0].endOffset - tempArray[0].startOffset;
                // The rectangle block is also two elements, but its low level sits in element 1
                // and its high level in element 0.
                FGArbitraryParameters[] tempArrayRe = GlobalVar.mDeviceInfo.fg_get_rectangle_parameter_data_struct(this.selected_device_index);
                r = tempArrayRe[0].mode_u;
                if (r == true)
                    arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_U;
                else
                    arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_I;
                arrayRectangleSeqSetupStruct_temp[0].mode_u = r;
                // startOffset is read from element 1 and also stored in element 1, whereas
                // endOffset is read from and stored in element 0.
                arrayRectangleSeqSetupStruct_temp[1].startOffset = tempArrayRe[1].startOffset;
                arrayRectangleSeqSetupStruct_temp[0].endOffset = tempArrayRe[0].endOffset;
                arrayRectangleSeqSetupStruct_temp[0].time = tempArrayRe[0].time;
                arrayRectangleSeqSetupStruct_temp[1].time = tempArrayRe[1].time;
                // The amplitude combines the two elements: element 0's end offset minus element
                // 1's start offset. For example, 12 and 0 give 12.
                arrayRectangleSeqSetupStruct_temp[0].startAmplitude = tempArrayRe[0].endOffset - tempArrayRe[1].startOffset;
                // The trapezoid block takes its offsets from element 0 and one time from each of
                // its four elements, 0 through 3.
                FGArbitraryParameters[] tempArrayTrp = GlobalVar.mDeviceInfo.fg_get_trapezoid_parameter_data_struct(this.selected_device_index);
                r = tempArrayTrp[0].mode_u;
                if (r == true)
                    arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_U;
                else
                    arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_I;
                arrayTrapezoidSeqSetupStruct_temp[0].mode_u = r;
                arrayTrapezoidSeqSetupStruct_temp[0].startOffset = tempArrayTrp[0].startOffset;
                arrayTrapezoidSeqSetupStruct_temp[0].endOffset = tempArrayTrp[0].endOffset;
                arrayTrapezoidSeqSetupStruct_temp[0].time = tempArrayTrp[0].time;
                arrayTrapezoidSeqSetupStruct_temp[1].time = tempArrayTrp[1].time;
                arrayTrapezoidSeqSetupStruct_temp[2].time = tempArrayTrp[2].time;
                arrayTrapezoidSeqSetupStruct_temp[3].time = tempArrayTrp[3].time;
                // Same derivation as for the triangle: for example, offsets of 1 and 5 give an
                // amplitude of 4.
                arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude = tempArrayTrp[0].endOffset - tempArrayTrp[0].startOffset;
                // The DIN block has no mode_u switch and is always written into the _U arrays.
                // Element 0 also carries the sequence count, cycles and end time.
                FGArbitraryParameters[] tempArrayDin = GlobalVar.mDeviceInfo.fg_get_din_parameter_data_struct(this.selected_device_index);
                arrayDinSeqSetupStruct_U[0].sequence_number = tempArrayDin[0].sequence_number;
                arrayDinSeqSetupStruct_U[0].cycles = tempArrayDin[0].cycles;
                arrayDinSeqSetupStruct_U[0].end_time = tempArrayDin[0].end_time;
                arrayDinSeqSetupStruct_U[0].startOffset = tempArrayDin[0].startOffset;
                arrayDinSeqSetupStruct_U[0].endOffset = tempArrayDin[0].endOffset;
                arrayDinSeqSetupStruct_U[0].time = tempArrayDin[0].time;
                // Elements 1 to 4 are copied one to one, each with its own start offset, end
                // offset and time.
                arrayDinSeqSetupStruct_U[1].startOffset = tempArrayDin[1].startOffset;
                arrayDinSeqSetupStruct_U[1].endOffset = tempArrayDin[1].endOffset;
                arrayDinSeqSetupStruct_U[1].time = tempArrayDin[1].time;
                arrayDinSeqSetupStruct_U[2].startOffset = tempArrayDin[2].startOffset;
                arrayDinSeqSetupStruct_U[2].endOffset = tempArrayDin[2].endOffset;
                arrayDinSeqSetupStruct_U[2].time = tempArrayDin[2].time;
                arrayDinSeqSetupStruct_U[3].startOffset = tempArrayDin[3].startOffset;
                arrayDinSeqSetupStruct_U[3].endOffset = tempArrayDin[3].endOffset;
                arrayDinSeqSetupStruct_U[3].time = tempArrayDin[3].time;
                arrayDinSeqSetupStruct_U[4].startOffset = tempArrayDin[4].startOffset;
                arrayDinSeqSetupStruct_U[4].endOffset = tempArrayDin[4].endOffset;
                arrayDinSeqSetupStruct_U[4].time = tempArrayDin[4].time;
                // Element 5 is built here rather than read from the device. Both its start and end
                // offsets equal element 4's end offset, so the level stays flat at that value.
                arrayDinSeqSetupStruct_U[5].startOffset = arrayDinSeqSetupStruct_U[4].endOffset;
                arrayDinSeqSetupStruct_U[5].endOffset = arrayDinSeqSetupStruct_U[4].endOffset;
                // The duration of this flat segment comes from
                // arrayDinSeqSetupStruct_temp[0].end_time, not from the block just fetched.
                arrayDinSeqSetupStruct_U[5].time = arrayDinSeqSetupStruct_temp[0].end_time;
                // The EN 50530 parameters are a single structure copied field by field into
                // fg_en50530_struct, without any U/I selection.
                FgEn50530Parameters temp_en50530 = GlobalVar.mDeviceInfo.fg_en50530_get_parameter_structure(this.selected_device_index);
                fg_en50530_struct.technology = temp_en50530.technology;
                fg_en50530_struct.input_mode = temp_en50530.input_mode;
                fg_en50530_struct.simulation_mode = temp_en50530.simulation_mode;
                fg_en50530_struct.ffu = temp_en50530.ffu;
                fg_en50530_struct.ffi = temp_en50530.ffi;
                fg_en50530_struct.cu = temp_en50530.cu;
                fg_en50530_struct.cr = temp_en50530.cr;
                fg_en50530_struct.cg = temp_en50530.cg;
                fg_en50530_struct.alpha = temp_en50530.alpha;
                fg_en50530_struct.beta = temp_en50530.beta;
                fg_en50530_struct.input_umpp = temp_en50530.input_umpp;
                fg_en50530_struct.input_impp = temp_en50530.input_impp;
                fg_en50530_struct.input_uoc = temp_en50530.input_uoc;
                fg_en50530_struct.input_isc = temp_en50530.input_isc;
                fg_en50530_struct.input_umpp_up = temp_en50530.input_umpp_up;
                fg_en50530_struct.input_pmpp_up = temp_en50530.input_pmpp_up;
                fg_en50530_struct.simulation_umpp = temp_en50530.simulation_umpp;
                fg_en50530_struct.simulation_impp = temp_en50530.simulation_impp;
                fg_en50530_struct.simulation_e = temp_en50530.simulation_e;
                fg_en50530_struct.simulation_t = temp_en50530.simulation_t;
                fg_en50530_struct.simulation_up_percent = temp_en50530.simulation_up_percent;
                fg_en50530_struct.simulation_up_umpp = temp_en50530.simulation_up_umpp;
                fg_en50530_struct.simulation_day_ui_u = temp_en50530.simulation_day_ui_u;
                fg_en50530_struct.simulation_day_ui_i = temp_en50530.simulation_day_ui_i;
                fg_en50530_struct.simulation_day_ui_time = temp_en50530.simulation_day_ui_time;
                fg_en50530_struct.simulation_day_ui_cycle = temp_en50530.simulation_day_ui_cycle;
                fg_en50530_struct.simulation_day_ui_upload_size = temp_en50530.simulation_day_ui_upload_size;
                fg_en50530_struct.simulation_day_ui_index = temp_en50530.simulation_day_ui_index;
                fg_en50530_struct.simulation_day_et_e = temp_en50530.simulation_day_et_e;
                fg_en50530_struct.simulation_day_et_t = temp_en50530.simulation_day_et_t;
                fg_en50530_struct.simulation_day_et_time = temp_en50530.simulation_day_et_time;
                fg_en50530_struct.simulation_day_et_cycle = temp_en50530.simulation_day_et_cycle;
                fg_en50530_struct.simulation_day_et_upload_size = temp_en50530.simulation_day_et_upload_size;
                fg_en50530_struct.simulation_day_et_index = temp_en50530.simulation_day_et_index;
                fg_en50530_struct.simulation_day_up_u = temp_en50530.simulation_day_up_u;
                fg_en50530_struct.simulation_day_up_p = temp_en50530.simulation_day_up_p;
                fg_en50530_struct.simulation_day_up_time = temp_en50530.simulation_day_up_time;
                fg_en50530_struct.simulation_day_up_cycle = temp_en50530.simulation_day_up_cycle;
                fg_en50530_struct.simulation_day_up_upload_size = temp_en50530.simulation_day_up_upload_size;
                fg_en50530_struct.simulation_day_up_index = temp_en50530.simulation_day_up_index;
                // The three time-unit flags only affect how
                // fg_en50530_simulation_refresh_day_time_unit displays the stored day times; the
                // stored values themselves are not changed here.
                fg_en50530_struct.simulation_day_ui_time_unit_sec = temp_en50530.simulation_day_ui_time_unit_sec;
                fg_en50530_struct.simulation_day_et_time_unit_sec = temp_en50530.simulation_day_et_time_unit_sec;
                fg_en50530_struct.simulation_day_up_time_unit_sec = temp_en50530.simulation_day_up_time_unit_sec;
                fg_en50530_struct.enable_interpolation = temp_en50530.enable_interpolation;
                // The total efficiency time is stored as a count of seconds. The same value is
                // also split into the form's separate hour, minute and second fields that back the
                // efficiency time input.
                fg_en50530_struct.efficiency_time_total = temp_en50530.efficiency_time_total;
                this.fg_50530_efficiency_hour = GlobalVar.calculate_hour_from_sec(temp_en50530.efficiency_time_total);
                this.fg_50530_efficiency_min = GlobalVar.calculate_minute_from_sec(temp_en50530.efficiency_time_total);
                this.fg_50530_efficiency_sec = GlobalVar.calculate_second_from_sec(temp_en50530.efficiency_time_total);
                fg_en50530_struct.start_stop_efficiency_by_user = temp_en50530.start_stop_efficiency_by_user;
                // The arbitrary block's header (mode, cycles, sequence count and start/end
                // sequence numbers) lives in element 0.
                FGArbitraryParameters[] tempArrayArb = GlobalVar.mDeviceInfo.fg_get_arbitrary_parameter_data_struct(this.selected_device_index);
                r = tempArrayArb[0].mode_u;
                if (r == true)
                    arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U;
                else
                    arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I;
                arrayArbSeqSetupStruct_temp[0].mode_u = r;
                arrayArbSeqSetupStruct_temp[0].cycles = tempArrayArb[0].cycles;
                arrayArbSeqSetupStruct_temp[0].sequence_number = tempArrayArb[0].sequence_number;
                arrayArbSeqSetupStruct_temp[0].start_sequence_num = tempArrayArb[0].start_sequence_num;
                arrayArbSeqSetupStruct_temp[0].end_sequence_num = tempArrayArb[0].end_sequence_num;
                // Only one sequence entry is copied: the one at the position given by
                // sequence_number. For example, 5 gives j = 4, so only element 4 is refreshed. A
                // value of 0 or below is raised to 1, so element 0 is used.
                i = tempArrayArb[0].sequence_number;
                if (i < 1)
                    i = 1;
                j = i - 1;
                arrayArbSeqSetupStruct_temp[j].startAmplitude = tempArrayArb[j].startAmplitude;
                arrayArbSeqSetupStruct_temp[j].endAmplitude = tempArrayArb[j].endAmplitude;
                arrayArbSeqSetupStruct_temp[j].startOffset = tempArrayArb[j].startOffset;
                arrayArbSeqSetupStruct_temp[j].endOffset = tempArrayArb[j].endOffset;
                arrayArbSeqSetupStruct_temp[j].startFrequency = tempArrayArb[j].startFrequency;
                arrayArbSeqSetupStruct_temp[j].endFrequency = tempArrayArb[j].endFrequency;
                arrayArbSeqSetupStruct_temp[j].phase = tempArrayArb[j].phase;
                arrayArbSeqSetupStruct_temp[j].time = tempArrayArb[j].time;
                // The ramp takes its start offset and first time from element 0, and its end
                // offset and second time from element 1.
                FGArbitraryParameters[] tempArrayRamp = GlobalVar.mDeviceInfo.fg_get_ramp_parameter_data_struct(this.selected_device_index);
                r = tempArrayRamp[0].mode_u;
                if (r == true)
                    arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_U;
                else
                    arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_I;
                // This writes the same value as r, read again directly from the block.
                arrayRampSeqSetupStruct_temp[0].mode_u = tempArrayRamp[0].mode_u;
                arrayRampSeqSetupStruct_temp[0].startOffset = tempArrayRamp[0].startOffset;
                arrayRampSeqSetupStruct_temp[1].endOffset = tempArrayRamp[1].endOffset;
                arrayRampSeqSetupStruct_temp[0].time = tempArrayRamp[0].time;
                arrayRampSeqSetupStruct_temp[1].time = tempArrayRamp[1].time;
                // The PV, Sandia and fuel-cell parameter sets are plain one-to-one copies into the
                // matching form structures.
                FgPvParameters temp_pv = GlobalVar.mDeviceInfo.fg_get_pv_parameter_data_struct(this.selected_device_index);
                PvTableSeqSetupStruct.uoc = temp_pv.uoc;
                PvTableSeqSetupStruct.isc = temp_pv.isc;
                PvTableSeqSetupStruct.umpp = temp_pv.umpp;
                PvTableSeqSetupStruct.impp = temp_pv.impp;
                PvTableSeqSetupStruct.irradiance = temp_pv.irradiance;
                FgSandiaParameters temp_sandia = GlobalVar.mDeviceInfo.fg_get_sandia_parameter_data_struct(this.selected_device_index);
                fg_sandia_struct.umpp = temp_sandia.umpp;
                fg_sandia_struct.impp = temp_sandia.impp;
                fg_sandia_struct.uoc = temp_sandia.uoc;
                fg_sandia_struct.isc = temp_sandia.isc;
                fg_sandia_struct.ff = temp_sandia.ff;
                fg_sandia_struct.beta = temp_sandia.beta;
                fg_sandia_struct.irradiance = temp_sandia.irradiance;
                fg_sandia_struct.temperature = temp_sandia.temperature;
                fg_sandia_struct.irradiance_ref = temp_sandia.irradiance_ref;
                fg_sandia_struct.temperature_ref = temp_sandia.temperature_ref;
                fg_sandia_struct.use_ff = temp_sandia.use_ff;
                fg_sandia_struct.enable_advanced = temp_sandia.enable_advanced;
                FgFcParameters temp_fc = GlobalVar.mDeviceInfo.fg_get_fc_parameter_data_struct(this.selected_device_index);
                FcTableSeqSetupStruct.uoc = temp_fc.uoc;
                FcTableSeqSetupStruct.isc = temp_fc.isc;
                FcTableSeqSetupStruct.u2 = temp_fc.u2;
                FcTableSeqSetupStruct.i2 = temp_fc.i2;
                FcTableSeqSetupStruct.u3 = temp_fc.u3;
                FcTableSeqSetupStruct.i3 = temp_fc.i3;
                // The battery static discharge settings are copied one to one, except for the time
                // limit, which arrives as time_total in seconds.
                FgBatteryStaticDischargeParameters temp_batteryStaticDischarge = GlobalVar.mDeviceInfo.fg_get_bat_static_discharge_parameter_data_struct(this.selected_device_index);
                fg_bat_static_discharge_struct.current = temp_batteryStaticDischarge.current;
                fg_bat_static_discharge_struct.power_limit = temp_batteryStaticDischarge.power_limit;
                fg_bat_static_discharge_struct.enable_cr = temp_batteryStaticDischarge.enable_cr;
                fg_bat_static_discharge_struct.resistance = temp_batteryStaticDischarge.resistance;
                fg_bat_static_discharge_struct.enable_log = temp_batteryStaticDischarge.enable_log;
                fg_bat_static_discharge_struct.end_voltage = temp_batteryStaticDischarge.end_voltage;
                fg_bat_static_discharge_struct.enable_ah_limit = temp_batteryStaticDischarge.enable_ah_limit;
                fg_bat_static_discharge_struct.capacity = temp_batteryStaticDischarge.capacity;
                fg_bat_static_discharge_struct.enable_time_limit = temp_batteryStaticDischarge.enable_time_limit;
                // The seconds total is passed to three GlobalVar helpers whose results fill the
                // hour, minute and second fields. The three battery blocks after this one handle
                // their time limits the same way.
                int secStatic = temp_batteryStaticDischarge.time_total;
                fg_bat_static_discharge_struct.hour = GlobalVar.calculate_hour_from_sec(secStatic);
                fg_bat_static_discharge_struct.minute = GlobalVar.calculate_minute_from_sec(secStatic);
                fg_bat_static_discharge_struct.second = GlobalVar.calculate_second_from_sec(secStatic);
                // The dynamic discharge block alternates two currents, each with its own time,
                // under a shared power limit, end voltage and optional Ah and time limits.
                FgBatteryDynamicDischargeParameters temp_batteryDynamicDischarge = GlobalVar.mDeviceInfo.fg_get_bat_dynamic_discharge_parameter_data_struct(this.selected_device_index);
                fg_bat_dynamic_discharge_struct.current1 = temp_batteryDynamicDischarge.current1;
                fg_bat_dynamic_discharge_struct.current2 = temp_batteryDynamicDischarge.current2;
                fg_bat_dynamic_discharge_struct.power_limit = temp_batteryDynamicDischarge.power_limit;
                fg_bat_dynamic_discharge_struct.time1 = temp_batteryDynamicDischarge.time1;
                fg_bat_dynamic_discharge_struct.time2 = temp_batteryDynamicDischarge.time2;
                fg_bat_dynamic_discharge_struct.enable_log = temp_batteryDynamicDischarge.enable_log;
                fg_bat_dynamic_discharge_struct.end_voltage = temp_batteryDynamicDischarge.end_voltage;
                fg_bat_dynamic_discharge_struct.enable_ah_limit = temp_batteryDynamicDischarge.enable_ah_limit;
                fg_bat_dynamic_discharge_struct.capacity = temp_batteryDynamicDischarge.capacity;
                fg_bat_dynamic_discharge_struct.enable_time_limit = temp_batteryDynamicDischarge.enable_time_limit;
                int secDynamic = temp_batteryDynamicDischarge.time_total;
                fg_bat_dynamic_discharge_struct.hour = GlobalVar.calculate_hour_from_sec(secDynamic);
                fg_bat_dynamic_discharge_struct.minute = GlobalVar.calculate_minute_from_sec(secDynamic);
                fg_bat_dynamic_discharge_struct.second = GlobalVar.calculate_second_from_sec(secDynamic);
                // The static charge block ends on end_current rather than on an end voltage.
                FgBatteryStaticChargeParameters temp_batteryStaticCharge = GlobalVar.mDeviceInfo.fg_get_bat_static_charge_parameter_data_struct(this.selected_device_index);
                fg_bat_static_charge_struct.voltage = temp_batteryStaticCharge.voltage;
                fg_bat_static_charge_struct.current = temp_batteryStaticCharge.current;
                fg_bat_static_charge_struct.end_current = temp_batteryStaticCharge.end_current;
                fg_bat_static_charge_struct.enable_log = temp_batteryStaticCharge.enable_log;
                fg_bat_static_charge_struct.enable_ah_limit = temp_batteryStaticCharge.enable_ah_limit;
                fg_bat_static_charge_struct.capacity = temp_batteryStaticCharge.capacity;
                fg_bat_static_charge_struct.enable_time_limit = temp_batteryStaticCharge.enable_time_limit;
                int secStaticCharge = temp_batteryStaticCharge.time_total;
                fg_bat_static_charge_struct.hour = GlobalVar.calculate_hour_from_sec(secStaticCharge);
                fg_bat_static_charge_struct.minute = GlobalVar.calculate_minute_from_sec(secStaticCharge);
                fg_bat_static_charge_struct.second = GlobalVar.calculate_second_from_sec(secStaticCharge);
                // The dynamic test block holds both charge and discharge settings, the two rest
                // times, the cycle count and which phase starts first.
                FgBatteryDynamicTestParameters temp_batteryDynamicTest = GlobalVar.mDeviceInfo.fg_get_bat_dynamic_test_parameter_data_struct(this.selected_device_index);
                fg_bat_dynamic_test_struct.charge_end_current = temp_batteryDynamicTest.charge_end_current;
                fg_bat_dynamic_test_struct.charge_voltage = temp_batteryDynamicTest.charge_voltage;
                fg_bat_dynamic_test_struct.charge_current = temp_batteryDynamicTest.charge_current;
                fg_bat_dynamic_test_struct.charge_time = temp_batteryDynamicTest.charge_time;
                fg_bat_dynamic_test_struct.discharge_end_voltage = temp_batteryDynamicTest.discharge_end_voltage;
                fg_bat_dynamic_test_struct.discharge_current = temp_batteryDynamicTest.discharge_current;
                fg_bat_dynamic_test_struct.discharge_time = temp_batteryDynamicTest.discharge_time;
                fg_bat_dynamic_test_struct.cycles = temp_batteryDynamicTest.cycles;
                fg_bat_dynamic_test_struct.rest_time1 = temp_batteryDynamicTest.rest_time1;
                fg_bat_dynamic_test_struct.rest_time2 = temp_batteryDynamicTest.rest_time2;
                fg_bat_dynamic_test_struct.start_with_charge = temp_batteryDynamicTest.start_with_charge;
                fg_bat_dynamic_test_struct.enable_log = temp_batteryDynamicTest.enable_log;
                fg_bat_dynamic_test_struct.enable_ah_limit = temp_batteryDynamicTest.enable_ah_limit;
                fg_bat_dynamic_test_struct.capacity = temp_batteryDynamicTest.capacity;
                fg_bat_dynamic_test_struct.enable_time_limit = temp_batteryDynamicTest.enable_time_limit;
                fg_bat_dynamic_test_struct.charge_enable_cp = temp_batteryDynamicTest.charge_enable_cp;
                fg_bat_dynamic_test_struct.discharge_enable_cp = temp_batteryDynamicTest.discharge_enable_cp;
                fg_bat_dynamic_test_struct.charge_power = temp_batteryDynamicTest.charge_power;
                fg_bat_dynamic_test_struct.discharge_power = temp_batteryDynamicTest.discharge_power;
                int secDynamicTest = temp_batteryDynamicTest.time_total;
                fg_bat_dynamic_test_struct.hour = GlobalVar.calculate_hour_from_sec(secDynamicTest);
                fg_bat_dynamic_test_struct.minute = GlobalVar.calculate_minute_from_sec(secDynamicTest);
                fg_bat_dynamic_test_struct.second = GlobalVar.calculate_second_from_sec(secDynamicTest);
                // The sequence block follows the same pattern as the arbitrary block. Element 0
                // carries the header, and only the entry at sequence_number - 1 gets its voltage,
                // current, power and time refreshed.
                FGSequenceParameters[] tempArraySeq = GlobalVar.mDeviceInfo.fg_get_sequence_parameter_data_struct(this.selected_device_index);
                arraySequenceSeqSetupStruct[0].cycles = tempArraySeq[0].cycles;
                arraySequenceSeqSetupStruct[0].start_sequence_num = tempArraySeq[0].start_sequence_num;
                arraySequenceSeqSetupStruct[0].end_sequence_num = tempArraySeq[0].end_sequence_num;
                arraySequenceSeqSetupStruct[0].sequence_number = tempArraySeq[0].sequence_number;
                i = tempArraySeq[0].sequence_number;
                // A sequence_number of 0 or below is raised to 1, so j never goes negative.
                if (i < 1)
                    i = 1;
                j = i - 1;
                arraySequenceSeqSetupStruct[j].voltage = tempArraySeq[j].voltage;
                arraySequenceSeqSetupStruct[j].current = tempArraySeq[j].current;
                arraySequenceSeqSetupStruct[j].power = tempArraySeq[j].power;
                arraySequenceSeqSetupStruct[j].time = tempArraySeq[j].time;
                // MPPT modes 1 to 3 are straight copies of their open-circuit, short-circuit,
                // interval and power-step settings.
                FgMppt1Parameters temp_mppt1 = GlobalVar.mDeviceInfo.fg_get_mppt1_parameter_data_struct(this.selected_device_index);
                fg_mppt1_struct.uoc = temp_mppt1.uoc;
                fg_mppt1_struct.isc = temp_mppt1.isc;
                fg_mppt1_struct.interval = temp_mppt1.interval;
                FgMppt2Parameters temp_mppt2 = GlobalVar.mDeviceInfo.fg_get_mppt2_parameter_data_struct(this.selected_device_index);
                fg_mppt2_struct.uoc = temp_mppt2.uoc;
                fg_mppt2_struct.isc = temp_mppt2.isc;
                fg_mppt2_struct.interval = temp_mppt2.interval;
                fg_mppt2_struct.delta_p = temp_mppt2.delta_p;
                FgMppt3Parameters temp_mppt3 = GlobalVar.mDeviceInfo.fg_get_mppt3_parameter_data_struct(this.selected_device_index);
                fg_mppt3_struct.uoc = temp_mppt3.uoc;
                fg_mppt3_struct.umpp = temp_mppt3.umpp;
                fg_mppt3_struct.pmpp = temp_mppt3.pmpp;
                fg_mppt3_struct.isc = temp_mppt3.isc;
                fg_mppt3_struct.interval = temp_mppt3.interval;
                fg_mppt3_struct.delta_p = temp_mppt3.delta_p;
                // MPPT mode 4 holds one voltage value plus the number of the slot it belongs to.
                FgMppt4Parameters temp_mppt4 = GlobalVar.mDeviceInfo.fg_get_mppt4_parameter_data_struct(this.selected_device_index);
                fg_mppt4_struct.interval = temp_mppt4.interval;
                fg_mppt4_struct.start = temp_mppt4.start;
                fg_mppt4_struct.end = temp_mppt4.end;
                fg_mppt4_struct.repeat = temp_mppt4.repeat;
                fg_mppt4_struct.voltage = temp_mppt4.voltage;
                fg_mppt4_struct.sequence_num = temp_mppt4.sequence_num;
                // The voltage goes into fg_mppt4_voltage at sequence_num - 1. For example,
                // sequence_num 3 writes slot 2, and 0 or a negative value writes slot 0. The other
                // slots keep their previous contents.
                i = temp_mppt4.sequence_num;
                if (i < 1)
                    i = 1;
                j = i - 1;
                fg_mppt4_voltage[j] = temp_mppt4.voltage;
                // The MPPT options are copied one to one; this includes the mode-4 result folder
                // string and the pause and resume settings.
                FgMpptOptionsParameters temp_mppt5 = GlobalVar.mDeviceInfo.fg_get_mppt_options_parameter_data_struct(this.selected_device_index);
                fg_mppt_options_struct.flow_control = temp_mppt5.flow_control;
                fg_mppt_options_struct.disable_log_mpp4 = temp_mppt5.disable_log_mpp4;
                fg_mppt_options_struct.mpp4_auto_save = temp_mppt5.mpp4_auto_save;
                fg_mppt_options_struct.mpp4_result_folder = temp_mppt5.mpp4_result_folder;
                fg_mppt_options_struct.step1 = temp_mppt5.step1;
                fg_mppt_options_struct.step2 = temp_mppt5.step2;
                fg_mppt_options_struct.step1_period = temp_mppt5.step1_period;
                fg_mppt_options_struct.delay_before_log = temp_mppt5.delay_before_log;
                fg_mppt_options_struct.resume_at = temp_mppt5.resume_at;
                fg_mppt_options_struct.pause_at = temp_mppt5.pause_at;
                fg_mppt_options_struct.pause_flow_control = temp_mppt5.pause_flow_control;
                // The SAS parameters are copied one to one. They fall into a static and a dynamic
                // group, followed by the shared flags for error handling, raw data, same settings
                // and run modes.
                FgSasParameters temp_sas = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(this.selected_device_index);
                fg_sas_struct.pv_tech_static = temp_sas.pv_tech_static;
                fg_sas_struct.settle_time_static = temp_sas.settle_time_static;
                fg_sas_struct.test_time_static = temp_sas.test_time_static;
                fg_sas_struct.impp_static = temp_sas.impp_static;
                fg_sas_struct.pmpp_static = temp_sas.pmpp_static;
                fg_sas_struct.umpp_max_static = temp_sas.umpp_max_static;
                fg_sas_struct.umpp_nom_static = temp_sas.umpp_nom_static;
                fg_sas_struct.umpp_min_static = temp_sas.umpp_min_static;
                fg_sas_struct.enable_umpp_max_static = temp_sas.enable_umpp_max_static;
                fg_sas_struct.enable_umpp_min_static = temp_sas.enable_umpp_min_static;
                fg_sas_struct.enable_umpp_nom_static = temp_sas.enable_umpp_nom_static;
                fg_sas_struct.ffu_static = temp_sas.ffu_static;
                fg_sas_struct.ffi_static = temp_sas.ffi_static;
                fg_sas_struct.cu_static = temp_sas.cu_static;
                fg_sas_struct.cr_static = temp_sas.cr_static;
                fg_sas_struct.cg_static = temp_sas.cg_static;
                fg_sas_struct.alpha_static = temp_sas.alpha_static;
                fg_sas_struct.beta_static = temp_sas.beta_static;
                fg_sas_struct.pv_tech_dynamic = temp_sas.pv_tech_dynamic;
                fg_sas_struct.settle_time_dynamic = temp_sas.settle_time_dynamic;
                fg_sas_struct.impp_dynamic = temp_sas.impp_dynamic;
                fg_sas_struct.umpp_dynamic = temp_sas.umpp_dynamic;
                fg_sas_struct.ffu_dynamic = temp_sas.ffu_dynamic;
                fg_sas_struct.ffi_dynamic = temp_sas.ffi_dynamic;
                fg_sas_struct.cu_dynamic = temp_sas.cu_dynamic;
                fg_sas_struct.cr_dynamic = temp_sas.cr_dynamic;
                fg_sas_struct.cg_dynamic = temp_sas.cg_dynamic;
                fg_sas_struct.alpha_dynamic = temp_sas.alpha_dynamic;
                fg_sas_struct.beta_dynamic = temp_sas.beta_dynamic;
                fg_sas_struct.stop_test_by_error = temp_sas.stop_test_by_error;
                fg_sas_struct.save_raw_data = temp_sas.save_raw_data;
                fg_sas_struct.same_setting = temp_sas.same_setting;
                fg_sas_struct.run_static_in_ui_mode = temp_sas.run_static_in_ui_mode;
                fg_sas_struct.run_static_in_power_mode = temp_sas.run_static_in_power_mode;
                // The automotive block is always written into arrayAutoSetupStruct_U, and only
                // element 0's header and mode fields are taken over; no per-step values are copied
                // here.
                FGArbitraryParameters[] tempArrayAuto = GlobalVar.mDeviceInfo.fg_get_automotive_parameter_data_struct(this.selected_device_index);
                arrayAutoSetupStruct_U[0].cycles = tempArrayAuto[0].cycles;
                arrayAutoSetupStruct_U[0].sequence_number = tempArrayAuto[0].sequence_number;
                arrayAutoSetupStruct_U[0].start_sequence_num = tempArrayAuto[0].start_sequence_num;
                arrayAutoSetupStruct_U[0].end_sequence_num = tempArrayAuto[0].end_sequence_num;
                arrayAutoSetupStruct_U[0].auto_mode = tempArrayAuto[0].auto_mode;
                arrayAutoSetupStruct_U[0].auto_test = tempArrayAuto[0].auto_test;
                arrayAutoSetupStruct_U[0].auto_v_range = tempArrayAuto[0].auto_v_range;
                // Reached only when every block above has been copied without an exception.
                return true;
            }
            catch
            {
                // The exception is only logged; the caller learns of the failure through the false
                // return value.
                Debug.WriteLine("### Multi #### fg_read_setting_from_device_data_structure() exception!");
            }
            return false;
        }

        /// <summary>
        /// Toggles whether the Day U/I simulation time is displayed in seconds instead of
        /// milliseconds.
        /// </summary>
        private void checkBox_day_ui_time_unit_sec_CheckedChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is true, the handler returns before touching the struct
            // or the device, so checkbox changes made in that phase are not written back.
            if (multi_timer_first_tick == true)
                return;
            // The struct field is updated before the call below, so it already holds the new flag
            // when that input type is passed on.
            fg_en50530_struct.simulation_day_ui_time_unit_sec = this.checkBox_day_ui_time_unit_sec.Checked;
            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time_unit_sec);
            // Redraws the time box and unit label so they match the new flag.
            fg_en50530_simulation_refresh_day_time_unit();
        }

        /// <summary>
        /// Same sequence as the Day U/I handler, applied to the Day E/T time unit flag.
        /// </summary>
        private void checkBox_day_et_time_unit_sec_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick == true)
                return;
            fg_en50530_struct.simulation_day_et_time_unit_sec = this.checkBox_day_et_time_unit_sec.Checked;
            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_time_unit_sec);
            fg_en50530_simulation_refresh_day_time_unit();
        }

        /// <summary>
        /// Same sequence as the Day U/I handler, applied to the Day U/P time unit flag.
        /// </summary>
        private void checkBox_day_up_time_unit_sec_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick == true)
                return;
            fg_en50530_struct.simulation_day_up_time_unit_sec = this.checkBox_day_up_time_unit_sec.Checked;
            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_time_unit_sec);
            fg_en50530_simulation_refresh_day_time_unit();
        }

        /// <summary>
        /// Redraws only the time box and unit label of the day mode currently selected in
        /// simulation_mode. If simulation_mode matches none of the three day modes, nothing is
        /// changed.
        /// </summary>
        private void fg_en50530_simulation_refresh_day_time_unit()
        {
            try
            {
                // The unit label defaults to the localized millisecond text and is replaced by "s"
                // only when the active mode's seconds flag is set.
                string ms = GlobalVar.language_general_ms;
                float time = 0.0F;
                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.EN50530Mode.Day_Ui:
                        // The stored time is in milliseconds and is left unchanged; only the
                        // displayed copy is converted.
                        time = fg_en50530_struct.simulation_day_ui_time;
                        if (fg_en50530_struct.simulation_day_ui_time_unit_sec == true)
                        {
                            ms = "s";
                            // For example, a stored value of 2500 with the seconds flag set is
                            // shown as 2.5 with the label "s"; without the flag it is shown as
                            // 2500 with the millisecond label.
                            time = time / 1000.0F;
                        }
                        // The number is formatted through
                        // GlobalVar.get_string_with_right_digit_point as a time output.
                        this.textBox_din_en_50530_simulation_day_ui_time.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, time, 0.0F);
                        this.label_simulation_day_ui_ms.Text = ms;
                        break;
                    case (int)GlobalVar.EN50530Mode.Day_Et:
                        time = fg_en50530_struct.simulation_day_et_time;
                        if (fg_en50530_struct.simulation_day_et_time_unit_sec == true)
                        {
                            ms = "s";
                            time = time / 1000.0F;
                        }
                        this.textBox_din_en_50530_simulation_day_et_time.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, time, 0.0F);
                        this.label_simulation_day_et_ms.Text = ms;
                        break;
                    case (int)GlobalVar.EN50530Mode.Day_UP:
                        time = fg_en50530_struct.simulation_day_up_time;
                        if (fg_en50530_struct.simulation_day_up_time_unit_sec == true)
                        {
                            ms = "s";
                            time = time / 1000.0F;
                        }
                        this.textBox_din_en_50530_simulation_day_up_time.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, time, 0.0F);
                        this.label_simulation_day_up_ms.Text = ms;
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_en50530_simulation_refresh_day_time_unit() exception!");
            }
        }

        /// <summary>
        /// Sets the efficiency start/stop button's caption and enabled state, and whether the
        /// efficiency time panel accepts input. Both depend on the user-control flag, on whether
        /// the generator is running and on the efficiency state reported by the device.
        /// </summary>
        private void fg_en50530_efficiency_set_item_enable_and_text()
        {
            try
            {
                // The defaults apply unchanged when start_stop_efficiency_by_user is false: the
                // caption reads start, and both the button and the time panel are disabled.
                string start = GlobalVar.language_general_start;
                bool enable = false;
                bool enable_time_input = false;
                // fg_50530_efficiency_running is refreshed from the device's record result on
                // every call, before any decision is made, so the form field always reflects the
                // latest reading.
                FgEn50530RecordResult fg_en50530_record_result = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure(this.selected_device_index);
                this.fg_50530_efficiency_running = fg_en50530_record_result.efficiency_running;
                if (fg_en50530_struct.start_stop_efficiency_by_user == true)
                {
                    // With user control on, the button is usable only while the generator runs,
                    // and the time input stays editable only while no efficiency measurement is
                    // running.
                    enable = this.fg_is_running;
                    enable_time_input = !this.fg_50530_efficiency_running;
                    if (this.fg_is_running == true)
                    {
                        // The caption switches to stop only when the generator and the efficiency
                        // measurement are both running; every other combination shows start.
                        if (this.fg_50530_efficiency_running == true)
                            start = GlobalVar.language_general_stop;
                        else
                            start = GlobalVar.language_general_start;
                    }
                    else
                        start = GlobalVar.language_general_start;
                }
                // The three controls are written together after the decision, whichever branch was
                // taken.
                this.button_din_en_50530_start_eff.Text = start;
                this.button_din_en_50530_start_eff.Enabled = enable;
                this.panel_en50530_efficiency_time.Enabled = enable_time_input;
            }
            catch
            {
                // The exception is only logged, and the controls keep whatever state they had
                // before this call.
                Debug.WriteLine("### Multi ### fg_en50530_efficiency_set_item_enable_and_text() exception!");
            }
        }

        /// <summary>
        /// Switches between user-controlled and automatic efficiency start/stop. The whole body
        /// runs inside a try, so a failure is only logged.
        /// </summary>
        private void checkBox_start_stop_efficiency_by_user_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick == true)
                    return;
                // The flag is stored in fg_en50530_struct before the input type is passed to
                // fg_din_en_50530_set_one_sequence_parameter, so the struct already holds the new
                // value at that call.
                fg_en50530_struct.start_stop_efficiency_by_user = this.checkBox_start_stop_efficiency_by_user.Checked;
                fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Start_Stop_Efficiency_By_User);
                // The button and panel states depend on the flag just changed, so they are
                // recomputed at once.
                fg_en50530_efficiency_set_item_enable_and_text();
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_start_stop_efficiency_by_user_CheckedChanged() exception!");
            }
        }
    }
}
