using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// The main window's search and connection settings (menu "Search for devices"): which
    /// interfaces the device search uses and whether it runs at start-up, the LAN address range and
    /// port, the number format, the units and the language. They are kept in cmd.ini [SETUP], under
    /// the keys Main_Win reads at start. On closing, the dialog sets the GlobalVar values the search
    /// and the displays use and writes cmd.ini; a changed language (GlobalVar.enumLanguage) is applied
    /// and written by Main_Win after the dialog.
    /// </summary>
    public partial class Configuration : Form
    {
        INIHelper iniRW_cmd;

        public Configuration()
        {
            InitializeComponent();
        }

        private void Configuration_Load(object sender, EventArgs e)
        {
            try
            {
                iniRW_cmd = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");
                this.Text = "Contoso Power Control - " + GlobalVar.language_general_config;

                chkUSBEnable.Checked = GlobalVar.boolUSBEnable;
                chkUSBSearchStartup.Checked = GlobalVar.boolUSBSeatchStartUp;
                chkNETEnable.Checked = GlobalVar.boolNETEnable;
                chkNETSearchStartup.Checked = GlobalVar.boolNETSeatchStartUp;

                show_address(GlobalVar.search_ip_start, textBox_ip_from_1, textBox_ip_from_2, textBox_ip_from_3, textBox_ip_from_4);
                show_address(GlobalVar.search_ip_end, textBox_ip_to_1, textBox_ip_to_2, textBox_ip_to_3, textBox_ip_to_4);
                textBox_port.Text = GlobalVar.NetPort.ToString();

                checkBox_format_us.Checked = GlobalVar.config_format_us;
                checkBox_unit_show.Checked = GlobalVar.config_unit_show;

                // The same codes as Main_Win's reset_language: 0 English, 1 Chinese, 2 German,
                // 3 Russian, 4 French, 5 Spanish. Another language checks no box and is kept.
                switch (GlobalVar.enumLanguage)
                {
                    case 0: checkBox_english.Checked = true; break;
                    case 1: checkBox_chinese.Checked = true; break;
                    case 2: checkBox_german.Checked = true; break;
                    case 3: checkBox_russia.Checked = true; break;
                    case 4: checkBox_french.Checked = true; break;
                    case 5: checkBox_spanish.Checked = true; break;
                    default: break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Configuration ### Configuration_Load() exception!");
            }
        }

        // "a.b.c.d" into the four octet boxes; another text leaves them empty.
        private static void show_address(string address, TextBox box_1, TextBox box_2, TextBox box_3, TextBox box_4)
        {
            string[] parts = (address ?? "").Split('.');
            if (parts.Length != 4)
                return;
            box_1.Text = parts[0];
            box_2.Text = parts[1];
            box_3.Text = parts[2];
            box_4.Text = parts[3];
        }

        /// <summary>
        /// The settings are taken on every close, as in the sister dialogs Configuration_PID and
        /// Configuration_FENDAREX.
        /// </summary>
        private void Configuration_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalVar.boolUSBEnable = chkUSBEnable.Checked;
                GlobalVar.boolUSBSeatchStartUp = chkUSBSearchStartup.Checked;
                GlobalVar.boolNETEnable = chkNETEnable.Checked;
                GlobalVar.boolNETSeatchStartUp = chkNETSearchStartup.Checked;

                GlobalVar.search_ip_start = textBox_ip_from_1.Text + "." + textBox_ip_from_2.Text + "." + textBox_ip_from_3.Text + "." + textBox_ip_from_4.Text;
                GlobalVar.search_ip_end = textBox_ip_to_1.Text + "." + textBox_ip_to_2.Text + "." + textBox_ip_to_3.Text + "." + textBox_ip_to_4.Text;

                // A port the box still holds unchecked (closing skips Leave) is taken only if valid.
                int port_number;
                if (Int32.TryParse(textBox_port.Text, out port_number) && port_number != GlobalVar.NetPort
                    && port_number > 0 && GlobalVar.settings_check_port_number(port_number))
                    GlobalVar.NetPort = (ushort)port_number;

                GlobalVar.config_format_us = checkBox_format_us.Checked;
                GlobalVar.config_unit_show = checkBox_unit_show.Checked;
                GlobalVar.set_decimal_and_separator_symbol();

                iniRW_cmd.Write("SETUP", "USB_ENABLE", GlobalVar.boolUSBEnable ? "1" : "0");
                iniRW_cmd.Write("SETUP", "USB_SEARCH_STARTUP", GlobalVar.boolUSBSeatchStartUp ? "1" : "0");
                iniRW_cmd.Write("SETUP", "NET_ENABLE", GlobalVar.boolNETEnable ? "1" : "0");
                iniRW_cmd.Write("SETUP", "NET_SEARCH_STARTUP", GlobalVar.boolNETSeatchStartUp ? "1" : "0");
                iniRW_cmd.Write("SETUP", "NET_RANGE_S", GlobalVar.search_ip_start);
                iniRW_cmd.Write("SETUP", "NET_RANGE_E", GlobalVar.search_ip_end);
                iniRW_cmd.Write("SETUP", "NET_PORT", GlobalVar.NetPort.ToString());
                iniRW_cmd.Write("SETUP", "FORMAT_US", GlobalVar.config_format_us ? "1" : "0");
                iniRW_cmd.Write("SETUP", "UNIT_SHOW", GlobalVar.config_unit_show ? "1" : "0");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Configuration ### Configuration_FormClosing() exception!");
            }
        }

        private void button_config_ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Address and port input

        private void textBox_digit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))) e.Handled = true;
        }

        /// <summary>
        /// A full octet box moves the focus to the next box.
        /// </summary>
        private void textBox_ip_TextChanged(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null && box.Focused && box.Text.Length == box.MaxLength)
                SelectNextControl(box, true, true, true, true);
        }

        /// <summary>
        /// An octet is at most 255: a greater one is reported and cut to 255.
        /// </summary>
        private void textBox_ip_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            int octet;
            if (box != null && Int32.TryParse(box.Text, out octet) && octet > 255)
            {
                MessageBox.Show(GlobalVar.language_settings_ip_addr_greater_than_max_error + " 255");
                box.Text = "255";
            }
        }

        /// <summary>
        /// A port number that is no number, or that GlobalVar.settings_check_port_number refuses
        /// (it tells the user why), gives way to the port in use.
        /// </summary>
        private void configuration_check_port()
        {
            int port_number;
            if (!Int32.TryParse(textBox_port.Text, out port_number) || port_number <= 0 || !GlobalVar.settings_check_port_number(port_number))
                textBox_port.Text = GlobalVar.NetPort.ToString();
        }

        private void textBox_port_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops 'Ding' from being generated
                configuration_check_port();
            }
        }

        private void textBox_port_Leave(object sender, EventArgs e)
        {
            configuration_check_port();
        }

        #endregion

        #region Language

        /// <summary>
        /// The language boxes behave as a radio group: a click clears all of them and checks the
        /// one clicked.
        /// </summary>
        private void select_language(CheckBox language_box, int language)
        {
            checkBox_english.Checked = false;
            checkBox_chinese.Checked = false;
            checkBox_german.Checked = false;
            checkBox_russia.Checked = false;
            checkBox_french.Checked = false;
            checkBox_spanish.Checked = false;
            language_box.Checked = true;
            GlobalVar.enumLanguage = language;
        }

        private void checkBox_english_Click(object sender, EventArgs e) { select_language(checkBox_english, 0); }
        private void checkBox_chinese_Click(object sender, EventArgs e) { select_language(checkBox_chinese, 1); }
        private void checkBox_german_Click(object sender, EventArgs e) { select_language(checkBox_german, 2); }
        private void checkBox_russia_Click(object sender, EventArgs e) { select_language(checkBox_russia, 3); }
        private void checkBox_french_Click(object sender, EventArgs e) { select_language(checkBox_french, 4); }
        private void checkBox_spanish_Click(object sender, EventArgs e) { select_language(checkBox_spanish, 5); }

        #endregion
    }
}
