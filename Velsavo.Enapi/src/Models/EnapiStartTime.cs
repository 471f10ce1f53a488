/*
 * Parses and serializes a start-time record: a two-byte start time, a weekday bitmask and repeat
 * fields, each read on parse only when the payload is long enough. ToBytes writes the weekday byte
 * only for Version 11 or later. It adds the repeat fields only when the further version, model and
 * Svn check also passes, so the output is 2, 3 or 8 bytes, and a null version gives 2.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Velsavo.Enapi.Resources;
using Velsavo.Helpers;

namespace Velsavo.Enapi.Models
{
    public class EnapiStartTime
    {
        private static readonly byte[] WEEKLY_DAYS_UNUSED = new byte[] { 0x7F };

        private static readonly byte[] REPEAT_WEEKLY_UNUSED = new byte[] { 0x01 };

        private static readonly byte[] REPEAT_WEEKLY_DAYS_UNUSED = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };

        public ushort StartTime { get; set; }

        public DayOfWeek[] DaysOfWeek { get; set; }

        public byte? RepeatWeekly { get; set; }

        public uint? RepeatWeeklyDays { get; set; }

        public static EnapiStartTime CreateFromBytes(EnapiVersion version, byte[] dataBytes, uint payloadOffset, uint payloadLength)
        {
            if (dataBytes == null) throw new Exception(Resources.Enapi.MissingDataPacket);
            // The start time is read whatever payloadLength says, so the array must hold two bytes
            // from the offset.
            if (dataBytes.Length - payloadOffset < payloadLength) throw new Exception(Resources.Enapi.DataPacketTooShort);

            var obj = new EnapiStartTime();
            obj.StartTime = ByteHelper.BytesToUnsignedShort(dataBytes, payloadOffset, true);
            obj.DaysOfWeek = null;

            // Bit n of byte +2 maps to DayOfWeek n (0 = Sunday). A zero byte or a payload under 3
            // bytes leaves DaysOfWeek null, while 0x7F parses as all seven days.
            if (payloadLength >= 3)
            {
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
            }

            obj.RepeatWeeklyDays = null;
            // Without an interval the repeat days take bytes +3 to +6 and the repeat count takes
            // +7, hence the 7- and 8-byte thresholds.
            if (payloadLength >= 7)
            {
                obj.RepeatWeeklyDays = ByteHelper.BytesToUnsignedInt(dataBytes, payloadOffset + 3, true);
            }

            obj.RepeatWeekly = null;
            if (payloadLength >= 8)
            {
                obj.RepeatWeekly = dataBytes[payloadOffset + 7];
            }

            return obj;
        }

        public byte[] ToBytes(EnapiVersion version)
        {
            var ms = new MemoryStream();

            //
            // StartTime
            //
            ms.Write(ByteHelper.UnsignedShortToBytes(this.StartTime, true), 0, 2);

            // A null version or Version 10 and below writes only the start time.
            if (version?.Version >= 11)
            {
                //
                // DaysOfWeek (0x7F = all days, unused)
                //
                if (this.DaysOfWeek != null)
                {
                    byte weeklyDays = 0;

                    foreach (var dayOfWeek in this.DaysOfWeek)
                    {
                        // Sunday and Wednesday give 0x01 | 0x08 = 0x09.
                        weeklyDays |= (byte)(1 << (int)dayOfWeek);
                    }

                    ms.WriteByte(weeklyDays);
                }
                else ms.Write(WEEKLY_DAYS_UNUSED, 0, WEEKLY_DAYS_UNUSED.Length);

                // Because this check is nested, the repeat fields are never written without the
                // weekday byte, which keeps them at the offsets 3 and 7 that the parser expects.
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
            }

            return ms.ToArray();
        }
    }
}
