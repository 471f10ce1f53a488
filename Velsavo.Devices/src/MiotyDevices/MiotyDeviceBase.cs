using System.Linq;
using Velsavo.Mioty.Models;
using Velsavo.Helpers;

namespace Velsavo.Devices.MiotyDevices
{
    /// <summary>
    /// Common base for Mioty devices; holds the blueprint and the decoded payload set by the
    /// factory.
    /// </summary>
    public abstract class MiotyDeviceBase : ValidatableDeviceBase
    {
        #region Public properties

        public MiotyBlueprint Blueprint { get; internal set; }

        public MiotyPayload Payload { get; internal set; }

        #endregion

        #region Public methods

        public MiotyDeviceBase() : base()
        {
        }

        /// <summary>
        /// A field name like "co2_1" becomes "Co2 1". A null value is added as an empty string.
        /// </summary>
        public void AddTestResult(MiotyPayloadField field)
        {
            // Create logical Name from Yaml-based name
            var name = field.Name.Replace("_", " ");
            name = StringHelper.CapitalizeFirstLetter(name);

            // Add to device test results
            AddTestResult(name, field.Value?.ToString() ?? string.Empty, field.Unit);
        }

        #endregion
    }
}
