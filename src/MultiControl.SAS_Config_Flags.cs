/*
 * Copies stored settings into the form and into fg_sas_struct, then hands each updated field to
 * multi_50530_sas_set_one_parameter with a type tag and a device index. The fields and the
 * duration and from lists are shared form state, so they must be filled before a method runs. Each
 * method catches every exception and writes only a debug line, so the caller gets no failure
 * signal.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        // 多机功能 获取
        private void fg_en50530_up_mode_refresh_percent_check()
        {
            try
            {
                // The stored percent selects the matching radio button; any value outside the
                // eight listed falls back to 100, so a stored 40 checks radioButton_100.
                if (100 == this.fg_en50530_struct.simulation_up_percent) this.radioButton_100.Checked = true;
                else if (75 == this.fg_en50530_struct.simulation_up_percent) this.radioButton_75.Checked = true;
                else if (50 == this.fg_en50530_struct.simulation_up_percent) this.radioButton_50.Checked = true;
                else if (30 == this.fg_en50530_struct.simulation_up_percent) this.radioButton_30.Checked = true;
                else if (25 == this.fg_en50530_struct.simulation_up_percent) this.radioButton_25.Checked = true;
                else if (20 == this.fg_en50530_struct.simulation_up_percent) this.radioButton_20.Checked = true;
                else if (10 == this.fg_en50530_struct.simulation_up_percent) this.radioButton_10.Checked = true;
                else if (5 == this.fg_en50530_struct.simulation_up_percent) this.radioButton_5.Checked = true;
                else this.radioButton_100.Checked = true;
            }
            catch
            {
                Debug.WriteLine("### Multi #### fg_en50530_up_mode_refresh_percent_check() exception!");
            }
        }

        private void multi_50530_sas_static_set_percent_enable_by_config(int device_index, string enable_s)
        {
            try
            {
                string[] enable_a = new string[8];
                // Split replaces the eight-slot array, so the input must hold at least eight
                // parts. With fewer, indexing throws partway through, the slots already written
                // stay changed, and no parameter is sent.
                enable_a = enable_s.Split(';');
                bool open_flag = false;
                for (int i = 0; i < 8; i++)
                {
                    // Only the exact text "1" turns a slot on, so "1;0;1;..." gives true, false,
                    // true, while " 1" or "true" gives false.
                    open_flag = enable_a[i].Equals("1");
                    fg_sas_struct.enable_percent_static[i] = open_flag;
                }
                // The parameter goes out only after all eight flags are written, so the device
                // receives the whole set together.
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_PERCENT_STATIC, device_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_static_set_percent_enable_by_config() exception!");
            }
        }

        private void multi_50530_sas_dynamic_set_test_enable_by_config(int device_index, string enable_s)
        {
            try
            {
                string[] enable_a = new string[50];
                enable_a = enable_s.Split(';');
                bool open_flag = false;
                // Same rule as the static flags, but fifty entries are required, and a shorter
                // string leaves the struct partly updated.
                for (int i = 0; i < 50; i++)
                {
                    open_flag = enable_a[i].Equals("1");
                    fg_sas_struct.enable_test_dynamic[i] = open_flag;
                }
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_TEST_DYNAMIC, device_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_set_test_enable_by_config() exception!");
            }
        }

        private void multi_50530_sas_dynamic_set_test_duration_by_setting_file(int device_index)
        {
            try
            {
                float duration = 0;
                // i holds the list count, read once. Slots past that count keep their earlier
                // values, so a three-entry list changes only indexes zero to two.
                for (int i = multi_50530_sas_dynamic_duration_list.Count, j = 0; j < i; j++)
                {
                    duration = multi_50530_sas_dynamic_duration_list[j];
                    fg_sas_struct.test_duration_dynamic[j] = duration;
                }
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.TEST_DURATION_DYNAMIC, device_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_set_test_duration_by_setting_file() exception!");
            }
        }

        private void multi_50530_sas_dynamic_set_test_from_by_setting_file(int device_index)
        {
            try
            {
                float from = 0;
                // Copies the start values the same way as the durations, so the from list must be
                // filled before this is called.
                for (int i = multi_50530_sas_dynamic_from_list.Count, j = 0; j < i; j++)
                {
                    from = multi_50530_sas_dynamic_from_list[j];
                    fg_sas_struct.test_from_dynamic[j] = from;
                }
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.TEST_FROM_DYNAMIC, device_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_set_test_from_by_setting_file() exception!");
            }
        }
        // 多机功能 获取 结束

    }
}
