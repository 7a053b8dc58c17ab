/*
 * Routes function-generator, battery-test, MPPT, en50530, SAS, calibration, support-flag,
 * sequence-log and identity calls from a device index to one entry of mDeviceDetail. Every method
 * uses the same two steps. First it compares the index with mDeviceDetail.Count(), and if the
 * index is at or past that count it returns a neutral value (false, null, 0, or nothing for void)
 * without touching any entry. Otherwise it forwards its remaining arguments unchanged to the
 * same-named method on that entry and returns that method's result. This partial adds no state
 * beyond the shared mDeviceDetail collection, so any required order of init, set, load and start
 * calls is set by the per-device methods, not here. Because the neutral values overlap with real
 * results, a caller cannot tell a missing entry from an entry that answered false, null or 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.ComponentModel.Design;

namespace Easy_Power
{
    public partial class DeviceInfo
    {
        /// <summary>
        /// Returns false when no entry exists at the index. For example, with two entries, index 2
        /// yields false at once, while index 1 returns whatever entry 1 reports.
        /// </summary>
        public bool fg_get_din_en_50530_day_up_index_form_open(int index)
        {
            // Count() is re-evaluated on every call, so an entry added to or removed from
            // mDeviceDetail is reflected by the very next guard.
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            // A false result covers two cases: the entry itself returned false, or the guard above
            // found no entry at this index.
            return mDeviceDetail[index].fg_get_din_en_50530_day_up_index_form_open();
        }

        /// <summary>
        /// Void forwarders like this one do nothing for an out-of-range index, so the caller gets
        /// no sign that the setup struct was left uninitialised.
        /// </summary>
        public void fg_init_sequence_setup_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_init_sequence_setup_struct();
        }

        /// <summary>
        /// Only the entry at this index is affected. Every other entry in mDeviceDetail keeps its
        /// own automotive sequence setup.
        /// </summary>
        public void fg_reset_sequence_setup_automotive(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_reset_sequence_setup_automotive();
        }

        /// <summary>
        /// Same shape as the automotive reset, but it forwards to the entry's arbitrary-sequence
        /// reset. An out-of-range index leaves every entry unchanged.
        /// </summary>
        public void fg_reset_sequence_setup_arbitrary(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_reset_sequence_setup_arbitrary();
        }

        /// <summary>
        /// Initialises only the selected entry's sequence-log setup. An index equal to the count,
        /// for example 3 with three entries, is skipped silently.
        /// </summary>
        public void fg_init_seqlog_setup_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_init_seqlog_setup_struct();
        }

        /// <summary>
        /// The result comes from the entry's fg_load_setup_to_device. False also covers a missing
        /// entry, and in that case no load is attempted.
        /// </summary>
        public bool fg_load_setup_to_device(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_load_setup_to_device();
        }

        /// <summary>
        /// The float array reference is passed on as is. This wrapper neither checks it for null
        /// nor reads its length, and it ignores the array when the index is out of range.
        /// </summary>
        public void fg_copy_xy_table_to_device_level(int index, float[] fg_xyTable_data)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_copy_xy_table_to_device_level(fg_xyTable_data);
        }

        /// <summary>
        /// Returns false without calling anything when no entry exists, so a false result alone
        /// does not show that a device at this index was asked to start.
        /// </summary>
        public bool fg_start(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_start();
        }

        /// <summary>
        /// Mirrors fg_start. The stop request reaches only the indexed entry, and false covers both
        /// a missing entry and the entry's own false.
        /// </summary>
        public bool fg_stop(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_stop();
        }

        /// <summary>
        /// Unlike the triangle, rectangle, trapezoid, ramp, din and arbitrary setters, this one
        /// takes a single FGArbitraryParameters rather than an array. The type selector is
        /// forwarded without any range check here.
        /// </summary>
        public void fg_sin_set_one_sequence_parameter(int index, int type, FGArbitraryParameters sin_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_sin_set_one_sequence_parameter(type, sin_struct);
        }

        /// <summary>
        /// The array and the type selector are passed through unchanged. The entry decides how type
        /// picks the field to apply and how the array elements are used.
        /// </summary>
        public void fg_triangle_set_one_sequence_parameter(int index, int type, FGArbitraryParameters[] triangle_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_triangle_set_one_sequence_parameter(type, triangle_struct);
        }

        /// <summary>
        /// Same forwarding as the triangle setter, with the rectangle parameter array handed to the
        /// entry unchanged.
        /// </summary>
        public void fg_rectangle_set_one_sequence_parameter(int index, int type, FGArbitraryParameters[] rectangle_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_rectangle_set_one_sequence_parameter(type, rectangle_struct);
        }

        /// <summary>
        /// Forwards the trapezoid parameter array and type to the entry. Nothing is validated at
        /// this level.
        /// </summary>
        public void fg_trapezoid_set_one_sequence_parameter(int index, int type, FGArbitraryParameters[] trapezoid_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_trapezoid_set_one_sequence_parameter(type, trapezoid_struct);
        }

        /// <summary>
        /// Forwards the ramp parameter array and type selector. An out-of-range index drops the
        /// call without any feedback.
        /// </summary>
        public void fg_ramp_set_one_sequence_parameter(int index, int type, FGArbitraryParameters[] ramp_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_ramp_set_one_sequence_parameter(type, ramp_struct);
        }

        /// <summary>
        /// Forwards the din parameter array. Its reader counterpart,
        /// fg_get_din_parameter_data_struct, also returns an FGArbitraryParameters array.
        /// </summary>
        public void fg_din_set_one_sequence_parameter(int index, int type, FGArbitraryParameters[] din_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_din_set_one_sequence_parameter(type, din_struct);
        }

        /// <summary>
        /// Forwards the arbitrary-waveform parameter array and type to the selected entry only.
        /// </summary>
        public void fg_arbitrary_set_one_sequence_parameter(int index, int type, FGArbitraryParameters[] arbitrary_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_arbitrary_set_one_sequence_parameter(type, arbitrary_struct);
        }

        /// <summary>
        /// Named set_one_parameter rather than set_one_sequence_parameter, but it forwards the same
        /// way as the shape setters, passing an FGArbitraryParameters array.
        /// </summary>
        public void fg_auto_set_one_parameter(int index, int type, FGArbitraryParameters[] auto_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_auto_set_one_parameter(type, auto_struct);
        }

        /// <summary>
        /// Takes a single struct, like the sine setter. Table values themselves go through
        /// fg_copy_xy_table_to_device_level.
        /// </summary>
        public void fg_xy_table_set_one_sequence_parameter(int index, int type, FGArbitraryParameters xy_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_xy_table_set_one_sequence_parameter(type, xy_struct);
        }

        /// <summary>
        /// This setter is the only one here that uses FGSequenceParameters[] rather than
        /// FGArbitraryParameters[]. Its matching reader is fg_get_sequence_parameter_data_struct.
        /// </summary>
        public void fg_sequence_set_one_sequence_parameter(int index, int type, FGSequenceParameters[] sequence_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_sequence_set_one_sequence_parameter(type, sequence_struct);
        }

        /// <summary>
        /// Sets one pv field on the entry. fg_pv_table_do_calculation is the separate step that
        /// works on the pv tables.
        /// </summary>
        public void fg_pv_table_set_one_sequence_parameter(int index, int type, FgPvParameters pv_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_pv_table_set_one_sequence_parameter(type, pv_struct);
        }

        /// <summary>
        /// Both arrays are reference types, so the entry receives the caller's own array objects,
        /// and any writes it makes into them are visible to the caller afterward. When the index is
        /// out of range, false is returned and both arrays are left untouched.
        /// </summary>
        public bool fg_pv_table_do_calculation(int index, ushort[] u16Table_pv, double[] dTable_pv)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_pv_table_do_calculation(u16Table_pv, dTable_pv);
        }

        /// <summary>
        /// The fc counterpart of the pv setter, forwarding one FgFcParameters field update selected
        /// by type.
        /// </summary>
        public void fg_fc_table_set_one_sequence_parameter(int index, int type, FgFcParameters fc_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_fc_table_set_one_sequence_parameter(type, fc_struct);
        }

        /// <summary>
        /// Works like fg_pv_table_do_calculation. The caller's ushort and double arrays go to the
        /// entry as the same objects, and false means either a missing entry or the entry's own
        /// false.
        /// </summary>
        public bool fg_fc_table_do_calculation(int index, ushort[] u16Table_fc, double[] dTable_fc)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_fc_table_do_calculation(u16Table_fc, dTable_fc);
        }

        /// <summary>
        /// test_mode is forwarded unvalidated. A null result may mean no entry at the index or a
        /// null from the entry itself, so callers should check for null before reading it.
        /// </summary>
        public FGBatteryTestStatus fg_battery_test_get_status_structure(int index, int test_mode)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_battery_test_get_status_structure(test_mode);
        }

        /// <summary>
        /// Forwards one static-discharge field update. The type selector's meaning lives in the
        /// entry's method.
        /// </summary>
        public void fg_battery_static_discharge_set_one_parameter(int index, int type, FgBatteryStaticDischargeParameters static_discharge_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_battery_static_discharge_set_one_parameter(type, static_discharge_struct);
        }

        /// <summary>
        /// Forwards one dynamic-discharge field update to the selected entry.
        /// </summary>
        public void fg_battery_dynamic_discharge_set_one_parameter(int index, int type, FgBatteryDynamicDischargeParameters dynamic_discharge_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_battery_dynamic_discharge_set_one_parameter(type, dynamic_discharge_struct);
        }

        /// <summary>
        /// Forwards one static-charge field update. Like the other setters, it does nothing when
        /// the index is out of range.
        /// </summary>
        public void fg_battery_static_charge_set_one_parameter(int index, int type, FgBatteryStaticChargeParameters static_charge_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_battery_static_charge_set_one_parameter(type, static_charge_struct);
        }

        /// <summary>
        /// Forwards one dynamic-test field update to the selected entry.
        /// </summary>
        public void fg_battery_dynamic_test_set_one_parameter(int index, int type, FgBatteryDynamicTestParameters dynamic_test_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_battery_dynamic_test_set_one_parameter(type, dynamic_test_struct);
        }

        /// <summary>
        /// Starts the battery test on one entry only. False covers both a missing entry and a start
        /// the entry reported as unsuccessful.
        /// </summary>
        public bool fg_battery_test_start(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_battery_test_start();
        }

        /// <summary>
        /// Stop counterpart of fg_battery_test_start, with the same false-on-missing-entry rule.
        /// </summary>
        public bool fg_battery_test_stop(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_battery_test_stop();
        }

        /// <summary>
        /// Pause follows the same pattern and returns false when the guard finds no entry at the
        /// index.
        /// </summary>
        public bool fg_battery_test_pause(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_battery_test_pause();
        }

        /// <summary>
        /// Forwards one mppt1 field update selected by type. The mppt2, mppt3, mppt4 and options
        /// setters below are identical apart from their parameter type.
        /// </summary>
        public void fg_mppt1_set_one_parameter(int index, int type, FgMppt1Parameters mppt1_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_mppt1_set_one_parameter(type, mppt1_struct);
        }

        public void fg_mppt2_set_one_parameter(int index, int type, FgMppt2Parameters mppt2_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_mppt2_set_one_parameter(type, mppt2_struct);
        }

        public void fg_mppt3_set_one_parameter(int index, int type, FgMppt3Parameters mppt3_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            // Reached only when the guard passes, that is, when the index is below the current
            // count.
            mDeviceDetail[index].fg_mppt3_set_one_parameter(type, mppt3_struct);
        }

        public void fg_mppt4_set_one_parameter(int index, int type, FgMppt4Parameters mppt4_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }
            // Forwards the mppt4 struct unchanged. Voltage samples travel separately through
            // fg_mppt4_copy_voltage_data_to_device_level.
            mDeviceDetail[index].fg_mppt4_set_one_parameter(type, mppt4_struct);
        }

        /// <summary>
        /// Forwards one mppt-options field update. The running flag and state are read and written
        /// through the fg_get/set_mppt_options_running and fg_get_mppt_options_state wrappers
        /// below.
        /// </summary>
        public void fg_mppt_options_set_one_parameter(int index, int type, FgMpptOptionsParameters mppt_options_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_mppt_options_set_one_parameter(type, mppt_options_struct);
        }

        /// <summary>
        /// The float array reference goes to the entry without a null or length check, and nothing
        /// is done when the index is out of range.
        /// </summary>
        public void fg_mppt4_copy_voltage_data_to_device_level(int index, float[] mppt4_voltage_data)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_mppt4_copy_voltage_data_to_device_level(mppt4_voltage_data);
        }

        /// <summary>
        /// Forwards one en50530 field update. fg_en50530_get_parameter_structure reads the entry's
        /// structure back.
        /// </summary>
        public void fg_en50530_set_one_parameter(int index, int type, FgEn50530Parameters en50530_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_en50530_set_one_parameter(type, en50530_struct);
        }

        /// <summary>
        /// Returns whatever reference the entry hands back, or null when no entry exists at the
        /// index.
        /// </summary>
        public FgEn50530Parameters fg_en50530_get_parameter_structure(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_en50530_get_parameter_structure();
        }

        /// <summary>
        /// Returns an FgEn50530Parameters, the same type as fg_en50530_get_parameter_structure, but
        /// fetched through the entry's efficiency-calculate accessor.
        /// </summary>
        public FgEn50530Parameters fg_en50530_get_efficiency_calculate_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_en50530_get_efficiency_calculate_struct();
        }

        /// <summary>
        /// Returns the entry's start result, or false without any call when the index is out of
        /// range.
        /// </summary>
        public bool device_start_en50530_efficiency(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].device_start_en50530_efficiency();
        }

        /// <summary>
        /// Unlike the start call, this returns nothing, so the caller cannot tell from it whether
        /// the entry existed or the stop was carried out.
        /// </summary>
        public void device_stop_en50530_efficiency(int index)
        {
            if(index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].device_stop_en50530_efficiency();
        }

        /// <summary>
        /// Returns nothing, so any value obtained by the entry has to be fetched through other
        /// members.
        /// </summary>
        public void device_read_mac(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].device_read_mac();
        }

        /// <summary>
        /// Same void pattern as device_read_mac, applied to the entry's CAN firmware version read.
        /// </summary>
        public void device_read_can_fw_ver(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].device_read_can_fw_ver();
        }

        /// <summary>
        /// Same void pattern, applied to the entry's article-number read.
        /// </summary>
        public void device_read_article_number(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].device_read_article_number();
        }

        /// <summary>
        /// A false result covers two cases: a missing entry, or the entry's own false from its
        /// preset check.
        /// </summary>
        public bool fg_voltage_current_mode_check_preset_zero(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_voltage_current_mode_check_preset_zero();
        }

        /// <summary>
        /// Reports false for a missing entry, the same value as for an entry whose flag is not
        /// active.
        /// </summary>
        public bool get_semi_f47_active(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].get_semi_f47_active();
        }

        /// <summary>
        /// Forwards one sandia field update. fg_sandia_do_calculation takes no arguments, so it
        /// works only from what the entry already holds.
        /// </summary>
        public void fg_sandia_set_one_sequence_parameter(int index, int type, FgSandiaParameters sandia_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_sandia_set_one_sequence_parameter(type, sandia_struct);
        }

        /// <summary>
        /// False covers both a missing entry and a calculation the entry reported as unsuccessful.
        /// </summary>
        public bool fg_sandia_do_calculation(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_sandia_do_calculation();
        }

        /// <summary>
        /// Reads the entry's running flag. A missing entry reads as not running.
        /// </summary>
        public bool fg_get_mppt_options_running(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return false;
            }

            return mDeviceDetail[index].fg_get_mppt_options_running();
        }

        /// <summary>
        /// The flag b is forwarded unchanged. When the index is out of range the call is dropped,
        /// and a later fg_get_mppt_options_running on that same index still returns false.
        /// </summary>
        public void fg_set_mppt_options_running(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_set_mppt_options_running(b);
        }

        /// <summary>
        /// Returns 0 for a missing entry, so callers cannot tell that from an entry whose state is
        /// 0.
        /// </summary>
        public int fg_get_mppt_options_state(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0;
            }

            return mDeviceDetail[index].fg_get_mppt_options_state();
        }

        /// <summary>
        /// Forwards one SAS field update selected by type to the indexed entry.
        /// </summary>
        public void fg_sas_set_one_sequence_parameter(int index, int type, FgSasParameters sas_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].fg_sas_set_one_sequence_parameter(type, sas_struct);
        }

        /// <summary>
        /// Returns the entry's SAS structure reference, or null when no entry exists at the index.
        /// </summary>
        public FgSasParameters fg_sas_get_parameter_structure(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_sas_get_parameter_structure();
        }

        /// <summary>
        /// Falls back to 0 for a missing entry, which is indistinguishable from an entry reporting
        /// index 0.
        /// </summary>
        public UInt32 get_fg_day_data_index_from_device(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return 0;
            }

            return mDeviceDetail[index].get_fg_day_data_index_from_device();
        }

        /// <summary>
        /// Returns the entry's record result, or null when the index is out of range.
        /// </summary>
        public FgEn50530RecordResult fg_get_pv_record_result_structure(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_pv_record_result_structure();
        }

        /// <summary>
        /// Same return type as fg_get_pv_record_result_structure, but it reads through the entry's
        /// _sw accessor instead.
        /// </summary>
        public FgEn50530RecordResult fg_get_pv_record_result_structure_sw(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_pv_record_result_structure_sw();
        }

        /// <summary>
        /// Returns null when no entry exists at the index.
        /// </summary>
        public FgSasTestStatus fg_sas_get_test_status_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_sas_get_test_status_struct();
        }

        /// <summary>
        /// Returns the entry's calibration support flags, or null when no entry exists at the
        /// index.
        /// </summary>
        public CalibSupportFlag calib_get_support_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].calib_get_support_struct();
        }

        /// <summary>
        /// Returns a CalibDataValue reference from the entry. calib_set_one_data_value below takes
        /// the same type as its input.
        /// </summary>
        public CalibDataValue calib_get_data_value_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].calib_get_data_value_struct();
        }

        /// <summary>
        /// Forwards one calibration value update selected by type. Nothing is range-checked here.
        /// </summary>
        public void calib_set_one_data_value(int index, int type, CalibDataValue calib_data_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].calib_set_one_data_value(type, calib_data_struct);
        }

        /// <summary>
        /// The ps2k variant of the calibration setter, paired with calib_get_data_ps2k_struct.
        /// </summary>
        public void calib_set_one_data_ps2k(int index, int type, CalibDataPs2k calib_data_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].calib_set_one_data_ps2k(type, calib_data_struct);
        }

        /// <summary>
        /// Returns null when no entry exists at the index.
        /// </summary>
        public CalibDataPs2k calib_get_data_ps2k_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].calib_get_data_ps2k_struct();
        }

        /// <summary>
        /// Forwards one support-flag update. device_get_support_structure reads the flags back.
        /// </summary>
        public void device_set_one_support_flag(int index, int type, DeviceSupportFlag support_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].device_set_one_support_flag(type, support_struct);
        }

        /// <summary>
        /// Returns the entry's DeviceSupportFlag reference, or null when no entry exists at the
        /// index.
        /// </summary>
        public DeviceSupportFlag device_get_support_structure(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].device_get_support_structure();
        }

        /// <summary>
        /// Forwards one sequence-log field update. fg_init_seqlog_setup_struct above initialises
        /// the same area on the entry.
        /// </summary>
        public void seqlog_set_one_parameter(int index, int type, SeqLogParameter seqlog_struct)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].seqlog_set_one_parameter(type, seqlog_struct);
        }

        /// <summary>
        /// Returns the entry's SeqLogParameter reference, or null when no entry exists at the
        /// index.
        /// </summary>
        public SeqLogParameter device_get_seqlog_structure(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].device_get_seqlog_structure();
        }

        /// <summary>
        /// Resets status on the selected entry only. Other entries are not touched.
        /// </summary>
        public void device_reset_fg_status(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].device_reset_fg_status();
        }

        /// <summary>
        /// The string is forwarded without any null or empty check and is ignored when the index is
        /// out of range.
        /// </summary>
        public void setSerialNumber(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].setSerialNumber(s);
        }

        /// <summary>
        /// Same as setSerialNumber, forwarding the model name string unchecked.
        /// </summary>
        public void setModelName(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
            {
                return;
            }

            mDeviceDetail[index].setModelName(s);
        }

        /// <summary>
        /// Returns a single FGArbitraryParameters, matching the single-struct sine setter. The
        /// other shape readers below return arrays.
        /// </summary>
        public FGArbitraryParameters fg_get_sine_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_sine_parameter_data_struct();
        }

        /// <summary>
        /// Returns the entry's array reference, or null when the index is out of range. A null can
        /// also come from the entry itself.
        /// </summary>
        public FGArbitraryParameters[] fg_get_triangle_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_triangle_parameter_data_struct();
        }

        /// <summary>
        /// Array-returning reader for rectangle data, with the same null fallback as the other
        /// readers.
        /// </summary>
        public FGArbitraryParameters[] fg_get_rectangle_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_rectangle_parameter_data_struct();
        }

        /// <summary>
        /// Array-returning reader for trapezoid data.
        /// </summary>
        public FGArbitraryParameters[] fg_get_trapezoid_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_trapezoid_parameter_data_struct();
        }

        /// <summary>
        /// Array-returning reader for din data.
        /// </summary>
        public FGArbitraryParameters[] fg_get_din_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_din_parameter_data_struct();
        }

        /// <summary>
        /// Array-returning reader for ramp data.
        /// </summary>
        public FGArbitraryParameters[] fg_get_ramp_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_ramp_parameter_data_struct();
        }

        /// <summary>
        /// Single-struct reader for pv data, paired with fg_pv_table_set_one_sequence_parameter.
        /// </summary>
        public FgPvParameters fg_get_pv_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_pv_parameter_data_struct();
        }

        /// <summary>
        /// Single-struct reader for fc data, paired with fg_fc_table_set_one_sequence_parameter.
        /// </summary>
        public FgFcParameters fg_get_fc_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_fc_parameter_data_struct();
        }

        /// <summary>
        /// Array-returning reader for arbitrary-waveform data.
        /// </summary>
        public FGArbitraryParameters[] fg_get_arbitrary_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_arbitrary_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_battery_static_discharge_set_one_parameter. Null is returned for a
        /// missing entry.
        /// </summary>
        public FgBatteryStaticDischargeParameters fg_get_bat_static_discharge_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_bat_static_discharge_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_battery_dynamic_discharge_set_one_parameter.
        /// </summary>
        public FgBatteryDynamicDischargeParameters fg_get_bat_dynamic_discharge_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_bat_dynamic_discharge_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_battery_static_charge_set_one_parameter.
        /// </summary>
        public FgBatteryStaticChargeParameters fg_get_bat_static_charge_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_bat_static_charge_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_battery_dynamic_test_set_one_parameter.
        /// </summary>
        public FgBatteryDynamicTestParameters fg_get_bat_dynamic_test_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_bat_dynamic_test_parameter_data_struct();
        }

        /// <summary>
        /// Returns FGSequenceParameters[], the type accepted by
        /// fg_sequence_set_one_sequence_parameter.
        /// </summary>
        public FGSequenceParameters[] fg_get_sequence_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_sequence_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_mppt1_set_one_parameter.
        /// </summary>
        public FgMppt1Parameters fg_get_mppt1_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_mppt1_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_mppt2_set_one_parameter.
        /// </summary>
        public FgMppt2Parameters fg_get_mppt2_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_mppt2_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_mppt3_set_one_parameter.
        /// </summary>
        public FgMppt3Parameters fg_get_mppt3_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_mppt3_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_mppt4_set_one_parameter. Voltage samples are set separately
        /// through fg_mppt4_copy_voltage_data_to_device_level.
        /// </summary>
        public FgMppt4Parameters fg_get_mppt4_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_mppt4_parameter_data_struct();
        }

        /// <summary>
        /// Reader paired with fg_mppt_options_set_one_parameter. Like every reader here, it returns
        /// null when the index is at or past the current count.
        /// </summary>
        public FgMpptOptionsParameters fg_get_mppt_options_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
            {
                return null;
            }

            return mDeviceDetail[index].fg_get_mppt_options_parameter_data_struct();
        }
    }
}
