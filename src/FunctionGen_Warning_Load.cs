/*
 * Shows the GlobalVar.language_fg_r_mode_will_be_disabled text with an OK button that just closes
 * the window. The checkbox writes SHOW_FG_WARNING_LOAD to the SETUP section of cmd.ini and mirrors
 * it in GlobalVar.show_fg_warning_load. The same license rule as in FunctionGen_Warning disables
 * it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen_Warning_Load : Form
    {
        /// <summary>
        /// Created in the load handler; the checkbox handler writes through it.
        /// </summary>
        private INIHelper iniReader;

        public FunctionGen_Warning_Load()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes without setting DialogResult.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBox_fg_no_warning_CheckedChanged(object sender, EventArgs e)
        {
            // "0" when checked, "1" otherwise, written immediately and mirrored in
            // GlobalVar.show_fg_warning_load.
            if (this.checkBox_fg_no_warning.Checked == true)
            {
                this.iniReader.Write("SETUP", "SHOW_FG_WARNING_LOAD", "0");
                GlobalVar.show_fg_warning_load = false;
            }
            else
            {
                this.iniReader.Write("SETUP", "SHOW_FG_WARNING_LOAD", "1");
                GlobalVar.show_fg_warning_load = true;
            }
        }

        private void FunctionGen_Warning_Load_Load(object sender, EventArgs e)
        {
            try
            {
                string active_language = GlobalVar.language_general_function_gen;

                // window title
                this.Text = this.Text = "DRASANEX Power Control - " + active_language;

                // Same cmd.ini under GlobalVar.USER_PUBLIC_DOC that FunctionGen_Warning uses, but
                // this form writes a different key.
                this.iniReader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");
                this.label_Rmode.Text = GlobalVar.language_fg_r_mode_will_be_disabled;

                // A valid license with license_enabled_features equal to 255 disables the
                // checkbox, so this notice cannot be switched off here.
                if (true == GlobalVar.license_valid)
                {
                    if (255 == GlobalVar.license_enabled_features)
                    {
                        this.checkBox_fg_no_warning.Enabled = false;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### FunctionGen_Warning_Load ### FunctionGen_Warning_Load_Load() exception!");
            }
        }
    }
}
