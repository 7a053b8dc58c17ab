using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// About box: the program's name and version.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            string version = "V" + GlobalVar.build_version;
            if (GlobalVar.beta_release) version += " - B" + GlobalVar.beta_version;

            label_app_name.Text = GlobalVar.APP_NAME;
            label_version.Text = version;
        }
    }
}
