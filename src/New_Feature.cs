using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// The "what's new in this version" window. Shown from the menu, and on the first timer tick after
    /// start while cmd.ini SETUP SHOW_FEATURE_WIN is "1" (always for a trial licence). The check box
    /// writes that key, as the function generator warning does with its own key.
    /// </summary>
    public partial class New_Feature : Form
    {
        private INIHelper iniReader;

        public New_Feature()
        {
            InitializeComponent();
        }

        private void New_Feature_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Contoso Power Control - V2.25";
                this.iniReader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");
                checkBox_no_show.Checked = !GlobalVar.show_feature_win;

                // A trial licence shows this window at every start.
                if (GlobalVar.license_valid && 255 == GlobalVar.license_enabled_features)
                    checkBox_no_show.Enabled = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### New_Feature ### New_Feature_Load() exception!");
            }
        }

        private void checkBox_no_show_CheckedChanged(object sender, EventArgs e)
        {
            if (this.iniReader == null) return;
            GlobalVar.show_feature_win = !checkBox_no_show.Checked;
            this.iniReader.Write("SETUP", "SHOW_FEATURE_WIN", GlobalVar.show_feature_win ? "1" : "0");
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
