/*
 * Fills the function generator form's controls from the setup values held in its fields and
 * structs, one section at a time: the sine, triangle, rectangle, trapezoid and ramp modes, the EN
 * 50530 interface, efficiency, PV table, Sandia module, fuel cell table, XY table, four battery
 * modes, sequence, four MPPT modes and the auto mode. Numbers pass through GlobalVar formatting
 * helpers before they reach text boxes and labels, scaled by the nominal voltage, current, power
 * or resistance fields. Several sections end by calling refresh or calculate methods of the same
 * partial class after their controls are set, so the order of the steps matters. All the work sits
 * in one try block whose catch only writes a debug line, so a failing step leaves every control
 * after it as it was.
 */
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /********************************************/
        //init_quence setup_data_display
        /********************************************/
        private void fg_init_sequence_setup_data_display()
        {
            // The try covers the whole method. Any exception from an assignment or a called method
            // jumps to the catch and skips all remaining sections. In WinForms, a
            // NumericUpDown.Value outside Minimum to Maximum throws ArgumentOutOfRangeException.
            // So does a ComboBox.SelectedIndex below -1 or at or beyond the item count.
            try
            {
                // sz_tmp is reused for every formatted value. Each use below formats a new value
                // before assigning it to a text box.
                string sz_tmp = "";
                // curve_num and item_num are used only in the MPPT4 section near the end. item_num
                // is the 1-based sequence number shown in the spinner, and curve_num is the
                // 0-based index into fg_mppt4_voltage derived from it.
                int curve_num = 0;
                int item_num = 0;

                /**********************
                INIT: SINE
                **********************/
                radioBtn_sin_mode_U.Checked = SinSeqSetupStruct_temp.mode_u;
                radioBtn_sin_mode_I.Checked = SinSeqSetupStruct_temp.mode_u == false;

                // The sine refresh is called only after both mode buttons hold the restored U/I
                // choice. The sine section reads mode_u from the single struct
                // SinSeqSetupStruct_temp.
                fg_sin_refresh_sequence_setup_data_display();

                /**********************
                INIT: TRIANGLE
                **********************/
                radioBtn_triangle_mode_U.Checked = arrayTriangleSeqSetupStruct_temp[0].mode_u;
                // For the triangle, rectangle, trapezoid and ramp sections, only element 0 of each
                // setup array decides the U/I radio buttons. The later elements of these arrays
                // play no part in the buttons here.
                radioBtn_triangle_mode_I.Checked = arrayTriangleSeqSetupStruct_temp[0].mode_u == false;

                // Each waveform section follows the same order: set the two mode buttons from
                // element 0, then call that waveform's own refresh method. Moving the refresh
                // above the button assignments would change that order.
                fg_triangle_refresh_sequence_setup_data_display();

                /**********************
                INIT: RECTANGLE
                **********************/
                radioBtn_rectangle_mode_U.Checked = arrayRectangleSeqSetupStruct_temp[0].mode_u;
                radioBtn_rectangle_mode_I.Checked = arrayRectangleSeqSetupStruct_temp[0].mode_u == false;

                fg_rectangle_refresh_sequence_setup_data_display();

                /**********************
                INIT: TRAPEZOID
                **********************/
                radioBtn_trapezoid_mode_U.Checked = arrayTrapezoidSeqSetupStruct_temp[0].mode_u;
                radioBtn_trapezoid_mode_I.Checked = arrayTrapezoidSeqSetupStruct_temp[0].mode_u == false;

                fg_trapezoid_refresh_sequence_setup_data_display();

                /**********************
                INIT: RAMP
                **********************/
                radioBtn_ramp_mode_U.Checked = arrayRampSeqSetupStruct_temp[0].mode_u;
                radioBtn_ramp_mode_I.Checked = arrayRampSeqSetupStruct_temp[0].mode_u == false;

                fg_ramp_refresh_sequence_setup_data_display();

                /***************************
                INIT: DIN_EN_50530
                ***************************/
                fg_din_refresh_sequence_setup_data_display();

                /***************************
                INIT: Arbitrary
                ***************************/
                fg_arbitrary_refresh_sequence_setup_data_display();

                /********************************************
                INIT: DIN_EN_50530: user defined interface
                ********************************************/
                comboBox_din_en_50530_technology.SelectedIndex = fg_en50530_struct.technology;
                // The three EN 50530 combo box indexes are taken straight from struct integers,
                // with no range check in this method. A value beyond a box's item count throws,
                // and the method ends through the catch before any text box below is filled.
                comboBox_din_en_50530_input.SelectedIndex = fg_en50530_struct.input_mode;
                comboBox_din_en_50530_simulation.SelectedIndex = fg_en50530_struct.simulation_mode;

                //UI index: 1#
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_umpp);
                // get_string_with_right_digit_point takes the output type, a nominal value and the
                // value to format. Voltage fields pass fg_nominal_voltage, current fields pass
                // fg_nominal_current and power fields pass fg_nominal_power. Energy and
                // temperature fields pass 0 as the nominal.
                textBox_din_en_50530_input_umpp.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.input_impp);
                textBox_din_en_50530_input_impp.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_uoc);
                textBox_din_en_50530_input_uoc.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.input_isc);
                textBox_din_en_50530_input_isc.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_umpp_up);
                textBox_din_en_50530_input_umpp_up.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp_up);
                textBox_din_en_50530_input_pmpp_up.Text = sz_tmp;

                //UI index: 5#
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_umpp);
                textBox_din_en_50530_simulation_umpp.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_impp);
                textBox_din_en_50530_simulation_impp.Text = sz_tmp;
                // Energy and temperature use a nominal of 0, unlike voltage, current and power,
                // which use the device's nominal fields.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_e);
                textBox_din_en_50530_simulation_e.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_t);
                textBox_din_en_50530_simulation_t.Text = sz_tmp;
                // simulation_up_percent is written here with the Voltage type and nominal voltage.
                // After the refresh calls further down, the same box is written again from the
                // same field with the Temperature type and nominal 0. The box ends up holding that
                // later text.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_up_percent);
                textBox_simulation_up_percent.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                textBox_din_en_50530_simulation_up_umpp.Text = sz_tmp;

                //UI index: 6#
                numericUpDown_din_en_50530_simulation_day_ui_index.Value = fg_en50530_struct.simulation_day_ui_index;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_day_ui_u);
                textBox_din_en_50530_simulation_day_ui_u.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_day_ui_i);
                textBox_din_en_50530_simulation_day_ui_i.Text = sz_tmp;
                // For the Time type the argument layout differs: the time value goes in the second
                // (nominal) position and 0 in the third. The text written to this box is replaced
                // further down by the unit-switch block for the same field.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time, 0);
                textBox_din_en_50530_simulation_day_ui_time.Text = sz_tmp;
                // Cycle counts and upload sizes use plain ToString rather than the digit helper,
                // so they carry the default number format. The three upload-size boxes are written
                // a second time after the up-mode calculation further down.
                textBox_din_en_50530_simulation_day_ui_cycle.Text = fg_en50530_struct.simulation_day_ui_cycle.ToString();
                textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();

                //UI index: 7#
                numericUpDown_din_en_50530_simulation_day_et_index.Value = fg_en50530_struct.simulation_day_et_index;
                // The ET row uses the Energy and Temperature types with nominal 0. Its time box is
                // overwritten later by the unit-switch block, like the UI row.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_day_et_e);
                textBox_din_en_50530_simulation_day_et_e.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_day_et_t);
                textBox_din_en_50530_simulation_day_et_t.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time, 0);
                textBox_din_en_50530_simulation_day_et_time.Text = sz_tmp;
                textBox_din_en_50530_simulation_day_et_cycle.Text = fg_en50530_struct.simulation_day_et_cycle.ToString();
                textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();

                //UI index: 8#
                numericUpDown_din_en_50530_simulation_day_up_index.Value = fg_en50530_struct.simulation_day_up_index;
                // The UP row formats power against fg_nominal_power. Its time box, like the other
                // two rows' time boxes, is written again in the unit-switch block below.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_day_up_u);
                textBox_din_en_50530_simulation_day_up_u.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.simulation_day_up_p);
                textBox_din_en_50530_simulation_day_up_p.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time, 0);
                textBox_din_en_50530_simulation_day_up_time.Text = sz_tmp;
                textBox_din_en_50530_simulation_day_up_cycle.Text = fg_en50530_struct.simulation_day_up_cycle.ToString();
                textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();

                //UI index: 9# Time unit switch
                if (fg_en50530_struct.simulation_day_ui_time_unit_sec == true)
                    sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_en50530_struct.simulation_day_ui_time / 1000.0f, 0);
                else
                    sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time, 0);
                // This line runs whether or not the flag is set. When the flag is false, sz_tmp
                // holds the UI time formatted as in the block above, and that text is written here.
                textBox_din_en_50530_simulation_day_ui_time.Text = sz_tmp;
                // When the _time_unit_sec flag is true, the stored time is cast to float and
                // divided by 1000 before formatting. For example, 2500 becomes 2.5. When the flag
                // is false, the stored value is formatted unchanged. The same rule applies to the
                // UI, ET and UP rows.
                if (fg_en50530_struct.simulation_day_et_time_unit_sec == true)
                    sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_en50530_struct.simulation_day_et_time / 1000.0f, 0);
                else
                    sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time, 0);
                // When the flag is false, this writes the field's own time text, as in the
                // previous step.
                textBox_din_en_50530_simulation_day_et_time.Text = sz_tmp;
                // This is the last row of the unit switch. After it, each of the three time boxes
                // holds text from this block, not from the 6#, 7# and 8# blocks above.
                if (fg_en50530_struct.simulation_day_up_time_unit_sec == true)
                    sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)fg_en50530_struct.simulation_day_up_time / 1000.0f, 0);
                else
                    sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time, 0);
                // When the flag is false, this writes the field's own time text, as in the
                // previous step.
                textBox_din_en_50530_simulation_day_up_time.Text = sz_tmp;
                // The three unit check boxes come after their time texts. The box text and the
                // check mark are both taken from the same _time_unit_sec flag, so they agree.
                checkBox_day_ui_time_unit_sec.Checked = fg_en50530_struct.simulation_day_ui_time_unit_sec;
                checkBox_day_et_time_unit_sec.Checked = fg_en50530_struct.simulation_day_et_time_unit_sec;
                checkBox_day_up_time_unit_sec.Checked = fg_en50530_struct.simulation_day_up_time_unit_sec;

                //UI index: 10#
                checkBox_din_en_50530_enable_interpolation.Checked = fg_en50530_struct.enable_interpolation;

                // These two refresh calls sit after every EN 50530 combo box, text box, spinner
                // and check box above has been filled from fg_en50530_struct. The interpolation
                // check box is the last control set before them.
                fg_din_en_50530_input_mode_refresh_ui();
                fg_din_en_50530_simulation_refresh_ui();

                // The rated Pmpp label shows input_pmpp_up with the Power type. This is the same
                // value already written to textBox_din_en_50530_input_pmpp_up in the 1# block.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp_up);
                label_simulation_up_rated_pmpp_value.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent);
                textBox_simulation_up_percent.Text = sz_tmp;

                // The actual Pmpp is the rated value scaled by the percent, with the
                // multiplication done before the division. For example, input_pmpp_up 1000 with
                // simulation_up_percent 80 gives 1000 * 80 / 100 = 800.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, (fg_en50530_struct.input_pmpp_up * fg_en50530_struct.simulation_up_percent / 100));
                label_simulation_up_actual_pmpp_value.Text = sz_tmp;


                // The percent check and the up-mode calculation come after the percent box and
                // both Pmpp labels hold the restored values. Placing them earlier would run them
                // before those controls are filled.
                fg_en50530_up_mode_refresh_percent_check();
                fg_din_en_50530_calculate_refresh_up_mode_setting();

                    //textbox refresh
                    textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();
                    textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();
                    textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();

                // The measurement refresh and its UI refresh close the EN 50530 section. They come
                // after the upload sizes, in this order.
                fg_en50530_refresh_device_measurements();
                fg_en50530_refresh_device_measurements_ui();

                /***************************
                INIT: Efficiency (En50530)
                ***************************/
                numericUpDown_50530_efficiency_hour.Value = fg_50530_efficiency_hour;
                // The efficiency hour, minute and second come from three separate form fields, not
                // from fg_en50530_struct. The start/stop-by-user flag does come from the struct.
                // fg_en50530_efficiency_set_item_enable_and_text is called only after all four
                // controls are set.
                numericUpDown_50530_efficiency_min.Value = fg_50530_efficiency_min;
                numericUpDown_50530_efficiency_sec.Value = fg_50530_efficiency_sec;
                checkBox_start_stop_efficiency_by_user.Checked = fg_en50530_struct.start_stop_efficiency_by_user;
                fg_en50530_efficiency_set_item_enable_and_text();

                /****************************
                INIT: PV-Tabelle
                ****************************/
                numericUpDown_pvTable_irradiance.Value = PvTableSeqSetupStruct.irradiance;

                // The PV table values use the same pattern as elsewhere. Voltages are formatted
                // against fg_nominal_voltage and currents against fg_nominal_current. The
                // irradiance spinner above takes its value directly, unformatted.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, PvTableSeqSetupStruct.uoc);
                textBox_pvTable_UOC.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, PvTableSeqSetupStruct.isc);
                textBox_pvTable_ISC.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, PvTableSeqSetupStruct.umpp);
                textBox_pvTable_UMPP.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, PvTableSeqSetupStruct.impp);
                textBox_pvTable_IMPP.Text = sz_tmp;

                /************************************
                INIT: PV-Module Sandia
                ************************************/
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.umpp);
                textBox_sandia_umpp.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.impp);
                textBox_sandia_impp.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.uoc);
                textBox_sandia_uoc.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.isc);
                textBox_sandia_isc.Text = sz_tmp;
                // ff and beta go through get_string_with_specific_decimal_point with a fixed first
                // argument of 7, not an output type and nominal. The calculated ff label below is
                // formatted the same way.
                sz_tmp = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.ff);
                textBox_sandia_ff.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.beta);
                textBox_sandia_beta.Text = sz_tmp;

                // Sandia irradiance and reference irradiance use the Energy output type.
                // Temperature and reference temperature use the Temperature type. All four pass a
                // nominal of 0.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance);
                textBox_sandia_irradiance.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature);
                textBox_sandia_temperature.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance_ref);
                textBox_sandia_irradiance_ref.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature_ref);
                textBox_sandia_temperature_ref.Text = sz_tmp;

                checkBox_sandia_use_ff.Checked = fg_sandia_struct.use_ff;
                checkBox_sandia_enable_advanced.Checked = fg_sandia_struct.enable_advanced;
                // fg_sandia_enable_advanced_parameters is called only after both Sandia check
                // boxes, use_ff and enable_advanced, hold their restored states.
                fg_sandia_enable_advanced_parameters();

                // The calculated labels are first filled from the calculated_ fields stored in
                // fg_sandia_struct. fg_sandia_enable_uoc_isc_ff and fg_sandia_calculate_result are
                // called only after all six labels are written.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.calculated_uoc);
                label_sandia_uoc_calculated.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.calculated_isc);
                label_sandia_isc_calculated.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.calculated_umpp);
                label_sandia_umpp_calculated.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.calculated_impp);
                label_sandia_impp_calculated.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_sandia_struct.calculated_pmpp);
                label_sandia_pmpp_calculated.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.calculated_ff);
                label_sandia_ff_calculated.Text = sz_tmp;

                fg_sandia_enable_uoc_isc_ff();
                fg_sandia_calculate_result();

                /***************************
                INIT: Fuel Cell Table
                ***************************/
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.uoc);
                // The fuel cell table has no power field. Its three voltages use the nominal
                // voltage, and its three currents, ISC included, use the nominal current.
                textBox_fcTable_UOC.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.u2);
                textBox_fcTable_U2.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.i2);
                textBox_fcTable_I2.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.u3);
                textBox_fcTable_U3.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.i3);
                textBox_fcTable_I3.Text = sz_tmp;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.isc);
                textBox_fcTable_ISC.Text = sz_tmp;

                /***************************
                INIT: XY-Table
                ***************************/
                radioBtn_xyTable_ui.Checked = fg_xyTable_mode_ui;
                // The IU button takes the negation of fg_xyTable_mode_ui, so exactly one of the
                // two XY-table buttons is checked.
                radioBtn_xyTable_iu.Checked = !fg_xyTable_mode_ui;

                /***************
                INIT: Battery
                ***************/
                //INIT: Battery_static_discharge (part 0: static current_mode)
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_static_discharge_struct.current);
                // The static discharge current uses the nominal current, and its power limit uses
                // the nominal power.
                textBox_bat_static_discharge_current.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_static_discharge_struct.power_limit);
                textBox_bat_static_power_limit.Text = sz_tmp;

                //INIT: Battery_static_discharge (C/R mode part)
                if (fg_bat_static_discharge_struct.enable_cr == true)
                {
                    // The resistance is formatted only when enable_cr is true, using the
                    // Resistance type and fg_nominal_resistance. When enable_cr is false, the box
                    // holds GlobalVar.language_general_off instead of a number.
                    sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, fg_nominal_resistance, fg_bat_static_discharge_struct.resistance);
                    textBox_bat_static_discharge_resistance.Text = sz_tmp;
                }
                else
                    textBox_bat_static_discharge_resistance.Text = GlobalVar.language_general_off;
                checkBox_bat_static_CRmode.Checked = fg_bat_static_discharge_struct.enable_cr;

                //INIT: Battery_static_discharge own Logging
                checkBox_bat_static_enableLog.Checked = fg_bat_static_discharge_struct.enable_log;
                // Each battery section ties its options button's Enabled state to the same
                // enable_log flag as its logging check box. With logging off, the button is greyed
                // out.
                button_bat_static_options.Enabled =  fg_bat_static_discharge_struct.enable_log;

                //INIT: Battery_static_discharge (end-Condition part)
                checkBox_bat_static_AhLimit.Checked = fg_bat_static_discharge_struct.enable_ah_limit;
                checkBox_bat_static_timeLimit.Checked = fg_bat_static_discharge_struct.enable_time_limit;
                // The resistance box is enabled from enable_cr here. The fg_resistance_support
                // check further down runs later and can disable this box again.
                textBox_bat_static_discharge_resistance.Enabled = fg_bat_static_discharge_struct.enable_cr;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_static_discharge_struct.end_voltage);
                textBox_bat_static_UDV.Text = sz_tmp;
                // Capacity is cast to float before formatting, using the Capacity type with
                // nominal 0. The other three battery sections do the same.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, (float)fg_bat_static_discharge_struct.capacity);
                textBox_bat_static_discharge_capacity.Text = sz_tmp;
                // When the time limit is off, the spinners show 0, 0 and 0 instead of the stored
                // hour, minute and second. Only control values are written, so the struct fields
                // stay as they are. For example, hour 2 with enable_time_limit false shows 0. This
                // pattern repeats in the other three battery sections.
                if (fg_bat_static_discharge_struct.enable_time_limit == true)
                {
                    numericUpDown_bat_static_hour.Value = fg_bat_static_discharge_struct.hour;
                    numericUpDown_bat_static_min.Value = fg_bat_static_discharge_struct.minute;
                    numericUpDown_bat_static_sec.Value = fg_bat_static_discharge_struct.second;
                }
                else
                {
                    numericUpDown_bat_static_hour.Value = 0;
                    numericUpDown_bat_static_min.Value = 0;
                    numericUpDown_bat_static_sec.Value = 0;
                }

                //Battery_static_discharge (end-Condition part)
                textBox_bat_static_discharge_capacity.Enabled = fg_bat_static_discharge_struct.enable_ah_limit;
                numericUpDown_bat_static_hour.Enabled = fg_bat_static_discharge_struct.enable_time_limit;
                numericUpDown_bat_static_min.Enabled = fg_bat_static_discharge_struct.enable_time_limit;
                numericUpDown_bat_static_sec.Enabled = fg_bat_static_discharge_struct.enable_time_limit;

                // This check must come after the enable_cr-based enabling. On a device without
                // resistance support, it disables both the CR check box and the resistance box
                // whatever enable_cr holds.
                if (fg_resistance_support == false)
                {
                    checkBox_bat_static_CRmode.Enabled = false;
                    textBox_bat_static_discharge_resistance.Enabled = false;
                }

                //INIT: Battery_dynamic_discharge (part 0: dynamic current_mode)
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_discharge_struct.current1);
                textBox_bat_dynamic_discharge_current1.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_discharge_struct.current2);
                textBox_bat_dynamic_discharge_current2.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_discharge_struct.power_limit);
                textBox_bat_dynamic_power_limit.Text = sz_tmp;
                // Both dynamic discharge times use the Time argument layout: the time value goes
                // in the second position and 0 in the third.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_bat_dynamic_discharge_struct.time1, 0);
                textBox_bat_dynamic_time1.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_bat_dynamic_discharge_struct.time2, 0);
                textBox_bat_dynamic_time2.Text = sz_tmp;

                //INIT: Battery_dynamic_discharge own Logging
                checkBox_bat_dynamic_enableLog.Checked = fg_bat_dynamic_discharge_struct.enable_log;
                button_bat_dynamic_options.Enabled = fg_bat_dynamic_discharge_struct.enable_log;

                //INIT: Battery_dynamic_discharge (end-Condition part)
                checkBox_bat_dynamic_AhLimit.Checked = fg_bat_dynamic_discharge_struct.enable_ah_limit;
                checkBox_bat_dynamic_timeLimit.Checked = fg_bat_dynamic_discharge_struct.enable_time_limit;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_discharge_struct.end_voltage);
                textBox_bat_dynamic_UDV.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, (float)fg_bat_dynamic_discharge_struct.capacity);
                textBox_bat_dynamic_discharge_capacity.Text = sz_tmp;
                if (fg_bat_dynamic_discharge_struct.enable_time_limit == true)
                {
                    numericUpDown_bat_dynamic_hour.Value = fg_bat_dynamic_discharge_struct.hour;
                    numericUpDown_bat_dynamic_min.Value = fg_bat_dynamic_discharge_struct.minute;
                    numericUpDown_bat_dynamic_sec.Value = fg_bat_dynamic_discharge_struct.second;
                }
                else
                {
                    numericUpDown_bat_dynamic_hour.Value = 0;
                    numericUpDown_bat_dynamic_min.Value = 0;
                    numericUpDown_bat_dynamic_sec.Value = 0;
                }

                //Battery_dynamic_discharge (end-Condition part)
                textBox_bat_dynamic_discharge_capacity.Enabled = fg_bat_dynamic_discharge_struct.enable_ah_limit;
                numericUpDown_bat_dynamic_hour.Enabled = fg_bat_dynamic_discharge_struct.enable_time_limit;
                numericUpDown_bat_dynamic_min.Enabled = fg_bat_dynamic_discharge_struct.enable_time_limit;
                numericUpDown_bat_dynamic_sec.Enabled = fg_bat_dynamic_discharge_struct.enable_time_limit;

                //INIT: Battery_static_charge (part 0: static current_mode)
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_static_charge_struct.voltage);
                // The static charge section has a voltage, a current and an end current but no CR
                // or power-limit controls. Its capacity box is written in the logging part that
                // follows.
                textBox_bat_static_charge_voltage.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_static_charge_struct.current);
                textBox_bat_static_charge_current.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_static_charge_struct.end_current);
                textBox_bat_static_charge_end_current.Text = sz_tmp;

                //INIT: Battery_static_charge own Logging
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, (float)fg_bat_static_charge_struct.capacity);
                textBox_bat_static_charge_capacity.Text = sz_tmp;
                checkBox_bat_static_charge_enableLog.Checked = fg_bat_static_charge_struct.enable_log;
                button_bat_static_charge_options.Enabled = fg_bat_static_charge_struct.enable_log;

                //INIT: Battery_static_charge (end-Condition part)
                checkBox_bat_static_charge_AhLimit.Checked = fg_bat_static_charge_struct.enable_ah_limit;
                checkBox_bat_static_charge_timeLimit.Checked = fg_bat_static_charge_struct.enable_time_limit;
                if (fg_bat_static_charge_struct.enable_time_limit == true)
                {
                    numericUpDown_bat_static_charge_hour.Value = fg_bat_static_charge_struct.hour;
                    numericUpDown_bat_static_charge_min.Value = fg_bat_static_charge_struct.minute;
                    numericUpDown_bat_static_charge_sec.Value = fg_bat_static_charge_struct.second;
                }
                else
                {
                    numericUpDown_bat_static_charge_hour.Value = 0;
                    numericUpDown_bat_static_charge_min.Value = 0;
                    numericUpDown_bat_static_charge_sec.Value = 0;
                }

                //Battery_static_charge (end-Condition part)
                textBox_bat_static_charge_capacity.Enabled = fg_bat_static_charge_struct.enable_ah_limit;
                numericUpDown_bat_static_charge_hour.Enabled = fg_bat_static_charge_struct.enable_time_limit;
                numericUpDown_bat_static_charge_min.Enabled = fg_bat_static_charge_struct.enable_time_limit;
                numericUpDown_bat_static_charge_sec.Enabled = fg_bat_static_charge_struct.enable_time_limit;

                //INIT: Battery_dynamic_test (part 0: dynamic_test current_mode)
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.charge_end_current);
                textBox_bat_dynamic_test_charge_end_current.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_test_struct.charge_voltage);
                textBox_bat_dynamic_test_charge_voltage.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.charge_current);
                textBox_bat_dynamic_test_charge_current.Text = sz_tmp;
                // charge_time, discharge_time, cycles and both rest times use plain ToString, not
                // the Time formatting used for the dynamic discharge times.
                textBox_bat_dynamic_test_charge_time1.Text =
                    fg_bat_dynamic_test_struct.charge_time.ToString();
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_test_struct.discharge_end_voltage);
                textBox_bat_dynamic_test_discharge_end_voltage.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.discharge_current);
                textBox_bat_dynamic_test_discharge_current.Text = sz_tmp;
                textBox_bat_dynamic_test_discharge_time2.Text =
                    fg_bat_dynamic_test_struct.discharge_time.ToString();
                textBox_bat_dynamic_test_cycles.Text = fg_bat_dynamic_test_struct.cycles.ToString();
                textBox_bat_dynamic_test_rest_time1.Text =
                    fg_bat_dynamic_test_struct.rest_time1.ToString();
                textBox_bat_dynamic_test_rest_time2.Text =
                    fg_bat_dynamic_test_struct.rest_time2.ToString();
                // start_with_charge true selects item 0 and false selects item 1. This mapping
                // depends on the combo box listing the charge-first item at index 0.
                if (fg_bat_dynamic_test_struct.start_with_charge == true)
                    comboBox_bat_dynamic_test_start_with_charge.SelectedIndex = 0;
                else
                    comboBox_bat_dynamic_test_start_with_charge.SelectedIndex = 1;

                //INIT: Battery_dynamic_test
                checkBox_bat_dynamic_test_enableLog.Checked = fg_bat_dynamic_test_struct.enable_log;
                button_bat_dynamic_test_options.Enabled = fg_bat_dynamic_test_struct.enable_log;
                checkBox_bat_dynamic_test_AhLimit.Checked = fg_bat_dynamic_test_struct.enable_ah_limit;
                checkBox_bat_dynamic_test_timeLimit.Checked = fg_bat_dynamic_test_struct.enable_time_limit;

                // The constant-power check boxes are set from charge_enable_cp and
                // discharge_enable_cp. The two power boxes below are then enabled from the same
                // flags.
                checkBox_bat_dynamic_test_charge_cp_enable.Checked = fg_bat_dynamic_test_struct.charge_enable_cp;
                checkBox_bat_dynamic_test_discharge_cp_enable.Checked = fg_bat_dynamic_test_struct.discharge_enable_cp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_test_struct.charge_power);
                textBox_bat_dynamic_test_charge_power.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_test_struct.discharge_power);
                textBox_bat_dynamic_test_discharge_power.Text = sz_tmp;
                textBox_bat_dynamic_test_charge_power.Enabled = fg_bat_dynamic_test_struct.charge_enable_cp;
                textBox_bat_dynamic_test_discharge_power.Enabled = fg_bat_dynamic_test_struct.discharge_enable_cp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, (float)fg_bat_dynamic_test_struct.capacity);
                textBox_bat_dynamic_test_capacity.Text = sz_tmp;
                if (fg_bat_dynamic_test_struct.enable_time_limit == true)
                {
                    numericUpDown_bat_dynamic_test_hour.Value = fg_bat_dynamic_test_struct.hour;
                    numericUpDown_bat_dynamic_test_min.Value = fg_bat_dynamic_test_struct.minute;
                    numericUpDown_bat_dynamic_test_sec.Value = fg_bat_dynamic_test_struct.second;
                }
                else
                {
                    numericUpDown_bat_dynamic_test_hour.Value = 0;
                    numericUpDown_bat_dynamic_test_min.Value = 0;
                    numericUpDown_bat_dynamic_test_sec.Value = 0;
                }

                // The cycle and status labels are reset to their language prefix followed by ": ",
                // with no value after it.
                label_bat_dynamic_test_current_cycle.Text = GlobalVar.language_general_test_cycle + ": ";
                label_bat_dynamic_test_status.Text = GlobalVar.language_general_status + ": ";

                //INIT: Battery_dynamic_test (end-Condition part)
                textBox_bat_dynamic_test_capacity.Enabled = fg_bat_dynamic_test_struct.enable_ah_limit;
                numericUpDown_bat_dynamic_test_hour.Enabled = fg_bat_dynamic_test_struct.enable_time_limit;
                numericUpDown_bat_dynamic_test_min.Enabled = fg_bat_dynamic_test_struct.enable_time_limit;
                numericUpDown_bat_dynamic_test_sec.Enabled = fg_bat_dynamic_test_struct.enable_time_limit;

                /***************************
                INIT: Sequence
                ***************************/
                textBox_sequence_cycle.Text = arraySequenceSeqSetupStruct[0].cycles.ToString();
                textBox_sequence_startSequence.Text = arraySequenceSeqSetupStruct[0].start_sequence_num.ToString();
                textBox_sequence_endSequence.Text = arraySequenceSeqSetupStruct[0].end_sequence_num.ToString();
                fg_sequence_refresh_sequence_setup_data_display();

                /***************************
                INIT: MPPT1: (Simple)
                ***************************/
                label_mppt1_uoc_min_max.Text = "(0 - " + fg_nominal_voltage.ToString() + ")";
                label_mppt1_isc_min_max.Text = "(0 - " + fg_nominal_current.ToString() + ")";

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt1_struct.uoc);
                textBox_mppt1_uoc.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_mppt1_struct.isc);
                textBox_mppt1_isc.Text = sz_tmp;
                // The MPPT intervals use the Time argument layout, with the interval in the second
                // position and 0 in the third.
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt1_struct.interval, 0);
                textBox_mppt1_interval.Text = sz_tmp;

                /***************************
                INIT: MPPT2: (Incremental)
                ***************************/
                label_mppt2_uoc_min_max.Text = "(0 - " + fg_nominal_voltage.ToString() + ")";
                label_mppt2_isc_min_max.Text = "(0 - " + fg_nominal_current.ToString() + ")";

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt2_struct.uoc);
                textBox_mppt2_uoc.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_mppt2_struct.isc);
                textBox_mppt2_isc.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt2_struct.interval, 0);
                textBox_mppt2_interval.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_mppt2_struct.delta_p);
                textBox_mppt2_delta_p.Text = sz_tmp;

                /************************
                INIT: MPPT3: (Free Setup)
                ************************/
                label_mppt3_uoc_min_max.Text = "(0 - " + fg_nominal_voltage.ToString() + ")";
                label_mppt3_umpp_min_max.Text = "(0 - " + fg_nominal_voltage.ToString() + ")";
                label_mppt3_pmpp_min_max.Text = "(0 - " + fg_nominal_power.ToString() + ")";
                label_mppt3_isc_min_max.Text = "(0 - " + fg_nominal_current.ToString() + ")";

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt3_struct.uoc);
                textBox_mppt3_uoc.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt3_struct.umpp);
                textBox_mppt3_umpp.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_mppt3_struct.pmpp);
                textBox_mppt3_pmpp.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_mppt3_struct.isc);
                textBox_mppt3_isc.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt3_struct.interval, 0);
                textBox_mppt3_interval.Text = sz_tmp;
                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_mppt3_struct.delta_p);
                textBox_mppt3_delta_p.Text = sz_tmp;

                /***********************
                INIT: MPPT4: (Sequence)
                ***********************/
                label_mppt4_voltage_range.Text = "(0 - " + fg_nominal_voltage.ToString() + ")";

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt4_struct.interval, 0);
                textBox_mppt4_interval.Text = sz_tmp;

                // Start, end and repetition are shown with plain ToString, unformatted.
                textBox_mppt4_start.Text = fg_mppt4_struct.start.ToString();
                textBox_mppt4_end.Text = fg_mppt4_struct.end.ToString();
                textBox_mppt4_repetition.Text = fg_mppt4_struct.repeat.ToString();

                item_num = fg_mppt4_struct.sequence_num;
                // A sequence_num below 1 is raised to 1, so the spinner never gets 0 or a negative
                // value and curve_num is never negative. For example, sequence_num 0 gives
                // item_num 1 and curve_num 0, while sequence_num 3 gives item_num 3 and curve_num
                // 2.
                if (item_num < 1) item_num = 1;
                curve_num = item_num - 1;
                // The spinner is set before the array write. A value above the spinner's Maximum
                // throws, and the method ends through the catch.
                numericUpDown_mppt4.Value = item_num;
                // Only the fg_mppt4_voltage slot for the current sequence number is set from
                // fg_mppt4_struct.voltage. The other slots keep their values.
                fg_mppt4_voltage[curve_num] = fg_mppt4_struct.voltage;

                sz_tmp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt4_struct.voltage);
                textBox_mppt4_voltage.Text = sz_tmp;

                /***************************
                INIT: Auto
                ***************************/
                comboBox_auto_mode.SelectedIndex = arrayAutoSetupStruct_U[0].auto_mode;

                // fg_auto_reset_test_items runs after the mode index is set and before the test
                // index is chosen. The test index is not auto_test itself. It is the result of
                // GlobalVar.fg_auto_get_correct_test_index given both the mode and the test from
                // element 0.
                fg_auto_reset_test_items();
                comboBox_auto_test.SelectedIndex = GlobalVar.fg_auto_get_correct_test_index(arrayAutoSetupStruct_U[0].auto_mode,
                    arrayAutoSetupStruct_U[0].auto_test);
                comboBox_auto_voltage_range.SelectedIndex = arrayAutoSetupStruct_U[0].auto_v_range;

                // fg_auto_refresh_ui_setting is called only after the mode, test and voltage range
                // combo boxes are all set.
                fg_auto_refresh_ui_setting();

                // The calculation runs when any of auto_mode, auto_test or auto_v_range is
                // non-zero, and is skipped when all three are 0. For example, mode 0, test 2 and
                // range 0 sets the flag and runs fg_auto_do_calculation.
                bool fg_data_ready = false;
                if (arrayAutoSetupStruct_U[0].auto_mode != 0)
                    fg_data_ready = true;
                if (arrayAutoSetupStruct_U[0].auto_test != 0)
                    fg_data_ready = true;
                if (arrayAutoSetupStruct_U[0].auto_v_range != 0)
                    fg_data_ready = true;
                if (fg_data_ready == true)
                    fg_auto_do_calculation();
            }

            catch
            {
                // The catch binds no exception variable, so any failure in the try produces this
                // same fixed debug line. The method then returns normally, and controls after the
                // failing step keep their earlier contents.
                System.Diagnostics.Debug.WriteLine("### FG #### fg_init_sequence_setup_data_display() exception!");
            }
        }
    }
}
