/*
 * Sets the function generator form's control fonts to Calibri, loads saved settings at startup,
 * and saves settings to a file the user picks. The font routine walks nested Controls collections
 * to fixed depths, so controls nested deeper than each walk reaches keep their font. fg_init_ui
 * copies remote, access, operation-mode and device-state values for device_index from GlobalVar
 * into fields, then refreshes the UI from them. Loading pushes settings to the device only when
 * the file was read successfully. Saving first records the chosen path in GlobalVar.fg_config_path
 * and in cmd.ini, then writes the settings. Each method catches exceptions from its main body and
 * only writes a debug line.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen
    {
        /// <summary>
        /// The first walk covers seven levels under the form at 9 pt, for example form → panel →
        /// group box → label, which is levels one to three. The SET/ACTUAL panels and the four tab
        /// controls are then handled separately.
        /// </summary>
        private void fg_set_smaller_font_size_for_chinese()
        {
            try
            {
                #region Double Tab
                foreach (Control c in this.Controls)
                {
                    c.Font = new System.Drawing.Font("Calibri", 9f);

                    foreach (Control f in c.Controls)
                    {
                        f.Font = new System.Drawing.Font("Calibri", 9f);

                        foreach (Control m in f.Controls)
                        {
                            m.Font = new System.Drawing.Font("Calibri", 9f);

                            foreach (Control s in m.Controls)
                            {
                                s.Font = new System.Drawing.Font("Calibri", 9f);

                                foreach (Control u in s.Controls)
                                {
                                    u.Font = new System.Drawing.Font("Calibri", 9f);

                                    foreach (Control aa in u.Controls)
                                    {
                                        aa.Font = new System.Drawing.Font("Calibri", 9f);

                                        foreach (Control ac in aa.Controls)
                                        {
                                            ac.Font = new System.Drawing.Font("Calibri", 9f);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region SET/ACTUAL line

                // This runs after the 9 pt walk, so any of these children the walk already reached
                // end up at 10 pt. Only three levels below each panel are changed.
                foreach (Control c in panel_set_actual.Controls)
                {
                    c.Font = new System.Drawing.Font("Calibri", 10f);
                    foreach (Control d in c.Controls)
                    {
                        d.Font = new System.Drawing.Font("Calibri", 10f);
                        foreach (Control f in d.Controls)
                        {
                            f.Font = new System.Drawing.Font("Calibri", 10f);
                        }
                    }
                }
                foreach (Control c in panel_set_actual_psb.Controls)
                {
                    c.Font = new System.Drawing.Font("Calibri", 10f);
                    foreach (Control d in c.Controls)
                    {
                        d.Font = new System.Drawing.Font("Calibri", 10f);
                        foreach (Control f in d.Controls)
                        {
                            f.Font = new System.Drawing.Font("Calibri", 10f);
                        }
                    }
                }

                #endregion



                #region Simple Tab

                // Each page of these tab controls gets 9 pt on its direct children and their
                // children, which is two levels below the page.
                foreach (TabPage t in tabControl_sandia.TabPages)
                {
                    foreach (Control c in t.Controls)
                    {
                        c.Font = new System.Drawing.Font("Calibri", 9f);
                        foreach (Control f in c.Controls)
                        {
                            f.Font = new System.Drawing.Font("Calibri", 9f);
                        }
                    }
                }
                foreach (TabPage t in tabControl_battery.TabPages)
                {
                    foreach (Control c in t.Controls)
                    {
                        c.Font = new System.Drawing.Font("Calibri", 9f);
                        foreach (Control f in c.Controls)
                        {
                            f.Font = new System.Drawing.Font("Calibri", 9f);
                        }
                    }
                }
                foreach (TabPage t in tabControl_mppt.TabPages)
                {
                    foreach (Control c in t.Controls)
                    {
                        c.Font = new System.Drawing.Font("Calibri", 9f);
                        foreach (Control f in c.Controls)
                        {
                            f.Font = new System.Drawing.Font("Calibri", 9f);
                        }
                    }
                }
                foreach (TabPage t in tabControl_battery_dynamic_config.TabPages)
                {
                    foreach (Control c in t.Controls)
                    {
                        c.Font = new System.Drawing.Font("Calibri", 9f);
                        foreach (Control f in c.Controls)
                        {
                            f.Font = new System.Drawing.Font("Calibri", 9f);
                        }
                    }
                }
                #endregion



            }
            catch
            {
                // An exception stops the remaining assignments, but fonts already set stay as they
                // are.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_set_smaller_font_size_for_chinese() exception!");
            }
        }

        private void fg_init_ui()
        {
            try
            {
                // The status fields are filled before fg_refresh_ui_by_status is called, so the
                // refresh runs after all of them hold this device's values.
                fg_remote_on = GlobalVar.get_remote_on(device_index);
                fg_access_mode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                fg_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                fg_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                // The second state value is fetched only when fg_device_10000_support is set.
                // Otherwise fg_device_state_2 keeps whatever it held before.
                if (fg_device_10000_support)
                    fg_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                fg_refresh_ui_by_status();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_init_ui() exception!");
            }
        }


        private void fg_config_load()
        {
            try
            {
                // In demo mode, or when the file is missing, the method returns without touching
                // fg_config_read_ok or the device.
                if (GlobalVar.boolDemoMode) return;
                if (!System.IO.File.Exists(GlobalVar.fg_config_path))
                {
                    System.Diagnostics.Debug.WriteLine("### FG ### config file does not exist!");
                    return;
                }
                // The read result is kept in fg_config_read_ok, and the device is configured only
                // when it is true.
                fg_config_read_ok = fg_read_setting_from_config_file(GlobalVar.fg_config_path);
                if (fg_config_read_ok)
                {
                    fg_set_config_setting_to_device();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_config_load() exception!");
            }
        }

        private void button_save_config_Click(object sender, EventArgs e)
        {
            // This check sits outside the try, so a running generator simply ignores the click and
            // no dialog appears.
            if (fg_is_running)
            {
                System.Diagnostics.Debug.WriteLine("### FG ### Ignore this while function generator is running!");
                return;
            }
            try
            {
                // Three starting points: with an empty path, the dialog opens in the public
                // documents folder with no name. With an existing file, that file is preselected.
                // When a path is set but the file is gone, its folder opens with the name left
                // blank.
                if ("" == GlobalVar.fg_config_path)
                {
                    saveFileDialog_config.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_config.FileName = "";
                }
                else if (System.IO.File.Exists(GlobalVar.fg_config_path))
                {
                    saveFileDialog_config.InitialDirectory = System.IO.Path.GetDirectoryName(GlobalVar.fg_config_path);
                    saveFileDialog_config.FileName = System.IO.Path.GetFileName(GlobalVar.fg_config_path);
                }
                else
                {
                    saveFileDialog_config.InitialDirectory = System.IO.Path.GetDirectoryName(GlobalVar.fg_config_path);
                    saveFileDialog_config.FileName = "";
                }

                if (saveFileDialog_config.ShowDialog() == DialogResult.OK)
                {
                    System.IO.Stream stream;
                    // OpenFile creates or truncates the chosen file. The stream is closed at once
                    // so no handle stays open.
                    if ((stream = saveFileDialog_config.OpenFile()) != null)
                    {
                        stream.Close();
                    }
                    else System.Diagnostics.Debug.WriteLine("### FG ### Creaet config file error!");

                    // File.Create truncates the file again and Dispose releases it at once, so the
                    // file is empty and unlocked before the writes below.
                    System.IO.File.Create(saveFileDialog_config.FileName).Dispose();
                    // The path is stored before both writes, because
                    // fg_write_config_path_to_cmd_ini reads GlobalVar.fg_config_path.
                    GlobalVar.fg_config_path = saveFileDialog_config.FileName;


                    fg_write_config_path_to_cmd_ini();
                    fg_write_setting_to_config_file();


                }
            }
            catch
            {
                // If the dialog is cancelled, nothing changes. If an exception is thrown partway,
                // the steps already done, such as the file creation or the path update, are not
                // undone.
                System.Diagnostics.Debug.WriteLine("### FG ### button_save_config_Click() exception!");
            }
        }

        /// <summary>
        /// The current config path is stored under section FG, key CONFIG_PATH, in
        /// device_info\cmd.ini under the public documents folder.
        /// </summary>
        private void fg_write_config_path_to_cmd_ini()
        {
            try
            {
                INIHelper ini_helper = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                ini_helper.Write("FG", "CONFIG_PATH", GlobalVar.fg_config_path);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_write_config_path_to_cmd_ini() exception!");
            }
        }
    }
}
