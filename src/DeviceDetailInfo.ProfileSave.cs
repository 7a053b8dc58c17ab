/*
 * Writes a device's presets, limits, protection thresholds and packed flags to a text profile, one
 * semicolon-terminated unsigned integer per line, and validates such a file before it is used.
 * save_settings_to_profile_file converts each real value to a code relative to its nominal value,
 * packs boolean and enum settings into two 32-bit state words, then writes 53 values in a fixed
 * order. check_profile_settings reads a file back into list_settings_string and
 * list_settings_uint32 and picks a range check by each value's position, so its position numbers
 * must stay in step with the write order. Both methods report failure by returning false instead
 * of throwing.
 */
using System;
using System.IO;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Returns true once every value is written. Any exception from conversion, opening or
        /// writing is caught and gives false, and a partly written file may then remain. An
        /// existing file at the path is overwritten.
        /// </summary>
        public bool save_settings_to_profile_file(string profile_filename)
        {
            try
            {
                // Each setpoint becomes a UInt16 code relative to the nominal of its own quantity.
                // Sink values share the source nominal, so Iint uses _NominalCurrent like Current,
                // and both resistance presets scale against _NominalResistanceMax.
                UInt16 Voltage = GlobalVar.RealValueToPercentValue(_PresetVoltage, _NominalVoltage);
                UInt16 Current = GlobalVar.RealValueToPercentValue(_PresetCurrent, _NominalCurrent);
                UInt16 Iint = GlobalVar.RealValueToPercentValue(_PresetCurrent_sink, _NominalCurrent);
                UInt16 Power = GlobalVar.RealValueToPercentValue(_PresetPower, _NominalPower);
                UInt16 Pint = GlobalVar.RealValueToPercentValue(_PresetPower_sink, _NominalPower);
                UInt16 Re = GlobalVar.RealValueToPercentValue(_PresetResistance, _NominalResistanceMax);
                UInt16 Rint = GlobalVar.RealValueToPercentValue(_PresetResistance_sink, _NominalResistanceMax);

                UInt16 Umin = GlobalVar.RealValueToPercentValue(_Umin, _NominalVoltage);
                UInt16 Umax = GlobalVar.RealValueToPercentValue(_Umax, _NominalVoltage);
                UInt16 Imin = GlobalVar.RealValueToPercentValue(_Imin, _NominalCurrent);
                UInt16 Imax = GlobalVar.RealValueToPercentValue(_Imax, _NominalCurrent);
                UInt16 Pmax = GlobalVar.RealValueToPercentValue(_Pmax, _NominalPower);
                UInt16 Rmax = GlobalVar.RealValueToPercentValue(_Rmax, _NominalResistanceMax);

                UInt16 IintMin = GlobalVar.RealValueToPercentValue(_Imin_sink, _NominalCurrent);
                UInt16 IintMax = GlobalVar.RealValueToPercentValue(_Imax_sink, _NominalCurrent);
                UInt16 PintMax = GlobalVar.RealValueToPercentValue(_Pmax_sink, _NominalPower);
                UInt16 RintMax = GlobalVar.RealValueToPercentValue(_Rmax_sink, _NominalResistanceMax);

                UInt16 OVP = GlobalVar.RealValueToPercentValue(_OVP, _NominalVoltage);
                UInt16 OCP = GlobalVar.RealValueToPercentValue(_OCP, _NominalCurrent);
                UInt16 OPP = GlobalVar.RealValueToPercentValue(_OPP, _NominalPower);
                UInt16 UVD = GlobalVar.RealValueToPercentValue(_UVD, _NominalVoltage);
                UInt16 OVD = GlobalVar.RealValueToPercentValue(_OVD, _NominalVoltage);
                UInt16 UCD = GlobalVar.RealValueToPercentValue(_UCD, _NominalCurrent);
                UInt16 OCD = GlobalVar.RealValueToPercentValue(_OCD, _NominalCurrent);
                UInt16 OPD = GlobalVar.RealValueToPercentValue(_OPD, _NominalPower);

                UInt16 IintOCP = GlobalVar.RealValueToPercentValue(_OCP_sink, _NominalCurrent);
                UInt16 PintOPP = GlobalVar.RealValueToPercentValue(_OPP_sink, _NominalPower);
                UInt16 IintUCD = GlobalVar.RealValueToPercentValue(_UCD_sink, _NominalCurrent);
                UInt16 IintOCD = GlobalVar.RealValueToPercentValue(_OCD_sink, _NominalCurrent);
                UInt16 PintOPD = GlobalVar.RealValueToPercentValue(_OPD_sink, _NominalPower);

                // Adjust values are stored unscaled. On load, the checker requires them to be
                // between 0 and 3.
                UInt16 UVDAdjust = _UVD_adjust;
                UInt16 OVDAdjust = _OVD_adjust;
                UInt16 UCDAdjust = _UCD_adjust;
                UInt16 OCDAdjust = _OCD_adjust;
                UInt16 OPDAdjust = _OPD_adjust;

                UInt16 UCDAdjustSink = _UCD_adjust_sink;
                UInt16 OCDAdjustSink = _OCD_adjust_sink;
                UInt16 OPDAdjustSink = _OPD_adjust_sink;

                // State packs flags into bits: bit 0 is the operation mode, bits 2 to 4 the
                // language, bits 11 and 12 master or slave, bits 14 to 18 analog and alarm
                // options, and bits 24, 30 and 31 the rest.
                UInt32 State = 0;
                if (_Operation_Mode) State = GlobalVar.SetBitTo1(State, 0);
                // Language uses bits 2 to 4 as a combined code, not one bit per language. For
                // example, JAPAN_ENGLISH sets bits 2 and 3, giving 4 + 8 = 12, while ENGLISH
                // leaves all three clear. An unknown language also leaves them clear, so it saves
                // the same as ENGLISH.
                switch (GlobalVar.enumLanguage)
                {
                    case GlobalVar.enum_language.ENGLISH: break;
                    case GlobalVar.enum_language.JAPAN: State = GlobalVar.SetBitTo1(State, 2); break;
                    case GlobalVar.enum_language.ENGLISH_JAPAN: State = GlobalVar.SetBitTo1(State, 3); break;
                    case GlobalVar.enum_language.JAPAN_ENGLISH:
                        State = GlobalVar.SetBitTo1(State, 2);
                        State = GlobalVar.SetBitTo1(State, 3);
                        break;
                    case GlobalVar.enum_language.CHINA: State = GlobalVar.SetBitTo1(State, 4); break;
                    case GlobalVar.enum_language.ENGLISH_JAPAN_CHINA:
                        State = GlobalVar.SetBitTo1(State, 2);
                        State = GlobalVar.SetBitTo1(State, 4);
                        break;
                    case GlobalVar.enum_language.ENGLISH_CHINA_JAPAN:
                        State = GlobalVar.SetBitTo1(State, 3);
                        State = GlobalVar.SetBitTo1(State, 4);
                        break;
                    default: System.Diagnostics.Debug.WriteLine("### Device ### save_settings_to_profile_file() enumLanguage error!"); break;
                }
                // OFF and any unexpected value leave bits 11 and 12 clear. MASTER adds 2048 and
                // SLAVE adds 4096.
                switch (_Off_Master_Slave)
                {
                    case (int)GlobalVar.enumMoreMachine.OFF: break;
                    case (int)GlobalVar.enumMoreMachine.MASTER: State = GlobalVar.SetBitTo1(State, 11); break;
                    case (int)GlobalVar.enumMoreMachine.SLAVE: State = GlobalVar.SetBitTo1(State, 12); break;
                    default: System.Diagnostics.Debug.WriteLine("### Device ### save_settings_to_profile_file() _Off_Master_Slave error!"); break;
                }
                if (_AnalogRem) State = GlobalVar.SetBitTo1(State, 14);
                if (_Voltage_Control_Speed) State = GlobalVar.SetBitTo1(State, 15);
                if (_VrefAnalog) State = GlobalVar.SetBitTo1(State, 16);
                if (_AnalogRemAct) State = GlobalVar.SetBitTo1(State, 17);
                if (_OutputAfterPFAlarm) State = GlobalVar.SetBitTo1(State, 18);
                // Bit 24 is the US format and bit 31 hidden units, as the profile loader reads them.
                if (GlobalVar.config_format_us) State = GlobalVar.SetBitTo1(State, 24);
                if (_OutputAfterRemote) State = GlobalVar.SetBitTo1(State, 30);
                if (!GlobalVar.config_unit_show) State = GlobalVar.SetBitTo1(State, 31);

                // Second state word: bits 0 to 2 hold the master-slave options, bit 10 holds
                // _Semi_F47, and bits 12 and 13 hold the controller speed.
                UInt32 State_highreg = 0;
                if (_Master_Slave_Share_Bus) State_highreg = GlobalVar.SetBitTo1(State_highreg, 0);
                if (_Master_Slave_Enable) State_highreg = GlobalVar.SetBitTo1(State_highreg, 1);
                if (_Master_Slave) State_highreg = GlobalVar.SetBitTo1(State_highreg, 2);
                if (_Semi_F47) State_highreg = GlobalVar.SetBitTo1(State_highreg, 10);
                // NORMAL and any unexpected speed set neither speed bit. MFAST sets bit 12 (4096)
                // and FAST sets bit 13 (8192).
                switch (_controller_speed)
                {
                    case (int)GlobalVar.enumControllerSpeed.NORMAL: break;
                    case (int)GlobalVar.enumControllerSpeed.MFAST: State_highreg = GlobalVar.SetBitTo1(State_highreg, 12); break;
                    case (int)GlobalVar.enumControllerSpeed.FAST: State_highreg = GlobalVar.SetBitTo1(State_highreg, 13); break;
                    default: System.Diagnostics.Debug.WriteLine("### Device ### save_settings_to_profile_file() _Off_Master_Slave error!"); break;
                }

                // OnOff is all ones by default. Enabling output after power-on clears only bit 0,
                // so the saved value is 65535 or 65534.
                UInt16 OnOff = 0xFFFF;
                if (_OutputAfterPowerOn) OnOff = 0xFFFE;
                // range is always written as 100.
                UInt16 range = 100;
                UInt16 pin14 = (UInt16)_AnalogPin14;
                UInt16 pin6 = (UInt16)_AnalogPin6;
                UInt16 pin15 = (UInt16)_AnalogPin15;
                UInt16 Reserved_0 = 0;
                // Reserved_0 carries the output-after-OT-alarm flag as 0 or 1.
                if (_OutputAfterOTAlarm) Reserved_0 = 1;
                UInt16 pin_9_10 = (UInt16)_AnalogPin_9_10;
                // The write order below defines the format. The n-th value written is the one
                // check_profile_settings sees at idx n, counting from 1, so inserting or moving a
                // line changes which range check every later value gets.
                using (TextWriter tr = new StreamWriter(profile_filename))
                {
                    tr.WriteLine(Voltage + ";");
                    tr.WriteLine(Current + ";");
                    tr.WriteLine(Power + ";");
                    tr.WriteLine(Re + ";");
                    // This placeholder zero holds the fifth position so that the values after it
                    // keep their expected positions.
                    tr.WriteLine("0;"); //not used
                    tr.WriteLine(Iint + ";");
                    tr.WriteLine(Pint + ";");
                    tr.WriteLine(Rint + ";");

                    tr.WriteLine(Umin + ";");
                    tr.WriteLine(Umax + ";");
                    tr.WriteLine(Imin + ";");
                    tr.WriteLine(Imax + ";");
                    tr.WriteLine(Pmax + ";");
                    tr.WriteLine(Rmax + ";");

                    tr.WriteLine(IintMin + ";");
                    tr.WriteLine(IintMax + ";");
                    tr.WriteLine(PintMax + ";");
                    tr.WriteLine(RintMax + ";");

                    tr.WriteLine(OVP + ";");
                    tr.WriteLine(OCP + ";");
                    tr.WriteLine(OPP + ";");
                    tr.WriteLine(UVD + ";");
                    tr.WriteLine(OVD + ";");
                    tr.WriteLine(UCD + ";");
                    tr.WriteLine(OCD + ";");
                    tr.WriteLine(OPD + ";");

                    tr.WriteLine(IintOCP + ";");
                    tr.WriteLine(PintOPP + ";");
                    tr.WriteLine(IintUCD + ";");
                    tr.WriteLine(IintOCD + ";");
                    tr.WriteLine(PintOPD + ";");
                    // These three zeros are the 32nd to 34th values. From here through the 44th
                    // value, the checker allows only 0 to 3, so they pass.
                    tr.WriteLine("0;"); //not used
                    tr.WriteLine("0;");
                    tr.WriteLine("0;");

                    tr.WriteLine(UVDAdjust + ";");
                    tr.WriteLine(OVDAdjust + ";");
                    tr.WriteLine(UCDAdjust + ";");
                    tr.WriteLine(OCDAdjust + ";");
                    tr.WriteLine(OPDAdjust + ";");

                    // The 40th and 41st values are zeros in the same 0 to 3 checked range as the
                    // adjust values around them.
                    tr.WriteLine("0;"); //not used
                    tr.WriteLine("0;"); //not used
                    tr.WriteLine(UCDAdjustSink + ";");
                    tr.WriteLine(OCDAdjustSink + ";");
                    tr.WriteLine(OPDAdjustSink + ";");

                    // State, State_highreg and OnOff are the 45th to 47th values, which the
                    // checker skips because they can exceed its nominal limit. For example, State
                    // with bit 31 set is at least 2147483648.
                    tr.WriteLine(State + ";");
                    tr.WriteLine(State_highreg + ";");
                    tr.WriteLine(OnOff + ";");
                    // range and the pin settings are the 48th to 53rd values and are checked on
                    // load against the same nominal limit as the percent codes.
                    tr.WriteLine(range + ";");
                    tr.WriteLine(pin14 + ";");
                    tr.WriteLine(pin6 + ";");
                    tr.WriteLine(pin15 + ";");
                    tr.WriteLine(Reserved_0 + ";");
                    tr.WriteLine(pin_9_10 + ";");

                    // Returning from inside the using block still disposes the writer after this
                    // explicit Close.
                    tr.Close();
                    return true;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### save_settings_to_profile_file() exception!");
                return false;
            }
        }

        //Check whether the config file is the correct profile file
        public bool check_profile_settings(string file_name)
        {
            // idx is the 1-based position of the line just read, and it selects the range check
            // for that line's value.
            int idx = 0;
            UInt32 value = 0;
            bool found = true;

            if (!File.Exists(file_name))
            {
                System.Diagnostics.Debug.WriteLine("### Device ### Profile file does not exist!");
                return false;
            }

            // Both lists are rebuilt on every call. When a check fails, they hold only the values
            // up to and including the failing one.
            list_settings_string.Clear();
            list_settings_uint32.Clear();
            try
            {
                using (StreamReader sr = new StreamReader(File.OpenRead(file_name)))
                {
                    do
                    {
                        // A blank line stops reading early, after idx has counted it, and the
                        // values before it are kept and accepted if they passed. A file with no
                        // lines gives a null line here, and the Replace call on it throws, which
                        // the catch turns into false.
                        string line = sr.ReadLine();
                        idx++;
                        if (line == "")
                        {
                            System.Diagnostics.Debug.WriteLine("### Device ### Profile read empty line, break!");
                            break;
                        }
                        // The trailing semicolon written by the save method is removed before
                        // parsing.
                        line = line.Replace(";", "");
                        line = line.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        list_settings_string.Add(line);
                        // Only a base-10 unsigned integer parses. Other text, or a number above
                        // UInt32.MaxValue, throws and is caught below, so the method returns
                        // false.
                        value = System.Convert.ToUInt32(line, 10);
                        list_settings_uint32.Add(value);
                        // Positions 32 to 44 hold the placeholders and adjust values and are
                        // limited to 0 to 3. Positions 45 to 47 hold the two state words and OnOff
                        // and pass unchecked, since the continue jumps straight to the EndOfStream
                        // test. Every other position must stay within the nominal limit.
                        if (idx >= 32 && idx <= 44) found = profile_check_event(value);
                        else if (idx == 45 || idx == 46 || idx == 47) continue; //these values are not checked
                        else found = profile_check_nominal(value);
                        // The first out-of-range value stops the scan and rejects the whole file.
                        if (!found) { return false; }
                    } while (!sr.EndOfStream);
                    sr.Close();
                }

                if (idx == 0)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### No settings in the profile file!");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device #### check_profile_settings() exception!");
                return false;
            }
        }

        //Check if the nominal value is within the limits
        private bool profile_check_nominal(UInt32 value)
        {
            try
            {
                // Any value from 0 to 57671 passes, whichever setting it belongs to.
                UInt32 value_limit = 57671;
                if (value > value_limit)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Nominal value is out of range! value = {0}, value_limit = {1}", value, value_limit);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device #### profile_check_nominal() exception!");
                return false;
            }
        }

        /// <summary>
        /// Accepts values up to the limit below, so 3 passes and 4 fails. It is used for the adjust
        /// positions and their zero placeholders.
        /// </summary>
        private bool profile_check_event(UInt32 value)
        {
            try
            {
                UInt32 value_limit = 3; //0-3
                if (value > value_limit)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Event value is out of range!");
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device #### profile_check_event() exception!");
                return false;
            }
        }
    }
}
