/*
 * Validates a value typed in for a battery-simulation trigger against the limit for its trigger
 * type, and holds the form's dispose override. On an out-of-range value it shows a message box
 * with the localized out-of-range text and the allowed bounds, then returns false; otherwise it
 * returns true. The limits come from the form's nominal voltage, current and power fields, a fixed
 * 100 for state of charge, the global temperature bounds, and a resistance window picked by
 * battery_type.
 */
using System.Windows.Forms;


namespace Easy_Power
{
    public partial class Graph_Battery_Simu : Form
    {
        /////////////////////////////////////////////////////////////////////////////
        //
        //  This function checks a trigger variable against its allowed range
        //
        /////////////////////////////////////////////////////////////////////////////
        private bool graph_battery_simu_check_trigger(GlobalVar.Trigger_Type type, float value)
        {
            // Only the resistance case assigns and reads these bounds.
            float min, max;

            // Any exception raised while checking or building the message makes the check fail: it
            // is logged and false is returned.
            try
            {
                // Switch according the trigger type
                switch (type)
                {
                    case GlobalVar.Trigger_Type.Actual_Voltage:
                        // Only the upper bound is checked, so zero and negative values pass. The
                        // limit itself is allowed: with a nominal voltage of 48, a value of 48
                        // passes and 48.1 fails.
                        if (value > (float)graph_nominal_voltage)
                        {
                            string error_message =
                                " " + GlobalVar.language_general_maximum + " = " + (graph_nominal_voltage.ToString() + "V");
                            string error_message1 = GlobalVar.language_general_error_value_out_of_range + " : " + error_message;
                            MessageBox.Show(error_message1);

                            return false;
                        }
                        break;

                    // Same upper-bound-only rule as voltage, against the nominal current.
                    case GlobalVar.Trigger_Type.Actual_Current:
                        if (value > (float)graph_nominal_current)
                        {
                            string error_message =
                                " " + GlobalVar.language_general_maximum + " = " + (graph_nominal_current.ToString() + "A");
                            string error_message1 = GlobalVar.language_general_error_value_out_of_range + " : " + error_message;
                            MessageBox.Show(error_message1);

                            return false;
                        }
                        break;

                    // Same upper-bound-only rule, against the nominal power.
                    case GlobalVar.Trigger_Type.Actual_Power:
                        if (value > (float)graph_nominal_power)
                        {
                            string error_message =
                                " " + GlobalVar.language_general_maximum + " = " + (graph_nominal_power.ToString() + "W");
                            string error_message1 = GlobalVar.language_general_error_value_out_of_range + " : " + error_message;
                            MessageBox.Show(error_message1);

                            return false;
                        }
                        break;

                    case GlobalVar.Trigger_Type.Soc:
                        // State of charge is capped at 100 with no lower check; exactly 100 is
                        // accepted.
                        if (value > 100)
                        {
                            string error_message =
                                " " + GlobalVar.language_general_maximum + " = " + ((float)100.0).ToString();
                            string error_message1 = GlobalVar.language_general_error_value_out_of_range + " : " + error_message;
                            MessageBox.Show(error_message1);

                            return false;
                        }
                        break;

                    case GlobalVar.Trigger_Type.Temperature:
                        // Both bounds are inclusive, and the message lists the maximum before the
                        // minimum, each with the global unit string.
                        if (value < GlobalVar.temperature_min || value > GlobalVar.temperature_max)
                        {
                            string error_message =
                                " " + GlobalVar.language_general_maximum + " = " + (GlobalVar.temperature_max.ToString() +
                                                                                    GlobalVar.temperature_unit_string) +
                                ", " +
                                GlobalVar.language_general_minimum + " = " +
                                (GlobalVar.temperature_min.ToString() + GlobalVar.temperature_unit_string);
                            string error_message1 = GlobalVar.language_general_error_value_out_of_range + " : " + error_message;
                            MessageBox.Show(error_message1);

                            return false;
                        }
                        break;

                    case GlobalVar.Trigger_Type.Resistance:
                        // Starting both bounds at zero means an unrecognized battery_type leaves a
                        // 0..0 window. For battery_type 3, only a value of exactly 0 passes; 1500
                        // fails with both bounds shown as 0.
                        min = 0;
                        max = 0;
                        switch (battery_type)
                        {
                            // Battery type 1 allows 1000 to 2000 μΩ, so 2500 is rejected.
                            case 1:
                                min = 1000;
                                max = 2000;
                                break;
                            // Battery type 2 allows 3000 to 6000 μΩ.
                            case 2:
                                min = 3000;
                                max = 6000;
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_battery_simu_check_trigger() type error R!");
                                break;
                        }

                        // Both ends are inclusive: 1000 passes for type 1, 999 fails.
                        if (value < min || value > max)
                        {
                            string error_message =
                                " " + GlobalVar.language_general_maximum + " = " + max + "μΩ, " + GlobalVar.language_general_minimum + " = " +
                                min + "μΩ";
                            string error_message1 = GlobalVar.language_general_error_value_out_of_range + " : " + error_message;
                            MessageBox.Show(error_message1);

                            return false;
                        }
                        break;

                    // Trigger types without a case are only logged and fall through to return
                    // true.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_battery_simu_check_trigger() type error!");
                        break;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### battery_simu_check_user_input() exception!");
                return false;
            }

        }


        /////////////////////////////////////////////////////////////////////////////
        //
        // Dispose object
        //
        /////////////////////////////////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, meaning the call came from
            // Dispose() rather than from the finalizer. The base call runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
