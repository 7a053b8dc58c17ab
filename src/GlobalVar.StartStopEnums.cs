namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Start Stop feature state
        /// </summary>
        public enum StartStopState { STOPPED, RUNNING, PAUSED, ERROR };

        /// <summary>
        /// Start Stop feature event
        /// </summary>
        public enum StartStopEvent { CLICK_START, CLICK_STOP, CLICK_PAUSE, CLICK_NEXT, ERROR_STOP };

        /// <summary>
        /// Used in Trigger function
        /// </summary>
        public enum Trigger_Type
        {
            /// <summary>
            /// Quantities a trigger condition can compare against.
            /// </summary>
            Actual_Voltage, Actual_Current, Actual_Power, Soc, Temperature, Resistance
        };
    }
}
