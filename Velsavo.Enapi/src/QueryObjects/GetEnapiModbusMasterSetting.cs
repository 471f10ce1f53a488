using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Modbus.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads one Modbus master setting. The request payload is the setting's index as
    /// EnapiModbusMasterSetting.ToBytes writes it (2 bytes); the reply payload is that index,
    /// repeat minutes, baud rate, stop bits, parity, response type, slave address, function code,
    /// start address and quantity (2 bytes each, big-endian). Repeat minutes 0xFF marks an unused
    /// index.
    /// </summary>
    internal class GetEnapiModbusMasterSetting : AbstractEnapiQueryObject
    {
        protected const uint SETTING_LENGTH = 13;

        public EnapiModbusMasterSetting ModbusMasterSetting { get; protected set; }

        internal GetEnapiModbusMasterSetting(byte index) => ModbusMasterSetting = new EnapiModbusMasterSetting(null, index, EnapiModbusMasterSetting.REPEAT_MINUTES_DONT);

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var indexBytes = ModbusMasterSetting.ToBytes();
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODBUS_MASTER_SETTING, Convert.ToUInt32(indexBytes.Length)));
            stream.Write(indexBytes, 0, indexBytes.Length);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODBUS_MASTER_SETTING), out var payloadOffset, SETTING_LENGTH);
            var index = EnapiModbusMasterSetting.CreateFromBytes(dataBytes, (int)payloadOffset, (int)SETTING_LENGTH).Index;
            var request = new ModbusRequest
            {
                SlaveAddress = dataBytes[payloadOffset + 7],
                FunctionCode = (ModbusFunctionCode)dataBytes[payloadOffset + 8],
                StartAddress = dataBytes.BytesToUnsignedShort(payloadOffset + 9, true),
                Quantity = dataBytes.BytesToUnsignedShort(payloadOffset + 11, true)
            };
            ModbusMasterSetting = new EnapiModbusMasterSetting(request, index, dataBytes[payloadOffset + 2],
                (EnapiModbusMasterSettingBaudrate)dataBytes[payloadOffset + 3], (EnapiModbusMasterSettingStopbits)dataBytes[payloadOffset + 4],
                (EnapiModbusMasterSettingParity)dataBytes[payloadOffset + 5], (EnapiModbusMasterSettingResponseType)dataBytes[payloadOffset + 6]);
            return processedPacketLength;
        }
    }
}
