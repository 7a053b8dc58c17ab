namespace Easy_Power
{
    /// <summary>
    /// Constants of the function generator's sequence, PV table and access handling.
    /// </summary>
    public static class Global_Constants
    {
        // Access mode 1 (local / observer): the load buttons stay disabled.
        public const int ACCESS_MODE_ANA = 1;

        // Parameter ids of fg_sequence_set_one_sequence_parameter and fg_pv_table_set_one_sequence_parameter.
        public const int FG_DATA_VOLTAGE = 0;
        public const int FG_DATA_CURRENT = 1;
        public const int FG_DATA_POWER = 2;
        public const int FG_DATA_TIME = 3;
        public const int FG_DATA_SEQUENCE_NUMBER = 7;
        public const int FG_DATA_PV_IRRADIANCE = 4;

        // First register of the sequence steps (8 registers a step), for writing and reading back.
        public const int FG_DATA_SEND_BEGIN = 900;
        public const int FG_DATA_READ_BEGIN = 900;

        public const int SHIFT8_MASK = 0xFF;

        // Highest function code of a normal reply (write multiple registers); above it is an error reply.
        public const int MODBUS_01_03_MAX_FUNCCODE = 16;

        public const int Max_Sequence = 100;
        public const int NUM_OF_POINT_OF_TABLE = 4096;
    }
}
