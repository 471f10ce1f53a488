/*
 * Holds the settings read from a repeater or bridge device and works out, from the device's
 * Version, which settings that device supports. Each Support* property combines the Is* device
 * checks (device type and hardware model) with version or SVN thresholds from the private Has*
 * helpers, and GetMaxVersion sets the upper version bound. Alongside the values sit Updated*
 * flags; the array-valued settings keep one flag per element and reset them whenever a non-empty
 * array is assigned. HasUpdatedValues ORs every flag together. Clone copies only identity values
 * and the three inputs that the Support* properties read.
 */
using System;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;

namespace Velsavo.Applications.Configurator.Models
{
	/// <summary>
	/// Implements ICloneable through Clone at the end of the class, which returns a partial copy
	/// with no Updated flags set.
	/// </summary>
	public class RepeaterModel : ICloneable
	{
		/// <summary>
		/// Backing store for AcceptedRepeaterIds. It is declared as a private auto-property, so it
		/// can only be reached through the public wrapper.
		/// </summary>
		private string[] _acceptedRepeaterIdValues { get; set; }

		private EnapiManufacturerToRoute[] _manufacturersToRoute { get; set; }

		private EnapiSuppressionTimerIndex[] _supressionTimerIndexValues { get; set; }

		private ulong[] _pulse { get; set; }

		private byte[] _pulseLength { get; set; }

		private EnapiPulseFactor[] _pulseFactor { get; set; }

		private EnapiPulsePullup[] _pulsePullup { get; set; }

		public EnapiVersion Version { get; set; }

		public string RepeaterId { get; set; }

		public string EncryptionKey { get; set; }

		public EnapiEncryptionMode EncryptionMode { get; set; }

		public string LastMessageFromRepeater { get; set; }

		public EnapiMbusMode MbusMode { get; set; }

		public EnapiRouteMessagesMode RouteMessagesMode { get; set; }

		public string NewEncryptionKey { get; set; }

		public EnapiGlobalSuppressionTimer GlobalSuppressionTimer { get; set; }

		public EnapiInternalSuppressionTimer InternalSuppressionTimer { get; set; }

		public EnapiListenTimerSettings ListenTimerSettings { get; set; }

		/// <summary>
		/// The setter keeps UpdatedSuppressionTimerIndexes the same length as the assigned array.
		/// Assigning a non-empty array replaces the flags with a fresh all-false array. Assigning
		/// null or an empty array leaves the existing flag array untouched.
		/// </summary>
		public EnapiSuppressionTimerIndex[] SuppressionTimerIndexes
		{
			get => _supressionTimerIndexValues;
			set
			{
				_supressionTimerIndexValues = value;
				if (_supressionTimerIndexValues != null && _supressionTimerIndexValues.Length > 0)
				{
					UpdatedSuppressionTimerIndexes = new bool[_supressionTimerIndexValues.Length];
					for (var i = 0; i < UpdatedSuppressionTimerIndexes.Length; i++)
					{
						UpdatedSuppressionTimerIndexes[i] = false;
					}
				}
			}
		}

		public EnapiCertificateTimestamps CertificateTimestamps { get; set; }

		public EnapiStartTime StartTime { get; set; }

		public EnapiMonthlyReading MonthlyReading { get; set; }

		public DateTime CurrentClock { get; set; }

		public TimeSpan ClockDiff { get; set; }

		public uint ListenTimerInSeconds { get; set; }
		public uint PauseTimerInSeconds { get; set; }

		public ushort StartupReedTimer { get; set; }

		public ushort MinRSSI { get; set; }
		public string NextHopRepeaterId { get; set; }

		/// <summary>
		/// Same pattern as SuppressionTimerIndexes. A non-empty assignment resizes
		/// UpdatedAcceptedRepeaterIds to match and clears every element. Null or empty keeps the
		/// previous flags.
		/// </summary>
		public string[] AcceptedRepeaterIds
		{
			get => _acceptedRepeaterIdValues;
			set
			{
				_acceptedRepeaterIdValues = value;
				if (_acceptedRepeaterIdValues != null && _acceptedRepeaterIdValues.Length > 0)
				{
					UpdatedAcceptedRepeaterIds = new bool[_acceptedRepeaterIdValues.Length];
					for (var i = 0; i < UpdatedAcceptedRepeaterIds.Length; i++)
					{
						UpdatedAcceptedRepeaterIds[i] = false;
					}
				}
			}
		}

		public byte MaxHops { get; set; }

		public bool AppendRssi { get; set; }
		public byte AntennaGain { get; set; }
		public EnapiSoundIndications SoundIndications { get; set; }

