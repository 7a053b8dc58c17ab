/*
 * Resets the function-generator setup data held by the MultiControl form to defaults. It also
 * hides and restores the preset input controls around a run, switches function-generator modes on
 * the devices listed in the grid, and shows the allowed time range for the selected waveform. The
 * two device methods and the reset walk dataGridView_multi the same way. Each row's Tag holds a
 * slave id, the walk stops at the first untagged row, and it skips rows tagged 9999 or reported
 * disconnected. After that, per-device support flags and operation mode decide whether a register
 * or coil write is sent. fg_init_sequence_setup_struct fills the *_U, *_I and *_temp data that
 * fg_show_max_time reads, so the time labels depend on that reset having run first.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {

        /**********setup sequnece struct*******/
        private void fg_init_sequence_setup_struct()
        {
            // Device-side defaults are reset first, then the form-side ones below. Everything sits
            // in one try block. If any step throws, the remaining assignments are skipped and the
            // failure only goes to the debug output. Examples are a row Tag that is not an int, or
            // an array shorter than the index used (2, 2, 4, 3, 99, 6, 100000, 100 or 4000
            // elements). In that case the state is left partly reset.
            try
            {
                int slave_id = 0;
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    // A null Tag ends the whole walk (break, not continue), so any tagged row
                    // below an untagged one is never visited.
                    if (row.Tag == null)
                    {
                        break;
                    }
                    slave_id = (int)row.Tag;
                    // Rows tagged 9999 are passed over without touching the device info.
                    if (slave_id == 9999)
                    {
                        continue;
                    }
                    // device disconnected
                    if (GlobalVar.mDeviceInfo.getDisconnect(slave_id))
                    {
                        continue;
                    }
                    // The per-device reset is done by the device info store, keyed by the slave id
                    // taken from the row Tag.
                    GlobalVar.mDeviceInfo.fg_init_sequence_setup_struct(slave_id);
                }
                // For sine, only time and start frequency are set here. The other sine fields keep
                // whatever they held before this call.
                SinSeqSetupStruct_U.time = fg_minimum_time_ms;
                SinSeqSetupStruct_I.time = fg_minimum_time_ms;
                //sine wave U/I frequency set 1Hz
                SinSeqSetupStruct_U.startFrequency = 1.0f;
                SinSeqSetupStruct_I.startFrequency = 1.0f;

                // The U set becomes the working set through _temp, and mode_u is set through that
                // working reference. The triangle, rectangle, trapezoid, ramp and arbitrary blocks
                // below follow the same pattern.
                SinSeqSetupStruct_temp = SinSeqSetupStruct_U;     //reset pointer.
                SinSeqSetupStruct_temp.mode_u = true;      //set U mode.

                // Every element is replaced with a new object, so earlier values are dropped
                // rather than merged. Only time is seeded, with fg_minimum_time_ms, and every
                // other field takes the FGArbitraryParameters defaults.
                for (int i = 0; i < 2; i++)     //reset arrayTriangleSeqSetupStruct_U 
                {
                    arrayTriangleSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    arrayTriangleSeqSetupStruct_U[i].time = fg_minimum_time_ms;

                    arrayTriangleSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    arrayTriangleSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                // Arrays are reference types, so afterwards _temp and
                // arrayTriangleSeqSetupStruct_U are the same array. Setting _temp[0].mode_u
                // therefore also sets it on U element 0. fg_show_max_time reads startAmplitude of
                // _temp[0] to bound the triangle time.
                arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_U;     //reset pointer.
                arrayTriangleSeqSetupStruct_temp[0].mode_u = true;     //set U mode.

                for (int i = 0; i < 2; i++)     //reset arrayRectangleSeqSetupStruct_U
                {
                    arrayRectangleSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    arrayRectangleSeqSetupStruct_U[i].time = fg_minimum_time_ms;

                    arrayRectangleSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    arrayRectangleSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_U;     //reset pointer.
                arrayRectangleSeqSetupStruct_temp[0].mode_u = true;     //set U mode.

                // Trapezoid keeps four elements per set, each seeded with the minimum time.
                // fg_show_max_time derives one bound from element 0 and writes it to four labels.
                for (int i = 0; i < 4; i++)     //reset arrayTrapezoidSeqSetupStruct_U
                {
                    arrayTrapezoidSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    arrayTrapezoidSeqSetupStruct_U[i].time = fg_minimum_time_ms;

                    arrayTrapezoidSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    arrayTrapezoidSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_U;     //reset pointer.
                arrayTrapezoidSeqSetupStruct_temp[0].mode_u = true;     //set U mode.

                // Ramp keeps three elements per set. fg_show_max_time bounds the ramp time with
                // the start offset of element 0 and the end offset of element 1.
                for (int i = 0; i < 3; i++)     //reset arrayRampSetupStruct_U
                {
                    arrayRampSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    arrayRampSeqSetupStruct_U[i].time = fg_minimum_time_ms;

                    arrayRampSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    arrayRampSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                    // Element 2 starts at 36000000 ms, which is ten hours and the same value
                    // fg_show_max_time uses when no bound can be computed.
                    if (2 == i)     //set line time to max 36000000 ms
                    {
                        arrayRampSeqSetupStruct_U[i].time = 36000000;
                        arrayRampSeqSetupStruct_I[i].time = 36000000;
                    }
                }
                arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_U;     //reset pointer.
                arrayRampSeqSetupStruct_temp[0].mode_u = true;     //set U mode.

                // There are 99 elements per set. fg_show_max_time picks one by sequence_number
                // minus one, so sequence 1 reads element 0.
                for (int i = 0; i < 99; i++)     //reset arrayArbSeqSetupStruct_U
                {
                    arrayArbSeqSetupStruct_U[i] = new FGArbitraryParameters();
                    arrayArbSeqSetupStruct_U[i].time = fg_minimum_time_ms;

                    arrayArbSeqSetupStruct_I[i] = new FGArbitraryParameters();
                    arrayArbSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                }
                // Only element 0 carries the sequence numbering. Start, end and current sequence
                // all equal 1, so the selected range covers one entry.
                arrayArbSeqSetupStruct_U[0].sequence_number = 1;        //sequence begin from 1
                arrayArbSeqSetupStruct_U[0].start_sequence_num = 1;     //sequence begin from 1
                arrayArbSeqSetupStruct_U[0].end_sequence_num = 1;       //sequence begin from 1

                arrayArbSeqSetupStruct_I[0].sequence_number = 1;        //sequence begin from 1
                arrayArbSeqSetupStruct_I[0].start_sequence_num = 1;     //sequence begin from 1
                arrayArbSeqSetupStruct_I[0].end_sequence_num = 1;       //sequence begin from 1

                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U;     //reset pointer.
                arrayArbSeqSetupStruct_temp[0].mode_u = true;     //set U mode.
                //----------------din----------------
                for (int i = 0; i < 6; i++)
                    arrayDinSeqSetupStruct_U[i] = new FGArbitraryParameters();
                // The six DIN elements get fixed offsets and times instead of the minimum time.
                // Elements 0, 2 and 4 change offset (12 to 4.5, 4.5 to 6, 6 to 12), while elements
                // 1, 3 and 5 hold it constant. fg_show_max_time computes its bound only from
                // elements 0, 2 and 4.
                arrayDinSeqSetupStruct_U[0].startOffset = 12;
                arrayDinSeqSetupStruct_U[0].endOffset = (float)4.5;
                arrayDinSeqSetupStruct_U[0].time = (float)5;

                arrayDinSeqSetupStruct_U[1].startOffset = (float)4.5;
                arrayDinSeqSetupStruct_U[1].endOffset = (float)4.5;
                arrayDinSeqSetupStruct_U[1].time = 15;

                arrayDinSeqSetupStruct_U[2].startOffset = (float)4.5;
                arrayDinSeqSetupStruct_U[2].endOffset = 6;
                arrayDinSeqSetupStruct_U[2].time = (float)5;

                arrayDinSeqSetupStruct_U[3].startOffset = 6;
                arrayDinSeqSetupStruct_U[3].endOffset = 6;
                arrayDinSeqSetupStruct_U[3].time = 125;

                arrayDinSeqSetupStruct_U[4].startOffset = 6;
                arrayDinSeqSetupStruct_U[4].endOffset = 12;
                arrayDinSeqSetupStruct_U[4].time = 10;

                arrayDinSeqSetupStruct_U[5].startOffset = 12;
                arrayDinSeqSetupStruct_U[5].endOffset = 12;
                arrayDinSeqSetupStruct_U[5].time = (float)0.1;

                // DIN has only a U array, and _temp is made to refer to that same array.
                arrayDinSeqSetupStruct_temp = arrayDinSeqSetupStruct_U;
                //-------------------din---------------------
                for (int i = 0; i < 100000; i++)
                {
                    // Each of the 100000 slots in the ui, et and up day tables is recreated with a
                    // 500 ms step. That step matches the 500 ms upload periods set further down.
                    // At 500 ms per slot, all 100000 slots would span 50000 seconds.
                    array_fg_din_en_50530_simulation_day_ui[i] = new FgSimulationDayUi();
                    array_fg_din_en_50530_simulation_day_ui[i].time = 500;   //every point is 0.5 sec, one full day have nearly 43200 points=6 hours
                    array_fg_din_en_50530_simulation_day_et[i] = new FgSimulationDayEt();
                    array_fg_din_en_50530_simulation_day_et[i].time = 500;   //every point is 0.5 sec, one full day have nearly 43200 points=6 hours
                    array_fg_din_en_50530_simulation_day_up[i] = new FgSimulationDayUp();
                    array_fg_din_en_50530_simulation_day_up[i].time = 500;    //every point is 0.5 sec, one full day have nearly 43200 points=6 hours
                }
                fg_en50530_struct.enable_interpolation = false;    //use line gradient value to interpolation
                fg_en50530_struct.technology = 1;    //silicon cell
                fg_en50530_struct.input_mode = 0;    //input by parameter
                fg_en50530_struct.simulation_mode = 1; //single simulation day day and (U, I), (E, T), use sandia model
                fg_en50530_struct.ffu = 0.8f;      //0.8;
                fg_en50530_struct.ffi = 0.9f;      //0.9
                fg_en50530_struct.cu = 0.08593f;  //0.08593
                fg_en50530_struct.cr = 0.0001088f;   //0.0001088
                fg_en50530_struct.cg = 0.002514f;  //0.002514
                fg_en50530_struct.alpha = 0.0004f;  //0.0004
                fg_en50530_struct.beta = -0.004f;  //-0.004
                fg_en50530_struct.simulation_e = 1000;     //1000 W/m2
                fg_en50530_struct.simulation_t = 25;    //25 degreeC

                fg_en50530_struct.simulation_up_percent = 100;    //100 %

                //simulate day ua then IU
                fg_en50530_struct.simulation_day_ui_cycle = 1;     //simulation cycle
                fg_en50530_struct.simulation_day_ui_index = 1;     //according the cycle index, then run the correct page
                fg_en50530_struct.simulation_day_ui_upload_size = 1;     //according the cycle index, then run the correct page
                fg_en50530_struct.simulation_day_ui_time = 500;      //500 ms period time for upload to FG
                //simulate day eat then ET
                fg_en50530_struct.simulation_day_et_cycle = 1;     //simulation cycle
                fg_en50530_struct.simulation_day_et_index = 1;     //according the cycle index, then run the correct page
                fg_en50530_struct.simulation_day_et_upload_size = 1;     //according the cycle index, then run the correct page
                fg_en50530_struct.simulation_day_et_time = 500;      //500 ms period time for upload to FG
                //simulate day up then power
                fg_en50530_struct.simulation_day_up_cycle = 1;     //simulation cycle
                fg_en50530_struct.simulation_day_up_index = 1;     //according the cycle index, then run the correct page
                fg_en50530_struct.simulation_day_up_upload_size = 1;     //according the cycle index, then run the correct page
                fg_en50530_struct.simulation_day_up_time = 500;      //500 ms period time for upload to FG

                fg_en50530_struct.start_stop_efficiency_by_user = false;     //false=ignore min & max eff setting, true = user setting min & max eff to stop simulation//user setting min & max eff, it's % setting by user
                fg_en50530_struct.simulation_day_ui_time_unit_sec = false;     //simulate day eat time unit default=ms, ui_time_unit=true mean time unit= 0.1 Sec
                fg_en50530_struct.simulation_day_et_time_unit_sec = false;     //simulate day eat time unit default=ms, et_time_unit=true mean time unit= 0.1 Sec
                fg_en50530_struct.simulation_day_up_time_unit_sec = false;     //simulate day eat time unit default=ms, et_time_unit=true mean time unit= 0.1 Sec

                // The sequence table has 100 entries, each seeded with time 1 instead of
                // fg_minimum_time_ms. An end_sequence_num of 100 spans all of them.
                for (int i = 0; i < 100; i++)
                {
                    arraySequenceSeqSetupStruct[i] = new FGSequenceParameters();
                    arraySequenceSeqSetupStruct[i].time = 1;
                }
                arraySequenceSeqSetupStruct[0].cycles = 0;     //sequence_simple *NOT* support cycle 
                arraySequenceSeqSetupStruct[0].start_sequence_num = 1;     //sequence begin from 1
                arraySequenceSeqSetupStruct[0].end_sequence_num = 100;     //sequence begin from 1
                arraySequenceSeqSetupStruct[0].sequence_number = 1;        //sequence begin from 1

                // The XY table settings are copied from the current form fields. Whatever mode,
                // source/sink choice and file name are set when this runs survive the reset.
                XyTableSeqSetupStruct.mode_u = fg_xyTable_mode_ui;
                XyTableSeqSetupStruct.source_sink = fg_xyTable_iu_source_sink;
                XyTableSeqSetupStruct.file_name = fg_xyTable_file_name;

                PvTableSeqSetupStruct.irradiance = 100;

                //battery
                fg_bat_static_discharge_struct.power_limit = multi_nominal_power;
                // All four battery modes share capacity 99999 and log_interval 500. The charge and
                // dynamic test modes get no power limit here.
                fg_bat_static_discharge_struct.capacity = 99999;
                fg_bat_static_discharge_struct.log_interval = 500;

                // Both discharge modes take their power limit from multi_nominal_power as it
                // stands at call time, so that value has to be known before this reset runs.
                fg_bat_dynamic_discharge_struct.power_limit = multi_nominal_power;
                fg_bat_dynamic_discharge_struct.capacity = 99999;
                fg_bat_dynamic_discharge_struct.log_interval = 500;

                fg_bat_static_charge_struct.capacity = 99999;
                fg_bat_static_charge_struct.log_interval = 500;

                fg_bat_dynamic_test_struct.capacity = 99999;
                fg_bat_dynamic_test_struct.log_interval = 500;
                // Only the dynamic test mode gets a cycle count, set to 1.
                fg_bat_dynamic_test_struct.cycles = 1;

                // All four MPPT variants get interval 5. Only the fourth also gets a sequence
                // range of 1 to 100, with 1 selected.
                fg_mppt1_struct.interval = 5;
                fg_mppt2_struct.interval = 5;
                fg_mppt3_struct.interval = 5;
                fg_mppt4_struct.interval = 5;
                fg_mppt4_struct.start = 1;
                fg_mppt4_struct.end = 100;
                fg_mppt4_struct.sequence_num = 1;

                //global compute base on sandia
                fg_sandia_struct.use_ff = false;
                // The reference and working values start equal: irradiance 1000 for both,
                // temperature 25 for both.
                fg_sandia_struct.enable_advanced = false;
                fg_sandia_struct.ff = 0.78f;
                fg_sandia_struct.beta = -0.38f;
                fg_sandia_struct.irradiance_ref = 1000;
                fg_sandia_struct.irradiance = 1000;
                fg_sandia_struct.temperature_ref = 25;
                fg_sandia_struct.temperature = 25;

                //sas change power or maximum power mode
                fg_sas_struct.user_select_static = true;
                // The static and dynamic SAS settings get the same coefficient values as
                // fg_en50530_struct. They are separate fields, so later editing one set leaves the
                // others unchanged.
                fg_sas_struct.pv_tech_static = 1;     //silicon cell
                fg_sas_struct.settle_time_static = 300;     //wait voltage/power stable, if device can not supply enough power, then % of nominal power wait change load
                fg_sas_struct.test_time_static = 600;   //test time

                fg_sas_struct.ffu_static = 0.8f;      //0.8;
                fg_sas_struct.ffi_static = 0.9f;      //0.9
                fg_sas_struct.cu_static = 0.08593f;  //0.08593
                fg_sas_struct.cr_static = 0.0001088f;   //0.0001088
                fg_sas_struct.cg_static = 0.002514f;  //0.002514
                fg_sas_struct.alpha_static = 0.0004f;  //0.0004
                fg_sas_struct.beta_static = -0.004f;  //-0.004
                fg_sas_struct.pv_tech_dynamic = 1;     //silicon cell
                fg_sas_struct.settle_time_dynamic = 300;     //wait voltage/power stable, if device can not supply enough power, then % of nominal power wait change load
                fg_sas_struct.ffu_dynamic = 0.8f;      //0.8;
                fg_sas_struct.ffi_dynamic = 0.9f;      //0.9
                fg_sas_struct.cu_dynamic = 0.08593f;  //0.08593
                fg_sas_struct.cr_dynamic = 0.0001088f;   //0.0001088
                fg_sas_struct.cg_dynamic = 0.002514f;  //0.002514
                fg_sas_struct.alpha_dynamic = 0.0004f;  //0.0004
                fg_sas_struct.beta_dynamic = -0.004f;  //-0.004
                fg_sas_struct.setting_file_name_dynamic = "";    //default empty file name
                fg_sas_struct.stop_test_by_error = false;
                fg_sas_struct.save_raw_data = true;
                fg_sas_struct.same_setting = false;
                fg_sas_struct.run_static_in_ui_mode = false;
                fg_sas_struct.run_static_in_power_mode = false;

                // The automotive array has 4000 elements and only a U set. fg_show_max_time reads
                // it directly, not through a _temp reference.
                for (int i = 0; i < 4000; i++)     //reset arrayAutoSetupStruct_U 
                {
                    arrayAutoSetupStruct_U[i] = new FGArbitraryParameters();
                    arrayAutoSetupStruct_U[i].time = fg_minimum_time_ms;
                }
                arrayAutoSetupStruct_U[0].mode_u = true;     //set U mode. mode_U, mode_I true user for/else check only 
                arrayAutoSetupStruct_U[0].start_sequence_num = 1;   //start see sequence array index
                arrayAutoSetupStruct_U[0].end_sequence_num = 1;     //end see sequence array index
                arrayAutoSetupStruct_U[0].sequence_number = 1;       //second select sequence number
                arrayAutoSetupStruct_U[0].auto_mode = 0;  // type of auto test, 0 = 18 points (step 1v), 1= 9 point, 2= standard 51 point, 3= x,y user setting
                arrayAutoSetupStruct_U[0].auto_test = 0;  // 0= UIR standard test otherwise FF test
                arrayAutoSetupStruct_U[0].auto_v_range = 0;  // 0= maxUout for v range otherwise 50% maxUout
                arrayAutoSetupStruct_U[0].auto_seq_type = 6;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_init_sequence_setup_struct() exception!");
            }
        }

        /// <summary>
        /// Hides the preset input and its unit label for the single quantity named by type. When
        /// fg_psb_negative_support is true it uses the PSB source/sink control set, otherwise the
        /// single-control set. An unlisted type only writes a debug line. Nothing else on the form
        /// changes, and fg_show_preset_when_stop_running is what makes the controls visible again.
        /// </summary>
        private void fg_hide_preset_when_running(GlobalVar.MultiInputType type)
        {
            try
            {
                // In the PSB layout, current, power and resistance each have a source and a sink
                // control plus two labels, so those cases hide six controls. Voltage has one input
                // and one label.
                if (fg_psb_negative_support)
                {
                    switch (type)
                    {
                        case GlobalVar.MultiInputType.P_VOL:
                            numericUpDown_preset_voltage_psb.Visible = false;
                            label_V_preset_psb.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_CUR:
                            numericUpDown_preset_current_psb_source.Visible = false;
                            numericUpDown_preset_current_psb_sink.Visible = false;
                            label_set_current_psb_sink.Visible = false;
                            label_set_current_psb.Visible = false;
                            label_A_preset_psb_sink.Visible = false;
                            label_A_preset_psb.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_POW:
                            numericUpDown_preset_power_psb_source.Visible = false;
                            numericUpDown_preset_power_psb_sink.Visible = false;
                            label_set_power_psb_sink.Visible = false;
                            label_set_power_psb.Visible = false;
                            label_W_preset_psb_sink.Visible = false;
                            label_W_preset_psb.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_RES:
                            numericUpDown_preset_resistance_psb_src.Visible = false;
                            numericUpDown_preset_resistance_psb_sink.Visible = false;
                            label_set_resistance_psb_sink.Visible = false;
                            label_set_resistance_psb.Visible = false;
                            label_Om_preset_psb_sink.Visible = false;
                            label_Om_preset_psb.Visible = false;
                            break;
                        default:
                            Debug.WriteLine("### Multi ### fg_hide_preset_when_running() PSB error");
                            break;
                    }
                }
                else
                {
                    // The non-PSB layout has one input and one unit label per quantity, so each
                    // case hides exactly two controls.
                    switch (type)
                    {
                        case GlobalVar.MultiInputType.P_VOL:
                            numericUpDown_preset_voltage.Visible = false;
                            label_V_preset.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_CUR:
                            numericUpDown_preset_current.Visible = false;
                            label_A_preset.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_POW:
                            numericUpDown_preset_power.Visible = false;
                            label_W_preset.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_RES:
                            numericUpDown_preset_resistance.Visible = false;
                            label_Om_preset.Visible = false;
                            break;
                        default:
                            Debug.WriteLine("### Multi ### fg_hide_preset_when_running() error");
                            break;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_hide_preset_when_running() exception!");
            }
        }
        /// <summary>
        /// Makes the voltage, current and power presets and labels visible again for the layout
        /// chosen by fg_psb_negative_support. The resistance presets are shown only when
        /// fg_resistance_support holds and the selected device reports operation mode true.
        /// Otherwise resistance keeps its current visibility, which may still be hidden from the
        /// last run.
        /// </summary>
        private void fg_show_preset_when_stop_running()
        {
            try
            {
                // Operation mode is read only for selected_device_index, not for each device in
                // the grid.
                bool opMode = GlobalVar.mDeviceInfo.getOperation_Mode(selected_device_index);
                if (fg_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.Visible = true;
                    numericUpDown_preset_current_psb_source.Visible = true;
                    numericUpDown_preset_current_psb_sink.Visible = true;
                    numericUpDown_preset_power_psb_source.Visible = true;
                    numericUpDown_preset_power_psb_sink.Visible = true;

                    label_V_preset_psb.Visible = true;
                    label_set_current_psb_sink.Visible = true;
                    label_set_current_psb.Visible = true;
                    label_A_preset_psb_sink.Visible = true;
                    label_A_preset_psb.Visible = true;
                    label_set_power_psb_sink.Visible = true;
                    label_set_power_psb.Visible = true;
                    label_W_preset_psb_sink.Visible = true;
                    label_W_preset_psb.Visible = true;

                    // The & on two bools evaluates both sides but gives the same result as &&.
                    // This method only ever shows resistance controls, never hides them.
                    if (fg_resistance_support & opMode)
                    {
                        numericUpDown_preset_resistance_psb_src.Visible = true;
                        numericUpDown_preset_resistance_psb_sink.Visible = true;
                        label_set_resistance_psb_sink.Visible = true;
                        label_set_resistance_psb.Visible = true;
                        label_Om_preset_psb_sink.Visible = true;
                        label_Om_preset_psb.Visible = true;
                    }
                }
                else
                {
                    numericUpDown_preset_voltage.Visible = true;
                    numericUpDown_preset_current.Visible = true;
                    numericUpDown_preset_power.Visible = true;

                    label_V_preset.Visible = true;
                    label_A_preset.Visible = true;
                    label_W_preset.Visible = true;

                    if (fg_resistance_support & opMode)
                    {
                        numericUpDown_preset_resistance.Visible = true;

                        label_Om_preset.Visible = true;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_show_preset_when_stop_running() exception!");
            }
        }

        /// <summary>
        /// Writes the XY mode to register 856 of each eligible device. A device is eligible when it
        /// reports fg_full support, reports operation mode false, and is a psb_negative or
        /// device_10k unit. Demo mode returns before any device is touched. Failed writes and
        /// exceptions are only logged.
        /// </summary>
        private void multi_fg_set_op_mode_xy_psb_for_all_devices(GlobalVar.XyMode mode)
        {
            ushort RegisterCount = 856;
            // The enum is cast straight to the 16-bit register value, so the device receives the
            // enum's numeric value.
            ushort RegisterValue = (ushort)mode;
            byte[] array = new byte[1024];
            bool fg_full_support = true;
            bool fg_simple_support = true;
            bool fg_pv_support = true;
            bool fg_fc_support = true;
            bool fg_battery_supply_support = true;
            bool fg_battery_load_support = true;
            bool fg_xy_table_support = true;
            bool fg_mppt_support = true;
            bool op_mode = true;
            bool psb_negative = false;
            bool device_10k = false;
            int slave_id = 0;

            if (GlobalVar.boolDemoMode) return;

            try
            {
                // This is the same row walk as in the reset: stop at the first null Tag, and skip
                // tag 9999 and disconnected devices. An exception ends the walk for all remaining
                // rows.
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }
                    slave_id = (int)row.Tag;
                    if (slave_id == 9999)
                    {
                        continue;
                    }
                    // device disconnected
                    if (GlobalVar.mDeviceInfo.getDisconnect(slave_id))
                    {
                        continue;
                    }
                    DeviceSupportFlag mDeviceSupportFlag = new DeviceSupportFlag();
                    // Support flags are fetched for each device. Only fg_full, psb_negative and
                    // device_10k affect what this method does.
                    mDeviceSupportFlag = GlobalVar.mDeviceInfo.device_get_support_structure(slave_id);
                    fg_full_support = mDeviceSupportFlag.fg_full;
                    fg_simple_support = mDeviceSupportFlag.fg_simple;
                    fg_pv_support = mDeviceSupportFlag.fg_pv;
                    fg_fc_support = mDeviceSupportFlag.fg_fc;
                    fg_battery_supply_support = mDeviceSupportFlag.fg_battery_supply;
                    fg_battery_load_support = mDeviceSupportFlag.fg_battery_load;
                    fg_xy_table_support = mDeviceSupportFlag.fg_xy_table;
                    fg_mppt_support = mDeviceSupportFlag.fg_mppt;
                    psb_negative = mDeviceSupportFlag.psb_negative;
                    device_10k = mDeviceSupportFlag.device_10k;
                    // support UIR
                    if (!fg_full_support) continue;
                    //------------------
                    op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(slave_id);
                    // A device in operation mode true gets no write, only a debug line, and the
                    // walk moves on to the next row.
                    if (op_mode)
                    {
                        // UI or PR mode, off/on Bit can not be use
                        Debug.WriteLine("### Multi ### multi_fg_set_op_mode_xy_psb_for_all_devices() Do not send CMD when device is in UIR mode!");
                    }
                    else
                    {
                        // Devices that are neither psb_negative nor device_10k are skipped
                        // silently. The | operator evaluates both flags and gives the same result
                        // as ||.
                        if (psb_negative | device_10k)
                        {
                            // CMD
                            bool mflag = GlobalVar.write_single_register(slave_id, RegisterValue, (ushort)RegisterCount);
                            // write_single_register takes the value before the address. A false
                            // return is logged with the register address, and the loop continues
                            // with the next device.
                            if (!mflag) Debug.WriteLine("### Multi ### multi_fg_set_op_mode_xy_psb_for_all_devices() CMD reply error! ModbudAddress = {0}", RegisterCount);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_set_op_mode_xy_psb_for_all_devices() exception!");
            }
        }

        /// <summary>
        /// Switches one function-generator mode on or off on every eligible device by writing a
        /// single coil whose address depends on mode. Devices are skipped when they lack fg_full
        /// support or report operation mode true. The table modes also require their matching
        /// support flags. Demo mode returns before any write, and failures are only logged.
        /// </summary>
        private void multi_fg_set_op_mode_for_all_devices(GlobalVar.FgMode mode, bool enable)
        {
            ushort RegisterCount;
            ushort RegisterValue;
            byte[] array = new byte[1024];
            string s = "";
            bool fg_full_support = true;
            bool fg_simple_support = true;
            bool fg_pv_support = true;
            bool fg_fc_support = true;
            bool fg_battery_supply_support = true;
            bool fg_battery_load_support = true;
            bool fg_xy_table_support = true;
            bool fg_mppt_support = true;
            bool op_mode = true;
            bool psb_negative = true;
            bool device_10k = false;
            int slave_id = 0;

            if (GlobalVar.boolDemoMode) return;

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }
                    slave_id = (int)row.Tag;
                    if (slave_id == 9999)
                    {
                        continue;
                    }
                    // device disconnected
                    if (GlobalVar.mDeviceInfo.getDisconnect(slave_id))
                    {
                        continue;
                    }
                    DeviceSupportFlag mDeviceSupportFlag = new DeviceSupportFlag();
                    mDeviceSupportFlag = GlobalVar.mDeviceInfo.device_get_support_structure(slave_id);
                    fg_full_support = mDeviceSupportFlag.fg_full;
                    fg_simple_support = mDeviceSupportFlag.fg_simple;
                    fg_pv_support = mDeviceSupportFlag.fg_pv;
                    fg_fc_support = mDeviceSupportFlag.fg_fc;
                    fg_battery_supply_support = mDeviceSupportFlag.fg_battery_supply;
                    fg_battery_load_support = mDeviceSupportFlag.fg_battery_load;
                    fg_xy_table_support = mDeviceSupportFlag.fg_xy_table;
                    fg_mppt_support = mDeviceSupportFlag.fg_mppt;
                    psb_negative = mDeviceSupportFlag.psb_negative;
                    device_10k = mDeviceSupportFlag.device_10k;
                    // support UIR
                    if (!fg_full_support) continue;
                    //------------------
                    op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(slave_id);
                    // Unlike the XY register method, devices in operation mode true are skipped
                    // here with no debug line.
                    if (op_mode)
                    {
                        // UI or PR mode, off/on Bit can not be use
                        continue;
                    }
                    // A continue inside this switch continues the foreach, so a device that fails
                    // a case's check is skipped before any coil is written. For example, TABLE_UI
                    // on a psb_negative device with xy-table support hits the second check and
                    // gets no write.
                    switch (mode)
                    {
                        case GlobalVar.FgMode.ARB_U:
                            RegisterCount = 851;
                            s = GlobalVar.language_fg_can_not_set_u_i_mode;
                            break;
                        case GlobalVar.FgMode.ARB_I:
                            RegisterCount = 852;
                            s = GlobalVar.language_fg_can_not_set_u_i_mode;
                            break;
                        case GlobalVar.FgMode.TABLE_UI:
                            if (!fg_xy_table_support) continue;     //if device not support ,skip it
                            if (psb_negative | device_10k) continue; //not support PSB series, thus skip out
                            RegisterCount = 854;
                            s = GlobalVar.language_fg_can_not_set_ui_pv_mode;
                            break;
                        case GlobalVar.FgMode.TABLE_IU:
                            if (!fg_xy_table_support) continue;     //if device not support ,skip it
                            if (psb_negative | device_10k) continue; //not support PSB series, thus skip out
                            s = GlobalVar.language_fg_can_not_set_ui_pv_mode;
                            RegisterCount = 855;
                            break;
                        // TABLE_PV needs both xy-table and PV support. Unlike TABLE_UI and
                        // TABLE_IU, it is not excluded for psb_negative or device_10k units.
                        case GlobalVar.FgMode.TABLE_PV:
                            RegisterCount = 426;
                            s = GlobalVar.language_fg_can_not_set_ui_pv_mode;
                            if (!fg_xy_table_support) continue;     //if device not support ,skip it
                            if (!fg_pv_support) continue;
                            break;
                        // An unknown mode logs and skips once for every eligible device, so the
                        // message can appear several times in one call.
                        default:
                            Debug.WriteLine("### Multi ### multi_fg_set_op_mode_for_all_devices() mode error!");
                            continue;
                    }
                    // CMD
                    if (enable)
                        RegisterValue = 0xFF00;
                    else
                        RegisterValue = 0x0000;
                    // 0xFF00 and 0x0000 are the standard Modbus values for switching a single coil
                    // on and off. The arguments are slave id, value, then coil address. A false
                    // return is logged and the walk carries on.
                    bool mflag = GlobalVar.write_single_coil(slave_id, RegisterValue, (ushort)RegisterCount);
                    if (!mflag) Debug.WriteLine("### Multi ### multi_fg_set_op_mode_for_all_devices() CMD reply error!");
                }

            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_set_op_mode_for_all_devices() exception!");
            }
        }

        /// <summary>
        /// Writes the allowed time range, shaped as "(minimum - maximum)", into the label of the
        /// waveform selected by fg_feature_type. The minimum, where shown, is fg_minimum_time_ms.
        /// The maximum is either a fixed 36000000 ms or a bound computed from the current settings,
        /// with a zero result replaced by 36000000. Sine, the table types and battery change no
        /// label, and class id 55 returns before any work.
        /// </summary>
        private void fg_show_max_time()
        {
            // maxIout grows with multi_nominal; for example, multi_nominal 1000 gives 0.725. If
            // multi_nominal is 0, the divisions below give infinity, or NaN for a zero amplitude,
            // not 0, so the 36000000 fallback is not taken.
            float maxIout = multi_nominal * 0.000725f;  //derate/600
            float ms = 0;
            float temp1 = 0, temp2 = 0, temp3 = 0;
            string s1 = "", s2 = "";
            int seq_index = 0, seq_array = 0;

            if (55 == multi_class_id)
            {
                Debug.WriteLine("### Multi ### Ignore fg_show_max_time() for EL3000B class ID 55");
                return;
            }

            try
            {
                switch (fg_feature_type)
                {
                    case GlobalVar.FgFeatureType.SINE:
                        break;
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        // Example: startAmplitude 10 with maxIout 0.725 gives 10 / 0.725 * 1000,
                        // about 13793 ms. An amplitude of 0 gives 0, which becomes the 36000000 ms
                        // fallback.
                        ms = arrayTriangleSeqSetupStruct_temp[0].startAmplitude / maxIout * 1000;
                        if (ms == 0) ms = 36000000;
                        s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                        s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0);
                        label_triangle_max_time_1.Text = "(" + s1 + " - " + s2 + ")";
                        label_triangle_max_time_2.Text = "(" + s1 + " - " + s2 + ")";
                        break;
                    // Rectangle has no computed bound, so the range shown is always the minimum up
                    // to 36000000 ms.
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                        s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)36000000, 0);
                        label_rectangle_max_time_1.Text = "(" + s1 + " - " + s2 + ")";
                        label_rectangle_max_time_2.Text = "(" + s1 + " - " + s2 + ")";
                        break;
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        // This uses the same amplitude-based bound as triangle, taken from
                        // trapezoid element 0, and writes it to all four segment labels.
                        ms = arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude / maxIout * 1000;
                        if (ms == 0) ms = 36000000;
                        s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                        s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0);
                        label_trapezoid_max_time_1.Text = "(" + s1 + " - " + s2 + ")";
                        label_trapezoid_max_time_2.Text = "(" + s1 + " - " + s2 + ")";
                        label_trapezoid_max_time_3.Text = "(" + s1 + " - " + s2 + ")";
                        label_trapezoid_max_time_4.Text = "(" + s1 + " - " + s2 + ")";
                        break;
                    case GlobalVar.FgFeatureType.DIN40839:
                        // For DIN sequence 2 or 4, the label shows only the fixed upper bound,
                        // with no minimum part.
                        if (2 == arrayDinSeqSetupStruct_temp[0].sequence_number || 4 == arrayDinSeqSetupStruct_temp[0].sequence_number)
                        {
                            s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)36000000, 0);
                            label_din_max_time.Text = "(" + s2 + ")";
                        }
                        else
                        {
                            // Sequences 1, 3 and 5 take their bound from the offsets of elements
                            // 0, 2 and 4. Any other sequence number leaves ms at 0, which then
                            // falls back to 36000000.
                            if (1 == arrayDinSeqSetupStruct_temp[0].sequence_number)
                                ms = fg_get_max_time_by_start_end(arrayDinSeqSetupStruct_temp[0].startOffset, arrayDinSeqSetupStruct_temp[0].endOffset);
                            else if (3 == arrayDinSeqSetupStruct_temp[0].sequence_number)
                                ms = fg_get_max_time_by_start_end(arrayDinSeqSetupStruct_temp[2].startOffset, arrayDinSeqSetupStruct_temp[2].endOffset);
                            else if (5 == arrayDinSeqSetupStruct_temp[0].sequence_number)
                                ms = fg_get_max_time_by_start_end(arrayDinSeqSetupStruct_temp[4].startOffset, arrayDinSeqSetupStruct_temp[4].endOffset);
                            if (ms == 0) ms = 36000000;
                            s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                            s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0);
                            label_din_max_time.Text = "(" + s1 + " - " + s2 + ")";
                        }
                        // The end-time range label gets the same fixed full range whichever DIN
                        // sequence is selected.
                        s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                        s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)36000000, 0);
                        label_din_end_time_range.Text = "(" + s1 + " - " + s2 + ")";
                        break;
                    case GlobalVar.FgFeatureType.ARBITRARY:
                        // A sequence_number below 1 is treated as 1, so the element index is never
                        // negative; for example, sequence 3 reads element 2.
                        seq_index = arrayArbSeqSetupStruct_temp[0].sequence_number;
                        if (seq_index < 1) seq_index = 1;
                        seq_array = seq_index - 1;
                        temp1 = fg_get_max_time_by_start_end(arrayArbSeqSetupStruct_temp[seq_array].startAmplitude, arrayArbSeqSetupStruct_temp[seq_array].endAmplitude);
                        temp2 = fg_get_max_time_by_start_end(arrayArbSeqSetupStruct_temp[seq_array].startOffset, arrayArbSeqSetupStruct_temp[seq_array].endOffset);
                        temp3 = fg_get_max_time_by_start_end_frequency(arrayArbSeqSetupStruct_temp[seq_array].startFrequency, arrayArbSeqSetupStruct_temp[seq_array].endFrequency);
                        // ms ends up as the smallest non-zero bound among amplitude, offset and
                        // frequency. Example: temp1 0, temp2 5000 and temp3 2000 give 5000 after
                        // the offset step and 2000 after the frequency step. If all three are 0,
                        // the result is 36000000.
                        if (!(0 == temp1)) ms = temp1;
                        if (!(0 == temp2))
                        {
                            if (ms == 0) ms = temp2;
                            else if (ms > temp2) ms = temp2;
                        }
                        if (!(0 == temp3))
                        {
                            if (ms == 0) ms = temp3;
                            else if (ms > temp3) ms = temp3;
                        }
                        if (ms == 0) ms = 36000000;
                        s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                        s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0);
                        label_arbitrary_max_time.Text = "(" + s1 + " - " + s2 + ")";
                        break;
                    case GlobalVar.FgFeatureType.RAMP:
                        // The ramp bound runs from the start offset of element 0 to the end offset
                        // of element 1.
                        ms = fg_get_max_time_by_start_end(arrayRampSeqSetupStruct_temp[0].startOffset, arrayRampSeqSetupStruct_temp[1].endOffset);
                        if (ms == 0) ms = 36000000;
                        s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                        s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0);
                        label_ramp_max_time_1.Text = "(" + s1 + " - " + s2 + ")";
                        label_ramp_max_time_2.Text = "(" + s1 + " - " + s2 + ")";
                        break;
                    // The XY, PV and FC table types and battery leave every time label unchanged.
                    case GlobalVar.FgFeatureType.XY_TABLE:
                        break;
                    case GlobalVar.FgFeatureType.PV_TABLE:
                        break;
                    case GlobalVar.FgFeatureType.FC_TABLE:
                        break;
                    case GlobalVar.FgFeatureType.BATTERY:
                        break;
                    case GlobalVar.FgFeatureType.SEQUENCE:
                        // Sequence shows the fixed full range, from the minimum to 36000000 ms.
                        s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                        s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)36000000, 0);
                        label_sequence_time_range.Text = "(" + s1 + " - " + s2 + ")";
                        break;
                    case GlobalVar.FgFeatureType.AUTOMOTIVE:
                        // Automotive reads arrayAutoSetupStruct_U directly rather than a _temp
                        // view. It picks the element and combines the three bounds exactly as the
                        // arbitrary case does.
                        seq_index = arrayAutoSetupStruct_U[0].sequence_number;
                        if (seq_index < 1) seq_index = 1;
                        seq_array = seq_index - 1;
                        temp1 = fg_get_max_time_by_start_end(arrayAutoSetupStruct_U[seq_array].startAmplitude, arrayAutoSetupStruct_U[seq_array].endAmplitude);
                        temp2 = fg_get_max_time_by_start_end(arrayAutoSetupStruct_U[seq_array].startOffset, arrayAutoSetupStruct_U[seq_array].endOffset);
                        temp3 = fg_get_max_time_by_start_end_frequency(arrayAutoSetupStruct_U[seq_array].startFrequency, arrayAutoSetupStruct_U[seq_array].endFrequency);
                        if (!(0 == temp1)) ms = temp1;
                        if (!(0 == temp2))
                        {
                            if (ms == 0) ms = temp2;
                            else if (ms > temp2) ms = temp2;
                        }
                        if (!(0 == temp3))
                        {
                            if (ms == 0) ms = temp3;
                            else if (ms > temp3) ms = temp3;
                        }
                        if (ms == 0) ms = 36000000;
                        s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_minimum_time_ms, 0);
                        s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0);
                        label_auto_time_range.Text = "(" + s1 + " - " + s2 + ")";
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_show_max_time() exception!");
            }
        }

    }
}
