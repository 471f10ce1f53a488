/*
 * Writes the antenna setting as one unmasked enum byte, while the inherited reply handling keeps
 * only the low two bits of the device's answer in WmbusAntenna.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;


namespace Velsavo.Enapi.QueryObjects
{
    internal class SetEnapiWmbusAntenna : GetEnapiWmbusAntenna
    {
        #region Constructors

        internal SetEnapiWmbusAntenna(EnapiWmbusAntenna antenna)
        {
            this.WmbusAntenna = antenna;
        }


        #endregion

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_WMBUS_ANTENNA_SET, 1));

            stream.WriteByte((Byte)this.WmbusAntenna);

            return stream.ToArray();
        }
    }
}
