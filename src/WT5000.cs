/*
 * Builds the WT5000 Modbus register map from the comma-separated file WT5000Modbus.dat in the
 * executable's directory and exposes it through WT5000Map. The first access to WT5000Map runs
 * InitMap, which creates an empty list and then appends one RegisterMapUnit for each valid data
 * line. Later accesses return that same list without rereading the file. A missing or unreadable
 * file therefore leaves the map empty for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using MelviRix.Device.GX;
using MelviRix.Log;

namespace MelviRix.LibWTDevice
{
    /// <summary>WT5000特化クラス</summary>
    public class WT5000
    {
        List<RegisterMapUnit> wt5000Map;
        public List<RegisterMapUnit> WT5000Map
        {
            get
            {
                if (wt5000Map == null)
                {
                    InitMap();
                }
                return wt5000Map; 
            }
        }

        private string configFileName = "WT5000Modbus.dat";

        private void InitMap()
        {
            wt5000Map = new List<RegisterMapUnit>();

            String configFilePath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName)
                                    + Path.DirectorySeparatorChar
                                    + configFileName;
            try
            {
                if (File.Exists(configFilePath))
                {
                    string[] wt5000MapTable = File.ReadAllLines(configFilePath);
                    int count = wt5000MapTable.Count();

                    // [1+n] 1:↓Headerを飛ばす
                    for (int i = 1; i < count; i++)
                    {
                        char[] delimiter = {','};
                        // Plain comma splitting has no quoting, so a field that contains a comma
                        // shifts every later column.
                        string[] parameter = wt5000MapTable[i].Split(delimiter);

                        // Lines with fewer than five fields, blank ones included, are skipped
                        // without logging; fields after the fifth are ignored.
                        if (parameter.Length >= 5)
                        {
                            bool succeedFlag = false;
                            try
                            {
                                int regNo;
                                int gxModbusClientDataType;
                                int wtChannelType;
                                // For a row such as 100,P1,P,n,2, where n is a defined data type
                                // code, channel code 2 becomes Element. Channel code 1 fails
                                // IsDefined, since WTChannelTypes has only 0, 2, 3, 4 and 5.
                                if (int.TryParse(parameter[0], out regNo)
                                    && int.TryParse(parameter[3], out gxModbusClientDataType)
                                    && int.TryParse(parameter[4], out wtChannelType)
                                    && Enum.IsDefined(typeof(GXModbusClientDataType), gxModbusClientDataType)
                                    && Enum.IsDefined(typeof(WTChannelTypes), wtChannelType))
                                {
                                    
                                    string modbusParameter = (parameter[1] == null ?
                                                            "" : parameter[1]);
                                    string function = (parameter[2] == null ?
                                                            "" : parameter[2]);
                                    GXModbusClientDataType dataType = (GXModbusClientDataType)gxModbusClientDataType;
                                    WTChannelTypes channelType = (WTChannelTypes)wtChannelType;
                                    wt5000Map.Add(new RegisterMapUnit(regNo, modbusParameter, function, channelType, dataType));

                                    succeedFlag = true;
                                }
                            }
                            catch (Exception)
                            {

                            }

                            // A line with five or more fields that fails parsing or construction
                            // is logged with its raw text and skipped, so one bad row does not
                            // stop the rest.
                            if (!succeedFlag)
                            {
                                LogWriter.Instance.WriteToLog(MelviRix.Log.EventLogEntryType.Error,
                                    String.Format("Error happened in Add wt5000Map(). Line:{0}",
                                    wt5000MapTable[i]));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A file access error ends the whole load here, and rows added before the
                // exception stay in the map.
                LogWriter.Instance.WriteToLog(MelviRix.Log.EventLogEntryType.Error,
                        String.Format("Error happened in DeviceUnit LoadJson(). Detail:{0}",
                        e.Message));
            }
        }
    }
}
