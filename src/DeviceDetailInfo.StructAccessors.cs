/*
 * Keeps the device's SAS, calibration, support-flag and sequence/log structures readable and
 * writable one field at a time. Each setter takes an integer type code plus a filled-in instance
 * of the same type, copies only the field that code selects into the held instance, and writes a
 * debug line for unknown codes or any exception. The getters return the held instances. A few
 * codes do more work, such as recomputing SAS current or power from a voltage point, or passing a
 * value on to another method. A day data index is read from the device and cached per simulation
 * mode for a later getter, and a timer drives periodic running-status refreshes, which
 * device_reset_fg_status clears.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using System.Security;
using System.Security.Cryptography;


namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Copies the one SAS field chosen by type from sas_struct into fg_sas_struct. No other
        /// field of sas_struct is read, so a caller only needs to fill the field it means. Codes
        /// 0–20 cover the static settings, 21–36 the dynamic settings and 37–41 the test and run
        /// options. A code with no case, such as 33 or anything above 41, only writes a debug line.
        /// </summary>
        public void fg_sas_set_one_sequence_parameter(int type, FgSasParameters sas_struct)
        {
            // Any exception inside the switch is swallowed here, for example a null or too-short
            // array in code 20 or codes 34–36. Fields assigned before the throw keep their new
            // values.
            try
            {
            switch (type)
            {
                case 0:
                    this.fg_sas_struct.user_select_static = sas_struct.user_select_static;
                    break;
                case 1:
                    this.fg_sas_struct.pv_tech_static = sas_struct.pv_tech_static;
                    break;
                case 2:
                    this.fg_sas_struct.ffu_static = sas_struct.ffu_static;
                    break;
                case 3:
                    this.fg_sas_struct.ffi_static = sas_struct.ffi_static;
                    break;
                case 4:
                    this.fg_sas_struct.cu_static = sas_struct.cu_static;
                    break;
                case 5:
                    this.fg_sas_struct.cr_static = sas_struct.cr_static;
                    break;
                case 6:
                    this.fg_sas_struct.cg_static = sas_struct.cg_static;
                    break;
                case 7:
                    this.fg_sas_struct.alpha_static = sas_struct.alpha_static;
                    break;
                case 8:
                    this.fg_sas_struct.beta_static = sas_struct.beta_static;
                    break;
                case 9:
                    this.fg_sas_struct.impp_static = sas_struct.impp_static;
                    // Power follows current at the nominal voltage point, whichever point was set
                    // last. For example, impp 8 with umpp_nom_static 30 gives pmpp 240. This case
                    // does not look at run_static_in_power_mode.
                    this.fg_sas_struct.pmpp_static = (this.fg_sas_struct.impp_static * this.fg_sas_struct.umpp_nom_static);// setted 20181121
                    break;

                case 10:
                    // Power is the input here and current is derived from it at the nominal point,
                    // the reverse of code 9: pmpp 240 over umpp_nom_static 30 gives impp 8.
                    this.fg_sas_struct.pmpp_static = sas_struct.pmpp_static;  // added 20181121
                    // A zero nominal voltage skips the division, so impp_static keeps its old
                    // value instead of becoming infinite or NaN.
                    if (0.0 != this.fg_sas_struct.umpp_nom_static)
                        this.fg_sas_struct.impp_static = (this.fg_sas_struct.pmpp_static / this.fg_sas_struct.umpp_nom_static);  // added 20181121
                    break;

                case 11:
                    // Setting the maximum voltage point also makes it the active point. Depending
                    // on the power-mode flag, either current or power is recomputed against it,
                    // and both mirrors below are overwritten.
                    this.fg_sas_struct.umpp_max_static = sas_struct.umpp_max_static;

                    // In power mode the stored power stays fixed and current is solved from it:
                    // pmpp 240 at umpp_max 40 gives impp 6. Otherwise current stays fixed and
                    // power follows. Code 41 must be applied before this code for the intended
                    // branch to run.
                    if (this.fg_sas_struct.run_static_in_power_mode == true)
                    {
                        // A zero voltage leaves impp_static unchanged, but the mirrors below still
                        // receive 0.
                        if (0.0 != this.fg_sas_struct.umpp_max_static)
                            this.fg_sas_struct.impp_static = (this.fg_sas_struct.pmpp_static / this.fg_sas_struct.umpp_max_static);  // added 20181121
                    }
                    else
                    {
                        this.fg_sas_struct.pmpp_static = (this.fg_sas_struct.impp_static * this.fg_sas_struct.umpp_max_static);  // setted 20181121
                    }

                    // for EN50530 and ES50530_SAS auto parameters 20211126 start
                    //for new command update parameter
                    this.en50530_sas_static_ump = this.fg_sas_struct.umpp_max_static;  // for dynamic order
                    // en50530_sas_static_ump and umpp_static both end up holding whichever of the
                    // max, nominal or min points was set most recently. That is not necessarily
                    // the nominal point that codes 9 and 10 compute against.
                    this.fg_sas_struct.umpp_static = this.fg_sas_struct.umpp_max_static;  // for SCPI query
                    // for EN50530 and ES50530_SAS auto parameters 20211126 end

                    break;
                case 12:
                    // Same recomputation as code 11, but against umpp_nom_static. With power mode
                    // off, impp 8 and a new nominal of 35 give pmpp 280.
                    this.fg_sas_struct.umpp_nom_static = sas_struct.umpp_nom_static;

                    if (this.fg_sas_struct.run_static_in_power_mode == true)
                    {
                        if (0.0 != this.fg_sas_struct.umpp_nom_static)
                            this.fg_sas_struct.impp_static = (this.fg_sas_struct.pmpp_static / this.fg_sas_struct.umpp_nom_static);  // added 20181121
                    }
                    else
                    {
                        this.fg_sas_struct.pmpp_static = (this.fg_sas_struct.impp_static * this.fg_sas_struct.umpp_nom_static);  // setted 20181121
                    }

                    // for EN50530 and ES50530_SAS auto parameters 20211126 start
                    //for new command update parameter
                    this.en50530_sas_static_ump = this.fg_sas_struct.umpp_nom_static;  // for dynamic order
                    this.fg_sas_struct.umpp_static = this.fg_sas_struct.umpp_nom_static;  // for SCPI query
                    // for EN50530 and ES50530_SAS auto parameters 20211126 end

                    break;
                case 13:
                    // Minimum-point variant of code 11: in power mode, pmpp 240 at umpp_min 20
                    // gives impp 12.
                    this.fg_sas_struct.umpp_min_static = sas_struct.umpp_min_static;

                    if (this.fg_sas_struct.run_static_in_power_mode == true)
                    {
                        if (0.0 != this.fg_sas_struct.umpp_min_static)
                            this.fg_sas_struct.impp_static = (this.fg_sas_struct.pmpp_static / this.fg_sas_struct.umpp_min_static);  // added 20181121
                    }
                    else
                    {
                        this.fg_sas_struct.pmpp_static = (this.fg_sas_struct.impp_static * this.fg_sas_struct.umpp_min_static);  // setted 20181121
                    }

                    // for EN50530 and ES50530_SAS auto parameters 20211126 start
                    //for new command update parameter
                    this.en50530_sas_static_ump = this.fg_sas_struct.umpp_min_static;  // for dynamic order
                    // If codes 11, 12 and 13 are applied in that order, the mirrors end up holding
                    // the minimum point, because each code overwrites them.
                    this.fg_sas_struct.umpp_static = this.fg_sas_struct.umpp_min_static;  // for SCPI query
                    // for EN50530 and ES50530_SAS auto parameters 20211126 end

                    break;
                case 14:
                    this.fg_sas_struct.settle_time_static = sas_struct.settle_time_static;
                    break;
                case 15:
                    this.fg_sas_struct.test_time_static = sas_struct.test_time_static;
                    break;
                case 16:
                    this.fg_sas_struct.enable_umpp_all_static = sas_struct.enable_umpp_all_static;
                    break;
                case 17:
                    this.fg_sas_struct.enable_umpp_max_static = sas_struct.enable_umpp_max_static;
                    break;
                case 18:
                    this.fg_sas_struct.enable_umpp_nom_static = sas_struct.enable_umpp_nom_static;
                    break;
                case 19:
                    this.fg_sas_struct.enable_umpp_min_static = sas_struct.enable_umpp_min_static;
                    break;
                case 20:
                    // Copies exactly 8 entries, so both arrays must hold at least 8. Otherwise the
                    // copy stops at the first bad index, the exception is caught below, and the
                    // entries before it stay copied.
                    for (int i = 0; i < 8; i++)
                        this.fg_sas_struct.enable_percent_static[i] = sas_struct.enable_percent_static[i];
                    break;




                // dynamic variable
                case 21:
                    // None of the dynamic codes recompute anything; each copies exactly one field.
                    this.fg_sas_struct.pv_tech_dynamic = sas_struct.pv_tech_dynamic;
                    break;
                case 22:
                    this.fg_sas_struct.ffu_dynamic = sas_struct.ffu_dynamic;
                    break;
                case 23:
                    this.fg_sas_struct.ffi_dynamic = sas_struct.ffi_dynamic;
                    break;
                case 24:
                    this.fg_sas_struct.cu_dynamic = sas_struct.cu_dynamic;
                    break;
                case 25:
                    this.fg_sas_struct.cr_dynamic = sas_struct.cr_dynamic;
                    break;
                case 26:
                    this.fg_sas_struct.cg_dynamic = sas_struct.cg_dynamic;
                    break;
                case 27:
                    this.fg_sas_struct.alpha_dynamic = sas_struct.alpha_dynamic;
                    break;
                case 28:
                    this.fg_sas_struct.beta_dynamic = sas_struct.beta_dynamic;
                    break;
                case 29:
                    // Unlike code 9, setting the dynamic current leaves every power value
                    // untouched.
                    this.fg_sas_struct.impp_dynamic = sas_struct.impp_dynamic;
                    break;
                case 30:
                    this.fg_sas_struct.umpp_dynamic = sas_struct.umpp_dynamic;
                    break;
                case 31:
                    this.fg_sas_struct.settle_time_dynamic = sas_struct.settle_time_dynamic;
                    break;
                case 32:
                    // Only the name is stored; nothing here opens or checks the file.
                    this.fg_sas_struct.setting_file_name_dynamic = sas_struct.setting_file_name_dynamic;
                    break;
                case 34:
                    // Codes 34–36 each copy 50 entries of a per-test array. The same length rule
                    // and partial-copy behaviour as code 20 apply.
                    for (int i = 0; i < 50; i++)
                        this.fg_sas_struct.enable_test_dynamic[i] = sas_struct.enable_test_dynamic[i];
                    break;
                case 35:
                    for (int i = 0; i < 50; i++)
                        this.fg_sas_struct.test_from_dynamic[i] = sas_struct.test_from_dynamic[i];
                    break;
                case 36:
                    for (int i = 0; i < 50; i++)
                        this.fg_sas_struct.test_duration_dynamic[i] = sas_struct.test_duration_dynamic[i];
                    break;
                case 37:
                    this.fg_sas_struct.stop_test_by_error = sas_struct.stop_test_by_error;
                    break;
                case 38:
                    this.fg_sas_struct.save_raw_data = sas_struct.save_raw_data;
                    break;
                case 39:
                    this.fg_sas_struct.same_setting = sas_struct.same_setting;
                    break;
                case 40:
                    this.fg_sas_struct.run_static_in_ui_mode = sas_struct.run_static_in_ui_mode;
                    break;
                case 41:
                    // Changing this flag recomputes nothing by itself. It decides which branch the
                    // next call with code 11, 12 or 13 takes.
                    this.fg_sas_struct.run_static_in_power_mode = sas_struct.run_static_in_power_mode;
                    break;


                // default
                default:
                    // Unknown codes, including 33, leave fg_sas_struct untouched.
                    System.Diagnostics.Debug.WriteLine("### Device ### fg_sas_set_one_sequence_parameter() type error");
                    break;
            }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_sas_set_one_sequence_parameter() exception!");
            }
        }

        /// <summary>
        /// Returns the held SAS parameter instance as the setter last left it.
        /// </summary>
        public FgSasParameters fg_sas_get_parameter_structure()
        {
            return this.fg_sas_struct;
        }



        /// <summary>
        /// Asks the device for the current day data index and stores it in the field for the active
        /// simulation mode. Modes other than 2, 3 and 5 send nothing and store nothing.
        /// get_fg_day_data_index_from_device only reads that cache, so this method must run first
        /// for the getter to return a fresh value.
        /// </summary>
        public void read_fg_day_data_index_from_device()
        {
            byte[] send_buffer = new byte[512];

            byte[] reply_value = null;
            byte[] reply_buffer = null;

            // Stays 0 until a reply is parsed, and is written to a cache field only after parsing
            // succeeds.
            UInt32 cmd_day_data_index = 0;


            try
            {
                bool is_supported = false;

                // check for EN50530, EN50530 SAW and EN50530 hybrid
                if (2 == this.fg_en50530_struct.simulation_mode)
                    is_supported = true;
                else if (3 == this.fg_en50530_struct.simulation_mode)
                    is_supported = true;
                else if (5 == this.fg_en50530_struct.simulation_mode)
                    is_supported = true;

                if (true == is_supported)
                {
                    // The fixed command bytes are parsed from text and sent through
                    // sendMOBUSCommand to the device at this._index. The reply that call returns
                    // is the only input used below.
                    reply_value = GlobalVar.ArabicNumStrToHexValue("00 03 2E E8 00 02 4C C6");  // GET_FG_PV_DAY_INDEX
                    reply_buffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(this._index, reply_value);

                    // A null reply, or a second byte above 0x10, counts as an error. A message is
                    // written and the three cached indexes keep their previous values.
                    if ((null == reply_buffer) || (reply_buffer[1] > 0x10))
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### GET_FG_PV_DAY_INDEX reply error!");
                    }
                    else
                    {
                        // The index is the four bytes at offsets 3 to 6 of the reply. A reply
                        // shorter than 7 bytes throws, reaches the catch below, and nothing is
                        // stored.
                        byte[] receive_buffer = new byte[4];
                        for (int i = 0; i < 4; i++)
                            receive_buffer[i] = reply_buffer[3 + i];
                        // Reversing before BitConverter, which reads in machine order, makes the
                        // four bytes read as big-endian on a little-endian machine. For example,
                        // 00 00 01 2C becomes 2C 01 00 00 and reads as 300.
                        Array.Reverse(receive_buffer);
                        cmd_day_data_index = BitConverter.ToUInt32(receive_buffer, 0);


                        // The mode is checked again here. If it changed during the request, the
                        // value goes to the field of the new mode, or nowhere if that mode is not
                        // 2, 3 or 5.
                        if (3 == this.fg_en50530_struct.simulation_mode)
                        {
                            this.fg_din_en_50530_day_ui_data_index_from_device = cmd_day_data_index;
                        }
                        else if (2 == this.fg_en50530_struct.simulation_mode)
                        {
                            this.fg_din_en_50530_day_et_data_index_from_device = cmd_day_data_index;
                        }
                        else if (5 == this.fg_en50530_struct.simulation_mode)
                        {
                            this.fg_din_en_50530_day_up_data_index_from_device = cmd_day_data_index;
                        }



                    }

                }
            }
            catch
            {
                // Exceptions from parsing, sending or indexing the reply are swallowed, and the
                // cached indexes stay as they were.
                System.Diagnostics.Debug.WriteLine("### Device ### read_fg_day_data_index_from_device() exception!");
            }
        }

        /// <summary>
        /// Returns the cached day index for the active simulation mode (3, 2 or 5) and 0 for any
        /// other mode. It does no device I/O, so the value is whatever
        /// read_fg_day_data_index_from_device last stored for that mode, or whatever the field held
        /// before that.
        /// </summary>
        public UInt32 get_fg_day_data_index_from_device()
        {
            UInt32 cmd_day_data_index = 0;


            if (3 == this.fg_en50530_struct.simulation_mode)
            {
                cmd_day_data_index = this.fg_din_en_50530_day_ui_data_index_from_device;
            }
            else if (2 == this.fg_en50530_struct.simulation_mode)
            {
                cmd_day_data_index = this.fg_din_en_50530_day_et_data_index_from_device;
            }
            else if (5 == this.fg_en50530_struct.simulation_mode)
            {
                cmd_day_data_index = this.fg_din_en_50530_day_up_data_index_from_device;
            }



            return cmd_day_data_index;
        }

        /// <summary>
        /// Returns the held EN50530 record result. The _sw variant below returns a second,
        /// separately held result field.
        /// </summary>
        public FgEn50530RecordResult fg_get_pv_record_result_structure()
        {
            return this.fg_en50530_record_result_struct;
        }
        public FgEn50530RecordResult fg_get_pv_record_result_structure_sw()
        {
            return this.fg_en50530_record_result_struct_sw;
        }


        /// <summary>
        /// Returns the SAS test status whose progress, times and running flag
        /// device_reset_fg_status clears.
        /// </summary>
        public FgSasTestStatus fg_sas_get_test_status_struct()
        {
            return this.fg_sas_test_status_struct;
        }


        // for calibration
        public CalibSupportFlag calib_get_support_struct()
        {
            return this.calib_support_struct;
        }

        /// <summary>
        /// Returns the calibration value instance that calib_set_one_data_value fills one register
        /// at a time.
        /// </summary>
        public CalibDataValue calib_get_data_value_struct()
        {
            return this.calib_data_value_struct;
        }

        /// <summary>
        /// Copies one calibration register value chosen by type. Codes 0–34 map to addr_710 through
        /// addr_744 (type + 710), codes 35–46 to addr_775 through addr_786 (type + 740), and codes
        /// 47–57 to addr_788 through addr_798 (type + 741), so addr_787 cannot be set here. For
        /// example, type 40 selects addr_780.
        /// </summary>
        public void calib_set_one_data_value(int type, CalibDataValue calib_data_input_struct)
        {
            try
            {
            switch (type)
            {

                case 0:
                    this.calib_data_value_struct.addr_710 = calib_data_input_struct.addr_710;
                    break;
                case 1:
                    this.calib_data_value_struct.addr_711 = calib_data_input_struct.addr_711;
                    break;
                case 2:
                    this.calib_data_value_struct.addr_712 = calib_data_input_struct.addr_712;
                    break;
                case 3:
                    this.calib_data_value_struct.addr_713 = calib_data_input_struct.addr_713;
                    break;
                case 4:
                    this.calib_data_value_struct.addr_714 = calib_data_input_struct.addr_714;
                    break;
                case 5:
                    this.calib_data_value_struct.addr_715 = calib_data_input_struct.addr_715;
                    break;
                case 6:
                    this.calib_data_value_struct.addr_716 = calib_data_input_struct.addr_716;
                    break;
                case 7:
                    this.calib_data_value_struct.addr_717 = calib_data_input_struct.addr_717;
                    break;
                case 8:
                    this.calib_data_value_struct.addr_718 = calib_data_input_struct.addr_718;
                    break;
                case 9:
                    this.calib_data_value_struct.addr_719 = calib_data_input_struct.addr_719;
                    break;
                case 10:
                    this.calib_data_value_struct.addr_720 = calib_data_input_struct.addr_720;
                    break;
                case 11:
                    this.calib_data_value_struct.addr_721 = calib_data_input_struct.addr_721;
                    break;
                case 12:
                    this.calib_data_value_struct.addr_722 = calib_data_input_struct.addr_722;
                    break;
                case 13:
                    this.calib_data_value_struct.addr_723 = calib_data_input_struct.addr_723;
                    break;
                case 14:
                    this.calib_data_value_struct.addr_724 = calib_data_input_struct.addr_724;
                    break;
                case 15:
                    this.calib_data_value_struct.addr_725 = calib_data_input_struct.addr_725;
                    break;
                case 16:
                    this.calib_data_value_struct.addr_726 = calib_data_input_struct.addr_726;
                    break;
                case 17:
                    this.calib_data_value_struct.addr_727 = calib_data_input_struct.addr_727;
                    break;
                case 18:
                    this.calib_data_value_struct.addr_728 = calib_data_input_struct.addr_728;
                    break;
                case 19:
                    this.calib_data_value_struct.addr_729 = calib_data_input_struct.addr_729;
                    break;
                case 20:
                    this.calib_data_value_struct.addr_730 = calib_data_input_struct.addr_730;
                    break;
                case 21:
                    this.calib_data_value_struct.addr_731 = calib_data_input_struct.addr_731;
                    break;
                case 22:
                    this.calib_data_value_struct.addr_732 = calib_data_input_struct.addr_732;
                    break;
                case 23:
                    this.calib_data_value_struct.addr_733 = calib_data_input_struct.addr_733;
                    break;
                case 24:
                    this.calib_data_value_struct.addr_734 = calib_data_input_struct.addr_734;
                    break;
                case 25:
                    this.calib_data_value_struct.addr_735 = calib_data_input_struct.addr_735;
                    break;
                case 26:
                    this.calib_data_value_struct.addr_736 = calib_data_input_struct.addr_736;
                    break;
                case 27:
                    this.calib_data_value_struct.addr_737 = calib_data_input_struct.addr_737;
                    break;
                case 28:
                    this.calib_data_value_struct.addr_738 = calib_data_input_struct.addr_738;
                    break;
                case 29:
                    this.calib_data_value_struct.addr_739 = calib_data_input_struct.addr_739;
                    break;
                case 30:
                    this.calib_data_value_struct.addr_740 = calib_data_input_struct.addr_740;
                    break;
                case 31:
                    this.calib_data_value_struct.addr_741 = calib_data_input_struct.addr_741;
                    break;
                case 32:
                    this.calib_data_value_struct.addr_742 = calib_data_input_struct.addr_742;
                    break;
                case 33:
                    this.calib_data_value_struct.addr_743 = calib_data_input_struct.addr_743;
                    break;
                case 34:
                    this.calib_data_value_struct.addr_744 = calib_data_input_struct.addr_744;
                    break;
                case 35:
                    // The register numbering jumps here: code 35 continues at addr_775, not
                    // addr_745.
                    this.calib_data_value_struct.addr_775 = calib_data_input_struct.addr_775;
                    break;
                case 36:
                    this.calib_data_value_struct.addr_776 = calib_data_input_struct.addr_776;
                    break;
                case 37:
                    this.calib_data_value_struct.addr_777 = calib_data_input_struct.addr_777;
                    break;
                case 38:
                    this.calib_data_value_struct.addr_778 = calib_data_input_struct.addr_778;
                    break;
                case 39:
                    this.calib_data_value_struct.addr_779 = calib_data_input_struct.addr_779;
                    break;
                case 40:
                    this.calib_data_value_struct.addr_780 = calib_data_input_struct.addr_780;
                    break;
                case 41:
                    this.calib_data_value_struct.addr_781 = calib_data_input_struct.addr_781;
                    break;
                case 42:
                    this.calib_data_value_struct.addr_782 = calib_data_input_struct.addr_782;
                    break;
                case 43:
                    this.calib_data_value_struct.addr_783 = calib_data_input_struct.addr_783;
                    break;
                case 44:
                    this.calib_data_value_struct.addr_784 = calib_data_input_struct.addr_784;
                    break;
                case 45:
                    this.calib_data_value_struct.addr_785 = calib_data_input_struct.addr_785;
                    break;
                case 46:
                    this.calib_data_value_struct.addr_786 = calib_data_input_struct.addr_786;
                    break;
                case 47:
                    // Second jump: code 47 maps to addr_788, passing over addr_787.
                    this.calib_data_value_struct.addr_788 = calib_data_input_struct.addr_788;
                    break;
                case 48:
                    this.calib_data_value_struct.addr_789 = calib_data_input_struct.addr_789;
                    break;
                case 49:
                    this.calib_data_value_struct.addr_790 = calib_data_input_struct.addr_790;
                    break;
                case 50:
                    this.calib_data_value_struct.addr_791 = calib_data_input_struct.addr_791;
                    break;
                case 51:
                    this.calib_data_value_struct.addr_792 = calib_data_input_struct.addr_792;
                    break;
                case 52:
                    this.calib_data_value_struct.addr_793 = calib_data_input_struct.addr_793;
                    break;
                case 53:
                    this.calib_data_value_struct.addr_794 = calib_data_input_struct.addr_794;
                    break;
                case 54:
                    this.calib_data_value_struct.addr_795 = calib_data_input_struct.addr_795;
                    break;
                case 55:
                    this.calib_data_value_struct.addr_796 = calib_data_input_struct.addr_796;
                    break;
                case 56:
                    this.calib_data_value_struct.addr_797 = calib_data_input_struct.addr_797;
                    break;
                case 57:
                    this.calib_data_value_struct.addr_798 = calib_data_input_struct.addr_798;
                    break;

                // default
                default:
                    // Codes outside 0–57 end here, leaving calib_data_value_struct unchanged.
                    System.Diagnostics.Debug.WriteLine("### Device ### calib_set_one_data_value() type error");
                    break;
            }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### calib_set_one_data_value() exception!");
            }
        }

        /// <summary>
        /// Returns the calibration register set that calib_set_one_data_ps2k fills.
        /// </summary>
        public CalibDataPs2k calib_get_data_ps2k_struct()
        {
            return this.calib_data_ps2k_struct;
        }

        /// <summary>
        /// Same pattern for the second calibration set, which uses only even register numbers.
        /// Codes 0–17 select addr_710 + 2 × type (up to addr_744), and codes 18–35 select addr_1710
        /// + 2 × (type − 18) (up to addr_1744). For example, type 20 gives addr_1714.
        /// </summary>
        public void calib_set_one_data_ps2k(int type, CalibDataPs2k calib_data_ps2k_input_struct)
        {
            try
            {
            switch (type)
            {

                case 0:
                    this.calib_data_ps2k_struct.addr_710 = calib_data_ps2k_input_struct.addr_710;
                    break;
                case 1:
                    this.calib_data_ps2k_struct.addr_712 = calib_data_ps2k_input_struct.addr_712;
                    break;
                case 2:
                    this.calib_data_ps2k_struct.addr_714 = calib_data_ps2k_input_struct.addr_714;
                    break;
                case 3:
                    this.calib_data_ps2k_struct.addr_716 = calib_data_ps2k_input_struct.addr_716;
                    break;
                case 4:
                    this.calib_data_ps2k_struct.addr_718 = calib_data_ps2k_input_struct.addr_718;
                    break;
                case 5:
                    this.calib_data_ps2k_struct.addr_720 = calib_data_ps2k_input_struct.addr_720;
                    break;
                case 6:
                    this.calib_data_ps2k_struct.addr_722 = calib_data_ps2k_input_struct.addr_722;
                    break;
                case 7:
                    this.calib_data_ps2k_struct.addr_724 = calib_data_ps2k_input_struct.addr_724;
                    break;
                case 8:
                    this.calib_data_ps2k_struct.addr_726 = calib_data_ps2k_input_struct.addr_726;
                    break;
                case 9:
                    this.calib_data_ps2k_struct.addr_728 = calib_data_ps2k_input_struct.addr_728;
                    break;
                case 10:
                    this.calib_data_ps2k_struct.addr_730 = calib_data_ps2k_input_struct.addr_730;
                    break;
                case 11:
                    this.calib_data_ps2k_struct.addr_732 = calib_data_ps2k_input_struct.addr_732;
                    break;
                case 12:
                    this.calib_data_ps2k_struct.addr_734 = calib_data_ps2k_input_struct.addr_734;
                    break;
                case 13:
                    this.calib_data_ps2k_struct.addr_736 = calib_data_ps2k_input_struct.addr_736;
                    break;
                case 14:
                    this.calib_data_ps2k_struct.addr_738 = calib_data_ps2k_input_struct.addr_738;
                    break;
                case 15:
                    this.calib_data_ps2k_struct.addr_740 = calib_data_ps2k_input_struct.addr_740;
                    break;
                case 16:
                    this.calib_data_ps2k_struct.addr_742 = calib_data_ps2k_input_struct.addr_742;
                    break;
                case 17:
                    this.calib_data_ps2k_struct.addr_744 = calib_data_ps2k_input_struct.addr_744;
                    break;
                case 18:
                    // From code 18 the numbering restarts in the 1710 range with the same step of
                    // two.
                    this.calib_data_ps2k_struct.addr_1710 = calib_data_ps2k_input_struct.addr_1710;
                    break;
                case 19:
                    this.calib_data_ps2k_struct.addr_1712 = calib_data_ps2k_input_struct.addr_1712;
                    break;
                case 20:
                    this.calib_data_ps2k_struct.addr_1714 = calib_data_ps2k_input_struct.addr_1714;
                    break;
                case 21:
                    this.calib_data_ps2k_struct.addr_1716 = calib_data_ps2k_input_struct.addr_1716;
                    break;
                case 22:
                    this.calib_data_ps2k_struct.addr_1718 = calib_data_ps2k_input_struct.addr_1718;
                    break;
                case 23:
                    this.calib_data_ps2k_struct.addr_1720 = calib_data_ps2k_input_struct.addr_1720;
                    break;
                case 24:
                    this.calib_data_ps2k_struct.addr_1722 = calib_data_ps2k_input_struct.addr_1722;
                    break;
                case 25:
                    this.calib_data_ps2k_struct.addr_1724 = calib_data_ps2k_input_struct.addr_1724;
                    break;
                case 26:
                    this.calib_data_ps2k_struct.addr_1726 = calib_data_ps2k_input_struct.addr_1726;
                    break;
                case 27:
                    this.calib_data_ps2k_struct.addr_1728 = calib_data_ps2k_input_struct.addr_1728;
                    break;
                case 28:
                    this.calib_data_ps2k_struct.addr_1730 = calib_data_ps2k_input_struct.addr_1730;
                    break;
                case 29:
                    this.calib_data_ps2k_struct.addr_1732 = calib_data_ps2k_input_struct.addr_1732;
                    break;
                case 30:
                    this.calib_data_ps2k_struct.addr_1734 = calib_data_ps2k_input_struct.addr_1734;
                    break;
                case 31:
                    this.calib_data_ps2k_struct.addr_1736 = calib_data_ps2k_input_struct.addr_1736;
                    break;
                case 32:
                    this.calib_data_ps2k_struct.addr_1738 = calib_data_ps2k_input_struct.addr_1738;
                    break;
                case 33:
                    this.calib_data_ps2k_struct.addr_1740 = calib_data_ps2k_input_struct.addr_1740;
                    break;
                case 34:
                    this.calib_data_ps2k_struct.addr_1742 = calib_data_ps2k_input_struct.addr_1742;
                    break;
                case 35:
                    this.calib_data_ps2k_struct.addr_1744 = calib_data_ps2k_input_struct.addr_1744;
                    break;


                // default
                default:
                    // Codes outside 0–35 end here, leaving calib_data_ps2k_struct unchanged.
                    System.Diagnostics.Debug.WriteLine("### Device ### calib_set_one_data_ps2k() type error");
                    break;
            }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### calib_set_one_data_ps2k() exception!");
            }
        }

        // support flags
        public DeviceSupportFlag device_get_support_structure()
        {
            // Returns the held support flags, including fg_min_time and calib_reg_group, which the
            // next method also forwards elsewhere.
            return this.device_support_struct;
        }
        /// <summary>
        /// Copies one device support flag chosen by type, codes 0–36. Most codes are a plain copy.
        /// Codes 14 and 26 also pass the new value to another method right after storing it.
        /// Unknown codes only write a debug line.
        /// </summary>
        public void device_set_one_support_flag(int type, DeviceSupportFlag support_struct)
        {
            try
            {
            switch (type)
            {
                case 0:
                    this.device_support_struct.resistance = support_struct.resistance;
                    break;
                case 1:
                    this.device_support_struct.master_slave = support_struct.master_slave;
                    break;
                case 2:
                    this.device_support_struct.master_slave_advance = support_struct.master_slave_advance;
                    break;
                case 3:
                    this.device_support_struct.resistance_actual = support_struct.resistance_actual;
                    break;
                case 4:
                    this.device_support_struct.limit = support_struct.limit;
                    break;
                case 5:
                    this.device_support_struct.detection = support_struct.detection;
                    break;
                case 6:
                    this.device_support_struct.analog_interface = support_struct.analog_interface;
                    break;
                case 7:
                    this.device_support_struct.fg_full = support_struct.fg_full;
                    break;
                case 8:
                    this.device_support_struct.fg_simple = support_struct.fg_simple;
                    break;
                case 9:
                    this.device_support_struct.fg_pv = support_struct.fg_pv;
                    break;
                case 10:
                    this.device_support_struct.fg_fc = support_struct.fg_fc;
                    break;
                case 11:
                    this.device_support_struct.fg_battery_supply = support_struct.fg_battery_supply;
                    break;
                case 12:
                    this.device_support_struct.fg_battery_load = support_struct.fg_battery_load;
                    break;
                case 13:
                    this.device_support_struct.fg_xy_table = support_struct.fg_xy_table;
                    break;
                case 14:
                    this.device_support_struct.fg_min_time = support_struct.fg_min_time;
                    // The f suffix makes this a floating-point division, so even an integer
                    // fg_min_time of 250 reaches fg_set_minimum_sequence_time as 0.25 rather than
                    // 0.
                    fg_set_minimum_sequence_time(support_struct.fg_min_time / 1000f);   // the class ini gives us
                    break;
                case 15:
                    this.device_support_struct.ethernet = support_struct.ethernet;
                    break;
                case 16:
                    this.device_support_struct.fg_mppt = support_struct.fg_mppt;
                    break;
                case 17:
                    this.device_support_struct.ovp103 = support_struct.ovp103;
                    break;
                case 18:
                    this.device_support_struct.anybus = support_struct.anybus;
                    break;
                case 19:
                    this.device_support_struct.gpib = support_struct.gpib;
                    break;
                case 20:
                    this.device_support_struct.psb_negative = support_struct.psb_negative;
                    break;
                case 21:
                    this.device_support_struct.fg_ke_xy_ver = support_struct.fg_ke_xy_ver;
                    break;
                case 22:
                    this.device_support_struct.update_type_hmi = support_struct.update_type_hmi;
                    break;
                case 23:
                    this.device_support_struct.update_type_ke = support_struct.update_type_ke;
                    break;
                case 24:
                    this.device_support_struct.update_type_dr = support_struct.update_type_dr;
                    break;
                case 25:
                    this.device_support_struct.device_10k = support_struct.device_10k;
                    break;
                case 26:
                    this.device_support_struct.calib_reg_group = support_struct.calib_reg_group;
                    // The group number is stored first and then passed to
                    // enable_calibration_register_by_group_number. If that call throws, the catch
                    // below runs with the flag already changed.
                    this.enable_calibration_register_by_group_number(this.device_support_struct.calib_reg_group);
                    break;
                case 27:
                    this.device_support_struct.calib_source_sink = support_struct.calib_source_sink;
                    break;
                case 28:
                    this.device_support_struct.calib_update_restore = support_struct.calib_update_restore;
                    break;
                case 29:
                    this.device_support_struct.update_usb_stick = support_struct.update_usb_stick;
                    break;
                case 30:
                    this.device_support_struct.source_sink_bidir_either = support_struct.source_sink_bidir_either;
                    break;
                case 31:
                    this.device_support_struct.dc_slope_check_disable_ver = support_struct.dc_slope_check_disable_ver;
                    break;
                case 32:
                    this.device_support_struct.semi_f47 = support_struct.semi_f47;
                    break;
                case 33:
                    this.device_support_struct.controller_speed = support_struct.controller_speed;
                    break;
                case 34:
                    this.device_support_struct.operation_counter = support_struct.operation_counter;
                    break;
                case 35:
                    this.device_support_struct.operation_counter_sink = support_struct.operation_counter_sink;
                    break;
                case 36:
                    // The day-index methods above check only fg_en50530_struct.simulation_mode,
                    // never this flag.
                    this.device_support_struct.en50530 = support_struct.en50530;
                    break;


                // default
                default:
                    System.Diagnostics.Debug.WriteLine("### Device ### device_set_one_support_flag() type error");
                    break;
            }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### device_set_one_support_flag() exception!");
            }
        }

        // seq log
        public void seqlog_set_one_parameter(int type, SeqLogParameter seqlog_struct)
        {
            // Copies one sequence or log setting chosen by type. The handled codes are 0–5, 7, 8,
            // 10, 11, 14–20 and 22–26. The values 6, 9, 12, 13 and 21, and anything outside 0–26,
            // only write a debug line. Cases 24 and 25 sit after 26 in the switch, which does not
            // affect matching.
            try
            {
            switch (type)
            {
                case 0:
                    this.device_seqlog_struct.seq_file_name = seqlog_struct.seq_file_name;
                    break;
                case 1:
                    this.device_seqlog_struct.seq_repeat = seqlog_struct.seq_repeat;
                    break;
                case 2:
                    this.device_seqlog_struct.seq_endless_loop = seqlog_struct.seq_endless_loop;
                    break;
                case 3:
                    this.device_seqlog_struct.seq_file_with_R = seqlog_struct.seq_file_with_R;
                    break;
                case 4:
                    this.device_seqlog_struct.seq_file_check_result = seqlog_struct.seq_file_check_result;
                    break;
                case 5:
                    this.device_seqlog_struct.seq_stop_on_error = seqlog_struct.seq_stop_on_error;
                    break;
                case 7:
                    this.device_seqlog_struct.seq_cmd_error = seqlog_struct.seq_cmd_error;
                    break;
                case 8:
                    this.device_seqlog_struct.seq_repeat_number = seqlog_struct.seq_repeat_number;
                    break;
                case 10:
                    // The current command index and the total command count are copied like any
                    // other setting; no relation between them is checked here.
                    this.device_seqlog_struct.seq_current_cmd_index = seqlog_struct.seq_current_cmd_index;
                    break;
                case 11:
                    this.device_seqlog_struct.seq_file_total_cmd_count = seqlog_struct.seq_file_total_cmd_count;
                    break;
                case 14:
                    this.device_seqlog_struct.log_file_name = seqlog_struct.log_file_name;
                    break;
                case 15:
                    this.device_seqlog_struct.log_folder_name = seqlog_struct.log_folder_name;
                    break;
                case 16:
                    this.device_seqlog_struct.log_file_overwrite = seqlog_struct.log_file_overwrite;
                    break;
                case 17:
                    this.device_seqlog_struct.log_start_with_seq = seqlog_struct.log_start_with_seq;
                    break;
                case 18:
                    this.device_seqlog_struct.log_stop_with_seq = seqlog_struct.log_stop_with_seq;
                    break;
                case 19:
                    this.device_seqlog_struct.log_stop_on_error = seqlog_struct.log_stop_on_error;
                    break;
                case 20:
                    this.device_seqlog_struct.log_one_file_for_all = seqlog_struct.log_one_file_for_all;
                    break;
                case 22:
                    this.device_seqlog_struct.log_interval = seqlog_struct.log_interval;
                    break;
                case 23:
                    this.device_seqlog_struct.log_time_stamp_format = seqlog_struct.log_time_stamp_format;
                    break;
                case 26:
                    this.device_seqlog_struct.ini_file_name = seqlog_struct.ini_file_name;
                    break;


                case 24:
                    this.device_seqlog_struct.log_start_with_fg = seqlog_struct.log_start_with_fg;
                    break;
                case 25:
                    this.device_seqlog_struct.log_stop_with_fg = seqlog_struct.log_stop_with_fg;
                    break;
                // default
                default:
                    // Codes without a case end here, leaving device_seqlog_struct unchanged.
                    System.Diagnostics.Debug.WriteLine("### Device ### seqlog_set_one_parameter() type error");
                    break;
            }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### seqlog_set_one_parameter() exception!");
            }
        }

        public SeqLogParameter device_get_seqlog_structure()
        {
            // Returns the sequence/log settings as seqlog_set_one_parameter last left them.
            return this.device_seqlog_struct;
        }



        // functions for fg status
        public void device_reset_fg_status()
        {
            // Clears progress, elapsed and estimated times and the running flag in two places, the
            // en50530_sas_* fields and fg_sas_test_status_struct, so both report an idle test. It
            // does not stop fg_running_status_timer.
            this.en50530_sas_status_progress = 0;
            this.en50530_sas_estimated_seconds_for_current_test = 0;
            this.en50530_sas_elapsed_seconds_for_current_test = 0;
            this.en50530_sas_status_running = false;

            this.fg_sas_test_status_struct.progress = 0;
            this.fg_sas_test_status_struct.elapsed_seconds_for_all_tests = 0;
            this.fg_sas_test_status_struct.estimated_seconds_for_all_tests = 0;
            this.fg_sas_test_status_struct.running = false;
        }




        /// <summary>
        /// Creates a System.Timers.Timer that calls fg_refresh_running_status_event every
        /// fg_running_status_interval milliseconds. With the default AutoReset it keeps firing
        /// until stop_fg_running_status_timer disables it. Without a SynchronizingObject, the
        /// handler runs on a thread-pool thread, not the UI thread. Returns false only if setup
        /// throws.
        /// </summary>
        private bool start_fg_running_status_timer()
        {
            try
            {
                // Each call puts a new timer in the field, and stop_fg_running_status_timer only
                // reaches the timer currently held there. Every start should therefore be matched
                // by a stop before the next start.
                this.fg_running_status_timer = new System.Timers.Timer();
                // The interval must be positive. A zero or negative value throws here, and the
                // method returns false before the handler is attached.
                this.fg_running_status_timer.Interval = (double)(this.fg_running_status_interval);
                this.fg_running_status_timer.Elapsed += new System.Timers.ElapsedEventHandler(fg_refresh_running_status_event);
                // Enabling comes last, so the handler is attached before the first Elapsed event
                // can be raised.
                this.fg_running_status_timer.Enabled = true;

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### start_fg_running_status_timer() exception!");
                return false;
            }
        }

        /// <summary>
        /// Disables the timer so it raises no further Elapsed events. The timer object stays in the
        /// field and is not disposed.
        /// </summary>
        private void stop_fg_running_status_timer()
        {
            try
            {
                // If the field holds no timer, this access throws and only the debug line below is
                // written.
                this.fg_running_status_timer.Enabled = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### stop_fg_running_status_timer() exception!");
            }
        }

    }
}
