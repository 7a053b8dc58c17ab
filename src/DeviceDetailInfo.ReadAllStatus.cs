/*
 * Refreshes a device's cached settings by sending fixed request strings through sendMOBUSCommand
 * and storing the decoded replies in fields of DeviceDetailInfo. read_all_device_status is the
 * public entry point. It reads nominal values first, then status, protection, analog, limit,
 * detection, master/slave, bus interface and monitoring settings, calling device_read_analog and
 * device_read_detection along the way. Each group of reads is gated by flags in
 * device_support_struct, by _ClassID or by anyBus_type, so only registers the connected device
 * offers are queried. A bad reply is logged with Debug.WriteLine and leaves its field at its
 * earlier value, and separate try blocks keep an exception in one group from stopping later
 * groups.
 */
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Reads the under and over voltage, current and power detection thresholds and their
        /// adjust values into fields, plus a sink-side set when psb_negative is supported. The
        /// threshold conversions take _NominalVoltage, _NominalCurrent or _NominalPower, so those
        /// fields must already hold the connected device's values. read_all_device_status meets
        /// this by calling read_all_nominal_values before it reaches this method.
        /// </summary>
        private void device_read_detection()
        {
            // One request buffer and one reply buffer serve every register; each send overwrites
            // tempRxData, so a reply has to be decoded before the next request goes out.
            byte[] tempTxData = null;
            // Starts as null and is replaced by each sendMOBUSCommand result; a null result is
            // treated as a failed read by every check in this method.
            byte[] tempRxData = null;

            // demo mode
            if (GlobalVar.boolDemoMode) return; 

            // Devices without detection support return here, and every detection and adjust field
            // keeps whatever value it already held.
            if (false == device_support_struct.detection) return;
                
            // An exception thrown anywhere in this block ends the whole sequence: registers after
            // the failing one are not read on this call, while fields already updated keep their
            // new values.
            try
            {
                // Each request is a fixed hex string turned into bytes by
                // GlobalVar.ArabicNumStrToHexValue, so nothing in the frame is computed at run
                // time.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 2F 00 01 B5 AA");                       //GET_UVD
                // Each send returns either the reply bytes or null, and the reply is checked
                // before any field is touched.
                tempRxData = sendMOBUSCommand(tempTxData);
                // A reply is accepted only when it is non-null and its byte at index 1 is no
                // greater than 0x10. Otherwise the failure is logged, _UVD stays unchanged, and
                // the method moves on, so one bad reply does not stop the reads that follow.
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_UVD) reply error!");
                }
                else
                {
                    // The raw register is converted against the nominal voltage, then
                    // truncate_unnecessary_decimal trims it for the Voltage output type;
                    // truncation must run second because it works on the converted value.
                    _UVD = get_ushort_to_float_value(tempRxData, _NominalVoltage);
                    _UVD = truncate_unnecessary_decimal(_UVD, GlobalVar.Output_Type.Voltage, _NominalVoltage);
                }

                // The over-voltage threshold follows the same request, check and conversion
                // pattern as the under-voltage one, with one extra capping step.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 31 00 01 D5 AC");                       //GET_OVD
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_OVD) reply error!");
                }
                else
                {
                    // Converted against _NominalVoltage, as for _UVD, so both voltage thresholds
                    // share the same nominal reference.
                    _OVD = get_ushort_to_float_value(tempRxData, _NominalVoltage);
                    _OVD = truncate_unnecessary_decimal(_OVD, GlobalVar.Output_Type.Voltage, _NominalVoltage);
                    // Only the over-detection thresholds (voltage here, current and power below,
                    // and the sink OCD and OPD) pass through
                    // device_detection_set_max_value_if_exceed; the under-detection values are
                    // stored after truncation with no cap.
                    _OVD = device_detection_set_max_value_if_exceed(_OVD, GlobalVar.Output_Type.Voltage);
                }

                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 33 00 01 74 6C");                       //GET_UCD
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_UCD) reply error!");
                }
                else
                {
                    // Current thresholds use _NominalCurrent and the Current output type instead
                    // of the voltage pair.
                    _UCD = get_ushort_to_float_value(tempRxData, _NominalCurrent);
                    _UCD = truncate_unnecessary_decimal(_UCD, GlobalVar.Output_Type.Current, _NominalCurrent);
                }

                // The over-current threshold repeats the voltage pattern: convert, truncate, then
                // cap.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 35 00 01 94 6D");                       //GET_OCD
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_OCD) reply error!");
                }
                else
                {
                    // Converted against _NominalCurrent like _UCD, so both current thresholds
                    // share one nominal reference.
                    _OCD = get_ushort_to_float_value(tempRxData, _NominalCurrent);
                    _OCD = truncate_unnecessary_decimal(_OCD, GlobalVar.Output_Type.Current, _NominalCurrent);
                    _OCD = device_detection_set_max_value_if_exceed(_OCD, GlobalVar.Output_Type.Current);
                }

                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 37 00 01 35 AD");                       //GET_OPD
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_OPD) reply error!");
                }
                else
                {
                    // Power thresholds are converted against _NominalPower and truncated for the
                    // Power output type.
                    _OPD = get_ushort_to_float_value(tempRxData, _NominalPower);
                    _OPD = truncate_unnecessary_decimal(_OPD, GlobalVar.Output_Type.Power, _NominalPower);
                    _OPD = device_detection_set_max_value_if_exceed(_OPD, GlobalVar.Output_Type.Power);
                }

                // The adjust registers read from here on are plain integers, not scaled
                // thresholds.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 30 00 01 84 6C");                       //GET_UVD_ADJ
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_UVD_ADJ) reply error!");
                }
                else
                {
                    // Stored as the raw unsigned 16-bit value from GlobalVar.get_ushort_value,
                    // with no nominal scaling or truncation.
                    _UVD_adjust = GlobalVar.get_ushort_value(tempRxData);
                }

                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 32 00 01 25 AC");                       //GET_OVD_ADJ
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_OVD_ADJ) reply error!");
                }
                else
                {
                    // The two voltage adjust values are stored exactly as read, without the range
                    // check that the current and power adjust values get below.
                    _OVD_adjust = GlobalVar.get_ushort_value(tempRxData);
                }

                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 34 00 01 C5 AD");                       //GET_UCD_ADJ
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_UCD_ADJ) reply error!");
                }
                else
                {
                    _UCD_adjust = GlobalVar.get_ushort_value(tempRxData);
                    // Only 0 to 3 are kept for the current adjust value; anything larger is logged
                    // and replaced by 0. For example, a reply value of 5 stores 0, while a reply
                    // value of 3 is kept as 3.
                    if (_UCD_adjust > 3)
                    {
                        Debug.WriteLine("### Device ### Read _UCD_adjust error!! _UCD_adjust = {0}", _UCD_adjust);
                        _UCD_adjust = 0;    // error handling
                    }
                }

                // The over-current adjust value is read next and checked against the same upper
                // bound of 3.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 36 00 01 64 6D");                       //GET_OCD_ADJ
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_OCD_ADJ) reply error!");
                }
                else
                {
                    _OCD_adjust = GlobalVar.get_ushort_value(tempRxData);
                    // Same 0 to 3 rule as _UCD_adjust: a reply value of 4 is logged and stored as
                    // 0.
                    if (_OCD_adjust > 3)
                    {
                        Debug.WriteLine("### Device ### Read _OCD_adjust error!! _OCD_adjust = {0}", _OCD_adjust);
                        _OCD_adjust = 0;    // error handling
                    }
                }

                // The power adjust value closes the source-side set and uses the same bounds.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 38 00 01 05 AE");                       //GET_OPD_ADJ
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_detection(GET_OPD_ADJ) reply error!");
                }
                else
                {
                    _OPD_adjust = GlobalVar.get_ushort_value(tempRxData);
                    // Same 0 to 3 rule; an out-of-range power adjust value falls back to 0 after
                    // being logged.
                    if (_OPD_adjust > 3)
                    {
                        Debug.WriteLine("### Device ### Read _OPD_adjust error!! _OPD_adjust = {0}", _OPD_adjust);
                        _OPD_adjust = 0;    // error handling
                    }
                }

                // The sink registers are queried only when device_support_struct.psb_negative is
                // set; on other devices every _sink field keeps its earlier value.
                if (true == device_support_struct.psb_negative)
                {
                    // The sink set has no under-voltage or over-voltage entries. It covers the
                    // UCD, OCD and OPD thresholds and their three adjust values.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 3B 00 01 F5 AE");                   //GET_UCD_SINK
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### device_read_detection(GET_UCD_SINK) reply error!");
                    }
                    else
                    {
                        // Sink current thresholds are converted and truncated against the same
                        // _NominalCurrent as the source-side current values.
                        _UCD_sink = get_ushort_to_float_value(tempRxData, _NominalCurrent);
                        _UCD_sink = truncate_unnecessary_decimal(_UCD_sink, GlobalVar.Output_Type.Current, _NominalCurrent);
                    }

                    // The sink over-current threshold is read after the under-current one,
                    // mirroring the source-side order.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 3D 00 01 15 AF");                   //GET_OCD_SINK
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### device_read_detection(GET_OCD_SINK) reply error!");
                    }
                    else
                    {
                        _OCD_sink = get_ushort_to_float_value(tempRxData, _NominalCurrent);
                        _OCD_sink = truncate_unnecessary_decimal(_OCD_sink, GlobalVar.Output_Type.Current, _NominalCurrent);
                        // As on the source side, the sink over-detection values are capped by
                        // device_detection_set_max_value_if_exceed and the sink under value is
                        // not.
                        _OCD_sink = device_detection_set_max_value_if_exceed(_OCD_sink, GlobalVar.Output_Type.Current);
                    }

                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 3F 00 01 B4 6F");                   //GET_OPD_SINK
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### device_read_detection(GET_OPD_SINK) reply error!");
                    }
                    else
                    {
                        // The sink power threshold uses _NominalPower and the Power output type,
                        // then is capped like _OPD.
                        _OPD_sink = get_ushort_to_float_value(tempRxData, _NominalPower);
                        _OPD_sink = truncate_unnecessary_decimal(_OPD_sink, GlobalVar.Output_Type.Power, _NominalPower);
                        _OPD_sink = device_detection_set_max_value_if_exceed(_OPD_sink, GlobalVar.Output_Type.Power);
                    }

                    // The sink adjust values follow, each kept raw and range-checked.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 3C 00 01 44 6F");                   //GET_UCD_ADJ_SINK
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### device_read_detection(GET_UCD_ADJ_SINK) reply error!");
                    }
                    else
                    {
                        // Sink adjust values follow the source rule: above 3 is logged and reset
                        // to 0, so 0 to 3 are the only stored results.
                        _UCD_adjust_sink = GlobalVar.get_ushort_value(tempRxData);
                        if (_UCD_adjust_sink > 3)
                        {
                            Debug.WriteLine("### Device ### Read _UCD_adjust_sink error!! _UCD_adjust_sink = {0}", _UCD_adjust_sink);
                            _UCD_adjust_sink = 0;    // error handling
                        }
                    };

                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 3E 00 01 E5 AF");                   //GET_OCD_ADJ_SINK
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### device_read_detection(GET_OCD_ADJ_SINK) reply error!");
                    }
                    else
                    {
                        // Same bound of 3 for the sink over-current adjust value.
                        _OCD_adjust_sink = GlobalVar.get_ushort_value(tempRxData);
                        if (_OCD_adjust_sink > 3)
                        {
                            Debug.WriteLine("### Device ### Read _OCD_adjust_sink error!! _OCD_adjust_sink = {0}", _OCD_adjust_sink);
                            _OCD_adjust_sink = 0;    // error handling
                        }
                    }

                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 40 00 01 85 B7");                   //GET_OPD_ADJ_SINK
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### device_read_detection(GET_OPD_ADJ_SINK) reply error!");
                    }
                    else
                    {
                        // Same bound of 3 for the sink power adjust value.
                        _OPD_adjust_sink = GlobalVar.get_ushort_value(tempRxData);
                        if (_OPD_adjust_sink > 3)
                        {
                            Debug.WriteLine("### Device ### Read _OPD_adjust_sink error!! _OPD_adjust_sink = {0}", _OPD_adjust_sink);
                            _OPD_adjust_sink = 0;    // error handling
                        }
                    }
                }

            }
            catch
            {
                // Only the method name is logged, not the exception, so the register that failed
                // has to be worked out from which reply-error lines appeared before it.
                Debug.WriteLine("### Device ### device_read_detection() exception!");
            }
        }

        /// <summary>
        /// Reads the analog interface settings: three on/off flags and three pin values, plus the
        /// pin 9/10 value on psb_negative devices. It returns at once in demo mode or when
        /// device_support_struct.analog_interface is false, leaving every analog field untouched.
        /// </summary>
        private void device_read_analog()
        {
            // Shared request and reply buffers, reused by each register read in this method.
            byte[] tempTxData = null;
            byte[] tempRxData = null;

            // demo mode
            if (GlobalVar.boolDemoMode) return;

            if (false == device_support_struct.analog_interface) return;

            // An exception here skips every analog read after the failing one; the earlier fields
            // keep their newly read values.
            try
            {
                // register 160: get analog control voltage reference, read disabled
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 01 A0 00 01 FD C5");       //GET_VREF_ANALOG
                // Replies are checked the same way as in device_read_detection: null, or a byte
                // above 0x10 at index 1, logs an error and keeps the previous _VrefAnalog.
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_analog(GET_VREF_ANALOG) reply error!");
                }
                else
                {
                    // The flag becomes true only when reply byte 3 is exactly 0xFF; any other
                    // value, including 0x01, gives false.
                    _VrefAnalog = (tempRxData[3] == 0xFF) ? true : false;    // reset
                }

                // register 161: get analog control remote function active status, read disabled
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 01 A1 00 01 AC 05");       //GET_ANALOG_REM
                // Validated with the same null and index-1 test before its flag is decoded.
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_analog(GET_ANALOG_REM) reply error!");
                }
                else
                {
                    // Decoded like _VrefAnalog: 0xFF at index 3 means true, anything else false.
                    _AnalogRem = (tempRxData[3] == 0xFF) ? true : false;    // reset
                }


                // register 162: get analog control remote function active status, read disabled
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 01 A2 00 01 5C 05");       //GET_ANALOG_REM_ACT
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### device_read_analog(GET_ANALOG_REM_ACT) reply error!");
                }
                else
                {
                    // Decoded with the same 0xFF test at byte 3.
                    _AnalogRemAct = (tempRxData[3] == 0xFF) ? true : false;    // reset
                }


                // register 184
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 01 B8 00 01 04 02");       //GET_ANALOG_PIN_14
                // The pin values are stored as raw unsigned 16-bit numbers from
                // GlobalVar.get_ushort_value, with no scaling and no range check.
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### GET_ANALOG_PIN_14 error!");
                }
                else _AnalogPin14 = GlobalVar.get_ushort_value(tempRxData);

                // register 185
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 01 B9 00 01 55 C2");       //GET_ANALOG_PIN_6
                // Same request, check and raw decode as pin 14.
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### GET_ANALOG_PIN_6 error!");
                }
                else _AnalogPin6 = GlobalVar.get_ushort_value(tempRxData);

                // register 186
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 01 BA 00 01 A5 C2");       //GET_ANALOG_PIN_15
                // Same request, check and raw decode as pin 14.
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### GET_ANALOG_PIN_15 error!");
                }
                else _AnalogPin15 = GlobalVar.get_ushort_value(tempRxData);

                // register 187
                if (true == device_support_struct.psb_negative)
                {
                    // Sent only for psb_negative devices, so on other devices _AnalogPin_9_10
                    // keeps its previous value.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 01 BB 00 01 F4 02");       //GET_ANALOG_PIN_9_10
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### GET_ANALOG_PIN_9_10 reply error!");
                    }
                    else _AnalogPin_9_10 = GlobalVar.get_ushort_value(tempRxData);
                }
            }
            catch
            {
                // Only the method name is logged; the exception detail is dropped.
                Debug.WriteLine("### Device ### device_read_analog() exception!");
            }
        }

        //--- read all device status limits----------------
        public void read_all_device_status()
        {
            // The refresh order is fixed: nominal values, then status and protection, TCP/IP,
            // analog, limits and detection, then bus timeout, master/slave, operation mode,
            // control speed, bus interface, GPIB, tracking, interface monitoring, controller speed
            // and _Semi_F47. In demo mode nothing is read and every field keeps its value.
            byte[] tempTxData = null;
            byte[] tempRxData = null;
            bool read_status_actual_ok = true, read_OXP_ok = true;

            // demo mode
            if (GlobalVar.boolDemoMode) return;
            //--------------- read Nominal Values-----------------------------
            read_all_nominal_values();

            //------------------device_read_status_actual()--------------------
            try
            {
                //Read Status of Output Ampere/Voltage Fater F47 and OT
                read_status_actual_ok = device_read_status_actual();
                //UVP
                //OVP
                //OCP
                //OPP
                //remote control
                read_OXP_ok = device_read_OXP();

                // master / slave
                // CM = check master, equals to non FG
                if (24 != _ClassID && 0x10 != _ClassID)
                {
                    // This group is skipped when _ClassID is 24 or 0x10. An exception from any of
                    // these four reads jumps to the catch below, so the flags after it in this
                    // group are not refreshed on that call.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 01 97 00 01 4C 0B");                   //Get Pfail
                    tempRxData = sendMOBUSCommand(tempTxData);
                    // _OutputAfterPFAlarm is true only when reply byte 3 equals 0xFF.
                    if (0xFF == tempRxData[3]) _OutputAfterPFAlarm = true;
                    else _OutputAfterPFAlarm = false;

                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 01 98 00 01 05 c8");
                    tempRxData = sendMOBUSCommand(tempTxData);
                    // The sense is inverted here: 0xFF in reply byte 4 sets _OutputAfterPowerOn to
                    // false, and any other value sets it true. This read tests byte 4, not byte 3.
                    if (0xFF == tempRxData[4]) _OutputAfterPowerOn = false;
                    else _OutputAfterPowerOn = true;

                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 41 00 01 D4 77");
                    tempRxData = sendMOBUSCommand(tempTxData);
                    // This flag compares byte 4 with 0x01 rather than 0xFF, so a reply holding
                    // 0xFF there gives false.
                    if (0x01 == tempRxData[4]) _OutputAfterOTAlarm = true;
                    else _OutputAfterOTAlarm = false;

                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 01 A9 00 01 2D C7");
                    tempRxData = sendMOBUSCommand(tempTxData);
                    // _OutputAfterRemote uses the usual rule: 0xFF at byte 3 means true.
                    if (0xFF == tempRxData[3]) _OutputAfterRemote = true;
                    else _OutputAfterRemote = false;

                }

            }
            catch
            {
                // Only this first group is abandoned on an exception; the reads below still run.
                Debug.WriteLine("### Device ### read_all_device_status() exception 1!");
            }

            //-------------read ip address for each device -----------------------------
            if (device_support_struct.ethernet) device_read_TCPIP(false);

            // device_read_analog and device_read_detection catch their own exceptions and return
            // early in demo mode or when unsupported, so they can run here outside a try block
            // without stopping the rest of the sequence.
            device_read_analog();

            device_read_limit();

            // This call must stay after read_all_nominal_values; moved above it, the detection
            // thresholds would be converted against stale nominal values.
            device_read_detection();    // 2021-08-18: added for Discharge module production software ver. 3.00 and above.

            //status of this class device
            try
            {
                // Same _ClassID exclusion as the first group: class 24 and 0x10 devices skip the
                // connection timeout read.
                if (24 != _ClassID && 0x10 != _ClassID)
                {
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 46 00 01 6C 52");                       //GET_ANYBUS_CONNECTION_TIMEOUT
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### read_all_device_status(timeout) error!");
                    }
                    else
                    {
                        // Stored as the raw unsigned 16-bit value in anyBus_connection_timeout_ms.
                        anyBus_connection_timeout_ms = GlobalVar.get_ushort_value(tempRxData);
                    }

                }

                if (_modbus_compliance_support)
                {
                    // Read only when _modbus_compliance_support is set; otherwise
                    // _modbus_compliance_enable keeps its earlier value.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 27 1d 00 01 66 a9");                       //GET_MODBUS_COMPLIANCE_ENABLE
                    tempRxData = sendMOBUSCommand(tempTxData);

                    // True only for 0xFF at reply byte 3. An exception here, like one from the
                    // timeout read, ends this try block and is logged as exception 2.
                    if (0xFF == tempRxData[3]) _modbus_compliance_enable = true;
                    else _modbus_compliance_enable = false;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### read_all_device_status() exception 2!");
            }

            //MASTER_SLAVE
            try
            {
                // Devices with advanced master/slave support read the role, address, enable flag,
                // share bus and init status. Devices with only basic master_slave support read
                // just the share bus value.
                if (device_support_struct.master_slave_advance)
                {
                    // Thread.Sleep blocks the calling thread for 10 ms; the same pause comes
                    // before the enable read and the init-status read.
                    Thread.Sleep(10);

                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 02 8A 00 01 DC 49");       //GET_MASTER_SLAVE
                    tempRxData = sendMOBUSCommand(tempTxData);
                    // A bad reply is logged and _Master_Slave keeps its previous value, and the
                    // value in either state feeds the mode calculation below.
                    if (tempRxData == null || tempRxData[1] > 0x10) Debug.WriteLine("### Device ### GET_MASTER_SLAVE reply error!");
                    else
                    {
                        // _Master_Slave is true only for 0xFF at reply byte 3.
                        if (0xFF == tempRxData[3]) _Master_Slave = true;
                        else _Master_Slave = false;
                    }

                    //-------force to read, avoid connection error
                    device_read_master_slave_address_651();

                    Thread.Sleep(10);
                    // The enable flag is read after the address so that both inputs of the mode
                    // calculation below are refreshed first.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 02 8D 00 01 6D 88");       //GET_MASTER_SLAVE_EN
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10) Debug.WriteLine("### Device ### GET_MASTER_SLAVE_EN reply error!");
                    else
                    {
                        // _Master_Slave_Enable is true only for 0xFF at reply byte 3.
                        if (0xFF == tempRxData[3]) _Master_Slave_Enable = true;
                        else _Master_Slave_Enable = false;
                    }

                    //------calculate using mode
                    if (_Master_Slave_Enable)
                    {
                        // _Off_Master_Slave folds the two flags into one mode: 0 when disabled, 1
                        // when enabled as master, 2 when enabled as slave. For example, enable
                        // true with _Master_Slave false gives 2. If either read failed, its
                        // earlier value is used in this calculation.
                        if (_Master_Slave) _Off_Master_Slave = 1;   //Master-slave enable for master
                        else _Off_Master_Slave = 2;                 //Master-slave enable for Slave
                    }
                    else _Off_Master_Slave = 0;

                    // The share bus value is read for advanced devices here and, in the else
                    // branch, for basic master_slave devices.
                    device_read_master_slave_share_bus_652();

                    Thread.Sleep(10);
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 02 8F 00 01 B5 88");       //GET_MASTER_SLAVE_INIT_STATUS
                    tempRxData = sendMOBUSCommand(tempTxData);
                    // The slave count is read next only when this value equals 0xFFFF. Any other
                    // value skips it, as does a failed read that leaves an earlier value other
                    // than 0xFFFF in place.
                    if (tempRxData == null || tempRxData[1] > 0x10) Debug.WriteLine("### Device ### GET_MASTER_SLAVE_INIT_STATUS reply error!");
                    else _Master_Slave_Init_Status = GlobalVar.get_ushort_value(tempRxData);

                    //------------read slave number
                    //only Master read slave number
                    if (0xFFFF == _Master_Slave_Init_Status) device_read_master_slave_slave_number_662();
                }
                else
                {
                    // Without master_slave_advance, the share bus read depends on
                    // device_support_struct.master_slave alone.
                    if (device_support_struct.master_slave)
                        device_read_master_slave_share_bus_652();
                }
                // device_10k devices also read bus termination and bias, whichever master/slave
                // branch ran above.
                if (device_support_struct.device_10k)
                {
                    // bit
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 02 9A 00 01 DD 8C");                   //GET_MASTER_SLAVE_BUS_TERMINATION
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10) Debug.WriteLine("### Device ### GET_MASTER_SLAVE_BUS_TERMINATION reply error!");
                    else
                    {
                        // Termination and bias are each true only for 0xFF at reply byte 3.
                        if (0xFF == tempRxData[3]) _Master_Slave_Bus_Termination = true;
                        else _Master_Slave_Bus_Termination = false;
                    }
                    // bit
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 02 9B 00 01 8C 4C");                   //GET_MASTER_SLAVE_BUS_BIAS
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10) Debug.WriteLine("### Device ### GET_MASTER_SLAVE_BUS_BIAS reply error!");
                    else
                    {
                        if (0xFF == tempRxData[3]) _Master_Slave_Bus_Bias = true;
                        else _Master_Slave_Bus_Bias = false;
                    }

                }


            }
            catch
            {
                // An exception anywhere in the master/slave or 10k reads skips the rest of that
                // group only.
                Debug.WriteLine("### Device ### read_all_device_status() exception with master/slave!");
            }

            try
            {
                // The operation mode is read only when resistance support is flagged.
                if (device_support_struct.resistance)  // present only in PSBnn0ET
                {
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 01 99 00 01 2D C8");   //GET_OPERATION_MODE
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        Debug.WriteLine("### Device ### read_all_device_status(GET_OPERATION_MODE) error!");
                    }
                    else
                    {
                        // _Operation_Mode is true only for 0xFF at reply byte 3; a failed reply
                        // keeps the previous value.
                        if (0xFF == tempRxData[3]) _Operation_Mode = true;
                        else _Operation_Mode = false;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### read_all_device_status() exception with resistance");
            }


            // _Voltage_Control_Speed
            try
            {

                //check old modbus firmware
                if (device_support_struct.fg_battery_load && device_support_struct.psb_negative == false && device_support_struct.device_10k == false)
                {
                    // The control speed flag is read only for fg_battery_load devices that are
                    // neither psb_negative nor device_10k; any other combination keeps
                    // _Voltage_Control_Speed unchanged.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 01 A6 00 01 1D C4");                   //GET_Control_Speed
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### read_all_device_status(Control_Speed) error!");
                    }
                    else
                    {
                        // True only for 0xFF at reply byte 3.
                        if (0xFF == tempRxData[3]) _Voltage_Control_Speed = true;
                        else _Voltage_Control_Speed = false;    // reset
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### read_all_device_status() exception with _Voltage_Control_Speed");
            }

            //anybus status
            if (device_support_struct.anybus)
            {
                // This try covers only the anyBus_type 25 reads; the helper calls for the other
                // anyBus_type values below sit outside any try block of this method.
                try
                {

                    // anyBus_type 25 reads the baud rate and then each CAN setting, every one
                    // validated with the usual null and index-1 test.
                    if (25 == anyBus_type)
                    {
                        //baudrate
                        device_read_baudrate_address_10700();

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 29 CD 00 01 65 B8");                       //GET_CAN_ID_FORMAT
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_ID_FORMAT) error!");
                        }
                        else
                        {
                            // anyBus_can_id_format, anyBus_can_termination and anyBus_can_data_len
                            // each become true only when reply byte 3 is 0xFF.
                            if (0xFF == tempRxData[3]) anyBus_can_id_format = true;
                            else anyBus_can_id_format = false;    // Extended CAN ID
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 29 CE 00 01 95 B8");                       //GET_CAN_TERMINATION
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_TERMINATION) error!");
                        }
                        else
                        {
                            if (0xFF == tempRxData[3]) anyBus_can_termination = true;
                            else anyBus_can_termination = false;    // yes, 120 ohm activated
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 29 D5 00 01 E5 BF");                       //GET_CAN_DATA_LEN
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_DATA_LEN) error!");
                        }
                        else
                        {
                            if (0xFF == tempRxData[3]) anyBus_can_data_len = true;
                            else anyBus_can_data_len = false;    // max CAN length
                        }

                        // The base ID, broadcast ID and the two cyclic read/send values are
                        // decoded with GlobalVar.get_uint_value, so they are held as unsigned
                        // 32-bit values rather than 16-bit ones.
                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 D0 00 02 CC 7F");                       //GET_CAN_BASE_ID
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_BASE_ID) error!");
                        }
                        else
                        {
                            // A failed reply leaves anyBus_can_base_id as it was; the same holds
                            // for each field in this block.
                            anyBus_can_base_id = GlobalVar.get_uint_value(tempRxData);
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 D2 00 02 6D BF");                       //GET_CAN_BROADCAST_ID
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_BROADCAST_ID) error!");
                        }
                        else
                        {
                            anyBus_can_broadcast_id = GlobalVar.get_uint_value(tempRxData);
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 D6 00 02 2C 7E");                       //GET_CAN_CYCLIC_READ
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_READ) error!");
                        }
                        else
                        {
                            anyBus_can_cyclic_read = GlobalVar.get_uint_value(tempRxData);
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 D8 00 02 4D BD");                       //GET_CAN_CYCLIC_SEND
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_SEND) error!");
                        }
                        else
                        {
                            anyBus_can_cyclic_send = GlobalVar.get_uint_value(tempRxData);
                        }

                        // The cyclic time status, set value, two limits and actual value are
                        // stored as raw unsigned 16-bit numbers.
                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 DA 00 01 AC 7C");                       //GET_CAN_CYCLIC_TIME_STATUS
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_TIME_STATUS) error!");
                        }
                        else
                        {
                            anyBus_can_cyclic_read_time_status = GlobalVar.get_ushort_value(tempRxData);
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 DB 00 01 FD BC");                       //GET_CAN_CYCLIC_TIME_SET
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_TIME_SET) error!");
                        }
                        else
                        {
                            anyBus_can_cyclic_read_time_set = GlobalVar.get_ushort_value(tempRxData);
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 DC 00 01 4C 7D");                       //GET_CAN_CYCLIC_TIME_LIMIT2
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_TIME_LIMIT2) error!");
                        }
                        else
                        {
                            anyBus_can_cyclic_read_time_limit2 = GlobalVar.get_ushort_value(tempRxData);
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 DD 00 01 1D BD");                       //GET_CAN_CYCLIC_TIME_LIMIT1
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_TIME_LIMIT1) error!");
                        }
                        else
                        {
                            anyBus_can_cyclic_read_time_limit1 = GlobalVar.get_ushort_value(tempRxData);
                        }

                        tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 DE 00 01 ED BD");                       //GET_CAN_CYCLIC_READ_TIME_ACTUAL
                        tempRxData = sendMOBUSCommand(tempTxData);
                        if (tempRxData == null || tempRxData[1] > 0x10)
                        {
                            Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_READ_TIME_ACTUAL) error!");
                        }
                        else
                        {
                            anyBus_can_cyclic_read_time_actual = GlobalVar.get_ushort_value(tempRxData);
                        }

                        //2022-07-26: for PSBxxxxx4-ET with limit for sink current.
                        if (device_support_struct.psb_negative)
                        {
                            // psb_negative devices of this bus type also read a sink time set
                            // value and a third limit.
                            tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 E1 00 01 DD B1");                       //GET_CAN_CYCLIC_READ_TIME_SET_SINK
                            tempRxData = sendMOBUSCommand(tempTxData);
                            if (tempRxData == null || tempRxData[1] > 0x10)
                            {
                                Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_READ_TIME_SET_SINK) error!");
                            }
                            else
                            {
                                anyBus_can_cyclic_read_time_set_sink = GlobalVar.get_ushort_value(tempRxData);
                            }

                            tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 29 E2 00 01 2D B1");                       //GET_CAN_CYCLIC_READ_TIME_LIMIT3_SINK
                            tempRxData = sendMOBUSCommand(tempTxData);
                            if (tempRxData == null || tempRxData[1] > 0x10)
                            {
                                Debug.WriteLine("### Device ### read_all_device_status(GET_CAN_CYCLIC_READ_TIME_LIMIT3_SINK) error!");
                            }
                            else
                            {
                                anyBus_can_cyclic_read_time_limit3_sink = GlobalVar.get_ushort_value(tempRxData);
                            }
                        }
                    }
                }
                catch
                {
                    // Only the CAN reads are covered by this catch; on an exception, the remaining
                    // CAN fields keep their earlier values.
                    Debug.WriteLine("### Device ### read_all_device_status() CAN exception!");
                }

                // 0x10 = PROFIBUS, 0x05 = DeviceNet        
                if (0x10 == anyBus_type)
                {
                    //baudrate
                    device_read_baudrate_address_10700();

                    // For anyBus_type 0x10 the baud rate is read, followed by the slave address.
                    device_read_slave_address_10252();
                }

                // anyBus_type 9 reads only the baud rate.
                if (9 == anyBus_type) device_read_baudrate_address_10700();

                //load from device 
                if (5 == anyBus_type)
                {
                    // For anyBus_type 5 the four user tags are loaded, then the profibus id and
                    // the slave address, in this order.
                    device_read_user_function_tag_10253();          //114 device_anybus_user_function_tag
                    device_read_user_location_tag_10269();          //122 device_anybus_user_location_tag
                    device_read_user_installation_date_10280();     //132 device_anybus_user_installation_data
                    device_read_user_decription_10300();            //140 device_anybus_user_description
                    device_read_profibus_id_10251();                //4   device_anybus_device_address                
                    device_read_slave_address_10252();
                }
                // 0x17 -- Ethernet TCP/IP, 0x13 -- Ethernet UDP/IP,0x14 -- PROFINET, only read on 
                if (19 == anyBus_type || 23 == anyBus_type)
                {
                    // anyBus_type 19 and 23 read the same four user tags, then station name and
                    // baud rate. Both types are also in the list below, so device_read_TCPIP(true)
                    // runs for them as well.
                    device_read_user_function_tag_10253();
                    device_read_user_location_tag_10269();
                    device_read_user_installation_date_10280();
                    device_read_user_decription_10300();
                    device_read_station_name_10354();
                    device_read_baudrate_address_10700();
                }

                // 0x16 -- Ethernet TCP/IP, 0x12 -- Ethernet UDP/IP,0x14 -- PROFINET
                if (18 == anyBus_type || 22 == anyBus_type || 20 == anyBus_type || 21 == anyBus_type || 19 == anyBus_type || 23 == anyBus_type)
                {
                    // device_read_TCPIP(true) runs for anyBus_type 18 to 23. The earlier call
                    // passes false and depends on device_support_struct.ethernet, so a device
                    // meeting both conditions is read with both arguments.
                    device_read_TCPIP(true);
                }


            }//End of if (device_support_struct.anybus)

            //------------------GPIB Address------------------------------
            if (device_support_struct.gpib)
            {
                try
                {
                    // The GPIB address is read only when device_support_struct.gpib is set.
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 94 00 01 CC 2F");   //Profibus GPIB Address - Read
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10)
                    {
                        // error handling
                        Debug.WriteLine("### Device ### refreshSetting(GET_GPIB_ADDRESS) read error!");
                    }
                    else
                    {
                        // Stored as a raw unsigned 16-bit value; a failed reply keeps the earlier
                        // anyBus_gpib_address.
                        anyBus_gpib_address = GlobalVar.get_ushort_value(tempRxData);
                    }
                }
                catch
                {
                    Debug.WriteLine("### Device ### refreshDeviceStatus() GPIB exception!");
                }
            }//End of if (device_support_struct.gpib)

            //------------------FG RAMPING Track Enable------------------------------
            if (24 == _ClassID)   //FG220 200 is 04
            {
                // Only _ClassID 24 reads the tracking flag. This read tests the reply length,
                // treating fewer than 4 bytes as an error, instead of checking byte 1, and it has
                // no try block of its own.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 01 01 9c 00 01 3D C9");                   //Get_enable_tracking
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData.Length < 4) Debug.WriteLine("### Device ### Get_enable_tracking reply error!");
                else if (0xFF == tempRxData[3]) _enable_tracking = true;
                else _enable_tracking = false;
            }

            //---------------INTERFACE_MONITOR----------------------------------
            try
            {
                // interface_monitor_support comes from this read: a valid reply stores the timeout
                // and marks support true, while a null or error reply marks it false. If the call
                // throws instead, the flag keeps its previous value.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 30 00 01 8D CC");               //GET_INTERFACE_MONITOR_TIMEOUT
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### GET_INTERFACE_MONITOR_TIMEOUT error!");
                    interface_monitor_support = false;
                }
                else
                {
                    interface_monitor_timeout = GlobalVar.get_ushort_value(tempRxData);
                    interface_monitor_support = true;
                }

                // The activation read runs whatever the timeout result was, so it is attempted
                // even when support was just set to false.
                tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 2A 31 00 01 DC 0C");               //GET_INTERFACE_MONITOR_ACTIVATION
                tempRxData = sendMOBUSCommand(tempTxData);
                if (tempRxData == null || tempRxData[1] > 0x10)
                {
                    // error handling
                    Debug.WriteLine("### Device ### GET_INTERFACE_MONITOR_ACTIVATION error!");
                }
                else
                {
                    // Activation is true only for a value of exactly 1; 0 or any other number,
                    // such as 2, gives false.
                    ushort tempUshort = GlobalVar.get_ushort_value(tempRxData);
                    if (1 == tempUshort) interface_monitor_activation = true;
                    else interface_monitor_activation = false;

                }
            }
            catch
            {
                Debug.WriteLine("### Device ### Read interface monitoring exception!");
            }

            try
            {
                // The controller speed and _Semi_F47 reads share one try block, so an exception in
                // the first skips the second.
                if (device_support_struct.controller_speed)
                {
                    Thread.Sleep(10);
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 01 AB 00 01 F5 C7");       //GET_CONTROLLER_SPEED
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10) Debug.WriteLine("### Device ### GET_CONTROLLER_SPEED reply error!");
                    else
                    {
                        // _controller_speed takes the single reply byte at index 4.
                        _controller_speed = tempRxData[4];
                    }
                }

                if (device_support_struct.semi_f47)
                {
                    Thread.Sleep(10);
                    tempTxData = GlobalVar.ArabicNumStrToHexValue("00 03 01 AC 00 01 44 06");       //GET_SEMI_F47
                    tempRxData = sendMOBUSCommand(tempTxData);
                    if (tempRxData == null || tempRxData[1] > 0x10) Debug.WriteLine("### Device ### GET_SEMI_F47 reply error!");
                    else
                    {
                        // _Semi_F47 is true only when byte 4 is 0x01, the same test used for
                        // _OutputAfterOTAlarm.
                        if (0x01 == tempRxData[4]) _Semi_F47 = true;
                        else _Semi_F47 = false;
                    }
                }

            }
            catch
            {
                // Logged with a generic message; the fields read before the exception keep their
                // new values.
                Debug.WriteLine("### Device ### read_all_device_status() exception!");
            }
        }

        /// <summary>
        /// Resets the calibration support flags. Fourteen of the fifteen assignments clear a flag,
        /// while addr_774 is set to true, so among these fields only addr_774 is left true after
        /// the call.
        /// </summary>
        private void clear_all_calibration_register()
        {
            calib_support_struct.addr_710 = false;
            calib_support_struct.addr_715 = false;
            calib_support_struct.addr_720 = false;
            calib_support_struct.addr_725 = false;
            calib_support_struct.addr_730 = false;
            calib_support_struct.addr_735 = false;
            calib_support_struct.addr_740 = false;
            // addr_774 is the one flag this method sets to true rather than false.
            calib_support_struct.addr_774 = true;
            calib_support_struct.addr_775 = false;
            calib_support_struct.addr_776 = false;
            calib_support_struct.addr_781 = false;
            calib_support_struct.addr_786 = false;
            calib_support_struct.addr_788 = false;
            calib_support_struct.addr_793 = false;
            calib_support_struct.addr_798 = false;
        }
    }
}
