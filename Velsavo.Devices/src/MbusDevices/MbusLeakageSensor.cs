/*
 * Models a leakage sensor reporting two bit masks. Validate records both as hex and passes only
 * when both masks are zero.
 */
using Velsavo.Mbus.Models;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusLeakageSensor : MbusDeviceBase
    {
        public ushort DigitalInputMask { get; set; }
        public ushort ErrorMessageMask { get; set; }

        public MbusLeakageSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public bool HasDigitlInputErrors()
        {
            // Any set bit counts. For example, a mask of 0x0001 is enough to fail Validate.
            return (DigitalInputMask != 0);
        }

        public bool HasErrorMessage()
        {
            return (ErrorMessageMask != 0);
        }

        public override bool Validate()
        {
            AddHexTestResult("Digital input error", DigitalInputMask);
            AddHexTestResult("Error message", ErrorMessageMask);

            bool status = false;

            // The digital-input mask is checked first, so when both masks are non-zero only that
            // message is logged.
            if (HasDigitlInputErrors())
            {
                AddLog("Digital input error detected");
            }
            else if(HasErrorMessage())
            {
                AddLog("Error message detected");
            }
            else
            {
                status = true;
            }

            return status;
        }
    }
}
