/*
 * Numbers application entries 0 to 9, and the three _GRAY members take 7, 8 and 9.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum AppOrder { APP_TERMINAL, APP_SETTINGS, APP_UPDATE, APP_SEQ_LOG, APP_CALIBRATION, 
            APP_FUNC_GEN, APP_MULTI_CONTROL, APP_FUNC_GEN_GRAY, APP_MULTI_CONTROL_GRAY, APP_CALIBRATION_GRAY 
        };
    }
}
