using System;
using System.Linq;

namespace Velsavo.Mbus.Models.Datarecords
{
    public abstract class AbstractMbusDateTimeDatarecord : AbstractMbus48BitIntegerDatarecord
    {
        /// <summary>Received value of the datarecord as DateTime.</summary>
        public DateTime DateTime { get; private set; }

        /// <summary>
        /// Process data-section from the M-Bus-Telegram.
        /// </summary>
        /// <param name="dataBytes">Datarecord-Bytes from the Mbus-Telegram or longer (will ignore exceeding entries)</param>
        /// <param name="offset">Offset-position to read from</param>
        /// <returns>Offset of the next datarecord.</returns>
        internal override int ProcessData(byte[] dataBytes, int offset)
        {
            int endOffset = base.ProcessData(dataBytes, offset);

            // Byte 5 is never read, but six bytes are required.
            if (Value == null || Value.Length != 6)
            {
                throw new Exception("Cannot convert MBUS-datarecord into date-time; missing data");
            }

            int second = (Value[0] & 0b0011_1111);
            int minute = (Value[1] & 0b0011_1111);
            int hour = (int)(Value[2] & 0b0001_1111);
            int day = (int)(Value[3] & 0b0001_1111);
            int month = (int)(Value[4] & 0b0000_1111);
            // Year bits are split: three low bits sit in the top of byte 3, four high bits in the
            // top of byte 4, giving 0 to 127 added to 2000. Example: byte 3 = 0xE5 and byte 4 =
            // 0x13 give 7 | 8 = 15, so 2015.
            int year = 2000 + (int)((Value[3] & 0b1110_0000) >> 5 | (Value[4] & 0b1111_0000) >> 1);

            // Throws if the decoded fields form no valid date, such as month 0 or day 0.
            DateTime = new DateTime(year, month, day, hour, minute, second);

            return endOffset;
        }
    }

    /// <summary>Datarecord containing received date and time.</summary>
    public class MbusReceivedDateTimeDatarecord : AbstractMbusDateTimeDatarecord
    {

        /// <summary>This datarecord has a 48 bit integer data field and no DIFE's.</summary>
        public static byte[] DIB_BYTES = new byte[] { 0x06 };

        /// <summary>This datarecord has a main VIB=6Dh; no VIFE's.</summary>
        public static byte[] VIB_BYTES = new byte[] { 0x6D };
    }
}
