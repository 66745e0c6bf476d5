/*
 * Checks that the WT5000 description read from the file beside the test executable yields the
 * expected counts and channels. It also checks that a damaged file and a missing file both yield
 * null, with exactly one Error log line for the damaged file and none for the missing one.
 */
using System.IO;
using Xunit;

namespace MelviRix.LibWTDevice.Tests
{
    public class DeviceUnitTests
    {
        [Fact]
        public void GetDeviceUnit_ReadsShippedFile()
        {
            DeviceUnit unit = DeviceUnit.GetDeviceUnit(WTDeviceType.WT5000);

            Assert.NotNull(unit);
            // These values mirror the shipped WT5000.dat, so they must change whenever that file
            // is edited.
            Assert.Equal(7, unit.MaxElementNum);
            Assert.True(unit.HarmonicIsUsed);
            Assert.Equal(500, unit.Harmonic);
            Assert.Equal(2, unit.Motor1Num);
            Assert.Equal(2, unit.Motor2Num);
            Assert.Equal(4, unit.ElementConfigList.Count);
            Assert.Equal(3, unit.SigmaConfigList.Count);
            Assert.Equal(2, unit.OtherConfigList.Count);
            Assert.Equal(3, unit.MotorConfigList.Count);
            WTChannelParameter urms = unit.ElementConfigList[0];
            Assert.Equal(WTChannelTypes.Element, urms.ChannelType);
            Assert.Equal("URMS", urms.Function);
            Assert.Equal(1500, urms.ScaleMax);
            Assert.Equal("V", urms.Uint);
            Assert.Equal(WTChannelTypes.Motor, unit.MotorConfigList[0].ChannelType);
        }

        [Fact]
        public void GetDeviceUnit_UnreadableFileLogsOneError_MissingFileLogsNothing()
        {
            string file = Beside.File("WT5000.dat");
            string shipped = File.ReadAllText(file);
            try
            {
                File.WriteAllText(file, "not a device unit");
                // The line count is taken after the file is overwritten and just before the call,
                // so only lines written by that call are counted.
                int before = Beside.LogLines().Length;
                Assert.Null(DeviceUnit.GetDeviceUnit(WTDeviceType.WT5000));
                string[] lines = Beside.LogLines();
                Assert.Equal(before + 1, lines.Length);
                Assert.Contains("\tError\t", lines[lines.Length - 1]);

                File.Delete(file);
                Assert.Null(DeviceUnit.GetDeviceUnit(WTDeviceType.WT5000));
                Assert.Equal(before + 1, Beside.LogLines().Length);
            }
            finally
            {
                // Restoring the shipped text in finally keeps the other tests, which read the same
                // file, working even when an assertion here fails.
                File.WriteAllText(file, shipped);
            }
        }
    }
}
