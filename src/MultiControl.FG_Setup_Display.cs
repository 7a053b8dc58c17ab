/*
 * Copies the stored function-generator and MPPT setup values into the setup page controls: wave
 * modes, EN 50530, PV and FC tables, Sandia, battery tests, sequence, MPPT and auto. Each section
 * reads one setup struct, or element [0] of a struct array, and writes it to text boxes, check
 * boxes, radio buttons, combo boxes and numeric up-downs. Numbers are turned into text by the
 * GlobalVar formatting helpers, which take an output type and, for voltage, current, power and
 * resistance, the matching multi_nominal_* value. After a section's controls are filled, its
 * fg_*_refresh_* helpers are called. Enabled flags are then set from the same structs. One
 * try/catch wraps the whole fill, so an exception ends it part way without reaching the caller.
 */
namespace Easy_Power
{
  partial class MultiControl
  {
    /// <summary>
    /// 實例化時初始化所有主控件設置界面項目（sequence setup、mppt set up）的數據顯示內容
    /// 等待用戶交互響應
    /// </summary>
    private void fg_init_sequence_setup_data_display()
    {
      // Any exception in the body ends the fill at that point. Controls already written keep their
      // new values and the later ones keep their old values.
      try
      {
        // temp_string holds the formatted text for each field in turn and is reused by every
        // section below.
        string temp_string = "";

        // index and sub_index are used only in the MPPT4 block near the end, to turn the stored
        // sequence number into a one-based control value and a zero-based array slot.
        int index = 0;
        int sub_index = 0;

        // 正弦函數
        radioBtn_sin_mode_U.Checked = SinSeqSetupStruct_temp.mode_u;
        radioBtn_sin_mode_I.Checked = !SinSeqSetupStruct_temp.mode_u;
        // The sine refresh helper runs only after the U/I pair is set, so it is called with the
        // mode already shown.
        fg_sin_refresh_sequence_setup_data_display();

        // 三角波模式
        radioBtn_triangle_mode_U.Checked = arrayTriangleSeqSetupStruct_temp[0].mode_u;
        // Triangle, rectangle, trapezoid and ramp modes take their U/I flag from element [0] of
        // their struct arrays, while sine uses a single struct.
        radioBtn_triangle_mode_I.Checked = !arrayTriangleSeqSetupStruct_temp[0].mode_u;
        fg_triangle_refresh_sequence_setup_data_display();

        // 矩形波模式
        radioBtn_rectangle_mode_U.Checked = arrayRectangleSeqSetupStruct_temp[0].mode_u;
        radioBtn_rectangle_mode_I.Checked = !arrayRectangleSeqSetupStruct_temp[0].mode_u;
        fg_rectangle_refresh_sequence_setup_data_display();

        // 梯形波模式
        radioBtn_trapezoid_mode_U.Checked = arrayTrapezoidSeqSetupStruct_temp[0].mode_u;
        radioBtn_trapezoid_mode_I.Checked = !arrayTrapezoidSeqSetupStruct_temp[0].mode_u;
        fg_trapezoid_refresh_sequence_setup_data_display();

        // Ramp mode
        radioBtn_ramp_mode_U.Checked = arrayRampSeqSetupStruct_temp[0].mode_u;
        radioBtn_ramp_mode_I.Checked = !arrayRampSeqSetupStruct_temp[0].mode_u;
        fg_ramp_refresh_sequence_setup_data_display();

        // DIN EN 50530
        fg_din_refresh_sequence_setup_data_display();

        // Arbitrary curve
        fg_arbitrary_refresh_sequence_setup_data_display();

        // en 50530 單通道
        comboBox_din_en_50530_technology.SelectedIndex = fg_en50530_struct.technology;
        comboBox_din_en_50530_input.SelectedIndex = fg_en50530_struct.input_mode;
        comboBox_din_en_50530_simulation.SelectedIndex = fg_en50530_struct.simulation_mode;
        // Voltage fields pass multi_nominal_voltage, current fields pass multi_nominal_current and
        // power fields pass multi_nominal_power. Energy and temperature fields pass 0 as the
        // nominal value.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp);
        textBox_din_en_50530_input_umpp.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.input_impp);
        textBox_din_en_50530_input_impp.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_uoc);
        textBox_din_en_50530_input_uoc.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.input_isc);
        textBox_din_en_50530_input_isc.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp_up);
        textBox_din_en_50530_input_umpp_up.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp_up);
        textBox_din_en_50530_input_pmpp_up.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_umpp);
        textBox_din_en_50530_simulation_umpp.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_impp);
        textBox_din_en_50530_simulation_impp.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_e);
        textBox_din_en_50530_simulation_e.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_t);
        textBox_din_en_50530_simulation_t.Text = temp_string;
        // The text written here for simulation_up_percent is replaced at 140 with a
        // Temperature-typed format of the same field. The later text is what the box shows when
        // the method returns.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_up_percent);
        textBox_simulation_up_percent.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
        textBox_din_en_50530_simulation_up_umpp.Text = temp_string;
        // NumericUpDown.Value throws ArgumentOutOfRangeException when the decimal lies outside the
        // control's Minimum..Maximum. A stored index outside that range ends the fill here through
        // the catch.
        numericUpDown_din_en_50530_simulation_day_ui_index.Value = (decimal)fg_en50530_struct.simulation_day_ui_index;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_day_ui_u);
        textBox_din_en_50530_simulation_day_ui_u.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_day_ui_i);
        textBox_din_en_50530_simulation_day_ui_i.Text = temp_string;
        // This box also gets its final text in the time-unit block below, which picks between the
        // raw value and value / 1000 by the seconds flag.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_ui_time) , 0);
        textBox_din_en_50530_simulation_day_ui_time.Text = temp_string;
        // The cycle and upload-size fields are shown with plain ToString, not through the
        // formatting helper.
        textBox_din_en_50530_simulation_day_ui_cycle.Text = fg_en50530_struct.simulation_day_ui_cycle.ToString();
        textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();

        // The ET day block follows the UI day block field for field: index, energy, temperature,
        // time, cycle and upload size.
        numericUpDown_din_en_50530_simulation_day_et_index.Value = (decimal)fg_en50530_struct.simulation_day_et_index;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_day_et_e);
        textBox_din_en_50530_simulation_day_et_e.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_day_et_t);
        textBox_din_en_50530_simulation_day_et_t.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_et_time) , 0);
        textBox_din_en_50530_simulation_day_et_time.Text = temp_string;
        textBox_din_en_50530_simulation_day_et_cycle.Text = fg_en50530_struct.simulation_day_et_cycle.ToString();
        textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();

        // The UP day block shows voltage and power in place of the UI block's voltage and current.
        numericUpDown_din_en_50530_simulation_day_up_index.Value = (decimal)fg_en50530_struct.simulation_day_up_index;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_day_up_u);
        textBox_din_en_50530_simulation_day_up_u.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.simulation_day_up_p);
        textBox_din_en_50530_simulation_day_up_p.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_up_time) , 0);
        textBox_din_en_50530_simulation_day_up_time.Text = temp_string;
        textBox_din_en_50530_simulation_day_up_cycle.Text = fg_en50530_struct.simulation_day_up_cycle.ToString();
        textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();

        // Load time unit
        if (fg_en50530_struct.simulation_day_ui_time_unit_sec) temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_ui_time / 1000) , 0);
        else temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_ui_time) , 0);
        // Without the seconds flag the box shows day_ui_time as above. With the seconds flag
        // it shows the stored value divided by 1000, which gives seconds if the stored value is in
        // milliseconds (5000 shows as 5).
        textBox_din_en_50530_simulation_day_ui_time.Text = temp_string;

        // Each of the three time boxes is handled by its own flag. One day section can show
        // seconds while another shows the raw value.
        if (fg_en50530_struct.simulation_day_et_time_unit_sec) temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_et_time / 1000) , 0);
        else temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_et_time) , 0);
        // The same for day_et_time: the text above, or day_et_time / 1000 with the seconds
        // flag.
        textBox_din_en_50530_simulation_day_et_time.Text = temp_string;

        if (fg_en50530_struct.simulation_day_up_time_unit_sec) temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_up_time / 1000) , 0);
        else temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ((float)fg_en50530_struct.simulation_day_up_time) , 0);
        // The same for day_up_time: the text above, or day_up_time / 1000 with the seconds
        // flag.
        textBox_din_en_50530_simulation_day_up_time.Text = temp_string;

        // The seconds check boxes are set after the time text is written. Any CheckedChanged
        // handler on them therefore runs with the boxes already holding the value chosen by the
        // flag.
        checkBox_day_ui_time_unit_sec.Checked = fg_en50530_struct.simulation_day_ui_time_unit_sec;
        checkBox_day_et_time_unit_sec.Checked = fg_en50530_struct.simulation_day_et_time_unit_sec;
        checkBox_day_up_time_unit_sec.Checked = fg_en50530_struct.simulation_day_up_time_unit_sec;

        // Interpolation is a plain check box mirror of the struct flag, with no dependent controls
        // set in this method.
        checkBox_din_en_50530_enable_interpolation.Checked = fg_en50530_struct.enable_interpolation;

        // These two refresh helpers are called after the input and simulation combo boxes and
        // check boxes above are set.
        fg_din_en_50530_input_mode_refresh_ui();
        fg_din_en_50530_simulation_refresh_ui();

        // The rated Pmpp label shows input_pmpp_up as stored. The actual Pmpp label at 142 shows
        // that value scaled by the percent.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp_up);
        label_simulation_up_rated_pmpp_value.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent);
        textBox_simulation_up_percent.Text = temp_string;
        // Actual Pmpp is input_pmpp_up * simulation_up_percent / 100. For example, 1000 with 80
        // percent gives 1000 * 80 / 100 = 800, formatted as Power against multi_nominal_power.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp_up * fg_en50530_struct.simulation_up_percent / 100);
        label_simulation_up_actual_pmpp_value.Text = temp_string;
        // The percent check and the UP-mode calculation run only after both Pmpp labels and the
        // percent box hold the stored values.
        fg_en50530_up_mode_refresh_percent_check();
        fg_din_en_50530_calculate_refresh_up_mode_setting();

        //更改Up模式下的刷新設定項
        textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();

        textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();

        textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();
        
        // Device measurements are refreshed first and their UI second, in that order.
        fg_en50530_refresh_device_measurements();
        fg_en50530_refresh_device_measurements_ui();

        // 時、分、秒計數
        numericUpDown_50530_efficiency_hour.Value = (decimal)fg_50530_efficiency_hour;
        numericUpDown_50530_efficiency_min.Value = (decimal)fg_50530_efficiency_min;
        numericUpDown_50530_efficiency_sec.Value = (decimal)fg_50530_efficiency_sec;
        checkBox_start_stop_efficiency_by_user.Checked = fg_en50530_struct.start_stop_efficiency_by_user;

        // Called after the time counters and the start/stop check box are set, so it runs with
        // those controls already filled.
        fg_en50530_efficiency_set_item_enable_and_text();

        // PV table
        numericUpDown_pvTable_irradiance.Value = (decimal)PvTableSeqSetupStruct.irradiance;

        // Uoc, Isc, Umpp and Impp of the PV table use the same voltage and current nominal scaling
        // as the EN 50530 fields.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, PvTableSeqSetupStruct.uoc);
        textBox_pvTable_UOC.Text = temp_string;

        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, PvTableSeqSetupStruct.isc);
        textBox_pvTable_ISC.Text = temp_string;

        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, PvTableSeqSetupStruct.umpp);
        textBox_pvTable_UMPP.Text = temp_string;

        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, PvTableSeqSetupStruct.impp);
        textBox_pvTable_IMPP.Text = temp_string;

        // Sandia
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.umpp);
        textBox_sandia_umpp.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.impp);
        textBox_sandia_impp.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.uoc);
        textBox_sandia_uoc.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.isc);
        textBox_sandia_isc.Text = temp_string;
        // ff and beta are formatted with get_string_with_specific_decimal_point and a fixed 7, not
        // by output type and nominal value.
        temp_string = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.ff);
        textBox_sandia_ff.Text = temp_string;
        temp_string = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.beta);
        textBox_sandia_beta.Text = temp_string;
        // Sandia irradiance and its reference are formatted with the Energy type and nominal 0.
        // Temperature and its reference use the Temperature type.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance);
        textBox_sandia_irradiance.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature);
        textBox_sandia_temperature.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance_ref);
        textBox_sandia_irradiance_ref.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature_ref);
        textBox_sandia_temperature_ref.Text = temp_string;
        // Both Sandia check boxes are set before fg_sandia_enable_advanced_parameters, so that
        // helper runs with the stored advanced and fill-factor choices already shown.
        checkBox_sandia_use_ff.Checked = fg_sandia_struct.use_ff;
        checkBox_sandia_enable_advanced.Checked = fg_sandia_struct.enable_advanced;

        fg_sandia_enable_advanced_parameters();

        // The calculated_* labels are filled from the stored result fields before
        // fg_sandia_calculate_result runs at 220.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.calculated_uoc);
        label_sandia_uoc_calculated.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.calculated_isc);
        label_sandia_isc_calculated.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.calculated_umpp);
        label_sandia_umpp_calculated.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.calculated_impp);
        label_sandia_impp_calculated.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_sandia_struct.calculated_pmpp);
        label_sandia_pmpp_calculated.Text = temp_string;
        temp_string = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.calculated_ff);
        label_sandia_ff_calculated.Text = temp_string;
        // fg_sandia_enable_uoc_isc_ff runs after checkBox_sandia_use_ff is set at 200.
        fg_sandia_enable_uoc_isc_ff();

        //根據設定計算結果
        fg_sandia_calculate_result();

        // FCTable
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.uoc);
        // The FC table has Uoc and Isc plus two intermediate points, (U2, I2) and (U3, I3).
        // Voltages use nominal voltage and currents use nominal current.
        textBox_fcTable_UOC.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.u2);
        textBox_fcTable_U2.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.i2);
        textBox_fcTable_I2.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.u3);
        textBox_fcTable_U3.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.i3);
        textBox_fcTable_I3.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.isc);
        textBox_fcTable_ISC.Text = temp_string;

        // As with the wave modes, one flag drives both radio buttons: fg_xyTable_mode_ui true
        // checks UI, false checks IU.
        radioBtn_xyTable_ui.Checked = fg_xyTable_mode_ui;
        radioBtn_xyTable_iu.Checked = !fg_xyTable_mode_ui;

        // Battery Discharge
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_discharge_struct.current);
        textBox_bat_static_discharge_current.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_static_discharge_struct.power_limit);
        textBox_bat_static_power_limit.Text = temp_string;
        // The resistance box shows a formatted resistance only when CR mode is enabled. Otherwise
        // it shows the localized GlobalVar.language_general_off text, and the stored resistance is
        // not displayed.
        if (fg_bat_static_discharge_struct.enable_cr == true)
        {
          temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, multi_nominal_resistance, fg_bat_static_discharge_struct.resistance);
          textBox_bat_static_discharge_resistance.Text = temp_string;
        }
        else
        {
          textBox_bat_static_discharge_resistance.Text = GlobalVar.language_general_off;
        }

        // The four check boxes mirror the struct flags. The log options button is enabled only
        // when logging is on.
        checkBox_bat_static_CRmode.Checked = fg_bat_static_discharge_struct.enable_cr;
        checkBox_bat_static_enableLog.Checked = fg_bat_static_discharge_struct.enable_log;
        checkBox_bat_static_AhLimit.Checked = fg_bat_static_discharge_struct.enable_ah_limit;
        checkBox_bat_static_timeLimit.Checked = fg_bat_static_discharge_struct.enable_time_limit;
        button_bat_static_options.Enabled = fg_bat_static_discharge_struct.enable_log;

        // Battery Discharge enable UDV, AhLimit and timeLimit
        textBox_bat_static_discharge_resistance.Enabled = fg_bat_static_discharge_struct.enable_cr;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_discharge_struct.end_voltage);
        textBox_bat_static_UDV.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_bat_static_discharge_struct.capacity);
        textBox_bat_static_discharge_capacity.Text = temp_string;
        // With the time limit enabled, the stored hour, minute and second are shown. With it
        // disabled, all three controls are set to 0, and the struct's hour, minute and second are
        // not changed by this method.
        if (fg_bat_static_discharge_struct.enable_time_limit == true)
        {
          numericUpDown_bat_static_hour.Value = (decimal)fg_bat_static_discharge_struct.hour;
          numericUpDown_bat_static_min.Value = (decimal)fg_bat_static_discharge_struct.minute;
          numericUpDown_bat_static_sec.Value = (decimal)fg_bat_static_discharge_struct.second;
        }
        else
        {
          numericUpDown_bat_static_hour.Value = 0;
          numericUpDown_bat_static_min.Value = 0;
          numericUpDown_bat_static_sec.Value = 0;
        }
        
        // The capacity box follows the Ah-limit flag and the three time controls follow the
        // time-limit flag. A disabled limit leaves its controls greyed out.
        textBox_bat_static_discharge_capacity.Enabled = fg_bat_static_discharge_struct.enable_ah_limit;
        numericUpDown_bat_static_hour.Enabled = fg_bat_static_discharge_struct.enable_time_limit;
        numericUpDown_bat_static_min.Enabled = fg_bat_static_discharge_struct.enable_time_limit;
        numericUpDown_bat_static_sec.Enabled = fg_bat_static_discharge_struct.enable_time_limit;

        // battery static discharge resistance not support by device
        if (!fg_resistance_support)
        {
          // This block comes after 254 and 261 so that, when the device lacks resistance support,
          // it overrides whatever Enabled state the stored CR flag gave.
          checkBox_bat_static_CRmode.Enabled = false;
          textBox_bat_static_discharge_resistance.Enabled = false;
        }

        // Battery Dynamic
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_discharge_struct.current1);
        // Dynamic discharge has two current levels, each with its own time. time1 and time2 go
        // through the Time formatter with the value as the second argument and 0 as the third.
        textBox_bat_dynamic_discharge_current1.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_discharge_struct.current2);
        textBox_bat_dynamic_discharge_current2.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_discharge_struct.power_limit);
        textBox_bat_dynamic_power_limit.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_bat_dynamic_discharge_struct.time1, 0);
        textBox_bat_dynamic_time1.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_bat_dynamic_discharge_struct.time2, 0);
        textBox_bat_dynamic_time2.Text = temp_string;
        checkBox_bat_dynamic_enableLog.Checked = fg_bat_dynamic_discharge_struct.enable_log;
        checkBox_bat_dynamic_AhLimit.Checked = fg_bat_dynamic_discharge_struct.enable_ah_limit;
        checkBox_bat_dynamic_timeLimit.Checked = fg_bat_dynamic_discharge_struct.enable_time_limit;
        // As in the static section, the options button follows enable_log.
        button_bat_dynamic_options.Enabled = fg_bat_dynamic_discharge_struct.enable_log;
        // Battery Dynamic enable UDV, AhLimit and timeLimit
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_discharge_struct.end_voltage);
        textBox_bat_dynamic_UDV.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_bat_dynamic_discharge_struct.capacity);
        textBox_bat_dynamic_discharge_capacity.Text = temp_string;
        // The same time-limit rule as static discharge applies: the stored values are shown when
        // the limit is enabled, and 0 is shown otherwise.
        if (fg_bat_dynamic_discharge_struct.enable_time_limit == true)
        {
          numericUpDown_bat_dynamic_hour.Value = (decimal)fg_bat_dynamic_discharge_struct.hour;
          numericUpDown_bat_dynamic_min.Value = (decimal)fg_bat_dynamic_discharge_struct.minute;
          numericUpDown_bat_dynamic_sec.Value = (decimal)fg_bat_dynamic_discharge_struct.second;
        }
        else
        {
          numericUpDown_bat_dynamic_hour.Value = 0;
          numericUpDown_bat_dynamic_min.Value = 0;
          numericUpDown_bat_dynamic_sec.Value = 0;
        }
        textBox_bat_dynamic_discharge_capacity.Enabled = fg_bat_dynamic_discharge_struct.enable_ah_limit;
        numericUpDown_bat_dynamic_hour.Enabled = fg_bat_dynamic_discharge_struct.enable_time_limit;
        numericUpDown_bat_dynamic_min.Enabled = fg_bat_dynamic_discharge_struct.enable_time_limit;
        numericUpDown_bat_dynamic_sec.Enabled = fg_bat_dynamic_discharge_struct.enable_time_limit;

        // Battery Charge
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_charge_struct.voltage);
        // Static charge shows voltage, current, end current and capacity. It has no power limit or
        // CR fields.
        textBox_bat_static_charge_voltage.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.current);
        textBox_bat_static_charge_current.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.end_current);
        textBox_bat_static_charge_end_current.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_bat_static_charge_struct.capacity);
        textBox_bat_static_charge_capacity.Text = temp_string;
        checkBox_bat_static_charge_enableLog.Checked = fg_bat_static_charge_struct.enable_log;
        checkBox_bat_static_charge_AhLimit.Checked = fg_bat_static_charge_struct.enable_ah_limit;
        checkBox_bat_static_charge_timeLimit.Checked = fg_bat_static_charge_struct.enable_time_limit;
        button_bat_static_charge_options.Enabled = fg_bat_static_charge_struct.enable_log;
        // The same show-or-zero rule for the charge time limit.
        if (fg_bat_static_charge_struct.enable_time_limit == true)
        {
          numericUpDown_bat_static_charge_hour.Value = (decimal)fg_bat_static_charge_struct.hour;
          numericUpDown_bat_static_charge_min.Value = (decimal)fg_bat_static_charge_struct.minute;
          numericUpDown_bat_static_charge_sec.Value = (decimal)fg_bat_static_charge_struct.second;
        }
        else
        {
          numericUpDown_bat_static_charge_hour.Value = 0;
          numericUpDown_bat_static_charge_min.Value = 0;
          numericUpDown_bat_static_charge_sec.Value = 0;
        }
        textBox_bat_static_charge_capacity.Enabled = fg_bat_static_charge_struct.enable_ah_limit;
        numericUpDown_bat_static_charge_hour.Enabled = fg_bat_static_charge_struct.enable_time_limit;
        numericUpDown_bat_static_charge_min.Enabled = fg_bat_static_charge_struct.enable_time_limit;
        numericUpDown_bat_static_charge_sec.Enabled = fg_bat_static_charge_struct.enable_time_limit;


        // battery dynamic
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.charge_end_current);
        // The charge/discharge cycle test shows its voltages, currents and powers through the
        // formatter. Its times, cycle count and rest times use plain ToString.
        textBox_bat_dynamic_test_charge_end_current.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_test_struct.charge_voltage);
        textBox_bat_dynamic_test_charge_voltage.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.charge_current);
        textBox_bat_dynamic_test_charge_current.Text = temp_string;

        textBox_bat_dynamic_test_charge_time1.Text = fg_bat_dynamic_test_struct.charge_time.ToString();
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_test_struct.discharge_end_voltage);
        textBox_bat_dynamic_test_discharge_end_voltage.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.discharge_current);
        textBox_bat_dynamic_test_discharge_current.Text = temp_string;
        textBox_bat_dynamic_test_discharge_time2.Text = fg_bat_dynamic_test_struct.discharge_time.ToString();
        textBox_bat_dynamic_test_cycles.Text = fg_bat_dynamic_test_struct.cycles.ToString();
        textBox_bat_dynamic_test_rest_time1.Text = fg_bat_dynamic_test_struct.rest_time1.ToString();
        textBox_bat_dynamic_test_rest_time2.Text = fg_bat_dynamic_test_struct.rest_time2.ToString();

        // The start combo box is index 0 when the test starts with charge and index 1 when it
        // starts with discharge.
        if (fg_bat_dynamic_test_struct.start_with_charge) comboBox_bat_dynamic_test_start_with_charge.SelectedIndex = 0;
        else comboBox_bat_dynamic_test_start_with_charge.SelectedIndex = 1;

        checkBox_bat_dynamic_test_enableLog.Checked = fg_bat_dynamic_test_struct.enable_log;
        checkBox_bat_dynamic_test_AhLimit.Checked = fg_bat_dynamic_test_struct.enable_ah_limit;
        checkBox_bat_dynamic_test_timeLimit.Checked = fg_bat_dynamic_test_struct.enable_time_limit;

        // The CP check boxes are set here. The matching power boxes are enabled from the same
        // flags at 395.
        checkBox_bat_dynamic_test_charge_cp_enable.Checked = fg_bat_dynamic_test_struct.charge_enable_cp;
        checkBox_bat_dynamic_test_discharge_cp_enable.Checked = fg_bat_dynamic_test_struct.discharge_enable_cp;

        button_bat_dynamic_test_options.Enabled = fg_bat_dynamic_test_struct.enable_log;

        // Battery Charge and Discharge enable UDV, AhLimit and timeLimit
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_test_struct.charge_power);
        textBox_bat_dynamic_test_charge_power.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_test_struct.discharge_power);
        textBox_bat_dynamic_test_discharge_power.Text = temp_string;

        textBox_bat_dynamic_test_charge_power.Enabled = fg_bat_dynamic_test_struct.charge_enable_cp;
        textBox_bat_dynamic_test_discharge_power.Enabled = fg_bat_dynamic_test_struct.discharge_enable_cp;
        // capacity is cast to float before formatting.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_bat_dynamic_test_struct.capacity);
        textBox_bat_dynamic_test_capacity.Text = temp_string;
        if (fg_bat_dynamic_test_struct.enable_time_limit == true)
        {
          numericUpDown_bat_dynamic_test_hour.Value = (decimal)fg_bat_dynamic_test_struct.hour;
          numericUpDown_bat_dynamic_test_min.Value = (decimal)fg_bat_dynamic_test_struct.minute;
          numericUpDown_bat_dynamic_test_sec.Value = (decimal)fg_bat_dynamic_test_struct.second;
        }
        else
        {
          numericUpDown_bat_dynamic_test_hour.Value = 0;
          numericUpDown_bat_dynamic_test_min.Value = 0;
          numericUpDown_bat_dynamic_test_sec.Value = 0;
        }
        // The cycle and status labels are reset to their localized captions followed by ": ", with
        // no value after them.
        label_bat_dynamic_test_current_cycle.Text = GlobalVar.language_general_test_cycle + ": ";
        label_bat_dynamic_test_status.Text = GlobalVar.language_general_status + ": ";

        // Enabled states follow the Ah-limit and time-limit flags as in the other battery
        // sections.
        textBox_bat_dynamic_test_capacity.Enabled = fg_bat_dynamic_test_struct.enable_ah_limit;
        numericUpDown_bat_dynamic_test_hour.Enabled = fg_bat_dynamic_test_struct.enable_time_limit;
        numericUpDown_bat_dynamic_test_min.Enabled = fg_bat_dynamic_test_struct.enable_time_limit;
        numericUpDown_bat_dynamic_test_sec.Enabled = fg_bat_dynamic_test_struct.enable_time_limit;

        // Sequence
        textBox_sequence_cycle.Text = arraySequenceSeqSetupStruct[0].cycles.ToString();
        textBox_sequence_startSequence.Text = arraySequenceSeqSetupStruct[0].start_sequence_num.ToString();
        textBox_sequence_endSequence.Text = arraySequenceSeqSetupStruct[0].end_sequence_num.ToString();
        fg_sequence_refresh_sequence_setup_data_display();

        // MPPT1
        label_mppt1_uoc_min_max.Text = "(0 - " + multi_nominal_voltage.ToString() + ")";
        label_mppt1_isc_min_max.Text = "(0 - " + multi_nominal_current.ToString() + ")";
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt1_struct.uoc);
        textBox_mppt1_uoc.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt1_struct.isc);
        textBox_mppt1_isc.Text = temp_string;
        // The MPPT interval fields, like the battery times, pass the value as the second argument
        // of the Time formatter and 0 as the third.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt1_struct.interval, 0);
        textBox_mppt1_interval.Text = temp_string;

        // MPPT2
        label_mppt2_uoc_min_max.Text = "(0 - " + multi_nominal_voltage.ToString() + ")";
        label_mppt2_isc_min_max.Text = "(0 - " + multi_nominal_current.ToString() + ")";
        // MPPT2 adds a delta P field to MPPT1's Uoc, Isc and interval. MPPT3 adds Umpp and Pmpp on
        // top of that.
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt2_struct.uoc);
        textBox_mppt2_uoc.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt2_struct.isc);
        textBox_mppt2_isc.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt2_struct.interval, 0);
        textBox_mppt2_interval.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_mppt2_struct.delta_p);
        textBox_mppt2_delta_p.Text = temp_string;

        // MPPT3
        label_mppt3_umpp_min_max.Text = "(0 - " + multi_nominal_voltage.ToString() + ")";
        label_mppt3_pmpp_min_max.Text = "(0 - " + multi_nominal_power.ToString() + ")";
        label_mppt3_isc_min_max.Text = "(0 - " + multi_nominal_current.ToString() + ")";
        label_mppt3_uoc_min_max.Text = "(0 - " + multi_nominal_voltage.ToString() + ")";
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt3_struct.uoc);
        textBox_mppt3_uoc.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt3_struct.umpp);
        textBox_mppt3_umpp.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_mppt3_struct.pmpp);
        textBox_mppt3_pmpp.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt3_struct.isc);
        textBox_mppt3_isc.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt3_struct.interval, 0);
        textBox_mppt3_interval.Text = temp_string;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_mppt3_struct.delta_p);
        textBox_mppt3_delta_p.Text = temp_string;

        // MPPT4
        label_mppt4_voltage_range.Text = "(0 - " + multi_nominal_voltage.ToString() + ")";
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt4_struct.interval, 0);
        textBox_mppt4_interval.Text = temp_string;
        // Start, end and repetition are shown with plain ToString.
        textBox_mppt4_start.Text = fg_mppt4_struct.start.ToString();
        textBox_mppt4_end.Text = fg_mppt4_struct.end.ToString();
        textBox_mppt4_repetition.Text = fg_mppt4_struct.repeat.ToString();
        // The stored sequence number is raised to at least 1 for the one-based up-down and the
        // array slot. A sequence_num of 0 gives index 1 and sub_index 0, and 5 gives index 5 and
        // sub_index 4.
        index = fg_mppt4_struct.sequence_num;
        if (index < 1) index = 1;
        sub_index = index - 1;

        numericUpDown_mppt4.Value = (decimal)index;
        // The struct voltage is written into fg_mppt4_voltage at that slot. A sequence number past
        // the array's end throws IndexOutOfRangeException, which ends the fill in the catch.
        fg_mppt4_voltage[sub_index] = fg_mppt4_struct.voltage;
        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt4_struct.voltage);
        textBox_mppt4_voltage.Text = temp_string;

        //pgr4
        checkBox_mppt_options_flow_control_enable.Checked = fg_mppt_options_struct.flow_control;
        checkBox_disable_logging_when_mppt4.Checked = fg_mppt_options_struct.disable_log_mpp4;

        checkBox_mppt_options_save.Checked = fg_mppt_options_struct.mpp4_auto_save;
        comboBox_mppt_options_mode1.SelectedIndex = fg_mppt_options_struct.step1;
        comboBox_mppt_options_mode2.SelectedIndex = fg_mppt_options_struct.step2;
        // The result folder is shown as stored, without checking that it exists.
        label_mppt_options_file_path_display.Text = fg_mppt_options_struct.mpp4_result_folder;

        //增加夜間夤線
        checkBox_enable_night_shift.Checked = fg_mppt_options_struct.pause_flow_control;
        textBox_delay_before_log.Text = fg_mppt_options_struct.delay_before_log.ToString();

        //計算夜間設定值
        //單次掃描時間
        int period_node = fg_mppt_options_struct.step1_period;
        int period_min = (int)(period_node / 60);
        int period_sec = (int)(period_node % 60);
        numericUpDown_mppt_options_mode1_hour.Value = (decimal)period_min;
        numericUpDown_mppt_options_mode1_minute.Value = (decimal)period_sec;

        //mppt回復時間
        int mppt_mode1_start_time_node = fg_mppt_options_struct.resume_at;
        int mppt_mode1_start_time_hour_min = (int)(mppt_mode1_start_time_node / 60);
        int mppt_mode1_start_time_hour_sec = (int)(mppt_mode1_start_time_node % 60);
        numericUpDown_mppt_options_start_time_hour.Value = (decimal)mppt_mode1_start_time_hour_min;
        numericUpDown_mppt_options_start_time_minute.Value = (decimal)mppt_mode1_start_time_hour_sec;

        //mppt暫停時間
        int mppt_mode1_stop_time_node = fg_mppt_options_struct.pause_at;
        int mppt_mode1_stop_time_hour_min = (int)(mppt_mode1_stop_time_node / 60);
        int mppt_mode1_stop_time_hour_sec = (int)(mppt_mode1_stop_time_node % 60);
        numericUpDown_mppt_options_stop_time_hour.Value = (decimal)mppt_mode1_stop_time_hour_min;
        numericUpDown_mppt_options_stop_time_minute.Value = (decimal)mppt_mode1_stop_time_hour_sec;

        // This refresh runs after all MPPT option controls above are filled.
        multi_50530_sas_refresh_user_setting_ui();                

        // Auto
        comboBox_auto_mode.SelectedIndex = arrayAutoSetupStruct_U[0].auto_mode;
        fg_auto_reset_test_items();
        comboBox_auto_test.SelectedIndex = GlobalVar.fg_auto_get_correct_test_index(arrayAutoSetupStruct_U[0].auto_mode, arrayAutoSetupStruct_U[0].auto_test);
        comboBox_auto_voltage_range.SelectedIndex = arrayAutoSetupStruct_U[0].auto_v_range;
        fg_auto_refresh_ui_setting();

        // The auto calculation runs when any of mode, test or voltage range is non-zero. With all
        // three at 0 it is skipped. Mode 0, test 0 and range 2 still runs it.
        bool temp = false;
        if (arrayAutoSetupStruct_U[0].auto_mode != 0) temp = true;
        if (arrayAutoSetupStruct_U[0].auto_test != 0) temp = true;
        if (arrayAutoSetupStruct_U[0].auto_v_range != 0) temp = true;
        if (temp == true) fg_auto_do_calculation();
      }
      catch
      {
        // The catch takes every exception type, writes one line to the debug output and returns
        // normally. The caller gets no sign that the display is only partly filled.
        System.Diagnostics.Debug.WriteLine("### Multi ### fg_init_sequence_setup_data_display() exception!");
      }
    }
  }
}
