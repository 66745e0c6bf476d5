/*
 * Checks that IsUsed stays false for both constructors, even with a null device description, and
 * turns true once DeviceIP holds an address.
 */
using Xunit;

namespace MelviRix.LibWTDevice.Tests
{
    public class WTConnectSettingTests
    {
        [Fact]
        public void IsUsed_OnlyOnceDeviceIPHoldsAnAddress()
        {
            WTConnectSetting setting = new WTConnectSetting(1, "WT5000-1", WTDeviceType.WT5000, null);
            Assert.False(setting.IsUsed);
            Assert.False(new WTConnectSetting().IsUsed);

            setting.DeviceIP = "127.0.0.1";
            Assert.True(setting.IsUsed);
        }
    }
}
