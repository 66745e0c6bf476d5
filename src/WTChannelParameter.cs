/*
 * Describes one channel in a DeviceUnit's config lists: its channel type, function names, display
 * scale range, Uint text and DeciPos, all read from the device JSON.
 */
using System.Runtime.Serialization;

namespace MelviRix.LibWTDevice
{
    [DataContract]
    public class WTChannelParameter
    {
        [DataMember]
        public WTChannelTypes ChannelType { get; set; }
        [DataMember]
        public string Function { get; set; }
        [DataMember]
        public string DispFunction { get; set; }
        [DataMember]
        public double ScaleMin { get; set; }
        [DataMember]
        public double ScaleMax { get; set; }
        [DataMember]
        public string Uint { get; set; }
        [DataMember]
        public int DeciPos { get; set; }
    }
}
