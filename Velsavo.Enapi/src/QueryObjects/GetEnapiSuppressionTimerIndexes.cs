/*
 * Reads suppression timer values for a requested index from the device. The request carries one
 * index byte, 0xFF by default. The reply must echo that index in its first byte; every following
 * full 4-byte group becomes one timer value in minutes, and the resulting array replaces
 * SuppressionTimerIndexes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    internal class GetEnapiSuppressionTimerIndexes : AbstractEnapiQueryObject
    {
        public Byte RequestedIndex { get; set; }

        public EnapiSuppressionTimerIndex[] SuppressionTimerIndexes { get; protected set; }


        public GetEnapiSuppressionTimerIndexes(Byte requestedIndex = 0xFF)
        {
            this.RequestedIndex = requestedIndex;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {

            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_SUPPRESSION_TIMER, 1));
            stream.WriteByte(this.RequestedIndex);
            
            return stream.ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 dataIndex;
            UInt32 dataLength;
            UInt32 headerLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_SUPPRESSION_TIMER, 0), out dataIndex, out dataLength, null);

            Byte responseIndex = dataBytes[dataIndex];
            if (this.RequestedIndex != responseIndex)
                throw new Exception(Resources.Enapi.MissingOrInvalidResponseData);
            
            // Skip the echoed index byte before walking the timer values.
            dataIndex++;
            dataLength--;

            List<EnapiSuppressionTimerIndex> items = new List<EnapiSuppressionTimerIndex>();
            UInt32 itemIndex = 0;

            // Leftover bytes shorter than four are ignored. Items are numbered from 0 in reply
            // order, not from RequestedIndex; 8 bytes after the echo give items 0 and 1.
            while (dataLength >= 4)
            {
                UInt32 index = dataBytes.BytesToUnsignedInt(dataIndex, true);
                EnapiSuppressionTimerIndex item = new EnapiSuppressionTimerIndex{ Index = itemIndex++, SuppressionTimerMinutes = index };
                items.Add(item);
                dataIndex += 4;
                dataLength -= 4;
            }


            this.SuppressionTimerIndexes = items.ToArray();

            return headerLength;
        }
    }
}