		public EnapiWmbusAntenna WmbusAntenna { get; set; }
		public EnapiModemAntenna ModemAntenna { get; set; }
		public string ModemVersion { get; set; }
		/// <summary>
		/// Only code inside this assembly can set this value, so outside callers can read it but
		/// not assign it. Clone still copies it.
		/// </summary>
		public EnapiAutoLockStatus AutoLockStatus { get; internal set; }

		public bool AutomaticMeterInstallation { get; set; }

		public bool OnlyRouteLongPackets { get; set; }


		/// <summary>
		/// Same pattern as the other array settings. A non-empty array resets
		/// UpdatedManufacturersToRoute to one false flag per entry; null or empty leaves the flags
		/// as they were.
		/// </summary>
		public EnapiManufacturerToRoute[] ManufacturersToRoute
		{
			get => _manufacturersToRoute;
			set
			{
				_manufacturersToRoute = value;
				if (_manufacturersToRoute != null && _manufacturersToRoute.Length > 0)
				{
					UpdatedManufacturersToRoute = new bool[_manufacturersToRoute.Length];
					for (var i = 0; i < UpdatedManufacturersToRoute.Length; i++)
					{
						UpdatedManufacturersToRoute[i] = false;
					}
				}
			}
		}

		public string ManufacturerId { get; set; }

		public EnapiModemCommSettings ModemCommSettings { get; set; }

		public string ModemCommParam { get; set; }

		public EnapiInternetSecurity InternetSecurity { get; set; }

		public EnapiInternetSettings InternetSettings { get; set; }

		public EnapiModemSettings ModemSettings { get; set; }

		public EnapiModemUploadTime ModemUploadTime { get; set; }

		public EnapiModemTransportType ModemTransportType { get; set; }

		public EnapiNetworkInterfaceType NetworkInterfaceType { get; set; }

		public EnapiUsedNetworkInterfaceType UsedNetworkInterfaceType { get; set; }

		public EnapiNetworkInterfacePolicy NetworkInterfacePolicy { get; set; }

		public ushort RandomModemUploadTime { get; set; }

		public byte MinModemUploadInterval { get; set; }

		public bool ModemCommAlwaysOnline { get; set; }

		/// <summary>
		/// Nullable, so it can report that no value is present; only this assembly can assign it.
		/// </summary>
		public ushort? ModemConfigUptime { get; internal set; }

		public EnapiUpgradeBridgeParams UpgradeBridgeParams { get; set; }

		public EnapiUpgradeBridgeModemParams UpgradeBridgeModemParams { get; internal set; }

		public string IpAddress { get; set; }

		public string NetworkMask { get; set; }

		public string StandardGatewayAddress { get; set; }

		public string DnsAddress { get; set; }

		public string MacAddress { get; set; }
		public string NetworkStatus { get; set; }

		public bool DhcpEnabled { get; set; }

		/// <summary>
		/// Derived from SupportEthernetSettings. For example, an Ethernet bridge, or a device whose
		/// NetworkInterfaceType is Ethernet, gives 2; any other device gives 1.
		/// </summary>
		public int NbrOfMcus => SupportEthernetSettings ? 2 : 1;

		public EnapiVersion[] ExtraMcuVersions { get; set; }

		public ushort MaxDevices { get; internal set; }

		public bool IgnoreDutyCycle { get; internal set; }

		public bool AutomaticMeterListClear { get; internal set; }

		public EnapiMiotyFormat MiotyFormat { get; internal set; }

		public bool AsyncSyncSupression { get; internal set; }

		public EnapiLbtMiotyBridge LbtMiotyBridge { get; internal set; }

		public EnapiExtensionCardType ExtensionCardType { get; set; }

		public uint ExtensionCardReadInterval { get; set; }

		/// <summary>
		/// A non-empty assignment sizes UpdatedPulse to match, so a two-element array (see
		/// NbrOfPulsePorts) gives two false flags.
		/// </summary>
		public ulong[] Pulse
		{
			get => _pulse;
			set
			{
				_pulse = value;
				if (_pulse != null && _pulse.Length > 0)
				{
					UpdatedPulse = new bool[_pulse.Length];
					for (var i = 0; i < UpdatedPulse.Length; i++)
					{
						UpdatedPulse[i] = false;
					}
				}
			}
		}

		public byte[] PulseLength
		{
			get => _pulseLength;
			set
			{
				_pulseLength = value;
				if (_pulseLength != null && _pulseLength.Length > 0)
				{
					UpdatedPulseLength = new bool[_pulseLength.Length];
					for (var i = 0; i < UpdatedPulseLength.Length; i++)
					{
						UpdatedPulseLength[i] = false;
					}
				}
			}
		}

