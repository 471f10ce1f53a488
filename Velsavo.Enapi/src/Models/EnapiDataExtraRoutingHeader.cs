/*
 * Holds the fields of a routing header attached to received data, with a second group of fields
 * that applies only to version 9 headers. Parsing happens elsewhere; ToString renders the fields
 * as one line of text for logging.
 */
using System;

namespace Velsavo.Enapi.Models
{
	public class EnapiDataExtraRoutingHeader
	{
		public uint HeaderSize { get; set; }
		public byte Version { get; set; }
		public string FromAddress { get; set; }
		public byte InfoData { get; set; }
		public byte HopCount { get; set; }
		public byte RelativeRssi { get; set; }
		public bool ListeningNow { get; set; }
		public uint TimeToChange { get; set; }

		// Only with version 9
		public bool DataFromMicroRepeater { get; set; }
		public bool MainsConnected { get; set; }
		public byte ListenActiveReason { get; set; }
		public DateTime CurrentTime { get; set; }
		public UInt16 StartTime { get; set; }
		public DayOfWeek[] ListenDaysOfWeek { get; set; }

		public override string ToString()
		{
			string result = "Routing header; " +
				"Version: " + Version.ToString() + ", " +
				"FromAddress: " + FromAddress + ", " +
				"InfoData: " + InfoData.ToString() + ", " +
				"RelativeRssi:" + RelativeRssi.ToString() + ", " +
				"HopCount: " + HopCount.ToString() + ", " +
				"ListeningNow: " + ListeningNow.ToString() + ", " +
				"TimeToChange: " + TimeToChange.ToString();
			// The version 9 fields are appended only for that version. For any other version they
			// are left out even if they are set.
			if (Version == 9)
			{
				result += ", " +
					"ListenDaysOfWeek: " + ListenDaysOfWeek?.ToString() + ", " +
					"DataFromMicroRepeater: " + DataFromMicroRepeater.ToString() + ", " +
					"MainsConnected:" + MainsConnected.ToString() + ", " +
					"ListenActiveReason: " + ListenActiveReason.ToString() + ", " +
					"CurrentTime: " + CurrentTime.ToString() + ", " +
					"StartTime: " + StartTime.ToString();
			}
			return result;
		}
	}
}
