namespace Easy_Power
{
    using System;

    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Writes the values held in calib_data_ps2k_struct to the device and returns true only if
        /// every write it attempts succeeds. Class IDs 24 and 16 get the block at 710..744, and
        /// class 24 also gets the block at 1710..1744. Any other class ID writes nothing and still
        /// returns true. The writes stop at the first failure, so values sent before it stay on the
        /// device and the values after it are never sent.
        /// </summary>
        public bool write_calibration_data_to_device_ps2000()
        {
            try
            {
                bool success = true;
                // Each block holds 18 values. Addresses step by 2 and alternate between int32
                // writes (710, 714, ...) and uint32 writes (712, 716, ...). The count comes from
                // (744 - 710) / 2 + 1 = 18.
                if (24 == this._ClassID || 16 == this._ClassID)
                {
                    // Every struct field carries the same number as the address it is written to,
                    // so a new value needs both a field and a call here, kept in address order.
                    success = this.write_one_calib_data_int32(710, this.calib_data_ps2k_struct.addr_710);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(712, this.calib_data_ps2k_struct.addr_712);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(714, this.calib_data_ps2k_struct.addr_714);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(716, this.calib_data_ps2k_struct.addr_716);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(718, this.calib_data_ps2k_struct.addr_718);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(720, this.calib_data_ps2k_struct.addr_720);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(722, this.calib_data_ps2k_struct.addr_722);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(724, this.calib_data_ps2k_struct.addr_724);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(726, this.calib_data_ps2k_struct.addr_726);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(728, this.calib_data_ps2k_struct.addr_728);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(730, this.calib_data_ps2k_struct.addr_730);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(732, this.calib_data_ps2k_struct.addr_732);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(734, this.calib_data_ps2k_struct.addr_734);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(736, this.calib_data_ps2k_struct.addr_736);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(738, this.calib_data_ps2k_struct.addr_738);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(740, this.calib_data_ps2k_struct.addr_740);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(742, this.calib_data_ps2k_struct.addr_742);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(744, this.calib_data_ps2k_struct.addr_744);
                    if (!success)
                    {
                        return false;
                    }
                }
                // Only class 24 takes this second block. Its addresses are the first block's plus
                // 1000, with the same int32/uint32 alternation, giving another 18 values.
                if (24 == this._ClassID)
                {
                    success = this.write_one_calib_data_int32(1710, this.calib_data_ps2k_struct.addr_1710);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1712, this.calib_data_ps2k_struct.addr_1712);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(1714, this.calib_data_ps2k_struct.addr_1714);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1716, this.calib_data_ps2k_struct.addr_1716);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(1718, this.calib_data_ps2k_struct.addr_1718);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1720, this.calib_data_ps2k_struct.addr_1720);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(1722, this.calib_data_ps2k_struct.addr_1722);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1724, this.calib_data_ps2k_struct.addr_1724);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(1726, this.calib_data_ps2k_struct.addr_1726);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1728, this.calib_data_ps2k_struct.addr_1728);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(1730, this.calib_data_ps2k_struct.addr_1730);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1732, this.calib_data_ps2k_struct.addr_1732);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(1734, this.calib_data_ps2k_struct.addr_1734);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1736, this.calib_data_ps2k_struct.addr_1736);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(1738, this.calib_data_ps2k_struct.addr_1738);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1740, this.calib_data_ps2k_struct.addr_1740);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_int32(1742, this.calib_data_ps2k_struct.addr_1742);
                    if (!success)
                    {
                        return false;
                    }
                    success = this.write_one_calib_data_uint32(1744, this.calib_data_ps2k_struct.addr_1744);
                    if (!success)
                    {
                        return false;
                    }
                }
                // Reached either when the class ID selects no block or when every write returned
                // true.
                return true;
            }
            catch
            {
                // An exception from any write ends the whole sequence and is reported the same way
                // as a failed write.
                System.Diagnostics.Debug.WriteLine("### Device ### write_calibration_data_to_device_ps2000() exception!");
                return false;
            }
        }

        //fg_init_seqlog_setup_struct()
        //Initial value of FG's sequence/log program setup data
        public void fg_init_seqlog_setup_struct()
        {
            // Puts every sequence and log setting back to fixed defaults. There is no guard flag,
            // so each call overwrites whatever the user set. The defaults are no sequence file,
            // one repeat, no endless loop, result checking and stop-on-error on, and command index
            // and command count at zero.
            device_seqlog_struct.seq_file_name = "";
            device_seqlog_struct.seq_repeat = false;
            device_seqlog_struct.seq_endless_loop = false;
            device_seqlog_struct.seq_file_with_R = false;
            device_seqlog_struct.seq_file_check_result = true;
            device_seqlog_struct.seq_stop_on_error = true;
            device_seqlog_struct.seq_cmd_error = false;
            device_seqlog_struct.seq_repeat_number = 1;
            device_seqlog_struct.seq_current_cmd_index = 0;
            device_seqlog_struct.seq_file_total_cmd_count = 0;

            // Log defaults: overwrite the file, write one file for all runs, stop on error, use an
            // interval of 500 and time-stamp format 0. Logging is tied neither to the sequence nor
            // to the function generator starting or stopping.
            device_seqlog_struct.log_file_name = "";
            device_seqlog_struct.log_folder_name = "";
            device_seqlog_struct.log_file_overwrite = true;
            device_seqlog_struct.log_start_with_seq = false;
            device_seqlog_struct.log_stop_with_seq = false;
            device_seqlog_struct.log_stop_on_error = true;
            device_seqlog_struct.log_one_file_for_all = true;
            device_seqlog_struct.log_interval = 500;
            device_seqlog_struct.ini_file_name = "";
            device_seqlog_struct.log_start_with_fg = false;
            device_seqlog_struct.log_stop_with_fg = false;
            device_seqlog_struct.log_time_stamp_format = 0;

            // The automatic/manual sequence state is cleared as well: seq_is_running becomes false
            // and the command index and repeat counter return to 0, even if a call comes in
            // mid-run.
            fg_auto_manual_seqlog_struct.seq_is_running = false;
            fg_auto_manual_seqlog_struct.seq_current_cmd_index = 0;
            fg_auto_manual_seqlog_struct.seq_current_repeat_number = 0;
        }

        //fg_init_sequence_setup_struct()
        //Initial value for FG sequence setup parameters
        public void fg_init_sequence_setup_struct()
        {
            // Builds default setups for every sequence type, plus the EN50530, battery, MPPT,
            // Sandia and SAS settings and the automotive table. Most step times are copied from
            // fg_minimum_time_ms, so that field must already hold the intended minimum when the
            // first call arrives. The target arrays must already exist with at least as many slots
            // as each loop count; a shorter array throws, and the exception is only written to the
            // debug output.
            try
            {
                // The flag means only the first call does the work. It is set before any setup
                // runs, so if an exception stops this call part way, later calls still return at
                // once and the remaining fields keep whatever values they had.
                if (device_fg_setup_struct_init_done)
                    return;
                device_fg_setup_struct_init_done = true;

                //Initial sin sequence setup struct
                SinSeqSetupStruct_U.time = fg_minimum_time_ms;
                SinSeqSetupStruct_I.time = fg_minimum_time_ms;
                SinSeqSetupStruct_U.startFrequency = (float)1.0;
                SinSeqSetupStruct_I.startFrequency = (float)1.0;
                //================
                SinSeqSetupStruct_temp = SinSeqSetupStruct_U;
                SinSeqSetupStruct_temp.mode_u = true;

                //Initial Triangle sequence struct
                for (int i = 0; i < 2; i++)
                {
                    // Each of the 2 triangle points gets a fresh parameter object for U and for I,
                    // with its step time set to the current minimum. The rectangle (2), trapezoid
                    // (4) and ramp (3) loops below follow the same pattern.
                    TriangleSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    TriangleSeqSetupStruct_U[i].time = fg_minimum_time_ms;
                    TriangleSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    TriangleSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                // The working set is taken from the U points and its first point is marked as U
                // mode. The rectangle, trapezoid, ramp and arbitrary blocks below do the same.
                TriangleSeqSetupStruct_temp = TriangleSeqSetupStruct_U;
                TriangleSeqSetupStruct_temp[0].mode_u = true;

                //Initial Rectangle sequence struct
                for (int i = 0; i < 2; i++)
                {
                    RectangleSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    RectangleSeqSetupStruct_U[i].time = fg_minimum_time_ms;
                    RectangleSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    RectangleSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                RectangleSeqSetupStruct_temp = RectangleSeqSetupStruct_U;
                RectangleSeqSetupStruct_temp[0].mode_u = true;

                //Initial Trapezoid sequence struct
                for (int i = 0; i < 4; i++)
                {
                    TrapezoidSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    TrapezoidSeqSetupStruct_U[i].time = fg_minimum_time_ms;
                    TrapezoidSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    TrapezoidSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                TrapezoidSeqSetupStruct_temp = TrapezoidSeqSetupStruct_U;
                TrapezoidSeqSetupStruct_temp[0].mode_u = true;

                //Initial Ramp sequence struct
                for (int i = 0; i < 3; i++)
                {
                    RampSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    RampSeqSetupStruct_U[i].time = fg_minimum_time_ms;
                    RampSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    RampSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                    // The third ramp point (index 2) is the hold after the ramp. Its 36000000 ms
                    // equals 36000 s, or 10 hours, instead of the minimum time.
                    if (2 == i)
                    {
                        RampSeqSetupStruct_U[i].time = (float)36000000.0;   //Point 3, idel time, default 36000 sec
                        RampSeqSetupStruct_I[i].time = (float)36000000.0;
                    }
                }
                RampSeqSetupStruct_temp = RampSeqSetupStruct_U;
                RampSeqSetupStruct_temp[0].mode_u = true;

                //Initial Din sequence struct
                for (int i = 0; i < 6; i++)
                    DinSeqSetupStruct_U[i] = new FGArbitraryParameters();
                DinSeqSetupStruct_U[0].startOffset = (float)12.0;   //VMPP*1, STC
                DinSeqSetupStruct_U[0].endOffset = (float)4.5;      //VMPP*0.5, STC
                DinSeqSetupStruct_U[0].time = (float)5.0;
                DinSeqSetupStruct_U[1].startOffset = (float)4.5;    //VMPP*0.5, STC
                DinSeqSetupStruct_U[1].endOffset = (float)4.5;      //VMPP*0.5, STC
                DinSeqSetupStruct_U[1].time = (float)15.0;
                DinSeqSetupStruct_U[2].startOffset = (float)4.5;    //VMPP*0.5, STC
                DinSeqSetupStruct_U[2].endOffset = (float)6.0;      //VMPP*0.5, NOCT
                DinSeqSetupStruct_U[2].time = (float)5.0;
                DinSeqSetupStruct_U[3].startOffset = (float)6.0;    //VMPP*0.5, NOCT
                DinSeqSetupStruct_U[3].endOffset = (float)6.0;      //VMPP*0.5, NOCT
                DinSeqSetupStruct_U[3].time = (float)125.0;
                DinSeqSetupStruct_U[4].startOffset = (float)6.0;    //VMPP*0.5, NOCT
                DinSeqSetupStruct_U[4].endOffset = (float)12.0;     //VMPP*1, NOCT
                DinSeqSetupStruct_U[4].time = (float)10.0;
                DinSeqSetupStruct_U[5].startOffset = (float)12.0;   //VMPP*1, NOCT
                DinSeqSetupStruct_U[5].endOffset = (float)12.0;     //VMPP*1, NOCT
                DinSeqSetupStruct_U[5].time = (float)0.1;
                //================
                DinSeqSetupStruct_U[0].sequence_number = 1;
                DinSeqSetupStruct_U[0].end_time = (float)0.1;
                DinSeqSetupStruct_temp = DinSeqSetupStruct_U;

                //Initial Arbitrary sequence struct
                for (int i = 0; i < 99; i++)
                {
                    // Creates 99 arbitrary points for U and for I, each at the minimum time.
                    ArbSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    ArbSeqSetupStruct_U[i].time = fg_minimum_time_ms;
                    ArbSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    ArbSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                // Only the first point carries the run range. Sequence 1 running from sequence 1
                // to sequence 1 means a single point, for both U and I.
                ArbSeqSetupStruct_U[0].sequence_number = 1;
                ArbSeqSetupStruct_U[0].start_sequence_num = 1;
                ArbSeqSetupStruct_U[0].end_sequence_num = 1;
                ArbSeqSetupStruct_I[0].sequence_number = 1;
                ArbSeqSetupStruct_I[0].start_sequence_num = 1;
                ArbSeqSetupStruct_I[0].end_sequence_num = 1;
                ArbSeqSetupStruct_temp = ArbSeqSetupStruct_U;
                ArbSeqSetupStruct_temp[0].mode_u = true;

                //Initial FG Sequence struct
                for (int i = 0; i < 100; i++)
                {
                    // Creates 100 sequence entries, each with time 1.0. This is a fixed value and
                    // does not use the minimum time.
                    SequenceSeqSetupStruct[i] = new FGSequenceParameters();
                    SequenceSeqSetupStruct[i].time = (float)1.0;
                }
                // Entry 0 holds the run settings: sequence 1, a range of 1 to 100 covering all 100
                // entries, and cycles 0.
                SequenceSeqSetupStruct[0].sequence_number = 1;
                SequenceSeqSetupStruct[0].cycles = 0;
                SequenceSeqSetupStruct[0].start_sequence_num = 1;
                SequenceSeqSetupStruct[0].end_sequence_num = 100;


                //Initial EN50530 Simulation PV setup struct
                for (int i = 0; i < 100000; i++)
                {
                    // Three arrays of 100000 simulation-day rows each are filled, so this loop
                    // creates 300000 objects. Every row gets time 500.0, matching the 500 ms day
                    // times set below.
                    array_fg_din_en_50530_simulation_day_ui[i] = new FgSimulationDayUi();
                    array_fg_din_en_50530_simulation_day_ui[i].time = (float)500.0;
                    array_fg_din_en_50530_simulation_day_et[i] = new FgSimulationDayEt();
                    array_fg_din_en_50530_simulation_day_et[i].time = (float)500.0;
                    array_fg_din_en_50530_simulation_day_up[i] = new FgSimulationDayUp();
                    array_fg_din_en_50530_simulation_day_up[i].time = (float)500.0;
                }
                // EN50530 model constants and mode selections. The same ffu, ffi, cu, cr, cg,
                // alpha and beta values appear below again as the SAS static and dynamic defaults.
                fg_en50530_record_result_struct.efficiency_running = false;
                fg_en50530_struct.ffu = 0.8f;
                fg_en50530_struct.ffi = 0.9f;
                fg_en50530_struct.cu = 0.08593f;
                fg_en50530_struct.cr = 0.0001088f;
                fg_en50530_struct.cg = 0.002514f;
                fg_en50530_struct.alpha = 0.0004f;
                fg_en50530_struct.beta = -0.004f;
                fg_en50530_struct.technology = 1;   //1: C-Si,  2: mc-Si,  3: CdTe,  4: a-Si 5: CIS
                fg_en50530_struct.input_mode = 0;   //0: U_mode,  1: I_mode,  2: P_mode
                fg_en50530_struct.simulation_mode = 1;   //1: STC,  2: NOCT_DEFAULT, 3: NOCT_MAN
                fg_en50530_struct.simulation_day_ui_time = (float)500.0;  //ms
                fg_en50530_struct.simulation_day_et_time = (float)500.0;  //ms
                fg_en50530_struct.simulation_day_up_time = (float)500.0;  //ms
                // The starting simulation point is irradiance 1000 and temperature 25, with the up
                // percentage at 100 and interpolation off.
                fg_en50530_struct.simulation_e = (float)1000.0;
                fg_en50530_struct.simulation_t = (float)25.0;
                fg_en50530_struct.enable_interpolation = false;
                fg_en50530_struct.simulation_e = (float)1000.0;
                fg_en50530_struct.simulation_t = (float)25.0;
                fg_en50530_struct.simulation_up_percent = 100;

                // Each simulation-day table (UI, ET, UP) starts at cycle 1, index 1 and upload
                // size 1, with 500 per row. The *_time_unit_sec flags below stay false.
                fg_en50530_struct.simulation_day_ui_cycle = 1;
                fg_en50530_struct.simulation_day_ui_index = 1;
                fg_en50530_struct.simulation_day_ui_upload_size = 1;
                fg_en50530_struct.simulation_day_ui_time = (float)500.0;  //ms
                fg_en50530_struct.simulation_day_et_cycle = 1;
                fg_en50530_struct.simulation_day_et_index = 1;
                fg_en50530_struct.simulation_day_et_upload_size = 1;
                fg_en50530_struct.simulation_day_et_time = (float)500.0;  //ms
                fg_en50530_struct.simulation_day_up_cycle = 1;
                fg_en50530_struct.simulation_day_up_index = 1;
                fg_en50530_struct.simulation_day_up_upload_size = 1;
                fg_en50530_struct.simulation_day_up_time = (float)500.0;  //ms
                //================
                fg_en50530_struct.start_stop_efficiency_by_user = false;

                fg_en50530_struct.simulation_day_ui_time_unit_sec = false;
                fg_en50530_struct.simulation_day_et_time_unit_sec = false;
                fg_en50530_struct.simulation_day_up_time_unit_sec = false;

                //Initial PV Table setup, Irradiance
                PvTableSeqSetupStruct.irradiance = 100;

                //Initial Battery Discharge setup struct
                fg_bat_static_discharge_struct.power_limit = _NominalPower;
                fg_bat_dynamic_discharge_struct.power_limit = _NominalPower;

                //Initial battery test stopwatches, setup and status
                stopWatch_battery_test = new System.Diagnostics.Stopwatch();
                stopWatch_battery_dynamic_test = new System.Diagnostics.Stopwatch();
                battery_static_discharge_status.running_status = (int)RunningStatusType.STATUS_IDLE;
                battery_dynamic_discharge_status.running_status = (int)RunningStatusType.STATUS_IDLE;
                battery_static_charge_status.running_status = (int)RunningStatusType.STATUS_IDLE;
                battery_dynamic_test_status.running_status = (int)RunningStatusType.STATUS_IDLE;

                // Battery defaults: both dynamic discharge times are 1.0, all four battery tests
                // get capacity 99999.0 and log interval 500, and the dynamic test runs one cycle.
                fg_bat_dynamic_discharge_struct.time1 = (float)1.0;
                fg_bat_dynamic_discharge_struct.time2 = (float)1.0;
                fg_bat_static_discharge_struct.power_limit = _NominalPower;
                fg_bat_static_discharge_struct.capacity = (float)99999.0;
                fg_bat_static_discharge_struct.log_interval = 500;
                fg_bat_dynamic_discharge_struct.power_limit = _NominalPower;
                fg_bat_dynamic_discharge_struct.capacity = (float)99999.0;
                fg_bat_dynamic_discharge_struct.log_interval = 500;
                fg_bat_static_charge_struct.capacity = (float)99999.0;
                fg_bat_static_charge_struct.log_interval = 500;
                fg_bat_dynamic_test_struct.capacity = (float)99999.0;
                fg_bat_dynamic_test_struct.log_interval = 500;
                fg_bat_dynamic_test_struct.cycles = 1;

               
                //Initial MPPT setup struct
                fg_mppt1_struct.interval = (float)5.0;
                fg_mppt2_struct.interval = (float)5.0;
                fg_mppt3_struct.interval = (float)5.0;
                fg_mppt4_struct.interval = (float)5.0;
                fg_mppt4_struct.start = 1;
                fg_mppt4_struct.end = 100;
                fg_mppt4_struct.sequence_num = 1;


                //Initial Sandia Advanced Method parameters
                fg_sandia_struct.use_ff = false;
                fg_sandia_struct.enable_advanced = false;
                fg_sandia_struct.ff = 0.78f;
                fg_sandia_struct.beta = -0.38f;
                fg_sandia_struct.irradiance_ref = (float)1000.0; //in W/m2
                fg_sandia_struct.irradiance = (float)1000.0; //in W/m2
                fg_sandia_struct.temperature_ref = (float)25.0;
                fg_sandia_struct.temperature = (float)25.0;


                //Initial Static and Dynamic settings for SAS
                fg_sas_struct.user_select_static = true;
                fg_sas_struct.pv_tech_static = 1;
                fg_sas_struct.settle_time_static = 300;
                fg_sas_struct.test_time_static = 600;
                fg_sas_struct.ffu_static = 0.8f;
                fg_sas_struct.ffi_static = 0.9f;
                fg_sas_struct.cu_static = 0.08593f;
                fg_sas_struct.cr_static = 0.0001088f;
                fg_sas_struct.cg_static = 0.002514f;
                fg_sas_struct.alpha_static = 0.0004f;
                fg_sas_struct.beta_static = -0.004f;

                fg_sas_struct.pv_tech_dynamic = 1;
                fg_sas_struct.settle_time_dynamic = 300;
                fg_sas_struct.ffu_dynamic = 0.8f;
                fg_sas_struct.ffi_dynamic = 0.9f;
                fg_sas_struct.cu_dynamic = 0.08593f;
                fg_sas_struct.cr_dynamic = 0.0001088f;
                fg_sas_struct.cg_dynamic = 0.002514f;
                fg_sas_struct.alpha_dynamic = 0.0004f;
                fg_sas_struct.beta_dynamic = -0.004f;

                // SAS options: no dynamic setting file, raw data saved, no stop on error, separate
                // static and dynamic settings, and the static run set to neither UI mode nor power
                // mode.
                fg_sas_struct.setting_file_name_dynamic = "";
                fg_sas_struct.stop_test_by_error = false;
                fg_sas_struct.save_raw_data = true;
                fg_sas_struct.same_setting = false;

                fg_sas_struct.run_static_in_ui_mode = false;
                fg_sas_struct.run_static_in_power_mode = false;


                //Initial automotive setup struct
                for (int i = 0; i < 4000; i++)
                {
                    // Creates 4000 automotive points at the minimum time. Only element 0 carries
                    // the run settings set below.
                    AutoSetupStruct_U[i] = new FGArbitraryParameters();
                    AutoSetupStruct_U[i].time = fg_minimum_time_ms;
                }
                AutoSetupStruct_U[0].mode_u = true;
                AutoSetupStruct_U[0].sequence_number = 1;
                AutoSetupStruct_U[0].start_sequence_num = 1;
                AutoSetupStruct_U[0].end_sequence_num = 1;
                AutoSetupStruct_U[0].auto_mode = 0;
                AutoSetupStruct_U[0].auto_test = 0;
                AutoSetupStruct_U[0].auto_v_range = 0;
                // auto_seq_type is stored as the sum 3 + 2 + 1, which is 6.
                AutoSetupStruct_U[0].auto_seq_type = 3+2+1;
            }
            catch
            {
                // Only a debug line is written; the caller gets no sign that the defaults are
                // incomplete.
                System.Diagnostics.Debug.WriteLine("### Device ### fg_init_sequence_setup_struct() exception!");
            }
        }

        //fg_reset_sequence_setup_automotive()
        //Reset AutoSetupStruct_U[] to default
        public void fg_reset_sequence_setup_automotive()
        {
            // Rebuilds all 4000 automotive points with the current fg_minimum_time_ms, so a
            // minimum changed after init applies here. Element 0 gets cycles 0 and the
            // single-point range 1..1. Unlike the init, element 0's mode_u and auto_* fields are
            // left as a fresh FGArbitraryParameters gives them. There is no guard flag, so every
            // call discards the user's automotive table.
            try
            {
                //Reset AutoSetupStruct_U
                for (int i = 0; i < 4000; i++)
                {
                    AutoSetupStruct_U[i] = new FGArbitraryParameters();
                    AutoSetupStruct_U[i].time = fg_minimum_time_ms;
                }
               

                AutoSetupStruct_U[0].cycles = 0;
                AutoSetupStruct_U[0].sequence_number = 1;
                AutoSetupStruct_U[0].start_sequence_num = 1;
                AutoSetupStruct_U[0].end_sequence_num = 1;
               
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_reset_sequence_setup_automotive() exception!");
            }
        }

        //fg_reset_sequence_setup_arbitrary()
        //Reset ArbSeqSetupStruct_U[] to default
        public void fg_reset_sequence_setup_arbitrary()
        {
            try
            {
                //Reset ArbSeqSetupStruct_U and ArbSeqSetupStruct_I
                for (int i = 0; i < 99; i++)
                {
                    ArbSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    ArbSeqSetupStruct_U[i].time = fg_minimum_time_ms;
                    ArbSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    ArbSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                ArbSeqSetupStruct_U[0].cycles = 0;
                ArbSeqSetupStruct_U[0].sequence_number = 1;
                ArbSeqSetupStruct_U[0].start_sequence_num = 1;
                ArbSeqSetupStruct_U[0].end_sequence_num = 1;
                ArbSeqSetupStruct_I[0].cycles = 0;
                ArbSeqSetupStruct_I[0].sequence_number = 1;
                ArbSeqSetupStruct_I[0].start_sequence_num = 1;
                ArbSeqSetupStruct_I[0].end_sequence_num = 1;
                // As in the init, the working set is taken from the rebuilt U points and its first
                // point is marked as U mode.
                ArbSeqSetupStruct_temp = ArbSeqSetupStruct_U;
                ArbSeqSetupStruct_temp[0].mode_u = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_reset_sequence_setup_arbitrary() exception!");
            }
        }

        //fg_set_minimum_sequence_time()
        //Update the minimum sequence time to software's structure
        public void fg_set_minimum_sequence_time(float minimum_time_ms)
        {
            // Stores the new minimum and writes it into the working copies of the 2 triangle, 2
            // rectangle and 4 trapezoid points, the first two ramp points, and the DIN end time.
            // The third ramp point keeps its long hold time. The arbitrary, sequence and
            // automotive sets are not touched here; they take the value only when init or a reset
            // rebuilds them. The _temp sets must already be filled, as
            // fg_init_sequence_setup_struct does, otherwise the exception is logged after
            // fg_minimum_time_ms has already changed.
            try
            {
                fg_minimum_time_ms = minimum_time_ms;
                TriangleSeqSetupStruct_temp[0].time = fg_minimum_time_ms;
                TriangleSeqSetupStruct_temp[1].time = fg_minimum_time_ms;
                RectangleSeqSetupStruct_temp[0].time = fg_minimum_time_ms;
                RectangleSeqSetupStruct_temp[1].time = fg_minimum_time_ms;
                TrapezoidSeqSetupStruct_temp[0].time = fg_minimum_time_ms;
                TrapezoidSeqSetupStruct_temp[1].time = fg_minimum_time_ms;
                TrapezoidSeqSetupStruct_temp[2].time = fg_minimum_time_ms;
                TrapezoidSeqSetupStruct_temp[3].time = fg_minimum_time_ms;
                DinSeqSetupStruct_temp[0].end_time = fg_minimum_time_ms;
                RampSeqSetupStruct_temp[0].time = fg_minimum_time_ms;
                RampSeqSetupStruct_temp[1].time = fg_minimum_time_ms;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_set_minimum_sequence_time() exception!");
            }
        }


        //Set the XY mode of the device (PSB negative and 10k devices only)
        private void fg_set_op_mode_xy_psb(GlobalVar.XyMode mode)
        {
            // Sets the XY mode register (856) only when a change is needed. Demo mode does
            // nothing, the current value is read first and an equal value ends the call, UIR
            // operation blocks the change, and only psb_negative or device_10k devices get the
            // write. A failed write is only logged, and the caller gets no result.
            try
            {
                ushort MODBUS_REG_FG_EDEV_XY_MODE = 856;
                ushort iValue = (ushort)mode;

                if (GlobalVar.boolDemoMode)
                    return;

                // Every bus access in these mode methods is preceded by a 20 ms pause.
                System.Threading.Thread.Sleep(20);
                // The register is read as an int and compared with the enum's integer value. The
                // read happens before the UIR and device-type checks, so it runs even when no
                // write can follow.
                int data = GlobalVar.read_holding_reg_uint16("00 03 03 58 00 01 04 4C", _index);          // MB_FG_SET_XY_OP
                if (data == (int)mode) 																				// Don't need to do anything when there is nothing to do	
                    return;

                if (_Operation_Mode)// XY-Mode won't change while UIR-Operation is enabled
                    return;

                if (device_support_struct.psb_negative || device_support_struct.device_10k)
                {
                    System.Threading.Thread.Sleep(20);
                    // The enum value is sent unchanged as the 16-bit register value.
                    bool ret = GlobalVar.write_single_register(_index, iValue, MODBUS_REG_FG_EDEV_XY_MODE);
                    if (!ret) System.Diagnostics.Debug.WriteLine("### Device ### fg_set_op_mode_xy_psb() CMD reply error! Mode = {0}", (int)mode);
                }

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_set_op_mode_xy_psb() exception!");
            }
        }

        /// <summary>
        /// Turns one function-generator mode coil on or off. Nothing is sent in demo mode, without
        /// full FG support, or while UIR operation (_Operation_Mode) is on. These early returns are
        /// silent, so a caller cannot tell a skipped call from one that was sent.
        /// </summary>
        private void fg_set_op_mode(GlobalVar.FgMode mode, bool enable)
        {
            try
            {
                ushort address, on_off;
                if (GlobalVar.boolDemoMode)
                    return;
                if (!device_support_struct.fg_full)
                    return;

                //Check UIR operation mode
                if (_Operation_Mode)
                {
                    return;
                }

                bool ret;
                // Each mode has its own coil: ARB_U 851, ARB_I 852, TABLE_UI 854, TABLE_IU 855,
                // TABLE_PV 426. A mode that lacks a needed support flag returns without writing.
                switch (mode)
                {
                    case GlobalVar.FgMode.ARB_U:
                        address = 851;
                        break;
                    case GlobalVar.FgMode.ARB_I:
                        address = 852;
                        break;
                    case GlobalVar.FgMode.TABLE_UI:
                        if (!device_support_struct.fg_xy_table)
                            return;
                        // The UI and IU table coils are skipped on psb_negative and 10k devices.
                        // On those devices, fg_set_all_mode_off and
                        // fg_set_one_mode_and_disable_the_others set the XY mode through
                        // fg_set_op_mode_xy_psb.
                        if (device_support_struct.psb_negative || device_support_struct.device_10k)
                            return;
                        address = 854;
                        break;
                    case GlobalVar.FgMode.TABLE_IU:
                        if (!device_support_struct.fg_xy_table)                   
                            return;
                        if (device_support_struct.psb_negative || device_support_struct.device_10k)
                            return;
                        address = 855;
                        break;
                    case GlobalVar.FgMode.TABLE_PV:
                        if (!device_support_struct.fg_pv)
                            return;
                        if (!device_support_struct.fg_xy_table)
                            return;
                        address = 426;
                        // Only switching PV off needs this extra step. A raw request is sent
                        // first, and the PV coil is cleared only if byte 3 of the reply is 0xFF;
                        // any other value leaves the coil as it is. A null or too-short reply
                        // throws and is caught below.
                        if (enable == false)
                        {//Firmware PS 8000 FT 3.xx or higher, disable PV need BLEEDER setting 0
                            byte[] temp_buffer = null;
                            byte[] acrualdata_ret = null;
                            bool flag = false;
                            System.Threading.Thread.Sleep(20);
                            temp_buffer = GlobalVar.ArabicNumStrToHexValue("00 01 01 AA 00 01 DD C7");
                            acrualdata_ret = sendMOBUSCommand(temp_buffer);
                            if (acrualdata_ret[3] == (byte)0xFF)
                                flag = true;
                            else
                                flag = false;
                            if (flag == false)
                                return;
                        }
                        break;
                    default:
                        // Any other mode is logged and nothing is sent.
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_set_op_mode() mode error");
                        return;
                }

                // Following Modbus write single coil, 0xFF00 turns the coil on and 0x0000 turns it
                // off.
                if (enable)
                    on_off = 0xFF00;
                else
                    on_off = 0;

                System.Threading.Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, on_off, address);
                if (!ret) System.Diagnostics.Debug.WriteLine("### Device ### fg_set_op_mode() CMD reply error! ModbudAddress = {0}", address);

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_set_op_mode() exception!");
            }
        }
        /// <summary>
        /// Sends "off" for all five FG modes in turn. Each call applies its own guards, so on a
        /// device without a given mode that call sends nothing. While _Operation_Mode is true,
        /// every one of these calls returns early and no mode is cleared.
        /// </summary>
        private void fg_set_all_mode_off()
        {
            try
            {
                fg_set_op_mode(GlobalVar.FgMode.ARB_U, false);
                fg_set_op_mode(GlobalVar.FgMode.ARB_I, false);
                fg_set_op_mode(GlobalVar.FgMode.TABLE_UI, false);
                fg_set_op_mode(GlobalVar.FgMode.TABLE_IU, false);
                fg_set_op_mode(GlobalVar.FgMode.TABLE_PV, false);
                // psb_negative and 10k devices also get their XY mode set to DEACTIVATED, which is
                // written only if the register does not already hold that value.
                if (device_support_struct.psb_negative || device_support_struct.device_10k)
                    fg_set_op_mode_xy_psb(GlobalVar.XyMode.DEACTIVATED);

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_set_all_mode_off() exception!");
            }
        }
        /// <summary>
        /// Switches resistance (UIR) operation through coil 409 and keeps _Operation_Mode in step
        /// with it. Every call first sends a remote command with 0xFF00, whether or not the device
        /// supports resistance. _Operation_Mode changes only when the coil write succeeds; without
        /// resistance support or after a failed write it keeps its old value, and fg_set_op_mode
        /// keeps returning early while that value is true.
        /// </summary>
        private void fg_set_UIR_enable(bool enable)
        {
            ushort on_off = 0;
            if (GlobalVar.boolDemoMode)
                return;

            try
            {
                System.Threading.Thread.Sleep(20);
                // A failed remote command is only logged; the coil write below runs anyway.
                bool ret = GlobalVar.send_remote_command(_index, 0xFF00);
                if (!ret) System.Diagnostics.Debug.WriteLine("### Device ### fg_set_UIR_enable() reply error!");

                if (device_support_struct.resistance)
                {
                    if (enable) on_off = 0xFF00;
                    else on_off = 0;
                    System.Threading.Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, on_off, 409);
                    if (!ret) System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_send_UIP_UIR() CMD reply error!");
                    else
                    {
                        if (enable) _Operation_Mode = true;
                        else _Operation_Mode = false;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_set_UIR_enable() exception!");
            }
        }

        ///<summary>Enable one mode and disable all other modes.</summary>
        private void fg_set_one_mode_and_disable_the_others(GlobalVar.FgMode mode)
        {
            // The order matters: UIR is turned off, then every mode is cleared, then the chosen
            // mode is turned on, so after a successful run at most one FG mode coil is set. If
            // leaving UIR fails, _Operation_Mode stays true and all later writes here are skipped
            // silently.
            try
            {
                if (_Operation_Mode) fg_set_UIR_enable(false); //fg_set_op_mode() will not work in UIR mode, so turn it off first
                fg_set_all_mode_off();  //Make sure other mode will be disabled
                switch (mode)
                {
                    case GlobalVar.FgMode.ARB_U:
                        fg_set_op_mode(GlobalVar.FgMode.ARB_U, true);
                        break;
                    case GlobalVar.FgMode.ARB_I:
                        fg_set_op_mode(GlobalVar.FgMode.ARB_I, true);
                        break;
                    case GlobalVar.FgMode.TABLE_UI:
                        fg_set_op_mode(GlobalVar.FgMode.TABLE_UI, true);
                        break;
                    case GlobalVar.FgMode.TABLE_IU:
                        fg_set_op_mode(GlobalVar.FgMode.TABLE_IU, true);
                        break;
                    // For PV on psb_negative or 10k devices, the XY mode is set to IU_SOURCE after
                    // the PV coil. On 10k devices this happens only for class IDs 66 and 68; other
                    // 10k class IDs keep the XY mode that fg_set_all_mode_off left.
                    case GlobalVar.FgMode.TABLE_PV:
                        fg_set_op_mode(GlobalVar.FgMode.TABLE_PV, true);
                        if (device_support_struct.device_10k)
                        {
                            if (66 == _ClassID) fg_set_op_mode_xy_psb(GlobalVar.XyMode.IU_SOURCE); // Set all psu_b10000 and psb_inverted to IU (doesn't matter what's selected in UI combobox)
                            if (68 == _ClassID) fg_set_op_mode_xy_psb(GlobalVar.XyMode.IU_SOURCE);
                        }
                        else if (device_support_struct.psb_negative)
                            fg_set_op_mode_xy_psb(GlobalVar.XyMode.IU_SOURCE);								  // Set all psb_negatives to IU (doesn't matter what's selected in UI combobox)
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_set_one_mode_and_disable_the_others() mode error!");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_set_one_mode_and_disable_the_others() exception!");
            }
        }

        ///<summary>Send the start, end, cycle num sequences</summary>
        private void fg_send_sequence_cycle_cmd(int start_seq_num, int end_seq_num, int cycle_num)
        {
            // Writes the end (register 860), the start (859) and the cycle count (861) of a
            // sequence run. Values are cast to ushort, so they must lie in 0..65535; in an
            // unchecked context anything outside wraps, for example -1 becomes 65535. Failures are
            // only logged, and the method gives no result.
            ushort iValue;
            bool ret = true;
            // error stays true unless the first end write fails. When it is false, the end write
            // is retried once, after the start write.
            bool error = true;
            try
            {
                iValue = (ushort)end_seq_num;
                ret = GlobalVar.write_single_register(_index, iValue, 860);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### End sequence cmd reply error!");
                    error = false;
                }

                iValue = (ushort)start_seq_num;
                ret = GlobalVar.write_single_register(_index, iValue, 859);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Start sequence cmd reply error!");
                }
                if (!error)
                {
                    iValue = (ushort)end_seq_num;
                    ret = GlobalVar.write_single_register(_index, iValue, 860);
                    if (!ret)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### End sequence cmd reply error again!");
                    }
                }
                // The cycle count is written whatever happened to the start and end writes.
                iValue = (ushort)cycle_num;
                ret = GlobalVar.write_single_register(_index, iValue, 861);
                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Cycle cmd reply error again!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_send_sequence_cycle_cmd() exception!");
            }
        }

        ///<summary>Fill transmit buffer with fg setup data</summary>
        private void fg_make_setup_data_buffer(float this_data, int current_index, byte[] buffer)
        {
            // Writes this_data as 4 bytes at buffer[current_index] through buffer[current_index +
            // 3], most significant byte first on a little-endian host: BitConverter returns host
            // order and the reverse flips it. For example, 1.0f comes out of BitConverter as 00 00
            // 80 3F and is stored as 3F 80 00 00.
            try
            {
                int temp_cycle;
                temp_cycle = 4;
                byte[] temp_buf;
                temp_buf = System.BitConverter.GetBytes(this_data);
                System.Array.Reverse(temp_buf);
                // Requires current_index + 4 <= buffer.Length. If it is larger, the bytes that fit
                // are written, the first out-of-range index throws, and the exception is only
                // logged, leaving a partly filled slot.
                for (int i = 0; i < temp_cycle; i++)
                {
                    buffer[i + current_index] = temp_buf[i];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_make_setup_data_buffer() exception!");
            }
        }
    }
}
