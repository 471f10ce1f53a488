namespace Velsavo.Applications.Configurator.Resources {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Configurator {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Configurator() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Velsavo.Applications.Configurator.Resources.Configurator", typeof(Configurator).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }

        internal static string AccessPasswordChangedSuccessfully {
            get {
                return ResourceManager.GetString("AccessPasswordChangedSuccessfully", resourceCulture);
            }
        }

        internal static string AccessPasswordLoginFailed {
            get {
                return ResourceManager.GetString("AccessPasswordLoginFailed", resourceCulture);
            }
        }

        internal static string AccessPasswordLoginSuccessful {
            get {
                return ResourceManager.GetString("AccessPasswordLoginSuccessful", resourceCulture);
            }
        }

        internal static string AccessPasswordNumber {
            get {
                return ResourceManager.GetString("AccessPasswordNumber", resourceCulture);
            }
        }

        internal static string AddedCertificateSuccessfully {
            get {
                return ResourceManager.GetString("AddedCertificateSuccessfully", resourceCulture);
            }
        }

        internal static string AddedCustomMeterSuppressionTimersSuccessfully {
            get {
                return ResourceManager.GetString("AddedCustomMeterSuppressionTimersSuccessfully", resourceCulture);
            }
        }

        internal static string AddedDeviceTypeSuppressionTimersSuccessfully {
            get {
                return ResourceManager.GetString("AddedDeviceTypeSuppressionTimersSuccessfully", resourceCulture);
            }
        }

        internal static string AddedManualMetersSuccessfully {
            get {
                return ResourceManager.GetString("AddedManualMetersSuccessfully", resourceCulture);
            }
        }

        internal static string AppliedCertificatesSuccessfully {
            get {
                return ResourceManager.GetString("AppliedCertificatesSuccessfully", resourceCulture);
            }
        }

        internal static string AutoLockStillUnlocked {
            get {
                return ResourceManager.GetString("AutoLockStillUnlocked", resourceCulture);
            }
        }

        internal static string CannotUpgradeFirmwareOneToTwoWithoutGoingViaThree {
            get {
                return ResourceManager.GetString("CannotUpgradeFirmwareOneToTwoWithoutGoingViaThree", resourceCulture);
            }
        }

        internal static string ChangesAppliedSuccessfully {
            get {
                return ResourceManager.GetString("ChangesAppliedSuccessfully", resourceCulture);
            }
        }

        internal static string ClockSyncedSuccessfully {
            get {
                return ResourceManager.GetString("ClockSyncedSuccessfully", resourceCulture);
            }
        }

        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }

        internal static string ConfirmFactoryResetMessage {
            get {
                return ResourceManager.GetString("ConfirmFactoryResetMessage", resourceCulture);
            }
        }

        internal static string ConfirmFactoryResetTitle {
            get {
                return ResourceManager.GetString("ConfirmFactoryResetTitle", resourceCulture);
            }
        }

        internal static string ConfirmInsecureTlsConnection {
            get {
                return ResourceManager.GetString("ConfirmInsecureTlsConnection", resourceCulture);
            }
        }

        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }

        internal static string ConnectDongleError {
            get {
                return ResourceManager.GetString("ConnectDongleError", resourceCulture);
            }
        }

        internal static string ConnectedTo {
            get {
                return ResourceManager.GetString("ConnectedTo", resourceCulture);
            }
        }

        internal static string ConnectMqttError {
            get {
                return ResourceManager.GetString("ConnectMqttError", resourceCulture);
            }
        }

        internal static string ConnectWiredError {
            get {
                return ResourceManager.GetString("ConnectWiredError", resourceCulture);
            }
        }

        internal static string CsvMetersHeaderDeviceType {
            get {
                return ResourceManager.GetString("CsvMetersHeaderDeviceType", resourceCulture);
            }
        }

        internal static string CsvMetersHeaderIdentificationNumber {
            get {
                return ResourceManager.GetString("CsvMetersHeaderIdentificationNumber", resourceCulture);
            }
        }

        internal static string CsvMetersHeaderManufacturerCode {
            get {
                return ResourceManager.GetString("CsvMetersHeaderManufacturerCode", resourceCulture);
            }
        }

        internal static string CsvMetersHeaderVersion {
            get {
                return ResourceManager.GetString("CsvMetersHeaderVersion", resourceCulture);
            }
        }

        internal static string CustomOption {
            get {
                return ResourceManager.GetString("CustomOption", resourceCulture);
            }
        }

        internal static string DeletedAllDeviceTypeSuppressionTimersSuccessfully {
            get {
                return ResourceManager.GetString("DeletedAllDeviceTypeSuppressionTimersSuccessfully", resourceCulture);
            }
        }

        internal static string DeletedAllManualMetersSuccessfully {
            get {
                return ResourceManager.GetString("DeletedAllManualMetersSuccessfully", resourceCulture);
            }
        }

        internal static string DeletedAllWiredMetersSuccessfully {
            get {
                return ResourceManager.GetString("DeletedAllWiredMetersSuccessfully", resourceCulture);
            }
        }

        internal static string DeletedSelectedDeviceTypeSuppressionTimersSuccessfully {
            get {
                return ResourceManager.GetString("DeletedSelectedDeviceTypeSuppressionTimersSuccessfully", resourceCulture);
            }
        }

        internal static string DeletedSelectedManualMetersSuccessfully {
            get {
                return ResourceManager.GetString("DeletedSelectedManualMetersSuccessfully", resourceCulture);
            }
        }

        internal static string DeletedSelectedWiredMetersSuccessfully {
            get {
                return ResourceManager.GetString("DeletedSelectedWiredMetersSuccessfully", resourceCulture);
            }
        }

        internal static string Directory {
            get {
                return ResourceManager.GetString("Directory", resourceCulture);
            }
        }

        internal static string DongleUpgradeMessage {
            get {
                return ResourceManager.GetString("DongleUpgradeMessage", resourceCulture);
            }
        }

        internal static string DongleUpgradeNeeded {
            get {
                return ResourceManager.GetString("DongleUpgradeNeeded", resourceCulture);
            }
        }

        internal static string Endpoint {
            get {
                return ResourceManager.GetString("Endpoint", resourceCulture);
            }
        }

        internal static string EraseAllOption {
            get {
                return ResourceManager.GetString("EraseAllOption", resourceCulture);
            }
        }

        internal static string EraseFlashedSuccessfully {
            get {
                return ResourceManager.GetString("EraseFlashedSuccessfully", resourceCulture);
            }
        }

        internal static string EraseLogsOption {
            get {
                return ResourceManager.GetString("EraseLogsOption", resourceCulture);
            }
        }

        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string Every2ndWeekOption {
            get {
                return ResourceManager.GetString("Every2ndWeekOption", resourceCulture);
            }
        }

        internal static string Every3rdWeekOption {
            get {
                return ResourceManager.GetString("Every3rdWeekOption", resourceCulture);
            }
        }

        internal static string Every4thWeekOption {
            get {
                return ResourceManager.GetString("Every4thWeekOption", resourceCulture);
            }
        }

        internal static string EveryWeekOption {
            get {
                return ResourceManager.GetString("EveryWeekOption", resourceCulture);
            }
        }

        internal static string ExpectedTotalBatteryLifetimeYears {
            get {
                return ResourceManager.GetString("ExpectedTotalBatteryLifetimeYears", resourceCulture);
            }
        }

        internal static string Extend {
            get {
                return ResourceManager.GetString("Extend", resourceCulture);
            }
        }

        internal static string FactoryResetSuccessful {
            get {
                return ResourceManager.GetString("FactoryResetSuccessful", resourceCulture);
            }
        }

        internal static string FailedAddingCertificate {
            get {
                return ResourceManager.GetString("FailedAddingCertificate", resourceCulture);
            }
        }

        internal static string FailedAddingCustomSuppressionTimers {
            get {
                return ResourceManager.GetString("FailedAddingCustomSuppressionTimers", resourceCulture);
            }
        }

        internal static string FailedAddingDeviceTypeSuppressionTimers {
            get {
                return ResourceManager.GetString("FailedAddingDeviceTypeSuppressionTimers", resourceCulture);
            }
        }

        internal static string FailedAddingManualMeters {
            get {
                return ResourceManager.GetString("FailedAddingManualMeters", resourceCulture);
            }
        }

        internal static string FailedAddingManualMetersQuantity {
            get {
                return ResourceManager.GetString("FailedAddingManualMetersQuantity", resourceCulture);
            }
        }

        internal static string FailedApplyingCertificates {
            get {
                return ResourceManager.GetString("FailedApplyingCertificates", resourceCulture);
            }
        }

        internal static string FailedApplyingChanges {
            get {
                return ResourceManager.GetString("FailedApplyingChanges", resourceCulture);
            }
        }

        internal static string FailedApplyingOneOrMoreSettingsTryAgain {
            get {
                return ResourceManager.GetString("FailedApplyingOneOrMoreSettingsTryAgain", resourceCulture);
            }
        }

        internal static string FailedChangingAccessPassword {
            get {
                return ResourceManager.GetString("FailedChangingAccessPassword", resourceCulture);
            }
        }

        internal static string FailedClockSync {
            get {
                return ResourceManager.GetString("FailedClockSync", resourceCulture);
            }
        }

        internal static string FailedConnectingToModbusMaster {
            get {
                return ResourceManager.GetString("FailedConnectingToModbusMaster", resourceCulture);
            }
        }

        internal static string FailedConnectingToPulseCounter {
            get {
                return ResourceManager.GetString("FailedConnectingToPulseCounter", resourceCulture);
            }
        }

        internal static string FailedConnectingToPulseMeter {
            get {
                return ResourceManager.GetString("FailedConnectingToPulseMeter", resourceCulture);
            }
        }

        internal static string FailedConnectingToRepeater {
            get {
                return ResourceManager.GetString("FailedConnectingToRepeater", resourceCulture);
            }
        }

        internal static string FailedDeletingAllDeviceTypeSuppressionTimers {
            get {
                return ResourceManager.GetString("FailedDeletingAllDeviceTypeSuppressionTimers", resourceCulture);
            }
        }

        internal static string FailedDeletingAllManualMeters {
            get {
                return ResourceManager.GetString("FailedDeletingAllManualMeters", resourceCulture);
            }
        }

        internal static string FailedDeletingAllWiredMeters {
            get {
                return ResourceManager.GetString("FailedDeletingAllWiredMeters", resourceCulture);
            }
        }

        internal static string FailedDeletingSelectedDeviceTypeSuppressionTimers {
            get {
                return ResourceManager.GetString("FailedDeletingSelectedDeviceTypeSuppressionTimers", resourceCulture);
            }
        }

        internal static string FailedDeletingSelectedManualMeters {
            get {
                return ResourceManager.GetString("FailedDeletingSelectedManualMeters", resourceCulture);
            }
        }

        internal static string FailedDeletingSelectedManualMetersQuantity {
            get {
                return ResourceManager.GetString("FailedDeletingSelectedManualMetersQuantity", resourceCulture);
            }
        }

        internal static string FailedDeletingSelectedWiredMeters {
            get {
                return ResourceManager.GetString("FailedDeletingSelectedWiredMeters", resourceCulture);
            }
        }

        internal static string FailedDeletingSelectedWiredMetersQuantity {
            get {
                return ResourceManager.GetString("FailedDeletingSelectedWiredMetersQuantity", resourceCulture);
            }
        }

        internal static string FailedEraseFlash {
            get {
                return ResourceManager.GetString("FailedEraseFlash", resourceCulture);
            }
        }

        internal static string FailedExtendingUptime {
            get {
                return ResourceManager.GetString("FailedExtendingUptime", resourceCulture);
            }
        }

        internal static string FailedFactoryReset {
            get {
                return ResourceManager.GetString("FailedFactoryReset", resourceCulture);
            }
        }

        internal static string FailedFindingDongleOnPorts {
            get {
                return ResourceManager.GetString("FailedFindingDongleOnPorts", resourceCulture);
            }
        }

        internal static string FailedFindingWiredDevice {
            get {
                return ResourceManager.GetString("FailedFindingWiredDevice", resourceCulture);
            }
        }

        internal static string FailedGettingAllDeviceTypeSuppressionTimers {
            get {
                return ResourceManager.GetString("FailedGettingAllDeviceTypeSuppressionTimers", resourceCulture);
            }
        }

        internal static string FailedGettingAllManualMeters {
            get {
                return ResourceManager.GetString("FailedGettingAllManualMeters", resourceCulture);
            }
        }

        internal static string FailedGettingAllWiredMeters {
            get {
                return ResourceManager.GetString("FailedGettingAllWiredMeters", resourceCulture);
            }
        }

        internal static string FailedLogout {
            get {
                return ResourceManager.GetString("FailedLogout", resourceCulture);
            }
        }

        internal static string FailedPreparingForMiotyTestPacket {
            get {
                return ResourceManager.GetString("FailedPreparingForMiotyTestPacket", resourceCulture);
            }
        }

        internal static string FailedRefreshEthernetSettings {
            get {
                return ResourceManager.GetString("FailedRefreshEthernetSettings", resourceCulture);
            }
        }

        internal static string FailedRefreshingMeasurement {
            get {
                return ResourceManager.GetString("FailedRefreshingMeasurement", resourceCulture);
            }
        }

        internal static string FailedRestart {
            get {
                return ResourceManager.GetString("FailedRestart", resourceCulture);
            }
        }

        internal static string FailedSettingPassword {
            get {
                return ResourceManager.GetString("FailedSettingPassword", resourceCulture);
            }
        }

        internal static string FailedUpgradingBridge {
            get {
                return ResourceManager.GetString("FailedUpgradingBridge", resourceCulture);
            }
        }

        internal static string FailedUpgradingBridgeModem {
            get {
                return ResourceManager.GetString("FailedUpgradingBridgeModem", resourceCulture);
            }
        }

        internal static string FailedUpgradingLocal {
            get {
                return ResourceManager.GetString("FailedUpgradingLocal", resourceCulture);
            }
        }

        internal static string FailedWiredMeterRefreshSearchStatus {
            get {
                return ResourceManager.GetString("FailedWiredMeterRefreshSearchStatus", resourceCulture);
            }
        }

        internal static string FailedWiredMeterToggleSearch {
            get {
                return ResourceManager.GetString("FailedWiredMeterToggleSearch", resourceCulture);
            }
        }

        internal static string FileDoesNotExist {
            get {
                return ResourceManager.GetString("FileDoesNotExist", resourceCulture);
            }
        }

        internal static string GetAllDeviceTypeSuppressionTimersSuccessful {
            get {
                return ResourceManager.GetString("GetAllDeviceTypeSuppressionTimersSuccessful", resourceCulture);
            }
        }

        internal static string GetAllManualMetersSuccessful {
            get {
                return ResourceManager.GetString("GetAllManualMetersSuccessful", resourceCulture);
            }
        }

        internal static string GetAllWiredMetersSuccessful {
            get {
                return ResourceManager.GetString("GetAllWiredMetersSuccessful", resourceCulture);
            }
        }

        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }

        internal static string InsecureConnection {
            get {
                return ResourceManager.GetString("InsecureConnection", resourceCulture);
            }
        }

        internal static string InvalidAcceptedRepeater {
            get {
                return ResourceManager.GetString("InvalidAcceptedRepeater", resourceCulture);
            }
        }

        internal static string InvalidAntennaGain {
            get {
                return ResourceManager.GetString("InvalidAntennaGain", resourceCulture);
            }
        }

        internal static string InvalidAsyncSyncSupression {
            get {
                return ResourceManager.GetString("InvalidAsyncSyncSupression", resourceCulture);
            }
        }

        internal static string InvalidAutomaticMeterInstallation {
            get {
                return ResourceManager.GetString("InvalidAutomaticMeterInstallation", resourceCulture);
            }
        }

        internal static string InvalidAutomaticMeterListClear {
            get {
                return ResourceManager.GetString("InvalidAutomaticMeterListClear", resourceCulture);
            }
        }

        internal static string InvalidCertificateTimestamp {
            get {
                return ResourceManager.GetString("InvalidCertificateTimestamp", resourceCulture);
            }
        }

        internal static string InvalidClockDiff {
            get {
                return ResourceManager.GetString("InvalidClockDiff", resourceCulture);
            }
        }

        internal static string InvalidClockTime {
            get {
                return ResourceManager.GetString("InvalidClockTime", resourceCulture);
            }
        }

        internal static string InvalidCustomMeterSuppressionTimerData {
            get {
                return ResourceManager.GetString("InvalidCustomMeterSuppressionTimerData", resourceCulture);
            }
        }

        internal static string InvalidDhcpEnabled {
            get {
                return ResourceManager.GetString("InvalidDhcpEnabled", resourceCulture);
            }
        }

        internal static string InvalidDnsAddress {
            get {
                return ResourceManager.GetString("InvalidDnsAddress", resourceCulture);
            }
        }

        internal static string InvalidDueDate {
            get {
                return ResourceManager.GetString("InvalidDueDate", resourceCulture);
            }
        }

        internal static string InvalidDueDateTypeSelected {
            get {
                return ResourceManager.GetString("InvalidDueDateTypeSelected", resourceCulture);
            }
        }

        internal static string InvalidEncryptionKey {
            get {
                return ResourceManager.GetString("InvalidEncryptionKey", resourceCulture);
            }
        }

        internal static string InvalidEncryptionMode {
            get {
                return ResourceManager.GetString("InvalidEncryptionMode", resourceCulture);
            }
        }

        internal static string InvalidExtensionCardReadInterval {
            get {
                return ResourceManager.GetString("InvalidExtensionCardReadInterval", resourceCulture);
            }
        }

        internal static string InvalidHttpAuthentication {
            get {
                return ResourceManager.GetString("InvalidHttpAuthentication", resourceCulture);
            }
        }

        internal static string InvalidHttpPostContentType {
            get {
                return ResourceManager.GetString("InvalidHttpPostContentType", resourceCulture);
            }
        }

        internal static string InvalidIgnoreDutyCycle {
            get {
                return ResourceManager.GetString("InvalidIgnoreDutyCycle", resourceCulture);
            }
        }

        internal static string InvalidInternalSuppressionTimer {
            get {
                return ResourceManager.GetString("InvalidInternalSuppressionTimer", resourceCulture);
            }
        }

        internal static string InvalidInternetSecurity {
            get {
                return ResourceManager.GetString("InvalidInternetSecurity", resourceCulture);
            }
        }

        internal static string InvalidInternetSettings {
            get {
                return ResourceManager.GetString("InvalidInternetSettings", resourceCulture);
            }
        }

        internal static string InvalidIpAddress {
            get {
                return ResourceManager.GetString("InvalidIpAddress", resourceCulture);
            }
        }

        internal static string InvalidLbtMiotyBridge {
            get {
                return ResourceManager.GetString("InvalidLbtMiotyBridge", resourceCulture);
            }
        }

        internal static string InvalidListenTimer {
            get {
                return ResourceManager.GetString("InvalidListenTimer", resourceCulture);
            }
        }

        internal static string InvalidListenTimerSettings {
            get {
                return ResourceManager.GetString("InvalidListenTimerSettings", resourceCulture);
            }
        }

        internal static string InvalidManufacturerToRoute {
            get {
                return ResourceManager.GetString("InvalidManufacturerToRoute", resourceCulture);
            }
        }

        internal static string InvalidMaxDevices {
            get {
                return ResourceManager.GetString("InvalidMaxDevices", resourceCulture);
            }
        }

        internal static string InvalidMaxHops {
            get {
                return ResourceManager.GetString("InvalidMaxHops", resourceCulture);
            }
        }

        internal static string InvalidMbusFormatBModeTCombo {
            get {
                return ResourceManager.GetString("InvalidMbusFormatBModeTCombo", resourceCulture);
            }
        }

        internal static string InvalidMbusMode {
            get {
                return ResourceManager.GetString("InvalidMbusMode", resourceCulture);
            }
        }

        internal static string InvalidMbusModeSOutput {
            get {
                return ResourceManager.GetString("InvalidMbusModeSOutput", resourceCulture);
            }
        }

        internal static string InvalidMeterId {
            get {
                return ResourceManager.GetString("InvalidMeterId", resourceCulture);
            }
        }

        internal static string InvalidMinModemUploadInterval {
            get {
                return ResourceManager.GetString("InvalidMinModemUploadInterval", resourceCulture);
            }
        }

        internal static string InvalidMinRssi {
            get {
                return ResourceManager.GetString("InvalidMinRssi", resourceCulture);
            }
        }

        internal static string InvalidMiotyFormat {
            get {
                return ResourceManager.GetString("InvalidMiotyFormat", resourceCulture);
            }
        }

        internal static string InvalidModbusSettings {
            get {
                return ResourceManager.GetString("InvalidModbusSettings", resourceCulture);
            }
        }

        internal static string InvalidModemAntenna {
            get {
                return ResourceManager.GetString("InvalidModemAntenna", resourceCulture);
            }
        }

        internal static string InvalidModemCommAlwaysOnline {
            get {
                return ResourceManager.GetString("InvalidModemCommAlwaysOnline", resourceCulture);
            }
        }

        internal static string InvalidModemCommParam {
            get {
                return ResourceManager.GetString("InvalidModemCommParam", resourceCulture);
            }
        }

        internal static string InvalidModemCommSettings {
            get {
                return ResourceManager.GetString("InvalidModemCommSettings", resourceCulture);
            }
        }

        internal static string InvalidModemSettings {
            get {
                return ResourceManager.GetString("InvalidModemSettings", resourceCulture);
            }
        }

        internal static string InvalidModemTransportType {
            get {
                return ResourceManager.GetString("InvalidModemTransportType", resourceCulture);
            }
        }

        internal static string InvalidModemTransportTypeTemplate {
            get {
                return ResourceManager.GetString("InvalidModemTransportTypeTemplate", resourceCulture);
            }
        }

        internal static string InvalidModemUploadStartTimePeriodCombo {
            get {
                return ResourceManager.GetString("InvalidModemUploadStartTimePeriodCombo", resourceCulture);
            }
        }

        internal static string InvalidModemUploadTime {
            get {
                return ResourceManager.GetString("InvalidModemUploadTime", resourceCulture);
            }
        }

        internal static string InvalidMonthlyReading {
            get {
                return ResourceManager.GetString("InvalidMonthlyReading", resourceCulture);
            }
        }

        internal static string InvalidNetworkInterfacePolicy {
            get {
                return ResourceManager.GetString("InvalidNetworkInterfacePolicy", resourceCulture);
            }
        }

        internal static string InvalidNetworkMask {
            get {
                return ResourceManager.GetString("InvalidNetworkMask", resourceCulture);
            }
        }

        internal static string InvalidNextHopRepeater {
            get {
                return ResourceManager.GetString("InvalidNextHopRepeater", resourceCulture);
            }
        }

        internal static string InvalidNodeType {
            get {
                return ResourceManager.GetString("InvalidNodeType", resourceCulture);
            }
        }

        internal static string InvalidOnlyRouteLongPackets {
            get {
                return ResourceManager.GetString("InvalidOnlyRouteLongPackets", resourceCulture);
            }
        }

        internal static string InvalidParameters {
            get {
                return ResourceManager.GetString("InvalidParameters", resourceCulture);
            }
        }

        internal static string InvalidPauseTimer {
            get {
                return ResourceManager.GetString("InvalidPauseTimer", resourceCulture);
            }
        }

        internal static string InvalidPulseFactor {
            get {
                return ResourceManager.GetString("InvalidPulseFactor", resourceCulture);
            }
        }

        internal static string InvalidPulseLength {
            get {
                return ResourceManager.GetString("InvalidPulseLength", resourceCulture);
            }
        }

        internal static string InvalidPulsePullup {
            get {
                return ResourceManager.GetString("InvalidPulsePullup", resourceCulture);
            }
        }

        internal static string InvalidPulseValue {
            get {
                return ResourceManager.GetString("InvalidPulseValue", resourceCulture);
            }
        }

        internal static string InvalidPulseVoltage {
            get {
                return ResourceManager.GetString("InvalidPulseVoltage", resourceCulture);
            }
        }

        internal static string InvalidRandomModemUploadTime {
            get {
                return ResourceManager.GetString("InvalidRandomModemUploadTime", resourceCulture);
            }
        }

        internal static string InvalidReedTimer {
            get {
                return ResourceManager.GetString("InvalidReedTimer", resourceCulture);
            }
        }

        internal static string InvalidRouteMessagesMode {
            get {
                return ResourceManager.GetString("InvalidRouteMessagesMode", resourceCulture);
            }
        }

        internal static string InvalidSoundIndications {
            get {
                return ResourceManager.GetString("InvalidSoundIndications", resourceCulture);
            }
        }

        internal static string InvalidStandardGatewayAddress {
            get {
                return ResourceManager.GetString("InvalidStandardGatewayAddress", resourceCulture);
            }
        }

        internal static string InvalidStartTime {
            get {
                return ResourceManager.GetString("InvalidStartTime", resourceCulture);
            }
        }

        internal static string InvalidStartTimePeriodCombo {
            get {
                return ResourceManager.GetString("InvalidStartTimePeriodCombo", resourceCulture);
            }
        }

        internal static string InvalidSuppressionTimer {
            get {
                return ResourceManager.GetString("InvalidSuppressionTimer", resourceCulture);
            }
        }

        internal static string InvalidTxInterval {
            get {
                return ResourceManager.GetString("InvalidTxInterval", resourceCulture);
            }
        }

        internal static string InvalidUpgradeBridgeModemParams {
            get {
                return ResourceManager.GetString("InvalidUpgradeBridgeModemParams", resourceCulture);
            }
        }

        internal static string InvalidUpgradeBridgeParams {
            get {
                return ResourceManager.GetString("InvalidUpgradeBridgeParams", resourceCulture);
            }
        }

        internal static string InvalidUpgradeLocalParams {
            get {
                return ResourceManager.GetString("InvalidUpgradeLocalParams", resourceCulture);
            }
        }

        internal static string InvalidVifTypeSelected {
            get {
                return ResourceManager.GetString("InvalidVifTypeSelected", resourceCulture);
            }
        }

        internal static string InvalidVifTypeValue {
            get {
                return ResourceManager.GetString("InvalidVifTypeValue", resourceCulture);
            }
        }

        internal static string InvalidWiredResponseTime {
            get {
                return ResourceManager.GetString("InvalidWiredResponseTime", resourceCulture);
            }
        }

        internal static string InvalidWmbusAntenna {
            get {
                return ResourceManager.GetString("InvalidWmbusAntenna", resourceCulture);
            }
        }

        internal static string ListenPauseTimerMinutes {
            get {
                return ResourceManager.GetString("ListenPauseTimerMinutes", resourceCulture);
            }
        }

        internal static string ListenPauseTimerSeconds {
            get {
                return ResourceManager.GetString("ListenPauseTimerSeconds", resourceCulture);
            }
        }

        internal static string LoggingDisabled {
            get {
                return ResourceManager.GetString("LoggingDisabled", resourceCulture);
            }
        }

        internal static string LogoutSuccessful {
            get {
                return ResourceManager.GetString("LogoutSuccessful", resourceCulture);
            }
        }

        internal static string MiotyTestPacketWillBeSent {
            get {
                return ResourceManager.GetString("MiotyTestPacketWillBeSent", resourceCulture);
            }
        }

        internal static string MissingCommunicator {
            get {
                return ResourceManager.GetString("MissingCommunicator", resourceCulture);
            }
        }

        internal static string MissingDataModel {
            get {
                return ResourceManager.GetString("MissingDataModel", resourceCulture);
            }
        }

        internal static string MissingModbusMasterIdValue {
            get {
                return ResourceManager.GetString("MissingModbusMasterIdValue", resourceCulture);
            }
        }

        internal static string MissingPulseCounterIdValue {
            get {
                return ResourceManager.GetString("MissingPulseCounterIdValue", resourceCulture);
            }
        }

        internal static string MissingPulseMeterIdValue {
            get {
                return ResourceManager.GetString("MissingPulseMeterIdValue", resourceCulture);
            }
        }

        internal static string MissingRepeaterIdValue {
            get {
                return ResourceManager.GetString("MissingRepeaterIdValue", resourceCulture);
            }
        }

        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        internal static string NotStarted {
            get {
                return ResourceManager.GetString("NotStarted", resourceCulture);
            }
        }

        internal static string NotSupported {
            get {
                return ResourceManager.GetString("NotSupported", resourceCulture);
            }
        }

        internal static string OnCertainDatesOption {
            get {
                return ResourceManager.GetString("OnCertainDatesOption", resourceCulture);
            }
        }

        internal static string OnlyNumbersAllowed {
            get {
                return ResourceManager.GetString("OnlyNumbersAllowed", resourceCulture);
            }
        }

        internal static string PredefinedOption {
            get {
                return ResourceManager.GetString("PredefinedOption", resourceCulture);
            }
        }

        internal static string ReachedMaximumManualMeters {
            get {
                return ResourceManager.GetString("ReachedMaximumManualMeters", resourceCulture);
            }
        }

        internal static string RefreshEthernetSettingsSuccessfully {
            get {
                return ResourceManager.GetString("RefreshEthernetSettingsSuccessfully", resourceCulture);
            }
        }

        internal static string RestartedSuccessfully {
            get {
                return ResourceManager.GetString("RestartedSuccessfully", resourceCulture);
            }
        }

        internal static string Running {
            get {
                return ResourceManager.GetString("Running", resourceCulture);
            }
        }

        internal static string SelectOption {
            get {
                return ResourceManager.GetString("SelectOption", resourceCulture);
            }
        }

        internal static string SnifferFilterSourceAllOption {
            get {
                return ResourceManager.GetString("SnifferFilterSourceAllOption", resourceCulture);
            }
        }

        internal static string SnifferFilterSourceWiredOption {
            get {
                return ResourceManager.GetString("SnifferFilterSourceWiredOption", resourceCulture);
            }
        }

        internal static string SnifferFilterSourceWirelessOption {
            get {
                return ResourceManager.GetString("SnifferFilterSourceWirelessOption", resourceCulture);
            }
        }

        internal static string StartLogging {
            get {
                return ResourceManager.GetString("StartLogging", resourceCulture);
            }
        }

        internal static string StartSniffer {
            get {
                return ResourceManager.GetString("StartSniffer", resourceCulture);
            }
        }

        internal static string StartTimeEnablePreventedByNextHop {
            get {
                return ResourceManager.GetString("StartTimeEnablePreventedByNextHop", resourceCulture);
            }
        }

        internal static string StartWiredMeterSearch {
            get {
                return ResourceManager.GetString("StartWiredMeterSearch", resourceCulture);
            }
        }

        internal static string StopLogging {
            get {
                return ResourceManager.GetString("StopLogging", resourceCulture);
            }
        }

        internal static string Stopped {
            get {
                return ResourceManager.GetString("Stopped", resourceCulture);
            }
        }

        internal static string StopSniffer {
            get {
                return ResourceManager.GetString("StopSniffer", resourceCulture);
            }
        }

        internal static string StopWiredMeterSearch {
            get {
                return ResourceManager.GetString("StopWiredMeterSearch", resourceCulture);
            }
        }

        internal static string TopicPrefix {
            get {
                return ResourceManager.GetString("TopicPrefix", resourceCulture);
            }
        }

        internal static string UnknownCommand {
            get {
                return ResourceManager.GetString("UnknownCommand", resourceCulture);
            }
        }

        internal static string UnknownTransportType {
            get {
                return ResourceManager.GetString("UnknownTransportType", resourceCulture);
            }
        }

        internal static string UnknownUartType {
            get {
                return ResourceManager.GetString("UnknownUartType", resourceCulture);
            }
        }

        internal static string UpgradedBridgeSuccessfully {
            get {
                return ResourceManager.GetString("UpgradedBridgeSuccessfully", resourceCulture);
            }
        }

        internal static string UpgradedLocalSuccessful {
            get {
                return ResourceManager.GetString("UpgradedLocalSuccessful", resourceCulture);
            }
        }

        internal static string ValueCannotBeZero {
            get {
                return ResourceManager.GetString("ValueCannotBeZero", resourceCulture);
            }
        }

        internal static string ValueTooLarge {
            get {
                return ResourceManager.GetString("ValueTooLarge", resourceCulture);
            }
        }

        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
