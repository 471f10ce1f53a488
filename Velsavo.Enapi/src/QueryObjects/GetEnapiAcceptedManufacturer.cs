/*
 * Builds and parses requests for one indexed entry in the device's list of manufacturer codes to
 * route. The get class sends the index as its only payload byte and reads a manufacturer code from
 * the reply. The set subclass sends the index plus a two-byte code and inherits the same reply
 * parsing.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus;

namespace Velsavo.Enapi.QueryObjects
{
    internal class GetEnapiAcceptedManufacturer : AbstractEnapiQueryIndexedObject
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GetEnapiAcceptedRepeater));

        public String ManufacturerCode { get; protected set; }

        internal GetEnapiAcceptedManufacturer(Byte index) : base(index) { }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            Logger.Debug("Generating request for index : " + Index);
            // The payload length of 1 counts only the index byte written next.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MANUFACTURES_TO_ROUTE, 1));
            stream.WriteByte(Index);
            return stream.ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            // Three data bytes are required; the code is read three bytes past the offset, and the
            // length from validation is returned unchanged.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MANUFACTURES_TO_ROUTE), 3);
            ManufacturerCode = MbusHelper.BytesToManufacturerCode(dataBytes, dataBytesOffset + 3);
            return processedPacketLength;
        }
    }

    internal class SetEnapiAcceptedManufacturer : GetEnapiAcceptedManufacturer
    {
        /// <summary>
        /// The code is kept as given and converted only when the request is generated.
        /// </summary>
        internal SetEnapiAcceptedManufacturer(Byte index, String manufacturerCode) : base(index)
        {
            ManufacturerCode = manufacturerCode;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // The payload of 3 is the index byte plus the two manufacturer code bytes.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MANUFACTURES_TO_ROUTE, 3));
            stream.WriteByte(Index);

            // If manufacturer code is not set, use the wildcard character for empty
            Byte[] manufacturerCodeBytes = null;
            // A null or empty code becomes two 0xFF bytes, so the payload always matches its
            // declared length of 3.
            if (String.IsNullOrEmpty(ManufacturerCode))
            {
                manufacturerCodeBytes = new Byte[] { 0xFF, 0xFF }; // Wildcard
            }
            else
            {
                manufacturerCodeBytes = MbusHelper.ManufacturerCodeToBytes(ManufacturerCode);
            }
            

            stream.Write(manufacturerCodeBytes, 0, manufacturerCodeBytes.Length);
            return stream.ToArray();
        }
    }
}
