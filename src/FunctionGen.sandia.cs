using System.Windows.Forms;
using System.Diagnostics;//for Debug

namespace Easy_Power
{
    /// <summary>
    /// This part is to process the "PV SIMULATION".
    /// The user can set the parameters of PV panel.
    /// Then the PV characteristic curve is generated and sent to the instrument.
    /// </summary>
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Enable or disable buttons and textboxes
        /// </summary>
        private void fg_sandia_set_tabPage_button_textbox_enable()
        {
            // Locks all SANDIA inputs and buttons while the generator runs. In ana access mode
            // load stays disabled even when stopped.
            bool enable = !fg_is_running;

            textBox_sandia_umpp.Enabled = enable;   
            textBox_sandia_impp.Enabled = enable;   
            textBox_sandia_uoc.Enabled = enable;   
            textBox_sandia_isc.Enabled = enable;   
            textBox_sandia_ff.Enabled = enable;   
            textBox_sandia_beta.Enabled = enable;   
            textBox_sandia_irradiance.Enabled = enable;   
            textBox_sandia_temperature.Enabled = enable;   
            textBox_sandia_irradiance_ref.Enabled = enable;   
            textBox_sandia_temperature_ref.Enabled = enable;   
            checkBox_sandia_use_ff.Enabled = enable;   
            checkBox_sandia_enable_advanced.Enabled = enable; 

            btn_sandia_calculate.Enabled = enable;   
            btn_sandia_save.Enabled = enable;   
            btn_sandia_show.Enabled = enable;   

            if (Global_Constants.ACCESS_MODE_ANA == fg_access_mode)//ana access
                btn_sandia_load.Enabled = false;
            else
                btn_sandia_load.Enabled = enable;
        }
    }
}
