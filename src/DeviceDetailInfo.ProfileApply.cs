/*
 * Pushes a device's saved settings out over Modbus and reads its operating-time and energy
 * counters back into fields of the partial DeviceDetailInfo class. apply_profile_settings takes
 * values already held in list_settings_uint32 and writes them one by one to device _index through
 * GlobalVar.write_single_register and write_single_coil, with a 20 ms pause before each request.
 * Two words of that list hold packed flag bits; the method splits them into coil writes, an INI
 * entry and global display settings. device_read_operation_counter sends fixed request frames
 * through sendMOBUSCommand and decodes the big-endian replies into minute, hour, day and float
 * counters.
 */
using System;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Threading;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.IO.Ports;
using System.Media;
using System.IO;
using System.Diagnostics.Eventing.Reader;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Returns false if the file is missing or any exception occurs, and true otherwise, even
        /// when single writes fail. Only the file's existence is checked; every value sent comes
        /// from list_settings_uint32, which must hold at least 53 entries (indices 0 to 52). If the
        /// list is shorter, the indexer throws partway through, so the writes already sent stay
        /// applied and the method returns false. The write order matters: register 653 and coil 650
        /// are written in the multi-share section and again later from word 45, and the later value
        /// is the one the device keeps.
        /// </summary>
        public bool apply_profile_settings(string file_name)
        {
            // reg and data are reused for every register write, so each block must set both before
            // its call.
            UInt16 reg = 0;
            UInt16 data = 0;
            // Each call overwrites ret, so it only reflects the last write; failures are logged
            // and never stop the sequence or change the return value.
            bool ret = true;

            // The check happens before the try, so a missing file returns false with nothing sent
            // to the device.
            if (!File.Exists(file_name))
            {
                Debug.WriteLine("### Device ### Profile file does not exist!");
                return false;
            }

            // Any exception here, such as an index past the end of list_settings_uint32, is caught
            // below and turned into a false return.
            try
            {
                //CAL_V:数据下发设备
                reg = 500;
                // The cast keeps only the low 16 bits in an unchecked context, so for example
                // 0x00012345 is sent as 0x2345; each register carries one 16-bit value.
                data = (UInt16)list_settings_uint32[0];
                // This 20 ms pause comes before every write in this method, so a full run waits
                // for well over a second in sleeps alone.
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_SET_VOL error!");

                //CAL_I:数据下发设备
                reg = 501;
                data = (UInt16)list_settings_uint32[1];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_SET_CUR error!");

                //CAL_P:数据下发设备
                reg = 502;
                data = (UInt16)list_settings_uint32[2];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_SET_POW error!");

                //CAL_R:数据下发设备
                reg = 503;
                data = (UInt16)list_settings_uint32[3];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_SET_RES error!");

                //CAL_ISINK:数据下发设备
                reg = 499;
                // The sink setpoints are read from indices 5, 6 and 7 and go to registers 499, 498
                // and 504, so list position and register number don't follow the same order.
                data = (UInt16)list_settings_uint32[5];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_SET_CUR_SINK error!");

                //CAL_PSINK:数据下发设备
                reg = 498;
                data = (UInt16)list_settings_uint32[6];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_SET_POW_SINK error!");

                //CAL_RSINK:数据下发设备
                reg = 504;
                data = (UInt16)list_settings_uint32[7];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_SET_RES_SINK error!");

                //CAL_MIN_V:数据下发设备
                reg = 9001;
                // The limit registers pair up with max before min in the list: index 8 goes to
                // 9001 and index 9 to 9000, and the same swap holds for the current limits at 9003
                // and 9002.
                data = (UInt16)list_settings_uint32[8];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_U_MIN error!");

                //CAL_MAX_V:数据下发设备
                reg = 9000;
                data = (UInt16)list_settings_uint32[9];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_U_MAX error!");

                //CAL_MIN_I:数据下发设备
                reg = 9003;
                data = (UInt16)list_settings_uint32[10];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_I_MIN error!");

                //CAL_MAX_I:数据下发设备
                reg = 9002;
                data = (UInt16)list_settings_uint32[11];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_I_MAX error!");

                //CAL_MAX_P:数据下发设备
                reg = 9004;
                data = (UInt16)list_settings_uint32[12];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_P_MAX error!");

                //CAL_MAX_R:数据下发设备
                reg = 9006;
                data = (UInt16)list_settings_uint32[13];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_R_MAX error!");

                //CAL_MIN_ISINK:数据下发设备(SINK)
                reg = 9009;
                // Sink limits come from indices 14 to 17 and go to 9009, 9008, 9005 and 9007 in
                // that order.
                data = (UInt16)list_settings_uint32[14];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_I_MIN_SINK error!");

                //CAL_MAX_ISINK:数据下发设备
                reg = 9008;
                data = (UInt16)list_settings_uint32[15];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_I_MAX_SINK error!");

                //CAL_MAX_PSINK:数据下发设备
                reg = 9005;
                data = (UInt16)list_settings_uint32[16];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_P_MAX_SINK error!");

                //CAL_MAX_RSINK:数据下发设备
                reg = 9007;
                data = (UInt16)list_settings_uint32[17];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_R_MAX_SINK error!");

                //CAL_OVP:数据下发设备
                reg = 550;
                // Protection and alarm thresholds from indices 18 to 30 go to the 550 to 575
                // register block, following the order of the list.
                data = (UInt16)list_settings_uint32[18];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OVP error!");

                //CAL_OCP:数据下发设备
                reg = 553;
                data = (UInt16)list_settings_uint32[19];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OCP error!");

                //CAL_OPP:数据下发设备
                reg = 556;
                data = (UInt16)list_settings_uint32[20];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OPP error!");

                //CAL_UVD:数据下发设备
                reg = 559;
                data = (UInt16)list_settings_uint32[21];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_UVD error!");

                //CAL_OVD:数据下发设备
                reg = 561;
                data = (UInt16)list_settings_uint32[22];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OVD error!");

                //CAL_UCD:数据下发设备
                reg = 563;
                data = (UInt16)list_settings_uint32[23];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_UCD error!");

                //CAL_OCD:数据下发设备
                reg = 565;
                data = (UInt16)list_settings_uint32[24];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OCD error!");

                //CAL_OPD:数据下发设备
                reg = 567;
                data = (UInt16)list_settings_uint32[25];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OPD error!");

                //CAL_OCP_SINK:数据下发设备
                reg = 569;
                data = (UInt16)list_settings_uint32[26];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OCP_SINK error!");

                //CAL_OPP_SINK:数据下发设备
                reg = 570;
                data = (UInt16)list_settings_uint32[27];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OPP_SINK error!");

                //CAL_UCD_SINK:数据下发设备
                reg = 571;
                data = (UInt16)list_settings_uint32[28];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_UCD_SINK error!");

                //CAL_OCD_SINK:数据下发设备
                reg = 573;
                data = (UInt16)list_settings_uint32[29];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OCD_SINK error!");

                //CAL_OPD_SINK:数据下发设备
                reg = 575;
                data = (UInt16)list_settings_uint32[30];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OPD_SINK error!");

                reg = 575;
                data = (UInt16)list_settings_uint32[30];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OPD_SINK error!");

                //CAL_UVD_ADJ:数据下发设备
                reg = 560;
                // The adjustment values use indices 34 to 38 for the source side and 41 to 43 for
                // the sink side, each landing on the odd or even register next to its threshold.
                data = (UInt16)list_settings_uint32[34];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_UVD_ADJ error!");

                //CAL_OVD_ADJ:数据下发设备
                reg = 562;
                data = (UInt16)list_settings_uint32[35];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OVD_ADJ error!");

                //CAL_UCD_ADJ:数据下发设备
                reg = 564;
                data = (UInt16)list_settings_uint32[36];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_UCD_ADJ error!");

                //CAL_OCD_ADJ:数据下发设备
                reg = 566;
                data = (UInt16)list_settings_uint32[37];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OCD_ADJ error!");

                //CAL_OPD_ADJ:数据下发设备
                reg = 568;
                data = (UInt16)list_settings_uint32[38];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OPD_ADJ error!");

                //CAL_UCD_ADJ_SINK:数据下发设备(SINK)
                reg = 572;
                data = (UInt16)list_settings_uint32[41];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_UCD_ADJ_SINK error!");

                //CAL_OCD_ADJ_SINK:数据下发设备
                reg = 574;
                data = (UInt16)list_settings_uint32[42];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OCD_ADJ_SINK error!");

                //CAL_OPD_ADJ_SINK:数据下发设备
                reg = 576;
                data = (UInt16)list_settings_uint32[43];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OPD_ADJ_SINK error!");


                // Word 44 packs many single-bit settings; each bit below is tested with
                // GlobalVar.IsBitSetTo1 and sent as its own coil or stored locally.
                UInt32 op_mode_language_bits = list_settings_uint32[44];

                //OP_MODE:数据下发设备
                Boolean op_mode_uir = GlobalVar.IsBitSetTo1(op_mode_language_bits, 0);
                // Bit 0 of word 44 sets the operation-mode coil 409.
                Debug.WriteLine("### Device ### -------> op_mode_uir = {0}", op_mode_uir);
                UInt16 data_bool = 0;
                // Coils are written with 0xFF00 for on and 0 for off, the values the Modbus
                // write-single-coil function uses.
                data_bool = (UInt16)(op_mode_uir ? 0xFF00 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 409);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OPERATION_MODE error!");

                //OP_MODE_LANGUAGE_BITS允许语言切换
                UInt32 language_bits = (op_mode_language_bits >> 2) & 0x7;
                // Bits 2 to 4 give a 3-bit language code. For example, a word of 0x08 gives (0x08
                // >> 2) & 7 = 2, which selects Japanese.
                Debug.WriteLine("### Device ### -------> language_bits = {0}", language_bits);
                // Codes 6 and 7 fall back to English. The switch only changes
                // GlobalVar.enumLanguage; nothing is written to the device for the language.
                switch (language_bits)
                {
                    case 0:
                        GlobalVar.enumLanguage = GlobalVar.Language.English;
                        //语言:English - 0
                        break;
                    case 1:
                        GlobalVar.enumLanguage = GlobalVar.Language.Chinese;
                        //语言:Chinese - 2
                        break;
                    case 2:
                        GlobalVar.enumLanguage = GlobalVar.Language.Japanese;
                        //语言:Japanese - 3
                        break;
                    case 3:
                        GlobalVar.enumLanguage = GlobalVar.Language.German;
                        //语言:German - 1
                        break;
                    case 4:
                        GlobalVar.enumLanguage = GlobalVar.Language.Russian;
                        //语言:Russian - 4
                        break;
                    case 5:
                        GlobalVar.enumLanguage = GlobalVar.Language.Italian;
                        //语言:Italian - 5
                        break;
                    case 6:
                        GlobalVar.enumLanguage = GlobalVar.Language.English;
                        //保留
                        break;
                    case 7:
                        GlobalVar.enumLanguage = GlobalVar.Language.English;
                        //保留
                        break;
                    default:
                        Debug.WriteLine("### Device ### apply_profile_settings() language_bits Error!");
                        break;
                }
                // This flag is raised whatever code was found, so a language reset is requested on
                // every successful pass through here.
                GlobalVar.reset_language = true;

                //OP_MODE_MS_BITS数据下发设备
                UInt32 ms_bits = (op_mode_language_bits >> 11) & 0x3;
                // Bits 11 and 12 of word 44 give a 2-bit mode: 0 clears coil 653, 1 sets 653 and
                // clears 650, 2 sets 653, 650 and 654, and 3 writes nothing.
                Debug.WriteLine("### Device ### -------> ms_bits = {0}", ms_bits);
                data_bool = 0;
                // With mode 0, only coil 653 is cleared; coils 650 and 654 keep whatever state
                // they had.
                if (ms_bits == 0)
                {
                    data_bool = 0;
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 653);
                }
                else if (ms_bits == 1) //Multi-share Bus
                {
                    // Mode 1 enables coil 653 first and then clears 650. Both results land in ret,
                    // which the later writes overwrite without any log.
                    data_bool = (UInt16)0xFF00;
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 653);

                    data_bool = (UInt16)0;
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 650);
                }
                else if (ms_bits == 2) //Multi-drop
                {
                    // Mode 2 sets enable, mode and init in this order, and each step logs its own
                    // failure.
                    data_bool = (UInt16)0xFF00;
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 653);
                    if (!ret)
                    {
                        Debug.WriteLine("### Settings ### MOD_ADDR_MASTER_SLAVE_EN reply error!");
                    }

                    data_bool = (UInt16)0xFF00;
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 650);
                    if (!ret)
                    {
                        Debug.WriteLine("### Settings ### MOD_ADDR_MASTER_SLAVE_MODE reply error!");
                    }

                    data_bool = (UInt16)0xFF00;
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 654);
                    if (!ret)
                    {
                        Debug.WriteLine("### Settings ### MOD_ADDR_MASTER_SLAVE_INIT reply error!");
                    }
                }

                //REMSB_BITS:数据下发设备
                Boolean remsb = GlobalVar.IsBitSetTo1(op_mode_language_bits, 14);
                // Bit 14 of word 44 drives coil 417.
                Debug.WriteLine("### Device ### -------> remsb = {0}", remsb);
                data_bool = 0;
                data_bool = (UInt16)(remsb ? 0xFF00 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 417);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_ANALOG_REM error!");

                // The speed coil 422 is written only when the device supports battery load and is
                // neither a negative-output model nor a 10k model; otherwise bit 15 is ignored.
                if (device_support_struct.fg_battery_load && !device_support_struct.psb_negative && !device_support_struct.device_10k)
                {
                    //VPID_Speed:数据下发设备
                    Boolean vpid_speed = GlobalVar.IsBitSetTo1(op_mode_language_bits, 15);
                    Debug.WriteLine("### Device ### -------> vpid_speed = {0}", vpid_speed);
                    data_bool = (UInt16)(vpid_speed ? 0xFF00 : 0);
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 422);
                    if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_VOLTAGE_CONTROL_SPEED error!");
                }

                //Analog IF REF:数据下发设备
                Boolean analog_interface_ref = GlobalVar.IsBitSetTo1(op_mode_language_bits, 16);
                // Bits 16, 17 and 18 of word 44 drive coils 416, 418 and 407 respectively, each
                // with the same on/off encoding.
                Debug.WriteLine("### Device ### -------> analog_interface_ref = {0}", analog_interface_ref);
                data_bool = (UInt16)(analog_interface_ref ? 0xFF00 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 416);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_ANALOG_REF_VOL error!");

                //AIOA:数据下发设备
                Boolean aioa = GlobalVar.IsBitSetTo1(op_mode_language_bits, 17);
                Debug.WriteLine("### Device ### -------> aioa = {0}", aioa);
                data_bool = (UInt16)(aioa ? 0xFF00 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 418);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_ANALOG_REM_ACT error!");

                //pf_auto_on:数据下发设备
                Boolean pf_auto_on = GlobalVar.IsBitSetTo1(op_mode_language_bits, 18);
                Debug.WriteLine("### Device ### -------> pf_auto_on = {0}", pf_auto_on);
                data_bool = (UInt16)(pf_auto_on ? 0xFF00 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 407);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OUTPUT_PF_ALARM error!");

                //单机MODBUS/单机SCPI下发设备
                Boolean modbus = GlobalVar.IsBitSetTo1(op_mode_language_bits, 19);
                Debug.WriteLine("### Device ### -------> modbus = {0}", modbus);
                data_bool = (UInt16)(modbus ? 0xFF00 : 0);
                Thread.Sleep(20);
                // Bits 19 and 20 drive two coils in the 10010 range, 10010 and 10011, and each is
                // set or cleared on its own, so both can end up on or both off.
                ret = GlobalVar.write_single_coil(_index, data_bool, 10010);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_TCP_MODBUS error!");

                Boolean scpi = GlobalVar.IsBitSetTo1(op_mode_language_bits, 20);
                Debug.WriteLine("### Device ### -------> scpi = {0}", scpi);
                data_bool = (UInt16)(scpi ? 0xFF00 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 10011);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_TCP_SCPI error!");

                //format_us:数据下发设备
                Boolean format_us = GlobalVar.IsBitSetTo1(op_mode_language_bits, 24);
                // Bit 24 is not sent to the device; it only changes a local INI setting and a
                // global display flag.
                Debug.WriteLine("### Device ### -------> format_us = {0}", format_us);
                // The INI stores "1" when bit 24 is set and "0" when it is clear.
                string format_us_string = "0";
                if (format_us) format_us_string = "1";
                // The INI path is built from GlobalVar.USER_PUBLIC_DOC, and the same INIHelper
                // instance is used again below for UNIT_SHOW.
                INIHelper ini_config_1 = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                ini_config_1.Write("SETUP", "FORMAT_US", format_us_string);
                // config_format_us follows the bit, matching the value written to the INI file.
                GlobalVar.config_format_us = format_us;
                // This is called after both the INI entry and config_format_us are updated, so it
                // runs with the new flag already in place.
                GlobalVar.set_decimal_and_separator_symbol();

                //stby_after_remote:数据下发设备
                Boolean stby_after_remote = GlobalVar.IsBitSetTo1(op_mode_language_bits, 30);
                // Bit 30 of word 44 drives coil 425.
                Debug.WriteLine("### Device ### -------> stby_after_remote = {0}", stby_after_remote);
                data_bool = 0;
                data_bool = (UInt16)(stby_after_remote ? 0xFF00 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 425);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OUTPUT_AFTER_REMOTE error!");

                //without_unit:数据下发设备
                Boolean without_unit = GlobalVar.IsBitSetTo1(op_mode_language_bits, 31);
                Debug.WriteLine("### Device ### -------> without_unit = {0}", without_unit);
                // The bit is inverted here: when bit 31 is set, UNIT_SHOW is written as "0" and
                // config_unit_show becomes false, and when it is clear, units are shown.
                string without_unit_string = "1";
                if (without_unit) without_unit_string = "0";
                ini_config_1.Write("SETUP", "UNIT_SHOW", without_unit_string);
                // Right after this, op_mode_language_bits is reloaded from word 45, so every bit
                // test from here on reads that second word, not word 44.
                GlobalVar.config_unit_show = !without_unit;

                //0x45:读取设置位
                op_mode_language_bits = list_settings_uint32[45];

                //sm_bits:数据下发设备
                if (device_support_struct.master_slave)
                {
                    // Bit 0 of word 45 sets coil 652, and only on devices flagged with
                    // master_slave support.
                    Boolean sm_bits_temp = GlobalVar.IsBitSetTo1(op_mode_language_bits, 0);
                    Debug.WriteLine("### Device ### -------> offset_mssm = {0}", sm_bits_temp);
                    data_bool = (UInt16)(sm_bits_temp ? 0xFF00 : 0);
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 652);
                    if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_MASTER_SLAVE_SHARE_BUS error!");
                }

                //mse_bits:数据下发设备
                Boolean mse_bits = GlobalVar.IsBitSetTo1(op_mode_language_bits, 1);
                // Bit 1 of word 45 writes coil 653 no matter what happened earlier, so it replaces
                // the value the multi-share mode section wrote to that coil.
                Debug.WriteLine("### Device ### -------> offset_mse = {0}", mse_bits);
                data_bool = (UInt16)(mse_bits ? 0xFF00 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 653);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_MASTER_SLAVE_EN error!");

                //msdm_bits:数据下发设备
                if (device_support_struct.master_slave_advance)
                {
                    // Bit 2 of word 45 writes coil 650, and only on devices with
                    // master_slave_advance. When that is true, this again replaces the earlier
                    // mode-section value.
                    Boolean msdm_bits_temp = GlobalVar.IsBitSetTo1(op_mode_language_bits, 2);
                    Debug.WriteLine("### Device ### -------> offset_msdm = {0}", msdm_bits_temp);
                    data_bool = (UInt16)(msdm_bits_temp ? 0xFF00 : 0);
                    Thread.Sleep(20);
                    ret = GlobalVar.write_single_coil(_index, data_bool, 650);
                    if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_MASTER_SLAVE_MODE error!");
                }

                //semi_f47:数据下发设备
                Boolean semi_f47 = GlobalVar.IsBitSetTo1(op_mode_language_bits, 10);
                // Bit 10 of word 45 drives coil 428.
                Debug.WriteLine("### Device ### -------> semi_f47 = {0}", semi_f47);
                // The "on" value for this coil is written as 1 rather than 0xFF00.
                data_bool = (UInt16)(semi_f47 ? 0x0001 : 0);
                Thread.Sleep(20);
                ret = GlobalVar.write_single_coil(_index, data_bool, 428);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_SEMI_F47 error!");

                //Power-On data:数据下发设备
                UInt32 pid_bits = (op_mode_language_bits >> 12) & 0x3;
                // Bits 12 and 13 of word 45 give a 2-bit code. For example, 0x2000 gives (0x2000
                // >> 12) & 3 = 2.
                Debug.WriteLine("### Device ### -------> offset_pid = {0}", pid_bits);
                data_bool = (UInt16)pid_bits;
                // Code 3 is clamped to 0, so only 0, 1 or 2 ever reach the device.
                if (data_bool > 2) data_bool = 0;
                Thread.Sleep(20);
                // This value goes out with write_single_register, not as a coil, and its result is
                // not checked or logged.
                ret = GlobalVar.write_single_register(_index, data_bool, 427);

                //DC_OUTPUT_AFTER_POWER:数据下发设备
                reg = 408;
                // From index 46 onward the list is again read as plain register values, not bit
                // fields.
                data = (UInt16)list_settings_uint32[46];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_DC_OUTPUT_AFTER_POWER error!");
                Debug.WriteLine("### Device ### -------> POWER_ON data = 0x{0:X}", data_bool);

                //BACKLIGHT:读取参数
                UInt16 data_temp = (UInt16)list_settings_uint32[47];
                Debug.WriteLine("### Device ### -------> back light = {0}", data_temp);

                //PIN14:数据下发设备
                reg = 440;
                // Indices 48, 49 and 50 go to the consecutive registers 440, 441 and 442, and each
                // value is logged after the write.
                data = (UInt16)list_settings_uint32[48];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_ANALOG_PIN14 error!");
                Debug.WriteLine("### Device ### -------> Pin14 data_temp = {0}", data);

                //PIN6:数据下发设备
                reg = 441;
                data = (UInt16)list_settings_uint32[49];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_ANALOG_PIN6 error!");
                Debug.WriteLine("### Device ### -------> Pin6 data_temp = {0}", data);

                //PIN15:数据下发设备
                reg = 442;
                data = (UInt16)list_settings_uint32[50];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_ANALOG_PIN15 error!");
                Debug.WriteLine("### Device ### -------> Pin15 data_temp = {0}", data);

                //OT_POWER_RESET:数据下发设备
                reg = 577;
                // Index 51 goes to register 577, and index 52 then goes back to 443 in the 440
                // block.
                data = (UInt16)list_settings_uint32[51];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_OUTPUT_AFTER_OT_ALARM error!");
                Debug.WriteLine("### Device ### -------> OT_POWER_RESET data_temp = {0}", data);

                //PIN10:数据下发设备
                reg = 443;
                data = (UInt16)list_settings_uint32[52];
                Thread.Sleep(20);
                ret = GlobalVar.write_single_register(_index, data, reg);
                if (!ret) Debug.WriteLine("### Device ### apply_profile_settings() MOD_ADDR_ANALOG_PIN_9_10 error!");
                Debug.WriteLine("### Device ### -------> Pin10 data_temp = {0}", data);

                // Reaching this line returns true even if some writes reported errors, so callers
                // can't tell a partial failure from a full success.
                return true;
            }
            catch
            {
                // The exception itself is not logged; only this fixed message is written.
                Debug.WriteLine("### Device #### apply_profile_settings() exception!");
                return false;
            }
        }

        /// <summary>
        /// Refreshes the operating-counter fields from the device with seven read requests, each
        /// followed by a check of its reply. If a reply is missing or reports an error, that
        /// group's fields keep their previous values and the next request still runs. An exception
        /// stops the remaining reads, while fields already updated keep their new values.
        /// </summary>
        public void device_read_operation_counter()
        {
            // In demo mode no requests are sent and every counter field is left unchanged.
            if (GlobalVar.boolDemoMode)
            {
                return;
            }

            // A reply shorter than the bytes copied below makes the indexing throw, which this try
            // turns into a log message.
            try
            {
                byte[] cmd = null;
                byte[] ret = null;

                //总时间
                Thread.Sleep(10);
                // Each request is built from a fixed hex string by
                // GlobalVar.ArabicNumStrToHexValue and sent through sendMOBUSCommand; the frames
                // include their own trailing bytes and are not computed here.
                cmd = GlobalVar.ArabicNumStrToHexValue("00 03 52 08 00 03 95 60");  //设备地址：MOD_ADDR_OP_COUNT_TOTAL_TIME
                ret = sendMOBUSCommand(cmd);
                // A null reply or a function byte above 0x10 counts as failure; Modbus exception
                // replies set the high bit of the function code, so they always fall on this side.
                if (ret is null || ret[1] > 0x10)
                    Debug.WriteLine("### Device ### GET_OP_COUNT_TOTAL_TIME reply error!");
                else
                {
                    // Data bytes start at index 3 of the reply, and this request covers three
                    // 16-bit registers, so six bytes are copied.
                    byte[] data_temp = new byte[6];
                    for (int i = 0; i < 6; i++) data_temp[i] = ret[3 + i];
                    // Reversing the bytes lets BitConverter read big-endian words on a
                    // little-endian host, but it also reverses the word order: the last register
                    // lands at offset 0.
                    Array.Reverse(data_temp);
                    // For example, reply bytes 3 to 8 of 00 02 00 0C 00 05 give minutes = 5, hours
                    // = 12 and days = 2, so the device sends days first and minutes last.
                    _operation_counter_total_minutes = BitConverter.ToUInt16(data_temp, 0);
                    _operation_counter_total_hours = BitConverter.ToUInt16(data_temp, 2);
                    _operation_counter_total_days = BitConverter.ToUInt16(data_temp, 4);
                }

                //带电时间
                Thread.Sleep(10);
                cmd = GlobalVar.ArabicNumStrToHexValue("00 03 52 0B 00 03 65 60");  //设备地址：MOD_ADDR_OP_COUNT_TIME_DC_ON
                ret = sendMOBUSCommand(cmd);
                if (ret is null || ret[1] > 0x10)
                    Debug.WriteLine("### Device ### GET_OP_COUNT_TIME_DC_ON reply error!");
                else
                {
                    byte[] data_temp = new byte[6];
                    for (int i = 0; i < 6; i++) data_temp[i] = ret[3 + i];
                    Array.Reverse(data_temp);
                    _operation_counter_dc_on_minutes = BitConverter.ToUInt16(data_temp, 0);
                    _operation_counter_dc_on_hours = BitConverter.ToUInt16(data_temp, 2);
                    _operation_counter_dc_on_days = BitConverter.ToUInt16(data_temp, 4);
                }

                //输出时间
                Thread.Sleep(10);
                cmd = GlobalVar.ArabicNumStrToHexValue("00 03 52 0E 00 03 75 61");  //设备地址：MOD_ADDR_OP_COUNT_TIME_DC_OFF
                ret = sendMOBUSCommand(cmd);
                if (ret is null || ret[1] > 0x10)
                    Debug.WriteLine("### Device ### GET_OP_COUNT_TIME_DC_OFF reply error!");
                else
                {
                    byte[] data_temp = new byte[6];
                    for (int i = 0; i < 6; i++) data_temp[i] = ret[3 + i];
                    Array.Reverse(data_temp);
                    _operation_counter_dc_off_minutes = BitConverter.ToUInt16(data_temp, 0);
                    _operation_counter_dc_off_hours = BitConverter.ToUInt16(data_temp, 2);
                    _operation_counter_dc_off_days = BitConverter.ToUInt16(data_temp, 4);
                }

                //输出功率计数器
                Thread.Sleep(10);
                cmd = GlobalVar.ArabicNumStrToHexValue("00 03 52 11 00 02 85 67");  //设备地址：MOD_ADDR_OP_COUNT_KWH
                ret = sendMOBUSCommand(cmd);
                if (ret is null || ret[1] > 0x10)
                    Debug.WriteLine("### Device ### GET_OP_COUNT_KWH reply error!");
                else
                {
                    // The energy and charge counters each cover two registers, so four bytes are
                    // copied and read as one value.
                    byte[] data_temp = new byte[4];
                    for (int i = 0; i < 4; i++) data_temp[i] = ret[3 + i];
                    Array.Reverse(data_temp);
                    // After the reversal, BitConverter.ToSingle reads the four bytes as a
                    // big-endian IEEE float. For example, 41 20 00 00 in the reply becomes 10.0.
                    _operation_counter_kWh = BitConverter.ToSingle(data_temp, 0);
                }

                //输出安时计数器
                Thread.Sleep(10);
                // The Ah counter and the two sink counters below are decoded the same way as kWh,
                // each from its own fixed request.
                cmd = GlobalVar.ArabicNumStrToHexValue("00 03 52 13 00 02 24 A7");  //设备地址：MOD_ADDR_OP_COUNT_AH
                ret = sendMOBUSCommand(cmd);
                if (ret is null || ret[1] > 0x10)
                    Debug.WriteLine("### Device ### GET_OP_COUNT_AH reply error!");
                else
                {
                    byte[] data_temp = new byte[4];
                    for (int i = 0; i < 4; i++) data_temp[i] = ret[3 + i];
                    Array.Reverse(data_temp);
                    _operation_counter_Ah = BitConverter.ToSingle(data_temp, 0);
                }

                //SINK输出功率计数器
                Thread.Sleep(10);
                cmd = GlobalVar.ArabicNumStrToHexValue("00 03 52 15 00 02 C4 A6");  //设备地址：MOD_ADDR_OP_COUNT_KWH_SINK
                ret = sendMOBUSCommand(cmd);
                if (ret is null || ret[1] > 0x10)
                    Debug.WriteLine("### Device ### GET_OP_COUNT_KWH_SINK reply error!");
                else
                {
                    byte[] data_temp = new byte[4];
                    for (int i = 0; i < 4; i++) data_temp[i] = ret[3 + i];
                    Array.Reverse(data_temp);
                    _operation_counter_kWh_sink = BitConverter.ToSingle(data_temp, 0);
                }

                //SINK输出安时计数器
                Thread.Sleep(10);
                cmd = GlobalVar.ArabicNumStrToHexValue("00 03 52 17 00 02 65 66");  //设备地址：MOD_ADDR_OP_COUNT_AH_SINK
                ret = sendMOBUSCommand(cmd);
                if (ret is null || ret[1] > 0x10)
                    Debug.WriteLine("### Device ### GET_OP_COUNT_AH_SINK reply error!");
                else
                {
                    byte[] data_temp = new byte[4];
                    for (int i = 0; i < 4; i++) data_temp[i] = ret[3 + i];
                    Array.Reverse(data_temp);
                    _operation_counter_Ah_sink = BitConverter.ToSingle(data_temp, 0);
                }
            }
            catch
            {
                // A failure here leaves any later counters unread and unchanged, and nothing tells
                // the caller that the refresh stopped early.
                Debug.WriteLine("### Device ### device_read_operation_counter() exception!");
            }
        }
    }
}
