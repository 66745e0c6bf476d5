/*
 * Checks the shipped WT5000 register map. It then replaces the map file with one good row and
 * three faulty rows to check which rows are kept and which are logged, and that an instance reads
 * the file only once.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MelviRix.Device.GX;
using Xunit;

namespace MelviRix.LibWTDevice.Tests
{
    public class WT5000Tests
    {
        [Fact]
        public void WT5000Map_LoadsShippedMap()
        {
            List<RegisterMapUnit> map = new WT5000().WT5000Map;

            Assert.Equal(12, map.Count);
            RegisterMapUnit speed = map.Single(unit => unit.RegNo == 1300);
            Assert.Equal("SPEED-1", speed.ModbusParameter);
            Assert.Equal("SPEED", speed.Function);
            Assert.Equal(GXModbusClientDataType.Float, speed.DataType);
            Assert.Equal(WTChannelTypes.Motor, speed.ChannelType);
        }

        [Fact]
        public void WT5000Map_KeepsGoodRows_LogsBadRows_ReadsOnce()
        {
            string file = Beside.File("WT5000Modbus.dat");
            string shipped = File.ReadAllText(file);
            try
            {
                // Only row 1000 is valid: 1002 has four fields, x1004 has a non-numeric register
                // and 1006 has data type 9. The test expects the last two to be logged in file
                // order and the short row to be dropped without a log line.
                File.WriteAllLines(file, new[] {
                    "RegNo,ModbusParameter,Function,DataType,ChannelType",
                    "1000,URMS-1,URMS,1,2",
                    "1002,IRMS-1,IRMS,1",
                    "x1004,P-1,P,1,2",
                    "1006,LAMBDA-1,LAMBDA,9,2" });
                int before = Beside.LogLines().Length;
                WT5000 wt5000 = new WT5000();

                RegisterMapUnit unit = Assert.Single(wt5000.WT5000Map);
                Assert.Equal(1000, unit.RegNo);
                string[] logged = Beside.LogLines().Skip(before).ToArray();
                Assert.Equal(2, logged.Length);
                Assert.Contains("\tError\t", logged[0]);
                Assert.EndsWith("x1004,P-1,P,1,2", logged[0]);
                Assert.EndsWith("1006,LAMBDA-1,LAMBDA,9,2", logged[1]);

                File.Delete(file);
                // The existing instance still returns its single row after the file is gone, while
                // a new instance gets an empty list instead of an exception.
                Assert.Single(wt5000.WT5000Map);
                Assert.Empty(new WT5000().WT5000Map);
            }
            finally
            {
                File.WriteAllText(file, shipped);
            }
        }
    }
}
