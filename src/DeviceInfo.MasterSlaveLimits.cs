/*
 * Exposes per-device settings through index-based wrappers on DeviceInfo, each forwarding to the
 * matching entry of mDeviceDetail. Every wrapper first compares the index with the list count.
 * When the index is at or past the end, setters return without doing anything and getters return 0
 * or false, so the detail object for that index is never reached. The wrappers cover adjustment
 * words, master–slave bus options, output behaviour after alarms, calibration transfer, source and
 * sink limits, network fields and status words. setUserText is the only wrapper with a side effect
 * of its own: it raises UserTextChange_Event after storing the text.
 */
using System;
using System.Linq;

namespace Easy_Power
{
    public partial class DeviceInfo
    {
        /// <summary>
        /// Returns the UCD adjustment word of the device at index. Count() is called again on every
        /// invocation, so a device added or removed between calls is seen at once. With three
        /// devices, index 2 is forwarded while index 3 returns 0 without touching the list. A 0
        /// result therefore cannot by itself tell an out-of-range index from a stored zero.
        /// </summary>
        public UInt16 getUCD_adjust(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getUCD_adjust();
        }

        /// <summary>
        /// Stores the OCD adjustment on the detail object. An index at or past the count is dropped
        /// with no exception and no signal to the caller, so a caller that must know the write
        /// happened has to check the count itself first.
        /// </summary>
        public void setOCD_adjust(int index, UInt16 adjust) 
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOCD_adjust(adjust);
        }
        /// <summary>
        /// Reads back the OCD adjustment. 0 doubles as the out-of-range result, as with every
        /// UInt16 getter in this file.
        /// </summary>
        public UInt16 getOCD_adjust(int index) 
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOCD_adjust();
        }
        /// <summary>
        /// Same guarded forwarding as the OCD pair, applied to the OPD adjustment word.
        /// </summary>
        public void setOPD_adjust(int index, UInt16 adjust) 
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOPD_adjust(adjust);
        }
        public UInt16 getOPD_adjust(int index) 
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOPD_adjust();
        }

        /// <summary>
        /// Passes the flag straight to the detail object. The meaning of true versus false is
        /// decided there, not in this wrapper.
        /// </summary>
        public void setMaster_Slave(int index, bool master)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMaster_Slave(master);
        }
        /// <summary>
        /// Returns false for an index past the end, which is the same value a device gives when the
        /// flag is clear, so this call cannot be used to test whether the index exists.
        /// </summary>
        public bool getMaster_Slave(int index) 
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getMaster_Slave();
        }

        /// <summary>
        /// Records whether output follows a PF alarm. This wrapper adds no device communication of
        /// its own, and the value is simply handed to the detail object.
        /// </summary>
        public void setOutputAfterPFAlarm(int index, bool on)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOutputAfterPFAlarm(on);
        }

        public bool getOutputAfterPFAlarm(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getOutputAfterPFAlarm();
        }

        /// <summary>
        /// Same pattern as the PF alarm pair: an out-of-range index drops the value, and the
        /// matching getter then reports false.
        /// </summary>
        public void setOutputAfterOTAlarm(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOutputAfterOTAlarm(b);
        }

        public bool getOutputAfterOTAlarm(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getOutputAfterOTAlarm();
        }

        /// <summary>
        /// Remote counterpart of the alarm flags, with the same guard and the same false fallback
        /// in its getter.
        /// </summary>
        public void setOutputAfterRemote(int index, bool on)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOutputAfterRemote(on);
        }

        public bool getOutputAfterRemote(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getOutputAfterRemote();
        }

        /// <summary>
        /// Read-only query. An out-of-range index reports false, so the capability is treated as
        /// absent rather than raising an error.
        /// </summary>
        public bool getIsAnybusCanSupport(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getIsAnybusCanSupport();
        }

        /// <summary>
        /// Takes no value, so the maximum applied is whatever the detail object defines. For a bad
        /// index nothing is reset.
        /// </summary>
        public void set_protect_limit_detect_to_max(int index)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].set_protect_limit_detect_to_max();
        }

        /// <summary>
        /// Calibration wrappers return the detail object's success flag. false comes back both for
        /// an index past the end and for a failure reported by the detail, so a caller that needs
        /// the reason must compare the index with the count before calling.
        /// </summary>
        public bool read_calibration_data_from_device(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].read_calibration_data_from_device();
        }

        /// <summary>
        /// Forwards one signed 16-bit value with its Modbus address unchanged. This wrapper does no
        /// range check on either the address or the value.
        /// </summary>
        public bool write_one_calib_data_int16(int index,UInt16 modbus_addr, Int16 data_int16)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].write_one_calib_data_int16(modbus_addr, data_int16);
        }

        /// <summary>
        /// Unsigned counterpart of the call above. The choice only decides how the 16 bits are
        /// typed when handed over: -1 as Int16 and 65535 as UInt16 share the bit pattern 0xFFFF.
        /// </summary>
        public bool write_one_calib_data_uint16(int index,UInt16 modbus_addr,UInt16 data_uint16)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].write_one_calib_data_uint16(modbus_addr, data_uint16);
        }

        /// <summary>
        /// Returns false without contacting the detail object when the index is out of range.
        /// Otherwise the result is exactly what the detail reports.
        /// </summary>
        public bool write_calibration_data_to_device(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].write_calibration_data_to_device();
        }

        /// <summary>
        /// Forwards to the detail object with no model check in this wrapper. The outcome,
        /// including any refusal, comes back as the returned bool.
        /// </summary>
        public bool calibration_psb10k_set_default_calibration_data(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].calibration_psb10k_set_default_calibration_data();
        }

        /// <summary>
        /// The enable, bus termination, bias and share-bus flags below all follow one shape: a bool
        /// setter that is dropped for a bad index, and a getter that falls back to false.
        /// </summary>
        public void setMaster_Slave_Enable(int index, bool en)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMaster_Slave_Enable(en);
        }

        public bool getMaster_Slave_Enable(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getMaster_Slave_Enable();
        }

        /// <summary>
        /// Stored per device, so two entries in the list can hold different termination settings.
        /// This wrapper does not keep them consistent with each other.
        /// </summary>
        public void setMaster_Slave_Bus_Termination(int index, bool en)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMaster_Slave_Bus_Termination(en);
        }

        public bool getMaster_Slave_Bus_Termination(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getMaster_Slave_Bus_Termination();
        }

        /// <summary>
        /// Bias flag, forwarded unchanged. There is no coupling in this wrapper to the termination
        /// or enable flags.
        /// </summary>
        public void setMaster_Slave_Bus_Bias(int index, bool en)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMaster_Slave_Bus_Bias(en);
        }

        public bool getMaster_Slave_Bus_Bias(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getMaster_Slave_Bus_Bias();
        }

        /// <summary>
        /// The parameter is named master but is forwarded as the share-bus flag only. It does not
        /// touch the value set through setMaster_Slave.
        /// </summary>
        public void setMaster_Slave_Share_Bus(int index, bool master)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMaster_Slave_Share_Bus(master);
        }

        public bool getMaster_Slave_Share_Bus(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getMaster_Slave_Share_Bus();
        }

        /// <summary>
        /// The init status is a UInt16 code passed through unchanged. Its getter returns 0 for an
        /// out-of-range index, so a real status of 0 looks the same.
        /// </summary>
        public void setMaster_Slave_Init_Status(int index, UInt16 state)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMaster_Slave_Init_Status(state);
        }

        public UInt16 getMaster_Slave_Init_Status(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getMaster_Slave_Init_Status();
        }

        /// <summary>
        /// The slave number is forwarded as a UInt16, so values from 0 to 65535 pass through with
        /// no range check here.
        /// </summary>
        public void setSlave_Number(int index, UInt16 num)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setSlave_Number(num);
        }

        public UInt16 getSlave_Number(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getSlave_Number();
        }

        /// <summary>
        /// The detected count uses uint while the slave number uses UInt16. Comparing the two in C#
        /// widens the UInt16 to uint without loss, e.g. 3 versus 3u compares equal.
        /// </summary>
        public void setSlave_Detected(int index, uint num)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setSlave_Detected(num);
        }

        public uint getSlave_Detected(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getSlave_Detected();
        }

        /// <summary>
        /// The operation mode is a bool, so only two modes can be stored. The sink variant below is
        /// a separate flag and is not changed by this call.
        /// </summary>
        public void setOperation_Mode(int index, bool mode)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOperation_Mode(mode);
        }

        public bool getOperation_Mode(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getOperation_Mode();
        }

        /// <summary>
        /// Sink-side mode flag, stored independently of the mode above.
        /// </summary>
        public void setOperation_Mode_sink(int index, bool mode)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOperation_Mode_sink(mode);
        }

        public bool getOperation_Mode_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getOperation_Mode_sink();
        }

        /// <summary>
        /// Forwards the external sense flag. For a bad index the value is dropped, and the getter
        /// then reports false.
        /// </summary>
        public void setExternal_Sense(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setExternal_Sense(b);
        }

        public bool getExternal_Sense(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getExternal_Sense();
        }

        /// <summary>
        /// The control speed is held as a bool, so only two speeds can be stored per device.
        /// </summary>
        public void set_Voltage_Control_Speed(int index,bool mode)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].set_Voltage_Control_Speed(mode);
        }

        public bool get_Voltage_Control_Speed(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].get_Voltage_Control_Speed();
        }

        /// <summary>
        /// Takes an int rather than a bool, so more than two modes can be stored. Any int,
        /// including a negative one, is forwarded unchanged.
        /// </summary>
        public void setOff_Master_Slave(int index, int mode)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOff_Master_Slave(mode);
        }

        /// <summary>
        /// Falls back to 0 for a bad index, which is also a storable mode value.
        /// </summary>
        public int getOff_Master_Slave(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOff_Master_Slave();
        }

        /// <summary>
        /// Kept on the detail object rather than in DeviceInfo itself, so the flag stays with its
        /// list entry.
        /// </summary>
        public void setSettings_is_open(int index, bool open)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setSettings_is_open(open);
        }

        public bool getSettings_is_open(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getSettings_is_open();
        }

        /// <summary>
        /// Per-device change flag. This wrapper neither sets nor clears it by itself, so it changes
        /// only when a caller writes it.
        /// </summary>
        public void setSlaveCountChange(int index, bool count_change)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setSlaveCountChange(count_change);
        }

        public bool getSlaveCountChange(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            else
                return mDeviceDetail[index].getSlaveCountChange();
        }
        /// <summary>
        /// The address is an int forwarded with no range check. The getter's 0 fallback is
        /// indistinguishable from a stored address 0.
        /// </summary>
        public void setMaster_Slave_Addr(int index, int addr)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMaster_Slave_Addr(addr);
        }
        public int getMaster_Slave_Addr(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getMaster_Slave_Addr();
        }

        /// <summary>
        /// Float limits for the main output are forwarded as given. No ordering between limits,
        /// such as Umin below Umax or OVP above Umax, is checked in this wrapper.
        /// </summary>
        public void setOVP(int index, float vol)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOVP(vol);
        }

        public void setUmin(int index, float vol)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUmin(vol);
        }

        public void setUmax(int index, float vol)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUmax(vol);
        }

        /// <summary>
        /// Second-output limits form their own set of pairs, separate from setUmax and the rest.
        /// Writing one set does not change the other here.
        /// </summary>
        public void setUmaxOutput2(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUmaxOutput2(f);
        }

        /// <summary>
        /// Returns 0 for an out-of-range index, like every float getter in this file.
        /// </summary>
        public float getUmaxOutput2(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getUmaxOutput2();
        }

        public void setImaxOutput2(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setImaxOutput2(f);
        }

        public float getImaxOutput2(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getImaxOutput2();
        }

        public void setOvpOutput2(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOvpOutput2(f);
        }

        public float getOvpOutput2(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOvpOutput2();
        }

        public void setOcpOutput2(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOcpOutput2(f);
        }

        public float getOcpOutput2(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOcpOutput2();
        }

        /// <summary>
        /// The current limits follow the same unchecked forwarding as the voltage limits above.
        /// </summary>
        public void setImin(int index, float current)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setImin(current);
        }

        public void setImax(int index, float current)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setImax(current);
        }

        public void setPmax(int index, float power)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPmax(power);
        }

        public void setRmax(int index, float resis)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setRmax(resis);
        }

        /// <summary>
        /// Sink limits are kept apart from the source limits of the same name, so setImax and
        /// setImax_sink each need their own call.
        /// </summary>
        public void setImin_sink(int index, float current)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setImin_sink(current);
        }

        public void setImax_sink(int index, float current)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setImax_sink(current);
        }

        public void setPmax_sink(int index, float power)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPmax_sink(power);
        }

        public void setRmax_sink(int index, float resis)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setRmax_sink(resis);
        }


        /// <summary>
        /// Returns 0 for an index past the end. For a limit, 0 is also a plausible real setting, so
        /// compare the index with the count first when the difference matters.
        /// </summary>
        public float getOVP(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOVP();
        }

        /// <summary>
        /// The timeout is an int whose unit is defined by the detail object. The 0 fallback is
        /// returned for a bad index.
        /// </summary>
        public int getEthernetConnectTimeout(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getEthernetConnectTimeout();
        }

        /// <summary>
        /// Forwards any int, including 0 or a negative value, with no check here.
        /// </summary>
        public void setEthernetConnectTimeout(int index,int timeout)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setEthernetConnectTimeout(timeout);
        }

        public float getUmin(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getUmin();
        }

        public float getUmax(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getUmax();
        }

        public float getImin(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getImin();
        }

        public float getImax(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getImax();
        }

        /// <summary>
        /// The power limit getter follows the same rule: index past the end gives 0.
        /// </summary>
        public float getPmax(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getPmax();
        }

        public float getRmax(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getRmax();
        }

        /// <summary>
        /// Sink getters mirror the source ones and share the 0 fallback.
        /// </summary>
        public float getImin_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getImin_sink();
        }

        public float getImax_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getImax_sink();
        }

        public float getPmax_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getPmax_sink();
        }

        public float getRmax_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getRmax_sink();
        }


        /// <summary>
        /// The protection value is forwarded without comparison to Imax or the nominal values.
        /// </summary>
        public void setOCP(int index, float cur)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOCP(cur);
        }

        public float getOCP(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOCP();
        }

        /// <summary>
        /// Sink-side protection values are separate from the source OCP and OPP, so each side needs
        /// its own call.
        /// </summary>
        public void setOCP_sink(int index, float cur)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOCP_sink(cur);
        }

        public float getOCP_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOCP_sink();
        }

        public void setOPP_sink(int index, float pow)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOPP_sink(pow);
        }

        public float getOPP_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOPP_sink();
        }

        /// <summary>
        /// Source power protection, forwarded as given.
        /// </summary>
        public void setOPP(int index, float pow)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOPP(pow);
        }

        public float getOPP(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getOPP();
        }

        /// <summary>
        /// Stores the text on the detail object and only then raises UserTextChange_Event with the
        /// same index and string, so handlers that read the device back see the new text. An
        /// out-of-range index returns before both steps, so no event fires. An identical repeated
        /// text still raises the event, because no comparison with the old value is made.
        /// </summary>
        public void setUserText(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUserText(s);
            UserTextChange_Event(index, s);
        }
        /// <summary>
        /// Network fields are passed through as plain strings and ints. There is no format check of
        /// host name, IP, mask or gateway here, and unlike the user text none of them raise an
        /// event.
        /// </summary>
        public void setHostName(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setHostName(s);
        }

        public void setDomainName(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setDomainName(s);
        }

        /// <summary>
        /// The port is forwarded as any int. Range limits such as 0–65535 are not enforced in this
        /// wrapper.
        /// </summary>
        public void setPort(int index, int Port)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPort(Port);
        }

        public void setIP(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setIP(s);
        }

        public void setDNS(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setDNS(s);
        }

        public void setNetMask(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setNetMask(s);
        }

        public void setGateway(int index, string s)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setGateway(s);
        }

        /// <summary>
        /// Stores the nominal voltage. The nominal power below has only a getter in this class.
        /// </summary>
        public void setNominalVoltage(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setNominalVoltage(f);
        }

        public float getNominalVoltage(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getNominalVoltage();
        }

        public float getNominalPower(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getNominalPower();
        }

        /// <summary>
        /// This is a measured value rather than a setting. The 0 returned for an out-of-range index
        /// cannot be told apart from a real zero-current reading.
        /// </summary>
        public float getActualCurrent(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getActualCurrent();
        }

        /// <summary>
        /// The state is a 32-bit word returned unchanged. With no valid index every bit is 0, so a
        /// bit test such as (state &amp; mask) != 0 then yields false.
        /// </summary>
        public UInt32 getDeviceState(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getDeviceState();
        }

        /// <summary>
        /// The second state word follows the same rule, so both words read as all-clear for a bad
        /// index.
        /// </summary>
        public UInt32 getDeviceState2(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getDeviceState2();
        }

        /// <summary>
        /// Falls back to 0, which is also the first valid position of a zero-based index.
        /// </summary>
        public int getMultiDeviceIconIndex(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getMultiDeviceIconIndex();
        }

        /// <summary>
        /// The image index is forwarded without any bounds check against an icon set.
        /// </summary>
        public void setMultiDeviceIconIndex(int index, int image_index)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMultiDeviceIconIndex(image_index);
        }

        /// <summary>
        /// Read-only group number. The 0 fallback is returned for an index past the end.
        /// </summary>
        public int getMultiGroupNumber(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            else
                return mDeviceDetail[index].getMultiGroupNumber();
        }
    }
}
