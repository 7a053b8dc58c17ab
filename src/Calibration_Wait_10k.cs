/*
 * Shows a dialog without title-bar controls that displays the waiting message given to its
 * constructor. On load it builds the title from global language strings and adds a production-mode
 * suffix when that flag is set.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration_Wait_10k : Form
    {
        private string wait_infomation = "";
        public Calibration_Wait_10k(string wait_info)
        {
            InitializeComponent();
            wait_infomation = wait_info;
        }

        private void Calibration_Wait_10k_Load(object sender, EventArgs e)
        {
            string message = GlobalVar.language_general_calibration;
            this.Text = "EA Power Control - " + message;
            if (GlobalVar.update_production_mode) this.Text = this.Text + " - " + GlobalVar.language_production_mode;

            label_wait_info.Text = wait_infomation;
        }
    }
}
