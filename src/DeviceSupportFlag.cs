/*
 * Describes which features and settings a device supports, as plain public fields grouped into
 * base, function generator and extension sections; booleans mark whether a feature is present,
 * integers and strings carry further values, and nothing here computes or checks them.
 */
namespace Easy_Power
{
    public class DeviceSupportFlag
    {
        //--------------- Base ---------------//

        public bool resistance;

        public bool master_slave;

        public bool master_slave_advance;

        public bool resistance_actual;

        public bool limit;

        public bool detection;

        public bool analog_interface;

        //--------------- FunctionGen ---------------//

        public bool fg_full;

        public bool fg_simple;

        public bool fg_pv;

        public bool fg_fc;

        public bool fg_battery_supply;

        public bool fg_battery_load;

        public bool fg_xy_table;

        /// <summary>
        /// Unlike its neighbours this is an integer, so with no initializer it reads zero until
        /// another part of the program assigns it.
        /// </summary>
        public int  fg_min_time;
        //--------------- Ext ---------------//

        public bool ethernet;

        public bool fg_mppt;

        public bool ovp103;

        public bool anybus;

        public bool gpib;

        public bool psb_negative;

        /// <summary>
        /// As a string field it holds null, not an empty string, until something sets it.
        /// </summary>
        public string fg_ke_xy_ver;

        public int update_type_hmi;

        public int update_type_ke;

        public int update_type_dr;

        public bool device_10k;

        public int calib_reg_group;

        public int calib_source_sink;

        public bool calib_update_restore;

        public string update_usb_stick;

        public int source_sink_bidir_either;

        public string dc_slope_check_disable_ver;

        public bool semi_f47;

        public bool controller_speed;

        public bool operation_counter;

        public bool operation_counter_sink;

        public bool en50530;
    }
}
