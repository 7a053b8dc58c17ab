using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Easy_Power
{
	public partial class Calibration : Form
	{
		private int device_index = 0;

		private int calibration_source_sink = 0;

		private bool calibration_psb_negative_support = false;
		private bool calibration_config_mode = false;
		private bool calibration_limit_support = false;

		private UInt16 calibration_device_class = 0;
		private string calibration_device_type = "";
		private string calibration_manufacturer = "";
		private string calibration_manufacturer_address = "";
		private string calibration_manufacturer_zip = "";
		private string calibration_manufacturer_phone = "";
		private string calibration_manufacturer_website = "";
		private float calibration_nominal_voltage = (float)0.0;
		private float calibration_nominal_current = (float)0.0;
		private float calibration_nominal_power = (float)0.0;
		private float calibration_nominal_resistance_max = (float)0.0;
		private float calibration_nominal_resistance_min = (float)0.0;
		private string calibration_article_number = "";
		private string calibration_serial_number = "";
		private string calibration_user_text = "";
		private string calibration_mac_address = "";

		private UInt16 calibration_DR_current_select_filter = 0;
		private UInt16 calibration_DR_voltage_select_filter = 0;
		private UInt16 calibration_DR_power_select_filter = 0;
		private UInt16 calibration_OVP_adjust_time = 0;
		private UInt16 calibration_OCP_adjust_time = 0;
		private UInt16 calibration_OPP_adjust_time = 0;

		private float calibration_nominal_voltage_102 = (float)0.0;
		private float calibration_nominal_current_102 = (float)0.0;
		private float calibration_nominal_power_102 = (float)0.0;
		private float calibration_nominal_resistance_max_102 = (float)0.0;

		//nFCal.exe
		private string calibration_file_name_device_data = "";

		//dt_*.bin dt_*.xml
		private CalibDataPs2k calibration_data_ps2k_struct = new CalibDataPs2k();

		//*****Start CALIB_DATA_PS2000***** 26
		private int calibration_data_ps2000_710 = 0;//I32
		private UInt32 calibration_data_ps2000_712 = 0;//U32
		private int calibration_data_ps2000_714 = 0;//I32
		private UInt32 calibration_data_ps2000_716 = 0;//U32
		private int calibration_data_ps2000_718 = 0;//I32
		private UInt32 calibration_data_ps2000_720 = 0;//U32
		private int calibration_data_ps2000_722 = 0;//I32
		private UInt32 calibration_data_ps2000_724 = 0;//U32
		private int calibration_data_ps2000_726 = 0;//I32
		private UInt32 calibration_data_ps2000_728 = 0;//U32
		private int calibration_data_ps2000_730 = 0;//I32
		private UInt32 calibration_data_ps2000_732 = 0;//U32
		private int calibration_data_ps2000_734 = 0;//I32
		private UInt32 calibration_data_ps2000_736 = 0;//U32
		private int calibration_data_ps2000_738 = 0;//I32
		private UInt32 calibration_data_ps2000_740 = 0;//U32
		private int calibration_data_ps2000_742 = 0;//I32
		private UInt32 calibration_data_ps2000_744 = 0;//U32
		//*****End CALIB_DATA_PS2000***** 26

		//*****Start CALIB_DATA_PS2000OEM***** 32
		private int calibration_data_ps2000_1710 = 0;//I32
		private UInt32 calibration_data_ps2000_1712 = 0;//U32
		private int calibration_data_ps2000_1714 = 0;//I32
		private UInt32 calibration_data_ps2000_1716 = 0;//U32
		private int calibration_data_ps2000_1718 = 0;//I32
		private UInt32 calibration_data_ps2000_1720 = 0;//U32
		private int calibration_data_ps2000_1722 = 0;//I32
		private UInt32 calibration_data_ps2000_1724 = 0;//U32
		private int calibration_data_ps2000_1726 = 0;//I32
		private UInt32 calibration_data_ps2000_1728 = 0;//U32
		private int calibration_data_ps2000_1730 = 0;//I32
		private UInt32 calibration_data_ps2000_1732 = 0;//U32
		private int calibration_data_ps2000_1734 = 0;//I32
		private UInt32 calibration_data_ps2000_1736 = 0;//U32
		private int calibration_data_ps2000_1738 = 0;//I32
		private UInt32 calibration_data_ps2000_1740 = 0;//U32
		private int calibration_data_ps2000_1742 = 0;//I32
		private UInt32 calibration_data_ps2000_1744 = 0;//U32
		//*****End CALIB_DATA_PS2000OEM***** 32

		//dt_*.bin dt_*.xml
		private CalibDataValue calibration_data_value_struct = new CalibDataValue();
		//*****Start CALIB_DATA_VALUE***** 73
		private UInt16 calibration_calib_data_710 = 0;//U16
		private Int16 calibration_calib_data_711 = 0;//I16
		private Int16 calibration_calib_data_712 = 0;//I16
		private UInt16 calibration_calib_data_713 = 0;//U16
		private UInt16 calibration_calib_data_714 = 0;//U16
		private UInt16 calibration_calib_data_715 = 0;//U16
		private Int16 calibration_calib_data_716 = 0;//I16
		private Int16 calibration_calib_data_717 = 0;//I16
		private UInt16 calibration_calib_data_718 = 0;//U16
		private UInt16 calibration_calib_data_719 = 0;//U16
		private UInt16 calibration_calib_data_720 = 0;//U16
		private Int16 calibration_calib_data_721 = 0;//I16
		private Int16 calibration_calib_data_722 = 0;//I16
		private UInt16 calibration_calib_data_723 = 0;//U16
		private UInt16 calibration_calib_data_724 = 0;//U16
		private UInt16 calibration_calib_data_725 = 0;//U16
		private Int16 calibration_calib_data_726 = 0;//I16
		private Int16 calibration_calib_data_727 = 0;//I16
		private UInt16 calibration_calib_data_728 = 0;//U16
		private UInt16 calibration_calib_data_729 = 0;//U16
		private UInt16 calibration_calib_data_730 = 0;//U16
		private Int16 calibration_calib_data_731 = 0;//I16
		private Int16 calibration_calib_data_732 = 0;//I16
		private UInt16 calibration_calib_data_733 = 0;//U16
		private UInt16 calibration_calib_data_734 = 0;//U16
		private UInt16 calibration_calib_data_735 = 0;//U16
		private Int16 calibration_calib_data_736 = 0;//I16
		private Int16 calibration_calib_data_737 = 0;//I16
		private UInt16 calibration_calib_data_738 = 0;//U16
		private UInt16 calibration_calib_data_739 = 0;//U16
		private UInt16 calibration_calib_data_740 = 0;//U16
		private Int16 calibration_calib_data_741 = 0;//I16
		private Int16 calibration_calib_data_742 = 0;//I16
		private UInt16 calibration_calib_data_743 = 0;//U16
		private UInt16 calibration_calib_data_744 = 0;//U16
		private float calibration_calib_data_745 = (float)0.0;
		private float calibration_calib_data_747 = (float)0.0;
		private float calibration_calib_data_749 = (float)0.0;
		private float calibration_calib_data_751 = (float)0.0;
		private float calibration_calib_data_753 = (float)0.0;
		private float calibration_calib_data_755 = (float)0.0;
		private float calibration_calib_data_757 = (float)0.0;
		private float calibration_calib_data_759 = (float)0.0;
		private float calibration_calib_data_761 = (float)0.0;
		private float calibration_calib_data_763 = (float)0.0;
		private float calibration_calib_data_765 = (float)0.0;
		private float calibration_calib_data_767 = (float)0.0;
		private float calibration_calib_data_769 = (float)0.0;
		private float calibration_calib_data_771 = (float)0.0;
		//*****End CALIB_DATA_VALUE***** 73

		//dt_57561.bin dt_bdc.bin
		private UInt16 calibration_data_57561 = 0;//U16

		//dt_55000_0.bin dt_55000_1.bin dt_55000_2.bin dt_55000_3.bin dt_55000_4.bin dt_55000_5.bin
		private UInt32 calibration_data_55000_0 = 0;//U32
		private UInt16 calibration_data_55000_4 = 0;//U16
		private UInt16 calibration_data_55000_6 = 0;//U16
		private UInt16 calibration_data_55000_8 = 0;//U16
		private UInt16 calibration_data_55000_10 = 0;//U16
		private UInt16 calibration_data_55000_12 = 0;//U16
		private UInt16 calibration_data_55000_14 = 0;//U16
		private UInt16 calibration_data_55000_16 = 0;//U16
		private UInt16 calibration_data_55000_18 = 0;//U16
		private UInt16 calibration_data_55000_20 = 0;//U16
		private UInt16 calibration_data_55000_22 = 0;//U16
		private UInt16 calibration_data_55000_24 = 0;//U16
		private UInt16 calibration_data_55000_26 = 0;//U16
		private UInt16 calibration_data_55000_28 = 0;//U16
		private UInt16 calibration_data_55000_30 = 0;//U16
		private UInt16 calibration_data_55000_32 = 0;//U16
		private UInt16 calibration_data_55000_34 = 0;//U16
		private UInt16 calibration_data_55000_36 = 0;//U16
		private UInt16 calibration_data_55000_38 = 0;//U16

		//dt_device_data.bin dt_device_data1.bin
		// api version 2.1.42 for PSI
		private UInt16 calibration_calib_data_775 = 0;
		private Int16 calibration_calib_data_776 = 0;
		private Int16 calibration_calib_data_777 = 0;
		private Int16 calibration_calib_data_778 = 0;
		private UInt16 calibration_calib_data_779 = 0;
		private UInt16 calibration_calib_data_780 = 0;
		private UInt16 calibration_calib_data_781 = 0;
		private Int16 calibration_calib_data_782 = 0;
		private Int16 calibration_calib_data_783 = 0;
		private UInt16 calibration_calib_data_784 = 0;
		private UInt16 calibration_calib_data_785 = 0;
		private Int16 calibration_calib_data_788 = 0;
		private Int16 calibration_calib_data_789 = 0;
		private Int16 calibration_calib_data_790 = 0;
		private UInt16 calibration_calib_data_791 = 0;
		private UInt16 calibration_calib_data_792 = 0;
		private Int16 calibration_calib_data_793 = 0;
		private Int16 calibration_calib_data_794 = 0;
		private Int16 calibration_calib_data_795 = 0;
		private UInt16 calibration_calib_data_796 = 0;
		private UInt16 calibration_calib_data_797 = 0;
		private Int16 calibration_calib_data_786 = 0;
		private Int16 calibration_calib_data_798 = 0;


		//for each class id to decide the data type they should have
		//for device data 1 reading
		private bool calibration_reg_support_710 = false;
		private bool calibration_reg_support_715 = false;
		private bool calibration_reg_support_720 = false;
		private bool calibration_reg_support_725 = false;
		private bool calibration_reg_support_730 = false;
		private bool calibration_reg_support_735 = false;
		private bool calibration_reg_support_740 = false;
		private bool calibration_reg_support_775 = false;
		private bool calibration_reg_support_776 = false;
		private bool calibration_reg_support_781 = false;
		private bool calibration_reg_support_786 = false;
		private bool calibration_reg_support_788 = false;
		private bool calibration_reg_support_793 = false;
		private bool calibration_reg_support_798 = false;

		//for basic calibration
		//0 - normal device
		//1 - 10011BP
		private int calibration_model = 0;
		private bool calibration_basic_disable_range_check = false;
		private UInt16 calibration_basic_point_level = 0;
		private UInt16 calibration_basic_type_index = 0;
		private string calibration_basic_type_string = (GlobalVar.language_calib_basic_preset_voltage);
		private float calibration_basic_measured_value = (float)0.0;


		//for psb9k calibration
		private UInt16 calibration_psb9k_type_index = 0;
		private UInt16 calibration_psb9k_step_index = 0;
		private UInt16 calibration_psb9k_scaler_step_size = 100;

		//OUT_VOLT_SENSE_REG other functions
		//ana_zero_current_offset_x=40000(10000*(11/22)*8)
		private UInt16 calibration_psb9k_zero_current_offset = 40000;

		//ana_in_u_min_scaler & ana_in_u_max_scaler 37-38 37-38(fixed min/max)
		//ana_out_u_min_scaler & ana_out_u_max_scaler 37-38(fixed min/max)
		//out_voltage_max_reg/out_voltage_zero_cal_reg/in_voltage_min_reg/in_voltage_max_reg (disable)

		//out_volt_mon_reg -1 to +1 V
		//10000mV*0.005(GainU(to_measperiod))*4096(18bit->16bit)=-2457.6, X=+-2458, +-2.5mV
		private Int16 calibration_psb9k_vmon_offset = -2500;//calib_data_712
		//out_volt_sense_reg -1 to +1 V
		//res_overflow is not changed
		//10000mV*0.005(GainU(to_measperiod))*5120(x1.25)*4096(18bit->16bit)=+3072, X=+-3072, +-3mV
		private Int16 calibration_psb9k_vsel_offset = 700;//calib_data_717
		//out_current_sense_reg -1 to +1 A
		//10000mV*0.000005(GainU(to_measperiod))*131072(x2 for 16bit)=-1310.7, X=+-1310, +-3.14mA
		private Int16 calibration_psb9k_csel_offset = 700;//calib_data_722
		//out_curr_mon_reg -1 to +1 A
		//10000mV*0.000005(GainU(to_measperiod))*131072(x2 for 16bit)*2(adc_offset x2)=-2621.4, X=+-2621, +-5.02mA
		private Int16 calibration_psb9k_cmon_offset = 0;//calib_data_727
		//out_current_min_reg & out_current_max_reg -32.5 to +32.5 A
		private Int16 calibration_psb9k_imon_null_offset = 32500;//calib_data_732
		//out_power_sense_reg -1 to +1 W
		private Int16 calibration_psb9k_psel_offset = 500;//calib_data_737

		//need calculation
		private float calibration_psb9k_measured_value = (float)0.0;//65535/Vmon or 65535/Iref

		//calculation ligic buffer
		//Vmon - 2 point / Vfb - 2 point
		//step1 & 2 - Vmon 300-600 Vmon 750-1125 / Vfb 0.3-1.5v Vfb 1.8-2.3v
		//step1 & 2 - Vmon 300-600 Vmon 750-1125 / Iref 0.3-1.5v Iref 1.8-2.3v
		//offset_small & offset_large - convert from calib_data_712 by X1,Y1,X2,Y2 data
		private float calibration_psb9k_measured_step1 = (float)0.0;//X1
		private float calibration_psb9k_measured_step2 = (float)0.0;//X2
		//pfc_fb_u_step1 & pfc_fb_u_step2 or pfc_iref_step1 & pfc_iref_step2 - Y1,Y2
		private float calibration_psb9k_measured_step3 = (float)0.0;//Y1
		private float calibration_psb9k_measured_step4 = (float)0.0;//Y2

		//Vsel - 2 point only
		//step1 & 2 - Vsel 1-2V / Vfb -erro ADC code
		//step1 & 2 - Vsel 1-2V / Vref(new) -erro ADC code
		//offset_small & offset_large - convert from calib_data_717 by X1,Y1,X2,Y2 data
		//calculate gain_small & gain_large using offset_small & offset_large
		//calibration_psb9k_actual_step2 - Iref_div4
		//calibration_psb9k_measured_step1 - Vsel_step_low
		//calibration_psb9k_measured_step2 - Vsel_step_high
		private float calibration_psb9k_actual_step1 = (float)0.0;//X1
		private float calibration_psb9k_actual_step2 = (float)0.0;//X2;Iref_div4
		//pfc_step1 & pfc_step2 - Y1,Y2(gain)
		private float calibration_psb9k_actual_step3 = (float)0.0;//Y1
		//calibration_psb9k_measured_step3 - Vfb
		//calibration_psb9k_measured_step4 - Vref(new)
		//calculate Aang & basic_graph_threshold by using from the gain_small & gain_large
		//can use offset_small & offset_large to do calibration for where Vsel <0.3 Vfb and Vsel>2 or 2.3 Vref(new)
		//calculate relative x1,y1,x2,y2
		//relative_x_a readjust x1,x2: x1-ub_offset,x2-ub_offset
		//relative_y_a readjust y1,y2: y1,0.2*(ub_gain+y2)
		private float calibration_psb9k_x_a = (float)0.0;//Vsel_LB<<1
		private float calibration_psb9k_x_b = (float)0.0;//Vsel_1 op_point_voltage
		private float calibration_psb9k_x_c = (float)0.0;//Vsel_UB<<1
		private float calibration_psb9k_threshold = (float)0.0;
		private float calibration_psb9k_offset_small = (float)0.0;//ub_offset
		private float calibration_psb9k_offset_large = (float)0.0;//calculate necessary only
		private float calibration_psb9k_gain_small = (float)0.0;//ub_gain
		private float calibration_psb9k_gain_large = (float)0.0;//calculate necessary only
		private float calibration_psb9k_gain_large_norm = (float)0.0;//final ub_gain_norm
		private float calibration_psb9k_gain_small_norm = (float)0.0;//calculate necessary only
		private float calibration_psb9k_y_a = (float)0.0;//Vfb_LB<<1
		private float calibration_psb9k_y_b = (float)0.0;//Vfb_1 u_set
		private float calibration_psb9k_y_c = (float)0.0;//Vref_2* gain_UB = Vfb_2

		//10K calibration function
		private int calibration_device_10k_model_type = 0;
		private string calibration_device_10k_model_type_string = "PSB";
		private UInt16 calibration_device_10k_mode_user_select = 0;
		private UInt16 calibration_device_10k_mode_system = 1;
		private UInt16 calibration_device_10k_step_num = 0;
		private UInt16 calibration_device_10k_level = 0;
		private float calibration_device_10k_measured_value = (float)0.0;
		private string calibration_device_10k_mode_string = GlobalVar.language_general_actual_voltage;
		private string calibration_device_10k_percent_string = "";
		private bool calib_device_10k_stop_by_user = false;
		private bool calib_device_10k_stop_by_error = false;

		//11-48 address
		private UInt16 calibration_default_umin_limit = 0;
		private UInt16 calibration_default_umax_limit = 0;
		private UInt16 calibration_default_imin_limit = 0;
		private UInt16 calibration_default_imax_limit = 0;
		private UInt16 calibration_default_pmax_limit = 0;
		private UInt16 calibration_default_preset_v = 0;
		private UInt16 calibration_default_preset_a = 0;
		private UInt16 calibration_default_preset_w = 0;
		private UInt16 calibration_default_ovp = 0;
		private UInt16 calibration_default_ocp = 0;
		private UInt16 calibration_default_opp = 0;
		private UInt16 calibration_default_uvd_value = 0;
		private UInt16 calibration_default_ovd_value = 0;
		private UInt16 calibration_default_ucd_value = 0;
		private UInt16 calibration_default_ocd_value = 0;
		private UInt16 calibration_default_opd_value = 0;
		private UInt16 calibration_default_uvd_event = 0;
		private UInt16 calibration_default_ovd_event = 0;
		private UInt16 calibration_default_ucd_event = 0;
		private UInt16 calibration_default_ocd_event = 0;
		private UInt16 calibration_default_opd_event = 0;
		private UInt16 calibration_default_set_r_mode_on = 0;
		private UInt16 calibration_default_preset_r = 0;
		private UInt16 calibration_default_rmax_limit = 0;
		private UInt16 calibration_default_set_r_mode_off = 0;
		private string calibration_default_user_text = "";
		//407 address
		private UInt16 calibration_default_dc_after_pf_407 = 0;
		//408 address
		private UInt16 calibration_default_dc_after_power_408 = 0;
		//416 address
		private UInt16 calibration_default_ana_verf_416 = 0;
		//417 address
		private UInt16 calibration_default_ana_level_417 = 0;
		//418 address
		private UInt16 calibration_default_ana_action_418 = 0;
		//425 address
		private UInt16 calibration_default_dc_after_remote_425 = 0;
		//653 address
		private UInt16 calibration_default_enable_ms_653 = 0;
		// 10502 address
		private UInt32 calibration_default_ip_addr_10502 = 0;
		// 10504 address
		private UInt32 calibration_default_sub_mask_10504 = 0;
		// 10506 address
		private UInt32 calibration_default_gateway_10506 = 0;
		// 10508 address
		private string calibration_default_host_name_10508 = "";
		// 10535 address
		private string calibration_default_domain_name_10535 = "";
		// 10562 address
		private UInt32 calibration_default_dns1_10562 = 0;
		// 10564 address
		private UInt32 calibration_default_dns2_10564 = 0;
		// 10566 address
		private UInt16 calibration_default_usb_timeout_10566 = 0;
		// 10573 address
		private UInt16 calibration_default_eth_timeout_10573 = 0;

		//special case 10k mode 1 & 2
		private UInt16 calibration_device_calib_V_A_W = 0;
		private UInt16 calibration_device_calib_preset_actual = 0;

		private List<object> calib_data_current = new List<object>();

		private bool calibration_read_measured_value = false;

		private bool calibration_first_timer_tick = true;
		private int calibration_winform_width_default = 0;
		private int calibration_winform_height_default = 0;
		private int calibration_tabPage_width_default = 0;
		private int calibration_tabPage_height_default = 0;

		private int calibration_height_more = 170;

		//for thread to check running/remote/operation mode
		private bool calibration_running = false;
		private bool calibration_running_previous = false;
		private bool calibration_remote_on = false;
		private bool calibration_remote_on_previous = false;
		private bool calibration_op_mode = false;
		private bool calibration_op_mode_previous = false;
		private UInt32 calibration_device_state = 0;
		private UInt32 calibration_device_state_previous = 0;

		//for 10301/10302
		private bool calibration_device_10000_support = false; 
		private UInt32 calibration_device_state_2 = 0;
		private UInt32 calibration_device_state_2_previous = 0;
		//psb9000 read back
		//read back readjust setpoint nominal
		private float calibration_nominal_voltage_p000_005 = (float)0.0;//nominal_voltage_p000_005
		private float calibration_nominal_voltage_p001_000 = (float)0.0;//nominal_voltage_p001_000 - small
		private float calibration_nominal_voltage_p005_000 = (float)0.0;//nominal_voltage_p005_000
		private float calibration_nominal_voltage_p010_000 = (float)0.0;//nominal_voltage_p010_000 - fine
		private float calibration_nominal_voltage_p100_000 = (float)0.0;//nominal_voltage_p100_000
		private float calibration_nominal_voltage_p101_000 = (float)0.0;//nominal_voltage_p101_000 - large
		private float calibration_nominal_voltage_p102_000 = (float)0.0;//nominal_voltage_p102_000

		private float calibration_nominal_current_p000_003 = (float)0.0;//nominal_current_p000_003 - small
		private float calibration_nominal_current_p000_005 = (float)0.0;//nominal_current_p000_005
		private float calibration_nominal_current_p000_007 = (float)0.0;//nominal_current_p000_007 - fine
		private float calibration_nominal_current_p001_000 = (float)0.0;//nominal_current_p001_000
		private float calibration_nominal_current_p005_000 = (float)0.0;//nominal_current_p005_000
		private float calibration_nominal_current_p010_000 = (float)0.0;//nominal_current_p010_000
		private float calibration_nominal_current_p100_000 = (float)0.0;//nominal_current_p100_000 - large
		private float calibration_nominal_current_p102_000 = (float)0.0;//nominal_current_p102_000
		private float calibration_nominal_current_p104_000 = (float)0.0;//nominal_current_p104_000 - over

		private float calibration_nominal_power_p000_250 = (float)0.0;//nominal_power_p000_250 - small
		private float calibration_nominal_power_p100_000 = (float)0.0;//nominal_power_p100_000 - normal
		private float calibration_nominal_power_p102_000 = (float)0.0;//nominal_power_p102_000
		private float calibration_nominal_power_p104_000 = (float)0.0;//nominal_power_p104_000 - over

		//if enable all 5 current ranges
		private float calibration_Pnom_div_Inom = (float)0.0;

		private string calibration_nominal_voltage_p000_005_s = "";
		private string calibration_nominal_voltage_p001_000_s = "";
		private string calibration_nominal_voltage_p005_000_s = "";
		private string calibration_nominal_voltage_p010_000_s = "";
		private string calibration_nominal_voltage_p100_000_s = "";
		private string calibration_nominal_voltage_p101_000_s = "";
		private string calibration_nominal_voltage_p102_000_s = "";

		private string calibration_nominal_current_p000_003_s = "";
		private string calibration_nominal_current_p000_005_s = "";
		private string calibration_nominal_current_p000_007_s = "";
		private string calibration_nominal_current_p001_000_s = "";
		private string calibration_nominal_current_p005_000_s = "";
		private string calibration_nominal_current_p010_000_s = "";
		private string calibration_nominal_current_p100_000_s = "";
		private string calibration_nominal_current_p102_000_s = "";
		private string calibration_nominal_current_p104_000_s = "";

		private string calibration_nominal_power_p000_250_s = "";
		private string calibration_nominal_power_p100_000_s = "";
		private string calibration_nominal_power_p102_000_s = "";
		private string calibration_nominal_power_p104_000_s = "";

		private string calibration_Pnom_div_Inom_s = "";

		private string calibration_instruct_basic_setup_psi = "";
		private string calibration_instruct_basic_setup_elr = "";

		private string calibration_instruct_basic_vol_act_elr = "";
		private string calibration_instruct_basic_vol_act_psi = "";
		private string calibration_instruct_basic_vol_pre_elr = "";
		private string calibration_instruct_basic_vol_pre_psi = "";

		private string calibration_instruct_basic_vol_sense_act_elr = "";
		private string calibration_instruct_basic_vol_sense_act_psi = "";
		private string calibration_instruct_basic_vol_sense_pre_elr = "";
		private string calibration_instruct_basic_vol_sense_pre_psi = "";

		private string calibration_instruct_basic_cur_act_elr = "";
		private string calibration_instruct_basic_cur_act_psi = "";
		private string calibration_instruct_basic_cur_pre_elr = "";
		private string calibration_instruct_basic_cur_pre_psi = "";

		private string calibration_instruct_basic_pow_pre_elr = "";

		private string calibration_instruct_basic_pow_pre_psi = "";

		private string calibration_instruct_psb9k_type1 = "";
		private string calibration_instruct_psb9k_type1_step1 = "";
		private string calibration_instruct_psb9k_type2 = "";
		private string calibration_instruct_psb9k_type2_step1 = "";
		private string calibration_instruct_psb9k_type2_step2 = "";
		private string calibration_instruct_psb9k_type2_step3 = "";
		private string calibration_instruct_psb9k_type3 = "";
		private string calibration_instruct_psb9k_type3_step1 = "";
		private string calibration_instruct_psb9k_type3_step2 = "";
		private string calibration_instruct_psb9k_type3_step3 = "";
		private string calibration_instruct_psb9k_type4 = "";
		private string calibration_instruct_psb9k_type4_step1 = "";
		private string calibration_instruct_psb9k_type4_step2 = "";
		private string calibration_instruct_psb9k_type4_step3 = "";
		private string calibration_instruct_psb9k_type4_step4 = "";
		private string calibration_instruct_psb9k_type5 = "";
		private string calibration_instruct_psb9k_type5_step1 = "";
		private string calibration_instruct_psb9k_type5_step2 = "";
		private string calibration_instruct_psb9k_type5_step3 = "";
		private string calibration_instruct_psb9k_type5_step4 = "";
		private string calibration_instruct_psb9k_type6 = "";
		private string calibration_instruct_psb9k_type6_step1 = "";
		private string calibration_instruct_psb9k_type6_step2 = "";
		private string calibration_instruct_psb9k_type6_step3 = "";
		private string calibration_instruct_psb9k_type6_step4 = "";
		private string calibration_instruct_psb9k_type7 = "";
		private string calibration_instruct_psb9k_type7_step1 = "";
		private string calibration_instruct_psb9k_type7_step2 = "";
		private string calibration_instruct_psb9k_type7_step3 = "";
		private string calibration_instruct_psb9k_type7_step4 = "";
		private string calibration_instruct_psb9k_type8 = "";
		private string calibration_instruct_psb9k_type8_step1 = "";
		private string calibration_instruct_psb9k_type9 = "";
		private string calibration_instruct_psb9k_type9_step1 = "";
		private string calibration_instruct_psb9k_type9_step2 = "";
		private string calibration_instruct_psb9k_type10 = "";
		private string calibration_instruct_psb9k_type10_step1 = "";
		private string calibration_instruct_psb9k_type10_step2 = "";
		private string calibration_instruct_psb9k_type11 = "";
		private string calibration_instruct_psb9k_type11_step1 = "";
		private string calibration_instruct_psb9k_type11_step2 = "";
		private string calibration_instruct_psb9k_type11_step3 = "";

		private string calibration_instruct_device_10k_PSB_initial = "";
		private string calibration_instruct_device_10k_PSB_mode_1_start = "";
		private string calibration_instruct_device_10k_PSB_mode_1_step1 = "";
		private string calibration_instruct_device_10k_PSB_mode_1_step2 = "";
		private string calibration_instruct_device_10k_PSB_mode_2_start = "";
		private string calibration_instruct_device_10k_PSB_mode_2_start_only = "";
		private string calibration_instruct_device_10k_PSB_mode_2_step1 = "";
		private string calibration_instruct_device_10k_PSB_mode_2_step2 = "";
		private string calibration_instruct_device_10k_PSB_mode_3_start = "";
		private string calibration_instruct_device_10k_PSB_mode_3_step1 = "";
		private string calibration_instruct_device_10k_PSB_mode_3_step2 = "";
		private string calibration_instruct_device_10k_PSB_mode_3_step3 = "";
		private string calibration_instruct_device_10k_PSB_mode_3_step4 = "";
		private string calibration_instruct_device_10k_PSB_mode_3_step5 = "";
		private string calibration_instruct_device_10k_PSB_mode_3_step6 = "";
		private string calibration_instruct_device_10k_complete = "";

		private string calibration_instruct_device_10k_PSI_initial = "";
		private string calibration_instruct_device_10k_PSI_mode_1_start = "";
		private string calibration_instruct_device_10k_PSI_mode_1_step1 = "";
		private string calibration_instruct_device_10k_PSI_mode_1_step2 = "";
		private string calibration_instruct_device_10k_PSI_mode_2_start = "";
		private string calibration_instruct_device_10k_PSI_mode_2_start_only = "";
		private string calibration_instruct_device_10k_PSI_mode_2_step1 = "";
		private string calibration_instruct_device_10k_PSI_mode_2_step2 = "";
		private string calibration_instruct_device_10k_PSI_mode_3_start = "";
		private string calibration_instruct_device_10k_PSI_mode_3_step1 = "";
		private string calibration_instruct_device_10k_PSI_mode_3_step2 = "";
		private string calibration_instruct_device_10k_PSI_mode_3_step3 = "";

		private string calibration_instruct_device_10k_ELR_initial = "";
		private string calibration_instruct_device_10k_ELR_mode_1_start = "";
		private string calibration_instruct_device_10k_ELR_mode_1_step1 = "";
		private string calibration_instruct_device_10k_ELR_mode_1_step2 = "";
		private string calibration_instruct_device_10k_ELR_mode_2_start = "";
		private string calibration_instruct_device_10k_ELR_mode_2_start_only = "";
		private string calibration_instruct_device_10k_ELR_mode_2_step1 = "";
		private string calibration_instruct_device_10k_ELR_mode_2_step2 = "";
		private string calibration_instruct_device_10k_ELR_mode_3_start = "";
		private string calibration_instruct_device_10k_ELR_mode_3_step1 = "";
		private string calibration_instruct_device_10k_ELR_mode_3_step2 = "";
		private string calibration_instruct_device_10k_ELR_mode_3_step3 = "";
		private string calibration_instruct_device_10k_ELR_mode_3_step4 = "";

		private string[] CalibrationBasicPointPercentage = { "0.5 %", "1.0 %", "1.0 %", "100 %", "1.0 %", "1.0 %" };

		private GlobalVar.Up_Down_Event_Type calibration_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
		private int calibration_numeric_caret_position = 0;
		private decimal calibration_numeric_next_value = 0;
		private bool calibration_numeric_value_change_busy = false;

		private int calibration_search_state = 0;
		private UInt16 calibration_search_reg = 0;

		private UInt16 calibration_search_reg_offset_small = 0;
		private UInt16 calibration_search_reg_offset_large = 0;
		private bool calibration_search_direction = true;
		private bool calibration_search_write_toggle = true;
		private bool calibration_search_imon_zero = false;
		private List<float> calibration_search_read_value_list = new List<float>();
		private List<Int16> calibration_search_send_offset_list = new List<Int16>();
		private Int16 calibration_search_offset_value = 0;
		private int calibration_search_list_last_index = 0;
		private int calibration_search_list_previous_index = 0;
		private int calibration_search_timeout_counter = 0;

		private int calibration_accessMode_previous = 0;
		private int calibration_accessMode = 0;

		private int calibration_class_id = 0;
		private int decimal_point_voltage = 2;
		private int decimal_point_current = 2;
		private int decimal_point_power = 2;
		private int decimal_point_resistance = 2;
		private int calib_device_10K_error_code = 0;

		private bool calibration_output_select = true;
		//for 10004&10005 user to toggle left ouput right output
		private bool calibration_output_left_right_change = false;

		private bool calib_enter_measured_flag_10K = false;

		//semi-F47
		private bool calib_semi_f47_active = false;
		private bool calib_semi_f47_active_previous = false;

		private IContainer components = null;

		public Calibration()
		{
			InitializeComponent();
		}
		public Calibration(int index)
		{
			InitializeComponent();
			device_index = index;
		}
	}
}
