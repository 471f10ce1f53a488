using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel;

namespace Velsavo.Applications.Configurator
{
    enum GalveZaUxMode
    {
        UxNone,
        Disconnected,
        RepeaterConnecting,
        RepeaterConnected,
        PulseMeterConnected,
        PulseCounterConnected,
        ModbusMasterConnected,
        Busy
    };
    enum VelsavoConnectionUartType
    {
        [Description("Dongle")]
        Dongle,
        /// <summary>
        /// The Description text is the label a user sees, so changing it alters the UI but not the
        /// member's meaning.
        /// </summary>
        [Description("Wired connection")]
        Wired
    }
    /// <summary>
    /// Coarser than GalveZaUxMode; it tells only whether the screen accepts input.
    /// </summary>
    enum VelsavoConnectionUxMode
    {
        Interactive,
        Busy
    }
}
