#define DEBUG

using System;
using System.Windows.Forms;
using System.Diagnostics;                                                                                            //for process usage
using System.IO;


namespace Easy_Power
{
    /// <summary>
    /// Class DeviceDetailInfo : for define device detail info
    /// </summary>
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// set one parameter of the rectangle sequence
        /// </summary>
        /// <param name="type"></param>
        /// <param name="rectangle_struct"></param>

        public void fg_rectangle_set_one_sequence_parameter(int type, FGArbitraryParameters[] rectangle_struct)
        {
            try
            {
                switch (type)
                {
                    case 11:     //mode_u change
                        fg_mode_u = rectangle_struct[0].mode_u;
                        // again
                        // attention!!!! when do "again" function, fg_mode_u must be set first.
                        if (rectangle_struct[0].mode_u == true)//input mode is u mode
                        {
                            RectangleSeqSetupStruct_temp = RectangleSeqSetupStruct_U;
                            fg_nominal = _NominalVoltage;
                        }
                        else//input mode is i mode
                        {
                            RectangleSeqSetupStruct_temp = RectangleSeqSetupStruct_I;
                            fg_nominal = _NominalCurrent;
                        }
                        RectangleSeqSetupStruct_temp[0].mode_u = rectangle_struct[0].mode_u;
                        break;
                    
                    case 0:     //start amplitude change
                        fg_rectangle_amplitude = rectangle_struct[0].startAmplitude;
                        fg_rectangle_offset = rectangle_struct[1].endOffset;
                        fg_rectangle_set_struct_array_for_amplitude_change();
                        break;
                    
                    case 2:        //start offset change
                        fg_rectangle_offset = rectangle_struct[1].endOffset;
                        fg_rectangle_amplitude = rectangle_struct[0].startAmplitude;
                        fg_rectangle_set_struct_array_for_offset_change();
                        break;
                    
                    case 13:            //time1 change
                        RectangleSeqSetupStruct_temp[0].time = rectangle_struct[0].time;
                        break;
                    
                    case 14:            //time2 change
                        RectangleSeqSetupStruct_temp[1].time = rectangle_struct[1].time;
                        break;
                    
                    default:                                //do nothing
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_rectangle_set_one_sequence_parameter() error!");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_rectangle_set_one_sequence_parameter() exception!");
#endif
            }
        }


        /// <summary>
        /// fg_trapezoidset_struct_array_for_amplitude_change
        /// </summary>
        private void fg_trapezoid_set_struct_array_for_amplitude_change()
        {
            try
            {

                //update trapezoid values for amplitude change
                TrapezoidSeqSetupStruct_temp[0].endOffset =  fg_trapezoid_offset + fg_trapezoid_amplitude ;
                TrapezoidSeqSetupStruct_temp[1].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
                TrapezoidSeqSetupStruct_temp[1].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
                TrapezoidSeqSetupStruct_temp[2].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;

            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_trapezoid_set_struct_array_for_amplitude_change() exception!");
#endif
            }
        }


        /// <summary>
        /// fg_trapezoid_set_struct_array_for_offset_change
        /// </summary>
        private void fg_trapezoid_set_struct_array_for_offset_change()
        {
            try
            {
                //update trapezoid values for offset change
                TrapezoidSeqSetupStruct_temp[0].startOffset = fg_trapezoid_offset;
                TrapezoidSeqSetupStruct_temp[0].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
                TrapezoidSeqSetupStruct_temp[1].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
                TrapezoidSeqSetupStruct_temp[1].endOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
                TrapezoidSeqSetupStruct_temp[2].startOffset = fg_trapezoid_offset + fg_trapezoid_amplitude;
                TrapezoidSeqSetupStruct_temp[2].endOffset = fg_trapezoid_offset;
                TrapezoidSeqSetupStruct_temp[3].startOffset = fg_trapezoid_offset;
                TrapezoidSeqSetupStruct_temp[3].endOffset = fg_trapezoid_offset;

            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_trapezoid_set_struct_array_for_offset_change() exception!");
#endif
            }
        }

