/*
 * Describes one connection to a WT device: server number, tag, model, IP address and the loaded
 * DeviceUnit, and can be serialized through DataContract. A setting counts as in use only when
 * DeviceIP is non-empty, so the four-argument constructor produces an unused setting until an
 * address is assigned.
 */
using MelviRix.Device.GX;
using MelviRix.Log;
using System.Runtime.Serialization;

namespace MelviRix.LibWTDevice
{
    [DataContract]
    public class WTConnectSetting
    {
        [DataMember]
        public int ServerNo { get; set; }

        [DataMember]
        public string DeviceTag { get; set; }

        [DataMember]
        public WTDeviceType DeviceType { get; set; }

        [DataMember]
        public string DeviceIP { get; set; }

        [DataMember]
        public DeviceUnit DeviceUnit { get; set; }

        public bool IsUsed
        {
            get
            {
                if (DeviceIP == null || DeviceIP.Length == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// DataContract deserialization does not run this constructor, so a DeviceTag absent from
        /// the JSON stays null rather than becoming "-".
        /// </summary>
        public WTConnectSetting()
        {
            DeviceTag = "-";
        }

        public WTConnectSetting(int serverNo,
                                    string deviceTag,
                                    WTDeviceType deviceType,
                                    DeviceUnit deviceUnit)
        {
            this.ServerNo = serverNo;
            this.DeviceTag = deviceTag;
            this.DeviceType = deviceType;
            this.DeviceIP = "";
            this.DeviceUnit = deviceUnit;
        }
    }
}
