using System;
using System.Linq;

namespace Easy_Power
{
    /// <summary>
    /// Index-based forwarders that other windows call (Settings, Service, MultiControl,
    /// FunctionGen, SearchForDevice), in the pattern of the other DeviceInfo parts: an index at or
    /// past the count returns the type's default or does nothing.
    /// </summary>
    public partial class DeviceInfo
    {
        public bool get_Semi_F47(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].get_Semi_F47();
        }
        public void set_Semi_F47(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].set_Semi_F47(b);
        }

        public UInt16 get_controller_speed(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].get_controller_speed();
        }
        public void set_controller_speed(int index, UInt16 value)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].set_controller_speed(value);
        }

        public bool multi_get_semi_f47_active(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].multi_get_semi_f47_active();
        }
        public void multi_set_semi_f47_active(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].multi_set_semi_f47_active(b);
        }
        public bool multi_get_semi_f47_active_previous(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].multi_get_semi_f47_active_previous();
        }
        public void multi_set_semi_f47_active_previous(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].multi_set_semi_f47_active_previous(b);
        }

        public bool getIsResistanceSupport(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].device_get_support_structure().resistance;
        }
        public bool getIsResistanceActualSupport(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].device_get_support_structure().resistance_actual;
        }
        public bool getIsMasterSlaveAdvanceSupport(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].device_get_support_structure().master_slave_advance;
        }

        /// <summary>
        /// Reads the nominal values again; with master-slave advance this reads the master's
        /// totals for the present slave count. Returns false for an out-of-range index.
        /// </summary>
        public bool refresh_nominal_for_master_slave(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].device_read_nominal_value();
        }

        /// <summary>
        /// Reads the adjustment limits (U/I/P/R min and max) from the device again.
        /// </summary>
        public void refreshDeviceLimit(int index)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].device_read_limit();
        }

        public void device_read_operation_counter(int index)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].device_read_operation_counter();
        }

        public FgSandiaParameters fg_get_sandia_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;
            return mDeviceDetail[index].fg_get_sandia_parameter_data_struct();
        }
        public FGArbitraryParameters[] fg_get_automotive_parameter_data_struct(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;
            return mDeviceDetail[index].fg_get_automotive_parameter_data_struct();
        }

        public bool fg_get_en50530_efficiency_complete(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].fg_get_en50530_efficiency_complete();
        }
        public void fg_set_en50530_efficiency_complete(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].fg_set_en50530_efficiency_complete(b);
        }
    }
}
