namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Result of checking a sequence file
        /// </summary>
        public enum SequenceFileCheckResult
        {
            /// <summary>
            /// PASS comes first. INTERVAL_WARNING is the only member named as a warning; every
            /// other one is an error.
            /// </summary>
            PASS, FILE_NOT_EXIST, SELECT_WRONG_FILE, FORMAT_ERROR,
            LINE_ERROR, INDEX_ERROR, INTERVAL_WARNING, FILE_ALREADY_OPEN
        };

        /// <summary>
        /// User Input type of Sequence
        /// </summary>
        public enum SequenceUserInputType
        {
            /// <summary>
            /// Input fields for a sequence step, plus the range of steps and the sequence count.
            /// </summary>
            VOLTAGE, CURRENT, POWER, TIME, CYCLES,
            START_SEQUENCE, END_SEQUENCE, SEQUENCE_NUM
        };
    }
}
