using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// check the time duration for rectangle and arbitrary plot
        /// </summary>
        /// <param name="time">the time in field need to check</param>
        /// <param name="time_index">the index in the plot signals of the field, 1 for amplitude time or 2 for rest time</param>
        /// <param name="fg_minimum_time_ms">the minimum time between the nominal condition (v, a, p), differ in various Easy Power series products</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <param name="rectangle_struct_array">rectangle plot signals</param>
        /// <returns></returns>
        public static bool fg_rectangle_check_sequence_time(double time, int time_index, float fg_minimum_time_ms, int device_index, FGArbitraryParameters[] rectangle_struct_array)
        {
            try
            {
                double doubleTime = time;
                // Integer arithmetic: 10 * 60 * 60 * 1000 = 36,000,000 ms, which fits in an int
                // before widening to double.
                double doubleTimeMax = 10 * 60 * 60 * 1000; /* 3.6*10^7 ms == 10h */
                // The minimum time is a float, so the lower-bound check compares in float. The
                // zero and maximum checks use the double value.
                float floatTime = Convert.ToSingle(doubleTime);

                // EL3000B devices are validated only by fg_check_time_for_EL3000B_ms, so the zero,
                // 10 h and minimum-time checks below never run for them. The other times are read
                // from the current array so the whole set is judged together.
                if (mDeviceInfo.getClassID(device_index) == CLASS_ID_EL3000B)
                {
                    double doubleAmp1Time = rectangle_struct_array[0].time;
                    double doubleAmp2Time = 0;
                    double doubleRestTime = rectangle_struct_array[1].time;
                    double doubleRestTime2 = 0;

                    // A rectangle has only an amplitude time and a rest time. The rest time goes
                    // to the helper's third argument and is reported as index 3, so the index
                    // matches that argument position. Both second-phase times are passed as 0.
                    int timeIndex = time_index;
                    if (1 == time_index)
                        doubleAmp1Time = time;
                    if (2 == time_index)
                    {
                        doubleRestTime = time;
                        timeIndex = 3;
                    }

                    bool res = fg_check_time_for_EL3000B_ms(doubleAmp1Time, doubleAmp2Time, doubleRestTime, doubleRestTime2, timeIndex);
                    return res;
                }

                // Exactly zero is rejected here. A negative time passes this test and is caught by
                // the minimum-time check only if the minimum is not negative.
                if (0 == time)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (doubleTime> doubleTimeMax)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (floatTime < fg_minimum_time_ms)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_rectangle_check_sequence_time() exception!");
                return false;
            }
        }

        /// <summary>
        /// to check amplitude with offset for trapedzoid plot, avoid out of nominal range.
        /// </summary>
        /// <param name="amplitude">the amplitude in field need to check</param>
        /// <param name="offset">the offset in field need to check</param>
        /// <param name="fg_nominal">the nominal value (voltage, or current, or power), differ in different Easy Power products</param>
        /// <param name="fg_psb_negative_support">support negative output or not</param>
        /// <param name="fg_trapezoid_mode_u">mode cv flag</param>
        /// <returns></returns>
        public static bool fg_trapezoid_check_amplitude_offset(float amplitude, float offset, float fg_nominal, bool fg_psb_negative_support, bool fg_trapezoid_mode_u )
        {
            try
            {

                // With negative output in a non-CV mode, the offset may be anywhere in ±nominal
                // and the amplitude up to 2 × nominal, but the peak must not exceed nominal.
                // Example with nominal 80: offset -40 and amplitude 120 give a peak of 80, which
                // is accepted.
                if (fg_psb_negative_support && (!fg_trapezoid_mode_u))
                {
                    if (offset > fg_nominal || offset < -fg_nominal)
                    {
                        MessageBox.Show(GlobalVar.language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                    if (amplitude > (2 * fg_nominal))
                    {
                        MessageBox.Show(GlobalVar.language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                    if ((amplitude + offset) > fg_nominal)
                    {
                        MessageBox.Show(GlobalVar.language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                }
                else
                {
                    // In every other mode only the peak (amplitude + offset) is limited. No lower
                    // bound is checked here.
                    if ((amplitude + offset) > fg_nominal)
                    {
                        MessageBox.Show(GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_trapezoid_check_amplitude_offset() exception!");
                return false;
            }
        }

        /// <summary>
        /// check the time duration for trapezoid and arbitrary plot
        /// </summary>
        /// <param name="time">the time in field need to check</param>
        /// <param name="time_index">the index in the plot signals of the field, 1, 2, 3 or 4</param>
        /// <param name="fg_minimum_time_ms">the minimum time between the nominal condition (v, a, p), differ in various Easy Power series products</param>
        /// <param name="fg_nominal">the nominal value (voltage, or current, or power), differ in different Easy Power products</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <param name="trapezoid_struct_array">trapezoid plot signals</param>
        /// <returns></returns>
        public static bool fg_trapezoid_check_sequence_time( double time, int time_index, float fg_minimum_time_ms, float fg_nominal, int device_index, FGArbitraryParameters[] trapezoid_struct_array )
        {
            try
            {
                double doubleTime = time;
                double doubleTimeMax = 10 * 60 * 60 * 1000; //3.6*10^7 ms == 10h
                float floatTime = Convert.ToSingle(doubleTime);

                if (mDeviceInfo.getClassID(device_index) == CLASS_ID_EL3000B)
                {
                    double doubleAmp1Time = trapezoid_struct_array[0].time;
                    double doubleRestTime = trapezoid_struct_array[1].time;
                    double doubleAmp2Time = trapezoid_struct_array[2].time;
                    double doubleRestTime2 = trapezoid_struct_array[3].time;
                    if (1 == time_index)
                        doubleAmp1Time = time;
                    if (2 == time_index)
                        doubleRestTime = time;
                    if (3 == time_index)
                        doubleAmp2Time = time;
                    if (4 == time_index)
                        doubleRestTime2 = time;

                    // Unlike the rectangle check, the times are passed in sequence order (amp1,
                    // rest1, amp2, rest2), and time_index is passed through unchanged.
                    bool res = fg_check_time_for_EL3000B_ms(doubleAmp1Time, doubleRestTime, doubleAmp2Time, doubleRestTime2, time_index);
                    return res;
                }

                if (0 == time)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (doubleTime > doubleTimeMax)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (floatTime < fg_minimum_time_ms)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                /* to check start and threshold amplitude combining with time, so that to avoid out of range. */
                float time_result = Convert.ToSingle(time);
                bool time_result_analysis = true;
                float startTemp = 0;
                float endTemp = 0;

                // Index 1 is the rising edge from offset to offset + amplitude. Index 3 is the
                // falling edge back down. Each must be reachable within the given time at the
                // device's slope limits. Indexes 2 and 4 get no slope check.
                if (1 == time_index)
                {
                    startTemp = trapezoid_struct_array[0].startOffset;
                    endTemp = trapezoid_struct_array[0].startOffset + trapezoid_struct_array[0].startAmplitude;
                    time_result_analysis = GlobalVar.fg_check_offset_slope_start_end_with_time(startTemp, endTemp, time_result, fg_nominal, device_index);
                }

                else if (3 == time_index)
                {
                    // Only element 0 holds the offset and amplitude used for both edges.
                    startTemp = trapezoid_struct_array[0].startOffset + trapezoid_struct_array[0].startAmplitude;
                    endTemp = trapezoid_struct_array[0].startOffset;
                    time_result_analysis = GlobalVar.fg_check_offset_slope_start_end_with_time(startTemp, endTemp, time_result, fg_nominal, device_index);
                }

                if (!time_result_analysis)
                    return false;

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_trapezoid_check_sequence_time() exception!");
                return false;
            }
        }

        /// <summary>
        /// Validates a DIN ramp between two offsets over a time. The slope check runs first, so its
        /// own message can appear before the range messages below.
        /// </summary>
        public static bool fg_din_check_offset_time_slope(float start_offset, float end_offset, float time, float fg_nominal, float fg_minimum_time_ms, int device_index)
        {
            try
            {
                bool res = true;
                double doubleTime = time;
                double doubleTimeMax = 10 * 60 * 60 * 1000;/* 3.6*10^7 ms == 10h */
                float floatTime = Convert.ToSingle(doubleTime);

                /* to check start and threshold amplitude combining with time, so that to avoid out of range. */
                res = GlobalVar.fg_check_offset_slope_start_end_with_time(start_offset, end_offset, time, fg_nominal, device_index);
                if (!res)
                    return false;

                // Only the upper bound is checked against nominal. Negative offsets are not
                // limited here.
                if (start_offset > fg_nominal)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (end_offset > fg_nominal)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (0 == time)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (doubleTime > doubleTimeMax)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (floatTime < fg_minimum_time_ms)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_check_offset_time_slope() exception!");
                return false;
            }
        }

        /// <summary>
        /// check the whole sequence number in one plot segment.
        /// </summary>
        /// <param name="cycle_number">the number need to check</param>
        /// <returns></returns>
        public static bool fg_check_sequence_cycle_number(int cycle_number)
        {
            // Only the upper bound of 999 is enforced. Zero and negative counts are accepted by
            // this check.
            if (cycle_number > 999)
            {
                MessageBox.Show(GlobalVar.language_fg_greaterErr_cycle_999);
                return false;
            }
            return true;
        }

        /// <summary>
        /// check the whole sequence number in one plot segment for battery dynamic test.
        /// </summary>
        /// <param name="cycle_number">the number need to check</param>
        /// <returns></returns>
        public static bool fg_check_battery_dynamic_test_cycle_number(int cycle_number)
        {
            if (cycle_number > 999)
            {
                MessageBox.Show(GlobalVar.language_fg_greaterErr_cycle_999);
                return false;
            }

            // Unlike fg_check_sequence_cycle_number, the battery test also requires at least one
            // cycle, giving a range of 1 to 999.
            if (cycle_number < 1)
            {
                MessageBox.Show(GlobalVar.language_fg_smallerErr_seqNum_1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// check the sequence number for plot, the general situation function
        /// </summary>
        /// <param name="start_seq_num">start point in plot</param>
        /// <param name="end_seq_num">end point in plot</param>
        /// <returns></returns>
        public static bool fg_check_start_end_sequence_number(int start_seq_num, int end_seq_num)
        {
            try
            {
                // Both numbers must lie in 1..100 and start must not exceed end. start == end
                // selects a single sequence.
                if ((start_seq_num > 100) || (end_seq_num > 100))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if ( (start_seq_num < 1) || (end_seq_num < 1) )
                {
                    MessageBox.Show(GlobalVar.language_fg_smallerErr_seqNum_1);
                    return false;
                }
                if (start_seq_num > end_seq_num)
                {
                    MessageBox.Show(GlobalVar.language_fg_greaterErr_seqNumStart_end);
                    return false;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_check_start_end_sequence_number() exception!");
                return false;
            }
        }

        /// <summary>
        /// reset all temperature unit in battery simulation
        /// </summary>
        public static void battery_simu_temperature_unit_reset()
        {
            try
            {
                // The Celsius maximum is the literal 50, while the other limits come from
                // constants. The UI maximum is held separately from temperature_max.
                if(temperature_unit_degree_c)
                {
                    GlobalVar.temperature_unit_string = "°C";
                    temperature_max = 50;
                    temperature_min = BATTERY_SIMU_TEMP_MIN_C;
                    temperature_default = BATTERY_SIMU_TEMP_DEFAULT_C;
                    temperature_max_ui = BATTERY_SIMU_TEMP_MAX_UI_C;
                }
                else
                {
                    GlobalVar.temperature_unit_string = "°F";
                    temperature_max = BATTERY_SIMU_TEMP_MAX_F;
                    temperature_min = BATTERY_SIMU_TEMP_MIN_F;
                    temperature_default = BATTERY_SIMU_TEMP_DEFAULT_F;
                    temperature_max_ui = BATTERY_SIMU_TEMP_MAX_UI_F;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### battery_simu_temperature_unit_reset() exception!");
            }
                      
        }

        /// <summary>
        /// The multiplication by 9 is done in float before dividing by 5, so there is no integer
        /// truncation. Example: 25 °C → 25 * 9 / 5 + 32 = 77 °F.
        /// </summary>
        public static float battery_simu_temperature_unit_convert_c_to_f(float value_c)
        {
            float ret_f = 0;
            try
            {
                /* T(°F) = T(°C) × 9/5 + 32  */
                ret_f = value_c * 9 / 5 + 32;

            }
            catch
            {
                Debug.WriteLine("### Global ### battery_simu_temperature_unit_convert_c_to_f() exception!");
            }

            return ret_f;
        }

        /// <summary>
        /// Example: 212 °F → (212 - 32) * 5 / 9 = 100 °C. Float arithmetic does not throw, so the
        /// catch does not fire in practice.
        /// </summary>
        public static float battery_simu_temperature_unit_convert_f_to_c(float value_f)
        {
            float ret_c = 0;
            try
            {
                /* T(°C) = [T(°F) − 32] × 5/9  */
                ret_c = (value_f - 32) * 5 / 9;

            }
            catch
            {
                Debug.WriteLine("### Global ### battery_simu_temperature_unit_convert_f_to_c() exception!");
            }

            return ret_c;
        }


        /// <summary>
        /// check the sequence number for arbitrary plot
        /// </summary>
        /// <param name="start_seq_num">start point in plot</param>
        /// <param name="end_seq_num">end point in plot</param>
        /// <returns></returns>
        public static bool fg_check_start_end_sequence_number_arbitrary(int start_seq_num, int end_seq_num)
        {
            try
            {
                // Same rules as the general check, but the upper limit is SEQ_NUM_MAX_ARBITRARY
                // and the message is the one for 99.
                if ((start_seq_num > SEQ_NUM_MAX_ARBITRARY) || (end_seq_num > SEQ_NUM_MAX_ARBITRARY))
                {
                    MessageBox.Show(GlobalVar.language_fg_greaterErr_seqNum_99);
                    return false;
                }
                if ((start_seq_num < 1) || (end_seq_num < 1))
                {
                    MessageBox.Show(GlobalVar.language_fg_smallerErr_seqNum_1);
                    return false;
                }

                if (start_seq_num > end_seq_num)
                {
                    MessageBox.Show(GlobalVar.language_fg_greaterErr_seqNumStart_end);
                    return false;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_check_start_end_sequence_number_arbitrary() exception!");
                return false;
            }
        }

        /// <summary>
        /// check the sequence number for auto controller plot
        /// </summary>
        /// <param name="start_seq_num">start point in plot</param>
        /// <param name="end_seq_num">end poiont in plot</param>
        /// <param name="auto_max">daynimic sequene number, differ in variant controller</param>
        /// <returns></returns>
        public static bool fg_auto_check_start_end_sequence_number_arbitrary(int start_seq_num, int end_seq_num, int auto_max)
        {
            try
            {
                // The upper limit comes from the caller, because the sequence count depends on the
                // controller.
                if ((start_seq_num > auto_max) || (end_seq_num > auto_max))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if ((start_seq_num < 1) || (end_seq_num < 1))
                {
                    MessageBox.Show(GlobalVar.language_fg_smallerErr_seqNum_1);
                    return false;
                }

                if (start_seq_num > end_seq_num)
                {
                    MessageBox.Show(GlobalVar.language_fg_greaterErr_seqNumStart_end);
                    return false;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_auto_check_start_end_sequence_number_arbitrary() exception!");
                return false;
            }
        }

        /// <summary>
        /// check transition time duration for arbitrary plot
        /// </summary>
        /// <param name="time">transition time</param>
        /// <param name="fg_minimum_time_ms">minimum time interval differs in various Easy Power series products</param>
        /// <returns></returns>
        public static bool fg_din_check_sequence_time_double(double time, float fg_minimum_time_ms)
        {
            try
            {
                // This is the shared time rule without any slope check: nonzero, at most
                // 36,000,000 ms, and at least the device minimum.
                double doubleTime = time;
                double doubleTimeMax = 10 * 60 * 60 * 1000;//3.6*10^7 ms == 10h
                float floatTime = Convert.ToSingle(doubleTime);

                if (0 == time)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (doubleTime > doubleTimeMax)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (floatTime < fg_minimum_time_ms)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_check_sequence_time_double() exception!");
                return false;
            }
        }

        /// <summary>
        /// in annex, din-en-50530 need to calculate internal resistance by different manually input, check the input is valid or not
        /// </summary>
        /// <param name="type">different type input</param>
        /// <param name="input">the value need to check</param>
        /// <returns></returns>
        public static bool fg_din_en_50530_check_manually_input(DinEn50530UserInputType type, float input)
        {
            string strWarn = "";
            try
            {
                switch(type)
                {
                    case DinEn50530UserInputType.FFu:
                    case DinEn50530UserInputType.FFi:
                        // Fill factors may equal 1 but not 0, giving the range (0, 1].
                        if (input <= 0 || input > 1)
                        {
                            strWarn = GlobalVar.language_general_error_value_out_of_range + " ( 0 < X <=1 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Cu:
                    case DinEn50530UserInputType.Cr:
                    case DinEn50530UserInputType.Cg:
                    case DinEn50530UserInputType.Alpha:
                        // These coefficients must lie strictly between 0 and 1. Beta must lie
                        // strictly between -1 and 0.
                        if (input >= 1 || input <= 0)
                        {
                            strWarn = GlobalVar.language_general_error_value_out_of_range + " ( 0 < X < 1 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Beta:
                        if (input <= -1 || input >= 0)
                        {
                            strWarn = GlobalVar.language_general_error_value_out_of_range + " ( -1 < X < 0 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        break;
                    // An unknown type is rejected silently, without a message box, unlike the
                    // simulation checks, which accept it.
                    default:
                        Debug.WriteLine("### Global ### fg_din_en_50530_check_manually_input() type error!");
                        return false; 

                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_en_50530_check_manually_input() exception!");
                return false;
            }
        }

        /// <summary>
        /// check simulation UP load input value, whether they are in valid range.
        /// </summary>
        /// <param name="type">different input type</param>
        /// <param name="value">the input value</param>
        /// <param name="fg_din_en_50530_ffu">internal resistance factor for voltage</param>
        /// <param name="fg_din_en_50530_ffi">internal resistance factor for current</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <returns></returns>
        public static bool fg_din_en_50530_check_simulation(DinEn50530UserInputType type, float value, float fg_din_en_50530_ffu, float fg_din_en_50530_ffi, int device_index)
        {
            try
            {
                float maxVoltage = mDeviceInfo.getNominalVoltage(device_index);
                float maxCurrent = mDeviceInfo.getNominalCurrent(device_index);
                float maxPower = mDeviceInfo.getNominalPower(device_index);

                switch (type)
                {
                    case DinEn50530UserInputType.Simulation_umpp:
                    case DinEn50530UserInputType.Simulation_up_umpp:
                    case DinEn50530UserInputType.Simulation_day_ui_u:
                    case DinEn50530UserInputType.Simulation_day_up_u:

                        // The entered MPP value is divided by the fill factor before comparing
                        // with nominal. Example: umpp 40 with ffu 0.8 gives 50, which must not
                        // exceed the nominal voltage. Float division by a zero factor gives
                        // infinity or NaN instead of throwing.
                        if ((value / fg_din_en_50530_ffu) > maxVoltage)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range_voltage);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Simulation_impp:
                    case DinEn50530UserInputType.Simulation_day_ui_i:
                        if ((value / fg_din_en_50530_ffi) > maxCurrent)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range_current);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Simulation_day_up_p:
                        if (value > maxPower)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range_power);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Simulation_e:
                    case DinEn50530UserInputType.Simulation_day_et_e:
                        // The range is 0 to 1500 inclusive, in the unit used for this simulation
                        // input.
                        if (value < 0 || value > 1500)
                        {
                            string strWarn = GlobalVar.language_general_error_value_out_of_range + " ( 0 <= X <= 1500 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Simulation_t:
                    case DinEn50530UserInputType.Simulation_day_et_t:                        
                        // The lower bound is EN_50530_T_LOW, while the message text states -40.
                        if (value < EN_50530_T_LOW || value > 80)
                        {
                            string strWarn = GlobalVar.language_general_error_value_out_of_range + " ( -40 <= X <= 80 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Simulation_day_ui_time:
                    case DinEn50530UserInputType.Simulation_day_et_time:
                    case DinEn50530UserInputType.Simulation_day_up_time:
                        // The accepted range is 500 to 1,800,000 inclusive. 500 itself passes,
                        // although the message says "X < 500".
                        if (value > 1800000)
                        {
                            string strWarn = GlobalVar.language_general_error_value_out_of_range + " ( X <= 1800000 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        if (value < 500)
                        {
                            string strWarn = GlobalVar.language_general_error_value_out_of_range + " ( X < 500 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Simulation_day_ui_upload_size:
                    case DinEn50530UserInputType.Simulation_day_et_upload_size:
                    case DinEn50530UserInputType.Simulation_day_up_upload_size:

                        if (value > 100000)
                        {
                            string strWarn = GlobalVar.language_general_error_value_out_of_range + " ( X <= 100000 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Simulation_up_percent:

                        if (value > 100)
                        {
                            string strWarn = GlobalVar.language_general_error_value_out_of_range + " ( X > 100 )";
                            MessageBox.Show(strWarn);
                            return false;
                        }
                        break;

                    // An unknown type falls through to true after only a debug line.
                    default:

                        Debug.WriteLine("### Global ### fg_din_en_50530_check_simulation() type error!");
                        break;

                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_en_50530_check_simulation() exception!");
                return false;
            }
        }

        /// <summary>
        /// check day up load simulation values.
        /// </summary>
        /// <param name="day_up_u">simulation voltage</param>
        /// <param name="day_up_p">simulation power</param>
        /// <param name="day_up_time">simulation time</param>
        /// <param name="fg_en50530_struct">the data struct including in din-en-50530</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <returns></returns>
        public static bool fg_din_en_50530_check_simulation_day_up_load( float day_up_u, float day_up_p, float day_up_time, FgEn50530Parameters fg_en50530_struct, int device_index)
        {
            try
            {
                float maxVoltage = mDeviceInfo.getNominalVoltage(device_index);
                float maxCurrent = mDeviceInfo.getNominalCurrent(device_index);
                float maxPower = mDeviceInfo.getNominalPower(device_index);

                // The same fill-factor scaling as fg_din_en_50530_check_simulation, but with a
                // message specific to the day U/P load.
                if ((day_up_u / fg_en50530_struct.ffu) > maxVoltage)
                {
                    MessageBox.Show(GlobalVar.language_general_config_load_error_day_up_uoc);
                    return false;
                }

                if (day_up_p > maxPower)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range_power);
                    return false;
                }

                // The current is derived as P / U. Example: 600 W at 20 V is 30 A, compared with
                // the nominal current. With U = 0 and P > 0 the quotient is +infinity, so the
                // input is rejected.
                if ((day_up_p / day_up_u) > maxCurrent)
                {
                    MessageBox.Show(GlobalVar.language_fg_up_mode_current_out_of_range);
                    return false;
                }
                
                float maxTime = 1800000;
                float minTime = 500;
                string strWarn = " ( X <= 1800000 )";
                string strWarn2 = " ( X < 500 )";
                // The seconds flag changes only the message text. The limits stay 500 and
                // 1,800,000, so day_up_time is expected in milliseconds even when seconds are
                // shown.
                if (fg_en50530_struct.simulation_day_up_time_unit_sec)
                {
                    strWarn = " ( X <= 1800 )";
                    strWarn2 = " ( X < 0.5 )";
                }
                if (day_up_time > maxTime)
                {
                    strWarn = GlobalVar.language_general_error_value_out_of_range + strWarn;
                    MessageBox.Show(strWarn);
                    return false;
                }                
                if (day_up_time < minTime)
                {                    
                    strWarn = GlobalVar.language_general_error_value_out_of_range + strWarn2;
                    MessageBox.Show(strWarn);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_en_50530_check_simulation_day_up_load() exception!");
                return false;
            }
        }

        /// <summary>
        /// check simulation UP mode. 
        /// </summary>
        /// <param name="value_u">voltage in the input</param>
        /// <param name="value_p">power in the input</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <returns></returns>
        public static bool fg_din_en_50530_check_simulation_UP_Current(float value_u, float value_p, int device_index)
        {
            try
            {
                float maxVoltage = mDeviceInfo.getNominalVoltage(device_index);
                float maxCurrent = mDeviceInfo.getNominalCurrent(device_index);
                float maxPower = mDeviceInfo.getNominalPower(device_index);

                if ((value_p / value_u) > maxCurrent)
                {
                    MessageBox.Show(GlobalVar.language_fg_up_mode_current_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_en_50530_check_simulation_UP_Current() exception!");
                return false;
            }
        }

        /// <summary>
        /// check fill factory day up time for time valid or not
        /// </summary>
        /// <param name="time_ms">current time data need to confirm valid or not</param>
        /// <param name="time_unit_sec">time unit sec selected or not</param>
        /// <returns></returns>
        public static bool fg_din_en_50530_check_simulation_day_time(float time_ms, bool time_unit_sec)
        {
            try
            {
                float maxTime = 1800000;
                float minTime = 500;
                string strWarn = " ( X <= 1800000 )";
                string strWarn2 = " ( X < 500 )";
                // As above, time_ms is always compared in milliseconds. Selecting seconds only
                // rewrites the bounds in the message (1800 s and 0.5 s).
                if (time_unit_sec)
                {
                    strWarn = " ( X <= 1800 )";
                    strWarn2 = " ( X < 0.5 )";
                }
                if (time_ms > maxTime)
                {
                    strWarn = GlobalVar.language_general_error_value_out_of_range + strWarn;
                    MessageBox.Show(strWarn);
                    return false;
                }
                if (time_ms < minTime)
                {
                    strWarn = GlobalVar.language_general_error_value_out_of_range + strWarn2;
                    MessageBox.Show(strWarn);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_en_50530_check_simulation_day_time() exception!");
                return false;
            }
        }

    
        /// <summary>
        /// check the input PV data.
        /// </summary>
        /// <param name="type">difference input type</param>
        /// <param name="value">the input value in input layout text box</param>
        /// <param name="fg_din_en_50530_ffu">factor for fullfill active condition</param>
        /// <param name="fg_din_en_50530_ffi">factor for fullfill active condition</param>
        /// <param name="fg_nominal_voltage">nominal voltage</param>
        /// <param name="fg_nominal_current">nominal current</param>
        /// <returns></returns>
        public static bool fg_din_en_50530_check_input_ui(DinEn50530UserInputType type, float value,float fg_din_en_50530_ffu,float fg_din_en_50530_ffi, float fg_nominal_voltage, float fg_nominal_current)
        {
            try
            {
                switch (type)
                {
                    case DinEn50530UserInputType.Input_uoc:
                        if (value > fg_nominal_voltage)
                        {
                            string strWarnCur = GlobalVar.language_general_error_value_out_of_range;
                            MessageBox.Show(strWarnCur);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Input_isc:
                        if (value > fg_nominal_current)
                        {
                            string strWarnCur = GlobalVar.language_general_error_value_out_of_range;
                            MessageBox.Show(strWarnCur);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Input_umpp:
                    case DinEn50530UserInputType.Input_umpp_up:
                        // umpp and impp are scaled by their fill factors before comparison with
                        // nominal. Uoc and Isc are compared directly.
                        if (value / fg_din_en_50530_ffu > fg_nominal_voltage)
                        {
                            string strWarnCur = GlobalVar.language_general_error_value_out_of_range;
                            MessageBox.Show(strWarnCur);
                            return false;
                        }
                        break;

                    case DinEn50530UserInputType.Input_impp:
                    // Input_pmpp_up is divided by ffi and compared with the nominal current,
                    // exactly as written.
                    case DinEn50530UserInputType.Input_pmpp_up:
                        if (value / fg_din_en_50530_ffi  > fg_nominal_current)
                        {
                            string strWarnCur = GlobalVar.language_general_error_value_out_of_range;
                            MessageBox.Show(strWarnCur);
                            return false;
                        }
                        break;

                    default:

                        Debug.WriteLine("### Global ### fg_din_en_50530_check_input_ui() type error!");
                        break;

                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_en_50530_check_input_ui() exception!");
                return false;
            }            
        }

        /// <summary>
        /// arbitrary analysis check amplitude value by adding or subtracting some values.
        /// </summary>
        /// <param name="start_amplitude">the amplitude value in start position</param>
        /// <param name="end_amplitude">the amplitude value in end position</param>
        /// <param name="start_end">analysis which position, true means analysis start position, else means analysis end position</param>
        /// <param name="fg_nominal">the nominal value (voltage, or current, or power), differ in different Easy Power products</param>
        /// <param name="fg_psb_negative_support">whether support negative output or not</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <param name="arbitrary_struct_array">arbitrary struct data list</param>
        /// <returns></returns>
        public static bool fg_arbitrary_check_amplitude(float start_amplitude, float end_amplitude, bool start_end, float fg_nominal, bool fg_psb_negative_support, int device_index, FGArbitraryParameters[] arbitrary_struct_array)
        {
            float setpointTemp = 0;
            bool res = true;
            try
            {

                // The sequence_number of element 0 selects which element supplies the other offset
                // and time. A value below 1 is clamped so that element 0 is used. A value past the
                // array end throws, which returns false.
                int iSeqStart = arbitrary_struct_array[0].sequence_number;
                if (iSeqStart < 1)
                    iSeqStart = 1;

                int iSeqEnd = iSeqStart - 1;
                bool mode_u = arbitrary_struct_array[0].mode_u;//mode_u = true indicates constant voltage mode, other means CC or CP or BURST mode
                float startOffset = arbitrary_struct_array[iSeqEnd].startOffset;
                float endOffset = arbitrary_struct_array[iSeqEnd].endOffset;
                float timeVar = arbitrary_struct_array[iSeqEnd].time;

                /* to check start and threshold amplitude combining with time, so that to avoid out of range. */
                res = fg_check_slope_start_end_with_time(start_amplitude, end_amplitude, timeVar, fg_nominal, device_index);
                if (!res)
                    return false;

                // With negative output outside CV mode, the value offset ± amplitude must stay
                // within ±nominal.
                if (fg_psb_negative_support && (!mode_u))
                {
                    if (start_end) // start setpoint
                    {
                        if ((start_amplitude + startOffset) > fg_nominal || (startOffset - start_amplitude) < -fg_nominal)
                        {
                            MessageBox.Show(GlobalVar.language_fg_outOfRangeErr_offset_amp);
                            return false;
                        }
                    }
                    else
                    {
                        if ((end_amplitude + endOffset) > fg_nominal || (endOffset - end_amplitude) < -fg_nominal)
                        {
                            MessageBox.Show(GlobalVar.language_fg_outOfRangeErr_offset_amp);
                            return false;
                        }
                    }
                }
                else
                {
                    // In the other modes each amplitude is limited to half of nominal. Example:
                    // nominal 100 allows amplitudes up to 50.
                    setpointTemp = fg_nominal / 2;
                    if (start_amplitude > setpointTemp || end_amplitude > setpointTemp)
                    {
                        MessageBox.Show(GlobalVar.language_fg_greaterErr_amp_nom50);
                        return false;
                    }

                    if (start_end) // start setpoint
                    {
                        if ((start_amplitude + startOffset) > fg_nominal)
                        {
                            MessageBox.Show(GlobalVar.language_fg_greaterErr_startAmp_offset);
                            return false;
                        }

                        // When the amplitude exceeds the offset, twice the amplitude must also fit
                        // under nominal. Example with nominal 100: amplitude 40 and offset 30 give
                        // 80, which is accepted.
                        if (start_amplitude > startOffset)
                        {
                            float additionTemp = start_amplitude;
                            if ((start_amplitude + additionTemp) > fg_nominal)
                            {
                                MessageBox.Show(GlobalVar.language_fg_greaterErr_startAmp_offset);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if ((end_amplitude + endOffset) > fg_nominal)
                        {
                            MessageBox.Show(GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                            return false;
                        }

                        if (end_amplitude > endOffset)
                        {
                            float additionTemp = end_amplitude;
                            if ((end_amplitude + additionTemp) > fg_nominal)
                            {
                                MessageBox.Show(GlobalVar.language_fg_greaterErr_endAmp_offset);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_arbitrary_check_amplitude() exception!");
                return false;
            }
        }

        /// <summary>
        /// arbitrary analysis check offset value by adding or subtracting some values.
        /// </summary>
        /// <param name="start_offset">the offset in start position</param>
        /// <param name="end_offset">the offset in end position</param>
        /// <param name="start_or_end">analysis position, true means analysis start position, false means analysis end position</param>
        /// <param name="fg_nominal">the nominal value (voltage, or current, or power), differ in different Easy Power products</param>
        /// <param name="fg_psb_negative_support">whether support negative output or not</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <param name="arbitrary_struct_array">arbitrary struct data list</param>
        /// <returns></returns>
        public static bool fg_arbitrary_check_offset(float start_offset, float end_offset, bool start_or_end, float fg_nominal, bool fg_psb_negative_support, int device_index, FGArbitraryParameters[] arbitrary_struct_array)
        {
            float temp1 = 0; float temp2 = 0;
            float offsetTemp = 0;
            bool res = true;
            try
            {
                int iSeqStart = arbitrary_struct_array[0].sequence_number;
                if (iSeqStart < 1)
                    iSeqStart = 1;

                int iSeqEnd = iSeqStart - 1;
                bool mode_u = arbitrary_struct_array[0].mode_u;//mode_u = true indicates constant voltage mode, other means CC or CP or BURST mode
                float startAmplitude = arbitrary_struct_array[iSeqEnd].startAmplitude;
                float endAmplitude = arbitrary_struct_array[iSeqEnd].endAmplitude;
                float timeVar = arbitrary_struct_array[iSeqEnd].time;

                /* to check start and threshold offset combining with time, so that to avoid out of range. */
                res = fg_check_offset_slope_start_end_with_time(start_offset, end_offset, timeVar, fg_nominal, device_index);
                if (!res)
                    return false;

                // In negative mode the offset must lie in [amplitude - nominal, nominal -
                // amplitude]. Example: nominal 100 and amplitude 30 allow offsets from -70 to 70.
                if (fg_psb_negative_support && (!mode_u))
                {
                    if (start_or_end)
                    {
                        offsetTemp = start_offset;
                        temp1 = startAmplitude - fg_nominal;
                        temp2 = fg_nominal - startAmplitude;
                    }
                    else
                    {
                        offsetTemp = end_offset;
                        temp1 = endAmplitude - fg_nominal;
                        temp2 = fg_nominal - endAmplitude;
                    }

                    if (offsetTemp < temp1 || offsetTemp > temp2)
                    {
                        MessageBox.Show(GlobalVar.language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                }
                else
                {
                    // Otherwise the offset must be at least the amplitude, so the trough stays at
                    // or above 0, and at most nominal - amplitude, so the peak stays at or below
                    // nominal.
                    if (start_or_end)
                    {
                        offsetTemp = start_offset;
                        temp1 = startAmplitude;
                        temp2 = fg_nominal - startAmplitude;
                    }
                    else
                    {
                        offsetTemp = end_offset;
                        temp1 = endAmplitude;
                        temp2 = fg_nominal - endAmplitude;
                    }

                    if (offsetTemp < temp1)
                    {
                        MessageBox.Show(GlobalVar.language_fg_smallerErr_offset_amp);
                        return false;
                    }

                    if (offsetTemp > temp2)
                    {
                        MessageBox.Show(GlobalVar.language_fg_greaterErr_offset_nomAmpDiff);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_arbitrary_check_offset() exception!");
                return false;
            }
        }

        /// <summary>
        /// arbitrary analysis check frequency value by adding or subtracting some values.
        /// </summary>
        /// <param name="start_freq">frequency in start position</param>
        /// <param name="end_freq">frequency in end position</param>
        /// <param name="time">time in current field</param>
        /// <returns></returns>
        public static bool fg_arbitrary_check_sequence_frequency_time(float start_freq, float end_freq, float time)
        {
            float diff = 0;
            float timeSecond = 0, slope = 0;
            try
            {
                if (start_freq > 10000 || end_freq > 10000)
                {
                    MessageBox.Show(GlobalVar.language_fg_greaterErr_freq_10000);
                    return false;
                }

                // Equal frequencies return before the division, so the time value does not matter
                // in that case.
                if (start_freq == end_freq)
                    return true;

                if (start_freq > end_freq)
                    diff = start_freq - end_freq;
                else
                    diff = end_freq - start_freq;

                // The time is in ms, and the slope is in Hz per second. Example: a change from 100
                // to 1100 Hz over 2000 ms gives 1000 / 2 = 500. It must be at least
                // FG_FREQ_TIME_SLOPE_RATIO, so very slow sweeps are rejected. A zero time gives
                // +infinity and passes.
                timeSecond = time / 1000;
                slope = diff / timeSecond;

                if (slope < FG_FREQ_TIME_SLOPE_RATIO)
                {                    
                    MessageBox.Show(GlobalVar.language_fg_slope_err_freq);
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_arbitrary_check_sequence_frequency() exception!");
                return false;
            }
        }

        /// <summary>
        /// arbitrary analysis check phase value by adding or subtracting some values.
        /// </summary>
        /// <param name="phase">phase in current field</param>
        /// <returns></returns>
        public static bool fg_arbitrary_check_sequence_phase(int phase)
        {
            // Only the upper bound SEQ_DEGREE_MAX is checked. Negative phases pass.
            if (phase > SEQ_DEGREE_MAX)
            {
                MessageBox.Show(GlobalVar.language_fg_greaterErr_phase_359);
                return false;
            }
            return true;
        }


        /// <summary>
        ///  arbitrary analysis check time value by adding or subtracting some values.
        /// </summary>
        /// <param name="time">time in current field</param>
        /// <returns></returns>
        public static bool fg_arbitrary_check_sequence_time(float time)
        {
            // This float overload checks only the 10 h maximum, with no zero or minimum-time
            // check.
            if (time > 10 * 3600 * 1000) // MAX 10H
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }


        /// <summary>
        /// combining arbitrary analysis check time, frequency, amlitude, offset by adding or subtracting some values.
        /// </summary>
        /// <param name="time">time in current field</param>
        /// <param name="fg_minimum_time_ms">minimum value because difference in different Easy Power series products</param>
        /// <param name="fg_nominal">the nominal value (voltage, or current, or power), differ in different Easy Power products</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <param name="arbitrary_struct_array">data struct that ensamples all arbitrary parameters</param>
        /// <returns></returns>
        public static bool fg_arbitrary_check_sequence_time(double time, float fg_minimum_time_ms,float fg_nominal, int device_index, FGArbitraryParameters[] arbitrary_struct_array)
        {
            try
            {
                // The entry is chosen as in fg_arbitrary_check_amplitude: element (sequence_number
                // of element 0) - 1, clamped to element 0.
                int iSeqStart = arbitrary_struct_array[0].sequence_number;
                if (iSeqStart < 1)
                    iSeqStart = 1;

                int iSeqEnd = iSeqStart - 1;

                bool mode_u = arbitrary_struct_array[0].mode_u;//mode_u = true indicates constant voltage mode, other means CC or CP or BURST mode
                float startAmplitude = arbitrary_struct_array[iSeqEnd].startAmplitude;
                float endAmplitude = arbitrary_struct_array[iSeqEnd].endAmplitude;
                float startOffset = arbitrary_struct_array[iSeqEnd].startOffset;
                float endOffset = arbitrary_struct_array[iSeqEnd].endOffset;
                float startFrequency = arbitrary_struct_array[iSeqEnd].startFrequency;
                float endFrequency = arbitrary_struct_array[iSeqEnd].endFrequency;
                float phase = arbitrary_struct_array[iSeqEnd].phase;

                double doubleTime = time;
                double doubleTimeMax =10*60*60*1000;/* 3.6*10^7 ms == 10h */
                float floatTime = Convert.ToSingle(doubleTime);

                if (0 == time)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (doubleTime > doubleTimeMax)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (floatTime < fg_minimum_time_ms)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                /* to check start amplitude, threshold amplitude and time, so that to avoid out of range. */
                float amplitude_time_result = Convert.ToSingle(time);
                bool amplitude_time_res = true;
                amplitude_time_res = fg_check_slope_start_end_with_time(startAmplitude, endAmplitude, amplitude_time_result, fg_nominal, device_index);
                if (!amplitude_time_res)
                    return false;

                /* to check offset, high phase, and time, so that to avoid out of range. */
                amplitude_time_res = fg_check_offset_slope_start_end_with_time(startOffset, endOffset, amplitude_time_result, fg_nominal, device_index);
                if (!amplitude_time_res)
                    return false;

                /* check start and threshold frequency, avoid that the ramp slope is too small to too long. */
                amplitude_time_res = fg_arbitrary_check_sequence_frequency_time(startFrequency, endFrequency, amplitude_time_result);
                if (!amplitude_time_res)
                    return false;

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_arbitrary_check_sequence_time() exception!");
                return false;
            }
        }

        /// <summary>
        /// check ramp offset input by adding or subtracting some values.
        /// </summary>
        /// <param name="offset_start">start offset data</param>
        /// <param name="offset_end">end offset data</param>
        /// <param name="fg_nominal">the nominal value (voltage, or current, or power), differ in different Easy Power products</param>
        /// <param name="fg_psb_negative_support">whether support negative output or not</param>
        /// <param name="fg_ramp_mode_u">the reulation mode, if it's in cv modee, it indicats voltage, else indicats current in cc mode</param>
        /// <returns></returns>
        public static bool fg_ramp_check_offset( float offset_start, float offset_end, float fg_nominal, bool fg_psb_negative_support, bool fg_ramp_mode_u )
        {
            try
            {

                // With negative output outside CV mode, both offsets must lie within ±nominal.
                // Otherwise only the upper bound is checked.
                if (fg_psb_negative_support && (!fg_ramp_mode_u))
                {
                    if ((offset_start > fg_nominal) || (offset_end > fg_nominal) || (offset_start < -fg_nominal) || (offset_end < -fg_nominal))
                    {
                        MessageBox.Show(GlobalVar.language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                }
                else
                {
                    if (offset_start > fg_nominal || offset_end > fg_nominal)
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_ramp_check_offset() exception!");
                return false;
            }
        }

        /// <summary>
        /// check ramp time in different position.
        /// </summary>
        /// <param name="time">time in current field</param>
        /// <param name="time_index">index of the field in the ramp</param>
        /// <param name="fg_nominal">voltage,current,power nominal value</param>
        /// <param name="fg_minimum_time_ms">the minimum time, differ in different Easy Power products</param>
        /// <param name="device_index">device index indicates currently used device</param>
        /// <param name="ramp_struct_array">ramp data struct array</param>
        /// <returns></returns>
        public static bool fg_ramp_check_sequence_time( double time, int time_index, float fg_nominal, float fg_minimum_time_ms, int device_index, FGArbitraryParameters[] ramp_struct_array )
        {
            try
            {
                double doubleTime = time;
                double doubleTimeMax = 10 * 60 * 60 * 1000; //3.6*10^7  ms == 10h
                float floatTime = Convert.ToSingle(doubleTime);

                if (0 == time)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (doubleTime > doubleTimeMax)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (floatTime < fg_minimum_time_ms)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                /* to check start and threshold amplitude combining with time, so that to avoid out of range. */
                float time_result = Convert.ToSingle(time);
                bool time_result_analysis = true;
                float startTemp = 0;
                float endTemp = 0;

                // Only the field at index 2 is a transition. It ramps from the start offset of
                // element 0 to the end offset of element 1 and must satisfy the slope limits
                // within this time.
                if (2 == time_index)
                {
                    startTemp = ramp_struct_array[0].startOffset;
                    endTemp = ramp_struct_array[1].endOffset;
                    time_result_analysis = GlobalVar.fg_check_offset_slope_start_end_with_time((float)startTemp, (float)endTemp, time_result, fg_nominal, device_index);
                }

                if (!time_result_analysis)
                    return false;

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_ramp_check_sequence_time() exception!");
                return false;
            }
        }
    }
}
