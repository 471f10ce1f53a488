using System;
using System.Collections.Generic;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads which Modbus master setting indexes are in use: a bitmap, bit i (least significant
    /// bit of the first byte first) set when index i is used.
    /// </summary>
    internal class GetEnapiModbusMasterUsedSettingIndexes : AbstractEnapiQueryObject
    {
        public byte[] UsedSettingIndexes { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODBUS_MASTER_USED_SETTING_INDEXES)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODBUS_MASTER_USED_SETTING_INDEXES), out var payloadOffset, out var payloadLength);
            var indexes = new List<byte>();
            for (int index = 0; index < payloadLength * 8 && index < EnapiModbusMasterSetting.MAX_NBR_OF_INDEXES; index++)
            {
                if ((dataBytes[payloadOffset + index / 8] & (1 << (index % 8))) != 0)
                {
                    indexes.Add(Convert.ToByte(index));
                }
            }
            UsedSettingIndexes = indexes.ToArray();
            return processedPacketLength;
        }
    }
}
