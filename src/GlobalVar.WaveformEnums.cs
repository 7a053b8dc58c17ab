namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// User Input type of DIN 40839
        /// </summary>
        public enum DinUserInputType
        {
            /// <summary>
            /// DIN 40839 inputs: DC start and end levels, a time, cycles and a sequence count.
            /// </summary>
            DC_START, DC_END,
            TIME, CYCLES,
            END_TIME, SEQUENCE_NUM 
        };

        /// <summary>
        /// User Input type of Ramp
        /// </summary>
        public enum RampUserInputType
        {
            /// <summary>
            /// MODE_U is the last member in the Ramp, Rectangle, Trapezoid and Triangle enums, so
            /// its value depends on how many time fields each one has.
            /// </summary>
            DC_START, DC_END,
            TIME1, TIME2,
            MODE_U
        };

        /// <summary>
        /// User Input type of Rectangle
        /// </summary>
        public enum RectangleUserInputType
        {
            AMPLITUDE, OFFSET,
            TIME1, TIME2,
            MODE_U
        };

        /// <summary>
        /// User Input type of Trapezoid
        /// </summary>
        public enum TrapezoidUserInputType
        {
            /// <summary>
            /// Trapezoid has four time fields where the Rectangle and Triangle enums have two.
            /// </summary>
            AMPLITUDE, OFFSET,
            TIME1, TIME2, TIME3, TIME4,
            MODE_U
        };

        /// <summary>
        /// User Input type of Triangle
        /// </summary>
        public enum TriangleUserInputType
        {
            AMPLITUDE, OFFSET,
            TIME1, TIME2,
            MODE_U
        };

    }
}