		public EnapiPulseFactor[] PulseFactor
		{
			get => _pulseFactor;
			set
			{
				_pulseFactor = value;
				if (_pulseFactor != null && _pulseFactor.Length > 0)
				{
					UpdatedPulseFactor = new bool[_pulseFactor.Length];
					for (var i = 0; i < UpdatedPulseFactor.Length; i++)
					{
						UpdatedPulseFactor[i] = false;
					}
				}
			}
		}

		public EnapiPulsePullup[] PulsePullup
		{
			get => _pulsePullup;
			set
			{
				_pulsePullup = value;
				if (_pulsePullup != null && _pulsePullup.Length > 0)
				{
					UpdatedPulsePullup = new bool[_pulsePullup.Length];
					for (var i = 0; i < UpdatedPulsePullup.Length; i++)
					{
						UpdatedPulsePullup[i] = false;
					}
				}
			}
		}

		public EnapiPulseVoltage PulseVoltage { get; set; }

		/// <summary>
		/// IsRepeater(11, 114) is true for any device whose type is RepeaterOrLangenMeter.
		/// Otherwise it needs version 11 with SVN 114 or higher, or a version from 12 to 19. For
		/// example, version 11 with SVN 100 fails, version 12 with any SVN passes, and version 20
		/// fails.
		/// </summary>
		public bool SupportMonthlyReading => (IsRepeater(requiredVersion: 11, requiredSvn: 114) || IsGprsBridge() || IsLteBridge() || IsMiotyBridge());
		public bool SupportRouteMessagesMode => (IsRepeater(11) || IsAnyBridge());
		/// <summary>
		/// HasSvnHigherOrEqualTo checks only the SVN number, so each SVN threshold here is paired
		/// with a model check such as IsLteBridge to tie it to one device family.
		/// </summary>
		public bool SupportAntennaGain => (IsRepeater(11) || IsMiotyBridge() || (IsLteBridge() && HasSvnHigherOrEqualTo(1016)));
		public bool SupportSoundIndications => (IsLteBridge() && HasSvnHigherOrEqualTo(1016));
		public bool SupportWmbusAntenna => (IsLteBridge() && HasSvnHigherOrEqualTo(1010));
		public bool SupportExtendedWmbusAntenna => (IsLteBridge() && HasSvnHigherOrEqualTo(1019));
		public bool SupportModemAntenna => (IsLteBridge() && HasSvnHigherOrEqualTo(1010));
		public bool SupportModemVersion => (IsLteBridge() && HasSvnHigherOrEqualTo(1015));
		public bool SupportExtensionCardType => (IsLteBridge() && HasSvnHigherOrEqualTo(1019));
		public bool SupportExtensionCardReadInterval => (IsLteBridge() && HasSvnHigherOrEqualTo(1019));
		/// <summary>
		/// A fixed count that does not depend on the device version.
		/// </summary>
		public uint NbrOfPulsePorts => 2;
		/// <summary>
		/// These pulse checks also read ExtensionCardType, so they change when that value changes.
		/// An LTE bridge at SVN 1019 or above still reports no pulse support unless the card type
		/// is Pulse.
		/// </summary>
		public bool SupportPulse => (IsLteBridge() && HasSvnHigherOrEqualTo(1019) && ExtensionCardType == EnapiExtensionCardType.Pulse);
		public bool SupportPulseFactor => (IsLteBridge() && HasSvnHigherOrEqualTo(1019) && ExtensionCardType == EnapiExtensionCardType.Pulse);
		public bool SupportPulseLength => (IsLteBridge() && HasSvnHigherOrEqualTo(1019) && ExtensionCardType == EnapiExtensionCardType.Pulse);
		public bool SupportPulsePullup => (IsLteBridge() && HasSvnHigherOrEqualTo(1019) && ExtensionCardType == EnapiExtensionCardType.Pulse);
		public bool SupportPulseVoltage => (IsLteBridge() && HasSvnHigherOrEqualTo(1019) && ExtensionCardType == EnapiExtensionCardType.Pulse);
		public bool SupportAutomaticMeterInstallation => (IsRepeater(11) || IsAnyBridge() || IsMiotyBridge());

		public bool SupportSensorRouting => (IsRepeater(11) || IsAnyBridge() || IsMiotyBridge());

