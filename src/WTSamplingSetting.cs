using MelviRix.Log;

namespace MelviRix.LibWTDevice
{
    /// <summary>WTのおそらくmodel name</summary>
    public enum WTDeviceType { WT5000 }

    /// <summary>配列への格納順</summary>
    public enum WTChannelTypes {None, Element=2, Sigma, Other, Motor};
}
