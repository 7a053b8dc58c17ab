/*
 * Lets the user reach a power device over a serial port or over an IPv4 address and TCP port, and
 * choose the interface language. Load reads deviceclass.ini into the class and supported-name
 * tables, reads cmd.ini into the last-used settings, and then builds the serial list. Connecting
 * sends a fixed series of Modbus commands and rejects devices that fail
 * get_is_function_support(25, id). It then stores the replies as the only entry of
 * GlobalVar.mDeviceInfo. A successful connect sets config_close_type to 1 and closes the form, and
 * FormClosing writes the settings back to cmd.ini and applies a changed language.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using Infralution.Localization;//CultureManager
using System.Globalization;//CultureInfo

namespace Easy_Power
{
    public partial class Configuration_PID : Form
    {
        ToolTip tt_config = new ToolTip();
        /// <summary>
        /// Accessor for cmd.ini. It is created in Configuration_PID_Load and used by
        /// configuration_refresh_comport and Configuration_PID_FormClosing, so both of those depend
        /// on Load having run first.
        /// </summary>
        INIHelper iniRW_bs;

        enum TimeInputType { Low_Level_Timer = 0, Disconnect_Count }
        /// <summary>
        /// Language index captured at the end of Load. FormClosing compares GlobalVar.enumLanguage
        /// with it and saves and applies a language only when the two differ.
        /// </summary>
        int initial_language = 0;
        /// <summary>
        /// Defaults to true, and only the second constructor changes it.
        /// </summary>
        bool config_first_call = true;
        

        #region//Initial
        /// <summary>
        /// Builds the controls and wires their events. No settings are read here; that happens in
        /// Configuration_PID_Load when the form loads.
        /// </summary>
        public Configuration_PID()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same as the parameterless constructor, and also stores first_call in config_first_call.
        /// </summary>
        public Configuration_PID(bool first_call)
        {
            InitializeComponent();
            this.config_first_call = first_call;
        }
        private void Configuration_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the serial-port drop-down. Port names come from SerialPort.GetPortNames into
        /// GlobalVar.COMPortList, and WMI Plug and Play entries supply friendly names. Each port
        /// whose friendly name contains a supported device name is shown as "COMx - name", and the
        /// entry saved under SETUP/COMPORT is reselected. Every failure is only logged, so the list
        /// can be left empty or partly filled.
        /// </summary>
        private void configuration_refresh_comport()
        {
            try
            {
                // Kept global because config_connect_usb indexes this same array with the combo
                // box's SelectedIndex. That only works while the loop below adds exactly one item
                // per port, in this order.
                GlobalVar.COMPortList = SerialPort.GetPortNames();
                String str = "";
                // dev_name is indexed like COMPortList. Slots for ports without a matching
                // friendly name stay null, and is_it_our_device returns "" for those.
                String[] dev_name = new String[GlobalVar.COMPortList.Length];
                String[] _name = new String[GlobalVar.COMPortList.Length];
                int i, save_index;
                string save_com;

                //Get Device Friendlyname for all COM port/////
                try
                {
                    int i1 = 0;
                    // Queries Win32_PnPEntity for the one device class given by the GUID. Only the
                    // Name property of each result is used.
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher
                        ("root\\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\""))
                    {
                        foreach (ManagementObject queryObj in searcher.Get())
                        {
                            // Keeps at most as many names as there are ports, so _name cannot be
                            // written past its end.
                            if (i1 >= GlobalVar.COMPortList.Length) break;
                            _name[i1] = queryObj["Name"].ToString();//Ex : Edirol UA-101 MIDI OUT (E-MU USB Audio Device)//String Format
                            i1++;
                        }
                        // For each collected name, finds the first port whose bracketed name it
                        // contains and copies the name into that port's slot. The break below
                        // stops after the first match, so each name fills at most one slot.
                        for (i1 = 0; i1 < GlobalVar.COMPortList.Length; i1++)
                        {
                            for (int j1 = 0; j1 < GlobalVar.COMPortList.Length; j1++)
                            {
                                // Matching on the bracketed form keeps ports apart when one port
                                // name is a prefix of another. For example, "(COM1)" is not found
                                // in "USB Serial (COM10)" but "(COM10)" is, so that name lands at
                                // COM10's index.
                                String test_str = "(" + GlobalVar.COMPortList[j1] + ")";//Eg : COM1 is "(COM1)"
                                if (_name[i1].Contains(test_str) == true)
                                {
                                    dev_name[j1] = _name[i1];
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Config PID ### Create configuration_refresh_comport() exception!");
                }

                // Selection falls back to the first entry when the saved port is no longer
                // present.
                save_index = 0;
                // FormClosing saves the whole item text, for example "COM3 - name". The comparison
                // below therefore accepts either the bare port name or the full item text.
                save_com = iniRW_bs.Read("SETUP", "COMPORT");

                // Friendly names above were matched against the port list read at the start of
                // this call, so dev_name has the same length and order.
                comboBox_comport.Items.Clear();
                // With no ports the list stays empty and SelectedIndex is not set, so nothing is
                // selected.
                if (GlobalVar.COMPortList.Length == 0)
                {
                    System.Diagnostics.Debug.WriteLine("### Config PID ### Find No Com Port!");
                }
                else
                {
                    for (i = 0; i < GlobalVar.COMPortList.Length; i++)
                    {
                        // Example: with Support_Device_Name holding "ABC" and a friendly name "ABC
                        // Device (COM4)", the item becomes "COM4 - ABC". A port without a match is
                        // listed by its bare name.
                        str = is_it_our_device(dev_name[i]);
                        if (str != "") comboBox_comport.Items.Add(GlobalVar.COMPortList[i] + " - " + str);
                        else comboBox_comport.Items.Add(GlobalVar.COMPortList[i]);

                        // Items[i] corresponds to port i because exactly one item is added per
                        // port. If several entries match the saved value, the last one wins.
                        if (save_com == GlobalVar.COMPortList[i] || save_com == comboBox_comport.Items[i].ToString()) save_index = i;
                    }
                    //Highlight the last selected items
                    comboBox_comport.SelectedIndex = save_index;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### configuration_refresh_comport() exception!");
            }
        }
        #endregion

        #region//Input validation
        /// <summary>
        /// Text that parses to 0..255 is accepted. Larger numbers are replaced by "255" and
        /// accepted, so "300" becomes "255". Negative numbers, non-numeric text, or a sender that
        /// is not a TextBox set e.Cancel, which keeps focus in the box.
        /// </summary>
        private void IPAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = (sender as TextBox);
            if (tb != null)
            {
                int res;
                if (Int32.TryParse(tb.Text, out res))
                {
                    if ((res >= 0) && (res <= 255)) return;
                    else if (res > 255)
                    {
                        tb.Text = "255";
                        return;
                    }
                }
            }
            e.Cancel = true;
        }
        #endregion

        #region//Configuration in Batt_Simu
        private void Configuration_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the two transport boxes mutually exclusive. Checking NET sets boolNETEnable and
        /// unchecks USB. USB's handler then clears boolUSBEnable and sets NET to true again; NET is
        /// already checked, so no further event fires and the chain stops after one hop.
        /// </summary>
        private void chkNETEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNETEnable.Checked) GlobalVar.boolNETEnable = true;
            else GlobalVar.boolNETEnable = false;
            chkUSBEnable.Checked = !chkNETEnable.Checked;
        }

        /// <summary>
        /// Mirror of chkNETEnable_CheckedChanged, with the same one-hop chain running the other
        /// way.
        /// </summary>
        private void chkUSBEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUSBEnable.Checked) GlobalVar.boolUSBEnable = true;
            else GlobalVar.boolUSBEnable = false;
            chkNETEnable.Checked = !chkUSBEnable.Checked;
        }
        #endregion

        #region//Language_setting

        /// <summary>
        /// Clears all six language boxes before a click handler checks the chosen one, so exactly
        /// one box stays checked.
        /// </summary>
        private void uncheck_all_language()
        {
            checkBox_german.Checked = false;
            checkBox_english.Checked = false;
            checkBox_russia.Checked = false;
            checkBox_chinese.Checked = false;
            checkBox_french.Checked = false;
            checkBox_spanish.Checked = false;
        }

        /// <summary>
        /// The result is the same whatever the box's previous state: clicking an already checked
        /// box toggles it off, and this handler checks it again. Index 4 maps to "Fr" in
        /// FormClosing, and the choice takes effect only when the form closes.
        /// </summary>
        private void checkBox_french_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_french.Checked = true;
            GlobalVar.enumLanguage = 4;
        }

        /// <summary>
        /// Index 5, applied as "Es" when the form closes.
        /// </summary>
        private void checkBox_spanish_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_spanish.Checked = true;
            GlobalVar.enumLanguage = 5;
        }

        /// <summary>
        /// Index 2, applied as "De" when the form closes.
        /// </summary>
        private void checkBox_german_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_german.Checked = true;
            GlobalVar.enumLanguage = 2;
        }

        /// <summary>
        /// Index 0, applied as "En". English is also the fallback for unknown indices in both Load
        /// and FormClosing.
        /// </summary>
        private void checkBox_english_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_english.Checked = true;
            GlobalVar.enumLanguage = 0;
        }

        /// <summary>
        /// Index 3, applied as "Ru" when the form closes.
        /// </summary>
        private void checkBox_russia_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_russia.Checked = true;
            GlobalVar.enumLanguage = 3; ;
        }

        /// <summary>
        /// Index 1, applied as "zh-Hans" when the form closes.
        /// </summary>
        private void checkBox_chinese_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_chinese.Checked = true;
            GlobalVar.enumLanguage = 1; 
        }
        #endregion//Language_setting

        #region//Button
        /// <summary>
        /// The transport is chosen from the USB box alone; when it is unchecked the LAN path runs.
        /// The return value is ignored, because each path shows its own messages and only a
        /// successful path closes the form.
        /// </summary>
        private void button_config_connect_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkUSBEnable.Checked) config_connect_usb();
                else config_connect_lan();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### button_config_connect_Click() exception!");       
            }        
        }
        #endregion

        #region//About com port send
        /// <summary>
        /// Returns the first entry of GlobalVar.Support_Device_Name that occurs anywhere in the
        /// friendly name. It returns "" when the name is null, nothing matches, or the lookup
        /// throws. Entries are tried in table order, so an entry that appears inside a longer one
        /// and comes first is returned instead.
        /// </summary>
        private string is_it_our_device(String this_device_info)
        {
            int i = 0;

           if (null == this_device_info)
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### this_device_info = null!");
                return "";
            }

            try
            {

                for (i = 0; i < GlobalVar.Support_Device_Name.Length; i++)
                {
                    if (this_device_info.Contains(GlobalVar.Support_Device_Name[i]) == true)
                    {
                        String str_temp;
                        str_temp = "### Config PID ### It's our device : " + this_device_info;
                        System.Diagnostics.Debug.WriteLine(str_temp);
                        return GlobalVar.Support_Device_Name[i];
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### is_it_our_device() exception!");
            }
           return "";
        }

        /// <summary>
        /// Maps a numeric class id to a display name. Each GlobalVar.ClassId string is parsed as an
        /// int, and the first one equal to class_num selects ClassInfo_Name at the same index; ids
        /// that fail to parse are skipped. Example: ClassId {"28","928"} with class_num 928 gives
        /// ClassInfo_Name[1]. With no match the result is "" and an error is logged.
        /// </summary>
        private string get_device_name(int class_num)
        {
            string first_channel_name = "";

            try
            {
                int get_id;
                int i;

                for (i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    if (true == Int32.TryParse(GlobalVar.ClassId[i], out get_id))
                    {
                        if (get_id == class_num)
                        {
                            first_channel_name = GlobalVar.ClassInfo_Name[i];
                            break;
                        }
                    }
                }
                if (first_channel_name == "") System.Diagnostics.Debug.WriteLine("### Config PID ### get_device_name() error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### get_device_name() exception!");
            }
            return first_channel_name;
        }


        /// <summary>
        /// Probes the device on the selected serial port. It opens the port, checks for any reply,
        /// reads the class id, rejects unsupported classes, and reads the version and text fields.
        /// It then adjusts the id for TFT panels, registers the device, reads the PI variant and
        /// coil support, and closes the probe port before mDeviceInfo opens the device for its
        /// basic data. Each early failure shows a message and returns false.
        /// </summary>
        private bool config_connect_usb()
        {
            Byte[] send_buf = null;
            Byte[] read_buf = null;
            int device_id = 0;
            // Local probe connection. Once opened, it is closed before every return and before
            // mDeviceInfo opens its own connection.
            RS232 rs232 = new RS232();
            try
            {
                #region//Find device
                // Multiplied by 200 to give 1000, the first argument of every sleep_with_doevent
                // call before a retry.
                int wait_cycle = 5;

                if (GlobalVar.COMPortList.Length == 0)
                {
                    MessageBox.Show(GlobalVar.language_bs_no_comport_is_found);
                    return false;
                }
                // Opens the port at the combo box's SelectedIndex, which relies on the items
                // lining up one-to-one with COMPortList.
                if (false == rs232.open(GlobalVar.COMPortList[comboBox_comport.SelectedIndex]))
                {
                    MessageBox.Show(GlobalVar.language_bs_can_not_open_comport + " " + GlobalVar.COMPortList[comboBox_comport.SelectedIndex]);
                    rs232.close();
                    return false;
                }
                System.Diagnostics.Debug.WriteLine("Start to search : " + GlobalVar.COMPortList[comboBox_comport.SelectedIndex]);
                // The first request is only a liveness check. Any non-empty reply passes and its
                // contents are not inspected; the same request is sent again below to read the
                // class.
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                if(read_buf == null || read_buf.Length == 0)
                {
                    rs232.close();
                    MessageBox.Show(GlobalVar.language_bs_can_not_read_comport + " " + GlobalVar.COMPortList[comboBox_comport.SelectedIndex]);
                    return false;
                }

                //Check device type                
                String model = "";
                String HW_HMI_ver = "";
                String HW_KE_ver = "";
                String FW_LT_ver = "";
                String dev_name = "";
                String SW_Version = "";
                String First_Chnl_Type = "";
                String dev_label = "";

 
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                // A Modbus reply carries address, function code and byte count ahead of the data.
                // The low byte of the first register, read_buf[4], is therefore taken as the class
                // id. A null reply, or a function byte above 16, sets the id to 0 before the
                // support check.
                if(null == read_buf || read_buf[1] > 16)
                {
                    System.Diagnostics.Debug.WriteLine("### Config PID ### USB GET_DEVICE_CLASS error! Set ID to 0!");
                    device_id = 0;
                }
                else
                {
                    device_id = read_buf[4];
                }

                // Only classes for which get_is_function_support(25, id) holds continue. The same
                // test is repeated later with the possibly adjusted id.
                if (GlobalVar.get_is_function_support(25, device_id) == false)
                {
                    rs232.close();
                    MessageBox.Show("Please selected a 10K series device!");
                    return false;
                }

                //Something can read right away Somehting need to sleep toread properly!//
                //Read HMI version
                bool need_retry = false;
                // One attempt plus at most one retry after a pause. A reply is accepted only if
                // its first data byte is 86, and then five bytes from index 3 become the version
                // text. A second failure leaves "V0.00".
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 d3 00 14 b5 ed");//Read HMI ver
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                if (null == read_buf || read_buf[3] != 86)
                {
                    HW_HMI_ver = "V0.00";
                    System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus HMI ver read error 1!");
                    need_retry = true;//Try again one more times
                }
                else
                {
                    String temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 5);
                    HW_HMI_ver = temp_str;
                }

                if (need_retry == true)
                {
                    System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus Read HMI ver again!");
                    // Pause before the retry, called with 1000 and 50.
                    GlobalVar.sleep_with_doevent(wait_cycle * 200, 50);//Try agan
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 d3 00 14 b5 ed");//Read HMI ver
                    read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                    if (null == read_buf || read_buf[3] != 86)
                    {
                        HW_HMI_ver = "V0.00";
                        System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus HMI ver read error 2!");
                    }
                    else
                    {
                        String temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 5);
                        HW_HMI_ver = temp_str;
                    }
                }

                //Read KE ver//
                if (41 != device_id)
                {
                    // Reached only when the class id is not 41. For class 41, HW_KE_ver stays ""
                    // rather than "V0.00". The same single-retry pattern as the HMI read follows.
                    need_retry = false;
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 bf 00 14 75 f0");//Read KE ver
                    read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                    if (null == read_buf || read_buf[3] != 86)
                    {
                        HW_KE_ver = "V0.00";
                        System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus KE ver read error!");
                        need_retry = true;//Try again one more times
                    }
                    else
                    {
                        String temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 5);
                        HW_KE_ver = temp_str;
                    }


                    if (need_retry == true)
                    {
                        System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus Read HMI ver again!");
                        GlobalVar.sleep_with_doevent(wait_cycle * 200, 50);//Try agan
                        send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 bf 00 14 75 f0");//Read KE ver
                        read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                        if (null == read_buf || read_buf[3] != 86)
                        {
                            HW_KE_ver = "V0.00";
                            System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus KE ver read error!");
                        }
                        else
                        {
                            String temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 5);
                            HW_KE_ver = temp_str;
                        }
                    }//Read KE ver
                }


                need_retry = false;
                // The LT version text is six or seven bytes from index 3. When read_buf[9] is zero
                // the text ends after six bytes; otherwise read_buf[9] is included as a seventh.
                // Example: version bytes at 3..8 followed by read_buf[9] = 0 give a six-character
                // string.
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 e7 00 14 f4 23");//Read LT ver
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                if (null == read_buf || read_buf[3] != 86)
                {
                    FW_LT_ver = "V0.00";
                    System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus LT ver read error!");
                    need_retry = true;//Try again one more times
                }
                else
                {
                    String temp_str;
                    if (read_buf[9] == 0) temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 6);
                    else temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 7);
                    FW_LT_ver = temp_str;
                }
                if (need_retry == true)
                {
                    System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus Read LT ver again!");
                    GlobalVar.sleep_with_doevent(wait_cycle * 200, 50);//Try agan
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 e7 00 14 f4 23");//Read LT ver
                    read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                    if (null == read_buf || read_buf[3] != 86)
                    {
                        FW_LT_ver = "V0.00";
                        System.Diagnostics.Debug.WriteLine("### Config PID ### USB Modbus LT ver read error!");
                    }
                    else
                    {
                        String temp_str;
                        // Same six-or-seven byte rule as the first LT attempt.
                        if (read_buf[9] == 0) temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 6);
                        else temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 7);
                        FW_LT_ver = temp_str;
                    }
                }

                // Device serial number read from device now
                // 00 03 00 ab 00 14 35 f4
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 ab 00 14 35 f4");
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                // Index of the first data byte after the three reply header bytes. It is reused
                // for the label, protocol version and channel type reads.
                int start_index = 3;
                int end_index = 3;
                // The text runs from start_index up to, but not including, the index
                // find_zero_byte_index returns. These four text reads have no retry.
                end_index = GlobalVar.find_zero_byte_index(read_buf);
                String read_str = System.Text.Encoding.UTF8.GetString(read_buf, start_index, (end_index - start_index));
                model = read_str;

                // Device label name read from device now
                // 00 03 00 97 00 14 f5 f8
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 97 00 14 f5 f8");
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                end_index = GlobalVar.find_zero_byte_index(read_buf);
                read_str = System.Text.Encoding.UTF8.GetString(read_buf, start_index, (end_index - start_index));
                dev_label = read_str;

                // Modbus protocol version
                //00 03 00 01 00 14 15 d4
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 01 00 14 15 d4");
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                end_index = GlobalVar.find_zero_byte_index(read_buf);
                read_str = System.Text.Encoding.UTF8.GetString(read_buf, start_index, (end_index - start_index));
                SW_Version = read_str;

                // Firts Channel Type
                // 00 03 00 15 00 14 55 d0
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 15 00 14 55 d0");
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                end_index = GlobalVar.find_zero_byte_index(read_buf);
                read_str = System.Text.Encoding.UTF8.GetString(read_buf, start_index, (end_index - start_index));
                First_Chnl_Type = read_str;


                //Check is it touch panel//
                if ((28 == device_id) || (38 == device_id) || (43 == device_id))
                {
                    // For class ids 28, 38 and 43 an extra register is read. When both of its
                    // bytes are 168, the id is raised by 900, so 38 becomes 938. That adjusted id
                    // is what get_device_name, addDevice and the later support test receive.
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 FF 00 01 B5 EB");//GET_HW_VER_HMI
                    read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                    if (null == read_buf || read_buf[1] > 16)
                    {
                        System.Diagnostics.Debug.WriteLine("### Config PID ### USB Read GET_HW_VER_HMI error!");
                    }
                    else
                    {
                        if ((168 == read_buf[3]) && (168 == read_buf[4]))
                        {
                            System.Diagnostics.Debug.WriteLine("### Config PID ### USB sees device is with TFT display! Class ID + 900!");
                            device_id += 900;
                        }
                    }
                }


                //Get device name
                dev_name = get_device_name(device_id);

                //Add Combo
                GlobalVar.mDeviceInfo.Clear();
                // The list is cleared first, so this device becomes the only entry. addDevice's
                // result minus one is used as the device's index in every later mDeviceInfo call.
                // The first argument is 1 here and 2 in the LAN path, and the serial port name is
                // stored as the address.
                int new_index = GlobalVar.mDeviceInfo.addDevice(1, device_id, First_Chnl_Type, SW_Version, dev_label, HW_HMI_ver, HW_KE_ver, FW_LT_ver, model, GlobalVar.COMPortList[comboBox_comport.SelectedIndex], dev_name);
                // Selects the new entry, passing the same index for both arguments.
                GlobalVar.mDeviceInfo.setIndex(new_index - 1, new_index - 1);

                //Device PI config support, keep the variant id
                if (GlobalVar.get_is_function_support(25, device_id) == true)
                {
                    ushort variant_id = 0;
                    // The two data bytes arrive big-endian and are reversed before BitConverter on
                    // a little-endian machine. Example: read_buf[3] = 0x01 and read_buf[4] = 0x02
                    // give variant_id 0x0102 = 258. On an error reply variant_id stays 0 and is
                    // still passed to set_pi_config_parameters.
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 E0 D9 00 01 63 E0");
                    read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                    if (null == read_buf || read_buf[1] > 16)
                    {
                        System.Diagnostics.Debug.WriteLine("### Config PID ### GET_PI_CONFIG_VARIANT_ID reply error!");
                    }
                    else
                    {
                        byte[] hex_values = new byte[2];
                        hex_values[0] = read_buf[3];
                        hex_values[1] = read_buf[4];
                        Array.Reverse(hex_values);
                        variant_id = System.BitConverter.ToUInt16(hex_values, 0);
                    }
                    System.Diagnostics.Debug.WriteLine("### Config PID ### Read variant_id = {0}", variant_id);
                    set_pi_config_parameters(new_index-1, variant_id);
                }

                bool support_just_read_coil = false;
                bool modbus_coil_enable = false;


                //PS support just read coil, for fw 206 or 210
                send_buf = GlobalVar.ArabicNumStrToHexValue("00 01 27 1d 00 01 66 a9");
                read_buf = rs232.RS232sendMOBUSCommand(send_buf);
                if (null == read_buf)
                {
                    read_buf = rs232.RS232sendMOBUSCommand_NewReadCoil(send_buf);
                    if (null != read_buf)
                    {
                        support_just_read_coil = true;
                        modbus_coil_enable = true;
                    }
                }//null == read_buf ==> Old method command fail!
                else
                {
                    if (read_buf[1] <= 16)
                    {
                        support_just_read_coil = true;
                        modbus_coil_enable = false;
                    }
                }//null != read_buf ==> Old method command is OK!

                // Both flags are written to the new entry while the probe port is still open.
                GlobalVar.mDeviceInfo.setModbusComplianceSupport(new_index - 1, support_just_read_coil);
                GlobalVar.mDeviceInfo.setModbusComplianceEnable(new_index - 1, modbus_coil_enable);

                // The probe connection is closed here, before mDeviceInfo.openDevice opens the
                // device again. The 50 ms sleep below separates the two.
                rs232.close();

                #endregion//Find device

                //Create a new instance and Open device
                #region//Open device

                System.Threading.Thread.Sleep(50);

                // Opens the device through mDeviceInfo and reads its nominal values, MAC, CAN
                // firmware version and article number. It then closes the device again, using the
                // same index as addDevice throughout.
                GlobalVar.mDeviceInfo.openDevice(new_index - 1);
                //Initialize basic data
                GlobalVar.mDeviceInfo.read_all_nominal_values(new_index - 1);
                GlobalVar.mDeviceInfo.device_read_mac(new_index - 1);
                GlobalVar.mDeviceInfo.device_read_can_fw_ver(new_index - 1);
                GlobalVar.mDeviceInfo.device_read_article_number(new_index - 1);
                GlobalVar.mDeviceInfo.closeDevice(new_index - 1);
                

                // Marks the connection as successful for the rest of the program.
                GlobalVar.device_connect_ok = true;

                // Replaces the 0 set in Load, so a close without a successful connect leaves
                // config_close_type at 0.
                GlobalVar.config_close_type = 1;
                // Close raises FormClosing, which saves the current settings to cmd.ini before
                // this method returns true.
                Close();
                #endregion//Open device

                return true;
            }
            catch
            {
                // Any exception in the sequence lands here. The probe port is closed and the
                // failure is reported under the selected port name.
                System.Diagnostics.Debug.WriteLine("### Config PID ### config_connect_usb() exception!");
                MessageBox.Show(GlobalVar.language_bs_can_not_open_comport + " " + GlobalVar.COMPortList[comboBox_comport.SelectedIndex]);
                rs232.close();
                return false;
            }
        }

        /// <summary>
        /// Runs the same probe sequence as config_connect_usb, over a SocketClient to the typed
        /// address and port, with three differences. Version reads are not retried. The device is
        /// added with 2 as first argument and the IP as its address. An exception returns false
        /// without a message box.
        /// </summary>
        private bool config_connect_lan()
        {
            Byte[] send_buf = null;
            Byte[] read_buf = null;
            int device_id = 0;
            SocketClient socket = new SocketClient();
            String ip = textBox_ip_from_1.Text + "." + textBox_ip_from_2.Text + "." + textBox_ip_from_3.Text + "." + textBox_ip_from_4.Text;
            GlobalVar.search_ip_start = ip;

            try
            {
                // Convert.ToUInt16 throws for empty text, non-digits or values above 65535. That
                // sends control to the catch below, which shows no message.
                GlobalVar.NetPort = System.Convert.ToUInt16(textBox_port.Text);
                String connect_ip = GlobalVar.search_ip_start;
                int connect_port = GlobalVar.NetPort;
                // A failed Connect disconnects and shows the socket error with the address.
                if (true == socket.Connect(connect_ip, connect_port))
                {
                    //Check device type                
                    String dev_name = "";
                    String model = "";
                    String HW_HMI_ver = "";
                    String HW_KE_ver = "";
                    String FW_LT_ver = "";
                    String dev_label = "";
                    String SW_Version = "";
                    String First_Chnl_Type = "";

                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");
                    read_buf = socket.sendMOBUSCommand(send_buf);

                    // Liveness check, as in the serial path: any non-empty reply passes.
                    if(null == read_buf || read_buf.Length == 0)
                    {
                        socket.Disconnect();
                        MessageBox.Show(GlobalVar.language_bs_can_not_read_socket + connect_ip);
                        return false;
                    }
                    
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");
                    read_buf = socket.sendMOBUSCommand(send_buf);
                    if (null == read_buf || read_buf[1] > 16)
                    {
                        System.Diagnostics.Debug.WriteLine("### Config PID ### LAN GET_DEVICE_CLASS error! Set ID to 0!");
                        device_id = 0;
                    }
                    else
                    {
                        // Class id from the low byte of the first data register, as in the serial
                        // path.
                        device_id = read_buf[4];
                    }
                    
                    if (GlobalVar.get_is_function_support(25, device_id) == false)
                    {
                        socket.Disconnect();
                        MessageBox.Show("Please selected a 10K series device!");
                        return false;
                    }
                    
                    
                    //Get device info
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 d3 00 14 b5 ed");//Read HMI ver
                    // Single attempt, unlike the serial path. A reply whose first data byte is not
                    // 86 leaves "V0.00".
                    read_buf = socket.sendMOBUSCommand(send_buf);
                    if (null == read_buf || read_buf[3] != 86)
                    {
                        HW_HMI_ver = "V0.00";
                        System.Diagnostics.Debug.WriteLine("### Config PID ### LAN Modbus HMI ver read error!");
                    }
                    else
                    {
                        String temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 5);
                        HW_HMI_ver = temp_str;
                    }

                    //Get ke version
                    if (41 != device_id)
                    {
                        // Reached only when the class id is not 41; otherwise HW_KE_ver stays "".
                        send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 bf 00 14 75 f0");//Read KE ver
                        read_buf = socket.sendMOBUSCommand(send_buf);
                        if (null == read_buf || read_buf[3] != 86)
                        {
                            HW_KE_ver = "V0.00";
                            System.Diagnostics.Debug.WriteLine("### Config PID ### LAN Modbus KE ver read error!");
                        }
                        else
                        {
                            String temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 5);
                            HW_KE_ver = temp_str;
                        }
                    }



                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 e7 00 14 f4 23");//Read LT ver
                    read_buf = socket.sendMOBUSCommand(send_buf);
                    if (null == read_buf || read_buf[3] != 86)
                    {
                        FW_LT_ver = "V0.00";
                        System.Diagnostics.Debug.WriteLine("### Config PID ### LAN Modbus LT ver read error!");
                    }
                    else
                    {
                        String temp_str;
                        // Same six-or-seven byte rule as the serial LT read, decided by
                        // read_buf[9].
                        if (read_buf[9] == 0) temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 6);
                        else temp_str = System.Text.Encoding.UTF8.GetString(read_buf, 3, 7);
                        FW_LT_ver = temp_str;
                    }


                    // Device serial number read from device now
                    // 00 03 00 ab 00 14 35 f4
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 ab 00 14 35 f4");
                    read_buf = socket.sendMOBUSCommand(send_buf);
                    int start_index = 3;
                    int end_index = 3;
                    // The text spans from index 3 up to the index find_zero_byte_index returns, as
                    // in the serial path.
                    end_index = GlobalVar.find_zero_byte_index(read_buf);
                    String read_str = System.Text.Encoding.UTF8.GetString(read_buf, start_index, (end_index - start_index));
                    model = read_str;

                    // Device label name read from device now
                    // 00 03 00 97 00 14 f5 f8
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 97 00 14 f5 f8");
                    read_buf = socket.sendMOBUSCommand(send_buf);
                    end_index = GlobalVar.find_zero_byte_index(read_buf);
                    read_str = System.Text.Encoding.UTF8.GetString(read_buf, start_index, (end_index - start_index));
                    dev_label = read_str;

                    // Modbus protocol version
                    //00 03 00 01 00 14 15 d4
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 01 00 14 15 d4");
                    read_buf = socket.sendMOBUSCommand(send_buf);
                    end_index = GlobalVar.find_zero_byte_index(read_buf);
                    read_str = System.Text.Encoding.UTF8.GetString(read_buf, start_index, (end_index - start_index));
                    SW_Version = read_str;

                    // Firts Channel Type
                    // 00 03 00 15 00 14 55 d0
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 15 00 14 55 d0");
                    read_buf = socket.sendMOBUSCommand(send_buf);
                    end_index = GlobalVar.find_zero_byte_index(read_buf);
                    read_str = System.Text.Encoding.UTF8.GetString(read_buf, start_index, (end_index - start_index));
                    First_Chnl_Type = read_str;

                    //Check is it touch panel//
                    if ((28 == device_id) || (38 == device_id) || (43 == device_id))
                    {
                        // Same TFT check as the serial path: both bytes equal to 168 raise the id
                        // by 900.
                        send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 00 FF 00 01 B5 EB");//GET_HW_VER_HMI
                        read_buf = socket.sendMOBUSCommand(send_buf);
                        if (null == read_buf || read_buf[1] > 16)
                        {
                            System.Diagnostics.Debug.WriteLine("### Config PID ### LAN Read GET_HW_VER_HMI error!");
                        }
                        else
                        {
                            if ((168 == read_buf[3]) && (168 == read_buf[4]))
                            {
                                System.Diagnostics.Debug.WriteLine("### Config PID ### LAN sees device is with TFT display");
                                device_id += 900;
                            }
                        }
                    }

                    //Get device name
                    dev_name = get_device_name(device_id);

                    //Add Combo
                    GlobalVar.mDeviceInfo.Clear();
                    // Single entry again, with 2 as first argument and the typed IP address stored
                    // as the device address.
                    int new_index = GlobalVar.mDeviceInfo.addDevice(2, device_id, First_Chnl_Type, SW_Version, dev_label, HW_HMI_ver, HW_KE_ver, FW_LT_ver, model, connect_ip, dev_name);
                    GlobalVar.mDeviceInfo.setIndex(new_index - 1, new_index - 1);

                    //Device PI config support, keep the variant id
                    if (GlobalVar.get_is_function_support(25, device_id) == true)
                    {
                        ushort variant_id = 0;
                        // Same big-endian decode of the variant id. It stays 0 on an error reply.
                        send_buf = GlobalVar.ArabicNumStrToHexValue("00 03 E0 D9 00 01 63 E0");
                        read_buf = socket.sendMOBUSCommand(send_buf);
                        if (null == read_buf || read_buf[1] > 16)
                        {
                            System.Diagnostics.Debug.WriteLine("### Config PID ### GET_PI_CONFIG_VARIANT_ID reply error!");
                        }
                        else
                        {
                            byte[] hex_values = new byte[2];
                            hex_values[0] = read_buf[3];
                            hex_values[1] = read_buf[4];
                            Array.Reverse(hex_values);
                            variant_id = System.BitConverter.ToUInt16(hex_values, 0);
                        }
                        System.Diagnostics.Debug.WriteLine("### Config PID ### Read variant_id = {0}", variant_id);
                        set_pi_config_parameters(new_index - 1, variant_id);
                    }


                    bool support_just_read_coil = false;
                    bool modbus_coil_enable = false;


                    //Check is it support modbus complience enable or disable command//
                    send_buf = GlobalVar.ArabicNumStrToHexValue("00 01 27 1d 00 01 66 a9");
                    // Same coil-support outcomes as the serial path, using the socket's two
                    // request styles.
                    read_buf = socket.sendMOBUSCommand(send_buf);
                    if (null == read_buf)
                    {
                        read_buf = socket.sendMOBUSCommand_NewReadCoil(send_buf);
                        if (null != read_buf)
                        {
                            support_just_read_coil = true;
                            modbus_coil_enable = true;
                        }
                    }
                    else
                    {
                        if (read_buf[1] <= 16)
                        {
                            support_just_read_coil = true;
                            modbus_coil_enable = false;
                        }
                    }

                    GlobalVar.mDeviceInfo.setModbusComplianceSupport(new_index - 1, support_just_read_coil);
                    GlobalVar.mDeviceInfo.setModbusComplianceEnable(new_index - 1, modbus_coil_enable);

                    // The probe socket is released before mDeviceInfo opens the device itself.
                    socket.Disconnect();

                    //Create a new instance and Open device
                    #region//Open device

                    System.Threading.Thread.Sleep(50);

                    // Same open, read and close sequence as the serial path, on the new entry's
                    // index.
                    GlobalVar.mDeviceInfo.openDevice(new_index - 1);
                    GlobalVar.mDeviceInfo.read_all_nominal_values(new_index - 1);
                    GlobalVar.mDeviceInfo.device_read_mac(new_index - 1);
                    GlobalVar.mDeviceInfo.device_read_can_fw_ver(new_index - 1);
                    GlobalVar.mDeviceInfo.device_read_article_number(new_index - 1);
                    GlobalVar.mDeviceInfo.closeDevice(new_index - 1);

                    GlobalVar.device_connect_ok = true;

                    GlobalVar.config_close_type = 1;
                    // Close raises FormClosing, which saves the settings before true is returned.
                    Close();
                    #endregion
                    return true;
                }
                else
                {
                    socket.Disconnect();
                    MessageBox.Show(GlobalVar.language_bs_can_not_connect_socket + connect_ip);
                    return false;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### config_connect_lan() exception!");
                // Disconnects and returns false without a message box.
                socket.Disconnect();
                return false;
            }
        }

        #endregion

        #region//About Network port
        /// <summary>
        /// Shared KeyPress handler for all four address boxes. Only digits and control characters
        /// such as Backspace get through; anything else is marked handled and not inserted.
        /// </summary>
        private void textBox_ip_from_1_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))) e.Handled = true;
        }

        private void textBox_ip_from_1_TextChanged_1(object sender, EventArgs e)
        {
            // Moves focus to the next octet once the box holds MaxLength characters. For example,
            // with MaxLength 3, typing "192" jumps to the second box; a shorter octet needs the
            // user to move on by hand.
            if (textBox_ip_from_1.Text.Length == textBox_ip_from_1.MaxLength)
            {
                textBox_ip_from_2.Focus();
            }
        }

        private void textBox_ip_from_2_TextChanged_1(object sender, EventArgs e)
        {
            // Advances to the third octet when this box is full.
            if (textBox_ip_from_2.Text.Length == textBox_ip_from_2.MaxLength)
            {
                textBox_ip_from_3.Focus();
            }
        }

        private void textBox_ip_from_3_TextChanged_1(object sender, EventArgs e)
        {
            // Advances to the fourth octet when this box is full.
            if (textBox_ip_from_3.Text.Length == textBox_ip_from_3.MaxLength)
            {
                textBox_ip_from_4.Focus();
            }
        }

        private void textBox_ip_from_4_TextChanged_1(object sender, EventArgs e)
        {
            // The last octet hands focus to the port box, where the port check runs on Leave.
            if (textBox_ip_from_4.Text.Length == textBox_ip_from_4.MaxLength)
            {
                textBox_port.Focus();
            }
        }
        #endregion

        #region//Language Changing
        /// <summary>
        /// Raised by _cultureManager when the application UI culture changes.
        /// </summary>
        private void _cultureManager_UICultureChanged(CultureInfo newCulture)
        {
            UpdateLanguage();
        }

        private void UpdateLanguage()
        {
            // Only reads the current culture into a local; no control text is changed here.
            CultureInfo lDefault = CultureManager.ApplicationUICulture;
        }
        #endregion

        private void textBox_port_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same digit-and-control-character filter as the address boxes.
                if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))) e.Handled = true;
                string ttt_1 = textBox_ip_from_1.Text;
                string ttt_2 = textBox_ip_from_2.Text;
                string ttt_3 = textBox_ip_from_3.Text;
                string ttt_4 = textBox_ip_from_4.Text;
                string rrr_1 = textBox_port.Text;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### textBox_port_KeyPress_1() exception!");            
            }
        }

        private void textBox_port_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the port check at once. SuppressKeyPress stops the key from reaching the
            // text box as a character.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                configuration_set_user_input(GlobalVar.BatterySimuUserInputType.Port_Number);
            }
        }

        private void textBox_port_Leave(object sender, EventArgs e)
        {
            // Also runs when focus leaves the box, so the port text is normalized before a later
            // connect reads it.
            configuration_set_user_input(GlobalVar.BatterySimuUserInputType.Port_Number);
        }

        /// <summary>
        /// Only Port_Number is handled; other types are logged. Examples: "" or "abc" becomes
        /// "5025" and the method returns. "70000" shows a message and becomes "65535". "0502"
        /// becomes "502", because the text is rewritten from the parsed number.
        /// </summary>
        private void configuration_set_user_input(GlobalVar.BatterySimuUserInputType type)
        {
            int limit = 0;
            try
            {
                switch (type)
                {
                    case GlobalVar.BatterySimuUserInputType.Port_Number:
                        try
                        {
                            // Convert.ToInt32 also throws on values beyond int range, so
                            // "99999999999" falls back to "5025" rather than being clamped.
                            limit = System.Convert.ToInt32(textBox_port.Text);
                        }
                        catch
                        {
                            textBox_port.Text = (5025).ToString();
                            return;
                        }

                        if (limit > 65535)
                        {
                            String temp1 = " " + GlobalVar.language_general_maximum + " = " + 65535.ToString();
                            String temp2 = GlobalVar.language_general_error_value_out_of_range + " : " + temp1;
                            MessageBox.Show(temp2);
                            limit = 65535;
                        }
                        textBox_port.Text = limit.ToString();
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Config PID ### configuration_set_user_input() type error!");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### configuration_set_user_input() exception!");            
            }
        }


        /// <summary>
        /// Rebuilds the port list on demand, for example after a device is plugged in.
        /// </summary>
        private void button_refresh_Click(object sender, EventArgs e)
        {
            configuration_refresh_comport();
        }

        private void button_demo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loading order matters. The tables from deviceclass.ini must be filled before
        /// configuration_refresh_comport, which uses them through is_it_our_device. iniRW_bs must
        /// exist before the refresh reads SETUP/COMPORT. Without cmd.ini, the address, port,
        /// transport and serial list stay as InitializeComponent set them.
        /// </summary>
        private void Configuration_PID_Load(object sender, EventArgs e)
        {
            try
            {
                INIHelper iniRW = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\deviceclass.ini");
                // Fills GlobalVar.ClassId and GlobalVar.ClassInfo from section CLASSES, then
                // Support_Device_Name and Support_Dummy from section NAMES. ClassId entries are
                // later parsed as integers by get_device_name.
                iniRW.GetAllKeyValues("CLASSES", out GlobalVar.ClassId, out GlobalVar.ClassInfo);
                iniRW.GetAllKeyValues("NAMES", out GlobalVar.Support_Device_Name, out GlobalVar.Support_Dummy);

                iniRW_bs = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");
                string userDocCMDini = GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini";
                bool ist = File.Exists(userDocCMDini);
                if (ist == true)
                {
                    string str_temp1 = iniRW_bs.Read("SETUP", "IP_ADDRESS");
                    // IP_ADDRESS must hold at least four dot-separated parts. With fewer, the
                    // indexing throws, and the catch skips the rest of Load, including the
                    // language boxes and the reset of config_close_type.
                    string[] ip = str_temp1.Split('.');
                    textBox_ip_from_1.Text = ip[0];
                    textBox_ip_from_2.Text = ip[1];
                    textBox_ip_from_3.Text = ip[2];
                    textBox_ip_from_4.Text = ip[3];

                    string str_temp2 = iniRW_bs.Read("SETUP", "PORT_NUMBER");
                    textBox_port.Text = str_temp2;

                    // Only the exact text "1" selects USB; any other value selects LAN. Setting
                    // the two boxes raises their CheckedChanged handlers whenever a value actually
                    // changes.
                    GlobalVar.boolUSBEnable = iniRW_bs.Read("SETUP", "USB_ENABLE").Equals("1");
                    chkUSBEnable.Checked = (bool)GlobalVar.boolUSBEnable;
                    chkNETEnable.Checked = !(bool)GlobalVar.boolUSBEnable;


                    // Built only when cmd.ini exists, after the class tables and iniRW_bs are
                    // ready.
                    configuration_refresh_comport();
                }

                // Ticks the box for the current index. Setting Checked from code does not raise
                // Click, so GlobalVar.enumLanguage is left unchanged. Any index outside 0..5 ticks
                // English and switches the UI culture to "En" at once.
                switch ((int)GlobalVar.enumLanguage)
                {
                    case 0:
                        checkBox_english.Checked = true;
                        break;
                    case 1:
                        checkBox_chinese.Checked = true;
                        break;
                    case 2:
                        checkBox_german.Checked = true;
                        break;
                    case 3:
                        checkBox_russia.Checked = true;
                        break;
                    case 4:
                        checkBox_french.Checked = true;
                        break;
                    case 5:
                        checkBox_spanish.Checked = true;
                        break;
                    default:
                        checkBox_english.Checked = true;
                        CultureManager.ApplicationUICulture = new CultureInfo("En");
                        System.Diagnostics.Debug.WriteLine("### Config PID ### Language setting error!");
                        break;
                }

                // Baseline for the language-change check in FormClosing.
                initial_language = GlobalVar.enumLanguage;
                this.Text = "EA Power Control - " + GlobalVar.language_general_config;

                // Reset to 0, so the value becomes 1 only after a successful connect during this
                // showing of the form.
                GlobalVar.config_close_type = 0;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### Configuration_Load() exception!");            
            }
        }

        /// <summary>
        /// Runs on every close, whether after a connect or from the user. It writes SETUP keys
        /// COMPORT, IP_ADDRESS, PORT_NUMBER, USB_ENABLE and NET_ENABLE. Only when the language
        /// index changed since Load does it also write LANGUAGE, set the UI culture and reload the
        /// translation strings. Errors are only logged.
        /// </summary>
        private void Configuration_PID_FormClosing(object sender, FormClosingEventArgs e)
        {
            String temp_str = "";
            try
            {
                // Stores the full item text, which configuration_refresh_comport accepts on the
                // next load. Convert.ToString of a null SelectedItem gives "", so with no
                // selection an empty COMPORT is written.
                temp_str = Convert.ToString(comboBox_comport.SelectedItem);
                iniRW_bs.Write("SETUP", "COMPORT", temp_str);

                temp_str = textBox_ip_from_1.Text + "." + textBox_ip_from_2.Text + "." + textBox_ip_from_3.Text + "." + textBox_ip_from_4.Text;
                iniRW_bs.Write("SETUP", "IP_ADDRESS", temp_str);
                iniRW_bs.Write("SETUP", "PORT_NUMBER", textBox_port.Text);

                // USB_ENABLE and NET_ENABLE are always written as opposites: "1" and "0" with USB,
                // "0" and "1" with LAN. Load reads only USB_ENABLE.
                if ((bool)GlobalVar.boolUSBEnable) temp_str = "1";
                else temp_str = "0";
                iniRW_bs.Write("SETUP", "USB_ENABLE", temp_str);
                if (!(bool)GlobalVar.boolUSBEnable) temp_str = "1";
                else temp_str = "0";
                iniRW_bs.Write("SETUP", "NET_ENABLE", temp_str);

                 if (initial_language != GlobalVar.enumLanguage)
                 {
                     // Written as the index number, for example "3" for Russian.
                     temp_str = GlobalVar.enumLanguage.ToString();
                     iniRW_bs.Write("SETUP", "LANGUAGE", temp_str);

                     // Maps 0 to "En", 1 to "zh-Hans", 2 to "De", 3 to "Ru", 4 to "Fr" and 5 to
                     // "Es"; anything else falls back to "En".
                     switch ((int)GlobalVar.enumLanguage)
                     {
                        case 0:
                            CultureManager.ApplicationUICulture = new CultureInfo("En");
                            break;
                        case 1:
                            CultureManager.ApplicationUICulture = new CultureInfo("zh-Hans");
                            break;
                        case 2:
                            CultureManager.ApplicationUICulture = new CultureInfo("De");
                            break;
                        case 3:
                            CultureManager.ApplicationUICulture = new CultureInfo("Ru");
                            break;
                        case 4:
                            CultureManager.ApplicationUICulture = new CultureInfo("Fr");
                            break;
                        case 5:
                            CultureManager.ApplicationUICulture = new CultureInfo("Es");
                            break;
                        default:
                            CultureManager.ApplicationUICulture = new CultureInfo("En");
                            System.Diagnostics.Debug.WriteLine("### Config PID ### Configuration_FormClosing() language error!");
                            break;
                     }
                     // Called only after the culture has been changed.
                     GlobalVar.read_translation_strings();
                 }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### Configuration_FormClosing() exception!");            
            }

        }
        #region//Other functoins
        /// <summary>
        /// Stores the variant id for the device at device_index. It then looks up eight values with
        /// get_pi_config_variant_value, using selectors 1 to 8 in the order named in the inline
        /// comments, and stores each one. Any exception is logged and leaves the values set so far
        /// in place.
        /// </summary>
        void set_pi_config_parameters(int device_index, ushort variant_id)
        {
            try
            {
                GlobalVar.mDeviceInfo.set_pi_config_variant_id(device_index, variant_id);
                UInt32 the_pi_config_p_scale_uint = GlobalVar.get_pi_config_variant_value(1, variant_id);//p_scale
                GlobalVar.mDeviceInfo.set_pi_config_p_scale_uint(device_index, the_pi_config_p_scale_uint);

                UInt32 the_pi_config_p_min_uint = GlobalVar.get_pi_config_variant_value(2, variant_id);//p_min
                GlobalVar.mDeviceInfo.set_pi_config_p_min_uint(device_index, the_pi_config_p_min_uint);

                UInt32 the_pi_config_p_default_uint = GlobalVar.get_pi_config_variant_value(3, variant_id);//p_default
                GlobalVar.mDeviceInfo.set_pi_config_p_default_uint(device_index, the_pi_config_p_default_uint);

                UInt32 the_pi_config_p_max_uint = GlobalVar.get_pi_config_variant_value(4, variant_id);//p_max
                GlobalVar.mDeviceInfo.set_pi_config_p_max_uint(device_index, the_pi_config_p_max_uint);

                UInt32 the_pi_config_i_scale_uint = GlobalVar.get_pi_config_variant_value(5, variant_id);//i_scale
                GlobalVar.mDeviceInfo.set_pi_config_i_scale_uint(device_index, the_pi_config_i_scale_uint);

                UInt32 the_pi_config_i_min_uint = GlobalVar.get_pi_config_variant_value(6, variant_id);//i_min
                GlobalVar.mDeviceInfo.set_pi_config_i_min_uint(device_index, the_pi_config_i_min_uint);

                UInt32 the_pi_config_i_default_uint = GlobalVar.get_pi_config_variant_value(7, variant_id);//i_default
                GlobalVar.mDeviceInfo.set_pi_config_i_default_uint(device_index, the_pi_config_i_default_uint);

                UInt32 the_pi_config_i_max_uint = GlobalVar.get_pi_config_variant_value(8, variant_id);//i_max
                GlobalVar.mDeviceInfo.set_pi_config_i_max_uint(device_index, the_pi_config_i_max_uint);

                // Comes after all eight setters, so the calculation sees every value just stored
                // for this variant.
                GlobalVar.mDeviceInfo.pi_config_calculate_max_min_default(device_index);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Config PID ### set_pi_config_parameters() exception!");            
            }
        }
        #endregion
    }
}
