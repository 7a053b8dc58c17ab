/*
 * Exposes per-device settings and readings of DeviceInfo by position, each member forwarding to
 * the entry of mDeviceDetail at the given index. Every method follows the same two steps: compare
 * the index against the current count of mDeviceDetail, then either delegate to the matching get
 * or set method on that entry or bail out. Out-of-range setters return without touching anything,
 * and out-of-range getters return a neutral value of empty string, false, 0 or 0.0f depending on
 * the return type. No state is kept here beyond the shared mDeviceDetail collection. The using
 * directive supplies the Count() extension that the guards call.
 */
using System.Linq;

namespace Easy_Power
{
    public partial class DeviceInfo
    {
        // get/set for device detail info

        public void setMultiGroupNumber(int index, int number)
        {
            // The guard reads Count() at call time, so an entry added or removed since the caller
            // picked the index is taken into account. With three entries, index 3 makes this call
            // a silent no-op, while index 2 reaches the last entry.
            if (index >= mDeviceDetail.Count())
                return;
            // The number is written onto the detail entry itself. This method changes nothing
            // else, so the group number lives only where the entry keeps it.
            mDeviceDetail[index].setMultiGroupNumber(number);
        }

        public string getMultiGroupName(int index)
        {
            // An empty string is also what an out-of-range index yields. A caller that must tell a
            // bad index from an empty name should compare the index with the device count before
            // calling.
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getMultiGroupName();
        }

        public void setMultiGroupName(int index, string name)
        {
            // An index past the end drops the name without any error or return value, so the
            // caller cannot tell from this call whether the name was stored.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMultiGroupName(name);
        }

        public bool getMultiSelect(int index)
        {
            // Returning false for an index past the end makes an unknown device read as not
            // selected. A loop that collects selected devices therefore skips such indices instead
            // of failing.
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getMultiSelect();
        }

        public void setMultiSelect(int index, bool select)
        {
            // Selection is stored per entry, and this setter touches only the entry at index.
            // Selecting one device here does not clear the flag on any other entry.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMultiSelect(select);
        }

        public bool getMultiCheck(int index)
        {
            // This getter mirrors getMultiSelect: false for an index past the end, otherwise the
            // flag read from the entry's own getMultiCheck.
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getMultiCheck();
        }

        public void setMultiCheck(int index, bool check)
        {
            // The check flag is separate from the select flag above. Each has its own get/set pair
            // on the entry, and writing one leaves the other as it was.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMultiCheck(check);
        }

