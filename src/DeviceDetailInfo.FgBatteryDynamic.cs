using System;
using System.Threading;
using System.Diagnostics;
using System.IO.Ports;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Writes the PV table irradiance to register 501 after a 20 ms pause. The conversion uses
        /// RealValueToPercentValue_100, which takes no nominal rating, unlike every other
        /// conversion in this file. A reply error or an exception is only logged, so callers cannot
        /// tell whether the value arrived.
        /// </summary>
        private void fg_pvTable_send_irradiance_cmd()
        {
            try
            {
                System.Threading.Thread.Sleep(20);
                byte[] buffer = new byte[512];
                ushort start_address = 501;
                ushort percent_value = GlobalVar.RealValueToPercentValue_100(this.PvTableSeqSetupStruct.irradiance);

                // A false return means the write got no valid reply; the method still returns
                // normally and nothing is retried.
                bool ret = GlobalVar.write_single_register(_index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_pvTable_send_irradiance_cmd() reply error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_pvTable_send_irradiance_cmd() exception!");
            }
        }


        // only support FG static control in static mode
        private void fg_battery_static_send_parameter_cmd()
        {
            // Each setting is written in its own try block and reply errors are only logged, so a
            // failure on one register never stops the later ones from being sent. The order is
            // discharge current, power limit, optional resistance, then the undervoltage level
            // with its adjust flag.
            ushort percent_value = 0;
            byte[] rec_buffer = new byte[512];
            ushort start_address = 0;


            // Discharge current set
            try
            {
                // The target register depends on psb_negative: current goes to 499 instead of 501,
                // power to 498 instead of 502 and resistance to 504 instead of 503. The same user
                // value therefore lands in a different register on those devices.
                if (device_support_struct.psb_negative)
                    start_address = 499;
                else
                    start_address = 501;
                // The current is scaled against _NominalCurrent into the 16-bit value the register
                // takes. Power and resistance below are scaled against their own nominal values in
                // the same way.
                percent_value = GlobalVar.RealValueToPercentValue(this.fg_bat_static_discharge_struct.current, this._NominalCurrent);
                bool ret = GlobalVar.write_single_register(_index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_set_user_input(DISCHARGE_CURRENT) reply error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_send_parameter_cmd(DISCHARGE_CURRENT) exception!");
            }


            // Discharge power set
            try
            {
                if (device_support_struct.psb_negative)
                    start_address = 498;
                else
                    start_address = 502;
                percent_value = GlobalVar.RealValueToPercentValue(this.fg_bat_static_discharge_struct.power_limit, this._NominalPower);
                bool ret = GlobalVar.write_single_register(_index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_send_parameter_cmd(POWER_LIMIT) reply error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_send_parameter_cmd(POWER_LIMIT) exception!");
            }


            // Discharge resistance  set
            try
            {
                // Resistance is sent only when the device reports resistance support and the user
                // enabled CR. Otherwise the resistance register is not touched and keeps its
                // earlier value.
                if (device_support_struct.resistance && fg_bat_static_discharge_struct.enable_cr)
                {
                    if (device_support_struct.psb_negative)
                        start_address = 504;
                    else
                        start_address = 503;
                    percent_value = GlobalVar.RealValueToPercentValue(this.fg_bat_static_discharge_struct.resistance, this._NominalResistanceMax);
                    bool ret = GlobalVar.write_single_register(_index, percent_value, start_address);
                    if (!ret)
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_send_parameter_cmd(MOD_ADDR_SET_RES) reply error!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_send_parameter_cmd(DISCHARGE_RESIST) exception!");
            }


            // UVD level set
            try
            {
                // Both undervoltage writes depend on device_support_struct.detection. The end
                // voltage goes to 559, scaled against _NominalVoltage, and then a fixed 3 goes to
                // 560. The second write is still attempted when the first replied with an error.
                if (device_support_struct.detection)
                {
                    percent_value = GlobalVar.RealValueToPercentValue(this.fg_bat_static_discharge_struct.end_voltage, this._NominalVoltage);
                    bool ret = GlobalVar.write_single_register(_index, percent_value, 559);
                    if (!ret)
                        System.Diagnostics.Debug.WriteLine("### Device ### UVD CMD reply error!");

                    // UVD adjust to ON
                    ret = GlobalVar.write_single_register(_index, 3, 560);  
                    if (!ret)
                        System.Diagnostics.Debug.WriteLine("### Device ### UVD_adjust CMD reply error!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_set_user_input(UDV) send CMD exception!");
            }

            
        }

        // only support FG dynamic control in dynamic mode
        private void fg_battery_dynamic_send_parameter_cmd()
        {
            // Current is not written here, because sequence control supplies it. A reply error in
            // either block returns at once and skips the remaining writes. An exception in the
            // power block, by contrast, is caught and execution continues into the undervoltage
            // block.
            ushort percent_value = 0;
            byte[] rec_buffer = new byte[512];
            ushort start_address = 0;

            // For dynamic test, the discharge current is a control variable, it is fixed in sequence control.
            // Thus, we do not need to select the I,CR,

            // Discharge power set
            try
            {
                // The register is chosen by psb_negative in the same way as the static power
                // limit: 498 on those devices, 502 otherwise.
                if (device_support_struct.psb_negative)
                    start_address = 498;
                else
                    start_address = 502;
                percent_value = GlobalVar.RealValueToPercentValue(this.fg_bat_dynamic_discharge_struct.power_limit, this._NominalPower);
                bool ret = GlobalVar.write_single_register(_index, percent_value, start_address);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_send_parameter_cmd(POWER_LIMIT) reply error!");
                    return;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_send_parameter_cmd(POWER_LIMIT) exception!");
            }


            // UVD level set
            try
            {
                // The undervoltage writes to 559 and 560 are the same as in the static writer.
                // Here, though, a failed level write prevents the adjust flag from being written.
                if (device_support_struct.detection)
                {
                    percent_value = GlobalVar.RealValueToPercentValue(this.fg_bat_dynamic_discharge_struct.end_voltage, this._NominalVoltage);
                    bool ret = GlobalVar.write_single_register(_index, percent_value, 559);
                    if (!ret)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Battery dynamic UVD CMD reply error!");
                        return;
                    }
                    
                    // UVD adjust to ON
                    percent_value = 3;
                    ret = GlobalVar.write_single_register(_index, percent_value, 560);
                    if (!ret)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Battery dynamic UVD_adjust CMD reply error!");
                        return;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_send_parameter_cmd(UDV) send CMD exception!");
            }


           
        }


        /// <summary>
        /// Programs the rectangle straight into generator registers and returns false at the first
        /// write that fails, leaving whatever was already written on the device. The order is
        /// select coil 852, levels 900 and 901, four 32-bit times from 902 to 908, and the accept
        /// coil 854 last. Levels and times are also kept in the fg_static_* fields.
        /// </summary>
        private bool fg_battery_dynamic_load_setup_to_device_for_EL3000B()
        {
            float base_value = 0;
            ushort address = 0;
            ushort percent_value = 0;
            bool ret = true;

            try
            {
                // Both levels are currents, so each one is scaled against _NominalCurrent.
                base_value = this._NominalCurrent;

                // On psb_negative devices both levels are negated, so a current1 of 10 is stored
                // as -10. This matches the sign handling in the two sequence loaders below.
                if (device_support_struct.psb_negative)
                {
                    this.fg_static_level_1 = -this.fg_bat_dynamic_discharge_struct.current1;
                    this.fg_static_level_2 = -this.fg_bat_dynamic_discharge_struct.current2;
                }
                else
                {
                    this.fg_static_level_1 = this.fg_bat_dynamic_discharge_struct.current1;
                    this.fg_static_level_2 = this.fg_bat_dynamic_discharge_struct.current2;
                }

                address = 852; //Arbitrary file selection
                // 0xFF00 is the ON value that a Modbus single-coil write expects; the other coil
                // writes in this file use the same value.
                percent_value = 0xFF00;
                ret = GlobalVar.write_single_coil(_index, percent_value, address);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B battery dynamic sends MOD_ADDR_FG_ARBITRARY_SEL_U(I) reply error!");
                    return false;
                }

                // 下面的参数为绝对数值, 与采用单序列控制差异较大
                address = 900;
                percent_value = GlobalVar.RealValueToPercentValue(this.fg_static_level_1, base_value);
                ret = GlobalVar.write_single_register(_index, percent_value, address);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B battery_dynamic sends MOD_ADDR_FG_STATIC_LEVEL_1 reply error!");
                    return false;
                }


                // Level 2 is written to 901, the register right after level 1, using the same
                // scaling.
                address = 901;
                percent_value = GlobalVar.RealValueToPercentValue(this.fg_static_level_2, base_value);
                ret = GlobalVar.write_single_register(_index, percent_value, address);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B battery_dynamic sends MOD_ADDR_FG_STATIC_LEVEL_1 reply error!");
                    return false;
                }



                // Rise time t1 and fall time t3 are fixed at 3, in the same unit as the hold
                // times. Only the two hold times come from user settings.
                this.fg_static_micro_t1 = 3;
                UInt32 value_data = GlobalVar.convert_float_to_uint32(this.fg_static_micro_t1);

                // Each time is a 32-bit value that fills two registers, which is why the addresses
                // advance by two: 902, 904, 906, 908.
                ret = GlobalVar.write_multiple_register_data_uint32(_index, value_data, 902);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B battery_dynamic sends MOD_ADDR_FG_RISE_TIME_T1 reply error!");
                    return false;
                }

                // Hold time t2 is time1 multiplied by 1E6, so a time1 of 0.5 becomes 500000 before
                // conversion.
                this.fg_static_micro_t2 = this.fg_bat_dynamic_discharge_struct.time1 * 1E6f;
                value_data = GlobalVar.convert_float_to_uint32(this.fg_static_micro_t2);

                ret = GlobalVar.write_multiple_register_data_uint32(_index, value_data, 904);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B battery_dynamic sends MOD_ADDR_FG_HOLD_TIME_T2 reply error!");
                    return false;
                }

                this.fg_static_micro_t3 = 3;
                value_data = GlobalVar.convert_float_to_uint32(this.fg_static_micro_t3);

                ret = GlobalVar.write_multiple_register_data_uint32(_index, value_data, 906);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B battery_dynamic sends MOD_ADDR_FG_FALL_TIME_T3 reply error!");
                    return false;
                }

                // Hold time t4 is likewise time2 multiplied by 1E6, so a time2 of 2 becomes
                // 2000000.
                this.fg_static_micro_t4 = this.fg_bat_dynamic_discharge_struct.time2 * 1E6f;
                value_data = GlobalVar.convert_float_to_uint32(this.fg_static_micro_t4);

                ret = GlobalVar.write_multiple_register_data_uint32(_index, value_data, 908);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B battery_dynamic sends MOD_ADDR_FG_HOLD_TIME_T4 reply error!");
                    return false;
                }


                address = 854; //在上述参数设置成功后, 必须设定FG_ACCEPT_NEW_VALUE
                percent_value = 0xFF00;
                ret = GlobalVar.write_single_coil(_index, percent_value, address);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### EL3000B battery_dynamic sends MOD_ADDR_FG_ACCEPT_NEW_VALUE reply error!");
                    return false;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_load_setup_to_device_for_EL3000B() exception!");
                // Any exception, including one from the conversion helpers, is reported to the
                // caller as false.
                return false;
            }


        }





        /// <summary>
        /// Loads the rectangle as two sequence steps. Step 0 holds current1 for time1 and step 1
        /// holds current2 for time2, both with voltage 0 and the discharge power limit. The same
        /// struct object is reused for step 1, so every field it uses is assigned again before the
        /// second send. Returns false if either step is rejected or anything throws.
        /// </summary>
        private bool fg_battery_dynamic_load_rectangle_setup_to_device_with_simple_sequence()
        {
            bool ret = true;

            try
            {
                FGSequenceParameters rect_struct = new FGSequenceParameters();
                rect_struct.voltage = 0;
                // The current is negated on psb_negative devices, the same sign rule the EL3000B
                // route applies to its levels.
                if (this.device_support_struct.psb_negative)
                    rect_struct.current = -this.fg_bat_dynamic_discharge_struct.current1;
                else
                    rect_struct.current = this.fg_bat_dynamic_discharge_struct.current1;
                rect_struct.power = this.fg_bat_dynamic_discharge_struct.power_limit;
                // Times are multiplied by 1000, so a time1 of 1.5 becomes 1500 for the step.
                rect_struct.time = this.fg_bat_dynamic_discharge_struct.time1 * 1000;

                // The second argument is the step position. A rejected step 0 returns before step
                // 1 is sent, so step 1 keeps whatever it held before.
                ret = fg_sequence_send_sequence_setup_struct_to_device(rect_struct, 0);
                if (!ret)
                    return false;


                rect_struct.voltage = 0;
                if (this.device_support_struct.psb_negative)
                    rect_struct.current = -this.fg_bat_dynamic_discharge_struct.current2;
                else
                    rect_struct.current = this.fg_bat_dynamic_discharge_struct.current2;
                rect_struct.power = this.fg_bat_dynamic_discharge_struct.power_limit;
                rect_struct.time = this.fg_bat_dynamic_discharge_struct.time2 * 1000;

                ret = fg_sequence_send_sequence_setup_struct_to_device(rect_struct, 1);
                if (!ret)
                    return false;


                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_load_rectangle_setup_to_device_with_simple_sequence() exception!");
                return false;
            }
        }


        /// <summary>
        /// Loads the same two-level rectangle as two arbitrary-generator segments. Amplitude,
        /// frequency and phase are zero, and the offset is equal at start and end, so each segment
        /// is a flat level at its current. Segment 0 uses current1 and time1; segment 1 uses
        /// current2 and time2. A failed send returns false before segment 1 is loaded.
        /// </summary>
        private bool fg_battery_dynamic_load_rectangle_setup_to_device()
        {
            bool ret = true;

            try
            {
                FGArbitraryParameters rect_struct = new FGArbitraryParameters();
                //*R65009: float: 振幅，指定序列初始状态的振幅百分比。
                //*R65010: float: 振幅，指定序列结束状态的振幅百分比。
                //*R65011: float: 频率，指定序列初始状态的频率。
                //*R65012: float: 频率，指定序列结束状态的频率。
                //*R65013: UWORD: 衰減，指定序列初始状态的衰减值。
                //*R65014: UWORD: 衰減，指定序列结束状态的频率。
                //*R65015: float: 偏移，指定初始状态的偏移。
                //*R65016: float: 偏移，指定结束状态的偏移。
                //*R65017: float: 相位，指定初始状态的相位。
                //*R65018: float: 相位，指定结束状态的相位。
                //*R65019: float: 角度，指定序列初始状态的三相角度。
                //*R65020: float: 角度，指定序列结束状态的三相角度。
                //*R65021: float: 时间，指定序列初始状态的时间，此段序列的运行时间。
                //*R65022: float: 时间，指定序列结束状态的时间。
                rect_struct.startAmplitude = 0;
                rect_struct.endAmplitude = 0;
                rect_struct.startFrequency = 0;
                rect_struct.endFrequency = 0;
                rect_struct.phase = 0;
                // The offset carries the current level, negated on psb_negative devices. Because
                // the amplitude is zero, the offset alone sets the segment's value.
                if (this.device_support_struct.psb_negative)
                {
                    rect_struct.startOffset = -this.fg_bat_dynamic_discharge_struct.current1;
                    rect_struct.endOffset = -this.fg_bat_dynamic_discharge_struct.current1;
                }
                else
                {
                    rect_struct.startOffset = this.fg_bat_dynamic_discharge_struct.current1;
                    rect_struct.endOffset = this.fg_bat_dynamic_discharge_struct.current1;
                }
                
                // Segment time is scaled by 1000, just as in the simple-sequence loader.
                rect_struct.time = this.fg_bat_dynamic_discharge_struct.time1 * 1000;


                ret = fg_send_sequence_setup_struct_to_device(rect_struct, 0);
                if (!ret)
                    return false;


                // The shaping fields are set again even though they are already zero, so segment 1
                // does not depend on what segment 0 left in the reused struct.
                rect_struct.startAmplitude = 0;
                rect_struct.endAmplitude = 0;
                rect_struct.startFrequency = 0;
                rect_struct.endFrequency = 0;
                rect_struct.phase = 0;
                if (this.device_support_struct.psb_negative)
                {
                    rect_struct.startOffset = -this.fg_bat_dynamic_discharge_struct.current2;
                    rect_struct.endOffset = -this.fg_bat_dynamic_discharge_struct.current2;
                }
                else
                {
                    rect_struct.startOffset = this.fg_bat_dynamic_discharge_struct.current2;
                    rect_struct.endOffset = this.fg_bat_dynamic_discharge_struct.current2;
                }

                rect_struct.time = this.fg_bat_dynamic_discharge_struct.time2 * 1000;

                ret = fg_send_sequence_setup_struct_to_device(rect_struct, 1);
                if (!ret)
                    return false;


                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_load_rectangle_setup_to_device() exception!");
                return false;
            }
        }


        /// <summary>
        /// Prepares a dynamic rectangle run: the output is switched on and then off, and the
        /// pattern is loaded by the route that class ID and fg_simple select. A failed on-command
        /// returns false before anything is loaded. The off-command's result is overwritten by the
        /// load step's result and never checked. The method returns the result of the last load
        /// step, or false on any exception.
        /// </summary>
        private bool fg_battery_dynamic_load_rectangle_settings()
        {
            try
            {
                bool ret = GlobalVar.send_output_command(this._index, 0xFF00);
                if (!ret)
                    return false;
             
                ret = GlobalVar.send_output_command(this._index, 0x0000);

                // Class ID 55 uses the EL3000B route, which writes generator registers directly
                // and skips both the sequence cycle command and the later coil writes.
                if (55 == this._ClassID)
                {
                    ret = fg_battery_dynamic_load_setup_to_device_for_EL3000B();
                    if (!ret)
                        return false;
                }
                else
                {
                    // 执行该命令会导致sequence执行断开
                    fg_send_sequence_cycle_cmd(1, 2, 0);

                    // Devices without fg_simple get coil 852 set before their arbitrary segments
                    // are loaded; the EL3000B route labels this same coil as arbitrary selection.
                    // Simple devices skip it, and a failed coil write returns false.
                    if (device_support_struct.fg_simple)
                    {
                    }
                    else
                    {
                        ushort percent_value_0 = 0xFF00;
                        bool ret0 = GlobalVar.write_single_coil(_index, percent_value_0, 852);
                        if (!ret0)
                        {
                           return false;
                        }
                    }




                    // On the simple route, coil 862 is set only after both steps load, so a
                    // partial load leaves the coil untouched. The coil write's result becomes the
                    // return value.
                    if (device_support_struct.fg_simple)
                    {
                        ret = fg_battery_dynamic_load_rectangle_setup_to_device_with_simple_sequence();
                        if (ret)
                        {
                            ushort percent_value = 0xFF00;
                            ret = GlobalVar.write_single_coil(_index, percent_value, 862);
                        }
                    }
                    else
                        ret = fg_battery_dynamic_load_rectangle_setup_to_device();
                }

                return ret;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_load_rectangle_settings() exception!");
                return false;
            }
        }

        //---------------- battery_dynamic_test function -----------------------------

        // supoort fixed rate battery static method
        private void fg_battery_static_charge_send_parameter_cmd()
        {
            // Writes the charge current to 501 and the charge voltage to 500. Each write has its
            // own try block, so a failure in the current write still lets the voltage be sent.
            // Errors are only logged.
            ushort percent_value = 0;
            byte[] rec_buffer = new byte[512];
            ushort start_address = 0;

            // Set voltage and current
            try
            {
                // 501 is the same current register the static discharge writer uses when
                // psb_negative is false.
                start_address = 501;
                percent_value = GlobalVar.RealValueToPercentValue(this.fg_bat_static_charge_struct.current, this._NominalCurrent);
                bool ret = GlobalVar.write_single_register(_index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_charge_send_parameter_cmd() SET_CUR reply error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_charge_send_parameter_cmd() SET_CUR exception!");
            }


             // Set voltage and current
             try
             {
                start_address = 500;
                percent_value = GlobalVar.RealValueToPercentValue(this.fg_bat_static_charge_struct.voltage, this._NominalVoltage);
                bool ret = GlobalVar.write_single_register(_index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_charge_send_parameter_cmd() SET_VOL reply error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_charge_send_parameter_cmd() SET_VOL exception!");
            }
            
            
        }


        // event handler

        private void fg_battery_dynamic_test_charging_complete_event_handler()
        {
            // Ends a charging phase. The output is switched off, the state becomes 1, the event is
            // cleared to 11, and the stopwatch is restarted from zero so that it times the rest
            // that follows. The result of switching off is not checked.
            try
            {
                GlobalVar.send_output_command(this._index, 0x0000);

                // change to rest state
                this.fg_bat_dynamic_test_state = 1;
                this.fg_bat_dynamic_test_event = 11;
                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;

                // restart the timer to count the rest time
                this.stopWatch_battery_dynamic_test.Reset();
                this.stopWatch_battery_dynamic_test.Start();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_charging_complete_event_handler() exception!");
            }
        }

        private void fg_battery_dynamic_test_stop_event_handler()
        {
            try
            {
                // State 6 is the state from which the start handler begins a fresh run. The last
                // event is copied into the status so the value that ended the test stays visible.
                this.fg_bat_dynamic_test_state = 6;
                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;
                this.battery_dynamic_test_status.dynamic_test_event = this.fg_bat_dynamic_test_event;
                // Reset also stops the stopwatch, so it stays at zero until a start method calls
                // Start again.
                this.stopWatch_battery_dynamic_test.Reset(); // reset stop watch

                // reset variable
                this.fg_battery_dynamic_test_timer_tick_count = 0;
                this.fg_battery_dynamic_test_rest_complete_count = 0;
                this.fg_battery_dynamic_test_cycle_complete_count = 0;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_stop_event_handler() exception!");
            }

            
        }

        /// <summary>
        /// Derives capacity and energy as average reading times elapsed time. Each tick adds the
        /// absolute current and power to running sums; dividing by the tick count gives the mean,
        /// which is multiplied by the total seconds and divided by 3600. Both tick handlers
        /// increment the tick count before calling, so on those paths the divisor is at least 1.
        /// </summary>
        void fg_battery_dynamic_test_refresh_capacity_energy(int total_charging_discharging_sec)
        {

            try
            {
                // calculate current(Ah) and energy(Wh)
                float act_current = GlobalVar.mDeviceInfo.getActualCurrent(this._index);
                float act_power = GlobalVar.mDeviceInfo.getActualPower(this._index);

                // Taking absolute values makes charge and discharge readings both add to capacity
                // and energy, whatever their sign.
                act_current = Math.Abs(act_current);
                act_power = Math.Abs(act_power);

                this.fg_battery_dynamic_test_current_A_sum = this.fg_battery_dynamic_test_current_A_sum + act_current;
                // For example, 10 ticks summing to 50 A (a 5 A mean) over 720 s total give 50 ×
                // 720 / 10 / 3600 = 1.0 Ah.
                this.fg_battery_dynamic_test_current_Ah = this.fg_battery_dynamic_test_current_A_sum * total_charging_discharging_sec / this.fg_battery_dynamic_test_timer_tick_count / 3600d;


                this.fg_battery_dynamic_test_current_W_sum = this.fg_battery_dynamic_test_current_W_sum + act_power;
                // Energy follows the same formula with power: 10 ticks summing to 600 W over 720 s
                // give 600 × 720 / 10 / 3600 = 12 Wh.
                this.fg_battery_dynamic_test_current_Wh = this.fg_battery_dynamic_test_current_W_sum * total_charging_discharging_sec / this.fg_battery_dynamic_test_timer_tick_count / 3600d;


                // Values are truncated, not rounded, to two decimals, so 1.2389 becomes 1.23 and
                // 0.999 becomes 0.99.
                this.fg_battery_dynamic_test_current_Ah = (Math.Truncate(this.fg_battery_dynamic_test_current_Ah * 100) / 100);
                this.fg_battery_dynamic_test_current_Wh = (Math.Truncate(this.fg_battery_dynamic_test_current_Wh * 100) / 100);

                // The status fields are float, so the double results are narrowed after
                // truncation.
                this.battery_dynamic_test_status.current_Ah = (float)this.fg_battery_dynamic_test_current_Ah;
                this.battery_dynamic_test_status.current_Wh = (float)this.fg_battery_dynamic_test_current_Wh;

                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;

                // Status also receives the current state and cycle count, so one refresh keeps all
                // displayed test values in step.
                this.battery_dynamic_test_status.cycle_complete = this.fg_battery_dynamic_test_cycle_complete_count;
            }

            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_refresh_capacity_energy() exception!");
            }
        }


        /// <summary>
        /// Runs once per charging tick. It counts the tick, refreshes capacity and energy using
        /// this phase's seconds plus those of finished phases, then checks the end conditions. A
        /// later check overwrites an earlier one's event in the same tick, so charge time (4) wins
        /// over low current (3), and the Ah limit (7) wins over both.
        /// </summary>
        private void fg_battery_dynamic_test_charging_timer_tick_event_handler()
        {
            try
            {
                TimeSpan ts = stopWatch_battery_dynamic_test.Elapsed;  // get stopWatch elapsed time
                // The cast applies to TotalHours before multiplying, so only whole hours count;
                // minutes and seconds come from the components, and fractional seconds are
                // dropped. For example, 1 h 2 min 3.7 s gives 3600 + 120 + 3 = 3723.
                int total_seconds = (int)ts.TotalHours * 60 * 60;
                total_seconds = total_seconds + (ts.Minutes * 60);
                total_seconds = total_seconds + ts.Seconds;
                fg_battery_dynamic_test_timer_tick_count++;

                int total_charging_discharging_sec = total_seconds;
                // Accumulated seconds hold the length of phases that have already ended, so
                // capacity keeps integrating across charge and discharge phases.
                total_charging_discharging_sec = total_seconds + fg_battery_dynamic_test_charging_discharging_accumulated_sec;
                fg_battery_dynamic_test_refresh_capacity_energy(total_charging_discharging_sec);

                float act_current = GlobalVar.mDeviceInfo.getActualCurrent(this._index);

                // The charge-end check uses the raw signed reading, not the absolute value used
                // for capacity. Readings within the first two seconds of the phase cannot trigger
                // it.
                if (act_current < this.fg_bat_dynamic_test_struct.charge_end_current)
                {
                    if (total_seconds > 2)
                    {
                        this.fg_bat_dynamic_test_event = 3;
                        // The phase length is added to the accumulated seconds at the moment an
                        // end event is set, because the stopwatch is restarted at the next
                        // transition.
                        this.fg_battery_dynamic_test_charging_discharging_accumulated_sec =
                            this.fg_battery_dynamic_test_charging_discharging_accumulated_sec + total_seconds;
                    }
                }

                // charge_time is compared with this phase's seconds only, not with the accumulated
                // total.
                if (total_seconds >= this.fg_bat_dynamic_test_struct.charge_time)
                {
                    {
                        this.fg_bat_dynamic_test_event = 4;
                        this.fg_battery_dynamic_test_charging_discharging_accumulated_sec = 
                            this.fg_battery_dynamic_test_charging_discharging_accumulated_sec + total_seconds;
                    }
                }


                // Only the Ah limit also writes stop_event; events 3 and 4 set only the event. The
                // Ah value compared here is the running total over every phase so far.
                if (this.fg_bat_dynamic_test_struct.enable_ah_limit)
                {
                    // Test ah limited if it is enabled
                    if (this.fg_battery_dynamic_test_current_Ah >= this.fg_bat_dynamic_test_struct.capacity)
                    {
                        this.fg_bat_dynamic_test_event = 7;
                        this.battery_dynamic_test_status.stop_event = this.fg_bat_dynamic_test_event;
                    }
                }

            }

            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_charging_timer_tick_event_handler() exception!");
            }


        }

        private bool fg_battery_dynamic_test_reach_cycle_count()
        {
            // first check the rest complete count and get +1
            // if the rest and charging are both complete then the repetition will get +1

            // 0: 0
            // 1: 0

            // 0: 1
            // 1: 1  -> 1f

            // 0: 2
            // 1: 2  -> 2f
            fg_battery_dynamic_test_rest_complete_count++;
            // Two rest ends make one full cycle, because each cycle has one rest after charging
            // and one after discharging.
            if (2 == this.fg_battery_dynamic_test_rest_complete_count)
            {
                this.fg_battery_dynamic_test_rest_complete_count = 0;
                this.fg_battery_dynamic_test_cycle_complete_count++;
            }

            // With cycles set to 2, the fourth rest end raises the cycle count to 2 and returns
            // true. A cycles value of 0 or less ends the test at the first rest end, because 0 >=
            // 0.
            if (this.fg_battery_dynamic_test_cycle_complete_count >= this.fg_bat_dynamic_test_struct.cycles)
            {
                this.fg_bat_dynamic_test_event = 9;
                // The stop event is taken from fg_bat_dynamic_test_event, which was just set to 9.
                this.battery_dynamic_test_status.stop_event = this.fg_bat_dynamic_test_event;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes the discharge setpoints: discharge current to 499, zero to the other current
        /// register 501 and zero to voltage 500. Discharge power goes to 498 only when
        /// discharge_enable_cp is set. Reply errors are logged and the next write still goes out;
        /// an exception skips the remaining writes.
        /// </summary>
        private void fg_battery_dynamic_test_set_voltage_current_for_discharging()
        {
            try
            {
                ushort percent_value = 0;

                byte[] rec_buffer = new byte[512];

                // 1. set voltage and current
                ushort start_address = 499;
                percent_value = GlobalVar.RealValueToPercentValue(
                                    this.fg_bat_dynamic_test_struct.discharge_current,
                                    this._NominalCurrent);

                bool ret = GlobalVar.write_single_register(this._index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_discharging() current sink reply error!");

                // Zeroing 501 removes the charge current that the charging setup wrote there.
                start_address = 501;
                percent_value = GlobalVar.RealValueToPercentValue(
                                    0,
                                    this._NominalCurrent);

                ret = GlobalVar.write_single_register(this._index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_discharging() current reply error!");


                start_address = 500;
                percent_value = GlobalVar.RealValueToPercentValue(
                                    0,
                                    this._NominalVoltage);

                ret = GlobalVar.write_single_register(this._index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_discharging() voltage reply error!");


                // 2. set power
                if (this.fg_bat_dynamic_test_struct.discharge_enable_cp)
                {
                    start_address = 498;
                    percent_value = GlobalVar.RealValueToPercentValue(
                                        this.fg_bat_dynamic_test_struct.discharge_power,
                                        this._NominalPower);

                    ret = GlobalVar.write_single_register(this._index, percent_value, start_address);
                    if (!ret)
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_discharging() power reply error!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_discharging() exception!");
            }


        }



        /// <summary>
        /// Ends the rest after charging. The cycle count is advanced first; if the target is
        /// reached, the method returns with event 9 set and the output still off. Otherwise
        /// discharge setpoints are written before the output is switched on, so the load starts
        /// from the new values.
        /// </summary>
        private void fg_battery_dynamic_test_charging_rest_time_up_event_handler()
        {
            try
            {
                bool test_completed = fg_battery_dynamic_test_reach_cycle_count();
                if (test_completed)
                    return;

                // check the repetitions and set the event code
                fg_battery_dynamic_test_set_voltage_current_for_discharging();

                // turn on the load for next battery discharing state
                bool ret = GlobalVar.send_output_command(this._index, 0xFF00);
                // Switching on is retried once after 50 ms. A second failure is only logged, and
                // the phase still starts.
                if (!ret)
                {
                    Thread.Sleep(50);
                    ret = GlobalVar.send_output_command(this._index, 0xFF00);
                    if (!ret)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_charging_rest_time_up_event_handler() OUTPUT_ON error!");
                    }

                }

                Thread.Sleep(100);
                this.device_read_status_actual();


                // reset the timer to count the dynamic test time
                this.stopWatch_battery_dynamic_test.Reset();
                this.stopWatch_battery_dynamic_test.Start();

                // State 2 and event 11 are set last; an exception earlier in the method leaves the
                // previous state and event as they were.
                this.fg_bat_dynamic_test_state = 2;
                this.fg_bat_dynamic_test_event = 11;
                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_charging_rest_time_up_event_handler() exception!");
            }

        }

        /// <summary>
        /// Sets event 10 once the stopwatch reaches rest_time1 seconds, using the same whole-second
        /// computation as the tick handlers. It changes no state itself, and it keeps setting 10 on
        /// every call after the limit.
        /// </summary>
        private void fg_battery_dynamic_test_rest_time1_checking()
        {
            try
            {
                TimeSpan ts = stopWatch_battery_dynamic_test.Elapsed;  // get stopWatch elapsed time
                int total_seconds = (int)ts.TotalHours * 60 * 60;
                total_seconds = total_seconds + (ts.Minutes * 60);
                total_seconds = total_seconds + ts.Seconds;

                if (total_seconds >= this.fg_bat_dynamic_test_struct.rest_time1)
                {
                    this.fg_bat_dynamic_test_event = 10;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_rest_time1_checking() exception!");
            }

        }

        /// <summary>
        /// Same check against rest_time2; this is the check used for the rest after discharging.
        /// </summary>
        private void fg_battery_dynamic_test_rest_time2_checking()
        {
            try
            {
                TimeSpan ts = stopWatch_battery_dynamic_test.Elapsed;  // get stopWatch elapsed time
                int total_seconds = (int)ts.TotalHours * 60 * 60;
                total_seconds = total_seconds + (ts.Minutes * 60);
                total_seconds = total_seconds + ts.Seconds;

                if (total_seconds >= this.fg_bat_dynamic_test_struct.rest_time2)
                {
                    this.fg_bat_dynamic_test_event = 10;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_rest_time2_checking() exception!");
            }
        }

        /// <summary>
        /// The rest after charging is timed against rest_time1.
        /// </summary>
        private void fg_battery_dynamic_test_charging_rest_timer_tick_event_handler()
        {
            fg_battery_dynamic_test_rest_time1_checking();
        }

        /// <summary>
        /// Ends a discharge phase in the same way charging completion does, except that the state
        /// becomes 3. The stopwatch restarts from zero to time that rest, and the unchecked
        /// off-command is handled the same way.
        /// </summary>
        private void fg_battery_dynamic_test_discharging_complete_event_handler()
        {
            try
            {
                GlobalVar.send_output_command(this._index, 0x0000);

                // change to the charing rest state
                this.fg_bat_dynamic_test_state = 3;
                this.fg_bat_dynamic_test_event = 11;
                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;

                // restart the timer to count the rest time2
                this.stopWatch_battery_dynamic_test.Reset();
                this.stopWatch_battery_dynamic_test.Start();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_discharging_complete_event_handler() exception!");
            }

        }

        /// <summary>
        /// Discharge counterpart of the charging tick. It refreshes capacity and energy, then sets
        /// event 5 when the voltage falls below discharge_end_voltage after the first two seconds,
        /// event 6 when the phase reaches discharge_time, and event 7 when the Ah limit is enabled
        /// and reached.
        /// </summary>
        private void fg_battery_dynamic_test_discharging_timer_tick_event_handler()
        {
            try
            {
                TimeSpan ts = stopWatch_battery_dynamic_test.Elapsed;  // get stopWatch elapsed time
                int total_seconds = (int)ts.TotalHours * 60 * 60;
                total_seconds = total_seconds + (ts.Minutes * 60);
                total_seconds = total_seconds + ts.Seconds;
                fg_battery_dynamic_test_timer_tick_count++; // increase the count


                int total_charging_discharging_sec = total_seconds;
                total_charging_discharging_sec = total_seconds + fg_battery_dynamic_test_charging_discharging_accumulated_sec;


                fg_battery_dynamic_test_refresh_capacity_energy(total_charging_discharging_sec);

                // check UVD occur
                float act_voltage = GlobalVar.mDeviceInfo.getActualVoltage(this._index);

                // The voltage is compared raw against the end voltage; 5 is overwritten by 6 or 7
                // if those also hold in the same tick.
                if (act_voltage < this.fg_bat_dynamic_test_struct.discharge_end_voltage)
                {
                    if (total_seconds > 2)
                    {
                        this.fg_bat_dynamic_test_event = 5;
                        this.fg_battery_dynamic_test_charging_discharging_accumulated_sec =
                            this.fg_battery_dynamic_test_charging_discharging_accumulated_sec + total_seconds;
                    }
                }

                // check elapsed time exceed the setup time
                if (total_seconds >= this.fg_bat_dynamic_test_struct.discharge_time)
                {
                    {
                        this.fg_bat_dynamic_test_event = 6;
                        this.fg_battery_dynamic_test_charging_discharging_accumulated_sec =
                           this.fg_battery_dynamic_test_charging_discharging_accumulated_sec + total_seconds;
                    }
                }

                // The Ah limit applies to the total over all phases, charge and discharge alike,
                // not just to this discharge.
                if (this.fg_bat_dynamic_test_struct.enable_ah_limit)
                {
                    // Test ah limited if it is enabled
                    if (this.fg_battery_dynamic_test_current_Ah >= this.fg_bat_dynamic_test_struct.capacity)
                    {
                        this.fg_bat_dynamic_test_event = 7;
                        this.battery_dynamic_test_status.stop_event = this.fg_bat_dynamic_test_event;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_discharging_timer_tick_event_handler() exception!");
            }


        }

        /// <summary>
        /// Charging counterpart of the discharge setup: charge current to 501, zero to 499, charge
        /// voltage to 500, and charge power to 502 only when charge_enable_cp is set. Unlike the
        /// discharge setup, the voltage register gets the user value instead of zero.
        /// </summary>
        private void fg_battery_dynamic_test_set_voltage_current_for_charging()
        {
            try
            {
                ushort percent_value = 0;
                byte[] rec_buffer = new byte[512];

                // 1.set voltage and current
                ushort start_address = 501;
                percent_value = GlobalVar.RealValueToPercentValue(
                                    this.fg_bat_dynamic_test_struct.charge_current,
                                    this._NominalCurrent);

                bool ret = GlobalVar.write_single_register(this._index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_charging() current reply error!");

                // Zeroing 499 clears the discharge current that the discharging setup wrote there.
                start_address = 499;
                percent_value = GlobalVar.RealValueToPercentValue(
                                    0,
                                    this._NominalCurrent);

                ret = GlobalVar.write_single_register(this._index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_charging() current sink reply error!");


                start_address = 500;
                percent_value = GlobalVar.RealValueToPercentValue(
                                    this.fg_bat_dynamic_test_struct.charge_voltage,
                                    this._NominalVoltage);

                ret = GlobalVar.write_single_register(this._index, percent_value, start_address);
                if (!ret)
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_charging() voltage reply error!");

                // 2. set power
                if (this.fg_bat_dynamic_test_struct.charge_enable_cp)
                {
                    start_address = 502;
                    percent_value = GlobalVar.RealValueToPercentValue(
                                        this.fg_bat_dynamic_test_struct.charge_power,
                                        this._NominalPower);

                    ret = GlobalVar.write_single_register(this._index, percent_value, start_address);

                    if (!ret)
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_charging() power reply error!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_set_voltage_current_for_charging() exception!");
            }

        }

        /// <summary>
        /// Ends the rest after discharging. The flow matches the rest after charging, except that
        /// it writes charging setpoints and enters state 0, closing the loop back to charging.
        /// Reaching the cycle target returns early with event 9 and the output off.
        /// </summary>
        private void fg_battery_dynamic_test_discharging_rest_time_up_evevt_handler()
        {
            try
            {
                bool test_completed = fg_battery_dynamic_test_reach_cycle_count();
                if (test_completed)
                    return;

                // check the repetitions and set the event code
                fg_battery_dynamic_test_set_voltage_current_for_charging();

                // turn on the load for next battery charing state
                bool ret = GlobalVar.send_output_command(this._index, 0xFF00);
                // As in the other rest-end handler, switching on is retried once after 50 ms, and
                // a second failure is only logged.
                if (!ret)
                {
                    Thread.Sleep(50);
                    ret = GlobalVar.send_output_command(this._index, 0xFF00);
                    if (!ret)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_discharging_rest_time_up_evevt_handler() OUTPUT_ON error!");
                    }
                }


                Thread.Sleep(100);
                this.device_read_status_actual();


                // reset the timer to count the dynamic test time
                this.stopWatch_battery_dynamic_test.Reset();
                this.stopWatch_battery_dynamic_test.Start();

                this.fg_bat_dynamic_test_state = 0;
                this.fg_bat_dynamic_test_event = 11;
                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_discharging_rest_time_up_evevt_handler() exception!");
            }
        }

        private void fg_battery_dynamic_test_discharging_rest_timer_tick_event_handler()
        {
            fg_battery_dynamic_test_rest_time2_checking();
        }


        /// <summary>
        /// Enters state 0 and writes the charging setpoints; it does not switch the output on.
        /// Start does not reset the stopwatch. After a pause the phase timer continues from where
        /// it stopped, and after a stop it begins at zero because the stop handler reset it.
        /// </summary>
        private void fg_battery_dynamic_test_start_charging()
        {
            try
            {
                this.fg_bat_dynamic_test_state = 0;
                this.fg_bat_dynamic_test_event = 11;
                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;
                this.stopWatch_battery_dynamic_test.Start();

                this.fg_battery_dynamic_test_set_voltage_current_for_charging();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_start_charging() exception!");
            }

        }

        /// <summary>
        /// Enters state 2 and writes the discharge setpoints; the stopwatch handling is the same as
        /// in the charging start.
        /// </summary>
        private void fg_battery_dynamic_test_start_discharging()
        {
            try
            {
                this.fg_bat_dynamic_test_state = 2;
                this.fg_bat_dynamic_test_event = 11;
                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;
                this.stopWatch_battery_dynamic_test.Start();

                this.fg_battery_dynamic_test_set_voltage_current_for_discharging();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_start_discharging() exception!");
            }
        }

        /// <summary>
        /// Restores the state saved before the pause, sets event 11 and resumes the stopwatch.
        /// Charging (0) and discharging (2) get their setpoints written again through the start
        /// methods, whose extra Start call does nothing on a running stopwatch. A rest state (1 or
        /// 3) only continues timing.
        /// </summary>
        private void fg_battery_dynamic_test_resume_from_pause()
        {

            try
            {
                this.fg_bat_dynamic_test_state = this.fg_bat_dynamic_test_state_before_pause;
                this.fg_bat_dynamic_test_event = 11;
                this.battery_dynamic_test_status.dynamic_test_state = this.fg_bat_dynamic_test_state;
                this.stopWatch_battery_dynamic_test.Start();
                if (this.fg_bat_dynamic_test_state == 0)
                    this.fg_battery_dynamic_test_start_charging();
                else if (2 == this.fg_bat_dynamic_test_state)
                    this.fg_battery_dynamic_test_start_discharging();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_resume_from_pause() exception!");
            }
        }

        /// <summary>
        /// Handles a start request. From state 6 a new run begins with charging or discharging,
        /// according to start_with_charge. From state 5 the paused test resumes. Any other state,
        /// including a running phase, is only logged and nothing changes.
        /// </summary>
        private void fg_battery_dynamic_test_start_evevt_handler()
        {
            try
            {
                if (6 == this.fg_bat_dynamic_test_state)
                {
                    if (this.fg_bat_dynamic_test_struct.start_with_charge)
                        this.fg_battery_dynamic_test_start_charging();
                    else
                        this.fg_battery_dynamic_test_start_discharging();
                }
                else if (5 == this.fg_bat_dynamic_test_state)
                {
                    this.fg_battery_dynamic_test_resume_from_pause();
                }
                else
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_start_evevt_handler() state error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_dynamic_test_start_evevt_handler() exception!");
            }
        }





    }
}
