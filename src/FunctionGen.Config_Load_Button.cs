using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Handles the load-config button: while the generator is running nothing is changed,
        /// otherwise the chosen file becomes the default, is shown and is sent to the device.
        /// </summary>
        private void button_load_config_Click(object sender, EventArgs e)
        {
            // Ignore when fg is running
            if (fg_is_running == true)
            {
                Debug.WriteLine("### FG ### Ignore this while FG is running!");
                return;
            }

            // Any exception from the dialog, reading, saving or the device send is only logged, so
            // a partly applied load stays as it is.
            try
            {
                // When to set the fg_config_path 'InitialDirectory':
                //
                // 1) No path in FinalTest.ini
                if ("" == GlobalVar.fg_config_path)
                {
                    // An empty stored path starts the dialog in the public Documents folder.
                    openFileDialog_config.InitialDirectory = GlobalVar.USER_PUBLIC_DOC; // Public/Documents
                    openFileDialog_config.FileName = "";
                    // 2) Has path in FinalTest.ini and the path file exists
                }
                else if (File.Exists(GlobalVar.fg_config_path))
                {
                    // So Use the path data directly
                    openFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.fg_config_path);
                    // This file name is cleared again before the dialog opens, so only the
                    // directory chosen here takes effect.
                    openFileDialog_config.FileName = Path.GetFileName(GlobalVar.fg_config_path);
                    // 3) Has path in FinalTest.ini and the path file not exists
                }
                else
                {
                    // Then use the directory part only
                    openFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.fg_config_path);
                    openFileDialog_config.FileName = "";
                }

                // Default no file name
                openFileDialog_config.FileName = "";
                // Open file dialog
                if (this.openFileDialog_config.ShowDialog() == DialogResult.OK)
                {
                    // Read and check
                    fg_config_read_ok = fg_read_setting_from_config_file(openFileDialog_config.FileName);
                    // The path is stored, saved, shown and sent only after the file reads back
                    // valid, so a rejected file leaves the previous default and device setup in
                    // place.
                    if (fg_config_read_ok == true)
                    {
                        // Then update the GlobalVar for future use
                        GlobalVar.fg_config_path = openFileDialog_config.FileName;
                        // Save the path for future use
                        fg_write_config_path_to_cmd_ini();
                        // Display on the GUI
                        fg_init_sequence_setup_data_display();

                        // Load the seqence datda to FG device
                        fg_set_config_setting_to_device();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### button_load_config_Click() exception!");
            }
        }
    }
}
