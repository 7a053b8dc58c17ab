/*
 * Names Modbus read and write command kinds. The five Write_Multiple_Reg members, numbered 4 to 8,
 * differ only in the element type named by their suffix.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// used for modbus command string describe
        /// </summary>
        public enum ModBusCmdType
        {
            Read_Coils, Read_Holding_Reg,
            Write_Single_Coil, Write_Single_Reg,
            Write_Multiple_Reg_Char, Write_Multiple_Reg_U8, Write_Multiple_Reg_U16, Write_Multiple_Reg_Float,
            Write_Multiple_Reg_U32
        };
    }
}
