/*
 * Asks the user to confirm a function-generator action: OK closes with DialogResult.OK, Cancel
 * closes without this code setting it. The checkbox writes SHOW_FG_WARNING to the SETUP section of
 * cmd.ini and mirrors it in GlobalVar.show_fg_warning, so the choice carries over to later runs.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen_Warning : Form
    {
        /// <summary>
        /// Created in the load handler; the checkbox handler writes through it.
        /// </summary>
        private INIHelper iniReader;
        
        public FunctionGen_Warning()
        {
            InitializeComponent();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void checkBox_fg_no_warning_CheckedChanged(object sender, EventArgs e)
        {
            // Checked writes "0" and clears the global flag, unchecked writes "1" and sets it, so
            // each toggle is saved at once.
            if (this.checkBox_fg_no_warning.Checked == true)
            {
                this.iniReader.Write("SETUP", "SHOW_FG_WARNING", "0");
                GlobalVar.show_fg_warning = false;
            }
            else
            {
                this.iniReader.Write("SETUP", "SHOW_FG_WARNING", "1");
                GlobalVar.show_fg_warning = true;
            }
        }

        private void FunctionGen_Warning_Load(object sender, EventArgs e)
        {
            try
            {
                this.iniReader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");

                // With a valid license and license_enabled_features equal to 255 the checkbox is
                // disabled, so the warning cannot be switched off here.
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
                Debug.WriteLine("### FunctionGen_Warning ### FunctionGen_Warning_Load() exception!");
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
