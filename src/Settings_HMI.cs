/*
 * Copies what the user entered in the Settings form into GlobalVar.mDeviceInfo for the device at
 * device_index, and helps entry with automatic focus moves between DNS octet boxes and a
 * digit-only port box. set_user_input_to_device_info is the central path. It first writes the
 * network port to an INI file, then goes through one group of controls after another, each group
 * gated by a capability flag of the form, and passes every value to a mDeviceInfo setter. Decimal
 * fields go through textbox_set_device_value, which swallows its own parse errors, and CAN
 * identifiers go through four get_current_can_* readers that fall back to 0. Any other conversion
 * error ends the whole method, which then shows an error message and returns false.
 * save_the_settings disables the button panel, runs commit_settings_local, then enables the panel
 * again.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Easy_Power
{
    using System.Diagnostics;
    using EA_Lib_Ext.Data.Hardware;
    using EA_Lib_Ext.HMI;

    public partial class Settings : Form
    {
        /// <summary>
        /// Moves the caret to the second DNS octet box as soon as the first one holds MaxLength
        /// characters, so a full octet can be typed without pressing Tab; for example, with a
        /// MaxLength of 3, typing "192" jumps to the next box after the third digit.
        /// </summary>
        private void textBox_DNS_Addr_01_TextChanged(object sender, EventArgs e)
        {
            // The test is on length, not on value, so a short octet such as "8" never triggers the
            // jump and the user has to move on by hand.
            if (textBox_DNS_Addr_01.Text.Length == textBox_DNS_Addr_01.MaxLength)
                textBox_DNS_Addr_02.Focus();
        }
        /// <summary>
        /// Same rule for the second DNS octet, handing focus to the third box.
        /// </summary>
        private void textBox_DNS_Addr_02_TextChanged(object sender, EventArgs e)
        {
            if (textBox_DNS_Addr_02.Text.Length == textBox_DNS_Addr_02.MaxLength)
                textBox_DNS_Addr_03.Focus();
        }
        /// <summary>
        /// Same rule for the third DNS octet, handing focus to the fourth box.
        /// </summary>
        private void textBox_DNS_Addr_03_TextChanged(object sender, EventArgs e)
        {
            if (textBox_DNS_Addr_03.Text.Length == textBox_DNS_Addr_03.MaxLength)
                textBox_DNS_Addr_04.Focus();
        }
        /// <summary>
        /// Filters typed characters in the port box: setting Handled drops any key that is neither
        /// a digit nor a control character, so Backspace and Ctrl shortcuts still get through. This
        /// only sees keystrokes, so the text is parsed again later by Convert.ToUInt16 in
        /// set_user_input_to_device_info, which throws on anything that is not a number up to
        /// 65535.
        /// </summary>
        private void txtPort_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }
        
        /// <summary>
        /// Reads the text box that belongs to one DevicePara1 member, parses it as a decimal number
        /// and passes it as a float to the matching mDeviceInfo setter for device_index. Callers
        /// choose the field by casting the enum member to int.
        /// </summary>
        private void textbox_set_device_value(int type)
        { 
            string temp_str = "";
            float temp_val = 0;
            // A parse failure is caught at the end of this method and only written to the debug
            // output, so the caller keeps running and that one setter is simply not called,
            // leaving mDeviceInfo as it was for that field.
            try{
                switch (type)
                {
                    case (int)DevicePara1.OVP:
                        temp_str = textBox_OVP.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOVP(device_index, temp_val);
                        break;
                    case (int)DevicePara1.OCP:
                        temp_str = textBox_OCP.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOCP(device_index, temp_val);
                        break;
                    case (int)DevicePara1.OPP:
                        temp_str = textBox_OPP.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOPP(device_index, temp_val);
                        break;
                    // The sink variants read their own boxes and call the *_sink setters; the
                    // parsing is the same as above.
                    case (int)DevicePara1.OCP_sink:
                        temp_str = textBox_OCP_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOCP_sink(device_index, temp_val);
                        break;
                    case (int)DevicePara1.OPP_sink:
                        temp_str = textBox_OPP_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOPP_sink(device_index, temp_val);
                        break;


                    // Detection thresholds follow; set_user_input_to_device_info sends UVD, OVD,
                    // UCD, OCD and OPD from inside its settings_detection_support block.
                    case (int)DevicePara1.UVD:
                        temp_str = textBox_UVD.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setUVD(device_index, temp_val);
                        break;
                    case (int)DevicePara1.OVD:
                        temp_str = textBox_OVD.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOVD(device_index, temp_val);
                        break;
                    case (int)DevicePara1.UCD:
                        temp_str = textBox_UCD.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setUCD(device_index, temp_val);
                        break;
                    case (int)DevicePara1.OCD:
                        temp_str = textBox_OCD.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOCD(device_index, temp_val);
                        break;
                    case (int)DevicePara1.OPD:
                        temp_str = textBox_OPD.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOPD(device_index, temp_val);
                        break;
                    case (int)DevicePara1.UCD_sink:
                        temp_str = textBox_UCD_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setUCD_sink(device_index, temp_val);
                        break;
                    case (int)DevicePara1.OCD_sink:
                        temp_str = textBox_OCD_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOCD_sink(device_index, temp_val);
                        break;
                    case (int)DevicePara1.OPD_sink:
                        temp_str = textBox_OPD_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOPD_sink(device_index, temp_val);
                        break;


                    // Limit values; set_user_input_to_device_info sends Umin through Pmax from its
                    // settings_limit_support block, and sends Rmax there only when
                    // settings_resistance_support is also set.
                    case (int)DevicePara1.Umin:
                        temp_str = textBox_Umin.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setUmin(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Umax:
                        temp_str = textBox_Umax.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setUmax(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Imin:
                        temp_str = textBox_Imin.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setImin(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Imax:
                        temp_str = textBox_Imax.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setImax(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Pmax:
                        temp_str = textBox_Pmax.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setPmax(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Rmax:
                        temp_str = textBox_Rmax.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setRmax(device_index, temp_val);
                        break;

                    // The sink limit cases use the same pattern with the *_sink setters.
                    case (int)DevicePara1.Imin_sink:
                        temp_str = textBox_Imin_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setImin_sink(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Imax_sink:
                        temp_str = textBox_Imax_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setImax_sink(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Pmax_sink:
                        temp_str = textBox_Pmax_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setPmax_sink(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Rmax_sink:
                        temp_str = textBox_Rmax_sink.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setRmax_sink(device_index, temp_val);
                        break;

                    // The members with the _right suffix map onto the Output2 setters, so these
                    // boxes feed the second output's voltage, current and protection values.
                    case (int)DevicePara1.Umax_right:
                        temp_str = textBox_Umax_right.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setUmaxOutput2(device_index, temp_val);
                        break;
                    case (int)DevicePara1.Imax_right:
                        temp_str = textBox_Imax_right.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setImaxOutput2(device_index, temp_val);
                        break;

                    case (int)DevicePara1.OVP_right:
                        temp_str = textBox_OVP_right.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOvpOutput2(device_index, temp_val);
                        break;

                    case (int)DevicePara1.OCP_right:
                        temp_str = textBox_OCP_right.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        temp_val = (float)Convert.ToDouble(temp_str);
                        GlobalVar.mDeviceInfo.setOcpOutput2(device_index, temp_val);
                        break;

                    // An int that matches no case writes nothing and leaves only a debug line, so
                    // an unsupported DevicePara1 value passes without any visible effect.
                    default:
                        Debug.WriteLine("### Settings ### Error textbox_set_device_value()");
                        break;

                }

            }catch{
                // The log names the numeric field id, not the entered text, so the debug output
                // shows which case failed but not what was typed.
                string exception_str = "### Settings ### Convert exception : "+ type.ToString();
                Debug.WriteLine(exception_str);
            }

        }
        //save user input
        private bool set_user_input_to_device_info()
        {
            // Sends every setting of the form to GlobalVar.mDeviceInfo for device_index. Returns
            // true when all steps ran; returns false, after showing
            // GlobalVar.language_terminal_enter_correct_data, when any conversion not wrapped in
            // its own helper throws. Setters called before the failing step are not undone, so a
            // false result can mean that only part of the settings was stored.
            try
            {
                // The port text goes to cmd.ini under USER_PUBLIC_DOC\device_info as typed and
                // before any check, so it is written even when a later step throws and the method
                // returns false.
                INIHelper ini2 = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                ini2.Write("SETUP", "NET_PORT", txtPort.Text);

                //store user text
                GlobalVar.mDeviceInfo.setUserText(device_index, txtUserText.Text);

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                * general settings
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                //output after power on
                bool flag = true;
                // Only the OFF index maps to false; any other index, including -1 when nothing is
                // selected, turns the option on. The PF alarm, OT alarm and remote combos below
                // follow the same rule.
                if (comboBox_Output_after_Pow_On.SelectedIndex == (int)Output_Settting.OFF)
                    flag = false;
                else
                    flag = true;
                GlobalVar.mDeviceInfo.setOutputAfterPowerOn(device_index, flag);


                //output after pf alarm
                if (comboBox_Output_after_PF_alarm.SelectedIndex == (int)Output_Settting.OFF)
                    GlobalVar.mDeviceInfo.setOutputAfterPFAlarm(device_index, false);
                else
                    GlobalVar.mDeviceInfo.setOutputAfterPFAlarm(device_index, true);


                //output after OT alarm
                if (comboBox_Output_after_OT_alarm.SelectedIndex == (int)Output_Settting.OFF)
                    GlobalVar.mDeviceInfo.setOutputAfterOTAlarm(device_index, false);
                else
                    GlobalVar.mDeviceInfo.setOutputAfterOTAlarm(device_index, true);

                //output after remote 
                if (comboBox_Output_after_remote.SelectedIndex == (int)Output_Settting.OFF)
                    GlobalVar.mDeviceInfo.setOutputAfterRemote(device_index, false);
                else
                    GlobalVar.mDeviceInfo.setOutputAfterRemote(device_index, true);

                //OVP
                textbox_set_device_value((int)DevicePara1.OVP);
                //OCP 
                textbox_set_device_value((int)DevicePara1.OCP);
                //OPP
                textbox_set_device_value((int)DevicePara1.OPP);

                //connect timeout
                //****************************
                int i = Convert.ToInt32(TextBox_connect_tmeout.Text);
                // This setter is reached only if TextBox_connect_tmeout held a valid Int32; empty
                // or non-numeric text throws in the line above and ends the method through the
                // catch.
                GlobalVar.mDeviceInfo.setEthernetConnectTimeout(device_index, i);

                //****************************
                int anybus_connection_timeout_ms = Convert.ToInt32(textBox_connection_timeout_ms.Text, 10);
                // Same rule for textBox_connection_timeout_ms, parsed explicitly as base 10, so
                // "0100" still means 100.
                GlobalVar.mDeviceInfo.setAnyBusConnectionTimeoutMs(device_index, anybus_connection_timeout_ms);

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 * Network
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (support_ethernet_tcp)
                {
                    //ip
                    string ip = TextBox_IP_Addr_01.Text + "." + TextBox_IP_Addr_02.Text + "." + TextBox_IP_Addr_03.Text + "." + TextBox_IP_Addr_04.Text;
                    GlobalVar.mDeviceInfo.setIP(device_index, ip);
                    // The port goes through Convert.ToUInt16, so text above 65535 throws
                    // OverflowException and empty text throws FormatException, both ending the
                    // method through the catch after the INI already holds that text.
                    GlobalVar.mDeviceInfo.setPort(device_index, Convert.ToUInt16(txtPort.Text));

                    //subnet 
                    ip = TextBox_Subnet_Mask_01.Text + "." + TextBox_Subnet_Mask_02.Text + "." + TextBox_Subnet_Mask_03.Text + "." + TextBox_Subnet_Mask_04.Text;
                    // The subnet mask reuses ip and the same four-box join.
                    GlobalVar.mDeviceInfo.setNetMask(device_index, ip);


                    //gateway 
                    ip = TextBox_Gateway_01.Text + "." + TextBox_Gateway_02.Text + "." + TextBox_Gateway_03.Text + "." + TextBox_Gateway_04.Text;
                    // Gateway, built the same way as the address above.
                    GlobalVar.mDeviceInfo.setGateway(device_index, ip);

                    //dhcp on/off
                    GlobalVar.mDeviceInfo.setDHCP(device_index, checkBox_DHCP_OnOff.Checked);

                    //dns
                    ip = textBox_DNS_Addr_01.Text + "." + textBox_DNS_Addr_02.Text + "." + textBox_DNS_Addr_03.Text + "." + textBox_DNS_Addr_04.Text;
                    // DNS server, joined from the same boxes that the TextChanged handlers above
                    // move focus between.
                    GlobalVar.mDeviceInfo.setDNS(device_index, ip);

                    //host name, 
                    GlobalVar.mDeviceInfo.setHostName(device_index, textBox_hostname.Text);

                    //domain name
                    GlobalVar.mDeviceInfo.setDomainName(device_index, textBox_domain_name.Text);

                    //connection speed
                    if (support_ethernet_connection_speed)
                    {
                        // Both connection speeds are stored as raw combo indices, so reordering
                        // the combo items changes the stored value, and -1 is passed on unchanged
                        // when nothing is selected.
                        GlobalVar.mDeviceInfo.setAnyBusConnectionSpeedPort1(device_index, comboBox_connection_speed_port1.SelectedIndex);
                        GlobalVar.mDeviceInfo.setAnyBusConnectionSpeedPort2(device_index, comboBox_connection_speed_port2.SelectedIndex);
                    }


                    //internal ethernet
                    if (settings_device_10000_support)
                    {
                        // The internal interface block sits inside the Ethernet block, so it runs
                        // only when both support_ethernet_tcp and settings_device_10000_support
                        // are set; it repeats the same joins with the *_internal boxes and
                        // setters.
                        string ip_internal = TextBox_IP_Addr_01_internal.Text + "." + TextBox_IP_Addr_02_internal.Text + "." + TextBox_IP_Addr_03_internal.Text + "." + TextBox_IP_Addr_04_internal.Text;
                        GlobalVar.mDeviceInfo.setIPAddr_internal(device_index, ip_internal);

                        // The internal port goes through ToUInt16, so it accepts 0 to 65535.
                        GlobalVar.mDeviceInfo.setPort_internal(device_index, Convert.ToUInt16(textBox_port_internal.Text));

                        ip_internal = TextBox_Subnet_Mask_01_internal.Text + "." + TextBox_Subnet_Mask_02_internal.Text + "." + TextBox_Subnet_Mask_03_internal.Text + "." + TextBox_Subnet_Mask_04_internal.Text;
                        GlobalVar.mDeviceInfo.setNetMask_internal(device_index, ip_internal);

                        ip_internal = TextBox_Gateway_01_internal.Text + "." + TextBox_Gateway_02_internal.Text + "." + TextBox_Gateway_03_internal.Text + "." + TextBox_Gateway_04_internal.Text;
                        GlobalVar.mDeviceInfo.setGateway_internal(device_index, ip_internal);

                        // The DHCP flag is taken straight from the check box, independently of the
                        // address boxes, which are stored either way.
                        GlobalVar.mDeviceInfo.setDHCP_internal(device_index, checkBox_DHCP_OnOff_internal.Checked);

                        ip_internal = textBox_DNS_Addr_01_internal.Text + "." + textBox_DNS_Addr_02_internal.Text + "." + textBox_DNS_Addr_03_internal.Text + "." + textBox_DNS_Addr_04_internal.Text;
                        GlobalVar.mDeviceInfo.setDNSAddr_internal(device_index, ip_internal);


                        GlobalVar.mDeviceInfo.setHostName_internal(device_index, textBox_hostname_internal.Text);

                        GlobalVar.mDeviceInfo.setDomainName_internal(device_index, textBox_domain_name_internal.Text);
                    }//internal ether net
                }

                if (settings_analog_interface_support)
                {
                    // Only the Vref5v index gives true; any other index, including -1, gives
                    // false. This is the opposite default from the output combos above, where
                    // nothing selected means on.
                    bool param_5v = false;
                    if (comboBox_Analog_Interface.SelectedIndex == (int)Analog_Interface.Vref5v)
                        param_5v = true;
                    else
                        param_5v = false;
                    GlobalVar.mDeviceInfo.setVrefAnalog(device_index, param_5v);

                    bool enable_analog = false;
                    // Remote control through the analog interface is enabled only at the Enable
                    // index.
                    if (comboBox_Analog_Interface_Rem.SelectedIndex == (int)Analog_Interface.Enable)
                        enable_analog = true;
                    else
                        enable_analog = false;
                    GlobalVar.mDeviceInfo.setAnalogRem(device_index, enable_analog);

                    // enable_analog is reused here for the remote action: true only at the
                    // Remote_ON_OFF index.
                    if (comboBox_Analog_Interface_Rem_action.SelectedIndex == (int)Analog_Interface.Remote_ON_OFF)
                        enable_analog = true;
                    else
                        enable_analog = false;
                    GlobalVar.mDeviceInfo.setAnalogRemAct(device_index, enable_analog);

                    // Pin assignments are stored as raw combo indices, so the item order of each
                    // pin combo defines the stored value.
                    GlobalVar.mDeviceInfo.setAnalogPin6(device_index, comboBox_Analog_Interface_pin6.SelectedIndex);
                    GlobalVar.mDeviceInfo.setAnalogPin14(device_index, comboBox_Analog_Interface_pin14.SelectedIndex);
                    GlobalVar.mDeviceInfo.setAnalogPin15(device_index, comboBox_Analog_Interface_pin15.SelectedIndex);
                }//end analog

                //setting_detection_support
                if (settings_detection_support)
                {
                    // Each call parses one detection box; a bad entry is skipped inside
                    // textbox_set_device_value without ending this method, unlike the integer
                    // fields, which do end it.
                    textbox_set_device_value((int)DevicePara1.UVD);
                    textbox_set_device_value((int)DevicePara1.OVD);
                    textbox_set_device_value((int)DevicePara1.UCD);
                    textbox_set_device_value((int)DevicePara1.OCD);
                    textbox_set_device_value((int)DevicePara1.OPD);


                    //set adj value
                    GlobalVar.mDeviceInfo.setUVD_adjust(device_index, (ushort)comboBox_UVD_adjust.SelectedIndex);
                    // These adjust values, like the UVD one above, cast SelectedIndex to ushort;
                    // in the default unchecked context an unselected combo (-1) becomes 65535.
                    GlobalVar.mDeviceInfo.setOVD_adjust(device_index, (ushort)comboBox_OVD_adjust.SelectedIndex);
                    GlobalVar.mDeviceInfo.setUCD_adjust(device_index, (ushort)comboBox_UCD_adjust.SelectedIndex);
                    GlobalVar.mDeviceInfo.setOCD_adjust(device_index, (ushort)comboBox_OCD_adjust.SelectedIndex);
                    GlobalVar.mDeviceInfo.setOPD_adjust(device_index, (ushort)comboBox_OPD_adjust.SelectedIndex);
                }//end detection

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                * master and slave settings
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (settings_master_slave_support)
                {
                    //save the value to the database
                    if (comboBox_share_bus_mode.SelectedIndex == (int)MASTER_SLAVE_SHARE_BUS.STAND_ALONE)
                        //stand alone mode
                        GlobalVar.mDeviceInfo.setMaster_Slave_Share_Bus(device_index, true);
                    else
                        GlobalVar.mDeviceInfo.setMaster_Slave_Share_Bus(device_index, false);
                }

                //adv
                if (settings_master_slave_adv_support)
                {
                    // The stored address is the combo index plus one, so the first entry (index 0)
                    // stores address 1 and index 4 stores 5.
                    GlobalVar.mDeviceInfo.setMaster_Slave_Addr(device_index, comboBox_MST_SLV_Addr.SelectedIndex + 1);

                    // The raw index is stored, and the same index is also turned into an enable
                    // flag below, which is false only at the OFF index.
                    GlobalVar.mDeviceInfo.setOff_Master_Slave(device_index, comboBox_master_slave_onoff.SelectedIndex);

                    if (comboBox_master_slave_onoff.SelectedIndex == (int)MASTER_SLAVE_ONOFF.OFF)
                        GlobalVar.mDeviceInfo.setMaster_Slave_Enable(device_index, false);
                    else
                        GlobalVar.mDeviceInfo.setMaster_Slave_Enable(device_index, true);
                }

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 * setting_limit_support
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (settings_limit_support)
                {
                    // A bad limit entry is skipped inside textbox_set_device_value; the remaining
                    // limits are still sent.
                    textbox_set_device_value((int)DevicePara1.Umin);
                    textbox_set_device_value((int)DevicePara1.Umax);
                    textbox_set_device_value((int)DevicePara1.Imin);
                    textbox_set_device_value((int)DevicePara1.Imax);
                    textbox_set_device_value((int)DevicePara1.Pmax);

                    if (settings_resistance_support)
                        textbox_set_device_value((int)DevicePara1.Rmax);
                }

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 *setting_resistance_support
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (settings_resistance_support)
                {
                    //save the value to the database
                    if (comboBox_operation_mode.SelectedIndex == (int)Operation_Mode.CURRENT)
                        GlobalVar.mDeviceInfo.setOperation_Mode(device_index, false);
                    else
                        GlobalVar.mDeviceInfo.setOperation_Mode(device_index, true);
                }

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 *setting_bat_load_support
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (settings_bat_load_support)
                {
                    //save the value to the database
                    if (comboBox_voltage_controller.SelectedIndex == (int)Voltage_Controller.SLOW)
                        GlobalVar.mDeviceInfo.set_Voltage_Control_Speed(device_index, false);
                    else
                        GlobalVar.mDeviceInfo.set_Voltage_Control_Speed(device_index, true);
                }

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 * ANYBUS
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (settings_anybus_support)
                {
                    /*   == == == == == == == == == == == == == == == == == == == == == ==
                     * canbus
                     * == == == == == == == == == == == == == == == == == == == == == ==
                     */
                    if ((int)Anybus.CANBUS == settings_anybus_type)
                    {
                        // The CAN baud rate is stored as the combo index, not as a bit rate.
                        GlobalVar.mDeviceInfo.setAnyBusBaudrate(device_index, comboBox_can_baudrate.SelectedIndex);


                        bool canIdSelected = false;
                        // The STANDARD index gives false; any other index is treated as extended
                        // and gives true.
                        if (comboBox_can_id_format.SelectedIndex == (int)ID_FORMAT.STANDARD)
                            canIdSelected = false;
                        else//extended
                            canIdSelected = true;

                        GlobalVar.mDeviceInfo.setAnyBusCanIdFormat(device_index, canIdSelected);


                        bool canLen8 = false;
                        if (comboBox_can_id_format.SelectedIndex == (int)Anybus_dataLen.LEN_2)
                            canLen8 = false;
                        else
                            canLen8 = true;

                        GlobalVar.mDeviceInfo.setAnyBusCanIdFormat(device_index, canLen8);


                        // The data length flag is false only at the DATALEN1 index and true for
                        // any other index, then passed to setAnyBusCanDataLen.
                        if (comboBox_can_data_len.SelectedIndex == (int)CAN_DATALEN.DATALEN1)
                            canLen8 = false;
                        else
                            canLen8 = true;

                        GlobalVar.mDeviceInfo.setAnyBusCanDataLen(device_index, canLen8);

                        uint baseId, broadcastId, cyclicReadId, cyclicSendId;
                        ushort status, set, limit1, limit2, actual;

                        // The four identifiers come from readers that return 0 when parsing fails,
                        // so an unreadable id is stored as 0 and the method keeps going instead of
                        // returning false.
                        baseId = get_current_can_base_id();
                        GlobalVar.mDeviceInfo.setAnyBusCanBaseId(device_index, baseId);

                        broadcastId = get_current_can_broadcast_id();
                        GlobalVar.mDeviceInfo.setAnyBusCanBroadcastId(device_index, broadcastId);


                        cyclicReadId = get_current_can_cyclic_read_base_id();
                        GlobalVar.mDeviceInfo.setAnyBusCanCyclicRead(device_index, cyclicReadId);


                        cyclicSendId = get_current_can_cyclic_send_base_id();
                        GlobalVar.mDeviceInfo.setAnyBusCanCyclicSend(device_index, cyclicSendId);


                        // The cyclic read times must be decimal UInt16 values; empty, non-numeric
                        // or out-of-range text throws and ends the method through the catch, with
                        // the CAN values above already stored.
                        status = Convert.ToUInt16(textBox_can_cyclic_read_time_status.Text, 10);
                        GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeStatus(device_index, status);


                        set = Convert.ToUInt16(textBox_can_cyclic_read_time_set.Text, 10);
                        GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeSet(device_index, set);


                        limit2 = Convert.ToUInt16(textBox_can_cyclic_read_time_limit2.Text, 10);
                        GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeLimit2(device_index, limit2);


                        limit1 = Convert.ToUInt16(textBox_can_cyclic_read_time_limit1.Text, 10);
                        GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeLimit1(device_index, limit1);

                        actual = Convert.ToUInt16(textBox_can_cyclic_read_time_actual.Text, 10);
                        GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeActual(device_index, actual);

                        // Two extra sink timers are read only when settings_psb_negative_support
                        // is set; they are parsed with the same decimal UInt16 rule.
                        if (settings_psb_negative_support)
                        {
                            ushort set_sink, limit3_sink;
                            set_sink = Convert.ToUInt16(textBox_can_cyclic_read_time_set_sink.Text, 10);
                            GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeSetSink(device_index, set_sink);

                            limit3_sink = Convert.ToUInt16(textBox_can_cyclic_read_time_limit3_sink.Text, 10);
                            GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeLimit3Sink(device_index, limit3_sink);

                        }

                    }//end canbus

                    /*   == == == == == == == == == == == == == == == == == == == == == ==
                     *canopen
                     * == == == == == == == == == == == == == == == == == == == == == ==
                     */
                    if ((int)Anybus.CANOPEN == settings_anybus_type)
                    {
                        // CANopen stores its baud rate index and a decimal UInt16 slave address;
                        // the PROFIBUS branch below uses the same setAnyBusSlaveAddress setter.
                        GlobalVar.mDeviceInfo.setAnyBusBaudrate(device_index, comboBox_canopen_baudrate.SelectedIndex);

                        ushort slave_address;
                        slave_address = Convert.ToUInt16(textBox_canopen_slave_address.Text, 10);
                        GlobalVar.mDeviceInfo.setAnyBusSlaveAddress(device_index, slave_address);
                    }


                    /*   == == == == == == == == == == == == == == == == == == == == == ==
                     * rs232
                     * == == == == == == == == == == == == == == == == == == == == == ==
                     */
                    if ((int)Anybus.RS232 == settings_anybus_type)
                    {
                        // RS232 stores only the baud rate combo index.
                        GlobalVar.mDeviceInfo.setAnyBusBaudrate(device_index, comboBox_rs232_baudrate.SelectedIndex);
                    }

                    /*   == == == == == == == == == == == == == == == == == == == == == ==
                     * PROFIBUS-DP
                     * == == == == == == == == == == == == == == == == == == == == == ==
                     */
                    if ((int)Anybus.PROFIBUS == settings_anybus_type)
                    {
                        // The tag, date and description texts are stored exactly as typed, with no
                        // length or format check here.
                        GlobalVar.mDeviceInfo.setAnyBusUserFunctionTag(device_index, textBox_profibus_function_tag.Text);
                        GlobalVar.mDeviceInfo.setAnyBusUserLocationTag(device_index, textBox_profibus_location_tag.Text);
                        GlobalVar.mDeviceInfo.setAnyBusUserInstallationDate(device_index, textBox_profibus_installation_date.Text);
                        GlobalVar.mDeviceInfo.setAnyBusUserDescription(device_index, textBox_profibus_description.Text);

                        ushort slave_address;
                        // The slave address must be a decimal UInt16; anything else throws and
                        // ends the method, after the tag texts above were already stored.
                        slave_address = Convert.ToUInt16(textBox_profibus_slave_address.Text, 10);
                        GlobalVar.mDeviceInfo.setAnyBusSlaveAddress(device_index, slave_address);

                    }//end PROFIBUS-DP

                    /*   == == == == == == == == == == == == == == == == == == == == == ==
                     *PROFINET and PROFINET-M-12
                     * == == == == == == == == == == == == == == == == == == == == == ==
                     */
                    if ((int)Anybus.PROFINET == settings_anybus_type || (int)Anybus.PROFINET_M == settings_anybus_type)
                    {
                        // PROFINET and PROFINET_M share this branch and the same text boxes; only
                        // this branch also stores a station name.
                        GlobalVar.mDeviceInfo.setAnyBusUserFunctionTag(device_index, textBox_profinet_function_tag.Text);
                        GlobalVar.mDeviceInfo.setAnyBusUserLocationTag(device_index, textBox_profinet_location_tag.Text);
                        GlobalVar.mDeviceInfo.setAnyBusUserInstallationDate(device_index, textBox_profinet_installation_date.Text);

                        GlobalVar.mDeviceInfo.setAnyBusUserDescription(device_index, textBox_profinet_description.Text);
                        GlobalVar.mDeviceInfo.setAnyBusProfinetStationName(device_index, textBox_profinet_station_name.Text);
                    }//end profinet
                }//end anybus

                //GPIB
                if (settings_gpib_support)
                {
                    ushort temp_address;
                    // The GPIB address must be a decimal UInt16; failures end the method through
                    // the catch.
                    temp_address = Convert.ToUInt16(textBox_gpib_address.Text, 10);
                    GlobalVar.mDeviceInfo.setAnyBusGpibAddress(device_index, temp_address);
                }//endGPIB




                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 *  setting_tracking_support
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if ((int)Device_Class.PBS == settings_class_id)
                    GlobalVar.mDeviceInfo.setEnableTracking(device_index, checkBox_enable_tracking.Checked);
                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 * interface monitor
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (interface_monitor_support)
                {
                    // The timeout must be a decimal UInt16; the activation flag comes from the
                    // check box and is stored only after the timeout parsed.
                    ushort timeout;
                    timeout = Convert.ToUInt16(textBox_interface_monitor_timeout.Text, 10);
                    GlobalVar.mDeviceInfo.set_interface_monitor_timeout(device_index, timeout);

                    GlobalVar.mDeviceInfo.set_interface_monitor_activation(device_index, checkBox_interface_monitor_activation.Checked);
                }//end interface monitor

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 * setting semi f47
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (settings_semi_f47_support)
                {
                    // Only the OFF index gives false; any other index, including -1, switches the
                    // option on.
                    if (comboBox_semi_f47.SelectedIndex == (int)Semi_F47.OFF)
                        GlobalVar.mDeviceInfo.set_Semi_F47(device_index, false);
                    else
                        GlobalVar.mDeviceInfo.set_Semi_F47(device_index, true);
                }//end semi f47

                /*   == == == == == == == == == == == == == == == == == == == == == ==
                 * setting controller speed
                 * == == == == == == == == == == == == == == == == == == == == == ==
                 */
                if (settings_controller_speed_support)
                {
                    // The controller speed is the combo index cast to ushort, so an unselected
                    // combo (-1) becomes 65535 in the default unchecked context.
                    GlobalVar.mDeviceInfo.set_controller_speed(device_index, (ushort)comboBox_controller_speed.SelectedIndex);

                }//end setting controller speed


                // Reaching here means every conversion not wrapped in a helper succeeded; entries
                // that textbox_set_device_value or the CAN id readers rejected do not change this
                // result.
                return true;
            }catch{
                // Any exception from the try arrives here, including ones from the INI write or
                // from mDeviceInfo setters, not only parse errors; MessageBox.Show is modal, so
                // the caller continues only after the user closes the box.
                Debug.WriteLine("### Settings ### set_user_input_to_device_info() exception!");
                MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                return false; 
            }

        }

        /// <summary>
        /// Reads the CAN base id as hex or decimal depending on can_format_base_id and returns 0
        /// when parsing fails, so a caller cannot tell a failed parse from an id that really is 0.
        /// </summary>
        private uint get_current_can_base_id()
        {
            uint temp_str= (uint)0;
            
            try{
                // In hex mode both "0X" and "0x" are removed before parsing with base 16, wherever
                // they appear in the text; "0x1A0" becomes "1A0" and parses to 416, while "0x"
                // alone becomes empty and throws.
                if (can_format_base_id)
                {
                    string temp_number = textBox_can_base_id.Text;
                    //sometimes the user input the number with 0X
                    temp_number = temp_number.Replace("0X", "");
                    temp_number = temp_number.Replace("0x", "");
                    //to be hex value
                    temp_str = Convert.ToUInt32(temp_number, 16);
                }
                else
                    temp_str = Convert.ToUInt32(textBox_can_base_id.Text, 10);

                // In decimal mode "416" gives 416, and hex text such as "1A0" throws and goes to
                // the catch.
                return temp_str;
            }
            catch
            {
                Debug.WriteLine("### Settings ### get_current_can_base_id() exception!");
                // temp_str is still 0 here, because the Convert call that threw never assigned it.
                return temp_str;
            }

        }

        /// <summary>
        /// Same scheme for the broadcast id, switched by can_format_broadcast_id and read from
        /// textBox_can_broadcast_id; a failed parse returns 0.
        /// </summary>
        private uint get_current_can_broadcast_id()
        {
            uint temp_str = (uint)0;

            try{
                if (can_format_broadcast_id)
                {
                    string temp_number = textBox_can_broadcast_id.Text;
                    //sometimes the user input the number with 0X
                    temp_number = temp_number.Replace("0X", "");
                    temp_number = temp_number.Replace("0x", "");
                    //to be hex value
                    temp_str = Convert.ToUInt32(temp_number, 16);
                }
                else
                    temp_str = Convert.ToUInt32(textBox_can_broadcast_id.Text, 10);
                return temp_str;
            }catch{
                Debug.WriteLine("### Settings ### get_current_can_broadcast_id() exception!");
                return temp_str;
            }


        }


        /// <summary>
        /// Same scheme for the cyclic read base id, switched by can_format_cyclic_read_base_id and
        /// read from textBox_can_cyclic_read.
        /// </summary>
        private uint get_current_can_cyclic_read_base_id()
        {
            uint temp_str = (uint)0;
            
            try{
                if (can_format_cyclic_read_base_id)
                {
                    string temp_number = textBox_can_cyclic_read.Text;
                    //sometimes the user input the number with 0X
                    temp_number = temp_number.Replace("0X", "");
                    temp_number = temp_number.Replace("0x", "");
                    //to be hex value
                    temp_str = Convert.ToUInt32(temp_number, 16);
                }
                else
                    temp_str = Convert.ToUInt32(textBox_can_cyclic_read.Text, 10);
                return temp_str;
            }catch{
                Debug.WriteLine("### Settings ### get_current_can_cyclic_read_base_id() exception!");
                return temp_str;
            }
        }


        /// <summary>
        /// Same scheme for the cyclic send base id, switched by can_format_cyclic_send_base_id and
        /// read from textBox_can_cyclic_send.
        /// </summary>
        private uint get_current_can_cyclic_send_base_id()
        {
            uint temp_str = (uint)0;
            
            try{

                if (can_format_cyclic_send_base_id)
                {
                    string temp_number = textBox_can_cyclic_send.Text;
                    //sometimes the user input the number with 0X
                    temp_number = temp_number.Replace("0X", "");
                    temp_number = temp_number.Replace("0x", "");
                    //to be hex value
                    temp_str = Convert.ToUInt32(temp_number, 16);
                }
                else
                    temp_str = Convert.ToUInt32(textBox_can_cyclic_send.Text, 10);

                return temp_str;
            }catch{
                Debug.WriteLine("### Settings ### get_current_can_cyclic_send_base_id() exception!");
                return temp_str;
            }
        }

        /// <summary>
        /// Runs commit_settings_local while the buttons in panel_buttons are disabled, so they
        /// cannot be clicked until the commit returns.
        /// </summary>
        private void save_the_settings()
        {
            panel_buttons.Enabled = false;
            // Thread.Sleep blocks the calling thread for 50 ms before the commit; on the UI thread
            // this also pauses message processing for that time.
            Thread.Sleep(50);

            commit_settings_local();
            // There is no try/finally, so if commit_settings_local throws, this line is skipped
            // and the panel stays disabled.
            panel_buttons.Enabled = true;
        }
    }
}
