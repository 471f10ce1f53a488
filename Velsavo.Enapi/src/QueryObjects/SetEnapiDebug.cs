using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the debug output mode; the device answers with the mode now in force.
    /// </summary>
    internal class SetEnapiDebug : GetEnapiDebug
    {
        internal SetEnapiDebug(EnapiDebug debug) => Debug = debug;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_DEBUG, 1));
            stream.WriteByte((byte)Debug);
            return stream.ToArray();
        }
    }
}
