using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the automatic meter installation flag (one byte). Whether the device adds the meters it hears to its routing list by itself.
    /// </summary>
    internal class GetEnapiAutomaticMeterInstallation : AbstractEnapiQueryObject
    {
        #region Properties
        public bool Enabled { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_AUTOMATIC_METER_INSTALLATION, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_AUTOMATIC_METER_INSTALLATION), out var payloadOffset, 1);
            Enabled = Convert.ToBoolean(dataBytes[payloadOffset]);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the automatic meter installation flag; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiAutomaticMeterInstallation : GetEnapiAutomaticMeterInstallation
    {
        internal SetEnapiAutomaticMeterInstallation(bool enabled) => Enabled = enabled;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_AUTOMATIC_METER_INSTALLATION, 1));
            stream.WriteByte(Convert.ToByte(Enabled));
            return stream.ToArray();
        }
    }
}