        /// <summary>
        /// set one parameter of the trapezoid sequence
        /// </summary>
        /// <param name="type"></param>
        /// <param name="trapezoid_struct"></param>
        public void fg_trapezoid_set_one_sequence_parameter(int type, FGArbitraryParameters[] trapezoid_struct)
        {
            try
            {
                

                switch (type)
                {
                    case 11:     //mode_u change
                        fg_mode_u = trapezoid_struct[0].mode_u;
                        // again
                        // attention!!!! when do "again" function, fg_mode_u must be set first.
                        if (trapezoid_struct[0].mode_u == true)//input mode is u mode
                        {
                            TrapezoidSeqSetupStruct_temp = TrapezoidSeqSetupStruct_U;
                            fg_nominal = _NominalVoltage;
                        }
                        else//input mode is i mode
                        {
                            TrapezoidSeqSetupStruct_temp = TrapezoidSeqSetupStruct_I;
                            fg_nominal = _NominalCurrent;
                        }
                        TrapezoidSeqSetupStruct_temp[0].mode_u = trapezoid_struct[0].mode_u;
                        break;
                    
                    case 0:     //start amplitude change
                        fg_trapezoid_amplitude = trapezoid_struct[0].startAmplitude;
                        fg_trapezoid_set_struct_array_for_amplitude_change();
                        break;
                    
                    case 2:        //start offset change
                        fg_trapezoid_offset = trapezoid_struct[0].startOffset;//start offset
                        fg_trapezoid_set_struct_array_for_offset_change();
                        break;
                    
                    case 13:            //time1 change
                        TrapezoidSeqSetupStruct_temp[0].time = trapezoid_struct[0].time;
                        break;
                    
                    case 14:            //time2 change
                        TrapezoidSeqSetupStruct_temp[1].time = trapezoid_struct[1].time;
                        break;
                    
                    case 15:            //time3 change
                        TrapezoidSeqSetupStruct_temp[2].time = trapezoid_struct[2].time;
                        break;
                    
                    case 16:            //time4 change
                        TrapezoidSeqSetupStruct_temp[3].time = trapezoid_struct[3].time;
                        break;
                    
                    default:                                        //do nothing
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_trapezoid_set_one_sequence_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_trapezoid_set_one_sequence_parameter() exception!");
#endif
            }
        }
        
        /// <summary>
        /// din is arbitrary
        /// </summary>
        /// <param name="type"></param>
        /// <param name="din_struct"></param>
        public void fg_din_set_one_sequence_parameter(int type, FGArbitraryParameters[] din_struct)
        {
            try
            {
                int temp_count = DinSeqSetupStruct_temp[0].sequence_number;
                if (temp_count < 1) temp_count = 1;
                int i = temp_count - 1;
                switch (type)
                {
                    case 12:   // point change
                        DinSeqSetupStruct_temp[0].sequence_number = din_struct[0].sequence_number;
                        break;
                    case 2:  //start offset change
                        DinSeqSetupStruct_temp[i].startOffset = din_struct[i].startOffset;
                        break;
                    case 3:    //end offset change
                        DinSeqSetupStruct_temp[i].endOffset = din_struct[i].endOffset;
                        if (i == 4)
                        {
                            DinSeqSetupStruct_temp[temp_count].startOffset = din_struct[i].endOffset;
                            DinSeqSetupStruct_temp[temp_count].endOffset = din_struct[i].endOffset;
                        }
                        break;
                    case 7: //time change
                        DinSeqSetupStruct_temp[i].time = din_struct[i].time;
                        break;
                    case 8:   // cycles change
                        DinSeqSetupStruct_temp[0].cycles = din_struct[0].cycles;
                        break;
                    case 17:   // end file time change
                        DinSeqSetupStruct_temp[0].end_time = din_struct[0].end_time;
                        DinSeqSetupStruct_temp[5].time = din_struct[0].end_time;
                        break;
                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_din_set_one_sequence_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_din_set_one_sequence_parameter() exception!");
#endif
            }

        }
        
        /// <summary>
        /// fg_arbitrary_set_one_sequence_parameter
        /// </summary>
        /// <param name="type"></param>
        /// <param name="arbitrary_struct"></param>
        public void fg_arbitrary_set_one_sequence_parameter(int type, FGArbitraryParameters[] arbitrary_struct)
        {
            try
            {
                int temp_count = ArbSeqSetupStruct_temp[0].sequence_number;
                if (temp_count < 1) temp_count = 1;
                int i = temp_count - 1;
                switch (type)
                {
                    case 11:  //mode_u change
                        fg_mode_u = arbitrary_struct[0].mode_u;
                        if (arbitrary_struct[0].mode_u == true)//input mode is u mode
                        {
                            ArbSeqSetupStruct_temp = ArbSeqSetupStruct_U;
                            fg_nominal = _NominalVoltage;
                        }
                        else//input mode is i mode
                        {
                            ArbSeqSetupStruct_temp = ArbSeqSetupStruct_I;
                            fg_nominal = _NominalCurrent;
                        }
                        ArbSeqSetupStruct_temp[0].mode_u = arbitrary_struct[0].mode_u;
                        break;
                    
                    case 12: // num of point change
                        ArbSeqSetupStruct_temp[0].sequence_number = arbitrary_struct[0].sequence_number;
                        break;
                    
                    case 8: // cycles change
                        ArbSeqSetupStruct_temp[0].cycles = arbitrary_struct[0].cycles;
                        break;
                    
                    case 9: // start sequence change
                        ArbSeqSetupStruct_temp[0].start_sequence_num = arbitrary_struct[0].start_sequence_num;
                        break;
                    
                    case 10: // end sequence change
                        ArbSeqSetupStruct_temp[0].end_sequence_num = arbitrary_struct[0].end_sequence_num;
                        break;
                   
                    case 0:  //start amplitude change
                        ArbSeqSetupStruct_temp[i].startAmplitude = arbitrary_struct[i].startAmplitude;
                        break;
                    
                    case 1:  //end amplitude change
                        ArbSeqSetupStruct_temp[i].endAmplitude = arbitrary_struct[i].endAmplitude;
                        break;
                    
                    case 2: //start offset change
                        ArbSeqSetupStruct_temp[i].startOffset = arbitrary_struct[i].startOffset;
                        break;
                    
                    case 3:  //end offset change
                        ArbSeqSetupStruct_temp[i].endOffset = arbitrary_struct[i].endOffset;
                        break;

                    case 4: //start frequency change
                        ArbSeqSetupStruct_temp[i].startFrequency = arbitrary_struct[i].startFrequency;
                        break;

                    case 5: //end frequency change
                        ArbSeqSetupStruct_temp[i].endFrequency = arbitrary_struct[i].endFrequency;
                        break;

                    case 6:    //phase change
                        ArbSeqSetupStruct_temp[i].phase = arbitrary_struct[i].phase;
                        break;

                    case 7: //time change
                        ArbSeqSetupStruct_temp[i].time = arbitrary_struct[i].time;
                        break;
                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_arbitrary_set_one_sequence_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_arbitrary_set_one_sequence_parameter() exception!");
#endif
            }
        }



        /// <summary>
        /// fg_ramp_set_struct_array_for_offset_change
        /// </summary>
        private void fg_ramp_set_struct_array_for_offset_change()
        {
            try
            {
                
                float temp_f = RampSeqSetupStruct_temp[0].startOffset;//start offset
                float temp_f1 = RampSeqSetupStruct_temp[1].endOffset;//end offset
                RampSeqSetupStruct_temp[0].startOffset = temp_f;
                RampSeqSetupStruct_temp[0].endOffset = temp_f;
                RampSeqSetupStruct_temp[1].startOffset = temp_f;
                RampSeqSetupStruct_temp[1].endOffset = temp_f1;
                RampSeqSetupStruct_temp[2].startOffset = temp_f1;
                RampSeqSetupStruct_temp[2].endOffset = temp_f1;

            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_ramp_set_struct_array_for_offset_change() exception!");
#endif
            }
        }

        /// <summary>
        /// fg_ramp_set_one_sequence_parameter
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ramp_struct"></param>
        public void fg_ramp_set_one_sequence_parameter(int type, FGArbitraryParameters[] ramp_struct)
        {
            try
            {
                switch (type)
                {
                    case 11:         //mode_u change
                        fg_mode_u = ramp_struct[0].mode_u;
                        // again
                        // attention!!!! when do "again" function, fg_mode_u must be set first.
                        if (ramp_struct[0].mode_u == true)//input mode is u mode
                        {
                            RampSeqSetupStruct_temp = RampSeqSetupStruct_U;
                            fg_nominal = _NominalVoltage;
                        }
                        else//input mode is i mode
                        {
                            RampSeqSetupStruct_temp = RampSeqSetupStruct_I;
                            fg_nominal = _NominalCurrent;
                        }
                        RampSeqSetupStruct_temp[0].mode_u = ramp_struct[0].mode_u;
                        break;
                    
                    case 2:            //start offset change
                        RampSeqSetupStruct_temp[0].startOffset = ramp_struct[0].startOffset;
                        fg_ramp_set_struct_array_for_offset_change();
                        break;
                    
                    case 3:             //stop offset change
                        RampSeqSetupStruct_temp[1].endOffset = ramp_struct[1].endOffset;
                        fg_ramp_set_struct_array_for_offset_change();
                        break;
                    
                    case 13:                //time1 change
                        RampSeqSetupStruct_temp[0].time = ramp_struct[0].time;
                        break;
                    
                    case 14:                //time2 change
                        RampSeqSetupStruct_temp[1].time = ramp_struct[1].time;
                        break;
                    
                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_ramp_set_one_sequence_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_ramp_set_one_sequence_parameter() exception!");
#endif
            }
        }

        /// <summary>
        /// set one parameter of the xy table
        /// </summary>
        /// <param name="type"></param>
        /// <param name="xy_struct"></param>
        public void fg_xy_table_set_one_sequence_parameter(int type, FGArbitraryParameters xy_struct)
        {
            try
            {
                switch (type)
                {
                    case 0:             //mode_ui_iu
                        fg_xyTable_mode_ui = xy_struct.mode_u;
                        if (fg_xyTable_mode_ui == true) fg_xyTable_data_temp = fg_xyTable_ui_data; else fg_xyTable_data_temp = fg_xyTable_iu_data;
                        break;
                    
                    case 2:             //file name
                        fg_xyTable_file_name = xy_struct.file_name;
                        break;
                    
                    case 1:           //source and sink of xytable
                        fg_xyTable_iu_source_sink = xy_struct.source_sink;
                        break;

                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_xy_table_set_one_sequence_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_xy_table_set_one_sequence_parameter() exception!");
#endif
            }
        }



        /// <summary>
        /// Do PV calulation 
        /// </summary>
        /// <param name="u16Table_pv_copy">PV table array (16 bits values) to get while calculate</param>
        /// <param name="dTable_pv_copy">PV curve table to get while calculate</param>
        /// <returns>true if PV correctly calculate.</returns>
        public bool fg_pv_table_do_calculation(UInt16[] u16Table_pv_copy, double[] dTable_pv_copy)
        {
            try
            {
                fg_table_calculate_OK_pv = GlobalVar.fg_pvTable_CalcPV(PvTableSeqSetupStruct.isc, PvTableSeqSetupStruct.uoc, PvTableSeqSetupStruct.impp, PvTableSeqSetupStruct.umpp, _NominalVoltage, _NominalCurrent, dTable_pv, u16Table_pv);
                if (fg_table_calculate_OK_pv == true)
                {
                    for (int i = 0; i < 4096; i++)
                    {
                        u16Table_pv_copy[i] = u16Table_pv[i];
                        dTable_pv_copy[i] = dTable_pv[i];
                    }
                }
                return fg_table_calculate_OK_pv;
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_pv_table_do_calculation() exception!");
#endif
                return false;
            }
        }


        /// <summary>
        /// Change PV parameter
        /// </summary>
        /// <param name="type">parameter type</param>
        /// <param name="pv_struct">PV parameter structure</param>
        public void fg_pv_table_set_one_sequence_parameter(int type, FgPvParameters pv_struct)
        {
            try
            {
                switch (type)
                {
                    case 0:                   //uoc
                        PvTableSeqSetupStruct.uoc = pv_struct.uoc;
                        break;
                    
                    case 1:                   //isc
                        PvTableSeqSetupStruct.isc = pv_struct.isc;
                        break;
                    
                    case 2:                  //umpp
                        PvTableSeqSetupStruct.umpp = pv_struct.umpp;
                        break;
                    
                    case 3:                  //impp
                        PvTableSeqSetupStruct.impp = pv_struct.impp;
                        break;
           
                    case 4:            //irradiance
                        PvTableSeqSetupStruct.irradiance = pv_struct.irradiance;
                        break;
                    
                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_pv_table_set_one_sequence_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_pv_table_set_one_sequence_parameter() exception!");
#endif
            }
        }


        /// <summary>
        /// Do FC calulation
        /// </summary>
        /// <param name="u16Table_fc_copy">FC table array (16 bits values) to get while calculate</param>
        /// <param name="dTable_fc_copy">FC curve table to get while calculate</param>
        /// <returns>true if FC correctly calculate.</returns>
        public bool fg_fc_table_do_calculation(UInt16[] u16Table_fc_copy, double[] dTable_fc_copy)
        {
            try
            {
                fg_table_calculate_OK_fc = fg_fcTable_CalcFC();
                if (fg_table_calculate_OK_fc == true)
                {
                    for (int i = 0; i < 4096; i++)
                    {
                        u16Table_fc_copy[i] = u16Table_fc[i];
                        dTable_fc_copy[i] = dTable_fc[i];
                    }
                }
                return fg_table_calculate_OK_fc;
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_fc_table_do_calculation() exception!");
#endif
                return false;
            }
        }


        /// <summary>
        /// Calculates the FC curve table
        /// </summary>
        /// <returns>true if calculate operation success
        /// <para>false if calculate operation fail</para></returns>
        private bool fg_fcTable_CalcFC()
        {
            try
            {
                double uoc = (double)FcTableSeqSetupStruct.uoc;
                double u2 = (double)FcTableSeqSetupStruct.u2;
                double i2 = (double)FcTableSeqSetupStruct.i2;
                double u3 = (double)FcTableSeqSetupStruct.u3;
                double i3 = (double)FcTableSeqSetupStruct.i3;
                double isc = (double)FcTableSeqSetupStruct.isc;

                double dmid1 = 0;
                double mid_variable_of_point_l = 0, mid_variable_of_point_r = 0;
                double mid_variable_of_aL = 0, mid_variable_of_dm1 = 0, mid_variable_of_dl1 = 0, mid_variable_of_dk1 = 0, mid_variable_of_dk = 0;
                double mid_variable_of_alm1 = 0, mid_variable_of_dm2 = 0, mid_variable_of_dn2 = 0;
                double mid_variable_of_slope_l = 0, mid_variable_of_slope_r = 0;
                double mid_variable_of_lower = 0, mid_variable_of_upper = 0;
                double mid_variable_of_difference = 0, mid_variable_of_abs_difference = 0, mid_variable_of_abs_dk = 0;
                double mid_variable1 = 0, mid_variable2 = 0;
                double mid_variable_of_voltage = 0, mid_variable_of_current = 0, mid_variable_of_value = 0;

                ushort mid_value_1 = 1;    // iteration counter of both searches
                ushort mid_value_2 = 0;    // 1 : search continues in the lower half
                ushort mid_value_3 = 0;    // table value (16 bits)
                ushort mid_value_4 = 0;    // table index

                for (ushort i = 0; i < 4096; i++)
                {
                    dTable_fc[i] = 0;
                    u16Table_fc[i] = 0;
                }
                dmid1 = (uoc + u2) / 2;
                mid_variable_of_dk1 = u2 + (u2 - u3) * (i2 / (i3 - i2));
                mid_variable_of_dk = (u2 - u3) / (i3 - i2);
                mid_variable_of_point_l = i2 / 4;
                mid_variable_of_lower = 0;
                mid_variable_of_upper = i2 / 2;
                mid_variable_of_slope_l = (dmid1 - uoc) * (i2 - 2 * mid_variable_of_point_l) / (Math.Log((i2 - mid_variable_of_point_l) / mid_variable_of_point_l) * (mid_variable_of_point_l - i2) * (mid_variable_of_point_l - i2));
                mid_variable_of_abs_dk = mid_variable_of_dk < 0 ? (0 - mid_variable_of_dk) : mid_variable_of_dk;
                mid_variable_of_difference = (mid_variable_of_slope_l + mid_variable_of_dk) / mid_variable_of_abs_dk;
                mid_variable_of_abs_difference = mid_variable_of_difference < 0 ? (0 - mid_variable_of_difference) : mid_variable_of_difference;
                while ((mid_variable_of_abs_difference > 0.3) && (mid_value_1 <= 254))
                {
                    if (mid_variable_of_difference < 0)
                        mid_value_2 = 1;
                    else
                        mid_value_2 = 0;
                    if (mid_value_2 == 1)
                    {
                        mid_variable_of_upper = mid_variable_of_point_l;
                        mid_variable_of_point_l = (mid_variable_of_lower + mid_variable_of_point_l) / 2;
                    }
                    else
                    {
                        mid_variable_of_lower = mid_variable_of_point_l;
                        mid_variable_of_point_l = (mid_variable_of_point_l + mid_variable_of_upper) / 2;
                    }
                    mid_variable_of_slope_l = (dmid1 - uoc) * (i2 - 2 * mid_variable_of_point_l) / (Math.Log((i2 - mid_variable_of_point_l) / mid_variable_of_point_l) * (mid_variable_of_point_l - i2) * (mid_variable_of_point_l - i2));
                    mid_variable_of_abs_dk = mid_variable_of_dk < 0 ? (0 - mid_variable_of_dk) : mid_variable_of_dk;
                    mid_variable_of_difference = (mid_variable_of_slope_l + mid_variable_of_dk) / mid_variable_of_abs_dk;
                    mid_variable_of_abs_difference = mid_variable_of_difference < 0 ? (0 - mid_variable_of_difference) : mid_variable_of_difference;
                    mid_value_1++;
                }
                if (mid_value_1 > 254)
                {
                    return false;
                }
                mid_variable_of_dl1 = mid_variable_of_point_l * mid_variable_of_point_l / (2 * mid_variable_of_point_l - i2);
                if ((i2 - mid_variable_of_point_l <= 0) || (mid_variable_of_point_l <= 0) || (-1 * mid_variable_of_dl1 <= 0))
                {
                    return false;
                }
                mid_variable1 = Math.Log(i2 - mid_variable_of_point_l);
                mid_variable2 = Math.Log(mid_variable_of_point_l);
                mid_variable_of_dm1 = (uoc - dmid1) / (mid_variable1 - mid_variable2);
                mid_variable1 = Math.Log(-1 * mid_variable_of_dl1);
                mid_variable_of_aL = uoc + mid_variable_of_dm1 * mid_variable1;
                mid_variable_of_point_r = (3 * isc + i3) / 4;
                mid_variable_of_lower = (i3 + isc) / 2;
                mid_variable_of_upper = isc;
                mid_variable_of_slope_r = u3 * (2 * mid_variable_of_point_r - i3 - isc) / (2 * (Math.Log(isc - mid_variable_of_point_r) - Math.Log(mid_variable_of_point_r - i3)) * (mid_variable_of_point_r - i3) * (mid_variable_of_point_r - i3));
                mid_variable_of_abs_dk = mid_variable_of_dk < 0 ? (0 - mid_variable_of_dk) : mid_variable_of_dk;
                mid_variable_of_difference = (mid_variable_of_slope_r + mid_variable_of_dk) / mid_variable_of_abs_dk;
                mid_variable_of_abs_difference = mid_variable_of_difference < 0 ? (0 - mid_variable_of_difference) : mid_variable_of_difference;
                while ((mid_variable_of_abs_difference > 0.3) && (mid_value_1 <= 254) && (mid_variable_of_lower < mid_variable_of_upper))
                {
                    if (mid_variable_of_difference > 0)
                        mid_value_2 = 1;
                    else
                        mid_value_2 = 0;
                    if (mid_value_2 == 1)
                    {
                        mid_variable_of_upper = mid_variable_of_point_r;
                        mid_variable_of_point_r = (mid_variable_of_lower + mid_variable_of_point_r) / 2;
                    }
                    else
                    {
                        mid_variable_of_lower = mid_variable_of_point_r;
                        mid_variable_of_point_r = (mid_variable_of_point_r + mid_variable_of_upper) / 2;
                    }
                    mid_variable_of_slope_r = u3 * (2 * mid_variable_of_point_r - i3 - isc) / (2 * (Math.Log(isc - mid_variable_of_point_r) - Math.Log(mid_variable_of_point_r - i3)) * (mid_variable_of_point_r - i3) * (mid_variable_of_point_r - i3));
                    mid_variable_of_abs_dk = mid_variable_of_dk < 0 ? (0 - mid_variable_of_dk) : mid_variable_of_dk;
                    mid_variable_of_difference = (mid_variable_of_slope_r + mid_variable_of_dk) / mid_variable_of_abs_dk;
                    mid_variable_of_abs_difference = mid_variable_of_difference < 0 ? (0 - mid_variable_of_difference) : mid_variable_of_difference;
                    mid_value_1++;
                }
                if (mid_value_1 > 254)
                {
                    return false;
                }
                mid_variable_of_dn2 = (mid_variable_of_point_r * mid_variable_of_point_r - i3 * isc) / (2 * mid_variable_of_point_r - i3 - isc);
                if ((mid_variable_of_point_r - i3 <= 0) || (isc - mid_variable_of_point_r <= 0) || (mid_variable_of_dn2 - isc <= 0))
                {
                    return false;
                }
                mid_variable1 = Math.Log(mid_variable_of_point_r - i3);
                mid_variable2 = Math.Log(isc - mid_variable_of_point_r);
                mid_variable_of_dm2 = u3 / (mid_variable1 - mid_variable2) * 0.5;
                mid_variable1 = Math.Log(mid_variable_of_dn2 - isc);
                mid_variable_of_alm1 = -1 * mid_variable_of_dm2 * mid_variable1;
                if (mid_variable_of_dl1 > 0)
                {
                    return false;
                }
                if ((mid_variable_of_dk < 0) && (mid_variable_of_dm2 < 0) && (mid_variable_of_dn2 < 0))
                {
                    return false;
                }
                while (mid_value_4 < 4096)
                {
                    if (device_support_struct.psb_negative)
                    {
                        mid_variable_of_voltage = _NominalVoltage * 1.25 / 4096 * mid_value_4;
                        if (mid_variable_of_voltage > uoc)
                        {
                            mid_variable_of_value = isc;
                        }
                        else
                        {
                            mid_variable_of_voltage = uoc - mid_variable_of_voltage;
                            if (mid_variable_of_voltage < u3)
                            {
                                mid_variable_of_value = mid_variable_of_dn2 - Math.Exp((mid_variable_of_voltage - mid_variable_of_alm1) / mid_variable_of_dm2);
                            }
                            else if (mid_variable_of_voltage > uoc)
                            {
                                mid_variable_of_value = 0;
                            }
                            else
                            {
                                if (mid_variable_of_voltage > u2)
                                {
                                    mid_variable_of_value = Math.Exp((mid_variable_of_voltage - mid_variable_of_aL) / -mid_variable_of_dm1) + mid_variable_of_dl1;
                                }
                                else
                                {
                                    mid_variable_of_value = (mid_variable_of_dk1 - mid_variable_of_voltage) / mid_variable_of_dk;
                                }
                            }
                        }
                        mid_value_3 = (UInt16)(mid_variable_of_value * 0.8 / _NominalCurrent * 32768 + 0.5);
                    }
                    else
                    {
                        mid_variable_of_current = _NominalCurrent * 1.25 / 4096 * mid_value_4;
                        if (mid_variable_of_current < i2)
                        {
                            if (mid_variable_of_current - mid_variable_of_dl1 >= 0)
                                mid_variable_of_value = mid_variable_of_aL - mid_variable_of_dm1 * Math.Log(mid_variable_of_current - mid_variable_of_dl1);
                            else
                                mid_variable_of_value = mid_variable_of_aL - mid_variable_of_dm1 / Math.Log(mid_variable_of_dl1 - mid_variable_of_current);
                        }
                        else
                        {
                            if (mid_variable_of_current > isc)
                                mid_variable_of_value = 0;
                            else
                            {
                                if (mid_variable_of_current < i3)
                                    mid_variable_of_value = mid_variable_of_dk1 - mid_variable_of_current * mid_variable_of_dk;
                                else
                                    mid_variable_of_value = mid_variable_of_alm1 + mid_variable_of_dm2 * Math.Log(mid_variable_of_dn2 - mid_variable_of_current);
                            }
                        }
                        mid_value_3 = (UInt16)(mid_variable_of_value * 0.8 / _NominalVoltage * 32768 + 0.5);
                    }
                    dTable_fc[mid_value_4] = mid_variable_of_value;
                    u16Table_fc[mid_value_4] = mid_value_3;
                    mid_value_4++;
                }
                return true;
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_fcTable_CalcFC() exception!");
#endif
                return false;
            }
        }

        /// <summary>
        /// Change FC parameter
        /// </summary>
        /// <param name="type">parameter type</param>
        /// <param name="fc_struct">FC parameter structure</param>
        public void fg_fc_table_set_one_sequence_parameter(int type, FgFcParameters fc_struct)
        {
            try
            {
                switch (type)
                {
                    case 0:                   //uoc
                        FcTableSeqSetupStruct.uoc = fc_struct.uoc;
                        break;
                    
                    case 1:                    //u2
                        FcTableSeqSetupStruct.u2 = fc_struct.u2;
                        break;
                    
                    case 2:                    //i2
                        FcTableSeqSetupStruct.i2 = fc_struct.i2;
                        break;
                    
                    case 3:                    //u3
                        FcTableSeqSetupStruct.u3 = fc_struct.u3;
                        break;
                    
                    case 4:                    //i3
                        FcTableSeqSetupStruct.i3 = fc_struct.i3;
                        break;
                    
                    case 5:                   //isc
                        FcTableSeqSetupStruct.isc = fc_struct.isc;
                        break;
                    
                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_fc_table_set_one_sequence_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_fc_table_set_one_sequence_parameter() exception!");
#endif
            }
        }

        /// <summary>
        /// set one parameter of the sequence
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sequence_struct"></param>
        public void fg_sequence_set_one_sequence_parameter(int type, FGSequenceParameters[] sequence_struct)
        {
            try
            {
                int temp_count = SequenceSeqSetupStruct[0].sequence_number;
                if (temp_count < 1) temp_count = 1;
                int i = temp_count - 1;
                switch (type)
                {
                    case 7:  // number of point change
                        SequenceSeqSetupStruct[0].sequence_number = sequence_struct[0].sequence_number;
                        break;

                    case 4:        // cycles change
                        SequenceSeqSetupStruct[0].cycles = sequence_struct[0].cycles;
                        break;

                    case 5: // start sequence change
                        SequenceSeqSetupStruct[0].start_sequence_num = sequence_struct[0].start_sequence_num;
                        break;

                    case 6:   // end sequence change
                        SequenceSeqSetupStruct[0].end_sequence_num = sequence_struct[0].end_sequence_num;
                        break;

                    case 0:               //voltage change
                        SequenceSeqSetupStruct[i].voltage = sequence_struct[i].voltage;                       
                        break;

                    case 1:              //current change
                        SequenceSeqSetupStruct[i].current = sequence_struct[i].current;
                        break;

                    case 2:                //power change
                        SequenceSeqSetupStruct[i].power = sequence_struct[i].power;
                        break;

                    case 3:               //time change
                        SequenceSeqSetupStruct[i].time = sequence_struct[i].time;
                        break;
                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_sequence_set_one_sequence_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_sequence_set_one_sequence_parameter() exception!");
#endif
            }
        }

        /// <summary>
        /// fg_sandia_set_one_sequence_parameter
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sandia_struct"></param>
        public void fg_sandia_set_one_sequence_parameter(int type, FgSandiaParameters sandia_struct)
        {
            try
            {
                switch (type)
                {
                    case 0:          //umpp
                        fg_sandia_struct.umpp = sandia_struct.umpp;
                        break;

                    case 1:          //impp
                        fg_sandia_struct.impp = sandia_struct.impp;
                        break;

                    case 2:          //uoc
                        fg_sandia_struct.uoc = sandia_struct.uoc;
                        break;

                    case 3:          //isc
                        fg_sandia_struct.isc = sandia_struct.isc;
                        break;

                    case 4:          //ff
                        fg_sandia_struct.ff = sandia_struct.ff;
                        break;

                    case 5:          //beta
                        fg_sandia_struct.beta = sandia_struct.beta;
                        break;

                    case 6:          //irradiance
                        fg_sandia_struct.irradiance = sandia_struct.irradiance;
                        break;

                    case 7:          //temperature
                        fg_sandia_struct.temperature = sandia_struct.temperature;
                        break;

                    case 8:          //irradiance_ref
                        fg_sandia_struct.irradiance_ref = sandia_struct.irradiance_ref;
                        break;

                    case 9:          //temperature_ref
                        fg_sandia_struct.temperature_ref = sandia_struct.temperature_ref;
                        break;

                    case 10:          //calculated_uoc
                        fg_sandia_struct.calculated_uoc = sandia_struct.calculated_uoc;
                        break;

                    case 11:          //calculated_isc
                        fg_sandia_struct.calculated_isc = sandia_struct.calculated_isc;
                        break;

                    case 12:          //calculated_umpp
                        fg_sandia_struct.calculated_umpp = sandia_struct.calculated_umpp;
                        break;

                    case 13:          //calculated_impp
                        fg_sandia_struct.calculated_impp = sandia_struct.calculated_impp;
                        break;

                    case 14:          //calculated_pmpp
                        fg_sandia_struct.calculated_pmpp = sandia_struct.calculated_pmpp;
                        break;

                    case 15:          //calculated_ff
                        fg_sandia_struct.calculated_ff = sandia_struct.calculated_ff;
                        break;

                    case 16:          //enable_advanced
                        fg_sandia_struct.enable_advanced = sandia_struct.enable_advanced;
                        break;

                    case 17:          //use_ff
                        fg_sandia_struct.use_ff = sandia_struct.use_ff;
                        break;

                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_sandia_set_one_parameter() type error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_sandia_set_one_parameter() exception!");
#endif
            }
        }

        /// <summary>
        /// fg_sandia_do_calculation
        /// </summary>
        /// <returns></returns>
        public bool fg_sandia_do_calculation()
        {
            try
            {
                if (File.Exists(GlobalVar.fg_sandia_calculate_result_csv_file_name))
                    File.Delete(GlobalVar.fg_sandia_calculate_result_csv_file_name);
                bool checkRet = GlobalVar.fg_sandia_check_parameters_input(fg_sandia_struct, _NominalVoltage, _NominalCurrent);
                if (checkRet == false)
                {
                    return false;
                }

                string tempstr = "";
                if (fg_sandia_struct.enable_advanced == false)
                {
                    tempstr = (-0.38f).ToString();
                    tempstr += " " + 1000f.ToString();
                    tempstr += " " + 25f.ToString();
                    tempstr += " " + 1000f.ToString();
                    tempstr += " " + 25f.ToString();
                }
                else
                {
                    tempstr = fg_sandia_struct.beta.ToString();
                    tempstr += " " + fg_sandia_struct.irradiance_ref.ToString();
                    tempstr += " " + fg_sandia_struct.temperature_ref.ToString();
                    tempstr += " " + fg_sandia_struct.irradiance.ToString();
                    tempstr += " " + fg_sandia_struct.temperature.ToString();

                }
                tempstr += " " + 50.ToString();
                tempstr += " " + 100.ToString();
                tempstr += " " + _NominalVoltage.ToString();
                tempstr += " " + _NominalCurrent.ToString();
                tempstr += " " + fg_sandia_struct.umpp.ToString();
                tempstr += " " + fg_sandia_struct.impp.ToString();
                tempstr += " " + fg_sandia_struct.uoc.ToString();
                tempstr += " " + fg_sandia_struct.isc.ToString();
                tempstr += " " + fg_sandia_struct.calculated_ff.ToString();
                if (fg_sandia_struct.use_ff)
                    tempstr += " " + 1;
                else
                    tempstr += " " + 0;
                tempstr = tempstr.Replace(",", ".");
                tempstr += " \"" + GlobalVar.fg_sandia_calculate_result_csv_file_name + "\"";

                Process process = new Process();
				ProcessStartInfo startInfo = new ProcessStartInfo();
				startInfo.WindowStyle = ProcessWindowStyle.Hidden;
				startInfo.CreateNoWindow = true;
                startInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sandia_101.exe");
                startInfo.Arguments = tempstr;
                startInfo.UseShellExecute = false;
                startInfo.Verb = "runas";
                process.StartInfo = startInfo;
                process.Start();
                process.WaitForExit();
                return true;
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_fc_table_do_calculation() exception!");
#endif
                return false;
            }
        }

        /// <summary>
        /// fg_battery_test_get_status_structure
        /// </summary>
        /// <param name="test_mode"></param>
        /// <returns></returns>
        public FGBatteryTestStatus fg_battery_test_get_status_structure(int test_mode)
        {
            try
            {
                switch (test_mode)
                {
                    case 0:         //static_discharge
                        battery_test_status_temp = battery_static_discharge_status;
                        break;
                    case 1:        //dynamic_discharge
                        battery_test_status_temp = battery_dynamic_discharge_status;
                        break;
                    case 2:      //charge
                        battery_test_status_temp = battery_static_charge_status;
                        break;
                    case 3:      //dynamic_test
                        battery_test_status_temp = battery_dynamic_test_status;
                        break;
                    default:
                        battery_test_status_temp = battery_static_discharge_status;
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_test_get_status_structure() test_mode error!");
#endif
                        break;
                }
            }
            catch
            {
                battery_test_status_temp = battery_static_discharge_status;
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_test_get_status_structure() exception!");
#endif
            }
            return battery_test_status_temp;
        }

        /// <summary>
        /// fg_battery_static_discharge_set_one_parameter
        /// </summary>
        /// <param name="type"></param>
        /// <param name="static_discharge_struct"></param>
        public void fg_battery_static_discharge_set_one_parameter(int type, FgBatteryStaticDischargeParameters static_discharge_struct)
        {
            try
            {
                switch (type)
                {

                    case 0://current
                        fg_bat_static_discharge_struct.current = static_discharge_struct.current;
                        break;
                    case 1://power_limit
                        fg_bat_static_discharge_struct.power_limit = static_discharge_struct.power_limit;
                        break;
                    case 2://resistance
                        fg_bat_static_discharge_struct.resistance = static_discharge_struct.resistance;
                        break;
                    case 3://end_voltage
                        fg_bat_static_discharge_struct.end_voltage = static_discharge_struct.end_voltage;
                        break;
                    case 4://capacity
                        fg_bat_static_discharge_struct.capacity = (Single)static_discharge_struct.capacity;
                        break;
                    case 5://enable_cr
                        fg_bat_static_discharge_struct.enable_cr = static_discharge_struct.enable_cr;
                        break;
                    case 6://enable_log
                        fg_bat_static_discharge_struct.enable_log = static_discharge_struct.enable_log;
                        break;
                    case 7://log_filename
                        fg_bat_static_discharge_struct.log_filename = static_discharge_struct.log_filename;
                        break;
                    case 8://log_over_write
                        fg_bat_static_discharge_struct.log_over_write = static_discharge_struct.log_over_write;
                        break;
                    case 9://log_interval
                        fg_bat_static_discharge_struct.log_interval = static_discharge_struct.log_interval;
                        break;
                    case 10://enable_ah_limit
                        fg_bat_static_discharge_struct.enable_ah_limit = static_discharge_struct.enable_ah_limit;
                        break;
                    case 11://enable_time_limit
                        fg_bat_static_discharge_struct.enable_time_limit = static_discharge_struct.enable_time_limit;
                        break;
                    case 12://time_total
                        fg_bat_static_discharge_struct.time_total = static_discharge_struct.time_total;
                        break;
                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_discharge_set_one_parameter() error");
#endif
                        break;
                }
            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Device ### fg_battery_static_discharge_set_one_parameter() exception!");
#endif
            }
        }
    }
}
