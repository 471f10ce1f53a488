using System;
using Velsavo.Enapi.Models;
using Velsavo.Mbus;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the meter id; the reply is parsed as for the Get.
    /// </summary>
    internal class SetEnapiMeterId : GetEnapiMeterId
    {
        internal SetEnapiMeterId(string meterId) => MeterId = meterId;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_METER_ID, 4));
            var meterIdBytes = MbusHelper.IdentificationNumberToBytes(MeterId);
            stream.Write(meterIdBytes, 0, meterIdBytes.Length);
            return stream.ToArray();
        }
    }
}
