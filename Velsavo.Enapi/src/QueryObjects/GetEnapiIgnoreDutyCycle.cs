using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the ignore-duty-cycle flag (one byte). Whether a Mioty bridge ignores the radio duty cycle limit.
    /// </summary>
    internal class GetEnapiIgnoreDutyCycle : AbstractEnapiQueryObject
    {
        #region Properties
        public bool Ignore { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_IGNORE_DUTY_CYCLE, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_IGNORE_DUTY_CYCLE), out var payloadOffset, 1);
            Ignore = Convert.ToBoolean(dataBytes[payloadOffset]);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the ignore-duty-cycle flag; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiIgnoreDutyCycle : GetEnapiIgnoreDutyCycle
    {
        internal SetEnapiIgnoreDutyCycle(bool ignore) => Ignore = ignore;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_IGNORE_DUTY_CYCLE, 1));
            stream.WriteByte(Convert.ToByte(Ignore));
            return stream.ToArray();
        }
    }
}
