/*
 * Runs a settings dialog that loads connection, temperature-unit and language choices from an INI
 * file under the public documents folder and writes them all back to that file whenever the form
 * closes. On opening, it reads the device class and name tables into GlobalVar, fills the fields,
 * and builds the serial port list by matching each port name against Windows Plug and Play device
 * names. The connect button probes the device over serial or a socket with a fixed series of
 * request frames, then registers it as the one entry in GlobalVar.mDeviceInfo, reads its nominal
 * values and closes the form. The demo button registers a fixed demo device instead, and
 * GlobalVar.config_close_type records which path ended the dialog.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Management;
using System.Globalization;
using Infralution.Localization;

namespace Easy_Power
{
    /// <summary>
    /// Most handlers read or write settings in GlobalVar, so this form changes application-wide
    /// state rather than keeping its own copy. The only per-instance state is the INI helper, the
    /// starting language and the first-call flag.
    /// </summary>
    public class Configuration_FENDAREX : Form
    {
        ToolTip tt_config = new ToolTip();
        /// <summary>
        /// Created in Configuration_Load after the device class file is read, then used by the port
        /// refresh and by FormClosing. If Load throws before creating it, those later calls throw
        /// too and end in their catch blocks.
        /// </summary>
        INIHelper iniRW_bs;
        /// <summary>
        /// Holds the language index captured at the end of Load. FormClosing compares
        /// GlobalVar.enumLanguage against it, so the culture is switched and translation strings
        /// reloaded only when the user picked a different language.
        /// </summary>
        private int initial_language = 0;
        /// <summary>
        /// Stays true with the parameterless constructor and is replaced only by the one-argument
        /// constructor.
        /// </summary>
        private bool config_first_call = true;

        private TabPage tabPage_language;
        private PictureBox pictureBox4;
        private CheckBox checkBox_chinese;
        private PictureBox pictureBox3;
        private CheckBox checkBox_russia;
        private PictureBox pictureBox2;
        private CheckBox checkBox_english;
        private PictureBox pictureBox1;
        private CheckBox checkBox_german;
        private TabPage tabPage_general;
        private TextBox textBox_port;
        private TextBox textBox_ip_from_4;
        private TextBox textBox_ip_from_3;
        private TextBox textBox_ip_from_2;
        private TextBox textBox_ip_from_1;
        private Label label7;
        private Label label11;
        private Label label12;
        private Label label13;
        private ComboBox comboBox_comport;
        private Label label_select_device;
        private CheckBox chkNETEnable;
        private CheckBox chkUSBEnable;
        private TabControl tabControl1;
        private Button button_config_connect;
        private CultureManager _cultureManager;
        private CheckBox checkBox_degree_f;
        private CheckBox checkBox_degree_c;
        private Label label1;
        private Button button_refresh;
        private Button button_demo;
        private CheckBox checkBox_spanish;
        private CheckBox checkBox_french;
        private PictureBox pictureBox_spanish;
        private PictureBox pictureBox_french;
        private IContainer components = null;

        /// <summary>
        /// 时间输入
        /// </summary>
        private enum TimeInputType
        {
            Low_Level_Timer = 0,
            Disconnect_Count = 1,
        }

        /// <summary>
        /// 配置窗口构造
        /// </summary>
        public Configuration_FENDAREX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the same controls as the parameterless constructor, then records the caller's
        /// flag after they exist.
        /// </summary>
        public Configuration_FENDAREX( bool first_call )
        {
            InitializeComponent();
            config_first_call = first_call;
        }

        /// <summary>
        /// 配置窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Configuration_Load(object sender, EventArgs e)
        {
            try
            {
                // The CLASSES section fills ClassId and ClassInfo, and NAMES fills
                // Support_Device_Name, which is_it_our_device searches later. Any exception from
                // these reads jumps to the catch and skips the rest of Load, including the
                // language checkboxes.
                INIHelper DevInfo = new INIHelper( GlobalVar.USER_PUBLIC_DOC + @"\device_info\deviceclass.ini" );
                DevInfo.GetAllKeyValues("CLASSES", out GlobalVar.ClassId, out GlobalVar.ClassInfo);
                DevInfo.GetAllKeyValues("NAMES", out GlobalVar.Support_Device_Name, out GlobalVar.Support_Dummy);

                // The helper is created whether or not the file exists, so the refresh and closing
                // code can still use it. The existence check that follows only decides whether
                // stored values are loaded into the controls.
                iniRW_bs = new INIHelper( GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini" );
                string config_file_path = GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini";
                bool configstatus = File.Exists( config_file_path );
                if (configstatus == true)
                {
                    // IP Address
                    string ipadr = iniRW_bs.Read("SETUP", "IP_ADDRESS");
                    string[] words_adr = ipadr.Split('.');
                    textBox_ip_from_1.Text = words_adr[0];
                    textBox_ip_from_2.Text = words_adr[1];
                    textBox_ip_from_3.Text = words_adr[2];
                    textBox_ip_from_4.Text = words_adr[3];

                    // Port
                    string portnum = iniRW_bs.Read("SETUP", "PORT_NUMBER");
                    textBox_port.Text = portnum;

                    // Temperature Unit
                    GlobalVar.temperature_unit_degree_c = iniRW_bs.Read("SETUP", "TEMP_UNIT_C").Equals("1");
                    // Called after the global unit is assigned, and called again on every close.
                    GlobalVar.battery_simu_temperature_unit_reset();
                    // Assigning Checked raises checkBox_degree_c_CheckedChanged only when the
                    // value differs from the designer default of checked. That handler then flips
                    // the Fahrenheit box to match.
                    checkBox_degree_c.Checked = GlobalVar.temperature_unit_degree_c;

                    // enable usb or lan. default is usb
                    GlobalVar.boolUSBEnable = iniRW_bs.Read("SETUP", "USB_ENABLE").Equals("1");
                    chkUSBEnable.Checked = GlobalVar.boolUSBEnable;
                    chkNETEnable.Checked = !GlobalVar.boolUSBEnable;

                    // Runs only when cmd.ini exists. Without the file, the combo box keeps its
                    // designer items and GlobalVar.COMPortList keeps whatever it held before this
                    // form opened.
                    configuration_refresh_comport();
                }

                // Setting Checked from code does not raise the boxes' Click handlers, so
                // enumLanguage is not rewritten here. Indexes 0 to 5 map to English, Chinese,
                // German, Russian, French and Spanish, the same order the Click handlers and the
                // culture switch in FormClosing use.
                switch (GlobalVar.enumLanguage)
                {
                    case 0: checkBox_english.Checked = true; break;
                    case 1: checkBox_chinese.Checked = true; break;
                    case 2: checkBox_german.Checked = true; break;
                    case 3: checkBox_russia.Checked = true; break;
                    case 4: checkBox_french.Checked = true; break;
                    case 5: checkBox_spanish.Checked = true; break;
                    // An out-of-range index shows English and switches the UI culture immediately.
                    // enumLanguage keeps its invalid value, however, so initial_language captures
                    // that value as well.
                    default:
                        checkBox_english.Checked = true;
                        CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En");
                        Debug.WriteLine("### Config FENDAREX ### Language setting error!");
                        break;
                }
                initial_language = GlobalVar.enumLanguage;
                this.Text = "Northwind Power Control - " + GlobalVar.language_general_config;
                // Resets the close type to 0 on each open unless the last dialog ended in demo
                // mode (2). The connect paths set 1 and the demo button sets 2 just before
                // closing.
                if ( GlobalVar.config_close_type != 2 ) GlobalVar.config_close_type = 0;
            }
            catch
            {
                // After a failure anywhere above, every control not yet filled keeps its designer
                // value, and the only trace is the debug line.
                Debug.WriteLine("### Config FENDAREX ### Configuration_Load() exception!");
            }
        }

        /// <summary>
        /// 刷新串口
        /// </summary>
        private void configuration_refresh_comport()
        {
            // Rebuilds the port combo box. Each entry is the port name, followed by " - " and a
            // supported device name when the matching Plug and Play name contains one. Failures
            // outside the WMI block, such as a null iniRW_bs, are logged and leave the combo as
            // far as it was filled.
            try
            {
                GlobalVar.COMPortList = SerialPort.GetPortNames();
                string hmi = "";                            // HMI name
                // Both arrays are sized by the port list read just above.
                string[] allcom_usb = new string[GlobalVar.COMPortList.Length];
                string[] session_name_list = new string[GlobalVar.COMPortList.Length];
                // Reset again before use below; it ends as the index of the port that equals the
                // stored COMPORT setting.
                int match_index = 0;
                string all_com_list_str;
                try
                {
                    // Fetch CIM instance of Win32_PnPEntity class 
                    // find all DevicesClassGuids = {4d36e978-e325-11ce-bfc1-08002be10318}
                    int index_search = 0;
                    using (ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\""))
                    {
                        foreach (ManagementObject obj in searcher.Get())
                        {
                            // Stores at most one name per port, in WMI enumeration order rather
                            // than port order. Example: with 3 ports and 5 matching entities, only
                            // the first 3 enumerated names are kept, and a port whose entity came
                            // later gets no name.
                            if (index_search >= GlobalVar.COMPortList.Length) break;
                            // Display the object.
                            session_name_list[index_search] = obj["Name"].ToString();
                            index_search++;
                        }
                        // find all com which contains (COMx) then save it's full name
                        for (int i = 0; i < GlobalVar.COMPortList.Length; i++)
                        {
                            for (int j = 0; j < GlobalVar.COMPortList.Length; j++)
                            {
                                string com_name_compare = "(" + GlobalVar.COMPortList[j] + ")";
                                // Slots past the number of entities found stay null and are
                                // skipped.
                                if (session_name_list[i] != null && session_name_list[i].Contains(com_name_compare))
                                {
                                    allcom_usb[j] = session_name_list[i];
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    Debug.WriteLine("### Config FENDAREX ### Create configuration_refresh_comport() exception!");
                }

                match_index = 0;
                // If no entry equals the saved port exactly, the first port is selected.
                all_com_list_str = iniRW_bs.Read("SETUP", "COMPORT");
                // Clearing the list sets SelectedIndex to -1. With no ports it stays -1, because
                // the selection below is set only when a port exists.
                comboBox_comport.Items.Clear();
                if (GlobalVar.COMPortList.Length == 0)
                {
                    Debug.WriteLine("### Config FENDAREX ### Find No Com Port!");
                }
                else
                {
                    // Items are added in COMPortList order, one per port, so a combo index is also
                    // an index into COMPortList. config_connect_usb depends on this when it opens
                    // the selected port.
                    for (int i = 0; i < GlobalVar.COMPortList.Length; i++)
                    {
                        // allcom_usb follows the same port list.
                        hmi = (i < allcom_usb.Length) ? is_it_our_device( allcom_usb[i] ) : "";
                        if ("" != hmi)
                            comboBox_comport.Items.Add(GlobalVar.COMPortList[i] + " - " + hmi);
                        else
                            comboBox_comport.Items.Add(GlobalVar.COMPortList[i]);

                        // Compares the stored setting with the bare port name only. Example: a
                        // stored "COM3" with ports COM1 and COM3 selects index 1. When nothing
                        // matches, match_index stays 0.
                        if (all_com_list_str == GlobalVar.COMPortList[i])
                            match_index = i;
                    }
                    comboBox_comport.SelectedIndex = match_index;
                }
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### configuration_refresh_comport() exception!");
            }
        }

        /// <summary>
        /// IP地址校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IPAddress_Validating(object sender, CancelEventArgs e)
        {
            // Accepts a whole number from 0 to 255 as typed, and replaces anything above 255 with
            // "255" and accepts that. It cancels in every other case: negative numbers, empty
            // text, non-digits, numbers too large for int, or a sender that is not a TextBox.
            // Example: "300" becomes "255", while "-1" and "" cancel and keep focus in the box.
            TextBox text = sender as TextBox;
            if (text != null)
            {
                int ipSegment;
                if (int.TryParse(text.Text, out ipSegment))
                {
                    if (ipSegment >= 0 && ipSegment <= 255) return;
                    else if (ipSegment > 255)
                    {
                        text.Text = "255";
                        return;
                    }
                }
            }
            e.Cancel = true;
        }

        /// <summary>
        /// 配置窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Configuration_FormClosing(object sender, FormClosingEventArgs e)
        {
            string fake_str = "";
            // Runs on every close, including the this.Close() calls in the connect and demo paths,
            // so each way out saves all settings from the current controls and globals.
            try
            {
                // Write COM
                fake_str = Convert.ToString(comboBox_comport.SelectedItem);
                iniRW_bs.Write("SETUP", "COMPORT", fake_str);

                // Write IP
                fake_str = textBox_ip_from_1.Text + "." + textBox_ip_from_2.Text + "." + textBox_ip_from_3.Text + "." + textBox_ip_from_4.Text;
                iniRW_bs.Write("SETUP", "IP_ADDRESS", fake_str);

                // Write Port number
                iniRW_bs.Write("SETUP", "PORT_NUMBER", textBox_port.Text);

                // write temperature unit
                if ( GlobalVar.temperature_unit_degree_c )
                    fake_str = "1";
                else
                    fake_str = "0";
                iniRW_bs.Write("SETUP", "TEMP_UNIT_C", fake_str);

                // USB / LAN enable
                if ( GlobalVar.boolUSBEnable )
                    fake_str = "1";
                else
                    fake_str = "0";
                iniRW_bs.Write("SETUP", "USB_ENABLE", fake_str);

                // NET_ENABLE is always written as the inverse of USB_ENABLE, and Load reads back
                // only USB_ENABLE.
                if (!GlobalVar.boolUSBEnable)
                    fake_str = "1";
                else
                    fake_str = "0";
                iniRW_bs.Write("SETUP", "NET_ENABLE", fake_str);

                // write Language
                if ( initial_language != GlobalVar.enumLanguage )
                {
                    fake_str = GlobalVar.enumLanguage.ToString();
                    iniRW_bs.Write("SETUP", "LANGUAGE", fake_str);

                    // This index-to-culture mapping must stay aligned with the Click handlers and
                    // the switch in Load. The default case falls back to English and only logs.
                    switch (GlobalVar.enumLanguage)
                    {
                        case 0: CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En"); break;
                        case 1: CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("zh-Hans"); break;
                        case 2: CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("De"); break;
                        case 3: CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Ru"); break;
                        case 4: CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Fr"); break;
                        case 5: CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Es"); break;
                        default:
                            CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En");
                            Debug.WriteLine("### Config FENDAREX ### Configuration_FormClosing() language error!");
                            break;
                    }
                    // Runs after the new culture is assigned and only when the language changed.
                    GlobalVar.read_translation_strings();
                }
                // Called on every close, whether or not any setting changed.
                GlobalVar.battery_simu_temperature_unit_reset();
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### Configuration_FormClosing() exception!");
            }
        }

        /// <summary>
        /// LAN enable
        /// </summary>
        private void chkNETEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler in the USB/LAN pair sets its own global and forces the other box to the
            // opposite state. That assignment fires the other handler once, and the chain stops
            // because Checked raises CheckedChanged only when its value actually changes. This
            // keeps boolUSBEnable and boolNETEnable opposite.
            if (chkNETEnable.Checked)
            {
                GlobalVar.boolNETEnable = true;
            }
            else
            {
                GlobalVar.boolNETEnable = false;
            }
            chkUSBEnable.Checked = !chkNETEnable.Checked;
        }

        /// <summary>
        /// USB enable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUSBEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the LAN handler. Because the chain runs both handlers, either click leaves
            // both globals set.
            if (chkUSBEnable.Checked)
            {
                GlobalVar.boolUSBEnable = true;
            }
            else
            {
                GlobalVar.boolUSBEnable = false;
            }
            chkNETEnable.Checked = !chkUSBEnable.Checked;
        }

        /// <summary>
        /// Clears all six boxes directly. The language boxes are wired to Click rather than
        /// CheckedChanged, so clearing them runs no handler.
        /// </summary>
        private void uncheck_all_language()
        {
            checkBox_german.Checked = false; checkBox_english.Checked = false; checkBox_russia.Checked = false;
            checkBox_chinese.Checked = false; checkBox_french.Checked = false; checkBox_spanish.Checked = false;
        }

        /// <summary>
        /// A click has already toggled the box by the time Click runs. Setting Checked back to true
        /// keeps a re-clicked language selected, and the chosen index takes effect only when the
        /// form closes.
        /// </summary>
        private void checkBox_french_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_french.Checked = true;
            GlobalVar.enumLanguage = 4;
        }

        private void checkBox_spanish_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_spanish.Checked = true;
            GlobalVar.enumLanguage = 5;
        }

        private void checkBox_german_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_german.Checked = true;
            GlobalVar.enumLanguage = 2;
        }

        private void checkBox_english_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_english.Checked = true;
            GlobalVar.enumLanguage = 0;
        }

        private void checkBox_russia_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_russia.Checked = true;
            GlobalVar.enumLanguage = 3;
        }

        private void checkBox_chinese_Click(object sender, EventArgs e)
        {
            uncheck_all_language();
            checkBox_chinese.Checked = true;
            GlobalVar.enumLanguage = 1;
        }

        /// <summary>
        /// 更新并获得连接，同时尝试使用 USB 侦测是否有连接
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">参数</param>
        private void button_config_connect_Click(object sender, EventArgs e)
        {
            // Picks the transport from the USB box at click time. Each path closes the form itself
            // on success and shows its own message on most failures; exceptions that escape are
            // only logged.
            try
            {
                if (chkUSBEnable.Checked)
                    config_connect_usb();
                else
                    config_connect_lan();
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### button_config_connect_Click() exception!");
            }
        }

        private string is_it_our_device(string this_device_info)
        {
            // Returns the first Support_Device_Name entry found as a substring of the Plug and
            // Play name. A null name, no match or an exception gives an empty string. Order
            // matters when one supported name contains another: with entries "ABC" then "ABC 2",
            // the name "ABC 2 (COM4)" returns "ABC".
            int i = 0;
            if (this_device_info == null)
            {
                Debug.WriteLine("### Config FENDAREX ### this_device_info = null!");
                return "";
            }

            try
            {
                for (i = 0; i < GlobalVar.Support_Device_Name.Length; i++)
                {
                    if (this_device_info.Contains(GlobalVar.Support_Device_Name[i]))
                    {
                        string debug = "### Config FENDAREX ### It's our device : " + this_device_info;
                        Debug.WriteLine(debug);
                        return GlobalVar.Support_Device_Name[i];
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### is_it_our_device() exception!");
            }
            return "";
        }

        private string get_device_name(int class_num)
        {
            // Returns ClassInfo_Name at the index of the first ClassId entry that parses to
            // class_num, so the two arrays must be parallel. Non-numeric ids are skipped, and no
            // match returns an empty string and logs. Example: a class of 928 (28 plus the 900
            // offset) needs its own "928" entry, because the base class 28 is not tried.
            string device_name = "";
            try
            {
                int result = 0;
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    if (int.TryParse(GlobalVar.ClassId[i], out result))
                    {
                        if (result == class_num)
                        {
                            device_name = GlobalVar.ClassInfo_Name[i];
                            break;
                        }
                    }
                }
                if (device_name == "")
                    Debug.WriteLine("### Config FENDAREX ### get_device_name() error!");
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### get_device_name() exception!");
            }
            return device_name;
        }
        private bool config_connect_usb()
        {

            byte[] info = null;
            byte[] rt_val = null;
            // The port opened is the one at the combo's selected index, which lines up with
            // COMPortList because of how the refresh fills the list. Every return after the port
            // is opened closes comm first.
            RS232 comm = new RS232();
            try
            {
                int classnum = 0;
                // Returns before any port access when no ports were found, with a message.
                if (GlobalVar.COMPortList.Length == 0)
                {
                    MessageBox.Show(GlobalVar.language_bs_no_comport_is_found);
                    return false;
                }

                if (!comm.open(GlobalVar.COMPortList[comboBox_comport.SelectedIndex]))
                {
                    MessageBox.Show(GlobalVar.language_bs_can_not_open_comport + " " + GlobalVar.COMPortList[comboBox_comport.SelectedIndex]);
                    comm.close();
                    return false;
                }
                Debug.WriteLine("Start to search : " + GlobalVar.COMPortList[comboBox_comport.SelectedIndex]);

                // The same request frame is sent twice: the first reply only shows that the device
                // answers, and the class number comes from the second.
                info = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");
                rt_val = comm.RS232sendMOBUSCommand(info);
                // no response, return
                if (rt_val == null || rt_val.Length == 0)
                {
                    comm.close();
                    MessageBox.Show( GlobalVar.language_bs_can_not_read_comport + " " + GlobalVar.COMPortList[comboBox_comport.SelectedIndex] );
                    return false;
                }

                string name = "";
                string serial = "";
                string hmi_ver = "";
                string ke_ver = "";
                string lt_ver = "";
                string can1_ver = "";
                string can2_ver = "";

                info = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");
                rt_val = comm.RS232sendMOBUSCommand(info);
                // error response or wrong response
                if (rt_val == null || rt_val[1] > 16)
                {
                    // simu mode, don't care
                    Debug.WriteLine("### Config FENDAREX ### USB GET_DEVICE_CLASS error! Set ID to 0!");
                    classnum = 0;
                }
                else
                {
                    // Byte 4 alone becomes the class number, so it ranges from 0 to 255. A null
                    // reply or a second byte above 16 leaves the class at 0.
                    classnum = rt_val[4];
                }

                // when in battery simu need no check!
                if (!GlobalVar.battery_simu_test_mode)
                {
                    // Outside simulation mode, class 0 from a failed read is checked like any
                    // other class. The device is rejected when get_is_function_support(20,
                    // classnum) returns false.
                    if (!(GlobalVar.get_is_function_support(20, classnum)))
                    {
                        Debug.WriteLine("### Config FENDAREX ### USB: Not a PSB device!");
                        MessageBox.Show(GlobalVar.language_bs_not_psb_device);
                        comm.close();
                        return false;
                    }
                }

                // Sometimes you need to read twice
                bool needs_read_again = false;

                /******************************
                 * HMI ver
                 * ****************************/
                info = GlobalVar.ArabicNumStrToHexValue("00 03 00 d3 00 14 b5 ed");
                // Each version read requires byte 3 of the reply to equal 0x56 and then decodes 5
                // bytes from index 3 as UTF-8; otherwise it records "V0.00". A null reply throws
                // at the index, and the catch reports the port as unopenable.
                rt_val = comm.RS232sendMOBUSCommand(info);
                if (rt_val[3] != 0x56)
                {
                    hmi_ver = "V0.00";
                    Debug.WriteLine("### Config FENDAREX ### USB Modbus HMI ver read error 1!");
                    needs_read_again = true;
                }
                else
                {
                    string str = Encoding.UTF8.GetString(rt_val, 3, 5);
                    hmi_ver = str;
                }

                // need read agian
                if (needs_read_again)
                {
                    Debug.WriteLine("### Config FENDAREX ### USB Modbus Read HMI ver again!");
                    // Repeats the read once after sleep_with_doevent(1000, 50). If the second read
                    // also fails, the value stays "V0.00".
                    GlobalVar.sleep_with_doevent(1000, 50);

                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 d3 00 14 b5 ed");
                    rt_val = comm.RS232sendMOBUSCommand(info);
                    if (rt_val[3] != 0x56)
                    {
                        hmi_ver = "V0.00";
                        Debug.WriteLine("### Config FENDAREX ### USB Modbus HMI ver read error 2!");
                    }
                    else
                    {
                        string str = Encoding.UTF8.GetString(rt_val, 3, 5);
                        hmi_ver = str;
                    }
                }

                /******************************
                 * KE ver
                 * ****************************/
                if ( 41 != classnum )
                {
                    // Class 41 skips this read entirely, so ke_ver stays an empty string rather
                    // than "V0.00".
                    needs_read_again = false;
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 bf 00 14 75 f0");
                    rt_val = comm.RS232sendMOBUSCommand(info);
                    if (rt_val[3] != 0x56)
                    {
                        ke_ver = "V0.00";
                        Debug.WriteLine("### Config FENDAREX ### USB Modbus KE ver read error!");
                        needs_read_again = true;
                    }
                    else
                    {
                        string str = Encoding.UTF8.GetString(rt_val, 3, 5);
                        ke_ver = str;
                    }

                    // need read agian
                    if (needs_read_again)
                    {
                        Debug.WriteLine("### Config FENDAREX ### USB Modbus Read HMI ver again!");
                        GlobalVar.sleep_with_doevent(1000, 50);

                        info = GlobalVar.ArabicNumStrToHexValue("00 03 00 bf 00 14 75 f0");
                        rt_val = comm.RS232sendMOBUSCommand(info);
                        if (rt_val[3] != 0x56)
                        {
                            ke_ver = "V0.00";
                            Debug.WriteLine("### Config FENDAREX ### USB Modbus KE ver read error!");
                        }
                        else
                        {
                            string str = Encoding.UTF8.GetString(rt_val, 3, 5);
                            ke_ver = str;
                        }
                    }
                }

                /******************************
                 * LT ver
                 * ****************************/
                needs_read_again = false;
                info = GlobalVar.ArabicNumStrToHexValue("00 03 00 e7 00 14 f4 23");
                rt_val = comm.RS232sendMOBUSCommand(info);
                if (rt_val[3] != 0x56)
                {
                    lt_ver = "V0.00";
                    Debug.WriteLine("### Config FENDAREX ### USB Modbus LT ver read error!");
                    needs_read_again = true;
                }
                else
                {
                    string str;
                    // Byte 9 sets the length: 0 there means 6 bytes (indexes 3 to 8), and anything
                    // else means 7 bytes (3 to 9).
                    if (rt_val[9] == 0)
                        str = Encoding.UTF8.GetString(rt_val, 3, 6);
                    else
                        str = Encoding.UTF8.GetString(rt_val, 3, 7);
                    lt_ver = str;
                }

                // need read agian
                if (needs_read_again)
                {
                    Debug.WriteLine("### Config FENDAREX ### USB Modbus Read LT ver again!");
                    GlobalVar.sleep_with_doevent(1000, 50);

                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 e7 00 14 f4 23");
                    rt_val = comm.RS232sendMOBUSCommand(info);
                    if (rt_val[3] != 0x56)
                    {
                        lt_ver = "V0.00";
                        Debug.WriteLine("### Config FENDAREX ### USB Modbus LT ver read error!");
                    }
                    else
                    {
                        string str;
                        if (rt_val[9] == 0)
                            str = Encoding.UTF8.GetString(rt_val, 3, 6);
                        else
                            str = Encoding.UTF8.GetString(rt_val, 3, 7);
                        lt_ver = str;
                    }
                }

                /******************************
                 * NAME
                 * ****************************/
                info = GlobalVar.ArabicNumStrToHexValue("00 03 00 ab 00 14 35 f4");
                rt_val = comm.RS232sendMOBUSCommand(info);
                int start = 3;
                // The text runs from index 3 up to the index find_zero_byte_index returns.
                // Example: a returned index of 12 yields the 9 bytes at indexes 3 to 11.
                int end = GlobalVar.find_zero_byte_index(rt_val);
                string fred = Encoding.UTF8.GetString(rt_val, start, end - start);
                name = fred;

                /********************************
                 * Serial
                 * ******************************/
                info = GlobalVar.ArabicNumStrToHexValue("00 03 00 97 00 14 f5 f8");
                rt_val = comm.RS232sendMOBUSCommand(info);
                // start stays 3, so the serial and both CAN version reads use the same slicing as
                // the name.
                end = GlobalVar.find_zero_byte_index(rt_val);
                fred = Encoding.UTF8.GetString(rt_val, start, end - start);
                serial = fred;

                /***********************************
                 * CAN 1 VER
                 * *********************************/
                info = GlobalVar.ArabicNumStrToHexValue("00 03 00 01 00 14 15 d4");
                rt_val = comm.RS232sendMOBUSCommand(info);
                end = GlobalVar.find_zero_byte_index(rt_val);
                fred = Encoding.UTF8.GetString(rt_val, start, end - start);
                can1_ver = fred;

                /***********************************
                * CAN 2 VER
                * *********************************/
                info = GlobalVar.ArabicNumStrToHexValue("00 03 00 15 00 14 55 d0");
                rt_val = comm.RS232sendMOBUSCommand(info);
                end = GlobalVar.find_zero_byte_index(rt_val);
                fred = Encoding.UTF8.GetString(rt_val, start, end - start);
                can2_ver = fred;

                /******************************
                 * HW_VER_HMI have differenet meanings on some devices
                 * Check it and get the correct class, if capable
                 * ****************************/
                if ( 28 == classnum ||
                     38 == classnum ||
                     43 == classnum )
                {
                    // Only classes 28, 38 and 43 get this extra read. When bytes 3 and 4 are both
                    // 0xA8, 900 is added, so 38 becomes 938, and that number is used for both the
                    // name lookup and the registered device.
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 FF 00 01 B5 EB");
                    rt_val = comm.RS232sendMOBUSCommand(info);
                    if (rt_val == null || rt_val[1] > 16)
                    {
                        Debug.WriteLine("### Config FENDAREX ### USB Read GET_HW_VER_HMI error!");
                    }
                    else
                    {
                        if ((0xA8 == rt_val[3]) && (0xA8 == rt_val[4]))
                        {
                            Debug.WriteLine("### Config FENDAREX ### USB sees device is with TFT display! Class ID + 900!");
                            classnum = classnum + 900;
                        }
                    }
                }

                // get device name 
                string device_name = get_device_name(classnum);

                // The list is cleared and this one device added. The first argument is 1 here, 2
                // in the LAN path and 3 in demo mode.
                GlobalVar.mDeviceInfo.Clear();
                int index = GlobalVar.mDeviceInfo.addDevice(
                    1, classnum, can2_ver, can1_ver, serial, hmi_ver, ke_ver, lt_ver, name,
                    GlobalVar.COMPortList[comboBox_comport.SelectedIndex], device_name
                    );
                // select the first device
                GlobalVar.mDeviceInfo.setIndex(index - 1, index - 1);


                // check if Modbus Compliance is active
                bool support = false;
                bool enable = false;
                info = GlobalVar.ArabicNumStrToHexValue("00 01 27 1d 00 01 66 a9");
                rt_val = comm.RS232sendMOBUSCommand(info);
                // A null reply triggers a retry with RS232sendMOBUSCommand_NewReadCoil, and any
                // reply to that retry marks compliance as supported and enabled. A second byte
                // above 16 on the first reply leaves both false. Any other first reply means
                // supported but not enabled.
                if (rt_val == null)
                {
                    rt_val = comm.RS232sendMOBUSCommand_NewReadCoil(info);
                    if (rt_val != null)
                    {
                        support = true;
                        enable = true;
                    }
                }
                // error response or wrong response
               else if (rt_val[1] > 16)
                {
                    // ignore, continue, since this is just checking
                }
                else
                {
                    support = true;
                    enable = false;
                }

                GlobalVar.mDeviceInfo.setModbusComplianceSupport(index - 1, support);
                GlobalVar.mDeviceInfo.setModbusComplianceEnable(index - 1, enable);

                // The probe releases its port and waits 50 ms before mDeviceInfo opens the device
                // it registered under the same port name. Nominal values, MAC, CAN version and
                // article number are all read between openDevice and closeDevice.
                comm.close();
                Thread.Sleep(50);

                // Load all USB Parameters
                GlobalVar.mDeviceInfo.openDevice(index - 1);
                GlobalVar.mDeviceInfo.read_all_nominal_values(index - 1);

                // read MAC address
                GlobalVar.mDeviceInfo.device_read_mac(index - 1);
                // read CAN ver
                GlobalVar.mDeviceInfo.device_read_can_fw_ver(index - 1);
                // read article number
                GlobalVar.mDeviceInfo.device_read_article_number(index - 1);

                GlobalVar.mDeviceInfo.closeDevice(index - 1);
                GlobalVar.device_connect_ok = true;

                // The flags are set before Close, which runs FormClosing and saves the settings
                // before this method returns true.
                GlobalVar.config_close_type = 1;
                this.Close();
                return true;
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### config_connect_usb() exception!");
                // Whatever step threw, the message names the selected port as unopenable, and comm
                // is closed.
                MessageBox.Show(GlobalVar.language_bs_can_not_open_comport + " " + GlobalVar.COMPortList[comboBox_comport.SelectedIndex]);
                comm.close();
                return false;
            }
        }

        private bool config_connect_lan()
        {
            byte[] info = null;
            byte[] rt_val = null;
            int classnum = 0;
            // Follows the same sequence as the serial path, but over a socket and without the
            // single retry of version reads.
            SocketClient mSocketForm = new SocketClient();

            // The address is joined from the four boxes without checks and stored in
            // GlobalVar.search_ip_start before the try, so it is set even when the port conversion
            // fails.
            string ip = textBox_ip_from_1.Text + "." + textBox_ip_from_2.Text + "." + textBox_ip_from_3.Text + "." + textBox_ip_from_4.Text;
            GlobalVar.search_ip_start = ip;

            try
            {
                // Convert.ToUInt16 throws for an empty port or one above 65535. That ends in the
                // catch with a disconnect and no message.
                GlobalVar.NetPort = Convert.ToUInt16(textBox_port.Text);
                string fred = GlobalVar.search_ip_start;
                int wilma = GlobalVar.NetPort;
                if (mSocketForm.Connect(fred, wilma))
                {
                    string name = "";
                    string serial = "";
                    string hmi_ver = "";
                    string ke_ver = "";
                    string lt_ver = "";
                    string can1_ver = "";
                    string can2_ver = "";

                    // As in the serial path, the first reply only shows the device answers, and
                    // the class number comes from the second.
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    // no response, return
                    if (rt_val == null || rt_val.Length == 0)
                    {
                        MessageBox.Show(GlobalVar.language_bs_can_not_read_socket + fred);
                        mSocketForm.Disconnect();
                        return false;
                    }

                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    // error response or wrong response
                    if (rt_val == null || rt_val[1] > 16)
                    {
                        // simu mode, don't care
                        Debug.WriteLine("### Config FENDAREX ### LAN GET_DEVICE_CLASS error! Set ID to 0!");
                        classnum = 0;
                    }
                    else
                    {
                        // Byte 4 alone becomes the class number; a null reply or a second byte
                        // above 16 leaves it at 0 and it is still checked below.
                        classnum = rt_val[4];
                    }

                    // when in battery simu need no check!
                    if (!GlobalVar.battery_simu_test_mode)
                    {
                        if (!(GlobalVar.get_is_function_support(20, classnum)))
                        {
                            Debug.WriteLine("### Config FENDAREX ### NET: Not a PSB device!");
                            MessageBox.Show( GlobalVar.language_bs_not_psb_device );
                            mSocketForm.Disconnect();
                            return false;
                        }
                    }

                    /******************************
                     * HMI ver
                     * ****************************/
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 d3 00 14 b5 ed");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    // There is no retry here: one failed version read keeps "V0.00", and a null
                    // reply throws into the catch.
                    if (rt_val[3] != 0x56)
                    {
                        hmi_ver = "V0.00";
                        Debug.WriteLine("### Config FENDAREX ### LAN Modbus HMI ver read error!");
                    }
                    else
                    {
                        string str = Encoding.UTF8.GetString(rt_val, 3, 5);
                        hmi_ver = str;
                    }

                    /******************************
                     * KE ver
                     * ****************************/
                    if( 41 != classnum )
                    {
                        // Skipped for class 41, leaving ke_ver empty.
                        info = GlobalVar.ArabicNumStrToHexValue("00 03 00 bf 00 14 75 f0");
                        rt_val = mSocketForm.sendMOBUSCommand(info);
                        if (rt_val[3] != 0x56)
                        {
                            ke_ver = "V0.00";
                            Debug.WriteLine("### Config FENDAREX ### LAN Modbus KE ver read error!");
                        }
                        else
                        {
                            string str = Encoding.UTF8.GetString(rt_val, 3, 5);
                            ke_ver = str;
                        }
                    }

                    /******************************
                     * LT ver
                     * ****************************/
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 e7 00 14 f4 23");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    if (rt_val[3] != 0x56)
                    {
                        lt_ver = "V0.00";
                        Debug.WriteLine("### Config FENDAREX ### LAN Modbus LT ver read error!");
                    }
                    else
                    {
                        string str;
                        // As in the serial path, byte 9 chooses 6 or 7 bytes starting at index 3.
                        if (rt_val[9] == 0)
                            str = Encoding.UTF8.GetString(rt_val, 3, 6);
                        else
                            str = Encoding.UTF8.GetString(rt_val, 3, 7);
                        lt_ver = str;
                    }

                    /******************************
                     * NAME
                     * ****************************/
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 ab 00 14 35 f4");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    int start = 3;
                    // Slices from index 3 up to the index find_zero_byte_index returns, the same
                    // as the serial path.
                    int end = GlobalVar.find_zero_byte_index(rt_val);
                    string fred1 = Encoding.UTF8.GetString(rt_val, start, end - start);
                    name = fred1;

                    /******************************
                     * SERIAL
                     * ****************************/
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 97 00 14 f5 f8");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    end = GlobalVar.find_zero_byte_index(rt_val);
                    fred1 = Encoding.UTF8.GetString(rt_val, start, end - start);
                    serial = fred1;

                    /***********************************
                     * CAN 1 VER
                     * *********************************/
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 01 00 14 15 d4");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    end = GlobalVar.find_zero_byte_index(rt_val);
                    fred1 = Encoding.UTF8.GetString(rt_val, start, end - start);
                    can1_ver = fred1;

                    /***********************************
                    * CAN 2 VER
                    * *********************************/
                    info = GlobalVar.ArabicNumStrToHexValue("00 03 00 15 00 14 55 d0");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    end = GlobalVar.find_zero_byte_index(rt_val);
                    fred1 = Encoding.UTF8.GetString(rt_val, start, end - start);
                    can2_ver = fred1;

                    /******************************
                     * HW_VER_HMI have differenet meanings on some devices
                     * Check it and get the correct class, if capable
                     * ****************************/
                    if (28 == classnum ||
                        38 == classnum ||
                        43 == classnum)
                    {
                        // Same class 28, 38 and 43 check as the serial path: bytes 3 and 4 both
                        // 0xA8 add 900 to the class.
                        info = GlobalVar.ArabicNumStrToHexValue("00 03 00 FF 00 01 B5 EB");
                        rt_val = mSocketForm.sendMOBUSCommand(info);
                        if (rt_val == null || rt_val[1] > 16)
                        {
                            Debug.WriteLine("### Config FENDAREX ### LAN Read GET_HW_VER_HMI error!");
                        }
                        else
                        {
                            if ((0xA8 == rt_val[3]) && (0xA8 == rt_val[4]))
                            {
                                Debug.WriteLine("### Config FENDAREX ### LAN sees device is with TFT display");
                                classnum = classnum + 900;
                            }
                        }
                    }

                    // get device name 
                    string device_name = get_device_name(classnum);

                    // save to list
                    GlobalVar.mDeviceInfo.Clear();
                    // Registers the device with first argument 2 and the typed IP text as its
                    // location.
                    int index = GlobalVar.mDeviceInfo.addDevice(
                        2, classnum, can2_ver, can1_ver, serial, hmi_ver, ke_ver, lt_ver, name,
                        ip, device_name
                        );
                    // select the first device
                    GlobalVar.mDeviceInfo.setIndex(index - 1, index - 1);

                    // check if Modbus Compliance is active
                    bool support = false;
                    bool enable = false;
                    info = GlobalVar.ArabicNumStrToHexValue("00 01 27 1d 00 01 66 a9");
                    rt_val = mSocketForm.sendMOBUSCommand(info);
                    // Same compliance decision as the serial path, using the socket's read-coil
                    // retry when the first reply is null.
                    if (rt_val == null)
                    {
                        rt_val = mSocketForm.sendMOBUSCommand_NewReadCoil(info);
                        if ( rt_val != null )
                        {
                            support = true;
                            enable = true;
                        }
                    }
                    // error response or wrong response
                    else if( rt_val[1] > 16)
                    {
                        // ignore, continue, since this is just checking
                    }
                    else
                    {
                        support = true;
                        enable = false;
                    }

                    GlobalVar.mDeviceInfo.setModbusComplianceSupport(index - 1, support);
                    GlobalVar.mDeviceInfo.setModbusComplianceEnable(index - 1, enable);

                    // Drops the probe connection and waits 50 ms before mDeviceInfo opens the
                    // registered device and reads its values.
                    mSocketForm.Disconnect();
                    Thread.Sleep(50);

                    // Load all Parameters
                    GlobalVar.mDeviceInfo.openDevice(index - 1);
                    GlobalVar.mDeviceInfo.read_all_nominal_values(index - 1);

                    // read MAC address
                    GlobalVar.mDeviceInfo.device_read_mac(index - 1);
                    // read CAN ver
                    GlobalVar.mDeviceInfo.device_read_can_fw_ver(index - 1);
                    // read article number
                    GlobalVar.mDeviceInfo.device_read_article_number(index - 1);

                    GlobalVar.mDeviceInfo.closeDevice(index - 1);
                    GlobalVar.device_connect_ok = true;

                    GlobalVar.config_close_type = 1;
                    this.Close();
                    return true;
                }

                // Reached only when Connect returned false. The message appends the address text
                // directly to the localized string.
                mSocketForm.Disconnect();
                MessageBox.Show( GlobalVar.language_bs_can_not_connect_socket + fred);
                return false;
            }
            catch
            {
                // Any exception, including a bad port number, ends here with only a debug line and
                // no message box.
                Debug.WriteLine("### Config FENDAREX ### config_connect_lan() exception!");
                mSocketForm.Disconnect();
                return false;
            }
        }

        private void textBox_ip_from_1_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Lets digits and control keys such as Backspace through and drops every other typed
            // character. The same handler serves all four address boxes.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void textBox_ip_from_1_TextChanged_1(object sender, EventArgs e)
        {
            // Moves focus to the next box once the text length equals the box's MaxLength. The
            // chain runs through the four address boxes and ends at the port box.
            if (textBox_ip_from_1.Text.Length == textBox_ip_from_1.MaxLength)
            {
                textBox_ip_from_2.Focus();
            }
        }

        private void textBox_ip_from_2_TextChanged_1(object sender, EventArgs e)
        {
            if (textBox_ip_from_2.Text.Length == textBox_ip_from_2.MaxLength)
            {
                textBox_ip_from_3.Focus();
            }
        }

        private void textBox_ip_from_3_TextChanged_1(object sender, EventArgs e)
        {
            if (textBox_ip_from_3.Text.Length == textBox_ip_from_3.MaxLength)
            {
                textBox_ip_from_4.Focus();
            }
        }

        private void textBox_ip_from_4_TextChanged_1(object sender, EventArgs e)
        {
            if (textBox_ip_from_4.Text.Length == textBox_ip_from_4.MaxLength)
            {
                textBox_port.Focus();
            }
        }

        #region Language support
        /// <summary>
        /// Wired to _cultureManager's UICultureChanged event in InitializeComponent.
        /// </summary>
        private void _cultureManager_UICultureChanged( CultureInfo newCulture )
        {
            UpdateLanguage();
        }

        /// <summary>
        /// Update the UI to reflect the current culture languages
        /// </summary>
        private void UpdateLanguage()
        {
            CultureInfo culture = CultureManager.ApplicationUICulture;
        }
        #endregion

        private void checkBox_degree_c_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the USB/LAN pair: the handler sets the global from its own box, and
            // the other box's handler runs once when its state actually flips.
            if (checkBox_degree_c.Checked)
            {
                GlobalVar.temperature_unit_degree_c = true;
            }
            else
            {
                GlobalVar.temperature_unit_degree_c = false;
            }
            checkBox_degree_f.Checked = !checkBox_degree_c.Checked;
        }

        private void checkBox_degree_f_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the Celsius handler, so temperature_unit_degree_c always agrees with
            // whichever box is checked.
            if (checkBox_degree_f.Checked)
            {
                GlobalVar.temperature_unit_degree_c = false;
                // TEMP IN FAHRENHEIT
            }
            else
            {
                GlobalVar.temperature_unit_degree_c = true;
                // TEMP in CCC
            }
            checkBox_degree_c.Checked = !checkBox_degree_f.Checked;
        }

        private void textBox_port_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            try
            {
                // input only allow numbers and control chars
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                    e.Handled = true;

                // KeyPress runs before the pressed key reaches the text, so this sees the text as
                // it was before this key. Simulation mode turns on at the first key typed while
                // the port box reads "99999" and all four address boxes read "000". Nothing in
                // this form turns it off or saves it. Leaving the box or pressing Enter would
                // first clamp the port to 65535.
                string ip1 = textBox_ip_from_1.Text;
                string ip2 = textBox_ip_from_2.Text;
                string ip3 = textBox_ip_from_3.Text;
                string ip4 = textBox_ip_from_4.Text;
                string port = textBox_port.Text;
                if (
                    (port == "99999") &&
                    (ip1 == "000") &&
                    (ip2 == "000") &&
                    (ip3 == "000") &&
                    (ip4 == "000")
                    )
                {
                    Debug.WriteLine("### Config FENDAREX ### Enable battery simulation test mode!");
                    GlobalVar.battery_simu_test_mode = true;
                    MessageBox.Show("Battery simulation test mode is enabled!");
                }
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### textBox_port_KeyPress_1() exception!");
            }
        }

        private void textBox_port_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled and SuppressKeyPress stop the Enter key here, so KeyPress never sees it. The
            // port is then normalized the same way as when focus leaves the box.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                configuration_set_user_input(GlobalVar.BatterySimuUserInputType.Port_Number);
            }
        }

        private void textBox_port_Leave(object sender, EventArgs e)
        {
            // Runs the same normalization when focus leaves the port box.
            configuration_set_user_input(GlobalVar.BatterySimuUserInputType.Port_Number);
        }

        private void configuration_set_user_input(GlobalVar.BatterySimuUserInputType type)
        {
            // Normalizes the port box. Text that Convert.ToInt32 rejects (empty, non-numeric or
            // too large for int) becomes 5025. Values above 65535 show a range message and become
            // 65535, and anything else is rewritten in plain form. Examples: "" gives "5025",
            // "70000" gives "65535" after the message, and "0080" gives "80".
            int settingValue = 0;

            try
            {
                switch (type)
                {
                    case GlobalVar.BatterySimuUserInputType.Port_Number:
                        try
                        {
                            settingValue = Convert.ToInt32(textBox_port.Text);
                        }
                        catch
                        {
                            // The early return skips the range check, so 5025 is written without
                            // any message.
                            textBox_port.Text = 5025.ToString();
                            return;

                        }

                        if (settingValue > 65535)
                        {
                            string text_message = " " + GlobalVar.language_general_maximum + " = " + 65535.ToString();
                            string text_title = GlobalVar.language_general_error_value_out_of_range + " : " + text_message;
                            MessageBox.Show(text_title);
                            settingValue = 65535;
                        }

                        textBox_port.Text = settingValue.ToString();
                        break;

                    default:
                        Debug.WriteLine("### Config FENDAREX ### configuration_set_user_input() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### configuration_set_user_input() exception!");
            }
        }

        /// <summary>
        /// refresh com port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_refresh_Click(object sender, EventArgs e)
        {
            // The selection is recomputed from the COMPORT setting read from the INI file. A
            // refresh therefore reselects the stored port, not the one currently chosen, because
            // the file is written only on close.
            configuration_refresh_comport();
        }

        /// <summary>
        /// demo mode / charting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_demo_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces the device list with one fixed entry (first argument 3) and sets its
                // nominal voltage, current, power and resistance range directly on index 0, with
                // no device I/O. Close type 2 then keeps the next Load from resetting it to 0.
                GlobalVar.mDeviceInfo.Clear();
                GlobalVar.mDeviceInfo.addDevice(
                      3, 58, "Demo", "PSB 9000", "12345678", "V2.01", "V2.25", "V1.6.5", "Demo mode", "Demo", "PSB 9000");
                GlobalVar.mDeviceInfo.setNominalVoltage(0, 80f);
                GlobalVar.mDeviceInfo.setNominalCurrent(0, 170f);
                GlobalVar.mDeviceInfo.setNominalPower(0, 5000f);
                GlobalVar.mDeviceInfo.setNominalResistanceMax(0, 12f);
                GlobalVar.mDeviceInfo.setNominalResistanceMin(0, 0f);
                GlobalVar.config_close_type = 2;
                this.Close();
            }
            catch
            {
                Debug.WriteLine("### Config FENDAREX ### button_demo_Click() exception!");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container also received _cultureManager in its constructor call, so both are
            // disposed here before the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form layout
        /// <summary>
        /// Builds the two tabs and wires every handler; text, positions, sizes and other localized
        /// properties come from the form's resources through ApplyResources. The USB and Celsius
        /// boxes start checked, which is why Load's assignments fire CheckedChanged only when
        /// stored values differ. The combo starts with two resource items that the port refresh
        /// clears.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Configuration_FENDAREX));
            this.tabPage_language = new TabPage();
            this.checkBox_spanish = new CheckBox();
            this.checkBox_french = new CheckBox();
            this.pictureBox_spanish = new PictureBox();
            this.pictureBox_french = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.checkBox_chinese = new CheckBox();
            this.pictureBox3 = new PictureBox();
            this.checkBox_russia = new CheckBox();
            this.pictureBox2 = new PictureBox();
            this.checkBox_english = new CheckBox();
            this.pictureBox1 = new PictureBox();
            this.checkBox_german = new CheckBox();
            this.tabPage_general = new TabPage();
            this.button_demo = new Button();
            this.button_refresh = new Button();
            this.checkBox_degree_f = new CheckBox();
            this.checkBox_degree_c = new CheckBox();
            this.label1 = new Label();
            this.button_config_connect = new Button();
            this.textBox_port = new TextBox();
            this.textBox_ip_from_4 = new TextBox();
            this.textBox_ip_from_3 = new TextBox();
            this.textBox_ip_from_2 = new TextBox();
            this.textBox_ip_from_1 = new TextBox();
            this.label7 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.comboBox_comport = new ComboBox();
            this.label_select_device = new Label();
            this.chkNETEnable = new CheckBox();
            this.chkUSBEnable = new CheckBox();
            this.tabControl1 = new TabControl();
            this._cultureManager = new CultureManager(this.components);
            this.tabPage_language.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox_spanish)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_french)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage_general.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_language
            // 
            this.tabPage_language.Controls.Add(this.checkBox_spanish);
            this.tabPage_language.Controls.Add(this.checkBox_french);
            this.tabPage_language.Controls.Add(this.pictureBox_spanish);
            this.tabPage_language.Controls.Add(this.pictureBox_french);
            this.tabPage_language.Controls.Add(this.pictureBox4);
            this.tabPage_language.Controls.Add(this.checkBox_chinese);
            this.tabPage_language.Controls.Add(this.pictureBox3);
            this.tabPage_language.Controls.Add(this.checkBox_russia);
            this.tabPage_language.Controls.Add(this.pictureBox2);
            this.tabPage_language.Controls.Add(this.checkBox_english);
            this.tabPage_language.Controls.Add(this.pictureBox1);
            this.tabPage_language.Controls.Add(this.checkBox_german);
            resources.ApplyResources(this.tabPage_language, "tabPage_language");
            this.tabPage_language.Name = "tabPage_language";
            this.tabPage_language.UseVisualStyleBackColor = true;
            // 
            // checkBox_spanish
            // 
            resources.ApplyResources(this.checkBox_spanish, "checkBox_spanish");
            this.checkBox_spanish.Name = "checkBox_spanish";
            this.checkBox_spanish.UseVisualStyleBackColor = true;
            this.checkBox_spanish.Click += new EventHandler(this.checkBox_spanish_Click);
            // 
            // checkBox_french
            // 
            resources.ApplyResources(this.checkBox_french, "checkBox_french");
            this.checkBox_french.Name = "checkBox_french";
            this.checkBox_french.UseVisualStyleBackColor = true;
            this.checkBox_french.Click += new EventHandler(this.checkBox_french_Click);
            // 
            // pictureBox_spanish
            // 
            this.pictureBox_spanish.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox_spanish, "pictureBox_spanish");
            this.pictureBox_spanish.Image = global::Easy_Power.Properties.Resources.spain_46x32;
            this.pictureBox_spanish.Name = "pictureBox_spanish";
            this.pictureBox_spanish.TabStop = false;
            // 
            // pictureBox_french
            // 
            this.pictureBox_french.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox_french, "pictureBox_french");
            this.pictureBox_french.Image = global::Easy_Power.Properties.Resources.french_46x32;
            this.pictureBox_french.Name = "pictureBox_french";
            this.pictureBox_french.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox4.Image = global::Easy_Power.Properties.Resources.Chinese;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // checkBox_chinese
            // 
            resources.ApplyResources(this.checkBox_chinese, "checkBox_chinese");
            this.checkBox_chinese.Name = "checkBox_chinese";
            this.checkBox_chinese.UseVisualStyleBackColor = true;
            this.checkBox_chinese.Click += new EventHandler(this.checkBox_chinese_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox3.Image = global::Easy_Power.Properties.Resources.Russian2;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // checkBox_russia
            // 
            resources.ApplyResources(this.checkBox_russia, "checkBox_russia");
            this.checkBox_russia.Name = "checkBox_russia";
            this.checkBox_russia.UseVisualStyleBackColor = true;
            this.checkBox_russia.Click += new EventHandler(this.checkBox_russia_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox2.Image = global::Easy_Power.Properties.Resources.English;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // checkBox_english
            // 
            resources.ApplyResources(this.checkBox_english, "checkBox_english");
            this.checkBox_english.Name = "checkBox_english";
            this.checkBox_english.UseVisualStyleBackColor = true;
            this.checkBox_english.Click += new EventHandler(this.checkBox_english_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Easy_Power.Properties.Resources.German;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // checkBox_german
            // 
            resources.ApplyResources(this.checkBox_german, "checkBox_german");
            this.checkBox_german.Name = "checkBox_german";
            this.checkBox_german.UseVisualStyleBackColor = true;
            this.checkBox_german.Click += new EventHandler(this.checkBox_german_Click);
            // 
            // tabPage_general
            // 
            this.tabPage_general.Controls.Add(this.button_demo);
            this.tabPage_general.Controls.Add(this.button_refresh);
            this.tabPage_general.Controls.Add(this.checkBox_degree_f);
            this.tabPage_general.Controls.Add(this.checkBox_degree_c);
            this.tabPage_general.Controls.Add(this.label1);
            this.tabPage_general.Controls.Add(this.button_config_connect);
            this.tabPage_general.Controls.Add(this.textBox_port);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_4);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_3);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_2);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_1);
            this.tabPage_general.Controls.Add(this.label7);
            this.tabPage_general.Controls.Add(this.label11);
            this.tabPage_general.Controls.Add(this.label12);
            this.tabPage_general.Controls.Add(this.label13);
            this.tabPage_general.Controls.Add(this.comboBox_comport);
            this.tabPage_general.Controls.Add(this.label_select_device);
            this.tabPage_general.Controls.Add(this.chkNETEnable);
            this.tabPage_general.Controls.Add(this.chkUSBEnable);
            resources.ApplyResources(this.tabPage_general, "tabPage_general");
            this.tabPage_general.Name = "tabPage_general";
            this.tabPage_general.UseVisualStyleBackColor = true;
            // 
            // button_demo
            // 
            resources.ApplyResources(this.button_demo, "button_demo");
            this.button_demo.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_demo.Name = "button_demo";
            this.button_demo.UseVisualStyleBackColor = true;
            this.button_demo.Click += new EventHandler(this.button_demo_Click);
            // 
            // button_refresh
            // 
            this.button_refresh.BackgroundImage = global::Easy_Power.Properties.Resources.Replay_icon;
            resources.ApplyResources(this.button_refresh, "button_refresh");
            this.button_refresh.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.UseVisualStyleBackColor = true;
            this.button_refresh.Click += new EventHandler(this.button_refresh_Click);
            // 
            // checkBox_degree_f
            // 
            resources.ApplyResources(this.checkBox_degree_f, "checkBox_degree_f");
            this.checkBox_degree_f.Name = "checkBox_degree_f";
            this.checkBox_degree_f.UseVisualStyleBackColor = true;
            this.checkBox_degree_f.CheckedChanged += new EventHandler(this.checkBox_degree_f_CheckedChanged);
            // 
            // checkBox_degree_c
            // 
            resources.ApplyResources(this.checkBox_degree_c, "checkBox_degree_c");
            this.checkBox_degree_c.Checked = true;
            this.checkBox_degree_c.CheckState = CheckState.Checked;
            this.checkBox_degree_c.Name = "checkBox_degree_c";
            this.checkBox_degree_c.UseVisualStyleBackColor = true;
            this.checkBox_degree_c.CheckedChanged += new EventHandler(this.checkBox_degree_c_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_config_connect
            // 
            resources.ApplyResources(this.button_config_connect, "button_config_connect");
            this.button_config_connect.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_config_connect.Name = "button_config_connect";
            this.button_config_connect.UseVisualStyleBackColor = true;
            this.button_config_connect.Click += new EventHandler(this.button_config_connect_Click);
            // 
            // textBox_port
            // 
            resources.ApplyResources(this.textBox_port, "textBox_port");
            this.textBox_port.Name = "textBox_port";
            this.textBox_port.KeyDown += new KeyEventHandler(this.textBox_port_KeyDown);
            this.textBox_port.KeyPress += new KeyPressEventHandler(this.textBox_port_KeyPress_1);
            this.textBox_port.Leave += new EventHandler(this.textBox_port_Leave);
            // 
            // textBox_ip_from_4
            // 
            resources.ApplyResources(this.textBox_ip_from_4, "textBox_ip_from_4");
            this.textBox_ip_from_4.Name = "textBox_ip_from_4";
            this.textBox_ip_from_4.TextChanged += new EventHandler(this.textBox_ip_from_4_TextChanged_1);
            this.textBox_ip_from_4.KeyPress += new KeyPressEventHandler(this.textBox_ip_from_1_KeyPress_1);
            // 
            // textBox_ip_from_3
            // 
            resources.ApplyResources(this.textBox_ip_from_3, "textBox_ip_from_3");
            this.textBox_ip_from_3.Name = "textBox_ip_from_3";
            this.textBox_ip_from_3.TextChanged += new EventHandler(this.textBox_ip_from_3_TextChanged_1);
            this.textBox_ip_from_3.KeyPress += new KeyPressEventHandler(this.textBox_ip_from_1_KeyPress_1);
            // 
            // textBox_ip_from_2
            // 
            resources.ApplyResources(this.textBox_ip_from_2, "textBox_ip_from_2");
            this.textBox_ip_from_2.Name = "textBox_ip_from_2";
            this.textBox_ip_from_2.TextChanged += new EventHandler(this.textBox_ip_from_2_TextChanged_1);
            this.textBox_ip_from_2.KeyPress += new KeyPressEventHandler(this.textBox_ip_from_1_KeyPress_1);
            // 
            // textBox_ip_from_1
            // 
            resources.ApplyResources(this.textBox_ip_from_1, "textBox_ip_from_1");
            this.textBox_ip_from_1.Name = "textBox_ip_from_1";
            this.textBox_ip_from_1.TextChanged += new EventHandler(this.textBox_ip_from_1_TextChanged_1);
            this.textBox_ip_from_1.KeyPress += new KeyPressEventHandler(this.textBox_ip_from_1_KeyPress_1);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // comboBox_comport
            // 
            this.comboBox_comport.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_comport, "comboBox_comport");
            this.comboBox_comport.FormattingEnabled = true;
            this.comboBox_comport.Items.AddRange(new object[] {
            resources.GetString("comboBox_comport.Items"),
            resources.GetString("comboBox_comport.Items1")});
            this.comboBox_comport.Name = "comboBox_comport";
            // 
            // label_select_device
            // 
            resources.ApplyResources(this.label_select_device, "label_select_device");
            this.label_select_device.Name = "label_select_device";
            // 
            // chkNETEnable
            // 
            resources.ApplyResources(this.chkNETEnable, "chkNETEnable");
            this.chkNETEnable.Name = "chkNETEnable";
            this.chkNETEnable.UseVisualStyleBackColor = true;
            this.chkNETEnable.CheckedChanged += new EventHandler(this.chkNETEnable_CheckedChanged);
            // 
            // chkUSBEnable
            // 
            resources.ApplyResources(this.chkUSBEnable, "chkUSBEnable");
            this.chkUSBEnable.Checked = true;
            this.chkUSBEnable.CheckState = CheckState.Checked;
            this.chkUSBEnable.Name = "chkUSBEnable";
            this.chkUSBEnable.UseVisualStyleBackColor = true;
            this.chkUSBEnable.CheckedChanged += new EventHandler(this.chkUSBEnable_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_general);
            this.tabControl1.Controls.Add(this.tabPage_language);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // _cultureManager
            // 
            this._cultureManager.ManagedControl = this;
            this._cultureManager.UICultureChanged += new CultureManager.CultureChangedHandler(this._cultureManager_UICultureChanged);
            // 
            // Configuration_FENDAREX
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Configuration_FENDAREX";
            this.FormClosing += new FormClosingEventHandler(this.Configuration_FormClosing);
            this.Load += new EventHandler(this.Configuration_Load);
            this.tabPage_language.ResumeLayout(false);
            this.tabPage_language.PerformLayout();
            ((ISupportInitialize)(this.pictureBox_spanish)).EndInit();
            ((ISupportInitialize)(this.pictureBox_french)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage_general.ResumeLayout(false);
            this.tabPage_general.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
