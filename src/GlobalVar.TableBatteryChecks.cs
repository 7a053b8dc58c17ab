/*
 * Checks values a user enters for function-generator modes against a device's nominal voltage,
 * current, power and resistance, and builds the scaled tables those modes use. Most checks stop at
 * the first broken rule, show one localized text from GlobalVar in a MessageBox and return false;
 * the Sandia parameter check instead writes every failure to debug output and shows no dialog.
 * Several checks read ratings from GlobalVar.mDeviceInfo by device index, while the others take
 * their limits as arguments. fg_pvTable_CalcPV fills arrays owned by the caller, and the Sandia
 * CSV reader writes GlobalVar.dTable_sandia and GlobalVar.u16Table_sandia. Most methods catch any
 * exception, write a debug line and return false.
 */
using System;
using System.Windows.Forms; //primary for Show MessageBox
using System.IO;

namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Accepts any value up to and including fg_nominal; only the upper bound is tested, so a
        /// negative value passes.
        /// </summary>
        public static bool fg_xyTable_check_user_input(float value, float fg_nominal)
        {
            if (value > fg_nominal)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs four checks in order and reports only the first failure: UOC and ISC may not exceed
        /// the nominals, and UOC may not be below UMPP nor ISC below IMPP, so equal values pass.
        /// </summary>
        public static bool fg_pvTable_check_user_input(float UOC, float ISC, float UMPP, float IMPP, float fg_nominal_voltage, float fg_nominal_current)
        {
            try
            {
                if (UOC > (fg_nominal_voltage))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (ISC > (fg_nominal_current))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (UOC < UMPP)
                {
                    MessageBox.Show(GlobalVar.language_fg_smallerErr_uoc_umpp);
                    return false;
                }
                if (ISC < IMPP)
                {
                    MessageBox.Show(GlobalVar.language_fg_smallerErr_isc_impp);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_pvTable_check_user_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// Builds a table indexed by scaled voltage whose entries are scaled currents, from the
        /// four curve points and the device nominals. Both arrays must hold at least
        /// FG_TABLE_REG_TOTAL_SIZE entries. A false return comes from a rejected intermediate value
        /// or an exception; by then the arrays have been cleared and may be partly filled, so their
        /// contents after false are not a finished table.
        /// </summary>
        public static bool fg_pvTable_CalcPV(float fI_sc, float fU_oc, float fI_pmax, 
        float fU_pmax, float fNominal_Volt, float fNominal_Curr, double[] dTable_pv, UInt16[] u16Table_pv)
        {
            try
            {
                double double_3 = 0;
                double double_4 = 0;
                double double_5 = 0;
                double double_7 = 0;
                double double_8 = 0;

                double double_10;
                double double_11;
                double double_13;
                float float_2;
                double double_19;
                double double_18 = 1;
                double double_20 = 1;
                double double_21 = 0;

                UInt16 uint16_1;
                UInt16 uint16_8;
                UInt16 uint16_2 = 0;
                UInt16 uint16_8_prev = 0;
                UInt16 uint16_9_temp = 0;
                UInt16 uint_11 = 0;
                UInt16 uint_12 = 0;
                short int16_1;
                short uint_11_temp = 0;

                int16_1 = 0;
                // Clears both tables first, because the later passes treat a zero in u16Table_pv
                // as a slot that no sweep step has written.
                for (; (int16_1) < FG_TABLE_REG_TOTAL_SIZE; int16_1++)
                {
                    dTable_pv[int16_1] = 0;
                    u16Table_pv[int16_1] = 0;
                }

                // Derives three curve coefficients from the ratios Umpp/Uoc and Impp/Isc and the
                // product ratio (Impp·Umpp)/(Isc·Uoc); double_5 is built from the other two and
                // sets the scale of the exponential and the logarithm below.
                double_3 = fU_oc / fI_sc * (-5.411 * (fI_pmax * fU_pmax) / (fI_sc * fU_oc) + 6.450 * (fU_pmax / fU_oc) + 3.417 * (fI_pmax / fI_sc) - 4.422);
                double_4 = -double_3 * (fI_sc / fI_pmax) + fU_pmax / fI_pmax * (1 - fI_sc / fI_pmax) ;
                double_5 = -(double_3 + double_4) * fI_sc ;

                // double_10 uses the same exponent as double_7; a result at or above the fixed
                // limit ends the build with false before any table entry is written.
                double_10 = Math.Exp(-(fU_oc) / double_5);

                if (double_10 >= 2.13909504E+9)
                {
                    return false;
                }

                // double_7 is Isc scaled by that exponential and double_8 is Isc itself; both stay
                // fixed for the whole sweep.
                double_7 = (fI_sc) * Math.Exp(-(fU_oc) / double_5);
                double_8 = fI_sc;

                // Scaled-current code for Isc, used for entry 0. Example: fI_sc 8 and
                // fNominal_Curr 10 give 8·0.8/10·32768 + 0.5 = 20971.5, which the cast truncates
                // to 20971. The same formula encodes each swept current below, and the final loop
                // reverses it.
                uint_12 = (UInt16)(fI_sc * 0.8 / fNominal_Curr * 32768 + 0.5);

                // Sweeps current in FG_TABLE_REG_TOTAL_SIZE equal steps from 0 up to just below
                // 1.25 times the nominal current, and for each step computes the voltage on the
                // curve and the table slot it falls into.
                while (uint_11 < FG_TABLE_REG_TOTAL_SIZE)
                {
                    // Step current; with fNominal_Curr 10 each step adds
                    // 12.5/FG_TABLE_REG_TOTAL_SIZE amps.
                    double_11 = fNominal_Curr * 1.25 / FG_TABLE_REG_TOTAL_SIZE * uint_11;
                    // At or above Isc the voltage is taken as 0, so all those steps fall into the
                    // lowest slot.
                    if (double_11 < fI_sc)
                    {
                        // Argument of the logarithm; it must be positive or Math.Log would give
                        // NaN or negative infinity, so a non-positive value ends the build.
                        double_21 = (double_8 - double_11 + double_7) / double_7;

                        if (double_21 <= 0)
                        {
                            return false;
                        }

                        // Voltage for this current from the inverted curve; a negative result or
                        // one more than 5 % above Uoc is treated as a failed fit and ends the
                        // build.
                        double_13 = double_5 * Math.Log(double_21) - double_11 * double_4;

                        if ((double_13 > fU_oc * 1.05) || (double_13 < 0))
                        {
                            return false;
                        }
                    }
                    else double_13 = 0;

                    // Exact and rounded voltage slot. Example: fNominal_Volt 100 and a voltage of
                    // 50 give 50·4096/125 = 1638.4, so double_19 is 1638.4 and uint16_2 is 1638. A
                    // rounded slot above 3300 ends the build.
                    double_19 = double_13 * 4096.0 / (fNominal_Volt * 1.25);
                    uint16_2 = (UInt16)(double_13 * 4096.0 / (fNominal_Volt * 1.25) + 0.5);

                    if ((uint16_2 > 3300) || (double_19 < 0))
                    {
                        return false;
                    }

                    // Absolute rounding error of the slot, 0.4 in the example above.
                    double_18 = (uint16_2 - double_19);
                    double_18 = (double_18 < 0) ? -double_18 : double_18;

                    // A step writes its slot when it lands on a different slot than the previous
                    // step, or when it rounds closer than the best error so far; double_20 is then
                    // set to this error. Within a run of steps that share a slot, later steps
                    // overwrite only with a smaller error, so the step whose voltage lies nearest
                    // the slot's exact position wins. The starting value 1 exceeds any rounding
                    // error, so the first step always writes.
                    if (double_20 > double_18 || (uint16_2 != uint16_8_prev))
                    {
                        double_20 = double_18;

                        uint16_8 = uint16_2;
                        uint16_8_prev = uint16_2;

                        // Slots beyond the table size are skipped. Slots 0 and 1 both write entry
                        // 0 with the Isc code rather than the step current, and a slot n above 1
                        // writes entry n−1.
                        if ((uint16_8 <= FG_TABLE_REG_TOTAL_SIZE))
                        {
                            uint16_1 = (UInt16)(double_11 * 0.8 / fNominal_Curr * 32768 + 0.5);
                            if (uint16_8 > 1)
                            {
                                u16Table_pv[uint16_8 - 1] = uint16_1;
                            }
                            else
                            {
                                u16Table_pv[0] = uint_12;
                            }
                        }
                    }
                    uint_11++;
                }
                // Second pass: walks down from the top to the highest written entry, counting the
                // empty entries above it in uint_11. If every entry is zero the index falls below
                // 0, the array access throws and the catch returns false.
                uint_11 = 0;
                int16_1 = FG_TABLE_REG_TOTAL_SIZE - 1;
                while (u16Table_pv[int16_1] == 0)
                {
                    int16_1--;
                    uint_11++;
                }

                // uint_12 holds the last accepted current code while the walk moves toward entry
                // 0.
                uint_12 = u16Table_pv[(int16_1)];

                // Walks downward from the highest written entry. An entry that is zero or smaller
                // than the last accepted code counts as a gap; uint16_9_temp counts the length of
                // the current gap run.
                for (; ((uint_11 <= FG_TABLE_REG_TOTAL_SIZE) && (int16_1 >= 0)); uint_11++)
                {
                    if ((u16Table_pv[int16_1] == 0) || (uint_12 > u16Table_pv[int16_1]))
                    {
                        if (uint16_9_temp == 0)
                        {
                            // Remembers the first gap entry met, which is the highest index of the
                            // run, so the fill can walk downward from it.
                            uint_11_temp = int16_1;
                        }
                        uint16_9_temp++;
                    }
                    else
                    {
                        if (uint16_9_temp == 0)
                        {
                            uint_12 = u16Table_pv[(int16_1)];
                        }
                        else
                        {
                            // Fills the gap with linear steps between the code above the gap and
                            // this one. Example: uint_12 100, two gap entries and a current code
                            // 130 give float_2 = 30/3 = 10, so the upper gap entry becomes 110 and
                            // the lower one 120, truncated by the cast. A gap that reaches entry 0
                            // with no accepted entry below it stays unfilled.
                            float_2 = (float)(u16Table_pv[(int16_1)] - uint_12) / (float)(uint16_9_temp + 1);
                            uint16_8 = 1;

                            while (uint16_9_temp > 0)
                            {
                                // Each filled entry gets one more float_2 step than the entry
                                // above it.
                                u16Table_pv[(uint_11_temp)] = (UInt16)(uint_12 + float_2 * uint16_8);

                                uint16_8++;
                                uint16_9_temp--;
                                uint_11_temp--;
                            }

                            // After the fill, this entry becomes the reference for the next gap.
                            uint16_9_temp = 0;
                            uint_12 = u16Table_pv[(int16_1)];
                        }
                    }
                    int16_1--;
                }

                // Converts each code back to amps, inverting the encoding: 20971/32768·10/0.8 ≈
                // 7.9998 A for the Isc example.
                int16_1 = 0;
                for (; int16_1 < FG_TABLE_REG_TOTAL_SIZE; (int16_1)++)
                {
                    dTable_pv[(int16_1)] = (u16Table_pv[(int16_1)] / 32768.0 * fNominal_Curr / 0.8);
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_pvTable_CalcPV() exception!");
                return false;
            }
        }
        /// <summary>
        /// Tests the three points UOC/ISC, U2/I2 and U3/I3 only against the nominal voltage and
        /// current, inclusive; unlike the PV check, no ordering between the points is enforced.
        /// </summary>
        public static bool fg_fcTable_check_user_input(float UOC,float ISC,float U2,float I2,float U3,float I3,float fg_nominal_voltage,float fg_nominal_current)
        {
            try
            {
                if (UOC > (fg_nominal_voltage))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (ISC > (fg_nominal_current))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                
                if (U2 > (fg_nominal_voltage))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (I2 > (fg_nominal_current))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (U3 > (fg_nominal_voltage))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (I3 > (fg_nominal_current))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_fcTable_check_user_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// Inclusive upper bound only; the first failure shows the general out-of-range text.
        /// </summary>
        public static bool fg_battery_check_voltage(float voltage, float fg_nominal_voltage)
        {
            if (voltage > fg_nominal_voltage)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false; 
            }
            return true;
        }
        /// <summary>
        /// With negative support the current must lie in the closed range ±nominal, so for a
        /// nominal of 40 A, −40 passes and −40.1 fails; without it only the upper bound applies and
        /// negative values pass.
        /// </summary>
        public static bool fg_battery_check_current(float current, float fg_nominal_current, bool fg_psb_negative_support)
        {
            try
            {
                if(fg_psb_negative_support)
                {
                    if(current > fg_nominal_current || current < -fg_nominal_current)
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                }
                else
                {
                    if(current > fg_nominal_current)
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_check_current() exception!");
                return false;
            }
        }
        /// <summary>
        /// Applies the same range rule as fg_battery_check_current, then requires the end current
        /// to be strictly below the static charge current, so an equal value is rejected with its
        /// own message.
        /// </summary>
        public static bool fg_battery_check_charge_end_current(float current, float fg_nominal_current,float fg_bat_static_charge_current, bool fg_psb_negative_support)
        {
            try
            {
                if (fg_psb_negative_support)
                {
                    if (current > fg_nominal_current || current < -fg_nominal_current)
                    {
                        MessageBox.Show(GlobalVar.language_general_error_value_out_of_range);
                        return false;
                    }
                }
                else
                {
                    if (current > fg_nominal_current)
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                }

                if (current >= fg_bat_static_charge_current)
                {
                    MessageBox.Show(GlobalVar.language_fg_greaterErr_charge_end_current);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_check_charge_end_current() exception!");
                return false;
            }
        }
        /// <summary>
        /// Same range rule as for current, applied to power, with the sign bound depending on
        /// negative support.
        /// </summary>
        public static bool fg_battery_check_power(float power, float fg_nominal_power, bool fg_psb_negative_support)
        {
            try
            {
                if (fg_psb_negative_support)
                {
                    if (power > fg_nominal_power || power < -fg_nominal_power)
                    {
                        MessageBox.Show(GlobalVar.language_general_error_value_out_of_range);
                        return false;
                    }
                }
                else
                {
                    if (power > fg_nominal_power)
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_check_power() exception!");
                return false;
            }
        }
        /// <summary>
        /// Power must not exceed the nominal power nor the product of set voltage and set current;
        /// with 10 V and 5 A, 50 W passes and 60 W fails even when the nominal is higher.
        /// </summary>
        public static bool fg_battery_check_power_for_constant_power(float power, float fg_nominal_power,float set_voltage, float set_current)
        {
            try
            {
                if (power > fg_nominal_power)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                float calculate_power = set_voltage * set_current;

                if (power > calculate_power)
                {
                    MessageBox.Show(GlobalVar.language_general_error_value_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_check_power_for_constant_power() exception!");
                return false;
            }
        }
        /// <summary>
        /// Resistance must lie in the closed range from fg_nominal_resistance_min to
        /// fg_nominal_resistance.
        /// </summary>
        public static bool fg_battery_check_resistance(float resistance, float fg_nominal_resistance,float fg_nominal_resistance_min)
        {
            if (resistance > fg_nominal_resistance || resistance < fg_nominal_resistance_min)
            {
                MessageBox.Show(GlobalVar.language_general_error_value_out_of_range); 
                return false; 
            }
            return true;
        }
        /// <summary>
        /// Both currents are tested against the nominal; whichever exceeds it triggers the single
        /// message.
        /// </summary>
        public static bool fg_battery_dynamic_discharge_rectangle_check_current(float current1, float current2, float fg_nominal_current)
        {
            if (current1 > fg_nominal_current || current2 > fg_nominal_current)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// time_sec is in seconds and is converted to milliseconds. For devices of class
        /// CLASS_ID_EL3000B the result comes from fg_check_time_for_EL3000B_ms with four times
        /// built from the stored parameters; other devices get fixed limits here.
        /// </summary>
        public static bool fg_battery_dynamic_discharge_check_time(float time_sec,int time_index,int device_index, FgBatteryDynamicDischargeParameters dynamic_discharge_struct)
        {
            try
            {
                float check_time;
                double check_time1;
                double check_time2;
                double check_time0;
                double check_time3;
                int new_index;
                bool status;

                if (GlobalVar.CLASS_ID_EL3000B == GlobalVar.mDeviceInfo.getClassID(device_index))
                {
                    // The edited time replaces time1 when time_index is 1, or time2 when it is 2;
                    // the second and fourth arguments are 0 here, and index 2 is passed on as 3
                    // because time2 sits in the third argument position.
                    check_time = time_sec * 1000.0f;
                    check_time1 = dynamic_discharge_struct.time1 * 1000.0f;
                    check_time2 = 0;
                    check_time0 = dynamic_discharge_struct.time2 * 1000.0f;
                    check_time3 = 0;
                    new_index = time_index;
                    if (1 == time_index)
                    {
                        check_time1 = check_time;
                    }
                    if (2 == time_index)
                    {
                        check_time0 = check_time;
                        new_index = 3;
                    }

                    status = GlobalVar.fg_check_time_for_EL3000B_ms(check_time1, check_time2, check_time0, check_time3, new_index);
                    return status;
                }
                else
                {
                    // Other devices need at least 1 s and at most 36000000 ms, that is 36000 s; a
                    // zero time gets its own test first.
                    float value_check = time_sec * 1000f;

                    if (0.0f == time_sec)
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }

                    if (time_sec < 1f)
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }

                    if (value_check > 36000000f)
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }

                    return true;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_dynamic_discharge_check_time() exception!");
                return false;
            }
        }
        /// <summary>
        /// Reads the nominal ratings of the device at device_index and checks current, power limit,
        /// resistance against the maximum, and end voltage in that order, each inclusive.
        /// </summary>
        public static bool fg_battery_static_discharge_check_input(FgBatteryStaticDischargeParameters static_discharge_struct, int device_index)
        {
            try
            {
                float voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                float current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                float power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                float rmax = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);

                if (static_discharge_struct.current > current)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (static_discharge_struct.power_limit > power)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (static_discharge_struct.resistance > rmax)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (static_discharge_struct.end_voltage > voltage)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_static_discharge_check_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// Same pattern for both pulse currents, the power limit and the end voltage, each
        /// inclusive against the device ratings.
        /// </summary>
        public static bool fg_battery_dynamic_discharge_check_input(FgBatteryDynamicDischargeParameters dynamic_discharge_struct,int device_index)
        {
            try
            {
                float voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                float current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                float power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                float rmax = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);

                if (dynamic_discharge_struct.current1 > current)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_discharge_struct.current2 > current)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_discharge_struct.power_limit > power)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_discharge_struct.end_voltage > voltage)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_dynamic_discharge_check_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// Checks charge voltage, charge current and end current against the nominals; the end
        /// current is not compared with the charge current here.
        /// </summary>
        public static bool fg_battery_static_charge_check_input(FgBatteryStaticChargeParameters static_charge_struct, int device_index)
        {
            try
            {
                float voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                float current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                float power = GlobalVar.mDeviceInfo.getNominalPower(device_index);

                if (static_charge_struct.voltage > voltage)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (static_charge_struct.current > current)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (static_charge_struct.end_current > current)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_static_charge_check_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// Seven inclusive checks over the charge and discharge settings; the first that fails is
        /// the only one reported.
        /// </summary>
        public static bool fg_battery_dynamic_test_check_input(FgBatteryDynamicTestParameters dynamic_test_struct, int device_index)
        {
            try
            {
                float voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                float current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                float power = GlobalVar.mDeviceInfo.getNominalPower(device_index);

                if (dynamic_test_struct.charge_voltage > voltage)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_test_struct.charge_current > current)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_test_struct.charge_end_current > current)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_test_struct.charge_power > power)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_test_struct.discharge_end_voltage > voltage)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_test_struct.discharge_current > current)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (dynamic_test_struct.discharge_power > power)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_dynamic_test_check_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// With logging disabled the file is not needed and the check passes. Otherwise the file
        /// must exist and IsFileLocked must report it free; each failing case shows its own
        /// message.
        /// </summary>
        public static bool fg_battery_test_logging_check_file_exist_open(string path,bool log_en)
        {
            try
            {
                if (false == log_en)
                {
                    return true;
                }

                if (File.Exists(path))
                {
                    FileInfo fileinf = new FileInfo(path);
                    if (IsFileLocked(fileinf))
                    {
                        MessageBox.Show(GlobalVar.language_seq_close_log_file);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(GlobalVar.language_seq_select_log_file);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_test_logging_check_file_exist_open() exception!");
                return false;
            }
        }
        /// <summary>
        /// Allows 2 % above each nominal: for 80 V the limit is 80·102/100 = 81.6 V.
        /// </summary>
        public static bool fg_sequence_check_V_A_W(float voltage,float current,float power,float fg_nominal_voltage, float fg_nominal_current, float fg_nominal_power)
        {
            try
            {
                float fgNominalVolt = fg_nominal_voltage * 102f / 100f;
                float fgNominalCurr = fg_nominal_current * 102f / 100f;
                float fgNominalWatt = fg_nominal_power * 102f / 100f;

                if (voltage > fgNominalVolt)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (current > fgNominalCurr)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (power > fgNominalWatt)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sequence_check_V_A_W() exception!");
                return false;
            }
        }
        /// <summary>
        /// time must be non-zero, at most 36000000 and at least 1 after conversion to float, so 0.5
        /// is rejected by the last test.
        /// </summary>
        public static bool fg_sequence_check_time(double time)
        {
            try
            {
                double value = time;
                double value_max = 36000000; //10 hr
                float value_check = Convert.ToSingle(value);

                if (0.0d == time)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (value > value_max)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (value_check < 1.0f)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;

                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sequence_check_time() exception!");
                return false;
            }
        }
        /// <summary>
        /// Inclusive upper bound, the same pattern as the MPPT current and power checks that
        /// follow.
        /// </summary>
        public static bool fg_mppt_check_voltage(float voltage, float fg_nominal_voltage)
        {
            if (voltage > fg_nominal_voltage)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        public static bool fg_mppt_check_current(float current, float fg_nominal_current)
        {
            if (current > fg_nominal_current)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        public static bool fg_mppt_check_power(float power, float fg_nominal_power)
        {
            if (power > fg_nominal_power)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        /// <summary>
        /// delta_p up to and including 50 passes; there is no lower bound.
        /// </summary>
        public static bool fg_mppt_check_delta_p(float delta_p)
        {
            if (delta_p > 50)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        /// <summary>
        /// interval must lie in the closed range 5 to 60000; zero is reported by its own test
        /// before the range tests.
        /// </summary>
        public static bool fg_mppt_check_interval_double(double interval)
        {
            try
            {
                double value = interval;
                double value_max = 60000;
                double value_min = 5;
                float value_check = Convert.ToSingle(value);

                if (0.0d == interval)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (value > value_max)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                if (value < value_min)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_mppt_check_interval_double() exception!");
                return false;
            }
        }
        /// <summary>
        /// Upper bound 65535 only.
        /// </summary>
        public static bool fg_mppt_check_repetition(int repetition)
        {
            if (repetition > 65535)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads only the first line of the CSV file and expects at least FG_TABLE_REG_TOTAL_SIZE
        /// fields on it. Too few fields or an unparsable number throws, and the catch returns
        /// false, possibly after some entries of the global Sandia tables were already overwritten.
        /// </summary>
        public static bool fg_sandia_read_csv_file_for_data(string fg_sandia_calculate_result_csv_file_name,float fg_nominal_current)
        {
            bool first_line = false;
            string delimiter = "";
            try
            {
                float data = 0;

                if (false == File.Exists(fg_sandia_calculate_result_csv_file_name))
                {
                    MessageBox.Show(GlobalVar.language_fg_load_file_err);
                    return false;
                }
                string str;
                // The using block closes the file right after the first line is read; the rest of
                // the file is ignored.
                using (StreamReader sr = new StreamReader(File.OpenRead(fg_sandia_calculate_result_csv_file_name)))
                {
                    str = sr.ReadLine();
                }
                // first_line is a fresh local set to false, so this branch runs on every call;
                // get_config_file_format decides between comma and semicolon from the first line.
                if (false == first_line)
                {
                    first_line = true;
                    if (true == get_config_file_format(str))
                    {
                        delimiter = ",";
                    }
                    else
                    {
                        delimiter = ";";
                    }
                }

                // For an empty file ReadLine returns null, Split then throws, and the catch
                // returns false.
                string[] splittext = str.Split(delimiter.ToCharArray());
                for (int i = 0; i < FG_TABLE_REG_TOTAL_SIZE; i++)
                {
                    // Replaces GlobalVar.os_wrong_decimal_point with
                    // GlobalVar.os_right_decimal_point before float.Parse, which reads with the
                    // current culture.
                    splittext[i] = splittext[i].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    data = float.Parse(splittext[i]) ;
                    GlobalVar.dTable_sandia[i] = data;
                    // Scaled code without rounding: 5 A at a nominal of 10 A gives 5·8/10/10·32768
                    // = 13107.2, truncated to 13107.
                    GlobalVar.u16Table_sandia[i] = (UInt16)(data * 8f / 10f / fg_nominal_current * 32768);
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sandia_read_csv_file_for_data() exception!");
                return false;
            }
        }
        /// <summary>
        /// With fg_sandia_use_ff set, only UMPP and IMPP are bounded by the nominals; otherwise UOC
        /// and ISC are bounded and must be at least UMPP and IMPP.
        /// </summary>
        public static bool fg_sandia_check_user_input(float UOC,float ISC,float UMPP,float IMPP,float fg_nominal_voltage,float fg_nominal_current, bool fg_sandia_use_ff)
        {
            try
            {
                if (fg_sandia_use_ff)
                {
                    if (UMPP > (fg_nominal_voltage))
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                    if (IMPP > (fg_nominal_current))
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                }
                else
                {
                    if (UOC > (fg_nominal_voltage))
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                    if (ISC > (fg_nominal_current))
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                    if (UOC < UMPP)
                    {
                        MessageBox.Show(GlobalVar.language_fg_smallerErr_uoc_umpp);
                        return false;
                    }
                    if (ISC < IMPP)
                    {
                        MessageBox.Show(GlobalVar.language_fg_smallerErr_isc_impp);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sandia_check_user_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// Checks a single UMPP edit: with fg_sandia_use_ff set it is bounded by the nominal
        /// voltage; otherwise it must not exceed the stored fg_sandia_uoc, and no nominal check is
        /// made.
        /// </summary>
        public static bool fg_sandia_check_user_input_umpp(float UMPP, float fg_nominal_voltage, float fg_sandia_uoc, bool fg_sandia_use_ff)
        {
            try
            {
                if (fg_sandia_use_ff)
                {
                    if (UMPP > (fg_nominal_voltage))
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                }
                else
                {
                    if (fg_sandia_uoc < UMPP)
                    {
                        MessageBox.Show(GlobalVar.language_fg_smallerErr_uoc_umpp);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sandia_check_user_input_umpp() exception!");
                return false;
            }
        }
        /// <summary>
        /// Same rule for an IMPP edit, against the nominal current or the stored fg_sandia_isc.
        /// </summary>
        public static bool fg_sandia_check_user_input_impp(float IMPP, float fg_nominal_current, float fg_sandia_isc, bool fg_sandia_use_ff)
        {
            try
            {
                if (fg_sandia_use_ff)
                {
                    if (IMPP > (fg_nominal_current))
                    {
                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                        return false;
                    }
                }
                else
                {
                    if (fg_sandia_isc < IMPP)
                    {
                        MessageBox.Show(GlobalVar.language_fg_smallerErr_isc_impp);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sandia_check_user_input_impp() exception!");
                return false;
            }
        }
        /// <summary>
        /// UOC must not exceed the nominal voltage nor fall below the stored UMPP, whatever the
        /// fg_sandia_use_ff setting.
        /// </summary>
        public static bool fg_sandia_check_user_input_uoc(float UOC,float fg_nominal_voltage,float fg_sandia_umpp)
        {
            try
            {
                if (UOC > (fg_nominal_voltage))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (UOC < fg_sandia_umpp)
                {
                    MessageBox.Show(GlobalVar.language_fg_smallerErr_uoc_umpp);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sandia_check_user_input_uoc() exception!");
                return false;
            }
        }
        /// <summary>
        /// ISC must not exceed the nominal current nor fall below the stored IMPP.
        /// </summary>
        public static bool fg_sandia_check_user_input_isc(float ISC,float fg_nominal_current,float fg_sandia_impp)
        {
            try
            {
                if (ISC > (fg_nominal_current))
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }
                if (ISC < fg_sandia_impp)
                {
                    MessageBox.Show(GlobalVar.language_fg_smallerErr_isc_impp);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sandia_check_user_input_isc() exception!");
                return false;
            }
        }
        /// <summary>
        /// IRR must be above 0 and at most 1500.
        /// </summary>
        public static bool fg_sandia_check_user_input_irradiance(float IRR, float IRR_ref)
        {
            if (IRR <= 0f || IRR > 1500f)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks the Sandia parameter set without showing dialogs: each broken rule writes a debug
        /// line and clears status, so all failures are logged and the result is false if any rule
        /// failed.
        /// </summary>
        public static bool fg_sandia_check_parameters_input(FgSandiaParameters fg_sandia_struct, float fg_nominal_voltage, float fg_nominal_current)
        {
            try
            {
                bool status = true;
                double beta = Convert.ToDouble(fg_sandia_struct.beta);
                double xi_ref = Convert.ToDouble(fg_sandia_struct.irradiance_ref);
                double t_ref = Convert.ToDouble(fg_sandia_struct.temperature_ref);
                double xi = Convert.ToDouble(fg_sandia_struct.irradiance);
                double t = Convert.ToDouble(fg_sandia_struct.temperature);
                double vmp = Convert.ToDouble(fg_sandia_struct.umpp);
                double imp = Convert.ToDouble(fg_sandia_struct.impp);
                double voc = Convert.ToDouble(fg_sandia_struct.uoc);
                double isc = Convert.ToDouble(fg_sandia_struct.isc);
                double ff = Convert.ToDouble(fg_sandia_struct.ff);

                // Without advanced settings the reference beta and temperature and 1000 W/m2
                // replace the entered conditions, so the correction factor is 1, pmp_max equals
                // vmp·imp and vmp_max equals vmp, each rounded to two places.
                if (false == fg_sandia_struct.enable_advanced)
                {
                    beta = Convert.ToDouble(GlobalVar.SANDIA_REF_BETA);
                    xi_ref = Convert.ToDouble(1000); // W/m2
                    xi = Convert.ToDouble(1000); // W/m2
                    t_ref = Convert.ToDouble(GlobalVar.SANDIA_REF_TEMP);
                    t = Convert.ToDouble(GlobalVar.SANDIA_REF_TEMP);
                }

                // Example with advanced settings: vmp 30, imp 8, xi 800, xi_ref 1000, beta −0.4, t
                // 35 and t_ref 25 give a factor 1 − 0.004·10 = 0.96, pmp_max = 240·0.8·0.96 =
                // 184.32, vmp_max = 30·ln 800/ln 1000·0.96 ≈ 27.87 and imp_max = 184.32/27.87 ≈
                // 6.61.
                double pmp = vmp * imp;
                double pmp_max = Math.Round(pmp * xi / xi_ref * (1 + beta / 100.0 * (t - t_ref)) , 2);
                double vmp_max = Math.Round(vmp * Math.Log(xi) / Math.Log(xi_ref) * (1 + beta / 100.0 * (t - t_ref)), 2);
                double imp_max = Math.Round(pmp_max / vmp_max, 2);

                if (fg_sandia_struct.use_ff)
                { // check ff
                    // ff must be strictly below 1.00.
                    if (ff >= 1.00)
                    {
                        status = false;
                    }
                }
                else
                { // check uoc & isc
                    ff = pmp_max / (voc * isc);
                    // Uoc must lie strictly between vmp_max and the nominal voltage, and Isc
                    // strictly between imp_max and the nominal current.
                    if (voc <= vmp_max || voc >= fg_nominal_voltage)
                    {
                        System.Diagnostics.Debug.WriteLine("### Global ### Uoc must be greater than VMP and less than Nominal!");
                        status = false;
                    }
                    if (isc <= imp_max || isc >= fg_nominal_current)
                    {
                        System.Diagnostics.Debug.WriteLine("### Global ### Isc must be greater than IMP and less than Nominal!");
                        status = false;
                    }
                    // A zero Uoc or Isc is logged by this separate test.
                    if ((0.0f == fg_sandia_struct.uoc) || (0.0f == fg_sandia_struct.isc))
                    {
                        System.Diagnostics.Debug.WriteLine("### Global ### Uoc or Isc is 0!");
                        status = false;
                    }
                }
                // Umpp and Impp are checked in both modes and must be strictly below the nominals,
                // unlike the inclusive MessageBox checks.
                if (vmp >= fg_nominal_voltage)
                {
                    System.Diagnostics.Debug.WriteLine("### Global ### Umpp must be smaller than Nominal!");
                    status = false;
                }
                if (imp >= fg_nominal_current)
                {
                    System.Diagnostics.Debug.WriteLine("### Global ### Impp must be smaller than Nominal!");
                    status = false;
                }
                return status;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sandia_check_parameters_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// Counts 64 KiB blocks. Files up to 64 KiB, including empty ones, count as one block.
        /// Larger files use the whole-block count, plus one for a partial last block, so 200000 bytes
        /// gives 3 + 1 = 4. If the
        /// file cannot be read, the result is 0.
        /// </summary>
        public static int update_stm32_calculate_total_block_number(string fw_file)
        {
            int total_block = 0;
            try
            {
                FileInfo fileInfo = new FileInfo(fw_file);
                long file_byte = fileInfo.Length;
                long file_size = file_byte / 1024; //K byte
                long block_size_bytes = 1024 * 64; //default block size is 64K
                // An exact multiple of the block size gets no extra block: 131072 bytes gives 2.
                if (file_byte > block_size_bytes)
                {
                    total_block = (int)(file_byte / block_size_bytes);
                    if (file_byte % block_size_bytes != 0)
                        total_block++;
                }
                else
                {
                    total_block = 1;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### update_stm32_calculate_total_block_number() exception!");
            }
            return total_block;
        }
        /// <summary>
        /// Returns true when the case of the given type is to be skipped for the device at
        /// device_index. Once the device flags are read, types 0 to 8, 10, 12, 14, 15 and 16 are
        /// kept; 9, 11, 13, 17 and 18 are skipped only when the device has no psb_negative support;
        /// any other type, or an exception while reading the flags, yields true.
        /// </summary>
        public static bool multi_ignore_this_case(int type,int device_index)
        {
            try
            {
                DeviceSupportFlag device = mDeviceInfo.device_get_support_structure(device_index);
                bool psb_negative = device.psb_negative;

                bool flag = false;
                switch (type)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                    case 14:
                    case 15:
                    case 16:
                        flag = false;
                        break;
                    case 9:
                    case 11:
                    case 13:
                    case 17:
                    case 18:
                        if(false == psb_negative) //disable this case if device does not support psb negative.
                            flag = true;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Global ### multi_ignore_this_case() type Error!");
                        flag = true;
                        break;
                }
                return flag;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### multi_ignore_this_case() exception!");
                return true;
            }
        }
    }
}
