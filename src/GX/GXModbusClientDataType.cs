namespace MelviRix.Device.GX
{
    /// <summary>Modbus registerのデータ型。map fileにはこの番号で書く</summary>
    public enum GXModbusClientDataType
    {
        /// <summary>32bit浮動小数点(2 register)</summary>
        Float = 1
    }
}
