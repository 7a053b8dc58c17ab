namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Output type of Power supply
        /// </summary>
        public enum FgMode { ARB_U, ARB_I, TABLE_UI, TABLE_IU, TABLE_PV };
        /// <summary>
        /// Table orientation used by the function generator; the names match the table members of
        /// FgMode in the same order, minus the two arbitrary modes.
        /// </summary>
        public enum FgTableMode { UI, IU, PV };
        /// <summary>
        /// User Input type of Arbitrary graph
        /// </summary>
        public enum ArbitraryUserInputType
        {
            START_AMPLITUDE, END_AMPLITUDE,
            START_OFFSET, END_OFFSET,
            START_FREQUENCY, END_FREQUENCY,
            PHASE, TIME, CYCLES,
            START_SEQUENCE, END_SEQUENCE,
            MODE_U, SEQUENCE_NUM,
            /// <summary>
            /// TIME1 to TIME4 sit in the middle of the enum, so every member after them carries a
            /// higher value than before; anything that stores these values by number has to follow
            /// that shift.
            /// </summary>
            TIME1, TIME2, TIME3, TIME4, END_TIME, // extend to 4 times
            AUTO_MODE, AUTO_TEST, AUTO_V_RANGE, AUTO_SEQ_TYPE,
            /// <summary>
            /// WHOLE_STRUCT and SEQUENCE_NUM_MAX come last and are not single input fields.
            /// </summary>
            WHOLE_STRUCT, SEQUENCE_NUM_MAX,
            // The mode handlers send ALL: on a U/I change the setters switch the whole struct.
            ALL = MODE_U, SEQUENCE_NUMBER = SEQUENCE_NUM
        };
    }
}
