/*
 * Reads the device's network settings, protection thresholds and adjustment limits by sending
 * fixed request frames through sendMOBUSCommand, one after another, and parsing each reply into a
 * field of this partial class. Numeric replies pass through one pipeline:
 * get_ushort_to_float_value with the matching nominal value, then truncate_unnecessary_decimal,
 * then one of the max-value clamps, which cap at 110 % or 102 % of that nominal. The readers
 * depend on _NominalVoltage, _NominalCurrent, _NominalPower, _NominalResistanceMax, _ClassID and
 * device_support_struct already being set, because these choose both the scaling and which
 * requests are sent. In demo mode no request is sent. A failed reply is logged and leaves that
 * field as it was, while the sequence goes on; an exception ends the rest of the sequence.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        #region Truncate unnecessary decimal
        /// <summary>
        /// Rounds a converted reading to the number of decimals that GlobalVar.get_decimal_point
        /// gives for this output type and nominal value. A value whose size in last-digit steps
        /// reaches 52428 is first moved down by half a step, so it tends to round down instead of
        /// to the nearest step. The result is 0 when anything throws.
        /// </summary>
        private float truncate_unnecessary_decimal(float original, GlobalVar.Output_Type enSel, float flNom)
        {
            // Stays 0 unless the try block reaches the assignment at the end, so a thrown
            // exception makes the method return 0.
            float new_number = 0;
            double truncate_number = 0;
            float threshold = 0;
            float factor = 1;

            // Cut-over point, compared with the value counted in steps of its last kept decimal.
            // At or above it, the half-step shift is applied before rounding.
            float decimal_number = 52428;
            float self_number = 0;

            try
            {
                // Sets both the digits passed to Math.Round and which threshold and factor pair
                // the switch picks.
                int point = GlobalVar.get_decimal_point(enSel, flNom);

                // Zero skips the scaling. Rounding 0 gives 0 at any decimal count, so the cut-over
                // test is not needed here.
                if (0 == original)
                {
                    truncate_number = Math.Round(original, point);
                }
                else
                {
                    // Each case pairs factor 10^point with a threshold of half of one last-digit
                    // step. For example, point 3 gives factor 1000 and threshold 0.0005.
                    switch (point)
                    {
                        case 0:
                            threshold = (float)0.5;
                            factor = 1;
                            break;
                        case 1:
                            threshold = (float)0.05;
                            factor = 10;
                            break;
                        case 2:
                            threshold = (float)0.005;
                            factor = 100;
                            break;
                        case 3:
                            threshold = (float)0.0005;
                            factor = 1000;
                            break;
                        case 4:
                            threshold = (float)0.00005;
                            factor = 10000;
                            break;
                        // A decimal count outside 0 to 4 is only logged. Factor stays 1 and
                        // threshold stays 0, so the comparison uses the unscaled value and any
                        // shift below subtracts nothing.
                        default:
                            Debug.WriteLine("### Device ### decimal_point error!");
                            break;
                    }

                    // Counts the value in last-digit steps. For example, 600.006 at point 2
                    // becomes about 60000.6 steps.
                    self_number = original * factor;

                    // Example at point 2: 600.006 gives about 60000.6 steps, which is at least
                    // 52428, so Math.Round(600.006 - 0.005, 2) gives 600.00 where plain rounding
                    // would give 600.01. A value such as 12.346 gives 1234.6 steps, takes the else
                    // branch and rounds normally to 12.35.
                    if (self_number >= decimal_number)
                        truncate_number = Math.Round(original - threshold, point);
                    else
                        truncate_number = Math.Round(original, point);
                }

                // Math.Round works in double, so the result is narrowed back to float for the
                // callers' float fields.
                new_number = (float)truncate_number;
            }
            catch
            {
                // The exception is swallowed, and new_number is still 0 when it is returned.
                Debug.WriteLine("### Device ### truncate_decimal_point() exception!");
            }

            return new_number;
        }
        #endregion Truncate unnecessary decimal

        /// <summary>
        /// Reads the external interface settings: address, port, netmask, gateway, DHCP flag, DNS,
        /// host name, domain name and connect timeout. It then reads the two port speeds if the
        /// caller passes true, and the matching internal-interface set if device_10k is supported.
        /// Each request is independent: a bad reply only logs and keeps the old field value. An
        /// exception stops all later requests, and fields already updated keep their new values.
        /// </summary>
        private void device_read_TCPIP(bool support_connection_speed)
        {
            byte[] SendByteData = null;
            byte[] ReceiveByteData = null;

            string string_value = "";
            int last_zero_index = 0;
            // Index of the first payload byte in every reply. The address, port and string parsing
            // below all start reading here.
            int read_data_start_index = 3;

            // In demo mode nothing is sent and every network field keeps its current value.
            if (GlobalVar.boolDemoMode == true)
                return;

            try
            {
                //IP ADDRESS
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 06 00 02 2d 87");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                // A missing reply, or a reply whose second byte is above 0x10, counts as a
                // failure. The field keeps its previous value and the next request still runs. The
                // same test follows every request in this file.
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_IP_ADDRESS) reply error!");
                }
                else
                {
                    // Bytes 3 to 6 are printed in decimal and joined with dots in that order, so
                    // byte 3 becomes the first group.
                    _IPAddr = string.Format("{0}.{1}.{2}.{3}",
                        ReceiveByteData[3],
                        ReceiveByteData[4],
                        ReceiveByteData[5],
                        ReceiveByteData[6]);
                }

                //Communication port number
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 4c 00 01 4c 50");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_PORT_NUMBER) reply error!");
                }
                else
                {
                    // Big-endian assembly: byte 3 is shifted into the high half and byte 4 is
                    // added as the low half. For example, 0x1F and 0x90 give 0x1F90, which is
                    // 8080.
                    _Port = ReceiveByteData[3];
                    _Port = (ushort)(_Port << 8);
                    _Port += ReceiveByteData[4];
                }

                //IP NetMask
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 08 00 02 4c 44");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_SUBNET_MASK) reply error!");
                }
                else
                {
                    _NetMask = string.Format("{0}.{1}.{2}.{3}\n",
                        ReceiveByteData[3],
                        ReceiveByteData[4],
                        ReceiveByteData[5],
                        ReceiveByteData[6]);
                }

                //IP Gateway
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 0a 00 02 ed 84");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_GATEWAY) reply error!");
                }
                else
                {
                    _Gateway = string.Format("{0}.{1}.{2}.{3}\n",
                        ReceiveByteData[3],
                        ReceiveByteData[4],
                        ReceiveByteData[5],
                        ReceiveByteData[6]);
                }

                //IP DHCP
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 01 27 18 00 01 76 A8");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_DHCP) reply error!");
                }
                else
                {
                    // Only the value 255 in byte 3 sets the flag. Any other value, including 1,
                    // clears it.
                    if (255 == ReceiveByteData[3])
                        _DHCP = true;
                    else
                        _DHCP = false;
                }

                //IP DNS
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 42 00 02 6d 92");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_DNS_ADDRESS) reply error!");
                }
                else
                {
                    _DNSAddr = string.Format("{0}.{1}.{2}.{3}\n",
                        ReceiveByteData[3],
                        ReceiveByteData[4],
                        ReceiveByteData[5],
                        ReceiveByteData[6]);
                }

                //IP Host NAME
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 0c 00 1b cc 4f");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_HOST_NAME) reply error!");
                }
                else
                {
                    // The name is the UTF-8 text from index 3 up to, but not including, the index
                    // that find_zero_byte_index returns. That index must be at least 3, otherwise
                    // GetString throws and every later request in this method is skipped.
                    last_zero_index = GlobalVar.find_zero_byte_index(ReceiveByteData);
                    // The length is last_zero_index minus 3. A zero byte right at index 3
                    // therefore gives an empty string, not a failure.
                    string_value = UTF8Encoding.UTF8.GetString(ReceiveByteData, read_data_start_index, last_zero_index - read_data_start_index);
                    _HostName = string_value;
                }

                //IP Domain NAME
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 27 00 1b bc 47");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_DOMAIN_NAME) reply error!");
                }
                else
                {
                    // Parsed the same way as the host name, from index 3 up to the zero byte that
                    // find_zero_byte_index finds.
                    last_zero_index = GlobalVar.find_zero_byte_index(ReceiveByteData);
                    string_value = UTF8Encoding.UTF8.GetString(ReceiveByteData, read_data_start_index, last_zero_index - read_data_start_index);
                    _DomainName = string_value;
                }

                //ethernet_connect_timeout
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 4D 00 01 1D 90");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_TCPIP(GET_ETHERNET_CONNECT_TIMEOUT) reply error!");
                }
                else
                {
                    // The whole reply buffer is passed, and get_ushort_value picks the bytes that
                    // hold the timeout.
                    _ethernet_connect_timeout = GlobalVar.get_ushort_value(ReceiveByteData);
                }

                // The two port-speed requests are sent only when the caller reports support.
                // Otherwise both speed fields keep their earlier values.
                if (true == support_connection_speed)
                {
                    //anyBus of TCP_Connection_Speed of Port_1
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 4A 00 01 AC 51");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_TCP_CONNECTION_SPEED_PORT1) reply error!");
                    }
                    else
                    {
                        // Only byte 4 is stored, and byte 3 of the reply is ignored. Port 2 below
                        // is handled the same way.
                        anyBus_connection_speed_port1 = ReceiveByteData[4];
                    }

                    //anyBus of TCP_Connection_Speed of Port_2
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 29 4B 00 01 FD 91");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_TCP_CONNECTION_SPEED_PORT2) reply error!");
                    }
                    else
                    {
                        anyBus_connection_speed_port2 = ReceiveByteData[4];
                    }
                }

                //device_10k
                if (true == device_support_struct.device_10k)
                {
                    //IP Internal Address
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 47 00 02 7D D7");
                    // This block runs only when device_support_struct.device_10k is set. It
                    // repeats the reads above for the _internal fields, using the same reply check
                    // and parsing rules.
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_IP_ADDRESS_INTERNAL) reply error!");
                    }
                    else
                    {
                        _IPAddr_internal = string.Format("{0}.{1}.{2}.{3}",
                            ReceiveByteData[3],
                            ReceiveByteData[4],
                            ReceiveByteData[5],
                            ReceiveByteData[6]);
                    }

                    //Communication port number
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 88 00 01 0D E9");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_PORT_NUMBER_INTERNAL) reply error!");
                    }
                    else
                    {
                        // Same big-endian assembly as the external port: byte 3 is the high half
                        // and byte 4 the low half.
                        _Port_internal = ReceiveByteData[3];
                        _Port_internal = (ushort)(_Port_internal << 8);
                        _Port_internal += ReceiveByteData[4];
                    }

                    //IP NetMask
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 49 00 02 1C 14");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_SUBNET_MASK_INTERNAL) reply error!");
                    }
                    else
                    {
                        _NetMask_internal = string.Format("{0}.{1}.{2}.{3}\n",
                            ReceiveByteData[3],
                            ReceiveByteData[4],
                            ReceiveByteData[5],
                            ReceiveByteData[6]);
                    }

                    //IP Gateway
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 4B 00 02 BD D4");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_GATEWAY_INTERNAL) reply error!");
                    }
                    else
                    {
                        _Gateway_internal = string.Format("{0}.{1}.{2}.{3}\n",
                            ReceiveByteData[3],
                            ReceiveByteData[4],
                            ReceiveByteData[5],
                            ReceiveByteData[6]);
                    }

                    //IP DHCP
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 01 2A 46 00 01 15 D6");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_DHCP_INTERNAL) reply error!");
                    }
                    else
                    {
                        // As with the external flag, only 255 in byte 3 counts as enabled.
                        if (255 == ReceiveByteData[3])
                            _DHCP_internal = true;
                        else
                            _DHCP_internal = false;
                    }

                    //IP DNS
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 83 00 02 3C 2A");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_DNS_ADDRESS_INTERNAL) reply error!");
                    }
                    else
                    {
                        _DNSAddr_internal = string.Format("{0}.{1}.{2}.{3}\n",
                            ReceiveByteData[3],
                            ReceiveByteData[4],
                            ReceiveByteData[5],
                            ReceiveByteData[6]);
                    }

                    //IP Host NAME
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 4D 00 1B 9C 1F");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_HOST_NAME_INTERNAL) reply error!");
                    }
                    else
                    {
                        // Same zero-terminated UTF-8 parsing as the external host name, with the
                        // same rule that the zero index must be at least 3.
                        last_zero_index = GlobalVar.find_zero_byte_index(ReceiveByteData);
                        string_value = UTF8Encoding.UTF8.GetString(ReceiveByteData, read_data_start_index, last_zero_index - read_data_start_index);
                        _HostName_internal = string_value;
                    }

                    //IP Domain NAME
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 68 00 1B 8D D4");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_DOMAIN_NAME_INTERNAL) reply error!");
                    }
                    else
                    {
                        last_zero_index = GlobalVar.find_zero_byte_index(ReceiveByteData);
                        string_value = UTF8Encoding.UTF8.GetString(ReceiveByteData, read_data_start_index, last_zero_index - read_data_start_index);
                        _DomainName_internal = string_value;
                    }

                    //internal_socket_connect_timeout
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 89 00 01 5C 29");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_TCPIP(GET_SOCKET_TIMEOUT_INTERNAL) reply error!");
                    }
                    else
                    {
                        // Stores the internal timeout through the same get_ushort_value helper as
                        // the external one.
                        _ethernet_connect_timeout_internal = GlobalVar.get_ushort_value(ReceiveByteData);
                    }
                }

            }
            catch
            {
                Debug.WriteLine("### Device ### device_refresh_TCPIP() exception!");
            }
        }

        #region OVP/OCP/OPP
        //OVP/OCP/OPP
        private bool device_read_OXP()
        {
            // Reads the protection thresholds OVP, OCP and OPP. It also reads the output-2 pair
            // when _ClassID is 0x0018, and the sink current and power values when psb_negative is
            // supported. Each value is converted against its nominal, rounded by
            // truncate_unnecessary_decimal and capped at 110 % of nominal. The result is true in
            // demo mode and whenever the sequence ends normally, even if single replies failed; it
            // is false only when an exception escapes.
            byte[] SendByteData = null;
            byte[] ReceiveByteData = null;

            // Demo mode reports success without sending anything, so all threshold fields keep
            // their values.
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                //OVP
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 02 26 00 01 65 A8");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_detection(GET_OVP) reply error!");
                }
                else
                {
                    // The order matters: convert, then round, then cap. The cap runs last, so a
                    // value above the limit is stored as the exact 110 % figure, not as a rounded
                    // one.
                    _OVP = get_ushort_to_float_value(ReceiveByteData, _NominalVoltage);
                    _OVP = truncate_unnecessary_decimal(_OVP, GlobalVar.Output_Type.Voltage, _NominalVoltage);
                    _OVP = device_protection_set_max_value_if_exceed(_OVP, GlobalVar.Output_Type.Voltage);
                }

                //OCP
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 02 29 00 01 55 AB");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_detection(GET_OCP) reply error!");
                }
                else
                {
                    _OCP = get_ushort_to_float_value(ReceiveByteData, _NominalCurrent);
                    _OCP = truncate_unnecessary_decimal(_OCP, GlobalVar.Output_Type.Current, _NominalCurrent);
                    _OCP = device_protection_set_max_value_if_exceed(_OCP, GlobalVar.Output_Type.Current);
                }

                // The output-2 voltage and current thresholds are requested only when _ClassID
                // equals 0x0018. For every other class those fields are left untouched.
                if (0x0018 == _ClassID)
                {
                    //OVP of output 2
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 02 58 00 01 05 B0");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_detection(GET_OVP_OUTPUT_2) reply error!");
                    }
                    else
                    {
                        // Output 2 is converted and capped against the same _NominalVoltage as
                        // output 1.
                        _OVP_output_2 = get_ushort_to_float_value(ReceiveByteData, _NominalVoltage);
                        _OVP_output_2 = truncate_unnecessary_decimal(_OVP_output_2, GlobalVar.Output_Type.Voltage, _NominalVoltage);
                        _OVP_output_2 = device_protection_set_max_value_if_exceed(_OVP_output_2, GlobalVar.Output_Type.Voltage);
                    }

                    //OCP of output 2
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 02 5b 00 01 F5 B0");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_detection(GET_OCP_OUTPUT_2) reply error!");
                    }
                    else
                    {
                        _OCP_output_2 = get_ushort_to_float_value(ReceiveByteData, _NominalCurrent);
                        _OCP_output_2 = truncate_unnecessary_decimal(_OCP_output_2, GlobalVar.Output_Type.Current, _NominalCurrent);
                        _OCP_output_2 = device_protection_set_max_value_if_exceed(_OCP_output_2, GlobalVar.Output_Type.Current);
                    }
                }

                //OPP
                SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 02 2C 00 01 45 AA");
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_detection(GET_OPP) reply error!");
                }
                else
                {
                    _OPP = get_ushort_to_float_value(ReceiveByteData, _NominalPower);
                    _OPP = truncate_unnecessary_decimal(_OPP, GlobalVar.Output_Type.Power, _NominalPower);
                    _OPP = device_protection_set_max_value_if_exceed(_OPP, GlobalVar.Output_Type.Power);
                }

                // The sink thresholds are read only when psb_negative is supported. They reuse the
                // source nominal current and power for conversion, rounding and the 110 % cap.
                if (true == device_support_struct.psb_negative)
                {
                    //OCP_SINK
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 02 39 00 01 54 6E");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_detection(GET_OCP_SINK) reply error!");
                    }
                    else
                    {
                        _OCP_sink = get_ushort_to_float_value(ReceiveByteData, _NominalCurrent);
                        _OCP_sink = truncate_unnecessary_decimal(_OCP_sink, GlobalVar.Output_Type.Current, _NominalCurrent);
                        _OCP_sink = device_protection_set_max_value_if_exceed(_OCP_sink, GlobalVar.Output_Type.Current);
                    }

                    //OPP_SINK
                    SendByteData = GlobalVar.ArabicNumStrToHexValue("00 03 02 3A 00 01 A4 6E");
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_detection(GET_OPP_SINK) reply error!");
                    }
                    else
                    {
                        _OPP_sink = get_ushort_to_float_value(ReceiveByteData, _NominalPower);
                        _OPP_sink = truncate_unnecessary_decimal(_OPP_sink, GlobalVar.Output_Type.Power, _NominalPower);
                        _OPP_sink = device_protection_set_max_value_if_exceed(_OPP_sink, GlobalVar.Output_Type.Power);
                    }
                }

                // Reached even when some replies were logged as errors. Those fields simply kept
                // their old values.
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_refresh_OXP() exception!");
                // An exception stops the remaining requests. Thresholds updated before it keep
                // their new values.
                return false;
            }
        }
        #endregion

        #region _OXP_SINK
        /// <summary>
        /// Caps a protection threshold at 110 % of the nominal value for its type. Example: nominal
        /// 60 V gives a cap of 66, so 70 becomes 66 and 50 stays 50. Only voltage, current and
        /// power have a cap; any other type is returned unchanged. Values are only limited from
        /// above.
        /// </summary>
        private float device_protection_set_max_value_if_exceed(float check_value, GlobalVar.Output_Type type)
        {
            float max_value = 0;
            float return_value = check_value;
            try
            {
                switch (type)
                {
                    case GlobalVar.Output_Type.Voltage:
                        // Multiplying before dividing keeps the whole calculation in float. For
                        // example, 12.5 A nominal current gives a cap of 13.75 A.
                        max_value = (_NominalVoltage * 110) / 100;
                        break;
                    case GlobalVar.Output_Type.Current:
                        max_value = (_NominalCurrent * 110) / 100;
                        break;
                    case GlobalVar.Output_Type.Power:
                        max_value = (_NominalPower * 110) / 100;
                        break;
                    default:
                        Debug.WriteLine("### Device ### device_protection_set_max_value_if_exceed() type Error!");
                        return return_value;
                }

                // Strictly greater than: a value exactly equal to the cap is returned as it is.
                if (check_value > max_value)
                    return_value = max_value;

                return return_value;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_protection_set_max_value_if_exceed() exception!");
                return return_value;
            }
        }

        /// <summary>
        /// Caps a limit setting at 102 % of the nominal for its type, and unlike the protection
        /// clamp it also covers resistance through _NominalResistanceMax. Example: nominal current
        /// 40 A gives 40.8, so a reading of 41.2 becomes 40.8. Types outside these four are
        /// returned unchanged, and so is the input value if anything throws.
        /// </summary>
        private float device_limit_set_max_value_if_exceed(float check_value, GlobalVar.Output_Type type)
        {
            float max_value = 0;
            float return_value = check_value;
            try
            {
                switch (type)
                {
                    case GlobalVar.Output_Type.Voltage:
                        // 102 % of nominal voltage. For example, 80 V nominal gives a cap of 81.6
                        // V.
                        max_value = (_NominalVoltage * 102) / 100;
                        break;
                    case GlobalVar.Output_Type.Current:
                        max_value = (_NominalCurrent * 102) / 100;
                        break;
                    case GlobalVar.Output_Type.Power:
                        max_value = (_NominalPower * 102) / 100;
                        break;
                    case GlobalVar.Output_Type.Resistance:
                        // Resistance is capped against _NominalResistanceMax, the same reference
                        // used to convert the resistance readings.
                        max_value = (_NominalResistanceMax * 102) / 100;
                        break;
                    default:
                        Debug.WriteLine("### Device ### device_limit_set_max_value_if_exceed() type Error!");
                        return return_value;
                }

                if (check_value > max_value)
                    return_value = max_value;

                return return_value;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_limit_set_max_value_if_exceed() exception!");
                return return_value;
            }
        }

        /// <summary>
        /// Uses the same 102 % cap as the limit clamp but has no resistance case, so a resistance
        /// value falls into the default branch and is returned unchanged.
        /// </summary>
        private float device_detection_set_max_value_if_exceed(float check_value, GlobalVar.Output_Type type)
        {
            float max_value = 0;
            float return_value = check_value;
            try
            {
                switch (type)
                {
                    case GlobalVar.Output_Type.Voltage:
                        max_value = (_NominalVoltage * 102) / 100;
                        break;
                    case GlobalVar.Output_Type.Current:
                        max_value = (_NominalCurrent * 102) / 100;
                        break;
                    case GlobalVar.Output_Type.Power:
                        max_value = (_NominalPower * 102) / 100;
                        break;
                    default:
                        Debug.WriteLine("### Device ### device_detection_set_max_value_if_exceed() type Error!");
                        return return_value;
                }

                // Only values above the cap change. Values equal to or below it, including
                // negative ones, pass through.
                if (check_value > max_value)
                    return_value = max_value;

                return return_value;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_detection_set_max_value_if_exceed() exception!");
                return return_value;
            }
        }
        #endregion

        /// <summary>
        /// Reads the adjustment limits. It returns at once in demo mode or when
        /// device_support_struct.limit is false. Maximum values are rounded and capped at 102 % of
        /// nominal, while the minimum values _Umin, _Imin and _Imin_sink are only rounded. Which
        /// requests are sent depends on _ClassID and the resistance and psb_negative flags.
        /// </summary>
        public void device_read_limit()
        {
            byte[] SendByteData = null;
            byte[] ReceiveByteData = null;

            if (GlobalVar.boolDemoMode == true)
                return;

            // When the device reports no limit support, every limit field keeps its previous
            // value.
            if (device_support_struct.limit == false)
                return;

            try
            {
                string HexValue;
                //U_MAX
                System.Threading.Thread.Sleep(10);
                // Every request in this method waits 10 ms on the calling thread first. At most
                // ten requests are sent in one pass, so the pauses alone can block the caller for
                // up to 100 ms.
                HexValue = "00 03 23 28 00 01 0E 57";
                SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                // Same reply test as everywhere else: a bad reply is logged, the field keeps its
                // old value, and the next limit is still requested.
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_limit(GET_U_MAX) reply error!");
                }
                else
                {
                    // Converted against _NominalVoltage, then rounded, then capped at 102 %. For
                    // example, with 80 V nominal any reading above 81.6 is stored as 81.6.
                    _Umax = get_ushort_to_float_value(ReceiveByteData, _NominalVoltage);
                    _Umax = truncate_unnecessary_decimal(_Umax, GlobalVar.Output_Type.Voltage, _NominalVoltage);
                    _Umax = device_limit_set_max_value_if_exceed(_Umax, GlobalVar.Output_Type.Voltage);
                }

                //I_MAX
                System.Threading.Thread.Sleep(10);
                HexValue = "00 03 23 2A 00 01 AF 97";
                SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                ReceiveByteData = sendMOBUSCommand(SendByteData);
                if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_limit(GET_I_MAX) reply error!");
                }
                else
                {
                    _Imax = get_ushort_to_float_value(ReceiveByteData, _NominalCurrent);
                    _Imax = truncate_unnecessary_decimal(_Imax, GlobalVar.Output_Type.Current, _NominalCurrent);
                    _Imax = device_limit_set_max_value_if_exceed(_Imax, GlobalVar.Output_Type.Current);
                }

                // The output-2 voltage and current limits are requested only when _ClassID is
                // 0x0018.
                if (0x0018 == _ClassID)
                {
                    //U_MAX of output_2
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 32 00 01 2F 90";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_LIMIT_U_MAX_OUTPUT_2) reply error!");
                    }
                    else
                    {
                        _Umax_output_2 = get_ushort_to_float_value(ReceiveByteData, _NominalVoltage);
                        _Umax_output_2 = truncate_unnecessary_decimal(_Umax_output_2, GlobalVar.Output_Type.Voltage, _NominalVoltage);
                        _Umax_output_2 = device_limit_set_max_value_if_exceed(_Umax_output_2, GlobalVar.Output_Type.Voltage);
                    }

                    //I_MAX of output_2
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 34 00 01 CF 91";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_I_MAX) reply error!");
                    }
                    else
                    {
                        _Imax_output_2 = get_ushort_to_float_value(ReceiveByteData, _NominalCurrent);
                        _Imax_output_2 = truncate_unnecessary_decimal(_Imax_output_2, GlobalVar.Output_Type.Current, _NominalCurrent);
                        _Imax_output_2 = device_limit_set_max_value_if_exceed(_Imax_output_2, GlobalVar.Output_Type.Current);
                    }
                }

                // U_MIN, I_MIN and P_MAX are skipped for classes 0x0018 and 0x0010, so on those
                // devices _Umin, _Imin and _Pmax keep whatever value they had before.
                if (0x0018 != _ClassID && 0x0010 != _ClassID)
                {
                    //U_MIN
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 29 00 01 5F 97";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_U_MIN) reply error!");
                    }
                    else
                    {
                        // Minimum values are rounded but never passed through a clamp.
                        _Umin = get_ushort_to_float_value(ReceiveByteData, _NominalVoltage);
                        _Umin = truncate_unnecessary_decimal(_Umin, GlobalVar.Output_Type.Voltage, _NominalVoltage);
                    }

                    //I_MIN
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 2B 00 01 FE 57";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_I_MIN) reply error!");
                    }
                    else
                    {
                        _Imin = get_ushort_to_float_value(ReceiveByteData, _NominalCurrent);
                        _Imin = truncate_unnecessary_decimal(_Imin, GlobalVar.Output_Type.Current, _NominalCurrent);
                    }

                    //P_MAX
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 2C 00 01 4F 96";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_P_MAX) reply error!");
                    }
                    else
                    {
                        // Power maximum uses _NominalPower for conversion, rounding and its 102 %
                        // cap.
                        _Pmax = get_ushort_to_float_value(ReceiveByteData, _NominalPower);
                        _Pmax = truncate_unnecessary_decimal(_Pmax, GlobalVar.Output_Type.Power, _NominalPower);
                        _Pmax = device_limit_set_max_value_if_exceed(_Pmax, GlobalVar.Output_Type.Power);
                    }
                }

                // The resistance maximum is read only when the resistance flag is set, whatever
                // the class.
                if (true == device_support_struct.resistance)
                {
                    //R_MAX
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 2E 00 01 EE 56";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_R_MAX) reply error!");
                    }
                    else
                    {
                        // _NominalResistanceMax serves as the conversion reference, the rounding
                        // reference and the base of the 102 % cap.
                        _Rmax = get_ushort_to_float_value(ReceiveByteData, _NominalResistanceMax);
                        _Rmax = truncate_unnecessary_decimal(_Rmax, GlobalVar.Output_Type.Resistance, _NominalResistanceMax);
                        _Rmax = device_limit_set_max_value_if_exceed(_Rmax, GlobalVar.Output_Type.Resistance);
                    }
                }

                // The sink limits are read only when psb_negative is supported, and they use the
                // same source nominals as the values above.
                if (true == device_support_struct.psb_negative)
                {
                    //I_MIN_SINK
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 31 00 01 DF 90";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_LIMIT_I_MIN_SINK) reply error!");
                    }
                    else
                    {
                        // Like the other minimums, the sink current minimum is rounded but not
                        // capped.
                        _Imin_sink = get_ushort_to_float_value(ReceiveByteData, _NominalCurrent);
                        _Imin_sink = truncate_unnecessary_decimal(_Imin_sink, GlobalVar.Output_Type.Current, _NominalCurrent);
                    }

                    //I_MAX_SINK
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 30 00 01 8E 50";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_LIMIT_I_MAX_SINK) reply error!");
                    }
                    else
                    {
                        _Imax_sink = get_ushort_to_float_value(ReceiveByteData, _NominalCurrent);
                        _Imax_sink = truncate_unnecessary_decimal(_Imax_sink, GlobalVar.Output_Type.Current, _NominalCurrent);
                        _Imax_sink = device_limit_set_max_value_if_exceed(_Imax_sink, GlobalVar.Output_Type.Current);
                    }

                    //P_MAX_SINK
                    System.Threading.Thread.Sleep(10);
                    HexValue = "00 03 23 2D 00 01 1E 56";
                    SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                    ReceiveByteData = sendMOBUSCommand(SendByteData);
                    if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### device_read_limit(GET_LIMIT_P_MAX_SINK) reply error!");
                    }
                    else
                    {
                        _Pmax_sink = get_ushort_to_float_value(ReceiveByteData, _NominalPower);
                        _Pmax_sink = truncate_unnecessary_decimal(_Pmax_sink, GlobalVar.Output_Type.Power, _NominalPower);
                        _Pmax_sink = device_limit_set_max_value_if_exceed(_Pmax_sink, GlobalVar.Output_Type.Power);
                    }

                    //R_MAX_SINK
                    if (true == device_support_struct.resistance)
                    {
                        // The sink resistance maximum needs both psb_negative and resistance
                        // support, because this block sits inside the sink branch.
                        System.Threading.Thread.Sleep(10);
                        HexValue = "00 03 23 2F 00 01 BF 96";
                        SendByteData = GlobalVar.ArabicNumStrToHexValue(HexValue);
                        ReceiveByteData = sendMOBUSCommand(SendByteData);
                        if (ReceiveByteData == null || ReceiveByteData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### device_read_limit(GET_LIMIT_R_MAX_SINK) reply error!");
                        }
                        else
                        {
                            _Rmax_sink = get_ushort_to_float_value(ReceiveByteData, _NominalResistanceMax);
                            _Rmax_sink = truncate_unnecessary_decimal(_Rmax_sink, GlobalVar.Output_Type.Resistance, _NominalResistanceMax);
                            _Rmax_sink = device_limit_set_max_value_if_exceed(_Rmax_sink, GlobalVar.Output_Type.Resistance);
                        }
                    }
                }
            }
            catch
            {
                // An exception ends the remaining limit requests. Fields set before it keep their
                // new values, and the caller is not told of the failure.
                Debug.WriteLine("### Device ### device_read_limit() exception!");
            }
        }
    }
}
