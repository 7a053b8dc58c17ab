/*
 * Downloads data from the device back into the form, either the arbitrary sequence setup or the XY
 * table. Both handlers return at once in demo mode, disable their button while reading, and report
 * the result through fg_show_message_after_downloading. They update the display only when the read
 * succeeded.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region Arbitrary
        private void button_get_device_data_Click(object sender, EventArgs e)
        {
            if (GlobalVar.boolDemoMode) return;

            button_get_device_data.Enabled = false;

            bool success = fg_arbitrary_read_sequence_setup_from_device_to_setupStructArray();
            fg_show_message_after_downloading(success);

            // The sequence display is refreshed only after a successful read, so a failure leaves
            // the grid as it was.
            if (success) fg_arbitrary_refresh_sequence_setup_data_display();

            button_get_device_data.Enabled = true;

            // These two refreshes run even after a failed read, using whatever setup array is
            // current.
            fg_arbitrary_change_U_I_maximum_dispaly();
            fg_show_max_time();
        }

        private void button_get_device_data_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_get_device_data);
        }
        #endregion

        #region XY TABLE

        private void button_xyTable_get_device_data_Click(object sender, EventArgs e)
        {
            if (GlobalVar.boolDemoMode) return;

            bool ok = false;
            button_xyTable_get_device_data.Enabled = false;

            ok = fg_xyTable_read_data_table_from_device_to_dataArray();
            fg_show_message_after_downloading(ok);
            if (ok)
            {
                fg_xyTable_refresh_datagridview();
                // The show button is enabled only after a successful read; a failure leaves its
                // state unchanged.
                btn_xyTable_show.Enabled = true;
            }

            button_xyTable_get_device_data.Enabled = true;
        }

        private void button_xyTable_get_device_data_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_xyTable_get_device_data);
        }
        #endregion
    }
}
