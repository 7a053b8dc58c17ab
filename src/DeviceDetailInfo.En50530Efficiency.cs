using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace Easy_Power
{   
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Reads the new PV records and updates energy and efficiency. test_complete marks the run
        /// after the test ends; that run also stops device recording, files the final result and
        /// appends one last per-second snapshot.
        /// </summary>
        private void device_en50530_efficiency_calculation(bool test_complete)
        {
            try
            {
                if ((int)Easy_Power.DeviceDetailInfo.Function_Type.TYPE_PVS == _fg_feature_type)
                {
                    if (test_complete)
                    {
                        // When a PVS run completes and both the static setting list index and the
                        // dynamic row list index are already past the end of their lists, there is
                        // no current setting to file a result under. The call then returns before
                        // it touches the device or the reading flag.
                        if ((en50530_sas_static_test_setting_list_index >= AllStaticTestSettingList.Count) && (en50530_sas_dynamic_test_row_number_list_index >= AllDynamicTestRowNumberList.Count))
                        {
                            System.Diagnostics.Debug.WriteLine("### Device ### -------> SAS ignores efficiency calculation, for test is already stpped.");
                            return;
                        }
                    }
                }

                // Set while records are being read, and cleared on each later return and in the
                // outer catch so it does not stay set after an error.
                _FgIsReadingRecords = true;
                bool find_reset_event = false;

                byte[] send_normal = null;
                byte[] rec_normal = null;
                byte[] rec_param = null;
                int index_returns = 0;                      //当前写入设备的record编号
                int index_read_back = 0;                    //存储设备发回的record编号

                bool fg_is_new = true;                      //0表示index未成功写入，1表示index已经成功写入
                bool reread_record_count = false;           //0表示此次读取数据成功，1表示此此次读取数据失败，且index检验已经失败两次，需要重新读取数据

                //PV记录值
                UInt16 u_ist_raw = 0;
                UInt16 i_ist_raw = 0;
                UInt16 p_ist_raw = 0;
                UInt16 u_mpp_raw = 0;
                UInt16 i_mpp_raw = 0;
                UInt16 p_mpp_raw = 0;
                
                //PV记录值(double)
                double u_ist_double = 0f;
                double i_ist_double = 0f;
                double p_ist_double = 0f;
                double u_mpp_double = 0f;
                double i_mpp_double = 0f;
                double p_mpp_double = 0f;

                ////PV记录值(float)
                float u_ist = 0f;
                float i_ist = 0f;
                float p_ist = 0f;
                float u_mpp = 0f;
                float i_mpp = 0f;
                float p_mpp = 0f;

                
                // Reads the device's total PV record count. A null reply, or a second reply byte
                // above 0x10, counts as an error; the command is sent once more after 20 ms, and
                // only a second failure ends the call.
                send_normal = GlobalVar.ArabicNumStrToHexValue("00 03 2E F4 00 02 8D 00");
                rec_normal = sendMOBUSCommand(send_normal);
                if ((null == rec_normal) || (rec_normal[1] > 0x10))
                {
                    Debug.WriteLine("### Device ### -------> GET_FG_PV_RECORD_COUNT reply error 1!");
                    Thread.Sleep(20);
                    rec_normal = sendMOBUSCommand(send_normal);
                    if ((null == rec_normal) || (rec_normal[1] > 0x10))
                    {
                        Debug.WriteLine("### Device ### -------> GET_FG_PV_RECORD_COUNT reply error 2!");
                        _FgIsReadingRecords = false;
                        return;
                    }
                }

                //数据正确
                byte[] rec_normal_array = new byte[4];
                // The 4-byte count starts at reply byte 3 and arrives most significant byte first,
                // so reversing it lets BitConverter read it on a little-endian host. Example:
                // bytes 00 00 01 2C become 2C 01 00 00, which reads as 300.
                for (int i = 0; i < 4; i++)
                {
                    rec_normal_array[i] = rec_normal[3 + i];
                }
                Array.Reverse(rec_normal_array);
                //可能会有效率未统计，记录已经重置为0，绝对效率时已经计算的效率值会丢失，用户尽快及时停止整个测试
                fg_en50530_record_result_struct.pv_record_count_of_device = (UInt32)BitConverter.ToInt32(rec_normal_array, 0);
                

                // Arrays are reference types, so the result struct now refers to the same array
                // that the read loop below fills, not to a copy of it.
                fg_en50530_record_result_struct.pv_record_data_array = en50530_sas_pv_record_data_array;
               

                //如果设备产生的数据条数为0，则直接返回
                if (0 == fg_en50530_record_result_struct.pv_record_count_of_device)
                {
                    Debug.WriteLine("### Device ### There is no pv record data in device!");
                    _FgIsReadingRecords = false;
                    return;
                }
               

                //如果SAS的测试已经完成，那么向设备发送关闭记录绘制，这样可保证计算测试时，PV记录数据不会增加
                if (test_complete)
                {
                    // Writing 0 to coil 12018 at the end of a test keeps the device from adding
                    // records while they are read and evaluated. A failed write is only logged,
                    // and reading goes on.
                    Thread.Sleep(20);
                    UInt16 temp = 0;
                    UInt16 tempaddr = 12018;
                    temp = 0;
                    tempaddr = 12018;
                    bool b = GlobalVar.write_single_coil(_index, temp, tempaddr);
                    if (!b)
                    {
                        Debug.WriteLine("### Device ### device_en50530_efficiency_calculation() MOD_ADDR_PV_ACTIVATE_RECORD reply error!");
                    }
                }
                

                //设备结果有可能被重置过，第一次计算之前，将pv_record_count_of_device_previous赋值于pv_record_count_of_device
                if (fg_en50530_record_result_struct.pv_record_count_of_device_previous > fg_en50530_record_result_struct.pv_record_count_of_device)
                {
                    // A count lower than the one seen on the previous call means the device
                    // restarted its record buffer. The count is forced to 576000, the bound the
                    // code uses as the buffer size, so this call reads the old records through to
                    // the end of the buffer before counting starts over.
                    find_reset_event = true;
                    Debug.WriteLine("### Device ### -------> @@ PV records reset! current count = {0}, previous count = {1}", fg_en50530_record_result_struct.pv_record_count_of_device, fg_en50530_record_result_struct.pv_record_count_of_device_previous);
                    fg_en50530_record_result_struct.pv_record_count_of_device = 576000;
                } 

                // Records are numbered from 1. The loop below reads from the saved start index
                // through this end index inclusive, and record n is stored at array element n - 1.
                en50530_sas_pv_record_read_end_index = (int)fg_en50530_record_result_struct.pv_record_count_of_device;

                //////读取记录时间段PV记录，注意:当停止状态的时候，下一句的直接运行的时间需要优化，其他效率其实不需要停止的状态就需要运行//////////////////
                for (int set_index = en50530_sas_pv_record_read_start_index; set_index <= en50530_sas_pv_record_read_end_index; set_index++)
                {
                    //允许分散运行其他命令，优化运行，提高效率，优化界面显示，主要针对的情况是没有其他cpu资源消耗的情况下SAS测试
                    Application.DoEvents();
                    // DoEvents keeps the UI responsive during a long read, and the 20 ms pause
                    // spaces out the device commands; each record costs at least two such pauses.
                    Thread.Sleep(20);

                    //更新界面过程，每10次刷新一下时间
                    if (5 == (index_returns % 10))
                    {
                        // index_returns still holds the previous record's index here (0 on the
                        // first pass), so the elapsed time is refreshed when that index ends in 5,
                        // for example while reading record 16 after record 15. The refresh is
                        // skipped after completion and when the SAS is not running.
                        if (!test_complete)
                        {
                            if (en50530_sas_status_running) en50530_sas_refresh_time_elapsed();
                        }
                    }


                    index_returns = set_index;
                    // An index past the buffer bound stops the SAS with STOP_BY_ERROR instead of
                    // writing outside the record array.
                    if (index_returns > 576000)
                    {
                        Debug.WriteLine("### Device ### -------> set_index > PV_RECORD_DEVICE_DATA_NUM_MAX !! set_index = {0}", set_index);
                        en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.STOP_BY_ERROR);
                        _FgIsReadingRecords = false;
                        return;
                    }

                    // Writes the wanted record number as a 32-bit value to register 12022 so the
                    // read below returns that record, whose first field echoes the number. After a
                    // failure the loop allows only one retry: pass 0 retries after 20 ms, and pass
                    // 1 gives up and stops the SAS with an error.
                    fg_is_new = device_write_multiple_register_data_uint32((uint)index_returns, (ushort)12022);
                    if (!fg_is_new)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            if (1 == i)
                            {
                                Debug.WriteLine("### Device ### !!! Set record index retry more than {0} times! set_index = {1}", 2, index_returns);
                                en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.STOP_BY_ERROR);
                                _FgIsReadingRecords = false;
                                return;
                            }
                            Thread.Sleep(20);
                            fg_is_new = device_write_multiple_register_data_uint32((uint)index_returns, (ushort)12022);
                            if (fg_is_new) break;
                        }
                    }
                    

                    Thread.Sleep(20);
                    // Reads the selected record as 16 data bytes starting at reply byte 3. On a
                    // bad reply the loop below makes a single retry, which is accepted only if it
                    // is well formed and echoes the requested index; otherwise reread_record_count
                    // is set.
                    send_normal = GlobalVar.ArabicNumStrToHexValue("00 03 2E F8 00 08 CD 04");
                    rec_normal = sendMOBUSCommand(send_normal);
                    if ((null == rec_normal) || (rec_normal[1] > 0x10))
                    {
                        for (int i = 0; i < 2; i++)                                     //这里一定要加一个循环重试，不然设备寄存器一次读失败后，设备不再发送数据
                        {
                            if (1 == i)
                            {
                                reread_record_count = true;
                                break;
                            }
                            Thread.Sleep(20);
                            rec_normal = sendMOBUSCommand(send_normal);
                            if (!((null == rec_normal) || (rec_normal[1] > 0x10)))
                            {
                                //数据正确
                                rec_param = new byte[16];
                                for (int i_temp = 0; i_temp < 16; i_temp++)
                                {
                                    rec_param[i_temp] = rec_normal[3 + i_temp];
                                }
                                Array.Reverse(rec_param);
                                index_read_back = BitConverter.ToInt32(rec_param, 12);
                                if (index_returns == index_read_back) break;
                            }
                        }
                    }
                    // On a failed read the last good record is set_index - 1 and the loop stops.
                    // The start index computed after the calculation then points at this same
                    // record, so the next call asks for it again.
                    if (reread_record_count)
                    {
                        fg_en50530_record_result_struct.pv_record_read_ok_count_device = (UInt32)(set_index - 1);
                        break;
                    }
                    else
                    {
                        fg_en50530_record_result_struct.pv_record_read_ok_count_device = (UInt32)(set_index);
                    }


                    

                    //数据正确
                    rec_param = new byte[16];
                    // Reversing all 16 bytes turns the big-endian wire layout (index as 32 bits,
                    // then U_ist, I_ist, P_ist, U_mpp, I_mpp, P_mpp as 16 bits each) into
                    // little-endian fields at reversed offsets: index at 12, U_ist at 10, and so
                    // on down to P_mpp at 0.
                    for (int i = 0; i < 16; i++)
                    {
                        rec_param[i] = rec_normal[3 + i];
                    }
                    Array.Reverse(rec_param);
                    
                    u_ist_raw = BitConverter.ToUInt16(rec_param, 10);
                    i_ist_raw = BitConverter.ToUInt16(rec_param, 8);
                    p_ist_raw = BitConverter.ToUInt16(rec_param, 6);
                    u_mpp_raw = BitConverter.ToUInt16(rec_param, 4);
                    i_mpp_raw = BitConverter.ToUInt16(rec_param, 2);
                    p_mpp_raw = BitConverter.ToUInt16(rec_param, 0);
                    index_read_back = BitConverter.ToInt32(rec_param, 12);

                    // Each raw 16-bit value is converted with GlobalVar.PercentValueToRealValue
                    // against the matching nominal power, current or voltage, then narrowed to
                    // float for storage.
                    p_mpp_double = GlobalVar.PercentValueToRealValue(p_mpp_raw, _NominalPower);
                    i_mpp_double = GlobalVar.PercentValueToRealValue(i_mpp_raw, _NominalCurrent);
                    u_mpp_double = GlobalVar.PercentValueToRealValue(u_mpp_raw, _NominalVoltage);
                    p_ist_double = GlobalVar.PercentValueToRealValue(p_ist_raw, _NominalPower);
                    i_ist_double = GlobalVar.PercentValueToRealValue(i_ist_raw, _NominalCurrent);
                    u_ist_double = GlobalVar.PercentValueToRealValue(u_ist_raw, _NominalVoltage);

                    u_ist = (float)u_ist_double;
                    i_ist = (float)i_ist_double;
                    p_ist = (float)p_ist_double;
                    u_mpp = (float)u_mpp_double;
                    i_mpp = (float)i_mpp_double;
                    p_mpp = (float)p_mpp_double;

                    //存储pv数据内容
                    en50530_sas_pv_record_data_array[set_index - 1].index = (UInt32)set_index;
                    // Stores the record under its 1-based index at element set_index - 1; the
                    // energy loop below reads these entries.
                    en50530_sas_pv_record_data_array[set_index - 1].U_ist = u_ist;
                    en50530_sas_pv_record_data_array[set_index - 1].I_ist = i_ist;
                    en50530_sas_pv_record_data_array[set_index - 1].P_ist = p_ist;
                    en50530_sas_pv_record_data_array[set_index - 1].U_mpp = u_mpp;
                    en50530_sas_pv_record_data_array[set_index - 1].I_mpp = i_mpp;
                    en50530_sas_pv_record_data_array[set_index - 1].P_mpp = p_mpp;

                    // Latest record values. Each record overwrites the previous ones, so after the
                    // loop they hold the last record read.
                    fg_en50530_record_result_struct.u_ist = u_ist;
                    fg_en50530_record_result_struct.i_ist = i_ist;
                    fg_en50530_record_result_struct.p_ist = p_ist;

                    fg_en50530_record_result_struct.u_mpp = u_mpp;
                    fg_en50530_record_result_struct.i_mpp = i_mpp;
                    fg_en50530_record_result_struct.p_mpp = p_mpp;
					//实际的UIP值来源于设备
                    fg_en50530_record_result_struct_sw.u_ist = _ActualVoltage;
                    fg_en50530_record_result_struct_sw.i_ist = _ActualCurrent;
                    fg_en50530_record_result_struct_sw.p_ist = _ActualPower;
                    //预计的UIP值来源于主机
                    fg_pv_set_parameter_for_mpp_uip_calculation();
                    fg_pv_mpp_uip_calculation();
                    fg_en50530_record_result_struct_sw.u_mpp = throretical_mpp_u;
                    fg_en50530_record_result_struct_sw.i_mpp = throretical_mpp_i;
                    fg_en50530_record_result_struct_sw.p_mpp = throretical_mpp_p;

                }
                //效率计算代码
                int EveryTenRowIndexFlag = 10;
                int EveryTenRowIndex = 0;
                // settle_time_mult_hundred_count stays 0 outside PVS, so no records are skipped
                // there.
                int settle_time_mult_hundred_count = 0;


                if ((int)Easy_Power.DeviceDetailInfo.Function_Type.TYPE_PVS == _fg_feature_type) 
                {
                    fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                    // Settle time times 10 gives the number of records to skip; the per-second
                    // snapshot taken every 10 rows below treats 10 records as one second. Example:
                    // a static settle time of 30 skips the first 300 records (array elements 0 to
                    // 299).
                    if (fg_sas_struct.user_select_static) settle_time_mult_hundred_count = fg_sas_struct.settle_time_static * 10;
                    else settle_time_mult_hundred_count = fg_sas_struct.settle_time_dynamic * 10;
                }

                // Turns 1-based record numbers into 0-based array positions so that only the
                // records read by this call are added. With no record read yet, read_ok is 0 and
                // the end is clamped to 0 instead of -1.
                en50530_sas_pv_record_calculate_start_index = en50530_sas_pv_record_read_start_index - 1;
                en50530_sas_pv_record_calculate_end_index = ((int)fg_en50530_record_result_struct.pv_record_read_ok_count_device - 1);
                if (en50530_sas_pv_record_calculate_end_index < 0) en50530_sas_pv_record_calculate_end_index = 0;
                
                // Counts records across buffer resets. Example: after one reset, with 1200 records
                // read in the new buffer, the total is 1200 + 1 × 576000 = 577200.
                fg_en50530_record_result_struct.pv_record_read_ok_count_total = (UInt32)(fg_en50530_record_result_struct.pv_record_read_ok_count_device + fg_en50530_record_result_struct.pv_record_reset_number * 576000);

                try
                {
                    for (int calculate_index = en50530_sas_pv_record_calculate_start_index; calculate_index <= en50530_sas_pv_record_calculate_end_index; calculate_index++)
                    {
                        //稳定时间内的记录不参与效率计算
                        if (calculate_index < settle_time_mult_hundred_count) continue;

                        // Records with zero expected power add nothing to either total. Power
                        // times the record period over 3600 gives the energy per record, which the
                        // CSV header labels Wh. Example: 500 for a 0.1 period adds 500 × 0.1 /
                        // 3600 ≈ 0.0139. The totals are fields, so they keep growing across calls.
                        if (0f != en50530_sas_pv_record_data_array[calculate_index].P_mpp)
                        {
                            en50530_sas_result_measure_energy += en50530_sas_pv_record_data_array[calculate_index].P_ist * en50530_sas_record_generating_period / 3600f;
                            en50530_sas_result_calculate_energy += en50530_sas_pv_record_data_array[calculate_index].P_mpp * en50530_sas_record_generating_period / 3600f;
                        }

                        // Efficiency is measured energy as a percentage of expected energy, held
                        // at 0 until some expected energy exists so there is no division by zero.
                        // Example: 0.0135 over 0.0139 gives about 97.1.
                        if (0f == en50530_sas_result_calculate_energy) en50530_sas_result_efficiency = 0f;
                        else en50530_sas_result_efficiency = en50530_sas_result_measure_energy * 100 / en50530_sas_result_calculate_energy;
                        fg_en50530_record_result_struct.energy_ist = en50530_sas_result_measure_energy;
                        fg_en50530_record_result_struct.energy_mpp = en50530_sas_result_calculate_energy;
                        fg_en50530_record_result_struct.efficiency = en50530_sas_result_efficiency;

                        fg_en50530_record_result_struct_sw.energy_ist = en50530_sas_result_measure_energy;
                        fg_en50530_record_result_struct_sw.energy_mpp = en50530_sas_result_calculate_energy;
                        fg_en50530_record_result_struct_sw.efficiency = en50530_sas_result_efficiency;
                        
                        // Each record keeps the running totals and efficiency as of that record,
                        // and the reset CSV later writes these per row.
                        en50530_sas_pv_record_data_array[calculate_index].measured_energy = en50530_sas_result_measure_energy;
                        en50530_sas_pv_record_data_array[calculate_index].calculated_energy = en50530_sas_result_calculate_energy;
                        en50530_sas_pv_record_data_array[calculate_index].efficiency = en50530_sas_result_efficiency;

                        // Each record whose array position is a multiple of 10 appends one
                        // snapshot to the per-second arrays. The count field persists between
                        // calls and is reset only in the buffer reset handling below.
                        EveryTenRowIndex = calculate_index % EveryTenRowIndexFlag;
                        if (0 == EveryTenRowIndex)
                        {
                            //每秒的energy和efficiency计算
                            fg_sas_test_status_struct.energy_every_sec_array[en50530_sas_efficiency_every_sec_count] = en50530_sas_result_measure_energy;
                            fg_sas_test_status_struct.efficiency_every_sec_array[en50530_sas_efficiency_every_sec_count] = en50530_sas_result_efficiency;
                            en50530_sas_efficiency_every_sec_count++;
                            fg_sas_test_status_struct.efficiency_every_sec_count = en50530_sas_efficiency_every_sec_count;
                        }
                    }
                }
                catch
                {
                    // An exception here ends only the accumulation; the completion handling and
                    // index updates below still run.
                    Debug.WriteLine("### Device ### Calculate efficiency loop exception!");
                }


                //当测试完成时，即测试完成之后的第一次计算
                if (test_complete)
                {
                    Debug.WriteLine("### Device ### Total read {0} OK records", fg_en50530_record_result_struct.pv_record_read_ok_count_total);
                    Debug.WriteLine("### Device ### Test complete! last index = {0}, efficiency = {1}", en50530_sas_efficiency_every_sec_count, en50530_sas_result_efficiency);
                    Debug.WriteLine("### Device ### Measure energy = {0}, Calculate energy = {1}", en50530_sas_result_measure_energy, en50530_sas_result_calculate_energy);

                    if ((int)Easy_Power.DeviceDetailInfo.Function_Type.TYPE_PVS == _fg_feature_type)
                    {
                        if (fg_sas_struct.user_select_static)
                        {
                            // In static mode the result goes into the cell for the current
                            // setting, using the row and column stored in that list entry. In
                            // dynamic mode it goes into the slot for the current row number,
                            // together with the measured energy.
                            int row_index = AllStaticTestSettingList[en50530_sas_static_test_setting_list_index].row_index;
                            int column_index = AllStaticTestSettingList[en50530_sas_static_test_setting_list_index].column_index;
                            en50530_sas_static_test_result_efficiency_array[row_index, column_index] = en50530_sas_result_efficiency;
                            fg_sas_test_status_struct.static_test_result_efficiency_array[row_index, column_index] = en50530_sas_result_efficiency;
                            Debug.WriteLine("### Device ### -------> row_index = {0}, column_index = {1}, efficiency = {2}", row_index, column_index, en50530_sas_result_efficiency);
                        }
                        else
                        {
                            int row_num = AllDynamicTestRowNumberList[en50530_sas_dynamic_test_row_number_list_index];
                            en50530_sas_dynamic_test_result_efficiency_array[row_num] = en50530_sas_result_efficiency;
                            en50530_sas_dynamic_test_result_energy_array[row_num] = en50530_sas_result_measure_energy;
                            fg_sas_test_status_struct.dynamic_test_result_efficiency_array[row_num] = en50530_sas_result_efficiency;
                            fg_sas_test_status_struct.dynamic_test_result_energy_array[row_num] = en50530_sas_result_measure_energy;
                            Debug.WriteLine("### Device ### -------> dynamic_row_num = {0}, efficiency = {1}", row_num, en50530_sas_result_efficiency);
                        }

                        // Raw data is saved only when the user enabled it.
                        if (fg_sas_struct.save_raw_data) en50530_sas_save_raw_data_handler();

                        // Appends one final snapshot after those added in the loop, so the last
                        // point holds the end-of-test totals.
                        fg_sas_test_status_struct.energy_every_sec_array[en50530_sas_efficiency_every_sec_count] = en50530_sas_result_measure_energy;
                        fg_sas_test_status_struct.efficiency_every_sec_array[en50530_sas_efficiency_every_sec_count] = en50530_sas_result_efficiency;
                        en50530_sas_efficiency_every_sec_count++;
                        fg_sas_test_status_struct.efficiency_every_sec_count = en50530_sas_efficiency_every_sec_count;
                    }
                    else if ((int)Easy_Power.DeviceDetailInfo.Function_Type.TYPE_FG == _fg_feature_type)
                    {
                        // In FG mode, completion only sets the flag that
                        // fg_get_en50530_efficiency_complete returns.
                        en50530_efficiency_complete = true;
                    }
                }
                 

                // The next call begins after the last good record, and the clamp keeps it within
                // the buffer bound.
                en50530_sas_pv_record_read_start_index = (int)fg_en50530_record_result_struct.pv_record_read_ok_count_device + 1;
                if (en50530_sas_pv_record_read_start_index > 576000)
                {
                    Debug.WriteLine("### Device ### -------> en50530_sas_pv_record_read_start_index = {0}! reset to maximum!", en50530_sas_pv_record_read_start_index);
                    en50530_sas_pv_record_read_start_index = 576000;
                }

