/*
 * Asks the device for its version, optionally for a given CPU. Without a CPU index the request is
 * empty; with one, it carries nine bytes. The reply command chooses how EnapiVersion parses the
 * payload: long form for a long-version reply, short form for a plain version reply.
 */
using System;
using System.IO;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;


namespace Velsavo.Enapi.QueryObjects
{
    internal class GetEnapiVersion : AbstractEnapiQueryObject
    {
        public EnapiVersion Version { get; protected set; }


        /// <summary>
        /// Set only by the constructor; null selects the payload-free request.
        /// </summary>
        private Byte? CpuIndex { get; set; }


        public GetEnapiVersion(Byte? cpuIndex = null)
        {
            this.CpuIndex = cpuIndex;
        }


        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = null;
            if (this.CpuIndex == null)
            {
                stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_VERSION_GET, 0));
            }
            else
            {
                // Nine bytes: eight 0xFF bytes followed by the CPU index, so CPU index 2 gives FF
                // FF FF FF FF FF FF FF 02.
                stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_VERSION_GET, 9));
                stream.WriteByte(0xff);
                stream.WriteByte(0xff);
                stream.WriteByte(0xff);
                stream.WriteByte(0xff);
                stream.WriteByte(0xff);
                stream.WriteByte(0xff);
                stream.WriteByte(0xff);
                stream.WriteByte(0xff);
                stream.WriteByte(this.CpuIndex.Value);
            }

            return stream.ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 dataIndex;
            UInt32 dataLength;
            UInt32 headerLength = this.ValidateResponseData
            (
                dataBytes, dataBytesOffset,
                out Enapi.Models.EnapiCommand responseCommand, out dataIndex, out dataLength
            );

            // The reply command is read rather than checked against a fixed value, because either
            // version form is valid; a recognised command of another kind throws
            // UnexpectedResponseCommand, and a byte that maps to no EnapiBaseCommand throws with
            // the raw command in the message.
            EnapiBaseCommand? enapiBaseCommand = responseCommand.TryGetCommandByteAsEnum<EnapiBaseCommand>();
            if (enapiBaseCommand.HasValue)
            {
                Boolean shortVersionIsLong;
                switch (enapiBaseCommand)
                {
                    case EnapiBaseCommand.ENAPI_VERSION_LONG:
                        shortVersionIsLong = true;
                        break;

                    case EnapiBaseCommand.ENAPI_VERSION:
                        shortVersionIsLong = false;
                        break;

                    default:
                        throw new Exception(Resources.Enapi.UnexpectedResponseCommand);
                }

                this.Version = new EnapiVersion(shortVersionIsLong, dataBytes, dataIndex);
            }
            else
                throw new Exception($"Invalid AES KEY response command: {responseCommand}");

            return headerLength;
        }
    }
}
