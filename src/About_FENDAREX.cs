using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// About box of the battery simulator (FENDAREX): its name and the program's version.
    /// </summary>
    public partial class About_FENDAREX : Form
    {
        public About_FENDAREX()
        {
            InitializeComponent();
        }

        private void About_FENDAREX_Load(object sender, EventArgs e)
        {
            string version = "V" + GlobalVar.build_version;
            if (GlobalVar.beta_release) version += " - B" + GlobalVar.beta_version;

            label_app_name.Text = "FENDAREX";
            label_version.Text = GlobalVar.APP_NAME + " - " + version;
        }
    }
}
