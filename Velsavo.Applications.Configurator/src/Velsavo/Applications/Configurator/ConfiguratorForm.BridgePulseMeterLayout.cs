/*
 * Adds controls to several tab pages, loads each control's properties from the form's resources,
 * and attaches click and selection handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Control text, size and position come from the resource file, so layout edits belong
        /// there.
        /// </summary>
        private void InitializeComponentPart6()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfiguratorForm));


            // 
            // tabPageConfigRepeaterModemCommFirmware
            // 
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2HardwareModel);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1HardwareVersion);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2HardwareVersion);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1HardwareModel);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion);

            resources.ApplyResources(this.tabPageConfigRepeaterModemCommFirmware, "tabPageConfigRepeaterModemCommFirmware");
            this.tabPageConfigRepeaterModemCommFirmware.Name = "tabPageConfigRepeaterModemCommFirmware";
            this.tabPageConfigRepeaterModemCommFirmware.UseVisualStyleBackColor = true;

            // 
            // btnConfigRepeaterMqttUpgradeBridgeModem
            // 
            resources.ApplyResources(this.btnConfigRepeaterMqttUpgradeBridgeModem, "btnConfigRepeaterMqttUpgradeBridgeModem");
            this.btnConfigRepeaterMqttUpgradeBridgeModem.Name = "btnConfigRepeaterMqttUpgradeBridgeModem";
            this.btnConfigRepeaterMqttUpgradeBridgeModem.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterMqttUpgradeBridgeModem.Click += new System.EventHandler(this.btnConfigRepaterMqttUpgradeBridgeModem_Click);

            // 
            // lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue, "lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue");
            this.lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue.Name = "lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue";

            // 
            // label191
            // 
            resources.ApplyResources(this.label191, "label191");
            this.label191.Name = "label191";

            // 
            // txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl
            // 
            resources.ApplyResources(this.txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl, "txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl");
            this.txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl.Name = "txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl";

            // 
            // label194
            // 
            resources.ApplyResources(this.label194, "label194");
            this.label194.Name = "label194";

            // 
            // label195
            // 
            resources.ApplyResources(this.label195, "label195");
            this.label195.Name = "label195";

            // 
            // lblConfigRepeaterMqttUpgradeMcu1
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1, "lblConfigRepeaterMqttUpgradeMcu1");
            this.lblConfigRepeaterMqttUpgradeMcu1.Name = "lblConfigRepeaterMqttUpgradeMcu1";

            // 
            // lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion, "lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion");
            this.lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Name = "lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion";

            // 
            // btnConfigRepeaterMqttUpgradeBridge
            // 
            resources.ApplyResources(this.btnConfigRepeaterMqttUpgradeBridge, "btnConfigRepeaterMqttUpgradeBridge");
            this.btnConfigRepeaterMqttUpgradeBridge.Name = "btnConfigRepeaterMqttUpgradeBridge";
            this.btnConfigRepeaterMqttUpgradeBridge.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterMqttUpgradeBridge.Click += new System.EventHandler(this.btnConfigRepaterMqttUpgradeBridge_Click);

            // 
            // lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue, "lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue");
            this.lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue.Name = "lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue";

            // 
            // txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion
            // 
            resources.ApplyResources(this.txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion, "txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion");
            this.txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion.Name = "txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion";

            // 
            // lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue, "lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue");
            this.lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue.Name = "lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue";

            // 
            // lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion, "lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion");
            this.lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion.Name = "lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion";

            // 
            // lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue, "lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue");
            this.lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue.Name = "lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue";

            // 
            // lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl, "lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl");
            this.lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Name = "lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl";

            // 
            // lblConfigRepeaterMqttUpgradeMcu2
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2, "lblConfigRepeaterMqttUpgradeMcu2");
            this.lblConfigRepeaterMqttUpgradeMcu2.Name = "lblConfigRepeaterMqttUpgradeMcu2";

            // 
            // txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl
            // 
            resources.ApplyResources(this.txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl, "txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl");
            this.txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Name = "txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl";

            // 
            // lblConfigRepeaterMqttUpgradeMcu2HardwareModel
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2HardwareModel, "lblConfigRepeaterMqttUpgradeMcu2HardwareModel");
            this.lblConfigRepeaterMqttUpgradeMcu2HardwareModel.Name = "lblConfigRepeaterMqttUpgradeMcu2HardwareModel";

            // 
            // lblConfigRepeaterMqttUpgradeMcu1HardwareVersion
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1HardwareVersion, "lblConfigRepeaterMqttUpgradeMcu1HardwareVersion");
            this.lblConfigRepeaterMqttUpgradeMcu1HardwareVersion.Name = "lblConfigRepeaterMqttUpgradeMcu1HardwareVersion";

            // 
            // lblConfigRepeaterMqttUpgradeMcu2HardwareVersion
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2HardwareVersion, "lblConfigRepeaterMqttUpgradeMcu2HardwareVersion");
            this.lblConfigRepeaterMqttUpgradeMcu2HardwareVersion.Name = "lblConfigRepeaterMqttUpgradeMcu2HardwareVersion";

            // 
            // lblConfigRepeaterMqttUpgradeMcu1HardwareModel
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1HardwareModel, "lblConfigRepeaterMqttUpgradeMcu1HardwareModel");
            this.lblConfigRepeaterMqttUpgradeMcu1HardwareModel.Name = "lblConfigRepeaterMqttUpgradeMcu1HardwareModel";

            // 
            // txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl
            // 
            resources.ApplyResources(this.txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl, "txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl");
            this.txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Name = "txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl";

            // 
            // lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue, "lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue");
            this.lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue.Name = "lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue";

            // 
            // lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl, "lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl");
            this.lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Name = "lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl";

            // 
            // lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue, "lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue");
            this.lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue.Name = "lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue";

            // 
            // lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion, "lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion");
            this.lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion.Name = "lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion";

            // 
            // lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue, "lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue");
            this.lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue.Name = "lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue";
            // 
            // txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion
            // 
            resources.ApplyResources(this.txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion, "txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion");
            this.txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Name = "txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion";
            // 
            // lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion
            // 
            resources.ApplyResources(this.lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion, "lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion");
            this.lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion.Name = "lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion";

            // 
            // tabPageConfigRepeaterModemCommExtensionCard
            // 
            this.tabPageConfigRepeaterModemCommExtensionCard.Controls.Add(this.label32);
            this.tabPageConfigRepeaterModemCommExtensionCard.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardType);
            this.tabPageConfigRepeaterModemCommExtensionCard.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported);
            this.tabPageConfigRepeaterModemCommExtensionCard.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardTypeNotSupported);
            this.tabPageConfigRepeaterModemCommExtensionCard.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardReadInterval);
            this.tabPageConfigRepeaterModemCommExtensionCard.Controls.Add(this.label225);
            this.tabPageConfigRepeaterModemCommExtensionCard.Controls.Add(this.tabControlConfigRepeaterBridgeExtensionCardPulse);
            this.tabPageConfigRepeaterModemCommExtensionCard.Controls.Add(this.label197);
            resources.ApplyResources(this.tabPageConfigRepeaterModemCommExtensionCard, "tabPageConfigRepeaterModemCommExtensionCard");
            this.tabPageConfigRepeaterModemCommExtensionCard.Name = "tabPageConfigRepeaterModemCommExtensionCard";
            this.tabPageConfigRepeaterModemCommExtensionCard.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Name = "label32";
            // 
            // lblConfigRepeaterBridgeExtensionCardType
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardType, "lblConfigRepeaterBridgeExtensionCardType");
            this.lblConfigRepeaterBridgeExtensionCardType.Name = "lblConfigRepeaterBridgeExtensionCardType";
            // 
            // lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported, "lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported");
            this.lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported.Name = "lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported";
            // 
            // lblConfigRepeaterBridgeExtensionCardTypeNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardTypeNotSupported, "lblConfigRepeaterBridgeExtensionCardTypeNotSupported");
            this.lblConfigRepeaterBridgeExtensionCardTypeNotSupported.Name = "lblConfigRepeaterBridgeExtensionCardTypeNotSupported";
            // 
            // txtConfigRepeaterBridgeExtensionCardReadInterval
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardReadInterval, "txtConfigRepeaterBridgeExtensionCardReadInterval");
            this.txtConfigRepeaterBridgeExtensionCardReadInterval.Name = "txtConfigRepeaterBridgeExtensionCardReadInterval";
            // 
            // label225
            // 
            resources.ApplyResources(this.label225, "label225");
            this.label225.BackColor = System.Drawing.Color.Transparent;
            this.label225.Name = "label225";
            // 
            // tabControlConfigRepeaterBridgeExtensionCardPulse
            // 
            this.tabControlConfigRepeaterBridgeExtensionCardPulse.Controls.Add(this.tabConfigureRepeaterExtensionCardsPulseCounterSettings);
            resources.ApplyResources(this.tabControlConfigRepeaterBridgeExtensionCardPulse, "tabControlConfigRepeaterBridgeExtensionCardPulse");
            this.tabControlConfigRepeaterBridgeExtensionCardPulse.Name = "tabControlConfigRepeaterBridgeExtensionCardPulse";
            this.tabControlConfigRepeaterBridgeExtensionCardPulse.SelectedIndex = 0;
            // 
            // tabConfigureRepeaterExtensionCardsPulseCounterSettings
            // 
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.Controls.Add(this.checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled);
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported);
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseVoltage);
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.Controls.Add(this.groupConfigRepeaterBridgeExtensionCardPulsePort1);
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.Controls.Add(this.groupConfigRepeaterBridgeExtensionCardPulsePort0);
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.Controls.Add(this.label223);
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.Controls.Add(this.label220);
            resources.ApplyResources(this.tabConfigureRepeaterExtensionCardsPulseCounterSettings, "tabConfigureRepeaterExtensionCardsPulseCounterSettings");
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.Name = "tabConfigureRepeaterExtensionCardsPulseCounterSettings";
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled
            // 
            resources.ApplyResources(this.checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled, "checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled");
            this.checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled.Name = "checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled";
            this.checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled.UseVisualStyleBackColor = true;
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported, "lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported");
            this.lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported.Name = "lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseVoltage
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseVoltage, "lblConfigRepeaterBridgeExtensionCardPulseVoltage");
            this.lblConfigRepeaterBridgeExtensionCardPulseVoltage.Name = "lblConfigRepeaterBridgeExtensionCardPulseVoltage";
            // 
            // groupConfigRepeaterBridgeExtensionCardPulsePort1
            // 
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.label218);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardPulseLength1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardPulseCount1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.label221);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.label226);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.label227);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.comboConfigRepeaterBridgeExtensionCardPulsePullup1);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1);
            resources.ApplyResources(this.groupConfigRepeaterBridgeExtensionCardPulsePort1, "groupConfigRepeaterBridgeExtensionCardPulsePort1");
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Name = "groupConfigRepeaterBridgeExtensionCardPulsePort1";
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.TabStop = false;
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1, "lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1");
            this.lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1.Name = "lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1, "lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1");
            this.lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1.Name = "lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1, "lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1");
            this.lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1.Name = "lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1";
            // 
            // label218
            // 
            resources.ApplyResources(this.label218, "label218");
            this.label218.BackColor = System.Drawing.Color.Transparent;
            this.label218.Name = "label218";
            // 
            // txtConfigRepeaterBridgeExtensionCardPulseLength1
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardPulseLength1, "txtConfigRepeaterBridgeExtensionCardPulseLength1");
            this.txtConfigRepeaterBridgeExtensionCardPulseLength1.Name = "txtConfigRepeaterBridgeExtensionCardPulseLength1";
            // 
            // txtConfigRepeaterBridgeExtensionCardPulseCount1
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardPulseCount1, "txtConfigRepeaterBridgeExtensionCardPulseCount1");
            this.txtConfigRepeaterBridgeExtensionCardPulseCount1.Name = "txtConfigRepeaterBridgeExtensionCardPulseCount1";
            // 
            // label221
            // 
            resources.ApplyResources(this.label221, "label221");
            this.label221.Name = "label221";
            // 
            // txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1, "txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1");
            this.txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1.Name = "txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1, "lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1");
            this.lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1.Name = "lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1";
            // 
            // label226
            // 
            resources.ApplyResources(this.label226, "label226");
            this.label226.Name = "label226";
            // 
            // label227
            // 
            resources.ApplyResources(this.label227, "label227");
            this.label227.Name = "label227";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1, "lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1");
            this.lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1.Name = "lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1";
            // 
            // comboConfigRepeaterBridgeExtensionCardPulsePullup1
            // 
            this.comboConfigRepeaterBridgeExtensionCardPulsePullup1.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterBridgeExtensionCardPulsePullup1, "comboConfigRepeaterBridgeExtensionCardPulsePullup1");
            this.comboConfigRepeaterBridgeExtensionCardPulsePullup1.Name = "comboConfigRepeaterBridgeExtensionCardPulsePullup1";
            // 
            // txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1, "txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1");
            this.txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1.Name = "txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1";
            // 
            // groupConfigRepeaterBridgeExtensionCardPulsePort0
            // 
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.label215);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardPulseLength0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardPulseCount0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.label219);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.label217);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.label222);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.comboConfigRepeaterBridgeExtensionCardPulsePullup0);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls.Add(this.txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0);
            resources.ApplyResources(this.groupConfigRepeaterBridgeExtensionCardPulsePort0, "groupConfigRepeaterBridgeExtensionCardPulsePort0");
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Name = "groupConfigRepeaterBridgeExtensionCardPulsePort0";
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.TabStop = false;
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0, "lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0");
            this.lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0.Name = "lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0, "lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0");
            this.lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0.Name = "lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0, "lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0");
            this.lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0.Name = "lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0";
            // 
            // label215
            // 
            resources.ApplyResources(this.label215, "label215");
            this.label215.BackColor = System.Drawing.Color.Transparent;
            this.label215.Name = "label215";
            // 
            // txtConfigRepeaterBridgeExtensionCardPulseLength0
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardPulseLength0, "txtConfigRepeaterBridgeExtensionCardPulseLength0");
            this.txtConfigRepeaterBridgeExtensionCardPulseLength0.Name = "txtConfigRepeaterBridgeExtensionCardPulseLength0";
            // 
            // txtConfigRepeaterBridgeExtensionCardPulseCount0
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardPulseCount0, "txtConfigRepeaterBridgeExtensionCardPulseCount0");
            this.txtConfigRepeaterBridgeExtensionCardPulseCount0.Name = "txtConfigRepeaterBridgeExtensionCardPulseCount0";
            // 
            // label219
            // 
            resources.ApplyResources(this.label219, "label219");
            this.label219.Name = "label219";
            // 
            // txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0, "txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0");
            this.txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0.Name = "txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0, "lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0");
            this.lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0.Name = "lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0";
            // 
            // label217
            // 
            resources.ApplyResources(this.label217, "label217");
            this.label217.Name = "label217";
            // 
            // label222
            // 
            resources.ApplyResources(this.label222, "label222");
            this.label222.Name = "label222";
            // 
            // lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0
            // 
            resources.ApplyResources(this.lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0, "lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0");
            this.lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0.Name = "lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0";
            // 
            // comboConfigRepeaterBridgeExtensionCardPulsePullup0
            // 
            this.comboConfigRepeaterBridgeExtensionCardPulsePullup0.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterBridgeExtensionCardPulsePullup0, "comboConfigRepeaterBridgeExtensionCardPulsePullup0");
            this.comboConfigRepeaterBridgeExtensionCardPulsePullup0.Name = "comboConfigRepeaterBridgeExtensionCardPulsePullup0";
            // 
            // txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0
            // 
            resources.ApplyResources(this.txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0, "txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0");
            this.txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0.Name = "txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0";
            // 
            // label223
            // 
            resources.ApplyResources(this.label223, "label223");
            this.label223.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label223.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label223.Name = "label223";
            // 
            // label220
            // 
            resources.ApplyResources(this.label220, "label220");
            this.label220.Name = "label220";
            // 
            // label197
            // 
            resources.ApplyResources(this.label197, "label197");
            this.label197.BackColor = System.Drawing.Color.Transparent;
            this.label197.Name = "label197";
            // 
            // tabConfigRepeaterMioty
            // 
            this.tabConfigRepeaterMioty.Controls.Add(this.label205);
            this.tabConfigRepeaterMioty.Controls.Add(this.lblConfigureRepeaterMiotyTestPacketNotSupported);
            this.tabConfigRepeaterMioty.Controls.Add(this.lblConfigureRepeaterMiotyMaxDevicesNotSupported);
            this.tabConfigRepeaterMioty.Controls.Add(this.lblConfigureRepeaterMiotyFormatNotSupported);
            this.tabConfigRepeaterMioty.Controls.Add(this.lblConfigureRepeaterLbtMiotyBridgeNotSupported);
            this.tabConfigRepeaterMioty.Controls.Add(this.label200);
            this.tabConfigRepeaterMioty.Controls.Add(this.btnConfigureRepeaterMiotyTestPacket);
            this.tabConfigRepeaterMioty.Controls.Add(this.label199);
            this.tabConfigRepeaterMioty.Controls.Add(this.comboConfigureRepeaterLbtMiotyBridge);
            this.tabConfigRepeaterMioty.Controls.Add(this.label192);
            this.tabConfigRepeaterMioty.Controls.Add(this.txtConfigureRepeaterMiotyMaxDevices);
            this.tabConfigRepeaterMioty.Controls.Add(this.lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported);
            this.tabConfigRepeaterMioty.Controls.Add(this.checkConfigureRepeaterMiotyIgnoreDutyCycle);
            this.tabConfigRepeaterMioty.Controls.Add(this.label190);
            this.tabConfigRepeaterMioty.Controls.Add(this.label188);
            this.tabConfigRepeaterMioty.Controls.Add(this.comboConfigureRepeaterMiotyFormat);
            resources.ApplyResources(this.tabConfigRepeaterMioty, "tabConfigRepeaterMioty");
            this.tabConfigRepeaterMioty.Name = "tabConfigRepeaterMioty";
            this.tabConfigRepeaterMioty.UseVisualStyleBackColor = true;
            // 
            // label205
            // 
            resources.ApplyResources(this.label205, "label205");
            this.label205.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label205.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label205.Name = "label205";
            // 
            // lblConfigureRepeaterMiotyTestPacketNotSupported
            // 
            resources.ApplyResources(this.lblConfigureRepeaterMiotyTestPacketNotSupported, "lblConfigureRepeaterMiotyTestPacketNotSupported");
            this.lblConfigureRepeaterMiotyTestPacketNotSupported.Name = "lblConfigureRepeaterMiotyTestPacketNotSupported";
            // 
            // lblConfigureRepeaterMiotyMaxDevicesNotSupported
            // 
            resources.ApplyResources(this.lblConfigureRepeaterMiotyMaxDevicesNotSupported, "lblConfigureRepeaterMiotyMaxDevicesNotSupported");
            this.lblConfigureRepeaterMiotyMaxDevicesNotSupported.Name = "lblConfigureRepeaterMiotyMaxDevicesNotSupported";
            // 
            // lblConfigureRepeaterMiotyFormatNotSupported
            // 
            resources.ApplyResources(this.lblConfigureRepeaterMiotyFormatNotSupported, "lblConfigureRepeaterMiotyFormatNotSupported");
            this.lblConfigureRepeaterMiotyFormatNotSupported.Name = "lblConfigureRepeaterMiotyFormatNotSupported";
            // 
            // lblConfigureRepeaterLbtMiotyBridgeNotSupported
            // 
            resources.ApplyResources(this.lblConfigureRepeaterLbtMiotyBridgeNotSupported, "lblConfigureRepeaterLbtMiotyBridgeNotSupported");
            this.lblConfigureRepeaterLbtMiotyBridgeNotSupported.Name = "lblConfigureRepeaterLbtMiotyBridgeNotSupported";
            // 
            // label200
            // 
            resources.ApplyResources(this.label200, "label200");
            this.label200.Name = "label200";
            // 
            // btnConfigureRepeaterMiotyTestPacket
            // 
            resources.ApplyResources(this.btnConfigureRepeaterMiotyTestPacket, "btnConfigureRepeaterMiotyTestPacket");
            this.btnConfigureRepeaterMiotyTestPacket.Name = "btnConfigureRepeaterMiotyTestPacket";
            this.btnConfigureRepeaterMiotyTestPacket.UseVisualStyleBackColor = true;
            this.btnConfigureRepeaterMiotyTestPacket.Click += new System.EventHandler(this.btnConfigureRepeaterMiotyTestPacket_Click);
            // 
            // label199
            // 
            resources.ApplyResources(this.label199, "label199");
            this.label199.Name = "label199";
            // 
            // comboConfigureRepeaterLbtMiotyBridge
            // 
            this.comboConfigureRepeaterLbtMiotyBridge.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigureRepeaterLbtMiotyBridge, "comboConfigureRepeaterLbtMiotyBridge");
            this.comboConfigureRepeaterLbtMiotyBridge.Name = "comboConfigureRepeaterLbtMiotyBridge";
            // 
            // label192
            // 
            resources.ApplyResources(this.label192, "label192");
            this.label192.BackColor = System.Drawing.Color.Transparent;
            this.label192.Name = "label192";
            // 
            // txtConfigureRepeaterMiotyMaxDevices
            // 
            resources.ApplyResources(this.txtConfigureRepeaterMiotyMaxDevices, "txtConfigureRepeaterMiotyMaxDevices");
            this.txtConfigureRepeaterMiotyMaxDevices.Name = "txtConfigureRepeaterMiotyMaxDevices";
            // 
            // lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported
            // 
            resources.ApplyResources(this.lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported, "lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported");
            this.lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported.Name = "lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported";
            // 
            // checkConfigureRepeaterMiotyIgnoreDutyCycle
            // 
            resources.ApplyResources(this.checkConfigureRepeaterMiotyIgnoreDutyCycle, "checkConfigureRepeaterMiotyIgnoreDutyCycle");
            this.checkConfigureRepeaterMiotyIgnoreDutyCycle.Name = "checkConfigureRepeaterMiotyIgnoreDutyCycle";
            this.checkConfigureRepeaterMiotyIgnoreDutyCycle.UseVisualStyleBackColor = true;
            // 
            // label190
            // 
            resources.ApplyResources(this.label190, "label190");
            this.label190.Name = "label190";
            // 
            // label188
            // 
            resources.ApplyResources(this.label188, "label188");
            this.label188.Name = "label188";
            // 
            // comboConfigureRepeaterMiotyFormat
            // 
            this.comboConfigureRepeaterMiotyFormat.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigureRepeaterMiotyFormat, "comboConfigureRepeaterMiotyFormat");
            this.comboConfigureRepeaterMiotyFormat.Name = "comboConfigureRepeaterMiotyFormat";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label70.Name = "label70";
            // 
            // lblAes_info2
            // 
            resources.ApplyResources(this.lblAes_info2, "lblAes_info2");
            this.lblAes_info2.Name = "lblAes_info2";
            // 
            // lblAes_info
            // 
            resources.ApplyResources(this.lblAes_info, "lblAes_info");
            this.lblAes_info.Name = "lblAes_info";
            // 
            // txtConfigRepeaterAesKey
            // 
            resources.ApplyResources(this.txtConfigRepeaterAesKey, "txtConfigRepeaterAesKey");
            this.txtConfigRepeaterAesKey.Name = "txtConfigRepeaterAesKey";
            // 
            // lblConfigRepeaterVersion
            // 
            resources.ApplyResources(this.lblConfigRepeaterVersion, "lblConfigRepeaterVersion");
            this.lblConfigRepeaterVersion.Name = "lblConfigRepeaterVersion";
            // 
            // lblConfigRepeaterExpectedBatteryLife
            // 
            resources.ApplyResources(this.lblConfigRepeaterExpectedBatteryLife, "lblConfigRepeaterExpectedBatteryLife");
            this.lblConfigRepeaterExpectedBatteryLife.Name = "lblConfigRepeaterExpectedBatteryLife";
            // 
            // tabConfigPulseMeter
            // 
            this.tabConfigPulseMeter.Controls.Add(this.label59);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterFabricationId);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterPulseFactorDenominator);
            this.tabConfigPulseMeter.Controls.Add(this.label58);
            this.tabConfigPulseMeter.Controls.Add(this.label56);
            this.tabConfigPulseMeter.Controls.Add(this.label57);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterPulseFactorNumerator);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueTime2);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueDate2);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterDueDateType2);
            this.tabConfigPulseMeter.Controls.Add(this.label51);
            this.tabConfigPulseMeter.Controls.Add(this.label54);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueTime1);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueDate1);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterDueDateType1);
            this.tabConfigPulseMeter.Controls.Add(this.label47);
            this.tabConfigPulseMeter.Controls.Add(this.label53);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueTime0);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueDate0);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterDueDateType0);
            this.tabConfigPulseMeter.Controls.Add(this.label50);
            this.tabConfigPulseMeter.Controls.Add(this.label52);
            this.tabConfigPulseMeter.Controls.Add(this.label45);
            this.tabConfigPulseMeter.Controls.Add(this.label46);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterPulse);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterSyncClock);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterClockDiff);
            this.tabConfigPulseMeter.Controls.Add(this.label42);
            this.tabConfigPulseMeter.Controls.Add(this.label43);
            this.tabConfigPulseMeter.Controls.Add(this.label44);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterCurrentTime);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterNodeType);
            this.tabConfigPulseMeter.Controls.Add(this.label40);
            this.tabConfigPulseMeter.Controls.Add(this.lblConfigPulseMeterVifUnit);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterVifType);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterVifValue);
            this.tabConfigPulseMeter.Controls.Add(this.label39);
            this.tabConfigPulseMeter.Controls.Add(this.lblConfigPulseMeterVifValue);
            this.tabConfigPulseMeter.Controls.Add(this.label41);
            this.tabConfigPulseMeter.Controls.Add(this.label38);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterNewAesKey);
            this.tabConfigPulseMeter.Controls.Add(this.textBox28);
            this.tabConfigPulseMeter.Controls.Add(this.textBox29);
            this.tabConfigPulseMeter.Controls.Add(this.textBox30);
            this.tabConfigPulseMeter.Controls.Add(this.textBox34);
            this.tabConfigPulseMeter.Controls.Add(this.label48);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterAesKey);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterMbusInput);
            this.tabConfigPulseMeter.Controls.Add(this.label49);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterMbusOutput);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterID);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterConnect);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterMbusFrameFormatOutput);
            this.tabConfigPulseMeter.Controls.Add(this.lblConfigPulseMeterVersion);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterDisconnect);
            this.tabConfigPulseMeter.Controls.Add(this.label55);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterApplyChanges);
            this.tabConfigPulseMeter.Controls.Add(this.label68);
            this.tabConfigPulseMeter.Controls.Add(this.label69);
            this.tabConfigPulseMeter.Controls.Add(this.label72);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterRestart);
            this.tabConfigPulseMeter.Controls.Add(this.label77);
            this.tabConfigPulseMeter.Controls.Add(this.label78);
            this.tabConfigPulseMeter.Controls.Add(this.label79);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterMeterId);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterTxInterval);
            resources.ApplyResources(this.tabConfigPulseMeter, "tabConfigPulseMeter");
            this.tabConfigPulseMeter.Name = "tabConfigPulseMeter";
            this.tabConfigPulseMeter.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // txtConfigPulseMeterFabricationId
            // 
            resources.ApplyResources(this.txtConfigPulseMeterFabricationId, "txtConfigPulseMeterFabricationId");
            this.txtConfigPulseMeterFabricationId.Name = "txtConfigPulseMeterFabricationId";
            // 
            // txtConfigPulseMeterPulseFactorDenominator
            // 
            resources.ApplyResources(this.txtConfigPulseMeterPulseFactorDenominator, "txtConfigPulseMeterPulseFactorDenominator");
            this.txtConfigPulseMeterPulseFactorDenominator.Name = "txtConfigPulseMeterPulseFactorDenominator";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // txtConfigPulseMeterPulseFactorNumerator
            // 
            resources.ApplyResources(this.txtConfigPulseMeterPulseFactorNumerator, "txtConfigPulseMeterPulseFactorNumerator");
            this.txtConfigPulseMeterPulseFactorNumerator.Name = "txtConfigPulseMeterPulseFactorNumerator";
            // 
            // datePickerConfigPulseMeterDueTime2
            // 
            resources.ApplyResources(this.datePickerConfigPulseMeterDueTime2, "datePickerConfigPulseMeterDueTime2");
            this.datePickerConfigPulseMeterDueTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigPulseMeterDueTime2.Name = "datePickerConfigPulseMeterDueTime2";
            this.datePickerConfigPulseMeterDueTime2.ShowUpDown = true;
            // 
            // datePickerConfigPulseMeterDueDate2
            // 
            resources.ApplyResources(this.datePickerConfigPulseMeterDueDate2, "datePickerConfigPulseMeterDueDate2");
            this.datePickerConfigPulseMeterDueDate2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerConfigPulseMeterDueDate2.Name = "datePickerConfigPulseMeterDueDate2";
            // 
            // comboConfigPulseMeterDueDateType2
            // 
            this.comboConfigPulseMeterDueDateType2.FormattingEnabled = true;
            this.comboConfigPulseMeterDueDateType2.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseMeterDueDateType2.Items"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items1"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items2"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items3"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items4"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items5"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items6"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items7"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items8"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items9"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items10"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items11"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items12"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items13"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items14"),
            resources.GetString("comboConfigPulseMeterDueDateType2.Items15")});
            resources.ApplyResources(this.comboConfigPulseMeterDueDateType2, "comboConfigPulseMeterDueDateType2");
            this.comboConfigPulseMeterDueDateType2.Name = "comboConfigPulseMeterDueDateType2";
            this.comboConfigPulseMeterDueDateType2.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseMeterDueDateType2_SelectedIndexChanged);
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // datePickerConfigPulseMeterDueTime1
            // 
            resources.ApplyResources(this.datePickerConfigPulseMeterDueTime1, "datePickerConfigPulseMeterDueTime1");
            this.datePickerConfigPulseMeterDueTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigPulseMeterDueTime1.Name = "datePickerConfigPulseMeterDueTime1";
            this.datePickerConfigPulseMeterDueTime1.ShowUpDown = true;
            // 
            // datePickerConfigPulseMeterDueDate1
            // 
            resources.ApplyResources(this.datePickerConfigPulseMeterDueDate1, "datePickerConfigPulseMeterDueDate1");
            this.datePickerConfigPulseMeterDueDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerConfigPulseMeterDueDate1.Name = "datePickerConfigPulseMeterDueDate1";
            // 
            // comboConfigPulseMeterDueDateType1
            // 
            this.comboConfigPulseMeterDueDateType1.FormattingEnabled = true;
            this.comboConfigPulseMeterDueDateType1.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseMeterDueDateType1.Items"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items1"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items2"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items3"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items4"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items5"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items6"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items7"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items8"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items9"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items10"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items11"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items12"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items13"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items14"),
            resources.GetString("comboConfigPulseMeterDueDateType1.Items15")});
            resources.ApplyResources(this.comboConfigPulseMeterDueDateType1, "comboConfigPulseMeterDueDateType1");
            this.comboConfigPulseMeterDueDateType1.Name = "comboConfigPulseMeterDueDateType1";
            this.comboConfigPulseMeterDueDateType1.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseMeterDueDateType1_SelectedIndexChanged);
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // datePickerConfigPulseMeterDueTime0
            // 
            resources.ApplyResources(this.datePickerConfigPulseMeterDueTime0, "datePickerConfigPulseMeterDueTime0");
            this.datePickerConfigPulseMeterDueTime0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigPulseMeterDueTime0.Name = "datePickerConfigPulseMeterDueTime0";
            this.datePickerConfigPulseMeterDueTime0.ShowUpDown = true;
            // 
            // datePickerConfigPulseMeterDueDate0
            // 
            resources.ApplyResources(this.datePickerConfigPulseMeterDueDate0, "datePickerConfigPulseMeterDueDate0");
            this.datePickerConfigPulseMeterDueDate0.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerConfigPulseMeterDueDate0.Name = "datePickerConfigPulseMeterDueDate0";
            // 
            // comboConfigPulseMeterDueDateType0
            // 
            this.comboConfigPulseMeterDueDateType0.FormattingEnabled = true;
            this.comboConfigPulseMeterDueDateType0.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseMeterDueDateType0.Items"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items1"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items2"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items3"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items4"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items5"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items6"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items7"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items8"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items9"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items10"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items11"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items12"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items13"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items14"),
            resources.GetString("comboConfigPulseMeterDueDateType0.Items15")});
            resources.ApplyResources(this.comboConfigPulseMeterDueDateType0, "comboConfigPulseMeterDueDateType0");
            this.comboConfigPulseMeterDueDateType0.Name = "comboConfigPulseMeterDueDateType0";
            this.comboConfigPulseMeterDueDateType0.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseMeterDueDateType0_SelectedIndexChanged);
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // txtConfigPulseMeterPulse
            // 
            resources.ApplyResources(this.txtConfigPulseMeterPulse, "txtConfigPulseMeterPulse");
            this.txtConfigPulseMeterPulse.Name = "txtConfigPulseMeterPulse";
            // 
            // btnConfigPulseMeterSyncClock
            // 
            resources.ApplyResources(this.btnConfigPulseMeterSyncClock, "btnConfigPulseMeterSyncClock");
            this.btnConfigPulseMeterSyncClock.Name = "btnConfigPulseMeterSyncClock";
            this.btnConfigPulseMeterSyncClock.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterSyncClock.Click += new System.EventHandler(this.btnConfigPulseMeterSyncClock_Click);
            // 
            // txtConfigPulseMeterClockDiff
            // 
            resources.ApplyResources(this.txtConfigPulseMeterClockDiff, "txtConfigPulseMeterClockDiff");
            this.txtConfigPulseMeterClockDiff.Name = "txtConfigPulseMeterClockDiff";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // txtConfigPulseMeterCurrentTime
            // 
            resources.ApplyResources(this.txtConfigPulseMeterCurrentTime, "txtConfigPulseMeterCurrentTime");
            this.txtConfigPulseMeterCurrentTime.Name = "txtConfigPulseMeterCurrentTime";
            // 
            // comboConfigPulseMeterNodeType
            // 
            this.comboConfigPulseMeterNodeType.FormattingEnabled = true;
            this.comboConfigPulseMeterNodeType.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseMeterNodeType.Items"),
            resources.GetString("comboConfigPulseMeterNodeType.Items1"),
            resources.GetString("comboConfigPulseMeterNodeType.Items2"),
            resources.GetString("comboConfigPulseMeterNodeType.Items3"),
            resources.GetString("comboConfigPulseMeterNodeType.Items4"),
            resources.GetString("comboConfigPulseMeterNodeType.Items5"),
            resources.GetString("comboConfigPulseMeterNodeType.Items6"),
            resources.GetString("comboConfigPulseMeterNodeType.Items7"),
            resources.GetString("comboConfigPulseMeterNodeType.Items8"),
            resources.GetString("comboConfigPulseMeterNodeType.Items9"),
            resources.GetString("comboConfigPulseMeterNodeType.Items10"),
            resources.GetString("comboConfigPulseMeterNodeType.Items11"),
            resources.GetString("comboConfigPulseMeterNodeType.Items12"),
            resources.GetString("comboConfigPulseMeterNodeType.Items13"),
            resources.GetString("comboConfigPulseMeterNodeType.Items14"),
            resources.GetString("comboConfigPulseMeterNodeType.Items15")});
            resources.ApplyResources(this.comboConfigPulseMeterNodeType, "comboConfigPulseMeterNodeType");
            this.comboConfigPulseMeterNodeType.Name = "comboConfigPulseMeterNodeType";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // lblConfigPulseMeterVifUnit
            // 
            resources.ApplyResources(this.lblConfigPulseMeterVifUnit, "lblConfigPulseMeterVifUnit");
            this.lblConfigPulseMeterVifUnit.Name = "lblConfigPulseMeterVifUnit";
            // 
            // comboConfigPulseMeterVifType
            // 
            this.comboConfigPulseMeterVifType.FormattingEnabled = true;
            this.comboConfigPulseMeterVifType.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseMeterVifType.Items"),
            resources.GetString("comboConfigPulseMeterVifType.Items1"),
            resources.GetString("comboConfigPulseMeterVifType.Items2"),
            resources.GetString("comboConfigPulseMeterVifType.Items3"),
            resources.GetString("comboConfigPulseMeterVifType.Items4"),
            resources.GetString("comboConfigPulseMeterVifType.Items5"),
            resources.GetString("comboConfigPulseMeterVifType.Items6"),
            resources.GetString("comboConfigPulseMeterVifType.Items7"),
            resources.GetString("comboConfigPulseMeterVifType.Items8"),
            resources.GetString("comboConfigPulseMeterVifType.Items9"),
            resources.GetString("comboConfigPulseMeterVifType.Items10"),
            resources.GetString("comboConfigPulseMeterVifType.Items11"),
            resources.GetString("comboConfigPulseMeterVifType.Items12"),
            resources.GetString("comboConfigPulseMeterVifType.Items13"),
            resources.GetString("comboConfigPulseMeterVifType.Items14"),
            resources.GetString("comboConfigPulseMeterVifType.Items15")});
            resources.ApplyResources(this.comboConfigPulseMeterVifType, "comboConfigPulseMeterVifType");
            this.comboConfigPulseMeterVifType.Name = "comboConfigPulseMeterVifType";
            this.comboConfigPulseMeterVifType.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseMeterVifType_SelectedIndexChanged);
            // 
            // comboConfigPulseMeterVifValue
            // 
            this.comboConfigPulseMeterVifValue.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigPulseMeterVifValue, "comboConfigPulseMeterVifValue");
            this.comboConfigPulseMeterVifValue.Name = "comboConfigPulseMeterVifValue";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // lblConfigPulseMeterVifValue
            // 
            resources.ApplyResources(this.lblConfigPulseMeterVifValue, "lblConfigPulseMeterVifValue");
            this.lblConfigPulseMeterVifValue.Name = "lblConfigPulseMeterVifValue";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // txtConfigPulseMeterNewAesKey
            // 
            resources.ApplyResources(this.txtConfigPulseMeterNewAesKey, "txtConfigPulseMeterNewAesKey");
            this.txtConfigPulseMeterNewAesKey.Name = "txtConfigPulseMeterNewAesKey";
            // 
            // textBox28
            // 
            resources.ApplyResources(this.textBox28, "textBox28");
            this.textBox28.Name = "textBox28";
            // 
            // textBox29
            // 
            resources.ApplyResources(this.textBox29, "textBox29");
            this.textBox29.Name = "textBox29";
            // 
            // textBox30
            // 
            resources.ApplyResources(this.textBox30, "textBox30");
            this.textBox30.Name = "textBox30";
            // 
            // textBox34
            // 
            resources.ApplyResources(this.textBox34, "textBox34");
            this.textBox34.Name = "textBox34";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // txtConfigPulseMeterAesKey
            // 
            resources.ApplyResources(this.txtConfigPulseMeterAesKey, "txtConfigPulseMeterAesKey");
            this.txtConfigPulseMeterAesKey.Name = "txtConfigPulseMeterAesKey";
            // 
            // comboConfigPulseMeterMbusInput
            // 
            resources.ApplyResources(this.comboConfigPulseMeterMbusInput, "comboConfigPulseMeterMbusInput");
            this.comboConfigPulseMeterMbusInput.FormattingEnabled = true;
            this.comboConfigPulseMeterMbusInput.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseMeterMbusInput.Items"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items1"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items2"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items3"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items4"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items5"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items6"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items7"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items8"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items9"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items10"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items11"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items12"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items13"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items14"),
            resources.GetString("comboConfigPulseMeterMbusInput.Items15")});
            this.comboConfigPulseMeterMbusInput.Name = "comboConfigPulseMeterMbusInput";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // comboConfigPulseMeterMbusOutput
            // 
            this.comboConfigPulseMeterMbusOutput.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigPulseMeterMbusOutput, "comboConfigPulseMeterMbusOutput");
            this.comboConfigPulseMeterMbusOutput.Name = "comboConfigPulseMeterMbusOutput";
            // 
            // txtConfigPulseMeterID
            // 
            resources.ApplyResources(this.txtConfigPulseMeterID, "txtConfigPulseMeterID");
            this.txtConfigPulseMeterID.Name = "txtConfigPulseMeterID";
            // 
            // btnConfigPulseMeterConnect
            // 
            resources.ApplyResources(this.btnConfigPulseMeterConnect, "btnConfigPulseMeterConnect");
            this.btnConfigPulseMeterConnect.Name = "btnConfigPulseMeterConnect";
            this.btnConfigPulseMeterConnect.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterConnect.Click += new System.EventHandler(this.btnConnectPulseMeter_Click);
            // 
            // comboConfigPulseMeterMbusFrameFormatOutput
            // 
            this.comboConfigPulseMeterMbusFrameFormatOutput.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigPulseMeterMbusFrameFormatOutput, "comboConfigPulseMeterMbusFrameFormatOutput");
            this.comboConfigPulseMeterMbusFrameFormatOutput.Name = "comboConfigPulseMeterMbusFrameFormatOutput";
            // 
            // lblConfigPulseMeterVersion
            // 
            resources.ApplyResources(this.lblConfigPulseMeterVersion, "lblConfigPulseMeterVersion");
            this.lblConfigPulseMeterVersion.Name = "lblConfigPulseMeterVersion";
            // 
            // btnConfigPulseMeterDisconnect
            // 
            resources.ApplyResources(this.btnConfigPulseMeterDisconnect, "btnConfigPulseMeterDisconnect");
            this.btnConfigPulseMeterDisconnect.Name = "btnConfigPulseMeterDisconnect";
            this.btnConfigPulseMeterDisconnect.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterDisconnect.Click += new System.EventHandler(this.btnDisconnectPulseMeter_Click);
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // btnConfigPulseMeterApplyChanges
            // 
            resources.ApplyResources(this.btnConfigPulseMeterApplyChanges, "btnConfigPulseMeterApplyChanges");
            this.btnConfigPulseMeterApplyChanges.Name = "btnConfigPulseMeterApplyChanges";
            this.btnConfigPulseMeterApplyChanges.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterApplyChanges.Click += new System.EventHandler(this.btnConfigPulseMeterApplyChanges_Click);
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // btnConfigPulseMeterRestart
            // 
            resources.ApplyResources(this.btnConfigPulseMeterRestart, "btnConfigPulseMeterRestart");
            this.btnConfigPulseMeterRestart.Name = "btnConfigPulseMeterRestart";
            this.btnConfigPulseMeterRestart.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterRestart.Click += new System.EventHandler(this.btnRestartPulseMeter_Click);
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            // 
            // txtConfigPulseMeterMeterId
            // 
            resources.ApplyResources(this.txtConfigPulseMeterMeterId, "txtConfigPulseMeterMeterId");
            this.txtConfigPulseMeterMeterId.Name = "txtConfigPulseMeterMeterId";
            // 
            // txtConfigPulseMeterTxInterval
            // 
            resources.ApplyResources(this.txtConfigPulseMeterTxInterval, "txtConfigPulseMeterTxInterval");
            this.txtConfigPulseMeterTxInterval.Name = "txtConfigPulseMeterTxInterval";
            // 
            // tabConfigPulseCounter
            // 
            this.tabConfigPulseCounter.Controls.Add(this.label118);
            this.tabConfigPulseCounter.Controls.Add(this.txtConfigPulseCounterPulse1);
            this.tabConfigPulseCounter.Controls.Add(this.comboConfigPulseCounterNodeType);
            this.tabConfigPulseCounter.Controls.Add(this.label115);
            this.tabConfigPulseCounter.Controls.Add(this.lblConfigPulseCounterVifUnit);
            this.tabConfigPulseCounter.Controls.Add(this.comboConfigPulseCounterVifType);
            this.tabConfigPulseCounter.Controls.Add(this.comboConfigPulseCounterVifValue);
            this.tabConfigPulseCounter.Controls.Add(this.label119);
            this.tabConfigPulseCounter.Controls.Add(this.lblConfigPulseCounterVifValue);
            this.tabConfigPulseCounter.Controls.Add(this.label122);
            this.tabConfigPulseCounter.Controls.Add(this.label117);
            this.tabConfigPulseCounter.Controls.Add(this.txtConfigPulseCounterPulse0);
            this.tabConfigPulseCounter.Controls.Add(this.lblConfigPulseCounterAutoLock);
        }
    }
}
