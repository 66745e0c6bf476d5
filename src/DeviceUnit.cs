/*
 * Holds the specification of one WT device model and loads it from a JSON file named after the
 * model, next to the running executable. GetDeviceUnit builds the path and deserializes the text
 * with DataContractJsonSerializer. It returns null when the file is missing, unreadable or
 * unparsable, and logs only the last two cases. Only properties marked DataMember are read from
 * the file, so the table offset constants are fixed in code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.IO;
using MelviRix.Log;

namespace MelviRix.LibWTDevice
{
    /// <summary>
    /// The offset constants split one table into sections: Element takes slots 0 to 6, Sigma 7 to 9
    /// and Other 10, while Motor starts at 11, with motorEnd at 15.
    /// </summary>
    [DataContract]
    /// <summary>装置諸元(WTdevice共通)</summary>
    public class DeviceUnit
    {
        /// <summary>Table駆動"Element"の開始位置</summary>
        public const int elementStart = 0;
        /// <summary>Table駆動"Sigma"の開始位置</summary>
        public const int sigmaStart = 7;
        /// <summary>Table駆動"Other"の開始位置</summary>
        public const int otherStart = 10;
        /// <summary>Table駆動"Motor"の開始位置</summary>
        public const int motorStart = 11;
        /// <summary>Table駆動"Motor"の最大数 MotorN(4台分)</summary>
        public const int motorEnd = 15;

        [DataMember]
        /// <summary>最大Element数(WT210,230はch数, WT310,330は台数×ch数)</summary>
        public int MaxElementNum { get; set; }
        [DataMember]
        /// <summary>高調波が使えるか否か</summary>
        public bool HarmonicIsUsed { get; set; }
        [DataMember]
        /// <summary>最大高調波数</summary>
        public int Harmonic { get; set; }
        [DataMember]
        /// <summary>Motor1を使うか</summary>
        public bool Motor1IsUsed { get; set; }
        [DataMember]
        /// <summary>Motor1数</summary>
        public int Motor1Num { get; set; }
        [DataMember]
        /// <summary>Motor2を使うか</summary>
        public bool Motor2IsUsed { get; set; }
        [DataMember]
        /// <summary>Motor2数</summary>
        public int Motor2Num { get; set; }
        [DataMember]
        /// <summary>各種Buttonの有効/無効</summary>
        public int ButtonVisible { get; set; }
        [DataMember]
        /// <summary>各種Buttonの初期選択値</summary>
        public int ButtonSelected { get; set; }

        /// <summary>
        /// These four lists have no initializer, so a section absent from the JSON leaves its list
        /// null rather than empty.
        /// </summary>
        [DataMember]
        /// <summary>装置単体の内部構成をcsvから読み出す。"Element"</summary>
        public List<WTChannelParameter> ElementConfigList { get; set; }
        [DataMember]
        /// <summary>装置単体の内部構成をcsvから読み出す。"Sigma"</summary>
        public List<WTChannelParameter> SigmaConfigList { get; set; }
        [DataMember]
        /// <summary>装置単体の内部構成をcsvから読み出す。"Other"</summary>
        public List<WTChannelParameter> OtherConfigList { get; set; }
        [DataMember]
        /// <summary>装置単体の内部構成をcsvから読み出す。"Motor"</summary>
        public List<WTChannelParameter> MotorConfigList { get; set; }

        /// <summary>
        /// 機種名を与えて、デバイス諸元Jsonファイルの文字列Jsonを、DataContractJsonSerializerでデシリアライズする
        /// </summary>
        /// <param name="deviceType">機種</param>
        /// <returns>
        /// 機種名に対応する文字列Jsonをデシリアライズした、DeviceConfigを返す（変換に失敗したらnull）
        /// </returns>
        public static DeviceUnit GetDeviceUnit(WTDeviceType deviceType)
        {
            DeviceUnit deviceUnit = null;

            // For WTDeviceType.WT5000 this resolves to WT5000.dat in the executable's directory;
            // the name comes from the enum's ToString, so renaming an enum member renames the
            // expected file.
            string jsonFileName = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + Path.DirectorySeparatorChar + deviceType.ToString() + ".dat";

            try
            {
                // A missing file is not logged; the method just returns null.
                if (File.Exists(jsonFileName))
                {
                    String jsonString = File.ReadAllText(jsonFileName);

                    // The text is turned back into UTF-8 bytes because the serializer reads from a
                    // stream, not a string.
                    using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
                    {
                        DataContractJsonSerializer sr =
                            new DataContractJsonSerializer(typeof(DeviceUnit));
                        // The as cast gives null instead of throwing if the result is not a
                        // DeviceUnit.
                        deviceUnit = sr.ReadObject(ms) as DeviceUnit;
                    }
                }
            }
            catch (Exception e)
            {
                // Read and deserialization exceptions are logged and swallowed, so callers see
                // only a null result.
                LogWriter.Instance.WriteToLog(MelviRix.Log.EventLogEntryType.Error,
                        String.Format("Error happened in DeviceUnit LoadJson(). Detail:{0}",
                        e.Message));
            }
            return deviceUnit;
        }
    }
}
