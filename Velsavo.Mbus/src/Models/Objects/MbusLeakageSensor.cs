/*
 * Holds two raw masks from a leakage sensor and passes validation only when both are zero. Any set
 * bit counts as a problem, and digital input errors are checked and logged before error messages.
 */
namespace Velsavo.Mbus.Models.Objects
{
    public class MbusLeakageSensor : MbusBaseObject
    {
        public ushort DigitalInputMask { get; set; }
        public ushort ErrorMessageMask { get; set; }

        public MbusLeakageSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public bool HasDigitlInputErrors()
        {
            return (DigitalInputMask != 0);
        }

        public bool HasErrorMessage()
        {
            return (ErrorMessageMask != 0);
        }

        public override bool Validate()
        {
            // Both masks are recorded before the checks run, so they appear even when validation
            // fails.
            AddHexTestResult("Digital input error", DigitalInputMask);
            AddHexTestResult("Error message", ErrorMessageMask);

            var success = false;

            if (HasDigitlInputErrors()) AddLog($"Digital input error detected");
            else if (HasErrorMessage()) AddLog($"Error message detected");
            else success = true;

            return success;
        }
    }
}
