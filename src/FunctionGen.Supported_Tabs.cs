/*
 * Sets up the function-generator form for the connected device's capabilities. A set of support
 * flags, together with fg_class_id, decides which tab pages stay visible; every page whose show
 * flag is still false is removed. The same branch order then picks the starting feature type and
 * stores it for the device. A separate helper checks the EN 50530 radio button that matches the
 * stored simulation percentage.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region Event Handler

        /// <summary>
        /// Maps the stored percentage to one radio button by exact float comparison, so a value
        /// such as 40 or 74.9 matches none of the listed values and falls back to radioButton_100.
        /// </summary>
        private void fg_en50530_up_mode_refresh_percent_check()
        {
            try
            {
                float percent = fg_en50530_struct.simulation_up_percent;
                if (100.0f == percent) radioButton_100.Checked = true;
                else if (75.0f == percent) radioButton_75.Checked = true;
                else if (50.0f == percent) radioButton_50.Checked = true;
                else if (30.0f == percent) radioButton_30.Checked = true;
                else if (25.0f == percent) radioButton_25.Checked = true;
                else if (20.0f == percent) radioButton_20.Checked = true;
                else if (10.0f == percent) radioButton_10.Checked = true;
                else if (5.0f == percent) radioButton_5.Checked = true;
                else radioButton_100.Checked = true;
            }
            catch
            {
                // Any exception is swallowed and only logged, so the radio buttons keep whatever
                // state they had when the exception occurred.
                Debug.WriteLine("### FG #### fg_en50530_up_mode_refresh_percent_check() exception!");
            }
        }

        /// <summary>
        /// The show flags are only ever set to true here, so a flag already true before the call
        /// keeps its page.
        /// </summary>
        private void fg_remove_non_support_tab_pages()
        {
            try
            {
                // Class id 55 is tested before the simple flag and takes precedence over it,
                // giving a fixed set of triangle, rectangle, trapezoid, battery and MPPT pages.
                if (55 == fg_class_id)
                {
                    fg_show_tabpage_triangle = true;
                    fg_show_tabpage_rectangle = true;
                    fg_show_tabpage_trapezoid = true;
                    fg_show_tabpage_battery = true;
                    fg_show_tabpage_mppt = true;
                }
                else if (fg_support_simple)
                {
                    fg_show_tabpage_battery = true;
                    fg_show_tabpage_sequence = true;
                    fg_show_tabpage_mppt = true;
                }
                else
                {
                    // Gives the full waveform set, then adds the table, EN 50530 and MPPT pages
                    // only when their own support flags are set.
                    fg_show_tabpage_sine = true;
                    fg_show_tabpage_triangle = true;
                    fg_show_tabpage_rectangle = true;
                    fg_show_tabpage_trapezoid = true;
                    fg_show_tabpage_din_40839 = true;
                    fg_show_tabpage_arbitrary = true;
                    fg_show_tabpage_ramp = true;

                    if (fg_support_pv)
                    {
                        fg_show_tabpage_pv_table = true;
                    }
                    if (fg_support_en50530)
                        fg_show_tabpage_din_en_50530 = true;
                    if (fg_support_fc)
                        fg_show_tabpage_fc_table = true;
                    if (fg_support_xy_table)
                        fg_show_tabpage_xy_table = true;
                    if (fg_support_mppt)
                        fg_show_tabpage_mppt = true;
                }

                // The automotive page needs both fg_source_sink_bidir_either equal to 0 or 2 and
                // full support; any other value of that field hides it.
                if (0 == fg_source_sink_bidir_either || 2 == fg_source_sink_bidir_either)
                {
                    if (fg_support_full)
                        fg_show_tabpage_automotive = true;
                }

                // These battery checks run after the branch above, so they can add battery pages
                // for every device kind, including class 55.
                if (fg_support_bat_load)
                    fg_show_tabpage_battery = true;

                if (fg_support_bat_supply)
                    fg_show_tabpage_battery_supply = true;

                // Without battery supply, the static charge and dynamic test sub-pages are removed
                // from the battery tab control, even when the battery page itself stays.
                if (false == fg_show_tabpage_battery_supply)
                {
                    tabControl_battery.TabPages.Remove(tabPage_battery_static_charge);
                    tabControl_battery.TabPages.Remove(tabPage_battery_dynamic_test);
                }

                if (false == fg_show_tabpage_sine)
                    tabControl1.TabPages.Remove(tabPage_sine);
                if (false == fg_show_tabpage_triangle)
                    tabControl1.TabPages.Remove(tabPage_triangle);
                if (false == fg_show_tabpage_rectangle)
                    tabControl1.TabPages.Remove(tabPage_rectangle);
                if (false == fg_show_tabpage_trapezoid)
                    tabControl1.TabPages.Remove(tabPage_trapezoid);
                if (false == fg_show_tabpage_din_40839)
                    tabControl1.TabPages.Remove(tabPage_din40839);
                if (false == fg_show_tabpage_din_en_50530)
                    tabControl1.TabPages.Remove(tabPage_din_en_50530);
                if (false == fg_show_tabpage_arbitrary)
                    tabControl1.TabPages.Remove(tabPage_arbitrary);
                if (false == fg_show_tabpage_ramp)
                    tabControl1.TabPages.Remove(tabPage_ramp);
                if (false == fg_show_tabpage_automotive)
                    tabControl1.TabPages.Remove(tabPage_automotive);
                if (false == fg_show_tabpage_xy_table)
                    tabControl1.TabPages.Remove(tabPage_xyTable);
                // The PV flag controls two pages, so the Sandia page is hidden together with the
                // PV table.
                if (false == fg_show_tabpage_pv_table)
                {
                    tabControl1.TabPages.Remove(tabPage_pvTable);
                    tabControl1.TabPages.Remove(tabPage_sandia);
                }
                if (false == fg_show_tabpage_fc_table)
                    tabControl1.TabPages.Remove(tabPage_fcTable);
                if (false == fg_show_tabpage_battery)
                    tabControl1.TabPages.Remove(tabPage_battery);
                if (false == fg_show_tabpage_sequence)
                    tabControl1.TabPages.Remove(tabPage_sequence);
                if (false == fg_show_tabpage_mppt)
                    tabControl1.TabPages.Remove(tabPage_mppt);
            }
            catch
            {
                // If a removal throws, the removals after it are skipped and those pages stay
                // visible.
                Debug.WriteLine("### FG #### fg_remove_non_support_tab_pages() exception!");
            }
        }

        /// <summary>
        /// Follows the same branch order as the tab selection, so the starting type is normally a
        /// page that the branch keeps. Class 55 starts on triangle, a simple device starts on
        /// battery when battery load is supported and otherwise on sequence, and every other device
        /// starts on sine.
        /// </summary>
        private void fg_init_feature_type()
        {
            try
            {
                if (55 == fg_class_id)
                {
                    fg_feature_type = GlobalVar.FgFeatureType.TRIANGLE;
                }
                else if (fg_support_simple)
                {
                    if (fg_support_bat_load)
                        fg_feature_type = GlobalVar.FgFeatureType.BATTERY;
                    else
                        fg_feature_type = GlobalVar.FgFeatureType.SEQUENCE;
                }
                else
                {
                    fg_feature_type = GlobalVar.FgFeatureType.SINE; //full version
                }

                // Stores the enum as an int under device_index, so the device info carries the
                // same starting type that the form chose.
                GlobalVar.mDeviceInfo.set_fg_feature_type(device_index, ((int)fg_feature_type));
            }
            catch
            {
                Debug.WriteLine("### FG #### fg_init_feature_type() exception!");
            }
        }

        #endregion
    }
}
