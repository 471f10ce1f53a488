/*
 * Holds a VOC sensor's readings and checks them: Validate records every value as a test result,
 * then tests temperature, humidity and VOC in turn.
 */
using System.Xml.Serialization;

namespace Velsavo.Mbus.Models.Objects
{
	public class MbusVOCSensor : MbusBaseObject
	{
		public double Temperature { get; set; }
		public double Humidity { get; set; }
		public ushort VOC { get; set; }

		public ushort? OnTimeDays { get; set; }
		public ushort? TotalOperatingTimeDays { get; set; }

		public MbusVOCSensor (MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base (linkHeader, transportHeader)
		{
		}

		public bool IsTemperatureValid ()
		{
			// Both bounds are inclusive: 15 and 35 pass, 35.01 fails.
			return (Temperature >= 15 && Temperature <= 35);
		}

		public bool IsHumidityValid ()
		{
			return (Humidity >= 10 && Humidity <= 95);
		}

		public bool IsVOCValid ()
		{
			// The upper bound is exclusive: 499 passes, 500 fails.
			return (VOC < 500);
		}

		public override bool Validate ()
		{
			AddTemperatureTestResult(Temperature);
			AddHumidityTestResult(Humidity);
			AddTestResult("VOC value", VOC);
			// The optional counters are reported only when set.
			if (OnTimeDays.HasValue)
				AddTestResult("On time", OnTimeDays.ToString(), "days");
			if (TotalOperatingTimeDays.HasValue)
				AddTestResult("Total operating time", TotalOperatingTimeDays.ToString(), "days");
                
			// Only the first failing check is logged; temperature 40 with VOC 600 logs just the
			// temperature message, then returns false.
			if (!IsTemperatureValid ())
				AddLog (string.Format ("Temperature is OOB"));
			else if (!IsHumidityValid ())
				AddLog (string.Format ("Humidity is OOB"));
			else if (!IsVOCValid()) 
				AddLog (string.Format ("VOC value is invalid"));

			else
				return true;

			return false;
		}
	}
}
