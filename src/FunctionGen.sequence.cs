/*
 * Moves digital sequence steps between the application and the instrument over Modbus. One method
 * packs a single step's voltage, current, power and time into a function 16 write of eight
 * registers, at an address derived from the step index. The other reads every step from
 * FG_DATA_READ_BEGIN onward with function 3, unpacks the floats into arraySequenceSeqSetupStruct
 * and forwards each field to mDeviceInfo. While doing so it borrows element 0's sequence_number as
 * a step pointer and restores it afterwards. A third method enables or disables the sequence tab's
 * controls according to fg_is_running.
 */
using System.Windows.Forms;
using System;
using System.Diagnostics;//for Debug

namespace Easy_Power
{
    /// <summary>
    /// This part is to process the "DIGITAL SEQUENCE".
    /// The sequence setup is sent to the instrument and read back from it.
    /// </summary>
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Returns true when the device accepts the write, and false on a missing or exception
        /// reply or on any thrown exception; nothing is retried.
        /// </summary>
        private bool fg_sequence_send_sequence_setup_struct_to_device(FGSequenceParameters setup_struct, int sequence_index)
        {
            int index = 0;
            // Each field is a four-byte float, so the four fields fill the 16-byte temp_buf at
            // offsets 0, 4, 8 and 12.
            int num_of_data_type = 4;//#define	DATA_TYPE_FLOAT_SIZE	4
            float voltage = 0;
            float current = 0;
            float power = 0;
            float time = 0;
            try
            {
                voltage = setup_struct.voltage;
                current = setup_struct.current;
                power = setup_struct.power;
                time = setup_struct.time;

                byte[] temp_buf = new byte[16];

                //make temporary buffer for fg_sequence_setup_struct data
                fg_make_setup_data_buffer(voltage, index, temp_buf);
                index += num_of_data_type;
                fg_make_setup_data_buffer(current, index, temp_buf);
                index += num_of_data_type;
                fg_make_setup_data_buffer(power, index, temp_buf);
                index += num_of_data_type;
                fg_make_setup_data_buffer(time, index, temp_buf);
                index += num_of_data_type;

                byte[] send_buffer = new byte[512];
                int buffer_index = 0;

                byte[] tx_buffer_send = null;
                int num_of_reg_per_sequence_struct = 8;
                // Every step owns eight 16-bit registers, that is 16 bytes; step 3, for example,
                // starts 24 registers after FG_DATA_SEND_BEGIN.
                ushort index_shift = (ushort)(sequence_index * 8);
                ushort starting_address = (ushort)(Global_Constants.FG_DATA_SEND_BEGIN + index_shift);

                // Builds the frame header: unit address 0, function code 16 (write multiple
                // registers), start address high and low byte, register count 8 high and low byte,
                // then the byte count 16. That makes 7 header bytes before the 16 data bytes.
                send_buffer[buffer_index++] = 0;
                send_buffer[buffer_index++] = 16;
                send_buffer[buffer_index++] = (byte)(starting_address >> 8);
                send_buffer[buffer_index++] = (byte)(starting_address & Global_Constants.SHIFT8_MASK);
                send_buffer[buffer_index++] = (byte)(num_of_reg_per_sequence_struct >> 8);
                send_buffer[buffer_index++] = (byte)(num_of_reg_per_sequence_struct & Global_Constants.SHIFT8_MASK);
                send_buffer[buffer_index++] = (byte)(num_of_reg_per_sequence_struct * 2);
                for (int i = 0; i < 16; i++)
                    send_buffer[buffer_index++] = temp_buf[i];


                // modbus_crc16 is handed the first 23 bytes and returns the new frame length,
                // which decides how much is copied into tx_buffer_send.
                buffer_index = GlobalVar.modbus_crc16(send_buffer, buffer_index);

                tx_buffer_send = new byte[buffer_index];
                Array.Copy(send_buffer, 0, tx_buffer_send, 0, buffer_index);

                byte[] rx_buffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, tx_buffer_send);

                // No reply, or a function code byte above MODBUS_01_03_MAX_FUNCCODE as a Modbus
                // exception reply carries, counts as failure; a reply shorter than two bytes
                // throws and is caught below.
                if (null == rx_buffer || rx_buffer[1] > Global_Constants.MODBUS_01_03_MAX_FUNCCODE)
                {
                    Debug.WriteLine("### FG ### fg_sequence_send_sequence_setup_struct_to_device() reply error!");
                    return false;//Reply error
                }
                else
                    return true;
            }
            catch
            {
                // Any exception, including one from a malformed reply, turns into false.
                Debug.WriteLine("### FG ### fg_sequence_send_sequence_setup_struct_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Enable or disable buttons and textboxes
        /// </summary>
        private void fg_sequence_set_tabPage_button_textbox_enable()
        {
            // The step fields, the device read button, file load and save, and the cycle and
            // start/end step boxes are all locked while the generator runs.
            bool enable = !fg_is_running;

            textBox_sequence_voltage.Enabled = enable;
            textBox_sequence_current.Enabled = enable;
            textBox_sequence_power.Enabled = enable;
            textBox_sequence_time.Enabled = enable;
            button_sequence_get_device_data.Enabled = enable;
            button_sequence_load_file.Enabled = enable;
            button_sequence_save_file.Enabled = enable;
            textBox_sequence_cycle.Enabled = enable;
            textBox_sequence_startSequence.Enabled = enable;
            textBox_sequence_endSequence.Enabled = enable;
            
            // ACCESS_MODE_ANA disables the load button regardless of the running state.
            if (Global_Constants.ACCESS_MODE_ANA == fg_access_mode)//ana access
                button_sequence_load.Enabled = false;
            else
                button_sequence_load.Enabled = enable;
        }

        /// <summary>
        /// read back persistent stored sequence setup data from device
        /// </summary>
        /// <returns>bool</returns>
        private bool fg_sequence_read_sequence_setup_from_device_to_setupStructArray()
        {
            // Starts one block early because the loop adds eight before each read, so step k is
            // read at FG_DATA_READ_BEGIN plus 8 times k; step 2, for example, is read at plus 16.
            ushort starting_address = (ushort)(Global_Constants.FG_DATA_READ_BEGIN - 8);
            ushort num_of_reg_per_read = 8;
            int num_of_data_per_sequence = 16;
            byte[] rx_data_buf = new byte[16];//one sequence setup needs 16 bytes

            byte[] send_buffer = new byte[512];

            byte[] bArr_U_buf = new byte[4];
            byte[] bArr_I_buf = new byte[4];
            byte[] bArr_P_buf = new byte[4];
            byte[] bArr_T_buf = new byte[4];

            byte[] tx_buffer_send = null;
            byte[] rx_buffer_recv = null;

            int buffer_index = 0;
            int len_of_command = 0;
            float voltage = 0;
            float current = 0;
            float power = 0;
            float time = 0;

            try
            {
                // Saved so the caller's sequence_number survives the loop, which reuses element
                // 0's field as a pointer to the step just read.
                int input_sequence_number = arraySequenceSeqSetupStruct[0].sequence_number;
                
                for (int seq_index = 0; seq_index < Global_Constants.Max_Sequence; seq_index++)
                {
                    starting_address += num_of_reg_per_read;
                    // Function 3 reads eight holding registers, the 16 bytes of one step.
                    len_of_command = GlobalVar.create_modbus_read_command(3, starting_address, num_of_reg_per_read, send_buffer);
                    tx_buffer_send = new byte[len_of_command];
                    Array.Copy(send_buffer, 0, tx_buffer_send, 0, len_of_command);

                    rx_buffer_recv = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, tx_buffer_send);
                    // On a bad reply the saved sequence_number is restored and sent before
                    // returning false; steps already read keep their new values in the array.
                    if (null == rx_buffer_recv || rx_buffer_recv[1] > Global_Constants.MODBUS_01_03_MAX_FUNCCODE)
                    {
                        Debug.WriteLine("### FG ### Sequence read sequence setup reply error! seq_index = {0}", seq_index);
                        arraySequenceSeqSetupStruct[0].sequence_number = input_sequence_number;
                        GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, Global_Constants.FG_DATA_SEQUENCE_NUMBER, arraySequenceSeqSetupStruct);
                        return false;//Reply error
                    }

                    // Data bytes start at offset 3, after the address, function code and byte
                    // count.
                    for (int i = 0; i < num_of_data_per_sequence; i++)
                        rx_data_buf[i] = rx_buffer_recv[3 + i];
                    // Reversing all 16 bytes flips the byte order inside each float and also puts
                    // the four fields in reverse order, which is why they are taken as time,
                    // power, current, voltage.
                    Array.Reverse(rx_data_buf);

                    buffer_index = 0;
                    Array.Copy(rx_data_buf, buffer_index, bArr_T_buf, 0, sizeof(float));
                    buffer_index += sizeof(float);
                    Array.Copy(rx_data_buf, buffer_index, bArr_P_buf, 0, sizeof(float));
                    buffer_index += sizeof(float);
                    Array.Copy(rx_data_buf, buffer_index, bArr_I_buf, 0, sizeof(float));
                    buffer_index += sizeof(float);
                    Array.Copy(rx_data_buf, buffer_index, bArr_U_buf, 0, sizeof(float));
                    buffer_index += sizeof(float);

                    voltage = BitConverter.ToSingle(bArr_U_buf, 0);
                    current = BitConverter.ToSingle(bArr_I_buf, 0);
                    power = BitConverter.ToSingle(bArr_P_buf, 0);
                    time = BitConverter.ToSingle(bArr_T_buf, 0);

                    // A stored time below one second, such as 0, is raised to 1.
                    if (time < 1) time = 1;//at least one second

                    arraySequenceSeqSetupStruct[seq_index].voltage = voltage;
                    arraySequenceSeqSetupStruct[seq_index].current = current;
                    arraySequenceSeqSetupStruct[seq_index].power = power;
                    arraySequenceSeqSetupStruct[seq_index].time = time;
                    // Points element 0's sequence_number at the step just read, for example 3 for
                    // seq_index 2, before the five updates hand the array to mDeviceInfo.
                    arraySequenceSeqSetupStruct[0].sequence_number = seq_index + 1;//"+1" is because the first sequence_index is "0"

                    GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, Global_Constants.FG_DATA_SEQUENCE_NUMBER, arraySequenceSeqSetupStruct);
                    GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, Global_Constants.FG_DATA_VOLTAGE, arraySequenceSeqSetupStruct);
                    GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, Global_Constants.FG_DATA_CURRENT, arraySequenceSeqSetupStruct);
                    GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, Global_Constants.FG_DATA_POWER, arraySequenceSeqSetupStruct);
                    GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, Global_Constants.FG_DATA_TIME, arraySequenceSeqSetupStruct);
                }////for (int seq_index = 0; seq_index < Global_Constants.Max_Sequence; seq_index++)

                arraySequenceSeqSetupStruct[0].sequence_number = input_sequence_number;//At last write "sequence_number" back
                GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(device_index, Global_Constants.FG_DATA_SEQUENCE_NUMBER, arraySequenceSeqSetupStruct);
                return true;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_sequence_read_sequence_setup_from_device_to_setupStructArray() exception!");
                return false;
            }  
        }
    }////public partial class FunctionGen : Form
}////namespace Easy_Power
