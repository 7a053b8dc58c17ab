/*
 * Static helpers on the shared GlobalVar class that talk to a connected device through mDeviceInfo
 * by device index. After a firmware update, the version refresh closes and reopens the device,
 * reads three version replies and the CAN version, stores them in mDeviceInfo, closes the device
 * again and clears update_fw_version_refresh. The command and status helpers choose a coil address
 * or status command from the device's class ID and output selection, and report success at once in
 * demo mode. Two converters rewrite a read-coil reply between a one-byte and a two-byte data
 * layout, and two builders format localized per-row sequence error lines.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Easy_Power;

namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Refresh the FW version - after update FW.
        /// </summary>
        /// <param name="device_index"></param>
        public static void refresh_fw_version_after_update(int device_index)
        {
            // Each short version string holds the leading part of its reply, while each _all
            // string holds the full 20-byte field with NUL padding removed.
            string tmp_fw_ver_ke = "";
            string tmp_fw_ver_hmi = "";
            string tmp_fw_ver_lt= "";
            string tmp_fw_ver_ke_all = "";
            string tmp_fw_ver_hmi_all = "";
            string tmp_fw_ver_lt_all = "";
            byte[] cmd_address_ASCII = null;
            byte[] rcv_protocol = null;
            
            try
            {
                
                // reopend the device to make sure the communication ok.
                sleep_with_doevent(200, 50);
                // Closing and then reopening, with UI-pumping pauses on each side, resets the link
                // after the update before any read is sent.
                mDeviceInfo.closeDevice(device_index);                              
                sleep_with_doevent(200, 50);
                bool boolErrorOpenDevice = mDeviceInfo.openDevice(device_index);
                // If openDevice returns false, the refresh stops without changing any stored
                // version and leaves update_fw_version_refresh set.
                if (boolErrorOpenDevice == false)
                {
                    System.Diagnostics.Debug.WriteLine("### Global ### FW version refresh: Open device error! Ignore read FW version.");
                    mDeviceInfo.closeDevice(device_index);
                    return;
                }

                // The KE version is read only when the class ID is not 41; for class 41 the stored
                // KE values keep their previous contents.
                if (41 != (int)(mDeviceInfo.getClassID(device_index)))
                {
                    cmd_address_ASCII = ArabicNumStrToHexValue(GET_FW_VER_KE);
                    rcv_protocol = mDeviceInfo.sendMOBUSCommand(device_index, cmd_address_ASCII);
                    // The version text starts at byte 3, and 0x56 is ASCII 'V', so a reply whose
                    // text does not start with 'V' counts as a failed read and is stored as
                    // "V0.00". A null reply, or one shorter than 23 bytes, throws here or below
                    // and lands in the catch, which skips every later step.
                    if (rcv_protocol[3] != 0x56)
                    {
                        tmp_fw_ver_ke = "V0.00";
                        tmp_fw_ver_ke_all = "V0.00";
                        System.Diagnostics.Debug.WriteLine("### Global ### KE ver read error!");
                    }
                    else
                    {
                        // The KE and HMI short versions are always exactly 5 characters from index
                        // 3, e.g. "V1.23". The full field is 20 bytes, covering indexes 3 to 22.
                        tmp_fw_ver_ke = System.Text.Encoding.UTF8.GetString(rcv_protocol, 3, 5);
                        tmp_fw_ver_ke_all = System.Text.Encoding.UTF8.GetString(rcv_protocol, 3, 20);
                        tmp_fw_ver_ke_all = tmp_fw_ver_ke_all.Replace("\0", "");
                    }
                    mDeviceInfo.setFWVersion_KE(device_index, tmp_fw_ver_ke);
                    mDeviceInfo.setFWVersion_KE_All(device_index, tmp_fw_ver_ke_all);
                }
                
                // The HMI and LT versions are read for every class ID, using the same 'V' check as
                // the KE read.
                cmd_address_ASCII = ArabicNumStrToHexValue(GET_FW_VER_HMI);
                rcv_protocol = mDeviceInfo.sendMOBUSCommand(device_index, cmd_address_ASCII);
                if (rcv_protocol[3] != 0x56)
                {
                    tmp_fw_ver_hmi = "V0.00";
                    tmp_fw_ver_hmi_all = "V0.00";
                    System.Diagnostics.Debug.WriteLine("### Global ### HMI ver read error!");
                }
                else
                {
                    tmp_fw_ver_hmi = System.Text.Encoding.UTF8.GetString(rcv_protocol, 3, 5);
                    tmp_fw_ver_hmi_all = System.Text.Encoding.UTF8.GetString(rcv_protocol, 3, 20);
                    tmp_fw_ver_hmi_all = tmp_fw_ver_hmi_all.Replace("\0", "");
                }
                mDeviceInfo.setFWVersion_HMI(device_index, tmp_fw_ver_hmi);
                mDeviceInfo.setFWVersion_HMI_All(device_index, tmp_fw_ver_hmi_all);

                cmd_address_ASCII = ArabicNumStrToHexValue(GET_FW_VER_LT);
                rcv_protocol = mDeviceInfo.sendMOBUSCommand(device_index, cmd_address_ASCII);
                if (rcv_protocol[3] != 0x56)
                {
                    tmp_fw_ver_lt = "V0.00";
                    tmp_fw_ver_lt_all = "V0.00";
                    System.Diagnostics.Debug.WriteLine("### Global ### LT ver read error!");
                }
                else
                {
                    // Unlike KE and HMI, the LT short version has a variable length. The loop
                    // counts bytes from index 3 up to the first zero and checks at most indexes 3
                    // to 20, so cnt ranges from 0 to 18. For reply text "V1.2.5" followed by 0,
                    // the loop stops at index 9 with cnt = 6, and the short version is "V1.2.5".
                    int k = 3;
                    int cnt = 0;
                    while (k <= 20)
                    {                        
                        if (rcv_protocol[k] == 0)
                        {
                            break;
                        }
                        else
                        {
                            cnt++;
                        }
                        k++;
                    }

                    tmp_fw_ver_lt = System.Text.Encoding.UTF8.GetString(rcv_protocol, 3, cnt);
                    tmp_fw_ver_lt_all = System.Text.Encoding.UTF8.GetString(rcv_protocol, 3, 20);
                    tmp_fw_ver_lt_all = tmp_fw_ver_lt_all.Replace("\0", "");
                }
                mDeviceInfo.setFWVersion_LT(device_index, tmp_fw_ver_lt);
                mDeviceInfo.setFWVersion_LT_All(device_index, tmp_fw_ver_lt_all);

                // The CAN firmware version is read while the device is still open, before the
                // final close.
                mDeviceInfo.device_read_can_fw_ver(device_index);

                mDeviceInfo.closeDevice(device_index); //make sure the device is closed (need reopen next time)
                // The flag is cleared only when every step has succeeded; an open failure or any
                // exception leaves it set.
                update_fw_version_refresh = false;

            }
            catch 
            {
                System.Diagnostics.Debug.WriteLine("### Global ### refresh_fw_version_after_update() exception!");
            }
        }

        /// <summary>
        /// Convert the read coils to old protocol.
        /// </summary>
        /// <param name="new_protocol"></param>
        /// <param name="old_protocol"></param>
        public static void read_coil_convert_to_old_protocol(byte[] new_protocol, byte[] old_protocol)
        {
            try
            {
                // The address and function code are copied unchanged, and the one-byte coil value
                // becomes a two-byte field. For example, new 00 07 01 01 becomes old 00 07 02 FF
                // 00. If either array is too short, the index error is only logged.
                old_protocol[0] = new_protocol[0];
                old_protocol[1] = new_protocol[1];
                old_protocol[2] = 2; // 00 07 03 02 01 FF  -->  00 __ 02 __ __ __ __ __
                old_protocol[3] = 0;
                old_protocol[4] = 0;
                // Only the exact value 0x01 maps to 0xFF. Any other byte, including one with other
                // bits set, leaves the old data as 00 00.
                if (0x01 == new_protocol[3])
                    old_protocol[3] = 0xFF; // 255.
                // The 5 passed to modbus_crc16 is the frame length the checksum covers: address,
                // function, byte count and two data bytes.
                int p_crc = 5;
                p_crc = GlobalVar.modbus_crc16(old_protocol, p_crc);

                
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### read_coil_convert_to_old_protocol() exception!");
            }
        }


        /// <summary>
        /// Convert the read coils to new protocol.
        /// </summary>
        /// <param name="old_protocol"></param>
        /// <param name="new_protocol"></param>
        public static void read_coil_convert_to_new_protocol(byte[] old_protocol, byte[] new_protocol)
        {
            try
            {
                // only convert the first coil.
                new_protocol[0] = old_protocol[0];
                new_protocol[1] = old_protocol[1];
                // Only the first data byte of the old reply is used, and its second byte is
                // dropped. For example, old 00 07 02 FF 00 becomes new 00 07 01 01.
                new_protocol[2] = 1; // 00 07 03 02 01 FF  -->  00 __ 01 __ __ 
                new_protocol[3] = 0;
                // Only exactly 0xFF counts as on; any other value, including 0x01, yields 00.
                if (0xFF == old_protocol[3]) // 255 --> 00 01.
                    new_protocol[3] = 0x01;
                // The checksum here covers four bytes, one fewer than in the old layout, because
                // the data field has shrunk to one byte.
                int p_crc = 4;
                p_crc = GlobalVar.modbus_crc16(new_protocol, p_crc);
                

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### read_coil_convert_to_new_protocol() exception!");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="device_index"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool send_remote_command(int device_index, ushort data)
        {
            bool ok_remote = true;
            // The default coil is 402, but for class 24 with output selection false the write goes
            // to 452 instead. The data value is passed through unchanged as the coil value.
            ushort get_REMOTE_ON = 402; // 0192H
            // In demo mode the method reports success without sending anything or reading the
            // device state.
            if (boolDemoMode) return true; // in demo mode.
            try
            {
                bool output_selected = mDeviceInfo.getOutputSelect(device_index);
                int class_id = mDeviceInfo.getClassID(device_index);
                if ((24 == (int)class_id) && (false == output_selected))
                    get_REMOTE_ON = 452; // 0x01C4
                ok_remote = write_single_coil(device_index, data, get_REMOTE_ON);
                return ok_remote;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### send_remote_command() exception!");
                // Any exception, whether from the class and output lookups or from the coil write,
                // is reported as failure rather than passed on to the caller.
                return false;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="device_index"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool send_output_command(int device_index, ushort data)
        {
            bool ok_output = true;
            // Address selection works as in send_remote_command: 405 normally, or 455 for class 24
            // with output selection false.
            ushort get_OUTPUT_ON = 405;
            if (boolDemoMode) return true; // in demo mode.
            try
            {
                bool output_selected = mDeviceInfo.getOutputSelect(device_index);
                int class_id = mDeviceInfo.getClassID(device_index);
                if ((24 == (int)class_id) && (false == output_selected))
                    get_OUTPUT_ON = 455; // 0x01C7
                ok_output = write_single_coil(device_index, data, get_OUTPUT_ON);
                // A false reply is logged here before it is returned, whereas the remote and alarm
                // variants return it without logging.
                if (false == ok_output) System.Diagnostics.Debug.WriteLine("### Global ### send_output_command() reply error!");
                return ok_output;            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### send_output_command() exception!");
                return false;
            }
        }

        public static bool send_ack_alarm_command(int device_index, ushort data)
        {
            bool ok_ack = true;
            // The acknowledge-alarm coil is 411 normally, or 461 for class 24 with output
            // selection false; everything else matches send_remote_command, including the
            // demo-mode shortcut.
            ushort set_ACK_ALARM = 411;
            if (boolDemoMode) return true; // in demo mode.
            try
            {
                bool output_selected = mDeviceInfo.getOutputSelect(device_index);
                int class_id = mDeviceInfo.getClassID(device_index);
                if ((24 == (int)class_id) && (false == output_selected))
                    set_ACK_ALARM = 461;
                ok_ack = write_single_coil(device_index, data, set_ACK_ALARM);
                return ok_ack;            
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### send_ack_alarm_command() exception!");
                return false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static ushort convert_modbus_address_for_2000(int type)
        {
            // The method maps a Param_Type value to a register address. The current-limit address
            // also serves as the result for any unlisted type, which is only logged, so callers
            // cannot tell an unknown type from Limit_Current.
            ushort addr_content = 0x01FE; // default: limit current, 510
            try
            {
                switch (type)
                {
                    case (int)Param_Type.Limit_Current: addr_content = 0x01FE; // 510
                        break;
                    case (int)Param_Type.Limit_Power: addr_content = 0x01FF; // 511
                        break;
                    case (int)Param_Type.Limit_Voltage: addr_content = 0x0200; // 512
                        break;
                    case (int)Param_Type.SAS_Max_Power: addr_content = 0x0258; // 600
                        break;
                    case (int)Param_Type.OCP: addr_content = 0x025B; // 603
                        break;
                    case (int)Param_Type.OPP: addr_content = 0x025E; // 606
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Global ### convert_modbus_address_for_2000() Error!");                    
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### convert_modbus_address_for_2000() exception!");
            }

            return addr_content;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="device_index"></param>
        /// <returns></returns>
        public static bool check_update_state(int device_index)
        {
            if (boolDemoMode) return true; // in demo mode.
            // A short pause comes before the status poll, so back-to-back calls during an update
            // are spaced at least 20 ms apart.
            System.Threading.Thread.Sleep(20);
            int class_id = mDeviceInfo.getClassID(device_index);
            string get_STATUS = GlobalVar.GET_STATUS;
            // Class 24 reads its status through GET_STATUS_OUTPUT_2 only while an LT update is
            // running; every other case uses GET_STATUS.
            if ((24 == (int)class_id) && (GlobalVar.Update_Type.Update_LT == fw_update_type))
                get_STATUS = GlobalVar.GET_STATUS_OUTPUT_2;
            byte[] rcv_protocol = mDeviceInfo.sendMOBUSCommand(device_index, get_STATUS);
            // A null reply gets one retry after 50 ms. A second null sets up_progress to "Error",
            // records Read_Status_Error and returns false.
            if (rcv_protocol == null)
            {
                System.Threading.Thread.Sleep(50); // add on 2016/11/25.
                rcv_protocol = mDeviceInfo.sendMOBUSCommand(device_index, get_STATUS); // add on 2016/07/14.
                if (rcv_protocol == null)
                {
                    System.Diagnostics.Debug.WriteLine("### Global ### Read status 505 error!");
                    up_progress = "Error";
                    update_error_code = (int)(Update_State_Error.Read_Status_Error);
                    return false;
                }
            }

            try
            {
                // Reversing the four register bytes at indexes 3 to 6 puts reply byte 6 first. As
                // a result, byteTmp is the low five bits of rcv_protocol[6], a value from 0 to 31.
                byte[] reg_data = new byte[4];
                for (int j = 0; j < 4; j++)
                    reg_data[j] = rcv_protocol[3 + j];
                Array.Reverse(reg_data);
                byte byteTmp = (byte)(reg_data[0] & 0x1F);


                // bit 0 --> 正常, default 00 00 00 00.
                // bit 3 --> EEPROM寫入中, 00 00 08 00.
                // bit 6 --> 鐵電記憶體寫入中, 00 00 00 40.
                // bit 20 --> 鍵盤接收中, 00 10 00 00.
                // bit 21 --> 通訊接收中, 00 20 00 00.
                // bit 18 --> 鍵盤傳送中, 00 04 00 00.
                // bit 22 --> 通訊傳送中, 00 40 00 00.
                // bit 19 --> 鍵盤逾時等待回應, 00 08 00 00.
                // bit 23 --> 通訊逾時等待回應, 00 80 00 00.
                if (0 == byteTmp) ;             // bit 0
                else if (3 == byteTmp) ;            // bit 3
                else if (6 == byteTmp) ;            // bit 6
                else if (20 == byteTmp) ;           // bit 20
                else if (21 == byteTmp) ;           // bit 21
                else if (18 == byteTmp) ;           // bit 18
                else if (22 == byteTmp) ;           // bit 22
                else if (19 == byteTmp) ;           // bit 19
                else if (23 == byteTmp) ;           // bit 23
                else
                {
                    // Only 0, 3, 6 and 18 to 23 are accepted as states. For example, reply byte 6
                    // = 0x35 masks to 0x15 = 21 and passes, while 0x07 masks to 7 and lands here,
                    // marking the update as failed with Read_Status_Interface_Error and setting
                    // up_progress to "Error".
                    System.Diagnostics.Debug.WriteLine("### Global ### Read status 505 interface error!");
                    up_progress = "Error";
                    update_error_code = (int)(Update_State_Error.Read_Status_Interface_Error);
                    return false;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### check_update_state() exception!");
            }
            return true;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="row_num"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string make_an_error_message_limit(int row_num, string type)
        {
            string error_str = "";
            try
            {
                string tmp_str = row_num.ToString();
                // The method builds one list line from the localized row label and the
                // exceeded-limit text. For example, row 3 with type "Voltage" gives "- " + row
                // label + " 3: Voltage: " + exceeded-limit text.
                error_str = "- " + language_seq_row + " " + tmp_str +": " + type + ": " + language_seq_value_exceed_limit;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### make_an_error_message_limit() exception!");
            }
            return error_str;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="row_num"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string make_an_error_message(int row_num, string type)
        {
            string error_str = "";
            try
            {
                string tmp_str = row_num.ToString();
                // The layout matches make_an_error_message_limit, but the line ends with the
                // not-correct text instead of the exceeded-limit text. An exception leaves the
                // result as an empty string.
                error_str = "- " + language_seq_row + " " + tmp_str +": " + type + ": " + language_seq_value_not_correct;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### make_an_error_message() exception!");
            }
            return error_str;

        }
    }
}