        public int getMultiRowIndex(int device_index)
        {
            // Only device_index is compared with the device count. A returned 0 is also the
            // out-of-range result, so on its own it cannot confirm that row 0 is stored for this
            // device.
            if (device_index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[device_index].getMultiRowIndex();
        }

        public void setMultiRowIndex(int device_index, int row_index)
        {
            // device_index selects the entry, and row_index is the value stored on it. Only the
            // first is range-checked here, and row_index is handed on unchanged.
            if (device_index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[device_index].setMultiRowIndex(row_index);
        }

        public float getActualPower(int index)
        {
            // A reading of 0.0f for an index past the end looks the same as a device reporting
            // zero power. Callers that display this value cannot tell the two apart from the
            // result alone.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getActualPower();
        }

        public void setNominalPower(int index, float f)
        {
            // The float is passed on exactly as given, with no clamping, rounding or unit
            // conversion in this method.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setNominalPower(f);
        }

        public void setNominalCurrent(int index, float f)
        {
            // Like setNominalPower, this method forwards f unchanged to the entry after the usual
            // index check.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setNominalCurrent(f);
        }

        public float getNominalCurrent(int index)
        {
            // Returns 0.0f when index is at or beyond the device count, otherwise the value kept
            // by the entry.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getNominalCurrent();
        }

        public void setNominalResistanceMax(int index, float f)
        {
            // Max and Min are written by separate calls, and each one touches only its own value.
            // This class enforces no relation between the two, so a caller changing both supplies
            // the pair it wants stored.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setNominalResistanceMax(f);
        }

        public float getNominalResistanceMax(int index)
        {
            // Reads the stored maximum. 0.0f doubles as the out-of-range result.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getNominalResistanceMax();
        }

        public void setNominalResistanceMin(int index, float f)
        {
            // Counterpart of setNominalResistanceMax. It writes only the minimum on the entry at
            // index.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setNominalResistanceMin(f);
        }

        public float getNominalResistanceMin(int index)
        {
            // Reads the stored minimum, with 0.0f returned for an index past the end.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getNominalResistanceMin();
        }

        public void setAnyBusProfinetStationName(int index, string text)
        {
            // The station name text is forwarded as given. No trimming, length limit or format
            // check happens on this path.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusProfinetStationName(text);
        }

        public string getAnyBusProfinetStationName(int index)
        {
            // An empty string comes back for an index past the end, so an empty result does not
            // prove the device has no station name.
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getAnyBusProfinetStationName();
        }

        public void setAnyBusUserDescription(int index, string text)
        {
            // The four user fields (description, installation date, function tag, location tag)
            // are independent strings on the entry, each with its own get/set pair following this
            // same pattern.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusUserDescription(text);
        }

        public string getAnyBusUserDescription(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getAnyBusUserDescription();
        }

        public void setAnyBusUserInstallationDate(int index, string date)
        {
            // The installation date travels as a plain string, so nothing on this path parses it
            // or checks its format.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusUserInstallationDate(date);
        }

        public string getAnyBusUserInstallationDate(int index)
        {
            // Returns the date text exactly as the entry holds it, or an empty string when index
            // is past the end.
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getAnyBusUserInstallationDate();
        }

        public void setAnyBusUserFunctionTag(int index, string tag)
        {
            // The tag text is forwarded unchanged to the entry at index.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusUserFunctionTag(tag);
        }

        public string getAnyBusUserFunctionTag(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getAnyBusUserFunctionTag();
        }

        public void setAnyBusUserLocationTag(int index, string tag)
        {
            // Like the other user fields, the location tag is stored per entry and silently
            // ignored for an index past the end.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusUserLocationTag(tag);
        }

        public string getAnyBusUserLocationTag(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getAnyBusUserLocationTag();
        }

        public void setAnyBusConnectionSpeedPort1(int index, int speed)
        {
            // Port 1 and port 2 speeds are separate int values. Setting one leaves the other
            // untouched.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusConnectionSpeedPort1(speed);
        }

        public int getAnyBusConnectionSpeedPort1(int index)
        {
            // Returns 0 for an index past the end. A caller showing this speed cannot tell that
            // from a stored speed of 0.
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusConnectionSpeedPort1();
        }

        public void setAnyBusConnectionSpeedPort2(int index, int speed)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusConnectionSpeedPort2(speed);
        }

        public int getAnyBusConnectionSpeedPort2(int index)
        {
            // Same guard and default as the port 1 getter, reading the entry's port 2 value.
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusConnectionSpeedPort2();
        }

        public ushort getAnyBusGpibAddress(int index)
        {
            // The literal 0 converts implicitly to ushort because it is a constant in range. It is
            // the out-of-range result for every ushort getter in this class.
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusGpibAddress();
        }

        public void setAnyBusGpibAddress(int index, ushort address)
        {
            // The address is a ushort, so any value from 0 to 65535 passes through this method
            // without a range check of its own.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusGpibAddress(address);
        }

        public ushort getAnyBusProfibusIdNumber(int index)
        {
            // Returns the stored number, or 0 when index is at or beyond the device count.
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusProfibusIdNumber();
        }

        public void setAnyBusProfibusIdNumber(int index, ushort num)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusProfibusIdNumber(num);
        }

        public ushort getAnyBusSlaveAddress(int index)
        {
            // Reads the slave address with the shared guard and a 0 default.
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusSlaveAddress();
        }

        public void setAnyBusSlaveAddress(int index, ushort addr)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusSlaveAddress(addr);
        }

        public void setAnyBusCanCyclicReadTimeLimit1(int index, ushort limit)
        {
            // The CAN cyclic read time values (Limit1, Limit2, Actual, Set, SetSink, Limit3Sink,
            // Status) are separate ushort fields. Each has its own get/set pair, and this class
            // does not tie them together or check their order.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicReadTimeLimit1(limit);
        }

        public ushort getAnyBusCanCyclicReadTimeLimit1(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicReadTimeLimit1();
        }

