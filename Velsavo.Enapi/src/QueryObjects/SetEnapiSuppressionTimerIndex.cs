/*
 * Writes one suppression timer value. The constructor stores the single entry and passes its Index
 * on as the requested index, so the inherited ProcessResponse still requires the reply to echo it
 * and then replaces SuppressionTimerIndexes with the device's reply.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;


namespace Velsavo.Enapi.QueryObjects
{
    internal class SetEnapiSuppressionTimerIndex : GetEnapiSuppressionTimerIndexes
    {
        #region Constructors

        /// <summary>
        /// Convert.ToByte throws an OverflowException if Index exceeds 255.
        /// </summary>
        internal SetEnapiSuppressionTimerIndex(EnapiSuppressionTimerIndex suppressionTimerIndex) : base(Convert.ToByte(suppressionTimerIndex.Index))
        {
            this.SuppressionTimerIndexes = new EnapiSuppressionTimerIndex[] { suppressionTimerIndex };
        }


        #endregion

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            if (this.SuppressionTimerIndexes.Length != 1)
                throw new Exception(Resources.Enapi.MissingSuppressionTimerIndex);

            // One index byte plus the four-byte minute value.
            const UInt32 longLength = 5;

            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_SUPPRESSION_TIMER_SET, longLength));

            EnapiSuppressionTimerIndex sti = this.SuppressionTimerIndexes[0];
            stream.WriteByte(Convert.ToByte(sti.Index));

            Byte[] suppressionTimerMinutesbytes = sti.SuppressionTimerMinutes.UnsignedIntToBytes(true);
            stream.Write(suppressionTimerMinutesbytes, 0, suppressionTimerMinutesbytes.Length);

            return stream.ToArray();
        }

    }
}
