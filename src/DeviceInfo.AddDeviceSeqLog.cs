/*
 * Keeps the program's list of connected devices, mDeviceDetail, and routes per-device requests to
 * them by list position. addDevice builds a DeviceDetailInfo and appends it. For a serial link it
 * stores only a name and port. For other links it first looks up every capability of the device's
 * class ID in GlobalVar and copies the results into the device. deleteDevice removes an entry. A
 * disconnect raised by a device runs DisconnectEvent, which disables that entry and then raises
 * onDisconnectEvent with its index. The remaining methods check that the index is below the list
 * count and forward to the device's own method of the same role. Out-of-range calls return 0,
 * false or null, or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class DeviceInfo
    {
        // return total device amount
        public int addDevice(int conntype, int classid, String Manufacturer, String ModelName, String SerialNumber, String FWVersion_HMI, String FWVersion_KE, String FWVersion_LT, String UserText, string strDest, String DeviceName)
        {
            // The new entry is fully configured before it is added, so other code never sees a
            // half-set device in mDeviceDetail.
            DeviceDetailInfo device = new DeviceDetailInfo();

            // _index is set to the current count, which is the position the entry will take once
            // Add runs below. For example, with two devices already listed, _index becomes 2 and
            // the method returns 3. DisconnectEvent later uses this stored value to find the entry
            // again.
            device._index = mDeviceDetail.Count();
            // The connection type is stored first because both the serial shortcut and the
            // USB-or-network choice further down depend on it.
            device.setConnectionType(conntype);

            // serial device, only minimum info is needed
            if (conntype == (int)DeviceDetailInfo.ConnectionType.TYPE_SERIAL)
            {
                // Serial devices skip the class ID and capability lookups entirely. Here strDest
                // is taken as the COM port name.
                device.setCOMPort(strDest);    // strDest = COM port

                device.setDeviceName(DeviceName);
                // The serial path receives no model name, so DeviceName fills that field as well.
                device.setModelName(DeviceName);
                device.setEnable(true);
                // The serial entry is added without subscribing DisconnectEvent, unlike the full
                // path further down.
                mDeviceDetail.Add(device);

                // Returns the new total, for example 1 when this is the first device.
                return mDeviceDetail.Count();
            }

            // The class ID is stored before the lookups, and the same classid is the second
            // argument to each GlobalVar query below.
            device.setClassID(classid);

            // Each query asks GlobalVar about one capability key for this class ID. Most answers
            // are bools. A few are ints or strings and use the matching getter, such as the
            // minimum time, the update types, the calibration groups and the version strings.
            bool dev_resistance = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_RESISTANCE, classid);
            bool dev_master_slave = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_MASTER_SLAVE, classid);
            bool dev_master_slave_advance = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_MASTER_SLAVE_ADVANCE, classid);
            bool dev_resistance_actual = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_RESISTANCE_ACTUAL, classid);
            bool dev_limit = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_LIMIT, classid);
            bool dev_detection = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_DETECTION, classid);
            bool dev_analog_interface = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_ANALOG_INTERFACE, classid);
            bool dev_fg_full = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_FG_FULL, classid);
            bool dev_fg_simple = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_FG_SIMPLE, classid);
            bool dev_fg_pv = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_FG_PV, classid);
            bool dev_fg_fc = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_FG_FC, classid);
            bool dev_fg_battery_supply = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_FG_BATT_SUPPLY, classid);
            bool dev_fg_battery_load = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_FG_BATT_LOAD, classid);
            bool dev_fg_xy_table = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_FG_XY, classid);
            // The FG_TIME key yields an int minimum time through its own getter, not a bool.
            int dev_fg_min_time = GlobalVar.get_fg_minimum_time(GlobalVar.DeviceSupport_FG_TIME, classid);
            bool dev_ethernet = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_ETHERNET, classid);
            bool dev_fg_mppt = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_FG_MPPT, classid);
            bool dev_ovp103 = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_OVP103, classid);
            bool dev_anybus = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_ANYBUS, classid);
            bool dev_gpib = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_GPIB, classid);
            bool dev_psb_negative = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_PSB_NEGATIVE, classid);
            // Version-style and USB-stick capabilities come back as strings through
            // get_support_string.
            String dev_fg_ke_xy_ver = GlobalVar.get_support_string(GlobalVar.DeviceSupport_FG_KE_XY_VER, classid);
            // Firmware update types for the HMI, KE and DR parts are ints, one per part.
            int dev_update_type_hmi = GlobalVar.get_update_type(GlobalVar.DeviceSupport_FW_UPDATE_TYPE_HMI, classid);
            int dev_update_type_ke = GlobalVar.get_update_type(GlobalVar.DeviceSupport_FW_UPDATE_TYPE_KE, classid);
            int dev_update_type_dr = GlobalVar.get_update_type(GlobalVar.DeviceSupport_FW_UPDATE_TYPE_DR, classid);
            bool dev_ea10k = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_EA10K, classid);
            // Calibration register group, calibration component and the bidirectional setting are
            // read as ints through get_int_from_device_class_ini.
            int dev_calib_reg_group = GlobalVar.get_int_from_device_class_ini(GlobalVar.DeviceSupport_CALIB_REG_GROUP, classid);
            int dev_calib_source_sink = GlobalVar.get_int_from_device_class_ini(GlobalVar.DeviceSupport_CALIB_COMPONENT, classid);
            bool dev_calib_update_restore = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_CALIB_UPDATE_RESTORE, classid);
            string dev_update_usb_stick = GlobalVar.get_support_string(GlobalVar.DeviceSupport_UPDATE_USB_STICK, classid);
            int dev_source_sink_bidir_either = GlobalVar.get_int_from_device_class_ini(GlobalVar.DeviceSupport_SOURCE_SINK_BIDIR_EITHER, classid);
            string dev_dc_slope_check_disable_ver = GlobalVar.get_support_string(GlobalVar.DeviceSupport_DC_SLOPE_CHECK_DISABLE_VER, classid);
            bool dev_semi_f47 = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_SEMI_F47, classid);
            bool dev_controller_speed = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_CONTROLLER_SPEED, classid);
            bool dev_operation_counter = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_OPERATION_COUNTER, classid);
            bool dev_operation_counter_sink = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_OPERATION_COUNTER_SINK, classid);
            bool dev_en50530 = GlobalVar.get_is_function_support(GlobalVar.DeviceSupport_EN50530, classid);

            // DeviceSupportFlag gathers every looked-up value in one object. Each field is filled
            // before any device_set_one_support_flag call, because every call receives this whole
            // object.
            DeviceSupportFlag dev_flag = new DeviceSupportFlag();

            dev_flag.resistance = dev_resistance;
            dev_flag.master_slave = dev_master_slave;
            dev_flag.master_slave_advance = dev_master_slave_advance;
            dev_flag.resistance_actual = dev_resistance_actual;
            dev_flag.limit = dev_limit;
            dev_flag.detection = dev_detection;
            dev_flag.analog_interface = dev_analog_interface;
            dev_flag.fg_full = dev_fg_full;
            dev_flag.fg_simple = dev_fg_simple;
            dev_flag.fg_pv = dev_fg_pv;
            dev_flag.fg_fc = dev_fg_fc;
            dev_flag.fg_battery_supply = dev_fg_battery_supply;
            dev_flag.fg_battery_load = dev_fg_battery_load;
            dev_flag.fg_xy_table = dev_fg_xy_table;
            dev_flag.fg_min_time = dev_fg_min_time;
            dev_flag.ethernet = dev_ethernet;
            dev_flag.fg_mppt = dev_fg_mppt;
            dev_flag.ovp103 = dev_ovp103;
            dev_flag.anybus = dev_anybus;
            dev_flag.gpib = dev_gpib;
            dev_flag.psb_negative = dev_psb_negative;
            dev_flag.fg_ke_xy_ver = dev_fg_ke_xy_ver;
            dev_flag.update_type_hmi = dev_update_type_hmi;
            dev_flag.update_type_ke = dev_update_type_ke;
            dev_flag.update_type_dr = dev_update_type_dr;
            dev_flag.device_10k = dev_ea10k;
            dev_flag.calib_reg_group = dev_calib_reg_group;
            dev_flag.calib_source_sink = dev_calib_source_sink;
            dev_flag.calib_update_restore = dev_calib_update_restore;
            dev_flag.update_usb_stick = dev_update_usb_stick;
            dev_flag.source_sink_bidir_either = dev_source_sink_bidir_either;
            dev_flag.dc_slope_check_disable_ver = dev_dc_slope_check_disable_ver;
            dev_flag.semi_f47 = dev_semi_f47;
            dev_flag.controller_speed = dev_controller_speed;
            dev_flag.operation_counter = dev_operation_counter;
            dev_flag.operation_counter_sink = dev_operation_counter_sink;
            dev_flag.en50530 = dev_en50530;

            // for device support function
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_RESISTANCE, dev_flag);
            // From the RESISTANCE call just above down to EN50530, each call passes the complete
            // flag object plus a single key. The key list matches the lookup list above, so a new
            // capability needs a lookup, a field assignment and a call here.
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_MASTER_SLAVE, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_MASTER_SLAVE_ADVANCE, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_RESISTANCE_ACTUAL, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_LIMIT, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_DETECTION, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_ANALOG_INTERFACE, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_FULL, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_SIMPLE, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_PV, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_FC, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_BATT_SUPPLY, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_BATT_LOAD, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_XY, dev_flag);
            // FG_TIME goes through the same call as the bool keys, although its value in dev_flag
            // is the int fg_min_time.
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_TIME, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_ETHERNET, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_MPPT, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_OVP103, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_ANYBUS, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_GPIB, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_PSB_NEGATIVE, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FG_KE_XY_VER, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FW_UPDATE_TYPE_HMI, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FW_UPDATE_TYPE_KE, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_FW_UPDATE_TYPE_DR, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_EA10K, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_CALIB_REG_GROUP, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_CALIB_COMPONENT, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_CALIB_UPDATE_RESTORE, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_UPDATE_USB_STICK, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_SOURCE_SINK_BIDIR_EITHER, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_DC_SLOPE_CHECK_DISABLE_VER, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_SEMI_F47, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_CONTROLLER_SPEED, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_OPERATION_COUNTER, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_OPERATION_COUNTER_SINK, dev_flag);
            device.device_set_one_support_flag(GlobalVar.DeviceSupport_EN50530, dev_flag);

            // Identity and firmware strings are stored as passed in. Nothing here checks them for
            // null or empty.
            device.setFWVersion_HMI(FWVersion_HMI);
            device.setFWVersion_KE(FWVersion_KE);
            device.setFWVersion_LT(FWVersion_LT);
            device.setManufacturer(Manufacturer);
            device.setSerialNumber(SerialNumber);
            device.setModelName(ModelName);
            device.setUserText(UserText);
            device.setDeviceName(DeviceName);
            // The entry starts enabled. DisconnectEvent sets it back to false when the device
            // reports a disconnect.
            device.setEnable(true);
            // Subscribing here links the device's disconnect to this class's handler, which finds
            // the entry through the _index set at the top.
            device.DisconnectEvent += new DeviceDetailInfo.EventHandler(DisconnectEvent);

            // For USB, strDest is a COM port. For any other non-serial type it is passed to
            // set_IP_port_search as an address, together with the shared GlobalVar.NetPort.
            if (conntype == (int)DeviceDetailInfo.ConnectionType.TYPE_USB)
                device.setCOMPort(strDest);
            else
                device.set_IP_port_search(strDest, GlobalVar.NetPort);

            // init sequence log setup
            device.fg_init_seqlog_setup_struct();

            // The sequence log setup initialised just above is done before the entry joins the
            // list.
            mDeviceDetail.Add(device);

            // Returns the list count after the add, matching the serial path's return.
            return mDeviceDetail.Count();
        }

        // return remaining device amount, 0 if the index is out of range
        public int deleteDevice(int device_index)
        {
            // Failures during removal are caught and logged instead of reaching the caller.
            try
            {
                // An index at or past the end returns 0. That is the same value as removing the
                // last remaining device, so 0 alone does not show whether anything was removed.
                if (device_index >= mDeviceDetail.Count())
                    return 0;

                // RemoveAt shifts every later entry down one place. For example, removing index 1
                // from three devices moves the old index 2 to index 1, so positions callers hold
                // for later devices change too.
                mDeviceDetail.RemoveAt(device_index);

                return mDeviceDetail.Count();
            }
            catch
            {
                // An exception, such as RemoveAt throwing ArgumentOutOfRangeException for a
                // negative index, ends here. The method then returns the fixed value 1 rather than
                // the real count.
                Debug.WriteLine("### DeviceInfo ### deleteDevice() exception!");
                return 1;
            }
        }

        /// <summary>
        /// The sender is cast to DeviceDetailInfo, so only DeviceDetailInfo instances may raise
        /// this event. Its stored _index picks both the list entry to disable and the index
        /// reported onward.
        /// </summary>
        void DisconnectEvent(object sender, EventArgs e)
        {
            // The entry is disabled before listeners are told, so a subscriber that reads the list
            // from its handler already sees it disabled.
            mDeviceDetail[((DeviceDetailInfo)sender)._index].setEnable(false);
            // Passes the same stored _index on to the public disconnect event.
            Disconnect_Event(((DeviceDetailInfo)sender)._index);
        }

        /// <summary>
        /// Wraps the index and new text in UserTextProcessEventArgs and raises
        /// onUserTextchangeEvent with this DeviceInfo as sender. With no subscriber, nothing
        /// happens.
        /// </summary>
        public void UserTextChange_Event(int index, string s)      // call by device 
        {
            // Without this check, raising an event that has no subscribers would throw
            // NullReferenceException.
            if (onUserTextchangeEvent != null)
            {
                UserTextProcessEventArgs myEvent = new UserTextProcessEventArgs(index, s);
                onUserTextchangeEvent(this, myEvent);
            }
        }

        /// <summary>
        /// Raises onDisconnectEvent with a ProcessEventArgs carrying only the index. It is reached
        /// both from DisconnectEvent and from direct calls.
        /// </summary>
        public void Disconnect_Event(int index)      // call by device 
        {
            // With no subscriber, the call does nothing at all.
            if (onDisconnectEvent != null)
            {
                ProcessEventArgs myEvent = new ProcessEventArgs(index);
                onDisconnectEvent(this, myEvent);
            }
        }

        /// <summary>
        /// Forwards the status, preset and actual-value read to the device at this position. An
        /// index past the end does nothing.
        /// </summary>
        public void read_device_status_preset_actual(int index)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].read_device_status_preset_actual();
        }

        // update all device setting to UI
        public void read_device_preset(int index)
        {
            // Only the upper bound is checked, as in every forwarding method in this class.
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].read_device_preset();

        }

        /// <summary>
        /// An out-of-range index returns 0, which is the same value as a real first row.
        /// </summary>
        public int getEN50530SasCurrentTestingRowIndex(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getEN50530SasCurrentTestingRowIndex();
        }

        // script mode
        public int check_script_file(int index, string file_name)
        {
            // Returns 0 for an out-of-range index. Otherwise it returns whatever the device's own
            // script check returns for file_name.
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].check_script_file(file_name);
        }

        /// <summary>
        /// One call drives the device's start, stop and pause handling. An out-of-range index is
        /// ignored.
        /// </summary>
        public void script_start_stop_pause_handler(int index)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].script_start_stop_pause_handler();
        }

        /// <summary>
        /// Script getters and setters from here on pair with a per-device value. Getters return
        /// false or 0 for an out-of-range index and setters do nothing, so a missing device reads
        /// like a cleared setting.
        /// </summary>
        public bool getScriptFileCheckResult(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].getScriptFileCheckResult();
        }
        public void setScriptFileCheckResult(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setScriptFileCheckResult(b);
        }

        /// <summary>
        /// The forever-loop flag is read from and written to the device, not kept in DeviceInfo.
        /// </summary>
        public bool getScriptLoopForever(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].getScriptLoopForever();
        }
        public void setScriptLoopForever(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setScriptLoopForever(b);
        }

        /// <summary>
        /// Stop-refresh is a per-device bool with the same bounds handling as the other script
        /// flags.
        /// </summary>
        public bool getScriptStopRefresh(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].getScriptStopRefresh();
        }
        public void setScriptStopRefresh(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setScriptStopRefresh(b);
        }

        /// <summary>
        /// The start/stop event and the start/stop state are separate ints held by the device. Each
        /// has its own getter and setter.
        /// </summary>
        public int getScriptStartStopEvent(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getScriptStartStopEvent();
        }
        public void setScriptStartStopEvent(int index, int i)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setScriptStartStopEvent(i);
        }
        public int getScriptStartStopState(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getScriptStartStopState();
        }
        public void setScriptStartStopState(int index, int i)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setScriptStartStopState(i);
        }

        /// <summary>
        /// Command type, delay and index describe the script command the device is handling. All
        /// three read as 0 when the index is out of range.
        /// </summary>
        public int getScriptCmdType(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getScriptCmdType();
        }
        public void setScriptCmdType(int index, int i)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setScriptCmdType(i);
        }
        public int getScriptCmdDelay(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getScriptCmdDelay();
        }
        public void setScriptCmdDelay(int index, int i)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setScriptCmdDelay(i);
        }
        /// <summary>
        /// The command index reads 0 both for a real first command and for an out-of-range device.
        /// </summary>
        public int getScriptCmdIndex(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getScriptCmdIndex();
        }

        public void setScriptCmdIndex(int index, int i)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setScriptCmdIndex(i);
        }

        /// <summary>
        /// Read-only. The total is the device's count of script command lines, and it comes back as
        /// 0 when the index is past the end.
        /// </summary>
        public int getScriptTotalCmdLineNum(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getScriptTotalCmdLineNum();
        }

        // return a string list of all command executed from program start (not current script folder)
        public List<string> getCmdLogModbus(int index)
        {
            // Returns null for an out-of-range index, so callers must check before iterating.
            if (index >= mDeviceDetail.Count())
                return null;

            // Hands back the list returned by the device itself.
            return mDeviceDetail[index].getCmdLogModbus();
        }

        public void clearModbusScpiCmdLog(int index)
        {
            if (index >= mDeviceDetail.Count())
                return;

            // One clear call covers the Modbus and SCPI command logs, as named by the device
            // method.
            mDeviceDetail[index].clearModbusScpiCmdLog();
        }

        public List<string> getCmdLogScpi(int index)
        {
            // Same null result as the Modbus log when the index is past the end.
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getCmdLogScpi();
        }

        // sequence
        public List<float> getSequenceResistanceList(int index)
        {
            // Each sequence-list getter returns null for an out-of-range index and otherwise the
            // device's list. Resistance, voltage, current and power lists are floats, descriptive
            // columns are strings, and intervals are ints.
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceResistanceList();
        }
        /// <summary>
        /// Sink-side resistance comes from a list separate from the source-side one above.
        /// </summary>
        public List<float> getSequenceResistanceSinkList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceResistanceSinkList();
        }
        /// <summary>
        /// The output-resistance column is held as strings, unlike the float resistance lists.
        /// </summary>
        public List<string> getSequenceOutputRList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceOutputRList();
        }
        public List<string> getSequenceDescriptList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceDescriptList();
        }
        public List<string> getSequenceOutputList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceOutputList();
        }
        /// <summary>
        /// Times are strings here, while the intervals further down are ints.
        /// </summary>
        public List<string> getSequenceTimeList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceTimeList();
        }
        public List<float> getSequenceVoltageList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceVoltageList();
        }
        public List<float> getSequenceCurrentList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceCurrentList();
        }
        public List<float> getSequencePowerList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequencePowerList();
        }
        /// <summary>
        /// Sink current and sink power each have their own list, apart from the source-side ones.
        /// </summary>
        public List<float> getSequenceCurrentSinkList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceCurrentSinkList();
        }
        public List<float> getSequencePowerSinkList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequencePowerSinkList();
        }
        /// <summary>
        /// Intervals are the only int list among the sequence getters.
        /// </summary>
        public List<int> getSequenceIntervalList(int index)
        {
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].getSequenceIntervalList();
        }

        // start sequencing
        public bool start_sequencing(int index)
        {
            // false here means either an out-of-range index or whatever false start_sequencing
            // returns from the device.
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].start_sequencing();
        }
        // stop sequencing
        public void stop_sequencing(int index)
        {
            // Stopping an out-of-range device is silently ignored.
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].stop_sequencing();
        }

        // start log
        public bool start_logging(int index)
        {
            // Logging start follows the same pattern as sequencing: false for a bad index,
            // otherwise the device's own result.
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].start_logging();
        }

        // stop log
        public void stop_logging(int index)
        {
            // An out-of-range stop request is dropped without any report.
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].stop_logging();
        }


        // start log (PS series)
        public bool start_logging_fendarex(int index)
        {
            // The device provides a separate start method for this logging variant. The bounds
            // handling is the same as start_logging.
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].start_logging_fendarex();
        }

        // stop log (PS series)
        public void stop_logging_fendarex(int index)
        {
            // Stops that logging variant. A bad index does nothing.
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].stop_logging_fendarex();
        }

        /// <summary>
        /// An out-of-range index is reported as FORMAT_ERROR, so it looks the same as a file whose
        /// values cannot be read.
        /// </summary>
        public int check_sequence_file(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return (int)GlobalVar.SequenceFileCheckResult.FORMAT_ERROR;

            // Passes the file name s to the device and returns its check result unchanged.
            return mDeviceDetail[index].check_sequence_file(s);
        }

        public bool check_profile_settings(int index, string s)
        {
            // The three profile methods return false for an out-of-range index, so that case looks
            // the same as a profile the device rejects.
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].check_profile_settings(s);
        }
        public bool apply_profile_settings(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            // Applies the settings in file s to the device through its own apply method.
            return mDeviceDetail[index].apply_profile_settings(s);
        }
        public bool save_settings_to_profile_file(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            // Saves the device's current settings to file s and returns the device's result.
            return mDeviceDetail[index].save_settings_to_profile_file(s);
        }
        public List<string> get_sequence_file_error_list(int index)
        {
            // Returns null for a bad index. Otherwise it returns the device's error list for the
            // sequence file.
            if (index >= mDeviceDetail.Count())
                return null;

            return mDeviceDetail[index].get_sequence_file_error_list();
        }
        
        // special device
        public bool create_ini_with_default_setting(int index, string file_path_name)
        {
            // Asks the device to write an ini file with default settings at file_path_name.
            // Returns false when the index is past the end.
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].create_ini_with_default_setting(file_path_name);

        }

        #region battery simulation
        /// <summary>
        /// The battery simulation methods follow the same bounds pattern, with getters returning
        /// false or 0 and setters doing nothing for a bad index.
        /// </summary>
        public bool getBatterySimuStatusRunning(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].getBatterySimuStatusRunning();
        }
        public void setBatterySimuStatusRunning(int index, bool value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuStatusRunning(value);
        }

        /// <summary>
        /// Starting the simulation returns the device's own result, or false when the index is out
        /// of range.
        /// </summary>
        public bool Start_Battery_Simu(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].Start_Battery_Simu();
        }

        public void Stop_Battery_Simu(int index)
        {
            if (index >= mDeviceDetail.Count())
                return;

            // The stop request goes to device_stop_battery_simu_from_ui, not to a method named
            // after Stop_Battery_Simu.
            mDeviceDetail[index].device_stop_battery_simu_from_ui();
        }

        /// <summary>
        /// Cell type, series count and parallel count are per-device ints, each read as 0 when the
        /// index is out of range.
        /// </summary>
        public int getBatterySimuCellType(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuCellType();
        }
        public void setBatterySimuCellType(int index, int value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuCellType(value);
        }

        public int getBatterySimuSeriesNum(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuSeriesNum();
        }
        public void setBatterySimuSeriesNum(int index, int value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuSeriesNum(value);
        }

        public int getBatterySimuParallelNum(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuParallelNum();
        }
        public void setBatterySimuParallelNum(int index, int value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuParallelNum(value);
        }

        /// <summary>
        /// State-of-charge and state-of-health are floats, read as 0 when the index is out of
        /// range.
        /// </summary>
        public float getBatterySimuSoc(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuSoc();
        }
        public void setBatterySimuSoc(int index, float value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuSoc(value);
        }

        public float getBatterySimuSoh(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuSoh();
        }
        public void setBatterySimuSoh(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuSoh(f);
        }

        #region about dll
      
        /// <summary>
        /// The FromDll values are kept apart from the plain Soc and Soh fields above. Each has its
        /// own getter and setter on the device.
        /// </summary>
        public float getBatterySimuSocFromDll(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuSocFromDll();
        }
        public void setBatterySimuSocFromDll(int index, float value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuSocFromDll(value);
        }

        /// <summary>
        /// The calculation counter is an int that the caller can read and overwrite through this
        /// pair.
        /// </summary>
        public int getBatterySimuCalculationCounter(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuCalculationCounter();
        }
        public void setBatterySimuCalculationCounter(int index, int value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuCalculationCounter(value);
        }

        /// <summary>
        /// Voltage, temperature and internal resistance from the DLL are floats, each with the
        /// usual 0 or no-op result for a bad index.
        /// </summary>
        public float getBatterySimuVoltageFromDll(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuVoltageFromDll();
        }
        public void setBatterySimuVoltageFromDll(int index, float value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuVoltageFromDll(value);
        }


        public float getBatterySimuTemperatureFromDll(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuTemperatureFromDll();
        }
        public void setBatterySimuTemperatureFromDll(int index, float value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuTemperatureFromDll(value);
        }


        public float getBatterySimuInternalResistanceFromDll(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getBatterySimuInternalResistanceFromDll();
        }
        public void setBatterySimuInternalResistanceFromDll(int index, float value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuInternalResistanceFromDll(value);
        }
        #endregion
        #region battery capacity
        /// <summary>
        /// Switches the capacity feature on or off for the device's battery simulation. Reads false
        /// when the index is past the end.
        /// </summary>
        public bool getBatterySimuCapacityEn(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;

            return mDeviceDetail[index].getBatterySimuCapacityEn();
        }
        public void setBatterySimuCapacityEn(int index, bool value)
        {
            if (index >= mDeviceDetail.Count())
                return;

            mDeviceDetail[index].setBatterySimuCapacityEn(value);
        }
        #endregion

        #endregion
    }
}
