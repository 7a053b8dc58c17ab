/*
 * Numbers measurement kinds 0 to 12, and the wrapped line continues the count, so Capacity is 9
 * and Time is 12.
 */
using System;

namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Measurement Type
        /// </summary>
        public enum Output_Type { Voltage, Current, Power, Resistance, Temperature, Energy, Resistance_Actual, Delta_Power, Resistance_Battery,
            Capacity,Energy_Raw,Power_Raw,Time};

    }
}
