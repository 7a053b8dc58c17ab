namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// User Input type of FC table
        /// </summary>
        public enum FCtableUserInputType
        {
            /// <summary>
            /// Fuel-cell table points, from open-circuit voltage through two intermediate U/I pairs
            /// to short-circuit current.
            /// </summary>
            UOC, U2, I2, U3, I3, ISC
        };
    }
}
