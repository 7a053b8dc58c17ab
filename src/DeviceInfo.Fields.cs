using System.Collections.Generic;

namespace Easy_Power
{
    public partial class DeviceInfo
    {
        /// <summary>
        /// The devices, addressed by position: every index argument of this class is a position in
        /// this list (addDevice appends, deleteDevice removes).
        /// </summary>
        private List<DeviceDetailInfo> mDeviceDetail = new List<DeviceDetailInfo>();
    }
}
