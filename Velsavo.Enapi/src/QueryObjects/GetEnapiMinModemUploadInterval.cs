using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Get the minimum permitted tx interval.
    /// To set a value see SetEnapiMinModemUploadInterval.
    /// </summary>
    class GetEnapiMinModemUploadInterval : AbstractEnapiQueryObject
    {
        /// <summary>
        /// The minimum upload interval.
        /// </summary>
        /// <value><c>interval</c></value>
        public byte MinInterval { get; protected set; }

        /// <summary>
        /// Builds the request according to the protocol.
        /// </summary>
        /// <returns></returns>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_GET_MIN_MODEM_UPLOAD_INTERVAL)).ToArray();
        }

        /// <summary>
        /// Parses response and updates inner memeber MinInterval.
        /// </summary>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // Validate that response is complete, and commandes are correct.
            uint startByte;
            // Asks for exactly one payload byte; startByte is where that byte begins in dataBytes.
            var nrOfBytesRead = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_GET_MIN_MODEM_UPLOAD_INTERVAL), out startByte, 1);
            // The interval is one raw byte, so it can only hold values 0 to 255.
            MinInterval = dataBytes[startByte];
            // The caller moves on by this count, so it must cover the whole response and not just
            // the payload byte.
            return nrOfBytesRead;
        }
    }

    /// <summary>
    /// Set the minimum permitted tx interval. This is Duty cycle stuff
    /// so the device prohibits you from using this setting if
    /// duty cycle settings the value is too low.
    /// 
    /// The setting is very similar to the suppression timer. This dictates the shortest possible
    /// upload times on a key based not, device based level.
    /// This is for example used for customers and companies in the EU
    /// that can not abide to the maximum tx duty cycle rules given by ETSI.
    ///
    /// The suppression timer and the min interval is very similar.Suppression timer secures the shortest possible TX interval for a given device, meter (key) based on its semivalue. This is usefull when one is sending ”as is”(packet try) and to protect a single unit from major TX activity, … the unit can only send every X minute or less often.
    /// The Min Tx Interval instead is providing a method to prevent to many uploads from ever happening. If someone accidentaly would setup the same 1MHZ TX time to happen often (or using software that has unexpected behavior in this matter). The Min Tx setting can also prevent users from setting up uploads so often so belove the maximum duty cycle when there are many units in the same transmit cell, so many in the same cell cant receive a package that it has to retry that late will give a channel change (frequency change) and not a TX where the channels are not changed. If this happens too often the duty cycle rules can be violated because to many modems are retryning at the same time frequency-wise.
    /// Simply put Min Tx Interval is preventing uploads from happening where Suppression Timer is a minimumtime between uploads happening
    /// </summary>
    class SetEnapiMinModemUploadInterval : GetEnapiMinModemUploadInterval
    {
        /// <summary>
        /// Keeps the value to send; the response is parsed by the inherited ProcessResponse, which
        /// overwrites MinInterval with whatever the device reports.
        /// </summary>
        internal SetEnapiMinModemUploadInterval(byte minInterval)
        {
            MinInterval = minInterval;
        }

        /// <summary>
        /// You have to send Command + Len = the remaining bytes after the Len-field, so 1.
        /// </summary>
        /// <returns></returns>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // The length field counts the bytes after it, so one interval byte gives a length of
            // 1.
            var msg = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MIN_MODEM_UPLOAD_INTERVAL, 1));
            // The payload byte must come right after the header so it falls inside the declared
            // length.
            msg.WriteByte(MinInterval);
            return msg.ToArray();
        }
    }

    }
