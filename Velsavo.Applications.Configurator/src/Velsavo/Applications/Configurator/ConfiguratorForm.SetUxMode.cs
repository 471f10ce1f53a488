using System.Windows.Forms;
using Velsavo.Mqtt;

namespace Velsavo.Applications.Configurator
{
    using Configurator = Velsavo.Applications.Configurator.Resources.Configurator;

    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Applies one UI state across the form and records it in Mode. Callers save Mode before
        /// switching to Busy and restore it with PreviousMode afterwards, so Mode is set first and
        /// always matches the last state set here.
        /// </summary>
        private void SetUxMode(GalveZaUxMode mode)
        {
            Logger.Debug("Setting Ux-mode; " + mode.ToString());
            Mode = mode;

            bool disconnected = mode == GalveZaUxMode.Disconnected;
            bool repeaterConnected = mode == GalveZaUxMode.RepeaterConnected;
            bool pulseMeterConnected = mode == GalveZaUxMode.PulseMeterConnected;
            bool pulseCounterConnected = mode == GalveZaUxMode.PulseCounterConnected;
            bool modbusMasterConnected = mode == GalveZaUxMode.ModbusMasterConnected;

            // One button with three meanings (see btnConnectRepeater_Click): connect, abort a
            // running connect, or extend the modem uptime, which only exists over MQTT.
            switch (mode)
            {
                case GalveZaUxMode.Disconnected:
                    this.btnConfigRepeaterConnect.Text = Configurator.Connect;
                    this.btnConfigRepeaterConnect.Enabled = true;
                    lblConfigRepeaterExpectedBatteryLife.Text = Configurator.ExpectedTotalBatteryLifetimeYears;
                    lblConfigRepeaterVersion.Text = "";
                    break;
                case GalveZaUxMode.RepeaterConnecting:
                    this.btnConfigRepeaterConnect.Text = Configurator.Abort;
                    this.btnConfigRepeaterConnect.Enabled = true;
                    break;
                case GalveZaUxMode.RepeaterConnected:
                    this.btnConfigRepeaterConnect.Text = Configurator.Extend;
                    this.btnConfigRepeaterConnect.Enabled = Communicator is EnapiMqttCommunicator;
                    // Forces a redraw of the tab headers so the clock tab colour from
                    // tabControlConfigRepeater_DrawItem reflects the newly connected repeater.
                    tabControlConfigRepeater.Invalidate();
                    break;
                default:
                    this.btnConfigRepeaterConnect.Enabled = false;
                    break;
            }

            this.txtConfigRepeaterID.Enabled = disconnected;
            this.txtConfigRepeaterAesKey.Enabled = disconnected || repeaterConnected;
            this.txtConfigRepeaterModemConfigUptime.Enabled = disconnected || repeaterConnected;
            this.btnConfigRepeaterDisconnect.Enabled = repeaterConnected;
            this.btnConfigRepeaterApplyChanges.Enabled = repeaterConnected;
            // Disabling the tab control greys out all its pages as a whole; each control inside
            // keeps the state the repeater's settings gave it for when it is enabled again.
            this.tabControlConfigRepeater.Enabled = repeaterConnected;

            this.txtConfigPulseMeterID.Enabled = disconnected || pulseMeterConnected;
            this.txtConfigPulseMeterAesKey.Enabled = disconnected || pulseMeterConnected;
            this.btnConfigPulseMeterConnect.Enabled = disconnected || pulseMeterConnected;
            this.btnConfigPulseMeterDisconnect.Enabled = pulseMeterConnected;
            this.btnConfigPulseMeterApplyChanges.Enabled = pulseMeterConnected;
            this.btnConfigPulseMeterRestart.Enabled = pulseMeterConnected;
            this.btnConfigPulseMeterSyncClock.Enabled = pulseMeterConnected;

            this.txtConfigPulseCounterAesKey.Enabled = disconnected || pulseCounterConnected;
            this.btnConfigPulseCounterConnect.Enabled = disconnected || pulseCounterConnected;
            this.btnConfigPulseCounterDisconnect.Enabled = pulseCounterConnected;
            this.btnConfigPulseCounterApplyChanges.Enabled = pulseCounterConnected;
            this.btnConfigPulseCounterRestart.Enabled = pulseCounterConnected;

            this.txtConfigModbusMasterId.Enabled = disconnected || modbusMasterConnected;
            this.txtConfigModbusMasterAesKey.Enabled = disconnected || modbusMasterConnected;
            this.btnConfigModbusMasterConnect.Enabled = disconnected || modbusMasterConnected;
            this.btnConfigModbusMasterDisconnect.Enabled = modbusMasterConnected;
            this.btnConfigModbusMasterApplyChanges.Enabled = modbusMasterConnected;
            this.btnConfigModbusMasterRestart.Enabled = modbusMasterConnected;

            // Device fields follow their device's flag. Those set above, the read-only displays and
            // the due date pickers (set by the due date type) are left alone.
            SetUxModeOfControls(this.tabConfigPulseMeter.Controls, pulseMeterConnected,
                this.txtConfigPulseMeterID, this.txtConfigPulseMeterAesKey, this.txtConfigPulseMeterFabricationId,
                this.txtConfigPulseMeterClockDiff, this.txtConfigPulseMeterCurrentTime,
                this.datePickerConfigPulseMeterDueDate0, this.datePickerConfigPulseMeterDueTime0,
                this.datePickerConfigPulseMeterDueDate1, this.datePickerConfigPulseMeterDueTime1,
                this.datePickerConfigPulseMeterDueDate2, this.datePickerConfigPulseMeterDueTime2);
            SetUxModeOfControls(this.tabConfigPulseCounter.Controls, pulseCounterConnected, this.txtConfigPulseCounterAesKey);
            SetUxModeOfControls(this.tabConfigModbusMaster.Controls, modbusMasterConnected,
                this.txtConfigModbusMasterId, this.txtConfigModbusMasterAesKey);

            // Custom control needs the link only, so it is open whenever nothing is in progress.
            bool customControlEnabled = mode != GalveZaUxMode.Busy && mode != GalveZaUxMode.RepeaterConnecting;
            foreach (Control control in this.tabCustomControl.Controls)
            {
                // Group boxes are opened one level deep, so their direct children are switched,
                // including buttons.
                if (control is ComboBox || control is TextBox || control is CheckBox || control is DateTimePicker)
                {
                    control.Enabled = customControlEnabled;
                }

                if (control is GroupBox)
                {
                    foreach (Control innerControl in ((GroupBox)control).Controls)
                    {
                        innerControl.Enabled = customControlEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the input controls of one device tab to enabled, except the ones named in skip.
        /// Buttons are left out because SetUxMode sets them.
        /// </summary>
        private void SetUxModeOfControls(Control.ControlCollection controls, bool enabled, params Control[] skip)
        {
            foreach (Control control in controls)
            {
                if ((control is ComboBox || control is TextBox || control is CheckBox || control is DateTimePicker || control is DataGridView)
                    && System.Array.IndexOf(skip, control) < 0)
                {
                    control.Enabled = enabled;
                }
            }
        }
    }
}
