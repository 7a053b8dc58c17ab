using System;
using System.Linq;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class DeviceInfo
    {
        /// <summary>
        /// Every per-device accessor in this class uses the same pattern. An index at or past the
        /// number of device entries is ignored: getters return 0 or false, and setters and actions
        /// do nothing. A caller therefore cannot tell "no such device" apart from a real zero or
        /// false value.
        /// </summary>
        public float getBatterySimuUserCurrent(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuUserCurrent();
        }
        public void setBatterySimuUserCurrent(int index, float value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuUserCurrent(value);
        }

        public float getBatterySimuUserTargetSoc(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuUserTargetSoc();
        }
        public void setBatterySimuUserTargetSoc(int index, float f)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuUserTargetSoc(f);
        }

        public bool getBatterySimuInternalResistanceEn(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].getBatterySimuInternalResistanceEn();
        }
        public void setBatterySimuInternalResistanceEn(int index, bool value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuInternalResistanceEn(value);
        }

        public bool getBatterySimuCharging(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].getBatterySimuCharging();
        }
        public void setBatterySimuCharging(int index, bool value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuCharging(value);
        }

        public bool getBatterySimuFast(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].getBatterySimuFast();
        }
        public void setBatterySimuFast(int index, bool b)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuFast(b);
        }

        public bool getBatterySimuTargetCheck(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].getBatterySimuTargetCheck();
        }
        public void setBatterySimuTargetCheck(int index, bool b)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuTargetCheck(b);
        }

        public bool getBatterySimuTimeLimitEn(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].getBatterySimuTimeLimitEn();
        }
        public void setBatterySimuTimeLimitEn(int index, bool value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuTimeLimitEn(value);
        }
        public int getBatterySimuTimeLimitHour(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuTimeLimitHour();
        }
        public void setBatterySimuTimeLimitHour(int index, int value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuTimeLimitHour(value);
        }
        public int getBatterySimuTimeLimitMin(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuTimeLimitMin();
        }
        public void setBatterySimuTimeLimitMin(int index, int value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuTimeLimitMin(value);
        }
        public int getBatterySimuTimeLimitSec(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuTimeLimitSec();
        }
        public void setBatterySimuTimeLimitSec(int index, int value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuTimeLimitSec(value);
        }
        /// <summary>
        /// The hour, minute and second fields and this total are stored separately, and these
        /// accessors do not derive one from the others. Callers must keep them consistent.
        /// </summary>
        public int getBatterySimuTimeLimitTotal(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuTimeLimitTotal();
        }
        public void setBatterySimuTimeLimitTotal(int index, int value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuTimeLimitTotal(value);
        }

        public float getBatterySimuCapacity(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuCapacity();
        }
        public void setBatterySimuCapacity(int index, float value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuCapacity(value);
        }
        public float getBatterySimuInitialTemp(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuInitialTemp();
        }
        public void setBatterySimuInitialTemp(int index, float value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuInitialTemp(value);
        }
        public float getBatterySimuInternalResistance(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuInternalResistance();
        }
        public void setBatterySimuInternalResistance(int index, float value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuInternalResistance(value);
        }
        public int getBatterySimuTime(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuTime();
        }
        public void setBatterySimuTime(int index, int value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuTime(value);
        }
        public float getBatterySimuAmbientTemp(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].getBatterySimuAmbientTemp();
        }
        public void setBatterySimuAmbientTemp(int index, float value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].setBatterySimuAmbientTemp(value);
        }
        /// <summary>
        /// On an out-of-range index this returns false, the same result as a failed initialisation
        /// on the device entry.
        /// </summary>
        public bool battery_simu_init(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].battery_simu_init();
        }
        /// <summary>
        /// Returns 0 for an out-of-range index, which looks the same as a real 0 V first voltage.
        /// </summary>
        public float battery_simu_device_get_first_voltage(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].battery_simu_device_get_first_voltage();
        }

        public int createMOBUSCommand_0x10_pi_config_variant(UInt16 modbus_address, byte[] original_setting, UInt16 config_p, UInt16 config_i, byte[] cmdbuf)
        {
            // NumOfRegs and BytesOfData must stay in step: 20 registers of 2 bytes each is 40 data
            // bytes, and the byte-count field below is derived from NumOfRegs.
            UInt16 NumOfRegs = 20;
            int BytesOfData = 40;
            int i = 0;
            // cmdbuf must hold the 7 header bytes, 40 data bytes and the CRC. original_setting
            // must hold at least 40 bytes. A shorter or null array throws inside this try and the
            // method returns 0.
            try
            {
                //Write-1
                cmdbuf[i] = 0; i++;
                // 0x10 is the Modbus function code for writing multiple holding registers.
                cmdbuf[i] = 0x10; i++;

                //Write-1
                i = assign_UInt16(cmdbuf, modbus_address, i);    //addressHi,  addressLo
                i = assign_UInt16(cmdbuf, NumOfRegs, i);  //num of Regs HI & LO
                // Byte-count field, 40 here. After it, i is 7, the offset where the register data
                // starts.
                cmdbuf[i] = (byte)(NumOfRegs * 2); i++;// no. of bytes of data

                //Write-1: fill up total 20 registers (40 bytes) actual value
                for (int ii = 0; ii < BytesOfData; ii++)
                {
                    // Copies the full 40-byte block first, so every register the device already
                    // holds is written back unchanged.
                    cmdbuf[ii + i] = original_setting[ii];
                }

                assign_UInt16(cmdbuf, config_p, 14 + i);
                assign_UInt16(cmdbuf, config_i, 16 + i);
                // Moves past the data: 7 + 40 = 47, the length the CRC is computed over.
                i = i + BytesOfData;

                // modbus_crc16 works on the first i bytes and returns the new end index, which
                // becomes the length this method returns.
                i = GlobalVar.modbus_crc16(cmdbuf, i);    //CRC
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FuncGen ### createMOBUSCommand_0x10_pi_config_variant() exception!");
                return 0;
            }
            return i;
        }
        /// <summary>
        /// Forwards to the device entry. That entry is expected to fill in the P/I max, min and
        /// default values read by the accessors below, so it should run before those values are
        /// used.
        /// </summary>
        public void pi_config_calculate_max_min_default(int index)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].pi_config_calculate_max_min_default();
        }
        /// <summary>
        /// The string is passed through unchanged. Nothing is written for an out-of-range index,
        /// and no error is reported.
        /// </summary>
        public void calibration_write_data_to_ini(int index, String s)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].calibration_write_data_to_ini(s);
        }
                
        public ushort get_pi_config_variant_id(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_variant_id();
        }
        public void set_pi_config_variant_id(int index, ushort value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_variant_id(value);
        }
        /// <summary>
        /// The *_uint accessors and the *_f accessors below both reach the same per-device
        /// regulator settings, in integer and float form. How the two forms relate is defined by
        /// the device entry, not here.
        /// </summary>
        public uint get_pi_config_p_scale_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_scale_uint();
        }
        public void set_pi_config_p_scale_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_p_scale_uint(value);
        }
        public uint get_pi_config_p_min_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_min_uint();
        }
        public void set_pi_config_p_min_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_p_min_uint(value);
        }
        public uint get_pi_config_p_value_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_value_uint();
        }
        public void set_pi_config_p_value_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_p_value_uint(value);
        }
        public uint get_pi_config_i_value_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_value_uint();
        }
        public void set_pi_config_i_value_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_i_value_uint(value);
        }
        public uint get_pi_config_p_default_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_default_uint();
        }
        public void set_pi_config_p_default_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_p_default_uint(value);
        }
        public uint get_pi_config_p_max_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_max_uint();
        }
        public void set_pi_config_p_max_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_p_max_uint(value);
        }
        public uint get_pi_config_i_scale_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_scale_uint();
        }
        public void set_pi_config_i_scale_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_i_scale_uint(value);
        }
        public uint get_pi_config_i_min_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_min_uint();
        }
        public void set_pi_config_i_min_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_i_min_uint(value);
        }
        public uint get_pi_config_i_default_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_default_uint();
        }
        public void set_pi_config_i_default_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_i_default_uint(value);
        }
        public uint get_pi_config_i_max_uint(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_max_uint();
        }
        public void set_pi_config_i_max_uint(int index, uint value)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_i_max_uint(value);
        }
        /// <summary>
        /// The float max, min and default values can only be read here. They have no setters in
        /// this class.
        /// </summary>
        public float get_pi_config_p_max_f(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_max_f();
        }
        public float get_pi_config_p_min_f(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_min_f();
        }
        public float get_pi_config_p_default_f(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_default_f();
        }
        public float get_pi_config_i_max_f(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_max_f();
        }
        public float get_pi_config_i_min_f(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_min_f();
        }
        public float get_pi_config_i_default_f(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_default_f();
        }
        public float get_pi_config_p_value_f(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_p_value_f();
        }
        public void set_pi_config_p_value_f(int index, float f)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_p_value_f(f);
        }
        public float get_pi_config_i_value_f(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_pi_config_i_value_f();
        }
        public void set_pi_config_i_value_f(int index, float f)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_pi_config_i_value_f(f);
        }
        public int get_fg_feature_type(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_fg_feature_type();
        }
        public void set_fg_feature_type(int index, int i)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_fg_feature_type(i);
        }
        public int get_fg_bat_test_mode(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_fg_bat_test_mode();
        }
        public void set_fg_bat_test_mode(int index, int i)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_fg_bat_test_mode(i);
        }
        public int get_fg_mppt_mode(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].get_fg_mppt_mode();
        }
        public void set_fg_mppt_mode(int index, int i)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].set_fg_mppt_mode(i);
        }

        public bool fg_get_din_en_50530_loading_cancel(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].fg_get_din_en_50530_loading_cancel();
        }
        public void fg_set_din_en_50530_loading_cancel(int index, bool b)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_set_din_en_50530_loading_cancel(b);
        }

        /// <summary>
        /// Upload and download have separate copy methods for each of the three day-profile kinds
        /// (ui, et, up). The array goes to the device entry as given, with no length or null check
        /// at this level.
        /// </summary>
        public void fg_en50530_copy_day_ui_setting_to_device_level_when_upload(int index, FgSimulationDayUi[] array_day_ui)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_en50530_copy_day_ui_setting_to_device_level_when_upload(array_day_ui);
        }
        public void fg_en50530_copy_day_et_setting_to_device_level_when_upload(int index, FgSimulationDayEt[] array_day_et)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_en50530_copy_day_et_setting_to_device_level_when_upload(array_day_et);
        }
        public void fg_en50530_copy_day_up_setting_to_device_level_when_upload(int index, FgSimulationDayUp[] array_day_up)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_en50530_copy_day_up_setting_to_device_level_when_upload(array_day_up);
        }

        public void fg_en50530_copy_day_ui_setting_to_device_level_when_download(int index, FgSimulationDayUi[] array_day)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_en50530_copy_day_ui_setting_to_device_level_when_download(array_day);
        }
        public void fg_en50530_copy_day_et_setting_to_device_level_when_download(int index, FgSimulationDayEt[] array_day)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_en50530_copy_day_et_setting_to_device_level_when_download(array_day);
        }
        public void fg_en50530_copy_day_up_setting_to_device_level_when_download(int index, FgSimulationDayUp[] array_day)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_en50530_copy_day_up_setting_to_device_level_when_download(array_day);
        }

        /// <summary>
        /// A loading index of 0 is also what an out-of-range device index returns. If 0 is a valid
        /// position, a caller cannot tell the two cases apart.
        /// </summary>
        public int fg_get_din_en_50530_day_ui_data_loading_index(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].fg_get_din_en_50530_day_ui_data_loading_index();
        }
        public int fg_get_din_en_50530_day_et_data_loading_index(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].fg_get_din_en_50530_day_et_data_loading_index();
        }
        public int fg_get_din_en_50530_day_up_data_loading_index(int index)
        {
            if (index >= mDeviceDetail.Count()) return 0;

            return mDeviceDetail[index].fg_get_din_en_50530_day_up_data_loading_index();
        }
        public void fg_set_din_en_50530_day_ui_data_loading_index(int index, int loading_index)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_set_din_en_50530_day_ui_data_loading_index(loading_index);
        }
        public void fg_set_din_en_50530_day_et_data_loading_index(int index, int loading_index)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_set_din_en_50530_day_et_data_loading_index(loading_index);
        }
        public void fg_set_din_en_50530_day_up_data_loading_index(int index, int loading_index)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_set_din_en_50530_day_up_data_loading_index(loading_index);
        }

        /// <summary>
        /// The form-open flags are kept per device and per profile kind, so each device tracks its
        /// own open editor windows separately.
        /// </summary>
        public void fg_set_din_en_50530_day_ui_index_form_open(int index, bool b)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_set_din_en_50530_day_ui_index_form_open(b);
        }
        public bool fg_get_din_en_50530_day_ui_index_form_open(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].fg_get_din_en_50530_day_ui_index_form_open();
        }
        public void fg_set_din_en_50530_day_et_index_form_open(int index, bool b)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_set_din_en_50530_day_et_index_form_open(b);
        }
        public bool fg_get_din_en_50530_day_et_index_form_open(int index)
        {
            if (index >= mDeviceDetail.Count()) return false;

            return mDeviceDetail[index].fg_get_din_en_50530_day_et_index_form_open();
        }
        public void fg_set_din_en_50530_day_up_index_form_open(int index, bool b)
        {
            if (index >= mDeviceDetail.Count()) return;

            mDeviceDetail[index].fg_set_din_en_50530_day_up_index_form_open(b);
        }
    }
}
