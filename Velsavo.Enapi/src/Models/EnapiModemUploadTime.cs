/*
 * Parses and serializes a modem upload schedule: a two-byte start time, a weekday bitmask, a
 * two-byte interval and optional repeat fields. CreateFromBytes reads from a buffer at an offset
 * and fills the trailing repeat fields only when the payload is long enough for them. ToBytes
 * always writes the first five bytes. It appends the five repeat bytes only when the version,
 * hardware model and Svn check passes, and writes filler bytes for null values.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Velsavo.Enapi.Resources;
using Velsavo.Helpers;

namespace Velsavo.Enapi.Models
{
    public class EnapiModemUploadTime
    {
        /// <summary>
        /// Filler bytes that ToBytes writes when DaysOfWeek, RepeatWeekly or RepeatWeeklyDays is
        /// null; reading 0x7F back gives all seven days, not null.
        /// </summary>
        private static readonly byte[] WEEKLY_DAYS_UNUSED = new byte[] { 0x7F };

        private static readonly byte[] REPEAT_WEEKLY_UNUSED = new byte[] { 0x01 };

        private static readonly byte[] REPEAT_WEEKLY_DAYS_UNUSED = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };

        public ushort StartTime { get; set; }

        public DayOfWeek[] DaysOfWeek { get; set; }

        public ushort Interval { get; set; }

        public byte? RepeatWeekly { get; set; }

        public uint? RepeatWeeklyDays { get; set; }

        public static EnapiModemUploadTime CreateFromBytes(EnapiVersion version, byte[] dataBytes, uint payloadOffset, uint payloadLength)
        {
            if (dataBytes == null) throw new Exception(Resources.Enapi.MissingDataPacket);
            if (dataBytes.Length - payloadOffset < payloadLength) throw new Exception(Resources.Enapi.DataPacketTooShort);

            // Both branches require the array to hold five bytes from the offset, because the
            // interval at +3 is always read; a declared payload of three or four bytes still
            // passes.
            bool invalidHeader = true;

            //
            // Check data packet length
            //
            if (payloadLength >= 5 && payloadOffset + 5 <= dataBytes?.Length) invalidHeader = false;
            else if (payloadLength >= 3 && payloadOffset + 5 <= dataBytes?.Length) invalidHeader = false;

            //
            // Check that we have a valid header and expected payload length
            //
            if (invalidHeader) throw new Exception("Invalid header/payload contents detected");

            var obj = new EnapiModemUploadTime();
            // The start time takes bytes +0 and +1.
            obj.StartTime = ByteHelper.BytesToUnsignedShort(dataBytes, payloadOffset, true);
            obj.DaysOfWeek = null;

            // Bit n maps to DayOfWeek n (0 = Sunday), so 0x41 gives Sunday and Saturday; bit 7 is
            // ignored, and 0 leaves DaysOfWeek null.
            var weeklyDays = dataBytes[payloadOffset + 2];
            if (weeklyDays != 0)
            {
                var lstDaysOfWeek = new List<DayOfWeek>();

                for (int ii = 0; ii < 7; ii++)
                {
                    if ((weeklyDays & (1 << ii)) != 0) lstDaysOfWeek.Add((DayOfWeek)ii);
                }

                obj.DaysOfWeek = lstDaysOfWeek.ToArray();
            }

            // The interval takes bytes +3 and +4.
            obj.Interval = ByteHelper.BytesToUnsignedShort(dataBytes, payloadOffset + 3, true);

            obj.RepeatWeeklyDays = null;
            // The repeat days field takes bytes +5 to +8, so the payload needs at least 9 bytes.
            if (payloadLength >= 9)
            {
                obj.RepeatWeeklyDays = ByteHelper.BytesToUnsignedInt(dataBytes, payloadOffset + 5, true);
            }

            obj.RepeatWeekly = null;
            // The repeat count is the byte at +9, which needs a 10-byte payload.
            if (payloadLength >= 10)
            {
                obj.RepeatWeekly = dataBytes[payloadOffset + 9];
            }

            return obj;
        }

        /// <summary>
        /// Returns 5 bytes, or 10 when the repeat fields are included; a null version gives 5
        /// because every null-conditional comparison is false.
        /// </summary>
        public byte[] ToBytes(EnapiVersion version)
        {
            var ms = new MemoryStream();

            //
            // StartTime
            //
            ms.Write(ByteHelper.UnsignedShortToBytes(this.StartTime, true), 0, 2);

            //
            // DaysOfWeek (0x7F = all days, unused)
            //
            if (this.DaysOfWeek != null)
            {
                byte weeklyDays = 0;

                foreach (var dayOfWeek in this.DaysOfWeek)
                {
                    // ORing makes duplicates harmless; Monday and Friday give 0x02 | 0x20 = 0x22.
                    weeklyDays |= (byte)(1 << (int)dayOfWeek);
                }

                ms.WriteByte(weeklyDays);
            }
            else ms.Write(WEEKLY_DAYS_UNUSED, 0, WEEKLY_DAYS_UNUSED.Length);

            //
            // Interval
            //
            ms.Write(ByteHelper.UnsignedShortToBytes(this.Interval, true), 0, 2);

            // The repeat fields are written only for Version 30 or later, HwModel 1 and Svn 1012
            // or later, in the same order CreateFromBytes reads them.
            if (version?.Version >= 30 && version?.HwModel == 1 && version?.Svn >= 1012)
            {
                //
                // Repeat every X weeks (0xFF = unused)
                //
                if (this.RepeatWeeklyDays.HasValue) ms.Write(ByteHelper.UnsignedIntToBytes(this.RepeatWeeklyDays.Value, true), 0, 4);
                else ms.Write(REPEAT_WEEKLY_DAYS_UNUSED, 0, REPEAT_WEEKLY_DAYS_UNUSED.Length);

                //
                // Repeat every X weeks (1 = unused)
                //
                if (this.RepeatWeekly.HasValue) ms.WriteByte(this.RepeatWeekly.Value);
                else ms.Write(REPEAT_WEEKLY_UNUSED, 0, REPEAT_WEEKLY_UNUSED.Length);
            }

            return ms.ToArray();
        }
    }
}
