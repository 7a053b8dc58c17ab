/*
 * Declares the battery test and battery simulation enums: input field keys for each mode, the four
 * test modes, status quantities, and the event and state sets for test and simulation runs.
 * Members are numbered from 0 unless a value is given, so inserting a member shifts every later
 * number.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum BatteryDynamicUserInputType
        {
            DISCHARGE_CURRENT1, DISCHARGE_CURRENT2, POWER_LIMIT, TIME1, TIME2, UDV, DISCHARGE_CAPACITY,
            ENABLE_LOG, LOG_FILENAME, LOG_OVERWRITE, LOG_INTERVAL,
            ENABLE_AH_LIMIT, ENABLE_TIME_LIMIT, DISCHARGE_TIME_TOTAL,
            /// <summary>
            /// This alias shares the value 13 with DISCHARGE_TIME_TOTAL. A switch cannot list both
            /// as separate cases, and ToString on 13 may return either name.
            /// </summary>
            TOTAL_DISCHARGE_TIME = DISCHARGE_TIME_TOTAL
        };

        public enum BatteryStaticUserInputType
        {
            DISCHARGE_CURRENT, POWER_LIMIT, DISCHARGE_RESIST, UDV, DISCHARGE_CAPACITY,
            ENABLE_CR, ENABLE_LOG, LOG_FILENAME, LOG_OVERWRITE, LOG_INTERVAL,
            ENABLE_AH_LIMIT, ENABLE_TIME_LIMIT, DISCHARGE_TIME_TOTAL
        };

        public enum BatteryStaticChargeUserInputType
        {
            CHARGE_VOLTAGE, CHARGE_CURRENT, CHARGE_END_CURRENT, CHARGE_CAPACITY,
            ENABLE_LOG, LOG_FILENAME, LOG_OVERWRITE, LOG_INTERVAL, ENABLE_AH_LIMIT, ENABLE_TIME_LIMIT,
            CHARGE_TIME_TOTAL
        };

        public enum BatteryDynamicTestUserInputType
        {
            CHARGE_END_CURRENT, CHARGE_VOLTAGE, CHARGE_CURRENT, CHARGE_TIME1, CHARGE_POWER, CHARGE_ENABLE_CP,
            DISCHARGE_END_VOLTAGE, DISCHARGE_CURRENT, DISCHARGE_TIME2, DISCHARGE_POWER, DISCHARGE_ENABLE_CP,
            TEST_CYCLES, REST_TIME1, REST_TIME2,
            ENABLE_LOG, LOG_FILENAME, LOG_OVERWRITE, LOG_INTERVAL, ENABLE_AH_LIMIT, ENABLE_TIME_LIMIT,
            TEST_TIME_TOTAL, CAPACITY, START_WITH_CHARGE,
            /// <summary>
            /// TIME_TOTAL is 20, the same value as TEST_TIME_TOTAL. CAPACITY and START_WITH_CHARGE
            /// still follow as 21 and 22, because an alias does not advance the count.
            /// </summary>
            TIME_TOTAL = TEST_TIME_TOTAL
        };

        public enum BatteryTestMode
        {
            STATIC_DISCHARGE, DYNAMIC_DISCHARGE, STATIC_CHARGE, DYNAMIC_TEST
        };

        public enum BatteryTestStatusType
        {
            CURRENT_A_SUM, CURRENT_Ah, CURRENT_W_SUM, CURRENT_Wh                
        };

        public enum EventBatteryTest
        {
            START_TEST, STOP_TEST, PAUSE_TEST, 
            END_CURRENT_REACH, CHARGE_TIME_UP, END_VOLTAGE_REACH, DISCHARGE_TIME_UP,
            CAPACITY_REACH, LIMIT_TIME_UP, TEST_CYCLES_REACH,
            REST_TIME_UP,TIMER_TICK,STOP_BY_ERROR,STOP_BY_ERROR_UDV,
            CHARGE_END_STOP,DEVICE_STOP
        };

        public enum StateBatteryTest { CHARGING,CHARGING_REST,DISCHARGING,DISCHARGING_REST,RUNNING,PAUSED,STOPPED };


        //battery simulation
        public enum BatterySimuUserInputType
        {
            Series, Parallels,
            Initial_temp, Ambient_temp, Simu_time,
            Internal_resistance, Cutoff_lower, Cutoff_upper,
            Cutoff_current, Initial_soc, Initial_soh, Initial_capacity,
            Port_Number,
            User_current, User_target_soc,            
        };

        public enum EventBatterySimu
        {
            START_TEST, STOP_TEST, PAUSE_TEST,
            /// <summary>
            /// DEVICE_MONITOR at 3 shifts every later member up by one compared with
            /// EventBatteryTest. END_CURRENT_REACH is 4 here but 3 there, so converting between the
            /// two enums by number lands on a different name.
            /// </summary>
            DEVICE_MONITOR,
            END_CURRENT_REACH,CHARGE_TIME_UP, END_VOLTAGE_REACH,DISCHARGE_TIME_UP,
            CAPACITY_REACH,LIMIT_TIME_UP,TEST_CYCLES_REACH,
            REST_TIME_UP,TIMER_TICK,STOP_BY_ERROR, STOP_BY_ERROR_UDV,
            CHARGE_END_STOP, DEVICE_STOP
        };

        public enum StateBatterySimu
        {
            /// <summary>
            /// Same order as StateBatteryTest, so each name has the same number in both, from
            /// CHARGING 0 to STOPPED 6.
            /// </summary>
            CHARGING, CHARGING_REST, DISCHARGING, DISCHARGING_REST,RUNNING,PAUSED,STOPPED
        };

        public enum BatterySimuFeatureType
        {
            Battery_Simu, Device, Logging
        };

        public enum BatterySimuBatteryType
        {
            /// <summary>
            /// The explicit values leave gaps: 3 to 63 and 65 to 254 have no name. A cast from one
            /// of those numbers prints as the bare number, and Enum.IsDefined returns false for it.
            /// </summary>
            ALL_TYPE, LITHIUM_NMC, LEAD_AGM, TRIAL = 64, NO_DONGLE = 255
        };
    }
}
