/*
 * Reads the WT5000 device description and prints its element count, harmonic and motor settings,
 * button state and four channel lists. It then prints every row of the WT5000 register map and a
 * connection setting built from the description. The map and the setting are printed even when the
 * description could not be read, in which case the setting receives null.
 */
using System;
using System.Collections.Generic;

namespace MelviRix.LibWTDevice.Example
{
    /// <summary>同梱のdatファイルで装置諸元、register map、接続設定を読み出して表示する</summary>
    class Program
    {
        static void Main(string[] args)
        {
            DeviceUnit deviceUnit = DeviceUnit.GetDeviceUnit(WTDeviceType.WT5000);
            // A null result is reported and the channel printing is skipped, since every property
            // read below would throw on null.
            if (deviceUnit == null)
            {
                Console.WriteLine("WT5000.dat could not be read.");
            }
            else
            {
                Console.WriteLine("Elements:{0} Harmonic:{1}({2}) Motor1:{3}({4}) Motor2:{5}({6}) Button:{7}/{8}",
                    deviceUnit.MaxElementNum, deviceUnit.Harmonic, deviceUnit.HarmonicIsUsed,
                    deviceUnit.Motor1Num, deviceUnit.Motor1IsUsed, deviceUnit.Motor2Num, deviceUnit.Motor2IsUsed,
                    deviceUnit.ButtonVisible, deviceUnit.ButtonSelected);
                PrintChannels("Element", deviceUnit.ElementConfigList);
                PrintChannels("Sigma", deviceUnit.SigmaConfigList);
                PrintChannels("Other", deviceUnit.OtherConfigList);
                PrintChannels("Motor", deviceUnit.MotorConfigList);
            }

            Console.WriteLine("Register map:");
            foreach (RegisterMapUnit unit in new WT5000().WT5000Map)
            {
                Console.WriteLine("  {0} {1} {2} {3} {4}",
                    unit.RegNo, unit.ModbusParameter, unit.Function, unit.DataType, unit.ChannelType);
            }

            WTConnectSetting setting = new WTConnectSetting(1, "WT5000-1", WTDeviceType.WT5000, deviceUnit);
            // The first command-line argument, if given, replaces the IP address; otherwise the
            // setting's own default is printed.
            if (args.Length > 0)
            {
                setting.DeviceIP = args[0];
            }
            Console.WriteLine("Server:{0} Tag:{1} Model:{2} IP:{3} IsUsed:{4}",
                setting.ServerNo, setting.DeviceTag, setting.DeviceType, setting.DeviceIP, setting.IsUsed);
        }

        static void PrintChannels(string name, List<WTChannelParameter> channels)
        {
            Console.WriteLine("{0}:", name);
            // A null list prints only its heading, so one missing channel group does not stop the
            // other groups from printing.
            if (channels == null)
            {
                return;
            }
            foreach (WTChannelParameter channel in channels)
            {
                Console.WriteLine("  {0} {1} {2}..{3} [{4}] {5}",
                    channel.Function, channel.DispFunction, channel.ScaleMin, channel.ScaleMax,
                    channel.Uint, channel.DeciPos);
            }
        }
    }
}
