/*
 * Reads identity details from a connected device and answers two status questions about it, all as
 * members of the DeviceDetailInfo partial class. The read methods each send fixed byte commands
 * through sendMOBUSCommand. They treat a null reply, or one whose second byte is above 16, as an
 * error, and otherwise decode bytes from index 3 onward into the _MAC, _MAC_internal,
 * _FWVersion_CAN, anyBus_type and _ArticleNumber fields. The two checks read state the class
 * already holds, namely preset values, sequence setup modes and _DeviceState2, without sending
 * anything. Every method returns early in demo mode and turns exceptions into a debug message.
 */
namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Reads the device MAC, and on 10k devices a second internal MAC, into lowercase
        /// dash-separated strings; class IDs 23, 24 and 16 are skipped entirely.
        /// </summary>
        public void device_read_mac()
        {
            byte[] reSend_cmd_array = null;
            byte[] reStr = null;

            if (GlobalVar.boolDemoMode) return;

            try
            {
                if ((23 != _ClassID) && (24 != _ClassID) && (16 != _ClassID))
                {
                    //mac
                    System.Threading.Thread.Sleep(10);
                    reSend_cmd_array = GlobalVar.ArabicNumStrToHexValue("00 03 29 47 00 03 bc 53");
                    reStr = sendMOBUSCommand(reSend_cmd_array);
                    // A short reply that still passes this test makes the indexing below throw,
                    // which lands in the catch, leaves _MAC unchanged and also skips the internal
                    // MAC read.
                    if ((reStr == null) || (reStr[1] > 16))
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### GET_MAC reply error!");
                    }
                    else
                    {
                        // The six address bytes start at reply index 3, after the leading reply
                        // bytes.
                        byte[] mac = new byte[6];
                        for (int i=0;i<6;++i)
                            mac[i] = reStr[3 + i];

                        System.Text.StringBuilder hex2 = new System.Text.StringBuilder(mac.Length * 2);
                        foreach (byte b in mac)
                        {
                            // Each byte becomes two lowercase hex digits followed by a dash, so
                            // bytes 0A 0B 0C 0D 0E 0F give "0a-0b-0c-0d-0e-0f-" before the
                            // trailing dash is trimmed.
                            hex2.AppendFormat("{0:x2}", b);
                            hex2.AppendFormat("-");
                        }
                        string macstr = hex2.ToString();
                        // Drops the final dash left by the loop, so the result is
                        // "0a-0b-0c-0d-0e-0f".
                        macstr = macstr.Remove(macstr.Length - 1);
                        _MAC = macstr;
                    }

                    // The internal MAC is only requested when the device supports the 10k feature,
                    // and it uses the same six-byte layout and formatting as above.
                    if (true == device_support_struct.device_10k)
                    {
                        //mac 10K
                        System.Threading.Thread.Sleep(10);
                        reSend_cmd_array = GlobalVar.ArabicNumStrToHexValue("00 03 2A 85 00 03 1D EB");
                        reStr = sendMOBUSCommand(reSend_cmd_array);
                        if ((reStr == null) || (reStr[1] > 16))
                        {
                            System.Diagnostics.Debug.WriteLine("### Device ### GET_MAC_INTERNAL reply error!");
                        }
                        else
                        {
                            byte[] mac = new byte[6];
                            for (int i = 0; i < 6; ++i)
                                mac[i] = reStr[3 + i];

                            System.Text.StringBuilder hex2 = new System.Text.StringBuilder(mac.Length * 2);
                            foreach (byte b in mac)
                            {
                                hex2.AppendFormat("{0:x2}", b);
                                hex2.AppendFormat("-");
                            }
                            string macstr = hex2.ToString();
                            macstr = macstr.Remove(macstr.Length - 1);
                            _MAC_internal = macstr;
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### device_read_mac() exception!");
            }
        }//void device_read_mac()

        /// <summary>
        /// Detects the Anybus module type and, when it is 25, reads the CAN firmware version and
        /// marks CAN support; nothing happens unless the device supports Anybus.
        /// </summary>
        public void device_read_can_fw_ver()
        {
            byte[] reSend_cmd_array = null;
            byte[] reStr = null;

            if (GlobalVar.boolDemoMode) return;

            try
            {
                if (device_support_struct.anybus)
                {
                    int anybus_type =0;
                    System.Threading.Thread.Sleep(10);
                    reSend_cmd_array = GlobalVar.ArabicNumStrToHexValue("00 03 27 24 00 01 CF 64");
                    reStr = sendMOBUSCommand(reSend_cmd_array);
                    if ((reStr == null) || (reStr[1] > 16))
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### GET_ANYBUS_TYPE reply error!");
                        // 0xff is stored as the type when the query fails, so anyBus_type is
                        // always updated once the Anybus branch runs.
                        anybus_type = 0xff;
                    }
                    else
                    {
                        // The type comes from reply index 4, the second data byte.
                        anybus_type = (int)reStr[4];
                    }
                    anyBus_type = anybus_type;

                    if (25 == anybus_type)//CAN signal
                    {
                        System.Threading.Thread.Sleep(10);
                        reSend_cmd_array = GlobalVar.ArabicNumStrToHexValue("00 03 27 39 00 02 1F 63");
                        reStr = sendMOBUSCommand(reSend_cmd_array);
                        if ((reStr == null) || (reStr[1] > 16))
                        {
                            System.Diagnostics.Debug.WriteLine("### Device ### GET_MAC_INTERNAL reply error!");
                        }
                        else
                        {
                            // Major is printed in decimal and minor in two uppercase hex digits,
                            // so bytes 2 and 0x1A give "V2.1A".
                            _FWVersion_CAN = 'V' + reStr[3].ToString() + '.' + reStr[4].ToString("X2");

                            // CAN support is only ever set to true here; a failed read leaves the
                            // earlier setting as it was.
                            setIsAnybusCanSupport(true);
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### device_read_can_fw_ver() exception!");
            }
        }//void device_read_can_fw_ver()

        /// <summary>
        /// Reads the article number as text from the reply, starting at index 3 and ending at the
        /// index that GlobalVar.find_zero_byte_index returns.
        /// </summary>
        public void device_read_article_number()
        {
            byte[] reSend_cmd_array = null;
            byte[] reStr = null;
            int index_length;
            int article_len=3;

            if (GlobalVar.boolDemoMode) return;

            try
            {
                // On a reply error the empty string is still written, so _ArticleNumber is
                // cleared; an exception instead leaves the previous value.
                string rstr1 = "";
                reSend_cmd_array = GlobalVar.ArabicNumStrToHexValue("00 03 00 83 00 14 B5 FC");
                reStr = sendMOBUSCommand(reSend_cmd_array);
                if ((reStr == null) || (reStr[1] > 16))
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### GET_ARTICLE_NUM reply error!");
                }
                else
                {
                    index_length = GlobalVar.find_zero_byte_index(reStr);
                    // The length is the zero-byte index minus the three leading bytes, so a zero
                    // at index 10 decodes bytes 3 through 9; an index below 3 throws and is
                    // caught.
                    string Ascii_str = System.Text.Encoding.UTF8.GetString(reStr, article_len, index_length - article_len);
                    rstr1 = Ascii_str;
                }
                _ArticleNumber = rstr1;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### device_read_article_number() exception!");
            }
        }//public void device_read_article_number()

        /// <summary>
        /// Returns false when the function generator's selected control quantity has a zero preset,
        /// and true otherwise.
        /// </summary>
        public bool fg_voltage_current_mode_check_preset_zero()
        {
            if (GlobalVar.boolDemoMode) return true;

            bool mode_of_current = true;
            bool reValue = false;
            try
            {
                // Each waveform type takes its current/voltage choice from its own setup; for
                // array-backed setups only the first entry is consulted.
                switch (_fg_feature_type)
                {
                    case 0:
                        mode_of_current = SinSeqSetupStruct_temp.mode_u;
                        reValue = true;
                        break;
                    case 1:
                        mode_of_current = TriangleSeqSetupStruct_temp[0].mode_u;
                        reValue = true;
                        break;
                    case 2:
                        mode_of_current = RectangleSeqSetupStruct_temp[0].mode_u;
                        reValue = true;
                        break;
                    case 3:
                        mode_of_current = TrapezoidSeqSetupStruct_temp[0].mode_u;
                        reValue = true;
                        break;
                    case 4:
                        mode_of_current = DinSeqSetupStruct_temp[0].mode_u;
                        reValue = true;
                        break;
                    case 5:
                        mode_of_current = ArbSeqSetupStruct_temp[0].mode_u;
                        reValue = true;
                        break;
                    case 6:
                        mode_of_current = RampSeqSetupStruct_temp[0].mode_u;
                        reValue = true;
                        break;
                    case 7:
                        mode_of_current = fg_xyTable_mode_ui;
                        reValue = true;
                        break;
                    // Types 8 and 9 always check the voltage preset.
                    case 8:
                        mode_of_current = false;
                        reValue = true;
                        break;
                    case 9:
                        mode_of_current = false;
                        reValue = true;
                        break;
                    // These types leave reValue false, so no preset is checked and the method
                    // returns true.
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 16:
                    case 17:
                        break;
                    // Any other type, such as 15, is logged but also returns true.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Device ### fg_voltage_current_mode_check_preset_zero() type error!");
                        break;
                }

                if (reValue)
                {
                    if (mode_of_current)
                    {
                        // In current mode a zero source current fails, and when psb_negative is
                        // supported a zero sink current fails as well.
                        if (0f == _PresetCurrent)
                        {
                            return false;
                        }
                        else
                        {
                            if (true == device_support_struct.psb_negative)
                            {
                                if (0f == _PresetCurrent_sink)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In voltage mode only the voltage preset matters; for example
                        // _PresetVoltage of 0 with type 8 returns false.
                        if (0f == _PresetVoltage)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_voltage_current_mode_check_preset_zero() exception!");
                // An exception, such as an empty setup array for types 1 to 6, reports failure
                // rather than success.
                return false;
            }
        }//public bool fg_voltage_current_mode_check_preset_zero()

        /// <summary>
        /// Reports whether the 10k device's state word has the value-32 bit set; non-10k devices
        /// always return false.
        /// </summary>
        public bool get_semi_f47_active()
        {
            if (GlobalVar.boolDemoMode) return false;

            try
            {
                if (device_support_struct.device_10k)
                {
                    // With _DeviceState2 of 35, 35 AND 32 is 32, so the method returns true; with
                    // 31 the result is 0 and it returns false.
                    if (true == (32 == (_DeviceState2 & 32)))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### get_semi_f47_active() exception!");
                return false;
            }
        }//public bool get_semi_f47_active()
    }//public class DeviceDetailInfo
}
