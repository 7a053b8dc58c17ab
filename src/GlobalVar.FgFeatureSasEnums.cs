/*
 * Declares the function generator feature list and the event, state and input keys for the SAS and
 * Sandia features. FgFeatureType numbers SINE 0 to AUTOMOTIVE 17, and its trailing aliases add
 * names without adding values.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// current power supply feature
        /// </summary>
        public enum FgFeatureType
        {
            SINE, TRIANGLE, RECTANGLE, TRAPEZOID,
            DIN40839,ARBITRARY, RAMP, XY_TABLE, PV_TABLE, FC_TABLE,
            BATTERY, SEQUENCE,
            MPPT, DIN_EN_50530, SANDIA,SAS,
            LOGGING, AUTOMOTIVE,
            // Names of another version for the same functions.
            EN50530 = DIN_EN_50530, SAS_EN50530 = SAS, TWO_CHANNEL = AUTOMOTIVE, BATTERY_TEST = BATTERY,
            /// <summary>
            /// The aliases resolve to 13, 15, 17, 10 and 8. Each alias shares one value with its
            /// original, so a switch may list only one name of each pair, and ToString may return
            /// either name.
            /// </summary>
            PV_CURRENT_MEASUREMENT = PV_TABLE
        };

        /// <summary>
        /// EN50530 - Solar IV curve ETc Simulation      
        /// Sandia        
        /// SAS Standard API and GUI
        /// </summary>

        public enum EventSAS
        {
            START_TEST, STOP_TEST, DEVICE_MONITOR, LOAD_SETTING,
            CALCULATION  , CHECK_SETTING, STOP_BY_ERROR
        };

        public enum StateSAS { RUNNING, STOPPED };

        public enum FgSandiaUserInputType
        {
            UMPP, IMPP, UOC, ISC, FF,BETA, IRRAD, TEMPERA,IRRAD_REF,TEMPERA_REF,
            CALCULATED_UOC, CALCULATED_ISC, CALCULATED_UMPP, CALCULATED_IMPP, CALCULATED_PMPP, CALCULATED_FF,
            ENABLE_ADVANCED,USE_FF
        };

        public enum FgSasUserInputType
        {
            USER_SELECT_STATIC,PV_TECH_STATIC,
            FFU_STATIC,FFI_STATIC,
            CU_STATIC,CR_STATIC,CG_STATIC,ALPHA_STATIC,
            BETA_STATIC,IMPP_STATIC,PMPP_STATIC,UMPP_MAX_STATIC,UMPP_NOM_STATIC,UMPP_MIN_STATIC,
            SETTLE_TIME_STATIC,TEST_TIME_STATIC,
            ENABLE_UMPP_ALL_STATIC,ENABLE_UMPP_MAX_STATIC,ENABLE_UMPP_NOM_STATIC,ENABLE_UMPP_MIN_STATIC,
            ENABLE_PERCENT_STATIC,
            /// <summary>
            /// PV_TECH through IMPP in the dynamic block sit exactly 20 above their static twins,
            /// for example PV_TECH_STATIC 1 and PV_TECH_DYNAMIC 21. UMPP_DYNAMIC at 30 lines up
            /// with PMPP_STATIC instead, so the offset stops there.
            /// </summary>
            PV_TECH_DYNAMIC,
            FFU_DYNAMIC,FFI_DYNAMIC,
            CU_DYNAMIC,CR_DYNAMIC,CG_DYNAMIC,ALPHA_DYNAMIC,
            BETA_DYNAMIC,IMPP_DYNAMIC,UMPP_DYNAMIC,SETTLE_TIME_DYNAMIC,
            SETTING_FILE_DYNAMIC,ENABLE_ALL_DYNAMIC,ENABLE_TEST_DYNAMIC,
            TEST_FROM_DYNAMIC,TEST_DURATION_DYNAMIC,STOP_BY_ERROR,SAVE_RAW_DATA,SAME_SETTING,STATIC_UI_MODE,STATIC_POWER_MODE
        };

    }
}
