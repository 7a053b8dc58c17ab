using System.Collections.Generic;
using System.Text;

namespace Easy_Power
{
    /// <summary>
    /// Commands of the TI serial bootloader that FlashProgramer drives, as hex text without spaces
    /// (upper case, as Uart traces it). A frame is the command code, its arguments big-endian and a
    /// Modbus CRC-16, low byte first, as the replies FlashProgramer checks end with.
    /// </summary>
    public static class CommProtocol
    {
        private const byte CMD_ERASE = 0x01;
        private const byte CMD_WRITE = 0x02;
        private const byte CMD_FLASH = 0x03;
        private const byte CMD_CLEAR_BUFF = 0x07;

        /// <summary>
        /// sectors: mask of the flash sectors to erase. The bootloader echoes the frame.
        /// </summary>
        public static string EraseCommand(byte sectors)
        {
            return Frame(Utils.GetHexString(CMD_ERASE) + Utils.GetHexString(sectors));
        }

        /// <summary>
        /// Byte count (at most 32 per call) and the data to put into the bootloader's buffer.
        /// </summary>
        public static string WriteCommand(List<byte> data)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Utils.GetHexString(CMD_WRITE));
            sb.Append(Utils.GetHexString((byte)data.Count));
            foreach (byte b in data)
                sb.Append(Utils.GetHexString(b));
            return Frame(sb.ToString());
        }

        /// <summary>
        /// Writes the buffer into flash from startWordAddress on. The reply holds the word count.
        /// </summary>
        public static string FlashCommand(uint startWordAddress)
        {
            return Frame(Utils.GetHexString(CMD_FLASH) + Utils.GetHexString(startWordAddress));
        }

        public static string ClearBuffCommand()
        {
            return Frame(Utils.GetHexString(CMD_CLEAR_BUFF));
        }

        private static string Frame(string hex)
        {
            return hex + Checksum.GetCrc16(hex);
        }
    }
}
