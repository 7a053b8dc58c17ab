namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// User Input type of PV table
        /// </summary>
        public enum PVtableUserInputType
        {
            /// <summary>
            /// PV table points: open-circuit and short-circuit values, the MPP point and the
            /// irradiance.
            /// </summary>
            UOC, ISC, UMPP, IMPP, IRRADIANCE
        };
    }
}