///////////////////////////////////////////////以下为记录重置功能处理/////////////////////////////////////////////////////////////
                
                #region 检测设备重置寄存器是否处于重置，如果处于重置会强制其读取结束进行，且uplimit设0，且扩展reset_num;
                if (find_reset_event)
                {
                    Debug.WriteLine("### Device ### -------> @@ Reset reading rest: count_all = {0}, read_ok = {1}", 
                        fg_en50530_record_result_struct.pv_record_count_of_device, fg_en50530_record_result_struct.pv_record_read_ok_count_device);
                    // The restart completes only after every record up to 576000 has been read. If
                    // the read stopped early, this local flag is lost, but the previous count is
                    // still saved as 576000 at the end of the method, so the next call sees the
                    // drop again and carries on.
                    if ((fg_en50530_record_result_struct.pv_record_count_of_device == fg_en50530_record_result_struct.pv_record_read_ok_count_device))
                    {
                        Debug.WriteLine("### Device ### -------> @@ Reset next index to 1 and device record count to 0!");
                        find_reset_event = false;
                        ///////////////以下数值代表pv数据刚刚被重置，需要被重新初始化/////////////////
                        fg_en50530_record_result_struct.pv_record_reset_number++;
                        en50530_sas_pv_record_read_start_index = 1;
                        fg_en50530_record_result_struct.pv_record_read_ok_count_device = 0;
                        en50530_sas_efficiency_every_sec_count = 0;
                        fg_en50530_record_result_struct.pv_record_read_ok_count_total = (UInt32)(fg_en50530_record_result_struct.pv_record_reset_number * 576000);
                        fg_en50530_record_result_struct.pv_record_count_of_device = 0;
                        fg_en50530_record_result_struct.pv_record_count_of_device_previous = 0;


                        UInt32 reset_index = 0;
                        // Fills the copy with fresh entries numbered 1 to 576000, then the working
                        // array is copied over it from position 0. The background thread writes
                        // its CSV from this copy.
                        for (reset_index = 0; reset_index < 576000; reset_index++)
                        {
                            en50530_sas_pv_record_data_array_copy[reset_index] = new FGPvRecordData();
                            en50530_sas_pv_record_data_array_copy[reset_index].index = (UInt32)(reset_index+1);
                        }

                        en50530_sas_pv_record_data_array.CopyTo(en50530_sas_pv_record_data_array_copy, 0);
                        // The CSV export of 576000 rows runs on its own thread so this method
                        // returns without waiting for it; _index is passed as the thread argument.
                        ParameterizedThreadStart pts = new ParameterizedThreadStart(pv_records_reset_write_thread);
                        Thread thread = new Thread(pts);
                        thread.Start(_index);
                    }
                }
                #endregion

                // Saved for the drop check at the start of the next call.
                fg_en50530_record_result_struct.pv_record_count_of_device_previous = fg_en50530_record_result_struct.pv_record_count_of_device;

                // Refreshes the actual status values before the reading flag is cleared.
                device_read_status_actual();
                _FgIsReadingRecords = false;
            }
            catch
            {
                // Any exception ends the call with the flag cleared; progress already stored in
                // fields stays as it is.
                Debug.WriteLine("### Device ### device_en50530_efficiency_calculation() exception!");
                _FgIsReadingRecords = false;
            }
        }

        /// <summary>
        /// Writes the record copy to a CSV file named with the serial number, a timestamp and the
        /// reset number, which was incremented before this thread started.
        /// </summary>
        private void pv_records_reset_write_thread(Object info)
        {
            try
            {
                Debug.WriteLine("### Device ### -------> @@ pv_records_reset_write_thread() ");

                DateTime now = System.DateTime.Now;
                // The timestamp is used both in the file name and as the third line of the file.
                String fixedtime = String.Format("{0:ddMMyyyy_HHmmss}", now);
                String count = fg_en50530_record_result_struct.pv_record_reset_number.ToString();
                String path_file_name = GlobalVar.USER_PUBLIC_DOC + @"\function_gen\" + "PV_Reset_Raw_" + _SerialNumber + "_" + fixedtime + "_" + count + ".csv";
                // Creates or empties the file first; the writer below then opens the same path and
                // overwrites it.
                File.Create(path_file_name).Dispose();
                string cal_u_unit = "";
                string cal_i_unit = "";
                string cal_p_unit = "";
                // Unit suffixes are added to voltage, current and power values only when units are
                // shown. Otherwise they stay empty strings, and the header leaves the units out.
                if (GlobalVar.config_unit_show)
                {
                    cal_u_unit = GlobalVar.language_general_v;
                    cal_i_unit = "A";
                    cal_p_unit = GlobalVar.language_general_w;
                }

                using (TextWriter tw = new StreamWriter(path_file_name))
                {
                    // File layout: a header, a blank line, the timestamp, then one row per record
                    // with ten fields.
                    if (GlobalVar.config_unit_show) tw.WriteLine("Index; U actual(V); I actual(A); P actual(W); U mpp(V); I mpp(A); P mpp(W); E actual(Wh); E mpp(Wh); Efficiency(%)");
                    else tw.WriteLine("Index; U actual; I actual; P actual; U mpp; I mpp; P mpp; E actual; E mpp; Efficiency");
                    tw.WriteLine("");
                    tw.WriteLine(fixedtime);
                    // Each value is formatted by get_string_with_right_digit_point with the
                    // nominal value for its quantity; energy and efficiency pass 0 as the nominal.
                    // When the configured separator is a comma, each row's semicolons are replaced
                    // with commas.
                    for (int i = 0; i < 576000; i++)
                    {
                        string s = en50530_sas_pv_record_data_array_copy[i].index.ToString();
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, _NominalVoltage, en50530_sas_pv_record_data_array_copy[i].U_ist) + cal_u_unit;
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, _NominalCurrent, en50530_sas_pv_record_data_array_copy[i].I_ist) + cal_i_unit;
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, _NominalPower, en50530_sas_pv_record_data_array_copy[i].P_ist) + cal_p_unit;
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, _NominalVoltage, en50530_sas_pv_record_data_array_copy[i].U_mpp) + cal_u_unit;
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, _NominalCurrent, en50530_sas_pv_record_data_array_copy[i].I_mpp) + cal_i_unit;
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, _NominalPower, en50530_sas_pv_record_data_array_copy[i].P_mpp) + cal_p_unit;
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, en50530_sas_pv_record_data_array_copy[i].measured_energy);
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, en50530_sas_pv_record_data_array_copy[i].calculated_energy);
                        s = s + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, en50530_sas_pv_record_data_array_copy[i].efficiency);
                        if (GlobalVar.config_separate_symbol == ",") s = s.Replace(";", ",");
                        tw.WriteLine(s);
                    }
                    tw.Close();
                }
            }
            catch
            {
                // Errors while creating or writing the file are only logged.
                Debug.WriteLine("### Device ### pv_records_reset_write_thread() exception!");
            }
        }




        /// <summary>
        /// 获取EN50530 测试完成状态，这个状态会在测试停止和测试完成的时候置位，以此表明SAS测试停止，能否读取测试结果信息
        /// </summary>
        /// <returns></returns>
        public bool fg_get_en50530_efficiency_complete()
        {
            return en50530_efficiency_complete;
        }
        /// <summary>
        /// 设置EN50530测试完成状态，这个状态会在测试开始时复位，
        /// 以此表明目前测试状态尚未完成，不能读取测试结果信息
        /// </summary>
        /// <param name="b"></param>
        public void fg_set_en50530_efficiency_complete(bool b)
        {
            en50530_efficiency_complete = b;
        }

        /// <summary>
        /// Fills fg_en50530_efficiency_calculate_struct with the MPP inputs, simulation conditions
        /// and coefficients that fg_pv_mpp_uip_calculation uses. PVS takes the static or dynamic
        /// settings plus the current irradiation and temperature. FG takes its own settings and
        /// then lets the simulation mode replace some of them.
        /// </summary>
        private void fg_pv_set_parameter_for_mpp_uip_calculation()
        {
            try
            {
                if ((int)Easy_Power.DeviceDetailInfo.Function_Type.TYPE_PVS==_fg_feature_type)
                {
                    // The static or dynamic choice is read again on each call, so it follows the
                    // user's current selection.
                    fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                    if (fg_sas_struct.user_select_static)
                    {
                        //En50530 静态设置
                        fg_en50530_efficiency_calculate_struct.input_umpp = fg_sas_struct.umpp_static;
                        fg_en50530_efficiency_calculate_struct.input_impp = fg_sas_struct.impp_static;

                        //En50530 模拟条件
                        fg_en50530_efficiency_calculate_struct.simulation_e = fg_sas_test_status_struct.irradiation;
                        // In both PVS modes, irradiation and temperature come from the live test
                        // status; only the settings and coefficients differ between static and
                        // dynamic.
                        fg_en50530_efficiency_calculate_struct.simulation_t = fg_sas_test_status_struct.temperature;
                        //En50530 输入系数
                        fg_en50530_efficiency_calculate_struct.ffu = fg_sas_struct.ffu_static;
                        fg_en50530_efficiency_calculate_struct.ffi = fg_sas_struct.ffi_static;
                        fg_en50530_efficiency_calculate_struct.cu = fg_sas_struct.cu_static;
                        fg_en50530_efficiency_calculate_struct.cr = fg_sas_struct.cr_static;
                        fg_en50530_efficiency_calculate_struct.cg = fg_sas_struct.cg_static;
                        fg_en50530_efficiency_calculate_struct.alpha = fg_sas_struct.alpha_static;
                        fg_en50530_efficiency_calculate_struct.beta = fg_sas_struct.beta_static;
                    }
                    else
                    {
                        //En50530 动态设置
                        fg_en50530_efficiency_calculate_struct.input_umpp = fg_sas_struct.umpp_dynamic;
                        fg_en50530_efficiency_calculate_struct.input_impp = fg_sas_struct.impp_dynamic;

                        //En50530 模拟条件
                        fg_en50530_efficiency_calculate_struct.simulation_e = fg_sas_test_status_struct.irradiation;
                        fg_en50530_efficiency_calculate_struct.simulation_t = fg_sas_test_status_struct.temperature;
                        //En50530 输入系数
                        fg_en50530_efficiency_calculate_struct.ffu = fg_sas_struct.ffu_dynamic;
                        fg_en50530_efficiency_calculate_struct.ffi = fg_sas_struct.ffi_dynamic;
                        fg_en50530_efficiency_calculate_struct.cu = fg_sas_struct.cu_dynamic;
                        fg_en50530_efficiency_calculate_struct.cr = fg_sas_struct.cr_dynamic;
                        fg_en50530_efficiency_calculate_struct.cg = fg_sas_struct.cg_dynamic;
                        fg_en50530_efficiency_calculate_struct.alpha = fg_sas_struct.alpha_dynamic;
                        fg_en50530_efficiency_calculate_struct.beta = fg_sas_struct.beta_dynamic;

                    }
                }
                else if ((int)Easy_Power.DeviceDetailInfo.Function_Type.TYPE_FG == _fg_feature_type)
                {
                    //En50530 静态设置
                    fg_en50530_efficiency_calculate_struct.input_umpp = fg_en50530_struct.input_umpp;
                    // These FG values are defaults. Modes 3, 2 and 5 below replace the MPP inputs
                    // or the conditions with the day-profile entry at the device's current data
                    // index, and afterwards input_pmpp is set to input_umpp × input_impp, in this
                    // branch only.
                    fg_en50530_efficiency_calculate_struct.input_impp = fg_en50530_struct.input_impp;

                    //En50530 模拟条件
                    fg_en50530_efficiency_calculate_struct.simulation_e = fg_en50530_struct.simulation_e;
                    fg_en50530_efficiency_calculate_struct.simulation_t = fg_en50530_struct.simulation_t;
                    //En50530 输入系数
                    fg_en50530_efficiency_calculate_struct.ffu = fg_en50530_struct.ffu;
                    fg_en50530_efficiency_calculate_struct.ffi = fg_en50530_struct.ffi;
                    fg_en50530_efficiency_calculate_struct.cu = fg_en50530_struct.cu;
                    fg_en50530_efficiency_calculate_struct.cr = fg_en50530_struct.cr;
                    fg_en50530_efficiency_calculate_struct.cg = fg_en50530_struct.cg;
                    fg_en50530_efficiency_calculate_struct.alpha = fg_en50530_struct.alpha;
                    fg_en50530_efficiency_calculate_struct.beta = fg_en50530_struct.beta;

                    int set_index = 0;//用于动态模式数据存储设备上的index

                    //根据模拟模式确定是从data-ui、data-et还是data-up获取数据
                    if (3 == fg_en50530_struct.simulation_mode)	//使用data-ui
                    {
                        // The device index is 1-based: index 1 maps to element 0, and an index of
                        // 0 is clamped to element 0 instead of -1.
                        set_index = (int)fg_din_en_50530_day_ui_data_index_from_device - 1;
                        if (set_index < 0) set_index = 0;
                        fg_en50530_efficiency_calculate_struct.input_umpp = array_fg_din_en_50530_simulation_day_ui[set_index].u;
                        fg_en50530_efficiency_calculate_struct.input_impp = array_fg_din_en_50530_simulation_day_ui[set_index].i;
                    }
                    else if (2 == fg_en50530_struct.simulation_mode)	//使用data-et
                    {
                        set_index = (int)fg_din_en_50530_day_et_data_index_from_device - 1;
                        if (set_index < 0) set_index = 0;
                        fg_en50530_efficiency_calculate_struct.simulation_e = array_fg_din_en_50530_simulation_day_et[set_index].e;
                        fg_en50530_efficiency_calculate_struct.simulation_t = array_fg_din_en_50530_simulation_day_et[set_index].t;
                    }
                    else if (5 == fg_en50530_struct.simulation_mode)	//使用data-up
                    {
                        set_index = (int)fg_din_en_50530_day_up_data_index_from_device - 1;
                        if (set_index < 0) set_index = 0;
                        fg_en50530_efficiency_calculate_struct.input_umpp = array_fg_din_en_50530_simulation_day_up[set_index].u;
                        float impp_temp = 0;
                        // Day-up entries hold voltage and power, so the current is p / u, left at
                        // 0 when u is 0. Example: u = 30 and p = 240 give impp 8, and input_pmpp
                        // then becomes 30 × 8 = 240.
                        if (0f != array_fg_din_en_50530_simulation_day_up[set_index].u) impp_temp = array_fg_din_en_50530_simulation_day_up[set_index].p / array_fg_din_en_50530_simulation_day_up[set_index].u;
                        fg_en50530_efficiency_calculate_struct.input_impp = impp_temp;
                    }
                    else if (4 == fg_en50530_struct.simulation_mode)	//使用input
                    {
                        fg_en50530_efficiency_calculate_struct.input_umpp = fg_en50530_struct.input_umpp;
                        // In mode 4 the current input comes from simulation_up_percent_impp rather
                        // than from input_impp.
                        fg_en50530_efficiency_calculate_struct.input_impp = fg_en50530_struct.simulation_up_percent_impp;
                        System.Diagnostics.Debug.WriteLine("### Device ### -------> fg_pv_set_parameter_for_mpp_uip_calculation() : simulation_up_percent_impp = {0}", fg_en50530_struct.simulation_up_percent_impp);
                    }

                    //通过uip计算出pmpp
                    fg_en50530_efficiency_calculate_struct.input_pmpp = fg_en50530_efficiency_calculate_struct.input_umpp * fg_en50530_efficiency_calculate_struct.input_impp;
                    
                }
            }
            catch 
            {
                // An exception leaves the struct partly updated and is only logged.
                Debug.WriteLine("### Device ### fg_pv_set_parameter_for_mpp_uip_calculation() exception!");
            }
        }

    }

}
