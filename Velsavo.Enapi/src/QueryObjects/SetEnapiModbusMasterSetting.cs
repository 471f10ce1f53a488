using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes one Modbus master setting in the layout of the Get's reply (a setting without a
    /// request writes zeros for it; repeat minutes 0xFF removes the index). The reply is parsed as
    /// for the Get.
    /// </summary>
    internal class SetEnapiModbusMasterSetting : GetEnapiModbusMasterSetting
    {
        internal SetEnapiModbusMasterSetting(EnapiModbusMasterSetting setting) : base(setting.Index) => ModbusMasterSetting = setting;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var setting = ModbusMasterSetting;
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MODBUS_MASTER_SETTING, SETTING_LENGTH));
            var indexBytes = setting.ToBytes();
            stream.Write(indexBytes, 0, indexBytes.Length);
            stream.WriteByte(setting.RepeatMinutes);
            stream.WriteByte((byte)setting.Baudrate);
            stream.WriteByte((byte)setting.Stopbits);
            stream.WriteByte((byte)setting.Parity);
            stream.WriteByte((byte)setting.ResponseType);
            stream.WriteByte(setting.Request?.SlaveAddress ?? 0);
            stream.WriteByte((byte)(setting.Request?.FunctionCode ?? 0));
            stream.Write((setting.Request?.StartAddress ?? 0).UnsignedShortToBytes(true), 0, 2);
            stream.Write((setting.Request?.Quantity ?? 0).UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }
    }
}
