namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Sub-Commands related to the general app note. Only for extended commands.
    /// </summary>
    public enum EnapiExtendedCommandGeneral : byte
    {
        /// <summary>
        ///  Device type Suppression timer.
        /// Get info about supported Suppression timer types
        /// </summary>
        ENAPI_DEVICE_TYPE_SUPPRESSION_TIMER     = 0x01,
        /// <summary>
        /// Get info about configured Suppression timer types
        /// </summary>
        ENAPI_USED_DEVICE_TYPE_SUPPRESSION_TIMER_SLOTS  = 0x02,
        /// <summary>
        ///  Set custom meter Suppression timer
        /// </summary>
        ENAPI_SET_CUSTOM_METER_SUPPRESSION_TIMER  = 0x03,
        /// <summary>
        ///  Get custom meter Suppression timer.
        /// </summary>
        ENAPI_CUSTOM_METER_SUPPRESSION_TIMER      = 0x04,
        /// <summary>
        ///  Set Suppression timer indexes
        ///  </summary>
        ENAPI_SET_SUPPRESSION_TIMER_INDEXES               = 0x05,
        /// <summary>
        ///  Get Suppression timer indexes.
        /// </summary>
        ENAPI_SUPPRESSION_TIMER_INDEXES                   = 0x06,
        /// <summary>
        ///  Set CA-file file header
        /// </summary>
        ENAPI_SET_CA_FILE_HEADER                     = 0x07,
        /// <summary>
        ///  Get CA-file file header
        /// </summary>
        ENAPI_CA_FILE_HEADER                         = 0x08,
        /// <summary>
        ///  Send CA-file body
        /// </summary>
        ENAPI_SEND_CA_FILE_BODY                      = 0x09,
        /// <summary>
        ///  CA-file body response
        /// </summary>
        ENAPI_CA_FILE_BODY_RESP                      = 0x0A,
        /// <summary>
        /// Apply CA files
        /// </summary>
        /// <remarks>
        /// This triggers a restart of the server
        /// </remarks>
        ENAPI_APPLY_CA_FILES                         = 0x0B,
        /// <summary>
        /// CA files applied response
        /// </summary>
        ENAPI_APPLY_CA_FILES_RESP                    = 0x0C,
        /// <summary>
        /// Get CA files timestamps
        /// </summary>
        ENAPI_CA_FILE_TIMESTAMPS                     = 0x0D,
        /// <summary>
        /// Set Internal Suppression Timer.
        /// </summary>
        /// <remarks>
        /// Sets the Internval Suppression timer. This timer affects all telegram sources,
        /// PULSE and is used as the key suppression timer.
        /// </remarks>
        ENAPI_SET_INTERNAL_SUPPRESSION_TIMER = 0x0E,
        /// <summary>
        /// Get Internal Suppression Timer.
        /// </summary>
        /// <remarks>
        /// Gets the Internval Suppression timer. This timer affects all telegram sources,
        /// PULSE and is used as the key suppression timer.
        /// </remarks>
        ENAPI_GET_INTERNAL_SUPPRESSION_TIMER = 0x0F,
    }
}
