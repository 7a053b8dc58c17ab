/*
 * Declares the device output mode, the interface holding access, and the alarm level enums.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum DEVICE_MODE { CV, CR, CC, CP, OFF };

        /// <summary>
        /// Interface currently holding access to the device
        /// </summary>
        public enum ACCESS_MODE
        {
            iF_Free, iF_Local, iF_Lock, iF_USB, iF_Analog, iF_PBDPV1, iF_Ethernet,
            iF_KE, iF_MS, iF_RS232, iF_AG_IO,
            /// <summary>
            /// iF_HMI is set to 14 and iF_CTO to 28, so 11 to 13 and 27 have no name.
            /// </summary>
            iF_HMI = 14, iF_HMS, iF_CO, iF_DN, iF_MBTCP1, iF_PNIO1, iF_ETIP1, iF_ETIP2,
            iF_MBTCP2, iF_PNIO2, iF_GPIB, iF_CAN, iF_ETH_CAT,
            iF_CTO = 28
        };

        public enum ALARM_TYPE { NOTHING, SIGNAL, WARNING, ALARM, UNKNOWN };
    }
}