        public void setAnyBusCanCyclicReadTimeLimit2(int index, ushort limit)
        {
            // Writes only Limit2. Limit1 and the other cyclic read time values on the entry stay
            // as they were.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicReadTimeLimit2(limit);
        }

        public ushort getAnyBusCanCyclicReadTimeLimit2(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicReadTimeLimit2();
        }

        public void setAnyBusCanCyclicReadTimeActual(int index, ushort actual)
        {
            // The value is forwarded to the entry's own setter for the actual time, like every
            // other setter in the group.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicReadTimeActual(actual);
        }

        public ushort getAnyBusCanCyclicReadTimeActual(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicReadTimeActual();
        }

        public void setAnyBusCanCyclicReadTimeSet(int index, ushort set)
        {
            // The parameter named set carries the value to store and is passed on unchanged.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicReadTimeSet(set);
        }

        public ushort getAnyBusCanCyclicReadTimeSet(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicReadTimeSet();
        }

        public void setAnyBusCanCyclicReadTimeSetSink(int index, ushort set)
        {
            // The sink variant is a distinct field from setAnyBusCanCyclicReadTimeSet, so writing
            // one does not change the other.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicReadTimeSetSink(set);
        }

        public ushort getAnyBusCanCyclicReadTimeSetSink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicReadTimeSetSink();
        }

        public void setAnyBusCanCyclicReadTimeLimit3Sink(int index, ushort set)
        {
            // The parameter is named set here as well. It becomes the Limit3Sink value on the
            // entry.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicReadTimeLimit3Sink(set);
        }

        public ushort getAnyBusCanCyclicReadTimeLimit3Sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicReadTimeLimit3Sink();
        }

        public void setAnyBusCanCyclicReadTimeStatus(int index, ushort status)
        {
            // Status is stored like the other values in this group, as a raw ushort with no
            // interpretation in this class.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicReadTimeStatus(status);
        }

        public ushort getAnyBusCanCyclicReadTimeStatus(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicReadTimeStatus();
        }

        public void setAnyBusCanCyclicSend(int index, uint id)
        {
            // CAN identifiers are carried as uint. The send, read, broadcast and base ids are four
            // independent values on the entry.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicSend(id);
        }

        public uint getAnyBusCanCyclicSend(int index)
        {
            // 0 is returned for an index past the end, which a caller cannot distinguish from a
            // stored id of 0.
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicSend();
        }

        public void setAnyBusCanCyclicRead(int index, uint id)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanCyclicRead(id);
        }

        public uint getAnyBusCanCyclicRead(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanCyclicRead();
        }

        public void setAnyBusCanBroadcastId(int index, uint id)
        {
            // Writes only the broadcast id. The base id and the cyclic ids stay as they were.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanBroadcastId(id);
        }

        public uint getAnyBusCanBroadcastId(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanBroadcastId();
        }

        public void setAnyBusCanBaseId(int index, uint id)
        {
            // The id is forwarded unchanged. This method does not combine it with or offset it
            // from any other id.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanBaseId(id);
        }

        public uint getAnyBusCanBaseId(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusCanBaseId();
        }

        public void setAnyBusCanDataLen(int index, bool on)
        {
            // The CAN data length, id format and termination settings are bool flags. Their
            // out-of-range getters all return false.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanDataLen(on);
        }

        public bool getAnyBusCanDataLen(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getAnyBusCanDataLen();
        }

        public void setAnyBusType(int index, int type)
        {
            // The type arrives as a plain int and is stored as given. This class does not validate
            // it against a set of known values.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusType(type);
        }

        public int getAnyBusType(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusType();
        }

        public void setAnyBusBaudrate(int index, int baud)
        {
            // The baud rate is forwarded as an int without any check against a list of supported
            // rates.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusBaudrate(baud);
        }

        public int getAnyBusBaudrate(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusBaudrate();
        }

        public void setAnyBusConnectionTimeoutMs(int index, int ms)
        {
            // The timeout is kept in milliseconds as an int. 0 is also the out-of-range result of
            // the getter below.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusConnectionTimeoutMs(ms);
        }

        public int getAnyBusConnectionTimeoutMs(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnyBusConnectionTimeoutMs();
        }

        public void setAnyBusCanIdFormat(int index, bool format)
        {
            // The format flag is a bool passed on unchanged. This method assigns no meaning to
            // true or false.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanIdFormat(format);
        }

        public bool getAnyBusCanIdFormat(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getAnyBusCanIdFormat();
        }

        public void setAnyBusCanTermination(int index, bool on)
        {
            // Writes the termination flag on the entry at index only.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnyBusCanTermination(on);
        }

        public bool getAnyBusCanTermination(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getAnyBusCanTermination();
        }

        public float getActualVoltage_no_rounding(int index)
        {
            // The _no_rounding getters call their own methods on the entry, separate from
            // getActualVoltage and related getters. This class applies no rounding of its own to
            // either result, so a caller picks which variant to read.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getActualVoltage_no_rounding();
        }

        public float getActualCurrent_no_rounding(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getActualCurrent_no_rounding();
        }

        public float getActualPower_no_rounding(int index)
        {
            // Returns 0.0f for an index past the end, the same default as the other float getters.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getActualPower_no_rounding();
        }

        public float getActualVoltage(int index)
        {
            // Calls the entry's getActualVoltage, not the _no_rounding variant above, so the two
            // getters can return different values for the same device.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getActualVoltage();
        }

        public float getPresetVoltage(int index)
        {
            // The preset getters read source and _sink values through separate entry methods. A
            // device's sink preset is not derived from its source preset in this class.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getPresetVoltage();
        }

        public float getPresetCurrent(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getPresetCurrent();
        }

        public float getPresetCurrent_sink(int index)
        {
            // Out-of-range indices give 0.0f, which reads the same as a sink current preset of
            // zero.
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getPresetCurrent_sink();
        }

        public float getPresetPower_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getPresetPower_sink();
        }

        public float getPresetResistance_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getPresetResistance_sink();
        }

        public float getPresetPower(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getPresetPower();
        }

        public float getPresetResistance(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0.0f;
            return mDeviceDetail[index].getPresetResistance();
        }

        public void setPresetVoltageDemo(int index, float f)
        {
            // Each Demo setter calls the entry method with the same name, forwarding f unchanged.
            // The preset getters above call methods without the Demo suffix.
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPresetVoltageDemo(f);
        }

        public void setPresetCurrentDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPresetCurrentDemo(f);
        }

        public void setPresetPowerDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPresetPowerDemo(f);
        }

        public void setPresetResistanceDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPresetResistanceDemo(f);
        }

        /// <summary>
        /// The sink Demo setters mirror the source ones, each writing a separate value on the
        /// entry.
        /// </summary>
        public void setPresetCurrentSinkDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPresetCurrentSinkDemo(f);
        }

        public void setPresetPowerSinkDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPresetPowerSinkDemo(f);
        }

        public void setPresetResistanceSinkDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setPresetResistanceSinkDemo(f);
        }

        /// <summary>
        /// The Ovd, Ocd, Opd, Ovp, Ocp and Opp Demo setters, together with their Sink counterparts,
        /// form parallel one-value setters. Each writes only the value its name pairs with on the
        /// entry.
        /// </summary>
        public void setOvdDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOvdDemo(f);
        }

        public void setOcdDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOcdDemo(f);
        }

        public void setOpdDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOpdDemo(f);
        }

        public void setOvpDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOvpDemo(f);
        }

        public void setOcpDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOcpDemo(f);
        }

        public void setOppDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOppDemo(f);
        }

        /// <summary>
        /// The Sink variant is a separate call from setOcpDemo, so setting one leaves the other
        /// untouched.
        /// </summary>
        public void setOcpSinkDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOcpSinkDemo(f);
        }

        public void setOppSinkDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOppSinkDemo(f);
        }

        public void setOcdSinkDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOcdSinkDemo(f);
        }

        public void setOpdSinkDemo(int index, float f)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOpdSinkDemo(f);
        }

        public int getAccessMode(int index)
        {
            // 0 is both the out-of-range result and a possible stored mode. A caller that needs
            // certainty checks the index against the device count first.
            if (index >= mDeviceDetail.Count())
                return 0;

            return mDeviceDetail[index].getAccessMode();
        }

        public bool getConfigMode(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            // false is returned when index is at or beyond the device count, so an unknown device
            // reads as not being in config mode.
            return mDeviceDetail[index].getConfigMode();
        }
    }
}
