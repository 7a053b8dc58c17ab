/*
 * Reads and writes a device's calibration registers over Modbus, and sets its protection, limit
 * and detection thresholds to fixed fractions of the nominal ratings or to zero. A group number
 * first sets flags in calib_support_struct; the bulk reader and the default writer then touch only
 * the register blocks whose flag is set, so the group must be chosen before either runs. Reads go
 * through two single-register helpers that retry once and decode the reply as unsigned or signed,
 * storing results in calib_data_value_struct after it has been zeroed. Writes go through two
 * single-register helpers with no retry, and the default writer wraps them between switching coil
 * 787 on and off. set_protect_limit_detect_to_max writes through GlobalVar with one retry per
 * register and returns nothing, so its callers get no result.
 */
using System;
using System.Timers;


namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        //Enable the related data register of each group. PSI 9000 20 kHz; PSI 10000 20 kHz; EL20 3.75 kHz
        //group_number type: 0 -- PSI 9000 20 kHz
        //                   1 -- PSI 10000 20 kHz
        //                   2 -- EL20 3.75 kHz
        //                   3 -- PSB 9000 3U 20 kHz
        //                   4 -- PSE 9000 20 kHz
        //                   5 -- ESS 8000 20 kHz
        public void enable_calibration_register_by_group_number(int group_number)
        {
            // The cases below only ever set flags to true and never reset any. Any flag this call
            // leaves false therefore stays false unless the chosen case sets it, and for an
            // unknown group number this call alone decides the flags.
            clear_all_calibration_register();
            // Each flag set here turns on a block in read_calibration_data_from_device. Flags 710,
            // 715, 720, 776, 788, 793, 786 and 798 also turn on a block in
            // calibration_psb10k_set_default_calibration_data, so this method has to run before
            // either of those.
            switch (group_number)
            {
                // Seven five-register blocks from 710 to 740 in steps of five, so the reader
                // fetches 7 × 5 = 35 registers, 710 through 744.
                case 0:
                    calib_support_struct.addr_710 = true;
                    calib_support_struct.addr_715 = true;
                    calib_support_struct.addr_720 = true;
                    calib_support_struct.addr_725 = true;
                    calib_support_struct.addr_730 = true;
                    calib_support_struct.addr_735 = true;
                    calib_support_struct.addr_740 = true;
                    break;
                // Case 0's seven blocks plus 775 (one register), 776 and 781 (five registers each)
                // and 786 (one register). The reader then fetches 35 + 1 + 5 + 5 + 1 = 47
                // registers, the largest count of any group.
                case 1:
                    calib_support_struct.addr_710 = true;
                    calib_support_struct.addr_715 = true;
                    calib_support_struct.addr_720 = true;
                    calib_support_struct.addr_725 = true;
                    calib_support_struct.addr_730 = true;
                    calib_support_struct.addr_735 = true;
                    calib_support_struct.addr_740 = true;
                    calib_support_struct.addr_775 = true;
                    calib_support_struct.addr_776 = true;
                    calib_support_struct.addr_781 = true;
                    calib_support_struct.addr_786 = true;
                    break;
                // 710, 715, 720, 776, 788 and 793 are five-register blocks, and 786 and 798 are
                // single registers, so the reader fetches 6 × 5 + 2 = 32 registers.
                case 2:
                    calib_support_struct.addr_710 = true;
                    calib_support_struct.addr_715 = true;
                    calib_support_struct.addr_720 = true;
                    calib_support_struct.addr_776 = true;
                    calib_support_struct.addr_786 = true;
                    calib_support_struct.addr_788 = true;
                    calib_support_struct.addr_793 = true;
                    calib_support_struct.addr_798 = true;
                    break;
                case 3:
                    calib_support_struct.addr_710 = true;
                    calib_support_struct.addr_715 = true;
                    calib_support_struct.addr_720 = true;
                    calib_support_struct.addr_725 = true;
                    calib_support_struct.addr_730 = true;
                    calib_support_struct.addr_735 = true;
                    calib_support_struct.addr_740 = true;
                    calib_support_struct.addr_774 = true;
                    calib_support_struct.addr_775 = true;
                    break;
                // Blocks 710, 715, 720 and 788 plus single registers 786 and 798: the reader
                // fetches 4 × 5 + 2 = 22 registers.
                case 4:
                    calib_support_struct.addr_710 = true;
                    calib_support_struct.addr_715 = true;
                    calib_support_struct.addr_720 = true;
                    calib_support_struct.addr_786 = true;
                    calib_support_struct.addr_788 = true;
                    calib_support_struct.addr_798 = true;
                    break;
                // This is the only group without 710. Blocks 715, 720, 776 and 793 plus single
                // registers 786 and 798 give 4 × 5 + 2 = 22 registers read.
                case 5:
                    calib_support_struct.addr_715 = true;
                    calib_support_struct.addr_720 = true;
                    calib_support_struct.addr_776 = true;
                    calib_support_struct.addr_786 = true;
                    calib_support_struct.addr_793 = true;
                    calib_support_struct.addr_798 = true;
                    break;
                // An out-of-range group number only writes a debug line and does not throw. The
                // caller gets no signal, and the flags stay as the clearing call above left them.
                default:
                    System.Diagnostics.Debug.WriteLine("### Device ### Calibration group number error!");
                    break;
            }
        }

        /// <summary>
        /// Reads one register at modbus_addr and places the decoded value in read_data[0]. Only
        /// that element is written, so the caller can pass a longer array and reuse it for every
        /// read. On a second failed reply the method returns false and leaves read_data untouched.
        /// </summary>
        private bool read_one_calib_data_uint16(ushort modbus_addr, ushort[] read_data)
        {
            byte[] message_read_back = null;
            byte[] CMD_buff = null;
            // Scratch buffer much larger than a single-register request. command_length reports
            // how many of its bytes the builder filled.
            byte[] buff = new byte[512];
            int command_length = 0;
            ushort Ushort_Data = 0;

            try
            {
                command_length = GlobalVar.create_modbus_read_command(3, modbus_addr, 1, buff);
                CMD_buff = new byte[command_length];

                // Copies exactly command_length bytes into a right-sized array, so the unused zero
                // bytes of the 512-byte scratch buffer are not sent with the frame.
                Array.Copy(buff, 0, CMD_buff, 0, command_length);
                // Uses this instance's sendMOBUSCommand, which takes no device index. The
                // self-test read in read_calibration_data_from_device goes through
                // GlobalVar.mDeviceInfo with _index instead.
                message_read_back = sendMOBUSCommand(CMD_buff);
                // Byte 1 of a Modbus reply is the function code, and exception replies set its top
                // bit (0x83 for a failed read), which the > 0x10 test catches. The null check
                // comes first because indexing a null reply would throw.
                if (message_read_back == null || message_read_back[1] > 0x10)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### read_one_calib_data_uint16() error! Read CMD = {0}!", modbus_addr);
                    // Waits 20 ms before the one retry. The same prebuilt frame is resent, and
                    // there is no third attempt.
                    System.Threading.Thread.Sleep(20);
                    message_read_back = sendMOBUSCommand(CMD_buff);
                    if (message_read_back == null || message_read_back[1] > 0x10)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### read_one_calib_data_uint16() error twice! Read CMD = {0}!", modbus_addr);
                        return false;
                    }
                }

                // Decodes the reply through GlobalVar as an unsigned value. The int16 helper below
                // differs only in calling get_int16_value at this step.
                Ushort_Data = GlobalVar.get_ushort_value(message_read_back);
                read_data[0] = Ushort_Data;
                // Pauses 10 ms after every successful read to space out requests.
                // read_calibration_data_from_device makes up to 47 reads in a row, so these pauses
                // alone add about 0.47 s.
                System.Threading.Thread.Sleep(10);
                return true;
            }
            catch
            {
                // Any exception ends here as false. This covers a reply shorter than two bytes and
                // an empty read_data array, because both indexings throw IndexOutOfRangeException.
                System.Diagnostics.Debug.WriteLine("### Device ### read_one_calib_data_uint16() exception!");
                return false;
            }
        }
        /// <summary>
        /// Same request, single retry after 20 ms and 10 ms pacing as read_one_calib_data_uint16.
        /// The only difference is that the reply is decoded into a short.
        /// </summary>
        private bool read_one_calib_data_int16(ushort modbus_addr, short[] read_data)
        {
            byte[] message_read_back = null;
            byte[] CMD_buff = null;
            byte[] buff = new byte[512];
            int command_length = 0;
            short Int16_Data = 0;

            try
            {
                command_length = GlobalVar.create_modbus_read_command(3, modbus_addr, 1, buff);
                CMD_buff = new byte[command_length];

                Array.Copy(buff, 0, CMD_buff, 0, command_length);
                message_read_back = sendMOBUSCommand(CMD_buff);
                if (message_read_back == null || message_read_back[1] > 0x10)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### read_one_calib_data_int16() error! Read CMD = {0}!", modbus_addr);
                    System.Threading.Thread.Sleep(20);
                    message_read_back = sendMOBUSCommand(CMD_buff);
                    if (message_read_back == null || message_read_back[1] > 0x10)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### read_one_calib_data_int16() error twice! Read CMD = {0}!", modbus_addr);
                        return false;
                    }
                }

                // read_calibration_data_from_device uses this signed variant for the second and
                // third register of most blocks. It also uses it for all of the first three
                // registers of blocks 776, 788 and 793, and for the single registers 786 and 798.
                Int16_Data = GlobalVar.get_int16_value(message_read_back);
                read_data[0] = Int16_Data;
                System.Threading.Thread.Sleep(10);
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### read_one_calib_data_int16() exception!");
                return false;
            }
        }
        /// <summary>
        /// Zeros every value field that read_calibration_data_from_device can fill. After a read
        /// that stops early, fields it did not reach read 0 rather than keeping data from an
        /// earlier read.
        /// </summary>
        private void calibration_data_clear()
        {
            calib_data_value_struct.addr_710 = 0;
            calib_data_value_struct.addr_711 = 0;
            calib_data_value_struct.addr_712 = 0;
            calib_data_value_struct.addr_713 = 0;
            calib_data_value_struct.addr_714 = 0;

            calib_data_value_struct.addr_715 = 0;
            calib_data_value_struct.addr_716 = 0;
            calib_data_value_struct.addr_717 = 0;
            calib_data_value_struct.addr_718 = 0;
            calib_data_value_struct.addr_719 = 0;

            calib_data_value_struct.addr_720 = 0;
            calib_data_value_struct.addr_721 = 0;
            calib_data_value_struct.addr_722 = 0;
            calib_data_value_struct.addr_723 = 0;
            calib_data_value_struct.addr_724 = 0;

            calib_data_value_struct.addr_725 = 0;
            calib_data_value_struct.addr_726 = 0;
            calib_data_value_struct.addr_727 = 0;
            calib_data_value_struct.addr_728 = 0;
            calib_data_value_struct.addr_729 = 0;

            calib_data_value_struct.addr_730 = 0;
            calib_data_value_struct.addr_731 = 0;
            calib_data_value_struct.addr_732 = 0;
            calib_data_value_struct.addr_733 = 0;
            calib_data_value_struct.addr_734 = 0;

            calib_data_value_struct.addr_735 = 0;
            calib_data_value_struct.addr_736 = 0;
            calib_data_value_struct.addr_737 = 0;
            calib_data_value_struct.addr_738 = 0;
            calib_data_value_struct.addr_739 = 0;

            calib_data_value_struct.addr_740 = 0;
            calib_data_value_struct.addr_741 = 0;
            calib_data_value_struct.addr_742 = 0;
            calib_data_value_struct.addr_743 = 0;
            calib_data_value_struct.addr_744 = 0;

            calib_data_value_struct.addr_776 = 0;
            calib_data_value_struct.addr_777 = 0;
            calib_data_value_struct.addr_778 = 0;
            calib_data_value_struct.addr_779 = 0;
            calib_data_value_struct.addr_780 = 0;

            calib_data_value_struct.addr_781 = 0;
            calib_data_value_struct.addr_782 = 0;
            calib_data_value_struct.addr_783 = 0;
            calib_data_value_struct.addr_784 = 0;
            calib_data_value_struct.addr_785 = 0;

            calib_data_value_struct.addr_788 = 0;
            calib_data_value_struct.addr_789 = 0;
            calib_data_value_struct.addr_790 = 0;
            calib_data_value_struct.addr_791 = 0;
            calib_data_value_struct.addr_792 = 0;

            calib_data_value_struct.addr_793 = 0;
            calib_data_value_struct.addr_794 = 0;
            calib_data_value_struct.addr_795 = 0;
            calib_data_value_struct.addr_796 = 0;
            calib_data_value_struct.addr_797 = 0;

            calib_data_value_struct.addr_775 = 0;
            calib_data_value_struct.addr_786 = 0;
            calib_data_value_struct.addr_798 = 0;
        }
        /// <summary>
        /// Writes three independent groups of registers: protection always, then limits when
        /// device_support_struct.limit is set, then detection when device_support_struct.detection
        /// is set. Each group has its own try, so an exception in one group does not stop the
        /// groups after it.
        /// </summary>
        public void set_protect_limit_detect_to_max()
        {
            ushort addressID = 0;
            ushort Response_Value = 0;
            ushort operation_times = 0;
            bool result = true;
            ushort temp_data_1 = 0;

            // U150, C150 and P150 are 102 % of the nominal ratings and go to the limit registers.
            // With a 60 V nominal, U150 = 61.2 V, U110 = 66 V and U103 = 61.8 V.
            float U150 = _NominalVoltage * 102f / 100.0f;
            float C150 = _NominalCurrent * 102f / 100.0f;
            float P150 = _NominalPower * 102f / 100.0f;
            float U110 = _NominalVoltage * 110f / 100.0f;
            float C110 = _NominalCurrent * 110f / 100.0f;
            float P110 = _NominalPower * 110f / 100.0f;
            float U103 = _NominalVoltage * 103f / 100.0f;
            float OVP_Value = 0;

            // Devices flagged ovp103 get an overvoltage threshold of 103 % of nominal instead of
            // 110 %, for example 61.8 V rather than 66 V at 60 V nominal.
            if (device_support_struct.ovp103)
                OVP_Value = U103;
            else
                OVP_Value = U110;

            //Set protect limit
            try
            {
                // In this section and the detection section, addressID holds the converted value,
                // not a register number. write_single_register takes the value as its second
                // argument and the register number as its third, as the limit section's calls with
                // 9000 and similar show.
                addressID = GlobalVar.RealValueToPercentValue(OVP_Value, _NominalVoltage);
                // Each register gets at most two attempts. result is overwritten by every write
                // and never returned, so a register that fails twice is passed over without notice
                // and the next register is still written.
                result = GlobalVar.write_single_register(_index, addressID, 550);
                if (!result)
                    result = GlobalVar.write_single_register(_index, addressID, 550);

                addressID = GlobalVar.RealValueToPercentValue(C110, _NominalCurrent);
                result = GlobalVar.write_single_register(_index, addressID, 553);
                if (!result)
                    result = GlobalVar.write_single_register(_index, addressID, 553);

                // Classes 24 and 16 get no power protection write here. The same two classes also
                // take the reduced limit path below and are read through the separate ps2000
                // routine.
                if ((_ClassID != 24) && (_ClassID != 16))
                {
                    addressID = GlobalVar.RealValueToPercentValue(P110, _NominalPower);
                    result = GlobalVar.write_single_register(_index, addressID, 556);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, addressID, 556);
                }

                // Devices flagged psb_negative get a second current and power protection pair in
                // 569 and 570, set to the same 110 % values as 553 and 556.
                if (device_support_struct.psb_negative)
                {
                    addressID = GlobalVar.RealValueToPercentValue(C110, _NominalCurrent);
                    result = GlobalVar.write_single_register(_index, addressID, 569);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, addressID, 569);

                    addressID = GlobalVar.RealValueToPercentValue(P110, _NominalPower);
                    result = GlobalVar.write_single_register(_index, addressID, 570);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, addressID, 570);
                }

            }
            catch
            {
                // All protection writes share one try, so an exception stops the remaining
                // protection writes. The limit and detection sections below still run.
                System.Diagnostics.Debug.WriteLine("### Device ### set_protect_limit_detect_to_max() exception! Protection!");
            }

            if (device_support_struct.limit)
            {
                try
                {
                    // Voltage goes to 9000 and current to 9002. For class 24 with _output_select
                    // false they go to 9010 and 9012 instead, so a class 24 device gets one pair
                    // or the other on each call, depending on that field.
                    addressID = 9000;
                    if ((_ClassID == 24) && (_output_select == false))
                        addressID = 9010;
                    // Classes 24 and 16 get exactly the nominal rating and other classes 102 % of
                    // it. At 40 A nominal, register 9002 gets the converted value of 40 A for
                    // these classes and of 40.8 A for the others.
                    if ((_ClassID == 24) || (_ClassID == 16))
                        Response_Value = GlobalVar.RealValueToPercentValue(_NominalVoltage, _NominalVoltage);
                    else
                        Response_Value = GlobalVar.RealValueToPercentValue(U150, _NominalVoltage);
                    result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, Response_Value, addressID);

                    addressID = 9002;
                    if ((_ClassID == 24) && (_output_select == false))
                        addressID = 9012;
                    if ((_ClassID == 24) || (_ClassID == 16))
                        temp_data_1 = GlobalVar.RealValueToPercentValue(_NominalCurrent, _NominalCurrent);
                    else
                        temp_data_1 = GlobalVar.RealValueToPercentValue(C150, _NominalCurrent);
                    result = GlobalVar.write_single_register(_index, temp_data_1, addressID);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, temp_data_1, addressID);

                    // Only classes other than 24 and 16 get the low settings 9001 and 9003, both
                    // converted from 0, and the power setting 9004 at 102 % of nominal power.
                    if ((_ClassID != 24) && (_ClassID != 16))
                    {
                        addressID = 9001;
                        Response_Value = GlobalVar.RealValueToPercentValue(0, _NominalVoltage);
                        result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, Response_Value, addressID);

                        addressID = 9003;
                        Response_Value = GlobalVar.RealValueToPercentValue(0, _NominalCurrent);
                        result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, Response_Value, addressID);

                        addressID = 9004;
                        Response_Value = GlobalVar.RealValueToPercentValue(P150, _NominalPower);
                        result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                    }

                    // psb_negative devices also get 9008 at 102 % of nominal current, 9009
                    // converted from 0 and 9005 at 102 % of nominal power, written in that order.
                    if (device_support_struct.psb_negative)
                    {
                        addressID = 9008;
                        Response_Value = GlobalVar.RealValueToPercentValue(C150, _NominalCurrent);
                        result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, Response_Value, addressID);

                        addressID = 9009;
                        Response_Value = GlobalVar.RealValueToPercentValue(0, _NominalCurrent);
                        result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, Response_Value, addressID);

                        addressID = 9005;
                        Response_Value = GlobalVar.RealValueToPercentValue(P150, _NominalPower);
                        result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, Response_Value, addressID);
                    }
                }
                catch
                {
                    // As in the other sections, an exception here is only logged. The caller
                    // cannot tell whether any limit reached the device.
                    System.Diagnostics.Debug.WriteLine("### Device ### set_protect_limit_detect_to_max() exception! Limit!");
                }
            }
            // Detection thresholds are written in pairs: the threshold register comes first and
            // the register after it gets operation_times. High thresholds get the full nominal
            // rating and low thresholds get zero.
            if (device_support_struct.detection)
            {
                try
                {
                    addressID = GlobalVar.RealValueToPercentValue(_NominalVoltage, _NominalVoltage);         //Voltage high
                    result = GlobalVar.write_single_register(_index, addressID, 561);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, addressID, 561);

                    // operation_times starts at 0 and is never changed in this method. Every
                    // companion register (562, 566, 568, 560 and 564, plus 572, 574 and 576 for
                    // psb_negative) is therefore written with 0.
                    result = GlobalVar.write_single_register(_index, operation_times, 562);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, operation_times, 562);

                    addressID = GlobalVar.RealValueToPercentValue(_NominalCurrent, _NominalCurrent);         //Current high
                    result = GlobalVar.write_single_register(_index, addressID, 565);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, addressID, 565);

                    result = GlobalVar.write_single_register(_index, operation_times, 566);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, operation_times, 566);

                    addressID = GlobalVar.RealValueToPercentValue(_NominalPower, _NominalPower);         //Power high
                    result = GlobalVar.write_single_register(_index, addressID, 567);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, addressID, 567);

                    result = GlobalVar.write_single_register(_index, operation_times, 568);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, operation_times, 568);

                    // Low thresholds are written after all high ones: voltage low goes to 559 and
                    // current low to 563, both converted from 0.
                    addressID = GlobalVar.RealValueToPercentValue(0, _NominalVoltage);                       //Voltage low
                    result = GlobalVar.write_single_register(_index, addressID, 559);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, addressID, 559);

                    result = GlobalVar.write_single_register(_index, operation_times, 560);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, operation_times, 560);

                    addressID = GlobalVar.RealValueToPercentValue(0, _NominalCurrent);                       //Current low
                    result = GlobalVar.write_single_register(_index, addressID, 563);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, addressID, 563);

                    result = GlobalVar.write_single_register(_index, operation_times, 564);
                    if (!result)
                        result = GlobalVar.write_single_register(_index, operation_times, 564);

                    // psb_negative devices get a further current low, current high and power high
                    // in 571, 573 and 575, each followed by its companion register set to 0.
                    if (device_support_struct.psb_negative)
                    {
                        addressID = GlobalVar.RealValueToPercentValue(0, _NominalCurrent);        //Current low
                        result = GlobalVar.write_single_register(_index, addressID, 571);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, addressID, 571);

                        result = GlobalVar.write_single_register(_index, operation_times, 572);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, operation_times, 572);

                        addressID = GlobalVar.RealValueToPercentValue(_NominalCurrent, _NominalCurrent);   //Current high
                        result = GlobalVar.write_single_register(_index, addressID, 573);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, addressID, 573);

                        result = GlobalVar.write_single_register(_index, operation_times, 574);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, operation_times, 574);

                        addressID = GlobalVar.RealValueToPercentValue(_NominalPower, _NominalPower);   //Power high
                        result = GlobalVar.write_single_register(_index, addressID, 575);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, addressID, 575);

                        result = GlobalVar.write_single_register(_index, operation_times, 576);
                        if (!result)
                            result = GlobalVar.write_single_register(_index, operation_times, 576);
                    }
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### set_protect_limit_detect_to_max() exception! Detection!");
                }
            }
        }
        /// <summary>
        /// The method passes a self-test check, then fills calib_data_value_struct from every
        /// enabled block in a fixed order. Any failed read returns false at once. Fields already
        /// read keep their new values, and the rest stay at the zero set by calibration_data_clear.
        /// </summary>
        public bool read_calibration_data_from_device()
        {
            try
            {
                byte[] message_read_back = null;
                byte[] Command_buff = null;
                // Only index 0 of these arrays is used. Each helper overwrites it on success and
                // the value is copied out at once, so one array of each type serves every read.
                ushort[] ret_value_ushort = new ushort[8];
                short[] ret_value_int16 = new short[8];
                bool result = true;

                // In demo mode the method returns true without any device traffic and leaves
                // calib_data_value_struct unchanged, not cleared.
                if (GlobalVar.boolDemoMode)
                    return true;

                //First two classes share the same calibration
                if ((_ClassID == 24) || (_ClassID == 16))
                {
                    // These two classes return before the self-test check and before
                    // calibration_data_clear, so the ps2000 reader alone decides both their result
                    // and their stored values.
                    bool result_ps2000_series = read_calibration_data_from_device_ps2000();
                    return result_ps2000_series;
                }

                try
                {
                    //The check should be the first step to ensure the correct calibration
                    Command_buff = GlobalVar.ArabicNumStrToHexValue("00 03 01 CB 00 01 F5 D9");
                    // This fixed request is sent through GlobalVar.mDeviceInfo with _index rather
                    // than this instance's sendMOBUSCommand. Unlike the helper reads it is not
                    // retried: one null reply or error reply fails the whole method.
                    message_read_back = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, Command_buff);
                    if (message_read_back == null)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Self test status read null!");
                        return false;
                    }
                    // Same exception-reply test as the helpers. It sits after the null check
                    // because indexing a null reply would throw.
                    if (message_read_back[1] > 0x10)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Self test status read error reply!");
                        return false;
                    }
                    // In a Modbus read reply (address, function, byte count, high byte, low byte),
                    // byte 4 is the low byte of the returned register.
                    byte low_byte = message_read_back[4];
                    System.Diagnostics.Debug.WriteLine("### Device ### Self test status = 0x{0:X} ", low_byte);
                    // All five low bits must be set, and the upper bits are ignored. 0x1F and 0xFF
                    // pass, while 0x1E or 0x0F make the method return false before any calibration
                    // register is read.
                    if ((low_byte & 0x1F) != 0x1F)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Self test status error!");
                        return false;
                    }
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Self test status exception!");
                    return false;
                }

                // Clearing happens only after the self-test passes. A failed self-test therefore
                // leaves the earlier values in place, while a failure after this point leaves
                // zeros for every field not yet reached.
                calibration_data_clear();

                // Each five-register block is read as: base unsigned, base+1 and base+2 signed,
                // then base+3 and base+4 unsigned. Each field is filled from the helper that
                // matches its type, so changing a register's type means changing both the helper
                // call and the array it reads from.
                if (calib_support_struct.addr_710)
                {
                    result = read_one_calib_data_uint16(710, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_710 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(711, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_711 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(712, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_712 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(713, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_713 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(714, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_714 = ret_value_ushort[0];
                    else
                        return false;
                }

                if (calib_support_struct.addr_715)
                {
                    result = read_one_calib_data_uint16(715, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_715 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(716, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_716 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(717, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_717 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(718, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_718 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(719, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_719 = ret_value_ushort[0];
                    else
                        return false;
                }

                if (calib_support_struct.addr_720)
                {
                    result = read_one_calib_data_uint16(720, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_720 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(721, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_721 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(722, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_722 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(723, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_723 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(724, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_724 = ret_value_ushort[0];
                    else
                        return false;
                }

                if (calib_support_struct.addr_725)
                {
                    result = read_one_calib_data_uint16(725, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_725 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(726, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_726 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(727, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_727 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(728, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_728 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(729, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_729 = ret_value_ushort[0];
                    else
                        return false;
                }

                if (calib_support_struct.addr_730)
                {
                    result = read_one_calib_data_uint16(730, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_730 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(731, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_731 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(732, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_732 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(733, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_733 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(734, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_734 = ret_value_ushort[0];
                    else
                        return false;
                }

                if (calib_support_struct.addr_735)
                {
                    result = read_one_calib_data_uint16(735, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_735 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(736, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_736 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(737, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_737 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(738, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_738 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(739, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_739 = ret_value_ushort[0];
                    else
                        return false;
                }

                if (calib_support_struct.addr_740)
                {
                    result = read_one_calib_data_uint16(740, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_740 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(741, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_741 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(742, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_742 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(743, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_743 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(744, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_744 = ret_value_ushort[0];
                    else
                        return false;
                }

                // 775 is a single unsigned register, read on its own between the 740 block and the
                // 776 block.
                if (calib_support_struct.addr_775)
                {
                    result = read_one_calib_data_uint16(775, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_775 = ret_value_ushort[0];
                    else
                        return false;
                }

                // Blocks 776, 788 and 793 read their first register as signed as well, so their
                // first three registers are signed and only the last two are unsigned.
                if (calib_support_struct.addr_776)
                {
                    result = read_one_calib_data_int16(776, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_776 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(777, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_777 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(778, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_778 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(779, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_779 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(780, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_780 = ret_value_ushort[0];
                    else
                        return false;
                }

                // 781 follows the usual pattern: one unsigned register, two signed, then two
                // unsigned.
                if (calib_support_struct.addr_781)
                {
                    result = read_one_calib_data_uint16(781, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_781 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(782, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_782 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(783, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_783 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(784, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_784 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(785, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_785 = ret_value_ushort[0];
                    else
                        return false;
                }

                if (calib_support_struct.addr_788)
                {
                    result = read_one_calib_data_int16(788, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_788 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(789, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_789 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(790, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_790 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(791, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_791 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(792, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_792 = ret_value_ushort[0];
                    else
                        return false;
                }

                if (calib_support_struct.addr_793)
                {
                    result = read_one_calib_data_int16(793, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_793 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(794, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_794 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_int16(795, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_795 = ret_value_int16[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(796, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_796 = ret_value_ushort[0];
                    else
                        return false;

                    result = read_one_calib_data_uint16(797, ret_value_ushort);
                    if (result)
                        calib_data_value_struct.addr_797 = ret_value_ushort[0];
                    else
                        return false;
                }

                // The single signed registers 786 and 798 are read last, after every block, even
                // though 786 lies numerically between the 781 and 788 blocks.
                if (calib_support_struct.addr_786)
                {
                    result = read_one_calib_data_int16(786, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_786 = ret_value_int16[0];
                    else
                        return false;
                }
                if (calib_support_struct.addr_798)
                {
                    result = read_one_calib_data_int16(798, ret_value_int16);
                    if (result)
                        calib_data_value_struct.addr_798 = ret_value_int16[0];
                    else
                        return false;
                }

                // Reached only when every enabled read succeeded. With no flags set, the method
                // returns true after only the self-test and the clear.
                return true;
            }
            catch
            {
                // Catches any exception that escapes the inner self-test try, for example one
                // thrown out of the ps2000 reader or out of calibration_data_clear.
                System.Diagnostics.Debug.WriteLine("### Device ### read_calibration_data_from_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Writes data_uint16 to one register with a single attempt. Unlike the read helpers there
        /// is no retry, so one null reply, error reply or exception returns false.
        /// </summary>
        public bool write_one_calib_data_uint16(ushort modbus_addr, ushort data_uint16)
        {
            byte[] message_read_back = null;
            byte[] CMD_buff = null;
            byte[] buff = new byte[512];
            int command_length = 0;

            try
            {
                // The 10 ms pause comes before the request is built. Back-to-back writes, up to 32
                // register writes in the default routine, are spaced out even when the previous
                // write failed.
                System.Threading.Thread.Sleep(10);
                // The request is built through GlobalVar.mDeviceInfo into the 512-byte scratch
                // buffer, and command_length gives the number of valid bytes to copy out below.
                command_length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, modbus_addr, data_uint16, buff);

                CMD_buff = new byte[command_length];

                Array.Copy(buff, 0, CMD_buff, 0, command_length);
                message_read_back = sendMOBUSCommand(CMD_buff);
                // Same reply test as the reads: a null reply, or a function byte above 0x10,
                // counts as a failure.
                if (message_read_back == null || message_read_back[1] > 0x10)
                {
                    System.Diagnostics.Debug.WriteLine("### Calibration ### write_one_calib_data_uint16() CMD reply error! modbus_addr = {0}", modbus_addr);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### write_one_calib_data_uint16() exception!");
                return false;
            }
        }
        /// <summary>
        /// Same as write_one_calib_data_uint16 except that the value is a signed Int16 built by
        /// createMOBUSCommand_Int16_Data. Negative values, such as the -2048 written to 798, can
        /// therefore be passed directly.
        /// </summary>
        public bool write_one_calib_data_int16(ushort modbus_addr, Int16 data_int16)
        {
            byte[] message_read_back = null;
            byte[] CMD_buff = null;
            byte[] buff = new byte[512];
            int command_length = 0;

            try
            {
                System.Threading.Thread.Sleep(10);
                command_length = GlobalVar.mDeviceInfo.createMOBUSCommand_Int16_Data(0, 6, modbus_addr, data_int16, buff);

                CMD_buff = new byte[command_length];

                Array.Copy(buff, 0, CMD_buff, 0, command_length);
                message_read_back = sendMOBUSCommand(CMD_buff);
                if (message_read_back == null || message_read_back[1] > 0x10)
                {
                    System.Diagnostics.Debug.WriteLine("### Calibration ### write_one_calib_data_int16() CMD reply error! modbus_addr = {0}", modbus_addr);
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### write_one_calib_data_int16() exception!");
                return false;
            }
        }

        /// <summary>
        /// Writes default calibration to every enabled block: offsets 0 and gains 32768. The
        /// method returns true only if the enable, every write and the disable succeeded, and no
        /// exception was raised.
        /// </summary>
        public bool calibration_psb10k_set_default_calibration_data()
        {
            try
            {
                // Coil 787 is switched on with 0xFF00 before any register write and off with
                // 0x0000 at the end. These are the Modbus encodings for setting a single coil on
                // and off.
                bool result = GlobalVar.write_single_coil(_index, 0xFF00, 787);     //Calibration enable

                // result &= uses the non-short-circuit bool AND, so every later write is still
                // attempted after one has failed. result only records that at least one step
                // failed.
                if (calib_support_struct.addr_710)
                {
                    result &= write_one_calib_data_uint16(710, 0);
                    result &= write_one_calib_data_int16(711, 0);
                    result &= write_one_calib_data_int16(712, 0);
                    result &= write_one_calib_data_uint16(713, 32768);
                    result &= write_one_calib_data_uint16(714, 32768);
                }
                if (calib_support_struct.addr_715)
                {
                    result &= write_one_calib_data_uint16(715, 0);
                    result &= write_one_calib_data_int16(716, 0);
                    result &= write_one_calib_data_int16(717, 0);
                    result &= write_one_calib_data_uint16(718, 32768);
                    result &= write_one_calib_data_uint16(719, 32768);
                }
                if (calib_support_struct.addr_720)
                {
                    result &= write_one_calib_data_uint16(720, 0);
                    result &= write_one_calib_data_int16(721, 0);
                    result &= write_one_calib_data_int16(722, 0);
                    result &= write_one_calib_data_uint16(723, 32768);
                    result &= write_one_calib_data_uint16(724, 32768);
                }

                // Only blocks 710, 715, 720, 776, 788 and 793 and the single registers 798 and 786
                // are written here. Other enabled flags, such as 725 to 740, 775 and 781, send
                // nothing from this method.
                if (calib_support_struct.addr_776)
                {
                    // As in the read path, the first three registers of 776, 788 and 793 go
                    // through the signed writer and the last two through the unsigned one.
                    result &= write_one_calib_data_int16(776, 0);
                    result &= write_one_calib_data_int16(777, 0);
                    result &= write_one_calib_data_int16(778, 0);
                    result &= write_one_calib_data_uint16(779, 32768);
                    result &= write_one_calib_data_uint16(780, 32768);
                }
                if (calib_support_struct.addr_788)
                {
                    result &= write_one_calib_data_int16(788, 0);
                    result &= write_one_calib_data_int16(789, 0);
                    result &= write_one_calib_data_int16(790, 0);
                    result &= write_one_calib_data_uint16(791, 32768);
                    result &= write_one_calib_data_uint16(792, 32768);
                }
                if (calib_support_struct.addr_793)
                {
                    result &= write_one_calib_data_int16(793, 0);
                    result &= write_one_calib_data_int16(794, 0);
                    result &= write_one_calib_data_int16(795, 0);
                    result &= write_one_calib_data_uint16(796, 32768);
                    result &= write_one_calib_data_uint16(797, 32768);
                }

                if (calib_support_struct.addr_798)
                {
                    // 798 gets -2048 rather than 0, the only negative value this method writes, so
                    // it must go through the signed writer.
                    result &= write_one_calib_data_int16(798, -2048);
                }

                if (calib_support_struct.addr_786)
                {
                    result &= write_one_calib_data_int16(786, 0);
                }

                // The disable write runs even when earlier writes failed, because a failure only
                // clears result. An exception jumps to the catch instead and skips it, leaving
                // coil 787 as the last successful write set it.
                result &= GlobalVar.write_single_coil(_index, 0x0000, 787);      //Calibration disable
                // Waits 20 ms after the disable write before returning result to the caller.
                System.Threading.Thread.Sleep(20);

                return result;
            }
            catch
            {
                // Returns false on any exception from the coil or register writes; the write
                // helpers catch their own exceptions and return false instead.
                System.Diagnostics.Debug.WriteLine("### Device ### calibration_psb10k_set_default_calibration_data() exception!");
                return false;
            }
        }
    }
}
