
namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Used for communication config window close Button result
        /// </summary>
        public enum ConfigCloseType { Cancel, Connect_OK, Demo, Others };
        /// <summary>
        /// UNKNOWN comes first, so it is the default value.
        /// </summary>
        public enum DeviceConnectType { UNKNOWN, RS232, LAN, DEMO };
        /// <summary>
        /// NORMAL comes first and is the default speed.
        /// </summary>
        public enum ControllerSpeed { NORMAL, SLOW , FAST };

    }
}
