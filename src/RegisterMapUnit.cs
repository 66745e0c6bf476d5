/*
 * Holds one row of a Modbus register map: register number, Modbus parameter name, function label,
 * channel type and data type, all set through the constructor.
 */
using MelviRix.Device.GX;

namespace MelviRix.LibWTDevice
{
    /// <summary> 装置single unit</summary>
    public class RegisterMapUnit
    {
        public int RegNo { get; set; }
        public string ModbusParameter { get; set; }
        /// <summary>Dispfuncの略記</summary>
        public string Function { get; set; }
        public GXModbusClientDataType DataType { get; set; }
        public WTChannelTypes ChannelType { get; set; }

        /// <summary>register情報を保持するコンテナ。Function</summary>
        /// <param name="regNo">RegisterNumber</param>
        /// <param name="modbusParameter">Modbus parameter</param>
        /// <param name="function">DispFunction</param>
        /// <param name="channelType">ChannelType</param>
        /// <param name="dataType">DataType</param>
        public RegisterMapUnit(int regNo,
                                string modbusParameter,
                                string function,
                                WTChannelTypes channelType,
                                GXModbusClientDataType dataType)
        {
            // The constructor takes channelType before dataType, the reverse of their column order
            // in the WT5000 map file, so callers must pass the parsed fields swapped.
            this.RegNo = regNo;
            this.ModbusParameter = modbusParameter;
            this.Function = function;
            this.ChannelType = channelType;
            this.DataType = dataType;
        }
    }
}
