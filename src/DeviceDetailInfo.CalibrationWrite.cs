/*
 * Pushes the calibration values held in calib_data_value_struct to the device over Modbus, and
 * answers firmware-version feature questions. write_calibration_data_to_device hands two class IDs
 * to a separate routine. For all others it walks a fixed series of register groups, writing each
 * group only when calib_support_struct marks it supported, and brackets two of them with coil
 * writes. The version checks turn _FWVersion_KE and a required version from device_support_struct
 * into integers by stripping dots and "V", then compare them. send_text_string_command builds a
 * raw write-multiple-registers frame carrying a padded text string and sends it through
 * sendMOBUSCommand.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Writes every supported calibration group in a fixed order and returns true when no
        /// exception escapes. The results of the individual write_one_calib_data_* calls and coil
        /// writes are not checked, so a rejected register still yields true. Only an exception
        /// yields false, and any groups written before it stay written on the device.
        /// </summary>
        public bool write_calibration_data_to_device()
        {
            try
            {
                // Devices with _ClassID 24 or 16 hand the whole job to
                // write_calibration_data_to_device_ps2000, and none of the register groups below
                // are written for them.
                if (24 == _ClassID || 16 == _ClassID)
                {
                    bool rev = write_calibration_data_to_device_ps2000();
                    return rev;
                }
                
                // Each group is gated by the support flag of its first register and then writes
                // five consecutive registers; for example, flag addr_710 writes 710 through 714.
                // The address is cast to ushort, the struct field with the same number is the
                // value, and the uint16 or int16 helper is chosen per register.
                if (calib_support_struct.addr_710)
                {
                    write_one_calib_data_uint16((ushort)(710), calib_data_value_struct.addr_710);
                    write_one_calib_data_int16((ushort)(711), calib_data_value_struct.addr_711);
                    write_one_calib_data_int16((ushort)(712), calib_data_value_struct.addr_712);
                    write_one_calib_data_uint16((ushort)(713), calib_data_value_struct.addr_713);
                    write_one_calib_data_uint16((ushort)(714), calib_data_value_struct.addr_714);
                }

                if (calib_support_struct.addr_715)
                {
                    write_one_calib_data_uint16((ushort)(715), calib_data_value_struct.addr_715);
                    write_one_calib_data_int16((ushort)(716), calib_data_value_struct.addr_716);
                    write_one_calib_data_int16((ushort)(717), calib_data_value_struct.addr_717);
                    write_one_calib_data_uint16((ushort)(718), calib_data_value_struct.addr_718);
                    write_one_calib_data_uint16((ushort)(719), calib_data_value_struct.addr_719);
                }

                if (calib_support_struct.addr_720)
                {
                    write_one_calib_data_uint16((ushort)(720), calib_data_value_struct.addr_720);
                    write_one_calib_data_int16((ushort)(721), calib_data_value_struct.addr_721);
                    write_one_calib_data_int16((ushort)(722), calib_data_value_struct.addr_722);
                    write_one_calib_data_uint16((ushort)(723), calib_data_value_struct.addr_723);
                    write_one_calib_data_uint16((ushort)(724), calib_data_value_struct.addr_724);
                }

                if (calib_support_struct.addr_725)
                {
                    write_one_calib_data_uint16((ushort)(725), calib_data_value_struct.addr_725);
                    write_one_calib_data_int16((ushort)(726), calib_data_value_struct.addr_726);
                    write_one_calib_data_int16((ushort)(727), calib_data_value_struct.addr_727);
                    write_one_calib_data_uint16((ushort)(728), calib_data_value_struct.addr_728);
                    write_one_calib_data_uint16((ushort)(729), calib_data_value_struct.addr_729);
                }

                if (calib_support_struct.addr_730)
                {
                    write_one_calib_data_uint16((ushort)(730), calib_data_value_struct.addr_730);
                    write_one_calib_data_int16((ushort)(731), calib_data_value_struct.addr_731);
                    write_one_calib_data_int16((ushort)(732), calib_data_value_struct.addr_732);
                    write_one_calib_data_uint16((ushort)(733), calib_data_value_struct.addr_733);
                    write_one_calib_data_uint16((ushort)(734), calib_data_value_struct.addr_734);
                }

                if (calib_support_struct.addr_735)
                {
                    write_one_calib_data_uint16((ushort)(735), calib_data_value_struct.addr_735);
                    write_one_calib_data_int16((ushort)(736), calib_data_value_struct.addr_736);
                    write_one_calib_data_int16((ushort)(737), calib_data_value_struct.addr_737);
                    write_one_calib_data_uint16((ushort)(738), calib_data_value_struct.addr_738);
                    write_one_calib_data_uint16((ushort)(739), calib_data_value_struct.addr_739);
                }

                if (calib_support_struct.addr_740)
                {
                    write_one_calib_data_uint16((ushort)(740), calib_data_value_struct.addr_740);
                    write_one_calib_data_int16((ushort)(741), calib_data_value_struct.addr_741);
                    write_one_calib_data_int16((ushort)(742), calib_data_value_struct.addr_742);
                    write_one_calib_data_uint16((ushort)(743), calib_data_value_struct.addr_743);
                    write_one_calib_data_uint16((ushort)(744), calib_data_value_struct.addr_744);
                }

                // Unlike the earlier groups, this one and the 788 and 793 groups write their first
                // three registers through the signed int16 helper.
                if (calib_support_struct.addr_776)
                {
                    write_one_calib_data_int16((ushort)(776), calib_data_value_struct.addr_776);
                    write_one_calib_data_int16((ushort)(777), calib_data_value_struct.addr_777);
                    write_one_calib_data_int16((ushort)(778), calib_data_value_struct.addr_778);
                    write_one_calib_data_uint16((ushort)(779), calib_data_value_struct.addr_779);
                    write_one_calib_data_uint16((ushort)(780), calib_data_value_struct.addr_780);
                }

                // Coil 787 is switched on with the Modbus ON value 0xFF00 before registers 781 to
                // 785 are written and switched off with 0 afterwards, each followed by a 20 ms
                // pause. The coil results in bool_rev are not inspected.
                if (calib_support_struct.addr_781)
                {
                    bool bool_rev = GlobalVar.write_single_coil(_index, 0xFF00, 787);
                    Thread.Sleep(20);
                    write_one_calib_data_uint16((ushort)(781), calib_data_value_struct.addr_781);
                    write_one_calib_data_int16((ushort)(782), calib_data_value_struct.addr_782);
                    write_one_calib_data_int16((ushort)(783), calib_data_value_struct.addr_783);
                    write_one_calib_data_uint16((ushort)(784), calib_data_value_struct.addr_784);
                    write_one_calib_data_uint16((ushort)(785), calib_data_value_struct.addr_785);
                    bool_rev = GlobalVar.write_single_coil(_index, 0, 787);
                    Thread.Sleep(20);
                }
                
                if (calib_support_struct.addr_788)
                {
                    write_one_calib_data_int16((ushort)(788), calib_data_value_struct.addr_788);
                    write_one_calib_data_int16((ushort)(789), calib_data_value_struct.addr_789);
                    write_one_calib_data_int16((ushort)(790), calib_data_value_struct.addr_790);
                    write_one_calib_data_uint16((ushort)(791), calib_data_value_struct.addr_791);
                    write_one_calib_data_uint16((ushort)(792), calib_data_value_struct.addr_792);
                }

                if (calib_support_struct.addr_793)
                {
                    write_one_calib_data_int16((ushort)(793), calib_data_value_struct.addr_793);
                    write_one_calib_data_int16((ushort)(794), calib_data_value_struct.addr_794);
                    write_one_calib_data_int16((ushort)(795), calib_data_value_struct.addr_795);
                    write_one_calib_data_uint16((ushort)(796), calib_data_value_struct.addr_796);
                    write_one_calib_data_uint16((ushort)(797), calib_data_value_struct.addr_797);
                }
                
                // Register 775 is written on its own. When addr_774 is also supported, the write
                // is wrapped in the zero-current calibration enable and disable on coil 774; a
                // failed coil write is only logged, and the value write still happens.
                if (calib_support_struct.addr_775)
                {
                    //Have 774
                    if (calib_support_struct.addr_774)
                    {
                        ushort val = 0xFF00;
                        bool b = GlobalVar.write_single_coil(_index, val, 774);
                        if (!b)
                            Debug.WriteLine("### Device ### Enable zero-current calibration cmd error!");
                        Thread.Sleep(20);
                    }

                    write_one_calib_data_uint16((ushort)(775), calib_data_value_struct.addr_775);
                   
                    //Have 774
                    if (calib_support_struct.addr_774)
                    {
                        ushort val = 0;
                        bool b = GlobalVar.write_single_coil(_index, val, 774);
                        if (!b)
                            Debug.WriteLine("### Device ### Disable zero-current calibration cmd error!");
                        Thread.Sleep(20);
                    }
                }

                //0 current os
                if (calib_support_struct.addr_786)
                {
                    // 786 and 798 are single signed registers written last, after every group and
                    // coil toggle above.
                    write_one_calib_data_int16((ushort)786, calib_data_value_struct.addr_786);
                }
                
                //preset resistance os
                if (calib_support_struct.addr_798)
                {
                    write_one_calib_data_int16((ushort)798, calib_data_value_struct.addr_798);
                }
                
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### write_calibration_data_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Demo mode always reports support. Otherwise the device must advertise fg_xy_table and
        /// its KE firmware must be at least the version in fg_ke_xy_ver.
        /// </summary>
        public bool getIsXyTableFunctionGenSupport()
        {
            if (GlobalVar.boolDemoMode)
                return true;

            if (!device_support_struct.fg_xy_table)
                return false;

            return device_check_ke_xy_version();
        }
        
        /// <summary>
        /// Removes dots and "V" from the device string but only dots from the required string, so
        /// the required version must hold digits and dots only; any other character, or a null
        /// string, makes the parse throw and the method return false. Values compare as plain
        /// integers: "V1.2.3" becomes 123 and "1.2.0" becomes 120, giving true. Both strings need
        /// matching digit groups and widths for this to follow version order.
        /// </summary>
        private bool device_check_ke_xy_version()
        {
            try
            {
                string device_ke_ver = _FWVersion_KE;
                string xy_table_ke_ver = device_support_struct.fg_ke_xy_ver;
                bool flag = false;

                device_ke_ver = device_ke_ver.Replace(".", "");
                device_ke_ver = device_ke_ver.Replace("V", "");
                xy_table_ke_ver = xy_table_ke_ver.Replace(".", "");

                int device_number = (int.Parse(device_ke_ver));
                int xytable_number = (int.Parse(xy_table_ke_ver));

                if (device_number >= xytable_number)
                    flag = true;
                else
                    flag = false;

                return flag;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_check_ke_xy_version() exception!");
                return false;
            }
        }

        /// <summary>
        /// Demo mode always returns true. Otherwise the answer comes only from comparing the KE
        /// firmware version with dc_slope_check_disable_ver, with no support flag checked first.
        /// </summary>
        public bool get_dc_slope_check_disable()
        {
            if (GlobalVar.boolDemoMode)
                return true;

            return device_check_dc_slope_check_disable_version();
        }

        /// <summary>
        /// Same integer comparison as device_check_ke_xy_version, but "V" is stripped from both
        /// strings; "V1.2.3" against "V1.2.0" is 123 &gt;= 120, so true. A null or non-numeric
        /// string throws and is reported as false.
        /// </summary>
        private bool device_check_dc_slope_check_disable_version()
        {
            try
            {
                string device_ke_ver = _FWVersion_KE;
                string fg_delta_6730_6uf_check_disable_ver = device_support_struct.dc_slope_check_disable_ver;
                bool flag = false;

                device_ke_ver = device_ke_ver.Replace(".", "");
                device_ke_ver = device_ke_ver.Replace("V", "");
                fg_delta_6730_6uf_check_disable_ver = fg_delta_6730_6uf_check_disable_ver.Replace(".", "");
                fg_delta_6730_6uf_check_disable_ver = fg_delta_6730_6uf_check_disable_ver.Replace("V", "");

                int device_number = (int.Parse(device_ke_ver));
                int disable_number = (int.Parse(fg_delta_6730_6uf_check_disable_ver));

                if (device_number >= disable_number)
                    flag = true;
                else
                    flag = false;

                return flag;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_check_dc_slope_check_disable_version() exception!");
                return false;
            }
        }

        /// <summary>
        /// Builds a Modbus function 0x10 (write multiple registers) frame: address byte 0, start
        /// register reg_cmd_num, register count reg_num (both big-endian), a byte count of reg_num
        /// * 2, then the text bytes. The text is cut or zero-padded to exactly reg_num * 2 bytes;
        /// reg_num 2 with "AB" sends 'A', 'B', 0, 0, making 11 bytes before the CRC. The reply
        /// returned by sendMOBUSCommand is discarded.
        /// </summary>
        public void send_text_string_command(UInt16 reg_cmd_num, string str_text, int reg_num)
        {
            byte[] buff_0x10 = new byte[512];
            byte[] str_byte = null;
            byte[] tx_data = null;
            int index = 0;
            
            buff_0x10[index++] = 0x0;
            buff_0x10[index++] = 0x10;
            buff_0x10[index++] = (byte)(reg_cmd_num >> 8);
            buff_0x10[index++] = (byte)(reg_cmd_num & 0xFF);
            buff_0x10[index++] = (byte)(reg_num >> 8);
            buff_0x10[index++] = (byte)(reg_num & 0xFF);
            buff_0x10[index++] = (byte)(reg_num * 2);

            // Characters outside ASCII may take more than one byte in Encoding.Default, and each
            // byte counts toward the reg_num * 2 limit.
            str_byte = System.Text.Encoding.Default.GetBytes(str_text);

            for (int i = 0; i < reg_num * 2; i++)
            {
                if (i < str_byte.Length)
                    buff_0x10[index++] = str_byte[i];
                else
                    buff_0x10[index++] = 0x0;
            }

            // modbus_crc16 writes the two CRC bytes right after the first index bytes and returns
            // the new length, which sizes tx_data; in the example above, 11 becomes 13.
            index = GlobalVar.modbus_crc16(buff_0x10, index);

            tx_data = new byte[index];
            Array.Copy(buff_0x10, 0, tx_data, 0, index);
            sendMOBUSCommand(tx_data);
        }
    }
}
