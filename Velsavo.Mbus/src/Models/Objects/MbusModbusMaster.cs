/*
 * Holds status values of a Modbus master object, built from link and transport headers passed to
 * the base class. The properties are plain settable values with no parsing in this class. Validate
 * reports the battery level and SVN version as test results.
 */
using log4net;
using Velsavo.Helpers;
using Velsavo.Mbus.Models.Datarecords;
using System;

namespace Velsavo.Mbus.Models.Objects
{
  public class MbusModbusMaster : MbusBaseObject
  {
    public enum ErrorFlagType : ushort
    {
      Timeout = 0x0001
    }

    #region Constructor(s)

    public MbusModbusMaster( MbusLinkHeader linkHeader, MbusTransportHeader transportHeader ) : base( linkHeader, transportHeader )
    {
    }

    #endregion Constructor(s)

    #region Public API AbstractMbusObject() overrides (abstracts)

    /// <summary>
    /// Adds a voltage test result for the battery level and a test result for the SVN version when
    /// each is present. It passes only if both are non-null.
    /// </summary>
    public override bool Validate()
    {
      if( BatteryLevel != null ) AddVoltageTestResult( BatteryLevel.Value);
      if (SvnVersion != null) AddTestResult("SVN version", SvnVersion.Value);
      return (BatteryLevel != null && SvnVersion != null);
    }
    #endregion Public API AbstractMbusObject() overrides (abstracts)

    public byte[] ReceivedPacketFromSlave { get; set; }
    /// <summary>
    /// These nullable properties start at 0, not null, so Validate passes unless BatteryLevel or
    /// SvnVersion is explicitly set to null.
    /// </summary>
    public byte? SlaveAddress { get; set; } = 0;
    public byte? Index { get; set; } = 0;
    public ushort? StartRegister { get; set; } = 0;
    public ushort? ErrorFlags { get; set; } = 0;
    /// <summary>
    /// For example, ErrorFlags 0x0003 with Timeout gives true, since bit 0 is set.
    /// </summary>
    public bool HasAnyErrorFlag( ErrorFlagType flag ) => (ErrorFlags & (ushort)flag) != 0;

    public uint? TotalNbrOfMessagesTransmitted { get; set; } = 0;
    public uint? TotalNbrOfMessagesReceived { get; set; } = 0;

    public ushort? NbrOfDevicesWithoutResponse { get; set; } = 0;
    public ulong? PacketIndexesWithoutResponseLastMask { get; set; } = 0;
    public ulong? PacketIndexesWithoutResponseEverMask { get; set; } = 0;

    public ushort? NbrOfUsedMessageSlots { get; set; } = 0;
    public ulong? UsedMessageSlotIndexesMask { get; set; } = 0;
    public ushort? BatteryLevel { get; set; } = 0;
    public ushort? SvnVersion { get; set; } = 0;
  }
}
