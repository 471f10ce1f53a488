/*
 * Shared base for the M-Bus device models. Its only constructor copies the manufacturer, ID,
 * version and device type from the link header, and the status from the transport header. Every
 * subclass must pass both headers through to it.
 */
using Velsavo.Mbus.Models;
using Velsavo.Mbus.Models.Datarecords;
using System;

namespace Velsavo.Devices.MbusDevices
{
    public abstract class MbusDeviceBase : ValidatableDeviceBase
    {
        public MbusTransportStatus TransportStatus { get; private set; }

        public byte? Antenna { get; set; }

        public MbusDatarecordCollection AllDataRecords { get; internal set; }

        public MbusDeviceBase(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader)
        {
            ManufacturerCode = linkHeader.ManufacturerCode;
            MbusId = linkHeader.IdentificationNumber;
            Version = linkHeader.Version;
            DeviceType = Convert.ToByte(linkHeader.DeviceType);
            TransportStatus = transportHeader.Status;
        }
    }
}
