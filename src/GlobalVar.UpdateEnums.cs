/*
 * Declares the update targets and their sub-types. Normal is 0 in each sub-type, but Others is 3
 * for Hmi and 2 for Ke and Dr.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum Update_Type { Update_HMI, Update_KE, Update_LT,Update_CAN,Update_NotDefined };
        public enum Update_Type_Hmi {Normal,STM32_Cmd_Line,Slave_10k,Others };
        public enum Update_Type_Ke {Normal,KE13,Others };
        public enum Update_Type_Dr { Normal, Device_10K, Others };
    }
}
