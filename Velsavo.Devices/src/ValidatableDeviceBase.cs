using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Devices
{
    /// <summary>
    /// Base for devices that can judge their own state as pass or fail.
    /// </summary>
    public abstract class ValidatableDeviceBase : RuntimeDevice
    {
        #region Public abstract methods

        /// <summary>
        /// Verify device state after Read().
        /// </summary>
        /// <returns>True when device is OK.</returns>
        public abstract bool Validate();

        #endregion
    }
}