		/// <summary>
		/// The bridge checks run first. A Mioty bridge also reports the RepeaterOrLangenMeter
		/// device type and would pass IsRepeater(7), but it gets 2000 here instead of 932. A device
		/// without SupportSensorRouting gets 0.
		/// </summary>
		public int MaxNbrOfSensorRoutings
		{
			get
			{
				if (SupportSensorRouting)
				{
					if (IsAnyBridge() || IsMiotyBridge())
					{
						return 2000;
					}
					else if (IsRepeater(7))
					{
						return 932;
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// The repeater branch passes for the RepeaterOrLangenMeter type, for version 10 with SVN
		/// 60 or higher, or for versions 11 to 19.
		/// </summary>
		public bool SupportEncryptionMode => (IsRepeater(requiredVersion: 10, requiredSvn: 60) || IsAnyBridge() || IsMiotyBridge());
		public bool SupportGetClock => (IsRepeater(9) || IsAnyBridge() || IsMiotyBridge());
		/// <summary>
		/// Unlike SupportGetClock, this excludes Ethernet bridges: only the GPRS, LTE and Mioty
		/// bridges qualify among bridges.
		/// </summary>
		public bool SupportSetClock => (IsRepeater(9) || IsGprsBridge() || IsLteBridge() || IsMiotyBridge());

		public bool SupportStartTimeWeekdays => (IsRepeater(requiredVersion: 11) || IsGprsBridge() || IsLteBridge() || IsMiotyBridge());
		public bool SupportStartTime => (IsRepeater(9) || IsGprsBridge() || IsLteBridge() || IsMiotyBridge());
		public bool SupportStartTimeRepeatWeekly => (IsLteBridge() && HasSvnHigherOrEqualTo(1012));

		public bool SupportManufacturersToRoute => (IsRepeater(requiredVersion: 7, requiredSvn: 1415) || IsAnyBridge() || IsMiotyBridge());
		public bool SupportExtendedManufacturersToRoute => (IsRepeater(requiredVersion: 11, requiredSvn: 524) || (IsLteBridge() && HasSvnHigherOrEqualTo(1019)));
		public bool SupportOnlyRouteLongPackets => (IsRepeater(requiredVersion: 7, requiredSvn: 1400));

		public bool SupportMbusModeRead => (IsRepeater(requiredVersion: 7, requiredSvn: 1400) || IsAnyBridge() || IsMiotyBridge());
		public bool SupportMbusModeWrite => (IsRepeater(requiredVersion: 7, requiredSvn: 1400) || IsAnyBridge() || IsMiotyBridge());
		/// <summary>
		/// IsRepeater alone is true for a Mioty bridge, because that bridge uses the repeater
		/// device type. The negation is what excludes it here and in SupportMaxHops and
		/// SupportAppendRssi.
		/// </summary>
		public bool SupportNextHopRepeaterId => (IsRepeater() && !IsMiotyBridge());
		/// <summary>
		/// No negation here, so Mioty bridges do get accepted repeater IDs.
		/// </summary>
		public bool SupportAcceptedRepeaterIds => (IsRepeater() || IsMiotyBridge());
		public bool SupportMaxHops => (IsRepeater() && !IsMiotyBridge());
		public bool SupportAppendRssi => (IsRepeater() && !IsMiotyBridge());

		public bool SupportAutoLockStatus => (IsLteBridge() && HasSvnHigherOrEqualTo(1013));

		public bool SupportSetPassword => (IsLteBridge() && HasSvnHigherOrEqualTo(1013));

		public bool SupportChangePassword => (IsLteBridge() && HasSvnHigherOrEqualTo(1013));

		public bool SupportFactoryReset => (IsLteBridge() && HasSvnHigherOrEqualTo(1013));

		public bool SupportModemUploadTime => (IsGprsBridge() || IsLteBridge());

		public bool SupportModemUploadTimeRepeatWeekly => (IsLteBridge() && HasSvnHigherOrEqualTo(1012));

		public bool SupportMinModemUploadInterval => (IsLteBridge() && HasSvnHigherOrEqualTo(1013));

		public bool SupportRandomModemUploadTime => (IsLteBridge() && HasSvnHigherOrEqualTo(1012));

		public bool SupportModemConfigUptime => (IsGprsBridge() || IsLteBridge());
		public bool SupportModemCommSettings => IsAnyBridge();

		public bool SupportModemTransportType => (IsLteBridge() && HasSvnHigherOrEqualTo(1019));

		public bool SupportNetworkInterfaceType => (IsLteBridge() && HasSvnHigherOrEqualTo(1019));

		public bool SupportUsedNetworkInterfaceType => (IsLteBridge() && HasSvnHigherOrEqualTo(1019));

		/// <summary>
		/// The policy is offered only when NetworkInterfaceType, read as an integer, is nonzero.
		/// The LTE SVN 1019 threshold applies as well.
		/// </summary>
		public bool SupportNetworkInterfacePolicy => (IsLteBridge() && HasSvnHigherOrEqualTo(1019) && ((int)NetworkInterfaceType) != 0);

		/// <summary>
		/// The SVN threshold applies to every bridge model, because IsAnyBridge ignores the
		/// hardware model.
		/// </summary>
		public bool SupportModemCommParam => (IsAnyBridge() && HasSvnHigherOrEqualTo(126));

		public bool SupportInternetSecurity => (IsLteBridge() && HasSvnHigherOrEqualTo(125));

		public bool SupportInternetSecurityTls13 => (IsLteBridge() && HasSvnHigherOrEqualTo(1015));

		public bool SupportInternetSettings => (IsGprsBridge() || IsLteBridge());

		public bool SupportUpgradeBridge => (IsAnyBridge());

		public bool SupportUpgradeBridgeModem => (IsLteBridge() && HasSvnHigherOrEqualTo(1015));

		public bool SupportCommAlwaysOnline => (IsGprsBridge() || IsLteBridge());

		/// <summary>
		/// Either an Ethernet bridge or an Ethernet interface type turns this on. The seven
		/// Support* properties below it mirror this value, and so does NbrOfMcus.
		/// </summary>
		public bool SupportEthernetSettings => (IsEthernetBridge() || NetworkInterfaceType == EnapiNetworkInterfaceType.Ethernet);

		public bool SupportIpAddress => SupportEthernetSettings;

		public bool SupportNetworkMask => SupportEthernetSettings;

		public bool SupportStandardGatewayAddress => SupportEthernetSettings;

		public bool SupportDnsAddress => SupportEthernetSettings;

		public bool SupportDhcpEnabled => SupportEthernetSettings;

		public bool SupportMacAddress => SupportEthernetSettings;

		public bool SupportNetworkStatus => SupportEthernetSettings;

		public bool SupportModemSettings => (IsGprsBridge());

		public bool SupportListenTimerSettings => (IsLteBridge() && HasSvnHigherOrEqualTo(1013));

		/// <summary>
		/// Initialised once to true and has no setter, so every device reports support.
		/// </summary>
		public bool SupportGlobalSuppressionTimer { get; } = true;

		public bool SupportAutoCalcGlobalSuppressionTimer => IsMiotyBridge();

		public bool SupportMinRSSI { get; } = true;

		public bool SupportStartTimeAlwaysOn => (!IsMiotyBridge());

		public bool SupportSuppressionTimerIndexes => IsLteBridge() && HasSvnHigherOrEqualTo(1006);

		public bool SupportDeviceTypeSuppressionTimers => IsLteBridge() && HasSvnHigherOrEqualTo(1006);

		public bool SupportCustomMeterSuppressionTimers => IsLteBridge() && HasSvnHigherOrEqualTo(1006);

		public bool SupportInternalSuppressionTimer => IsLteBridge() && HasSvnHigherOrEqualTo(1017);

		public bool SupportCertificates => IsLteBridge() && HasSvnHigherOrEqualTo(1006);

		public bool SupportListenPauseTimer => (!IsEthernetBridge());

		public bool SupportListenPauseTimersInSeconds => (IsMiotyBridge());

		public bool SupportMaxDevices => (IsMiotyBridge() && HasSvnHigherOrEqualTo(21));

		public bool SupportMiotyFormat => (IsMiotyBridge() && HasSvnHigherOrEqualTo(21));

		public bool SupportLbtMiotyBridge => (IsMiotyBridge() && HasSvnHigherOrEqualTo(21));

		public bool SupportIgnoreDutyCycle => (IsMiotyBridge() && HasSvnHigherOrEqualTo(21));

		public bool SupportAutomaticMeterListClear => (IsMiotyBridge() && HasSvnHigherOrEqualTo(21));

		public bool SupportAsyncSyncSupression => (IsLteBridge() && HasSvnHigherOrEqualTo(1018));

		public bool SupportMiotyTestPacket => (IsMiotyBridge() && HasSvnHigherOrEqualTo(21));

		public bool SupportStartupReedTimer => (!IsEthernetBridge());

		/// <summary>
		/// Exact match on the major version with no range. It returns false when Version is null.
		/// </summary>
		private bool HasVersionEqualTo(byte requiredVersion)
		{
			return (Version != null && Version.Version == requiredVersion);
		}

		/// <summary>
		/// Accepts a version from requiredVersion up to the bound that GetMaxVersion returns. For
		/// example, a required version of 9 gives a bound of 19, so version 12 passes and version
		/// 20 fails. For a required version above 0 outside 7–11 and 30–31, the bound is 0 and
		/// nothing passes.
		/// </summary>
		private bool HasVersionHigherOrEqualTo(byte requiredVersion)
		{
			if (Version != null)
			{
				var maxVersion = GetMaxVersion(requiredVersion);
				if (Version.Version >= requiredVersion && Version.Version <= maxVersion)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// At exactly requiredVersion, the SVN must reach requiredSvn. At any higher version up to
		/// the bound, the SVN is ignored. For example, with required version 7 and SVN 1415,
		/// version 7 at SVN 1400 fails and version 8 at SVN 5 passes.
		/// </summary>
		private bool HasVersionHigherOrEqualTo(byte requiredVersion, ushort requiredSvn)
		{
			if (Version != null)
			{
				var maxVersion = GetMaxVersion(requiredVersion);
				if ((Version.Version == requiredVersion && Version.Svn >= requiredSvn) ||
					(Version.Version > requiredVersion && Version.Version <= maxVersion))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Compares only Version.Svn and ignores the major version and model, so callers must
		/// narrow the device family first.
		/// </summary>
		private bool HasSvnHigherOrEqualTo(ushort requiredSvn)
		{
			if (Version != null && Version.Svn >= requiredSvn)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Maps a required version to the highest version still accepted: 7–11 map to 19, and 30 or
		/// 31 map to 31. Anything else maps to 0, which makes the range checks fail.
		/// </summary>
		private byte GetMaxVersion(byte version)
		{
			if(version >= 7 && version <= 11)
			{
				return 19;
			}
			else if (version == 30 || version == 31)
			{
				return 31;
			}
			return 0;
		}

		private bool HasVersionDeviceTypeEqualTo(MbusDeviceType deviceType)
		{
			return (Version != null && Version.DeviceType == deviceType);
		}

		/// <summary>
		/// HwModel is widened to int? and compared as a lifted nullable. Passing null therefore
		/// matches only a device that has no hardware model, which IsGprsBridge relies on.
		/// </summary>
		private bool HasVersionModelEqualTo(ushort? model)
		{
			if (Version != null)
			{
				int? versionModel = Version.HwModel;
				return (versionModel == model);
			}
			return false;
		}

		#region Updated
		/// <summary>
		/// Every flag in this region, together with the per-element arrays, is read by
		/// HasUpdatedValues.
		/// </summary>
		public bool UpdatedEncryptionMode { get; set; }

		public bool UpdatedRouteMessagesMode { get; set; }

		public bool UpdatedMbusModeInput { get; set; }

		public bool UpdatedMbusModeOutput { get; set; }

		public bool UpdatedMbusFrameFormatOutput { get; set; }

		public bool UpdatedGlobalSuppressionTimer { get; set; }

		public bool UpdatedInternalSuppressionTimer { get; set; }

		public bool UpdatedListenTimerSettings { get; set; }

		/// <summary>
		/// The SuppressionTimerIndexes setter sizes this array and resets it, so index i flags
		/// element i of that array.
		/// </summary>
		public bool[] UpdatedSuppressionTimerIndexes { get; set; }

		public bool UpdatedStartTime { get; set; }

		public bool UpdatedMonthlyReading { get; set; }

		public bool UpdatedListenTimer { get; set; }

		public bool UpdatedPauseTimer { get; set; }

		public bool UpdatedStartupReedTimer { get; set; }

		public bool UpdatedMinRSSI { get; set; }
		public bool UpdatedNextHopRepeaterId { get; set; }

		public bool[] UpdatedAcceptedRepeaterIds { get; set; }

		public bool UpdatedMaxHops { get; set; }

		public bool UpdatedAppendRssi { get; set; }

		public bool UpdatedModemCommAlwaysOnline { get; set; }

		public bool UpdatedAntennaGain { get; set; }
		public bool UpdatedSoundIndications { get; set; }

		public bool UpdatedWmbusAntenna { get; set; }
		public bool UpdatedModemAntenna { get; set; }

		public bool UpdatedAutomaticMeterInstallation { get; set; }

		public bool UpdatedOnlyRouteLongPackets { get; set; }

		public bool[] UpdatedManufacturersToRoute { get; set; }

		public bool UpdatedModemUploadTime { get; set; }

		public bool UpdatedRandomModemUploadTime { get; set; }

		public bool UpdatedMinModemUploadInterval { get; set; }

		public bool UpdatedModemCommSettings { get; set; }

		public bool UpdatedModemCommParam { get; set; }

		public bool UpdatedModemTransportType { get; set; }

		public bool UpdatedNetworkInterfacePolicy { get; set; }

		public bool UpdatedInternetSecurity { get; set; }

		public bool UpdatedInternetSettings { get; set; }

		public bool UpdatedModemSettings { get; set; }

		public bool UpdatedIpAddress { get; set; }

		public bool UpdatedNetworkMask { get; set; }

		public bool UpdatedStandardGatewayAddress { get; set; }

		public bool UpdatedDnsAddress { get; set; }

		public bool UpdatedDhcpEnabled { get; set; }

		/// <summary>
		/// Only this assembly can set this flag and the similar flags below, although
		/// HasUpdatedValues still reads them.
		/// </summary>
		public bool UpdatedMaxDevices { get; internal set; }

		public bool UpdatedIgnoreDutyCycle { get; internal set; }

		public bool UpdatedAutomaticMeterListClear { get; set; }

		public bool UpdatedMiotyFormat { get; internal set; }

		public bool UpdatedAsyncSyncSupression { get; internal set; }

		public bool UpdatedLbtMiotyBridge { get; internal set; }

		public bool UpdatedExtensionCardReadInterval { get; internal set; }

		/// <summary>
		/// Sized by the Pulse setter, with one flag per pulse value.
		/// </summary>
		public bool[] UpdatedPulse { get; internal set; }

		public bool[] UpdatedPulseLength { get; internal set; }

		public bool[] UpdatedPulseFactor { get; internal set; }

		public bool[] UpdatedPulsePullup { get; internal set; }

		public bool UpdatedPulseVoltage { get; internal set; }

		#endregion
		#region Is methods
		/// <summary>
		/// A RepeaterOrLangenMeter device type is enough on its own, whatever its version.
		/// Otherwise the major version must lie between requiredVersion and the bound from
		/// GetMaxVersion.
		/// </summary>
		public bool IsRepeater(byte requiredVersion = 7)
		{
			return HasVersionDeviceTypeEqualTo(MbusDeviceType.RepeaterOrLangenMeter) || HasVersionHigherOrEqualTo(requiredVersion);
		}

		/// <summary>
		/// Same device-type shortcut as the one-argument overload, but the version test also
		/// applies the SVN rule at the exact required version.
		/// </summary>
		public bool IsRepeater(byte requiredVersion, ushort requiredSvn)
		{
			return HasVersionDeviceTypeEqualTo(MbusDeviceType.RepeaterOrLangenMeter) || HasVersionHigherOrEqualTo(requiredVersion, requiredSvn);
		}

		/// <summary>
		/// Requires the repeater device type and hardware model 4. Such a device therefore also
		/// satisfies IsRepeater.
		/// </summary>
		public bool IsMiotyBridge()
		{
			return (HasVersionDeviceTypeEqualTo(MbusDeviceType.RepeaterOrLangenMeter) &&
							   HasVersionModelEqualTo(4));
		}
		/// <summary>
		/// Matches any bridge model, including GPRS, LTE and Ethernet, because only the device type
		/// is checked.
		/// </summary>
		public bool IsAnyBridge()
		{
			return HasVersionDeviceTypeEqualTo(MbusDeviceType.VelsavoBridge);
		}

		/// <summary>
		/// The &amp;&amp; binds tighter than ||. A bridge qualifies with model 0, or with no
		/// hardware model and major version exactly 30.
		/// </summary>
		public bool IsGprsBridge()
		{
			return (HasVersionDeviceTypeEqualTo(MbusDeviceType.VelsavoBridge) &&
			        (HasVersionModelEqualTo(0) || HasVersionModelEqualTo(null) && HasVersionEqualTo(30)));
		}

		/// <summary>
		/// Bridge device type with hardware model 1; no version check is made here.
		/// </summary>
		public bool IsLteBridge()
		{
			return (HasVersionDeviceTypeEqualTo(MbusDeviceType.VelsavoBridge) &&
			        HasVersionModelEqualTo(1));
		}

		/// <summary>
		/// Bridge device type with hardware model 2.
		/// </summary>
		public bool IsEthernetBridge()
		{
			return (HasVersionDeviceTypeEqualTo(MbusDeviceType.VelsavoBridge) &&
					HasVersionModelEqualTo(2));
		}

		#endregion

		#region HasUpdated methods

		/// <summary>
		/// Returns true at the first flag that is set. A null or empty flag array gives false.
		/// </summary>
		public bool HasUpdatedAcceptedRepeaterIdValues()
		{
			if (UpdatedAcceptedRepeaterIds != null && UpdatedAcceptedRepeaterIds.Length > 0)
			{
				foreach (var updated in UpdatedAcceptedRepeaterIds)
				{
					if (updated)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Reads UpdatedManufacturersToRoute and stops at the first true element. A null or empty
		/// flag array gives false.
		/// </summary>
		public bool HasUpdatedAcceptedManufacturerIdValues()
		{
			if (UpdatedManufacturersToRoute != null && UpdatedManufacturersToRoute.Length > 0)
			{
				foreach (var updated in UpdatedManufacturersToRoute)
				{
					if (updated)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same scan over UpdatedSuppressionTimerIndexes: true on the first set flag, false for
		/// null or empty.
		/// </summary>
		public bool HasUpdatedSuppressionTimerIndexes()
		{
			if (UpdatedSuppressionTimerIndexes != null && UpdatedSuppressionTimerIndexes.Length > 0)
			{
				foreach (var updated in UpdatedSuppressionTimerIndexes)
				{
					if (updated)
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool HasUpdatedPulse()
		{
			if (UpdatedPulse != null && UpdatedPulse.Length > 0)
			{
				foreach (var updated in UpdatedPulse)
				{
					if (updated)
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool HasUpdatedPulseFactor()
		{
			if (UpdatedPulseFactor != null && UpdatedPulseFactor.Length > 0)
			{
				foreach (var updated in UpdatedPulseFactor)
				{
					if (updated)
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool HasUpdatedPulseLength()
		{
			if (UpdatedPulseLength != null && UpdatedPulseLength.Length > 0)
			{
				foreach (var updated in UpdatedPulseLength)
				{
					if (updated)
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool HasUpdatedPulsePullup()
		{
			if (UpdatedPulsePullup != null && UpdatedPulsePullup.Length > 0)
			{
				foreach (var updated in UpdatedPulsePullup)
				{
					if (updated)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Short-circuits on the first true term. Array-valued settings go through their
		/// HasUpdated* scans, so one changed element anywhere is enough to make the result true.
		/// </summary>
		public bool HasUpdatedValues()
		{
			return (UpdatedMbusModeInput ||
						UpdatedMbusModeOutput ||
						UpdatedMbusFrameFormatOutput ||
						UpdatedRouteMessagesMode ||
						UpdatedEncryptionMode ||
						UpdatedListenTimerSettings ||
						UpdatedGlobalSuppressionTimer ||
						UpdatedInternalSuppressionTimer ||
						HasUpdatedSuppressionTimerIndexes() ||
						UpdatedListenTimer ||
						UpdatedPauseTimer ||
						UpdatedStartupReedTimer ||
						UpdatedMinRSSI ||
						UpdatedNextHopRepeaterId ||
						HasUpdatedAcceptedRepeaterIdValues() ||
						UpdatedAppendRssi ||
						UpdatedMaxHops ||
						UpdatedAutomaticMeterInstallation ||
						UpdatedAntennaGain ||
						UpdatedSoundIndications ||
						UpdatedWmbusAntenna ||
						UpdatedModemAntenna ||
						UpdatedOnlyRouteLongPackets ||
						HasUpdatedAcceptedManufacturerIdValues()||
						UpdatedStartTime ||
						UpdatedMonthlyReading ||
						UpdatedModemUploadTime ||
						UpdatedRandomModemUploadTime ||
						UpdatedMinModemUploadInterval ||
						UpdatedModemCommSettings ||
						UpdatedModemCommParam ||
						UpdatedModemTransportType ||
						UpdatedNetworkInterfacePolicy ||
						UpdatedInternetSecurity ||
						UpdatedInternetSettings ||
						UpdatedModemSettings ||
						UpdatedIpAddress ||
						UpdatedStandardGatewayAddress ||
						UpdatedDhcpEnabled ||
						UpdatedDnsAddress ||
						UpdatedNetworkMask ||
						UpdatedModemCommAlwaysOnline ||
						UpdatedMaxDevices ||
						UpdatedIgnoreDutyCycle ||
						UpdatedAutomaticMeterListClear ||
						UpdatedMiotyFormat ||
						UpdatedAsyncSyncSupression ||
						UpdatedLbtMiotyBridge ||
						UpdatedExtensionCardReadInterval ||
						HasUpdatedPulse() ||
						HasUpdatedPulseLength() ||
						HasUpdatedPulseFactor() ||
						HasUpdatedPulsePullup() ||
						UpdatedPulseVoltage
						);
		}

		#endregion

		/// <summary>
		/// Copies seven properties into a new instance. Version is a reference, so the clone shares
		/// the same object rather than a copy. Every Support* property reads only Version,
		/// ExtensionCardType and NetworkInterfaceType, so the clone reports the same support. All
		/// Updated flags start false, and the array settings start null.
		/// </summary>
		public object Clone()
		{
			return new RepeaterModel
			{
				RepeaterId = RepeaterId,
				EncryptionKey = EncryptionKey,
				Version = Version,
				ExtensionCardType = ExtensionCardType,
				AutoLockStatus = AutoLockStatus,
				ModemVersion = ModemVersion,
				NetworkInterfaceType = NetworkInterfaceType
			};
		}
	}
}
